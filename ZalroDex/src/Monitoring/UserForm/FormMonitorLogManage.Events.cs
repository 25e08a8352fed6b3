/*
 * These are the event handlers for the log-management form. They let the user pick the automatic
 * backup folder, which is stored through VirtSaveOperation, and they limit what can be typed into
 * some text boxes. Two save handlers apply the log and backup settings to each target HVM through
 * MyFnc setters, and two preview handlers list the backup file names that CreateFileName would
 * build. The handlers share the form flags InitNowFlg, UseBackUpMode, SaveNecessaryFlg,
 * TabChangeMsgFlg and PathChangeSaveFlg: edits set the unsaved flags, successful saves clear them,
 * and FormClosing checks them. Tri-state check boxes use Indeterminate to mean that each HVM keeps
 * its own stored value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Monitoring.Function.VirtFunction;
using ZalroDex.Monitoring.Function;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorLogManage : Form,IFormPrgBar
    {
        /// <summary>
        /// 選択したフォルダを自動BackUpフォルダに設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btBackUpSelect_Click(object sender, EventArgs e)
        {
            // Holds the folder dialog's result, which decides whether the chosen folder is
            // applied.
            DialogResult ret;
            string title = "Auto BackUp Monitor History Log";

            // While UseBackUpMode is set, the handler does nothing, so the folder cannot change
            // during a backup.
            if (UseBackUpMode == true)
            {
                return;
            }

            try
            {
                folderBrowserDialogLogManage.Description = "Select Auto BackUp Log Folder";
                folderBrowserDialogLogManage.ShowNewFolderButton = true;

                // ReadValue replaces this instance through its out parameter. The record it
                // returns, even after a failed read, is the one written back later with only
                // AutoBackupPath changed.
                MonitoringRecordContents tmpre = new MonitoringRecordContents();

                // 前回のフォルダを読み込む
                VirtResult loadret = VirtSaveOperation.ReadValue(out tmpre);
                // If the stored record cannot be read, an error is shown and the dialog still
                // opens, starting at the Desktop, so the user can pick a folder by hand.
                if (loadret != VirtResult.SUCCESS)
                {
                    // エラー発生時ログを出して手動選択させる
                    VirtErrInfo Err = new VirtErrInfo(0x10002001UL, eErrLevel.err, new object[0], new object[0]);
                    FormMessage.ShowDialog(this, "Failed to load folder path specified last time.", Err);
                    folderBrowserDialogLogManage.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                else
                {
                    // 保存フォルダが存在しているとき、初期選択フォルダ前回終了時に指定したバックアップ先を指定する。
                    if (Directory.Exists(tmpre.AutoBackupPath))
                    {
                        // The last backup folder is offered again only if it still exists.
                        // Otherwise the dialog starts at the Desktop.
                        folderBrowserDialogLogManage.SelectedPath = tmpre.AutoBackupPath;
                    }
                    else
                    {
                        folderBrowserDialogLogManage.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }
                }

                ret = folderBrowserDialogLogManage.ShowDialog(this);
                folderBrowserDialogLogManage.Dispose();
                // Cancel or close leaves the stored path, the text box and the flags unchanged.
                if (ret != DialogResult.OK)
                {
                    return;
                }

                // 保存先のチェック　ほか、
                if(folderBrowserDialogLogManage.SelectedPath.Equals(txtPathSetting.Text))
                {
                    // The check is an ordinal, case-sensitive string comparison with the output
                    // folder text box. If it matches, nothing is saved.
                    MessageBox.Show("BackUp Folder and Output Folder must specify a different folder.",
                        title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // フォルダをファイルに書き込み
                tmpre.AutoBackupPath=folderBrowserDialogLogManage.SelectedPath;
                // WriteValue updates the record and WriteToFile persists it. If either fails, only
                // an error dialog is shown and the handler carries on.
                VirtResult WriteRet = VirtSaveOperation.WriteValue(tmpre);
                if (WriteRet != VirtResult.SUCCESS)
                {
                    VirtErrInfo Err = new VirtErrInfo(0x10002002UL, eErrLevel.err, new object[0]);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", Err);
                }

                // This runs even when WriteValue failed, and it has its own error code.
                WriteRet = VirtSaveOperation.WriteToFile();
                if (WriteRet != VirtResult.SUCCESS)
                {
                    VirtErrInfo Err = new VirtErrInfo(0x10002004UL, eErrLevel.err, new object[0]);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", Err);
                }

                // The text box and the flags are updated whether or not the writes succeeded, so
                // the form counts the change as unsaved and prompts on close or tab change.
                txtBackUpPathSetting.Text = folderBrowserDialogLogManage.SelectedPath;
                ButtonEnableControl();
                SaveNecessaryFlg = true;
                TabChangeMsgFlg = true;
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or file calls is logged under the handler title
                // and shown with its message. The flags stay as they were.
                VirtLog.ExceptionTrace(ex, title);
                MessageBox.Show("BackUp Error\n Reason: \n " + ex.Message,
                    title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 0～9しか入力が出来ないように制御する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAutoBackUpDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) pass. Every other character, including '-' and
            // control keys such as Ctrl+V, is suppressed, so the "-" value that the save handler
            // checks for can only come from code that sets Text.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Both panels are repainted after the splitter moves.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            splitContainer1.Panel1.Refresh();
            splitContainer1.Panel2.Refresh();
        }

        /// <summary>
        /// フォームクローズ時に設定変更後たち上げされたかを調べる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMonitorLogManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user is asked only when a change has not been saved. Otherwise the form closes
            // with no prompt.
            if (SaveNecessaryFlg == true)
            {
                // In Normal or CantHVMSetting mode the user must confirm with OK. Button2 (Cancel)
                // is the default, so pressing Enter keeps the form open.
                if (VirtGlobal.VNaviMode == VNaviOperationMode.Normal || VirtGlobal.VNaviMode == VNaviOperationMode.CantHVMSetting)
                {
                    DialogResult res;
                    res = MessageBox.Show(this, "Log Management setting unsaved.\r\nAre you sure ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (res != DialogResult.OK)
                    {
                        VirtLog.OpeTrace(LogLevel.Info, "Cancel");
                        e.Cancel = true;
                    }
                }
                else
                {
                    // In any other mode the message is only informational, and e.Cancel is not
                    // set, so the form still closes.
                    MessageBox.Show(this, "The input value cannnot be set for the HVM because the Operation Mode is set to Reference.\r\nWhen you change values, set the Operation Mode to Normal.", "Close", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                }
            }
        }

        /// <summary>
        /// ログマネージャー保存時動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAutoAverageLogSave_Click(object sender, EventArgs e)
        {
            // sender is cast to Button, so this handler must only be wired to buttons.
            VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
            const string TITLE = "Save History Log Setting";

            // No settings are applied while UseBackUpMode is set.
            if (UseBackUpMode == true)
            {
                return;
            }
            try
            {
                // These starting values come from the controls. In the loop the three booleans are
                // worked out again for each HVM from CheckState.
                bool AutoClearEnable = cbEnableAutoClear.Checked;
                int AutoClearInterval = 0;
                bool AutoAverageEnable = cbEnableAutoAverageLog.Checked;
                string AutoAverageTime = cmbBAverageTime.Text;
                bool PhysicalCpuLogEnable = cbEnablePhysicalCpuLog.Checked;
                string txtPath = txtPathSetting.Text;
                string ClearMode = "";

                // Each Hvm entry holds the IP at index 0 and the ID at index 1. Only the first
                // TargetHvmCount entries are processed.
                for (int i = 0; i < TargetHvmCount;i++)
                {
                    string HvmId = Hvm[i][1];
                    // Auto Clearログ関連
                    if (cbEnableAutoClear.CheckState == CheckState.Checked)
                    {
                        // Checked or Unchecked applies one value to every HVM. Indeterminate, the
                        // mixed state, keeps the value already stored for that HVM.
                        AutoClearEnable = true;
                    }
                    else if (cbEnableAutoClear.CheckState == CheckState.Unchecked)
                    {
                        AutoClearEnable = false;
                    }
                    else
                    {
                        AutoClearEnable = MyFnc.getLogAutoClearEnable(HvmId);
                    }
                    // "-" marks a mixed interval, so each HVM keeps its own. Any other text goes
                    // to int.Parse, and empty or too-large text throws. The catch block then
                    // reports it, HVMs earlier in the loop stay updated, and the unsaved flags
                    // stay set.
                    if (txtAutoClearDays.Text != "-")
                    {
                        AutoClearInterval = int.Parse(txtAutoClearDays.Text);
                    }
                    else
                    {
                        AutoClearInterval = MyFnc.getLogAutoClearInterval(HvmId);
                    }

                    // If neither clear-mode radio button is checked, each HVM keeps its stored
                    // mode.
                    if (rbAutoClearAll.Checked == true)
                    {
                        ClearMode = "ALL";
                    }
                    else if (rbAutoClearInterval.Checked == true)
                    {
                        ClearMode = "Interval";
                    }
                    else
                    {
                        ClearMode = MyFnc.getLogAutoClearMode(HvmId);
                    }
                    VirtLog.Trace(LogType.Ope, LogLevel.Info, "Auto Clear:" + AutoClearEnable + " Days:" + AutoClearInterval + " Mode: " + ClearMode);
                    // Enable, interval and mode are written together for each HVM.
                    MyFnc.setLogAutoClearEnable(HvmId, AutoClearEnable, AutoClearInterval, ClearMode);
					
                    // Auto Averageログ関連
                    VirtLog.Trace(LogType.Ope, LogLevel.Info, "Auto Average:" + AutoAverageEnable + " Time:" + AutoAverageTime);
                    // The trace just above logs AutoAverageEnable before this HVM's value is
                    // worked out. The first pass shows the check box state, and later passes show
                    // the previous HVM's result.
                    if (cbEnableAutoAverageLog.CheckState == CheckState.Checked)
                    {
                        AutoAverageEnable = true;
                    }
                    else if (cbEnableAutoAverageLog.CheckState == CheckState.Unchecked)
                    {
                        AutoAverageEnable = false;
                    }
                    else
                    {
                        AutoAverageEnable = MyFnc.getLogAutoAverageEnable(HvmId);
                    }
                    // The average time is the combo text as typed, applied the same way to every
                    // HVM.
                    MyFnc.setLogAutoAverageEnable(HvmId, AutoAverageEnable, AutoAverageTime);

                    // The threshold-update flag is set for every HVM, whatever changed.
                    MyFnc.setThresholdUpdate(HvmId, true);

                    // Phsical　CPUログ出力設定
                    VirtLog.Trace(LogType.Ope, LogLevel.Info, "Physical CPU:" + PhysicalCpuLogEnable);
                    // The trace above has the same ordering as the auto-average trace: it shows
                    // the value left from the previous pass.
                    if (cbEnablePhysicalCpuLog.CheckState == CheckState.Checked)
                    {
                        PhysicalCpuLogEnable = true;
                    }
                    else if (cbEnablePhysicalCpuLog.CheckState == CheckState.Unchecked)
                    {
                        PhysicalCpuLogEnable = false;
                    }
                    else
                    {
                        PhysicalCpuLogEnable = MyFnc.getLogPhyCpuEnable(HvmId);
                    }
                    MyFnc.setLogPhyCpuEnable(HvmId, PhysicalCpuLogEnable);

                    // 出力フォルダが変更されているかどうかをチェック
                    if (PathChangeSaveFlg == true)
                    {
                        // The output folder is pushed, together with the HVM's IP, only when
                        // PathChangeSaveFlg reports a changed path.
                        string HvmIp = Hvm[i][0];
                        MyFnc.SetCurrentLogFolder(HvmId, HvmIp, txtPath);
                    }
                    // モニタリングモードの保存チェック
                    string MonitoringMode = "";
                    // If neither mode radio button is checked, the HVM's current monitoring mode
                    // is written back unchanged.
                    if (rbGetPerfMode.Checked == true)
                    {
                        MonitoringMode = "GetPerf";
                        VirtLog.Trace(LogType.Ope, LogLevel.Info, "GetPerfMode Enable.");
                    }
                    else if (rbHvmShMode.Checked == true)
                    {
                        MonitoringMode = "HvmSh";
                        VirtLog.Trace(LogType.Ope, LogLevel.Info, "HvmShMode Enable.");
                    }
                    else
                    {
                        MonitoringMode = MyFnc.getMonitoringMode(HvmId);
                    }
                    VirtLog.Trace(LogType.Ope, LogLevel.Info, "Monitoring Mode:" + MonitoringMode);
                    MyFnc.setMonitoringMode(HvmId, MonitoringMode);
                }

                // 設定変更完了後、フラグを戻す
                SaveNecessaryFlg = false;
                // The flags are cleared only after every HVM was processed. An exception part-way
                // leaves them set, so the close prompt still appears.
                PathChangeSaveFlg = false;
                TabChangeMsgFlg = false;
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty title and shown to the user.
                VirtLog.ExceptionTrace(ex, "");
                MessageBox.Show("Error\n Reason: \n " + ex.Message,
                    TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 自動バックアップ設定保存処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // sender is cast to Button, as in the other save handler.
            VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");
            const string title = "Save History Log Setting";

            if (UseBackUpMode == true)
            {
                return;
            }
            try
            {
                // These control values are read once and applied the same way to every HVM.
                string BackUpPath = txtBackUpPathSetting.Text;
                string StartHour = cmbAutoBackupStartHour.Text;
                string StartMin = cmbAutoBackupStartMin.Text;
                string LogStartHour = cmbLogStartHour.Text;
                string LogStartMin = cmbLogStartMin.Text;
                string Hour = cmbTargetHour.Text;
                string Minitues = cmbTargetMin.Text;
                for (int i = 0; i < TargetHvmCount;i++)
                {
                    string HvmId = Hvm[i][1];
                    
                    // Auto Backupログ関連
                    bool BackupEnable = false;
                    // Tri-state rule: Checked or Unchecked sets every HVM, and Indeterminate keeps
                    // the HVM's stored enable value.
                    if (cbEnableAutoBackUp.CheckState == CheckState.Checked)
                    {
                        BackupEnable = true;
                    }
                    else if (cbEnableAutoBackUp.CheckState == CheckState.Unchecked)
                    {
                        BackupEnable = false;
                    }
                    else
                    {
                        BackupEnable = MyFnc.getLogAutoBackUpEnable(HvmId);
                    }
                    int BackupInterval = 0;
                    // "-" keeps each HVM's stored interval. Other text is parsed, and empty text
                    // throws into the catch below.
                    if (txtAutoBackUpDays.Text != "-")
                    {
                        BackupInterval = int.Parse(txtAutoBackUpDays.Text);
                    }
                    else
                    {
                        BackupInterval = MyFnc.getLogAutoBackUpInterval(HvmId);
                    }
                    
                    // Auto Backupのモード設定
                    int CheckValue = 0;
                    // backupMode starts from the HVM's stored setting, so fields the controls
                    // leave alone (Format, FileType, Name, Second, Column when mixed) keep their
                    // stored values.
                    MonitorAutoBackupSetting backupMode;
                    MyFnc.getLogAutoBackupSetting(HvmId, out backupMode);
                    // Times are joined as hour ":" minute from the combo text, without validation.
                    backupMode.BackupStartTime = StartHour + ":" + StartMin;
                    backupMode.LogStartTime = LogStartHour + ":" + LogStartMin;
                    backupMode.TargetTime = Hour + ":" + Minitues;
                    // リソース関連
                    if (cbCpu.CheckState == CheckState.Checked)
                    {
                        // Mode is a bitmask: 1 = CPU, 2 = NIC, 4 = HBA. Checked sets the bit,
                        // Indeterminate copies the stored bit and Unchecked leaves it clear.
                        // Example: CPU checked, NIC mixed with stored Mode 6, HBA unchecked gives
                        // 1 + (6 & 2) + 0 = 3.
                        CheckValue++;
                    }
                    else if (cbCpu.CheckState == CheckState.Indeterminate)
                    {
                        int tmpInt = backupMode.Mode & 1;
                        CheckValue = CheckValue + tmpInt;
                    }

                    if (cbNic.CheckState == CheckState.Checked)
                    {
                        CheckValue = CheckValue + 2;
                    }
                    else if (cbNic.CheckState == CheckState.Indeterminate)
                    {
                        int tmpInt = backupMode.Mode & 2;
                        CheckValue = CheckValue + tmpInt;
                    }

                    if (cbHba.CheckState == CheckState.Checked)
                    {
                        CheckValue = CheckValue + 4;
                    }
                    else if (cbHba.CheckState == CheckState.Indeterminate)
                    {
                        int tmpInt = backupMode.Mode & 4;
                        CheckValue = CheckValue + tmpInt;
                    }
                    // The rebuilt mask replaces the stored one.
                    backupMode.Mode = CheckValue;

                    // ログ出力時間

                    CheckValue = 0;
                    // CheckValue is reused for LogTarget, with bits 1 = Interval, 2 = 5 minutes
                    // (cbMin), 4 = 1 hour, 8 = User. These are the bits CreateFileName turns into
                    // name suffixes, and they are merged the same way as Mode.
                    if (cbInterval.CheckState == CheckState.Checked)
                    {
                        CheckValue++;
                    }
                    else if (cbInterval.CheckState == CheckState.Indeterminate)
                    {
                        int tmpInt = backupMode.LogTarget & 1;
                        CheckValue = CheckValue + tmpInt;
                    }

                    if (cbMin.CheckState == CheckState.Checked)
                    {
                        CheckValue = CheckValue + 2;
                    }
                    else if (cbMin.CheckState == CheckState.Indeterminate)
                    {
                        int tmpInt = backupMode.LogTarget & 2;
                        CheckValue = CheckValue + tmpInt;
                    }

                    if (cbHour.CheckState == CheckState.Checked)
                    {
                        CheckValue = CheckValue + 4;
                    }
                    else if (cbHour.CheckState == CheckState.Indeterminate)
                    {
                        int tmpInt = backupMode.LogTarget & 4;
                        CheckValue = CheckValue + tmpInt;
                    }

                    if (cbUser.CheckState == CheckState.Checked)
                    {
                        CheckValue = CheckValue + 8;
                    }
                    else if (cbUser.CheckState == CheckState.Indeterminate)
                    {
                        int tmpInt = backupMode.LogTarget & 8;
                        CheckValue = CheckValue + tmpInt;
                    }

                    // Format changes only if one of the radio buttons is checked.
                    if (rbFormat1.Checked == true)
                    {
                        backupMode.Format = "Format1";
                    }
                    else if (rbFormat2.Checked == true)
                    {
                        backupMode.Format = "Format2";
                    }
                    // The log-target mask is stored only after the format step, but it does not
                    // depend on it.
                    backupMode.LogTarget = CheckValue;

                    // 複数種保器チェック
                    if (rbFileTypeOne.Checked == true)
                    {
                        // FileType, like Format, is left as stored when neither radio button is
                        // checked.
                        backupMode.FileType = "OneFile";
                    }
                    else if (rbFileTypeDiff.Checked == true)
                    {
                        backupMode.FileType = "DiffFile";
                    }

                    // 追加情報
                    if (txtAdditionName.Text != "-")
                    {
                        // "-" keeps the stored name. Any other text, even empty, replaces it.
                        backupMode.Name = txtAdditionName.Text;
                    }
                    if (cbSecond.CheckState == CheckState.Checked)
                    {
                        // Second and Column change only when checked or unchecked. Indeterminate
                        // keeps the stored value.
                        backupMode.Second = true;
                    }
                    else if (cbSecond.CheckState == CheckState.Unchecked)
                    {
                        backupMode.Second = false;
                    }
                    if (cbColumn.CheckState == CheckState.Checked)
                    {
                        backupMode.Column = true;
                    }
                    else if (cbColumn.CheckState == CheckState.Unchecked)
                    {
                        backupMode.Column = false;
                    }

                    VirtLog.Trace(LogType.Ope, LogLevel.Info, "Auto Backup:" + BackupEnable + " Days:" + BackupInterval + " Path:" + BackUpPath);
                    // Enable and interval are written for every HVM.
                    MyFnc.setLogAutoBackUpEnable(HvmId, BackupEnable, BackupInterval);

                    if (BackupEnable == true)
                    {
                        // The backup path is stored only for HVMs with backup enabled and when the
                        // text is not "-". Otherwise the stored path is left as it was.
                        if (BackUpPath != "-")
                        {
                            MyFnc.setLogAutoBackUpPath(HvmId, BackUpPath);
                        }
                    }

                    // The merged setting is written back as a whole for this HVM.
                    MyFnc.setLogAutoBackupSetting(HvmId, backupMode);
                }

                // 設定変更完了後、フラグを戻す
                SaveNecessaryFlg = false;
                // PathChangeSaveFlg is not touched here. Only the unsaved flags are cleared.
                TabChangeMsgFlg = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                MessageBox.Show("Error\n Reason: \n " + ex.Message,
                    title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 単一種別が選択された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbFormat_CheckedChanged(object sender, EventArgs e)
        {
            // InitNowFlg set means the form is loading its controls, and those programmatic
            // changes must not count as edits.
            if (InitNowFlg == true)
            {
                return;
            }
            // sender is cast to RadioButton, so this handler must only be attached to radio
            // buttons.
            RadioButton btn = (RadioButton)sender;
            ButtonEnableControl();
            // Radio buttons whose Name contains "Manual" only refresh button states. Only the
            // others mark the settings as unsaved.
            if (btn.Name.Contains("Manual") == false)
            {
                SaveNecessaryFlg = true;
                TabChangeMsgFlg = true;
            }
          }

        /// <summary>
        /// 追加情報が変更された場合有効・無効を制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAdditionName_TextChanged(object sender, EventArgs e)
        {
            // Changes made during initialization are ignored.
            if (InitNowFlg == true)
            {
                return;
            }
            ButtonEnableControl();
            txtAdditionName.Focus();
            SaveNecessaryFlg = true;
            TabChangeMsgFlg = true;
        }

        /// <summary>
        /// 英数字のみの制限をかける
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAdditionName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, lowercase a–z and backspace pass. Uppercase letters, '-', '_' and other
            // characters are suppressed.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar < 'a' || e.KeyChar > 'z')
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        ///  指定した各種情報からファイル名をリストにして返却する
        /// </summary>
        /// <param name="Mode">ログ出力対象</param>
        /// <param name="Type">出力時間</param>
        /// <returns>ファイル一覧</returns>
        private List<string> CreateFileName(int Mode, int Type,bool AutoBackupFlg)
        {
            // Builds one CSV name for every combination of resource base name and time-type
            // suffix. Example: Mode 3 (CPU+NIC) gives 1 + 4 + 2 = 7 base names, and Type 5
            // (Interval + 1 Hour) gives 14 file names.
            List<string> ret = new List<string>();
            // The date is taken from the clock at call time, so previews show the current day.
            DateTime dt = DateTime.Now;
            string Day = dt.ToString("yyyyMMdd");
            string time = "";
            // Hour and minute text are joined with no separator, so "09" and "30" give "0930". The
            // auto-backup combos or the manual combos are used, depending on AutoBackupFlg.
            if (AutoBackupFlg == true)
            {
                time = cmbLogStartHour.Text + cmbLogStartMin.Text;
            }
            else
            {
                time = cmbManualLogHour.Text + cmbManualLogMin.Text;
            }
            // Every name starts with the fixed text HVMID_, then the date and time, each followed
            // by an underscore.
            string fn = "HVMID_" + Day + "_" + time + "_";

            List<string> tmpList = new List<string>();
            // SYSTEM_CPU is always included, so even Mode 0 yields one base name.
            tmpList.Add(fn + "SYSTEM_CPU");

            if ((Mode & 1) == 1)
            {
                tmpList.Add(fn + "LPAR_CPU");
                tmpList.Add(fn + "LOGICAL_CPU");
                tmpList.Add(fn + "PHYSICAL_GROUP");
                tmpList.Add(fn + "LOGICAL_GROUP");
            }
            if ((Mode & 2) == 2)
            {
                tmpList.Add(fn + "PHYSICAL_NIC");
                tmpList.Add(fn + "LOGICAL_NIC");
            }
            if ((Mode & 4) == 4)
            {
                tmpList.Add(fn + "PHYSICAL_HBA");
                tmpList.Add(fn + "LOGICAL_HBA");
            }

            // Each base name gets one suffix for each set Type bit. Type 0 therefore returns an
            // empty list, whatever Mode is.
            List<string> tmpList2 = new List<string>();
            foreach (string s in tmpList)
            {
                if ((Type & 1) == 1)
                {
                    tmpList2.Add(s + "_Interval");
                }
                if ((Type & 2) == 2)
                {
                    tmpList2.Add(s + "_5Minutes");
                }
                if ((Type & 4) == 4)
                {
                    tmpList2.Add(s + "_1Hour");
                }
                if ((Type & 8) == 8)
                {
                    tmpList2.Add(s + "_User");
                }
            }

            // The addition text from the auto or manual tab is appended with an underscore only
            // when it is not empty, then ".csv" is added, as in "…_SYSTEM_CPU_Interval_abc.csv".
            foreach (string s in tmpList2)
            {
                if (AutoBackupFlg == true)
                {
                    if (!string.IsNullOrEmpty(txtAdditionName.Text))
                    {
                        ret.Add(s + "_" + txtAdditionName.Text + ".csv");
                    }
                    else
                    {
                        ret.Add(s + ".csv");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtManualAddition.Text))
                    {
                        ret.Add(s + "_" + txtManualAddition.Text + ".csv");
                    }
                    else
                    {
                        ret.Add(s + ".csv");
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 出力名の確認をパスを作成し返却する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCheckName_Click(object sender, EventArgs e)
        {
            // CheckBox.Checked is true for both Checked and Indeterminate, so a mixed resource or
            // time type is included in the preview.
            List<string> ret = new List<string>();
            int Mode = 0;
            if (cbCpu.Checked == true)
            {
                Mode++;
            }
            if (cbNic.Checked == true)
            {
                Mode = Mode + 2;
            }
            if (cbHba.Checked == true)
            {
                Mode = Mode + 4;
            }
            int Type = 0;
            if (cbInterval.Checked == true)
            {
                Type++;
            }
            if (cbMin.Checked == true)
            {
                Type = Type + 2;
            }
            if (cbHour.Checked == true)
            {
                Type = Type + 4;
            }
            if (cbUser.Checked == true)
            {
                Type = Type + 8;
            }
            // true selects the auto-backup start time and addition name for the names.
            ret = CreateFileName(Mode, Type,true);
            // The names are shown in a confirmation dialog with label2 hidden. The dialog result
            // is not used, and the dialog is disposed afterwards.
            FormOkDialog dlg = new FormOkDialog(ret.ToArray(), this);
            dlg.Text = "Auto Backup";
            dlg.label1.Text = "The following files are backed up.";
            dlg.label2.Visible = false;
            DialogResult res = dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// 出力名のファイルを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btManualCheckName_Click(object sender, EventArgs e)
        {
            // Builds the same Mode and Type masks as the auto preview, from the manual-tab check
            // boxes.
            List<string> ret = new List<string>();
            int Mode = 0;
            if (cbManualCPU.Checked == true)
            {
                Mode++;
            }
            if (cbManualNIC.Checked == true)
            {
                Mode = Mode + 2;
            }
            if (cbManualHBA.Checked == true)
            {
                Mode = Mode + 4;
            }
            int Type = 0;
            if (cbManualInterval.Checked == true)
            {
                Type++;
            }
            if (cbManualMin.Checked == true)
            {
                Type = Type + 2;
            }
            if (cbManualHour.Checked == true)
            {
                Type = Type + 4;
            }
            if (cbManualUser.Checked == true)
            {
                Type = Type + 8;
            }
            // false makes CreateFileName use the manual time combos and manual addition text.
            ret = CreateFileName(Mode, Type,false);
            FormOkDialog dlg = new FormOkDialog(ret.ToArray(),this);
            dlg.Text = "Manual Backup";
            dlg.label1.Text = "The following files are backed up.";
            dlg.label2.Visible = false;
            DialogResult res = dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// コンボボックスの選択肢がかわったときの挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any combo selection made outside initialization marks the settings as unsaved.
            if (InitNowFlg == true)
            {
                return;
            }
            SaveNecessaryFlg = true;
            TabChangeMsgFlg = true;
        }

        /// <summary>
        /// 手動ファイル名単独ファイル保存設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbManualFileTypeDiff_Click(object sender, EventArgs e)
        {
            if (InitNowFlg == true)
            {
                return;
            }

            // The pair is set explicitly so only one option is on. Manual file-type changes only
            // refresh button states and are not marked as unsaved.
            rbManualFileTypeDiff.Checked = true;
            rbManualFileTypeOne.Checked = false;
            ButtonEnableControl();
        }

        /// <summary>
        /// Mirror of rbManualFileTypeDiff_Click, selecting the single-file option.
        /// </summary>
        private void rbManualFileTypeOne_Click(object sender, EventArgs e)
        {
            if (InitNowFlg == true)
            {
                return;
            }

            rbManualFileTypeDiff.Checked = false;
            rbManualFileTypeOne.Checked = true;
            ButtonEnableControl();
        }

        /// <summary>
        /// Unlike the manual pair, the auto-backup file-type buttons also mark the settings as
        /// unsaved.
        /// </summary>
        private void rbFileTypeDiff_Click(object sender, EventArgs e)
        {
            if (InitNowFlg == true)
            {
                return;
            }
            rbFileTypeDiff.Checked = true;
            rbFileTypeOne.Checked = false;
            ButtonEnableControl();
            SaveNecessaryFlg = true;
            TabChangeMsgFlg = true;
        }

        /// <summary>
        /// Mirror of rbFileTypeDiff_Click, selecting the single-file option and marking the change
        /// as unsaved.
        /// </summary>
        private void rbFileTypeOne_Click(object sender, EventArgs e)
        {
            if (InitNowFlg == true)
            {
                return;
            }

            rbFileTypeDiff.Checked = false;
            rbFileTypeOne.Checked = true;
            ButtonEnableControl();
            SaveNecessaryFlg = true;
            TabChangeMsgFlg = true;
        }

        /// <summary>
        /// 対象HVM状態保存用クラス
        /// </summary>
        class CHvmOperation
        {
            /// <summary>
            /// Holds one HVM's ID and IP with Operated and Complete flags, both false after
            /// construction. isOperated returns Operated.
            /// </summary>
            internal string HvmId = null;
            internal string HvmIp = null;
            internal bool Operated = false;
            internal bool Complete = false;
            internal CHvmOperation(string HvmId,string HvmIp)
            {
                this.HvmId = HvmId;
                this.HvmIp = HvmIp;
                Operated = false;
                Complete = false;
            }
            internal bool isOperated()
            {
                return this.Operated;
            }
        }
    }
}
