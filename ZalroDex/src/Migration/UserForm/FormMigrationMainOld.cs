/*
 * Runs the check (rehearsal) and the real migration of one LPAR for the migration list shown in a
 * progress dialog. Each method marks its row of the progress list as processing and fills a
 * MigrationRequest from the source, destination and path settings. It then hands the request to
 * VMigraFnc.DoMigration with ehDoMigration as the status callback and polls the shared slot
 * m_iNowOpeProcFlg[1] every 200 ms until it reads success (2) or error (-1), or until the user
 * aborts. Both methods share m_MigraStatus, m_uiErrorCode and the syncHandlert lock with the rest
 * of the form. The real run also opens migration monitor windows for cmaintenance, turns the
 * cancel and extend buttons on and off by stage, and keeps a timeout that can be changed while it
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ZalroDex;
using ZalroDex.Common;
using ZalroDex.Migration;
using ZalroDex.Migration.Function;
using ZalroDex.Migration.Common;


namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// メインフォーム（ダイアグラムビュー、リストビュー、マイグレーション関連処理）
    /// </summary>
    public partial class FormMigrationMain : Form
    {
        #region マイグレーション予行制御メソッド

        #region private bool ProcessMigraRehearsal

        /// <summary>
        /// プロセスマイグラリハーサル
        /// </summary>
        /// <param name="frmPD">プログレスバー</param>
        /// <param name="mplst">マイグレーションプロセス一覧</param>
        /// <param name="lstIndex">マイグレーションIndexNo</param>
        /// <param name="HVMIPSrc">移行元HVM IP</param>
        /// <param name="LPARNoSrc">移行元LPAR No</param>
        /// <param name="HVMDst">移行先HVM IP</param>
        /// <param name="LPARNoDst">移行先LPAR No</param>
        /// <param name="method">動作方式</param>
        /// <param name="ProcGrpDst">プロセッサーグループ番号</param>
        /// <param name="mlp">マイグレーションパラメーター</param>
        /// <returns></returns>
        private bool ProcessMigraRehearsal(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, string HVMIPSrc, int LPARNoSrc,
                                           string HVMDst, int LPARNoDst, MigrationMethod method, string ProcGrpDst, MigraListPara mlp)
        {
            // Any exception thrown from here on is caught below, where the row is set to -2
            // "Stopping" and a restart message is shown instead of a thrown error.
            try
            {
                // The shared status is reset before any other step, so each return path that does
                // not set it again leaves INVALID_DATA rather than a result from an earlier call.
                m_MigraStatus.Status = VirtResult.INVALID_DATA;

                // lstIndex must be a valid row of mplst, because every later step writes to
                // mplst[lstIndex]. An out-of-range index returns false before the row or the
                // progress form is touched.
                if (mplst.Count <= lstIndex)
                {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false; //-->
                }
                string strStatusDetaile = "";
                // One-based position for the log only, so index 0 of a three-row list is logged as
                // "seq=1/3".
                int dispIndex = lstIndex + 1;
                // A missing source or destination path is logged as "-", so this line works for
                // methods that use no network path as well.
                VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + dispIndex + "/" + mplst.Count +
                    ") : [Source] HVM IP=" + HVMIPSrc.ToString() + ", LPAR No=" + LPARNoSrc.ToString() +
                    ", Migration Path=" + (mlp.MPSrc == null ? "-" : mlp.MPSrc.Name + "(PCIAddr=" + FormMigrationPath.MakePCIAddress(mlp.MPSrc) + ",IPAddr=" + mlp.MPSrc.IPAddress + ",SubnetMask=" + mlp.MPSrc.SubMask + ",VLANID=" + mlp.MPSrc.VLanID + ")") + 
                    " => [Destination] HVM IP" + HVMDst.ToString() + ", LPAR No=" + LPARNoDst.ToString() + ", Processor Group No=" + ProcGrpDst.ToString() +
                    ", Migration Path=" + (mlp.MPDst == null ? "-" : mlp.MPDst.Name + "(PCIAddr=" + FormMigrationPath.MakePCIAddress(mlp.MPDst) + ",IPAddr=" + mlp.MPDst.IPAddress + ",SubnetMask=" + mlp.MPDst.SubMask + ",VLANID=" + mlp.MPDst.VLanID + ")") + 
                    " : Migration Method=" + method.ToString());

                frmPD.SetDetaileMessage("start check process");
                // State IDs used on rows in this file are 1 processing, 2 complete, -1 error and
                // -2 stopping. strState carries the matching text.
                mplst[lstIndex].iStateID        = 1;
                mplst[lstIndex].strState        = FormMigrationMain.MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime     = DateTime.Now;
                // The progress form is given the whole list again after each row change, because
                // it is not otherwise told that the row changed.
                frmPD.SetMigrationList(mplst);

                MigrationRequest mr = new MigrationRequest();           //マイグレーション設定

                object obj;

                #region マイグレーション実行
                string strRetErrMsg = "";

                mr.method = method;
                // A rehearsal only checks the migration, so forceshutdown is always false here,
                // whatever the real run will use.
                mr.action = MigrationAction.rehearsal;
                mr.SrcIp = HVMIPSrc;
                mr.SrcLpar = LPARNoSrc;
                mr.DstIp = HVMDst;
                mr.DstLpar = LPARNoDst;
                mr.forceshutdown = false;
                mr.PrcGrp = ProcGrpDst;
                mr.IgnoreCPUID = mlp.IgnoreCPUID;

                #region Set Network Path Handling
                // Network paths are sent only for the cmaintenance method. With any other method
                // both isSet flags are false and the path fields are left at their defaults.
                if (method == MigrationMethod.cmaintenance)
                {
                    // Each side is handled on its own, so a request can carry a destination path
                    // with no source path, or the reverse.
                    if (mlp.MPSrc == null)
                    {
                        mr.isSetMPSrc = false;
                    }
                    else
                    {
                        mr.isSetMPSrc = true;
                        mr.isMngSrc = mlp.MPSrc.isManagePath;
                        // The PCI address string comes from the same MakePCIAddress helper used in
                        // the start log, so the log and the request show the same value.
                        mr.PCIAddrSrc = FormMigrationPath.MakePCIAddress(mlp.MPSrc);
                        mr.IPAddrSrc = mlp.MPSrc.IPAddress;
                        mr.SubMskSrc = mlp.MPSrc.SubMask;
                        mr.VLANIDSrc = mlp.MPSrc.VLanID;
                    }
                    if (mlp.MPDst == null)
                    {
                        mr.isSetMPDst = false;
                    }
                    else
                    {
                        mr.isSetMPDst = true;
                        mr.isMngDst = mlp.MPDst.isManagePath;
                        mr.PCIAddrDst = FormMigrationPath.MakePCIAddress(mlp.MPDst);
                        mr.IPAddrDst = mlp.MPDst.IPAddress;
                        mr.SubMskDst = mlp.MPDst.SubMask;
                        mr.VLANIDDst = mlp.MPDst.VLanID;
                    }
                }
                else
                {
                    mr.isSetMPSrc = false;
                    mr.isSetMPDst = false;
                }
                #endregion

                // The status slot is cleared to 0 before DoMigration starts. The loop below treats
                // 0 as still waiting, so a 2 or -1 left by an earlier run would otherwise end this
                // run at once.
                lock (syncHandlert)
                {
                    m_iNowOpeProcFlg[1] = 0;
                } // end of lock syncHandlert

                // ehDoMigration receives status for this request while the loop below reads the
                // slot it feeds. A nonzero return means the request was not started, so the loop
                // is never entered.
                uint ret = VMigraFnc.DoMigration(mr, new MigrationStatusHandler(ehDoMigration), out obj);
                if (ret != 0)
                {
                    // This path reports only the return code, because m_MigraStatus holds no
                    // result for a request that never started.
                    frmPD.SetDetaileMessage("[Err] check process failed : DoMigration() return error : ErrorCode=" + ret.ToString());
                    mplst[lstIndex].iStateID        = -1;
                    mplst[lstIndex].strState        = FormMigrationMain.MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false"); 
                    return false; //-->
                }

                bool loop = true;
                // Polling loop. Each pass reads the slot once under the lock, acts on it, then
                // checks for a user abort.
                while (loop)
                {
                    // Messages on this thread are pumped on each pass, so the progress form can
                    // repaint and register an abort click while this method blocks its caller.
                    System.Windows.Forms.Application.DoEvents();

                    lock (syncHandlert)
                    {
                        switch (m_iNowOpeProcFlg[1])
                        {
                            // Success: the row is closed as complete and the loop ends, which
                            // leads to the final return true.
                            case 2:
                                {
                                    frmPD.SetDetaileMessage("check process success !");
                                    mplst[lstIndex].iStateID        = 2;
                                    mplst[lstIndex].strState        = FormMigrationMain.MigraProcessState.Complete.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    loop = false;
                                }
                                break;
                            case -1:
                                {
                                    // Stage and Message may be null, so each is printed as an
                                    // empty string in that case. Status and the error code are
                                    // always printed.
                                    strRetErrMsg = "Check process Error : Status=" + m_MigraStatus.Status.ToString() +
                                                                            ", Stage=" + (m_MigraStatus.Stage != null ? m_MigraStatus.Stage.ToString() : "") +
                                                                            ", Code=" + m_uiErrorCode.ToString() +
                                                                            ", Msg=" + (m_MigraStatus.Message != null ? m_MigraStatus.Message.ToString() : "");
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + strRetErrMsg);
                                    // GetErrorDetaile builds the user-facing explanation into
                                    // strStatusDetaile, which SetMessage shows below after the row
                                    // is marked as an error.
                                    GetErrorDetaile(m_uiErrorCode, m_MigraStatus, ref strStatusDetaile);
                                    frmPD.SetDetaileMessage("[Err] check process failed : Stage=" + (m_MigraStatus.Stage != null ? m_MigraStatus.Stage.ToString() : "") +
                                                                            ", Code=" + m_uiErrorCode.ToString() +
                                                                            ", Msg=" + (m_MigraStatus.Message != null ? m_MigraStatus.Message.ToString() : ""));

                                    mplst[lstIndex].iStateID        = -1;
                                    mplst[lstIndex].strState        = FormMigrationMain.MigraProcessState.Error.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    frmPD.SetMessage(strStatusDetaile);
                                    loop = false;
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
                                    // Returning from inside the lock block releases the lock, so
                                    // no explicit unlock is needed on this path.
                                    return false; //-->
                                }
                            case 1:
                                {
                                    // 処理中。（プログレスバー更新など）
                                    frmPD.SetDetaileMessage("check process executing ... Stage = " + (m_MigraStatus.Stage != null ? m_MigraStatus.Stage.ToString() : ""));

                                    // プログレスバー表示
                                    int iStageCode = VMigraFnc.GetMigrationStageCode(m_MigraStatus.Stage);

                                    // The stage code is divided as an integer, so the low 12 bits
                                    // are dropped. For example, 0x2345 / 0x1000 gives 2 as the
                                    // row's current progress weight.
                                    mplst[lstIndex].ProgressWeightNow = iStageCode / 0x1000;
                                    frmPD.SetMigrationList(mplst);

                                    // Sets the 200 ms poll interval while a stage is running.
                                    System.Threading.Thread.Sleep(200);
                                    break;
                                }
                            default:
                                {
                                    // Any other slot value, including the 0 set before
                                    // DoMigration, means no result yet. The loop just waits
                                    // another 200 ms.
                                    System.Threading.Thread.Sleep(200);
                                    break;
                                }
                        } // switch (m_iNowOpeProcFlg[1])

                        // 処理が中断されたかどうかのチェック                    
					    if(loop==true)
					    {
					        // Abort is checked only while loop is still true, so a success read in
					        // the same pass wins over a later abort click. The row is left as it
					        // is and false is returned.
					        if (frmPD.IsDiscontinue == true)
					        {
						        // マイグレーション設定変更失敗（中断ボタン押下）                        
						        m_MigraStatus.Status = VirtResult.INVALID_DATA;
						        VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
						        VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
						        return false; //-->
					        }
					    }
                    } // end of lock

                } // end of while(true)
                #endregion
            }
            catch (Exception ex)
            {
                // Logs the full exception, then writes it to the warning trace with message,
                // source and stack trace before updating the dialog.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessMigraRehearsal()");
			    VirtLog.Trace(
                      LogType.MigChk,
                      LogLevel.Warning,
                      VirtLog._FncLine() + "Check process Error : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace
                );
                frmPD.SetDetaileMessage("[Err] check process Error : Exception Occurred : Message=" + ex.Message + ", StackTrace=" + ex.StackTrace);

                // An exception marks the row -2 "Stopping", unlike the -1 Error that the rehearsal
                // sets for a failure it reports itself.
                mplst[lstIndex].iStateID        = -2;
                mplst[lstIndex].strState        = "Stopping";
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);

                // The dialog shows only ex.Message to the user; the stack trace goes to the detail
                // line and the log above.
                string msgbuf = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                frmPD.SetMessage(msgbuf);
                VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
                return false; //-->
            }

            // Reached only when the loop ends through the success case, because every other exit
            // returns false earlier.
            VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return true");

            return true;
        }
        #endregion

        #region private bool ProcessMigraReal
        
        /// <summary>
        /// プロセスマイグラリアル
        /// </summary>
        /// <param name="frmPD">プログレスバー</param>
        /// <param name="mplst">処理一覧</param>
        /// <param name="lstIndex">マイグレーIndexNo</param>
        /// <param name="HVMIPSrc">移行元HVM</param>
        /// <param name="LPARNoSrc">移行元LPAR No</param>
        /// <param name="HVMDst">移行先HVM IPl</param>
        /// <param name="LPARNoDst">移行先LPAR No</param>
        /// <param name="method">動作方式</param>
        /// <param name="bForceShutdown">仮想電源ボタン押下</param>
        /// <param name="ProcGrpDst">移行先　プロセッサーグループ番号</param>
        /// <param name="mlp">マイグレーションパラメーター</param>
        /// <returns></returns>
        private bool ProcessMigraReal
            (
              ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, string HVMIPSrc, int LPARNoSrc,     // チェック処理一覧
              string HVMDst, int LPARNoDst, MigrationMethod method, bool bForceShutdown, string ProcGrpDst,                       // 処理条件
              MigraListPara mlp                                       // Online時の経路パス情報など
            )
        {
            // Read by the finally block to tell the monitor windows how the run ended. It becomes
            // true only after the polling loop ends through the success case.
            bool isSuccess = false;                                    // マイグレーション成功可否
            // Both monitor windows stay null unless a cmaintenance run reaches a running stage and
            // StartMigrationMonitor creates them. The finally block closes whichever were created.
            FormMigrationMonitor frmMigMon = null;                     // 移行元マイグレーション連絡用Window
            FormMigrationMonitor frmMigMon2 = null;                    // 移行先マイグレーション連絡用Window

            try
            {
                // Reset for the same reason as in the rehearsal: early returns must not report a
                // status left by a previous row.
                m_MigraStatus.Status = VirtResult.INVALID_DATA;

                // Same index guard as the rehearsal. This return still passes through the finally
                // block, which only turns the dialog buttons off because no monitor exists yet.
                if (mplst.Count <= lstIndex)
                {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false; //-->
                }
                string strStatusDetaile = "";
                int dispIndex = lstIndex + 1;
                // Unlike the rehearsal log, this one also records whether the virtual power button
                // will be used.
                VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + dispIndex + "/" + mplst.Count + 
                    ") : [Source] HVM IP=" + HVMIPSrc.ToString() + ", LPAR No=" + LPARNoSrc.ToString() +
                    ", Migration Path=" + (mlp.MPSrc == null ? "-" : mlp.MPSrc.Name + "(PCIAddr=" + FormMigrationPath.MakePCIAddress(mlp.MPSrc) + ",IPAddr=" + mlp.MPSrc.IPAddress + ",SubnetMask=" + mlp.MPSrc.SubMask + ",VLANID=" + mlp.MPSrc.VLanID + ")") +
                    " => [Destination] HVM IP" + HVMDst.ToString() + ", LPAR No=" + LPARNoDst.ToString() + ", Processor Group No=" + ProcGrpDst.ToString() +
                    ", Migration Path=" + (mlp.MPDst == null ? "-" : mlp.MPDst.Name + "(PCIAddr=" + FormMigrationPath.MakePCIAddress(mlp.MPDst) + ",IPAddr=" + mlp.MPDst.IPAddress + ",SubnetMask=" + mlp.MPDst.SubMask + ",VLANID=" + mlp.MPDst.VLanID + ")") +
                    " : Migration Method=" + method.ToString() + ", Push Power Button(Virtual Power-ON Button)=" + bForceShutdown.ToString());

                frmPD.SetDetaileMessage("start migration process");
                mplst[lstIndex].iStateID = 1;
                mplst[lstIndex].strState = FormMigrationMain.MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);

                MigrationRequest mr = new MigrationRequest();           // マイグレーション設定

                object obj;

                #region マイグレーション実行
                string strRetErrMsg = "";

                mr.method = method;
                // The real run passes the caller's bForceShutdown through, while the rehearsal
                // always sends false.
                mr.action = MigrationAction.migration;
                mr.SrcIp = HVMIPSrc;
                mr.SrcLpar = LPARNoSrc;
                mr.DstIp = HVMDst;
                mr.DstLpar = LPARNoDst;
                mr.forceshutdown = bForceShutdown;
                mr.PrcGrp = ProcGrpDst;
                mr.IgnoreCPUID = mlp.IgnoreCPUID;

                #region Set Network Path Handling
                // Same path mapping as the rehearsal, so a check and the real run built from the
                // same MigraListPara send the same path fields.
                if (method == MigrationMethod.cmaintenance)
                {
                    if (mlp.MPSrc == null)
                    {
                        mr.isSetMPSrc = false;
                    }
                    else
                    {
                        mr.isSetMPSrc = true;
                        mr.isMngSrc = mlp.MPSrc.isManagePath;
                        mr.PCIAddrSrc = FormMigrationPath.MakePCIAddress(mlp.MPSrc);
                        mr.IPAddrSrc = mlp.MPSrc.IPAddress;
                        mr.SubMskSrc = mlp.MPSrc.SubMask;
                        mr.VLANIDSrc = mlp.MPSrc.VLanID;
                    }
                    if (mlp.MPDst == null)
                    {
                        mr.isSetMPDst = false;
                    }
                    else
                    {
                        mr.isSetMPDst = true;
                        mr.isMngDst = mlp.MPDst.isManagePath;
                        mr.PCIAddrDst = FormMigrationPath.MakePCIAddress(mlp.MPDst);
                        mr.IPAddrDst = mlp.MPDst.IPAddress;
                        mr.SubMskDst = mlp.MPDst.SubMask;
                        mr.VLANIDDst = mlp.MPDst.VLanID;
                    }
                }
                else
                {
                    mr.isSetMPSrc = false;
                    mr.isSetMPDst = false;
                }
                #endregion

                lock (syncHandlert)
                {
                    // Cleared before DoMigration for the same reason as in the rehearsal, so the
                    // loop starts from "no result yet".
                    m_iNowOpeProcFlg[1] = 0;
                } // end of lock

                // If the request does not start, the row is marked as an error and false is
                // returned. The finally block then only disables the cancel and extend buttons.
                uint ret = VMigraFnc.DoMigration(mr, new MigrationStatusHandler(ehDoMigration), out obj);
                if (ret != 0)
                {
                    frmPD.SetDetaileMessage("[Err] migration process failed : DoMigration() return error : ErrorCode=" + ret.ToString());
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = FormMigrationMain.MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
                    return false; //-->
                }
                // loop ends the polling. bFormCreateSrc keeps monitor creation to one success.
                // bMemTransing marks that the cancel-enabled stage range has been entered and not
                // yet left.
                bool loop = true;                           // 処理継続状態
                bool bFormCreateSrc = false;                // 移行元マイグレーション連絡用Window生成済み
                bool bMemTransing = false;                  // メモリー転送処理中

                // Base time for the timeout deadline. It starts as the time the polling begins and
                // is reset when the cancel-enabled stage range is entered with status detail
                // enabled.
                DateTime dt1970 = DateTime.Now;

                while (loop)
                {
                    System.Windows.Forms.Application.DoEvents();

                    lock (syncHandlert)
                    {
                        switch (m_iNowOpeProcFlg[1])
                        {
                            // On success with cmaintenance, cancel and extend are turned off at
                            // once, before the finally block turns them off again.
                            case 2:
                                {
                                    frmPD.SetDetaileMessage("migration process success !");
                                    mplst[lstIndex].iStateID = 2;
                                    mplst[lstIndex].strState = FormMigrationMain.MigraProcessState.Complete.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    if (method == MigrationMethod.cmaintenance)
                                    {
                                        frmPD.CancelPossible(false);
                                        frmPD.ExtendPossible(false);
                                    }
                                    loop = false;
                                }
                                break;
                            case -1:
                                {
                                    // The log text is built before the status is reclassified
                                    // below, so it shows the Status that the callback left.
                                    strRetErrMsg = "Migration process Error : Status=" + m_MigraStatus.Status.ToString() +
                                                                            ", Stage=" + (m_MigraStatus.Stage != null ? m_MigraStatus.Stage.ToString() : "") +
                                                                            ", Code=" + m_uiErrorCode.ToString() +
                                                                            ", Msg=" + (m_MigraStatus.Message != null ? m_MigraStatus.Message.ToString() : "");
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + strRetErrMsg); 
                                    GetErrorDetaile(m_uiErrorCode, m_MigraStatus, ref strStatusDetaile);

                                    //***************************** Added by V10 Start *****************************
                                    if (lstCancelErrCode.Find(x => m_MigraStatus.Message != null && m_MigraStatus.Message.ToUpper().Contains(x.ToUpper())) != null)
                                    {
                                        // Error messages are matched case-insensitively by
                                        // substring against three lists, checked in this order:
                                        // cancel, memory timeout, guest factor. The first match
                                        // sets Status, and a null Message or no match leaves
                                        // Status unchanged.
                                        m_MigraStatus.Status = VirtResult.USER_CANCEL;
                                    }
                                    else if (lstMemTimoutErrCode.Find(x => m_MigraStatus.Message != null && m_MigraStatus.Message.ToUpper().Contains(x.ToUpper())) != null)
                                    {
                                        // A message matching the memory-timeout list is reported
                                        // as ERROR_RESPONSE.
                                        m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                                    }
                                    else if (lstGuestFacotrErrCode.Find(x => m_MigraStatus.Message != null && m_MigraStatus.Message.ToUpper().Contains(x.ToUpper())) != null)
                                    {
                                        // A message matching the guest-factor list gets the same
                                        // ERROR_RESPONSE as a memory timeout, so the two cannot be
                                        // told apart by Status alone.
                                        m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                                    }

                                    //***************************** Added by V10 End *****************************

                                    frmPD.SetDetaileMessage("[Err] migration process failed : Stage=" + (m_MigraStatus.Stage != null ? m_MigraStatus.Stage.ToString() : "") +
                                                                            ", Code=" + m_uiErrorCode.ToString() +
                                                                            ", Msg=" + (m_MigraStatus.Message != null ? m_MigraStatus.Message.ToString() : ""));

                                    // A failed real run marks the row -2 "Stopping", whereas a
                                    // failed rehearsal uses -1 Error.
                                    mplst[lstIndex].iStateID = -2;
                                    mplst[lstIndex].strState = "Stopping";
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    frmPD.SetMessage(strStatusDetaile);
                                    // Cancel and extend are disabled only for cmaintenance here;
                                    // the finally block disables them for every method.
                                    if (method == MigrationMethod.cmaintenance)
                                    {
                                        frmPD.CancelPossible(false);
                                        frmPD.ExtendPossible(false);
                                    }
                                    loop = false;
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
                                    // The finally block still runs after this return and closes
                                    // the monitor windows with isSuccess false.
                                    return false; //-->
                                }
                            case 1:
                                {
                                    // 処理中。（プログレスバー更新など）
                                    frmPD.SetDetaileMessage("executing migration process ... Stage = " + (m_MigraStatus.Stage != null ? m_MigraStatus.Stage.ToString() : ""));

                                    // プログレスバー表示
                                    int iStageCode = VMigraFnc.GetMigrationStageCode(m_MigraStatus.Stage);

                                    // Same integer progress weight as the rehearsal, for example
                                    // stage 0x3000 gives 3.
                                    mplst[lstIndex].ProgressWeightNow = iStageCode / 0x1000;
                                    frmPD.SetMigrationList(mplst);

                                    // 経路切り替え時は、移行元連絡用Windowを開く
                                    if (method == MigrationMethod.cmaintenance && bFormCreateSrc == false)
                                    {
                                        // Tried on each running pass until a source window exists.
                                        // bFormCreateSrc is set only when frmMigMon is not null,
                                        // so a failed creation is retried after the next 200 ms
                                        // poll.
                                        StartMigrationMonitor(mlp, mplst[lstIndex].dtStartTime, out frmMigMon, out frmMigMon2);
                                        if (frmMigMon != null)
                                        {
                                            // The progress dialog is tied to the source monitor by
                                            // its MigrationID and gets its monitor button enabled.
                                            frmPD.MigrationID = frmMigMon.MigrationID;
                                            frmPD.MigraMonitorPossible(true);
                                            bFormCreateSrc = true;
                                        }
                                    }

                                    if (method == MigrationMethod.cmaintenance)
                                    {
                                        // The cancel-enabled range includes both bounds, so a
                                        // stage code equal to either constant counts as inside it.
                                        if (INT_STAGE_START_CANCEL_ENABLE <= iStageCode &&
                                            iStageCode <= INT_STAGE_END_CANCEL_ENABLE)
                                        {
                                            // bMemTransing makes this setup run once when the
                                            // range is entered, not on every 200 ms poll inside
                                            // it.
                                            if (bMemTransing == false)
                                            {
                                                // 取り消し可能、延長可能

                                                if (mlp.cldSrc.MigraStatusDetail.isEnabled)
                                                {
                                                    // The deadline is now plus MigraTimeout in
                                                    // milliseconds. For example, MigraTimeout 600000
                                                    // gives a tsTimeoutValue of 10 minutes and a
                                                    // dtTimeoutTime 10 minutes from this moment.
                                                    dt1970 = DateTime.Now;
                                                    mplst[lstIndex].tsTimeoutValue = TimeSpan.FromMilliseconds(mlp.MigraTimeout);
                                                    mplst[lstIndex].dtTimeoutTime = dt1970 + mplst[lstIndex].tsTimeoutValue;
                                                    frmPD.SetMigrationList(mplst);
                                                    VirtLog.OpeTrace(LogLevel.Debug, "Start MemTrans Timeout : Time={0}, Period={1}", mplst[lstIndex].dtTimeoutTime.ToString(), mplst[lstIndex].tsTimeoutValue.ToString());
                                                }
                                                // Cancel and extend are enabled when the range is
                                                // entered even if status detail is off, in which
                                                // case no deadline is set.
                                                frmPD.CancelPossible(true);
                                                frmPD.ExtendPossible(true);
                                                bMemTransing = true;
                                            }
                                        }
                                        else if (INT_STAGE_END_CANCEL_ENABLE < iStageCode)
                                        {
                                            // Runs once when the stage moves past the
                                            // cancel-enabled range. It is skipped if the range was
                                            // never entered.
                                            if (bMemTransing == true)
                                            {
                                                frmPD.CancelPossible(false);
                                                frmPD.ExtendPossible(false);
                                                // MinValue on both fields marks the row as having no
                                                // timeout once memory transfer is over.
                                                mplst[lstIndex].dtTimeoutTime = DateTime.MinValue;
                                                mplst[lstIndex].tsTimeoutValue = TimeSpan.MinValue;
                                                frmPD.SetMigrationList(mplst);
                                                bMemTransing = false;
                                                if (frmMigMon != null)
                                                {
                                                    // Only the source monitor is ended here; both
                                                    // windows are stopped and disposed in the finally
                                                    // block.
                                                    frmMigMon.EndMigrationMonitor();
                                                }
                                                VirtLog.OpeTrace(LogLevel.Debug, "Stop MemTrans Timeout");
                                            }
                                        }

                                    }

                                    // A ReqChangeTimeout of 0 or more is a pending change in
                                    // seconds, and -1 means none. It is applied for every method,
                                    // and the deadline counts from dt1970, not from now.
                                    if (this.ReqChangeTimeout >= 0)
                                    {
                                        mplst[lstIndex].tsTimeoutValue = TimeSpan.FromSeconds(this.ReqChangeTimeout);
                                        mplst[lstIndex].dtTimeoutTime = dt1970 + mplst[lstIndex].tsTimeoutValue;
                                        frmPD.SetMigrationList(mplst);
                                        // PolicyMigrationTimeout is kept in milliseconds, so a
                                        // request of 120 seconds stores 120000 and sets a deadline
                                        // 2 minutes after dt1970.
                                        this.PolicyMigrationTimeout = this.ReqChangeTimeout * 1000;
                                        // Setting -1 consumes the request, so the same change is
                                        // not applied again on the next poll.
                                        this.ReqChangeTimeout = -1;
                                        if (frmMigMon != null)
                                        {
                                            // The source monitor window gets the new deadline so
                                            // that it shows the same time as the progress list.
                                            frmMigMon.TimeoutTime = mplst[lstIndex].dtTimeoutTime;
                                        }
                                    }

                                    // Sets the 200 ms poll interval while a stage is running.
                                    System.Threading.Thread.Sleep(200);
                                    break;
                                }
                            default:
                                {
                                    // No result yet, including the 0 set before DoMigration, so
                                    // the loop waits another 200 ms.
                                    System.Threading.Thread.Sleep(200);                                    
                                    break;
                                }
                        } // switch (m_iNowOpeProcFlg[1])

                        // 処理が中断されたかどうかのチェック                    
                        if (loop == true)
                        {
                            // On abort, false is returned while isSuccess is still false, so the
                            // finally block closes any monitors as failed.
                            if (frmPD.IsDiscontinue == true)
                            {
                                // マイグレーション設定変更失敗（中断ボタン押下）                        
                                m_MigraStatus.Status = VirtResult.INVALID_DATA;
                                VirtLog.OpeTrace(LogLevel.Info, "<<< Abort ! >>>");
                                VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
                                return false; //-->
                            }
                        }
                    } // end of lock

                } // end of while(true)

                // Reached only when case 2 ended the loop, because every other exit returns first.
                isSuccess = true;                           // マイグレーション成功

                #endregion
            }
            catch (Exception ex)
            {
                // Logs the full exception and reports it in the dialog, as the rehearsal does.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessMigraReal()");
                VirtLog.Trace(
                      LogType.MigChk,
                      LogLevel.Warning,
                      VirtLog._FncLine() + "Migration process Error : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace
                );
                frmPD.SetDetaileMessage("[Err] Migration process Error : Exception Occurred : Message=" + ex.Message + ", StackTrace=" + ex.StackTrace);

                // An exception marks the row -2 "Stopping", the same as a failure the migration
                // reports itself.
                mplst[lstIndex].iStateID = -2;
                mplst[lstIndex].strState = "Stopping";
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);

                string msgbuf = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                frmPD.SetMessage(msgbuf);
                VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return false");
                return false; //-->
            }
            finally
            {
                //　未ドロップイベント発生や書き戻しプロセスで中断されたら、後続の処理（Window破棄）が行われない
                //  finally に移動、エラーになっても設定してしまう
                if (frmMigMon != null)
                {
                    // isCloseEnable is set before DisposeMigrationMonitor, and the progress
                    // dialog's monitor button is turned off with the source window.
                    frmMigMon.StopMigrationMonitor(isSuccess);
                    frmMigMon.isCloseEnable = true;
                    DisposeMigrationMonitor(frmMigMon.MigrationID, false);
                    frmPD.MigraMonitorPossible(false);
                }
                if (frmMigMon2 != null)
                {
                    // The destination window is stopped and disposed by its own MigrationID; the
                    // progress dialog keeps no link to it.
                    frmMigMon2.StopMigrationMonitor(isSuccess);
                    frmMigMon2.isCloseEnable = true;
                    DisposeMigrationMonitor(frmMigMon2.MigrationID, false);
                }

                // Runs on every exit, so the cancel and extend buttons never stay enabled after
                // this method returns.
                frmPD.ExtendPossible(false);
                frmPD.CancelPossible(false);
            }

            // Only the normal loop exit reaches this line, because every error, abort and
            // exception path returns false inside the try or catch.
            VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return true");

            return isSuccess; //-->
        }
        #endregion
        #endregion
    }
}
