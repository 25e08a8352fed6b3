using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace ZalroDex.Planning.UserForm
{
	partial class FormSelectSizingResource : IDisposable
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectSizingResource));
			this.grpBoxTargetResource = new System.Windows.Forms.GroupBox();
			this.cmbHBAThreshold = new System.Windows.Forms.ComboBox();
			this.cmbNICThreshold = new System.Windows.Forms.ComboBox();
			this.trackBarHBAThreshold = new System.Windows.Forms.TrackBar();
			this.trackBarNICThreshold = new System.Windows.Forms.TrackBar();
			this.trackBarMemoryThreshold = new System.Windows.Forms.TrackBar();
			this.trackBarCPUThreshold = new System.Windows.Forms.TrackBar();
			this.lblTgtRsrcHBATh1_2 = new System.Windows.Forms.Label();
			this.lblTgtRsrcHBATh2 = new System.Windows.Forms.Label();
			this.lblTgtRsrcNICTh2 = new System.Windows.Forms.Label();
			this.lblTgtRsrcNICTh1_2 = new System.Windows.Forms.Label();
			this.lblTgtRsrcMemoryTh1_2 = new System.Windows.Forms.Label();
			this.lblTgtRsrcHBATh1 = new System.Windows.Forms.Label();
			this.lblTgtRsrcNICTh1 = new System.Windows.Forms.Label();
			this.lblTgtRsrcMemoryTh1 = new System.Windows.Forms.Label();
			this.lblTgtRsrcCPUTh1 = new System.Windows.Forms.Label();
			this.lblTgtRsrcCPUTh1_2 = new System.Windows.Forms.Label();
			this.lblTgtRsrcThreshold2 = new System.Windows.Forms.Label();
			this.lblTgtRsrcThreshold1 = new System.Windows.Forms.Label();
			this.lblTgtRsrcResource = new System.Windows.Forms.Label();
			this.numudHBAThreshold = new System.Windows.Forms.NumericUpDown();
			this.numudNICThreshold = new System.Windows.Forms.NumericUpDown();
			this.numudMemoryThreshold = new System.Windows.Forms.NumericUpDown();
			this.numudCPUThreshold = new System.Windows.Forms.NumericUpDown();
			this.chkTgtRsrcHBA = new System.Windows.Forms.CheckBox();
			this.chkTgtRsrcNIC = new System.Windows.Forms.CheckBox();
			this.chkTgtRsrcMemory = new System.Windows.Forms.CheckBox();
			this.chkTgtRsrcCPU = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpBoxTargetResource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHBAThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarNICThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMemoryThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCPUThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numudHBAThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numudNICThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numudMemoryThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numudCPUThreshold)).BeginInit();
            this.SuspendLayout();
			// 
			// grpBoxTargetResource
			// 
			this.grpBoxTargetResource.Controls.Add(this.cmbHBAThreshold);
			this.grpBoxTargetResource.Controls.Add(this.cmbNICThreshold);
			this.grpBoxTargetResource.Controls.Add(this.trackBarHBAThreshold);
			this.grpBoxTargetResource.Controls.Add(this.trackBarNICThreshold);
			this.grpBoxTargetResource.Controls.Add(this.trackBarMemoryThreshold);
			this.grpBoxTargetResource.Controls.Add(this.trackBarCPUThreshold);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcHBATh1_2);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcHBATh2);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcNICTh2);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcNICTh1_2);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcMemoryTh1_2);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcHBATh1);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcNICTh1);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcMemoryTh1);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcCPUTh1);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcCPUTh1_2);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcThreshold2);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcThreshold1);
			this.grpBoxTargetResource.Controls.Add(this.lblTgtRsrcResource);
			this.grpBoxTargetResource.Controls.Add(this.numudHBAThreshold);
			this.grpBoxTargetResource.Controls.Add(this.numudNICThreshold);
			this.grpBoxTargetResource.Controls.Add(this.numudMemoryThreshold);
			this.grpBoxTargetResource.Controls.Add(this.numudCPUThreshold);
			this.grpBoxTargetResource.Controls.Add(this.chkTgtRsrcHBA);
			this.grpBoxTargetResource.Controls.Add(this.chkTgtRsrcNIC);
			this.grpBoxTargetResource.Controls.Add(this.chkTgtRsrcMemory);
			this.grpBoxTargetResource.Controls.Add(this.chkTgtRsrcCPU);
			this.grpBoxTargetResource.Location = new System.Drawing.Point(12, 12);
			this.grpBoxTargetResource.Name = "grpBoxTargetResource";
			this.grpBoxTargetResource.Size = new System.Drawing.Size(340, 140);
			this.grpBoxTargetResource.TabIndex = 1;
			this.grpBoxTargetResource.TabStop = false;
			this.grpBoxTargetResource.Text = "Target Resource";
			// 
			// cmbHBAThreshold
			// 
			this.cmbHBAThreshold.FormattingEnabled = true;
			this.cmbHBAThreshold.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
			this.cmbHBAThreshold.Location = new System.Drawing.Point(387, 108);
			this.cmbHBAThreshold.Name = "cmbHBAThreshold";
			this.cmbHBAThreshold.Size = new System.Drawing.Size(43, 20);
			this.cmbHBAThreshold.TabIndex = 26;
			this.cmbHBAThreshold.Visible = false;
			// 
			// cmbNICThreshold
			// 
			this.cmbNICThreshold.FormattingEnabled = true;
			this.cmbNICThreshold.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
			this.cmbNICThreshold.Location = new System.Drawing.Point(387, 85);
			this.cmbNICThreshold.Name = "cmbNICThreshold";
			this.cmbNICThreshold.Size = new System.Drawing.Size(43, 20);
			this.cmbNICThreshold.TabIndex = 19;
			this.cmbNICThreshold.Visible = false;
			// 
			// trackBarHBAThreshold
			// 
			this.trackBarHBAThreshold.AutoSize = false;
			this.trackBarHBAThreshold.LargeChange = 10;
			this.trackBarHBAThreshold.Location = new System.Drawing.Point(227, 108);
			this.trackBarHBAThreshold.Maximum = 200;
			this.trackBarHBAThreshold.Name = "trackBarHBAThreshold";
			this.trackBarHBAThreshold.Size = new System.Drawing.Size(107, 18);
			this.trackBarHBAThreshold.SmallChange = 5;
			this.trackBarHBAThreshold.TabIndex = 24;
			this.trackBarHBAThreshold.TickFrequency = 5;
			this.trackBarHBAThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarHBAThreshold.Value = 100;
			this.trackBarHBAThreshold.Scroll += new System.EventHandler(this.trackBarHBAThreshold_Scroll);
			// 
			// trackBarNICThreshold
			// 
			this.trackBarNICThreshold.AutoSize = false;
			this.trackBarNICThreshold.LargeChange = 10;
			this.trackBarNICThreshold.Location = new System.Drawing.Point(227, 85);
			this.trackBarNICThreshold.Maximum = 200;
			this.trackBarNICThreshold.Name = "trackBarNICThreshold";
			this.trackBarNICThreshold.Size = new System.Drawing.Size(107, 18);
			this.trackBarNICThreshold.SmallChange = 5;
			this.trackBarNICThreshold.TabIndex = 17;
			this.trackBarNICThreshold.TickFrequency = 5;
			this.trackBarNICThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarNICThreshold.Value = 100;
			this.trackBarNICThreshold.Scroll += new System.EventHandler(this.trackBarNICThreshold_Scroll);
			// 
			// trackBarMemoryThreshold
			// 
			this.trackBarMemoryThreshold.AutoSize = false;
			this.trackBarMemoryThreshold.LargeChange = 10;
			this.trackBarMemoryThreshold.Location = new System.Drawing.Point(227, 62);
			this.trackBarMemoryThreshold.Maximum = 200;
			this.trackBarMemoryThreshold.Name = "trackBarMemoryThreshold";
			this.trackBarMemoryThreshold.Size = new System.Drawing.Size(107, 18);
			this.trackBarMemoryThreshold.SmallChange = 5;
			this.trackBarMemoryThreshold.TabIndex = 12;
			this.trackBarMemoryThreshold.TickFrequency = 5;
			this.trackBarMemoryThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarMemoryThreshold.Value = 100;
			this.trackBarMemoryThreshold.Scroll += new System.EventHandler(this.trackBarMemoryThreshold_Scroll);
			// 
			// trackBarCPUThreshold
			// 
			this.trackBarCPUThreshold.AutoSize = false;
			this.trackBarCPUThreshold.LargeChange = 10;
			this.trackBarCPUThreshold.Location = new System.Drawing.Point(227, 39);
			this.trackBarCPUThreshold.Maximum = 200;
			this.trackBarCPUThreshold.Name = "trackBarCPUThreshold";
			this.trackBarCPUThreshold.Size = new System.Drawing.Size(107, 18);
			this.trackBarCPUThreshold.SmallChange = 5;
			this.trackBarCPUThreshold.TabIndex = 7;
			this.trackBarCPUThreshold.TickFrequency = 5;
			this.trackBarCPUThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarCPUThreshold.Value = 100;
			this.trackBarCPUThreshold.Scroll += new System.EventHandler(this.trackBarCPUThreshold_Scroll);
			// 
			// lblTgtRsrcHBATh1_2
			// 
			this.lblTgtRsrcHBATh1_2.AutoSize = true;
			this.lblTgtRsrcHBATh1_2.Location = new System.Drawing.Point(201, 112);
			this.lblTgtRsrcHBATh1_2.Name = "lblTgtRsrcHBATh1_2";
			this.lblTgtRsrcHBATh1_2.Size = new System.Drawing.Size(19, 12);
			this.lblTgtRsrcHBATh1_2.TabIndex = 23;
			this.lblTgtRsrcHBATh1_2.Text = "(%)";
			// 
			// lblTgtRsrcHBATh2
			// 
			this.lblTgtRsrcHBATh2.AutoSize = true;
			this.lblTgtRsrcHBATh2.Location = new System.Drawing.Point(349, 111);
			this.lblTgtRsrcHBATh2.Name = "lblTgtRsrcHBATh2";
			this.lblTgtRsrcHBATh2.Size = new System.Drawing.Size(33, 12);
			this.lblTgtRsrcHBATh2.TabIndex = 25;
			this.lblTgtRsrcHBATh2.Text = "[port]";
			this.lblTgtRsrcHBATh2.Visible = false;
			// 
			// lblTgtRsrcNICTh2
			// 
			this.lblTgtRsrcNICTh2.AutoSize = true;
			this.lblTgtRsrcNICTh2.Location = new System.Drawing.Point(349, 88);
			this.lblTgtRsrcNICTh2.Name = "lblTgtRsrcNICTh2";
			this.lblTgtRsrcNICTh2.Size = new System.Drawing.Size(33, 12);
			this.lblTgtRsrcNICTh2.TabIndex = 18;
			this.lblTgtRsrcNICTh2.Text = "[port]";
			this.lblTgtRsrcNICTh2.Visible = false;
			// 
			// lblTgtRsrcNICTh1_2
			// 
			this.lblTgtRsrcNICTh1_2.AutoSize = true;
			this.lblTgtRsrcNICTh1_2.Location = new System.Drawing.Point(201, 89);
			this.lblTgtRsrcNICTh1_2.Name = "lblTgtRsrcNICTh1_2";
			this.lblTgtRsrcNICTh1_2.Size = new System.Drawing.Size(19, 12);
			this.lblTgtRsrcNICTh1_2.TabIndex = 16;
			this.lblTgtRsrcNICTh1_2.Text = "(%)";
			// 
			// lblTgtRsrcMemoryTh1_2
			// 
			this.lblTgtRsrcMemoryTh1_2.AutoSize = true;
			this.lblTgtRsrcMemoryTh1_2.Location = new System.Drawing.Point(201, 66);
			this.lblTgtRsrcMemoryTh1_2.Name = "lblTgtRsrcMemoryTh1_2";
			this.lblTgtRsrcMemoryTh1_2.Size = new System.Drawing.Size(19, 12);
			this.lblTgtRsrcMemoryTh1_2.TabIndex = 11;
			this.lblTgtRsrcMemoryTh1_2.Text = "(%)";
			// 
			// lblTgtRsrcHBATh1
			// 
			this.lblTgtRsrcHBATh1.AutoSize = true;
			this.lblTgtRsrcHBATh1.Location = new System.Drawing.Point(90, 111);
			this.lblTgtRsrcHBATh1.Name = "lblTgtRsrcHBATh1";
			this.lblTgtRsrcHBATh1.Size = new System.Drawing.Size(43, 12);
			this.lblTgtRsrcHBATh1.TabIndex = 21;
			this.lblTgtRsrcHBATh1.Text = "[usage]";
			// 
			// lblTgtRsrcNICTh1
			// 
			this.lblTgtRsrcNICTh1.AutoSize = true;
			this.lblTgtRsrcNICTh1.Location = new System.Drawing.Point(90, 88);
			this.lblTgtRsrcNICTh1.Name = "lblTgtRsrcNICTh1";
			this.lblTgtRsrcNICTh1.Size = new System.Drawing.Size(43, 12);
			this.lblTgtRsrcNICTh1.TabIndex = 14;
			this.lblTgtRsrcNICTh1.Text = "[usage]";
			// 
			// lblTgtRsrcMemoryTh1
			// 
			this.lblTgtRsrcMemoryTh1.AutoSize = true;
			this.lblTgtRsrcMemoryTh1.Location = new System.Drawing.Point(90, 65);
			this.lblTgtRsrcMemoryTh1.Name = "lblTgtRsrcMemoryTh1";
			this.lblTgtRsrcMemoryTh1.Size = new System.Drawing.Size(43, 12);
			this.lblTgtRsrcMemoryTh1.TabIndex = 9;
			this.lblTgtRsrcMemoryTh1.Text = "[usage]";
			// 
			// lblTgtRsrcCPUTh1
			// 
			this.lblTgtRsrcCPUTh1.AutoSize = true;
			this.lblTgtRsrcCPUTh1.Location = new System.Drawing.Point(90, 42);
			this.lblTgtRsrcCPUTh1.Name = "lblTgtRsrcCPUTh1";
			this.lblTgtRsrcCPUTh1.Size = new System.Drawing.Size(43, 12);
			this.lblTgtRsrcCPUTh1.TabIndex = 4;
			this.lblTgtRsrcCPUTh1.Text = "[usage]";
			// 
			// lblTgtRsrcCPUTh1_2
			// 
			this.lblTgtRsrcCPUTh1_2.AutoSize = true;
			this.lblTgtRsrcCPUTh1_2.Location = new System.Drawing.Point(201, 43);
			this.lblTgtRsrcCPUTh1_2.Name = "lblTgtRsrcCPUTh1_2";
			this.lblTgtRsrcCPUTh1_2.Size = new System.Drawing.Size(19, 12);
			this.lblTgtRsrcCPUTh1_2.TabIndex = 6;
			this.lblTgtRsrcCPUTh1_2.Text = "(%)";
			// 
			// lblTgtRsrcThreshold2
			// 
			this.lblTgtRsrcThreshold2.AutoSize = true;
			this.lblTgtRsrcThreshold2.Location = new System.Drawing.Point(342, 21);
			this.lblTgtRsrcThreshold2.Name = "lblTgtRsrcThreshold2";
			this.lblTgtRsrcThreshold2.Size = new System.Drawing.Size(67, 12);
			this.lblTgtRsrcThreshold2.TabIndex = 2;
			this.lblTgtRsrcThreshold2.Text = "Threshold2 :";
			this.lblTgtRsrcThreshold2.Visible = false;
			// 
			// lblTgtRsrcThreshold1
			// 
			this.lblTgtRsrcThreshold1.AutoSize = true;
			this.lblTgtRsrcThreshold1.Location = new System.Drawing.Point(87, 21);
			this.lblTgtRsrcThreshold1.Name = "lblTgtRsrcThreshold1";
			this.lblTgtRsrcThreshold1.Size = new System.Drawing.Size(61, 12);
			this.lblTgtRsrcThreshold1.TabIndex = 1;
			this.lblTgtRsrcThreshold1.Text = "Threshold :";
			// 
			// lblTgtRsrcResource
			// 
			this.lblTgtRsrcResource.AutoSize = true;
			this.lblTgtRsrcResource.Location = new System.Drawing.Point(7, 21);
			this.lblTgtRsrcResource.Name = "lblTgtRsrcResource";
			this.lblTgtRsrcResource.Size = new System.Drawing.Size(59, 12);
			this.lblTgtRsrcResource.TabIndex = 0;
			this.lblTgtRsrcResource.Text = "Resource :";
			// 
			// numudHBAThreshold
			// 
			this.numudHBAThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.numudHBAThreshold.Location = new System.Drawing.Point(136, 108);
			this.numudHBAThreshold.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numudHBAThreshold.Name = "numudHBAThreshold";
			this.numudHBAThreshold.Size = new System.Drawing.Size(59, 19);
			this.numudHBAThreshold.TabIndex = 22;
			this.numudHBAThreshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numudHBAThreshold.ValueChanged += new System.EventHandler(this.numudHBAThreshold_ValueChanged);
			// 
			// numudNICThreshold
			// 
			this.numudNICThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.numudNICThreshold.Location = new System.Drawing.Point(136, 85);
			this.numudNICThreshold.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numudNICThreshold.Name = "numudNICThreshold";
			this.numudNICThreshold.Size = new System.Drawing.Size(59, 19);
			this.numudNICThreshold.TabIndex = 15;
			this.numudNICThreshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numudNICThreshold.ValueChanged += new System.EventHandler(this.numudNICThreshold_ValueChanged);
			// 
			// numudMemoryThreshold
			// 
			this.numudMemoryThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.numudMemoryThreshold.Location = new System.Drawing.Point(136, 62);
			this.numudMemoryThreshold.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numudMemoryThreshold.Name = "numudMemoryThreshold";
			this.numudMemoryThreshold.Size = new System.Drawing.Size(59, 19);
			this.numudMemoryThreshold.TabIndex = 10;
			this.numudMemoryThreshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numudMemoryThreshold.ValueChanged += new System.EventHandler(this.numudMemoryThreshold_ValueChanged);
			// 
			// numudCPUThreshold
			// 
			this.numudCPUThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.numudCPUThreshold.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numudCPUThreshold.Location = new System.Drawing.Point(136, 39);
			this.numudCPUThreshold.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numudCPUThreshold.Name = "numudCPUThreshold";
			this.numudCPUThreshold.Size = new System.Drawing.Size(59, 19);
			this.numudCPUThreshold.TabIndex = 5;
			this.numudCPUThreshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numudCPUThreshold.ValueChanged += new System.EventHandler(this.numudCPUThreshold_ValueChanged);
			// 
			// chkTgtRsrcHBA
			// 
			this.chkTgtRsrcHBA.AutoSize = true;
			this.chkTgtRsrcHBA.Checked = true;
			this.chkTgtRsrcHBA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTgtRsrcHBA.Location = new System.Drawing.Point(16, 111);
			this.chkTgtRsrcHBA.Name = "chkTgtRsrcHBA";
			this.chkTgtRsrcHBA.Size = new System.Drawing.Size(48, 16);
			this.chkTgtRsrcHBA.TabIndex = 20;
			this.chkTgtRsrcHBA.Text = "HBA";
			this.chkTgtRsrcHBA.UseVisualStyleBackColor = true;
			this.chkTgtRsrcHBA.CheckedChanged += new System.EventHandler(this.chkTgtRsrcHBA_CheckedChanged);
			// 
			// chkTgtRsrcNIC
			// 
			this.chkTgtRsrcNIC.AutoSize = true;
			this.chkTgtRsrcNIC.Checked = true;
			this.chkTgtRsrcNIC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTgtRsrcNIC.Location = new System.Drawing.Point(16, 88);
			this.chkTgtRsrcNIC.Name = "chkTgtRsrcNIC";
			this.chkTgtRsrcNIC.Size = new System.Drawing.Size(43, 16);
			this.chkTgtRsrcNIC.TabIndex = 13;
			this.chkTgtRsrcNIC.Text = "NIC";
			this.chkTgtRsrcNIC.UseVisualStyleBackColor = true;
			this.chkTgtRsrcNIC.CheckedChanged += new System.EventHandler(this.chkTgtRsrcNIC_CheckedChanged);
			// 
			// chkTgtRsrcMemory
			// 
			this.chkTgtRsrcMemory.AutoSize = true;
			this.chkTgtRsrcMemory.Checked = true;
			this.chkTgtRsrcMemory.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTgtRsrcMemory.Location = new System.Drawing.Point(16, 65);
			this.chkTgtRsrcMemory.Name = "chkTgtRsrcMemory";
			this.chkTgtRsrcMemory.Size = new System.Drawing.Size(64, 16);
			this.chkTgtRsrcMemory.TabIndex = 8;
			this.chkTgtRsrcMemory.Text = "Memory";
			this.chkTgtRsrcMemory.UseVisualStyleBackColor = true;
			this.chkTgtRsrcMemory.CheckedChanged += new System.EventHandler(this.chkTgtRsrcMemory_CheckedChanged);
			// 
			// chkTgtRsrcCPU
			// 
			this.chkTgtRsrcCPU.AutoSize = true;
			this.chkTgtRsrcCPU.Checked = true;
			this.chkTgtRsrcCPU.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTgtRsrcCPU.Location = new System.Drawing.Point(16, 42);
			this.chkTgtRsrcCPU.Name = "chkTgtRsrcCPU";
			this.chkTgtRsrcCPU.Size = new System.Drawing.Size(47, 16);
			this.chkTgtRsrcCPU.TabIndex = 3;
			this.chkTgtRsrcCPU.Text = "CPU";
			this.chkTgtRsrcCPU.UseVisualStyleBackColor = true;
			this.chkTgtRsrcCPU.CheckedChanged += new System.EventHandler(this.chkTgtRsrcCPU_CheckedChanged);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(277, 158);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "OK";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FormSelectSizingResource
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(365, 185);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpBoxTargetResource);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormSelectSizingResource";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sizing Resource - Virtage Utility";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectSizingResource_FormClosing);
			this.grpBoxTargetResource.ResumeLayout(false);
			this.grpBoxTargetResource.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHBAThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarNICThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMemoryThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCPUThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numudHBAThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numudNICThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numudMemoryThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numudCPUThreshold)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.GroupBox grpBoxTargetResource;
		private System.Windows.Forms.ComboBox cmbHBAThreshold;
		private System.Windows.Forms.ComboBox cmbNICThreshold;
		private System.Windows.Forms.TrackBar trackBarHBAThreshold;
		private System.Windows.Forms.TrackBar trackBarNICThreshold;
		private System.Windows.Forms.TrackBar trackBarMemoryThreshold;
		private System.Windows.Forms.TrackBar trackBarCPUThreshold;
		private System.Windows.Forms.Label lblTgtRsrcHBATh1_2;
		private System.Windows.Forms.Label lblTgtRsrcHBATh2;
		private System.Windows.Forms.Label lblTgtRsrcNICTh2;
		private System.Windows.Forms.Label lblTgtRsrcNICTh1_2;
		private System.Windows.Forms.Label lblTgtRsrcMemoryTh1_2;
		private System.Windows.Forms.Label lblTgtRsrcHBATh1;
		private System.Windows.Forms.Label lblTgtRsrcNICTh1;
		private System.Windows.Forms.Label lblTgtRsrcMemoryTh1;
		private System.Windows.Forms.Label lblTgtRsrcCPUTh1;
		private System.Windows.Forms.Label lblTgtRsrcCPUTh1_2;
		private System.Windows.Forms.Label lblTgtRsrcThreshold2;
		private System.Windows.Forms.Label lblTgtRsrcThreshold1;
		private System.Windows.Forms.Label lblTgtRsrcResource;
		private System.Windows.Forms.NumericUpDown numudHBAThreshold;
		private System.Windows.Forms.NumericUpDown numudNICThreshold;
		private System.Windows.Forms.NumericUpDown numudMemoryThreshold;
		private System.Windows.Forms.NumericUpDown numudCPUThreshold;
		private System.Windows.Forms.CheckBox chkTgtRsrcHBA;
		private System.Windows.Forms.CheckBox chkTgtRsrcNIC;
		private System.Windows.Forms.CheckBox chkTgtRsrcMemory;
		private System.Windows.Forms.CheckBox chkTgtRsrcCPU;
		private System.Windows.Forms.Button btnClose;
	}
}
