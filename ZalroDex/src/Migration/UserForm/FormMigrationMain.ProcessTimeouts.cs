/*
 * Three steps of a partial migration form, each following the same pattern. It starts an
 * asynchronous HVM request with a callback that stores the status and clears a wait flag. It then
 * spins on Application.DoEvents until the callback fires. The HVM refresh step on error updates
 * the source and destination HVMs. The timeout step reads the LPAR's current migration timeout and
 * writes the navigator's value only when it is larger. The HBA step turns the HBA support check
 * off when the LPAR's migration facility asks for it. The two progress steps share the same
 * progress-list row, the progress dialog and m_MigraStatus.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;
using System.Linq;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        /// <summary>
        ///     エラー時にHVM情報を再取得
        /// </summary>
        /// <param name="mlPara">マイグレーションリスト設定処理用パラメータ</param>
        /// <returns>成否 true/false</returns>
        private bool ProcessHVMRefreshForError(MigraListPara mlPara)
        {
            try
            {
                // Refreshes up to two HVMs, source first and then destination, one after another,
                // and returns false at the first failure. HVMs after a failed one are not
                // refreshed. If both chdSrc and chdDst are null, the loop does nothing and the
                // method returns true.
                VirtLog.OpeTrace(LogLevel.Debug, "Call ProcessHVMRefreshForError()");

                // 更新対象HVMを設定
                List<CHvmData> HvmList = new List<CHvmData>();

                if (mlPara.chdSrc != null)
                {
                    HvmList.Add(mlPara.chdSrc);
                }

                if (mlPara.chdDst != null)
                {
                    HvmList.Add(mlPara.chdDst);
                }

                // 更新対象HVM数分更新処理
                foreach (CHvmData chdWk in HvmList)
                {
                    // These locals are declared inside the foreach, so each HVM gets a fresh
                    // status, message and busy flag. The anonymous delegate captures them, and
                    // they are rebound per iteration.
                    VirtResult Result = VirtResult.ERROR_RESPONSE;
                    VirtResult StatusWk = VirtResult.ERROR_RESPONSE;      // 完了通知の処理結果
                    string strErrMsg = "";                          // 完了通知のエラーメッセージ
                    // Stays true until the completion callback runs, and the wait loop below polls
                    // it.
                    bool bBusy = true;                              // 完了待ち用
                    object objHandle;

                    VirtLog.OpeTrace(LogLevel.Debug, "Refresh HVM Information (for Error) execute : target HVM IP={0}", chdWk.HvmIP);

                    // The refresh is requested under the set-migration-timeout process ID. The
                    // returned Result only says whether the request was accepted, while StatusWk,
                    // set later by the callback, carries the outcome of the refresh itself.
                    Result = VViewFnc.HvmRefresh(chdWk.ID, PROCID_MIGRATION_SETMIGRATIONTIMEOUT,
                        delegate (VirtResult Status, string ErrMsg, CHvmUpdateInfo h)
                        {
                            StatusWk = Status;
                            strErrMsg = ErrMsg;
                            bBusy = false;
                        }, out objHandle);

                    // A request that is rejected up front never gets a callback, so the method
                    // returns here instead of entering the wait loop, which would otherwise never
                    // end.
                    if (Result.isError())
                    {
                        VirtLog.OpeTrace(LogLevel.Error, "Refresh HVM Information failed :  HVM IP=" + chdWk.HvmIP + ",  VirtResult=" + Result);
                        return false;
                    }

                    // 完了待ち
                    while (bBusy)
                    {
                        // Pumps window messages while waiting, so the form stays responsive.
                        // Unlike the progress steps below, this wait has no abort check and no
                        // time limit; it ends only when the callback clears bBusy.
                        Application.DoEvents();
                        Thread.Sleep(1);
                    }

                    // Accepted request but failed completion, reported by the callback.
                    if (StatusWk.isError())
                    {
                        VirtLog.OpeTrace(LogLevel.Error, "Refresh HVM Information failed :  HVM IP=" + chdWk.HvmIP + ",  Msg=" + strErrMsg + ", Status=" + StatusWk);
                        return false;
                    }

                    // 成功の場合

                    VirtLog.OpeTrace(LogLevel.Debug, "succeeded HvmRefresh() - HVM IP={0}", chdWk.HvmIP);
                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown while refreshing the second HVM, is logged
                // and turned into false, so callers only ever see a boolean.
                VirtLog.ExceptionTrace(e, "FormMigrationMain::ProcessHVMRefreshForError()");
                VirtLog.OpeTrace(LogLevel.Error, "ProcessHVMRefreshForError() failed : Exception Occurred ! : Msg=" + e.Message + ", Source=" + e.Source + ", StackTrace=" + e.StackTrace);
                return false;
            }
            return true;
        }
        
        /// <summary>
        ///     マイグレーションタイムアウトを設定する
        /// </summary>
        /// <param name="frmPD">プログレスダイアログ</param>
        /// <param name="mplst">プログレスリスト</param>
        /// <param name="lstIndex">リスト表示位置</param>
        /// <param name="mlp">マイグレーションリスト設定処理用パラメータ</param>
        /// <returns>true 成功 false 失敗</returns>
        private bool ProcessSetMigrationTimeout(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst,
            int lstIndex, ref MigraListPara mlp)
        {
            try
            {
                // Preset to an error value. Within this step, only the abort paths below overwrite
                // it, so a caller reading m_MigraStatus after a false return can tell an abort
                // apart from other failures.
                m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;

                // 引数チェック
                if (mplst.Count <= lstIndex)
                {
                    // An index at or past the end of the progress list is rejected before any row
                    // is touched. Nothing is written to the dialog in this case.
                    VirtLog.OpeTrace(LogLevel.Warning, "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                // Shared by both callbacks in this method: the status refresh first, then the
                // timeout write. It holds whichever message arrived last.
                string strErrMsg = "";              // HVM実行完了確認ハンドラ用

                // マイグレーションタイムアウト値をポリシーから取得 [基本情報]画面の設定値
                int nNavi_Timeout = mlp.MigraTimeout;
                // マイグレーションタイムアウト値をHVMから取得 [LPAR設定情報]画面 -> [ネットワーク]タブの設定値
                int nHvm_Timeout = -1;

                // The same process ID is used for the status refresh, the timeout write and the
                // abort status value.
                int nProcId = PROCID_MIGRATION_SETMIGRATIONTIMEOUT;             // 処理IDを設定
                // One-based position, used only for the log. For example, lstIndex 2 in a 5-row
                // list logs seq=3/5.
                int nListIndex = lstIndex + 1;

                VirtLog.OpeTrace(LogLevel.Debug, " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + nListIndex.ToString()
                    + "/" + mplst.Count.ToString() + ") : HVM IP=" + mlp.chdSrc.HvmIP.ToString()
                    + ", LPAR No=" + mlp.cldSrc.LparNo.ToString()
                    + " : Navi Timeout[ms]="
                    + nNavi_Timeout.ToString()
                );

                // Without a live dialog the row is not marked Processing, but the step still runs.
                // Several error paths further down call frmPD without this check.
                if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
                {
                    frmPD.SetDetaileMessage("start Set Migration Timeout process");
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Processing;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }

                // Number of extra attempts allowed after the first failed status read, defaulting
                // to 4. With the default, iRetry counts 1 through 4 on failures, so there are at
                // most five attempts in total. The fifth failure finds iRetry equal to 4, which is
                // not less than 4, and returns false.
                long nHvmRefreshRetryCount = VirtInitialValue.GetIntInitialValue("HVM Refresh Retry Count", 4L);

                // 更新対象HVMのパーティション番号を取得
                int iLparNo = mlp.cldSrc.LparNo;            // 更新対象パーティション番号
                // iLparNoを更新対象パーティションとする
                CLparData cdWkDstLpar = null;               // 更新成功パーティション格納

                // bLoop is the wait flag for the current asynchronous call. bContinue keeps the
                // retry loop going until a status read succeeds.
                bool bLoop = true;                          // ループ続行用
                bool bContinue = true;                      // 処理継続用
                long iRetry = 0;                            // リトライ回数

                while (bContinue)
                {
                    // HVM状態取得処理をリトライ
                    VirtResult ResultGet = VirtResult.SUCCESS;                              // HVM実行状態確認戻り値用

                    // 最新情報を取得する為に、元データはCloneで複製したものを利用する
                    CHvmData chdWk = mlp.chdSrc.Clone();
                    // Must be re-armed on every attempt, because the previous attempt's callback
                    // left it false. Without this, the wait loop would be skipped and ResultGet
                    // read before the new callback ran.
                    bLoop = true;       // ループ有効化

                    // A new clone of the source HVM data is passed in on each attempt, and the
                    // LPAR list is later read from that clone, not from mlp.chdSrc. The callback
                    // clears bLoop in finally, so the wait ends even if storing the status throws.
                    VirtResult ResultRefresh = VViewFnc.MigrationStatusRefreshNoSave(mlp.chdSrc.HvmIP, nProcId,
                        delegate (VirtResult Status, string ErrMsg, CHvmUpdateInfo h)
                        {
                            try
                            {
                                ResultGet = Status;
                                strErrMsg = ErrMsg;
                            }
                            catch (Exception e)
                            {
                                VirtLog.ExceptionTrace(e, "VirtViewerFunction::MigrationStatusRefreshNoSave() : delegate");
                                ResultGet = VirtResult.ERROR_RESPONSE;
                            }
                            finally
                            {
                                bLoop = false;
                            }
                        }, chdWk, out var objHandleRefresh);

                    // A request rejected up front is not retried. Only failures reported through
                    // the callback count toward the retry limit.
                    if (ResultRefresh.isError())
                    {
                        // 待合せ処理でエラー
                        string strErrWk = "Error Return : MigrationStatusRefreshNoSave() \r\n VirtResult : " + ResultRefresh.ToString();
                        VirtErrInfo eiError = new VirtErrInfo(0x65000011ul, eErrLevel.err, new object[] { strErrWk }, new object[0]);
                        VirtLog.OpeTrace(LogLevel.Error, "Set Migration Timeout Process : " + eiError.GetMsgWithEC());

                        frmPD.SetDetaileMessage("[Err] SetLparMigTimeOut() Error : ReturnCode=" + ResultRefresh.ToString());
                        mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                        mplst[lstIndex].dtEndTime = DateTime.Now;
                        frmPD.SetMigrationList(mplst);
                        frmPD.SetMessage(eiError.GetMsgWithEC_LF());
                        VirtLog.OpeTrace(LogLevel.Debug, "return false");
                        return false;
                    }
                    // Polls every 50 ms while keeping the UI pumping. Abort is checked only while
                    // the callback is still pending, so a result that has already arrived is never
                    // discarded.
                    while (bLoop)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);

                        // 中止処理
                        if (bLoop == true && (frmPD.IsDiscontinue == true || VirtOpeStatus.FormClosed == true))
                        {
                            // On abort, the status becomes the process ID cast to VirtResult and
                            // the pending request is terminated through its handle. The progress
                            // row is left as it is, not marked Error.
                            m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
                            VViewFnc.TerminateProcess(objHandleRefresh);
                            VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                            VirtLog.OpeTrace(LogLevel.Debug, "return false");
                            return false;
                        }

                    }
                    // Any successful read ends the retry loop, even when the LPAR or its migration
                    // status cannot be found. In that case nHvm_Timeout keeps its initial -1.
                    if (ResultGet == VirtResult.SUCCESS)
                    {
                        // 成功の場合

                        // iLparNoのパーティション情報を取得
                        if (chdWk != null && chdWk.ListLpar != null)
                        {
                            // Looks up the source LPAR by number in the refreshed clone. Find
                            // returns the first match or null.
                            cdWkDstLpar = chdWk.ListLpar.Find(x => x.LparNo == iLparNo);
                            if (cdWkDstLpar != null && cdWkDstLpar.MigraStatusDetail.isEnabled == true)
                            {
                                // マイグレーションタイムアウト設定値
                                nHvm_Timeout = cdWkDstLpar.MigraStatusDetail.LparMigSta.MigTimeOut;

                                // An HVM value above the maximum is only logged. It is kept as it
                                // is and still used in the comparison below.
                                if (nHvm_Timeout > INT_MAX_MIGRATION_TIMEOUTms)
                                {
                                    VirtLog.OpeTrace(LogLevel.Warning,
                                            "Warning! MigrationStatusRefreshNoSave success but Now Timeout Max over : Now={0}[ms] : Max={1}[ms]",
                                            nHvm_Timeout, INT_MAX_MIGRATION_TIMEOUTms);
                                }
                            }
                            else
                            {
                                VirtLog.OpeTrace(LogLevel.Warning, "Warning! MigrationStatusRefreshNoSave success but {0}",
                                    cdWkDstLpar == null ? "LPAR not Find" : "MigraStatusDetail.isEnabled=false");
                            }
                        }
                        else
                        {
                            VirtLog.OpeTrace(LogLevel.Warning, "Warning! MigrationStatusRefreshNoSave success but {0}",
                                chdWk == null ? "CHvmData=Null" : "CHvmData.ListLpar=Null");
                        }

                        // Reports the value that will be compared. A -1 here means no timeout
                        // could be read from the HVM.
                        frmPD.SetDetaileMessage("Success Get Migration Timeout : Timeout=" + nHvm_Timeout.ToString() + "[ms]");
                        VirtLog.OpeTrace(LogLevel.Debug, "Success Get Migration Timeout : Now [HVM] Timeout={0}", nHvm_Timeout);
                        bContinue = false;      // 続行フラグを落とす

                    }
                    else
                    {
                        // 失敗時は、HVM状態確認処理を再実行
                        string strErrWk = "Result : " + ResultGet.ToString() + "\r\n Err Message : " + strErrMsg;
                        VirtErrInfo ei = new VirtErrInfo(0x65000011ul, eErrLevel.err, new object[] { strErrWk }, new object[0]);
                        VirtLog.OpeTrace(LogLevel.Error, "Set Migration Timeout Process : " + ei.GetMsgWithEC());

                        // Counts the failure and loops back for another refresh with a new clone.
                        if (iRetry < nHvmRefreshRetryCount)
                        {
                            iRetry++;
                            VirtLog.OpeTrace(LogLevel.Debug, "Retry Get Migration Timeout - Set Migration Timeout process : RetryCount={0}/{1}", iRetry, nHvmRefreshRetryCount);
                        }
                        else
                        {
                            // リトライしたがHVM状態取得失敗
                            frmPD.SetDetaileMessage("[Err] Get Migration Timeout Error : Code=" + ResultGet.ToString() + ", Msg=" + strErrMsg);
                            // Retries are used up, so the row is marked Error with an end time and
                            // the error dialog message is shown.
                            mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                            mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                            mplst[lstIndex].dtEndTime = DateTime.Now;
                            frmPD.SetMigrationList(mplst);
                            frmPD.SetMessage(ei.GetMsgWithEC_LF());

                            VirtLog.OpeTrace(LogLevel.Debug, "return false");
                            return false;
                        }
                    }
                }

                // マイグレーションタイムアウト移行要否チェック
                // ナビゲーターの指定するマイグレーションタイムアウトが、HVMの現在値以下の場合は設定を省略する
                if (nNavi_Timeout <= nHvm_Timeout)
                {
                    // 設定移行不要
                    if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
                    {
                        // Reached when the navigator value does not exceed the HVM's current
                        // value, so nothing is written to the HVM. The row is shown as Complete
                        // with state text "skip" and equal start and end times. Because an
                        // unreadable HVM value stays -1, any navigator value of zero or more skips
                        // this branch and goes on to the write.
                        frmPD.SetDetaileMessage("skip");
                        mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                        mplst[lstIndex].strState = "skip";
                        mplst[lstIndex].dtStartTime = DateTime.Now;
                        mplst[lstIndex].dtEndTime = mplst[lstIndex].dtStartTime;
                        frmPD.SetMigrationList(mplst);
                    }
                    // マイグレーションタイムアウト値の更新
                    mlp.MigraTimeout = nHvm_Timeout;

                    // mlp.MigraTimeout has just been raised to the HVM value. For example,
                    // navigator 60000 and HVM 120000 leave 120000 in mlp, so later steps use the
                    // larger timeout. PolicyMigrationTimeout is not changed on this path.
                    VirtLog.OpeTrace(LogLevel.Debug, "Skip - Set Migration Timeout process : Migration Timeout Navi={0} <= Hvm={1}", nNavi_Timeout, nHvm_Timeout);
                    VirtLog.OpeTrace(LogLevel.Debug, "return true - skip");
                    return true;
                }

                if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
                {
                    // Row detail shows the source HVM ID and the timeout about to be written.
                    mplst[lstIndex].strDetaile = "[Source] " + mlp.chdSrc.HvmID + " : Timeout=" + nNavi_Timeout.ToString() + "[ms]";
                    frmPD.SetMigrationList(mplst);
                }

                VirtResult Result = VirtResult.SUCCESS;                      // 処理結果取得ワーク
                // Re-armed because the status-refresh wait above left it false.
                bLoop = true;                                           // ループ続行用

                // Writes the navigator timeout to the source LPAR on the source HVM.
                // VirtLib.GetHvmShSrcIp supplies the second address argument, and the callback
                // follows the same status/message/flag pattern as above.
                Result = VMigraFnc.SetLparMigTimeOut(mlp.chdSrc.HvmIP, VirtLib.GetHvmShSrcIp(), mlp.cldSrc.LparNo, nNavi_Timeout,
                    delegate (VirtResult Status, string ErrMsg)
                    {
                        try
                        {
                            Result = Status;
                            strErrMsg = ErrMsg;
                        }
                        catch (Exception e)
                        {
                            VirtLog.ExceptionTrace(e, "SetLparMigTimeOut() : delegate");
                            Result = VirtResult.ERROR_RESPONSE;
                        }
                        finally
                        {
                            bLoop = false;
                        }
                    }, out var objHandle);

                // A rejected request gets no callback, so the method fails at once. There is no
                // retry for the write.
                if (Result.isError())
                {
                    // 待合せ処理でエラー
                    string strErrWk = "Error Return : SetLparMigTimeOut() \r\n VirtResult : " + Result.ToString();
                    VirtErrInfo eiError = new VirtErrInfo(0x65000011ul, eErrLevel.err, new object[] { strErrWk }, new object[0]);
                    VirtLog.OpeTrace(LogLevel.Error, "Set Migration Timeout Process : " + eiError.GetMsgWithEC());

                    frmPD.SetDetaileMessage("[Err] SetLparMigTimeOut() Error : ReturnCode=" + Result.ToString());
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    frmPD.SetMessage(eiError.GetMsgWithEC_LF());
                    VirtLog.OpeTrace(LogLevel.Debug, "return false");
                    return false;
                }

                // Same 50 ms wait with an abort check as for the status refresh, this time
                // cancelling the write's handle.
                while (bLoop)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);

                    // 中止処理
                    if (bLoop == true && (frmPD.IsDiscontinue == true || VirtOpeStatus.FormClosed == true))
                    {
                        m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
                        VViewFnc.TerminateProcess(objHandle);
                        VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                        VirtLog.OpeTrace(LogLevel.Debug, "return false");
                        return false;
                    }

                }

                // 結果チェック
                switch (Result)
                {
                    // Only on success are both mlp.MigraTimeout and PolicyMigrationTimeout set to
                    // the navigator value. For example, navigator 180000 and HVM 120000 end with
                    // both set to 180000. The break leaves the try block for the completion code
                    // below.
                    case VirtResult.SUCCESS:
                        // 成功の場合
                        VirtLog.OpeTrace(LogLevel.Debug, "Success Set Migration Timeout : Timeout[ms] Old={0} -> New={1}", nHvm_Timeout, nNavi_Timeout);
                        // マイグレーションタイムアウト値の更新
                        mlp.MigraTimeout = nNavi_Timeout;
                        PolicyMigrationTimeout = nNavi_Timeout;
                        break;
                    // Any completion status other than SUCCESS, including non-error codes, is
                    // treated as a failure of the write.
                    default:
                        // 失敗時
                        string strErrWk = "Result : " + Result.ToString() + "\r\n Err Message : " + strErrMsg;
                        VirtErrInfo ei = new VirtErrInfo(0x65000011ul, eErrLevel.err, new object[] { strErrWk }, new object[0]);
                        VirtLog.OpeTrace(LogLevel.Error, "Set Migration Timeout Process : " + ei.GetMsgWithEC());

                        frmPD.SetDetaileMessage("[Err] Set Migration Timeout Error : Code=" + Result.ToString() + ", Msg=" + strErrMsg);
                        mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                        mplst[lstIndex].dtEndTime = DateTime.Now;
                        frmPD.SetMigrationList(mplst);
                        frmPD.SetMessage(ei.GetMsgWithEC_LF());
                        VirtLog.OpeTrace(LogLevel.Debug, "return false");
                        return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions anywhere in the step land here. The row is marked Error only if the
                // dialog is still alive, but false is returned either way.
                VirtLog.ExceptionTrace(e, "FormMigrationMain::ProcessSetMigrationTimeout()");
                VirtLog.OpeTrace(LogLevel.Error, "Set Migration Timeout failed : Exception Occurred ! : Msg=" + e.Message + ", Source=" + e.Source + ", StackTrace=" + e.StackTrace);


                if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
                {
                    frmPD.SetDetaileMessage("[Err] Set Migration Timeout failed : Exception Occurred ! : Msg=" + e.Message + ", StackTrace=" + e.StackTrace);
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    string strErrMsg = "The unexpected error occurred while executing it.\r\n" + "Reboot the program and retry.\r\n\r\n" + "  detail: " + e.Message;
                    frmPD.SetMessage(strErrMsg);
                }
                VirtLog.OpeTrace(LogLevel.Debug, "return false");
                return false;
            }
            // This is reached only through the break on VirtResult.SUCCESS. Every other path returns
            // inside the try.
            if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
            {
                // The row keeps the start time set when processing began and gets an end time now.
                frmPD.SetDetaileMessage("Set Migration Timeout success");
                mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }
            VirtLog.OpeTrace(LogLevel.Debug, "return true");
            return true;    // 正常終了
        }

        /// <summary>
        ///     HBA Support Checkを無効化する
        /// </summary>
        /// <param name="frmPD">プログレスダイアログ</param>
        /// <param name="mplst">プログレスリスト</param>
        /// <param name="lstIndex">リスト表示位置</param>
        /// <param name="mlp">マイグレーションリスト設定処理用パラメータ</param>
        /// <returns>true 成功 false 失敗</returns>
        private bool ProcessDisableHbaSupportCheck(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst,
            int lstIndex, ref MigraListPara mlp)
        {
            try
            {
                // Same error preset as the timeout step. Within this step, only the abort path
                // overwrites it.
                m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;

                // 引数チェック
                if (mplst.Count <= lstIndex)
                {
                    VirtLog.OpeTrace(LogLevel.Warning, "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                string strErrMsg = "";              // HVM実行完了確認ハンドラ用

                // One-based sequence number for the log, as in the timeout step.
                int nListIndex = lstIndex + 1;

                VirtLog.OpeTrace(LogLevel.Debug, " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + nListIndex.ToString()
                    + "/" + mplst.Count.ToString() + ") : HVM IP=" + mlp.chdSrc.HvmIP.ToString() + ", LPAR No=" + mlp.cldSrc.LparNo.ToString());

                // Without a live dialog the row is not marked Processing, but the step still runs.
                if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
                {
                    frmPD.SetDetaileMessage("start Disable HBA Support Check process");
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Processing;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }

                bool bLoop = true;                          // ループ続行用

                // 設定が無効チェック
                if (!mlp.cldSrc.isMigFacEnable(MigrationFacilityName.HBA_SPT_CHK_INH))
                {
                    // Reached when the LPAR's HBA_SPT_CHK_INH migration facility is not enabled.
                    // No HVM request is made, and the row is shown as Complete/"skip" with equal
                    // start and end times.
                    if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
                    {
                        frmPD.SetDetaileMessage("skip");
                        mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                        mplst[lstIndex].strState = "skip";
                        mplst[lstIndex].dtStartTime = DateTime.Now;
                        mplst[lstIndex].dtEndTime = mplst[lstIndex].dtStartTime;
                        frmPD.SetMigrationList(mplst);
                    }

                    VirtLog.OpeTrace(LogLevel.Debug, "Skip - Disable HBA Support Check process : " +
                        "[LPAR_MIGRATION_FACILITY] HBA_SPT_CHK_INH=OFF");
                    VirtLog.OpeTrace(LogLevel.Debug, "return true - skip");
                    return true;
                }

                // Result is first filled with the immediate return of the request and then
                // overwritten by the callback's completion status, which the switch below checks.
                VirtResult Result = VirtResult.SUCCESS;                      // 処理結果取得ワーク
                bLoop = true;                                           // ループ続行用

                // Sends false for the HBA support check flag on the source HVM. The callback
                // clears bLoop in finally, so the wait below ends even if storing the status
                // throws.
                Result = VMigraFnc.SetMigHbaSupporttCheck(mlp.chdSrc.HvmIP, VirtLib.GetHvmShSrcIp(), false,
                    delegate (VirtResult Status, string ErrMsg)
                    {
                        try
                        {
                            Result = Status;
                            strErrMsg = ErrMsg;
                        }
                        catch (Exception e)
                        {
                            VirtLog.ExceptionTrace(e, "SetMigHbaSupporttCheck() : delegate");
                            Result = VirtResult.ERROR_RESPONSE;
                        }
                        finally
                        {
                            bLoop = false;
                        }
                    }, out var objHandle);

                // A rejected request never calls back, so the step fails immediately, using error
                // code 0x65000014 instead of the timeout step's 0x65000011.
                if (Result.isError())
                {
                    // 待合せ処理でエラー
                    string strErrWk = "Error Return : SetMigHbaSupporttCheck() \r\n  VirtResult : " + Result.ToString();
                    VirtErrInfo eiError = new VirtErrInfo(0x65000014ul, eErrLevel.err, new object[] { strErrWk }, new object[0]);
                    VirtLog.OpeTrace(LogLevel.Error, "Disable HBA Support Check Process : " + eiError.GetMsgWithEC());

                    frmPD.SetDetaileMessage("[Err] SetMigHbaSupporttCheck() Error : ReturnCode=" + Result.ToString());
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    frmPD.SetMessage(eiError.GetMsgWithEC_LF());
                    VirtLog.OpeTrace(LogLevel.Debug, "return false");
                    return false;
                }

                // 50 ms polling wait. An abort by the dialog or by closing the form cancels the
                // pending request and returns false without marking the row Error.
                while (bLoop)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);

                    // 中止処理
                    if (bLoop == true && (frmPD.IsDiscontinue == true || VirtOpeStatus.FormClosed == true))
                    {
                        // The abort status value is the same process ID cast that the timeout step
                        // uses.
                        m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
                        VViewFnc.TerminateProcess(objHandle);
                        VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");
                        VirtLog.OpeTrace(LogLevel.Debug, "return false");
                        return false;
                    }

                }

                // 結果チェック
                switch (Result)
                {
                    // Success changes no migration parameters. It only breaks out of the try, so
                    // the completion code below runs.
                    case VirtResult.SUCCESS:
                        // 成功の場合
                        VirtLog.OpeTrace(LogLevel.Debug, "Success Disable HBA Support Check");

                        break;
                    // Any status other than SUCCESS marks the row Error and shows the error
                    // message.
                    default:
                        // 失敗時
                        string strErrWk = "Result : " + Result.ToString() + "\r\n  Err Message : " + strErrMsg;
                        VirtErrInfo ei = new VirtErrInfo(0x65000014ul, eErrLevel.err, new object[] { strErrWk }, new object[0]);
                        VirtLog.OpeTrace(LogLevel.Error, "Disable HBA Support Check Process : " + ei.GetMsgWithEC());

                        frmPD.SetDetaileMessage("[Err] Disable HBA Support Check Error : Code=" + Result.ToString() + ", Msg=" + strErrMsg);
                        mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                        mplst[lstIndex].dtEndTime = DateTime.Now;
                        frmPD.SetMigrationList(mplst);
                        frmPD.SetMessage(ei.GetMsgWithEC_LF());
                        VirtLog.OpeTrace(LogLevel.Debug, "return false");
                        return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged, reported on the row if the dialog is still alive, and
                // turned into false.
                VirtLog.ExceptionTrace(e, "FormMigrationMain::ProcessDisableHbaSupportCheck()");
                VirtLog.OpeTrace(LogLevel.Error, "Disable HBA Support Check failed : Exception Occurred ! : Msg=" + e.Message + ", Source=" + e.Source + ", StackTrace=" + e.StackTrace);


                if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
                {
                    frmPD.SetDetaileMessage("[Err] Disable HBA Support Check failed : Exception Occurred ! : Msg=" + e.Message + ", StackTrace=" + e.StackTrace);
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Error;
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    string strErrMsg = "The unexpected error occurred while executing it.\r\n" + "Reboot the program and retry.\r\n\r\n" + "  detail: " + e.Message;
                    frmPD.SetMessage(strErrMsg);
                }
                VirtLog.OpeTrace(LogLevel.Debug, "return false");
                return false;
            }
            // Reached only through the break on SUCCESS. Every other path returns inside the try.
            if (frmPD != (FormProgressDisplay)null && frmPD.IsDisposed == false)
            {
                frmPD.SetDetaileMessage("Disable HBA Support Check success");
                mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }
            VirtLog.OpeTrace(LogLevel.Debug, "return true");
            return true;    // 正常終了
        }
    }
}
