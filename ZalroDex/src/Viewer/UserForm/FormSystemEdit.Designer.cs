namespace ZalroDex.Viewer.UserForm
{
    partial class FormSystemEdit
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemEdit));
            this.cboAllSystem = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSelSystemSave = new System.Windows.Forms.Button();
            this.btnConfigView = new System.Windows.Forms.Button();
            this.btnSystemDel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeAllSystem = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.treeSelectedSystem = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.btnConfigList = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.imageListAllSystem = new System.Windows.Forms.ImageList(this.components);
            this.imageListSelectSystem = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.prgStatusBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboAllSystem
            // 
            this.cboAllSystem.FormattingEnabled = true;
            this.cboAllSystem.Location = new System.Drawing.Point(2, 15);
            this.cboAllSystem.Name = "cboAllSystem";
            this.cboAllSystem.Size = new System.Drawing.Size(145, 20);
            this.cboAllSystem.TabIndex = 1;
            this.cboAllSystem.SelectedIndexChanged += new System.EventHandler(this.cboAllSystem_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(21, 132);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(76, 35);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = ">";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point(21, 189);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(76, 35);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "<";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSelSystemSave
            // 
            this.btnSelSystemSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelSystemSave.Enabled = false;
            this.btnSelSystemSave.Location = new System.Drawing.Point(216, 388);
            this.btnSelSystemSave.Name = "btnSelSystemSave";
            this.btnSelSystemSave.Size = new System.Drawing.Size(58, 26);
            this.btnSelSystemSave.TabIndex = 6;
            this.btnSelSystemSave.Text = "Save";
            this.btnSelSystemSave.UseVisualStyleBackColor = true;
            this.btnSelSystemSave.Click += new System.EventHandler(this.btnSelSystemSave_Click);
            // 
            // btnConfigView
            // 
            this.btnConfigView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigView.Enabled = false;
            this.btnConfigView.Location = new System.Drawing.Point(521, 460);
            this.btnConfigView.Name = "btnConfigView";
            this.btnConfigView.Size = new System.Drawing.Size(83, 30);
            this.btnConfigView.TabIndex = 2;
            this.btnConfigView.Text = "Config View";
            this.btnConfigView.UseVisualStyleBackColor = true;
            this.btnConfigView.Click += new System.EventHandler(this.btnConfigView_Click);
            // 
            // btnSystemDel
            // 
            this.btnSystemDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSystemDel.Enabled = false;
            this.btnSystemDel.Location = new System.Drawing.Point(216, 11);
            this.btnSystemDel.Name = "btnSystemDel";
            this.btnSystemDel.Size = new System.Drawing.Size(58, 26);
            this.btnSystemDel.TabIndex = 3;
            this.btnSystemDel.Text = "Delete";
            this.btnSystemDel.UseVisualStyleBackColor = true;
            this.btnSystemDel.Click += new System.EventHandler(this.btnSystemDel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.splitContainer1);
            this.groupBox3.Location = new System.Drawing.Point(13, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(680, 442);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "System Select";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 15);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeAllSystem);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(674, 424);
            this.splitContainer1.SplitterDistance = 271;
            this.splitContainer1.TabIndex = 6;
            // 
            // treeAllSystem
            // 
            this.treeAllSystem.AllowDrop = true;
            this.treeAllSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeAllSystem.CheckBoxes = true;
            this.treeAllSystem.Location = new System.Drawing.Point(1, 15);
            this.treeAllSystem.Name = "treeAllSystem";
            this.treeAllSystem.ShowNodeToolTips = true;
            this.treeAllSystem.Size = new System.Drawing.Size(265, 368);
            this.treeAllSystem.TabIndex = 1;
            this.treeAllSystem.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeAllSystem_AfterCheck);
            this.treeAllSystem.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAllSystem_BeforeCheck);
            this.treeAllSystem.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeAllSystem_BeforeSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "All System";
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnAdd);
            this.splitContainer2.Panel1.Controls.Add(this.btnDel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnNew);
            this.splitContainer2.Panel2.Controls.Add(this.btnSystemDel);
            this.splitContainer2.Panel2.Controls.Add(this.btnSaveAs);
            this.splitContainer2.Panel2.Controls.Add(this.btnSelSystemSave);
            this.splitContainer2.Panel2.Controls.Add(this.treeSelectedSystem);
            this.splitContainer2.Panel2.Controls.Add(this.cboAllSystem);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Size = new System.Drawing.Size(399, 424);
            this.splitContainer2.SplitterDistance = 114;
            this.splitContainer2.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Location = new System.Drawing.Point(154, 11);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(58, 26);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.Location = new System.Drawing.Point(154, 388);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(58, 26);
            this.btnSaveAs.TabIndex = 5;
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // treeSelectedSystem
            // 
            this.treeSelectedSystem.AllowDrop = true;
            this.treeSelectedSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeSelectedSystem.CheckBoxes = true;
            this.treeSelectedSystem.Location = new System.Drawing.Point(3, 47);
            this.treeSelectedSystem.Name = "treeSelectedSystem";
            this.treeSelectedSystem.ShowNodeToolTips = true;
            this.treeSelectedSystem.Size = new System.Drawing.Size(270, 336);
            this.treeSelectedSystem.TabIndex = 4;
            this.treeSelectedSystem.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeSelectedSystem_AfterCheck);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Selected System";
            // 
            // btnConfigList
            // 
            this.btnConfigList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigList.Enabled = false;
            this.btnConfigList.Location = new System.Drawing.Point(432, 460);
            this.btnConfigList.Name = "btnConfigList";
            this.btnConfigList.Size = new System.Drawing.Size(83, 30);
            this.btnConfigList.TabIndex = 1;
            this.btnConfigList.Text = "Config List";
            this.btnConfigList.UseVisualStyleBackColor = true;
            this.btnConfigList.Click += new System.EventHandler(this.btnConfigList_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(610, 460);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageListAllSystem
            // 
            this.imageListAllSystem.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListAllSystem.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListAllSystem.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListSelectSystem
            // 
            this.imageListSelectSystem.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListSelectSystem.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListSelectSystem.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prgStatusBar,
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 495);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(705, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // prgStatusBar
            // 
            this.prgStatusBar.Name = "prgStatusBar";
            this.prgStatusBar.Size = new System.Drawing.Size(100, 17);
            this.prgStatusBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgStatusBar.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(12, 18);
            this.lblStatus.Text = " ";
            this.lblStatus.Visible = false;
            // 
            // FormSystemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 517);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnConfigList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfigView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSystemEdit";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FormSystemEdit";
            this.Load += new System.EventHandler(this.FormSystemEdit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSystemEdit_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboAllSystem;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSelSystemSave;
        private System.Windows.Forms.Button btnConfigView;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSystemDel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeSelectedSystem;
        private System.Windows.Forms.TreeView treeAllSystem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnConfigList;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ImageList imageListAllSystem;
        private System.Windows.Forms.ImageList imageListSelectSystem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar prgStatusBar;
    }
}
