namespace ZalroDex.Viewer.UserForm
{
    partial class FormProfile
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dgvVirtageProfile;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblSys;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkExpNo3;
        private System.Windows.Forms.CheckBox chkExpNo2;
        private System.Windows.Forms.CheckBox chkExpNo1;
        private System.Windows.Forms.CheckBox chkALL;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Button btnShowListALL;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.CheckBox chkExpNo4;
        private System.Windows.Forms.ImageList imageListSystemIcons;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar prgStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.CheckBox chkUnDef;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProfile));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkExpNo1 = new System.Windows.Forms.CheckBox();
            this.chkExpNo2 = new System.Windows.Forms.CheckBox();
            this.chkExpNo3 = new System.Windows.Forms.CheckBox();
            this.chkExpNo4 = new System.Windows.Forms.CheckBox();
            this.chkUnDef = new System.Windows.Forms.CheckBox();
            this.btnShowListALL = new System.Windows.Forms.Button();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.chkALL = new System.Windows.Forms.CheckBox();
            this.lblSys = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnSort = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvVirtageProfile = new System.Windows.Forms.DataGridView();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.imageListSystemIcons = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.prgStatusBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVirtageProfile)).BeginInit();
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
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(788, 540);
            this.splitContainer1.SplitterDistance = 214;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(210, 536);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCheck);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel1.Controls.Add(this.lblSys);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(570, 540);
            this.splitContainer2.SplitterDistance = 115;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.flowLayoutPanel1);
            this.groupBox2.Controls.Add(this.chkUnDef);
            this.groupBox2.Controls.Add(this.btnShowListALL);
            this.groupBox2.Controls.Add(this.cboType);
            this.groupBox2.Controls.Add(this.chkALL);
            this.groupBox2.Location = new System.Drawing.Point(4, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(561, 72);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Item Selection";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.Controls.Add(this.chkExpNo1);
            this.flowLayoutPanel1.Controls.Add(this.chkExpNo2);
            this.flowLayoutPanel1.Controls.Add(this.chkExpNo3);
            this.flowLayoutPanel1.Controls.Add(this.chkExpNo4);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(174, 46);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(385, 24);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // chkExpNo1
            // 
            this.chkExpNo1.AutoSize = true;
            this.chkExpNo1.Location = new System.Drawing.Point(3, 3);
            this.chkExpNo1.Name = "chkExpNo1";
            this.chkExpNo1.Size = new System.Drawing.Size(57, 16);
            this.chkExpNo1.TabIndex = 0;
            this.chkExpNo1.Text = "Config";
            this.chkExpNo1.UseVisualStyleBackColor = true;
            this.chkExpNo1.CheckedChanged += new System.EventHandler(this.chkExpNo1_CheckedChanged);
            // 
            // chkExpNo2
            // 
            this.chkExpNo2.AutoSize = true;
            this.chkExpNo2.Location = new System.Drawing.Point(66, 3);
            this.chkExpNo2.Name = "chkExpNo2";
            this.chkExpNo2.Size = new System.Drawing.Size(90, 16);
            this.chkExpNo2.TabIndex = 1;
            this.chkExpNo2.Text = "Physical NIC";
            this.chkExpNo2.UseVisualStyleBackColor = true;
            this.chkExpNo2.CheckedChanged += new System.EventHandler(this.chkExpNo2_CheckedChanged);
            // 
            // chkExpNo3
            // 
            this.chkExpNo3.AutoSize = true;
            this.chkExpNo3.Location = new System.Drawing.Point(162, 3);
            this.chkExpNo3.Name = "chkExpNo3";
            this.chkExpNo3.Size = new System.Drawing.Size(95, 16);
            this.chkExpNo3.TabIndex = 2;
            this.chkExpNo3.Text = "Physical HBA";
            this.chkExpNo3.UseVisualStyleBackColor = true;
            this.chkExpNo3.CheckedChanged += new System.EventHandler(this.chkExpNo3_CheckedChanged);
            // 
            // chkExpNo4
            // 
            this.chkExpNo4.AutoSize = true;
            this.chkExpNo4.Location = new System.Drawing.Point(263, 3);
            this.chkExpNo4.Name = "chkExpNo4";
            this.chkExpNo4.Size = new System.Drawing.Size(47, 16);
            this.chkExpNo4.TabIndex = 3;
            this.chkExpNo4.Text = "USB";
            this.chkExpNo4.UseVisualStyleBackColor = true;
            this.chkExpNo4.CheckedChanged += new System.EventHandler(this.chkExpNo4_CheckedChanged);
            // 
            // chkUnDef
            // 
            this.chkUnDef.AutoSize = true;
            this.chkUnDef.Location = new System.Drawing.Point(380, 6);
            this.chkUnDef.Name = "chkUnDef";
            this.chkUnDef.Size = new System.Drawing.Size(101, 16);
            this.chkUnDef.TabIndex = 7;
            this.chkUnDef.Text = "show UnDefine";
            this.chkUnDef.UseVisualStyleBackColor = true;
            this.chkUnDef.Visible = false;
            // 
            // btnShowListALL
            // 
            this.btnShowListALL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowListALL.Enabled = false;
            this.btnShowListALL.Location = new System.Drawing.Point(127, 18);
            this.btnShowListALL.Name = "btnShowListALL";
            this.btnShowListALL.Size = new System.Drawing.Size(75, 23);
            this.btnShowListALL.TabIndex = 1;
            this.btnShowListALL.Text = "Show List";
            this.btnShowListALL.UseVisualStyleBackColor = true;
            this.btnShowListALL.Click += new System.EventHandler(this.btnShowListALL_Click);
            // 
            // cboType
            // 
            this.cboType.AllowDrop = true;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(9, 20);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(115, 20);
            this.cboType.TabIndex = 0;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // chkALL
            // 
            this.chkALL.AutoSize = true;
            this.chkALL.Location = new System.Drawing.Point(129, 49);
            this.chkALL.Name = "chkALL";
            this.chkALL.Size = new System.Drawing.Size(44, 16);
            this.chkALL.TabIndex = 2;
            this.chkALL.Text = "ALL";
            this.chkALL.UseVisualStyleBackColor = true;
            this.chkALL.CheckedChanged += new System.EventHandler(this.chkALL_CheckedChanged);
            // 
            // lblSys
            // 
            this.lblSys.AutoSize = true;
            this.lblSys.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSys.Location = new System.Drawing.Point(-2, 6);
            this.lblSys.Name = "lblSys";
            this.lblSys.Size = new System.Drawing.Size(78, 27);
            this.lblSys.TabIndex = 0;
            this.lblSys.Text = "label1";
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnSort);
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            this.splitContainer3.Panel1.Controls.Add(this.dgvVirtageProfile);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.splitContainer3.Panel2.Controls.Add(this.btnExport);
            this.splitContainer3.Panel2.Controls.Add(this.btnClose);
            this.splitContainer3.Size = new System.Drawing.Size(570, 421);
            this.splitContainer3.SplitterDistance = 370;
            this.splitContainer3.TabIndex = 0;
            // 
            // btnSort
            // 
            this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSort.Location = new System.Drawing.Point(488, 3);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(75, 23);
            this.btnSort.TabIndex = 1;
            this.btnSort.Text = "Sort Reset";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "HVM List";
            // 
            // dgvVirtageProfile
            // 
            this.dgvVirtageProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVirtageProfile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvVirtageProfile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVirtageProfile.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgvVirtageProfile.Location = new System.Drawing.Point(4, 29);
            this.dgvVirtageProfile.Name = "dgvVirtageProfile";
            this.dgvVirtageProfile.ReadOnly = true;
            this.dgvVirtageProfile.RowTemplate.Height = 21;
            this.dgvVirtageProfile.Size = new System.Drawing.Size(567, 334);
            this.dgvVirtageProfile.StandardTab = true;
            this.dgvVirtageProfile.TabIndex = 2;
            this.dgvVirtageProfile.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvVirtageProfile_SortCompare);
            this.dgvVirtageProfile.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVirtageProfile_CellClick);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(354, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(83, 30);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(443, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageListSystemIcons
            // 
            this.imageListSystemIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListSystemIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListSystemIcons.TransparentColor = System.Drawing.Color.Magenta;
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
            // FormProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 562);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormProfile";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FormProfile";
            this.Load += new System.EventHandler(this.FormProfile_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProfile_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVirtageProfile)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
