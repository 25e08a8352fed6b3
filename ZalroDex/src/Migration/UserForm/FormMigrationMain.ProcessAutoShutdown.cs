/*
 * Runs the auto-shutdown part of a migration for the main form: ProcessCheckAutoShutdown reads an
 * HVM's auto-shutdown setting, asks whether the given LPAR is the last active one, and turns the
 * setting off only when both answers are yes, while ProcessReverseAutoShutdown turns it back on.
 * Each remote request goes through a VMigraFnc call that takes an event handler. After each call,
 * the method polls slot 7 of the shared m_iNowOpeProcFlg array under syncHandlert until it reads
 * -1 or 2, pumping Windows messages between polls. The error code, message and boolean answer of a
 * request are read from the shared fields m_uiErrorCode, m_ehErrorMsg and m_bValue. Both methods
 * report progress by updating one entry of the MigraProgressList list and pushing the whole list
 * to the FormProgressDisplay, and they record failure text and cancel status in m_MigraStatus.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Collections.Generic;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        #region "Migration Common"
        /// <summary>
        /// Returns true when no change is needed or the change succeeded: the setting is already
        /// off, the LPAR is not the last active one, or step 3 turned the setting off. Returns
        /// false on a bad index, a failed call or handler result, a user cancel, or an exception.
        /// bChangeAutoShutdown becomes true only after step 3 succeeds, so a true return with it
        /// false means the HVM setting was left as found.
        /// </summary>
        private bool ProcessCheckAutoShutdown(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, string HVMIP, int LPARNo, string MyIP, ref bool bChangeAutoShutdown)
        {
            string sDetailMsg;
            int iNum;
            object sData;
            VirtResult r;
            bool setRet;
            VirtResult sr;
            object sLastActData;
            VirtResult r1;
            object sSetData;

            try
            {
                // ERROR_RESPONSE is the status that every early failure return leaves behind;
                // within these methods it is replaced only by USER_CANCEL on the cancel paths.
                m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                // Guards every later mplst[lstIndex] access; for example, a list of 3 entries with
                // lstIndex 3 returns false here, before any log of the process name or any UI
                // update.
                if (mplst.Count <= lstIndex)
                {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Error, "" + VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                // Step1 : Get AutoShutdown
                sDetailMsg = "";
                // One-based position used only in the log: lstIndex 0 of a 5-entry list logs
                // seq=1/5.
                iNum = lstIndex + 1;
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iNum + "/" + mplst.Count + ") : HVM IP=" + HVMIP.ToString() + ", LPAR No=" + LPARNo.ToString() + ", My IP=" + MyIP.ToString());
                // Marks the entry as running (state 1, Processing) and stamps its start time; the
                // progress window is touched only when it exists and is not disposed.
                if (frmPD != null && !frmPD.IsDisposed)
                {
                    frmPD.SetDetaileMessage("start Check HVM AutoShutdown process");
                    mplst[lstIndex].iStateID = 1;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }
                // Cleared before any remote work, so every return before step 3 completes reports
                // that nothing was changed.
                bChangeAutoShutdown = false;
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "      \"" + mplst[lstIndex].strProcess + "\"-Step1 : Get HVM AutoShutdown setting : HVM IP=" + HVMIP.ToString() + ", My IP=" + MyIP.ToString());
                lock (syncHandlert)
                {
                    // The flag is reset before the request is issued so that a -1 or 2 left by an
                    // earlier request cannot be taken as this request's result; the polling loop
                    // below waits for it to leave 0.
                    m_iNowOpeProcFlg[7] = 0;
                }

                // The return code only says whether the request could be issued; the setting
                // itself comes back through ehGetHvmAutoShutdown and is read later from m_bValue
                // once the flag reaches 2.
                r = VMigraFnc.GetHvmAutoShutdown(HVMIP, MyIP, ehGetHvmAutoShutdown, out sData);
                // A failed issue ends the step at once, marking the entry Error (-1) with its end
                // time, without entering the wait loop.
                if (!(r == VirtResult.SUCCESS))
                {
                    frmPD.SetDetaileMessage("[Err] Get HVM AutoShutdown setting Error : ReturnCode=" + r.ToString());
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }

                setRet = true;
                // The loop has no time limit; it ends only when the flag shows a result or when
                // the progress window reports a discontinue request.
                while (setRet)
                {
                    // Pumping messages lets the progress window process input, including whatever
                    // sets IsDiscontinue, while this method keeps polling.
                    System.Windows.Forms.Application.DoEvents();
                      // コールバック用の変数ｍｉNowOpeProcFlgの値を参照
                    lock (syncHandlert)
                    {
                        // Reading slot 7 inside syncHandlert pairs with the locked resets; 0 and
                        // any other unexpected value fall to default, -1 is treated as failure and
                        // 2 as success.
                        switch (m_iNowOpeProcFlg[7])
                        {
                            // ハンドラが呼ばれるまで200msec待機
                            default:
                                Thread.Sleep(200);
                                break;
                            // ハンドラが呼ばれて処理が失敗した場合
                            case -1:
                                // ハンドラ内で、処理の失敗内容を取得
                                sDetailMsg = "Check the following:\r\n 1. Is the network between HVM and your computer connected?\r\n 2. Is the power switch of the HVM turned on?\r\n 3. Is the IP Address of your computer registered in the HVM?\r\n 4. Is the HVM setting changing?\r\n 5. Please execute it after a while because the task is busy.\r\n\r\n  detail:   Code=" + m_uiErrorCode.ToString() + ", Msg=" + m_ehErrorMsg.ToString();
                                // The checklist text goes to the user through SetMessage and into
                                // m_MigraStatus.Message, while SetDetaileMessage gets only the
                                // short code and message.
                                m_MigraStatus.Message = "Get HVM AutoShutdown setting process failed :" + sDetailMsg;

                                frmPD.SetDetaileMessage("[Err] Get HVM AutoShutdown setting : Code=" + m_uiErrorCode.ToString() + ", Msg=" + m_ehErrorMsg.ToString());
                                mplst[lstIndex].iStateID = -1;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = DateTime.Now;
                                frmPD.SetMigrationList(mplst);
                                frmPD.SetMessage(sDetailMsg);
                                setRet = false;
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                                return false;
                            // 処理が成功した場合
                            case 2:
                                // m_bValue holds the boolean answer of the request that just
                                // completed; it is read only after the flag reached 2, inside the
                                // same lock.
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "      \"" + mplst[lstIndex].strProcess + "\"-Step1 : result HVM Auto Shutdown=" + (m_bValue ? "Yes" : "No"));

                                // 起動系の場合
                                if (m_bValue)
                                {
                                    // AutoShutdownをOnにしたので1.5sec待機
                                    frmPD.SetDetaileMessage("Get HVM AutoShutdown setting success : HVM AutoShutdown is true");
                                    // A fixed 1500 ms pause comes before moving on to step 2.
                                    Thread.Sleep(1500);
                                }
                                else
                                {
                                    frmPD.SetDetaileMessage("Check HVM AutoShutdown process success : HVM AutoShutdown is false");
                                    // With auto shutdown already off there is nothing to change,
                                    // so the entry is marked Complete (2) and the method returns
                                    // true with bChangeAutoShutdown still false.
                                    mplst[lstIndex].iStateID = 2;
                                    mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
                                    return true;
                                }

                                // Leaves the loop; the cancel check below is skipped because
                                // setRet is now false.
                                setRet = false;
                                break;
                        }

                        // Cancel is checked only while still waiting, so a result that arrived in
                        // this pass wins over a discontinue request; on cancel the entry keeps its
                        // Processing state.
                        if (setRet && frmPD.IsDiscontinue)
                        {
                            m_MigraStatus.Status = VirtResult.USER_CANCEL;
                            VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                            return false;
                        }
                    }
                }


                // Step2 : Get Last Active LPAR
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "      \"" + mplst[lstIndex].strProcess + "\"-Step2 : Get Last Active LPAR : HVM IP=" + HVMIP.ToString() + ", LPAR No=" + LPARNo.ToString() + ", My IP=" + MyIP.ToString());
                lock (syncHandlert)
                {
                    // This reset is needed because slot 7 still holds the 2 from step 1.
                    m_iNowOpeProcFlg[7] = 0;
                }

                // Asks whether LPARNo is the last active LPAR; the answer comes back through
                // ehIsLastActLpar and is read from m_bValue.
                sr = VMigraFnc.isLastActLpar(HVMIP, LPARNo, MyIP, ehIsLastActLpar, out sLastActData);
                if (!(sr == VirtResult.SUCCESS))
                {
                    frmPD.SetDetaileMessage("[Err] Get Last Active LPAR Error : ReturnCode=" + sr.ToString());
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }

                setRet = true;
                while (setRet)
                {
                    System.Windows.Forms.Application.DoEvents();
                      // コールバック用の変数ｍｉNowOpeProcFlgの値を参照
                    lock (syncHandlert)
                    {
                        switch (m_iNowOpeProcFlg[7])
                        {
                            // ハンドラが呼ばれるまで200msec待機
                            default:
                                Thread.Sleep(200);
                                break;
                            // ハンドラが呼ばれて処理が失敗した場合
                            case -1:
                                // ハンドラ内で、処理の失敗内容を取得
                                sDetailMsg = "Check the following:\r\n 1. Is the network between HVM and your computer connected?\r\n 2. Is the power switch of the HVM turned on?\r\n 3. Is the IP Address of your computer registered in the HVM?\r\n 4. Is the HVM setting changing?\r\n 5. Please execute it after a while because the task is busy.\r\n\r\n  detail:   Code=" + m_uiErrorCode.ToString() + ", Msg=" + m_ehErrorMsg.ToString();
                                // The prefix names the step, so m_MigraStatus.Message tells which
                                // of the three requests failed.
                                m_MigraStatus.Message = "Get Last Active LPAR process failed :" + sDetailMsg;

                                frmPD.SetDetaileMessage("[Err] Get Last Active LPAR : Code=" + m_uiErrorCode.ToString() + ", Msg=" + m_ehErrorMsg.ToString());
                                mplst[lstIndex].iStateID = -1;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = DateTime.Now;
                                frmPD.SetMigrationList(mplst);
                                frmPD.SetMessage(sDetailMsg);
                                setRet = false;
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                                return false;
                            // 処理が成功した場合
                            case 2:
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "      \"" + mplst[lstIndex].strProcess + "\"-Step2 : result Is Last Activate LPAR=" + (m_bValue ? "Yes" : "No"));
                                // Only a yes here leads on to step 3, so the setting is changed
                                // only when both step 1 and step 2 answered yes.
                                if (m_bValue)
                                {
                                    frmPD.SetDetaileMessage("Get Last Active LPAR success : Source LPAR is Activate");
                                    Thread.Sleep(1500);
                                }
                                else
                                {
                                    // If the LPAR is not the last active one, the setting is left
                                    // on, the entry is marked Complete and the method returns true
                                    // without changing the HVM.
                                    frmPD.SetDetaileMessage("Get Last Active LPAR success : Source LPAR is not Activate");
                                    mplst[lstIndex].iStateID = 2;
                                    mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
                                    return true;
                                }

                                setRet = false;
                                break;
                        }

                        if (setRet && frmPD.IsDiscontinue)
                        {
                            m_MigraStatus.Status = VirtResult.USER_CANCEL;
                            VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                            return false;
                        }
                    }
                }

                // Step3 : OFF AutoShutdown
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "      \"" + mplst[lstIndex].strProcess + "\"-Step3 : Set HVM AutoShutdown setting : HVM IP=" + HVMIP.ToString() + ", My IP=" + MyIP.ToString() + ", HVM Auto Shutdown=No");
                lock (syncHandlert)
                {
                    // Reset again, because slot 7 holds the 2 from step 2 at this point.
                    m_iNowOpeProcFlg[7] = 0;
                }

                // Passing false turns auto shutdown off; this is the only call in the method that
                // changes HVM state.
                r1 = VMigraFnc.SetHvmAutoShutdown(HVMIP, MyIP, false, ehSetHvmAutoShutdown, out sSetData);
                if (!(r1 == VirtResult.SUCCESS))
                {
                    frmPD.SetDetaileMessage("[Err] Set HVM AutoShutdown setting Error : set=false : ReturnCode=" + r1.ToString());
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }

                setRet = true;
                while (setRet)
                {
                    System.Windows.Forms.Application.DoEvents();

                    // コールバック用の変数ｍｉNowOpeProcFlgの値を参照
                    lock (syncHandlert)
                    {
                        switch (m_iNowOpeProcFlg[7])
                        {
                            // ハンドラが呼ばれるまで200msec待機
                            default:
                                Thread.Sleep(200);
                                break;
                            // ハンドラが呼ばれて処理が失敗した場合
                            case -1:
                                // ハンドラ内で、処理の失敗内容を取得
                                sDetailMsg = "Check the following:\r\n 1. Is the network between HVM and your computer connected?\r\n 2. Is the power switch of the HVM turned on?\r\n 3. Is the IP Address of your computer registered in the HVM?\r\n 4. Is the HVM setting changing?\r\n 5. Please execute it after a while because the task is busy.\r\n\r\n  detail:   Code=" + m_uiErrorCode.ToString() + ", Msg=" + m_ehErrorMsg.ToString();
                                m_MigraStatus.Message = "Set HVM AutoShutdown setting process failed :" + sDetailMsg;

                                frmPD.SetDetaileMessage("[Err] Set HVM AutoShutdown setting : set=false : Code=" + m_uiErrorCode.ToString() + ", Msg=" + m_ehErrorMsg.ToString());
                                mplst[lstIndex].iStateID = -1;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = DateTime.Now;
                                frmPD.SetMigrationList(mplst);
                                frmPD.SetMessage(sDetailMsg);
                                setRet = false;
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                                return false;
                            // 処理が成功した場合
                            case 2:
                                // This success case is the single path that sets
                                // bChangeAutoShutdown to true.
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "      \"" + mplst[lstIndex].strProcess + "\"-Step3 : result OK");
                                frmPD.SetDetaileMessage("Set HVM AutoShutdown setting success : set=false");
                                    // 自動シャットダウンを変更したのでTrue
                                bChangeAutoShutdown = true;
                                setRet = false;
                                break;
                        }

                        // As in the earlier loops, cancel applies only while still waiting for the
                        // set result.
                        if (setRet && frmPD.IsDiscontinue)
                        {
                            m_MigraStatus.Status = VirtResult.USER_CANCEL;
                            VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                            return false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including one thrown by a UI call, ends here with false;
                // bChangeAutoShutdown keeps the value it had when the exception was thrown.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error,
                    VirtLog._FncLine() + "Check HVM AutoShutdown process failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);

                // List and window updates are skipped when the progress window is gone, but the
                // exception is still logged and false is returned.
                if (frmPD != null && !frmPD.IsDisposed)
                {
                    frmPD.SetDetaileMessage("[Err] Check HVM AutoShutdown process failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    // The restart advice is shown to the user and also stored in
                    // m_MigraStatus.Message, with a prefix naming this check.
                    string sMsgEx = "The unexpected error occurred while executing it." + "\r\n" + "Reboot the program and retry." + "\r\n" + "\r\n" + "  detail: " + ex.Message;
                    frmPD.SetMessage(sMsgEx);
                    m_MigraStatus.Message = "Check HVM AutoShutdown process failed :" + sMsgEx;
                }

                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;
            }

            // Reached only after step 3 succeeded, because the earlier true results return from
            // inside the loops.
            if (frmPD != null && !frmPD.IsDisposed)
            {
                frmPD.SetDetaileMessage("Check HVM AutoShutdown process success");
                mplst[lstIndex].iStateID = 2;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }
            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
            return true;
        }

        /// <summary>
        /// Turns HVM auto shutdown back on with a single set request, using the same
        /// issue-then-poll pattern as step 3 of ProcessCheckAutoShutdown. Returns true on success,
        /// and false on a bad index, a failed issue or handler result, a cancel, or an exception.
        /// It checks no flag of its own before setting the value.
        /// </summary>
        private bool ProcessReverseAutoShutdown(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, string HVMIP, string MyIP)
        {
            string sDetailMsg;
            int iNum, i;
            VirtResult r;
            bool setRet;
            object sData;

            try
            {
                // Default status for the early false returns, as in ProcessCheckAutoShutdown.
                m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                if (mplst.Count <= lstIndex)
                {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Error, "" + VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                sDetailMsg = "";
                iNum = lstIndex + 1;
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iNum + "/" + mplst.Count + ") : HVM IP=" + HVMIP.ToString() + ", My IP=" + MyIP.ToString() + ", HVM Auto Shutdown=Yes");
                if (frmPD != null && !frmPD.IsDisposed)
                {
                    frmPD.SetDetaileMessage("start Reverse HVM AutoShutdown process");
                    mplst[lstIndex].iStateID = 1;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }

                // i runs from 0 to 15 inclusive, so this is 16 passes of 100 ms, about 1.6 s, with
                // messages pumped after each sleep so the window stays responsive before the
                // request is sent.
                for (i = 0; i <= 15; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }

                lock (syncHandlert)
                {
                    // Must be cleared before SetHvmAutoShutdown so that a result left from an
                    // earlier request is not read as this one's.
                    m_iNowOpeProcFlg[7] = 0;
                }

                // true turns auto shutdown on; the outcome is reported through
                // ehSetHvmAutoShutdown and the slot 7 flag.
                r = VMigraFnc.SetHvmAutoShutdown(HVMIP, MyIP, true, ehSetHvmAutoShutdown, out sData);
                if (!(r == VirtResult.SUCCESS))
                {
                    frmPD.SetDetaileMessage("[Err] Set HVM AutoShutdown setting Error : set=true : ReturnCode=" + r.ToString());
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }

                setRet = true;
                while (setRet)
                {
                    System.Windows.Forms.Application.DoEvents();

                    // コールバック用の変数ｍｉNowOpeProcFlgの値を参照
                    lock (syncHandlert)
                    {
                        // Same flag meanings as in ProcessCheckAutoShutdown: -1 is failure, 2 is
                        // success, and anything else keeps waiting.
                        switch (m_iNowOpeProcFlg[7])
                        {
                            // ハンドラが呼ばれるまで200msec待機
                            default:
                                Thread.Sleep(200);
                                break;
                            // ハンドラが呼ばれて処理が失敗した場合
                            case -1:
                                // ハンドラ内で、処理の失敗内容を取得
                                sDetailMsg = "Check the following:\r\n 1. Is the network between HVM and your computer connected?\r\n 2. Is the power switch of the HVM turned on?\r\n 3. Is the IP Address of your computer registered in the HVM?\r\n 4. Is the HVM setting changing?\r\n 5. Please execute it after a while because the task is busy.\r\n\r\n  detail:   Code=" + m_uiErrorCode.ToString() + ", Msg=" + m_ehErrorMsg.ToString();
                                m_MigraStatus.Message = "Set HVM AutoShutdown(Reverse) setting process failed :" + sDetailMsg;

                                frmPD.SetDetaileMessage("[Err] Set HVM AutoShutdown setting : set=true : Code=" + m_uiErrorCode.ToString() + ", Msg=" + m_ehErrorMsg.ToString());
                                mplst[lstIndex].iStateID = -1;
                                mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                mplst[lstIndex].dtEndTime = DateTime.Now;
                                frmPD.SetMigrationList(mplst);
                                frmPD.SetMessage(sDetailMsg);
                                setRet = false;
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                                return false;
                            // 処理が成功した場合
                            case 2:
                                // No value is read on success; reaching 2 is enough, and the
                                // method falls through to mark the entry Complete.
                                frmPD.SetDetaileMessage("Set HVM AutoShutdown setting success : set=true");
                                setRet = false;
                                break;
                        }

                        // A cancel while waiting returns false with USER_CANCEL; nothing here
                        // undoes the request that was already sent.
                        if (setRet && frmPD.IsDiscontinue)
                        {
                            m_MigraStatus.Status = VirtResult.USER_CANCEL;
                            VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                            return false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged twice, once as an exception trace and once with its
                // message, source and stack, before the progress window, if still usable, gets the
                // error state and a restart message.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Reverse HVM AutoShutdown process failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);

                if (frmPD != null && !frmPD.IsDisposed)
                {
                    frmPD.SetDetaileMessage("[Err] Reverse HVM AutoShutdown process failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    string sMsgEx = "The unexpected error occurred while executing it." + "\r\n" + "Reboot the program and retry." + "\r\n" + "\r\n" + "  detail: " + ex.Message;
                    frmPD.SetMessage(sMsgEx);
                    m_MigraStatus.Message = "Reverse HVM AutoShutdown process failed :" + sMsgEx;
                }

                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;
            }

            // Only the success path reaches here, marking the entry Complete (2) with its end
            // time.
            if (frmPD != null && !frmPD.IsDisposed)
            {
                frmPD.SetDetaileMessage("Reverse HVM AutoShutdown process success");
                mplst[lstIndex].iStateID = 2;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }
            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
            return true;
        }
        #endregion
    }
}
