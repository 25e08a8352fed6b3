/*
 * Each method runs one step of a migration sequence shown on a progress form, or a query that the
 * sequence needs, and reports the outcome as a bool. The step methods take the progress form and
 * the list of step rows by ref, plus an index into that list. They reject an index past the end of
 * the list and write a state onto the row at that index: 1 while processing, 2 for complete or
 * skipped, -1 for error. They then hand the list back to the form. Asynchronous library calls are
 * started with a callback that sets local variables, and the UI thread polls those variables in a
 * loop that pumps Windows messages with Application.DoEvents and sleeps between checks.
 */
namespace ZalroDex.Migration.UserForm
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using ZalroDex.Adapter.OS;
    using ZalroDex.Common;
    using ZalroDex.Viewer.Common;
    using ZalroDex.Viewer.Function;
    using ZalroDex.Migration.Common;
    using ZalroDex.Migration.Function;
    public partial class FormMigrationMain : Form
    {
        /// <summary>
        /// Compares the source HVM's current VRAM transfer setting with the wanted one and changes
        /// it on the source only when they differ and the facility is enabled. It returns true on a
        /// change, a skip or a facility-disabled pass, and false on error, cancel or exception.
        /// </summary>
        private bool ProcessSetVramSetting(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, ref MigraListPara mlp)
        {
            bool srcVramTransfer, destVramTransfer;
            string strBeforeStatus;
            int iListIdx;
            try {
                // Preset so every early return leaves an error status; the only other value set
                // here is USER_CANCEL on abort.
                m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;

                // The index must address an existing row, e.g. Count=3 allows lstIndex 0 to 2, and
                // lstIndex=3 returns false before anything is logged or shown.
                if (mplst.Count <= lstIndex) {
                    VirtLog.OpeTrace(LogLevel.Error, "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count + " <= ListIndex=" + lstIndex);
                    return false;
                }

                // Captured by the callback below, which fills it with the error text that the
                // library reports.
                string strErrMsg = "";

                // ------------------------------
                // Source
                // ------------------------------

                // VRAM Transfer ... enable / disable
                srcVramTransfer = ( mlp.cldSrc.MigraStatusDetail.isEnabled ) 
                    ? mlp.cldSrc.MigraStatusDetail.LparMigSta.VramTransferEnable : true; // Hvm==enable ...디폴트
                // The wanted setting comes from the migration parameters, not from the HVM.
                destVramTransfer = mlp.VramTransferEnable;

                strBeforeStatus = "";
                if (srcVramTransfer) strBeforeStatus = "Enable";
                else strBeforeStatus = "Disable";

                // One-based position used only in the log, e.g. lstIndex=0 in a list of 5 logs
                // "seq=1/5".
                iListIdx = lstIndex + 1;
                VirtLog.OpeTrace(LogLevel.Info,
                                          " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + iListIdx + "/" + mplst.Count + ") " 
                                        + ": [Source] HVM IP=" + mlp.chdSrc.HvmIP.ToString() + ", Setting=" + strBeforeStatus.ToString()
                                        + " : Setting VRAM Transfer=" + mlp.VramTransferEnable.ToString());

                // The row is marked processing and given a start time only when the form is still
                // usable; otherwise only the log records the start.
                if (frmPD != null && !frmPD.IsDisposed) {
                    frmPD.SetDetaileMessage("start Set VRAM Transfer process");
                    mplst[lstIndex].iStateID = 1;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst); // Display Data Update
                }

                // HVM Refresh Retry Count
                int iHvmRefreshRetryCnt = (int)VirtInitialValue.GetIntInitialValue("HVM Refresh Retry Count", 4);

                // Equal settings need no change, so the row is marked skipped with equal start and
                // end times and the method returns true without contacting the HVM.
                if( srcVramTransfer == destVramTransfer ) {
                    if (frmPD != null && !frmPD.IsDisposed) {
                        frmPD.SetDetaileMessage("skip");
                        mplst[lstIndex].iStateID = 2;
                        mplst[lstIndex].strState = "skip";
                        mplst[lstIndex].dtStartTime = DateTime.Now;
                        mplst[lstIndex].dtEndTime = mplst[lstIndex].dtStartTime;
                        frmPD.SetMigrationList(mplst);
                    }
                    VirtLog.OpeTrace(LogLevel.Info, "Skip - Set VRAM Transfer process : Setting={0} == Hvm={1} or Hvm(Source & Destination)=-1", destVramTransfer, strBeforeStatus);
                    VirtLog.OpeTrace(LogLevel.Info, "return true - skip");
                    return true;
                }

                // The equal case has already returned, so the first condition always holds here
                // and the branch really turns on whether the VRAM_TR_SETTING facility is enabled
                // on the source; when it is not, the else branch logs a skip and control falls
                // through to the Complete update at the end.
                if( ( srcVramTransfer != destVramTransfer ) && mlp.cldSrc.isMigFacEnable(MigrationFacilityName.VRAM_TR_SETTING) ) {

                    if (frmPD != null && !frmPD.IsDisposed) {
                        frmPD.SetDetaileMessage("Changing - [Source] " + mlp.chdSrc.HvmID + " => Setting=" + destVramTransfer.ToString());
                    }

                    VirtResult Result = VirtResult.SUCCESS;
                    bool bLoop = true;
                    object objAsyncHandler;
                    // Starts the change asynchronously and returns at once with a start status;
                    // the callback later writes Result and strErrMsg. Its finally clears bLoop
                    // even if the assignments throw, so the wait loop below always ends once the
                    // callback runs. The handle returned through objAsyncHandler lets a cancel
                    // terminate the operation.
                    VirtResult vrt1 = VMigraFnc.SetMigHbaVramTransferEnable(mlp.chdSrc.HvmIP, VirtLib.GetHvmShSrcIp(), destVramTransfer,
                                                        (VirtResult Status, string ErrMsg) => {
                                                            try {
                                                                Result = Status;
                                                                strErrMsg = ErrMsg;
                                                            } catch (Exception expt) {
                                                                VirtLog.ExceptionTrace(expt, "SetMigHbaVramTransferEnable() : delegate");
                                                                Result = VirtResult.ERROR_RESPONSE;
                                                            } finally {
                                                                // after
                                                                bLoop = false;
                                                            }
                                                        }, out objAsyncHandler);

                    // An error here means the operation never started, so no callback will arrive
                    // and the method fails at once instead of waiting.
                    if (vrt1.isError()) {
                        string strErrInfo1 =  "Error Return : SetMigHbaVramTransferEnable() - Source \r\n VirtResult : " + vrt1.ToString() ;
                        // The same error code is used for this immediate failure and for a failure
                        // reported through the callback.
                        VirtErrInfo VErrInfo1 = new VirtErrInfo(1694498839UL, eErrLevel.err, strErrInfo1);
                        VirtLog.OpeTrace(LogLevel.Error, "Set VRAM Transfer Setting Process - Source : " + VErrInfo1.GetMsgWithEC());

                        frmPD.SetDetaileMessage("[Err] SetMigHbaVramTransferEnable() Error - Source : ReturnCode=" + vrt1.ToString());
                        mplst[lstIndex].iStateID = -1;
                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                        mplst[lstIndex].dtEndTime = DateTime.Now;
                        frmPD.SetMigrationList(mplst);
                        frmPD.SetMessage(VErrInfo1.GetMsgWithEC_LF());

                        VirtLog.OpeTrace(LogLevel.Info, "return false");
                        return false;
                    }

                    // Polls every 50 ms; DoEvents keeps the form responsive so its cancel request
                    // can be seen. bLoop is checked again after the sleep so that a callback that
                    // finished during the sleep is not treated as a cancel.
                    while (bLoop) {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                        if (bLoop) {
                            // A cancel from the progress form or a closed main form stops the
                            // wait, records USER_CANCEL and terminates the pending operation
                            // before returning false.
                            if ((frmPD != null && frmPD.IsDiscontinue) || VirtOpeStatus.FormClosed) {
                                m_MigraStatus.Status = VirtResult.USER_CANCEL;
                                VViewFnc.TerminateProcess(objAsyncHandler);
                                VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                                VirtLog.OpeTrace(LogLevel.Info, "return false");
                                return false;
                            }
                        }                        
                    }

                    // Result starts as SUCCESS and is overwritten by the callback, so any status
                    // other than SUCCESS reported by the library fails the step.
                    if (Result == VirtResult.SUCCESS) {
                        VirtLog.OpeTrace(LogLevel.Info, "Success Set VRAM Transfer - Source : Setting Old={0} -> New={1}", strBeforeStatus, destVramTransfer);
                    } else {
                        string strErr1 = "Result : " + Result.ToString() + "\r\n Err Message : " + strErrMsg;
                        VirtErrInfo VErrInfo1 = new VirtErrInfo(1694498839UL, eErrLevel.err, strErr1);
                        VirtLog.OpeTrace(LogLevel.Error, "Set VRAM Transfer Process - Source: " + VErrInfo1.GetMsgWithEC());
                        frmPD.SetDetaileMessage("[Err] Set VRAM Transfer Error - Source : Code=" + Result.ToString() + ", Msg=" + strErrMsg);
                        mplst[lstIndex].iStateID = -1;
                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                        mplst[lstIndex].dtEndTime = DateTime.Now;
                        frmPD.SetMigrationList(mplst);
                        frmPD.SetMessage(VErrInfo1.GetMsgWithEC_LF());
                        bLoop = false;                       

                        VirtLog.OpeTrace(LogLevel.Info, "return false");
                        return false;
                    }
                } else {
                    // Reached only when the settings differ but the facility is disabled; no
                    // change is made, yet the row ends up marked Complete below.
                    VirtLog.OpeTrace(LogLevel.Info, "Skip - Set VRAM Transfer process - Source : VRAM Transfer={0} == Hvm={1} (or HVM == -1)", destVramTransfer, strBeforeStatus);
                }

            } catch (Exception expt) {
                // Any exception in the step is logged with its stack trace, marks the row as an
                // error when the form is usable, and shows a generic message that carries the
                // exception text.
                VirtLog.ExceptionTrace(expt, "FormMigrationMain::ProcessSetVramSetting()");
                VirtLog.OpeTrace(LogLevel.Error, "Set VRAM Transfer failed : Exception Occurred ! : Msg="
                                         + expt.Message + ", Source=" + expt.Source + ", StackTrace=" + expt.StackTrace);

                // Display Data Update
                if (frmPD != null && !frmPD.IsDisposed) {
                    frmPD.SetDetaileMessage("[Err] Set VRAM Transfer failed : Exception Occurred ! : Msg=" + expt.Message + ", StackTrace=" + expt.StackTrace);
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    string strmsg1 = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n\r\n  detail: " + expt.Message;
                    frmPD.SetMessage(strmsg1);
                }
                VirtLog.OpeTrace(LogLevel.Info, "return false");
                return false;
            }

            // Display Data Update
            if (frmPD != null && !frmPD.IsDisposed) {
                frmPD.SetDetaileMessage("Set VRAM Transfer success");
                mplst[lstIndex].iStateID = 2;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }

            VirtLog.OpeTrace(LogLevel.Info, "return true");
            return true;

        }

        /// <summary>
        /// Run after a step fails: it marks every row from lstIndex to the end that is still in
        /// state 0 as skipped, leaving rows already processing, done or in error as they are. For
        /// example, with Count=5, lstIndex=2 and rows 2 to 4 at -1, 0 and 0, rows 3 and 4 become
        /// "skip". It needs a usable form and returns false without changing rows if the form is
        /// null or disposed.
        /// </summary>
        public bool ProcessPostProcessingForError(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex)
        {
            try {

                if (mplst.Count <= lstIndex) {
                    VirtLog.OpeTrace(LogLevel.Warning, "ProcessPostProcessingForError() return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count + " <= ListIndex=" + lstIndex);
                    return false;
                }

                if (frmPD == null) {
                    VirtLog.OpeTrace(LogLevel.Warning, "ProcessPostProcessingForError() return false : frmPD is null");
                    return false;
                }
                if (frmPD.IsDisposed) {
                    VirtLog.OpeTrace(LogLevel.Warning, "ProcessPostProcessingForError() return false : frmPD is Dispose");
                    return false;
                }

                VirtLog.OpeTrace(LogLevel.Info, "Call ProcessPostProcessingForError() : MigraProgressList.Count={0}, Index={1}", mplst.Count, lstIndex);

                // Mark the remaining unprocessed steps as skipped
                // Display Data Update
                for (int ii = lstIndex; ii < mplst.Count; ii++) {
                    // Only rows still at 0 are touched; none of the methods here set 0, so it
                    // marks steps that have not started yet.
                    if (mplst[ii].iStateID == 0) {
                        mplst[ii].iStateID = 2;
                        mplst[ii].strState = "skip";
                        mplst[ii].dtStartTime = DateTime.Now;
                        mplst[ii].dtEndTime = mplst[ii].dtStartTime;
                        // The view is refreshed once per skipped row rather than once after the
                        // loop.
                        frmPD.ReflecProgressView(mplst);
                        int iListIdx2 = ii + 1;
                        VirtLog.OpeTrace(LogLevel.Info, " skip-\"" + mplst[ii].strProcess + "\" (seq=" + iListIdx2 + "/" + mplst.Count + ")");
                    }
                }

            } catch (Exception expt) {
                // Rows already marked before the exception stay marked; the method only reports
                // false.
                VirtLog.ExceptionTrace(expt, "FormMigrationMain::ProcessExportHVMInfo()");
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;
            }
            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
            return true;
        }

        /// <summary>
        /// Marks a single step as skipped after a short pause with messages pumped, then returns
        /// true. It also returns true when an exception occurs, after still marking the row as
        /// skipped.
        /// </summary>
        private bool ProcessSkip(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex)
        {
            try
            {
                if (mplst.Count <= lstIndex) {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count + " <= ListIndex=" + lstIndex);
                    return false;
                }

                int iListIdx = lstIndex + 1;
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + " skip-\"" + mplst[lstIndex].strProcess + "\" (seq=" + iListIdx + "/" + mplst.Count + ")");
                // Runs six passes of 100 ms (ii = 0 to 5 inclusive), so the pause lasts about 0.6
                // s while the form keeps repainting.
                for( int ii=0; ii<=5; ii++ ) {
                    System.Threading.Thread.Sleep(100); // 0.1 sec
                    Application.DoEvents();
                }

                // Display Data Update
                if (frmPD != null && !frmPD.IsDisposed) {
                    frmPD.SetDetaileMessage("skip");
                    mplst[lstIndex].iStateID = 2;
                    mplst[lstIndex].strState = "skip";
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    mplst[lstIndex].dtEndTime = mplst[lstIndex].dtStartTime;
                    frmPD.SetMigrationList(mplst);
                }

            }
            catch (Exception expt)
            {
                VirtLog.ExceptionTrace(expt, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Skip process failed : Exception Occurred ! : Msg=" 
                                            + expt.Message + ", Source=" + expt.Source + ", StackTrace=" + expt.StackTrace);

                // Display Data Update
                frmPD.SetDetaileMessage("[Err] Skip Process Error : Exception Occurred : Message=" + expt.Message + ", StackTrace=" + expt.StackTrace);
                // The catch does not set a new start time, so the end time copies whatever start
                // time the row already held.
                mplst[lstIndex].iStateID = 2;
                mplst[lstIndex].strState = "skip";
                mplst[lstIndex].dtEndTime = mplst[lstIndex].dtStartTime;
                frmPD.SetMigrationList(mplst);

                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
                return true;
            }

            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
            return true;
        }

        // Dummy Operation
        private bool ProcessDummy(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, int timeout)
        {
            // Marks the row as processing, waits about timeout seconds while pumping messages,
            // then marks it Complete; it returns false only on a bad index or an exception.
            try
            {
                // Unlike the other steps, a bad index returns false with nothing logged.
                if (mplst.Count <= lstIndex) {
                    return false;
                }

                // Display Data Update
                if (frmPD != null && !frmPD.IsDisposed) {
                    mplst[lstIndex].iStateID = 1;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }

                // The loop leaves once more than timeout seconds have passed, checked every 100
                // ms, e.g. timeout=3 ends after just over 3 s; zero or a negative value ends after
                // at most one pass.
                DateTime StartTime = DateTime.Now;
                while (true) {
                    TimeSpan Span = DateTime.Now - StartTime;
                    if (Span.TotalSeconds > timeout) {
                        break;
                    }
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);	// 0.1[sec] wait - ビジーを防ぐ
                }

            }
            catch(Exception expt)
            {
                VirtLog.ExceptionTrace(expt, "FormMigrationMain");

                // Display Data Update
                if (frmPD != null && !frmPD.IsDisposed) {
                    mplst[lstIndex].iStateID = -1;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }
                return false;
            }

            // Display Data Update
            if (frmPD != null && !frmPD.IsDisposed) {
                mplst[lstIndex].iStateID = 2;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }

            return true;
        }

        /// <summary>
        /// Fetches the full list of managed migration entries and stores it in mmi only on success;
        /// on failure or exception mmi keeps its previous value. The callback and the polling loop
        /// share iProcFlag, ErrCode and mminfo under the syncHandlert lock.
        /// </summary>
        private bool ProcessGetMigrationList(ref MmsManegedInfo mmi)
        {
            try
            {
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + " Start \"Get Migration List\" (MMS LS ALL)");

                int iProcFlag = 0; //-1:Error 0:初期値 1:Processing 2:Completed
                uint ErrCode = 0;

                MmsManegedInfo mminfo = new MmsManegedInfo();
                object AsyncHandler;
                uint idRet1 = VMigraFnc.GetMngListAll(
                        (uint ErrorCode, MmsManegedInfo info) =>
                        {
                            // The callback may run on another thread, so it writes the shared
                            // variables under the same lock that the polling loop reads them
                            // under.
                            lock (syncHandlert) {
                                ErrCode = ErrorCode;
                                if (ErrorCode == 0) {
                                    iProcFlag = 2;
                                    mminfo = info;
                                } else {
                                    iProcFlag = -1;
                                    mminfo = info;
                                }
                            }
                        }, out AsyncHandler);
                // A nonzero return means the request was not started and no callback will come.
                if (idRet1 != 0) {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }

                bool bLoop = true;
                // The loop ends only when the callback sets the flag to 2 or -1. The 10 ms sleep
                // is taken while the lock is held, so a callback arriving then waits until the
                // lock is released.
                while (bLoop) {
                    Application.DoEvents();
                    lock (syncHandlert) {
                        switch (iProcFlag) {
                            case -1:
                                // The message is read from whatever info the callback passed, with
                                // a null message logged as empty.
                                VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "failed GetMngListAll(), ErrorCode=" + ErrCode + ", Msg=" + (mminfo.Message != null ? mminfo.Message.ToString() : ""));
                                bLoop = false;
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                                return false;
                            case 2:
                                mmi = mminfo;
                                bLoop = false;
                                break;
                            default:
                                System.Threading.Thread.Sleep(10);
                                break;
                        }
                    }
                }

            }
            catch (Exception expt)
            {
                VirtLog.ExceptionTrace(expt, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error, 
                            VirtLog._FncLine() + "Get Migration List failed : Exception Occurred ! : Msg=" + expt.Message 
                                                    + ", Source=" + expt.Source + ", StackTrace=" + expt.StackTrace);
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;
            }

            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
            return true;
        }


        /// <summary>
        /// Tests a login to the guest OS described by trgtInfo through DoOsConnect and returns true
        /// only if the callback reports Success. It uses the same flag-and-lock polling pattern as
        /// the migration list query.
        /// </summary>
        private bool ProcessTestGuestOSLogin(OSAdapter.TargetInfo trgtInfo)
        {
            try
            {
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + " Start \"Guest OS Login Test\" : OSType=" 
                              + trgtInfo.OsId + ", IP=" + trgtInfo.TargetIPAddress.ToString() + ", ID=" + trgtInfo.TargetUserName.ToString());

                int iProcFlag = 0; //-1:Error 0:初期値 1:Processing 2:Completed
                OsConnectResult ErrCode = OsConnectResult.Success;
                string strErrMsg = "";

                object AsyncHandler;
                OsConnectResult idRet1 = VMigraFnc.DoOsConnect(trgtInfo, 
                                    (OsConnectResult ErrorCode, string ErrMsg) => {
                                        lock (syncHandlert) {
                                            ErrCode = ErrorCode;
                                            if (ErrorCode == OsConnectResult.Success) {
                                                iProcFlag = 2;
                                            } else {
                                                strErrMsg = (ErrMsg != null ? ErrMsg.ToString() : "");
                                                iProcFlag = -1;
                                            }
                                        }
                                        return VirtResult.SUCCESS;
                                    }, out AsyncHandler);
                // A non-success return from the start call means no callback is awaited, so the
                // test fails at once.
                if (idRet1 != OsConnectResult.Success) {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }

                bool bLoop = true;
                // Polls every 200 ms with the lock held during the sleep, and runs until the
                // callback sets the flag to 2 or -1.
                while (bLoop) {
                    Application.DoEvents();
                    lock (syncHandlert) {
                        switch (iProcFlag) {
                            case -1:
                                bLoop = false;
                                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                                return false;
                            case 2:
                                bLoop = false;
                                break;
                            default:
                                System.Threading.Thread.Sleep(200);
                                break;
                        }
                    }
                }

            }
            catch (Exception expt)
            {
                VirtLog.ExceptionTrace(expt, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error,
                            VirtLog._FncLine() + "Guest OS Login Test failed : Exception Occurred ! : Msg=" + expt.Message
                                                    + ", Source=" + expt.Source + ", StackTrace=" + expt.StackTrace);
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;
            }

            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return true");
            return true;
        }
    }
}
