namespace ZalroDex
{
	partial class FormPacketDump
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPacketDump));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.gBSetting = new System.Windows.Forms.GroupBox();
			this.lblLpar = new System.Windows.Forms.Label();
			this.lblNic = new System.Windows.Forms.Label();
			this.cbVnic = new System.Windows.Forms.ComboBox();
			this.lblVNic = new System.Windows.Forms.Label();
			this.cbLpar = new System.Windows.Forms.ComboBox();
			this.rbLpar = new System.Windows.Forms.RadioButton();
			this.rbNic = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dgvFilterSetting = new System.Windows.Forms.DataGridView();
			this.btParamAdd = new System.Windows.Forms.Button();
			this.btFilterClear = new System.Windows.Forms.Button();
			this.richTextBox3 = new System.Windows.Forms.RichTextBox();
			this.cbNic = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cBTargetHvmIp = new System.Windows.Forms.ComboBox();
			this.btSelect = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.tBPath = new System.Windows.Forms.TextBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.rBStart = new System.Windows.Forms.RadioButton();
			this.rBStop = new System.Windows.Forms.RadioButton();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.colCmbTarget = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colCmbDir = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colCmbOperation = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTxtTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvGroupView1 = new ZalroDex.Common.Controls.DgvGroupView();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.gBSetting.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvFilterSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvGroupView1)).BeginInit();
			this.SuspendLayout();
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
			this.splitContainer1.Size = new System.Drawing.Size(543, 544);
			this.splitContainer1.SplitterDistance = 60;
			this.splitContainer1.TabIndex = 33;
			// 
			// richTextBox2
			// 
			this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.richTextBox2.Location = new System.Drawing.Point(0, 0);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.ReadOnly = true;
			this.richTextBox2.Size = new System.Drawing.Size(543, 60);
			this.richTextBox2.TabIndex = 0;
			this.richTextBox2.Text = "Do not execute this function without direction of your representative. ";
			// 
			// gBSetting
			// 
			this.gBSetting.Controls.Add(this.lblLpar);
			this.gBSetting.Controls.Add(this.lblNic);
			this.gBSetting.Controls.Add(this.cbVnic);
			this.gBSetting.Controls.Add(this.lblVNic);
			this.gBSetting.Controls.Add(this.cbLpar);
			this.gBSetting.Controls.Add(this.rbLpar);
			this.gBSetting.Controls.Add(this.rbNic);
			this.gBSetting.Controls.Add(this.groupBox1);
			this.gBSetting.Controls.Add(this.cbNic);
			this.gBSetting.Controls.Add(this.label2);
			this.gBSetting.Controls.Add(this.cBTargetHvmIp);
			this.gBSetting.Controls.Add(this.btSelect);
			this.gBSetting.Controls.Add(this.label5);
			this.gBSetting.Controls.Add(this.tBPath);
			this.gBSetting.Location = new System.Drawing.Point(3, 3);
			this.gBSetting.Name = "gBSetting";
			this.gBSetting.Size = new System.Drawing.Size(535, 302);
			this.gBSetting.TabIndex = 0;
			this.gBSetting.TabStop = false;
			this.gBSetting.Text = "Setting";
			// 
			// lblLpar
			// 
			this.lblLpar.AutoSize = true;
			this.lblLpar.Location = new System.Drawing.Point(251, 39);
			this.lblLpar.Name = "lblLpar";
			this.lblLpar.Size = new System.Drawing.Size(36, 12);
			this.lblLpar.TabIndex = 6;
			this.lblLpar.Text = "LPAR:";
			// 
			// lblNic
			// 
			this.lblNic.AutoSize = true;
			this.lblNic.Location = new System.Drawing.Point(251, 15);
			this.lblNic.Name = "lblNic";
			this.lblNic.Size = new System.Drawing.Size(26, 12);
			this.lblNic.TabIndex = 3;
			this.lblNic.Text = "NIC:";
			// 
			// cbVnic
			// 
			this.cbVnic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVnic.FormattingEnabled = true;
			this.cbVnic.Location = new System.Drawing.Point(384, 36);
			this.cbVnic.Name = "cbVnic";
			this.cbVnic.Size = new System.Drawing.Size(43, 20);
			this.cbVnic.TabIndex = 9;
			// 
			// lblVNic
			// 
			this.lblVNic.AutoSize = true;
			this.lblVNic.Location = new System.Drawing.Point(338, 39);
			this.lblVNic.Name = "lblVNic";
			this.lblVNic.Size = new System.Drawing.Size(40, 12);
			this.lblVNic.TabIndex = 8;
			this.lblVNic.Text = "VNIC#:";
			// 
			// cbLpar
			// 
			this.cbLpar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLpar.FormattingEnabled = true;
			this.cbLpar.Location = new System.Drawing.Point(293, 36);
			this.cbLpar.Name = "cbLpar";
			this.cbLpar.Size = new System.Drawing.Size(39, 20);
			this.cbLpar.TabIndex = 7;
			this.cbLpar.SelectedIndexChanged += new System.EventHandler(this.cbLpar_SelectedIndexChanged);
			// 
			// rbLpar
			// 
			this.rbLpar.AutoSize = true;
			this.rbLpar.Location = new System.Drawing.Point(231, 39);
			this.rbLpar.Name = "rbLpar";
			this.rbLpar.Size = new System.Drawing.Size(14, 13);
			this.rbLpar.TabIndex = 5;
			this.rbLpar.UseVisualStyleBackColor = true;
			this.rbLpar.CheckedChanged += new System.EventHandler(this.rbLpar_CheckedChanged);
			// 
			// rbNic
			// 
			this.rbNic.AutoSize = true;
			this.rbNic.Checked = true;
			this.rbNic.Location = new System.Drawing.Point(231, 15);
			this.rbNic.Name = "rbNic";
			this.rbNic.Size = new System.Drawing.Size(14, 13);
			this.rbNic.TabIndex = 2;
			this.rbNic.TabStop = true;
			this.rbNic.UseVisualStyleBackColor = true;
			this.rbNic.CheckedChanged += new System.EventHandler(this.rbNic_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgvFilterSetting);
			this.groupBox1.Controls.Add(this.btParamAdd);
			this.groupBox1.Controls.Add(this.btFilterClear);
			this.groupBox1.Controls.Add(this.richTextBox3);
			this.groupBox1.Location = new System.Drawing.Point(6, 87);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(523, 209);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Filtering Setting";
			// 
			// dgvFilterSetting
			// 
			this.dgvFilterSetting.AllowUserToResizeColumns = false;
			this.dgvFilterSetting.AllowUserToResizeRows = false;
			this.dgvFilterSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFilterSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colCmbTarget,
				this.colCmbDir,
				this.colTxtTarget,
				this.colCmbOperation});
			this.dgvFilterSetting.Location = new System.Drawing.Point(6, 18);
			this.dgvFilterSetting.Name = "dgvFilterSetting";
			this.dgvFilterSetting.RowTemplate.Height = 21;
			this.dgvFilterSetting.Size = new System.Drawing.Size(429, 118);
			this.dgvFilterSetting.TabIndex = 0;
			this.dgvFilterSetting.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvFilterSetting_CellBeginEdit);
			this.dgvFilterSetting.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFilterSetting_CellEndEdit);
			// 
			// btParamAdd
			// 
			this.btParamAdd.Location = new System.Drawing.Point(441, 18);
			this.btParamAdd.Name = "btParamAdd";
			this.btParamAdd.Size = new System.Drawing.Size(75, 23);
			this.btParamAdd.TabIndex = 1;
			this.btParamAdd.Text = "Create";
			this.btParamAdd.UseVisualStyleBackColor = true;
			this.btParamAdd.Click += new System.EventHandler(this.btParamAdd_Click);
			// 
			// btFilterClear
			// 
			this.btFilterClear.Location = new System.Drawing.Point(441, 47);
			this.btFilterClear.Name = "btFilterClear";
			this.btFilterClear.Size = new System.Drawing.Size(75, 23);
			this.btFilterClear.TabIndex = 2;
			this.btFilterClear.Text = "Clear";
			this.btFilterClear.UseVisualStyleBackColor = true;
			this.btFilterClear.Click += new System.EventHandler(this.btFilterClear_Click);
			// 
			// richTextBox3
			// 
			this.richTextBox3.Location = new System.Drawing.Point(3, 142);
			this.richTextBox3.Name = "richTextBox3";
			this.richTextBox3.ReadOnly = true;
			this.richTextBox3.Size = new System.Drawing.Size(515, 61);
			this.richTextBox3.TabIndex = 3;
			this.richTextBox3.Text = "";
			// 
			// cbNic
			// 
			this.cbNic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNic.FormattingEnabled = true;
			this.cbNic.Location = new System.Drawing.Point(293, 12);
			this.cbNic.Name = "cbNic";
			this.cbNic.Size = new System.Drawing.Size(39, 20);
			this.cbNic.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "HVM IP Address:";
			// 
			// cBTargetHvmIp
			// 
			this.cBTargetHvmIp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cBTargetHvmIp.FormattingEnabled = true;
			this.cBTargetHvmIp.Location = new System.Drawing.Point(104, 12);
			this.cBTargetHvmIp.Name = "cBTargetHvmIp";
			this.cBTargetHvmIp.Size = new System.Drawing.Size(121, 20);
			this.cBTargetHvmIp.TabIndex = 1;
			this.cBTargetHvmIp.SelectedIndexChanged += new System.EventHandler(this.cBTargetHvmIp_SelectedIndexChanged);
			// 
			// btSelect
			// 
			this.btSelect.Location = new System.Drawing.Point(447, 60);
			this.btSelect.Name = "btSelect";
			this.btSelect.Size = new System.Drawing.Size(75, 23);
			this.btSelect.TabIndex = 12;
			this.btSelect.Text = "Select";
			this.btSelect.UseVisualStyleBackColor = true;
			this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(4, 65);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 12);
			this.label5.TabIndex = 10;
			this.label5.Text = "Folder Path:";
			// 
			// tBPath
			// 
			this.tBPath.Location = new System.Drawing.Point(76, 62);
			this.tBPath.Name = "tBPath";
			this.tBPath.ReadOnly = true;
			this.tBPath.Size = new System.Drawing.Size(365, 19);
			this.tBPath.TabIndex = 11;
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(256, 340);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(282, 137);
			this.richTextBox1.TabIndex = 4;
			this.richTextBox1.Text = "";
			// 
			// rBStart
			// 
			this.rBStart.Appearance = System.Windows.Forms.Appearance.Button;
			this.rBStart.Location = new System.Drawing.Point(3, 311);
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
			this.rBStop.Location = new System.Drawing.Point(84, 311);
			this.rBStop.Name = "rBStop";
			this.rBStop.Size = new System.Drawing.Size(75, 23);
			this.rBStop.TabIndex = 2;
			this.rBStop.TabStop = true;
			this.rBStop.Text = "Stop";
			this.rBStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rBStop.UseVisualStyleBackColor = true;
			this.rBStop.CheckedChanged += new System.EventHandler(this.rBStop_CheckedChanged);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Interval = 1000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// colCmbTarget
			// 
			this.colCmbTarget.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.colCmbTarget.HeaderText = "Filtering Factor";
			this.colCmbTarget.Items.AddRange(new object[] {
				"IP Address",
				"Port",
				"MAC Address",
				"Network",
				"Protocol"});
			this.colCmbTarget.Name = "colCmbTarget";
			// 
			// colCmbDir
			// 
			this.colCmbDir.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.colCmbDir.HeaderText = "Target";
			this.colCmbDir.Items.AddRange(new object[] {
				"Both",
				"Src",
				"Dst"});
			this.colCmbDir.Name = "colCmbDir";
			this.colCmbDir.Width = 60;
			// 
			// colCmbOperation
			// 
			this.colCmbOperation.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.colCmbOperation.HeaderText = "Operation";
			this.colCmbOperation.Items.AddRange(new object[] {
				"OR",
				"AND"});
			this.colCmbOperation.Name = "colCmbOperation";
			this.colCmbOperation.Width = 70;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Width = 120;
			// 
			// colTxtTarget
			// 
			this.colTxtTarget.HeaderText = "Value";
			this.colTxtTarget.Name = "colTxtTarget";
			this.colTxtTarget.Width = 120;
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
			this.dgvGroupView1.Location = new System.Drawing.Point(0, 340);
			this.dgvGroupView1.MultiSelect = false;
			this.dgvGroupView1.Name = "dgvGroupView1";
			this.dgvGroupView1.ReadOnly = true;
			this.dgvGroupView1.RowHeadersVisible = false;
			this.dgvGroupView1.RowTemplate.Height = 21;
			this.dgvGroupView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvGroupView1.Size = new System.Drawing.Size(250, 137);
			this.dgvGroupView1.TabIndex = 3;
			// 
			// FormPacketDump
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(543, 544);
			this.Controls.Add(this.splitContainer1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPacketDump";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormPacketDump";
			this.Load += new System.EventHandler(this.FormPacketDump_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPacketDump_FormClosing);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.gBSetting.ResumeLayout(false);
			this.gBSetting.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvFilterSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvGroupView1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.GroupBox gBSetting;
		private System.Windows.Forms.ComboBox cbNic;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cBTargetHvmIp;
		private System.Windows.Forms.Button btSelect;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tBPath;
		private System.Windows.Forms.RadioButton rBStart;
		private ZalroDex.Common.Controls.DgvGroupView dgvGroupView1;
		private System.Windows.Forms.RadioButton rBStop;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RichTextBox richTextBox3;
		private System.Windows.Forms.Button btFilterClear;
		private System.Windows.Forms.Button btParamAdd;
		private System.Windows.Forms.DataGridView dgvFilterSetting;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ComboBox cbVnic;
		private System.Windows.Forms.Label lblVNic;
		private System.Windows.Forms.ComboBox cbLpar;
		private System.Windows.Forms.RadioButton rbLpar;
		private System.Windows.Forms.RadioButton rbNic;
		private System.Windows.Forms.Label lblLpar;
		private System.Windows.Forms.Label lblNic;
		private System.Windows.Forms.DataGridViewComboBoxColumn colCmbTarget;
		private System.Windows.Forms.DataGridViewComboBoxColumn colCmbDir;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTxtTarget;
		private System.Windows.Forms.DataGridViewComboBoxColumn colCmbOperation;
	}
}
