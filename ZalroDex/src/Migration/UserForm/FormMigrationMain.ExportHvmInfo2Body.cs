/*
 * Backs up the configuration of a source HVM and a destination HVM, then collects and compresses a
 * dump from each. Throughout, it updates one entry of the migration progress list and the progress
 * dialog. For each host in turn it refreshes the host, then loads all data, options, date and
 * time, and the boot order of each defined LPAR, retrying the whole sequence if any step fails. It
 * then writes the configuration as XML into a timestamped backup folder and prunes old backup
 * folders. Both dumps run at the same time on CHvmDumpCreate workers, with retries chosen by error
 * class, and each dump file is then compressed and its uncompressed copy deleted. Long calls run
 * off the UI thread while this thread pumps messages and polls the dialog's cancel flag;
 * m_MigraStatus carries the final status and any error text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ZalroDex;
using ZalroDex.Common;
using ZalroDex.HvmConf;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Viewer.UserForm;

namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationMain : Form
	{
		/// <summary>
		/// Back up HVM Config
		/// </summary>
		/// <param name="frmPD">Progress dialog</param>
		/// <param name="mplst">Migration List</param>
		/// <param name="lstIndex">Processing List Index</param>
		/// <param name="mlp">List parameter</param>
		/// <returns>
		/// true : Success
		/// false : Error
		/// </returns>
		public bool _ProcessExportHVMInfo2(FormProgressDisplay frmPD, List<MigraProgressList> mplst, int lstIndex,
			MigraListPara mlp, string FHeadCnfSrc, string FHeadDmpSrc,
			string FHeadCnfDst, string FHeadDmpDst, MigraRetrySetting mrs)
		{
			// Status starts as an error, so every early return leaves an error status, except
			// cancellation, which sets ABORTED; only the normal end of the method sets SUCCESS.
			m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;

			long DumpRetryCount_Busy = mrs.DumpRetryCount_HvmBusy;
			long DumpRetryCount_Otherdump = mrs.DumpRetryCount_OtherDump;
			long DumpRetryInterval_Busy = mrs.DumpRetryInterval_HvmBusy;
			long DumpRetryInterval_Otherdump = mrs.DumpRetryInterval_OtherDump;
			long DumpRetryCount_Else = mrs.DumpRetryCount_Else;
			long DumpRetryInterval_Else = mrs.DumpRetryInterval_Else;
			// One limit covers all four load steps of a host. With the default 4, a host gets at
			// most five attempts at the refresh-to-boot-order sequence before the method fails.
			// Unlike the dump limits below, this value is not clamped.
			long HvmRefreshRetryCount = VirtInitialValue.GetIntInitialValue("HVM Refresh Retry Count", 4);

			try
			{
				// リストインデックスチェック
				if (mplst.Count <= lstIndex)
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Error,
						VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count + " <= ListIndex=" + lstIndex);
					frmPD.SetDetaileMessage("[Err] Internal error occurred");
					mplst[lstIndex].iStateID = -1;
					mplst[lstIndex].strState = MigraProcessState.Error.ToString();
					mplst[lstIndex].dtEndTime = DateTime.Now;
					frmPD.SetMigrationList(mplst);
					return false;
				}

				// Each of the six dump retry values is clamped into the range 0 to its INT_MAX_*
				// limit. A negative count therefore means the first failure of that class ends the
				// backup, and a negative interval becomes 0.
				if (DumpRetryInterval_Busy < 0)
				{
					DumpRetryInterval_Busy = 0;
				}
				else if (DumpRetryInterval_Busy >= INT_MAX_DUMP_RETRY_INTERVAL_BUSY)
				{
					DumpRetryInterval_Busy = INT_MAX_DUMP_RETRY_INTERVAL_BUSY;
				}
				if (DumpRetryCount_Busy < 0)
				{
					DumpRetryCount_Busy = 0;
				}
				else if (DumpRetryCount_Busy >= INT_MAX_DUMP_RETRY_COUNT_BUSY)
				{
					DumpRetryCount_Busy = INT_MAX_DUMP_RETRY_COUNT_BUSY;
				}
				if (DumpRetryInterval_Otherdump < 0)
				{
					DumpRetryInterval_Otherdump = 0;
				}
				else if (DumpRetryInterval_Otherdump >= INT_MAX_DUMP_RETRY_INTERVAL_OTHERDUMP)
				{
					DumpRetryInterval_Otherdump = INT_MAX_DUMP_RETRY_INTERVAL_OTHERDUMP;
				}
				if (DumpRetryCount_Otherdump < 0)
				{
					DumpRetryCount_Otherdump = 0;
				}
				else if (DumpRetryCount_Otherdump >= INT_MAX_DUMP_RETRY_COUNT_OTHERDUMP)
				{
					DumpRetryCount_Otherdump = INT_MAX_DUMP_RETRY_COUNT_OTHERDUMP;
				}
				if (DumpRetryInterval_Else < 0)
				{
					DumpRetryInterval_Else = 0;
				}
				else if (DumpRetryInterval_Else >= INT_MAX_DUMP_RETRY_INTERVAL_ELSE)
				{
					DumpRetryInterval_Else = INT_MAX_DUMP_RETRY_INTERVAL_ELSE;
				}
				if (DumpRetryCount_Else < 0)
				{
					DumpRetryCount_Else = 0;
				}
				else if (DumpRetryCount_Else >= INT_MAX_DUMP_RETRY_COUNT_ELSE)
				{
					DumpRetryCount_Else = INT_MAX_DUMP_RETRY_COUNT_ELSE;
				}

				// Number of backup folders to keep, default 2, raised to INT_MIN_EXPORT_FOLDERNUM
				// if it is lower. It drives the pruning done before each XML write.
				long wMaxFolderNum = VirtInitialValue.GetIntInitialValue("Export HVMInfo Folder Num", 2);
				if (wMaxFolderNum < INT_MIN_EXPORT_FOLDERNUM)
				{
					wMaxFolderNum = INT_MIN_EXPORT_FOLDERNUM;
				}

				// GetHvmDataAll reassigns chvm on every load, so after the host loop chvm holds
				// the destination host's data.
				CHvmData chvm = new CHvmData();
				CHvmData chvmSrc = null;

				string wHvmID = "";
				string wHvmIP = "";
				string wSrcDst = "";
				// Config filename
				string wFileHeadCnf = "";
				string wFilenameCnf = "";

				// Dump filename
				string wFileHeadDmp = "";
				string wFilenameDmpS = "";
				string wFilenameDmpD = "";
				string wFilepathDmpS = "";
				string wFilepathDmpD = "";

				// The folder timestamp comes from the first list entry's start time, read before
				// this entry's start time is overwritten below. Every step of one run therefore
				// writes into the same backup folder.
				string wDateTime = mplst[0].dtStartTime.ToString(STR_EXPORT_TIMEFORMAT);

				// The trailing backslash is needed because file names are later appended to this
				// path by plain string concatenation.
				string wFolderPath = Path.GetFullPath(Application.StartupPath + STR_EXPORT_PATH + @"\" + STR_EXPORT_FOLDERNAME + wDateTime + @"\");

				// One-based position of this entry, used only in the log line below.
				int wID = lstIndex + 1;

				VirtLog.OpeTrace(LogLevel.Debug,
					VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\"" + " (seq=" + wID + "/" + mplst.Count + ")"
						+ " : [Source] HVM IP=" + mlp.chdSrc.HvmIP
						+ ", File Header(Conf)=" + FHeadCnfSrc
						+ ", File Header(Dump)=" + FHeadDmpSrc
						+ " : [Destination] HVM IP" + mlp.chdDst
						+ ", File Header(Conf)=" + FHeadCnfDst
						+ ", File Header(Dump)=" + FHeadDmpDst
						+ " : [Dump Retry Count] Busy=" + DumpRetryCount_Busy + ", Other Dump=" + DumpRetryCount_Otherdump + ", Else=" + DumpRetryCount_Else
						+ " : [Dump Retry Interval] Busy=" + DumpRetryInterval_Busy + ", Other Dump=" + DumpRetryInterval_Otherdump + ", Else=" + DumpRetryInterval_Else
					);

				// 進捗状況表示
				if (frmPD != null && !frmPD.IsDisposed)
				{
					// Marks the entry as processing (state 1) and stamps its start time, but only
					// if the dialog exists and is not disposed.
					frmPD.SetDetaileMessage("start back up HVM Configration process");
					mplst[lstIndex].iStateID = 1;
					mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
					mplst[lstIndex].dtStartTime = DateTime.Now;
					frmPD.SetMigrationList(mplst);
				}

				// Pass 0 handles the source host and pass 1 the destination. Each pass selects an
				// ID, IP and file headers, then runs the same load, XML export and dump-naming
				// steps.
				for (int Source_OR_Destination = 0; Source_OR_Destination < 2; Source_OR_Destination++)
				{
					{
						// Source 時
						if (Source_OR_Destination == 0)
						{
							wSrcDst = "src";
							wHvmID = mlp.chdSrc.ID;
							wHvmIP = mlp.chdSrc.HvmIP;
							wFileHeadCnf = FHeadCnfSrc;
							wFileHeadDmp = FHeadDmpSrc;
						}
						// Destination 時
						else if (Source_OR_Destination == 1)
						{
							wSrcDst = "dst";
							wHvmID = mlp.chdDst.ID;
							wHvmIP = mlp.chdDst.HvmIP;
							wFileHeadCnf = FHeadCnfDst;
							wFileHeadDmp = FHeadDmpDst;
						}
						else
						{
							break;
						}

						VirtLog.OpeTrace(LogLevel.Debug,
							"   ----> Start HVM Config backup : HVM IP={0}, SrcDst={1}, ",
							wHvmIP.ToString(), wSrcDst
						);

						// Status, visErrMsg and busy are captured by the refresh callback and the
						// worker threads below. Those writers set the result and clear busy; this
						// thread reads them after each wait.
						VirtResult Status = VirtResult.SUCCESS;
						string visErrMsg = "";
						bool busy = true;

						// One retry counter per host. Any failing load step increments it and
						// restarts the whole sequence from the refresh.
						bool IsRetryNeeded = true;
						int HvmBusyRetryCount = 0;

						while (IsRetryNeeded)
						{
							Status = VirtResult.SUCCESS;
							visErrMsg = "";
							// Reset on every attempt so that a value left by a failed attempt
							// cannot end the next wait early or be read as the new result.
							busy = true;

							object enableCancelTime;
							// The callback records the refresh result and clears busy. The value
							// returned here only says whether the request could be issued.
							VirtResult refreshResult = VViewFnc.HvmRefresh(wHvmID, 30, delegate(VirtResult result, string ErrMsg, CHvmUpdateInfo h)
							{
								Status = result;
								visErrMsg = ErrMsg;
								busy = false;
							}, out enableCancelTime);

							// An immediate failure is retried or reported without waiting for the
							// callback, so the Status and visErrMsg shown in this log may still
							// hold earlier values.
							if (refreshResult.isError())
							{
								VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Refresh HVM Information failed :  HvmIp=" + wHvmIP + ",  Msg=" + visErrMsg + ", Status=" + Status);

								if (HvmBusyRetryCount < HvmRefreshRetryCount)
								{
									HvmBusyRetryCount++;
									VirtLog.OpeTrace(LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :(" + HvmBusyRetryCount + " / " + HvmRefreshRetryCount + ")");
									continue;
								}
								else
								{
									String message =
											"Refresh HVM information Error\r\n" +
											"Check the following:\r\n" +
											" 1. Is the network between HVM and your computer connected?\r\n" +
											" 2. Is the power switch of the HVM turned on?\r\n" +
											" 3. Is the IP Address of your computer registered in the HVM?\r\n" +
											" 4. Is the HVM setting changing?\r\n" +
											" 5. Please execute it after a while because the task is busy.\r\n" +
											"\r\n" +
											"  detail:   Err(VirtResult)=" + refreshResult;
									m_MigraStatus.Message = message;
									frmPD.SetDetaileMessage("[Err] Refresh HVM information");
									mplst[lstIndex].iStateID = -1;
									mplst[lstIndex].strState = MigraProcessState.Error.ToString();
									mplst[lstIndex].dtEndTime = DateTime.Now;
									frmPD.SetMigrationList(mplst);
									frmPD.SetMessage(message);
									VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
									return false;
								}
							}

							// Abort waiting
							while (busy)
							{
								// DoEvents keeps the dialog responsive so its cancel flag can
								// change, and Sleep(1) keeps the poll from spinning. Cancelling
								// returns false with ABORTED and leaves the list entry's state as
								// it was.
								if (busy && frmPD.IsDiscontinue)
								{
									m_MigraStatus.Status = VirtResult.ABORTED;
									VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
									VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
									return false;
								}

								Application.DoEvents();
								Thread.Sleep(1);
							}

							// エラー判定
							if (Status.isError())
							{
								VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Refresh HVM Information failed :  HvmIp=" + wHvmIP + ",  Msg=" + visErrMsg + ", Status=" + Status);

								// With the default limit of 4, failures one to four raise the
								// counter from 0 to 4 and retry. The fifth failure of any load
								// step falls through to the error report.
								if (HvmBusyRetryCount < HvmRefreshRetryCount)
								{
									HvmBusyRetryCount++;
									VirtLog.OpeTrace(LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :(" + HvmBusyRetryCount + " / " + HvmRefreshRetryCount + ")");
									continue;
								}
								else
								{
									String message =
										"Refresh HVM information Error\r\n" +
										"Check the following:\r\n" +
										" 1. Is the network between HVM and your computer connected?\r\n" +
										" 2. Is the power switch of the HVM turned on?\r\n" +
										" 3. Is the IP Address of your computer registered in the HVM?\r\n" +
										" 4. Is the HVM setting changing?\r\n" +
										" 5. Please execute it after a while because the task is busy.\r\n" +
										"\r\n" +
										"  detail:   Msg=" + visErrMsg.ToString();
									m_MigraStatus.Message = message;
									frmPD.SetDetaileMessage("[Err] Refresh HVM information");
									mplst[lstIndex].iStateID = -1;
									mplst[lstIndex].strState = MigraProcessState.Error.ToString();
									mplst[lstIndex].dtEndTime = DateTime.Now;
									frmPD.SetMigrationList(mplst);
									frmPD.SetMessage(message);
									VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
									return false;
								}
							}

							// Each successful step reports its n/4 progress to the dialog and
							// pauses before the next step.
							frmPD.SetDetaileMessage("back up HVM .. load HVM data step 1/4 succeeded");
							VirtGuiLib.Sleep(1500);

							VirtLog.OpeTrace(LogLevel.Debug,
								"succeeded HvmRefresh() - HVM IP={0}", wHvmIP
							);

							// HVMデータ収集
							Status = VViewFnc.GetHvmDataAll(MySystem, wHvmID, out chvm);

							// GetHvmDataAll replaces chvm with fresh data for this host. Its
							// failure text reuses visErrMsg from the refresh, because this call
							// sets no message of its own.
							if (Status.isError())
							{
								VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Get HVM Configration Data Error :  HvmIp=" + wHvmIP + ",  Msg=" + visErrMsg + ", Status=" + Status);

								if (HvmBusyRetryCount < HvmRefreshRetryCount)
								{
									HvmBusyRetryCount++;
									VirtLog.OpeTrace(LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :(" + HvmBusyRetryCount + " / " + HvmRefreshRetryCount + ")");
									continue;
								}
								else
								{
									String message =
										"Get HVM Configration Data Error\r\n" +
										"Check the following:\r\n" +
										" 1. Is the network between HVM and your computer connected?\r\n" +
										" 2. Is the power switch of the HVM turned on?\r\n" +
										" 3. Is the IP Address of your computer registered in the HVM?\r\n" +
										" 4. Is the HVM setting changing?\r\n" +
										" 5. Please execute it after a while because the task is busy.\r\n" +
										"\r\n" +
										"  detail:   Msg=" + visErrMsg.ToString();
									m_MigraStatus.Message = message;
									frmPD.SetDetaileMessage("[Err] Get HVM Configration Data");
									mplst[lstIndex].iStateID = -1;
									mplst[lstIndex].strState = MigraProcessState.Error.ToString();
									mplst[lstIndex].dtEndTime = DateTime.Now;
									frmPD.SetMigrationList(mplst);
									frmPD.SetMessage(message);
									VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
									return false;
								}
							}


							frmPD.SetDetaileMessage("back up HVM .. load HVM data step 2/4 succeeded");
							VirtGuiLib.Sleep(1500);

							VirtLog.OpeTrace(LogLevel.Debug,
								"succeeded GetHvmDataAll() - HVM IP={0}", wHvmIP
							);


							// busy must be set again before each worker starts, since the previous
							// wait left it false.
							busy = true;

							// HvmInfo
							VirtErrInfo vErrInfo = new VirtErrInfo();

							// HVM停止
							VirtStopReq StopReq = new VirtStopReq();
							// HvmFnc and StopReq are shared by the option load and the date-time
							// load. Each call runs on a new thread that writes Status and clears
							// busy in finally, so the wait ends even when the call throws.
							VirtHvmConfFunction HvmFnc = new VirtHvmConfFunction();
							Thread ExecU = new Thread(delegate()
							{
								try
								{
									Status = HvmFnc.GetHvmOption(chvm, out vErrInfo, StopReq);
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

							// A background thread does not keep the process alive if the
							// application exits while the call is still running.
							ExecU.IsBackground = true;
							ExecU.Name = "HvmOptions FucExe:" + chvm.HvmIP;
							ExecU.Start();

							int time = (int)VirtInitialValue.GetIntInitialValue("Get CancelEnable Time", HvmConf.Function.VirtHvmConfFunction.CanEnableTime["Get CancelEnable Time"]);

							// Same cancel-polling wait as for the refresh.
							while (busy)
							{
								if (busy)
								{
									if (frmPD.IsDiscontinue)
									{
										m_MigraStatus.Status = VirtResult.ABORTED;
										VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
										VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
										return false;
									}
								}
								Application.DoEvents();
								Thread.Sleep(1);
							}

							// An exception in the worker arrives here as ERROR_RESPONSE and is
							// retried like any other failure.
							if (Status.isError())
							{
								VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Get HVM option data error :  HvmIp=" + wHvmIP + ",  Msg=" + visErrMsg + ", Status=" + Status);

								if (HvmBusyRetryCount < HvmRefreshRetryCount)
								{
									HvmBusyRetryCount++;
									VirtLog.OpeTrace(LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :(" + HvmBusyRetryCount + " / " + HvmRefreshRetryCount + ")");
									continue;
								}
								else
								{
									String message =
										"Get HVM option data error\r\n" +
										"Check the following:\r\n" +
										" 1. Is the network between HVM and your computer connected?\r\n" +
										" 2. Is the power switch of the HVM turned on?\r\n" +
										" 3. Is the IP Address of your computer registered in the HVM?\r\n" +
										" 4. Is the HVM setting changing?\r\n" +
										" 5. Please execute it after a while because the task is busy.\r\n" +
										"\r\n" +
										"  detail:   Msg=" + visErrMsg.ToString();
									m_MigraStatus.Message = message;
									frmPD.SetDetaileMessage("[Err] Get HVM option data");
									mplst[lstIndex].iStateID = -1;
									mplst[lstIndex].strState = MigraProcessState.Error.ToString();
									mplst[lstIndex].dtEndTime = DateTime.Now;
									frmPD.SetMigrationList(mplst);
									frmPD.SetMessage(message);
									VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
									return false;
								}
							}

							frmPD.SetDetaileMessage("back up HVM .. load HVM data step 3/4 succeeded");
							VirtGuiLib.Sleep(1500);

							VirtLog.OpeTrace(LogLevel.Debug,
								"succeeded GetHvmOption() - HVM IP={0}", wHvmIP
							);

							busy = true;

							// DateAndTimeInfo
							ExecU = new Thread(delegate()
							{
								try
								{
									Status = HvmFnc.DateAndTimeRefresh(chvm, out vErrInfo, StopReq);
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

							ExecU.IsBackground = true;
							ExecU.Name = "HvmOptions FucExe:" + chvm.HvmIP;
							ExecU.Start();

							time = (int)VirtInitialValue.GetIntInitialValue("Get CancelEnable Time", HvmConf.Function.VirtHvmConfFunction.CanEnableTime["Get CancelEnable Time"]);

							while (busy)
							{
								if (busy)
								{
									if (frmPD.IsDiscontinue)
									{
										m_MigraStatus.Status = VirtResult.ABORTED;
										VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
										VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
										return false;
									}
								}
								Application.DoEvents();
								Thread.Sleep(1);
							}

							if (Status.isError())
							{
								VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Get HVM DateAndTime information Error :  HvmIp=" + wHvmIP + ",  Msg=" + visErrMsg + ", Status=" + Status);

								if (HvmBusyRetryCount < HvmRefreshRetryCount)
								{
									HvmBusyRetryCount++;
									VirtLog.OpeTrace(LogLevel.Debug, "Retry back up HVM Configration process. RetryCount :(" + HvmBusyRetryCount + " / " + HvmRefreshRetryCount + ")");
									continue;
								}
								else
								{
									String message =
										"Get HVM DateAndTime data Error\r\n" +
										"Check the following:\r\n" +
										" 1. Is the network between HVM and your computer connected?\r\n" +
										" 2. Is the power switch of the HVM turned on?\r\n" +
										" 3. Is the IP Address of your computer registered in the HVM?\r\n" +
										" 4. Is the HVM setting changing?\r\n" +
										" 5. Please execute it after a while because the task is busy.\r\n" +
										"\r\n" +
										"  detail:   Msg=" + visErrMsg.ToString();
									m_MigraStatus.Message = message;
									frmPD.SetDetaileMessage("[Err] Get HVM DateAndTime data");
									mplst[lstIndex].iStateID = -1;
									mplst[lstIndex].strState = MigraProcessState.Error.ToString();
									mplst[lstIndex].dtEndTime = DateTime.Now;
									frmPD.SetMigrationList(mplst);
									frmPD.SetMessage(message);
									VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
									return false;
								}
							}

							frmPD.SetDetaileMessage("back up HVM .. load HVM data step 4/4 succeeded");
							VirtGuiLib.Sleep(1500);

							VirtLog.OpeTrace(LogLevel.Debug,
								"succeeded DateAndTimeRefresh() - HVM IP={0}", wHvmIP
							);


							string sBootOrderMsg = null;

							// Load BootOrderConf only when LPAR is defined.
							foreach (CLparData LPAR in chvm.ListLpar.OrderBy(lpar => lpar.LparNo))
							{
								// Only defined LPARs are loaded, in ascending LparNo order.
								if (LPAR.Defined == true)
								{
									// Clearing first makes each load start from empty lists,
									// including on a retry of the whole sequence.
									LPAR.ListEfiBootOrder.Clear();
									LPAR.ListiSCSIData.Clear();

									busy = true;
									// Each LPAR gets its own worker thread and wait, and the loop
									// moves to the next LPAR only after busy clears.
									ExecU = new Thread(delegate()
									{
										try
										{
											VirtViewerFunction viewerFunc = new VirtViewerFunction();
											Status = viewerFunc.GetBootOrderInfo(LPAR.EfiBootOrderPath, LPAR.ListEfiBootOrder);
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

									ExecU.IsBackground = true;
									ExecU.Name = "HvmOptions FucExe:" + chvm.HvmIP;
									ExecU.Start();

									time = (int)VirtInitialValue.GetIntInitialValue("Get CancelEnable Time", HvmConf.Function.VirtHvmConfFunction.CanEnableTime["Get CancelEnable Time"]);

									while (busy)
									{
										if (busy)
										{
											if (frmPD.IsDiscontinue)
											{
												m_MigraStatus.Status = VirtResult.ABORTED;
												VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
												VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
												return false;
											}
										}
										Application.DoEvents();
										Thread.Sleep(1);
									}

									// A missing file (INVALID_PARAM from GetBootOrderInfo) is tolerated. Any other
									// error fails the whole backup with no retry, even if refresh retries remain.
									if (Status == VirtResult.INVALID_PARAM)
									{
										// sBootOrderMsg starts as null, so the first missing LPAR
										// writes the full sentence and later ones append only
										// their numbers. For example, missing files for LPARs 2
										// and 5 give "... - LparNo=2, 5".
										sBootOrderMsg += string.IsNullOrEmpty(sBootOrderMsg) ?
											"BootOrderConf file is not exist - HVM IP=" + wHvmIP + " - LparNo=" + LPAR.LparNo
											: ", " + LPAR.LparNo;
									}
									else
									{
										if (Status.isError())
										{
											// This failure path updates the dialog and the list
											// entry but does not set m_MigraStatus.Message.
											frmPD.SetDetaileMessage("[Err] Get BootOrderConf file");
											mplst[lstIndex].iStateID = -1;
											mplst[lstIndex].strState = MigraProcessState.Error.ToString();
											mplst[lstIndex].dtEndTime = DateTime.Now;
											frmPD.SetMigrationList(mplst);

											String message =
												"Failed in Get BootOrderConf file.\r\n" +
												"  detail:   Status=" + Status +
												"  HVM IP=" + wHvmIP +
												"  LparNo=" + LPAR.LparNo;
											frmPD.SetMessage(message);
											VirtLog.OpeTrace(LogLevel.Warning,
												"Get BootOrderConf file failed - HVM IP={0} - LparNo={1}",
												wHvmIP, LPAR.LparNo
											);
											return false;
										}
										else
										{
											VirtLog.OpeTrace(LogLevel.Debug,
												"BootOrderConf file load compleate - HVM IP={0} - LparNo={1}",
												wHvmIP, LPAR.LparNo
											);
										}
									}
								}
							}
							// Missing boot-order files are logged once per host as a single
							// warning and do not fail the backup.
							if (!string.IsNullOrEmpty(sBootOrderMsg))
							{
								VirtLog.OpeTrace(LogLevel.Warning, sBootOrderMsg);
							}

							frmPD.SetDetaileMessage("back up HVM .. load BootOrderConf data end");
							VirtGuiLib.Sleep(1500);

							// Reached only when all four steps and every boot-order load
							// succeeded, which ends the retry loop for this host.
							IsRetryNeeded = false;
						}


						// XMLファイルを出力
						HvmExternal ext = new HvmExternal();
						CConfFileData wConfFileData = new CConfFileData();
						CConfFileData cfg;

						// Converts the loaded host data into configuration file data returned in
						// cfg, which OutPutXml writes below.
						VirtResult vRet = ext.MakeConfFileData(chvm, new int[1], GeneratorProgram.Migration, wConfFileData, out cfg);
						if (vRet.isError())
						{
							VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Create export information Error :  HvmIp=" + wHvmIP);
							String message = "Failed in backing up HVM configuration.\r\n" +
												  "  detail:   Msg=" + visErrMsg.ToString();
							m_MigraStatus.Message = message;
							frmPD.SetDetaileMessage("[Err] Create Export information");
							mplst[lstIndex].iStateID = 4;
							mplst[lstIndex].strState = MigraProcessState.Error.ToString();
							mplst[lstIndex].dtEndTime = DateTime.Now;
							frmPD.SetMigrationList(mplst);
							frmPD.SetMessage(message);
							VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
							return false;
						}


						// ファイル拡張子を元に、出力タイプを変更
						string ext2 = STR_EXPORT_FILEEXTENSION;
						// Parent folder of all backup folders; it is created if missing, followed
						// by this run's folder.
						string dirPath = Path.GetFullPath(Application.StartupPath + STR_EXPORT_PATH);

						// 出力先パスがあるかどうかの確認
						if (!Directory.Exists(dirPath))
						{
							// Hvminfomation_check なければ作成
							Directory.CreateDirectory(dirPath);
						}

						if (!Directory.Exists(wFolderPath))
						{
							// backup_yyyyMMddhhmmss フォルダ作成
							Directory.CreateDirectory(wFolderPath);
						}


						// 出力先ディレクトリ内に "Backup_"*　を探す
						List<string> sNames = new List<string>();
						// Collects every folder under the parent that matches the backup prefix,
						// including the one just created for this run. The list is sorted by name
						// with string.CompareTo, and the first name in that order is the one
						// deleted when the limit is exceeded.
						foreach (string wDirPath in Directory.GetDirectories(dirPath, STR_EXPORT_FOLDERNAME + "*"))
						{
							sNames.Add(wDirPath);
						}
						sNames.Sort(delegate(string x, string y) { return x.CompareTo(y); });


						// 構成ファイルを出力
						wFilenameCnf = chvm.HvmID.Trim() + "_" + wFileHeadCnf + ext2;
						// The file name is the trimmed host ID, an underscore, this host's config
						// header and the export extension. For example, ID " H1 " with header
						// "cnf" gives "H1_cnf" plus the extension.
						string filepath = wFolderPath + wFilenameCnf;

						// コンフィグ保存先フォルダ削除(古いものから)
						try
						{
							// At most one folder is deleted per pass. With wMaxFolderNum 2 and
							// three backup folders present, the first in sorted order is removed
							// with its contents. The destination pass rescans the folders, so one
							// run removes at most two.
							if (sNames.Count >= (wMaxFolderNum + 1))
							{
								Directory.Delete(sNames[0], true);
							}
						}
						catch (Exception ex)
						{
							// A failed delete stops the backup before any XML is written for this
							// host.
							VirtLog.ExceptionTrace(ex, "");
							visErrMsg = ex.Message;
							VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Failed in removing a folder in which HVM configurations are saved :  HvmIp=" + wHvmIP + ",  Folder=" + sNames[0] + ",  Msg=" + visErrMsg);
							String message = "Failed in removing a folder in which HVM configurations are saved.\r\n" +
												  "Check the folder.\r\n" +
												  "Folder:" + sNames[0] + "\r\n" +
												  "  detail:   Msg=" + visErrMsg.ToString();

							m_MigraStatus.Message = message;
							frmPD.SetDetaileMessage("[Err] Failed in removing a folder in which HVM configurations are saved.");
							mplst[lstIndex].iStateID = -1;
							mplst[lstIndex].strState = MigraProcessState.Error.ToString();
							mplst[lstIndex].dtEndTime = DateTime.Now;
							frmPD.SetMigrationList(mplst);
							frmPD.SetMessage(message);
							VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
							return false;
						}


						// Msg receives OutPutXml's error text. filepath is passed by reference, so
						// the name logged after success is the value OutPutXml leaves in it.
						string Msg = "";
						// XMLファイル コンフィグ出力
						vRet = ext.OutPutXml(cfg, ref filepath, false, ref Msg);

						if (vRet.isError())
						{
							VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "An error occurred when writing an HVM configuration in a file :  HvmIp=" + wHvmIP + ",  Folder=" + wFolderPath +
								"  File Name:" + wFilenameCnf + ",  Msg=" + Msg + ", Status=" + Status);
							String message = "An error occurred when writing an HVM configuration in a file.\r\n" +
												  "Check the state accessing to a disk and available size in the disk.\r\n" +
												  "Folder:" + wFolderPath + "\r\n" +
												  "File Name:" + wFilenameCnf + "\r\n" +
												  "  detail:   Msg=" + Msg.ToString();
							m_MigraStatus.Message = message;
							frmPD.SetDetaileMessage("[Err] Output export file error ");
							mplst[lstIndex].iStateID = -1;
							mplst[lstIndex].strState = MigraProcessState.Error.ToString();
							mplst[lstIndex].dtEndTime = DateTime.Now;
							frmPD.SetMigrationList(mplst);
							frmPD.SetMessage(message);
							VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
							return false;
						}


						// The XML for this host is written; after the source pass the loop
						// continues with the destination host.
						frmPD.SetDetaileMessage("back up HVM .. output XMLfile succeeded");
						VirtGuiLib.Sleep(1500);

						VirtLog.OpeTrace(LogLevel.Debug,
							"succeeded OutPutXml() - HVM IP={0}, Output Filename={1}", wHvmIP, filepath
						);

						VirtLog.OpeTrace(LogLevel.Debug,
							"   <---- End HVM Config backup : HVM IP={0}, SrcDst={1}, ",
							wHvmIP.ToString(), wSrcDst
						);


					}


					// Source 時
					if (Source_OR_Destination == 0)
					{
						// Dumpファイル名,出力先フォルダ(Source)
						wFilenameDmpS = chvm.HvmID.Trim() + "_" + wFileHeadDmp + STR_EXPORT_FILEEXTENSION_d;
						// The dump name follows the config pattern but uses the dump header and
						// dump extension. chvmSrc keeps the source host's data because the
						// destination pass replaces chvm.
						wFilepathDmpS = wFolderPath + wFilenameDmpS;
						chvmSrc = chvm;
					}
					// Destination 時
					else if (Source_OR_Destination == 1)
					{
						// Dumpファイル名,出力先フォルダ(Destination)
						wFilenameDmpD = chvm.HvmID.Trim() + "_" + wFileHeadDmp + STR_EXPORT_FILEEXTENSION_d;
						wFilepathDmpD = wFolderPath + wFilenameDmpD;
					}
				}


				// ダンプファイル名,出力先フォルダ(Target)
				String wTarWorkFname = chvm.HvmID.Trim() + "_" + wFileHeadDmp + STR_EXPORT_FILEEXTENSION_d;
				// Built from the values of the last pass, i.e. the destination host. It is used
				// only in error messages and logs.
				String wTarWorkFPath = wFolderPath + wTarWorkFname;

				// dump収集処理
				frmPD.SetDetaileMessage("get HVM dump .. HVM data loading");

				// Retry counters for busy errors, other-dump errors and all remaining errors. Both
				// dumps share all three, so with DumpRetryCount_Busy 3, a source that retried
				// twice for busy leaves one busy retry for the destination.
				int wSrc_iLoopCnt = 0;
				int wSrc_iWaitCnt = 0;
				int wSrc_iUnknowCnt = 0;
				// The source dump worker receives the source host's data and the destination dump
				// worker receives chvm, which at this point holds the destination host's data.
				CHvmDumpCreate wSrc_HvmDump = new CHvmDumpCreate("HvmDumpThredSrc", wFilepathDmpS, chvmSrc.HvmIP, chvmSrc);
				CHvmDumpCreate wDst_HvmDump = new CHvmDumpCreate("HvmDumpThredDst", wFilepathDmpD, chvm.HvmIP, chvm);

				// Flag values: 0 means start or restart in the next round, -1 means running, and 1
				// means finished successfully.
				int pSrc_Flg = 0;
				int pDst_Flg = 0;

				// Each round starts only the dumps that are neither running nor finished. The wait
				// loop marks at most one running dump per round, checking the source first.
				while (pSrc_Flg != 1 || pDst_Flg != 1)
				{
					if (pSrc_Flg == 0)
					{
						// Both workers are started before any waiting, so the two dumps run at the
						// same time.
						wSrc_HvmDump.CreateHvmDumpStart();
						pSrc_Flg = -1;
					}

					if (pDst_Flg == 0)
					{
						wDst_HvmDump.CreateHvmDumpStart();
						pDst_Flg = -1;
					}

					CHvmDumpCreate wDoneDump = null;

					// 収集終了待ち
					while (true)
					{
						// 一定間隔で状態を見ながら待つ
						if (pSrc_Flg == -1 && (wSrc_HvmDump.thread == null || wSrc_HvmDump.thread.ThreadState == System.Threading.ThreadState.Stopped))
						{
							// A worker with no thread, or whose thread has stopped, counts as
							// finished. For example, if the source finishes first, pSrc_Flg
							// becomes 1, the outer loop repeats without restarting anything, and a
							// later wait marks the destination.
							pSrc_Flg = 1;
							wDoneDump = wSrc_HvmDump;
							break;
						}
						else if (pDst_Flg == -1 && (wDst_HvmDump.thread == null || wDst_HvmDump.thread.ThreadState == System.Threading.ThreadState.Stopped))
						{
							pDst_Flg = 1;
							wDoneDump = wDst_HvmDump;
							break;
						}

						// Discontinueチェック
						if (frmPD.IsDiscontinue)
						{
							// 中断メッセージ
							m_MigraStatus.Status = VirtResult.ABORTED;
							// Cancelling asks both workers to stop and returns ABORTED without
							// updating the list entry.
							wSrc_HvmDump.DoStop();
							wDst_HvmDump.DoStop();

							VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
							VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
							return false;
						}

						VirtGuiLib.Sleep(500);

					}

					CHvmDumpCreate wHvmDump = null;

					// Sourceから処理対象を設定
					if (wDoneDump == wSrc_HvmDump)
					{
						wHvmDump = wSrc_HvmDump;
					}
					else if (wDoneDump == wDst_HvmDump)
					{
						wHvmDump = wDst_HvmDump;
					}

					// ダンプ終わり
					if (wHvmDump.Result == VirtResult.SUCCESS)
					{
						// A successful dump only updates the dialog and the log; its flag is
						// already 1.
						frmPD.SetDetaileMessage("get HVM dump .. dump file output succeeded");

						VirtLog.OpeTrace(LogLevel.Debug,
							"succeeded Create Dump - HVM IP={0}", wHvmIP
						);

						// The loop ends once both dumps have been marked finished.
						continue;
					}
					else
					{
						// エラーを確認し、対象であれば再度ループ
						String ErrMsg = wHvmDump.GetErrorMsg();
						VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Create dump file error :  HvmIp=" + wHvmIP + ",  Folder=" + wFolderPath +
							"  File Name:" + wTarWorkFname + ",  Msg=" + ErrMsg);

						// The HVM error code taken from the worker's message selects the retry
						// class: busy codes, other-dump codes, or anything else.
						string Errcode = VirtLib.GetErrorCode_HVMSH(ErrMsg);
						bool flg = false;
						int sleeptime = 0;

						// A retry is allowed while the class counter is below its clamped limit.
						// For example, with DumpRetryCount_Else 2, the third error of the
						// remaining kind ends the backup.
						if (lstDumpErrorCode_busy.Find(x => x.Equals(Errcode)) != null)
						{
							// Busy Retry
							if (wSrc_iLoopCnt < DumpRetryCount_Busy)
							{
								flg = true;
								wSrc_iLoopCnt++;
								sleeptime = (int)DumpRetryInterval_Busy;
								VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()
									+ "Retry get HVM dump (HVM is busy):  RetryCount :(" + wSrc_iLoopCnt + " / " + DumpRetryCount_Busy + ")");
							}
						}
						else if (lstDumpErrorCode_otherdump.Find(x => x.Equals(Errcode)) != null)
						{
							// 他DUMP Retry
							if (wSrc_iWaitCnt < DumpRetryCount_Otherdump)
							{
								flg = true;
								wSrc_iWaitCnt++;
								sleeptime = (int)DumpRetryInterval_Otherdump;
								VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()
									+ "Retry get HVM dump (Running Other Dump):  RetryCount :(" + wSrc_iWaitCnt.ToString() + " / " + DumpRetryCount_Otherdump + ")");
							}
						}
						// その他エラー Retry
						else
						{
							if (wSrc_iUnknowCnt < DumpRetryCount_Else)
							{
								flg = true;
								wSrc_iUnknowCnt++;
								sleeptime = (int)DumpRetryInterval_Else;
								VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()
									+ "Retry get HVM dump (Running Other Dump):  RetryCount :(" + wSrc_iUnknowCnt.ToString() + " / " + DumpRetryCount_Else + ")");
							}
						}

						if (flg)
						{

							// Resetting only the failed worker's flag to 0 makes the next round
							// restart that worker alone; the other keeps its running or finished
							// state.
							if (wHvmDump == wSrc_HvmDump) { pSrc_Flg = 0; } else { pDst_Flg = 0; }
							// The total shown counts busy and other-dump retries only.
							int SrcDumpErrCnt = wSrc_iLoopCnt + wSrc_iWaitCnt;
							frmPD.SetDetaileMessage("Retry(" + SrcDumpErrCnt.ToString() + ") get HVM dump .. HVM data loading");
							VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()
								+ "Retry get HVM dump :  Total RetryCount :(" + SrcDumpErrCnt.ToString() + ")");
							// Waits the interval of the matched class before the next round
							// restarts the dump.
							VirtGuiLib.Sleep(sleeptime, 10);// dump処理をする前に少し待つように sleeptime代入し sleepするよう修正
						}
						else
						{
							// When no retry remains for the class, the backup fails here.
							String message = "Failed in saving an HVM dump.\r\n" +
												   "Folder:" + wFolderPath + "\r\n" +
												   "File Name:" + wTarWorkFname + "\r\n" +
												   "  detail:   Msg=" + ErrMsg;
							m_MigraStatus.Message = message;
							frmPD.SetDetaileMessage("[Err] Saving an HVM dump");
							mplst[lstIndex].iStateID = -1;
							mplst[lstIndex].strState = MigraProcessState.Error.ToString();
							mplst[lstIndex].dtEndTime = DateTime.Now;
							frmPD.SetMigrationList(mplst);
							frmPD.SetMessage(message);
							VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
							return false;
						}

					}
				}

				// Compresses one dump file per pass. The path is built from the destination host
				// ID and the last dump header, plus "_01" for the first pass and "_02" for the
				// second.
				for (int Source_OR_Destination_Dmp = 0; Source_OR_Destination_Dmp < 2; Source_OR_Destination_Dmp++)
				{
					String wCompressMsg = "";
					String wZipFoldername = "01";
					if (Source_OR_Destination_Dmp == 0)
					{
						wZipFoldername = "_01";
					}
					if (Source_OR_Destination_Dmp == 1)
					{
						wZipFoldername = "_02";
					}
					String wCompPath = wFolderPath + chvm.HvmID.Trim() + "_" + wFileHeadDmp + wZipFoldername + STR_EXPORT_FILEEXTENSION_d;


					// DUMPファイル圧縮
					VirtResult wCompStatus = VirtLib.CompressFile(wCompPath, ref wCompressMsg);

					// A compression failure is reported through the dialog and the list entry;
					// m_MigraStatus.Message keeps its previous value.
					if (wCompStatus.isError())
					{
						String message = "Failed in compressing an HVM dumpfile.\r\nFilepath:" + wCompPath + "\r\n" + "  detail:   Msg=" + wCompressMsg;

						VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Compress dumpfile Error :  HvmIp=" + wHvmIP + ", Filepath=" + wCompPath + ", Msg=" + wCompressMsg);

						frmPD.SetDetaileMessage("[Err] Saving an HVM dump");
						mplst[lstIndex].iStateID = -1;
						mplst[lstIndex].strState = MigraProcessState.Error.ToString();
						mplst[lstIndex].dtEndTime = DateTime.Now;
						frmPD.SetMigrationList(mplst);
						frmPD.SetMessage(message);
						return false;
					}

					// 圧縮前のファイルを削除
					try
					{
						// The uncompressed file is deleted only after compression succeeded, and a
						// failed delete also fails the backup.
						System.IO.File.Delete(wCompPath);
					}
					catch (Exception ex)
					{
						string message = "Failed in removing an HVM dumpfile.\r\nFilepath:" + wCompPath + "\r\n" + "  detail:   Msg=" + ex.Message;

						VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Failed in removing a file :  HvmIp=" + wHvmIP + ", Filepath=" + wTarWorkFPath + ", Msg=" + ex.Message);

						frmPD.SetDetaileMessage("[Err] Saving an HVM dump");
						mplst[lstIndex].iStateID = -1;
						mplst[lstIndex].strState = MigraProcessState.Error.ToString();
						mplst[lstIndex].dtEndTime = DateTime.Now;
						frmPD.SetMigrationList(mplst);
						frmPD.SetMessage(message);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from the steps above ends here. The error code is always set, and
				// the entry and dialog are updated only if the dialog still exists.
				VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessExportHVMInfo()");
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Export HVM Info failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
				m_uiErrorCode = 0x9000020F;
				if (frmPD != null && !frmPD.IsDisposed)
				{
					frmPD.SetDetaileMessage("[Err] Export HVM Info failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
					mplst[lstIndex].iStateID = -1;
					mplst[lstIndex].strState = MigraProcessState.Error.ToString();
					mplst[lstIndex].dtEndTime = DateTime.Now;
					frmPD.SetMigrationList(mplst);
					String message = "The unexpected error occurred while executing it.\r\n" +
										  "Reboot the program and retry.\r\n" +
										  "\r\n" +
										  "  detail: " + ex.Message;
					frmPD.SetMessage(message);
				}
				VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
				return false;
			}

			// Marks the entry complete (state 2) when the dialog is still available; the status is
			// set to SUCCESS in either case.
			if (frmPD != null && !frmPD.IsDisposed)
			{
				frmPD.SetDetaileMessage("backup HVM Configration completed");
				mplst[lstIndex].iStateID = 2;
				mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
				mplst[lstIndex].dtEndTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);
				VirtLog.OpeTrace(LogLevel.Debug, "backup HVM Configration completed");
			}

			VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return true");
			m_MigraStatus.Status = VirtResult.SUCCESS;
			return true;

		}
	}
}
