/*
 * Backs up HVM configuration and dump data for both the source and destination of one migration
 * job row, then prunes old export folders. The work runs on two background threads that each call
 * ExecuteHvmDataBackup with their own ProgressInfo and VirtStopReq. Meanwhile the calling thread
 * polls both busy flags, relays progress messages and row progress to the FormProgressDisplay, and
 * watches for a user abort. After both threads finish, a failure on either side marks the row with
 * ErrMps and returns false; otherwise surplus export folders are deleted and the row is marked
 * Complete. ErrMps sets the failure state written to the row and decides whether errors are shown
 * with SetMessage and recorded in m_MigraStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.Migration.UserForm {
    /// <summary>migration機能のメイン画面を表示する窓口となるクラス</summary>
    public partial class FormMigrationMain : Form {

        /// <summary>HVM情報のzip転送、展開までを含むバックアップ処理を移行元・移行先について実行する</summary>
        /// <param name="frmPD">ProgressDisplay form</param>
        /// <param name="mplst">FormJobListの rows of Listのレコード</param>
        /// <param name="lstIndex">mplstの更新対象行のindex</param>
        /// <param name="mlp">HVMの情報数詞などを含む情報一覧</param>
        /// <param name="mrs">ダンプ取得のリトライ設定</param>
        /// <param name="ErrMps">エラー発生時の保存ステータス</param>
        /// <param name="outErrorMsg">エラー発生時のメッセージ</param>
        /// <returns>HVM情報のzip転送、展開までを含むバックアップに成功した場合にTrueを返す。</returns>
        public bool ProcessExportHVMInfo2(FormProgressDisplay frmPD, System.Collections.Generic.List<MigraProgressList> mplst, int lstIndex,
                 MigraListPara mlp, string FHeadCnfSrc, string FHeadDmpSrc, string FHeadCnfDst, string FHeadDmpDst,
                 MigraRetrySetting mrs, MigraProcessState ErrMps, out string outErrorMsg) {
            // Cleared first so every return path, including success, hands back a defined string;
            // the finally block copies it into m_MigraStatus.Message when ErrMps is Error.
            outErrorMsg = "";

            try {
                // When ErrMps is Error the status is set to ERROR_RESPONSE before any work is
                // done; within this method only the abort path changes it again, to USER_CANCEL.
                if (ErrMps == MigraProcessState.Error) {
                    this.m_MigraStatus.Status = VirtResult.ERROR_RESPONSE;
                }

                // Every later step indexes mplst[lstIndex], so an index at or past the end returns
                // false here before the row or the screen is touched. For example, Count=3 with
                // lstIndex=3 fails this check.
                if (mplst.Count <= lstIndex) {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + 
                        "return false : Invalid Parameter : MigraProgressList.Count=" +
                        mplst.Count.ToString() + " <= ListIndex=" + lstIndex);
                    outErrorMsg = "[Err] Internal error occurred : Invalid Parameter : " +
                                  "MigraProgressList.Count=" + mplst.Count.ToString() +
                                  " <= ListIndex=" + lstIndex;
                    return false;
                }

                // Both sides receive the start time of the first row, so the source and
                // destination backups share one timestamp.
                DateTime StartTime = mplst[0].dtStartTime;

                // lstIndex is zero-based; intNo is the one-based position used only in the start
                // log, so lstIndex 0 logs seq=1/Count.
                int intNo = lstIndex + 1; // ListViewのStart番号
                // バックアップ開始情報のトレースログ

                VirtLog.OpeTrace(LogLevel.Info, VirtLog._FncLine() +
                                                " Start \"" + mplst[lstIndex].strProcess + "\" (seq=" + intNo + "/" + mplst.Count + ") : [Source] HVM IP=" +
                                                mlp.chdSrc.HvmIP + ", File Header(Conf)=" + FHeadCnfSrc +
                                                ", File Header(Dump)=" + FHeadDmpSrc
                                                + " : [Destination] HVM IP" + mlp.chdDst.HvmIP + ", File Header(Conf)=" + FHeadCnfDst +
                                                ", File Header(Dump)=" + FHeadDmpDst
                                                + " : [Dump Retry Count] Busy=" + mrs.DumpRetryCount_HvmBusy + ", Other Dump=" + mrs.DumpRetryCount_OtherDump +
                                                ", Else=" + mrs.DumpRetryCount_Else
                                                + " : [Dump Retry Interval] Busy=" + mrs.DumpRetryInterval_HvmBusy + ", Other Dump=" + mrs.DumpRetryInterval_OtherDump +
                                                ", Else=" + mrs.DumpRetryInterval_Else);

                // 画面の表示更新時起こりうるエラーへの対応
                if (frmPD != null && !frmPD.IsDisposed) {
                    // The row is switched to Processing and its start time is reset, then the
                    // whole list is pushed to the display so the screen shows the running state.
                    frmPD.SetDetaileMessage("start back up HVM Configration process");
                    mplst[lstIndex].iStateID = (int)MigraProcessState.Processing;
                    mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
                    mplst[lstIndex].dtStartTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                }

                // The result defaults to ERROR_RESPONSE, so a thread that fails before assigning
                // it still counts as a failure.
                VirtResult bRtnSrc = VirtResult.ERROR_RESPONSE;
                ProgressInfo ProgInfoSrc = new ProgressInfo(0, 6);
                VirtStopReq StopReqSrc = new VirtStopReq();
                // Cleared in the thread's finally block, so the polling loop below ends whether
                // the backup returns normally or throws.
                bool busySrc = true;
                System.Threading.Thread threadSrc = new System.Threading.Thread(delegate() {
                    try {
                        // ProgInfoSrc carries progress and error text back to the polling thread,
                        // and StopReqSrc lets the polling loop ask the backup to stop.
                        bRtnSrc = ExecuteHvmDataBackup(mlp.chdSrc, StartTime, FHeadCnfSrc, FHeadDmpSrc, mrs, ProgInfoSrc, StopReqSrc);
                    } catch (Exception ex) {
                        // Exceptions are caught inside the thread, so they end as an error result
                        // with a message in ProgInfoSrc instead of escaping the thread.
                        VirtLog.ExceptionTrace(ex, "ExecuteHvmDataBackup(Src) : delegate");
                        bRtnSrc = VirtResult.ERROR_RESPONSE;
                        ProgInfoSrc.ErrMessage = "The unexpected error occurred while executing it." +
                        "\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                        // thread内での例外捕捉
                        return;
                    } finally {
                        busySrc = false;
                    }
                });

                // Background threads do not keep the process alive, which matters on abort because
                // this method returns without waiting for them.
                threadSrc.IsBackground = true;
                threadSrc.Name = "ExportHVMInfo(Src) : HvmIp=" + mlp.chdSrc.HvmIP;

                VirtResult bRtnDst = VirtResult.ERROR_RESPONSE;
                ProgressInfo ProgInfoDst = new ProgressInfo(0, 6);
                VirtStopReq StopReqDst = new VirtStopReq();
                bool busyDst = true;
                // Mirror of the source thread, with its own result, progress, stop request and
                // busy flag, so the two sides share no per-run state.
                System.Threading.Thread threadDst = new System.Threading.Thread(delegate() {
                    try {
                        bRtnDst = ExecuteHvmDataBackup(mlp.chdDst, StartTime, FHeadCnfDst, FHeadDmpDst, mrs, ProgInfoDst, StopReqDst);
                    } catch (Exception ex) {
                        VirtLog.ExceptionTrace(ex, "ExecuteHvmDataBackup(Dst) : delegate");
                        bRtnDst = VirtResult.ERROR_RESPONSE;
                        ProgInfoDst.ErrMessage = "The unexpected error occurred while executing it." +
                        "\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                        // thread内での例外捕捉
                        return;
                    } finally {
                        busyDst = false;
                    }
                });
                threadDst.IsBackground = true;
                threadDst.Name = "ExportHVMInfo(Dst) : HvmIp=" + mlp.chdDst.HvmIP;

                // Both threads are started before polling, so the source and destination backups
                // run at the same time.
                threadSrc.Start();
                threadDst.Start();

                int pg = 0;
                // Runs on the calling thread until both busy flags clear; it returns early only on
                // a user discontinue or a closed form.
                while (busySrc || busyDst) {

                    // Abort sets both stop requests and returns at once without joining the
                    // threads; the row keeps its Processing state and m_MigraStatus becomes
                    // USER_CANCEL.
                    if (frmPD.IsDiscontinue || VirtOpeStatus.FormClosed) {
                        StopReqSrc.DoStop = true;
                        StopReqDst.DoStop = true;
                        this.m_MigraStatus.Status = VirtResult.USER_CANCEL;

                        outErrorMsg = mplst[lstIndex].strProcess + " : Abort";
                        VirtLog.OpeTrace(LogLevel.Warning, "<<< Abort ! >>>");

                        VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                        return false;
                    }

                    // Progress の値を更新して、ProgressDispleyのメッセージを更新する
                    if (ProgInfoSrc.IsChangeProgress)
                        frmPD.SetDetaileMessage("[Src] " + ProgInfoSrc.PopProgressMessage());
                    // As with the source line above, the destination message is popped only when
                    // its progress has changed, and the [Dst] prefix lets both sides share one
                    // detail area.
                    if (ProgInfoDst.IsChangeProgress)
                        frmPD.SetDetaileMessage("[Dst] " + ProgInfoDst.PopProgressMessage());

                    // Integer divisions turn each side's ProgressCount into a weight of count/6
                    // plus count/8. For example, Src=6 and Dst=12 give 1+0+2+1=4.
                    int pgNow = ProgInfoSrc.ProgressCount / 6
                       + ProgInfoSrc.ProgressCount / 8
                       + ProgInfoDst.ProgressCount / 6
                       + ProgInfoDst.ProgressCount / 8;
                    //～↓Progress更新

                    if (pgNow > pg) {
                        // The row weight is only ever raised, and the list is re-sent only when it
                        // grows, which limits screen updates.
                        mplst[lstIndex].ProgressWeightNow = pgNow;
                        frmPD.SetMigrationList(mplst);
                        pg = pgNow;
                    }
                    // The loop runs on the UI thread, so DoEvents keeps the form responsive and
                    // lets the discontinue flag be set; Sleep(1) yields between polls.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }

                // Checked only after both threads finish, so a failure on one side never stops the
                // other.
                if (bRtnSrc.isError() || bRtnDst.isError()) {

                    if (bRtnSrc.isError() && bRtnDst.isError()) {
                        // When both sides fail, both messages are joined; Replace indents each
                        // continuation line so multi-line errors align under the (Src) or (Dst)
                        // label.
                        outErrorMsg = mplst[lstIndex].strProcess +
                            "\r\n\r\n (Src) : " + ProgInfoSrc.ErrMessage.Replace("\r\n", "\r\n         ") +
                            "\r\n\r\n (Dst) : " + ProgInfoDst.ErrMessage.Replace("\r\n", "\r\n         ");
                    } else if (bRtnSrc.isError()) {
                        outErrorMsg = mplst[lstIndex].strProcess + "\r\n (Src) : " + ProgInfoSrc.ErrMessage.Replace("\r\n", "\r\n         ");
                    } else if (bRtnDst.isError()) {
                        outErrorMsg = mplst[lstIndex].strProcess + "\r\n (Dst) : " + ProgInfoDst.ErrMessage.Replace("\r\n", "\r\n         ");
                    }

                    // 呼び出し元の ProcessMigraMainProc で表示する為メッセージだと落ちる対応
                    // 例え、失敗してもプログレスバーの更新だけは行う。
                    if (frmPD != null && frmPD.IsDisposed == false) {
                        // Even on failure the row gets the caller-chosen ErrMps state and an end
                        // time, so the list does not stay at Processing; the message box appears
                        // only when ErrMps is Error.
                        mplst[lstIndex].iStateID = (int)ErrMps;
                        mplst[lstIndex].strState = ErrMps.ToString();
                        mplst[lstIndex].dtEndTime = DateTime.Now;
                        frmPD.SetMigrationList(mplst);

                        if (ErrMps == MigraProcessState.Error)
                            frmPD.SetMessage(outErrorMsg);
                    }

                    VirtLog.OpeTrace(LogLevel.Error, "{0} Process Error : {1}", mplst[lstIndex].strProcess, outErrorMsg);
                    VirtLog.OpeTrace(LogLevel.Info, "return false");
                    return false;
                }

                // infodataのフォルダ数が一定以上になったら古いデータを消去する
                // $
                // $ HBR_infoの容量設定(gui_mig.iniファイルから読み込み取得)
                // $

                long HBRCount = VirtInitialValue.GetIntInitialValue("Export HVMInfo Folder Num", 2);

                // ファイル取得数が1未満にならないように
                if (HBRCount < INT_MIN_EXPORT_FOLDERNUM) {
                    HBRCount = INT_MIN_EXPORT_FOLDERNUM;
                }

                // The export root is resolved to a full path under the application startup folder;
                // only subfolders whose names start with STR_EXPORT_FOLDERNAME are considered.
                string srcHBRPath = System.IO.Path.GetFullPath(Application.StartupPath + STR_EXPORT_PATH);
                System.Collections.Generic.List<string> HBRFolders = new System.Collections.Generic.List<string>();

                //削除済みのフォルダの数
                int pos = 0;

                //対象フォルダ検索
                foreach (string subdir in System.IO.Directory.GetDirectories(srcHBRPath, (STR_EXPORT_FOLDERNAME + "*"))) {
                    HBRFolders.Add(subdir);
                }

                //フォルダ並び替え
                HBRFolders.Sort(
                     delegate(string x, string y) {
                         // A plain string comparison orders the folders by name, and deletion
                         // starts from the front of this order, which the code treats as the
                         // oldest.
                         return x.CompareTo(y);
                     }
                     );

                //フォルダが一定数を超えたら古いデータを消去
                try {
                    long useCount = HBRFolders.Count;
                    // Deletes from the front until the remaining count equals HBRCount; for
                    // example, 5 folders with HBRCount 2 delete indexes 0, 1 and 2. pos counts the
                    // deletions and also names the failing folder in the error message.
                    while (useCount > HBRCount) {
                        System.IO.Directory.Delete(HBRFolders[pos], true);
                        useCount--;
                        pos++;
                    }
                } catch (Exception ex) {
                    // A failed delete stops pruning, marks the row with ErrMps and returns false
                    // even though both backups succeeded; outErrorMsg stays empty on this path.
                    VirtLog.ExceptionTrace(ex, "Directory.Delete()");
                    VirtLog.OpeTrace(LogLevel.Error, "Export HVM Info failed : Failed in removing a folder in which HVM configurations are saved : Msg=" + ex.Message);
                    string str = "Failed in removing a folder in which HVM configurations are saved." +
                        "\r\nCheck the folder.\r\nFolder:" + HBRFolders[pos] + "\r\n  detail: Msg=" + ex.Message;
                    frmPD.SetDetaileMessage("[Err] Failed in removing a folder in which HVM configurations are saved.");
                    mplst[lstIndex].iStateID = (int)ErrMps;
                    mplst[lstIndex].strState = ErrMps.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);
                    if (ErrMps == MigraProcessState.Error)
                        frmPD.SetMessage(str);

                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                    return false;
                }

            } catch (Exception ex) {
                // Any unexpected exception in the main flow ends here; m_uiErrorCode is set only
                // when ErrMps is Error.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::ProcessExportHVMInfo()");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "Export HVM Info failed : Exception Occurred ! : " +
                    "Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                if (ErrMps == MigraProcessState.Error)
                    m_uiErrorCode = 0x9000020F;

                if (frmPD != null && frmPD.IsDisposed == false) {
                    frmPD.SetDetaileMessage("[Err] Export HVM Info failed : Exception Occurred ! : " +
                        "Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);

                    // The row is reset to ErrMps with an end time, so reopening the job list does
                    // not show it as still backing up.
                    mplst[lstIndex].iStateID = (int)ErrMps;
                    mplst[lstIndex].strState = ErrMps.ToString();
                    mplst[lstIndex].dtEndTime = DateTime.Now;
                    frmPD.SetMigrationList(mplst);

                    // FormJobListを開き直した時にステータスがバックアップ中のままだとおかしいので修正対応。
                    outErrorMsg = "The unexpected error occurred while executing it." +
                        "\r\nReboot the program and retry.\r\n\r\n  detail: " + ex.Message;
                    if (ErrMps == MigraProcessState.Error)
                        frmPD.SetMessage(outErrorMsg);
                }

                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return false");
                return false;

            } finally {
                // FormJobControlを開き直す時に、ステータスを判別することだけが目的
                if (ErrMps == MigraProcessState.Error) {
                    // Runs on every exit from the try block, including early returns and success;
                    // on success outErrorMsg is still empty, so the stored message is cleared.
                    this.m_MigraStatus.Message = outErrorMsg;

                }
            }

            // 成功した場合はここに来る。
            if (frmPD != null && !frmPD.IsDisposed) {
                // Reached only when both backups and the folder pruning succeeded; the row is
                // marked Complete with its end time.
                frmPD.SetDetaileMessage("backup HVM Configration completed");

                mplst[lstIndex].iStateID = (int)MigraProcessState.Complete;
                mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
                mplst[lstIndex].dtEndTime = DateTime.Now;
                frmPD.SetMigrationList(mplst);
            }
            VirtLog.OpeTrace(LogLevel.Info, "backup HVM Configration completed");
            return true;
        }

    }
}
