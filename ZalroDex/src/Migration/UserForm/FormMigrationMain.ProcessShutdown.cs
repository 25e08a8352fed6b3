/*
 * Runs the shutdown step of a migration and then confirms that the LPAR has actually stopped,
 * keeping one progress-list entry and the progress form up to date throughout. ProcessShutdown
 * starts a remote OS shutdown through VMigraFnc.DoOsConnect only when the LPAR is Activated. It
 * then polls slot 4 of m_iNowOpeProcFlg under syncHandlert until that slot reads complete or
 * failed. ProcessShutdownConfirm repeatedly asks VMigraFnc.CheckLparStatus for the LPAR state and
 * polls slot 2 the same way, reading m_enumLparStatus once the slot reads complete. Once the state
 * is Deactivated, it waits a configured delay before reporting success. Both methods pump the UI
 * with Application.DoEvents while waiting, so the form's Abort can end them with ABORTED.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

using ZalroDex.Common;
using ZalroDex.Adapter.OS;
using ZalroDex.Migration;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : System.Windows.Forms.Form
    {
        /// --------------------------------------------------------------------------------
        /// <summary>
        ///     Shutdownをリモート実行する</summary>
        /// <param name="frmPD">
        ///     ステータス表示用オブジェクト</param>
        /// <param name="mplst">
        ///     プログレスリスト</param>
        /// <param name="trgtInfo">
        ///     ターゲット情報</param>
        /// <param name="NowLparStatus">
        ///     実施前の現在のLPAR状態</param>
        /// <param name="ErrInfoM">
        ///     エラー発生時のエラー情報</param>
        /// <returns>
        ///     実行結果</returns>
        /// <remarks>
        ///     </remarks>
        /// --------------------------------------------------------------------------------
        private bool ProcessShutdown(ref FormProgressDisplay frmPD,
                                    ref List<MigraProgressList> mplst, int lstIndex,
                                    ZalroDex.Adapter.OS.OSAdapter.TargetInfo trgtInfo,
                                    ZalroDex.Common.ELparStatus NowLparStatus,
                                    ref ErrorInfomarionMigration ErrInfoM)
        {

            string strErrorMsg;
            int iListNo;
            object srStatusObject;
            OsConnectResult OSShutdownResult;
            Boolean bFlag;
            String strErrorMessage;


            try
            {
                // 関数内変数初期化
                strErrorMsg = "";
                // Status starts as INVALID_PARAM; in this method the only other value written to
                // it is ABORTED, on user abort.
                m_MigraStatus.Status = ZalroDex.Common.VirtResult.INVALID_PARAM;

                // Rejects an index at or past the end of the list before anything indexes mplst,
                // e.g. Count=3 with lstIndex=3 returns false here.
                if (mplst.Count <= lstIndex)
                {
                    // 引数不正
                    ErrInfoM.uiErrorCode = (uint)ZalroDex.Common.VirtResult.INVALID_PARAM;
                    // ErrInfoM is filled only on this path; later failures leave the error code
                    // alone and report through m_MigraStatus.Message and the form instead.
                    ErrInfoM.vRsult = ZalroDex.Common.VirtResult.ERROR_RESPONSE;
                    ErrInfoM.strProcessName = "Unknown - " + ZalroDex.Common.VirtLog._Function();
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error,
                        ZalroDex.Common.VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                // The 1-based sequence number is used only in the log, e.g. lstIndex=2 in a list
                // of 5 logs "seq=3/5".
                iListNo = lstIndex + 1;
                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                    ZalroDex.Common.VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iListNo.ToString() + "/" + mplst.Count.ToString() + ") : OSType=" + trgtInfo.OsId + ", IP=" + trgtInfo.TargetIPAddress.ToString() + ", ID=" + trgtInfo.TargetUserName.ToString() + ", Forced=" + trgtInfo.VariableFlg + " : NowLPARStatus=" + NowLparStatus);
                // The process name and number are recorded before any remote work, so whatever
                // fails later, the caller's error info names this step.
                ErrInfoM.strProcessName = mplst[lstIndex].strProcess;       // プロセス名セット
                ErrInfoM.iProcessNo = mplst[lstIndex].iMigraProcID;         // プロセスNoセット

                // Marks the entry as working and stamps its start time, then pushes the whole list
                // to the form so the row updates.
                frmPD.SetDetaileMessage("start shutdown process");

                mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.WORKING;
                mplst[lstIndex].strState = FormMigrationMain.MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);


                // LPAR二重起動により、OSがデッドロックしないよう、現在のLPARが停止中かどうか確認
                if (NowLparStatus == ZalroDex.Common.ELparStatus.Activated)
                {
                    // OS通信結果 削除 
                    lock (syncHandlert) { m_iNowOpeProcFlg[4] = 0; }

                    // Slot 4 is reset to 0 under the lock just before this call, so a 2 or -1 left
                    // over from an earlier run cannot end the wait loop below before this shutdown
                    // reports.
                    OSShutdownResult = VMigraFnc.DoOsConnect(trgtInfo,
                        new OsConnectHandler(ehOSShutdown),
                        out srStatusObject);

                    // エラーチェック
                    if (OSShutdownResult != ZalroDex.Adapter.OS.OsConnectResult.Success)
                    {
                        // GetErrorDetaile turns the connect result into the user-facing text in
                        // strErrorMsg, which then feeds the status message, the form and the
                        // operation log.
                        GetErrorDetaile(OSShutdownResult, "", ref strErrorMsg);

                        m_MigraStatus.Message = "Shutdown process failed :" + strErrorMsg;
                        frmPD.SetDetaileMessage("[Err] shutdown process failed : OS Shutdown Error : Code=" + OSShutdownResult);
                        // Every failure path in this file marks the entry with state ID Error but
                        // state text "Stopping", stamps the end time and refreshes the form.
                        mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                        mplst[lstIndex].strState = "Stopping";
                        mplst[lstIndex].dtEndTime = System.DateTime.Now;
                        frmPD.SetMigrationList(mplst);

                        frmPD.SetMessage(strErrorMsg);
                        ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Error, strErrorMsg);

                        ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                            ZalroDex.Common.VirtLog._FncLine() + "return false");
                        return false;
                    }

                    // Shutdown終了確認
                    bFlag = true;
                    // This method only ever writes 0 to slot 4, so the loop ends only when code
                    // outside it writes 2 or -1, or when the user aborts.
                    while (bFlag)
                    {
                        // Pumping the message queue keeps the progress form responsive, which is
                        // what lets the Abort flag be seen by the check at the bottom of the loop.
                        Application.DoEvents();

                        // The flag slot, error code and error message are all read under
                        // syncHandlert so that they are seen together as one consistent result.
                        lock (syncHandlert)
                        {
                            // -1:失敗, 0:初期, 1:処理中, 2:完了
                            switch (m_iNowOpeProcFlg[4])
                            {
                                // Success ends the loop, and control then falls through to the
                                // common completion code after the try block.
                                case 2:
                                    frmPD.SetDetaileMessage("shutdown process complete!");
                                    bFlag = false;
                                    break;

                                case -1:
                                    // On failure, m_srErrorCode and m_ehErrorMsg hold the details,
                                    // and GetErrorDetaile builds the text used by both branches
                                    // below.
                                    GetErrorDetaile(m_srErrorCode, m_ehErrorMsg, ref strErrorMsg);

                                    if (m_srErrorCode != ZalroDex.Adapter.OS.OsConnectResult.OtherError)
                                    {
                                        // m_srErrorCode =OsConnectResult.OtherError のときは強行設定した場合のみ発生するエラー
                                        // 強行設定はエラーとして扱わない。成功とする
                                        m_MigraStatus.Message = "Shutdown process failed :" + strErrorMsg;
                                        // A real failure marks the entry and returns false right
                                        // away; bFlag is cleared first, but the return makes that
                                        // moot.
                                        frmPD.SetDetaileMessage("[Err] shutdown process failed : Code=" + m_srErrorCode + ", Msg=" + m_ehErrorMsg);
                                        mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                                        mplst[lstIndex].strState = "Stopping";
                                        mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                        frmPD.SetMigrationList(mplst);

                                        frmPD.SetMessage(strErrorMsg);
                                        bFlag = false;

                                        ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Error, strErrorMsg);

                                        ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                                            ZalroDex.Common.VirtLog._FncLine() + "return false");
                                        return false;
                                    }
                                    else
                                    {
                                        // The OtherError case ends the loop without marking an
                                        // error, so the entry is later set to Complete and true is
                                        // returned; only a warning is logged and shown.
                                        frmPD.SetDetaileMessage("shutdown process complete! (caution)");
                                        frmPD.SetMessage(strErrorMsg);

                                        ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning, strErrorMsg);
                                        bFlag = false;
                                    }
                                    break;

                                default:
                                    // States 0 and 1 (not yet finished) wait 200 ms per pass, so
                                    // the loop polls about five times a second.
                                    System.Threading.Thread.Sleep(200);
                                    break;
                            }

                            // Abort is checked only while still waiting, so a result reached in
                            // this same pass is not overwritten by an abort.
                            if ((bFlag == true) && (frmPD.IsDiscontinue == true))
                            {
                                m_MigraStatus.Status = ZalroDex.Common.VirtResult.ABORTED;
                                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning, "<<< Abort ! >>>");

                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                                    ZalroDex.Common.VirtLog._FncLine() + "return false");
                                return false;

                            }
                        }

                    }

                }
                else if (NowLparStatus == ZalroDex.Common.ELparStatus.Deactivated)
                {
                    // An already deactivated LPAR needs no shutdown; this branch only reports that
                    // and falls through to the success path.
                    frmPD.SetDetaileMessage("LPAR has already Shutdowned.");
                }
                else
                {
                    // NGの場合
                    strErrorMsg = "Check the source LPAR status.\r\n  reason: The LPAR status (" + NowLparStatus + ") is invalid for shutdown.";
                    // Any LPAR state other than Activated or Deactivated is treated as an error
                    // and no shutdown is attempted.
                    m_MigraStatus.Message = "Shutdown process failed :" + strErrorMsg;
                    frmPD.SetDetaileMessage("[Err] shutdown process failed : Invalid LPAR status : Status=" + NowLparStatus);
                    mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                    mplst[lstIndex].strState = "Stopping";
                    mplst[lstIndex].dtEndTime = System.DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    frmPD.SetMessage(strErrorMsg);
                    ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Error, strErrorMsg);
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                        ZalroDex.Common.VirtLog._FncLine() + "return false");
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception inside the try block ends here and marks the entry as failed; the
                // message asks the user to restart the program.
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain");
                mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                mplst[lstIndex].strState = "Stopping";
                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);

                strErrorMessage = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                frmPD.SetMessage(strErrorMessage);
                m_MigraStatus.Message = "Shutdown process failed :" + strErrorMessage;

                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                    ZalroDex.Common.VirtLog._FncLine() + "return false");
                return false;
            }

            // Reached after a completed shutdown, an OtherError treated as success, or an LPAR
            // that was already deactivated.
            mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.COMPLETED;
            mplst[lstIndex].strState = FormMigrationMain.MigraProcessState.Complete.ToString();
            mplst[lstIndex].dtEndTime = System.DateTime.Now;
            frmPD.SetMigrationList(mplst);

            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                ZalroDex.Common.VirtLog._FncLine() + "return true");
            return true;

        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        ///     Shutdownの完了を確認する</summary>
        /// <param name="frmPD">
        ///     ステータス表示用オブジェクト</param>
        /// <param name="mplst">
        ///     プログレスリスト</param>
        /// <param name="HVMIP">
        ///     HVMのIPアドレス</param>
        /// <param name="LPARNo">
        ///     LPAR番号</param>
        /// <param name="MyIP">
        ///     自IPアドレス</param>
        /// <param name="mlp">
        ///     移動リスト情報</param>
        /// <returns>
        ///     実行結果</returns>
        /// <remarks>
        ///     </remarks>
        /// --------------------------------------------------------------------------------
        private bool ProcessShutdownConfirm(ref FormProgressDisplay frmPD,
                                            ref List<MigraProgressList> mplst,
                                            int lstIndex,
                                            string HVMIP, int LPARNo, string MyIP,
                                            FormMigrationMain.MigraListPara mlp)
        {
            // The overall timeout in minutes, measured against the entry's start time; the same
            // limit is used for both the Activated and the failed-query cases.
            double dbOsShutWaitTimeOut;
            // Base delay in milliseconds applied after the LPAR is seen as deactivated.
            long iOsShutWaitTimeMin;
            // Delay in milliseconds used instead of the base delay when the LPAR's source
            // satisfies isAssignFiveFx.
            long iOsShutWaitTime_FX;

            string strErrorMsg;
            int iListNo;
            ZalroDex.Common.VirtResult VResult;
            int iErrorCount;
            Boolean bFlag;
            String strErrorMessage;
            // The delay chosen for this LPAR from the two settings above.
            long wait_time;  
            Stopwatch sw;

            try
            {
                // ステータス初期化
                m_MigraStatus.Status = ZalroDex.Common.VirtResult.INVALID_PARAM;

                // 関数内変数初期化
                if (mplst.Count <= lstIndex)
                {
                    // 引数不正
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error,
                        ZalroDex.Common.VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    // This early exit leaves the progress entry untouched, because nothing has
                    // been marked as working yet.
                    return false;
                }

                dbOsShutWaitTimeOut = VMigraFnc.GetMigOsShutWaitTimeOut();

                // The setting defaults to 0 and is clamped into [INT_MIN_OSSHUTDOWN_WAITTIME,
                // INT_MAX_OSSHUTDOWN_WAITTIME], so with no setting the delay becomes the minimum.
                iOsShutWaitTimeMin = ZalroDex.Common.VirtInitialValue.GetIntInitialValue("OS Shutdown WaitTime", 0);
                if (iOsShutWaitTimeMin < INT_MIN_OSSHUTDOWN_WAITTIME)
                {
                    iOsShutWaitTimeMin = INT_MIN_OSSHUTDOWN_WAITTIME;
                }
                else if (iOsShutWaitTimeMin > INT_MAX_OSSHUTDOWN_WAITTIME)
                {
                    iOsShutWaitTimeMin = INT_MAX_OSSHUTDOWN_WAITTIME;
                }

                // This setting defaults to 10000 ms and gets the same clamping, so a configured
                // value above the maximum is cut down to INT_MAX_OSSHUTDOWN_WAITTIME.
                iOsShutWaitTime_FX = ZalroDex.Common.VirtInitialValue.GetIntInitialValue("OS Shutdown WaitTime 16GFC", 10000);
                if (iOsShutWaitTime_FX < INT_MIN_OSSHUTDOWN_WAITTIME)
                {
                    iOsShutWaitTime_FX = INT_MIN_OSSHUTDOWN_WAITTIME;
                }
                else if (iOsShutWaitTime_FX > INT_MAX_OSSHUTDOWN_WAITTIME)
                {
                    iOsShutWaitTime_FX = INT_MAX_OSSHUTDOWN_WAITTIME;
                }

                iListNo = lstIndex + 1;
                // Logs the timeout in minutes and both clamped delays in milliseconds, so the
                // values actually in effect can be read back from the trace.
                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                    ZalroDex.Common.VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess
                    + "\" (seq=" + iListNo.ToString() + "/" + mplst.Count.ToString()
                    + ") : HVM IP=" + HVMIP.ToString()
                    + ", LPAR No=" + LPARNo
                    + ", My IP=" + MyIP.ToString()
                    + ", waiting timeout=" + dbOsShutWaitTimeOut.ToString() + "[m] : OS Shutdown Wait Time=" + iOsShutWaitTimeMin + "[ms], Wait Time (FiVE-FX)=" + iOsShutWaitTime_FX + "[ms]");

                
                // 関数内変数初期化
                strErrorMsg = "";

                frmPD.SetDetaileMessage("start shutdown confirm process");

                // dtStartTime set here is the reference point for both timeout checks in the loop
                // below.
                mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.WORKING;
                mplst[lstIndex].strState = FormMigrationMain.MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);

                // Slot 2 is cleared before each status query so that only the answer to that query
                // can move it to 2 or -1.
                lock (syncHandlert) { m_iNowOpeProcFlg[2] = 0; }

                // A non-SUCCESS result means the query could not even be issued; the answer itself
                // arrives through slot 2 and m_enumLparStatus.
                VResult = VMigraFnc.CheckLparStatus(
                                                HVMIP, LPARNo, MyIP,
                                                new ZalroDex.Migration.Function.CheckLparStatusHandlerOld(ehCheckLparStatus)
                                                );

                if (VResult != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    frmPD.SetDetaileMessage("[Err] Get LPAR Status Error : Code=" + VResult);

                    mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                    mplst[lstIndex].strState = "Stopping";
                    mplst[lstIndex].dtEndTime = System.DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                        ZalroDex.Common.VirtLog._FncLine() + "return false");
                    return false;
                }

                // Counts re-queries made after failed status answers; it is only reported in
                // messages and never limits the retries.
                iErrorCount = 0;

                // "Shutdown"終了確認
                bFlag = true;
                // The loop advances only when slot 2 changes: a completed answer is judged by LPAR
                // state, a failed answer is retried until the timeout, and anything else sleeps
                // and polls again.
                while (bFlag)
                {
                    Application.DoEvents();

                    lock (syncHandlert)
                    {
                        // -1:失敗, 0:初期, 1:処理中, 2:完了
                        switch (m_iNowOpeProcFlg[2])
                        {
                            case 2:
                                // The answer is read while the lock is still held, so
                                // m_enumLparStatus belongs to the same completed query as the
                                // flag.
                                switch (m_enumLparStatus)
                                {
                                    // Deactivated is the goal state, but the method still waits
                                    // the configured delay before reporting success.
                                    case ZalroDex.Common.ELparStatus.Deactivated:

                                        /* ここから、シャットダウン完了までのWait -------------------------*/

                                        wait_time = iOsShutWaitTimeMin;

                                        // For example, with base 0 clamped to the minimum and the
                                        // 16GFC setting at 10000, an LPAR for which isAssignFiveFx
                                        // is true waits 10000 ms and any other LPAR waits the
                                        // minimum.
                                        if (mlp.chdSrc.isAssignFiveFx(LPARNo) ) {
                                            wait_time = iOsShutWaitTime_FX;
                                        }

                                        // The Stopwatch checks elapsed real time, so the loop runs
                                        // in 100 ms steps until at least wait_time has passed;
                                        // 10000 ms takes about 100 passes.
                                        sw = new Stopwatch();
                                        sw.Start();
                                        while (sw.ElapsedMilliseconds < wait_time)
                                        {
                                            //Windowsのイベントキューに蓄積されているイベントを処理する。
                                            System.Threading.Thread.Sleep(100);
                                            Application.DoEvents();


                                            // Abort is honoured during the delay too, so a long
                                            // delay doesn't trap the user.
                                            if (frmPD.IsDiscontinue == true)
                                            {
                                                // [Abortが押された場合]
                                                m_MigraStatus.Status = ZalroDex.Common.VirtResult.ABORTED;
                                                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning, "<<< Abort ! >>> in ProcessShutdownConfirm()");

                                                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Debug, "return false");
                                                return false;
                                            }
                                        }
                                        sw.Stop();
                                        // The log records the actual elapsed time next to the
                                        // requested time, and the actual time can run past the
                                        // request by up to one sleep step plus DoEvents time.
                                        ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Debug, "Slept ... for OS Shutdown (DEACT PEND -> DEACT) : Wait Time : elapsed={0}[ms], specified={1}[ms]",
                                                                                                                       sw.ElapsedMilliseconds, wait_time);
                                        // Leaving the loop here goes on to the completion code
                                        // after the try block.
                                        bFlag = false;
                                        break;

                                    // The LPAR is still running, so the method either gives up on
                                    // timeout or waits and asks again.
                                    case ZalroDex.Common.ELparStatus.Activated:

                                        // シャットダウン待ちタイムアウトの判定 >>>
                                        TimeSpan tsTime = System.DateTime.Now - mplst[lstIndex].dtStartTime;
                                        // With a 10-minute timeout, an entry started 10.2 minutes
                                        // ago fails here, while one started 9.9 minutes ago waits
                                        // 1.5 s and queries again.
                                        if (tsTime.TotalMinutes > dbOsShutWaitTimeOut)
                                        {
                                            frmPD.SetDetaileMessage("[Err] shutdown waiting timeout : now LPAR status=" + m_enumLparStatus.ToString());

                                            mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                                            mplst[lstIndex].strState = "Stopping";
                                            mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                            frmPD.SetMigrationList(mplst);

                                            // The user-facing text points at the guest OS, because
                                            // the status query worked and the LPAR simply never
                                            // stopped.
                                            strErrorMessage = "Check the guest OS of source LPAR.\r\n  reason: shutdown waiting timeout.\r\n\r\n  detail:   The shutdown completion was not done though it waited for "
                                                + dbOsShutWaitTimeOut.ToString()
                                            + " minutes.";
                                            frmPD.SetMessage(strErrorMessage);
                                            m_MigraStatus.Message = "Shutdown confirm process failed :" + strErrorMessage;

                                            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Error,
                                                "shutdown waiting timeout : timeout=" + dbOsShutWaitTimeOut.ToString()
                                                + "[m] : now LPAR satatus=" + m_enumLparStatus.ToString()
                                            );

                                            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                                                        ZalroDex.Common.VirtLog._FncLine() + "return false");
                                            return false;
                                        }
                                        else
                                        {

                                            // タイムアウトではない場合
                                            // 1.5 秒間 Wait
                                            for (int j = 0; (100 * j) < 1500; j++)
                                            {
                                                // j runs from 0 to 14, so this is 15 sleeps of 100
                                                // ms, about 1.5 s, with the UI pumped between them.
                                                System.Threading.Thread.Sleep(100);
                                                Application.DoEvents();
                                            }
                                            // This lock is nested inside the outer lock on
                                            // syncHandlert, which works because C# locks can be
                                            // re-entered by the thread that already holds them.
                                            lock (syncHandlert) { m_iNowOpeProcFlg[2] = 0; }

                                            // "*ACT"更新
                                            VResult = VMigraFnc.CheckLparStatus(
                                                                            HVMIP, LPARNo, MyIP,
                                                                            new ZalroDex.Migration.Function.CheckLparStatusHandlerOld(ehCheckLparStatus)
                                                                            );

                                            // If the re-query cannot be issued, the method fails
                                            // at once rather than waiting for the timeout.
                                            if (VResult != ZalroDex.Common.VirtResult.SUCCESS)
                                            {
                                                frmPD.SetDetaileMessage("[Err] Get LPAR Status Error : Code=" + VResult);

                                                mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                                                mplst[lstIndex].strState = "Stopping";
                                                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                                frmPD.SetMigrationList(mplst);

                                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                                                    ZalroDex.Common.VirtLog._FncLine() + "return false");
                                                return false;
                                            }
                                        }
                                        break;
                                    // Any state other than Deactivated or Activated stops the
                                    // confirmation as an error, whatever time remains.
                                    default:
                                        strErrorMsg = "Check the source LPAR status.\r\n  reason: The LPAR status (" + m_enumLparStatus
                                                      + ") is invalid for shutdown.";
                                        m_MigraStatus.Message = "Shutdown confirm process failed :" + strErrorMsg;
                                        frmPD.SetDetaileMessage("[Err] Invalid LPAR Status : Status=" + m_enumLparStatus);
                                        mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                                        mplst[lstIndex].strState = "Stopping";
                                        mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                        frmPD.SetMigrationList(mplst);
                                        frmPD.SetMessage(strErrorMsg);

                                        ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Error, strErrorMsg);

                                        ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                                            ZalroDex.Common.VirtLog._FncLine() + "return false");
                                        return false;
                                }
                                break;

                            case -1:
                                // A failed query also counts toward the timeout, so repeated
                                // status errors cannot keep the loop running forever.
                                TimeSpan tsErrTime = System.DateTime.Now - mplst[lstIndex].dtStartTime;
                                if (tsErrTime.TotalMinutes > dbOsShutWaitTimeOut)
                                {
                                    // This text names the network between HVM and this computer as
                                    // well, because the last query itself failed and the LPAR
                                    // state is unknown.
                                    strErrorMessage = "Check the guest OS of source LPAR and the network between HVM and your computer.\r\n  reason: shutdown waiting timeout and failed get the LPAR Status : err=" + m_uiErrorCode.ToString()
                                                        + "\r\n\r\n  detail:   The shutdown completion was not done though it waited for " + dbOsShutWaitTimeOut.ToString() + " minutes.";
                                    m_MigraStatus.Message = "Shutdown confirm process failed :" + strErrorMessage;
                                    frmPD.SetDetaileMessage("[Err] shutdown waiting timeout : Get LPAR Status Error (ErrCode=" + m_uiErrorCode.ToString() + ") : retry execution (total retry count=" + iErrorCount + ")");
                                    mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                                    mplst[lstIndex].strState = "Stopping";
                                    mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    frmPD.SetMessage(strErrorMessage);
                                    bFlag = false;

                                    ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Error,
                                        "Get LPAR Status(VirtMigrationFunction::CheckLparStatus()) Error : Code=" + m_uiErrorCode.ToString() + " : total retry count=" + iErrorCount);

                                    ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Error,
                                        "shutdown waiting timeout : timeout=" + dbOsShutWaitTimeOut.ToString()
                                                    + "[m]"
                                    );

                                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                                                ZalroDex.Common.VirtLog._FncLine() + "return false");
                                    return false;
                                }
                                else
                                {
                                    // 取得エラーの場合にはエラーメッセージを表示し、再取得する
                                    frmPD.SetDetaileMessage("[Err] Get LPAR Status Error (ErrCode=" + m_uiErrorCode.ToString() + ") : retry execution (total retry count=" + iErrorCount + ")");
                                    // Before the timeout, the failure is only shown and logged,
                                    // and the same 1.5 s wait and re-query as in the Activated
                                    // case follow.
                                    ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Error,
                                        "Get LPAR Status(VirtMigrationFunction::CheckLparStatus()) Error : Code=" + m_uiErrorCode.ToString() + " : total retry count=" + iErrorCount);

                                    // 1.5 秒間 Wait
                                    for (int j = 0; (100 * j) < 1500; j++)
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        Application.DoEvents();
                                    }
                                    lock (syncHandlert) { m_iNowOpeProcFlg[2] = 0; }

                                    // "*ACT"更新
                                    VResult = VMigraFnc.CheckLparStatus(
                                                                    HVMIP, LPARNo, MyIP,
                                                                    new ZalroDex.Migration.Function.CheckLparStatusHandlerOld(ehCheckLparStatus)
                                                                    );

                                    // Incremented after the re-query is issued, so the message
                                    // shown before it reports the number of earlier retries,
                                    // starting at 0.
                                    iErrorCount++;

                                    // As in the Activated branch, failing to issue the re-query
                                    // ends the method immediately.
                                    if (VResult != ZalroDex.Common.VirtResult.SUCCESS)
                                    {
                                        frmPD.SetDetaileMessage("[Err] Get LPAR Status Error : Code=" + VResult);

                                        mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                                        mplst[lstIndex].strState = "Stopping";
                                        mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                        frmPD.SetMigrationList(mplst);

                                        ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                                            ZalroDex.Common.VirtLog._FncLine() + "return false");
                                        return false;
                                    }
                                }
                                break;

                            default:
                                // States 0 and 1 mean no answer yet; waiting 200 ms per pass
                                // avoids spinning while the query is outstanding.
                                System.Threading.Thread.Sleep(200);
                                break;
                        }

                        // Checked only while bFlag is still true, so a Deactivated result that
                        // just finished its delay is not reported as aborted.
                        if ((bFlag == true) && (frmPD.IsDiscontinue == true))
                        {
                            // [Abortが押された場合]
                            m_MigraStatus.Status = ZalroDex.Common.VirtResult.ABORTED;
                            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning, "<<< Abort ! >>>");

                            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                                ZalroDex.Common.VirtLog._FncLine() + "return false");
                            return false;

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception in the try block ends here, including ones thrown while waiting,
                // and the entry is marked as failed.
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessShutdownConfirm()");

                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error,
                    ZalroDex.Common.VirtLog._FncLine()
                    + "Get LPAR Status Error : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                frmPD.SetDetaileMessage("[Err] Get LPAR Status Error : Exception Occurred : Message=" + ex.Message + ", StackTrace=" + ex.StackTrace);
                mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.Error;
                mplst[lstIndex].strState = "Stopping";
                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);

                strErrorMessage = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                frmPD.SetMessage(strErrorMessage);
                m_MigraStatus.Message = "Shutdown confirm process failed :" + strErrorMessage;

                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                    ZalroDex.Common.VirtLog._FncLine() + "return false");
                return false;
            }

            // Reached only by leaving the loop after the Deactivated delay.
            frmPD.SetDetaileMessage("shutdown confirm process complete!");
            mplst[lstIndex].iStateID = (int)FormMigrationMain.MigraProcessStateNo.COMPLETED;
            mplst[lstIndex].strState = FormMigrationMain.MigraProcessState.Complete.ToString();
            mplst[lstIndex].dtEndTime = System.DateTime.Now;
            frmPD.SetMigrationList(mplst);

            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Debug,
                ZalroDex.Common.VirtLog._FncLine() + "return true");
            return true;

        }
    }
}
