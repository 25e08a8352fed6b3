namespace ZalroDex.Migration.UserForm
{
	partial class FormMigrationMonitor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMigrationMonitor));
			this.grpBoxDst = new System.Windows.Forms.GroupBox();
			this.txtDstLPARValue = new System.Windows.Forms.TextBox();
			this.txtDstHVMValue = new System.Windows.Forms.TextBox();
			this.txtDstChassisValue = new System.Windows.Forms.TextBox();
			this.lblDstHVM = new System.Windows.Forms.Label();
			this.lblDstChassis = new System.Windows.Forms.Label();
			this.lblDstLPAR = new System.Windows.Forms.Label();
			this.grpBoxSrc = new System.Windows.Forms.GroupBox();
			this.txtSrcLPARValue = new System.Windows.Forms.TextBox();
			this.txtSrcHVMValue = new System.Windows.Forms.TextBox();
			this.txtSrcChassisValue = new System.Windows.Forms.TextBox();
			this.lblSrcHVM = new System.Windows.Forms.Label();
			this.lblSrcChassis = new System.Windows.Forms.Label();
			this.lblSrcLPAR = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.scaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horizontalLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAllTOTime = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAll60Min = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAll50Min = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAll40Min = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAll30Min = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAll20Min = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAll10Min = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAll5Min = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.viewDirtyMemoryMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip2 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMemSize = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem16000 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem8000 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem4000 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem2000 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem1000 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem500 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem250 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem100 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem50 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem25 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemMem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip3 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend10000 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend7500 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend5000 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend2500 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend1000 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend750 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend500 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend250 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend100 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend75 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend50 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSend25 = new System.Windows.Forms.ToolStripMenuItem();
			this.graphControll1 = new global::ZalroDex.Common.Controls.GraphControll();
			this.graphControll2 = new global::ZalroDex.Common.Controls.GraphControll();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.grpBoxDst.SuspendLayout();
			this.grpBoxSrc.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.menuStrip2.SuspendLayout();
			this.menuStrip3.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBoxDst
			// 
			this.grpBoxDst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.grpBoxDst.Controls.Add(this.txtDstLPARValue);
			this.grpBoxDst.Controls.Add(this.txtDstHVMValue);
			this.grpBoxDst.Controls.Add(this.txtDstChassisValue);
			this.grpBoxDst.Controls.Add(this.lblDstHVM);
			this.grpBoxDst.Controls.Add(this.lblDstChassis);
			this.grpBoxDst.Controls.Add(this.lblDstLPAR);
			this.grpBoxDst.Location = new System.Drawing.Point(382, 5);
			this.grpBoxDst.Name = "grpBoxDst";
			this.grpBoxDst.Size = new System.Drawing.Size(407, 76);
			this.grpBoxDst.TabIndex = 7;
			this.grpBoxDst.TabStop = false;
			this.grpBoxDst.Text = "Destination";
			// 
			// txtDstLPARValue
			// 
			this.txtDstLPARValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtDstLPARValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDstLPARValue.Location = new System.Drawing.Point(65, 55);
			this.txtDstLPARValue.Name = "txtDstLPARValue";
			this.txtDstLPARValue.ReadOnly = true;
			this.txtDstLPARValue.Size = new System.Drawing.Size(210, 12);
			this.txtDstLPARValue.TabIndex = 5;
			this.txtDstLPARValue.TabStop = false;
			this.txtDstLPARValue.Text = "-";
			// 
			// txtDstHVMValue
			// 
			this.txtDstHVMValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtDstHVMValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDstHVMValue.Location = new System.Drawing.Point(65, 36);
			this.txtDstHVMValue.Name = "txtDstHVMValue";
			this.txtDstHVMValue.ReadOnly = true;
			this.txtDstHVMValue.Size = new System.Drawing.Size(210, 12);
			this.txtDstHVMValue.TabIndex = 3;
			this.txtDstHVMValue.TabStop = false;
			this.txtDstHVMValue.Text = "-";
			// 
			// txtDstChassisValue
			// 
			this.txtDstChassisValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtDstChassisValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDstChassisValue.Location = new System.Drawing.Point(65, 18);
			this.txtDstChassisValue.Name = "txtDstChassisValue";
			this.txtDstChassisValue.ReadOnly = true;
			this.txtDstChassisValue.Size = new System.Drawing.Size(213, 12);
			this.txtDstChassisValue.TabIndex = 1;
			this.txtDstChassisValue.TabStop = false;
			this.txtDstChassisValue.Text = "1111111111222222222233333333334444";
			// 
			// lblDstHVM
			// 
			this.lblDstHVM.AutoSize = true;
			this.lblDstHVM.Location = new System.Drawing.Point(6, 36);
			this.lblDstHVM.Name = "lblDstHVM";
			this.lblDstHVM.Size = new System.Drawing.Size(36, 12);
			this.lblDstHVM.TabIndex = 2;
			this.lblDstHVM.Text = "HVM :";
			// 
			// lblDstChassis
			// 
			this.lblDstChassis.AutoSize = true;
			this.lblDstChassis.Location = new System.Drawing.Point(6, 18);
			this.lblDstChassis.Name = "lblDstChassis";
			this.lblDstChassis.Size = new System.Drawing.Size(52, 12);
			this.lblDstChassis.TabIndex = 0;
			this.lblDstChassis.Text = "Chassis :";
			// 
			// lblDstLPAR
			// 
			this.lblDstLPAR.AutoSize = true;
			this.lblDstLPAR.Location = new System.Drawing.Point(6, 55);
			this.lblDstLPAR.Name = "lblDstLPAR";
			this.lblDstLPAR.Size = new System.Drawing.Size(40, 12);
			this.lblDstLPAR.TabIndex = 4;
			this.lblDstLPAR.Text = "LPAR :";
			// 
			// grpBoxSrc
			// 
			this.grpBoxSrc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.grpBoxSrc.Controls.Add(this.txtSrcLPARValue);
			this.grpBoxSrc.Controls.Add(this.txtSrcHVMValue);
			this.grpBoxSrc.Controls.Add(this.txtSrcChassisValue);
			this.grpBoxSrc.Controls.Add(this.lblSrcHVM);
			this.grpBoxSrc.Controls.Add(this.lblSrcChassis);
			this.grpBoxSrc.Controls.Add(this.lblSrcLPAR);
			this.grpBoxSrc.Location = new System.Drawing.Point(2, 3);
			this.grpBoxSrc.Name = "grpBoxSrc";
			this.grpBoxSrc.Size = new System.Drawing.Size(375, 78);
			this.grpBoxSrc.TabIndex = 6;
			this.grpBoxSrc.TabStop = false;
			this.grpBoxSrc.Text = "Source";
			// 
			// txtSrcLPARValue
			// 
			this.txtSrcLPARValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSrcLPARValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.txtSrcLPARValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSrcLPARValue.Location = new System.Drawing.Point(67, 57);
			this.txtSrcLPARValue.Name = "txtSrcLPARValue";
			this.txtSrcLPARValue.ReadOnly = true;
			this.txtSrcLPARValue.Size = new System.Drawing.Size(302, 12);
			this.txtSrcLPARValue.TabIndex = 5;
			this.txtSrcLPARValue.TabStop = false;
			this.txtSrcLPARValue.Text = "-";
			// 
			// txtSrcHVMValue
			// 
			this.txtSrcHVMValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSrcHVMValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.txtSrcHVMValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSrcHVMValue.Location = new System.Drawing.Point(67, 38);
			this.txtSrcHVMValue.Name = "txtSrcHVMValue";
			this.txtSrcHVMValue.ReadOnly = true;
			this.txtSrcHVMValue.Size = new System.Drawing.Size(302, 12);
			this.txtSrcHVMValue.TabIndex = 3;
			this.txtSrcHVMValue.TabStop = false;
			this.txtSrcHVMValue.Text = "-";
			// 
			// txtSrcChassisValue
			// 
			this.txtSrcChassisValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSrcChassisValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.txtSrcChassisValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSrcChassisValue.Location = new System.Drawing.Point(67, 20);
			this.txtSrcChassisValue.Name = "txtSrcChassisValue";
			this.txtSrcChassisValue.ReadOnly = true;
			this.txtSrcChassisValue.Size = new System.Drawing.Size(302, 12);
			this.txtSrcChassisValue.TabIndex = 1;
			this.txtSrcChassisValue.TabStop = false;
			this.txtSrcChassisValue.Text = "-";
			// 
			// lblSrcHVM
			// 
			this.lblSrcHVM.AutoSize = true;
			this.lblSrcHVM.Location = new System.Drawing.Point(7, 38);
			this.lblSrcHVM.Name = "lblSrcHVM";
			this.lblSrcHVM.Size = new System.Drawing.Size(36, 12);
			this.lblSrcHVM.TabIndex = 2;
			this.lblSrcHVM.Text = "HVM :";
			// 
			// lblSrcChassis
			// 
			this.lblSrcChassis.AutoSize = true;
			this.lblSrcChassis.Location = new System.Drawing.Point(7, 20);
			this.lblSrcChassis.Name = "lblSrcChassis";
			this.lblSrcChassis.Size = new System.Drawing.Size(52, 12);
			this.lblSrcChassis.TabIndex = 0;
			this.lblSrcChassis.Text = "Chassis :";
			// 
			// lblSrcLPAR
			// 
			this.lblSrcLPAR.AutoSize = true;
			this.lblSrcLPAR.Location = new System.Drawing.Point(7, 57);
			this.lblSrcLPAR.Name = "lblSrcLPAR";
			this.lblSrcLPAR.Size = new System.Drawing.Size(40, 12);
			this.lblSrcLPAR.TabIndex = 4;
			this.lblSrcLPAR.Text = "LPAR :";
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 544);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(792, 22);
			this.statusStrip1.TabIndex = 9;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(65, 17);
			this.toolStripStatusLabel1.Text = "Start Time: ";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(81, 17);
			this.toolStripStatusLabel2.Text = "Timeout Time: ";
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scaleToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip1.Size = new System.Drawing.Size(792, 24);
			this.menuStrip1.TabIndex = 13;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// scaleToolStripMenuItem
			// 
			this.scaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontalLineToolStripMenuItem});
			this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
			this.scaleToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
			this.scaleToolStripMenuItem.Text = "Scale";
			// 
			// horizontalLineToolStripMenuItem
			// 
			this.horizontalLineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAllTOTime,
            this.ToolStripMenuItemAll60Min,
            this.ToolStripMenuItemAll50Min,
            this.ToolStripMenuItemAll40Min,
            this.ToolStripMenuItemAll30Min,
            this.ToolStripMenuItemAll20Min,
            this.ToolStripMenuItemAll10Min,
            this.ToolStripMenuItemAll5Min});
			this.horizontalLineToolStripMenuItem.Name = "horizontalLineToolStripMenuItem";
			this.horizontalLineToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.horizontalLineToolStripMenuItem.Text = "Horizontal Line";
			// 
			// ToolStripMenuItemAllTOTime
			// 
			this.ToolStripMenuItemAllTOTime.Checked = true;
			this.ToolStripMenuItemAllTOTime.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ToolStripMenuItemAllTOTime.Name = "ToolStripMenuItemAllTOTime";
			this.ToolStripMenuItemAllTOTime.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItemAllTOTime.Text = "Timeout Time";
			this.ToolStripMenuItemAllTOTime.Click += new System.EventHandler(this.HorizontalToolStripMenuItemAll_Click);
			// 
			// ToolStripMenuItemAll60Min
			// 
			this.ToolStripMenuItemAll60Min.Name = "ToolStripMenuItemAll60Min";
			this.ToolStripMenuItemAll60Min.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItemAll60Min.Text = "60 Min";
			this.ToolStripMenuItemAll60Min.Click += new System.EventHandler(this.HorizontalToolStripMenuItemAll_Click);
			// 
			// ToolStripMenuItemAll50Min
			// 
			this.ToolStripMenuItemAll50Min.Name = "ToolStripMenuItemAll50Min";
			this.ToolStripMenuItemAll50Min.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItemAll50Min.Text = "50 Min";
			this.ToolStripMenuItemAll50Min.Click += new System.EventHandler(this.HorizontalToolStripMenuItemAll_Click);
			// 
			// ToolStripMenuItemAll40Min
			// 
			this.ToolStripMenuItemAll40Min.Name = "ToolStripMenuItemAll40Min";
			this.ToolStripMenuItemAll40Min.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItemAll40Min.Text = "40 Min";
			this.ToolStripMenuItemAll40Min.Click += new System.EventHandler(this.HorizontalToolStripMenuItemAll_Click);
			// 
			// ToolStripMenuItemAll30Min
			// 
			this.ToolStripMenuItemAll30Min.Name = "ToolStripMenuItemAll30Min";
			this.ToolStripMenuItemAll30Min.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItemAll30Min.Text = "30 Min";
			this.ToolStripMenuItemAll30Min.Click += new System.EventHandler(this.HorizontalToolStripMenuItemAll_Click);
			// 
			// ToolStripMenuItemAll20Min
			// 
			this.ToolStripMenuItemAll20Min.Name = "ToolStripMenuItemAll20Min";
			this.ToolStripMenuItemAll20Min.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItemAll20Min.Text = "20 Min";
			this.ToolStripMenuItemAll20Min.Click += new System.EventHandler(this.HorizontalToolStripMenuItemAll_Click);
			// 
			// ToolStripMenuItemAll10Min
			// 
			this.ToolStripMenuItemAll10Min.Name = "ToolStripMenuItemAll10Min";
			this.ToolStripMenuItemAll10Min.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItemAll10Min.Text = "10 Min";
			this.ToolStripMenuItemAll10Min.Click += new System.EventHandler(this.HorizontalToolStripMenuItemAll_Click);
			// 
			// ToolStripMenuItemAll5Min
			// 
			this.ToolStripMenuItemAll5Min.Name = "ToolStripMenuItemAll5Min";
			this.ToolStripMenuItemAll5Min.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItemAll5Min.Text = "5 Min";
			this.ToolStripMenuItemAll5Min.Click += new System.EventHandler(this.HorizontalToolStripMenuItemAll_Click);
			// 
			// splitContainer3
			// 
			this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Location = new System.Drawing.Point(0, 24);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.grpBoxSrc);
			this.splitContainer3.Panel1.Controls.Add(this.grpBoxDst);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.splitContainer1);
			this.splitContainer3.Size = new System.Drawing.Size(792, 520);
			this.splitContainer3.SplitterDistance = 87;
			this.splitContainer3.SplitterWidth = 5;
			this.splitContainer3.TabIndex = 14;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(792, 428);
			this.splitContainer1.SplitterDistance = 102;
			this.splitContainer1.SplitterWidth = 5;
			this.splitContainer1.TabIndex = 13;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.Size = new System.Drawing.Size(788, 98);
			this.dataGridView1.TabIndex = 8;
			// 
			// splitContainer2
			// 
			this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.graphControll1);
			this.splitContainer2.Panel1.Controls.Add(this.menuStrip2);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.graphControll2);
			this.splitContainer2.Panel2.Controls.Add(this.menuStrip3);
			this.splitContainer2.Size = new System.Drawing.Size(792, 321);
			this.splitContainer2.SplitterDistance = 174;
			this.splitContainer2.SplitterWidth = 5;
			this.splitContainer2.TabIndex = 0;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewDirtyMemoryMapToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(194, 26);
			// 
			// viewDirtyMemoryMapToolStripMenuItem
			// 
			this.viewDirtyMemoryMapToolStripMenuItem.Name = "viewDirtyMemoryMapToolStripMenuItem";
			this.viewDirtyMemoryMapToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.viewDirtyMemoryMapToolStripMenuItem.Text = "View Dirty Memory Map";
			this.viewDirtyMemoryMapToolStripMenuItem.Click += new System.EventHandler(this.viewDirtyMemoryMapToolStripMenuItem_Click);
			// 
			// menuStrip2
			// 
			this.menuStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
			this.menuStrip2.Location = new System.Drawing.Point(0, 0);
			this.menuStrip2.Name = "menuStrip2";
			this.menuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip2.Size = new System.Drawing.Size(788, 24);
			this.menuStrip2.TabIndex = 11;
			this.menuStrip2.Text = "menuStrip2";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(45, 20);
			this.toolStripMenuItem1.Text = "Scale";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemMemSize,
            this.ToolStripMenuItemMem16000,
            this.ToolStripMenuItemMem8000,
            this.ToolStripMenuItemMem4000,
            this.ToolStripMenuItemMem2000,
            this.ToolStripMenuItemMem1000,
            this.ToolStripMenuItemMem500,
            this.ToolStripMenuItemMem250,
            this.ToolStripMenuItemMem100,
            this.ToolStripMenuItemMem50,
            this.ToolStripMenuItemMem25,
            this.ToolStripMenuItemMem10});
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem2.Text = "Vertical Line";
			// 
			// ToolStripMenuItemMemSize
			// 
			this.ToolStripMenuItemMemSize.Name = "ToolStripMenuItemMemSize";
			this.ToolStripMenuItemMemSize.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMemSize.Text = "Memory Size";
			this.ToolStripMenuItemMemSize.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem16000
			// 
			this.ToolStripMenuItemMem16000.Name = "ToolStripMenuItemMem16000";
			this.ToolStripMenuItemMem16000.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem16000.Text = "16000";
			this.ToolStripMenuItemMem16000.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem8000
			// 
			this.ToolStripMenuItemMem8000.Checked = true;
			this.ToolStripMenuItemMem8000.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ToolStripMenuItemMem8000.Name = "ToolStripMenuItemMem8000";
			this.ToolStripMenuItemMem8000.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem8000.Text = "8000";
			this.ToolStripMenuItemMem8000.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem4000
			// 
			this.ToolStripMenuItemMem4000.Name = "ToolStripMenuItemMem4000";
			this.ToolStripMenuItemMem4000.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem4000.Text = "4000";
			this.ToolStripMenuItemMem4000.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem2000
			// 
			this.ToolStripMenuItemMem2000.Name = "ToolStripMenuItemMem2000";
			this.ToolStripMenuItemMem2000.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem2000.Text = "2000";
			this.ToolStripMenuItemMem2000.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem1000
			// 
			this.ToolStripMenuItemMem1000.Name = "ToolStripMenuItemMem1000";
			this.ToolStripMenuItemMem1000.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem1000.Text = "1000";
			this.ToolStripMenuItemMem1000.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem500
			// 
			this.ToolStripMenuItemMem500.Name = "ToolStripMenuItemMem500";
			this.ToolStripMenuItemMem500.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem500.Text = "500";
			this.ToolStripMenuItemMem500.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem250
			// 
			this.ToolStripMenuItemMem250.Name = "ToolStripMenuItemMem250";
			this.ToolStripMenuItemMem250.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem250.Text = "250";
			this.ToolStripMenuItemMem250.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem100
			// 
			this.ToolStripMenuItemMem100.Name = "ToolStripMenuItemMem100";
			this.ToolStripMenuItemMem100.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem100.Text = "100";
			this.ToolStripMenuItemMem100.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem50
			// 
			this.ToolStripMenuItemMem50.Name = "ToolStripMenuItemMem50";
			this.ToolStripMenuItemMem50.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem50.Text = "50";
			this.ToolStripMenuItemMem50.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem25
			// 
			this.ToolStripMenuItemMem25.Name = "ToolStripMenuItemMem25";
			this.ToolStripMenuItemMem25.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem25.Text = "25";
			this.ToolStripMenuItemMem25.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// ToolStripMenuItemMem10
			// 
			this.ToolStripMenuItemMem10.Name = "ToolStripMenuItemMem10";
			this.ToolStripMenuItemMem10.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItemMem10.Text = "10";
			this.ToolStripMenuItemMem10.Click += new System.EventHandler(this.VirticalToolStripMenuItemMemory_Click);
			// 
			// menuStrip3
			// 
			this.menuStrip3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.menuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem19});
			this.menuStrip3.Location = new System.Drawing.Point(0, 0);
			this.menuStrip3.Name = "menuStrip3";
			this.menuStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip3.Size = new System.Drawing.Size(788, 24);
			this.menuStrip3.TabIndex = 12;
			this.menuStrip3.Text = "menuStrip3";
			// 
			// toolStripMenuItem19
			// 
			this.toolStripMenuItem19.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem20});
			this.toolStripMenuItem19.Name = "toolStripMenuItem19";
			this.toolStripMenuItem19.Size = new System.Drawing.Size(45, 20);
			this.toolStripMenuItem19.Text = "Scale";
			// 
			// toolStripMenuItem20
			// 
			this.toolStripMenuItem20.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSend10000,
            this.ToolStripMenuItemSend7500,
            this.ToolStripMenuItemSend5000,
            this.ToolStripMenuItemSend2500,
            this.ToolStripMenuItemSend1000,
            this.ToolStripMenuItemSend750,
            this.ToolStripMenuItemSend500,
            this.ToolStripMenuItemSend250,
            this.ToolStripMenuItemSend100,
            this.ToolStripMenuItemSend75,
            this.ToolStripMenuItemSend50,
            this.ToolStripMenuItemSend25});
			this.toolStripMenuItem20.Name = "toolStripMenuItem20";
			this.toolStripMenuItem20.Size = new System.Drawing.Size(135, 22);
			this.toolStripMenuItem20.Text = "Vertical Line";
			// 
			// ToolStripMenuItemSend10000
			// 
			this.ToolStripMenuItemSend10000.Name = "ToolStripMenuItemSend10000";
			this.ToolStripMenuItemSend10000.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend10000.Text = "10000";
			this.ToolStripMenuItemSend10000.Visible = false;
			// 
			// ToolStripMenuItemSend7500
			// 
			this.ToolStripMenuItemSend7500.Name = "ToolStripMenuItemSend7500";
			this.ToolStripMenuItemSend7500.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend7500.Text = "7500";
			this.ToolStripMenuItemSend7500.Visible = false;
			// 
			// ToolStripMenuItemSend5000
			// 
			this.ToolStripMenuItemSend5000.Name = "ToolStripMenuItemSend5000";
			this.ToolStripMenuItemSend5000.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend5000.Text = "5000";
			this.ToolStripMenuItemSend5000.Visible = false;
			// 
			// ToolStripMenuItemSend2500
			// 
			this.ToolStripMenuItemSend2500.Name = "ToolStripMenuItemSend2500";
			this.ToolStripMenuItemSend2500.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend2500.Text = "2500";
			this.ToolStripMenuItemSend2500.Visible = false;
			// 
			// ToolStripMenuItemSend1000
			// 
			this.ToolStripMenuItemSend1000.Name = "ToolStripMenuItemSend1000";
			this.ToolStripMenuItemSend1000.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend1000.Text = "1000";
			this.ToolStripMenuItemSend1000.Click += new System.EventHandler(this.VirticalToolStripMenuItemSend_Click);
			// 
			// ToolStripMenuItemSend750
			// 
			this.ToolStripMenuItemSend750.Name = "ToolStripMenuItemSend750";
			this.ToolStripMenuItemSend750.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend750.Text = "750";
			this.ToolStripMenuItemSend750.Click += new System.EventHandler(this.VirticalToolStripMenuItemSend_Click);
			// 
			// ToolStripMenuItemSend500
			// 
			this.ToolStripMenuItemSend500.Name = "ToolStripMenuItemSend500";
			this.ToolStripMenuItemSend500.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend500.Text = "500";
			this.ToolStripMenuItemSend500.Click += new System.EventHandler(this.VirticalToolStripMenuItemSend_Click);
			// 
			// ToolStripMenuItemSend250
			// 
			this.ToolStripMenuItemSend250.Checked = true;
			this.ToolStripMenuItemSend250.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ToolStripMenuItemSend250.Name = "ToolStripMenuItemSend250";
			this.ToolStripMenuItemSend250.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend250.Text = "250";
			this.ToolStripMenuItemSend250.Click += new System.EventHandler(this.VirticalToolStripMenuItemSend_Click);
			// 
			// ToolStripMenuItemSend100
			// 
			this.ToolStripMenuItemSend100.Name = "ToolStripMenuItemSend100";
			this.ToolStripMenuItemSend100.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend100.Text = "100";
			this.ToolStripMenuItemSend100.Click += new System.EventHandler(this.VirticalToolStripMenuItemSend_Click);
			// 
			// ToolStripMenuItemSend75
			// 
			this.ToolStripMenuItemSend75.Name = "ToolStripMenuItemSend75";
			this.ToolStripMenuItemSend75.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend75.Text = "75";
			this.ToolStripMenuItemSend75.Click += new System.EventHandler(this.VirticalToolStripMenuItemSend_Click);
			// 
			// ToolStripMenuItemSend50
			// 
			this.ToolStripMenuItemSend50.Name = "ToolStripMenuItemSend50";
			this.ToolStripMenuItemSend50.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend50.Text = "50";
			this.ToolStripMenuItemSend50.Click += new System.EventHandler(this.VirticalToolStripMenuItemSend_Click);
			// 
			// ToolStripMenuItemSend25
			// 
			this.ToolStripMenuItemSend25.Name = "ToolStripMenuItemSend25";
			this.ToolStripMenuItemSend25.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemSend25.Text = "25";
			this.ToolStripMenuItemSend25.Click += new System.EventHandler(this.VirticalToolStripMenuItemSend_Click);
			// 
			// graphControll1
			// 
			this.graphControll1.ContextMenuStrip = this.contextMenuStrip1;
			this.graphControll1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphControll1.Location = new System.Drawing.Point(0, 24);
			this.graphControll1.Name = "graphControll1";
			this.graphControll1.Size = new System.Drawing.Size(788, 146);
			this.graphControll1.TabIndex = 10;
			// 
			// graphControll2
			// 
			this.graphControll2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphControll2.Location = new System.Drawing.Point(0, 24);
			this.graphControll2.Name = "graphControll2";
			this.graphControll2.Size = new System.Drawing.Size(788, 114);
			this.graphControll2.TabIndex = 11;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "おためし１";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.HeaderText = "おためし２";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.HeaderText = "おためし３";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			// 
			// FormMigrationMonitor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.splitContainer3);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormMigrationMonitor";
			this.Text = "Migration Monitor";
			this.Load += new System.EventHandler(this.FormMigrationMonitor_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMigrationMonitor_FormClosing);
			this.grpBoxDst.ResumeLayout(false);
			this.grpBoxDst.PerformLayout();
			this.grpBoxSrc.ResumeLayout(false);
			this.grpBoxSrc.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.menuStrip2.ResumeLayout(false);
			this.menuStrip2.PerformLayout();
			this.menuStrip3.ResumeLayout(false);
			this.menuStrip3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox grpBoxDst;
		private System.Windows.Forms.TextBox txtDstLPARValue;
		private System.Windows.Forms.TextBox txtDstHVMValue;
		private System.Windows.Forms.TextBox txtDstChassisValue;
		private System.Windows.Forms.Label lblDstHVM;
		private System.Windows.Forms.Label lblDstChassis;
		private System.Windows.Forms.Label lblDstLPAR;
		private System.Windows.Forms.GroupBox grpBoxSrc;
		private System.Windows.Forms.TextBox txtSrcLPARValue;
		private System.Windows.Forms.TextBox txtSrcHVMValue;
		private System.Windows.Forms.TextBox txtSrcChassisValue;
		private System.Windows.Forms.Label lblSrcHVM;
		private System.Windows.Forms.Label lblSrcChassis;
		private System.Windows.Forms.Label lblSrcLPAR;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem scaleToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private global::ZalroDex.Common.Controls.GraphControll graphControll1;
		private System.Windows.Forms.MenuStrip menuStrip2;
		private global::ZalroDex.Common.Controls.GraphControll graphControll2;
		private System.Windows.Forms.MenuStrip menuStrip3;
		private System.Windows.Forms.ToolStripMenuItem horizontalLineToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAllTOTime;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAll60Min;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAll50Min;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAll40Min;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAll30Min;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAll20Min;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAll10Min;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMemSize;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem16000;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem8000;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem4000;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem2000;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem1000;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem500;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem250;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend1000;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend500;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend100;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend75;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend50;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend750;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend250;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend25;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend10000;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend7500;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend2500;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend5000;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAll5Min;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem100;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem50;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem25;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMem10;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem viewDirtyMemoryMapToolStripMenuItem;
	}
}
