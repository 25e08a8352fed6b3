namespace ZalroDex.Viewer.UserForm
{
    partial class FormProfileSelect
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProfileSelect));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpLpar = new System.Windows.Forms.GroupBox();
            this.chkLogicNic = new System.Windows.Forms.CheckBox();
            this.chkUSB = new System.Windows.Forms.CheckBox();
            this.chkLPAR_Config = new System.Windows.Forms.CheckBox();
            this.chkLogicHBA = new System.Windows.Forms.CheckBox();
            this.grpHVM = new System.Windows.Forms.GroupBox();
            this.chkHVM_Config = new System.Windows.Forms.CheckBox();
            this.chkPhysicsHBA = new System.Windows.Forms.CheckBox();
            this.chkHVM_CPU = new System.Windows.Forms.CheckBox();
            this.chkPhysicsNic = new System.Windows.Forms.CheckBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.chkShowUndef = new System.Windows.Forms.CheckBox();
            this.btnSort = new System.Windows.Forms.Button();
            this.lblGridTitle = new System.Windows.Forms.Label();
            this.dgvSelectProfile = new System.Windows.Forms.DataGridView();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.prgStatusBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpLpar.SuspendLayout();
            this.grpHVM.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectProfile)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpLpar);
            this.splitContainer1.Panel1.Controls.Add(this.grpHVM);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(788, 537);
            this.splitContainer1.SplitterDistance = 58;
            this.splitContainer1.TabIndex = 0;
            // 
            // grpLpar
            // 
            this.grpLpar.Controls.Add(this.chkLogicNic);
            this.grpLpar.Controls.Add(this.chkUSB);
            this.grpLpar.Controls.Add(this.chkLPAR_Config);
            this.grpLpar.Controls.Add(this.chkLogicHBA);
            this.grpLpar.Location = new System.Drawing.Point(10, 11);
            this.grpLpar.Name = "grpLpar";
            this.grpLpar.Size = new System.Drawing.Size(314, 37);
            this.grpLpar.TabIndex = 0;
            this.grpLpar.TabStop = false;
            this.grpLpar.Text = "LPAR";
            this.grpLpar.Visible = false;
            // 
            // chkLogicNic
            // 
            this.chkLogicNic.AutoSize = true;
            this.chkLogicNic.Enabled = false;
            this.chkLogicNic.Location = new System.Drawing.Point(69, 13);
            this.chkLogicNic.Name = "chkLogicNic";
            this.chkLogicNic.Size = new System.Drawing.Size(83, 16);
            this.chkLogicNic.TabIndex = 1;
            this.chkLogicNic.Text = "Logical NIC";
            this.chkLogicNic.UseVisualStyleBackColor = true;
            // 
            // chkUSB
            // 
            this.chkUSB.AutoSize = true;
            this.chkUSB.Enabled = false;
            this.chkUSB.Location = new System.Drawing.Point(252, 13);
            this.chkUSB.Name = "chkUSB";
            this.chkUSB.Size = new System.Drawing.Size(47, 16);
            this.chkUSB.TabIndex = 3;
            this.chkUSB.Text = "USB";
            this.chkUSB.UseVisualStyleBackColor = true;
            // 
            // chkLPAR_Config
            // 
            this.chkLPAR_Config.AutoSize = true;
            this.chkLPAR_Config.Enabled = false;
            this.chkLPAR_Config.Location = new System.Drawing.Point(6, 13);
            this.chkLPAR_Config.Name = "chkLPAR_Config";
            this.chkLPAR_Config.Size = new System.Drawing.Size(57, 16);
            this.chkLPAR_Config.TabIndex = 0;
            this.chkLPAR_Config.Text = "Config";
            this.chkLPAR_Config.UseVisualStyleBackColor = true;
            // 
            // chkLogicHBA
            // 
            this.chkLogicHBA.AutoSize = true;
            this.chkLogicHBA.Enabled = false;
            this.chkLogicHBA.Location = new System.Drawing.Point(158, 13);
            this.chkLogicHBA.Name = "chkLogicHBA";
            this.chkLogicHBA.Size = new System.Drawing.Size(88, 16);
            this.chkLogicHBA.TabIndex = 2;
            this.chkLogicHBA.Text = "Logical HBA";
            this.chkLogicHBA.UseVisualStyleBackColor = true;
            // 
            // grpHVM
            // 
            this.grpHVM.Controls.Add(this.chkHVM_Config);
            this.grpHVM.Controls.Add(this.chkPhysicsHBA);
            this.grpHVM.Controls.Add(this.chkHVM_CPU);
            this.grpHVM.Controls.Add(this.chkPhysicsNic);
            this.grpHVM.Location = new System.Drawing.Point(10, 11);
            this.grpHVM.Name = "grpHVM";
            this.grpHVM.Size = new System.Drawing.Size(375, 38);
            this.grpHVM.TabIndex = 0;
            this.grpHVM.TabStop = false;
            this.grpHVM.Text = "HVM";
            this.grpHVM.Visible = false;
            // 
            // chkHVM_Config
            // 
            this.chkHVM_Config.AutoSize = true;
            this.chkHVM_Config.Enabled = false;
            this.chkHVM_Config.Location = new System.Drawing.Point(6, 14);
            this.chkHVM_Config.Name = "chkHVM_Config";
            this.chkHVM_Config.Size = new System.Drawing.Size(57, 16);
            this.chkHVM_Config.TabIndex = 8;
            this.chkHVM_Config.Text = "Config";
            this.chkHVM_Config.UseVisualStyleBackColor = true;
            // 
            // chkPhysicsHBA
            // 
            this.chkPhysicsHBA.AutoSize = true;
            this.chkPhysicsHBA.Enabled = false;
            this.chkPhysicsHBA.Location = new System.Drawing.Point(165, 14);
            this.chkPhysicsHBA.Name = "chkPhysicsHBA";
            this.chkPhysicsHBA.Size = new System.Drawing.Size(95, 16);
            this.chkPhysicsHBA.TabIndex = 0;
            this.chkPhysicsHBA.Text = "Physical HBA";
            this.chkPhysicsHBA.UseVisualStyleBackColor = true;
            // 
            // chkHVM_CPU
            // 
            this.chkHVM_CPU.AutoSize = true;
            this.chkHVM_CPU.Enabled = false;
            this.chkHVM_CPU.Location = new System.Drawing.Point(266, 14);
            this.chkHVM_CPU.Name = "chkHVM_CPU";
            this.chkHVM_CPU.Size = new System.Drawing.Size(94, 16);
            this.chkHVM_CPU.TabIndex = 1;
            this.chkHVM_CPU.Text = "Physical CPU";
            this.chkHVM_CPU.UseVisualStyleBackColor = true;
            // 
            // chkPhysicsNic
            // 
            this.chkPhysicsNic.AutoSize = true;
            this.chkPhysicsNic.Enabled = false;
            this.chkPhysicsNic.Location = new System.Drawing.Point(69, 14);
            this.chkPhysicsNic.Name = "chkPhysicsNic";
            this.chkPhysicsNic.Size = new System.Drawing.Size(90, 16);
            this.chkPhysicsNic.TabIndex = 7;
            this.chkPhysicsNic.Text = "Physical NIC";
            this.chkPhysicsNic.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.chkShowUndef);
            this.splitContainer2.Panel1.Controls.Add(this.btnSort);
            this.splitContainer2.Panel1.Controls.Add(this.lblGridTitle);
            this.splitContainer2.Panel1.Controls.Add(this.dgvSelectProfile);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnExportCSV);
            this.splitContainer2.Panel2.Controls.Add(this.btnClose);
            this.splitContainer2.Size = new System.Drawing.Size(788, 475);
            this.splitContainer2.SplitterDistance = 422;
            this.splitContainer2.TabIndex = 0;
            // 
            // chkShowUndef
            // 
            this.chkShowUndef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowUndef.AutoSize = true;
            this.chkShowUndef.Checked = true;
            this.chkShowUndef.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowUndef.Location = new System.Drawing.Point(596, 5);
            this.chkShowUndef.Name = "chkShowUndef";
            this.chkShowUndef.Size = new System.Drawing.Size(106, 16);
            this.chkShowUndef.TabIndex = 1;
            this.chkShowUndef.Text = "Show Undefined";
            this.chkShowUndef.UseVisualStyleBackColor = true;
            this.chkShowUndef.Visible = false;
            this.chkShowUndef.CheckedChanged += new System.EventHandler(this.chkShowUndef_CheckedChanged);
            // 
            // btnSort
            // 
            this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSort.Location = new System.Drawing.Point(708, 1);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(75, 23);
            this.btnSort.TabIndex = 2;
            this.btnSort.Text = "Sort Reset";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // lblGridTitle
            // 
            this.lblGridTitle.AutoSize = true;
            this.lblGridTitle.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblGridTitle.Location = new System.Drawing.Point(1, 5);
            this.lblGridTitle.Name = "lblGridTitle";
            this.lblGridTitle.Size = new System.Drawing.Size(70, 15);
            this.lblGridTitle.TabIndex = 0;
            this.lblGridTitle.Text = "LPAR List";
            // 
            // dgvSelectProfile
            // 
            this.dgvSelectProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSelectProfile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSelectProfile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSelectProfile.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSelectProfile.Location = new System.Drawing.Point(0, 30);
            this.dgvSelectProfile.Name = "dgvSelectProfile";
            this.dgvSelectProfile.ReadOnly = true;
            this.dgvSelectProfile.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvSelectProfile.RowTemplate.Height = 21;
            this.dgvSelectProfile.Size = new System.Drawing.Size(784, 388);
            this.dgvSelectProfile.StandardTab = true;
            this.dgvSelectProfile.TabIndex = 3;
            this.dgvSelectProfile.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvSelectProfile_SortCompare);
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportCSV.Location = new System.Drawing.Point(571, 8);
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.Size = new System.Drawing.Size(83, 30);
            this.btnExportCSV.TabIndex = 0;
            this.btnExportCSV.Text = "Export";
            this.btnExportCSV.UseVisualStyleBackColor = true;
            this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(660, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prgStatusBar,
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(788, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // prgStatusBar
            // 
            this.prgStatusBar.Name = "prgStatusBar";
            this.prgStatusBar.Size = new System.Drawing.Size(100, 16);
            this.prgStatusBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgStatusBar.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(9, 17);
            this.lblStatus.Text = " ";
            this.lblStatus.Visible = false;
            // 
            // FormProfileSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 562);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormProfileSelect";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FormProfileSelect";
            this.Load += new System.EventHandler(this.FormProfileSelect_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProfileSelect_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpLpar.ResumeLayout(false);
            this.grpLpar.PerformLayout();
            this.grpHVM.ResumeLayout(false);
            this.grpHVM.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectProfile)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvSelectProfile;
        private System.Windows.Forms.GroupBox grpHVM;
        private System.Windows.Forms.CheckBox chkPhysicsHBA;
        private System.Windows.Forms.CheckBox chkHVM_CPU;
        private System.Windows.Forms.CheckBox chkPhysicsNic;
        private System.Windows.Forms.GroupBox grpLpar;
        private System.Windows.Forms.CheckBox chkLogicNic;
        private System.Windows.Forms.CheckBox chkUSB;
        private System.Windows.Forms.CheckBox chkLPAR_Config;
        private System.Windows.Forms.CheckBox chkLogicHBA;
        private System.Windows.Forms.Button btnExportCSV;
        private System.Windows.Forms.Label lblGridTitle;
        private System.Windows.Forms.CheckBox chkHVM_Config;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar prgStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.CheckBox chkShowUndef;
    }
}
