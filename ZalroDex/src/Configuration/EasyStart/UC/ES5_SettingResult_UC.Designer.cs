namespace ZalroDex.Configuration.EasyStart.UC
{
    partial class ES5_SettingResult_UC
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new System.Windows.Forms.Button();
            this.btNext = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.grpboxHVMList = new System.Windows.Forms.GroupBox();
            this.dgvHvmList = new ZalroDex.Common.Controls.DgvDiffControl();
            this.grpboxHVMList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHvmList)).BeginInit();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(422, 374);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Finish";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btNext
            // 
            this.btNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNext.Location = new System.Drawing.Point(341, 374);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(75, 23);
            this.btNext.TabIndex = 2;
            this.btNext.Text = "Next";
            this.btNext.UseVisualStyleBackColor = true;
            this.btNext.Visible = false;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // btBack
            // 
            this.btBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btBack.Location = new System.Drawing.Point(260, 374);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(75, 23);
            this.btBack.TabIndex = 1;
            this.btBack.Text = "Back";
            this.btBack.UseVisualStyleBackColor = true;
            this.btBack.Visible = false;
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // grpboxHVMList
            // 
            this.grpboxHVMList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpboxHVMList.Controls.Add(this.dgvHvmList);
            this.grpboxHVMList.Location = new System.Drawing.Point(3, 3);
            this.grpboxHVMList.Name = "grpboxHVMList";
            this.grpboxHVMList.Size = new System.Drawing.Size(494, 365);
            this.grpboxHVMList.TabIndex = 0;
            this.grpboxHVMList.TabStop = false;
            this.grpboxHVMList.Text = "HVM List";
            // 
            // dgvHvmList
            // 
            this.dgvHvmList.AllowUserToAddRows = false;
            this.dgvHvmList.AllowUserToDeleteRows = false;
            this.dgvHvmList.AllowUserToResizeRows = false;
            this.dgvHvmList.CellDiffColor = System.Drawing.Color.Pink;
            this.dgvHvmList.CellReadOnlyDiffColor = System.Drawing.Color.Red;
            this.dgvHvmList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHvmList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHvmList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvHvmList.Location = new System.Drawing.Point(3, 15);
            this.dgvHvmList.Name = "dgvHvmList";
            this.dgvHvmList.RowBorderColor = System.Drawing.SystemColors.Window;
            this.dgvHvmList.RowBorderStart = 0;
            this.dgvHvmList.RowTemplate.Height = 21;
            this.dgvHvmList.Size = new System.Drawing.Size(488, 347);
            this.dgvHvmList.TabIndex = 0;
            // 
            // ES5_SettingResult_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpboxHVMList);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.btCancel);
            this.Name = "ES5_SettingResult_UC";
            this.Size = new System.Drawing.Size(500, 400);
            this.grpboxHVMList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHvmList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.Button btBack;
        private ZalroDex.Common.Controls.DgvDiffControl dgvHvmList;
        private System.Windows.Forms.GroupBox grpboxHVMList;
    }
}
