/*
 * Backs up one HVM's configuration as a single step of a migration progress list. It first loads
 * the HVM's data in a retried sequence: refresh, full data, options, date and time, and each
 * defined LPAR's boot order. It then writes the configuration as XML into a timestamped export
 * folder, removing the oldest export folder when too many exist. Next it captures an HVM dump,
 * retrying on listed error codes, and compresses the two resulting dump files. Slow calls finish
 * on a callback or a background thread while the UI thread polls a shared busy flag and pumps
 * messages, so the progress form stays responsive and can abort. The result is reported through
 * the mplst entry at lstIndex, frmPD and m_MigraStatus.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Common;
using VirtageSH = ZalroDex.HvmConf.HvmExternal;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Viewer.UserForm;
using IniVeriable = ZalroDex.Common.VirtInitialValue;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        #region バックアップ元準備処理
        /// <summary>
		/// バックアップ元準備処理
		/// </summary>
		public bool ProcessExportHVMInfo(ref FormProgressDisplay  frmPD, 
                                        ref List<MigraProgressList>  mplst, 
                                        int  lstIndex, 
                                        MigraListPara mlp,
                                        string srcdst,
                                        string fileheader,
                                        string fileheaderd,
                                        MigraRetrySetting mretry_setting
                                        )
		{
			// Status starts as an error, so every early return leaves it that way; only the final
			// success path at the end sets SUCCESS, and abort paths store the timeout process id
			// instead.
			m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;

            // Local copies of the dump retry settings, so the clamping below never changes the
            // passed settings object.
            long DumpRetryCount_HvmBusy = mretry_setting.DumpRetryCount_HvmBusy;
			long DumpRetryCount_OtherDump = mretry_setting.DumpRetryCount_OtherDump;
			long DumpRetryInterval_HvmBusy = mretry_setting.DumpRetryInterval_HvmBusy;
			long DumpRetryInterval_OtherDump = mretry_setting.DumpRetryInterval_OtherDump;

			// How many times the whole load sequence may be retried after a failure; the counter
			// is checked with "<", so the default of 4 allows 5 attempts in total.
			long HVMRefleshRetryCount
					= IniVeriable.GetIntInitialValue("HVM Refresh Retry Count",
											4);
		// Any exception thrown from here on is caught at the end of the method, which marks the
		// list entry as failed and returns false.
		try
		{
			// Guard for the mplst[lstIndex] accesses below, which would throw for an index past
			// the end of the list.
			if ( mplst.Count <= lstIndex)
			{
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "return false : Invalid Parameter : MigraProgressList.Count="+mplst.Count.ToString()+" <= ListIndex="+lstIndex);
				frmPD.SetDetaileMessage("[Err] Internal error occurred");
				frmPD.SetMigrationList(mplst);
				return false;
			}

			// Number of export folders to keep; a zero or negative setting is replaced with the
			// minimum constant.
			long exp_foldnum_long
					= IniVeriable.GetIntInitialValue( "Export HVMInfo Folder Num",
											2);

			if ( exp_foldnum_long <= 0)
			{
				exp_foldnum_long = INT_MIN_EXPORT_FOLDERNUM;
			}

			// Each of the four dump retry values is clamped into the range 0 to its maximum
			// constant; for example, an interval of -5 becomes 0, and a count above its cap
			// becomes the cap.
			if ( DumpRetryInterval_HvmBusy < 0)
			{
				DumpRetryInterval_HvmBusy = 0;
			}

			if ( DumpRetryInterval_HvmBusy >= INT_MAX_DUMP_RETRY_INTERVAL_BUSY)
			{
				DumpRetryInterval_HvmBusy = INT_MAX_DUMP_RETRY_INTERVAL_BUSY;
			}

			if ( DumpRetryCount_HvmBusy < 0)
			{
				DumpRetryCount_HvmBusy = 0;
			}

			if ( DumpRetryCount_HvmBusy >= INT_MAX_DUMP_RETRY_COUNT_BUSY)
			{
				DumpRetryCount_HvmBusy = INT_MAX_DUMP_RETRY_COUNT_BUSY;
			}

			if ( DumpRetryInterval_OtherDump < 0)
			{
				DumpRetryInterval_OtherDump = 0;
			}

			if ( DumpRetryInterval_OtherDump >= INT_MAX_DUMP_RETRY_INTERVAL_OTHERDUMP)
			{
				DumpRetryInterval_OtherDump = INT_MAX_DUMP_RETRY_INTERVAL_OTHERDUMP;
			}

			if ( DumpRetryCount_OtherDump < 0)
			{
				DumpRetryCount_OtherDump = 0;
			}

			if ( DumpRetryCount_OtherDump >= INT_MAX_DUMP_RETRY_COUNT_OTHERDUMP)
			{
				DumpRetryCount_OtherDump = INT_MAX_DUMP_RETRY_COUNT_OTHERDUMP;
			}


			// Placeholder only; GetHvmDataAll replaces it through its out parameter on each
			// attempt.
			CHvmData CHvmD = new CHvmData();

			// If srcdst is neither "src" nor "dst", both values stay empty strings and the calls
			// below receive an empty HVM id.
			string HVMIDS = "";
			string HVMIPS = "";
			if ( srcdst == "src")
			{
				HVMIDS = mlp.chdSrc.ID;
				HVMIPS = mlp.chdSrc.HvmIP;
			} else if ( srcdst == "dst")
			{
				HVMIDS = mlp.chdDst.ID;
				HVMIPS = mlp.chdDst.HvmIP;
			}

			// One-based position of this step, used only in the log line.
			int iSeq = lstIndex+1;
			VirtLog.Trace( LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ " Start \""+mplst[lstIndex].strProcess+"\" (seq="+iSeq+"/"+mplst.Count+") : HVM IP="+HVMIPS + " : srcdst="+srcdst+" : fileheader="+fileheader+" : fileheaderd="+fileheaderd
												+ " : dump_retry_count_busy="+DumpRetryCount_HvmBusy +" : dump_retry_interval_busy="+DumpRetryInterval_HvmBusy
												+ " : dump_retry_count_otherdump="+DumpRetryCount_OtherDump +" : dump_retry_interval_otherdump="+DumpRetryInterval_OtherDump);
			// Marks the entry as running (state id 1, with a start time) only while the progress
			// form is alive; later steps use -1 for error and 2 for complete.
			if (frmPD != null && frmPD.IsDisposed == false)
			{
				frmPD.SetDetaileMessage("start back up HVM Configration process");
				mplst[lstIndex].iStateID = 1;
				mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
				mplst[lstIndex].dtStartTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);
			}

			VirtResult Status;
			string ErrMsg = "";
			// Shared with the refresh callback and the worker threads below; each of them clears
			// it when its work ends, which releases the matching poll loop.
			bool busy = true;

			Status = VirtResult.SUCCESS;

			// The export folder name comes from the start time of the first list entry, not of
			// this one, so all steps of one migration run write into the same folder.
			string date = mplst[0].dtStartTime.ToString(STR_EXPORT_TIMEFORMAT);		// バックアップ元準備処理開始時刻
			string exp_path_f = STR_EXPORT_PATH
					+ "\\" + STR_EXPORT_FOLDERNAME + date
					+ "\\";

			string exp_path = Path.GetFullPath(Application.StartupPath + exp_path_f);

			// Each failed load step either increments the single shared iRetryCount and restarts
			// from the refresh step, or fails the method once the limit is reached; the loop ends
			// only when every step succeeds.
			bool t_bRetry = true;
			int iRetryCount = 0;
			while ( t_bRetry)
			{
				// Per-attempt state is reset so a result from an earlier attempt can't leak into
				// this one.
				Status = VirtResult.SUCCESS;
				ErrMsg = "";
				busy = true;

                object result;
                // The delegate stores the callback's status and message and clears busy; r is the
                // immediate result of issuing the request.
                var r = VViewFnc.HvmRefresh(
                      HVMIDS,
                    PROCID_MIGRATION_SETMIGRATIONTIMEOUT,
                    delegate (VirtResult t_Status, string t_ErrMsg, CHvmUpdateInfo t_h)
                    {
                        Status = t_Status;
                        ErrMsg = t_ErrMsg;
                        busy = false;
                    }
                    , out result
                    );

                // An immediate error is retried without waiting for the callback; the final
                // message shows r as its detail.
                if (r.isError())
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Refresh HVM Information failed :  HvmIp="+HVMIPS+",  Msg="+ErrMsg + ", Status="+Status);
					if (iRetryCount < HVMRefleshRetryCount)
					{
						iRetryCount++;
						VirtLog.OpeTrace( LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :("
								+iRetryCount.ToString()+" / "+HVMRefleshRetryCount+")");
						continue;
					} else {
						string errmsg = "Refresh HVM information Error" + "\r\n"
											+ "Check the following:" + "\r\n"
											+ " 1. Is the network between HVM and your computer connected?" + "\r\n"
											+ " 2. Is the power switch of the HVM turned on?" + "\r\n"
											+ " 3. Is the IP Address of your computer registered in the HVM?" + "\r\n"
											+ " 4. Is the HVM setting changing?" + "\r\n"
											+ " 5. Please execute it after a while because the task is busy." + "\r\n"
											+ "\r\n"
											+"  detail:   Err(VirtResult)="+ r;

						m_MigraStatus.Message = errmsg;

						frmPD.SetDetaileMessage("[Err] Refresh HVM information");
						mplst[lstIndex].iStateID = -1;
						mplst[lstIndex].strState = MigraProcessState.Error.ToString();
						mplst[lstIndex].dtEndTime = DateTime.Now;
						frmPD.SetMigrationList(mplst);
						frmPD.SetMessage(errmsg);
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;

					}
				}

				// Waits for the refresh callback, pumping window messages so the progress form
				// keeps drawing and its discontinue flag can change; an abort returns false
				// without marking the list entry.
				while( busy)
				{
					if ( busy && frmPD.IsDiscontinue)
					{
						m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
						VirtLog.OpeTrace( LogLevel.Warning, "<<< Abort ! >>>");
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;
					}
					Application.DoEvents();
					Thread.Sleep(1);
				}

				// The request was accepted, but the callback reported a failure; this follows the
				// same retry-or-fail rule as above.
				if ( Status.isError())
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Refresh HVM Information failed :  HvmIp="+HVMIPS+",  Msg="+ErrMsg + ", Status="+Status);
					if (iRetryCount < HVMRefleshRetryCount)
					{
						iRetryCount++;
						VirtLog.OpeTrace( LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :("
							+iRetryCount.ToString()+" / "+HVMRefleshRetryCount+")");
						continue;
					} else {
						string errmsg = "Refresh HVM information Error" + "\r\n"
											+ "Check the following:" + "\r\n"
											+ " 1. Is the network between HVM and your computer connected?" + "\r\n"
											+ " 2. Is the power switch of the HVM turned on?" + "\r\n"
											+ " 3. Is the IP Address of your computer registered in the HVM?" + "\r\n"
											+ " 4. Is the HVM setting changing?" + "\r\n"
											+ " 5. Please execute it after a while because the task is busy." + "\r\n"
											+ "\r\n"
											+"  detail:   Msg="+ErrMsg.ToString();

						m_MigraStatus.Message = errmsg;

						frmPD.SetDetaileMessage("[Err] Refresh HVM information");
						mplst[lstIndex].iStateID = -1;
						mplst[lstIndex].strState = MigraProcessState.Error.ToString();
						mplst[lstIndex].dtEndTime = DateTime.Now;
						frmPD.SetMigrationList(mplst);
						frmPD.SetMessage(errmsg);
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;
					}
				}

				// Reports step 1 of 4 and pauses briefly before the next call.
				frmPD.SetDetaileMessage("back up HVM .. load HVM data step 1/4 succeeded");
				VirtGuiLib.Sleep(1500,100);
				VirtLog.OpeTrace(LogLevel.Debug, "succeeded HvmRefresh() - HVM IP={0}", HVMIPS);

				// Runs synchronously and fills CHvmD with the HVM's data; CHvmD is the object used
				// by all later steps.
				Status = VViewFnc.GetHvmDataAll(MySystem, HVMIDS, out CHvmD);
				if (Status.isError())
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Get HVM Configration Data Error :  HvmIp="+HVMIPS+",  Msg="+ErrMsg + ", Status="+Status);
					if (iRetryCount < HVMRefleshRetryCount)
					{
						iRetryCount++;
						VirtLog.OpeTrace( LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :("
								+iRetryCount.ToString()+" / "+HVMRefleshRetryCount+")");
						continue;
					} else {
						string errmsg = "Get HVM Configration Data Error" + "\r\n"
											+ "Check the following:" + "\r\n"
											+ " 1. Is the network between HVM and your computer connected?" + "\r\n"
											+ " 2. Is the power switch of the HVM turned on?" + "\r\n"
											+ " 3. Is the IP Address of your computer registered in the HVM?" + "\r\n"
											+ " 4. Is the HVM setting changing?" + "\r\n"
											+ " 5. Please execute it after a while because the task is busy." + "\r\n"
											+ "\r\n"
											+"  detail:   Msg="+ErrMsg.ToString();

						m_MigraStatus.Message = errmsg;

						frmPD.SetDetaileMessage("[Err] Get HVM Configration Data");
						mplst[lstIndex].iStateID = -1;
						mplst[lstIndex].strState = MigraProcessState.Error.ToString();
						mplst[lstIndex].dtEndTime = DateTime.Now;
						frmPD.SetMigrationList(mplst);
						frmPD.SetMessage(errmsg);
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;
					}
				}

				frmPD.SetDetaileMessage("back up HVM .. load HVM data step 2/4 succeeded");
				VirtGuiLib.Sleep(1500,100);
				VirtLog.OpeTrace(LogLevel.Debug, "succeeded GetHvmDataAll() - HVM IP={0}", HVMIPS);

				// Option data is read on a background thread. Its catch turns any exception into
				// the PROCESSING status, and its finally always clears busy, so the poll loop
				// below ends even when the call throws.
				busy = true;
				VirtErrInfo vErrInfo = new VirtErrInfo();
				VirtStopReq StopReq = new VirtStopReq();
				ZalroDex.HvmConf.Function.VirtHvmConfFunction HvmFnc = new ZalroDex.HvmConf.Function.VirtHvmConfFunction();
				Thread thread;
				thread = new Thread(()=>
				{
					try
					{
						Status = HvmFnc.GetHvmOption(CHvmD,out vErrInfo,StopReq);
					}
					catch (Exception e)
					{
						VirtLog.ExceptionTrace(e);
						Status=VirtResult.PROCESSING;
					}
					finally
					{
						busy =false;
					}
				});
				// A background thread can't keep the process alive if the application exits while
				// it runs.
				thread.IsBackground = true;
				thread.Name = "HvmOptions FucExe:" + CHvmD.HvmIP;
				thread.Start();

				IniVeriable.GetIntInitialValue("Get CancelEnable Time",
												ZalroDex.HvmConf.Function.VirtHvmConfFunction.CanEnableTime["Get CancelEnable Time"]);


				// Same polling and abort rule as the refresh wait above.
				while( busy)
				{
					if ( busy && frmPD.IsDiscontinue)
					{
						m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
						VirtLog.OpeTrace( LogLevel.Warning, "<<< Abort ! >>>");
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;
					}
					Application.DoEvents();
					Thread.Sleep(1);
				}

				// Option-read failures also use the shared retry counter, so failures in different
				// steps together use up the same retry budget.
				if ( Status.isError())
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Get HVM option data error :  HvmIp="+HVMIPS+",  Msg="+ErrMsg+", Status="+Status);
					if (iRetryCount < HVMRefleshRetryCount)
					{
						iRetryCount++;
						VirtLog.OpeTrace( LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :("
								+iRetryCount.ToString()+" / "+HVMRefleshRetryCount+")");
						continue;
					} else {
						string errmsg = "Get HVM option data error" + "\r\n"
												+ "Check the following:" + "\r\n"
												+ " 1. Is the network between HVM and your computer connected?" + "\r\n"
												+ " 2. Is the power switch of the HVM turned on?" + "\r\n"
												+ " 3. Is the IP Address of your computer registered in the HVM?" + "\r\n"
												+ " 4. Is the HVM setting changing?" + "\r\n"
												+ " 5. Please execute it after a while because the task is busy." + "\r\n"
												+ "\r\n"
												+"  detail:   Msg="+ErrMsg.ToString();

						m_MigraStatus.Message = errmsg;

						frmPD.SetDetaileMessage("[Err] Get HVM option data");
						mplst[lstIndex].iStateID = -1;
						mplst[lstIndex].strState = MigraProcessState.Error.ToString();
						mplst[lstIndex].dtEndTime = DateTime.Now;
						frmPD.SetMigrationList(mplst);
						frmPD.SetMessage(errmsg);
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;
					}
				}

				// Reports step 3 of 4 and pauses briefly before the date and time refresh.
				frmPD.SetDetaileMessage("back up HVM .. load HVM data step 3/4 succeeded");
				VirtGuiLib.Sleep(1500,100);
				VirtLog.OpeTrace(LogLevel.Debug, "succeeded GetHvmOption() - HVM IP={0}", HVMIPS);


				// The date and time refresh reuses HvmFnc, vErrInfo and StopReq with the same
				// thread-and-poll pattern as the option read.
				busy = true;
				//HvmOptions時間刻印
				thread = new Thread(()=>
				{
					try
					{
						Status = HvmFnc.DateAndTimeRefresh(CHvmD,out vErrInfo,StopReq);
					}
					catch (Exception e)
					{
						VirtLog.ExceptionTrace(e);
						Status=VirtResult.PROCESSING;
					}
					finally
					{
						busy =false;
					}
				});
				thread.IsBackground = true;
				thread.Name = "HvmOptions FucExe:" + CHvmD.HvmIP;
				thread.Start();

				IniVeriable.GetIntInitialValue("Get CancelEnable Time",
												ZalroDex.HvmConf.Function.VirtHvmConfFunction.CanEnableTime["Get CancelEnable Time"]);


				// Same polling and abort rule as the waits above.
				while( busy)
				{
					if ( busy && frmPD.IsDiscontinue)
					{
						m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
						VirtLog.OpeTrace( LogLevel.Warning, "<<< Abort ! >>>");
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;
					}
					Application.DoEvents();
					Thread.Sleep(1);
				}

				// Date and time failures follow the same retry-or-fail rule on the shared counter.
				if ( Status.isError())
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Get HVM DateAndTime information Error :  HvmIp="+HVMIPS+",  Msg="+ErrMsg + ", Status="+Status	);
					if (iRetryCount < HVMRefleshRetryCount)
					{
						iRetryCount++;
						VirtLog.OpeTrace( LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :("
								+iRetryCount.ToString()+" / "+HVMRefleshRetryCount+")");
						continue;
					} else {
						string errmsg = "Get HVM DateAndTime data Error" + "\r\n"
												+ "Check the following:" + "\r\n"
												+ " 1. Is the network between HVM and your computer connected?" + "\r\n"
												+ " 2. Is the power switch of the HVM turned on?" + "\r\n"
												+ " 3. Is the IP Address of your computer registered in the HVM?" + "\r\n"
												+ " 4. Is the HVM setting changing?" + "\r\n"
												+ " 5. Please execute it after a while because the task is busy." + "\r\n"
												+ "\r\n"
												+"  detail:   Msg="+ErrMsg.ToString();

						m_MigraStatus.Message = errmsg;

						frmPD.SetDetaileMessage("[Err] Get HVM DateAndTime data");
						mplst[lstIndex].iStateID = -1;
						mplst[lstIndex].strState = MigraProcessState.Error.ToString();
						mplst[lstIndex].dtEndTime = DateTime.Now;
						frmPD.SetMigrationList(mplst);
						frmPD.SetMessage(errmsg);
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;
					}
				}

				// All four load steps succeeded on this attempt; next comes the per-LPAR boot
				// order load.
				frmPD.SetDetaileMessage("back up HVM .. load HVM data step 4/4 succeeded");
				VirtGuiLib.Sleep(1500,100);
				VirtLog.OpeTrace(LogLevel.Debug, "succeeded DateAndTimeRefresh() - HVM IP={0}", HVMIPS);

				//// BootOrderConfFiの情報を取得する
				string ErrLog =null;
				// LPARs are visited in ascending LparNo order, and undefined ones are skipped.
				// Both lists are cleared first so that a later pass over the same LPAR objects
				// starts from empty lists instead of adding to earlier entries.
				foreach(CLparData LPAR in CHvmD.ListLpar.OrderBy(LPAR=>LPAR.LparNo))
				{
					if(LPAR.Defined)
					{
						LPAR.ListEfiBootOrder.Clear();
						LPAR.ListiSCSIData.Clear();
						busy =true;
						thread = new Thread(()=>
						{
							try
							{
								VirtViewerFunction VViewBootFnc = new VirtViewerFunction();
								// Fills the LPAR's boot order list from the file at its
								// EfiBootOrderPath; exceptions become PROCESSING in the same way
								// as the earlier steps.
								Status = VViewBootFnc.GetBootOrderInfo(LPAR.EfiBootOrderPath , LPAR.ListEfiBootOrder);
							}
							catch (Exception e)
							{
								VirtLog.ExceptionTrace(e);
								Status=VirtResult.PROCESSING;
							}
							finally
							{
								busy =false;
							}
						});
						thread.IsBackground = true;
						thread.Name = "HvmOptions FucExe:" + CHvmD.HvmIP;
						thread.Start();

						IniVeriable.GetIntInitialValue("Get CancelEnable Time",
														ZalroDex.HvmConf.Function.VirtHvmConfFunction.CanEnableTime["Get CancelEnable Time"]);


						// The UI thread waits for each LPAR's load before starting the next, so
						// only one boot order thread runs at a time.
						while( busy)
						{
							if ( busy && frmPD.IsDiscontinue)
							{
								m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
								VirtLog.OpeTrace( LogLevel.Warning, "<<< Abort ! >>>");
								VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
								return false;
							}
							Application.DoEvents();
							Thread.Sleep(1);
						}
						// INVALID_PARAM is treated as a missing boot order file. It is not a
						// failure: LPAR numbers are collected into one warning, so for LPARs 3 and
						// 5 the log shows "... - LparNo=3, 5".
						if (Status == VirtResult.INVALID_PARAM)
						{
							ErrLog += string.IsNullOrEmpty(ErrLog)? "BootOrderConf file is not exist - HVM IP=" + HVMIPS + " - LparNo=" + LPAR.LparNo :", " + LPAR.LparNo  ;
						}else{
							// Any other error ends the method at once, without the retry that the
							// earlier steps get.
							if (Status.isError())
							{
								frmPD.SetDetaileMessage("[Err] Get BootOrderConf file");
								mplst[lstIndex].iStateID=-1;
								mplst[lstIndex].strState=MigraProcessState.Error.ToString();
								mplst[lstIndex].dtEndTime=DateTime.Now;
								frmPD.SetMigrationList(mplst);

								string errmsg = "Failed in Get BootOrderConf file."
												+ "\r\n"
												+"  detail:   Status="+Status.ToString()
												+"  HVM IP="+HVMIPS
												+"  LparNo="+LPAR.LparNo;

								frmPD.SetMessage(errmsg);
								VirtLog.OpeTrace( LogLevel.Warning, "Get BootOrderConf file failed - HVM IP={0} - LparNo={1}", HVMIPS, LPAR.LparNo);
								return false;
							} else {
								VirtLog.OpeTrace( LogLevel.Debug, "BootOrderConf file load compleate - HVM IP={0} - LparNo={1}", HVMIPS, LPAR.LparNo);
							}
						}
					}
				}
				// Missing boot order files are logged once, as a single warning, after all LPARs
				// have been checked.
				if (!string.IsNullOrEmpty(ErrLog))
				{
					VirtLog.OpeTrace( LogLevel.Warning,ErrLog);
				}

				frmPD.SetDetaileMessage("back up HVM .. load BootOrderConf data end");
				VirtGuiLib.Sleep(1500,100);
				// Reached only when every step of this attempt succeeded, which ends the retry
				// loop.
				t_bRetry = false;
			}

			// Turns the loaded HVM data into configuration file data; the result that is written
			// out comes back through oFileDate.
			VirtageSH HSAC = new VirtageSH();
			ZalroDex.HvmConf.CConfFileData oFileData = new ZalroDex.HvmConf.CConfFileData();
			ZalroDex.HvmConf.CConfFileData oFileDate;

			int [] LpNo = {0};
			// The detail text reuses ErrMsg from the load phase, because this call returns no
			// message of its own.
			VirtResult ret = HSAC.MakeConfFileData(CHvmD, LpNo, ZalroDex.HvmConf.GeneratorProgram.Migration, oFileData, out oFileDate);
			if( ret.isError())
			{
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Create export information Error :  HvmIp=" + HVMIPS);
				string errmsg = "Failed in backing up HVM configuration."
										+ "\r\n"
										+"  detail:   Msg="+ErrMsg.ToString();
				m_MigraStatus.Message = errmsg;

				frmPD.SetDetaileMessage("[Err] Create Export information");
				mplst[lstIndex].iStateID = -1;
				mplst[lstIndex].strState = MigraProcessState.Error.ToString();
				mplst[lstIndex].dtEndTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);

				frmPD.SetMessage(errmsg);
				VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
				return false;
			}



				// 出力先のパスの入力処理 ここから
			date = mplst[0].dtStartTime.ToString(STR_EXPORT_TIMEFORMAT);		// バックアップ元準備処理開始時刻
			// The base export directory is created on first use so that the folder listing below
			// can't fail on a missing path.
			string fileExt = STR_EXPORT_FILEEXTENSION;

			string path = Path.GetFullPath(Application.StartupPath
									+ STR_EXPORT_PATH);
			if ( Directory.Exists(path) != true )
			{
				Directory.CreateDirectory(path);
			}

				// 出力先のディレクトリ
			exp_path_f = STR_EXPORT_PATH
					+ "\\" + STR_EXPORT_FOLDERNAME + date
					+ "\\";
			// The timestamped folder for this run is created before the listing, so it is counted
			// among the existing export folders.
			exp_path = Path.GetFullPath(Application.StartupPath + exp_path_f);
			if (Directory.Exists( exp_path) != true)
			{
				Directory.CreateDirectory( exp_path);
			}
				// 出力先ディレクトリの数

			List<string> fldlst = new List<string>();
			// Collects every export folder matching the folder name prefix; after the sort,
			// fldlst[0] is the name that sorts first, and that one is treated as the oldest.
			foreach( string str in Directory.GetDirectories( path, STR_EXPORT_FOLDERNAME+"*"))
			{
				fldlst.Add(str);
			}
			fldlst.Sort( new Comparison<string>(delegate( string x, string y)
			{
				return x.CompareTo(y);
			}));

			// Configuration file name: trimmed HVM id, an underscore, fileheader, then the export
			// extension.
			string HVMXmlPath = CHvmD.HvmID.Trim()
					+ "_" + fileheader + fileExt;
			string fn = exp_path + HVMXmlPath;

				// ディレクトリ数をこえている場合
			try
			{
				// At most one folder is removed per run. With a limit of 2 and folders A, B and C,
				// the count 3 reaches 2+1 and A is deleted; if 5 folders exist, 4 remain.
				if ( fldlst.Count >= exp_foldnum_long+1)
				{
						// 最も古いディレクトリを削除する
					Directory.Delete( fldlst[0], true);
				}
			} catch ( Exception e)
			{
				// A failed delete stops the backup before anything is written, and the error
				// message names the folder.
				VirtLog.ExceptionTrace(e);
				ErrMsg = e.Message;
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Failed in removing a folder in which HVM configurations are saved :  HvmIp="+HVMIPS + ",  Folder="+fldlst[0]+",  Msg="+ErrMsg);
				string errmsg = "Failed in removing a folder in which HVM configurations are saved."
								+ "\r\n"
								+ "Check the folder."
								+ "\r\n"
								+ "Folder:" + fldlst[0]
								+ "\r\n"
								+"  detail:   Msg="+ErrMsg.ToString();
				m_MigraStatus.Message = errmsg;

				frmPD.SetDetaileMessage("[Err] Failed in removing a folder in which HVM configurations are saved.");
				mplst[lstIndex].iStateID = -1;
				mplst[lstIndex].strState = MigraProcessState.Error.ToString();
				mplst[lstIndex].dtEndTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);

				frmPD.SetMessage(errmsg);
				VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
				return false;
			}

				// ファイルの出力処理 ここから
			string exportmsg="";
			// fn is passed by reference, and any error text comes back in exportmsg, which becomes
			// the detail of the failure message.
			ret = HSAC.OutPutXml( oFileDate, ref fn, false, ref exportmsg);
			if( ret.isError())
			{
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "An error occurred when writing an HVM configuration in a file :  HvmIp="+HVMIPS + ",  Folder=" + exp_path + "  File Name:"+HVMXmlPath + ",  Msg="+exportmsg+ ", Status="+Status	);
				string errmsg = "An error occurred when writing an HVM configuration in a file."+ "\r\n"
										+ "Check the state accessing to a disk and available size in the disk."+ "\r\n"
										+ "Folder:" + exp_path+ "\r\n"
										+ "File Name:"+HVMXmlPath+ "\r\n"
										+"  detail:   Msg="+exportmsg.ToString();
				m_MigraStatus.Message = errmsg;

				frmPD.SetDetaileMessage("[Err] Output export file error ");
				mplst[lstIndex].iStateID = -1;
				mplst[lstIndex].strState = MigraProcessState.Error.ToString();
				mplst[lstIndex].dtEndTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);
				frmPD.SetMessage(errmsg);
				VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
				return false;
			}
			// The XML file is written; the next stage captures the HVM dump into the same folder.
			frmPD.SetDetaileMessage("back up HVM .. output XMLfile succeeded");
			VirtGuiLib.Sleep(1500,100);
			VirtLog.OpeTrace(LogLevel.Debug, "succeeded OutPutXml() - HVM IP={0}", HVMIPS);

				// ダンプファイル出力 ここから

			HVMXmlPath = CHvmD.HvmID.Trim() + "_" + fileheaderd + STR_EXPORT_FILEEXTENSION_d;
			// Base dump path, built from fileheaderd and the dump extension; the compression loop
			// later looks for files derived from this name.
			fn = exp_path + HVMXmlPath;


			frmPD.SetDetaileMessage("get HVM dump .. HVM data loading");

			// Separate counters for the two retryable error categories; waitlimit is their sum and
			// is used only in progress and log text.
			int	i_busyretrycount = 0;
			int	i_otherretrycount = 0;
			int waitlimit = 0;
			while(true)
			{
				// Each attempt creates and starts a new dump object, then polls about every 500 ms
				// (five 100 ms sleeps, each followed by message pumping) until its thread is null
				// or stopped.
				CHvmDumpCreate Dmp = new CHvmDumpCreate("Hvm_dump_thred", fn, CHvmD.HvmIP,CHvmD);
				Dmp.CreateHvmDumpStart();
				while(true)
				{
					// The abort check runs before the thread state check, so a discontinue request
					// wins even if the dump has just finished.
					if (frmPD.IsDiscontinue)
					{
						m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
						VirtLog.OpeTrace( LogLevel.Warning, "<<< Abort ! >>>");
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
						return false;
					}

					if( Dmp.thread == null || Dmp.thread.ThreadState == System.Threading.ThreadState.Stopped)
					{
						break;
					}

					for (int i = 0; i < 5; i++)
					{
						Thread.Sleep(100);
						Application.DoEvents();
					}
				}
				// Dump success leaves the retry loop; any other result is classified by its error
				// code below.
				if ( Dmp.Result == VirtResult.SUCCESS)
				{
					frmPD.SetDetaileMessage("get HVM dump .. dump file output succeeded");
					VirtLog.OpeTrace(LogLevel.Debug, "succeeded Create Dump - HVM IP={0}", HVMIPS);
					break;
				}
				string errmsg = Dmp.GetErrorMsg();
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Create dump file error :  HvmIp="+HVMIPS + ",  Folder=" + exp_path + "  File Name:"+HVMXmlPath + ",  Msg="+errmsg );
				// The code taken from the error message is looked up in both retry lists. If it
				// appears in both, both counters can advance, and the other-dump interval
				// overwrites the busy interval.
				string Errcode = VirtLib.GetErrorCode_HVMSH(errmsg);
				bool retry_flag = false;
				int waittimes = 0;
				if (lstDumpErrorCode_busy.Find( delegate( string x){ return x.Equals(Errcode);}) != null)
				{
					// For example, with DumpRetryCount_HvmBusy set to 3, a dump that keeps
					// reporting busy is attempted 4 times before failing.
					if (i_busyretrycount < DumpRetryCount_HvmBusy)
					{
						retry_flag = true;
						i_busyretrycount++;
						waittimes = (int)DumpRetryInterval_HvmBusy;
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "Retry get HVM dump (HVM is busy):  RetryCount :("+i_busyretrycount.ToString()+" / "+DumpRetryCount_HvmBusy+")");
					}
				}
				if (lstDumpErrorCode_otherdump.Find( delegate( string x){ return x.Equals(Errcode);}) != null)
				{
					if (i_otherretrycount < DumpRetryCount_OtherDump)
					{
						retry_flag = true;
						i_otherretrycount++;
						waittimes = (int)DumpRetryInterval_OtherDump;
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "Retry get HVM dump (Running Other Dump):  RetryCount :("+i_otherretrycount.ToString()+" / "+DumpRetryCount_OtherDump+")");
					}
				}

				// The code is in neither list, or its category has used up its retries, so the
				// dump failure is final.
				if (retry_flag == false)
				{
					string errmsg2 = "Failed in saving an HVM dump."
						+ "\r\n"
						+ "Folder:" + exp_path
						+ "\r\n"
						+ "File Name:"+HVMXmlPath
						+ "\r\n"
						+"  detail:   Msg="+errmsg;
					m_MigraStatus.Message = errmsg2;

					frmPD.SetDetaileMessage("[Err] Saving an HVM dump");
					mplst[lstIndex].iStateID = -1;
					mplst[lstIndex].strState = MigraProcessState.Error.ToString();
					mplst[lstIndex].dtEndTime = DateTime.Now;
					frmPD.SetMigrationList(mplst);

					frmPD.SetMessage(errmsg2);
					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
					return false;
				}

				// Shows the combined retry count for both categories in the progress message.
				waitlimit = i_busyretrycount + i_otherretrycount;
				frmPD.SetDetaileMessage("Retry(" + waitlimit.ToString() + ") get HVM dump .. HVM data loading");
				VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "Retry get HVM dump :  Total RetryCount :(" + waitlimit.ToString()+")");

				// Waits for the interval chosen for the matched category before the next attempt.
				VirtGuiLib.Sleep(waittimes,10);
			}

			// Two dump files are handled, with suffixes _01 and _02 inserted before the dump
			// extension; the initial "01" value is always replaced.
			for ( int ii=0; ii<2; ii++)
			{
				string comp_path = "";
				string s_num = @"01";

				if ( ii == 0)
				{
					s_num = @"_01";
				}
				if ( ii == 1)
				{
					s_num = @"_02";
				}

					// ファイルパス圧縮
				string srcpathname =exp_path+CHvmD.HvmID.Trim()+ "_" 
																+ fileheaderd + s_num + STR_EXPORT_FILEEXTENSION_d;
				// On failure, comp_path holds the text that is shown as the error detail; on
				// success, the uncompressed source file is deleted.
				VirtResult Comp_Result = VirtLib.CompressFile(srcpathname , ref comp_path);
				if (Comp_Result.isError())
				{
					string errmsg = "Failed in compressing an HVM dumpfile." + "\r\n"
						+ "Filepath:" + srcpathname
						+ "\r\n"
						+"  detail:   Msg="+comp_path;
					VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Compress dumpfile Error :  HvmIp="+HVMIPS + ", Filepath=" +srcpathname + ", Msg=" +comp_path );

					frmPD.SetDetaileMessage("[Err] Saving an HVM dump");
					mplst[lstIndex].iStateID = -1;
					mplst[lstIndex].strState = MigraProcessState.Error.ToString();
					mplst[lstIndex].dtEndTime = DateTime.Now;
					frmPD.SetMigrationList(mplst);

					frmPD.SetMessage(errmsg);
					return false;
				}

					// 元ファイル削除
				try
				{
					// The original is removed only after a successful compression, so a failure
					// here leaves the compressed copy in place.
					File.Delete( srcpathname);
				} catch( Exception e)
				{
					string errmsg = "Failed in removing an HVM dumpfile." + "\r\n"
						+ "Filepath:" + srcpathname
						+ "\r\n"
						+"  detail:   Msg="+e.Message;
					VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Failed in removing a file :  HvmIp="+HVMIPS + ", Filepath=" +srcpathname + ", Msg=" +e.Message );

					frmPD.SetDetaileMessage("[Err] Saving an HVM dump");
					mplst[lstIndex].iStateID = -1;
					mplst[lstIndex].strState = MigraProcessState.Error.ToString();
					mplst[lstIndex].dtEndTime = DateTime.Now;
					frmPD.SetMigrationList(mplst);

					frmPD.SetMessage(errmsg);
					return false;
				}
			}
		} catch(Exception ex){
			// Unexpected exceptions are logged with their source and stack trace, and the list
			// entry is marked failed if the progress form is still alive.
			VirtLog.ExceptionTrace(ex,"FormMigrationMain::ProcessExportHVMInfo()");
			VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()+ "Export HVM Info failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
			// Records a fixed error code for the form; the list entry and messages are then
			// updated only when the progress form still exists.
			m_uiErrorCode = 0x9000020F;
			if (frmPD != null && frmPD.IsDisposed == false)
			{
				frmPD.SetDetaileMessage("[Err] Export HVM Info failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
				mplst[lstIndex].iStateID=-1;
				mplst[lstIndex].strState=MigraProcessState.Error.ToString();
				mplst[lstIndex].dtEndTime=DateTime.Now;
				frmPD.SetMigrationList(mplst);
				string errmsg = "The unexpected error occurred while executing it."
										+ "\r\n"
										+ "Reboot the program and retry."
										+ "\r\n"
										+ "\r\n"
										+"  detail: " + ex.Message;
				frmPD.SetMessage(errmsg);
			}
			VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return false");
			return false;

		}

		// Success path: the entry is marked complete (state id 2) with an end time, but only while
		// the progress form still exists.
		if (frmPD != null && frmPD.IsDisposed == false)
		{
			frmPD.SetDetaileMessage("backup HVM Configration completed");
			mplst[lstIndex].iStateID=2;
			mplst[lstIndex].strState=MigraProcessState.Complete.ToString();
			mplst[lstIndex].dtEndTime=DateTime.Now;
			frmPD.SetMigrationList(mplst);
			VirtLog.OpeTrace(LogLevel.Debug, "backup HVM Configration completed");
		}
		VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()+ "return true");
		// The only place where the migration status becomes SUCCESS, replacing the error status
		// set on entry.
		m_MigraStatus.Status = VirtResult.SUCCESS;
		return true;
	}
    #endregion
  }
}
