namespace ZalroDex.LparConf.HVM_Screen
{
    partial class FormNumaMemSet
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNumaMemSet));
            this.grpMem = new System.Windows.Forms.GroupBox();
            this.grpSummary = new System.Windows.Forms.GroupBox();
            this.lblAssTotal = new System.Windows.Forms.Label();
            this.lblNodeTotal = new System.Windows.Forms.Label();
            this.lblAss = new System.Windows.Forms.Label();
            this.lblLparTotal = new System.Windows.Forms.Label();
            this.lblNode = new System.Windows.Forms.Label();
            this.lblLpar = new System.Windows.Forms.Label();
            this.dgvMemAssign = new System.Windows.Forms.DataGridView();
            this.colLparNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNodeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpMem.SuspendLayout();
            this.grpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemAssign)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMem
            // 
            this.grpMem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMem.Controls.Add(this.grpSummary);
            this.grpMem.Controls.Add(this.dgvMemAssign);
            this.grpMem.Location = new System.Drawing.Point(12, 12);
            this.grpMem.Name = "grpMem";
            this.grpMem.Size = new System.Drawing.Size(415, 392);
            this.grpMem.TabIndex = 0;
            this.grpMem.TabStop = false;
            this.grpMem.Text = "NUMA Memory Allocation";
            // 
            // grpSummary
            // 
            this.grpSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSummary.Controls.Add(this.lblAssTotal);
            this.grpSummary.Controls.Add(this.lblNodeTotal);
            this.grpSummary.Controls.Add(this.lblAss);
            this.grpSummary.Controls.Add(this.lblLparTotal);
            this.grpSummary.Controls.Add(this.lblNode);
            this.grpSummary.Controls.Add(this.lblLpar);
            this.grpSummary.Location = new System.Drawing.Point(6, 342);
            this.grpSummary.Name = "grpSummary";
            this.grpSummary.Size = new System.Drawing.Size(403, 44);
            this.grpSummary.TabIndex = 1;
            this.grpSummary.TabStop = false;
            this.grpSummary.Text = "Total Memroy Size [MB]";
            // 
            // lblAssTotal
            // 
            this.lblAssTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAssTotal.Location = new System.Drawing.Point(336, 19);
            this.lblAssTotal.Name = "lblAssTotal";
            this.lblAssTotal.Size = new System.Drawing.Size(54, 18);
            this.lblAssTotal.TabIndex = 5;
            this.lblAssTotal.Text = "9999999";
            this.lblAssTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNodeTotal
            // 
            this.lblNodeTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNodeTotal.Location = new System.Drawing.Point(216, 19);
            this.lblNodeTotal.Name = "lblNodeTotal";
            this.lblNodeTotal.Size = new System.Drawing.Size(54, 18);
            this.lblNodeTotal.TabIndex = 3;
            this.lblNodeTotal.Text = "9999999";
            this.lblNodeTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAss
            // 
            this.lblAss.Location = new System.Drawing.Point(290, 19);
            this.lblAss.Name = "lblAss";
            this.lblAss.Size = new System.Drawing.Size(42, 18);
            this.lblAss.TabIndex = 4;
            this.lblAss.Text = "Total :";
            this.lblAss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLparTotal
            // 
            this.lblLparTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLparTotal.Location = new System.Drawing.Point(79, 19);
            this.lblLparTotal.Name = "lblLparTotal";
            this.lblLparTotal.Size = new System.Drawing.Size(54, 18);
            this.lblLparTotal.TabIndex = 1;
            this.lblLparTotal.Text = "999999";
            this.lblLparTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNode
            // 
            this.lblNode.Location = new System.Drawing.Point(160, 19);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(51, 18);
            this.lblNode.TabIndex = 2;
            this.lblNode.Text = "NODE :";
            this.lblNode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLpar
            // 
            this.lblLpar.Location = new System.Drawing.Point(11, 19);
            this.lblLpar.Name = "lblLpar";
            this.lblLpar.Size = new System.Drawing.Size(65, 18);
            this.lblLpar.TabIndex = 0;
            this.lblLpar.Text = "LPAR#99 :";
            this.lblLpar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvMemAssign
            // 
            this.dgvMemAssign.AllowUserToAddRows = false;
            this.dgvMemAssign.AllowUserToDeleteRows = false;
            this.dgvMemAssign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMemAssign.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMemAssign.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLparNo,
            this.colNodeNo,
            this.colMemSize});
            this.dgvMemAssign.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvMemAssign.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dgvMemAssign.Location = new System.Drawing.Point(6, 18);
            this.dgvMemAssign.MultiSelect = false;
            this.dgvMemAssign.Name = "dgvMemAssign";
            this.dgvMemAssign.RowHeadersVisible = false;
            this.dgvMemAssign.RowTemplate.Height = 21;
            this.dgvMemAssign.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvMemAssign.Size = new System.Drawing.Size(403, 318);
            this.dgvMemAssign.TabIndex = 0;
            this.dgvMemAssign.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvMemAssign_CellBeginEdit);
            this.dgvMemAssign.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvMemAssign_SortCompare);
            this.dgvMemAssign.Sorted += new System.EventHandler(this.dgvMemAssign_Sorted);
            this.dgvMemAssign.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvMemAssign_MouseClick);
            this.dgvMemAssign.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvMemAssign_PreviewKeyDown);
            this.dgvMemAssign.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvMemAssign_CellPainting);
            this.dgvMemAssign.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMemAssign_CellMouseDoubleClick);
            this.dgvMemAssign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMemAssign_KeyDown);
            this.dgvMemAssign.SelectionChanged += new System.EventHandler(this.dgvMemAssign_SelectionChanged);
            // 
            // colLparNo
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colLparNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.colLparNo.HeaderText = "Lpar";
            this.colLparNo.Name = "colLparNo";
            this.colLparNo.ReadOnly = true;
            // 
            // colNodeNo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNodeNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colNodeNo.HeaderText = "Node";
            this.colNodeNo.Name = "colNodeNo";
            this.colNodeNo.ReadOnly = true;
            // 
            // colMemSize
            // 
            this.colMemSize.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMemSize.DefaultCellStyle = dataGridViewCellStyle3;
            this.colMemSize.FillWeight = 200F;
            this.colMemSize.HeaderText = "Mem";
            this.colMemSize.Name = "colMemSize";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(265, 410);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(353, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn2.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn3.FillWeight = 200F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // FormNumaMemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 441);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpMem);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormNumaMemSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormNumaMemSet";
            this.grpMem.ResumeLayout(false);
            this.grpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemAssign)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMem;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvMemAssign;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLparNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNodeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemSize;
        private System.Windows.Forms.GroupBox grpSummary;
        private System.Windows.Forms.Label lblLparTotal;
        private System.Windows.Forms.Label lblLpar;
        private System.Windows.Forms.Label lblNodeTotal;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Label lblAssTotal;
        private System.Windows.Forms.Label lblAss;
    }
}
