namespace ZalroDex.Common.UserForm
{
    partial class FormGetTecInfo
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGetTecInfo));
            this.chkListBoxMenu = new System.Windows.Forms.CheckedListBox();
            this.grpBoxItmes = new System.Windows.Forms.GroupBox();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.folderBrowserDialogGTI = new System.Windows.Forms.FolderBrowserDialog();
            this.grpBoxTarget = new System.Windows.Forms.GroupBox();
            this.lblTargets = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.statusStripGTI = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBarGTI = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelGTI = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpBoxItmes.SuspendLayout();
            this.grpBoxTarget.SuspendLayout();
            this.statusStripGTI.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkListBoxMenu
            // 
            this.chkListBoxMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkListBoxMenu.BackColor = System.Drawing.SystemColors.Control;
            this.chkListBoxMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkListBoxMenu.FormattingEnabled = true;
            this.chkListBoxMenu.Location = new System.Drawing.Point(14, 19);
            this.chkListBoxMenu.Name = "chkListBoxMenu";
            this.chkListBoxMenu.Size = new System.Drawing.Size(244, 42);
            this.chkListBoxMenu.TabIndex = 0;
            this.chkListBoxMenu.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListBoxMenu_ItemCheck);
            // 
            // grpBoxItmes
            // 
            this.grpBoxItmes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxItmes.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxItmes.Controls.Add(this.chkListBoxMenu);
            this.grpBoxItmes.Location = new System.Drawing.Point(12, 62);
            this.grpBoxItmes.Name = "grpBoxItmes";
            this.grpBoxItmes.Size = new System.Drawing.Size(270, 70);
            this.grpBoxItmes.TabIndex = 1;
            this.grpBoxItmes.TabStop = false;
            this.grpBoxItmes.Text = "Items";
            // 
            // btnExecute
            // 
            this.btnExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExecute.Location = new System.Drawing.Point(47, 141);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(75, 23);
            this.btnExecute.TabIndex = 2;
            this.btnExecute.Text = "Execute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(173, 141);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpBoxTarget
            // 
            this.grpBoxTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxTarget.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxTarget.Controls.Add(this.lblTargets);
            this.grpBoxTarget.Location = new System.Drawing.Point(12, 13);
            this.grpBoxTarget.Name = "grpBoxTarget";
            this.grpBoxTarget.Size = new System.Drawing.Size(270, 40);
            this.grpBoxTarget.TabIndex = 0;
            this.grpBoxTarget.TabStop = false;
            this.grpBoxTarget.Text = "Targets";
            // 
            // lblTargets
            // 
            this.lblTargets.AutoSize = true;
            this.lblTargets.Location = new System.Drawing.Point(8, 17);
            this.lblTargets.Name = "lblTargets";
            this.lblTargets.Size = new System.Drawing.Size(35, 12);
            this.lblTargets.TabIndex = 0;
            this.lblTargets.Text = "label1";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(47, 141);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // statusStripGTI
            // 
            this.statusStripGTI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBarGTI,
            this.toolStripStatusLabelGTI});
            this.statusStripGTI.Location = new System.Drawing.Point(0, 170);
            this.statusStripGTI.Name = "statusStripGTI";
            this.statusStripGTI.Size = new System.Drawing.Size(294, 22);
            this.statusStripGTI.SizingGrip = false;
            this.statusStripGTI.TabIndex = 5;
            this.statusStripGTI.Text = "statusStrip1";
            // 
            // toolStripProgressBarGTI
            // 
            this.toolStripProgressBarGTI.Name = "toolStripProgressBarGTI";
            this.toolStripProgressBarGTI.Size = new System.Drawing.Size(80, 17);
            this.toolStripProgressBarGTI.Visible = false;
            // 
            // toolStripStatusLabelGTI
            // 
            this.toolStripStatusLabelGTI.Name = "toolStripStatusLabelGTI";
            this.toolStripStatusLabelGTI.Size = new System.Drawing.Size(279, 17);
            this.toolStripStatusLabelGTI.Spring = true;
            this.toolStripStatusLabelGTI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormGetTecInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 192);
            this.Controls.Add(this.statusStripGTI);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpBoxTarget);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.grpBoxItmes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetTecInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Get Technical Info for Migration";
            this.Shown += new System.EventHandler(this.FormGetTecInfo_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGetTecInfo_FormClosing);
            this.grpBoxItmes.ResumeLayout(false);
            this.grpBoxTarget.ResumeLayout(false);
            this.grpBoxTarget.PerformLayout();
            this.statusStripGTI.ResumeLayout(false);
            this.statusStripGTI.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox chkListBoxMenu;
        private System.Windows.Forms.GroupBox grpBoxItmes;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogGTI;
        private System.Windows.Forms.GroupBox grpBoxTarget;
        private System.Windows.Forms.Label lblTargets;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.StatusStrip statusStripGTI;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarGTI;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelGTI;
    }
}
