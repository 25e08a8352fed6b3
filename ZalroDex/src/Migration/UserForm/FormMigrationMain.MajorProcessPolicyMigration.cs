/*
 * Runs every entry of a migration policy in order on the UI thread. For each entry it looks up the
 * source and destination HVM, LPAR and chassis (and, for the cmaintenance method, the migration
 * paths), builds a MigraListPara and checks it with CheckParameterForPolicyMigration, then calls
 * ExecuteMigrationForPolicy until the entry succeeds, is skipped or the policy is ended. Three
 * flags carry the flow: entryLoopCount picks the row shown in m_fmPolMain, unlockChk gates the
 * execute loop for the current entry, and loopChk ends the entry loop. Each prompt is a modeless
 * FormMigrationMsgBox that is waited on with Application.DoEvents, and closing the main window
 * makes the method return at once.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;

using ZalroDex.Common;
using ZalroDex.Common.Sequrity;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationMain : System.Windows.Forms.Form
	{
		#region ポリシーマイグレーション関連メソッド

		/// <summary>
		/// ポリシーマイグレーション実処理
		/// <param name="cmp">(I)マイグレ実行情報</param>
		/// </summary>
		public void MajorProcessPolicyMigration(CMigrationPolicy cmp)
		{
			// Any exception other than a pre-check error ends the whole policy here: the outer
			// catch logs it, shows a message box, and no later entry is run.
			try {
				VirtLog.Trace(
					LogType.MigChk,
					LogLevel.Info,
					VirtLog._FncLine()
					+ "    call MajorProcessPolicyMigration()"
					+ " : Policy Name=" + cmp.PolicyName
					);

				// Row index passed to ReflectMigraProgress and SelectedPolicyDetail. It advances
				// only when an entry succeeds or is skipped, so it matches the foreach position
				// whenever the loop goes on to the next entry.
				int entryLoopCount = 0;
				// True means the current entry still has to be executed. Skip, End and success
				// clear it, and the execute loop below runs only while it stays true.
				bool unlockChk = true;
				// Cleared by any End choice, which breaks the foreach after the current entry.
				bool loopChk = true;

				// Read once before the entries run and searched again for each entry, so chassis
				// data is not refreshed between entries.
				List<CChassisData> chassisListAll;
				VViewFnc.GetChassisList(MySystem, out chassisListAll);

				// Passed by ref to ExecuteMigrationForPolicy. It is force-closed and disposed here
				// before any warning or error prompt is shown.
				FormProgressDisplay formPrgDsp = null;
				// マイグレーション自動リトライ設定
				long MaxRetryCountAll = VirtInitialValue.GetIntInitialValue("Policy Auto Retry Count ALL", 0L);
				long MaxRetryCountMemTO = VirtInitialValue.GetIntInitialValue("Policy Auto Retry Count MemTO", 10L);
				long MaxRetryCountGuest = VirtInitialValue.GetIntInitialValue("Policy Auto Retry Count Guest", 10L);
				// Pre-check repeat limit. The default 0 never repeats the check, and a negative
				// value repeats it until the user ends it.
				long MaxRetryCountCheck = VirtInitialValue.GetIntInitialValue("Heatrun Check Retry Count", 0L);
				VirtLog.OpeTrace(
					LogLevel.Info,
						"                                       "
						+ ": Auto Retry Count - [ALL]={0}, [Memory Trans Timeout]={1}, [Guest Factor]={2}, [Pre Check]={3}",
						MaxRetryCountAll,MaxRetryCountMemTO,MaxRetryCountGuest,MaxRetryCountCheck
					);

				// The configured timeout is capped at INT_MAX_MIGRATION_TIMEOUTms before it is
				// used for any entry.
				int tmp_Timeout = VMigraFnc.GetMigTimeout();
				if (tmp_Timeout > INT_MAX_MIGRATION_TIMEOUTms) {
					tmp_Timeout = INT_MAX_MIGRATION_TIMEOUTms;
				}
				VirtLog.OpeTrace(
					LogLevel.Info,
						"                                       "
						+ ": Default Migration Timeout={0}[ms]",
						tmp_Timeout
					);
				// Reset before the entries run. Each entry's timeout below takes the clamped
				// default unless it is not larger than this field.
				PolicyMigrationTimeout = 0;

				// These are set to 0 at the start of each entry, so -1 only shows that no entry
				// has started yet.
				long RetryCountAll = -1;
				long RetryCountMemTO = -1;
				long RetryCountGuest = -1;
				long RetryCountCheck = -1;

				foreach (CMigrationPolicyEntry cmpe in cmp.EntryList) {
					VirtLog.OpeTrace(
						LogLevel.Info,
						"--------- Policy Entry No.{0} : Soruce HVM = {1}(LPAR No.{2}) ---> Destination HVM = {3}(LPAR No.{4})",
						cmpe.EntryNo.ToString(),
						cmpe.SrcHvmIp,cmpe.SrcLparNo.ToString(),
						cmpe.DstHvmIp,cmpe.DstLparNo.ToString()
						);
					// Filled by ExecuteMigrationForPolicy through ref. Its migraStatus.Status
					// picks the retry bucket after a failed run.
					ErrorInfomarionMigration errInfo = new ErrorInfomarionMigration();

					// A new parameter set for each entry. The pre-check loop fills it and the
					// execute loop reuses it unchanged for every retry.
					MigraListPara mlp = new MigraListPara();
					// Set back to true for each entry so the execute loop runs unless the
					// pre-check prompts clear it.
					unlockChk = true;

					// Retry counters are per entry. A new entry always starts with a full retry
					// allowance.
					RetryCountAll = 0;
					RetryCountMemTO = 0;
					RetryCountGuest = 0;
					RetryCountCheck = 0;

					try {
						// retry loopでtry catch if をまたいで使用する変数はここで宣言する
						bool RetryCountCheck_loopChk = true;

						// Each pass rebuilds mlp from fresh HVM data. A pass repeats only through
						// the continue at the end of the retry branch. A thrown
						// PolicyPreCheckErrorException leaves the loop for the catch below and is
						// never retried.
						while (RetryCountCheck_loopChk) {
							// 移行元/移行先HVMの情報を取得
							VirtResult vRet = VViewFnc.GetHvmDataAll(MySystem, cmpe.SrcHvmIp, out CHvmData chdSrc);
							if (vRet != VirtResult.SUCCESS) {
								throw new PolicyPreCheckErrorException("Unregistration Source HVM : \r\n " + cmpe.SrcHvmIp);
							}

							vRet = VViewFnc.GetHvmDataAll(MySystem, cmpe.DstHvmIp, out CHvmData chdDst);
							if (vRet != VirtResult.SUCCESS) {
								throw new PolicyPreCheckErrorException("Unregistration Destination HVM : \r\n " + cmpe.DstHvmIp);
							}

							// 移行元/移行先LPARの情報を取得
							List<CLparData> cldSrcs = chdSrc.ListLpar;
							// Takes the first LPAR with the entry's number. No match means the
							// LPAR no longer exists on that HVM.
							CLparData cldSrc = cldSrcs.Find(x => x.LparNo == cmpe.SrcLparNo);
							if (cldSrc == null) {
								throw new PolicyPreCheckErrorException("Nothing Source LPAR : #" + cmpe.SrcLparNo);
							}

							List<CLparData> cldDsts = chdDst.ListLpar;
							CLparData cldDst = cldDsts.Find(x => x.LparNo == cmpe.DstLparNo);
							if (cldDst == null) {
								throw new PolicyPreCheckErrorException("Nothing Destination LPAR : #" + cmpe.DstLparNo);
							}

							// 移行元/移行先Chassisの情報を取得
							List<CChassisData> cksSrcs = chassisListAll;
							// Finds the chassis whose HVM list holds the source HVM's ID.
							// GetHvmList is called for each chassis until one matches, and an
							// empty list counts as no match.
							CChassisData cksSrc = cksSrcs.Find(ccd => {
								List<CHvmData> hvmList;
								VViewFnc.GetHvmList(MySystem, ccd.ID, out hvmList);
								if (hvmList.Count < 1) {
									return false;
								}
								CHvmData chd = hvmList.Find(hvm => hvm.ID == chdSrc.ID);
								return (chd != null);
							});
							if (cksSrc == null) {
								throw new PolicyPreCheckErrorException("Unregistration Source Chassis");
							}

							List<CChassisData> cksDsts = chassisListAll;
							// Same search as for the source, keyed on the destination HVM's ID.
							CChassisData cksDst = cksDsts.Find(ccd => {
								List<CHvmData> hvmList;
								VViewFnc.GetHvmList(MySystem, ccd.ID, out hvmList);
								CHvmData chd = hvmList.Find(hvm => hvm.ID == chdDst.ID);
								return (chd != null);
							});
							if (cksDst == null) {
								throw new PolicyPreCheckErrorException("Unregistration Destination Chassis");
							}

							mlp.ccdSrc = cksSrc;
							mlp.chdSrc = chdSrc;
							mlp.cldSrc = cldSrc;
							mlp.ccdDst = cksDst;
							mlp.chdDst = chdDst;
							mlp.cldDst = cldDst;

							// マイグレーション方式のチェック
							switch (cmpe.Method) {
								case MigrationMethod.standby:
									mlp.MigraType = TYPE_MIGRAMETHOD_STANDBYRESUME;
									break;
								case MigrationMethod.shutdown:
									mlp.MigraType = TYPE_MIGRAMETHOD_SHUTDOWNREBOOT;
									break;
								case MigrationMethod.inactive:
									mlp.MigraType = TYPE_MIGRAMETHOD_INACTIVE;
									break;
								case MigrationMethod.cmaintenance:
								{
									mlp.MigraType = TYPE_MIGRAMETHOD_ACTIVE;

									// マイグレーションパスIDがnullであるかどうか
									if (cmpe.SrcMigraPath == null) {
										throw new PolicyPreCheckErrorException("Migration Path not selected in Source HVM : \r\n " + chdSrc.HvmIP);
									}
									if (cmpe.DstMigraPath == null) {
										throw new PolicyPreCheckErrorException("Migration Path not selected in Dstination HVM : \r\n " + chdDst.HvmIP);
									}

									// パス定義を取得する
									VirtResult result;
									// Writes the current path list into chdSrc.ListMigraPath
									// through out. A failed query and an empty list are treated
									// the same way.
									result = VViewFnc.GetMigraPathList(chdSrc.ID, out chdSrc.ListMigraPath);
									if (result != VirtResult.SUCCESS || chdSrc.ListMigraPath.Count < 1) {
										throw new PolicyPreCheckErrorException("Migration Path not set in Source HVM : \r\n " + chdSrc.HvmIP);
									}
									// 管理用パスが保存されていればハンドルする
									if (cmpe.SrcMigraPath.isManagePath) {
										mlp.MPSrc = chdSrc.ListMigraPath.Find(x => x.isManagePath == true);
									}
									else {
										mlp.MPSrc = chdSrc.ListMigraPath.Find(x =>
											x.PCI_Seg == cmpe.SrcMigraPath.PCI_Seg &&
											x.PCI_Bus == cmpe.SrcMigraPath.PCI_Bus &&
											x.PCI_Dev == cmpe.SrcMigraPath.PCI_Dev &&
											x.PCI_Fnc == cmpe.SrcMigraPath.PCI_Fnc &&
											x.IPAddress == cmpe.SrcMigraPath.IPAddress &&
											x.SubMask == cmpe.SrcMigraPath.SubMask &&
											x.VLanID == cmpe.SrcMigraPath.VLanID);
									}
									// Reached when the saved path no longer exists on the source
									// HVM.
									if (mlp.MPSrc == null) {
										throw new PolicyPreCheckErrorException("No specified Migration Path in Source HVM : \r\n " + chdSrc.HvmIP);
									}
									// パス定義を取得する
									result = VViewFnc.GetMigraPathList(chdDst.ID, out chdDst.ListMigraPath);
									if (result != VirtResult.SUCCESS || chdDst.ListMigraPath.Count < 1) {
										throw new PolicyPreCheckErrorException("Migration Path not set in Destination HVM : \r\n " + chdDst.HvmIP);
									}
									// 管理用パスが保存されていればハンドルする
									if (cmpe.DstMigraPath.isManagePath) {
										mlp.MPDst = chdDst.ListMigraPath.Find(x => x.isManagePath == true);
									}
									else {
										mlp.MPDst = chdDst.ListMigraPath.Find(x =>
											x.PCI_Seg == cmpe.DstMigraPath.PCI_Seg &&
											x.PCI_Bus == cmpe.DstMigraPath.PCI_Bus &&
											x.PCI_Dev == cmpe.DstMigraPath.PCI_Dev &&
											x.PCI_Fnc == cmpe.DstMigraPath.PCI_Fnc &&
											x.IPAddress == cmpe.DstMigraPath.IPAddress &&
											x.SubMask == cmpe.DstMigraPath.SubMask &&
											x.VLanID == cmpe.DstMigraPath.VLanID);
									}
									if (mlp.MPDst == null) {
										throw new PolicyPreCheckErrorException("No specified Migration Path in Destination HVM : \r\n " + chdDst.HvmIP);
									}

									break;
								}
								// Any method value not handled above is reported as a pre-check
								// error for this entry.
								default:
									throw new PolicyPreCheckErrorException("Invalid Migration Method : " + cmpe.Method);
							}

							// マイグレーション動作のチェック
							switch (cmpe.Action) {
								case MigrationAction.migration:
									mlp.ActionType = TYPE_MIGRAACTION_MIGRATIONONLY;
									break;
								case MigrationAction.rehearsal:
									mlp.ActionType = TYPE_MIGRAACTION_REHEARSALONLY;
									break;
								default:
									throw new PolicyPreCheckErrorException("Invalid Migration Acction : " + cmpe.Action);
							}

							mlp.bAutoShutdown = cmpe.AutoShutdown;
							// Forced shutdown selects the VPON shutdown type, otherwise the remote
							// type is used.
							if (cmpe.ForceShutdown)
							{
								mlp.ShutdownType = TYPE_SHUTDOWNTYPE_VPON;
							}
							else
							{
								mlp.ShutdownType = TYPE_SHUTDOWNTYPE_REMOTE;
							}
							mlp.ProcGroupNo = cmpe.ProcGrpNo;
							mlp.AfterHvmAction = cmpe.AfterHvmAction; // HVM移行後のHVM動作を設定する

							mlp.GuestType = cldSrc.OsType;
							mlp.GuestIP = cldSrc.IPAddress;
							mlp.GuestID = cldSrc.UserID;
							// The guest password is held encrypted in the LPAR data and is
							// decrypted with VirtSecurityTripleDES each time the parameters are
							// built.
							mlp.GuestPass = VirtSecurityTripleDES.Decrypt(cldSrc.Password.ToString());
							mlp.bForced = cldSrc.FShutdown;

							// Looked up by the source HVM IP and LPAR number.
							mlp.MMSSrcLPARInfo = m_MMSInfo.SearchLparInfo(chdSrc.HvmIP, cldSrc.LparNo);

							// ポリシー名設定
							mlp.PolicyName = cmp.PolicyName;

							// マイグレーションタイムアウト設定
							if (tmp_Timeout > PolicyMigrationTimeout) {
								// USER-Iniより値が大きかったら
								mlp.MigraTimeout = tmp_Timeout;
							} else {
								mlp.MigraTimeout = PolicyMigrationTimeout;
							}
							// The HBA and VRAM settings are read again on each pass, so a repeated
							// pre-check picks up their current values.
							mlp.HbaLoginTimeout = VMigraFnc.GetMigHbaLoginTimeOut();
							mlp.HbaLoginDelayTime = VMigraFnc.GetMigHbaLoginDelayTime();
							mlp.HbaLogoutDelayTime = VMigraFnc.GetMigHbaLogoutDelayTime();
							mlp.HbaCmdRetryCount = VMigraFnc.GetMigSCSICmdRetryCount();
							mlp.HbaCmdRetryInterval = VMigraFnc.GetMigSCSICmdRetryInterval();
							mlp.VramTransferEnable = VMigraFnc.GetMigIsVRAMTrans();

							string sTmpMsg = "";
							// Returns the warning level and appends the reason text to sTmpMsg
							// through ref.
							FormConfirm.WarningLevel wl = CheckParameterForPolicyMigration(mlp, ref sTmpMsg);
							if (wl != FormConfirm.WarningLevel.Warning)
							{
								// Any level other than Warning, including Information, is repeated
								// while the count allows. With a limit of 2, a check that passes
								// still runs three times in all before the entry executes.
								if (MaxRetryCountCheck < 0 || RetryCountCheck < MaxRetryCountCheck) {
									// A stop requested by the user in the policy window is
									// answered here before another check pass. Continue is the
									// default button.
									if (m_fmPolMain.IsPolicyStop) {
										FormMigrationMsgBox fmmb = new FormMigrationMsgBox(
											"Migration has been terminated by user operation.\r\n\r\nClick any of the following:",
											"End",
											"Continue",
											FormMigrationMsgBox.ButtonResult.Button2
											);
										// The main policy window is restored first so the prompt,
										// centred on it below, appears over a visible window.
										if (m_fmPolMain.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
											m_fmPolMain.WindowState = System.Windows.Forms.FormWindowState.Normal;
										}
										fmmb.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - fmmb.Width) / 2);
										fmmb.Top = m_fmPolMain.Top + ((m_fmPolMain.Height - fmmb.Height) / 2);
										fmmb.EnableButtonFocus = false;

										// Shown modeless with the policy window as owner. The wait
										// loop below keeps the UI responsive until the box
										// disposes itself.
										fmmb.Show(m_fmPolMain);
										VirtLog.OpeTrace(LogLevel.Info, "Show End/Continue response waiting Window");

										m_fmPolMain.ChangeEnableShowConfig(true);
										// entryLoopCount has not advanced yet, so this selects the
										// row before the current one, and for the first entry it
										// passes -1, the value used below to clear the selection.
										m_fmPolMain.SelectedPolicyDetail(entryLoopCount - 1);

										while (!fmmb.IsDisposed) {
											Thread.Sleep(1);
											Application.DoEvents();
											// If the main window closes while the prompt is open,
											// the method returns at once, skipping the remaining
											// entries, the outer catch and the final Focus call.
											if (VirtOpeStatus.FormClosed) {
												VirtLog.OpeTrace(LogLevel.Debug, "!!!!! Main Window Closed - Migration Policy forced stop! - in End/Continue response waiting");
												return;
											}
										}

										// Button1 is End. It stops the pre-check loop, the execute
										// loop and the entry loop together.
										switch (fmmb.Result) {
											case FormMigrationMsgBox.ButtonResult.Button1:
												// 「終了」
												VirtLog.OpeTrace(LogLevel.Info, "user selected End  - migration policy");
												loopChk = false;
												unlockChk = false;
												RetryCountCheck_loopChk = false;
												break;
											default:
												// 「継続」
												VirtLog.OpeTrace(LogLevel.Info, "user selected Continue  - migration policy");
												break;
										}

										// After the wait loop the box is normally already
										// disposed, so this only frees it if it is still alive.
										if (!fmmb.IsDisposed) {
											fmmb.Dispose();
										}
										fmmb = null;

										m_fmPolMain.SelectedPolicyDetail(-1);
										m_fmPolMain.ChangeEnableShowConfig(false);
										// The stop flag is cleared so the next pass does not ask
										// again for the same request.
										m_fmPolMain.ClearIsPolicyStop();
									}

									// This break leaves the pre-check loop, not a switch. With all
									// three flags cleared, the entry loop then ends.
									if (!RetryCountCheck_loopChk) {
										break;
									}

									VirtLog.OpeTrace(
										LogLevel.Debug,
										"Auto Retry execute : Pre Check : MaxRetryCountCheck={0}, RetryCountCheck - Now={1} -> Next={2}, ErrStatus={3}, ErrMsg={4}",
										MaxRetryCountCheck,RetryCountCheck,(RetryCountCheck + 1),wl.ToString(),sTmpMsg
										);
									RetryCountCheck ++;
									RetryCountCheck_loopChk = true;

									// The HVM data is refreshed before the next pass so the
									// rebuilt parameters use current values. The pause spaces out
									// the repeated checks.
									this.ProcessHVMRefreshForError(mlp);
									VirtGuiLib.Sleep(3000, 100);
									continue;
								}

								// Reached when the repeat count is used up. The level of this last
								// pass is then acted on below.
								VirtLog.OpeTrace(
									LogLevel.Debug,
									"Auto Retry - Retry Over! : Pre Check : MaxRetryCountCheck={0}, RetryCountCheck - Now={1}, ErrStatus={2}, ErrMsg={3}",
									MaxRetryCountCheck,RetryCountCheck,wl.ToString(),sTmpMsg
									);
							}
							// After this no more passes run. The level decides what happens to the
							// entry.
							RetryCountCheck_loopChk = false;

							switch (wl)
							{
								case FormConfirm.WarningLevel.Error:
									// The check's own message becomes the exception reason, which
									// the catch below shows with Skip or End.
									throw new PolicyPreCheckErrorException(sTmpMsg);
								case FormConfirm.WarningLevel.Warning:
									// セッションタイムアウトのタイマーを止めて時間がかかっても操作ができるようにしておく。
									m_fmPolMain.ChangeEnableShowConfig(true);
									// Unlike the stop prompt, this selects the current entry's
									// row.
									m_fmPolMain.SelectedPolicyDetail(entryLoopCount);

									// マイグレーションパラメータ表示ウィンドウを閉じる
									if (formPrgDsp != null && !formPrgDsp.IsDisposed) {
										formPrgDsp.ForcedClose();
										formPrgDsp.Dispose();
										formPrgDsp = null;
									}

									sTmpMsg += "\r\n\r\nClick any of the following:";
									VirtLog.OpeTrace(LogLevel.Debug, sTmpMsg);

									// Skip is offered only when more entries follow. For example,
									// with 3 entries and entryLoopCount at 2, 3 < 3 is false, so
									// only Execute and End are shown.
									if ((entryLoopCount + 1) < cmp.EntryList.Count)
									{
										FormMigrationMsgBox fmmb = new FormMigrationMsgBox(
											sTmpMsg,
											"Execute",
											"Skip",
											"End",
											FormMigrationMsgBox.ButtonResult.Button1);
										if (m_fmPolMain.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
											m_fmPolMain.WindowState = System.Windows.Forms.FormWindowState.Normal;
										}
										fmmb.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - fmmb.Width) / 2);
										fmmb.Top = m_fmPolMain.Top + ((m_fmPolMain.Height - fmmb.Height) / 2);
										fmmb.EnableButtonFocus = false;

										fmmb.Show(m_fmPolMain);
										VirtLog.OpeTrace(LogLevel.Info, "Show Execute/Skip/End response waiting Window");

										while (!fmmb.IsDisposed)
										{
											Thread.Sleep(1);
											Application.DoEvents();
											if (VirtOpeStatus.FormClosed) {
												VirtLog.OpeTrace(LogLevel.Debug, "!!!!! Main Window Closed - Migration Policy forced stop! - in Execute/Skip/End response waiting");
												return;
											}
										}

										switch (fmmb.Result)
										{
											// Execute keeps unlockChk true, so the entry runs
											// despite the warning.
											case FormMigrationMsgBox.ButtonResult.Button1:
												// 「実行」
												unlockChk = true;
												VirtLog.OpeTrace(LogLevel.Info, "user selected Execute - warning migration");
												break;
											// Skip advances the row index and leaves loopChk true,
											// so the entry loop moves on to the next entry.
											case FormMigrationMsgBox.ButtonResult.Button2:
												// 「スキップ」
												unlockChk = false;
												entryLoopCount++;
												VirtLog.OpeTrace(LogLevel.Info, "user selected Skip  - warning migration");
												break;
											default:
												// 「終了」
												unlockChk = false;
												loopChk = false;
												VirtLog.OpeTrace(LogLevel.Info, "user selected End  - warning policy");
												break;
										}
										if (!fmmb.IsDisposed) {
											fmmb.Dispose();
										}
										fmmb = null;
									}
									else
									{
										FormMigrationMsgBox fmmb = new FormMigrationMsgBox(
											sTmpMsg,
											"Execute",
											"End",
											FormMigrationMsgBox.ButtonResult.Button1);
										if (m_fmPolMain.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
											m_fmPolMain.WindowState = System.Windows.Forms.FormWindowState.Normal;
										}
										fmmb.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - fmmb.Width) / 2);
										fmmb.Top = m_fmPolMain.Top + ((m_fmPolMain.Height - fmmb.Height) / 2);
										fmmb.EnableButtonFocus = false;

										fmmb.Show(m_fmPolMain);
										VirtLog.OpeTrace(LogLevel.Info, "Show Execute/End response waiting Window");

										while (!fmmb.IsDisposed)
										{
											Thread.Sleep(1);
											Application.DoEvents();
											if (VirtOpeStatus.FormClosed) {
												VirtLog.OpeTrace(LogLevel.Debug, "!!!!! Main Window Closed - Migration Policy forced stop! - in Execute/End response waiting");
												return;
											}
										}

										switch (fmmb.Result)
										{
											case FormMigrationMsgBox.ButtonResult.Button1:
												// 「実行」
												unlockChk = true;
												VirtLog.OpeTrace(LogLevel.Info, "user selected Execute - warning migration");
												break;
											default:
												// 「終了」
												unlockChk = false;
												loopChk = false;
												VirtLog.OpeTrace(LogLevel.Info, "user selected End  - warning policy");
												break;
										}
										if (!fmmb.IsDisposed) {
											fmmb.Dispose();
										}
										fmmb = null;
									}
									// Restores the policy window after the prompt, and also clears
									// any stop request made while the prompt was open.
									m_fmPolMain.SelectedPolicyDetail(-1);
									m_fmPolMain.ChangeEnableShowConfig(false);
									if (m_fmPolMain.IsPolicyStop) {
										m_fmPolMain.ClearIsPolicyStop();
									}

									break;
								// Information needs no prompt; the entry goes straight to
								// execution.
								case FormConfirm.WarningLevel.Information:
									break;
							}
						}
					}
					catch (PolicyPreCheckErrorException ex) {

						// A pre-check error is never retried automatically. The row is marked with
						// the error icon and the user chooses Skip or End.
						m_fmPolMain.ReflectMigraProgress(entryLoopCount, "ErrorIcon");

						// セッションタイムアウトのタイマーを止めて時間がかかっても操作ができるようにしておく。
						m_fmPolMain.ChangeEnableShowConfig(true);
						m_fmPolMain.SelectedPolicyDetail(entryLoopCount);

						// エラーメッセージ
						if (formPrgDsp != null && !formPrgDsp.IsDisposed) {
							formPrgDsp.ForcedClose();
							formPrgDsp.Dispose();
							formPrgDsp = null;
						}

						string sTemp = "Migration error occurred !\r\n" + ex.Reason + "\r\n\r\nClick any of the following:";
						VirtLog.OpeTrace(LogLevel.Error, sTemp);
						// As for warnings, Skip appears only when another entry follows this one.
						if ((entryLoopCount + 1) < cmp.EntryList.Count)
						{
							FormMigrationMsgBox fmb = new FormMigrationMsgBox(
								sTemp,
								"Skip",
								"End",
								FormMigrationMsgBox.ButtonResult.Button1,
								SystemIcons.Error);
							if (m_fmPolMain.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
								m_fmPolMain.WindowState = System.Windows.Forms.FormWindowState.Normal;
							}
							fmb.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - fmb.Width) / 2);
							fmb.Top = m_fmPolMain.Top + ((m_fmPolMain.Height - fmb.Height) / 2);
							fmb.EnableButtonFocus = false;

							fmb.Show(m_fmPolMain);
							VirtLog.OpeTrace(LogLevel.Info, "Show Skip/End response waiting Window");

							while (!fmb.IsDisposed) {
								Thread.Sleep(1);
								Application.DoEvents();
								if (VirtOpeStatus.FormClosed) {
									VirtLog.OpeTrace(LogLevel.Debug, "!!!!! Main Window Closed - Migration Policy forced stop! - in Skip/End response waiting");
									return;
								}
							}

							switch (fmb.Result)
							{
								case FormMigrationMsgBox.ButtonResult.Button1:
									// 「スキップ」
									unlockChk = false;
									entryLoopCount++;
									VirtLog.OpeTrace(LogLevel.Info, "user selected Skip  - error migration");
									break;
								default:
									// 「終了」
									unlockChk = false;
									loopChk = false;
									VirtLog.OpeTrace(LogLevel.Info, "user selected End  - migration policy");
									break;
							}

							if (!fmb.IsDisposed) {
								fmb.Dispose();
							}
							fmb = null;
						}
						else
						{
							// On the last entry the only choice is End. Either way the loop ends,
							// so no later entry exists to run.
							FormMigrationMsgBox fmb = new FormMigrationMsgBox(
								sTemp,
								"End",
								SystemIcons.Error);
							if (m_fmPolMain.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
								m_fmPolMain.WindowState = System.Windows.Forms.FormWindowState.Normal;
							}
							fmb.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - fmb.Width) / 2);
							fmb.Top = m_fmPolMain.Top + ((m_fmPolMain.Height - fmb.Height) / 2);
							fmb.EnableButtonFocus = false;

							fmb.Show(m_fmPolMain);
							VirtLog.OpeTrace(LogLevel.Info, "Show End response waiting Window");

							while (!fmb.IsDisposed) {
								Thread.Sleep(1);
								Application.DoEvents();
								if (VirtOpeStatus.FormClosed) {
									VirtLog.OpeTrace(LogLevel.Debug, "!!!!! Main Window Closed - Migration Policy forced stop! - in End response waiting");
									return;
								}
							}

							// Closing the box by any means counts as End, since the result is not
							// read.
							unlockChk = false;
							loopChk = false;
							VirtLog.OpeTrace(LogLevel.Info, "user clicked End  - migration policy");

							if (!fmb.IsDisposed) {
								fmb.Dispose();
							}
							fmb = null;
						}

						m_fmPolMain.SelectedPolicyDetail(-1);
						m_fmPolMain.ChangeEnableShowConfig(false);
						if (m_fmPolMain.IsPolicyStop) {
							m_fmPolMain.ClearIsPolicyStop();
						}
					}
					catch (Exception ex) {
						throw ex;
					}

					// Runs the same parameters again after each automatic or user Retry. The
					// pre-check is not repeated between runs.
					while (unlockChk)
					{
						m_fmPolMain.ReflectMigraProgress(entryLoopCount, "ProgressIcon");

						// Called only on the last entry when all three run-retry limits are 0. The
						// pre-check limit plays no part here.
						if ((entryLoopCount + 1) >= cmp.EntryList.Count &&		// ポリシー実行の最後
							MaxRetryCountAll == 0 && MaxRetryCountMemTO == 0 && MaxRetryCountGuest == 0) {
							m_fmPolMain.DisableIsPolicyStop();
						}

						// マイグレーションを実施
						bool bRet = ExecuteMigrationForPolicy(mlp, ref errInfo, ref formPrgDsp);

						VirtLog.OpeTrace(LogLevel.Info,"    result " + (bRet ? "OK" : "NG") + " : RetryCount [ALL]=" + RetryCountAll + " ,[MemTO]=" + RetryCountMemTO + " ,[Guest]=" + RetryCountGuest);

						// Success marks the row complete and moves on. Clearing unlockChk ends
						// this loop for the entry.
						if (bRet)
						{
							// 正常終了
							m_fmPolMain.ReflectMigraProgress(entryLoopCount, "CompleteIcon");

							// 次の行へ
							entryLoopCount++;
							unlockChk = false;

							// ポリシー実行の停止
							if (m_fmPolMain.IsPolicyStop) {
								if (entryLoopCount < cmp.EntryList.Count) {
									FormMigrationMsgBox fmmb = new FormMigrationMsgBox(
										"Migration has been terminated by user operation.\r\n\r\nClick any of the following:",
										"End",
										"Continue",
										FormMigrationMsgBox.ButtonResult.Button2
										);
									if (m_fmPolMain.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
										m_fmPolMain.WindowState = System.Windows.Forms.FormWindowState.Normal;
									}
									fmmb.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - fmmb.Width) / 2);
									fmmb.Top = m_fmPolMain.Top + ((m_fmPolMain.Height - fmmb.Height) / 2);
									fmmb.EnableButtonFocus = false;

									fmmb.Show(m_fmPolMain);
									VirtLog.OpeTrace(LogLevel.Info, "Show End/Continue response waiting Window");

									m_fmPolMain.ChangeEnableShowConfig(true);
									// entryLoopCount has already advanced, so this selects the
									// entry that just completed.
									m_fmPolMain.SelectedPolicyDetail(entryLoopCount - 1);

									// 処理が終了したら再開しないかを確認する

									while (!fmmb.IsDisposed) {
										Thread.Sleep(1);
										Application.DoEvents();
										if (VirtOpeStatus.FormClosed) {
											VirtLog.OpeTrace(LogLevel.Debug, "!!!!! Main Window Closed - Migration Policy forced stop! - in End/Continue response waiting");
											return;
										}
									}

									switch (fmmb.Result) {
										// End only needs to clear loopChk, since unlockChk is
										// already false after a success.
										case FormMigrationMsgBox.ButtonResult.Button1:
											// 「終了」
											VirtLog.OpeTrace(LogLevel.Info, "user selected End  - migration policy");
											loopChk = false;
											break;
										default:
											// 「継続」
											VirtLog.OpeTrace(LogLevel.Info, "user selected Continue  - migration policy");
											break;
									}

									if (!fmmb.IsDisposed) {
										fmmb.Dispose();
									}
									fmmb = null;
									m_fmPolMain.SelectedPolicyDetail(-1);
									m_fmPolMain.ChangeEnableShowConfig(false);
								}
								m_fmPolMain.ClearIsPolicyStop();
							}
						}
						else
						{
							// エラー終了
							m_fmPolMain.ReflectMigraProgress(entryLoopCount, "ErrorIcon");

							// セッションタイムアウトのタイマーを止めて時間がかかっても操作ができるようにしておく。
							m_fmPolMain.ChangeEnableShowConfig(true);
							m_fmPolMain.SelectedPolicyDetail(entryLoopCount);

							// Auto Retry
							bool isRetry = false;
							// A negative ALL limit retries every failure without a bound. The
							// counter is still increased, but only for the log.
							if (MaxRetryCountAll < 0) {
								VirtLog.OpeTrace(
									LogLevel.Debug,
									"Auto Retry execute : ALL : MaxRetryCountALL={0}, RetryCountALL - Now={1} -> Next={2}, ErrStatus={3}, ErrMsg={4}",
									MaxRetryCountAll,RetryCountAll,(RetryCountAll + 1),errInfo.migraStatus.Status.ToString(),errInfo.migraStatus.Message
									);
								isRetry = true;
								RetryCountAll ++;
							}
							else {
								// Each status bucket has its own counter. With MaxRetryCountMemTO
								// at 10, counts 0 through 9 retry, so there are ten automatic
								// retries, and the eleventh failure with that status prompts the
								// user.
								switch (errInfo.migraStatus.Status) {
									case (VirtResult)PROCID_MIGRATION_SETOPTIONS:
										if ((MaxRetryCountMemTO < 0) || (RetryCountMemTO < MaxRetryCountMemTO)) {
											VirtLog.OpeTrace(
												LogLevel.Debug,
												"Auto Retry execute : Memory Trans Timeout : MaxRetryCountMemTO={0}, RetryCountMemTO - Now={1} -> Next={2}, ErrStatus={3}, ErrMsg={4}",
												MaxRetryCountMemTO,RetryCountMemTO,(RetryCountMemTO + 1),errInfo.migraStatus.Status.ToString(),errInfo.migraStatus.Message
												);
											RetryCountMemTO ++;
											isRetry = true;
										}
										else {
											VirtLog.OpeTrace(
												LogLevel.Debug,
												"Auto Retry - Retry Over! : Memory Trans Timeout : MaxRetryCountMemTO={0}, RetryCountMemTO - Now={1}, ErrStatus={2}, ErrMsg={3}",
												MaxRetryCountMemTO,RetryCountMemTO,errInfo.migraStatus.Status.ToString(),errInfo.migraStatus.Message
												);
										}
										break;
									case (VirtResult)PROCID_MIGRATION_SETVRAMTRANSFERENABLE:
										if ((MaxRetryCountGuest < 0) || (RetryCountGuest < MaxRetryCountGuest)) {
											VirtLog.OpeTrace(
												LogLevel.Debug,
												"Auto Retry execute : Guest Factor : MaxRetryCountGuest={0}, RetryCountGuest - Now={1} -> Next={2}, ErrStatus={3}, ErrMsg={4}",
												MaxRetryCountGuest,RetryCountGuest,(RetryCountGuest + 1),errInfo.migraStatus.Status.ToString(),errInfo.migraStatus.Message
												);
											RetryCountGuest ++;
											isRetry = true;
										}
										else {
											VirtLog.OpeTrace(
												LogLevel.Debug,
												"Auto Retry - Retry Over! : Guest Factor : MaxRetryCountGuest={0}, RetryCountGuest - Now={1}, ErrStatus={2}, ErrMsg={3}",
												MaxRetryCountGuest,RetryCountGuest,errInfo.migraStatus.Status.ToString(),errInfo.migraStatus.Message
												);
										}
										break;
									// Every status other than the two above uses the ALL counter
									// and limit.
									default:
										if ((MaxRetryCountAll < 0) || (RetryCountAll < MaxRetryCountAll)) {
											VirtLog.OpeTrace(
												LogLevel.Debug,
												"Auto Retry execute : ALL : MaxRetryCountALL={0}, RetryCountALL - Now={1} -> Next={2}, ErrStatus={3}, ErrMsg={4}",
												MaxRetryCountAll,RetryCountAll,(RetryCountAll + 1),errInfo.migraStatus.Status.ToString(),errInfo.migraStatus.Message
												);
											RetryCountAll ++;
											isRetry = true;
										}
										else {
											VirtLog.OpeTrace(
												LogLevel.Debug,
												"Auto Retry - Retry Over! : ALL : MaxRetryCountALL={0}, RetryCountALL - Now={1}, ErrStatus={2}, ErrMsg={3}",
												MaxRetryCountAll,RetryCountAll,errInfo.migraStatus.Status.ToString(),errInfo.migraStatus.Message
												);
										}
										break;
								}
							}
							// When no automatic retry is made, the counters are cleared so a Retry
							// chosen by the user starts a fresh automatic allowance. The pre-check
							// counter is not cleared.
							if (isRetry == false) {
								RetryCountAll = 0;
								RetryCountMemTO = 0;
								RetryCountGuest = 0;
							}

							// An automatic retry with no stop request loops straight back to
							// ExecuteMigrationForPolicy without a pause. A stop request turns a
							// pending automatic retry into a prompt.
							if (!isRetry || m_fmPolMain.IsPolicyStop) {
								// エラーメッセージ
								if ((entryLoopCount + 1) < cmp.EntryList.Count) {
									FormMigrationMsgBox fmmb = new FormMigrationMsgBox(
										"Migration error occurred !\r\n\r\nClick any of the following:",
										"Retry",
										"Skip",
										"End",
										FormMigrationMsgBox.ButtonResult.Button1);
									if (m_fmPolMain.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
										m_fmPolMain.WindowState = System.Windows.Forms.FormWindowState.Normal;
									}
									fmmb.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - fmmb.Width) / 2);
									fmmb.Top = m_fmPolMain.Top + ((m_fmPolMain.Height - fmmb.Height) / 2);
									fmmb.EnableButtonFocus = false;

									fmmb.Show(m_fmPolMain);
									VirtLog.OpeTrace(LogLevel.Info, "Show Retry/Skip/End response waiting Window");

									while (!fmmb.IsDisposed) {
										Thread.Sleep(1);
										Application.DoEvents();
										if (VirtOpeStatus.FormClosed) {
											VirtLog.OpeTrace(LogLevel.Debug, "!!!!! Main Window Closed - Migration Policy forced stop! - in Retry/Skip/End response waiting");
											return;
										}
									}

									switch (fmmb.Result) {
										// Retry leaves unlockChk true, so the loop runs the entry
										// again with the same parameters.
										case FormMigrationMsgBox.ButtonResult.Button1:
											// 「リトライ」
											VirtLog.OpeTrace(LogLevel.Info, "user selected Retry  - error migration");
											break;
										case FormMigrationMsgBox.ButtonResult.Button2:
											// 「スキップ」
											unlockChk = false;
											entryLoopCount++;
											VirtLog.OpeTrace(LogLevel.Info, "user selected Skip  - error migration");
											break;
										default:
											// 「終了」
											unlockChk = false;
											loopChk = false;
											VirtLog.OpeTrace(LogLevel.Info, "user selected End  - migration policy");
											break;
									}

									if (!fmmb.IsDisposed) {
										fmmb.Dispose();
									}
									fmmb = null;
								}
								else {
									FormMigrationMsgBox fmmb = new FormMigrationMsgBox(
										"Migration error occurred !\r\n\r\nClick any of the following:",
										"Retry",
										"End",
										FormMigrationMsgBox.ButtonResult.Button1
										);
									if (m_fmPolMain.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
										m_fmPolMain.WindowState = System.Windows.Forms.FormWindowState.Normal;
									}
									fmmb.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - fmmb.Width) / 2);
									fmmb.Top = m_fmPolMain.Top + ((m_fmPolMain.Height - fmmb.Height) / 2);
									fmmb.EnableButtonFocus = false;

									fmmb.Show(m_fmPolMain);
									VirtLog.OpeTrace(LogLevel.Info, "Show Retry/End response waiting Window");

									while (!fmmb.IsDisposed) {
										Thread.Sleep(1);
										Application.DoEvents();
										if (VirtOpeStatus.FormClosed) {
											VirtLog.OpeTrace(LogLevel.Debug, "!!!!! Main Window Closed - Migration Policy forced stop! - in Retry/End response waiting");
											return;
										}
									}

									switch (fmmb.Result) {
										case FormMigrationMsgBox.ButtonResult.Button1:
											// 「リトライ」
											VirtLog.OpeTrace(LogLevel.Info, "user selected Retry  - error migration");
											break;
										default:
											// 「終了」
											unlockChk = false;
											loopChk = false;
											VirtLog.OpeTrace(LogLevel.Info, "user selected End  - migration policy");
											break;
									}

									if (!fmmb.IsDisposed) {
										fmmb.Dispose();
									}
									fmmb = null;
								}
							}

							// The flag is cleared after every failed run, so a stop request made
							// during automatic retries is acted on once.
							m_fmPolMain.SelectedPolicyDetail(-1);
							m_fmPolMain.ChangeEnableShowConfig(false);
							if (m_fmPolMain.IsPolicyStop) {
								m_fmPolMain.ClearIsPolicyStop();
							}
						}
					}

					// End from any prompt stops the policy after the current entry.
					if (!loopChk) {
						break;
					}
					// Pause between entries, skipped after an End because of the break above.
					VirtGuiLib.Sleep(1000, PROCID_MIGRATION_MIGRATIONREAL_FM25);
				}	// End of foreach()
			}
			catch (Exception ex)
			{
				// Logs the exception with its source and stack trace before telling the user.
				VirtLog.ExceptionTrace(ex,"FormMigrationMain::MajorProcessPolicyMigration()");
				VirtLog.Trace(LogType.MigChk,LogLevel.Error,VirtLog._FncLine()+"return Err=(Exception)"+ex.Message+", Source="+ex.Source+", StackTrace="+ex.StackTrace);
				System.Windows.Forms.MessageBox.Show("The exception error occurred\r\n"+ex.Message,"Execute Policy Migration",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

			// Reached after normal completion, an End, or a caught exception, but not after an
			// early return when the main window was closed.
			m_fmPolMain.Focus();

			VirtLog.Trace(LogType.MigChk,LogLevel.Info,VirtLog._FncLine()+"return");
		}

		#endregion
	}
}
