/*
 * Sets the HBA login timeout held in the migration settings on the source HVM and then on the
 * destination HVM, as one step of the migration list, and keeps that step's row on the progress
 * screen and the operation log up to date. Each side's current timeout is read first, and -1
 * stands for an HVM whose migration status detail is not enabled. The step is skipped as a whole
 * only when neither side needs a change. Otherwise each side that needs it gets an asynchronous
 * SetMigHbaLoginTimeOut call, and the method pumps UI messages until that call's callback reports
 * back or the user aborts. The result is true on success or skip, and false on an error, an abort
 * or an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Migration.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Migration;

namespace ZalroDex.Migration.UserForm {
    public partial class FormMigrationMain : System.Windows.Forms.Form {
        /// <summary>  
        /// 移行処理 : HBAログインタイムアウト設定処理
        /// </summary>
        /// <param name="frmPD">進捗状況画面</param>
        /// <param name="mplst">移行処理リスト</param>
        /// <param name="lstIndex">処理対象移行Index</param>
        /// <param name="mlp">HVM情報</param>
        /// <returns>成功/失敗(true/false)</returns>
        private bool ProcessSetHbaLoginTimeout(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, Int32 lstIndex, ref MigraListPara mlp ) {

            // ret only reports whether the asynchronous set request was accepted; the real outcome
            // comes later through the callback into Result.
            VirtResult  ret;           // 戻り値
            Object      objWork;       // モジュール間処理用Object
            string      strErrMsg;   //エラー格納用
            // Each of these is either the side's current timeout in seconds or -1 when its status
            // detail is disabled; -1 means that side is never changed.
            int     SourceTimeout,DestinationTimeout;

            try {
                //移行状態格納 初期値：Error
                m_MigraStatus.Status = VirtResult.TIMEOUT;

                //移行処理が移行予定リストに無い場合は、false(失敗)を返す
                if (mplst.Count <= lstIndex) {
                    // Returning here happens before any progress row is read or written, so an
                    // out-of-range index leaves the list untouched.
                    VirtLog.OpeTrace(LogLevel.Error, "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    return false;
                }

                strErrMsg = "";

                //HBAログインタイムアウト(ソース)取得
                SourceTimeout = (mlp.cldSrc.MigraStatusDetail.isEnabled ? mlp.cldSrc.MigraStatusDetail.LparMigSta.HbaLoginTimeOut : -1);
                //HBAログインタイムアウト(デスティネーション)取得
                DestinationTimeout = (mlp.cldDst.MigraStatusDetail.isEnabled ? mlp.cldDst.MigraStatusDetail.LparMigSta.HbaLoginTimeOut : -1);



                // One-based position for the log only; lstIndex 2 in a list of 5 logs "seq=3/5".
                int intSeqNow = lstIndex + 1; //シーケンス番号
                VirtLog.OpeTrace(LogLevel.Info, " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + intSeqNow.ToString() + "/" + mplst.Count.ToString() + ") : [Source] HVM IP=" + mlp.chdSrc.HvmIP.ToString() + ", Timeout[s]=" + SourceTimeout.ToString() + " : [Destination] HVM IP=" + mlp.chdDst.HvmIP.ToString() + ", Timeout[s]=" + DestinationTimeout.ToString() + " : Setting HBA Login Timeout[s]=" + mlp.HbaLoginTimeout.ToString());

                //進捗状況画面更新
                if (frmPD != null && !frmPD.IsDisposed) {
                    // Row updates are made only when the progress form exists and is not disposed;
                    // dtStartTime set here is later paired with dtEndTime on completion or error.
                    frmPD.SetDetaileMessage("start Set Storage Login Timeout process");
                    mplst[lstIndex].iStateID = ( int )MigraProcessState.Processing;               //処理中
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = System.DateTime.Now;                          //処理開始日時
                    frmPD.SetMigrationList(mplst);
                }

                //取得できなかった場合は、規定値を取得
                int refresh_retry_cnt;
                refresh_retry_cnt = (int)VirtInitialValue.GetIntInitialValue("HVM Refresh Retry Count", 4);

                //HBAログインタイムアウトが取得できなかった場合、処理Skipのため、移行完了
                //移行設定情報上のHBAログインタイムアウト値と同じためスキップ
                if (SourceTimeout < 0 || SourceTimeout == mlp.HbaLoginTimeout) {
                    if (DestinationTimeout < 0 || DestinationTimeout == mlp.HbaLoginTimeout) {
                        if (frmPD != null && !frmPD.IsDisposed) {
                            frmPD.SetDetaileMessage("skip");
                            mplst[lstIndex].iStateID = ( int )MigraProcessState.Complete;             //スキップ
                            mplst[lstIndex].strState = "skip";
                            mplst[lstIndex].dtStartTime = System.DateTime.Now;                  //処理開始日時
                            // Equal start and end times make the skipped step show zero duration.
                            mplst[lstIndex].dtEndTime = mplst[lstIndex].dtStartTime;            //処理終了日時 ← 処理開始日時に合わせる
                            frmPD.SetMigrationList(mplst);
                        }
                        VirtLog.OpeTrace(LogLevel.Info, "Skip - Set HBA Login Timeout process : Login Timeout Setting={0} == Hvm={1} or Hvm(Source & Destination)=-1", mlp.HbaLoginTimeout, SourceTimeout);
                        VirtLog.OpeTrace(LogLevel.Info, "return true - skip");
                        return true;    //成功
                    }
                }


                // ----------------------------------------------
                //    HBAログインタイムアウトの設定(ソース)
                // ----------------------------------------------
                if (SourceTimeout >= 0 && SourceTimeout != mlp.HbaLoginTimeout) {

                    // タイムアウト設定開始表示
                    if (frmPD != null && !frmPD.IsDisposed) {
                        // Reached only when the source timeout is known and differs from the
                        // target.
                        frmPD.SetDetaileMessage("Changing - [Source] " + mlp.chdSrc.HvmID + " => Timeout=" + mlp.HbaLoginTimeout.ToString() + " [sec]");
                    }

                    //メソッドの戻り値としてのステータス取得（初期値：SUCCESS）
                    VirtResult Result = VirtResult.SUCCESS;
                    // bLoop and Result are captured by the delegate below; the wait loop further
                    // down ends only when the delegate clears bLoop.
                    Boolean bLoop = true;

                    // Asks the source HVM, by its IP, to take the new timeout, passing the address
                    // from GetHvmShSrcIp; the delegate stores the reported status and message in
                    // Result and strErrMsg, and objWork receives the handle later used to
                    // terminate the work on abort.
                    ret = VMigraFnc.SetMigHbaLoginTimeOut( mlp.chdSrc.HvmIP, VirtLib.GetHvmShSrcIp(), mlp.HbaLoginTimeout,
                        delegate( VirtResult Status, string ErrMsg ) {
                            try {
                                //戻り値としてのステータス取得
                                Result = Status;
                                strErrMsg = ErrMsg;
                            }
                            catch( Exception Ex ) {
                                // 操作ログ（OpeTrace）種別 = LogLevel.Error
                                VirtLog.ExceptionTrace( Ex, "SetMigHbaLoginTimeOut() : delegate" );
                                // If storing the callback values throws, the outcome is forced to
                                // TIMEOUT so that the switch below treats it as an error.
                                Result = VirtResult.TIMEOUT;
                            }
                            finally {
                                // Clearing bLoop in finally releases the wait loop whether or not
                                // the try block threw.
                                bLoop = false;
                            }
                        }, out objWork);

                    // メソッドの戻り値がエラーの場合
                    if (ret.isError()) {
                        // 操作ログ（OpeTrace）種別 = LogLevel.Error
                        string strMsgWk = "Error Return : SetMigHbaLoginTimeOut() - Source \r\n VirtResult : " + ret.ToString();
                        // This same error code value is used for both sides and both failure
                        // kinds; only the message text tells them apart.
                        VirtErrInfo vErrInfo = new VirtErrInfo(1694498837ul, eErrLevel.err, new object[] { strMsgWk }, new object[0]);
                        VirtLog.OpeTrace(LogLevel.Error, "Set HBA Login Timeout Process - Source : " + vErrInfo.GetMsgWithEC());

                        // This path returns at once without entering the wait loop; the row
                        // becomes state -1 with the Error label and an end time.
                        frmPD.SetDetaileMessage("[Err] SetMigHbaLoginTimeOut() Error - Source : ReturnCode=" + ret.ToString());
                        mplst[lstIndex].iStateID = -1;                             // 処理状態ID
                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();                              // 処理状態

                        mplst[lstIndex].dtEndTime = System.DateTime.Now;                        //処理終了日時
                        frmPD.SetMigrationList(mplst);
                        frmPD.SetMessage(vErrInfo.GetMsgWithEC_LF());
                        VirtLog.OpeTrace(LogLevel.Info, "return false");
                        return false;
                    }

                    // 設定完了待ち
                    while (bLoop) {
                        // Polling every 50 ms with DoEvents keeps the progress screen responsive
                        // and lets the discontinue button or a form close register while the call
                        // runs.
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                        // Checking again after the sleep keeps a completion that arrived during
                        // the sleep from being handled as an abort.
                        if (bLoop) {
                            // 中断ボタンが押下された場合はログ出力
                            if (frmPD.IsDiscontinue || VirtOpeStatus.FormClosed) {
                                // On abort the method sets ABORTED, terminates the running work
                                // through objWork, and returns false without changing the progress
                                // row.
                                m_MigraStatus.Status = VirtResult.ABORTED;                  // 異常終了 中断
                                VViewFnc.TerminateProcess( objWork );
                                VirtLog.OpeTrace( LogLevel.Warning,"<<< Abort ! >>>" );
                                VirtLog.OpeTrace(LogLevel.Info, "return false");
                                return false;
                            }
                        }
                    }
                
                    // Result starts as SUCCESS, so only a non-SUCCESS status reported by the
                    // callback leads to the error branch.
                    switch (Result) {
                        case VirtResult.SUCCESS:					// 正常終了
                            // On success control leaves the switch and goes on to the destination
                            // side.
                            VirtLog.OpeTrace(LogLevel.Info, "Success Set HBA Login Timeout - Source : Timeout[sec] Old={0} -> New={1}", SourceTimeout, mlp.HbaLoginTimeout);
                            break;
                        default:								// エラー
                            // エラーログ（OpeTrace）
                            string strMsgWk = "Result : " + Result.ToString() + "\r\n Err Message : " + strErrMsg;
                            VirtErrInfo vErrInfo = new VirtErrInfo(1694498837ul, eErrLevel.err, new object[] { strMsgWk }, new object[0]);
                            VirtLog.OpeTrace(LogLevel.Error, "Set HBA Login Timeout Process - Source: " + vErrInfo.GetMsgWithEC());

                            // The detail line shows both the status code and the callback's
                            // message; strErrMsg stays empty if the callback gave none.
                            frmPD.SetDetaileMessage("[Err] Set Storage Login Timeout Error - Source : Code=" + Result.ToString() + ", Msg=" + strErrMsg);
                            mplst[lstIndex].iStateID = -1;              // 処理状態ID
                            mplst[lstIndex].strState = MigraProcessState.Error.ToString();             // 処理状態
                            mplst[lstIndex].dtEndTime = System.DateTime.Now;                        //処理終了日時 
                            frmPD.SetMigrationList(mplst);

                            // 進捗状況画面 移行状態-
                            frmPD.SetMessage( vErrInfo.GetMsgWithEC_LF());
                            bLoop = false;
                            VirtLog.OpeTrace(LogLevel.Info, "return false");
                            return false;
                    }
                } else {
                    // Logged when the source is skipped but the destination still needs a change,
                    // because a skip of both sides has already returned.
                    VirtLog.OpeTrace(LogLevel.Info, "Skip - Set HBA Login Timeout process - Source : Login Timeout Setting={0} == Hvm={1} (or HVM == -1)", mlp.HbaLoginTimeout, SourceTimeout);
                }
                // Pauses through VirtGuiLib.Sleep between the source change and the destination
                // change; it runs whether the source was set or skipped.
                VirtGuiLib.Sleep(1000, 100);

                // ------------------------------------------------------
                //    HBAログインタイムアウトの設定(デスティネーション)
                // ------------------------------------------------------
                if (DestinationTimeout >= 0 && DestinationTimeout != mlp.HbaLoginTimeout) {

                    // タイムアウト設定開始表示
                    if (frmPD != null && !frmPD.IsDisposed) {
                        frmPD.SetDetaileMessage("Changing - [Destination] " + mlp.chdDst.HvmID + " => Timeout=" + mlp.HbaLoginTimeout.ToString() + " [sec]" );
                        // Only the destination branch sets ProgressWeightNow, to 1, before pushing
                        // the list back to the progress screen.
                        mplst[lstIndex].ProgressWeightNow = 1;
                        frmPD.SetMigrationList( mplst );
                    }

                    //メソッドの戻り値としてのステータス取得（初期値：SUCCESS）
                    VirtResult Result = VirtResult.SUCCESS;
                    Boolean bLoop = true;

                    // Same pattern as the source call, with fresh Result and bLoop locals;
                    // strErrMsg and objWork are reused, so objWork now refers to the destination
                    // work.
                    ret = VMigraFnc.SetMigHbaLoginTimeOut(mlp.chdDst.HvmIP, VirtLib.GetHvmShSrcIp(), mlp.HbaLoginTimeout,
                        delegate( VirtResult Status, string ErrMsg ) {
                            try {
                                //戻り値としてのステータス取得
                                Result = Status;
                                strErrMsg = ErrMsg;
                            }
                            catch( Exception Ex ) {
                                // 操作ログ（OpeTrace）種別 = LogLevel.Error
                                VirtLog.ExceptionTrace( Ex, "SetMigHbaLoginTimeOut() : delegate" );
                                // As on the source side, an exception while storing callback
                                // values is reported as TIMEOUT.
                                Result = VirtResult.TIMEOUT;
                            }
                            finally {
                                bLoop = false;
                            }
                        }, out objWork);

                    // メソッドの戻り値がエラーの場合
                    if (ret.isError()) {
                        // 操作ログ（OpeTrace）種別 = LogLevel.Error
                        string strMsgWk = "Error Return : SetMigHbaLoginTimeOut() - Destination \r\n VirtResult : " + ret.ToString();
                        VirtErrInfo vErrInfo = new VirtErrInfo(1694498837ul, eErrLevel.err, new object[] { strMsgWk }, new object[0]);
                        VirtLog.OpeTrace(LogLevel.Error, "Set HBA Login Timeout Process - Destination : " + vErrInfo.GetMsgWithEC());

                        // A refused destination request returns false even though the source may
                        // already carry the new timeout; this method does not restore it.
                        frmPD.SetDetaileMessage("[Err] SetMigHbaLoginTimeOut() Error - Destination : ReturnCode=" + ret.ToString());
                        mplst[lstIndex].iStateID = -1;                             // 処理状態ID
                        mplst[lstIndex].strState = MigraProcessState.Error.ToString();                              // 処理状態

                        mplst[lstIndex].dtEndTime = System.DateTime.Now;                        //処理終了日時
                        frmPD.SetMigrationList(mplst);
                        frmPD.SetMessage(vErrInfo.GetMsgWithEC_LF());
                        VirtLog.OpeTrace(LogLevel.Info, "return false");
                        return false;
                    }

                    // 設定完了待ち
                    while (bLoop) {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                        if (bLoop) {
                            // 中断ボタンが押下された場合はログ出力
                            if (frmPD.IsDiscontinue || VirtOpeStatus.FormClosed) {
                                m_MigraStatus.Status = VirtResult.ABORTED;                  // 異常終了 中断
                                VViewFnc.TerminateProcess( objWork );
                                VirtLog.OpeTrace( LogLevel.Warning, "<<< Abort ! >>>" );
                                VirtLog.OpeTrace(LogLevel.Info, "return false");
                                return false;
                            }
                        }
                    }
                
                    switch (Result) {
                        case VirtResult.SUCCESS:					// 正常終了
                            // The log records the destination's old timeout and the applied value,
                            // e.g. Old=20 -> New=30.
                            VirtLog.OpeTrace(LogLevel.Info, "Success Set HBA Login Timeout - Destination : Timeout[sec] Old={0} -> New={1}", DestinationTimeout, mlp.HbaLoginTimeout);
                            break;
                        default:								// エラー
                            // エラーログ（OpeTrace）
                            string strMsgWk = "Result : " + Result.ToString() + "\r\n Err Message : " + strErrMsg;
                            VirtErrInfo vErrInfo = new VirtErrInfo(1694498837ul, eErrLevel.err, new object[] { strMsgWk }, new object[0]);
                            VirtLog.OpeTrace(LogLevel.Error, "Set HBA Login Timeout Process - Destination : " + vErrInfo.GetMsgWithEC());

                            // Same error handling as the source branch, with "Destination" in each
                            // message.
                            frmPD.SetDetaileMessage("[Err] Set Storage Login Timeout Error - Destination : Code=" + Result.ToString() + ", Msg=" + strErrMsg);
                            mplst[lstIndex].iStateID = -1;              // 処理状態ID
                            mplst[lstIndex].strState = MigraProcessState.Error.ToString();             // 処理状態
                            mplst[lstIndex].dtEndTime = System.DateTime.Now;                        //処理終了日時 
                            frmPD.SetMigrationList(mplst);

                            // 進捗状況画面 移行状態-
                            frmPD.SetMessage( vErrInfo.GetMsgWithEC_LF());
                            bLoop = false;
                            VirtLog.OpeTrace(LogLevel.Info, "return false");
                            return false;
                    }

                } else {
                    VirtLog.OpeTrace(LogLevel.Info, "Skip - Set HBA Login Timeout process - Destination : Login Timeout Setting={0} == Hvm={1} (or HVM == -1)", mlp.HbaLoginTimeout, DestinationTimeout);
                }
            }
            catch (Exception ex) {
                // Any exception thrown inside the try block, including from the progress form
                // calls, ends up here and makes the step fail.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessSetHbaLoginTimeout()");

                VirtLog.OpeTrace(LogLevel.Error, "Set HBA Login Timeout failed : Exception Occurred ! : Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                // The row and the restart message are updated only when the progress form is still
                // usable; the log entries above are written either way.
                if (frmPD != null && !frmPD.IsDisposed) {
                    //進捗状況画面 移行状態-
                    frmPD.SetDetaileMessage("[Err] Set Storage Login Timeout failed : Exception Occurred ! : Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
                    mplst[lstIndex].iStateID = -1;                             // 処理状態ID
                    mplst[lstIndex].strState = MigraProcessState.Error.ToString();                              // 処理状態
                    mplst[lstIndex].dtEndTime = System.DateTime.Now;                        //処理終了日時
                    frmPD.SetMigrationList(mplst);

                    // The user-facing text asks for a restart and adds only the exception message;
                    // the stack trace goes to the detail line and the log.
                    string strMessage = "The unexpected error occurred while executing it.\r\n" +
                                        "Reboot the program and retry.\r\n" +
                                        "\r\n" +
                                        "  detail: " + ex.Message;

                    frmPD.SetMessage(strMessage);
                }
                VirtLog.OpeTrace(LogLevel.Info, "return false");
                return false;
            }
            //進捗状況画面更新
            if (frmPD != null && !frmPD.IsDisposed) {
                // Reached after both sides were either set successfully or skipped one by one; the
                // row becomes Complete and gets its end time.
                frmPD.SetDetaileMessage("Set Storage Login Timeout success");
                mplst[lstIndex].iStateID = ( int )MigraProcessState.Complete;                     //処理完了
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = System.DateTime.Now;                                //処理終了日時
                frmPD.SetMigrationList(mplst);
            }
            // 正常終了
            VirtLog.OpeTrace(LogLevel.Info, "return true");
            // A true result means every side that needed the new timeout reported SUCCESS through
            // its callback.
            return true;
        }
    }
}
