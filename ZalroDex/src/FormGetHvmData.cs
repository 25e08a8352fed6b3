/*
 * Runs a repeated collection job against one selected HVM host and writes PerfMon text and dump
 * binaries into a new timestamped folder. Load fills the host list and two per-IP lookups, and
 * CheckParametor enables Start and Stop only while the settings are complete. Confirming Start
 * copies the settings into fields and launches Run on a worker thread. Each cycle requests a dump
 * and waits for it, fetches PerfMon, downloads the dump, totals the folder size and sleeps until
 * the next interval; the worker reaches the UI only through SetText, SetCell and Invoke. The
 * volatile _DoStop flag links the threads: Stop, the count or size limit, an error or closing sets
 * it, timer2 notices it, StopThread joins the worker, and the controls are restored, while StopReq
 * also cuts short the waits inside the adapters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.Controls;
using ZalroDex.Adapter.HVM;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using System.Diagnostics;
using System.Management;

namespace ZalroDex
{
    public class FormGetHvmData : Form
    {
        /// <summary>
        /// Keyed by host IP; true when that host's facility data reports GetHvmDumpData as enabled.
        /// The IP selection handler reads it to enable the dump checkbox, and Run reads it before
        /// every dump request and every dump download.
        /// </summary>
        private Dictionary<string, bool> dicFacility = new Dictionary<string, bool>();
        /// <summary>
        /// Maps host IP to its HvmID, which Run places at the front of each output file name.
        /// </summary>
        private Dictionary<string, string> dicHvmId = new Dictionary<string, string>();

        /// <summary>
        /// Handed to both adapters that Run builds, directly and through GetHvmResult. The Stop
        /// button sets DoStop, Run clears it at the start of each run, and Run skips its final
        /// dialog while it is set.
        /// </summary>
        public VirtStopReq StopReq = new VirtStopReq();   //中断要求オブジェクト
        /// <summary>
        /// Used as the title of Run's final dialog and in its success log line.
        /// </summary>
        private string GetLogsTitle = "Trouble";

        /// <summary>
        /// Owns the two timers, so disposing the form also disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private CheckBox cBHvmPerfMon;
        private Label label2;
        private ComboBox cBTargetHvmIp;
        private Label label3;
        private TextBox tBCount;
        private Label label4;
        private TextBox tBInterval;
        private Label label5;
        private TextBox tBPath;
        private Button btSelect;
        private Label label6;
        private TextBox tBLimitSize;
        private Label label7;
        private RadioButton rBStart;
        private RadioButton rBStop;
        private Label label11;
        private TextBox tBDriveSize;
        private DgvGroupView dgvGroupView1;
        private CheckBox cBHvmDump;
        private GroupBox gBSetting;
        private RichTextBox richTextBox1;
        /// <summary>
        /// Both timers run only during a run. Their intervals are set in rBStart_CheckedChanged:
        /// 1000 ms for timer1 and 100 ms for timer2.
        /// </summary>
        private Timer timer1;
        private Timer timer2;
        private TextBox tBDriveFreeSize;
        private Label label8;
        private Label label10;
        private Label label9;
        private SplitContainer splitContainer1;
        private RichTextBox richTextBox2;
        private Label label12;
        private TextBox tBTotalDataSize;
        private Label label13;
        private Label label14;
        private RadioButton rbFileTypeDiff;
        private RadioButton rbFileTypeOne;

        /// <summary>
        /// Leaves VViewFnc unassigned. Load calls VViewFnc.GetHvmList, so a caller using this
        /// constructor must set VViewFnc before the form is shown.
        /// </summary>
        public FormGetHvmData()
        {
            InitializeComponent();
            this.Text = "Trouble (Single) - Virtage Navigator";
        }
        /// <summary>
        /// Load uses vFnc for the host list and the per-host facility queries. Run creates its own
        /// VirtViewerFunction instead of using this one.
        /// </summary>
        public FormGetHvmData(VirtViewerFunction vFnc)
        {
            InitializeComponent();
            this.VViewFnc = vFnc;
            this.Text = "Trouble (Single) - Virtage Navigator";
        }

        /// <summary>
        /// Only the designer container (the timers) is released here. The worker thread is ended
        /// through StopThread, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Count, Interval and the limit box share
        /// text_TextChanged and the digit-only KeyPress filter. Stop starts checked, so checking
        /// Start is a real change that fires its handler. The dump checkbox starts disabled until
        /// the selected host's facility allows it. The two file-type radios have AutoCheck off and
        /// are driven by their click handlers. The total-data-size label and box start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGetHvmData));
            this.label1 = new System.Windows.Forms.Label();
            this.cBHvmPerfMon = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cBTargetHvmIp = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tBInterval = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tBPath = new System.Windows.Forms.TextBox();
            this.btSelect = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tBLimitSize = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rBStart = new System.Windows.Forms.RadioButton();
            this.rBStop = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.tBDriveSize = new System.Windows.Forms.TextBox();
            this.cBHvmDump = new System.Windows.Forms.CheckBox();
            this.gBSetting = new System.Windows.Forms.GroupBox();
            this.rbFileTypeDiff = new System.Windows.Forms.RadioButton();
            this.rbFileTypeOne = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tBTotalDataSize = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tBDriveFreeSize = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.dgvGroupView1 = new ZalroDex.Common.Controls.DgvGroupView();
            this.gBSetting.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mode:";
            // 
            // cBHvmPerfMon
            // 
            this.cBHvmPerfMon.AutoSize = true;
            this.cBHvmPerfMon.Checked = true;
            this.cBHvmPerfMon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBHvmPerfMon.Location = new System.Drawing.Point(46, 14);
            this.cBHvmPerfMon.Name = "cBHvmPerfMon";
            this.cBHvmPerfMon.Size = new System.Drawing.Size(113, 16);
            this.cBHvmPerfMon.TabIndex = 1;
            this.cBHvmPerfMon.Text = "Get HVMPerfMon";
            this.cBHvmPerfMon.UseVisualStyleBackColor = true;
            this.cBHvmPerfMon.CheckedChanged += new System.EventHandler(this.cBHvmPerfMon_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "HVM IP Address:";
            // 
            // cBTargetHvmIp
            // 
            this.cBTargetHvmIp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBTargetHvmIp.FormattingEnabled = true;
            this.cBTargetHvmIp.Location = new System.Drawing.Point(104, 55);
            this.cBTargetHvmIp.Name = "cBTargetHvmIp";
            this.cBTargetHvmIp.Size = new System.Drawing.Size(121, 20);
            this.cBTargetHvmIp.TabIndex = 6;
            this.cBTargetHvmIp.SelectedIndexChanged += new System.EventHandler(this.cBTargetHvmIp_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "Count:";
            // 
            // tBCount
            // 
            this.tBCount.Location = new System.Drawing.Point(49, 81);
            this.tBCount.Name = "tBCount";
            this.tBCount.Size = new System.Drawing.Size(30, 19);
            this.tBCount.TabIndex = 8;
            this.tBCount.Text = "1";
            this.tBCount.TextChanged += new System.EventHandler(this.text_TextChanged);
            this.tBCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(96, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "Interval:";
            // 
            // tBInterval
            // 
            this.tBInterval.Location = new System.Drawing.Point(147, 81);
            this.tBInterval.Name = "tBInterval";
            this.tBInterval.Size = new System.Drawing.Size(30, 19);
            this.tBInterval.TabIndex = 10;
            this.tBInterval.Text = "10";
            this.tBInterval.TextChanged += new System.EventHandler(this.text_TextChanged);
            this.tBInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "Folder Path:";
            // 
            // tBPath
            // 
            this.tBPath.Location = new System.Drawing.Point(78, 106);
            this.tBPath.Name = "tBPath";
            this.tBPath.ReadOnly = true;
            this.tBPath.Size = new System.Drawing.Size(365, 19);
            this.tBPath.TabIndex = 13;
            // 
            // btSelect
            // 
            this.btSelect.Location = new System.Drawing.Point(449, 104);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(75, 23);
            this.btSelect.TabIndex = 14;
            this.btSelect.Text = "Select";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "Limit Data Size:";
            // 
            // tBLimitSize
            // 
            this.tBLimitSize.Location = new System.Drawing.Point(95, 156);
            this.tBLimitSize.Name = "tBLimitSize";
            this.tBLimitSize.Size = new System.Drawing.Size(30, 19);
            this.tBLimitSize.TabIndex = 22;
            this.tBLimitSize.Text = "1";
            this.tBLimitSize.TextChanged += new System.EventHandler(this.text_TextChanged);
            this.tBLimitSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(131, 159);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 12);
            this.label7.TabIndex = 23;
            this.label7.Text = "GB";
            // 
            // rBStart
            // 
            this.rBStart.Appearance = System.Windows.Forms.Appearance.Button;
            this.rBStart.Location = new System.Drawing.Point(3, 191);
            this.rBStart.Name = "rBStart";
            this.rBStart.Size = new System.Drawing.Size(75, 23);
            this.rBStart.TabIndex = 1;
            this.rBStart.Text = "Start";
            this.rBStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rBStart.UseVisualStyleBackColor = true;
            this.rBStart.CheckedChanged += new System.EventHandler(this.rBStart_CheckedChanged);
            // 
            // rBStop
            // 
            this.rBStop.Appearance = System.Windows.Forms.Appearance.Button;
            this.rBStop.Checked = true;
            this.rBStop.Location = new System.Drawing.Point(84, 191);
            this.rBStop.Name = "rBStop";
            this.rBStop.Size = new System.Drawing.Size(75, 23);
            this.rBStop.TabIndex = 2;
            this.rBStop.TabStop = true;
            this.rBStop.Text = "Stop";
            this.rBStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rBStop.UseVisualStyleBackColor = true;
            this.rBStop.CheckedChanged += new System.EventHandler(this.rBStop_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 134);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(107, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "Selected Drive Size:";
            // 
            // tBDriveSize
            // 
            this.tBDriveSize.Location = new System.Drawing.Point(119, 131);
            this.tBDriveSize.Name = "tBDriveSize";
            this.tBDriveSize.ReadOnly = true;
            this.tBDriveSize.Size = new System.Drawing.Size(74, 19);
            this.tBDriveSize.TabIndex = 16;
            // 
            // cBHvmDump
            // 
            this.cBHvmDump.AutoSize = true;
            this.cBHvmDump.Enabled = false;
            this.cBHvmDump.Location = new System.Drawing.Point(46, 36);
            this.cBHvmDump.Name = "cBHvmDump";
            this.cBHvmDump.Size = new System.Drawing.Size(100, 16);
            this.cBHvmDump.TabIndex = 4;
            this.cBHvmDump.Text = "Get HVMDump";
            this.cBHvmDump.UseVisualStyleBackColor = true;
            this.cBHvmDump.CheckedChanged += new System.EventHandler(this.ModeCheckBox_CheckedChanged);
            // 
            // gBSetting
            // 
            this.gBSetting.Controls.Add(this.rbFileTypeDiff);
            this.gBSetting.Controls.Add(this.rbFileTypeOne);
            this.gBSetting.Controls.Add(this.label14);
            this.gBSetting.Controls.Add(this.label12);
            this.gBSetting.Controls.Add(this.tBTotalDataSize);
            this.gBSetting.Controls.Add(this.label13);
            this.gBSetting.Controls.Add(this.label10);
            this.gBSetting.Controls.Add(this.label9);
            this.gBSetting.Controls.Add(this.tBDriveFreeSize);
            this.gBSetting.Controls.Add(this.label8);
            this.gBSetting.Controls.Add(this.label1);
            this.gBSetting.Controls.Add(this.cBHvmDump);
            this.gBSetting.Controls.Add(this.tBDriveSize);
            this.gBSetting.Controls.Add(this.cBHvmPerfMon);
            this.gBSetting.Controls.Add(this.label11);
            this.gBSetting.Controls.Add(this.label2);
            this.gBSetting.Controls.Add(this.cBTargetHvmIp);
            this.gBSetting.Controls.Add(this.label3);
            this.gBSetting.Controls.Add(this.label7);
            this.gBSetting.Controls.Add(this.tBCount);
            this.gBSetting.Controls.Add(this.tBLimitSize);
            this.gBSetting.Controls.Add(this.label4);
            this.gBSetting.Controls.Add(this.label6);
            this.gBSetting.Controls.Add(this.tBInterval);
            this.gBSetting.Controls.Add(this.btSelect);
            this.gBSetting.Controls.Add(this.label5);
            this.gBSetting.Controls.Add(this.tBPath);
            this.gBSetting.Location = new System.Drawing.Point(3, 3);
            this.gBSetting.Name = "gBSetting";
            this.gBSetting.Size = new System.Drawing.Size(530, 182);
            this.gBSetting.TabIndex = 0;
            this.gBSetting.TabStop = false;
            this.gBSetting.Text = "Setting";
            // 
            // rbFileTypeDiff
            // 
            this.rbFileTypeDiff.AutoCheck = false;
            this.rbFileTypeDiff.AutoSize = true;
            this.rbFileTypeDiff.Checked = true;
            this.rbFileTypeDiff.Location = new System.Drawing.Point(165, 13);
            this.rbFileTypeDiff.Name = "rbFileTypeDiff";
            this.rbFileTypeDiff.Size = new System.Drawing.Size(162, 16);
            this.rbFileTypeDiff.TabIndex = 2;
            this.rbFileTypeDiff.Text = "Different file at each date. ";
            this.rbFileTypeDiff.UseVisualStyleBackColor = true;
            this.rbFileTypeDiff.Click += new System.EventHandler(this.rbFileTypeDiff_Click);
            // 
            // rbFileTypeOne
            // 
            this.rbFileTypeOne.AutoCheck = false;
            this.rbFileTypeOne.AutoSize = true;
            this.rbFileTypeOne.Location = new System.Drawing.Point(333, 13);
            this.rbFileTypeOne.Name = "rbFileTypeOne";
            this.rbFileTypeOne.Size = new System.Drawing.Size(126, 16);
            this.rbFileTypeOne.TabIndex = 3;
            this.rbFileTypeOne.Text = "All data to One File.";
            this.rbFileTypeOne.UseVisualStyleBackColor = true;
            this.rbFileTypeOne.Click += new System.EventHandler(this.rbFileTypeOne_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(183, 84);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(25, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "sec.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(330, 159);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(22, 12);
            this.label12.TabIndex = 26;
            this.label12.Text = "MB";
            this.label12.Visible = false;
            // 
            // tBTotalDataSize
            // 
            this.tBTotalDataSize.Location = new System.Drawing.Point(250, 156);
            this.tBTotalDataSize.Name = "tBTotalDataSize";
            this.tBTotalDataSize.ReadOnly = true;
            this.tBTotalDataSize.Size = new System.Drawing.Size(74, 19);
            this.tBTotalDataSize.TabIndex = 25;
            this.tBTotalDataSize.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(158, 159);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(86, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "Total Data Size:";
            this.label13.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(449, 134);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "GB";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(199, 134);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(21, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "GB";
            // 
            // tBDriveFreeSize
            // 
            this.tBDriveFreeSize.Location = new System.Drawing.Point(369, 131);
            this.tBDriveFreeSize.Name = "tBDriveFreeSize";
            this.tBDriveFreeSize.ReadOnly = true;
            this.tBDriveFreeSize.Size = new System.Drawing.Size(74, 19);
            this.tBDriveFreeSize.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(229, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "Selected Drive Free Size:";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(234, 220);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(299, 149);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.richTextBox2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gBSetting);
            this.splitContainer1.Panel2.Controls.Add(this.richTextBox1);
            this.splitContainer1.Panel2.Controls.Add(this.rBStart);
            this.splitContainer1.Panel2.Controls.Add(this.dgvGroupView1);
            this.splitContainer1.Panel2.Controls.Add(this.rBStop);
            this.splitContainer1.Size = new System.Drawing.Size(538, 459);
            this.splitContainer1.SplitterDistance = 79;
            this.splitContainer1.TabIndex = 32;
            // 
            // richTextBox2
            // 
            this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextBox2.Location = new System.Drawing.Point(0, 0);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(538, 79);
            this.richTextBox2.TabIndex = 0;
            this.richTextBox2.Text = "Do not execute this function without direction of your representative. ";
            // 
            // dgvGroupView1
            // 
            this.dgvGroupView1.AllowUserToAddRows = false;
            this.dgvGroupView1.AllowUserToDeleteRows = false;
            this.dgvGroupView1.AllowUserToResizeRows = false;
            this.dgvGroupView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvGroupView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvGroupView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroupView1.ColumnHeadersVisible = false;
            this.dgvGroupView1.ExpandItems = false;
            this.dgvGroupView1.GroupColor1 = System.Drawing.Color.Empty;
            this.dgvGroupView1.GroupColor2 = System.Drawing.Color.YellowGreen;
            this.dgvGroupView1.GroupForeColor = System.Drawing.Color.Empty;
            this.dgvGroupView1.Location = new System.Drawing.Point(3, 220);
            this.dgvGroupView1.MultiSelect = false;
            this.dgvGroupView1.Name = "dgvGroupView1";
            this.dgvGroupView1.ReadOnly = true;
            this.dgvGroupView1.RowHeadersVisible = false;
            this.dgvGroupView1.RowTemplate.Height = 21;
            this.dgvGroupView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroupView1.Size = new System.Drawing.Size(225, 149);
            this.dgvGroupView1.TabIndex = 3;
            // 
            // FormGetHvmData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 459);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetHvmData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trouble";
            this.Load += new System.EventHandler(this.FormGetHvmData_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGetHvmData_FormClosing);
            this.gBSetting.ResumeLayout(false);
            this.gBSetting.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Public so the caller can supply it after using the parameterless constructor.
        /// </summary>
        public VirtViewerFunction VViewFnc;
        /// <summary>
        /// Row positions returned by AddItemRow in Load. SetCell and the timer handlers address
        /// status values as column 1 of these rows.
        /// </summary>
        private int StartTimeRowIdx;
        private int StatusRowIdx;
        private int TimeRowIdx;
        private int CountRowIdx;
        private int FileSizeRowIdx;
        private int MaxTimeRowIdx;
        private int NowTimeRowIdx;

        private const int MaxDataSize = 14 * 1024;
        /// <summary>
        /// Elapsed seconds for the Time row. It is reset to 0 on Start and advanced by timer1.
        /// </summary>
        private int ExeTime;
        /// <summary>
        /// TargetHvmIp and FilePath are set on the UI thread when Start is confirmed, so the worker
        /// never reads the combo box or path box for them. FilePath already includes the new
        /// Trouble_ subfolder by the time Run reads it.
        /// </summary>
        private string TargetHvmIp;
        private string FilePath;

        /// <summary>
        /// Written by both the UI thread and the worker; volatile so each sees the other's writes.
        /// true means idle.
        /// </summary>
        public volatile bool _DoStop = true;
        /// <summary>
        /// Set only by FormClosing. Run checks it so no result dialog appears while the window is
        /// closing.
        /// </summary>
        private bool _DoClose = false;

        /// <summary>
        /// Fills the host list and per-IP lookups for the dump facility and HVM ID. If an IP
        /// appears twice, the first entry's values are kept.
        /// </summary>
        private void FormGetHvmData_Load(object sender, System.EventArgs e)
        {
            List<CHvmData> Hvmlist;
            // Every host in the returned list becomes an item in the IP combo box, in list order.
            VViewFnc.GetHvmList(out Hvmlist, "");
            CHvmData Hvm;
            bool rtn;
            foreach (CHvmData hvm in Hvmlist)
            {
                cBTargetHvmIp.Items.Add(hvm.HvmIP);
                // Queries each host's facility data separately. Hvm is overwritten on every pass,
                // so only the current host's answer is used.
                VViewFnc.GetHvmDataFacility("", hvm.ID, out Hvm);
                rtn = Hvm.isFacEnable(FacilityName.GetHvmDumpData);
                VirtLog.Trace(LogType.AdpHvm, LogLevel.Info, "HvmIp: " + hvm.HvmIP + "rtn: " + rtn);
                if (!dicFacility.ContainsKey(hvm.HvmIP))
                {
                    dicFacility.Add(hvm.HvmIP, rtn);
                }
                if (!dicHvmId.ContainsKey(hvm.HvmIP))
                {
                    dicHvmId.Add(hvm.HvmIP, hvm.HvmID);
                }
                Hvm = null;
            }
            if (cBTargetHvmIp.Items.Count != 0)
            {
                // Also raises SelectedIndexChanged, which runs CheckParametor before the status
                // rows exist; CheckParametor does not use those rows.
                cBTargetHvmIp.SelectedIndex = 0;

                // Applies the same rule as cBTargetHvmIp_SelectedIndexChanged, which the
                // assignment above has already run for item 0.
                if (dicFacility[cBTargetHvmIp.SelectedItem.ToString()])
                {
                    cBHvmDump.Enabled = true;
                }
                else
                {
                    cBHvmDump.Enabled = false;
                }
            }
            // The status rows are built in this order, and each AddItemRow result is kept as the
            // index of that row for later updates.
            dgvGroupView1.InitColumn();
            dgvGroupView1.AddGroupRow("Status");
            StartTimeRowIdx = dgvGroupView1.AddItemRow("Start Time", "-");
            StatusRowIdx = dgvGroupView1.AddItemRow("Status", "Stop");
            TimeRowIdx = dgvGroupView1.AddItemRow("Time", "0");
            CountRowIdx = dgvGroupView1.AddItemRow("Count", "0");
            FileSizeRowIdx = dgvGroupView1.AddItemRow("Data Size", "0");
            MaxTimeRowIdx = dgvGroupView1.AddItemRow("Max Time", "-");
            NowTimeRowIdx = dgvGroupView1.AddItemRow("Now Time", "-");
            // Runs again now that the default texts are in place. With no hosts, SelectedItem is
            // null, so Start and Stop stay disabled.
            CheckParametor();
            // The per-cycle duration row is still updated by Run but stays hidden.
            dgvGroupView1.Rows[NowTimeRowIdx].Visible = false;
        }

        private void btSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The chosen folder becomes the parent of each run's Trouble_ subfolder. It is
                // also saved so the next Select opens there.
                FolderBrowserDialog fbDialog = new FolderBrowserDialog();

                fbDialog.Description = "Select Output Log Folder";

                // 前回指定フォルダパスの取得
                HelpRecordContents helpContents;
                // If the saved folder cannot be read, or no longer exists, the dialog starts at
                // the desktop.
                VirtResult rtn = VirtSaveOperation.ReadValue(out helpContents);
                if (rtn != VirtResult.SUCCESS)
                {
                    VirtErrInfo err = new VirtErrInfo((uint)0x10002001, eErrLevel.warn);
                    FormMessage.ShowDialog(this, "Failed to load folder path specified last time.", err);
                    fbDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                else
                {
                    if (System.IO.Directory.Exists(helpContents.TroublePath))
                    {
                        fbDialog.SelectedPath = helpContents.TroublePath;
                    }
                    else
                    {
                        fbDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }
                }

                //「新しいフォルダ」ボタンを表示する
                fbDialog.ShowNewFolderButton = true;
                DialogResult res = fbDialog.ShowDialog(this);

                // Cancelling leaves the current path, drive sizes and button state as they were.
                if (res != DialogResult.OK)
                {
                    return;
                }

                tBPath.Text = fbDialog.SelectedPath;

                // 指定したフォルダを記録
                helpContents.TroublePath = fbDialog.SelectedPath;
                // WriteValue stores the folder in the saved settings, and WriteToFile then
                // persists them. Each failure shows its own warning, but the new path is still
                // used and the drive sizes are still shown.
                rtn = VirtSaveOperation.WriteValue(helpContents);
                if (rtn != VirtResult.SUCCESS)
                {
                    VirtErrInfo err = new VirtErrInfo((uint)0x10002002, eErrLevel.warn);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", err);
                }
                rtn = VirtSaveOperation.WriteToFile();
                if (rtn != VirtResult.SUCCESS)
                {
                    VirtErrInfo err = new VirtErrInfo((uint)0x10002004, eErrLevel.warn);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", err);
                }
                fbDialog.Dispose();

                // The first character of the path is taken as the drive letter. For a path that
                // does not start with one, DriveInfo throws and the catch below logs it.
                string drv = tBPath.Text.Substring(0, 1);
                DriveInfo drive = new DriveInfo(drv);
                double ts = drive.TotalSize;
                double tfs = drive.TotalFreeSpace;
                // Bytes to GB with two decimals. For example, 536870912000 bytes is shown as
                // "500.00".
                tBDriveSize.Text = (ts / 1024 / 1024 / 1024).ToString("0.00");
                tBDriveFreeSize.Text = (tfs / 1024 / 1024 / 1024).ToString("0.00");
                // Start can become enabled here, since the path box is no longer empty.
                CheckParametor();
            }
            catch (Exception eL)
            {
                VirtLog.ExceptionTrace(eL, "");
            }

        }

        /// <summary>
        /// Worker-thread body. Control values are read through Invoke, and results go out through
        /// SetText and SetCell, which both block until the UI thread applies them. When the loop
        /// ends, a result dialog is chosen from the last FncRslt. The finally block totals the
        /// folder again so the Data Size row shows the final figure even after an exception.
        /// </summary>
        private void Run()
        {
            string ResultXml;
            string ErrMsg;
            try
            {
                // _DoStop is cleared here on the worker thread. It stays false until Stop, the
                // count or size limit, an error, or FormClosing sets it.
                _DoStop = false;
                ResultXml = "";
                ErrMsg = "";
                #region 							//保存先ディレクトリの確認
                // Creates the per-run Trouble_ subfolder. DirectoryInfo.Create also creates any
                // missing parent folders.
                System.IO.DirectoryInfo DirInfo = new System.IO.DirectoryInfo(this.FilePath);
                if (!DirInfo.Exists)
                {
                    DirInfo.Create();
                }
                #endregion

                #region 							//送信アダプタオブジェクト準備

                // The shell timeout and source IP come from the VirtLib settings. The same source
                // IP is passed to every adapter call in the loop.
                int ShTimeOut = VirtLib.GetHvmShTO();
                string SrcIp = VirtLib.GetHvmShSrcIp();
                HVMAdapter cAdp = new HVMAdapter(ShTimeOut, SrcIp);
                // Clears any earlier stop request. The same object reaches GetHvmResult's adapter,
                // so Stop also cuts that wait short.
                StopReq.DoStop = false;
                cAdp.StopReq = this.StopReq;
                // Loads the secure settings that belong to the selected target IP.
                cAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(TargetHvmIp));
                #endregion

                int ReTryMax = 3;

                // These Parse calls rely on CheckParametor having enabled Start only when the
                // fields are non-empty. The KeyPress filter keeps typed input to digits.
                int ExeInterval = System.Int32.Parse((string)this.Invoke(new Func<string>(() => tBInterval.Text)));
                // Interval is read as whole seconds. For example, the default "10" gives a 10 s
                // cycle period.
                TimeSpan Interval = new TimeSpan(0, 0, ExeInterval);
                int CountMax = System.Int32.Parse((string)this.Invoke(new Func<string>(() => tBCount.Text)));

                double LimitSize = System.Int32.Parse((string)this.Invoke(new Func<string>(() => tBLimitSize.Text)));
                // Converts GB to bytes in double, so large limits cannot overflow int. 1 becomes
                // 1073741824.
                LimitSize = LimitSize * 1024 * 1024 * 1024;

                // Counts completed cycles. It is compared with CountMax and shown in the Count
                // row.
                int i = 0;
                int AcceptNo;
                // The mode and file-type choices are read once here. gBSetting is disabled during
                // a run, so they cannot change until it ends.
                bool DumpFlg = (bool)this.Invoke(new Func<bool>(() => cBHvmDump.Checked));
                bool PerfMonFlg = (bool)this.Invoke(new Func<bool>(() => cBHvmPerfMon.Checked));
                bool FileTypeOneFlg = (bool)this.Invoke(new Func<bool>(() => rbFileTypeOne.Checked));
                // Run uses this path only to delete the file in one PerfMon retry branch.
                string BinPath = this.FilePath + "\\" + "Monitor_" + TargetHvmIp + ".bin";
                // The key is present, because the combo items and dicHvmId are both filled from
                // the same host list in Load.
                string HvmId = dicHvmId[TargetHvmIp];
                // Starts at 1 and goes up by one each cycle. It becomes the numeric suffix of both
                // the PerfMon and dump file names.
                int PerfMonFileNum = 1;
                // The longest cycle so far, in seconds, shown in the Max Time row.
                double MaxTime = 0;
                VirtViewerFunction VViewFnc1 = new VirtViewerFunction();
                CHvmData HvmData = null;
                VViewFnc1.GetHvmDataAll("", TargetHvmIp, out HvmData);
                // Holds the most recent adapter result across cycles, and the size limit can
                // overwrite it. Whatever it holds when the loop ends picks the final dialog. A
                // retryable PerfMon failure in the last cycle therefore leads to the failure
                // dialog even if the run ended on its count.
                VirtResult FncRslt = VirtResult.SUCCESS;
                // Each cycle runs these steps in order: request a dump and wait for it, fetch
                // PerfMon with retries, fetch the dump data, total the folder size, then sleep
                // until the next interval.
                while (!_DoStop)
                {
                    if (_DoStop)
                    {
                        break;
                    }
                    // A new stopwatch per cycle times the whole cycle, from the dump request to
                    // the size tally, but not the sleep.
                    Stopwatch SW = new Stopwatch();
                    SW.Start();

                    // One timestamp per cycle. It is used for the file names, the retry deadline
                    // and the sleep target, so all three agree.
                    DateTime NowTime = DateTime.Now;
                    // Deadline for PerfMon retries. The retryable errors below are retried only
                    // until the next cycle is due, so a failing fetch does not push back the
                    // schedule.
                    DateTime NextTime = NowTime + Interval;
                    int ReTryCnt = 0;

                    #region                             //GetPerfMonファイル名生成
                    string PerfMonPath = "";
                    if (!FileTypeOneFlg)
                    {
                        // yyyyMMddHHmmssfff gives a 17-digit timestamp down to the millisecond.
                        // PerfMonFileNum is appended as well, so names stay distinct even if two
                        // cycles share a timestamp.
                        PerfMonPath = FilePath + "\\" + HvmId + "_" + TargetHvmIp + "_" + NowTime.ToString("yyyyMMddHHmmssfff") + "_GetPerfMon" + PerfMonFileNum + ".txt";
                    }
                    else
                    {
                        // In one-file mode the name has no timestamp or counter, so every cycle
                        // appends to the same file.
                        PerfMonPath = FilePath + "\\" + HvmId + "_" + TargetHvmIp + "_GetPerfMon.txt";


                    }
                    // Uses the same timestamp and counter as this cycle's PerfMon file, so each
                    // dump pairs with its PerfMon output.
                    string HvmDmpPath = FilePath + "\\" + HvmId + "_" + TargetHvmIp + "_" + NowTime.ToString("yyyyMMddHHmmssfff") + "_HvmDump" + PerfMonFileNum + ".bin";

                    // Incremented whether or not this cycle writes any file, so the numbers in
                    // file names can have gaps.
                    PerfMonFileNum++;
                    #endregion

                    #region                             //HVMDump実行

                    // The checkbox can still be checked after switching to a host without the
                    // facility, because it is only disabled, not cleared. This check stops dump
                    // requests to such hosts.
                    if (dicFacility[TargetHvmIp])
                    {
                        if (DumpFlg)
                        {
                            // Starts the dump on the host. AcceptNo identifies the request for the
                            // polling that follows. A failure here ends the run with an Error
                            // status.
                            FncRslt = cAdp.OprHvmDumpToSystem(TargetHvmIp, SrcIp, out ResultXml, out ErrMsg, out AcceptNo);
                            if (FncRslt != VirtResult.SUCCESS)
                            {
                                _DoStop = true;
                                SetText(ErrMsg);
                                SetCell(StatusRowIdx, "Error", Color.Pink);

                                SW.Stop();
                                break;
                            }
                            // Waits up to 1200 polls of 1000 ms. A Stop during this wait returns
                            // USER_CANCEL, so that path also sets the status to Error and shows
                            // the message.
                            FncRslt = GetHvmResult(TargetHvmIp, AcceptNo, 1000, 1200, out ErrMsg, StopReq);
                            if (FncRslt != VirtResult.SUCCESS)
                            {
                                _DoStop = true;
                                SetText(ErrMsg);
                                SetCell(StatusRowIdx, "Error", Color.Pink);

                                SW.Stop();
                                break;
                            }
                        }
                    }

                    // Catches a Stop pressed during the dump phase, so PerfMon is not fetched
                    // afterwards.
                    if (_DoStop)
                    {
                        SW.Stop();
                        break;
                    }

                    #endregion						//HVMDump実行

                    #region							//PerfMon実行

                    if (PerfMonFlg)
                    {
                        // A success, a fatal error, the passed deadline or running out of attempts
                        // breaks out. The two retryable groups loop back at once with no pause.
                        while (true)
                        {
                            // ReTryMax is 3 and the count is checked before it is incremented, so
                            // there are at most 4 attempts, counted 1 to 4. After that the cycle
                            // continues without writing a PerfMon file, and it still counts toward
                            // CountMax.
                            if (ReTryCnt > ReTryMax)
                            {
                                VirtLog.Trace(LogType.AdpHvm, LogLevel.Error, VirtLog._FncLine() + "HvmIp:" + TargetHvmIp + " ReTyrCnt:" + ReTryCnt + " Msg : " + ErrMsg);
                                break;
                            }

                            ReTryCnt++;
                            // The same per-IP binary path is passed on every attempt and every
                            // cycle.
                            string path = FilePath + "\\" + "GetHvmPerfMon_" + TargetHvmIp + "_.bin";
                            // Success is judged from ErrMsg, not from FncRslt, so the message must
                            // be empty for this fetch to count as good.
                            FncRslt = cAdp.GetHvmPerfMon(TargetHvmIp, SrcIp, path, out ResultXml, out ErrMsg);
                            if (!string.IsNullOrEmpty(ErrMsg))
                            {
                                // Both hex spellings are listed because string.Contains is
                                // case-sensitive. This group retries without touching any file.
                                if (ErrMsg.Contains("0x101f0001") || ErrMsg.Contains("0x101f0002") || ErrMsg.Contains("0x101F0001") || ErrMsg.Contains("0x101F0002"))
                                {
                                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "HvmIp:" + TargetHvmIp + " ReTyrCnt:" + ReTryCnt + "nextTime:" + NextTime + " Msg : " + ErrMsg);

                                    // Once the next cycle is due, the message is shown and this
                                    // cycle gives up on PerfMon. Otherwise the fetch is retried
                                    // immediately, limited by the attempt count.
                                    if (NextTime <= DateTime.Now)
                                    {
                                        SetText(ErrMsg);
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else if (ErrMsg.Contains("0x101F001") || ErrMsg.Contains("0x101f001") || ErrMsg.Contains("0x101F002") || ErrMsg.Contains("0x101f002"))
                                {
                                    // A second group of code texts. Unlike the first group, it
                                    // deletes the Monitor_ file at BinPath before retrying, under
                                    // the same deadline rule.
                                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "HvmIp:" + TargetHvmIp + " ReTyrCnt:" + ReTryCnt + "nextTime:" + NextTime + " Msg : " + ErrMsg);

                                    if (System.IO.File.Exists(BinPath))
                                    {
                                        System.IO.File.Delete(BinPath);
                                    }

                                    if (NextTime <= DateTime.Now)
                                    {
                                        SetText(ErrMsg);
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Any other non-empty message is fatal. The run stops with an
                                    // Error status and skips the dump download.
                                    _DoStop = true;
                                    SetText(ErrMsg);
                                    SetCell(StatusRowIdx, "Error", Color.Pink);
                                    break;
                                }
                            }
                            // Reached only when ErrMsg is empty. Success is judged by the message,
                            // not by FncRslt.
                            SetText(ResultXml);
                            // FileMode.Append lets one-file mode keep adding to a single file
                            // across cycles. In per-date mode the name is unique, so Append simply
                            // creates the file. The text is written as Shift-JIS, and
                            // FileShare.ReadWrite lets the file be opened elsewhere while it is
                            // being written.
                            System.IO.StreamWriter sw = new System.IO.StreamWriter(new System.IO.FileStream(PerfMonPath, System.IO.FileMode.Append,
                            System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite), System.Text.Encoding.GetEncoding("sjis"));
                            // ResultXml is written as it is returned, with no separator added, so
                            // in one-file mode the cycles follow each other directly.
                            sw.Write(ResultXml);
                            sw.Flush();
                            sw.Close();
                            // One successful write ends the retry loop for this cycle.
                            break;
                        }
                    }


                    // Ends the run after a fatal PerfMon error or a Stop, before the dump
                    // download.
                    if (_DoStop)
                    {
                        SW.Stop();
                        break;
                    }

                    #endregion

                    #region							//HVMDump結果取得
                    if (dicFacility[TargetHvmIp])
                    {
                        if (DumpFlg)
                        {
                            // cAdp is reused across cycles, so from the second cycle on every call
                            // on this adapter also runs with this timeout instead of GetHvmShTO().
                            cAdp.ShTimeOut = 300;
                            // Downloads the dump requested earlier in this cycle to HvmDmpPath.
                            FncRslt = cAdp.GetHvmDumpDataNotLoop(TargetHvmIp, SrcIp, HvmDmpPath, out ResultXml, out ErrMsg);
                            // Unlike the earlier failures, this one does not break immediately.
                            // Size and count are still updated, the sleep is skipped, and the loop
                            // ends. FncRslt keeps the failure code for the final dialog.
                            if (FncRslt != VirtResult.SUCCESS)
                            {
                                _DoStop = true;
                                SetText(ErrMsg);
                                VirtLog.SrvTrace(LogLevel.Warning, FncRslt.ToString());
                            }
                            else
                            {
                                SetText(ResultXml);
                            }
                        }
                    }
                    // Counts only files directly inside the run folder; subfolders are not
                    // included.
                    Double size = 0;
                    // The total includes every file in the run folder, so PerfMon, dump and
                    // Monitor_ files all count toward the limit.
                    DirectoryInfo FolderSize = new DirectoryInfo(FilePath);
                    foreach (System.IO.FileInfo File in FolderSize.GetFiles())
                    {
                        size += File.Length;
                    }


                    SW.Stop();
                    // Elapsed ticks divided by ticks per second gives seconds for this cycle.
                    double Span = (double)SW.ElapsedTicks / (double)Stopwatch.Frequency;
                    // Only a new maximum is logged, so the log shows each time the worst cycle
                    // duration grows.
                    if (MaxTime < Span)
                    {
                        MaxTime = Span;
                        VirtLog.Trace(LogType.AdpHvm, LogLevel.Info, "MaxTime= " + MaxTime);
                    }
                    // MaxTime is shown with two decimals, and the current cycle with four in the
                    // hidden Now Time row.
                    SetCell(MaxTimeRowIdx, MaxTime.ToString("0.00"), Color.Empty);
                    SetCell(NowTimeRowIdx, Span.ToString("0.0000"), Color.Empty);
                    // Bytes to GB with four decimals. For example, 536870912 bytes is shown as
                    // "0.5000".
                    SetCell(FileSizeRowIdx, ((double)size / 1024 / 1024 / 1024).ToString("0.0000"), Color.Empty);
                    // The cycle is counted even when its PerfMon attempts all failed or its dump
                    // download failed.
                    i++;
                    SetCell(CountRowIdx, i, Color.Empty);
                    // The count is checked after incrementing, so a Count of 0 still runs one
                    // cycle.
                    if (i >= CountMax)
                    {
                        _DoStop = true;
                    }
                    // Reaching the limit is reported through OUTOF_RESOURCE. For example, a limit of 1
                    // GB stops the run once the folder holds at least 1073741824 bytes.
                    if (size >= LimitSize)
                    {
                        _DoStop = true;
                        SetText("Limit Size Over");
                        // This overwrites any earlier failure code from the same cycle, so the
                        // limit dialog wins.
                        FncRslt = VirtResult.OUTOF_RESOURCE;
                    }

                    #endregion						//HVMDump結果取得

                    #region							//指定周期スリープ

                    // Sleeps in 100 ms slices while more than 1 s remains, so a Stop is noticed
                    // within about 100 ms. Any remainder under 1 s is slept in one go. The wait
                    // counts from the cycle's start: with a 10 s interval and a 3.2 s cycle, it
                    // sleeps about 6.8 s. A cycle longer than the interval starts the next one at
                    // once.
                    while (!_DoStop)
                    {
                        // Measured against the cycle's start time, not the end of the work, so the
                        // wait shrinks as the cycle runs longer.
                        TimeSpan SleepTime = NowTime + Interval - DateTime.Now;
                        if (SleepTime.TotalMilliseconds > 1000)
                        {
                            System.Threading.Thread.Sleep(100);
                            continue;
                        }
                        else if (SleepTime.TotalMilliseconds > 0)
                        {
                            // The cast drops the fraction. For example, 850.7 ms sleeps 850 ms,
                            // and the loop then sees about 0.7 ms left, sleeps 0 and checks again
                            // until nothing remains.
                            System.Threading.Thread.Sleep((int)SleepTime.TotalMilliseconds);
                            continue;
                        }
                        break;
                    }
                    #endregion
                    continue;
                }
                // The result code is mapped to a fixed message code. Only SUCCESS also writes an
                // operation log entry.
                VirtErrInfo Err = VirtErrInfo.Success;
                if (FncRslt == VirtResult.SUCCESS)
                {
                    Err = new VirtErrInfo((uint)0x10000034, eErrLevel.info);
                    VirtLog.OpeTrace(LogLevel.Info, GetLogsTitle + " Success.");
                }
                else if (FncRslt == VirtResult.OUTOF_RESOURCE)
                {
                    // Passes the last adapter message as extra detail, with each ideographic full
                    // stop replaced by a full-width period.
                    Err = new VirtErrInfo((uint)0x10000035, eErrLevel.info, ErrMsg.Replace("。", "．"));
                }
                else if (FncRslt == VirtResult.TIMEOUT)
                {
                    // GetHvmResult returns TIMEOUT when any exception occurs while polling.
                    Err = new VirtErrInfo((uint)0x1000003F, eErrLevel.info);
                }
                else if (FncRslt == VirtResult.OUT_OF_MEMORY)
                {
                    Err = new VirtErrInfo((uint)0x10000037, eErrLevel.info);
                }
                else
                {
                    // Covers every other result, including PROCESS_TIMEOUT and plain adapter
                    // failures.
                    Err = new VirtErrInfo((uint)0x10000036, eErrLevel.info);
                }
                // No dialog appears when the user pressed Stop or is closing the form. The owner
                // is null because this runs on the worker thread.
                if (!StopReq.DoStop && !_DoClose)
                {
                    FormMessage.ShowDialog(null, GetLogsTitle, Err);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception eL)
            {
                // Any other exception is logged, shown in the message box and marked as Error.
                // Setting _DoStop lets timer2 restore the controls.
                VirtLog.ExceptionTrace(eL, "");
                _DoStop = true;
                SetText(eL.Message);
                SetCell(StatusRowIdx, "Error", Color.Pink);
            }
            finally
            {
                #region                                     //ファイルサイズ確認

                // Recounted here so the final size is shown even when the loop ended through an
                // exception.
                double TotalFileSize = 0;
                DirectoryInfo DirInfo1 = new DirectoryInfo(FilePath);
                foreach (System.IO.FileInfo File in DirInfo1.GetFiles())
                {
                    TotalFileSize += File.Length;
                }
                SetCell(FileSizeRowIdx, ((double)TotalFileSize / 1024 / 1024 / 1024).ToString("0.0000"), Color.Empty);

                #endregion
            }
        }
        /// <summary>
        /// CheckedChanged fires both when Start becomes checked and when it is cleared. Only the
        /// check goes on to the confirmation and start.
        /// </summary>
        private void rBStart_CheckedChanged(object sender, EventArgs e)
        {
            if (!rBStart.Checked)
            {
                return;
            }
            string msg = "Are you sure ?";
            string title = "Confirm";
            // Declining reverts to Stop without changing any state.
            DialogResult MsgRtn = MessageBox.Show(msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (MsgRtn != DialogResult.OK)
            {
                // Reverting the choice fires this handler again with Checked false, and that call
                // returns at the top.
                rBStart.Checked = false;
                rBStop.Checked = true;
                return;
            }
            // Locks the settings for the whole run. timer2 unlocks them once the worker has been
            // joined.
            gBSetting.Enabled = false;
            dgvGroupView1.Rows[StartTimeRowIdx].Cells[1].Value = DateTime.Now;
            dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value = "Run";
            // Light green (128, 255, 128) marks the Status cell as running. timer2 resets it to
            // white unless Run marked an error.
            dgvGroupView1.Rows[StatusRowIdx].Cells[1].Style.BackColor = Color.FromArgb((int)(((byte)(128)))
                                                                                     , (int)(((byte)(255)))
                                                                                     , (int)(((byte)(128))));
            dgvGroupView1.Rows[CountRowIdx].Cells[1].Value = 0;
            dgvGroupView1.Rows[TimeRowIdx].Cells[1].Value = 0;
            richTextBox1.Text = "";
            // SelectedItem is not null here, because CheckParametor enables Start only when a host
            // is selected.
            TargetHvmIp = cBTargetHvmIp.SelectedItem.ToString();
            FilePath = tBPath.Text;
            // Each run writes into a new Trouble_yyyyMMdd_HHmmss subfolder under the chosen path.
            // Run creates the subfolder.
            string rootpath = "Trouble_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            FilePath = FilePath + "\\" + rootpath;
            // Restarts the elapsed-seconds counter shown in the Time row.
            ExeTime = 0;
            timer1.Interval = 1000;
            timer2.Interval = 100;
            // Collection runs off the UI thread. timer1 advances the elapsed-seconds display.
            // timer2 polls _DoStop every 100 ms and restores the controls once the run ends.
            t = new System.Threading.Thread(Run);
            t.Start();
            timer1.Start();
            timer2.Start();
        }
        /// <summary>
        /// Sets both flags. _DoStop is seen at Run's checks between steps and during its sleep,
        /// while StopReq.DoStop reaches waits inside the adapters and GetHvmResult's polling.
        /// </summary>
        private void rBStop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!rBStop.Checked)
            {
                return;
            }
            _DoStop = true;
            if (StopReq != null)
            {
                this.StopReq.DoStop = true;
            }
        }

        /// <summary>
        /// Lets SetText marshal itself onto the UI thread with the same argument.
        /// </summary>
        private delegate void TextCheck(string str);
        //非同期にTextBoxの文字列を設定する関数
        public void SetText(string str)
        {
            // Invoke is synchronous, so a worker caller waits until the text has been applied on
            // the UI thread.
            if (this.InvokeRequired)
            {
                TextCheck t = new TextCheck(SetText);
                this.Invoke(t, new object[] { str });
            }
            else
            {
                // The whole text is replaced, so the box shows only the latest message or result.
                this.richTextBox1.Text = str;
            }
        }
        private delegate void CellCheck(int row, object value, Color backColor);
        /// <summary>
        /// Sets a status grid cell; calls from the worker are marshalled as SetText's are.
        /// Color.Empty keeps the cell's colour.
        /// </summary>
        private void SetCell(int row, object value, Color backColor)
        {
            if (this.InvokeRequired)
            {
                CellCheck c = new CellCheck(SetCell);
                this.Invoke(c, new object[] { row, value, backColor });
            }
            else
            {
                // Column 1 holds the value; column 0 holds the row label set in Load.
                dgvGroupView1.Rows[row].Cells[1].Value = value;
                if (!backColor.IsEmpty)
                {
                    dgvGroupView1.Rows[row].Cells[1].Style.BackColor = backColor;
                }
            }
        }
        /// <summary>
        /// Waits up to 60 s in 500 ms Join slices and calls DoEvents between them. The worker calls
        /// SetText and SetCell, which Invoke onto this thread; if this thread blocked without pumping
        /// messages, that Invoke could never complete. A thread still alive after 60 s is aborted,
        /// and Run swallows the ThreadAbortException.
        /// </summary>
        private void StopThread()
        {
            // There is nothing to wait for when no worker was started or it has already finished.
            if (t == null || t.ThreadState == System.Threading.ThreadState.Stopped)
            {
                return;
            }
            // DoEvents can run timer ticks or FormClosing while a stop is already in progress.
            // This flag stops those from starting a second wait on the same thread.
            if (nowStopFlg)
            {
                return;
            }
            nowStopFlg = true;
            DateTime WaitStart = DateTime.Now;
            TimeSpan WaitTime;
            do
            {
                WaitTime = DateTime.Now - WaitStart;
                // Writes each wait pass to the console: thread name, state and elapsed seconds.
                Console.WriteLine(t.Name + " : " + t.ThreadState + " : " + WaitTime.TotalSeconds);
                Application.DoEvents();
            } while (!t.Join(500) && t.ThreadState != System.Threading.ThreadState.Stopped && WaitTime.TotalSeconds < 60);
            if (t.ThreadState != System.Threading.ThreadState.Stopped)
            {
                VirtLib.ThreadSafeAbort(t);
            }
            // Clearing the reference makes the next StopThread call return at once until Start
            // creates a new worker.
            t = null;
            nowStopFlg = false;
        }

        /// <summary>
        /// Volatile so the check at the top of StopThread reads the current value.
        /// </summary>
        private volatile bool nowStopFlg = false;
        /// <summary>
        /// The worker running Run. It is created on each confirmed Start and cleared by StopThread.
        /// </summary>
        private System.Threading.Thread t;
        /// <summary>
        /// Stops itself before doing any work and restarts only while running, so ticks do not pile
        /// up while the UI thread is busy.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Stop();
            if (!_DoStop)
            {
                ExeTime++;
                // Shows the count of seconds since Start, not the time measured by the worker.
                dgvGroupView1.Rows[TimeRowIdx].Cells[1].Value = ExeTime;

                {
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once Run or the Stop button sets _DoStop. The controls stay
        /// disabled until the worker has been joined.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            timer2.Stop();
            {
                if (_DoStop)
                {
                    // The buttons and settings stay disabled while StopThread pumps messages, so
                    // Start cannot be pressed during the join.
                    rBStart.Enabled = false;
                    rBStop.Enabled = false;
                    this.gBSetting.Enabled = false;
                    // Blocks this tick, while pumping messages, until the worker ends or 60 s
                    // pass.
                    StopThread();
                    // Keeps an "Error" status that Run set, so it is not overwritten with "Stop".
                    if (dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value.ToString() != "Error")
                    {
                        dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value = "Stop";
                        dgvGroupView1.Rows[StatusRowIdx].Cells[1].Style.BackColor = Color.White;
                    }
                    // Also fires rBStop_CheckedChanged, which only sets stop flags that are
                    // already set.
                    rBStop.Checked = true;
                    // Fires rBStart_CheckedChanged with Checked false, which returns at once.
                    rBStart.Checked = false;
                    // Settings are unlocked only after the join, so a new run cannot overlap the
                    // old worker.
                    gBSetting.Enabled = true;
                    rBStart.Enabled = true;
                    rBStop.Enabled = true;
                }
                else
                {
                    // Keeps polling every 100 ms until the run ends.
                    timer2.Start();
                }
            }
        }

        /// <summary>
        /// Enables the dump checkbox only for hosts whose facility allows it. Disabling does not
        /// clear the check, so CheckParametor can still count dump mode as chosen.
        /// </summary>
        private void cBTargetHvmIp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dicFacility[cBTargetHvmIp.SelectedItem.ToString()])
            {
                cBHvmDump.Enabled = true;
            }
            else
            {
                cBHvmDump.Enabled = false;
            }
            CheckParametor();
        }

        /// <summary>
        /// Accepts only '0' to '9' (codes 48 to 57) and Backspace (8). Every other key is
        /// discarded.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace passes through even though it lies outside the digit range.
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Start and Stop stay disabled unless a host is selected, at least one mode is checked,
        /// and Count, Interval, folder and limit are all non-empty. Numeric ranges are not checked.
        /// </summary>
        private void CheckParametor()
        {
            // Both buttons are disabled first, so every early return leaves them disabled.
            rBStart.Enabled = false;
            rBStop.Enabled = false;
            if (cBTargetHvmIp.SelectedItem == null)
            { return; }
            if (String.IsNullOrEmpty(cBTargetHvmIp.SelectedItem.ToString()))
            {
                return;
            }
            if (!cBHvmPerfMon.Checked && !cBHvmDump.Checked)
            {
                return;
            }
            if (String.IsNullOrEmpty(tBCount.Text))
            {
                return;
            }
            if (String.IsNullOrEmpty(tBInterval.Text))
            {
                return;
            }
            if (String.IsNullOrEmpty(tBPath.Text))
            {
                return;
            }

            if (String.IsNullOrEmpty(tBLimitSize.Text))
            {
                return;
            }

            // Stop is enabled together with Start, so both radio buttons become usable at once.
            rBStart.Enabled = true;
            rBStop.Enabled = true;
        }

        /// <summary>
        /// Shared by Count, Interval and Limit, so clearing any of them disables Start.
        /// </summary>
        private void text_TextChanged(object sender, System.EventArgs e)
        {
            CheckParametor();
        }

        /// <summary>
        /// The dump checkbox affects the mode rule in CheckParametor.
        /// </summary>
        private void ModeCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckParametor();
        }

        /// <summary>
        /// The file-type choice applies only to PerfMon output, so it is enabled only with that
        /// mode.
        /// </summary>
        private void cBHvmPerfMon_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cBHvmPerfMon.Checked)
            {
                rbFileTypeDiff.Enabled = true;
                rbFileTypeOne.Enabled = true;
            }
            else
            {
                rbFileTypeDiff.Enabled = false;
                rbFileTypeOne.Enabled = false;
            }
            CheckParametor();
        }

        /// <summary>
        /// Polls GetCmdResult every Interval ms, at most Term times, while the host still reports
        /// PROCESSING. It returns USER_CANCEL as soon as StopReq.DoStop is set, PROCESS_TIMEOUT if
        /// every poll was still running, and TIMEOUT with a message if any exception occurs.
        /// With Interval 1000 and Term 1200 the wait is about 1200 s, plus the time the calls
        /// themselves take.
        /// </summary>
        private VirtResult GetHvmResult(string HVM_IP, int iAccept, int Interval, int Term, out string Err
                                                                                , VirtStopReq StopReq)
        {
            VirtResult rt = VirtResult.SUCCESS;
            Err = "";
            try
            {
                // A separate adapter with a fixed 600 s shell timeout, independent of the loop's
                // own adapter.
                int ShTimeOut = 600;
                string SrcIp = VirtLib.GetHvmShSrcIp();
                HVMAdapter cAdp = new HVMAdapter(ShTimeOut, SrcIp);
                cAdp.StopReq = StopReq;
                cAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));
                int i = 0;
                for (; i < Term; i++)
                {
                    if (StopReq.DoStop)
                    {
                        return VirtResult.USER_CANCEL;
                    }
                    // Asks for the state of the request identified by iAccept. Err carries the
                    // host's message back to Run.
                    rt = cAdp.GetCmdResult(HVM_IP, SrcIp, iAccept, out Err);
                    if (rt != VirtResult.PROCESSING)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(Interval);
                }
                // i reaches Term only when the loop never broke, meaning every poll returned
                // PROCESSING.
                if (i >= Term)
                {
                    rt = VirtResult.PROCESS_TIMEOUT;
                    return rt;
                }
                // A result other than PROCESSING or SUCCESS, such as a failure from the host, is
                // returned to the caller unchanged.
                if (rt != VirtResult.SUCCESS)
                {
                    return rt;
                }
            }
            catch (System.Exception e)
            {
                rt = VirtResult.TIMEOUT;
                Err = "Error occurred by the configuration3 information preservation. " + "\n" + "Message    : " + e.Message;
                VirtLog.ExceptionTrace(e, Err);
                return rt;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// While a run is active, closing asks for confirmation. _DoClose suppresses Run's final
        /// dialog, and disabling the form blocks input while StopThread pumps messages.
        /// </summary>
        private void FormGetHvmData_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // When no run is active, the form closes without asking.
                if (!_DoStop)
                {
                    string msg = "This operation terminates ongoing process and closes window you are operating.\nAre you sure you want to continue this operation?";
                    string title = "Confirm";
                    DialogResult MsgRtn = MessageBox.Show(msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (MsgRtn != DialogResult.OK)
                    {
                        // Cancelling keeps the window open and leaves the run going.
                        e.Cancel = true;
                        return;
                    }

                    _DoStop = true;
                    _DoClose = true;
                    // Disables the whole form, so nothing can be clicked while StopThread pumps
                    // messages.
                    this.Enabled = false;
                    StopThread();
                }

            }
            catch (Exception eL)
            {
                // Errors during shutdown are only logged, and the close continues.
                VirtLog.ExceptionTrace(eL, "");
            }
        }


        /// <summary>
        /// Both radio buttons have AutoCheck off, so these click handlers enforce that only one is
        /// checked.
        /// </summary>
        private void rbFileTypeDiff_Click(object sender, EventArgs e)
        {
            // Selecting one type always clears the other, because AutoCheck is off.
            rbFileTypeDiff.Checked = true;
            rbFileTypeOne.Checked = false;
        }

        private void rbFileTypeOne_Click(object sender, EventArgs e)
        {
            rbFileTypeDiff.Checked = false;
            rbFileTypeOne.Checked = true;
        }
    }
}
