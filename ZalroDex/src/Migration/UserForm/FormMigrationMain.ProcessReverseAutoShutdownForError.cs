/*
 * Asks the HVM at HVMIP, through VMigraFnc.SetHvmAutoShutdown, to set its auto-shutdown setting to
 * true for MyIP, then waits on the UI thread for the result that arrives later through a callback.
 * The callback and the polling loop share vrResult, strErrMsg and iProcFlag, guarded by
 * syncHandlert. A bad index, a rejected request, a failed callback, a user abort or an exception
 * each leave a message on the progress form or in the log and return false. Only a successful
 * callback reaches the final true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;
namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {

        /// <summary>
        /// [HVM側自動シャットダウン設定]解除
        /// 
        /// [解除]が失敗した場合、失敗理由を画面に表示する
        /// 
        /// 返回り値   True:Normal end.
        /// False:Error occured.
        /// </summary>
        private bool ProcessReverseAutoShutdownForError(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, int lstIndex, string HVMIP, string MyIP)
        {
            object objStatus;
            VirtResult retCode;
            bool IsLoop;

            try
            {
                // Guards the index: with 3 entries, a lstIndex of 3 or more fails here before any
                // request is sent.
                if (mplst.Count <= lstIndex)
                {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Error,
                                VirtLog._FncLine() + "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }
                //--------------------
                // HVM側自動シャットダウンの解除
                //--------------------
                VirtLog.Trace(LogType.MigChk, LogLevel.Debug,
                            VirtLog._FncLine() + " Start \"Reverse HVM Auto Shutdown setting\" : HVM IP=" + HVMIP.ToString() + ", My IP=" + MyIP.ToString() + ", HVM Auto Shutdown=Yes");
                // iProcFlag is the handshake with the callback: 0 means still pending, 2 success,
                // -1 failure; the loop below leaves only on 2, -1 or an abort.
                int iProcFlag = 0;
                VirtResult vrResult = VirtResult.SUCCESS;
                string strErrMsg = "";
                {
                    // The callback may run on another thread, so it writes the shared state only
                    // inside lock(syncHandlert), the same lock the loop reads under.
                    retCode = VMigraFnc.SetHvmAutoShutdown(HVMIP, MyIP, true,
                                                        delegate(VirtResult Status, string ErrMsg)
                    {
                        lock (syncHandlert)
                        {
                            vrResult = Status;
                            // A null message becomes empty so the later string concatenation and
                            // ToString call on strErrMsg do not throw.
                            strErrMsg = ((ErrMsg == null) ? "" : ErrMsg.ToString());
                            switch (Status)
                            {
                                case VirtResult.SUCCESS:
                                    iProcFlag = 2;
                                    break;
                                default:
                                    iProcFlag = -1;
                                    break;
                            }
                        }
                    }, out objStatus);
                    // retCode only says whether the request was accepted; the final outcome still
                    // comes later through the callback.
                    if (retCode != VirtResult.SUCCESS)
                    {
                        // Reverse AutoShutdown setting failed.
                        frmPD.SetDetaileMessage("[Err] Set HVM AutoShutdown setting Error : set=true : ReturnCode=" + retCode.ToString());
                        VirtLog.Trace(LogType.MigChk, LogLevel.Debug,
                                      VirtLog._FncLine() + "return false");
                        return false;
                    }

                    IsLoop = true;
                    while (IsLoop)
                    {
                        // DoEvents keeps the form pumping messages, so the progress display and
                        // its discontinue request stay live while this method waits.
                        Application.DoEvents();
                        lock (syncHandlert)
                        {
                            switch (iProcFlag)
                            {
                                case -1:
                                    // Reverse AutoShutdown Failed.
                                    frmPD.SetDetaileMessage("[Err] Set HVM AutoShutdown setting : set=true : Code=" + vrResult.ToString() + ", Msg=" + strErrMsg.ToString());
                                    // Refreshes the progress form's migration list before
                                    // reporting failure to the caller.
                                    frmPD.SetMigrationList(mplst);
                                    IsLoop = false;
                                    VirtLog.Trace(LogType.MigChk, LogLevel.Debug,
                                                  VirtLog._FncLine() + "return false");
                                    return false;
                                case 2:
                                    IsLoop = false;
                                    break;
                                default:
                                    // Still pending: waits 200 ms before checking again; the sleep
                                    // runs inside the lock, so a callback arriving meanwhile waits
                                    // for it to end.
                                    System.Threading.Thread.Sleep(200);
                                    break;
                            }
                            // Abort is checked only while still looping, so a success seen in this
                            // same pass is not turned into a failure by a late discontinue.
                            if ((IsLoop)
                             && (frmPD.IsDiscontinue))
                            {
                                // Records the abort in the shared migration status, using the
                                // timeout process ID cast to VirtResult.
                                m_MigraStatus.Status = (VirtResult)FormMigrationMain.PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
                                VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                                VirtLog.Trace(LogType.MigChk, LogLevel.Debug,
                                              VirtLog._FncLine() + "return false");
                                return false;
                            } 
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error,
                            VirtLog._FncLine() + "Reverse HVM AutoShutdown process failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                // frmPD may be null, since a call on a null frmPD earlier in the method throws and
                // lands here, or already disposed, so it is written to only when usable.
                if (((frmPD != null)
                  && (!frmPD.IsDisposed)))
                {
                    frmPD.SetDetaileMessage("[Err] Reverse HVM AutoShutdown process failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
                }
                VirtLog.Trace(LogType.MigChk, LogLevel.Debug,
                              VirtLog._FncLine() + "return false");
                return false;
            }
            // Reached only after the loop ends with iProcFlag set to 2.
            VirtLog.Trace(LogType.MigChk, LogLevel.Debug,
                          VirtLog._FncLine() + "return true");

            return true;
        }
    }
}
