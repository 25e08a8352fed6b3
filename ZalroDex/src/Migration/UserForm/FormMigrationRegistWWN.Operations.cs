/*
 * Runs migration WWN registration, deletion and nickname changes against a storage unit from a
 * Windows Forms screen, along with the backup, WWN read-back, script-account and
 * password-protection steps around them. Each device call to VMigraRegistWWNFnc runs on a
 * background thread. Meanwhile the UI thread spins in a loop that pumps messages and polls
 * FmPrgBar.DialogResult for Abort, and the worker and the loop share captured locals (busy,
 * Status, Err). DoCompareBefore checks the pre-read storage list against the command, DoWrite
 * performs the command and maps its result to a message code, and DoCompareAfter refreshes the
 * unit through getWWNInfo and checks that the change took effect. Exceptions from device calls are
 * caught on the worker and turned into ERROR_RESPONSE.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration.UserForm
{
	///-------------------------------------------------------------------
	/// <summary>
	/// Class Name : FormMigrationRegistWWN
	/// Description : Migration WWN NickName Registration Canceling Screen
	/// </summary>
	///-------------------------------------------------------------------
	public partial class FormMigrationRegistWWN : Form, IFormPrgBar
	{
		/// <summary>
		/// Checking conpare before registration of Migration source WWN of maintenance information
		/// </summary>
		/// <param name="cmdtype">Command type</param>
		/// <param name="_lstStorage_before">Storage list before readout</param>
		/// <param name="cssd">Command value based on the starting method</param>
		/// <returns></returns>
		private VirtErrInfo DoCompareBefore(Cmd_type cmdtype, List<CStorageData> _lstStorage_before, StorageSettingData cssd)
		{
			// Starts as Success and only the Add and Deleate branches can replace it, so
			// ChangeNickname, or any other command value, always passes this check.
			VirtErrInfo ef_ret = VirtErrInfo.Success;

			// perform comparison before registration based on the execution target of the command
			switch (cmdtype)
			{
				// Registration of Migration WWN
				case Cmd_type.Add:
					// Add is rejected when GetMigrationRegistStatus reports true for this setting
					// against the list read before the write; Deleate is rejected on false, so the
					// two commands demand opposite results from the same check.
					bool add_result = GetMigrationRegistStatus(cssd, _lstStorage_before);
					if (add_result == true)
					{
						// The error is logged and returned at once, so the caller gets an
						// err-level result instead of Success.
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109220003, eErrLevel.err);
						VirtLog.OpeTrace(LogLevel.Error, "{0} - Access Storage Navigator - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
						return ef_ret;
					}
					break;

				// Deleteing Migration WWN
				case Cmd_type.Deleate:
					bool del_result = GetMigrationRegistStatus(cssd, _lstStorage_before);
					if (del_result == false)
					{
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109220004, eErrLevel.err);
						VirtLog.OpeTrace(LogLevel.Error, "{0} - Access Storage Navigator - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
						return ef_ret;
					}
					break;

				// Change Nickname
				case Cmd_type.ChangeNickname:
					// Nickname changes get no pre-check here; their outcome is verified only
					// afterwards, by DoCompareAfter.
					break;
			}
			return ef_ret;
		}

		/// <summary>
		/// Perform registration of Migration source WWN of maintenance information
		/// </summary>
		/// <param name="cmdtype">Command type</param>
		/// <param name="_lstStorage_before">Storage list before readout</param>
		/// <param name="_lstStorage_after">Storage list after readout</param> 
		/// <param name="cssd">Command value based on the starting method</param>
		/// <param name="pass">User password</param>
		/// <returns></returns>
		private VirtErrInfo DoWrite(Cmd_type cmdtype, List<CStorageData> _lstStorage_before, List<CStorageData> _lstStorage_after, StorageSettingData cssd, string pass)
		{
			// Status and ErrMsg are captured by the worker delegate below and written on that
			// thread; the UI thread reads them only after the polling loop ends.
			VirtErrInfo ef_ret = VirtErrInfo.Success;
			VirtResult Status = VirtResult.SUCCESS;
			string ErrMsg = "";

			// The unit is looked up in the pre-write list by name; that same object later supplies
			// Security.SecurityType for one of the error branches.
			CStorageData storage = GetStorageByUnitName(cssd.unitname, _lstStorage_before);

			// setting assignable WWN
			bool IsAssignableWWN = false;
			// The assignable flag is computed on the UI thread before the worker starts and is
			// passed only to AddWWN.
			IsAssignableWWN = CheckAssignableWWN(cssd, storage);

			// Handshake flag: the worker's finally block clears it whether the device call returns
			// normally, throws, or leaves early from the catch block.
			bool busy = true;
			Thread th_load = new Thread(
				delegate()
				{
					try
					{
						// Writing the storage network setting (registration or deletion) information
						switch (cmdtype)
						{
							// Registration of Migration WWN
							case Cmd_type.Add:
								// Add passes an empty string between hostgroup_no and pass, plus
								// the assignable flag; the other two commands take neither
								// argument, and only ChangeNickname sends MigraWWNNickname.
								Status = VMigraRegistWWNFnc.AddWWN(cssd.unitname, cssd.ctrl_no, cssd.port_no, cssd.migration_WWPN, cssd.hostgroup_no, "",
									pass, cssd.migration_WWNN, cssd.storage_type, IsAssignableWWN, out ErrMsg);
								break;

							// Deleteing Migration WWN
							case Cmd_type.Deleate:
								Status = VMigraRegistWWNFnc.DeleateWWN(cssd.unitname, cssd.ctrl_no, cssd.port_no, cssd.migration_WWPN, cssd.hostgroup_no,
									pass, cssd.migration_WWNN, cssd.storage_type, out ErrMsg);
								break;

							// Change Nickname
							case Cmd_type.ChangeNickname:
								Status = VMigraRegistWWNFnc.ChangeWWNNickName(cssd.unitname, cssd.ctrl_no, cssd.port_no, cssd.migration_WWPN, cssd.hostgroup_no, 
									cssd.MigraWWNNickname, pass, cssd.migration_WWNN, cssd.storage_type, out ErrMsg);
								break;
						}
					}
					catch (Exception ex)
					{
						// Any exception is logged and reported as ERROR_RESPONSE; the return still
						// runs the finally block, so busy is cleared and the wait loop ends.
						VirtLog.ExceptionTrace(ex, "");
						Status = VirtResult.ERROR_RESPONSE;
						return;
					}
					finally
					{
						busy = false;
					}
				});
			// As a background thread, a worker left running after an abort does not keep the
			// process alive on exit.
			th_load.IsBackground = true;
			th_load.Name = "WriteWWNInfo:" + cssd.unitname;
			th_load.Start();

			// UI thread wait: DoEvents keeps the form and the progress dialog responsive, and
			// Sleep(1) keeps the loop from spinning at full speed while busy is true.
			while (busy)
			{
				// On Abort, Status becomes USER_CANCEL and the loop exits without waiting for the
				// worker thread to finish.
				if (busy && FmPrgBar.DialogResult == DialogResult.Abort)
				{
					Status = VirtResult.USER_CANCEL;
					break;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}

			// set message, Processing by result code
			if (Status == VirtResult.ERROR_RESPONSE && !string.IsNullOrEmpty(ErrMsg) && ErrMsg.StartsWith("DMED1F0023"))
			{
				switch (cmdtype)
				{
					// Registration of Migration WWN
					case Cmd_type.Add:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225011, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;

					// Deleteing Migration WWN
					case Cmd_type.Deleate:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225012, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;

					// Change Nickname
					case Cmd_type.ChangeNickname:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225013, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;
				}
				VirtLog.OpeTrace(LogLevel.Error, "{0} - DoWrite - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
			}
			else if ((Status == VirtResult.ERROR_RESPONSE && !string.IsNullOrEmpty(ErrMsg)) && (ErrMsg.StartsWith("DMES059537") || ErrMsg.StartsWith("DMEC002147")))
			{
				// Units using AccountAuthentication get the 5014–5016 codes; every other security
				// type gets 5035–5037 below.
				if (storage.Security.SecurityType == StorageSecurityType.AccountAuthentication)
				{
					switch (cmdtype)
					{
						// Registration of Migration WWN
						case Cmd_type.Add:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225014, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
							break;

						// Deleteing Migration WWN
						case Cmd_type.Deleate:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225015, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
							break;

						// Change Nickname
						case Cmd_type.ChangeNickname:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225016, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
							break;
					}
				}
				else
				{
					switch (cmdtype)
					{
						// Registration of Migration WWN
						case Cmd_type.Add:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225035, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
							break;

						// Deleteing Migration WWN
						case Cmd_type.Deleate:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225036, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
							break;

						// Change Nickname
						case Cmd_type.ChangeNickname:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225037, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
							break;
					}
				}
				VirtLog.OpeTrace(LogLevel.Error, "{0} - DoWrite - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
			}
			else if (Status == VirtResult.ERROR_RESPONSE)
			{
				// set message, Processing by result code
				switch (cmdtype)
				{
					// Registration of Migration WWN
					case Cmd_type.Add:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225005, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;

					// Deleteing Migration WWN
					case Cmd_type.Deleate:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225006, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;

					// Change Nickname
					case Cmd_type.ChangeNickname:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225007, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;
				}
				VirtLog.OpeTrace(LogLevel.Error, "{0} - DoWrite - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
			}
			else if (Status == VirtResult.INVALID_DATA)
			{
				// set message, Processing by result code
				switch (cmdtype)
				{
					// Registration of Migration WWN
					case Cmd_type.Add:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225022, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;

					// Deleteing Migration WWN
					case Cmd_type.Deleate:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225004, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;

					// Change Nickname
					case Cmd_type.ChangeNickname:
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225004, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
						break;
				}
				VirtLog.OpeTrace(LogLevel.Error, "{0} - DoWrite - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
			}
			else if (Status == VirtResult.ACCESS_CONFLICT)
			{
				// The access-conflict message carries only the status, with no unit name or device
				// message; DoCompareAfter uses the same code for the same status.
				ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225023, eErrLevel.err, new object[] { Status });
				VirtLog.OpeTrace(LogLevel.Error, "{0} - DoWrite - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
			}
			else if (Status == VirtResult.ERROR_RESPONSE)
			{
				ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225024, eErrLevel.err, new object[] { Status });
				VirtLog.OpeTrace(LogLevel.Error, "{0} - DoWrite - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
			}
			else if (Status != VirtResult.SUCCESS)
			{
				// set message, Processing by result code
				ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225000, eErrLevel.err, new object[] { cssd.unitname, Status, ErrMsg });
				VirtLog.OpeTrace(LogLevel.Error, "{0} - DoWrite - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
			}

			// Still Success when the worker returned SUCCESS and no abort happened.
			return ef_ret;
		}

		/// <summary>
		/// Checking Comparing after Registration
		/// </summary>
		/// <param name="cmdtype">Command type</param>
		/// <param name="_lstStorage_after">Storage list after readout</param> 
		/// <param name="cssd">Command value based on the starting method</param>
		/// <param name="pass">User password</param>
		/// <returns></returns>
		private VirtErrInfo DoCompareAfter(Cmd_type cmdtype, List<CStorageData> _lstStorage_after, StorageSettingData cssd, string pass)
		{
			VirtErrInfo ef_ret = VirtErrInfo.Success;
			VirtResult Status = VirtResult.SUCCESS;

			string ErrMsg = "";

			// Each entry whose UnitName equals cssd.unitname is refreshed in place; if no entry
			// matches, nothing is re-read and the checks below run on the list as passed in.
			foreach (CStorageData storage in _lstStorage_after)
			{
				if (cssd.unitname == storage.UnitName)
				{
					// Fetch storage arrangement network setting (registration or delete) information
					Status = getWWNInfo(storage, 3, out ErrMsg);
					if (Status == VirtResult.SUCCESS)
					{
						VirtLog.OpeTrace(LogLevel.Debug, "succeeded getWWNInfo() - Array Name ={0}", storage.UnitName);
					}
					else if (Status == VirtResult.ERROR_RESPONSE)
					{
						// set message, Processing by result code
						switch (cmdtype)
						{
							// Registration of Migration WWN
							case Cmd_type.Add:
								ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225001, eErrLevel.err, new object[] { storage.UnitName, Status, ErrMsg });
								break;

							// Deleteing Migration WWN
							case Cmd_type.Deleate:
								ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225002, eErrLevel.err, new object[] { storage.UnitName, Status, ErrMsg });
								break;

							// Change Nickname
							case Cmd_type.ChangeNickname:
								ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225003, eErrLevel.err, new object[] { storage.UnitName, Status, ErrMsg }); ;
								break;
						}
						// A read-back failure is shown to the user here in a modal dialog but does
						// not end the method; ef_ret keeps the error unless the comparison below
						// replaces it with a warning.
						FormMessage.ShowDialog(this, "Error -  Compare After", ef_ret, 0, MsgButtonType.None);
						VirtLog.OpeTrace(LogLevel.Error, "{0} - Compare After - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
					}
					else if (Status == VirtResult.ACCESS_CONFLICT)
					{
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225023, eErrLevel.err, new object[] { Status });
						FormMessage.ShowDialog(this, "Error -  Compare After", ef_ret, 0, MsgButtonType.None);
						VirtLog.OpeTrace(LogLevel.Error, "{0} - Compare After - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
					}
					else
					{
						// Covers LOGIN_ERROR, TIMEOUT, USER_CANCEL and any other non-success
						// status that getWWNInfo returns.
						ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109220038, eErrLevel.err, new object[] { storage.UnitName, Status, ErrMsg });
						FormMessage.ShowDialog(this, "Error -  Compare After", ef_ret, 0, MsgButtonType.None);
						VirtLog.OpeTrace(LogLevel.Error, "{0} - Compare After - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
					}
				}
			}

			// Compare After Write
			bool ActualData_Flg = false;

			switch (cmdtype)
			{
				// Registration of Migration WWN
				case Cmd_type.Add:
					bool add_result = GetMigrationRegistStatus(cssd, _lstStorage_after);
					if (add_result == false)
					{
						ActualData_Flg = true;
					}
					break;

				// Deleteing Migration WWN
				case Cmd_type.Deleate:
					bool del_result = GetMigrationRegistStatus(cssd, _lstStorage_after);
					if (del_result == true)
					{
						ActualData_Flg = true;
					}
					break;

				// Change Nickname
				case Cmd_type.ChangeNickname:
					bool chg_result = get_ChangeNickname_Result(cssd, _lstStorage_after);
					if (chg_result == false)
					{
						ActualData_Flg = true;
					}
					break;
			}
	
			// An empty or null password selects the FCM2109220051–0053 set and a non-empty one the
			// FCM2109225019–5021 set; both sets are warn level, not err.
			if (string.IsNullOrEmpty(pass))
			{
				if (ActualData_Flg)
				{
					// set message, Processing by result code
					switch (cmdtype)
					{
						// Registration of Migration WWN
						case Cmd_type.Add:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109220051, eErrLevel.warn);
							break;

						// Deleteing Migration WWN
						case Cmd_type.Deleate:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109220052, eErrLevel.warn);
							break;

						// Change Nickname
						case Cmd_type.ChangeNickname:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109220053, eErrLevel.warn);
							break;
					}
					VirtLog.OpeTrace( LogLevel.Error, "{0} - Access Storage Navigator - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
					// Replaces any read-back error set in the loop above, so only the mismatch
					// warning reaches the caller.
					return ef_ret;
				}
			}
			else
			{
				if (ActualData_Flg)
				{
					// set message, Processing by result code
					switch (cmdtype)
					{
						// Registration of Migration WWN
						case Cmd_type.Add:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225019, eErrLevel.warn);
							break;

						// Deleteing Migration WWN
						case Cmd_type.Deleate:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225020, eErrLevel.warn);
							break;

						// Change Nickname
						case Cmd_type.ChangeNickname:
							ef_ret = new VirtErrInfo(MessageCode.Code.FCM2109225021, eErrLevel.warn);
							break;
					}
					VirtLog.OpeTrace(LogLevel.Error, "{0} - Access Storage Navigator - return Error - Err={1}", this.Text, ef_ret.GetMsgWithEC());
					return ef_ret;
				}
			}

			// Reached when the comparison matched; the result is Success, or the last read-back
			// error if the refresh failed.
			return ef_ret;
		}


		#region Private Methods(Backup/Restore)
		/// <summary>
		/// Maintenance information backup process
		/// </summary>
		/// <param name="storage">Storage information object</param>
		/// <param name="file_header">Backup file info</param>
		/// <param name="StartTime">Start time</param>
		/// <param name="Errmsg">Error message</param>
		private VirtResult DoBackupStorageInfo(CStorageData storage, string file_header, DateTime StartTime, out string Errmsg)
		{
			// Uses the same worker-plus-polling pattern as DoWrite; Err is written by the worker
			// and copied into the out parameter.
			Errmsg = "";
			bool busy = true;
			VirtResult Status = VirtResult.SUCCESS;
			string Err = "";

			Thread th_load = new Thread(
				delegate()
				{
					try
					{
						// The backup runs with the unit's name and type, the caller's file header
						// and StartTime.
						Status = VMigraRegistWWNFnc.DoBackupStorageInfo(storage.UnitName, storage.Type, file_header, StartTime, out Err);
					}
					catch (Exception ex)
					{
						VirtLog.ExceptionTrace(ex, "");
						Status = VirtResult.ERROR_RESPONSE;
						return;
					}
					finally
					{
						busy = false;
					}
				});
			th_load.IsBackground = true;
			th_load.Name = "DoBackup:" + storage.UnitName;
			th_load.Start();

			Errmsg = Err;

			while (busy)
			{
				if (busy && FmPrgBar.DialogResult == DialogResult.Abort)
				{
					Status = VirtResult.USER_CANCEL;
					break;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
			// An abort takes precedence over whatever the worker returned and is logged at Info
			// level rather than as an error.
			if (Status == VirtResult.USER_CANCEL)
			{
				VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
				return VirtResult.USER_CANCEL;
			}
			if (Status != VirtResult.SUCCESS)
			{
				// On failure Errmsg is copied again from Err after the wait, so the caller
				// receives the worker's message along with the status.
				Errmsg = Err;
				VirtLog.OpeTrace(LogLevel.Error, "Status:" + Status + "\nErrMsg:" + Errmsg);
				return Status;
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// Fetch the WWN information of the storage
		/// </summary>
		/// <param name="storage">Storage information object</param>
		/// <param name="retry_count">Retry count</param>
		/// <param name="Errmsg">Error message</param>
		/// <returns></returns>
		private VirtResult getWWNInfo(CStorageData storage, int retry_count, out string Errmsg)
		{
			// Ordinary failures are retried up to retry_count extra times. Example: with
			// retry_count 3, retry_cnt goes 0→1→2→3 across failures and the fourth failure
			// returns, so there are at most four fetches; with 0 there is exactly one.
			bool retry = true;
			int retry_cnt = 0;
			Errmsg = "";

			while (retry == true)
			{
				// These are declared inside the loop, so each attempt's delegate captures fresh
				// variables and no value carries over from the previous attempt.
				bool busy = true;
				VirtResult Status = VirtResult.SUCCESS;
				string Err = "";

				Thread th_load = new Thread(
					delegate()
					{
						try
						{
							// Fetch storage arrangement network setting (registration or deletion) information
							Status = VMigraRegistWWNFnc.GetWWNInfo(storage.UnitName, storage.Type, out storage.ListStrgPort, out Err);
						}
						catch (Exception ex)
						{
							VirtLog.ExceptionTrace(ex, "");
							Status = VirtResult.ERROR_RESPONSE;
							return;
						}
						finally
						{
							busy = false;
						}
					});
				th_load.IsBackground = true;
				th_load.Name = "GetWWNInfo:" + storage.UnitName;
				th_load.Start();
				Errmsg = Err;
				while (busy)
				{
					if (busy && FmPrgBar.DialogResult == DialogResult.Abort)
					{
						Status = VirtResult.USER_CANCEL;
						break;
					}
					Application.DoEvents();
					System.Threading.Thread.Sleep(1);
				}
				// An abort returns at once with no retry and leaves StorageStatus unchanged.
				if (Status == VirtResult.USER_CANCEL)
				{
					VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
					return VirtResult.USER_CANCEL;
				}
				if (Status == VirtResult.USER_CANCEL)
				{
					VirtLog.OpeTrace(LogLevel.Info, "<<< Cancel ! >>>");
					return VirtResult.USER_CANCEL;
				}
				// DMES0B9531
				if (!string.IsNullOrEmpty(Err) && Err.StartsWith("DMES0B9531"))
				{
					Errmsg = Err;
					storage.StorageStatus = StorageStatus.UPDATEFAIL;
					return VirtResult.LOGIN_ERROR;
				}
				// DMEC002152
				if (!string.IsNullOrEmpty(Err) && Err.StartsWith("DMEC002152"))
				{
					Errmsg = Err;
					storage.StorageStatus = StorageStatus.UPDATEFAIL;
					return VirtResult.TIMEOUT;
				}
				// DMEC002147
				if (!string.IsNullOrEmpty(Err) && Err.StartsWith("DMEC002147"))
				{
					Errmsg = Err;
					storage.StorageStatus = StorageStatus.UPDATEFAIL;
					return VirtResult.LOGIN_ERROR;
				}
				if (Status != VirtResult.SUCCESS)
				{
					Errmsg = Err;
					VirtLog.OpeTrace(LogLevel.Error, "Status:" + Status + "\nErrMsg:" + Errmsg);
					// A retry needs no extra step: retry stays true, so the loop starts a new
					// worker with fresh locals.
					if (retry_cnt < retry_count)
					{
						retry_cnt++;
						VirtLog.OpeTrace(LogLevel.Debug, "Retry getWWNInfo process. RetryCount :(" + retry_cnt.ToString() + " / " + retry_count + ")");
					}
					else
					{
						VirtLog.OpeTrace(LogLevel.Debug, "Retry Over! : getWWNInfo process. RetryCount :(" + retry_cnt.ToString() + " / " + retry_count + ")");
						// After retries run out the unit is marked UPDATEFAIL and the last failing
						// status is returned.
						storage.StorageStatus = StorageStatus.UPDATEFAIL;
						return Status;
					}
				}
				else
				{
					retry = false;
				}
			}
			// NORMAL is set only after a successful fetch that carried none of the stopping
			// prefixes.
			storage.StorageStatus = StorageStatus.NORMAL;
			return VirtResult.SUCCESS;
		}
		#endregion

		#region Private Methods( Login/Logout )
		/// <summary>
		/// Script account execution
		/// </summary>
		/// <param name="unitname">Storage name</param>
		/// <param name="Security">Authentication information</param>
		/// <param name="Errmsg">Error message</param>
		/// <returns></returns>
		private VirtResult DoSetScriptAccount(string unitname, CStorageSecurity Security, out string Errmsg)
		{
			// Same worker-plus-polling pattern; the unit name and its Security object go to the
			// device call, and Out is received but not returned.
			Errmsg = "";
			bool busy = true;
			VirtResult Status = VirtResult.SUCCESS;
			string Err = "";
			string Out = "";

			Thread th_load = new Thread(
				delegate()
				{
					try
					{
						Status = VMigraRegistWWNFnc.DoSetScriptAccount(unitname, Security, out Err, out Out);
					}
					catch (Exception ex)
					{
						VirtLog.ExceptionTrace(ex, "");
						Status = VirtResult.ERROR_RESPONSE;
						return;
					}
					finally
					{
						busy = false;
					}
				});
			th_load.IsBackground = true;
			th_load.Name = "DoSetScript:" + unitname;
			th_load.Start();

			Errmsg = Err;

			while (busy)
			{
				if (busy && FmPrgBar.DialogResult == DialogResult.Abort)
				{
					Status = VirtResult.USER_CANCEL;
					break;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
			// An abort is reported as USER_CANCEL no matter what the worker returned.
			if (Status == VirtResult.USER_CANCEL)
			{
				VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
				return VirtResult.USER_CANCEL;
			}
			if (Status != VirtResult.SUCCESS)
			{
				Errmsg = Err;
				VirtLog.OpeTrace(LogLevel.Error, "Status:" + Status + "\nErrMsg:" + Errmsg);
				return Status;
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// Script account deletion execution
		/// </summary>
		/// <param name="unitname">Storage name</param>
		/// <param name="Security">Authentication information</param>
		/// <param name="Errmsg">Error message</param>
		/// <returns></returns>
		private VirtResult DoRemoveScriptAccount(string unitname, CStorageSecurity Security, out string Errmsg)
		{
			// Same pattern as DoSetScriptAccount, with the removal call instead of the set call.
			Errmsg = "";
			bool busy = true;
			VirtResult Status = VirtResult.SUCCESS;
			string Err = "";
			string Out = "";
			Thread th_load = new Thread(
				delegate()
				{
					try
					{
						Status = VMigraRegistWWNFnc.DoRemoveScriptAccount(unitname, Security, out Err, out Out);
					}
					catch (Exception ex)
					{
						VirtLog.ExceptionTrace(ex, "");
						Status = VirtResult.ERROR_RESPONSE;
						return;
					}
					finally
					{
						busy = false;
					}
				});
			th_load.IsBackground = true;
			th_load.Name = "DoRemoveScript:" + unitname;
			th_load.Start();

			Errmsg = Err;

			while (busy)
			{
				if (busy && FmPrgBar.DialogResult == DialogResult.Abort)
				{
					Status = VirtResult.USER_CANCEL;
					break;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
			// An abort returns USER_CANCEL; any other failure returns the worker's status with Err
			// as the message.
			if (Status == VirtResult.USER_CANCEL)
			{
				VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
				return VirtResult.USER_CANCEL;
			}
			if (Status != VirtResult.SUCCESS)
			{
				Errmsg = Err;
				VirtLog.OpeTrace(LogLevel.Error, "Status:" + Status + "\nErrMsg:" + Errmsg);
				return Status;
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// Login password protection execution
		/// </summary>
		/// <param name="unitname">Storage name</param>
		/// <param name="Security">Authentication information</param>
		/// <param name="Errmsg">Error message</param>
		/// <returns></returns>
		private VirtResult DoLoginPasswordProtection(string unitname, CStorageSecurity Security, out string Errmsg)
		{
			// Same pattern, calling DoLoginPasswordProtection with the unit's Security object.
			Errmsg = "";
			bool busy = true;
			VirtResult Status = VirtResult.SUCCESS;
			string Err = "";
			string Out = "";

			Thread th_load = new Thread(
				delegate()
				{
					try
					{
						Status = VMigraRegistWWNFnc.DoLoginPasswordProtection(unitname, Security, out Err, out Out);
					}
					catch (Exception ex)
					{
						VirtLog.ExceptionTrace(ex, "");
						Status = VirtResult.ERROR_RESPONSE;
						return;
					}
					finally
					{
						busy = false;
					}
				});
			th_load.IsBackground = true;
			th_load.Name = "DoLogin:" + unitname;
			th_load.Start();
			Errmsg = Err;

			while (busy)
			{
				if (busy && FmPrgBar.DialogResult == DialogResult.Abort)
				{
					Status = VirtResult.USER_CANCEL;
					break;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
			// An abort wins over the worker's status, as in the other helpers.
			if (Status == VirtResult.USER_CANCEL)
			{
				VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
				return VirtResult.USER_CANCEL;
			}
			if (Status != VirtResult.SUCCESS)
			{
				Errmsg = Err;
				VirtLog.OpeTrace(LogLevel.Error, "Status:" + Status + "\nErrMsg:" + Errmsg);
				return Status;
			}

			return VirtResult.SUCCESS;
		}

		/// <summary>
		/// Login password protection releasing execution
		/// </summary>
		/// <param name="unitname">Storage name</param>
		/// <param name="Security">Authentication information</param>
		/// <param name="Errmsg">Error message</param>
		/// <returns></returns>
		private VirtResult DoLogoutPasswordProtection(string unitname, CStorageSecurity Security, out string Errmsg)
		{
			// Same pattern, except that Err is copied only after the wait and one message prefix
			// changes the returned status.
			Errmsg = "";
			bool busy = true;
			VirtResult Status = VirtResult.SUCCESS;
			string Err = "";
			string Out = "";

			Thread th_load = new Thread(
				delegate()
				{
					try
					{
						Status = VMigraRegistWWNFnc.DoLogoutPasswordProtection(unitname, Security, out Err, out Out);
					}
					catch (Exception ex)
					{
						VirtLog.ExceptionTrace(ex, "");
						Status = VirtResult.ERROR_RESPONSE;
						return;
					}
					finally
					{
						busy = false;
					}
				});
			th_load.IsBackground = true;
			th_load.Name = "DoLogout:" + unitname;
			th_load.Start();

			while (busy)
			{
				if (busy && FmPrgBar.DialogResult == DialogResult.Abort)
				{
					Status = VirtResult.USER_CANCEL;
					break;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}

			// Unlike the other helpers, Errmsg is taken only after the wait, so the prefix test
			// below sees the worker's message.
			Errmsg = Err;

			// A message starting with DMES059536 turns Status into NOT_LOGIN, even when it was
			// SUCCESS. Because this runs before the cancel check, it also replaces a USER_CANCEL
			// set by an abort.
			if (!string.IsNullOrEmpty(Errmsg) && Errmsg.StartsWith("DMES059536"))
			{
				Status = VirtResult.NOT_LOGIN;
			}
			if (Status == VirtResult.USER_CANCEL)
			{
				VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
				return VirtResult.USER_CANCEL;
			}
			if (Status != VirtResult.SUCCESS)
			{
				// NOT_LOGIN and every other non-success status are logged at Error level and
				// returned to the caller together with Errmsg.
				VirtLog.OpeTrace(LogLevel.Error, "Status:" + Status + "\nErrMsg:" + Errmsg);
				return Status;
			}

			return VirtResult.SUCCESS;
		}
		#endregion
	}
}
