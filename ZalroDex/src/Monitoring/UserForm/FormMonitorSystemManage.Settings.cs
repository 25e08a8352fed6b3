/*
 * Edits threshold and mail report settings for one or more HVMs. The constructor fills the screen
 * from the first HVM in the list. The four threshold Save handlers each write their section to
 * every listed HVM through VirtMonitorFunction. Change handlers set one unsaved flag per section
 * plus a combined flag; all are ignored while ComponentNotInitialized is true during loading. The
 * combined flag drives a confirmation on tab change and on close, and a close that goes ahead
 * notifies the creating window. The LPAR and group grids hold an ALL row followed by one row per
 * LPAR or group, converted to and from the stored per-threshold arrays by ToRows and FromGrid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Monitoring.Function.VirtFunction;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// 閾値・メールレポートの設定画面: 生成、読込、保存、デザイナが結ぶハンドラ
    /// </summary>
    public partial class FormMonitorSystemManage : Form
    {
        #region メンバ
        /// <summary>
        /// Read when the form closes; only a FormMain creator is notified.
        /// </summary>
        public Form Creator;                            // 開いた画面
        /// <summary>
        /// Each entry is {name, IP}. Index 1, the IP, is what every VirtMonitorFunction call
        /// receives, and entry 0 is the HVM whose settings are loaded.
        /// </summary>
        public string[][] Hvm;                          // {HVM名, HVM IP}
        private VirtMonitorFunction MyFnc;
        /// <summary>
        /// Number of HVM entries; each save loop writes to this many targets.
        /// </summary>
        private int TargetHvmCount;
        /// <summary>
        /// Stays true until the constructor has loaded the settings, so handlers fired while the
        /// controls are filled do not mark anything unsaved.
        /// </summary>
        private bool ComponentNotInitialized = true;    // 部品の初期化中
        private bool UseBackUpMode = false;             // バックアップの参照 (保存しない)
        /// <summary>
        /// Set in the constructor from each HVM's monitoring mode; with several HVMs both this and
        /// GetPerfModeEnable can end up true.
        /// </summary>
        private bool GetHvmModeEnable = true;           // HvmShモードのHVMがある (充足率を使う)
        private bool GetPerfModeEnable = false;         // GetPerfモードのHVMがある
        private bool SaveNecessaryFlg = false;          // 未保存の変更がある
        /// <summary>
        /// Armed by each Mark method and cleared when the tab-change prompt is shown, so one batch
        /// of edits prompts once.
        /// </summary>
        private bool TabChangeMsgFlg = false;           // タブ切替で確認する
        /// <summary>
        /// Per-section unsaved flags. A section's Save clears only its own flag, and
        /// UpdateSaveNecessary recomputes SaveNecessaryFlg from all five.
        /// </summary>
        private bool ThresholdUnSaveFlg = false;
        private bool PhysicalUnSaveFlg = false;
        private bool LparUnSaveFlg = false;
        private bool GroupUnSaveFlg = false;
        private bool MailUnSaveFlg = false;
        /// <summary>
        /// Tab to return to when the user cancels the tab-change prompt.
        /// </summary>
        private TabPage lastTab = null;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Single-HVM form: wraps the name and IP into a one-entry list in the same {name, IP}
        /// order.
        /// </summary>
        public FormMonitorSystemManage(string HvmIp, string HvmName, VirtMonitorFunction Fnc)
            : this(new string[][] { new string[] { HvmName, HvmIp } }, Fnc)
        {
        }

        public FormMonitorSystemManage(string[][] sHvm, VirtMonitorFunction Fnc)
        {
            InitializeComponent();
            this.Hvm = sHvm;
            this.MyFnc = Fnc;
            // GetLength(0) is the number of HVM entries; an empty list makes the later Hvm[0] read
            // throw.
            this.TargetHvmCount = sHvm.GetLength(0);
            // Cleared here and set again below for any HVM not in GetPerf mode, so it ends true
            // only when at least one such HVM exists.
            this.GetHvmModeEnable = false;
            foreach (string[] h in Hvm)
            {
                // Lists each target as "name : IP" under the Target HVM node.
                this.treeView1.Nodes["Target HVM"].Nodes.Add(new TreeNode(h[0] + " : " + h[1]));
                if (MyFnc.getMonitoringMode(h[1]) == "GetPerf")
                {
                    this.GetPerfModeEnable = true;
                }
                else
                {
                    this.GetHvmModeEnable = true;
                }
            }
            this.treeView1.Nodes["Target HVM"].Expand();
            // Index 0 is ALL, followed by LPAR01..LPAR60 and Group01..Group60 at indices 1..60,
            // matching the 60 rows ToRows and FromGrid handle.
            clbLparThreshold.Items.Add("ALL");
            clbGroupThreshold.Items.Add("ALL");
            for (int i = 1; i <= 60; i++)
            {
                clbLparThreshold.Items.Add("LPAR" + i.ToString("00"));
                clbGroupThreshold.Items.Add("Group" + i.ToString("00"));
            }
            // Only the first HVM's settings are shown, but saving writes the screen's values to
            // every target.
            LoadSetting(Hvm[0][1]);
            // Loading is done; from here on, control changes count as edits.
            this.ComponentNotInitialized = false;
            this.thresholdSettingMode();
            this.thresholdGroupSettingMode();
            this.lastTab = this.tabSetting.SelectedTab;
            this.SaveNecessaryFlg = false;
            this.TabChangeMsgFlg = false;
            // Clears any flags set by events raised during the steps above, so the form opens with
            // nothing unsaved.
            this.ThresholdUnSaveFlg = this.PhysicalUnSaveFlg = this.LparUnSaveFlg = this.GroupUnSaveFlg = this.MailUnSaveFlg = false;
        }

        /// <summary>
        /// 先頭のHVMの設定を画面に入れる
        /// </summary>
        private void LoadSetting(string HvmIp)
        {
            cbThreshold.Checked = MyFnc.getThresholdEnable(HvmIp);
            int mode = MyFnc.getThresholdMode(HvmIp);
            rbThresholdModeOne.Checked = (mode == 1);
            // Any mode other than 1 selects mode two, so exactly one radio button ends up checked.
            rbThresholdModeTwo.Checked = (mode != 1);
            string ave = MyFnc.getLogAutoAverageTime(HvmIp);
            // A stored value that is not among the combo items leaves the designer's selection
            // unchanged; the mail interval below follows the same rule.
            if (cmbBAverageTime.Items.Contains(ave))
            {
                cmbBAverageTime.SelectedItem = ave;
            }

            string[] phy;
            int count;
            MyFnc.getPhysicalThresholdSetting(HvmIp, out phy, out count);
            // phy holds the CPU first and second levels, then the insufficiency first and second
            // levels, the same four-slot order btPhyThresholdSave_Click writes back.
            txtThresholdCount.Text = count.ToString();
            txtPhysicalThresholdFirst.Text = phy[0];
            txtPhysicalThresholdSecond.Text = phy[1];
            txtPhysicalThresholdInsuffFirst.Text = phy[2];
            txtPhysicalThresholdInsuffSecond.Text = phy[3];

            string[] perEnable;
            MyFnc.getLparThresholdPerEnable(HvmIp, out perEnable);
            // perEnable has five ON/OFF entries. Entries 0 and 1 are the physical CPU checks, and
            // 2 to 4 are the service, system and insufficiency checks, the same order PerEnable
            // builds.
            cbPhyCpuThreshold.Checked = perEnable[0] == "ON";
            cbPhyCpuInsuffThreshold.Checked = perEnable[1] == "ON";
            cbServiceThreshold.Checked = perEnable[2] == "ON";
            cbSystemThreshold.Checked = perEnable[3] == "ON";
            cbInsuffThreshold.Checked = perEnable[4] == "ON";
            string[] lparEnables;
            string[][] logSettings;
            MyFnc.getLparThresholdSetting(HvmIp, out lparEnables, out logSettings);
            // ToRows turns the stored per-threshold arrays into one row per LPAR for the grid.
            initLparThresholdView(lparEnables, ToRows(logSettings));

            string[] grpPerEnable;
            MyFnc.getGroupThresholdPerEnable(HvmIp, out grpPerEnable);
            // Group entries 0 and 1 are not read here; on save, PerEnable fills them from the
            // physical CPU check boxes.
            cbGroupUsedThreshold.Checked = grpPerEnable[2] == "ON";
            cbGroupSystemThreshold.Checked = grpPerEnable[3] == "ON";
            cbGroupInsuffThreshold.Checked = grpPerEnable[4] == "ON";
            string[] grpEnables;
            string[][] grpSettings;
            MyFnc.getGroupThresholdSetting(HvmIp, out grpEnables, out grpSettings);
            initGroupThresholdView(grpEnables, ToRows(grpSettings));

            cbMailReport.Checked = MyFnc.getMailReportEnable(HvmIp);
            string[] mail;
            int port;
            string interval;
            string passEnable;
            MyFnc.getMailReportSetting(HvmIp, out mail, out port, out interval, out passEnable);
            // mail holds the address, server, user ID and password in that order.
            txtMailAddress.Text = mail[0];
            txtMailServerIp.Text = mail[1];
            txtMailUserId.Text = mail[2];
            txtMailPassword.Text = mail[3];
            txtMailServerPort.Text = port.ToString();
            if (cmbMailInterval.Items.Contains(interval))
            {
                cmbMailInterval.SelectedItem = interval;
            }
            cbMailPasswordEnable.Checked = passEnable == "ON";
            // The password box is editable only while its check box is on, the same rule
            // checkBox1_CheckedChanged applies later.
            txtMailPassword.Enabled = cbMailPasswordEnable.Checked;
        }

        /// <summary>
        /// [閾値名][LPAR*2+k] を [LPAR][閾値名*2+k] (画面の行) にする
        /// </summary>
        private static string[][] ToRows(string[][] settings)
        {
            // Always builds 60 rows, so each settings[j] must hold at least 120 values (two per
            // LPAR).
            string[][] rows = new string[60][];
            for (int i = 0; i < 60; i++)
            {
                rows[i] = new string[settings.Length * 2];
                for (int j = 0; j < settings.Length; j++)
                {
                    // With three threshold names each row gets six cells; LPAR 2 (i = 1) takes
                    // settings[0][2], settings[0][3], settings[1][2], settings[1][3],
                    // settings[2][2] and settings[2][3].
                    rows[i][j * 2] = settings[j][i * 2];
                    rows[i][j * 2 + 1] = settings[j][i * 2 + 1];
                }
            }
            return rows;
        }

        /// <summary>
        /// 画面の表 (1行目はALL) から 有効[60] と [閾値名][LPAR*2+k] を作る
        /// </summary>
        private static void FromGrid(DataGridView dgv, string[] columns, out string[] enables, out string[][] settings)
        {
            enables = new string[60];
            // Columns come in first/second pairs, so six column names give three settings arrays
            // of 120 values each.
            settings = new string[columns.Length / 2][];
            for (int j = 0; j < settings.Length; j++)
            {
                settings[j] = new string[60 * 2];
            }
            // Grid row 0 is the ALL row and is skipped, and grid row i + 1 is LPAR or group i. If
            // the grid has fewer than 61 rows, the remaining enables and settings entries stay
            // null.
            for (int i = 0; i < 60 && i + 1 < dgv.Rows.Count; i++)
            {
                DataGridViewRow row = dgv.Rows[i + 1];
                object on = row.Cells["cbColumn"].Value;
                // Anything other than a checked bool, including null, counts as OFF.
                enables[i] = (on is bool && (bool)on) ? "ON" : "OFF";
                for (int c = 0; c < columns.Length; c++)
                {
                    object v = row.Cells[columns[c]].Value;
                    // Column c goes to threshold c / 2, slot i * 2 + c % 2; for example c = 3
                    // (Sys2) on row i = 4 lands in settings[1][9]. Empty cells become empty
                    // strings.
                    settings[c / 2][i * 2 + (c % 2)] = (v == null) ? "" : v.ToString();
                }
            }
        }
        #endregion

        #region 保存
        /// <summary>
        /// Recomputes the combined flag, so saving one section still leaves the prompts active
        /// while another section is unsaved.
        /// </summary>
        private void UpdateSaveNecessary()
        {
            this.SaveNecessaryFlg = this.ThresholdUnSaveFlg || this.PhysicalUnSaveFlg || this.LparUnSaveFlg || this.GroupUnSaveFlg || this.MailUnSaveFlg;
        }

        /// <summary>
        /// Builds the five-entry ON/OFF list: entries 0 and 1 always come from the physical CPU
        /// check boxes, and entries 2 to 4 from the three boxes passed in.
        /// </summary>
        private string[] PerEnable(CheckBox used, CheckBox system, CheckBox insuff)
        {
            return new string[] {
                cbPhyCpuThreshold.Checked ? "ON" : "OFF", cbPhyCpuInsuffThreshold.Checked ? "ON" : "OFF",
                used.Checked ? "ON" : "OFF", system.Checked ? "ON" : "OFF", insuff.Checked ? "ON" : "OFF" };
        }

        /// <summary>
        /// Logs the exception and shows its message; the section's unsaved flag is left as it was.
        /// </summary>
        private void SaveError(Exception ex, string caption)
        {
            VirtLog.ExceptionTrace(ex, caption);
            MessageBox.Show("Error\n Reason: \n " + ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btThresholdSave_Click(object sender, EventArgs e)
        {
            const string caption = "Save Threshold Setting";
            // In backup mode the handler returns with no write and no message; the other threshold
            // Save handlers do the same.
            if (this.UseBackUpMode) { return; }
            int count;
            // Validation runs before any write; for example 0, 101 or non-numeric text is refused
            // and nothing is saved.
            if (!int.TryParse(txtThresholdCount.Text, out count) || count < 1 || count > 100)
            {
                MessageBox.Show("Threshold Count must be 1-100.", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Writes to each target in turn. If a call throws, targets already written keep
                // the new values and the unsaved flag stays set.
                for (int i = 0; i < TargetHvmCount; i++)
                {
                    string ip = Hvm[i][1];
                    MyFnc.setThresholdEnable(ip, cbThreshold.Checked ? "ON" : "OFF");
                    MyFnc.setThresholdModeSetting(ip, count, rbThresholdModeOne.Checked ? 1 : 2);
                    if (cmbBAverageTime.SelectedItem != null)
                    {
                        // Only the averaging time changes: each HVM's current averaging enable
                        // value is read back and passed on unchanged.
                        MyFnc.setLogAutoAverageEnable(ip, MyFnc.getLogAutoAverageEnable(ip), cmbBAverageTime.SelectedItem.ToString());
                    }
                    MyFnc.setThresholdUpdate(ip, true);
                }
                this.ThresholdUnSaveFlg = false;
                UpdateSaveNecessary();
            }
            catch (Exception ex)
            {
                SaveError(ex, caption);
            }
        }

        private void btPhyThresholdSave_Click(object sender, EventArgs e)
        {
            const string caption = "Save Physical CPU Threshold";
            if (this.UseBackUpMode) { return; }
            try
            {
                // Text is passed as entered, in the same four-slot order LoadSetting reads.
                string[] phy = new string[] { txtPhysicalThresholdFirst.Text, txtPhysicalThresholdSecond.Text,
                    txtPhysicalThresholdInsuffFirst.Text, txtPhysicalThresholdInsuffSecond.Text };
                string[] perEnable = PerEnable(cbServiceThreshold, cbSystemThreshold, cbInsuffThreshold);
                for (int i = 0; i < TargetHvmCount; i++)
                {
                    MyFnc.setPhyThresholdSetting(Hvm[i][1], perEnable, phy);
                    MyFnc.setThresholdUpdate(Hvm[i][1], true);
                }
                this.PhysicalUnSaveFlg = false;
                UpdateSaveNecessary();
            }
            catch (Exception ex)
            {
                SaveError(ex, caption);
            }
        }

        private void btLparThresholdSave_Click(object sender, EventArgs e)
        {
            const string caption = "Save LPAR Threshold";
            if (this.UseBackUpMode) { return; }
            try
            {
                string[] enables;
                string[][] settings;
                // Column pairs map to the service, system and insufficiency thresholds in that
                // order, matching the check boxes passed to PerEnable.
                FromGrid(dataGridView1, new string[] { "Serv1", "Serv2", "Sys1", "Sys2", "Ins1", "Ins2" }, out enables, out settings);
                string[] perEnable = PerEnable(cbServiceThreshold, cbSystemThreshold, cbInsuffThreshold);
                for (int i = 0; i < TargetHvmCount; i++)
                {
                    MyFnc.setLparThresholdSetting(Hvm[i][1], perEnable, enables, settings);
                    MyFnc.setThresholdUpdate(Hvm[i][1], true);
                }
                this.LparUnSaveFlg = false;
                UpdateSaveNecessary();
            }
            catch (Exception ex)
            {
                SaveError(ex, caption);
            }
        }

        private void btGroupThresholdSave_Click(object sender, EventArgs e)
        {
            const string caption = "Save Group Threshold";
            if (this.UseBackUpMode) { return; }
            try
            {
                string[] enables;
                string[][] settings;
                // Same layout as the LPAR save, using the group grid's Grp columns.
                FromGrid(dataGridView2, new string[] { "GrpUsed1", "GrpUsed2", "GrpSys1", "GrpSys2", "GrpIns1", "GrpIns2" }, out enables, out settings);
                string[] perEnable = PerEnable(cbGroupUsedThreshold, cbGroupSystemThreshold, cbGroupInsuffThreshold);
                for (int i = 0; i < TargetHvmCount; i++)
                {
                    MyFnc.setGroupThresholdSetting(Hvm[i][1], perEnable, enables, settings);
                    MyFnc.setThresholdUpdate(Hvm[i][1], true);
                }
                this.GroupUnSaveFlg = false;
                UpdateSaveNecessary();
            }
            catch (Exception ex)
            {
                SaveError(ex, caption);
            }
        }

        /// <summary>
        /// 入力中のメール設定で試験メールを送る
        /// </summary>
        private void btMailTest_Click(object sender, EventArgs e)
        {
            const string caption = "Mail Test";
            try
            {
                int port;
                // An unparsable port leaves port at 0. The test uses the current field values,
                // saved or not.
                int.TryParse(txtMailServerPort.Text, out port);
                using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(txtMailServerIp.Text, port))
                using (System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage(
                    "VirtageNavigator@navigator.example", txtMailAddress.Text, "Mail Test", "This is a test mail of the threshold mail report."))
                {
                    // The password is sent only while its check box is on; otherwise an empty
                    // password is used.
                    client.Credentials = new System.Net.NetworkCredential(txtMailUserId.Text, cbMailPasswordEnable.Checked ? txtMailPassword.Text : "");
                    client.EnableSsl = false;
                    // Timeout is in milliseconds, so the send waits at most 30 seconds.
                    client.Timeout = 30 * 1000;
                    client.Send(mail);
                }
                MessageBox.Show("The test mail was sent.", caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure, including connection or authentication errors, is logged and shown;
                // the test saves nothing either way.
                VirtLog.ExceptionTrace(ex, caption);
                MessageBox.Show("It failed in Mail Sending. Please review the setting.\n" + ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 変更の記録
        /// <summary>
        /// Each Mark sets its section flag and the combined flag directly, and re-arms the
        /// tab-change prompt.
        /// </summary>
        private void MarkThreshold() { ThresholdUnSaveFlg = true; SaveNecessaryFlg = true; TabChangeMsgFlg = true; }
        private void MarkPhysical() { PhysicalUnSaveFlg = true; SaveNecessaryFlg = true; TabChangeMsgFlg = true; }
        private void MarkGroup() { GroupUnSaveFlg = true; SaveNecessaryFlg = true; TabChangeMsgFlg = true; }
        private void MarkMail() { MailUnSaveFlg = true; SaveNecessaryFlg = true; TabChangeMsgFlg = true; }

        /// <summary>
        /// The ComponentNotInitialized check keeps values written by LoadSetting from counting as
        /// edits.
        /// </summary>
        private void cbThreshold_CheckStateChanged(object sender, EventArgs e) { if (!ComponentNotInitialized) MarkThreshold(); }
        private void txtThresholdCount_TextChanged(object sender, EventArgs e) { if (!ComponentNotInitialized) MarkThreshold(); }
        private void cmbBAverageTime_SelectedIndexChanged(object sender, EventArgs e) { if (!ComponentNotInitialized) MarkThreshold(); }

        private void rbThresholdModeOne_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes both grids' editable state for the new mode before the guard, so this part
            // also runs during loading.
            thresholdSettingMode();
            thresholdGroupSettingMode();
            if (!ComponentNotInitialized) MarkThreshold();
        }

        private void rbThresholdModeTwo_CheckedChanged(object sender, EventArgs e)
        {
            // A mode switch raises CheckedChanged on both radio buttons, so this shared path can
            // run twice per click.
            rbThresholdModeOne_CheckedChanged(sender, e);
        }

        private void PhysicalEnableControl()
        {
            // First-level boxes are editable only in mode two, second-level boxes whenever their
            // check box is on; for example, CPU checked in mode one leaves only
            // txtPhysicalThresholdSecond enabled on the CPU side.
            txtPhysicalThresholdFirst.Enabled = cbPhyCpuThreshold.Checked && rbThresholdModeTwo.Checked;
            txtPhysicalThresholdSecond.Enabled = cbPhyCpuThreshold.Checked;
            txtPhysicalThresholdInsuffFirst.Enabled = cbPhyCpuInsuffThreshold.Checked && rbThresholdModeTwo.Checked;
            txtPhysicalThresholdInsuffSecond.Enabled = cbPhyCpuInsuffThreshold.Checked;
        }

        /// <summary>
        /// Enabling is updated before the guard, so the text boxes match the loaded check states.
        /// </summary>
        private void cbPhyCpuThreshold_CheckStateChanged(object sender, EventArgs e) { PhysicalEnableControl(); if (!ComponentNotInitialized) MarkPhysical(); }
        private void cbPhyCpuInsuffThreshold_CheckStateChanged(object sender, EventArgs e) { PhysicalEnableControl(); if (!ComponentNotInitialized) MarkPhysical(); }
        private void txtPhysicalThresholdFirst_TextChanged(object sender, EventArgs e) { if (!ComponentNotInitialized) MarkPhysical(); }
        private void txtPhysicalThresholdSecond_TextChanged(object sender, EventArgs e) { if (!ComponentNotInitialized) MarkPhysical(); }
        private void txtPhysicalThresholdInsuffFirst_TextChanged(object sender, EventArgs e) { if (!ComponentNotInitialized) MarkPhysical(); }
        private void txtPhysicalThresholdInsuffSecond_TextChanged(object sender, EventArgs e) { if (!ComponentNotInitialized) MarkPhysical(); }

        /// <summary>
        /// Each group check box refreshes the group grid's state, then marks the group section.
        /// </summary>
        private void cbGroupUsedThreshold_CheckedChanged(object sender, EventArgs e) { thresholdGroupSettingMode(); if (!ComponentNotInitialized) MarkGroup(); }
        private void cbGroupSystemThreshold_CheckedChanged(object sender, EventArgs e) { thresholdGroupSettingMode(); if (!ComponentNotInitialized) MarkGroup(); }
        private void cbGroupInsuffThreshold_CheckedChanged(object sender, EventArgs e) { thresholdGroupSettingMode(); if (!ComponentNotInitialized) MarkGroup(); }

        private void cbAllGroupSetting_CheckedChanged(object sender, EventArgs e)
        {
            this.thresholdGroupSettingMode();
            // The row count check avoids indexing an empty grid. The current cell moves to the ALL
            // row's first cell, and column 0 becomes read-only.
            if (this.cbAllGroupSetting.Checked && this.dataGridView2.Rows.Count > 0)
            {
                this.dataGridView2.CurrentCell = this.dataGridView2[0, 0];
                this.dataGridView2.Columns[0].ReadOnly = true;
            }
        }

        private void clbLparThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When ALL (item 0) is selected, its checked state is copied to LPAR01..LPAR60.
            if (clbLparThreshold.GetSelected(0) == true)
            {
                for (int i = 1; i < clbLparThreshold.Items.Count; i++)
                {
                    clbLparThreshold.SetItemChecked(i, clbLparThreshold.GetItemChecked(0));
                }
            }
            this.thresholdSettingMode();
            // Returns focus to the list after thresholdSettingMode runs.
            this.clbLparThreshold.Select();
        }

        private void clbLparThreshold_DoubleClick(object sender, EventArgs e)
        {
            // A double click repeats the selection handling, so the ALL state is copied again.
            clbLparThreshold_SelectedIndexChanged(sender, e);
        }

        private void clbGroupThreshold_DoubleClick(object sender, EventArgs e)
        {
            clbGroupThreshold_SelectedIndexChanged(sender, e);
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a click on the ALL row's check column while ALL editing is on is copied to
            // other rows.
            if (!this.cbAllGroupSetting.Checked || e.ColumnIndex != 1 || e.RowIndex != 0)
            {
                return;
            }
            // The cast relies on the ALL row's check cell holding a bool.
            bool check = (bool)this.dataGridView2.Rows[0].Cells[1].Value;
            for (int i = 1; i < this.dataGridView2.Rows.Count; i++)
            {
                // Hidden rows keep their own value.
                if (this.dataGridView2.Rows[i].Visible)
                {
                    this.dataGridView2.Rows[i].Cells[1].Value = check;
                }
            }
            thresholdGroupSettingMode();
        }

        private void dataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView2_CellContentClick(sender, e);
        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Editing a cell of the ALL row copies its value to the same column of every visible
            // row; column 0 is never copied.
            if (this.cbAllGroupSetting.Checked && this.dataGridView2.CurrentCell.RowIndex == 0)
            {
                for (int i = 1; i < this.dataGridView2.Rows.Count; i++)
                {
                    if (this.dataGridView2.Rows[i].Visible && this.dataGridView2.CurrentCell.ColumnIndex != 0)
                    {
                        this.dataGridView2.Rows[i].Cells[this.dataGridView2.CurrentCell.ColumnIndex].Value = this.dataGridView2.CurrentCell.Value;
                    }
                }
            }
            // Marks the group section at every edit end, with no loading guard.
            MarkGroup();
        }

        private void dataGridView2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridViewCell tmpCell = dataGridView2.CurrentCell;
            // Commits a check-column change at once, so the new value is stored without leaving
            // the cell, then refreshes the group grid's state.
            if (tmpCell.ColumnIndex == 1 && tmpCell.RowIndex >= 0)
            {
                this.dataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.thresholdGroupSettingMode();
            }
        }

        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dgvTextBox = e.Control as DataGridViewTextBoxEditingControl;
            if (dgvTextBox == null)
            {
                return;
            }
            // The editing control is reused between cells, so the handler is removed first to
            // avoid attaching it twice. It is then added back only for columns whose name starts
            // with Grp.
            dgvTextBox.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
            if (((DataGridView)sender).CurrentCell.OwningColumn.Name.StartsWith("Grp"))
            {
                dgvTextBox.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
            }
        }

        /// <summary>
        /// 数字と後退だけを通す
        /// </summary>
        private void KeyPressCheck(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace; any other key outside 0 to 9 is marked handled and not
            // entered.
            if (e.KeyChar != (char)8 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// メール設定の入力: 宛先・サーバ・ポートがそろえば保存できる
        /// </summary>
        private void mailTxtCheck(object sender, EventArgs e)
        {
            // Save is allowed when the report is off, or when the address, server and port are all
            // non-empty; for example, report on with an empty port disables it.
            btMailSettingSave.Enabled = !cbMailReport.Checked ||
                (txtMailAddress.Text.Length > 0 && txtMailServerIp.Text.Length > 0 && txtMailServerPort.Text.Length > 0);
            if (!ComponentNotInitialized) MarkMail();
        }

        private void cbMailReport_CheckStateChanged(object sender, EventArgs e) { mailTxtCheck(sender, e); }
        private void cmbMailInterval_SelectedIndexChanged(object sender, EventArgs e) { if (!ComponentNotInitialized) MarkMail(); }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            txtMailPassword.Enabled = cbMailPasswordEnable.Checked;
            if (!ComponentNotInitialized) MarkMail();
        }
        #endregion

        #region 画面
        private void tabSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Prompts only when changes are unsaved and no prompt has been shown since the last
            // edit.
            if (this.SaveNecessaryFlg && this.TabChangeMsgFlg)
            {
                // Cleared before the dialog because setting SelectedTab back below raises this
                // event again. With the flag off, that second pass only records lastTab.
                this.TabChangeMsgFlg = false;
                if (MessageBox.Show(this, "Threshold setting unsaved.\r\nAre you sure ?", "Tab Change", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    this.tabSetting.SelectedTab = this.lastTab;
                    // Cancel re-arms the prompt, so the next tab change asks again.
                    this.TabChangeMsgFlg = true;
                    return;
                }
            }
            this.lastTab = this.tabSetting.SelectedTab;
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Keeps the tree view as wide as the left panel after the splitter moves.
            this.treeView1.Width = this.splitContainer1.Panel1.Width;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormMonitorSystemManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Backup mode closes without asking, since nothing there can be saved.
            if (this.SaveNecessaryFlg && !this.UseBackUpMode)
            {
                if (MessageBox.Show(this, "Threshold setting unsaved.\r\nAre you sure ?", "Close", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    // Cancelling keeps the form open and skips the creator notification.
                    e.Cancel = true;
                    return;
                }
            }
            // Reached only when the close goes ahead.
            NotifyCreatorClosed();
        }

        /// <summary>開いた画面の一覧から外す (FormMonitorSystemManage.Creator.cs)</summary>
        partial void NotifyCreatorClosed();
        #endregion
    }
}
