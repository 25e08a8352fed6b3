/*
 * Drives the backup, clear and CSV-export operations on monitor history logs, along with the close
 * button and the settings-change handlers of the log management form. Each operation works through
 * the target HVMs one at a time. For backup and clear, a click handler first counts the work per
 * HVM, then builds the HvmOperation queue and starts a worker thread for the first HVM that has
 * something to do. After that, timer1 polls the current worker and advances a modeless progress
 * bar. When the worker stops, the timer starts the next HVM whose Operated flag is still false,
 * and CSV export is continued the same way. The selected tab decides which timer handler runs, and
 * the click and timer handlers share thWorker, BkUpMng, ClearMng, HistoryObj and the LastOpeCount
 * and LastProgCnt baselines.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Migration.Function;
using ZalroDex.Monitoring.Function;
using ZalroDex.Monitoring.Function.VirtFunction;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorLogManage : Form, IFormPrgBar
    {
        // バックアップ実行
        private void btExecuteBackup_Click(object sender, EventArgs e)
        {
            // Starts a history-log backup over every target HVM and returns at once when
            // UseBackUpMode is set. It makes one counting pass over all targets, launches only the
            // first HVM that has work, and leaves the remaining HVMs to BackupTimerHandler.
            string OpeMsg = "BackUp Monitor History Log";
            if (UseBackUpMode)
            {
                return;
            }
            string err;
            int TotalCount = 0;
            try
            {
                string hvmIp = "";
                string hvmId = "";

                string backupPath;


                string StartDate;
                string EndDate;
                // The same date range is used for the counting pass and the first run.
                // BackupTimerHandler calls GetTargetDates again for each later HVM.
                GetTargetDates(out StartDate, out EndDate);

                backupPath = this.txtManualBackupPath.Text;

                // mode is a bit set of data kinds: CPU adds 1, NIC adds 2 and HBA adds 4. CPU plus
                // HBA gives 5, and nothing checked gives 0.
                int mode = 0;
                if (cbManualCPU.Checked == true)
                {
                    mode += 1;
                }
                if (cbManualNIC.Checked == true)
                {
                    mode += 2;
                }
                if (cbManualHBA.Checked == true)
                {
                    mode += 4;
                }

                // fixmode is a bit set of log series: cbManualInterval adds 1, cbManualMin adds 2,
                // cbManualHour adds 4 and cbManualUser adds 8. All four checked gives 15.
                int fixmode = 0;
                if (cbManualInterval.Checked == true)
                {
                    fixmode += 1;
                }
                if (cbManualMin.Checked == true)
                {
                    fixmode += 2;
                }
                if (cbManualHour.Checked == true)
                {
                    fixmode += 4;
                }
                if (cbManualUser.Checked == true)
                {
                    fixmode += 8;
                }

                string format;
                string LogStartTime;
                string TargetTime;
                string filetype;
                // Format1 always covers the whole day from 00:00 to 23:59 and only difference
                // files. Format2 joins the hour and minute combo texts as "HH:MM" and lets the
                // radio buttons choose between difference files and a single file.
                if (rbManualFormat1.Checked == true)
                {
                    format = "Format1";
                    LogStartTime = "00:00";
                    TargetTime = "23:59";
                    filetype = "DiffFile";//差分ファイルのみ対象
                }
                else
                {
                    format = "Format2";
                    LogStartTime = cmbManualLogHour.Text + ":" + cmbManualLogMin.Text;
                    TargetTime = cmbManualTargetHour.Text + ":" + cmbManualTargetMin.Text;
                    if (rbManualFileTypeDiff.Checked == true)
                    {
                        filetype = "DiffFile"; //差分ファイルのみ対象
                    }
                    else
                    {
                        filetype = "OneFile"; //１ファイル対象
                    }
                }
                string targetName = txtManualAddition.Text;
                bool givenSecond = cbManualSecond.Checked;
                bool givenColumn = cbManualColumn.Checked;

                // These options live on ExcuteMabs, which every getBackUpHistoryTargetCount call
                // receives, including the later calls from BackupTimerHandler. They must therefore
                // be set before the counting pass.
                ExcuteMabs.LogStartTime = LogStartTime;
                ExcuteMabs.TargetTime = TargetTime;
                ExcuteMabs.Mode = mode;
                ExcuteMabs.LogTarget = fixmode;
                ExcuteMabs.Format = format;
                ExcuteMabs.FileType = filetype;
                ExcuteMabs.Name = targetName;
                ExcuteMabs.Second = givenSecond;
                ExcuteMabs.Column = givenColumn;


                int execCount = 0;
                // Cleared so that a cancel left over from an earlier run is not acted on by the
                // first timer tick of this one.
                BackUpStop = false;

                // Counting pass: only positive counts are added, so a negative result from one HVM
                // cannot offset another HVM's files. Each call overwrites BkUpMng through its out
                // parameter, and BkUpMng is replaced again when the run starts below.
                for (int ix = 0; ix < TargetHvmCount; ix++)
                {
                    execCount = 0;
                    this.LastOpeCount = 0;
                    hvmIp = this.Hvm[ix][1];
                    hvmId = this.Hvm[ix][0];

                    execCount = MyFnc.getBackUpHistoryTargetCount(hvmIp, hvmId, backupPath, StartDate, EndDate, out this.BkUpMng, ExcuteMabs);
                    if (execCount > 0)
                    {
                        TotalCount += execCount;
                    }
                }


                // With nothing to back up on any HVM, the user is told, and no progress bar,
                // worker or timer is started.
                if (TotalCount <= 0)
                {
                    err = "History Log File does not exist.";
                    MessageBox.Show(err, OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return; // 何もしない
                }

                // The queue is rebuilt so that every target starts with Operated false. The timer
                // handler walks this list to pick the next HVM.
                HvmOperation.Clear();
                for (int ix = 0; ix < TargetHvmCount; ix++)
                {
                    HvmOperation.Add(new CHvmOperation(Hvm[ix][0], Hvm[ix][1]));
                }

                this.UseWaitCursor = true;
                this.btExecuteBackup.Enabled = false;



                // Every HVM visited here is marked Operated, even when its count is zero, so the
                // timer handler never revisits it. The loop stops at the first positive count,
                // leaving hvmIp, hvmId, execCount and BkUpMng describing that HVM.
                foreach (CHvmOperation h in HvmOperation)
                {
                    if (h.Operated == false)
                    {
                        hvmIp = h.HvmIp;
                        hvmId = h.HvmId;
                        h.Operated = true;
                        execCount = MyFnc.getBackUpHistoryTargetCount(hvmIp, hvmId, backupPath, StartDate, EndDate, out BkUpMng, ExcuteMabs);
                        if (execCount > 0)
                        {
                            break;
                        }
                    }
                }

                // The bar's maximum is this HVM's count alone, not TotalCount. BackUpHistory hands
                // back the worker in thWorker, which BackupTimerHandler polls once timer1 is
                // enabled.
                PrgBarStart(hvmId, hvmIp, execCount, OpeMsg, this.LogReadMsg);

                MyFnc.BackUpHistory(hvmIp, hvmId, BkUpMng, out thWorker);

                /* タイマ起動 */
                timer1.Enabled = true;
            }
            catch (Exception ex)
            {
                // A failure while starting puts the UI back to idle: the bar is closed, the wait
                // cursor is turned off, the form is re-enabled and the buttons are recomputed.
                VirtLog.ExceptionTrace(ex, OpeMsg);
                PrgBarClose();
                this.UseWaitCursor = false;
                this.Activate();
                this.Enabled = true;
                MessageBox.Show("BackUp Error\n Reason: \n " + ex.Message.ToString(), OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ButtonEnableControl();
            }
        }

        // クリア実行
        private void btExecuteClear_Click(object sender, EventArgs e)
        {
            // Starts clearing history logs of the type held in logFileType, following the same
            // count, queue and first-start pattern as the backup handler. ClearTimerHandler
            // carries on with the remaining HVMs.
            string OpeMsg = "Clear Monitor History Log";
            if (UseBackUpMode)
            {
                return;
            }
            // When CheckHvmMonitorStatus returns false, the clear is not started and nothing is
            // counted.
            if (CheckHvmMonitorStatus(OpeMsg, "Stop", true) == false)
            {
                return;
            }
            string err;
            int TotalCount = 0;
            // Both stop flags are cleared here, ClearStop now and BackUpStop below, so a cancel
            // from an earlier run is not picked up by the first tick.
            ClearStop = false;
            try
            {
                string hvmIp = "";
                string hvmId = "";

                string StartDate;
                string EndDate;
                GetTargetDates(out StartDate, out EndDate);

                int ClearCount = 0;
                BackUpStop = false;

                for (int ix = 0; ix < TargetHvmCount; ix++)
                {
                    ClearCount = 0;
                    this.LastOpeCount = 0;
                    hvmIp = Hvm[ix][1];
                    hvmId = Hvm[ix][0];

                    // Same counting rule as for backup: only positive counts are summed, and
                    // ClearMng is overwritten on each call.
                    ClearCount = MyFnc.getClearHistoryTargetCount(hvmIp, hvmId, this.logFileType, StartDate, EndDate, out this.ClearMng);
                    if (ClearCount > 0)
                    {
                        TotalCount += ClearCount;
                    }
                }

                if (TotalCount <= 0)
                {
                    err = "History Log File does not exist.";
                    MessageBox.Show(err, OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return; // 何もしない
                }

                HvmOperation.Clear();
                for (int ix = 0; ix < TargetHvmCount; ix++)
                {
                    HvmOperation.Add(new CHvmOperation(Hvm[ix][0], Hvm[ix][1]));
                }

                this.UseWaitCursor = true;
                this.btExecuteClear.Enabled = false;

                // Each visited HVM is marked Operated, and the loop stops at the first HVM with
                // files to clear, so ClearMng and ClearCount belong to the HVM started below.
                foreach (CHvmOperation h in HvmOperation)
                {
                    if (h.Operated == false)
                    {
                        hvmIp = h.HvmIp;
                        hvmId = h.HvmId;
                        h.Operated = true;
                        ClearCount = MyFnc.getClearHistoryTargetCount(hvmIp, hvmId, this.logFileType, StartDate, EndDate, out this.ClearMng);
                        if (ClearCount > 0)
                        {
                            break;
                        }
                    }
                }

                // Each later HVM gets a new bar from ClearTimerHandler, sized by that HVM's own
                // count.
                PrgBarStart(hvmId, hvmIp, ClearCount, OpeMsg, "Serch Clear Files.");
                MyFnc.ClearHistory(hvmIp, hvmId, this.ClearMng, out thWorker);


                /* タイマ起動 */
                timer1.Enabled = true;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, OpeMsg);
                PrgBarClose();
                this.UseWaitCursor = false;
                this.Activate();
                this.Enabled = true;
                MessageBox.Show("Clear Error\n Reason: \n " + ex.Message.ToString(), OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ButtonEnableControl();
            }
        }

        /// <summary>
        /// One timer serves all three operations, and the currently selected tab chooses the
        /// handler. PrgBarStart disables this form while an operation runs, so the tab that started
        /// the operation is expected to stay selected.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TabControl TabCtlParent = this.tabctlOperation;

            if (TabCtlParent.SelectedTab == this.tabExportCsv)
            {
                this.ExpCsvTimerHandler();
            }
            if (TabCtlParent.SelectedTab == this.tabBackUp)
            {
                this.BackupTimerHandler();
            }
            if (TabCtlParent.SelectedTab == this.tabClear)
            {
                this.ClearTimerHandler();
            }
        }

        // ExportCSVのタイマ処理
        private void ExpCsvTimerHandler()
        {
            // Polls the CSV export worker for one HVM. While historyWorker is running, it only
            // advances the bar. Once the worker stops, it checks for an error, marks the HVM
            // complete, and then either starts the next unoperated HVM or finishes and reports.
            int NowProgCnt;

            string msg = "Export CSV";
            // NowProgCnt is a running count for the current HVM's export, read through HistoryObj.
            NowProgCnt = MyFnc.LogViewProgress(this.HistoryObj);
            /* シーケンス号2以前は０でリターンしてくる */
            if (NowProgCnt > 0)
            {
                FmPrgBar.ProgressMassage = "The CSV data is being made.";
            }

            // The bar moves by the difference from the previous reading. For example, if the last
            // tick saw 3 and this one reports 7, ProgressStep is 4. PrgBarStart resets LastProgCnt
            // to 0 for each HVM.
            FmPrgBar.ProgressStep = NowProgCnt - this.LastProgCnt;
            LastProgCnt = NowProgCnt;
            FmPrgBar.PerformStep();
            if (historyWorker.ThreadState != ThreadState.Stopped)
            {
                /* スレッド実行中は何もしない */
                return;
            }
            if (historyWorker.ThreadState == ThreadState.Stopped)
            {
                string HvmIp;
                string HvmId;
                string LogFolderHvmName;
                string StartDate;
                string EndDate;

                // The cast expects HistoryObj to be a MonitorManage. Its HvmIp, HvmViewName,
                // ErrMsg and DtMakeCsv describe the run that just stopped.
                ZalroDex.Monitoring.Function.MonitorManage.MonitorManage MyMon = (ZalroDex.Monitoring.Function.MonitorManage.MonitorManage)this.HistoryObj;

                /* エラーが発生した場合 */
                if (!string.IsNullOrEmpty(MyMon.ErrMsg))
                {
                    timer1.Stop();
                    timer1.Enabled = false;
                    timer1.Stop();
                    timer1.Enabled = false;
                    PrgBarClose();
                    this.UseWaitCursor = false;
                    this.Activate();
                    this.Enabled = true;
                    string txt = "Error occurred by outputting the CSV data.\n[Information]\n" + MyMon.ErrMsg;
                    MessageBox.Show(txt, msg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ButtonEnableControl();
                    return;
                }

                // HVMOpeクラスを更新
                foreach (CHvmOperation h in HvmOperation)
                {
                    // Only the entry matching both the IP and the view name of the finished run is
                    // updated. The break on too few columns ends the search without marking
                    // anything.
                    if (h.Operated == true && h.Complete == false)
                    {
                        if (h.HvmIp != MyMon.HvmIp)
                        {
                            continue;
                        }
                        if (h.HvmId != MyMon.HvmViewName)
                        {
                            continue;
                        }
                        if (MyMon.DtMakeCsv.Columns.Count < 2)
                        {
                            /* レコードがそもそもない（列がない）場合、CSVに１度も書いていないこととなるので
                             * コンプリートフラグは立てない */
                            break;
                        }
                        h.Complete = true;
                    }
                }

                // MoreRun stays true only when no unoperated HVM is left, and control then falls
                // through to the final clean-up.
                bool MoreRun = true;

                GetTargetDates(out StartDate, out EndDate);

                // SelectTerm stays empty when none of the three range buttons is checked.
                string SelectTerm = "";
                if (rdAll.Checked == true)
                {
                    SelectTerm = "ALL";
                }
                else if (rdSpacific.Checked == true)
                {
                    SelectTerm = "Spacific";
                }
                else if (rdSpan.Checked == true)
                {
                    SelectTerm = "Span";
                }

                // ExportTarget uses the same bit values as the backup mode (CPU 1, NIC 2, HBA 4),
                // and any other combo text leaves it 0. The combo must have a selected item here,
                // because a null SelectedItem makes ToString throw.
                ushort ExportTarget = 0;
                string s = this.cbExportCSVMode.SelectedItem.ToString();
                if (s.Equals("CPU"))
                {
                    ExportTarget = 1;
                }
                else if (s.Equals("NIC"))
                {
                    ExportTarget = 2;
                }
                else if (s.Equals("HBA"))
                {
                    ExportTarget = 4;
                }

                /* 以上で実行中の履歴書き出し処理は終了 */
                /* 次のHVMを検索 */
                foreach (CHvmOperation h in HvmOperation)
                {
                    int TargetFiles;
                    if (h.Operated == false)
                    {
                        HvmIp = h.HvmIp;
                        HvmId = h.HvmId;

                        // The folder name comes from GetLogFolderHvmName unless SrcLogPath is set,
                        // in which case the HVM id is used. TargetPath is SrcLogPath in backup
                        // mode and the HVM's current log folder otherwise.
                        LogFolderHvmName = MyFnc.GetLogFolderHvmName(HvmIp);
                        if (!string.IsNullOrEmpty(SrcLogPath))
                        {
                            LogFolderHvmName = HvmId;
                        }
                        h.Operated = true;
                        if (UseBackUpMode)
                        {
                            TargetPath = SrcLogPath;
                        }
                        else
                        {
                            TargetPath = MyFnc.GetCurrentLogFolder(HvmIp);
                        }

                        // The bar maximum is twice the file count, so 5 files give a maximum of
                        // 10. Unlike backup and clear, the next HVM is started even when
                        // TargetFiles is 0.
                        TargetFiles = MyFnc.GetLogPrgMax(TargetPath, HvmIp, LogFolderHvmName, StartDate, EndDate, this.logFileType);
                        /* プログレスバー開始 */
                        PrgBarStart(LogFolderHvmName, HvmIp, TargetFiles * 2, msg, this.LogReadMsg);
                        // HistoryOutputStart replaces historyWorker and HistoryObj, so the next
                        // tick polls the new run. Earlier runs survive only as Complete flags.
                        MyFnc.HistoryOutputStart(HvmIp, HvmId, LogFolderHvmName, TargetPath, this.txtPathExpCsv.Text, StartDate, EndDate, rdUnitSet2.Checked, this.logFileType, SelectTerm, out historyWorker, out HistoryObj, ExportTarget);

                        /* タイマ起動 */
                        timer1.Enabled = true;
                        MoreRun = false;
                        break;
                    }
                }
                if (MoreRun == false)
                {
                    /* 孫スレッド起動済み */
                    return;
                }
            }

            /* ぜんぶおわったらタイマを停止して終了だよ */
            timer1.Stop();
            // Reached when no unoperated HVM is left. The final message depends on whether any HVM
            // was marked Complete.
            timer1.Enabled = false;
            PrgBarClose();
            this.UseWaitCursor = false;
            this.Activate();
            this.Enabled = true;
            ButtonEnableControl();

            bool isExported = false;
            foreach (CHvmOperation h in HvmOperation)
            {
                if (h.Complete)
                {
                    isExported = true;
                    break;
                }
            }
            if (isExported)
            {
                string txt = "The output of the CSV data was completed.";
                MessageBox.Show(txt, msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string txt;
                // When nothing was exported and the user-average selection is active, the message
                // adds a hint about enabling the automatic average history log.
                if (rbSelectionUser.Checked != true)
                {
                    txt = "The output of the CSV data was no data.";
                }
                else
                {
                    txt = "The output of the CSV data was no data." + "\r\n" +
                          "Please make the [Auto Average History Log] function of the [Monitor Log Management] screen effective.";
                }
                MessageBox.Show(txt, msg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // バックアップのタイマ処理
        private void BackupTimerHandler()
        {
            // Polls the backup worker for the current HVM. The order matters: a pending cancel is
            // handled first, then progress is updated, and only after the worker has stopped is
            // its error text read and the next HVM started.
            string OpeMsg = "BackUp Monitor History Log";
            try
            {
                string hvmIp;
                string hvmId;
                string backupPath = this.txtManualBackupPath.Text;
                string StartDate, EndDate;

                int execCount;
                string details = "";

                if (BackUpStop == true)
                {
                    // Cancel path: the manager is asked to stop, and the worker gets up to 100 ms
                    // to end before ThreadSafeAbort is used. Both references are then dropped and
                    // the idle UI is restored.
                    MyFnc.stopBackUpHistory(BkUpMng);
                    if (this.thWorker != null)
                    {
                        if (!thWorker.Join(100))
                        {
                            VirtLib.ThreadSafeAbort(this.thWorker);
                        }
                        this.thWorker = null;
                    }
                    if (this.BkUpMng != null)
                    {
                        this.BkUpMng = null;
                    }
                    this.timer1.Stop();
                    this.timer1.Enabled = false;
                    PrgBarClose();
                    this.UseWaitCursor = false;
                    this.Activate();
                    this.Enabled = true;
                    ButtonEnableControl();
                    this.timer1.Stop();
                    this.timer1.Enabled = false;
                    string txt = "BackUp Canceled.";
                    MessageBox.Show(txt, OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int NowExeNum = MyFnc.getBackUpHistoryOperatedCount(BkUpMng);
                /* シーケンス号2以前は０でリターンしてくる */
                if (NowExeNum > 0)
                {
                    FmPrgBar.ProgressMassage = "The History Data is being backed up now.";
                }

                // Uses the same difference-based step as export, with LastOpeCount as the
                // baseline. The click handlers set LastOpeCount to 0 before the first HVM starts.
                FmPrgBar.ProgressStep = NowExeNum - this.LastOpeCount;
                LastOpeCount = NowExeNum;
                FmPrgBar.PerformStep();

                // Any state other than Stopped counts as still running, so the error text is read
                // only after the worker has finished.
                if (thWorker.ThreadState != ThreadState.Stopped)
                {
                    /* スレッド実行中のため何もしない */
                    return;
                }
                // An error text from the backup manager ends the whole run, and the remaining
                // queued HVMs are not started.
                details = MyFnc.getBackUpHistoryErrMsg(BkUpMng);
                if (!string.IsNullOrEmpty(details))
                {
                    timer1.Stop();
                    timer1.Enabled = false;
                    PrgBarClose();
                    this.UseWaitCursor = false;
                    this.Activate();
                    this.Enabled = true;
                    ButtonEnableControl();
                    timer1.Stop();
                    timer1.Enabled = false;
                    string txt = "Error occurred by BackUp history data.\n[Information]\n" + details;
                    MessageBox.Show(txt, OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                bool MoreRun = true;

                GetTargetDates(out StartDate, out EndDate);

                // HVMs with a zero or negative count are marked Operated and skipped. The first
                // HVM with a positive count gets a new bar and a new worker thread.
                foreach (CHvmOperation h in HvmOperation)
                {
                    if (h.Operated == false)
                    {
                        hvmIp = h.HvmIp;
                        hvmId = h.HvmId;
                        h.Operated = true;
                        execCount = MyFnc.getBackUpHistoryTargetCount(hvmIp, hvmId, backupPath, StartDate, EndDate, out this.BkUpMng, this.ExcuteMabs);
                        if (execCount > 0)
                        {
                            PrgBarStart(hvmId, hvmIp, execCount, OpeMsg, this.LogReadMsg);
                            MyFnc.BackUpHistory(hvmIp, hvmId, BkUpMng, out this.thWorker);


                            timer1.Enabled = true;
                            MoreRun = false;
                            break;
                        }
                    }
                }
                if (MoreRun == false)
                {
                    /* 孫スレッド起動済み */
                    return;
                }

                // Every HVM has been handled, so the worker and manager references are released
                // before the success path.
                if (thWorker != null)
                {
                    this.thWorker = null;
                }
                if (this.BkUpMng != null)
                {
                    this.BkUpMng = null;
                }

                // timer1 is stopped before the optional technical-information step, so the
                // messages pumped inside execGetLogs cannot start another tick of this handler.
                timer1.Stop();
                timer1.Enabled = false;
                PrgBarClose();
                this.Activate();

                // When the "Monitoring SAP HANA Mode" initial value is true, technical information
                // is also collected into the backup folder. The form stays disabled during that
                // step, because Enabled is restored only after the call.
                bool getTechLogMode = VirtInitialValue.GetBoolInitialValue("Monitoring SAP HANA Mode", false);
                if (getTechLogMode)
                {
                    string err;
                    execGetLogs(backupPath,out err);
                }

                this.UseWaitCursor = false;
                this.Enabled = true;
                ButtonEnableControl();

                timer1.Stop();
                timer1.Enabled = false;
                details = "BackUp Success.";
                MessageBox.Show(details, OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any exception during a tick stops the timer, so the HVMs still in the queue are
                // not processed.
                VirtLog.ExceptionTrace(ex, OpeMsg);
                timer1.Stop();
                timer1.Enabled = false;
                PrgBarClose();
                this.UseWaitCursor = false;
                this.Activate();
                this.Enabled = true;
                MessageBox.Show("BackUp Error\n Reason: \n " + ex.Message.ToString(), OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ButtonEnableControl();
            }
        }

        // テクニカル情報取得プログラムの呼び出し
        private VirtResult execGetLogs(string OutDir,out string ErrMsg)
        {
            // Runs VirtGetLogs.exe from the program folder on a background thread and waits for it
            // while still pumping window messages. The result is the process status. ErrMsg holds
            // either the process output or the text following the exception marker.
            string Out = "";
            string Err = "";
            VirtResult Sta = VirtResult.NOT_STARTED;
            ErrMsg = "";

            string MyMethodName = "Get Technical Information";
            

            try
            {
                // A trailing backslash is removed so the quoted /F argument does not end in a
                // backslash before the closing quote, which standard Windows argument parsing
                // reads as an escaped quote. For example, C:\Backup\ becomes /F:"C:\Backup".
                if (OutDir.EndsWith("\\"))
                {
                    OutDir = OutDir.Substring(0, OutDir.Length - 1);
                }

                string Exe = VirtLib.GetExeDir() + "\\" + "VirtGetLogs.exe";
                string Arg = "/F:\"" + OutDir + "\"";

                VirtMigrationRegistWWNFunction regist = new VirtMigrationRegistWWNFunction();
                // The /S argument carries the path returned by GetStoNaviPath.
                Arg = Arg + " /S:\"" + regist.GetStoNaviPath() + "\"";

                int TimeOut = 600;
                int EXIT_TIMEOUT = 60;

                // TimeOut defaults to 600, can be overridden by the TechInfoExitTime initial
                // value, and is passed to the VirtProcess constructor.
                TimeOut = (int)VirtInitialValue.GetIntInitialValue("TechInfoExitTime", TimeOut);
                EXIT_TIMEOUT = (int)VirtInitialValue.GetIntInitialValue("TechInfoCancelEnableTime", EXIT_TIMEOUT);


                ZalroDex.Common.VirtProcess.VirtProcess vp = new ZalroDex.Common.VirtProcess.VirtProcess(TimeOut);

                bool busy = true;

                DateTime StartTime = DateTime.Now;
                VirtStopReq StopReq = new VirtStopReq();


                VirtLog.OpeTrace(LogLevel.Info, MyMethodName + " Execute.");

                /* スレッド起動 */
                Thread Exthread = new Thread(delegate ()
                {
                    try
                    {
                        // When the marker appears after the start of the output, the full output
                        // is logged and Out is cut down to the rest of that line. For example,
                        // "x[Exception Message ]disk full\r\n..." leaves "disk full" and sets
                        // ERROR_RESPONSE. A marker at index 0 is not handled this way, and a
                        // marker with no CRLF after it makes Substring throw, which the catch
                        // turns into EXCEPTION.
                        Sta = vp.ExecuteProcessSync(Exe, Arg, out Out, out Err, StopReq);
                        {
                            string Msg = "[Exception Message ]";
                            int ix = Out.IndexOf(Msg);
                            if (ix > 0)
                            {
                                VirtLog.OpeTrace(LogLevel.Error, Out);
                                Out = Out.Substring(ix + Msg.Length);
                                ix = Out.IndexOf("\r\n");
                                Out = Out.Substring(0, ix);
                                Sta = VirtResult.ERROR_RESPONSE;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        VirtLog.ExceptionTrace(e, "");
                        Sta = VirtResult.EXCEPTION;
                    }
                    finally
                    {
                        // Cleared in finally so the waiting loop ends whether the process call
                        // returned or threw.
                        busy = false;                    
                    }
                });
                Exthread.Name = MyMethodName + " Execute";
                // As a background thread, it does not keep the application alive if the program
                // exits while the process is still running.
                Exthread.IsBackground = true;
                Exthread.Start();

                /* スレッド終了まで待機 */
                while (busy == true)
                {

                    // DoEvents keeps window messages flowing while the caller waits, and Sleep(1)
                    // yields the CPU between checks of busy.
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(1);
                }

                // ErrMsg is Out after any trimming above. If the outer try throws before the
                // process runs, ErrMsg stays empty and EXCEPTION is returned.
                ErrMsg = Out;
                return Sta;
            }
            catch (Exception e1)
            {
                VirtLog.ExceptionTrace(e1, "");

                return VirtResult.EXCEPTION;
            }
        }

        // クリアのタイマ処理
        private void ClearTimerHandler()
        {
            // Polls the clear worker with the same structure as BackupTimerHandler. The
            // differences are that the stop call is skipped when ClearMng is null, and thread
            // states other than Running and Stopped are treated as an error.
            string OpeMsg = "Clear Monitor History Log";

            try
            {
                string hvmIp;
                string hvmId;
                string backupPath = this.txtManualBackupPath.Text;
                string StartDate, EndDate;

                int execCount;

                string details = "";

                // ClearStop is set to false when a clear starts. CancelPrgBar and ClosingPrgBar
                // set it to true while the clear tab is selected.
                if (ClearStop == true)
                {
                    // Cancel path: the manager is asked to stop, the worker is joined for up to
                    // 100 ms and then aborted, and the UI is restored.
                    if (ClearMng != null)
                    {
                        MyFnc.stopClearHistory(ClearMng);
                    }
                    if (this.thWorker != null)
                    {
                        if (!thWorker.Join(100))
                        {
                            VirtLib.ThreadSafeAbort(this.thWorker);
                        }
                        this.thWorker = null;
                    }
                    if (this.ClearMng != null)
                    {
                        this.ClearMng = null;
                    }
                    this.timer1.Stop();
                    this.timer1.Enabled = false;
                    PrgBarClose();
                    this.UseWaitCursor = false;
                    this.Activate();
                    this.Enabled = true;
                    string txt = "Clear Canceled.";
                    MessageBox.Show(txt, OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ButtonEnableControl();
                    this.timer1.Stop();
                    this.timer1.Enabled = false;
                    return;
                }

                // The count is the number of files handled so far, and the step is its increase
                // since the previous tick.
                int NowExeNum = MyFnc.getClearHistoryOperatedCount(ClearMng);
                /* シーケンス号2以前は０でリターンしてくる */
                if (NowExeNum > 0)
                {
                    FmPrgBar.ProgressMassage = "The History Data is being Clear now.";
                }

                FmPrgBar.ProgressStep = NowExeNum - this.LastOpeCount;
                LastOpeCount = NowExeNum;
                FmPrgBar.PerformStep();

                // Only an exact Running state keeps waiting, and Stopped moves on. Any other
                // ThreadState value, such as WaitSleepJoin, throws and is reported by the catch as
                // a clear error.
                if (thWorker.ThreadState == ThreadState.Running)
                {
                    /* スレッド実行中のため何もしない */
                    return;
                }
                else if (thWorker.ThreadState == ThreadState.Stopped)
                {
                    // An error text from the clear manager ends the whole run, and no further HVM
                    // is started.
                    details = MyFnc.getClearHistoryErrMsg(ClearMng);
                    if (!string.IsNullOrEmpty(details))
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        PrgBarClose();
                        this.UseWaitCursor = false;
                        this.Activate();
                        this.Enabled = true;
                        string txt = "Error occurred by Clear history data.\n[Information]\n" + details;
                        MessageBox.Show(txt, OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        ButtonEnableControl();

                        this.timer1.Stop();
                        this.timer1.Enabled = false;
                        return;
                    }

                    bool MoreRun = true;

                    GetTargetDates(out StartDate, out EndDate);

                    // Searches for the next HVM as the backup handler does: zero-count HVMs are
                    // marked Operated and skipped.
                    foreach (CHvmOperation h in HvmOperation)
                    {
                        if (h.Operated == false)
                        {
                            hvmIp = h.HvmIp;
                            hvmId = h.HvmId;
                            h.Operated = true;
                            execCount = MyFnc.getClearHistoryTargetCount(hvmIp, hvmId, this.logFileType, StartDate, EndDate, out this.ClearMng);
                            if (execCount > 0)
                            {
                                PrgBarStart(hvmId, hvmIp, execCount, OpeMsg, "Serch Clear Files.");
                                MyFnc.ClearHistory(hvmIp, hvmId, this.ClearMng, out this.thWorker);

                                timer1.Enabled = true;
                                MoreRun = false;
                                break;
                            }

                        }
                    }
                    if (MoreRun == false)
                    {
                        /* クリアスレッド起動済み */
                        return;
                    }
                }
                else
                {
                    throw new Exception("Internal Error!! \nInvalid Thread State [" + thWorker.ThreadState.ToString() + "]\n");
                }

                // All HVMs are done, so the worker and manager are released before success is
                // reported.
                if (thWorker != null)
                {
                    this.thWorker = null;
                }
                if (this.ClearMng != null)
                {
                    this.ClearMng = null;
                }

                timer1.Stop();
                timer1.Enabled = false;
                PrgBarClose();
                this.UseWaitCursor = false;
                this.Activate();
                this.Enabled = true;
                details = "Clear Success.";
                MessageBox.Show(details, OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ButtonEnableControl();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, OpeMsg);
                timer1.Stop();
                timer1.Enabled = false;
                PrgBarClose();
                this.UseWaitCursor = false;
                this.Activate();
                this.Enabled = true;
                MessageBox.Show("Clear Error\n Reason: \n " + ex.Message.ToString(), OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ButtonEnableControl();
            }
        }

        /// <summary>
        /// Replaces any open bar with a new modeless one centred over this form and titled with the
        /// operation, HVM id and IP. For example, a form at Left 100 with Width 800 and a bar 400
        /// wide puts the bar at Left 300. It resets LastProgCnt and disables this form, which the
        /// timer handlers re-enable when the operation ends.
        /// </summary>
        private void PrgBarStart(string HvmId, string HvmIp, int ProgMax, string Operation, string initialMessage)
        {
            this.LastProgCnt = 0;
            /* プログレスバーを生成 */
            this.PrgBarClose();
            FmPrgBar = new FormPrgBar();
            FmPrgBar.Text = Operation + " [ " + HvmId + " : " + HvmIp + " ] ";
            FmPrgBar.Owner = this;
            FmPrgBar.StartPosition = FormStartPosition.Manual;
            FmPrgBar.Left = this.Left + (this.Width - FmPrgBar.Width) / 2;
            FmPrgBar.Top = this.Top + (this.Height - FmPrgBar.Height) / 2;
            FmPrgBar.ProgressMax = ProgMax;
            FmPrgBar.ChgBtnAction = "Cancel";
            FmPrgBar.ProgressMassage = initialMessage;
            this.Enabled = false;
            FmPrgBar.Show();
        }
        /// <summary>
        /// Closes the bar only if it exists and is not disposed, and always clears the field. A
        /// second call therefore finds null and does nothing.
        /// </summary>
        private void PrgBarClose()
        {
            if (FmPrgBar != null && FmPrgBar.IsDisposed != true)
            {
                FmPrgBar.Close();
            }
            FmPrgBar = null;
        }

        /* キャンセルボタンを押したらよばれるPG */
        public bool CancelPrgBar()
        {
            // CSV export is torn down at once: the timer is stopped, every queue entry is marked
            // Operated so nothing else starts, and the worker is aborted if it is still running.
            // Backup and clear only raise their stop flag, and the next timer tick stops the
            // worker and restores the UI. Always returns true.
            TabControl TabCtlParent = this.tabctlOperation;

            if (TabCtlParent.SelectedTab == this.tabExportCsv)
            {
                this.timer1.Stop();
                this.timer1.Enabled = false;
                foreach (CHvmOperation h in HvmOperation)
                {
                    h.Operated = true;
                }
                if (historyWorker.ThreadState != ThreadState.Stopped)
                {
                    VirtLib.ThreadSafeAbort(historyWorker);
                }
                PrgBarClose();
                ButtonEnableControl();
                this.UseWaitCursor = false;
                this.Activate();
                this.Enabled = true;
            }
            if (TabCtlParent.SelectedTab == this.tabBackUp)
            {
                this.BackUpStop = true;
            }
            if (TabCtlParent.SelectedTab == this.tabClear)
            {
                this.ClearStop = true;
            }
            return true;
        }
        /// <summary>
        /// Always throws, because suspend and resume are not supported on any tab.
        /// </summary>
        public string SuspendOrResume_PrgBar()
        {
            TabControl TabCtlParent = this.tabctlOperation;

            if (TabCtlParent.SelectedTab == this.tabExportCsv)
            {
                /* サスペンドボタンは無効としているので到達しない */
                throw new Exception("Invalid Operation");
            }

            throw new Exception("Invalid Operation");
        }
        /* プログレスバークローズするときにコールされる */
        public bool ClosingPrgBar()
        {
            // Treats closing the bar as a cancel: export goes through CancelPrgBar, while backup
            // and clear set their stop flag for the next tick.
            TabControl TabCtlParent = this.tabctlOperation;

            if (TabCtlParent.SelectedTab == this.tabExportCsv)
            {
                this.CancelPrgBar();
            }
            if (TabCtlParent.SelectedTab == this.tabBackUp)
            {
                this.BackUpStop = true;
            }
            if (TabCtlParent.SelectedTab == this.tabClear)
            {
                this.ClearStop = true;
            }
            return true;
        }
        /// <summary>
        /// With unsaved settings, Normal and CantHVMSetting modes ask for confirmation with Cancel
        /// as the default and close only on OK. Other modes just show an information message and
        /// close anyway. Both change flags are cleared before Close().
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {

            if (SaveNecessaryFlg == true)
            {

                if (VirtGlobal.VNaviMode == VNaviOperationMode.Normal || VirtGlobal.VNaviMode == VNaviOperationMode.CantHVMSetting)
                {    // ノーマルモードならば
                    // ユーザに保存しないで閉じていいか確認する
                    DialogResult result = MessageBox.Show(this, "Log Management setting unsaved.\r\nAre you sure ?", "Close",
                                                          MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result != DialogResult.OK)
                    {
                        VirtLog.OpeTrace(LogLevel.Info, "Cancel");
                        return;
                    }
                }
                else
                {        // 参照モードならば
                    MessageBox.Show(this, "The input value cannnot be set for the HVM because the Operation Mode is set to Reference.\r\nWhen you change values, set the Operation Mode to Normal.",
                                    "Close", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                }
            }

            this.SaveNecessaryFlg = false;
            this.TabChangeMsgFlg = false;

            Close();
        }

        /// <summary>
        /// Ignored while InitNowFlg is set, so filling the field during initialisation does not
        /// mark the settings unsaved. A user edit refreshes the buttons, returns focus to the box
        /// and sets both change flags.
        /// </summary>
        private void txtAutoClearDays_TextChanged(object sender, EventArgs e)
        {
            if (InitNowFlg == true)
            {
                return;
            }
            ButtonEnableControl();
            txtAutoClearDays.Focus();
            this.SaveNecessaryFlg = true;
            this.TabChangeMsgFlg = true;
        }

        /// <summary>
        /// Same handling as the auto-clear days box, applied to the auto-backup days box.
        /// </summary>
        private void txtAutoBackUpDays_TextChanged(object sender, EventArgs e)
        {
            if (InitNowFlg == true)
            {
                return;
            }
            ButtonEnableControl();
            txtAutoBackUpDays.Focus();
            this.SaveNecessaryFlg = true;
            this.TabChangeMsgFlg = true;
        }

        /// <summary>
        /// Shared radio-button handler that marks the settings changed, except during
        /// initialisation.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (InitNowFlg == true)
            {
                return;
            }
            ButtonEnableControl();
            this.SaveNecessaryFlg = true;
            this.TabChangeMsgFlg = true;
        }

        /// <summary>
        /// CheckedChanged fires for the button being checked and for the one being unchecked, so
        /// only the checked button writes logFileType, while the buttons are refreshed either way.
        /// The selection and clear groups write the same field, so it holds whichever button was
        /// checked last.
        /// </summary>
        private void rbSelectionInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbSelectionInterval.Checked == true)
            {
                this.logFileType = MonitorLogFileType.Interval;
            }
            ButtonEnableControl();
        }

        private void rbSelectionMinutes_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the 5-minute average type that the export and clear handlers pass on.
            if (this.rbSelectionMinutes.Checked == true)
            {
                this.logFileType = MonitorLogFileType.Min5Ave;
            }
            ButtonEnableControl();
        }

        private void rbSelectionHour_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the hour average type used by the export and clear handlers.
            if (this.rbSelectionHour.Checked == true)
            {
                this.logFileType = MonitorLogFileType.HourAve;
            }
            ButtonEnableControl();
        }

        private void rbSelectionUser_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the user average type, which also selects the extra hint in the no-data export
            // message.
            if (this.rbSelectionUser.Checked == true)
            {
                this.logFileType = MonitorLogFileType.UserAve;
            }
            ButtonEnableControl();
        }

        private void rbClearAll_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting clear-all sets logFileType to All, which the clear handlers pass to
            // getClearHistoryTargetCount.
            if (this.rbClearAll.Checked == true)
            {
                this.logFileType = MonitorLogFileType.All;
            }
            ButtonEnableControl();
        }

        private void rbClearInterval_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the interval type for clearing, the same value the interval selection button
            // writes.
            if (this.rbClearInterval.Checked == true)
            {
                this.logFileType = MonitorLogFileType.Interval;
            }
            ButtonEnableControl();
        }
    }





}
