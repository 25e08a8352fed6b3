/*
 * Runs three steps of a migration sequence against an HVM chassis: shutdown, restart, and a check
 * of whether one LPAR needs recovery. Each step validates lstIndex, marks its mplst entry
 * Processing, waits for the operation while pumping UI messages, then marks the entry Complete or
 * Error, pushes the list to the progress dialog and returns true or false. Shutdown and restart
 * run their call on a background thread and poll captured locals. The recovery check dispatches
 * GetMngListHVM with a callback and polls state guarded by syncHandlert. Failures are reported
 * through m_MigraStatus, m_uiErrorCode and dialog messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.EasyLpar.Function;
using ZalroDex.Migration.Function;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        #region HVM筐体の制御メソッド
        /// <summary>
        /// HVM筐体停止を実行します。
        /// </summary>
        /// <param name="frmPD">プログレスダイアログのフォーム</param>
        /// <param name="mplst">プロセスリスト</param>
        /// <param name="lstIndex">mplstのうち今回の処理に対応するインデックス</param>
        /// <param name="HVMIP">HVM筐体のIPアドレス文字列</param>
        /// <returns>true:成功 / false:失敗（ユーザ中断または致命的なエラー）</returns>
        private bool ProcessHVMShutdown(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, string HVMIP)
        {
            // ErrMsg is declared outside the try so the catch block can build the user-facing text
            // in it; it is only ever shown through frmPD.SetMessage, never returned.
            String ErrMsg = "";

            // Exceptions raised on this thread, including ones from the dialog or list calls, end
            // in the catch below and return false; an exception on the worker thread never reaches
            // it, because the lambda turns it into an error Status.
            try
            {
                // lstIndex must be a valid index into mplst; checked before any list access. A
                // negative index is not rejected here and would throw in the catch block below.
                if (mplst.Count <= lstIndex) {
                    // An out-of-range index returns false without touching the dialog, the list
                    // entry or m_MigraStatus, so the caller gets a failure with no message set.
                    VirtLog.OpeTrace(LogLevel.Warning, "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                ErrMsg = "";
                // The log shows a one-based position, for example index 2 in a list of 5 is logged
                // as seq=3/5.
                int iDispIx = lstIndex + 1;
                // This log line reads strProcess from the entry, so the index check must come
                // first; a null HVMIP would throw on ToString here and go to the catch block.
                VirtLog.OpeTrace(LogLevel.Info, " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iDispIx.ToString() + "/" + mplst.Count.ToString() + ") : HVM IP=" + HVMIP.ToString());
                // The progress dialog is updated only while it exists and is not disposed; the
                // wait loop and result handling below use frmPD without this check.
                if ((frmPD != null) && (frmPD.IsDisposed == false)) {
                    frmPD.SetDetaileMessage("start HVM Shutdown process");
                    // The entry moves to Processing with a start time, and SetMigrationList
                    // receives the whole list, so the dialog is refreshed from every entry and not
                    // only this one.
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Processing;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }
                // iFlashIx runs from 0 through 15, so the delay loop body executes 16 times.
                int iFlashIx = 0;
                // Roughly 1.6 s of delay (16 passes of 100 ms) with message pumping, so the
                // Processing state is visible before the long-running call starts.
                while (iFlashIx <= 15 /*ちらつき防止処理*/){
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                    iFlashIx++;
                }

                // Status and TmpvErr start with success values because C# requires captured locals
                // to be definitely assigned before they are read after the loop; the lambda
                // overwrites Status before it clears bLoop.
                bool bLoop = true;
                VirtResult Status = VirtResult.SUCCESS;
                VirtEasyLparFunction VELFunc = new VirtEasyLparFunction();
                // StopReq is handed to HvmShutDown and also kept here, so the wait loop can raise
                // DoStop on that same object to ask the running shutdown to stop.
                VirtStopReq StopReq = new VirtStopReq();
                VirtErrInfo TmpvErr = VirtErrInfo.Success;

                //---- HVM筐体停止の実行（スレッド）
                Thread _thread = new Thread( () => {
                  try
                  {
                      // The flags on this VELFunc instance are cleared before the call; the wait
                      // loop never touches them and signals an abort only through StopReq.
                      VELFunc.DoStop = false;
                      VELFunc.isStopped = false;
                      // HvmShutDown reports its detailed error through the out parameter, which
                      // writes straight into the captured TmpvErr read later on the UI thread.
                      Status = VELFunc.HvmShutDown(HVMIP, out TmpvErr, StopReq);
                  }
                  catch (Exception ex)
                  {
                      // Any exception from HvmShutDown is logged and mapped to InternalError with
                      // ERROR_RESPONSE, so the UI thread handles it in the ordinary failure
                      // branch.
                      VirtLog.ExceptionTrace(ex, "");
                      TmpvErr = VirtErrInfo.InternalError;
                      Status = VirtResult.ERROR_RESPONSE;
                  }
                  finally
                  {
                      // Set in finally so the wait loop below ends whether HvmShutDown returns,
                      // fails or throws. bLoop, Status and TmpvErr are captured locals shared with
                      // this thread.
                      bLoop = false;
                  }
                });
                // Background thread, so a shutdown still running does not keep the process alive
                // after the application exits.
                _thread.IsBackground = true;
                // The thread name carries the target address after a fixed prefix, which
                // identifies this worker among other threads.
                _thread.Name = "ConfigCommon HVM Shutdown:" + HVMIP;
                _thread.Start();

                //---- HVM筐体停止の完了待ち
                while (bLoop) {
                    // DoEvents keeps the form and the dialog painting and lets a click on the
                    // dialog change frmPD.IsDiscontinue; the 1 ms sleep keeps the loop from
                    // spinning at full speed.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                    
                    // When the form closes, the step ends as cancelled while the shutdown thread
                    // may still be running.
                    if (VirtOpeStatus.FormClosed){
                        VirtLog.OpeTrace(LogLevel.Info, "Cancel by form Close");
                        // A closed form records USER_CANCEL, while the dialog abort below records
                        // ERROR_RESPONSE, so the two exits can be told apart afterwards; neither
                        // updates the list entry, which stays Processing.
                        m_MigraStatus.Status = VirtResult.USER_CANCEL;
                        return false;
                    }
                    
                    //----スレッドと並行して中断要求の監視
                    if (bLoop && frmPD.IsDiscontinue) {
                        //---- 中断
                        m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                        // DoStop is raised on the StopReq that HvmShutDown received, and the
                        // method returns at once without waiting for the thread, so the shutdown
                        // may still be finishing in the background.
                        if (StopReq.DoStop == false){
                            StopReq.DoStop = true;
                        }
                        // The abort path sets no message and leaves the list entry in Processing
                        // without an end time.
                        VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                        VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                        return false;
                    }
                }
                //
                if (Status == VirtResult.SUCCESS) {
                    // Success only updates the detail text here; the Complete state and end time
                    // are written after the try block, which only this branch reaches because
                    // every other path returns.
                    frmPD.SetDetaileMessage("HVM Shutdown success");
                }
                else {
                    // ErrMsg is built from the error info the worker left in TmpvErr and becomes
                    // both m_MigraStatus.Message and the dialog's main message;
                    // m_MigraStatus.Status is not changed on this path.
                    ErrMsg = TmpvErr.GetMsgWithEC();
                    m_MigraStatus.Message = "HVM Shutdown process failed :" + ErrMsg;
                    // The detail line shows the form-level m_uiErrorCode and m_ehErrorMsg, not
                    // TmpvErr, so it reflects whatever those fields last held.
                    frmPD.SetDetaileMessage("[Err] HVM Shutdown : Code=" + this.m_uiErrorCode.ToString() + ", Msg=" + this.m_ehErrorMsg.ToString());
                    // The entry is marked Error with an end time before the list goes back to the
                    // dialog, so the row is final before the message appears.
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    frmPD.SetMessage(ErrMsg);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the log twice, once through ExceptionTrace and once
                // as an operation trace with message, source and stack trace.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain");
                VirtLog.OpeTrace(LogLevel.Warning, "HVM Shutdown process failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                // In the exception path the list entry and dialog are updated only if the dialog
                // is still usable; the log entries and the false return happen regardless.
                if ((frmPD != null) && (frmPD.IsDisposed == false)) {
                    frmPD.SetDetaileMessage("[Err] HVM Shutdown process failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    // The user-facing text carries only ex.Message; the stack trace goes only to
                    // the detail line and the log.
                    ErrMsg = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                    frmPD.SetMessage(ErrMsg);
                    m_MigraStatus.Message = "HVM Shutdown process failed :" + ErrMsg;
                }
                VirtLog.OpeTrace(LogLevel.Info, "return false");
                return false;
            }
            //
            if ((frmPD != null) && (frmPD.IsDisposed == false)) {
                // Reached only when Status was SUCCESS; without a live dialog the entry is left
                // unchanged, yet true is still returned.
                frmPD.SetDetaileMessage("HVM Shutdown process success");
                mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }

            VirtLog.OpeTrace(LogLevel.Info, "return true");
            return true;
        }

        /// <summary>
        /// HVM筐体再起動を実行します。
        /// </summary>
        /// <param name="frmPD">プログレスダイアログのフォーム</param>
        /// <param name="mplst">プロセスリスト</param>
        /// <param name="lstIndex">mplstのうち今回の処理に対応するインデックス</param>
        /// <param name="HVMIP">HVM筐体のIPアドレス文字列</param>
        /// <returns>true:成功 / false:失敗（ユーザ中断または致命的なエラー）</returns>
        private bool ProcessHVMReboot(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, string HVMIP)
        {
            // Follows ProcessHVMShutdown step for step, differing only in calling HvmRestart and
            // in the texts it logs and shows.
            String ErrMsg = "";

            try
            {
                // Same index check as the shutdown; the list is read only after it passes.
                if (mplst.Count <= lstIndex) {
                    VirtLog.OpeTrace(LogLevel.Warning, "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                ErrMsg = "";
                int iDispIx = lstIndex + 1;
                // A null HVMIP throws on ToString here and sends control to the catch block.
                VirtLog.OpeTrace(LogLevel.Info, " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iDispIx.ToString() + "/" + mplst.Count.ToString() + ") : HVM IP=" + HVMIP.ToString());
                // Without a live dialog the entry keeps its earlier state and start time, but the
                // restart still runs.
                if ((frmPD != null) && (frmPD.IsDisposed == false)) {
                    frmPD.SetDetaileMessage("start HVM Reboot process");
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Processing;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }
                int iFlashIx = 0;
                // Same delay of about 1.6 s before the reboot starts, so the Processing state is
                // visible first.
                while (iFlashIx <= 15 /*ちらつき防止処理*/){
                    // Same 16 passes of 100 ms with message pumping as in the shutdown step.
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                    iFlashIx++;
                }

                // bLoop, Status and TmpvErr are shared with the restart thread; Status is always
                // reassigned before bLoop turns false, either from HvmRestart or in the lambda's
                // catch.
                bool bLoop = true;
                VirtResult Status = VirtResult.SUCCESS;
                VirtEasyLparFunction VELFunc = new VirtEasyLparFunction();
                VirtStopReq StopReq = new VirtStopReq();
                VirtErrInfo TmpvErr = VirtErrInfo.Success;

                //---- HVM筐体再起動の実行（スレッド）
                Thread _thread = new Thread(() => {
                    try
                    {
                      VELFunc.DoStop = false;
                      VELFunc.isStopped = false;
                      // HvmRestart receives the same StopReq that the wait loop may flag, which is
                      // how a running restart learns of an abort.
                      Status = VELFunc.HvmRestart(HVMIP, out TmpvErr, StopReq);
                    }catch (Exception ex)
                    {
                      // A thrown exception becomes InternalError with ERROR_RESPONSE, so the UI
                      // thread reports it through the failure branch below.
                      VirtLog.ExceptionTrace(ex, "");
                      TmpvErr = VirtErrInfo.InternalError;
                      Status = VirtResult.ERROR_RESPONSE;
                    }
                    finally
                    {
                        bLoop = false;
                    }
                });
                // As in the shutdown step, the worker is a background thread whose name carries
                // the target address.
                _thread.IsBackground = true;
                _thread.Name = "ConfigCommon HVM Reboot:" + HVMIP;
                _thread.Start();

                //---- HVM筐体再起動の完了待ち
                while (bLoop) {
                    // Messages are pumped about every millisecond so the dialog can paint and
                    // register an abort while the restart runs.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1);

                    // A closed form ends the step as cancelled while the reboot thread may still
                    // be running.
                    if (VirtOpeStatus.FormClosed){
                        VirtLog.OpeTrace(LogLevel.Info, "Cancel by form Close");
                        // USER_CANCEL marks a form close, in contrast to the ERROR_RESPONSE
                        // recorded for a dialog abort.
                        m_MigraStatus.Status = VirtResult.USER_CANCEL;
                        return false;
                    }
                    
                    //----スレッドと並行して中断要求の監視
                    if (bLoop && frmPD.IsDiscontinue) {
                        //---- 中断
                        m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                        // DoStop is raised once and the method returns immediately, leaving the
                        // restart thread to notice the request itself.
                        if (StopReq.DoStop == false){
                            StopReq.DoStop = true;
                        }
                        // On abort no message is written and the entry stays in Processing.
                        VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                        VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                        return false;
                    }
                }
                //
                if (Status == VirtResult.SUCCESS) {
                    // Success leaves the Complete update to the code after the try block.
                    frmPD.SetDetaileMessage("HVM Reboot success");
                }
                else {
                    // ErrMsg from TmpvErr feeds m_MigraStatus.Message and the main dialog message,
                    // while the detail line shows the form's m_uiErrorCode and m_ehErrorMsg
                    // instead.
                    ErrMsg = TmpvErr.GetMsgWithEC();
                    m_MigraStatus.Message = "HVM Reboot process failed :" + ErrMsg;
                    frmPD.SetDetaileMessage("[Err] HVM Reboot : Code=" + this.m_uiErrorCode.ToString() + ", Msg=" + this.m_ehErrorMsg.ToString());
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    frmPD.SetMessage(ErrMsg);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions on the UI thread end here and always return false; the restart
                // thread, if started, is not stopped.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain");
                VirtLog.OpeTrace(LogLevel.Warning, "HVM Reboot process failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                if ((frmPD != null) && (frmPD.IsDisposed == false)) {
                    frmPD.SetDetaileMessage("[Err] HVM Reboot process failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    // m_MigraStatus.Message is set only when the dialog is still usable; otherwise
                    // only the log records the failure.
                    ErrMsg = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                    frmPD.SetMessage(ErrMsg);
                    m_MigraStatus.Message = "HVM Reboot process failed :" + ErrMsg;
                }
                VirtLog.OpeTrace(LogLevel.Info, "return false");
                return false;
            }
            //
            if ((frmPD != null) && (frmPD.IsDisposed == false)) {
                // Only the success path reaches this point.
                frmPD.SetDetaileMessage("HVM Reboot process success");
                mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }
            VirtLog.OpeTrace(LogLevel.Info, "return true");
            return true;
        }

        /// <summary>
        /// リカバリ要否確認を実行します。
        /// </summary>
        /// <param name="frmPD">プログレスダイアログのフォーム</param>
        /// <param name="mplst">プロセスリスト</param>
        /// <param name="lstIndex">mplstのうち今回の処理に対応するインデックス</param>
        /// <param name="HVMIP">HVM筐体のIPアドレス文字列</param>
        /// <param name="LPARNo">リカバリ要否確認の対象LPAR No</param>
        /// <param name="bNeededRecovery">リカバリ要否判定結果設定用参照</param>
        /// <returns>true:成功 / false:失敗（ユーザ中断または致命的なエラー）</returns>
        private bool ProcessCheckRecoveryLPAR(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, string HVMIP, int LPARNo, ref bool bNeededRecovery)
        {
            // ErrMsg is filled by GetErrorDetaile or by the catch block and shown through
            // frmPD.SetMessage.
            String ErrMsg = "";

            try
            {
                // This step logs through VirtLog.Trace with LogType.MigChk and the function-line
                // prefix; returning here leaves bNeededRecovery as the caller passed it.
                if (mplst.Count <= lstIndex) {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                // bComp keeps the polling loop running until the callback result has been handled.
                bool bComp;
                ErrMsg = "";
                int iDispIx = lstIndex + 1;
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iDispIx.ToString() + "/" + mplst.Count.ToString() + ") : HVM IP=" + HVMIP.ToString() + ", LPAR No=" + LPARNo.ToString());
                // Unlike the HVM shutdown and reboot steps, this step updates frmPD without
                // checking for null or disposal, so the dialog must be open when it is called.
                frmPD.SetDetaileMessage("start Check Recovery LPAR process");
                mplst[lstIndex].iStateID = (int)MigraProcessState.Processing;
                mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                mplst[lstIndex].dtStartTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
                //
                bNeededRecovery = false;
                //---- MMS筐体情報取得の実行
                MmsManegedInfo MMSinfo = new MmsManegedInfo();
                // ProcFlag at Unexecute means no callback yet; the callback moves it to Complete
                // on ErrorCode 0 and to Error otherwise. uiErrCode starts at 0.
                MigraProcessState ProcFlag = MigraProcessState.Unexecute;
                uint uiErrCode = 0;
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "call GetMngListHVM() : HVM IP=" + HVMIP);
                object _DispatchInfo;
                // GetMngListHVM returns a dispatch status at once and later calls the handler with
                // a result code and the management info; the handler takes syncHandlert so its
                // writes cannot interleave with the polling loop's reads.
                uint iRet = this.VMigraFnc.GetMngListHVM(HVMIP, new GetMigrationLparListHandler((ErrorCode, info) =>
                {
                    lock (syncHandlert)
                    {
                        // Both branches store the code and the info, and only ProcFlag differs, so
                        // the Error branch can still show any message the info carries.
                        if (ErrorCode == 0)
                        {// 成功（ 0 ）
                            uiErrCode = ErrorCode;
                            MMSinfo = info;
                            ProcFlag = MigraProcessState.Complete;
                        }
                        else
                        {// その他エラー（0以外）
                            uiErrCode = ErrorCode;
                            MMSinfo = info;
                            ProcFlag = MigraProcessState.Error;
                        }
                    }
                }), out _DispatchInfo);

                // A non-zero return means the request was not dispatched; the callback is then not
                // awaited and the step fails at once with that code.
                if (iRet != 0) {
                    // iRet is logged as signed and unsigned, for example 3 prints as 3(3) and
                    // 4294967295 prints as -1(4294967295).
                    VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + "failed GetMngListHVM() : HVM IP=" + HVMIP + " : ErrorCode=" + ((int)iRet).ToString() + "(" + iRet.ToString() + ")");
                    // The dispatch code goes to m_uiErrorCode; unlike the callback error path,
                    // this path sets neither ErrMsg nor the main dialog message.
                    this.m_uiErrorCode = iRet;
                    frmPD.SetDetaileMessage("[Err] Check Recovery LPAR process failed : GetMngListHVM() return error : ErrorCode=" + ((int)iRet).ToString() + "(" + iRet.ToString() + ")");
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }
                //
                bComp = true;
                // Each pass pumps messages outside the lock so the dialog stays responsive, then
                // reads the callback state inside it.
                while (bComp){
                    System.Windows.Forms.Application.DoEvents();

                    //---- MMS筐体情報取得の完了待ち
                    lock (syncHandlert)
                    {
                        // ProcFlag, uiErrCode and MMSinfo are written by the GetMngListHVM
                        // callback under syncHandlert, so they are read here under the same lock;
                        // the loop keeps polling until the callback moves ProcFlag off Unexecute.
                        MigraProcessState thisProc = ProcFlag;
                        switch (thisProc)
                        {
                            case MigraProcessState.Error:
                                {
                                    //---- 失敗
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + "failed GetMngListHVM() : HVM IP=" + HVMIP + " : ErrorCode=" + uiErrCode.ToString() + ", Msg=" + ((MMSinfo != null) && (MMSinfo.Message != null) ? MMSinfo.Message.ToString() : ""));
                                    //
                                    string ParamMsg;
                                    // A null info or an empty Message passes an empty string to
                                    // GetErrorDetaile.
                                    if ((MMSinfo != null) && (!String.IsNullOrEmpty(MMSinfo.Message))) {
                                        ParamMsg = MMSinfo.Message;
                                    }
                                    else {
                                        ParamMsg = "";
                                    }
                                    // GetErrorDetaile receives ErrMsg by ref, and what it leaves
                                    // there becomes the main dialog message below; the callback's
                                    // code also goes to m_uiErrorCode.
                                    GetErrorDetaile(uiErrCode, ParamMsg, ref ErrMsg);
                                    this.m_uiErrorCode = uiErrCode;
                                    frmPD.SetDetaileMessage("[Err] Check Recovery LPAR process failed : ErrorCode=" + uiErrCode.ToString() + ", Msg=" + ((MMSinfo != null) && (MMSinfo.Message != null) ? MMSinfo.Message.ToString() : ""));
                                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                                    mplst[lstIndex].dtEndTime = DateTime.Now;
                                    frmPD.SetMigrationList(mplst);
                                    frmPD.SetMessage(ErrMsg);
                                    bComp = false;
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                                    return false;
                                }
                            case MigraProcessState.Complete:
                                {
                                    //---- 完了
                                    MmsManegedLpInfo _LparInfo = MMSinfo.SearchLparInfo(HVMIP, LPARNo);
                                    if (_LparInfo != null)
                                    {
                                        //---- 対象LPAR 発見
                                        if (_LparInfo.NeedRecovery == true)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Info, "success Check Recovery LPAR : Target LPAR needed recovery");
                                            frmPD.SetDetaileMessage("Check Recovery LPAR process sucsess : Target LPAR needed recovery");
                                            mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                                            mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                                            mplst[lstIndex].dtEndTime = DateTime.Now;
                                            frmPD.SetMigrationList(mplst);

                                            //---- リカバリ必要フラグをON
                                            bNeededRecovery = true;
                                        }
                                        else
                                        {
                                            // A found LPAR that does not need recovery is logged
                                            // as a warning but still ends the step as Complete,
                                            // leaving bNeededRecovery false.
                                            VirtLog.OpeTrace(LogLevel.Warning, "caution Target LPAR not needed recovery !");
                                            frmPD.SetDetaileMessage("Check Recovery LPAR process sucsess : Target LPAR not needed recovery !");
                                            mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                                            mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                                            mplst[lstIndex].dtEndTime = DateTime.Now;
                                            frmPD.SetMigrationList(mplst);
                                        }
                                    }
                                    else
                                    {//---- 対象LPAR 発見できない
                                        VirtLog.OpeTrace(LogLevel.Warning, "caution Target LPAR not found (ls) : undefined LPAR");
                                        frmPD.SetDetaileMessage("Check Recovery LPAR process sucsess : Target LPAR not found !");
                                        mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                                        mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                                        mplst[lstIndex].dtEndTime = DateTime.Now;
                                        frmPD.SetMigrationList(mplst);

                                        // An LPAR that the management list does not contain is
                                        // treated as needing recovery, the same as one flagged
                                        // NeedRecovery; the step still ends as Complete.
                                        bNeededRecovery = true;
                                    }
                                    //
                                    bComp = false;
                                    // Breaking out with bComp false skips the abort check below,
                                    // ends the loop and reaches the final return true.
                                    break;
                                }
                            default:
                                {
                                    // Still Unexecute, so back off 200 ms before the next poll.
                                    // The lock is held during this sleep, so a callback arriving
                                    // now waits up to 200 ms before it can record its result.
                                    System.Threading.Thread.Sleep(200);
                                    break;
                                }
                        }   //---- end of switch

                        //---- ユーザ中断
                        if (bComp && frmPD.IsDiscontinue) {
                            //---- 中断
                            m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                            // The abort check runs only while the result is still pending; it
                            // returns false with bNeededRecovery false and the entry still
                            // Processing, and the dispatched request is not cancelled.
                            VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here, with bNeededRecovery already false if the reset had
                // run; m_MigraStatus.Message is not set on this path.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + "Check Recovery LPAR process failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                // Fixed error code recorded for any exception thrown while checking recovery, so
                // the caller has a non-zero m_uiErrorCode even without a code from GetMngListHVM.
                this.m_uiErrorCode = 0x9000020F;
                //
                if ((frmPD != null) && (frmPD.IsDisposed == false)) {
                    frmPD.SetDetaileMessage("[Err] Check Recovery LPAR process failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    ErrMsg = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                    frmPD.SetMessage(ErrMsg);
                }
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;
            }

            // True means only that the check finished; whether recovery is needed is reported
            // solely through bNeededRecovery.
            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
            return true;
        }
        #endregion
    }
}
