/*
 * Runs three migration steps as blocking, polled operations, each reporting into one row of a
 * progress list shown on a FormProgressDisplay. Each method checks the row index, marks the row
 * Processing, clears its slot in m_iNowOpeProcFlg under the syncHandlert lock, and starts a call
 * with a status handler. It then pumps window messages and polls that slot until it reads -1
 * (failure) or 2 (done), or until the progress form reports IsDiscontinue. ProcessRefresh
 * refreshes the source HVM and then the destination HVM, and retries either one from a single
 * shared budget; ProcessDeactConf requires the polled LPAR status to be Deactivated;
 * ProcessGetLPARStatus hands back whatever status was polled. Apart from the index check and a
 * user cancel, which leave the row as it was, most paths write Complete or Error with an end time
 * into the row and push the list to the form. ProcessDeactConf and ProcessGetLPARStatus share the
 * DEACTCONF slot, so a value in it belongs to whichever of them reset it last.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// Migration的なWindowsフォーム画面を表示する
    /// 
    /// ※最大化する必要はありません。マルチLPARマイグレーション画面が、割り込み画面（本画面）の裏で処理（割り込み直後のボタンロック解除）
    /// する場合に、画面が消えたように見えてしまいます。
    /// 
    /// 複数回コールすることは考慮しない。コールする場合は、Dispose()してからコールする。
    /// </summary>
    public partial class FormMigrationMain : Form
    {
        /// <summary>
        /// 「HVM Refresh」処理
        /// </summary>
        /// <param name="frmPD"></param>
        /// <param name="mplst"></param>
        /// <param name="lstIndex"></param>
        /// <param name="srcHVMID"></param>
        /// <returns></returns>
        private bool ProcessRefresh(ref FormProgressDisplay frmPD, ref System.Collections.Generic.List<MigraProgressList> mplst, int lstIndex, String srcHVMID, String dstHVMID)
        {
            // Result of the source HVM refresh call. It is only compared with SUCCESS; the
            // refresh's later outcome arrives through the polled REFRESH slot.
            ZalroDex.Common.VirtResult vrRetHvmRefresh;

            Object objParam;
            // Result of the destination HVM refresh call, handled the same way as the source
            // result.
            ZalroDex.Common.VirtResult vrRetHvmRefreshDst;

            // An exception anywhere in the retry loops ends the step without a retry and lands in
            // the catch below, which marks the row Error only when the progress form still exists
            // and is not disposed.
            try
            {
                //パラメータのチェック
                if (mplst.Count <= lstIndex)
                {
                    // Only the upper bound is checked. With Count=3 and lstIndex=3 this returns
                    // false before any row or the form is touched, and no retry follows.
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error,
                        ZalroDex.Common.VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() +
                        " <= ListIndex=" + lstIndex);

                    return false;
                }

                // Retry budget read from the initial values under this key, with 4 passed as the
                // default. It counts retries, not attempts, and one counter, cntLoop, serves both
                // the source and the destination. With 4, the fifth failure across either HVM ends
                // the step.
                long cntRetry = ZalroDex.Common.VirtInitialValue.GetIntInitialValue("HVM Refresh Retry Count", 4);
                string strMsg = "";

                // 1-based position used only in the log line; for example, lstIndex 0 in a list of
                // 5 logs "seq=1/5".
                int nextIndex = lstIndex + 1;

                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Info,
                    ZalroDex.Common.VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + nextIndex.ToString() +
                     "/" + mplst.Count.ToString() + ") : Target(Source) HVM ID=" + srcHVMID.ToString() + ", Target(Destination) HVM ID=" + dstHVMID.ToString() +
                    ", MaxRetryCount=" + cntRetry.ToString());

                // refreshLoop is cleared only when the destination poll reads 2. Leaving this
                // while therefore means both HVMs were refreshed, and every other exit is a
                // return.
                Boolean refreshLoop = true;
                long cntLoop = 0;

                // Each pass starts over with the source refresh. A retry caused by a destination
                // failure therefore refreshes the source again as well.
                while (refreshLoop)
                {
                    // Set when a pass ends in a retry. It makes the pass skip the destination
                    // block and fall through to the next outer pass.
                    Boolean flgForceRetry = false;

                    // The row is re-marked Processing with a fresh start time on every pass, so
                    // after retries dtStartTime holds the start of the last attempt. This happens
                    // only while the progress form is usable.
                    if ((frmPD != null) && (!frmPD.IsDisposed))
                    {
                        frmPD.SetDetaileMessage("start Refresh HVM Information process");

                        mplst[lstIndex].iStateID = 1;
                        mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                        mplst[lstIndex].dtStartTime = System.DateTime.Now;

                        frmPD.SetMigrationList(mplst);
                    }

                    // Handed to HvmRefresh as its second argument, unchanged for both the source
                    // and the destination call.
                    int iRate = PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
                    // The REFRESH slot is cleared before the call, so a 2 or -1 left by an earlier
                    // attempt or step is not read as this call's result. This method itself only
                    // ever writes 0, so the -1 or 2 the poll waits for comes from outside it.
                    lock (syncHandlert)
                    {
                        m_iNowOpeProcFlg[(int)PROCFLG.REFRESH] = 0;
                    }
                    vrRetHvmRefresh = VViewFnc.HvmRefresh(srcHVMID, iRate, new ZalroDex.Viewer.Function.HvmUpdateStatusHandler(ehHvmUpdateStatus), out objParam);

                    // A non-SUCCESS return is handled before any polling. It consumes a retry from
                    // the same budget as a -1 in the poll.
                    if (vrRetHvmRefresh != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        // With cntRetry=4, passes with cntLoop 0 to 3 retry; at cntLoop=4 this is
                        // false, so the fifth failed call ends the step.
                        if (cntLoop < cntRetry)
                        {
                            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning,
                                "Retry execute - Hvm Refresh : MaxRetryCount={0}, RetryCount - Now={1} -> Next={2} : HVM ID(src)={3}, VirtResult={4}",
                                cntRetry, cntLoop, cntLoop + 1, srcHVMID, vrRetHvmRefresh.ToString());
                            // One-second pause before the next pass; the continue then restarts
                            // from the source refresh.
                            ZalroDex.Common.VirtGuiLib.Sleep(1000, PROCID_MIGRATION_MIGRATIONREAL_FM25);

                            cntLoop++;
                            flgForceRetry = true;
                            continue;
                        }
                        else //最大リトライ回数まで到達
                        {
                            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning,
                                "Retry Over! - Hvm Refresh : MaxRetryCount={0}, RetryCount={1}, VirtResult={2}",
                                cntRetry, cntLoop, vrRetHvmRefresh.ToString());

                            // Final failure of the source call. The row becomes Error with an end
                            // time, but m_MigraStatus.Message is left as it was, unlike the poll
                            // failure below.
                            frmPD.SetDetaileMessage("[Err] HVM(Source) Refresh Error : Code=" + vrRetHvmRefresh.ToString());
                            mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                            mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                            mplst[lstIndex].dtEndTime = System.DateTime.Now;
                            frmPD.SetMigrationList(mplst);

                            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                ZalroDex.Common.VirtLog._FncLine() + "return false");

                            return false;
                        }
                    }

                    // Poll until the REFRESH slot reads -1 or 2, or until the user cancels.
                    Boolean loop = true;
                    while (loop)
                    {
                        // Lets the message loop run between polls, so the progress form can
                        // repaint and take input while this method holds the calling thread.
                        Application.DoEvents();

                        // The slot is read and the switch runs inside the same lock that guards
                        // the reset, so the 200 ms wait in the default case also happens while
                        // syncHandlert is held.
                        lock (syncHandlert)
                        {
                            switch (m_iNowOpeProcFlg[(int)PROCFLG.REFRESH])
                            {
                                // -1 means the source refresh failed. The code and message
                                // reported come from m_uiErrorCode and m_ehErrorMsg, read under
                                // the lock.
                                case -1:
                                    // Under budget: leave the poll with flgForceRetry set, which
                                    // skips the destination block and sends the outer loop back to
                                    // the source refresh.
                                    if (cntLoop < cntRetry)
                                    {
                                        ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning,
                                            "Retry execute - Hvm Refresh : MaxRetryCount={0}, RetryCount - Now={1} -> Next={2} : HVM ID(src)={3}, ErrCode={4}, ErrMsg={5}",
                                            cntRetry, cntLoop, cntLoop + 1, srcHVMID, m_uiErrorCode.ToString(), m_ehErrorMsg.ToString());
                                        ZalroDex.Common.VirtGuiLib.Sleep(1000, PROCID_MIGRATION_MIGRATIONREAL_FM25);

                                        loop = false;
                                        cntLoop++;
                                        flgForceRetry = true;
                                    }
                                    else //最大リトライ回数まで到達
                                    {
                                        ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning,
                                            "Retry Over! - Hvm Refresh : MaxRetryCount={0}, RetryCount={1}, ErrCode={2}, ErrMsg={3}",
                                            cntRetry, cntLoop, m_uiErrorCode.ToString(), m_ehErrorMsg.ToString());

                                        // Out of budget: build the user-facing checklist with the
                                        // last error code and message, store it in
                                        // m_MigraStatus.Message, mark the row Error, and show the
                                        // text on the progress form.
                                        strMsg = "Check the following:" +
                                                    "\r\n 1. Is the network between HVM and your computer connected?" +
                                                    "\r\n 2. Is the power switch of the HVM turned on?" +
                                                    "\r\n 3. Is the IP Address of your computer registered in the HVM?" +
                                                    "\r\n 4. Is the HVM setting changing?"+
                                                    "\r\n 5. Please execute it after a while because the task is busy." +
                                                    "\r\n\r\n  detail:   Code=" + m_uiErrorCode.ToString() +
                                                    ", Msg=" + m_ehErrorMsg.ToString();

                                        m_MigraStatus.Message = "Refresh Source HVM information process failed :" + strMsg;

                                        frmPD.SetDetaileMessage("[Err] Refresh Source HVM information process : Msg=" + m_ehErrorMsg.ToString());
                                        mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                        mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                        frmPD.SetMigrationList(mplst);
                                        frmPD.SetMessage(strMsg);

                                        loop = false;

                                        ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                               ZalroDex.Common.VirtLog._FncLine() + "return false");

                                        return false;
                                    }
                                    break;

                                // 2 means the source refresh finished. The row stays Processing
                                // because the destination refresh still follows.
                                case 2:
                                    frmPD.SetDetaileMessage("Refresh Source HVM information process success");
                                    frmPD.SetMigrationList(mplst);
                                    loop = false;
                                    break;

                                default:
                                    // Any other value, including the 0 written before the call,
                                    // means still running.
                                    System.Threading.Thread.Sleep(200);
                                    break;
                            }

                            // Cancel is checked only while still waiting, so a result read in the
                            // same pass takes precedence. A cancel leaves the row Processing and
                            // records USER_CANCEL in m_MigraStatus.Status.
                            if ((loop == true) && (frmPD.IsDiscontinue))
                            {
                                m_MigraStatus.Status = ZalroDex.Common.VirtResult.USER_CANCEL;
                                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning, "<<< Abort ! >>>");

                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                    ZalroDex.Common.VirtLog._FncLine() + "return false");

                                return false;
                            }
                        }
                    }

                    // Reached with flgForceRetry false only after the source poll read 2. The
                    // one-second pause separates the two refresh calls.
                    if (flgForceRetry == false)
                    {
                        ZalroDex.Common.VirtGuiLib.Sleep(1000, PROCID_MIGRATION_MIGRATIONREAL_FM25);

                        // The same reset as for the source is needed here because the slot still
                        // holds the source's 2, which would otherwise end the destination poll at
                        // once.
                        lock (syncHandlert)
                        {
                            m_iNowOpeProcFlg[(int)PROCFLG.REFRESH] = 0;
                        }
                        // The destination refresh uses the same slot, handler, rate argument and
                        // retry counter as the source.
                        vrRetHvmRefreshDst = VViewFnc.HvmRefresh(dstHVMID, iRate, new ZalroDex.Viewer.Function.HvmUpdateStatusHandler(ehHvmUpdateStatus), out objParam);

                        // A destination call failure still returns to the top of the outer loop,
                        // so the source is refreshed again before the destination is retried.
                        if (vrRetHvmRefreshDst != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            // Example: a source success and a destination failure at cntLoop=0
                            // raise cntLoop to 1 and repeat both refreshes on the next pass.
                            if (cntLoop < cntRetry)
                            {
                                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning,
                                     "Retry execute - Hvm Refresh : MaxRetryCount={0}, RetryCount - Now={1} -> Next={2} : HVM ID(dst)={3}, VirtResult={4}",
                                     cntRetry, cntLoop, cntLoop + 1, dstHVMID, vrRetHvmRefreshDst.ToString());
                                ZalroDex.Common.VirtGuiLib.Sleep(1000, PROCID_MIGRATION_MIGRATIONREAL_FM25);

                                cntLoop++;
                                flgForceRetry = true;
                                continue;
                            }
                            else //最大リトライ回数まで到達
                            {
                                ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning,
                                    "Retry Over! - Hvm Refresh : MaxRetryCount={0}, RetryCount={1}, VirtResult={2}",
                                    cntRetry, cntLoop, vrRetHvmRefreshDst.ToString());

                                // Final failure of the destination call. It is handled like the
                                // source case, again without setting m_MigraStatus.Message.
                                frmPD.SetDetaileMessage("[Err] HVM(Destination) Refresh Error : Code=" + vrRetHvmRefreshDst.ToString());
                                mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                frmPD.SetMigrationList(mplst);

                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                    ZalroDex.Common.VirtLog._FncLine() + "return false");

                                return false;
                            }
                        }

                        // Same polling scheme as for the source, now waiting on the destination
                        // result in the same slot.
                        Boolean loopDst = true;
                        while (loopDst)
                        {
                            Application.DoEvents();

                            lock (syncHandlert)
                            {
                                switch (m_iNowOpeProcFlg[(int)PROCFLG.REFRESH])
                                {
                                    // -1 means the destination refresh failed. While budget
                                    // remains, the step retries from the source; otherwise it
                                    // reports the checklist and returns false.
                                    case -1:
                                        if (cntLoop < cntRetry)
                                        {
                                            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning,
                                                "Retry execute - Hvm Refresh : MaxRetryCount={0}, RetryCount - Now={1} -> Next={2} : HVM ID(dst)={3}, ErrCode={4}, ErrMsg={5}",
                                                cntRetry, cntLoop, cntLoop + 1, dstHVMID, m_uiErrorCode.ToString(), m_ehErrorMsg.ToString());
                                            ZalroDex.Common.VirtGuiLib.Sleep(1000, PROCID_MIGRATION_MIGRATIONREAL_FM25);

                                            loopDst = false;
                                            cntLoop++;
                                            flgForceRetry = true;
                                        }
                                        else //最大リトライ回数まで到達
                                        {
                                            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning,
                                                "Retry Over! - Hvm Refresh : MaxRetryCount={0}, RetryCount={1}, ErrCode={2}, ErrMsg={3}",
                                                cntRetry, cntLoop, m_uiErrorCode.ToString(), m_ehErrorMsg.ToString());

                                            // Same checklist as the source failure; only the
                                            // prefix stored in m_MigraStatus.Message and the
                                            // detail message name the destination.
                                            strMsg = "Check the following:" +
                                                        "\r\n 1. Is the network between HVM and your computer connected?" +
                                                        "\r\n 2. Is the power switch of the HVM turned on?" +
                                                        "\r\n 3. Is the IP Address of your computer registered in the HVM?" +
                                                        "\r\n 4. Is the HVM setting changing?"+
                                                        "\r\n 5. Please execute it after a while because the task is busy." +
                                                        "\r\n\r\n  detail:   Code=" + m_uiErrorCode.ToString() +
                                                        ", Msg=" + m_ehErrorMsg.ToString();

                                            m_MigraStatus.Message = "Refresh Destination HVM information process failed :" + strMsg;

                                            frmPD.SetDetaileMessage("[Err] Refresh Destination HVM information process : Msg=" + m_ehErrorMsg.ToString());
                                            mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                                            mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                            mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                            frmPD.SetMigrationList(mplst);
                                            frmPD.SetMessage(strMsg);

                                            loopDst = false;

                                            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                             ZalroDex.Common.VirtLog._FncLine() + "return false");

                                            return false;
                                        }
                                        break;

                                    // The only place refreshLoop is cleared. Both refreshes
                                    // succeeded, so the outer loop ends and the success block
                                    // after the catch runs.
                                    case 2:
                                        frmPD.SetDetaileMessage("Refresh Destination HVM information process success");
                                        frmPD.SetMigrationList(mplst);
                                        loopDst = false;
                                        refreshLoop = false;
                                        break;

                                    default:
                                        // Still running; wait 200 ms with the lock held and poll
                                        // again.
                                        System.Threading.Thread.Sleep(200);
                                        break;
                                }

                                // Same cancel rule as the source poll: checked only while still
                                // waiting, and the row keeps its Processing state.
                                if ((loopDst == true) && (frmPD.IsDiscontinue))
                                {
                                    m_MigraStatus.Status = ZalroDex.Common.VirtResult.USER_CANCEL;
                                    ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning, "<<< Abort ! >>>");

                                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                        ZalroDex.Common.VirtLog._FncLine() + "return false");

                                    return false;
                                }
                            }
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged twice: once through ExceptionTrace, and once in the
                // MigChk trace with message, source and stack trace.
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessRefresh()");
                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error,
                   ZalroDex.Common.VirtLog._FncLine() + "Refresh HVM Information process failed : Exception Occurred ! : Msg=" + ex.Message +
                   ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);

                // The form and row are updated only when the progress form exists and is not
                // disposed. Otherwise only the logs record the failure, and m_MigraStatus.Message
                // is unchanged.
                if ((frmPD != null) && (!frmPD.IsDisposed))
                {
                    frmPD.SetDetaileMessage("[Err] Refresh HVM Information process failed : Exception Occurred ! : Msg=" + ex.Message +
                        ", StackTrace=" + ex.StackTrace);

                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = System.DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    // Generic restart message shown to the user. Unlike the checklist above, it
                    // carries only the exception message as detail.
                    string strMsg = "The unexpected error occurred while executing it." + "\r\n" +
                        "Reboot the program and retry." + "\r\n\r\n" +
                        "  detail: " + ex.Message;
                    frmPD.SetMessage(strMsg);

                    m_MigraStatus.Message = "Refresh HVM information process failed :" + strMsg;
                }

                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                    ZalroDex.Common.VirtLog._FncLine() + "return false");

                return false;
            }

            // Reached only after the destination poll read 2 and cleared refreshLoop.
            if ((frmPD != null) && (!frmPD.IsDisposed))
            {
                frmPD.SetDetaileMessage("Refresh HVM Information process success");

                // Complete overwrites the Processing state set at the start of the last pass; the
                // start time from that pass stays.
                mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }

            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                ZalroDex.Common.VirtLog._FncLine() + "return true");

            return true;
        }

        /// <summary>
        /// 「Source LPARのDeactive確認」処理
        /// </summary>
        /// <param name="frmPD"></param>
        /// <param name="mplst"></param>
        /// <param name="lstIndex"></param>
        /// <param name="HVMIP"></param>
        /// <param name="LPARNo"></param>
        /// <param name="MyIP"></param>
        /// <returns></returns>
        private bool ProcessDeactConf(ref FormProgressDisplay frmPD, ref System.Collections.Generic.List<MigraProgressList> mplst, int lstIndex, String HVMIP, int LPARNo, String MyIP)
        {
            // Single attempt with no retry; succeeds only if the polled LPAR status is
            // Deactivated. Failure paths mark the row Error without writing a detail message to
            // the form.
            try
            {
                //パラメータのチェック
                if (mplst.Count <= lstIndex)
                {
                    // Same upper-bound check as ProcessRefresh. The row is not touched and nothing
                    // is shown on the form.
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error,
                        ZalroDex.Common.VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() +
                        " <= ListIndex=" + lstIndex);

                    return false;
                }

                // 1-based sequence used only in the log line, for example "seq=2/5" for lstIndex
                // 1.
                int nextIndex = lstIndex + 1;

                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                    ZalroDex.Common.VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + nextIndex.ToString() +
                         "/" + mplst.Count.ToString() + ") : HVM IP=" + HVMIP.ToString() + ", LPAR No=" + LPARNo.ToString() +
                        ", My IP=" + MyIP.ToString());

                frmPD.SetDetaileMessage("start Source LPAR Deactive Check process");

                // Processing is marked once, since this step does not retry.
                mplst[lstIndex].iStateID = 1;
                mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);

                // DEACTCONF is reset before the call, so a result left by an earlier check,
                // including one from ProcessGetLPARStatus, which uses the same slot, is not taken
                // as this call's result.
                lock (syncHandlert)
                {
                    m_iNowOpeProcFlg[(int)PROCFLG.DEACTCONF] = 0;
                }

                // The return value only tells whether the call itself succeeded. The status this
                // step judges is read from m_enumLparStatus once the slot reads 2.
                ZalroDex.Common.VirtResult vrRetGetLPARStatus = VMigraFnc.CheckLparStatus(HVMIP, LPARNo, MyIP, new ZalroDex.Migration.Function.CheckLparStatusHandlerOld(ehCheckLparStatus));

                // A failed call is final: the row becomes Error at once and no polling takes
                // place.
                if (vrRetGetLPARStatus != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = System.DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                        ZalroDex.Common.VirtLog._FncLine() + "return false");

                    return false;
                }

                Boolean loop = true;
                while (loop)
                {
                    // Keep the message loop running between polls so the form stays responsive and
                    // a cancel can register.
                    Application.DoEvents();
                    lock (syncHandlert)
                    {
                        switch (m_iNowOpeProcFlg[(int)PROCFLG.DEACTCONF])
                        {
                            // -1 means the status check failed. The step ends with Error right
                            // away because there is no retry here.
                            case -1:
                                mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                frmPD.SetMigrationList(mplst);

                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                  ZalroDex.Common.VirtLog._FncLine() + "return false");

                                return false;

                            case 2:
                                // The status is copied while the lock is held, so the comparison
                                // uses the value present when 2 was seen.
                                ZalroDex.Common.ELparStatus enumLPARStatus = m_enumLparStatus;

                                //正常に取れた
                                if (enumLPARStatus == ZalroDex.Common.ELparStatus.Deactivated)
                                {
                                    // Only Deactivated ends the wait successfully.
                                    loop = false;
                                }
                                else
                                {
                                    // Any other status fails the step at once. The poll is not
                                    // repeated to wait for the LPAR to change state.
                                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                    mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                    frmPD.SetMigrationList(mplst);

                                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                         ZalroDex.Common.VirtLog._FncLine() + "return false");

                                    return false;
                                }
                                break;

                            default:
                                // 0 or any other value means still waiting; the 200 ms sleep runs
                                // inside the lock.
                                System.Threading.Thread.Sleep(200);
                                break;
                        }

                        // Cancel is checked only while still waiting. It sets USER_CANCEL and
                        // leaves the row in its Processing state.
                        if ((loop == true) && (frmPD.IsDiscontinue))
                        {
                            m_MigraStatus.Status = ZalroDex.Common.VirtResult.USER_CANCEL;
                            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning, "<<< Abort ! >>>");

                            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                             ZalroDex.Common.VirtLog._FncLine() + "return false");

                            return false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exception path: mark the row Error and show the generic restart message.
                // m_MigraStatus.Message is not set here, unlike in ProcessRefresh.
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain");

                mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);

                string strMsg = "The unexpected error occurred while executing it." + "\r\n" +
                    "Reboot the program and retry." + "\r\n\r\n" +
                    "  detail: " + ex.Message;

                frmPD.SetMessage(strMsg);

                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                    ZalroDex.Common.VirtLog._FncLine() + "return false");

                return false;
            }

            // Reached only after a Deactivated status was read.
            frmPD.SetDetaileMessage("Source LPAR Deactive Check process success");

            mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
            mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
            mplst[lstIndex].dtEndTime = System.DateTime.Now;
            frmPD.SetMigrationList(mplst);

            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                ZalroDex.Common.VirtLog._FncLine() + "return true");

            return true;
        }

        /// <summary>
        /// LPAR状態取得処理
        /// </summary>
        /// <param name="frmPD"></param>
        /// <param name="mplst"></param>
        /// <param name="lstIndex"></param>
        /// <param name="HVMIP"></param>
        /// <param name="LPARNo"></param>
        /// <param name="MyIP"></param>
        /// <param name="statusRtn">取得したLPAR状態の格納変数</param>
        /// <returns></returns>
        private bool ProcessGetLPARStatus(ref FormProgressDisplay frmPD, ref System.Collections.Generic.List<MigraProgressList> mplst, int lstIndex,
            String HVMIP, int LPARNo, String MyIP, ref ZalroDex.Common.ELparStatus statusRtn)
        {
            // Same flow as ProcessDeactConf, but it accepts any polled status and hands it back
            // through statusRtn. It writes no detail messages to the form.
            try
            {
                //パラメータのチェック
                if (mplst.Count <= lstIndex)
                {
                    // Upper-bound check: the row and statusRtn keep their values.
                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Error,
                        ZalroDex.Common.VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() +
                        " <= ListIndex=" + lstIndex);

                    return false;
                }

                int nextIndex = lstIndex + 1;

                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                    ZalroDex.Common.VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + nextIndex.ToString() +
                         "/" + mplst.Count.ToString() + ") : HVM IP=" + HVMIP.ToString() + ", LPAR No=" + LPARNo.ToString() +
                        ", My IP=" + MyIP.ToString());

                // Mark the row Processing with a start time; there is no retry, so this happens
                // once.
                mplst[lstIndex].iStateID = 1;
                mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);

                // This method shares the DEACTCONF slot with ProcessDeactConf, so the reset keeps
                // a previous result in that slot from ending this poll early.
                lock (syncHandlert)
                {
                    m_iNowOpeProcFlg[(int)PROCFLG.DEACTCONF] = 0;
                }

                // Same call and handler as ProcessDeactConf. The status arrives through
                // m_enumLparStatus once the slot reads 2.
                ZalroDex.Common.VirtResult vrRetGetLPARStatus = VMigraFnc.CheckLparStatus(HVMIP, LPARNo, MyIP, new ZalroDex.Migration.Function.CheckLparStatusHandlerOld(ehCheckLparStatus));

                // On call failure statusRtn is left unchanged, so callers must go by the return
                // value before using it.
                if (vrRetGetLPARStatus != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = System.DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                        ZalroDex.Common.VirtLog._FncLine() + "return false");

                    return false;
                }

                Boolean loop = true;
                while (loop)
                {
                    Application.DoEvents();

                    lock (syncHandlert)
                    {
                        switch (m_iNowOpeProcFlg[(int)PROCFLG.DEACTCONF])
                        {
                            // -1 means the status check failed. The row becomes Error and
                            // statusRtn keeps the caller's value.
                            case -1:
                                mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                                frmPD.SetMigrationList(mplst);
                                loop = false;

                                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                                  ZalroDex.Common.VirtLog._FncLine() + "return false");

                                return false;

                            case 2:
                                // statusRtn is written only here, with whatever status was polled;
                                // judging that status is left to the caller.
                                statusRtn = m_enumLparStatus;

                                //正常に取れた
                                loop = false;
                                break;

                            default:
                                // Still waiting; sleep 200 ms with the lock held and poll again.
                                System.Threading.Thread.Sleep(200);
                                break;
                        }

                        // Cancel is checked only while still waiting. statusRtn stays unwritten
                        // and the row stays Processing.
                        if ((loop == true) && (frmPD.IsDiscontinue))
                        {
                            m_MigraStatus.Status = ZalroDex.Common.VirtResult.USER_CANCEL;
                            ZalroDex.Common.VirtLog.OpeTrace(ZalroDex.Common.LogLevel.Warning, "<<< Abort ! >>>");

                            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                             ZalroDex.Common.VirtLog._FncLine() + "return false");

                            return false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // statusRtn is written on no path that reaches this catch, so it keeps the
                // caller's value here too.
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain");

                mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                mplst[lstIndex].dtEndTime = System.DateTime.Now;
                frmPD.SetMigrationList(mplst);

                string strMsg = "The unexpected error occurred while executing it." + "\r\n" +
                    "Reboot the program and retry." + "\r\n\r\n" +
                    "  detail: " + ex.Message;
                frmPD.SetMessage(strMsg);

                ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                    ZalroDex.Common.VirtLog._FncLine() + "return false");

                return false;
            }

            // Reached only after the slot read 2 and statusRtn was set.
            mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
            mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
            mplst[lstIndex].dtEndTime = System.DateTime.Now;
            frmPD.SetMigrationList(mplst);

            ZalroDex.Common.VirtLog.Trace(ZalroDex.Common.LogType.MigChk, ZalroDex.Common.LogLevel.Info,
                ZalroDex.Common.VirtLog._FncLine() + "return true");

            return true;
        }


    }
}
