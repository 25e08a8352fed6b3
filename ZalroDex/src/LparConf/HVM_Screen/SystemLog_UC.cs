/*
 * Shows one HVM's system logs in a grid, where the user can filter them by level, open one entry
 * or save the list. GetLogs fetches the log kind chosen in cbType into SysLogs, rebuilds the level
 * choices from the levels it finds, and calls ShowList. ShowList fills the grid from SysLogs under
 * the current level filter and tags each row with its CHvmSysLog. Changing the kind, pressing
 * Update or an outside Refresh fetches again, while changing the level only redraws. Detail and
 * Output both read the grid rather than SysLogs, so they see only the rows the filter lets
 * through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.Configuration;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer.Common;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// システムログ画面 (System Log)
    /// The HVM's system logs of one kind (sys / agn / opr) read with
    /// VirtHvmConfFunction.GetSystemLogs and listed by level (Level, Date, Time, Event, Detail);
    /// Detail opens FormSystemLogDetail on the row, Output writes the listed
    /// entries as HvmSysLogOutput.
    /// </summary>
    public class SystemLog_UC : ConfigCommonUC
    {
        /// <summary>
        /// Cleared and refilled by every GetLogs; ShowList reads it, and the grid rows' Tag values
        /// point at its entries.
        /// </summary>
        private List<CHvmSysLog> SysLogs = new List<CHvmSysLog>();
        private ComboBox cbType;
        private ComboBox cbLevel;
        private Label lblLevel;
        private DataGridView dgvSysLog;
        private Button btnUpdate;
        private Button btnDetail;
        private Button btnOutput;
        private ToolTip toolTip1;

        public SystemLog_UC()
        {
            InitializeComponent();
            // The event handlers are already wired in InitializeComponent, so setting
            // SelectedIndex here raises cbType_SelectedIndexChanged, and GetLogs returns at once
            // while hvm is still null.
            foreach (GetSysLogType t in Enum.GetValues(typeof(GetSysLogType)))
            {
                cbType.Items.Add(t);
            }
            cbType.SelectedIndex = 0;
            // Index 0 of cbLevel is always the all-levels entry, and ShowList takes any index
            // above 0 as a filter.
            cbLevel.Items.Add(HvmSysLogStrings.TITLE_HVM_SYSTEMLOG_LEVEL);
            cbLevel.SelectedIndex = 0;
            toolTip1.SetToolTip(lblLevel, HvmSysLogStrings.TOOLTIP_HVM_SYSTEMLOG_LBL_LEVEL);
            toolTip1.SetToolTip(cbLevel, HvmSysLogStrings.TOOLTIP_HVM_SYSTEMLOG_LBL_LEVEL);
        }

        /// <summary>
        /// HVMからシステムログを取得して表示
        /// </summary>
        public override void Refresh(CHvmData _hvm)
        {
            // GetLogs runs after base.Refresh because it reads hvm and does nothing while hvm is
            // null.
            base.Refresh(_hvm);
            GetLogs();
        }

        public override void NoticeKeyDown(KeyEventArgs eKey)
        {
            // Escape passes HvmCnfMenuID.HvmMenu to ahi; any other key is ignored.
            if (eKey.KeyCode == Keys.Escape)
            {
                ahi(HvmCnfMenuID.HvmMenu);
            }
        }

        private void GetLogs()
        {
            if (hvm == null)
            {
                return;
            }
            VirtErrInfo vErrInfo;
            // On an error the message dialog is shown, but the level list and grid are still
            // rebuilt from whatever SysLogs holds afterwards, so a failed read can leave an empty
            // grid.
            SysLogs.Clear();
            Cursor = Cursors.WaitCursor;
            VirtResult result = new VirtHvmConfFunction().GetSystemLogs(hvm, (GetSysLogType)cbType.SelectedItem, SysLogs, out vErrInfo, new VirtStopReq());
            Cursor = Cursors.Default;
            if (result.isError())
            {
                FormMessage.ShowDialog(this, MsgTitle, vErrInfo);
            }
            // レベルの選択肢: ALL level and the levels read.
            string sel = (string)cbLevel.SelectedItem;
            // The previous selection is kept in sel before Clear, so a level such as "Error" stays
            // chosen if the new logs still contain it; otherwise the filter falls back to all
            // levels.
            cbLevel.Items.Clear();
            cbLevel.Items.Add(HvmSysLogStrings.TITLE_HVM_SYSTEMLOG_LEVEL);
            foreach (CHvmSysLog log in SysLogs)
            {
                // Contains keeps each level once, in the order it first appears in the logs.
                if (!cbLevel.Items.Contains(log.Level))
                {
                    cbLevel.Items.Add(log.Level);
                }
            }
            cbLevel.SelectedItem = cbLevel.Items.Contains(sel) ? sel : HvmSysLogStrings.TITLE_HVM_SYSTEMLOG_LEVEL;
            // ShowList is called explicitly so the grid matches the new SysLogs even when setting
            // SelectedItem raises no change event.
            ShowList();
        }

        /// <summary>
        /// 選択レベルのログを一覧表示
        /// </summary>
        private void ShowList()
        {
            dgvSysLog.Rows.Clear();
            foreach (CHvmSysLog log in SysLogs)
            {
                if (cbLevel.SelectedIndex > 0 && log.Level != (string)cbLevel.SelectedItem)
                {
                    continue;
                }
                // Splits at the first space into at most two parts: text before it becomes Date
                // and the rest becomes Time; with no space, Time is empty, and a null DateTime
                // gives an empty Date.
                string[] dt = (log.DateTime ?? "").Split(new char[] { ' ' }, 2);
                int i = dgvSysLog.Rows.Add(log.Level, dt[0], dt.Length > 1 ? dt[1] : "", log.Title, log.Contents);
                // The Tag lets ShowDetail get back the whole CHvmSysLog of the selected row.
                dgvSysLog.Rows[i].Tag = log;
            }
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetLogs();
        }

        private void cbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowList();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            GetLogs();
        }

        private void ShowDetail()
        {
            // CurrentRow is null when the grid is empty, for example after a filter matches
            // nothing.
            if (dgvSysLog.CurrentRow == null)
            {
                return;
            }
            using (FormSystemLogDetail frm = new FormSystemLogDetail(((CHvmSysLog)dgvSysLog.CurrentRow.Tag).Contents))
            {
                frm.ShowDialog(this);
            }
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private void btnOutput_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "XML (*.xml)|*.xml";
                // The default name joins the HVM's IP and the enum name of the chosen kind.
                dlg.FileName = "SystemLog_" + hvm.HvmIP + "_" + cbType.SelectedItem + ".xml";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OutputLog(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// 一覧のログをファイルに出力
        /// </summary>
        private void OutputLog(string FileName)
        {
            // Rows are taken from the grid, so only the filtered entries are written, in grid
            // order, with Date and Time as split by ShowList.
            List<HvmSysLogOutput> lst = new List<HvmSysLogOutput>();
            foreach (DataGridViewRow row in dgvSysLog.Rows)
            {
                HvmSysLogOutput o = new HvmSysLogOutput();
                o.Level = (string)row.Cells["Level"].Value;
                o.Date = (string)row.Cells["Date"].Value;
                o.Time = (string)row.Cells["Time"].Value;
                o.Event = (string)row.Cells["Event"].Value;
                o.Detail = (string)row.Cells["Detail"].Value;
                lst.Add(o);
            }
            // The entry count is logged before writing, so the log shows the attempt even if
            // writing fails.
            VirtLog.OpeTrace(LogLevel.Info, "[Output] {0} ({1})", FileName, lst.Count);
            try
            {
                // StreamWriter creates the file or overwrites an existing one, and the using block
                // closes it even when Serialize throws.
                using (StreamWriter sw = new StreamWriter(FileName))
                {
                    new XmlSerializer(typeof(List<HvmSysLogOutput>)).Serialize(sw, lst);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged with the file name, and the user sees only a generic
                // internal error.
                VirtLog.ExceptionTrace(ex, FileName);
                FormMessage.ShowDialog(this, MsgTitle, VirtErrInfo.InternalError);
            }
        }

        /// <summary>
        /// dgvSysLog is added to Controls before the two panels because WinForms docks the
        /// last-added controls first, so the Fill grid gets only the space the top and bottom
        /// panels leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbType = new ComboBox();
            this.lblLevel = new Label();
            this.cbLevel = new ComboBox();
            this.btnUpdate = new Button();
            this.dgvSysLog = new DataGridView();
            this.btnDetail = new Button();
            this.btnOutput = new Button();
            this.toolTip1 = new ToolTip();
            Panel pnlTop = new Panel();
            FlowLayoutPanel pnlButton = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSysLog)).BeginInit();
            this.SuspendLayout();
            // 
            // cbType / lblLevel / cbLevel / btnUpdate
            // 
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Location = new Point(8, 6);
            this.cbType.Size = new Size(80, 20);
            this.cbType.Name = "cbType";
            this.cbType.SelectedIndexChanged += new EventHandler(this.cbType_SelectedIndexChanged);
            this.lblLevel.Location = new Point(100, 9);
            this.lblLevel.Size = new Size(40, 16);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Text = HvmSysLogStrings.TOOLTIP_HVM_SYSTEMLOG_LEVEL;
            this.cbLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLevel.Location = new Point(140, 6);
            this.cbLevel.Size = new Size(100, 20);
            this.cbLevel.Name = "cbLevel";
            this.cbLevel.SelectedIndexChanged += new EventHandler(this.cbLevel_SelectedIndexChanged);
            this.btnUpdate.Location = new Point(250, 4);
            this.btnUpdate.Size = new Size(75, 25);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 34;
            pnlTop.Controls.AddRange(new Control[] { cbType, lblLevel, cbLevel, btnUpdate });
            // 
            // dgvSysLog
            // 
            this.dgvSysLog.AllowUserToAddRows = false;
            this.dgvSysLog.AllowUserToDeleteRows = false;
            this.dgvSysLog.ReadOnly = true;
            this.dgvSysLog.MultiSelect = false;
            this.dgvSysLog.RowHeadersVisible = false;
            this.dgvSysLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSysLog.Dock = DockStyle.Fill;
            this.dgvSysLog.Name = "dgvSysLog";
            this.dgvSysLog.Columns.Add("Level", HvmSysLogStrings.TOOLTIP_HVM_SYSTEMLOG_LEVEL);
            this.dgvSysLog.Columns.Add("Date", HvmSysLogStrings.TOOLTIP_HVM_SYSTEMLOG_DATE);
            this.dgvSysLog.Columns.Add("Time", HvmSysLogStrings.TOOLTIP_HVM_SYSTEMLOG_TIME);
            this.dgvSysLog.Columns.Add("Event", HvmSysLogStrings.TOOLTIP_HVM_SYSTEMLOG_EVENT);
            this.dgvSysLog.Columns.Add("Detail", HvmSysLogStrings.TOOLTIP_HVM_SYSTEMLOG_DETAIL);
            this.dgvSysLog.Columns["Detail"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // btnDetail / btnOutput
            // 
            this.btnDetail.Size = new Size(75, 25);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Text = "Detail";
            this.btnDetail.Click += new EventHandler(this.btnDetail_Click);
            this.btnOutput.Size = new Size(75, 25);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Text = "Output";
            this.btnOutput.Click += new EventHandler(this.btnOutput_Click);
            pnlButton.Dock = DockStyle.Bottom;
            pnlButton.Height = 32;
            pnlButton.Controls.AddRange(new Control[] { btnDetail, btnOutput });
            // 
            // SystemLog_UC
            // 
            this.Controls.Add(this.dgvSysLog);
            this.Controls.Add(pnlTop);
            this.Controls.Add(pnlButton);
            this.Name = "SystemLog_UC";
            this.Text = "System Log";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSysLog)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
