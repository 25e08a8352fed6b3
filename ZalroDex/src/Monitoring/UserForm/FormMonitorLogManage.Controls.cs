/*
 * Keeps the log management controls consistent with the current selections and starts a CSV
 * export. Every state change (date mode, tab, checkbox, folder choice) ends in
 * ButtonEnableControl, which recomputes the execute and save buttons from the date selection,
 * target selection, path text and UseBackUpMode. The export click builds HvmOperation from the
 * first TargetHvmCount entries of Hvm, counts the log files for the first HVM, opens the progress
 * bar, starts the history output with historyWorker and HistoryObj stored in fields, and turns on
 * timer1.
 */
using System;
using System.Windows.Forms;

using ZalroDex.Common;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorLogManage : Form
    {
        /// <summary>
        /// 実行ボタンの有効/無効 (対象の選択と、バックアップモードでは設定を触らせない)
        /// </summary>
        private void ButtonEnableControl()
        {
            // All three execute buttons need a valid date selection; in backup mode only CSV
            // export can be enabled, and backup, clear and both save buttons stay off.
            bool date = GetDateSelection();
            this.btExecuteExpCsv.Enabled = date && GetOutputTargetSelection() && !string.IsNullOrEmpty(this.txtPathExpCsv.Text);
            this.btExecuteBackup.Enabled = date && !UseBackUpMode && !string.IsNullOrEmpty(this.txtManualBackupPath.Text);
            this.btExecuteClear.Enabled = date && !UseBackUpMode && GetClearTargetSelection();
            this.btLogManageSave.Enabled = !UseBackUpMode;
            this.btAutoBackupSave.Enabled = !UseBackUpMode;
        }

        /// <summary>
        /// 日付の選択方法に合わせて年月日の入力欄を有効にする
        /// </summary>
        private void DateSettingControl()
        {
            // When neither Spacific nor Span is checked (for example rdAll), all nine date combo
            // boxes are disabled.
            bool spe = this.rdSpacific.Checked;
            bool span = this.rdSpan.Checked;
            this.cbSpeYear.Enabled = spe;
            this.cbSpeMonth.Enabled = spe;
            this.cbSpeDay.Enabled = spe;
            this.cbFromYear.Enabled = span;
            this.cbFromMonth.Enabled = span;
            this.cbFromDay.Enabled = span;
            this.cbToYear.Enabled = span;
            this.cbToMonth.Enabled = span;
            this.cbToDay.Enabled = span;
            ButtonEnableControl();
        }

        /// <summary>
        /// 日付を使うタブ (CSV出力・バックアップ・クリア) の時だけ日付の枠を有効にする
        /// </summary>
        private void DateSettingEnableControl()
        {
            TabPage tab = this.tabctlOperation.SelectedTab;
            // Any other tab disables the whole date group box.
            this.gDateSetting.Enabled = (tab == this.tabExportCsv || tab == this.tabBackUp || tab == this.tabClear);
            ButtonEnableControl();
        }

        /// <summary>
        /// 自動平均ログの有効/無効に合わせて平均時間の選択を有効にする
        /// </summary>
        private void cbEnableAutoAverageLog_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbBAverageTime.Enabled = this.cbEnableAutoAverageLog.Checked;
            this.lblAutoAverageLog.Enabled = this.cbEnableAutoAverageLog.Checked;
            rb_CheckedChanged(sender, e);
        }

        /// <summary>
        /// 自動バックアップの有効/無効に合わせて設定欄を有効にする
        /// </summary>
        private void cbEnableAutoBackUp_CheckedChanged(object sender, EventArgs e)
        {
            // Thirteen setting controls follow the checkbox; a new auto backup control must be
            // added to this array to be enabled with them.
            foreach (Control c in new Control[] { txtAutoBackUpDays, txtBackUpPathSetting, cmbAutoBackupStartHour, cmbAutoBackupStartMin,
                cbCpu, cbNic, cbHba, cbInterval, cbMin, cbHour, cbUser, rbFormat1, rbFormat2 })
            {
                c.Enabled = this.cbEnableAutoBackUp.Checked;
            }
            rb_CheckedChanged(sender, e);
        }

        /// <summary>
        /// フォルダの選択 (選んだパスをテキストに入れる)
        /// </summary>
        private void SelectFolder(TextBox target, string description)
        {
            folderBrowserDialogLogManage.Description = description;
            folderBrowserDialogLogManage.ShowNewFolderButton = true;
            // An existing path preselects the dialog's folder; on cancel the text is left as is,
            // but the buttons are still re-evaluated.
            if (!string.IsNullOrEmpty(target.Text))
            {
                folderBrowserDialogLogManage.SelectedPath = target.Text;
            }
            if (folderBrowserDialogLogManage.ShowDialog(this) == DialogResult.OK)
            {
                target.Text = folderBrowserDialogLogManage.SelectedPath;
            }
            ButtonEnableControl();
        }

        private void btSelectExpCsv_Click(object sender, EventArgs e)
        {
            SelectFolder(this.txtPathExpCsv, "Select Export CSV Folder");
        }

        private void btManualBackupSelect_Click(object sender, EventArgs e)
        {
            SelectFolder(this.txtManualBackupPath, "Select BackUp Folder");
        }

        private void btSelectSetting_Click(object sender, EventArgs e)
        {
            string before = this.txtPathSetting.Text;
            SelectFolder(this.txtPathSetting, "Select Monitor History Log Folder");
            // The save flags are set only when the path really changed, so cancelling or picking
            // the same folder marks nothing.
            if (before != this.txtPathSetting.Text)
            {
                this.PathChangeSaveFlg = true;
                this.SaveNecessaryFlg = true;
                this.TabChangeMsgFlg = true;
            }
        }

        /// <summary>
        /// CSV出力の開始: 最初のHVMのCSV出力を始め、残りはタイマ (ExpCsvTimerHandler) で順に行う
        /// </summary>
        private void btExecuteExpCsv_Click(object sender, EventArgs e)
        {
            string OpeMsg = "Export CSV";
            VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
            try
            {
                string StartDate;
                string EndDate;
                GetTargetDates(out StartDate, out EndDate);

                // Stays empty if no date radio button is checked.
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

                ushort ExportTarget = 0;
                // The selected item is used, falling back to the typed text when nothing is
                // selected. CPU, NIC and HBA map to 1, 2 and 4; any other text leaves 0.
                string s = (this.cbExportCSVMode.SelectedItem ?? this.cbExportCSVMode.Text).ToString();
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

                // Rebuilt on each click from the name and IP of the first TargetHvmCount entries
                // of Hvm.
                HvmOperation.Clear();
                for (int ix = 0; ix < TargetHvmCount; ix++)
                {
                    HvmOperation.Add(new CHvmOperation(Hvm[ix][0], Hvm[ix][1]));
                }
                // The first HVM is started here; with TargetHvmCount of 0 this index throws and
                // the catch block below reports it.
                CHvmOperation h = HvmOperation[0];
                h.Operated = true;

                // A non-empty SrcLogPath replaces the function's folder name with the HVM ID, and
                // in backup mode files are read from SrcLogPath instead of the current log folder.
                string LogFolderHvmName = MyFnc.GetLogFolderHvmName(h.HvmIp);
                if (!string.IsNullOrEmpty(SrcLogPath))
                {
                    LogFolderHvmName = h.HvmId;
                }
                TargetPath = UseBackUpMode ? SrcLogPath : MyFnc.GetCurrentLogFolder(h.HvmIp);

                int TargetFiles = MyFnc.GetLogPrgMax(TargetPath, h.HvmIp, LogFolderHvmName, StartDate, EndDate, this.logFileType);
                // No files in the date range returns before the wait cursor and button change, so
                // the form is left as it was.
                if (TargetFiles <= 0)
                {
                    MessageBox.Show("History Log File does not exist.", OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                this.UseWaitCursor = true;
                this.btExecuteExpCsv.Enabled = false;
                this.LastProgCnt = 0;
                // Progress runs to twice the file count, e.g. 10 files give a maximum of 20;
                // LastProgCnt is reset to 0 just before.
                PrgBarStart(LogFolderHvmName, h.HvmIp, TargetFiles * 2, OpeMsg, this.LogReadMsg);
                MyFnc.HistoryOutputStart(h.HvmIp, h.HvmId, LogFolderHvmName, TargetPath, this.txtPathExpCsv.Text, StartDate, EndDate, rdUnitSet2.Checked, this.logFileType, SelectTerm, out historyWorker, out HistoryObj, ExportTarget);

                /* タイマ起動 */
                timer1.Enabled = true;
            }
            catch (Exception ex)
            {
                // Undoes the start: closes the progress bar, restores the cursor and form, reports
                // the message, and ButtonEnableControl re-enables the export button turned off
                // above.
                VirtLog.ExceptionTrace(ex, OpeMsg);
                PrgBarClose();
                this.UseWaitCursor = false;
                this.Enabled = true;
                MessageBox.Show("Export Error\n Reason: \n " + ex.Message.ToString(), OpeMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ButtonEnableControl();
            }
        }
    }
}
