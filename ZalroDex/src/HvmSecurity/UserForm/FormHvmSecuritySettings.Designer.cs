namespace ZalroDex.HvmSecurity.UserForm
{
	partial class FormHvmSecuritySettings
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHvmSecuritySettings));
			this.grpBoxNsSecSet = new System.Windows.Forms.GroupBox();
			this.dgvNsSecSet = new System.Windows.Forms.DataGridView();
			this.grpBoxHvmSecSet = new System.Windows.Forms.GroupBox();
			this.dgvHvmSecSet = new System.Windows.Forms.DataGridView();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.ctxtMuStripNss = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.imgLstConnTest = new System.Windows.Forms.ImageList(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewButtonDisableColumn1 = new System.Windows.Forms.DataGridViewButtonDisableColumn();
			this.colHvmIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colShProtocol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colShVerify = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFileUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colConnTestImg = new System.Windows.Forms.DataGridViewImageColumn();
			this.colConnTest = new System.Windows.Forms.DataGridViewButtonDisableColumn();
			this.grpBoxNsSecSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNsSecSet)).BeginInit();
			this.grpBoxHvmSecSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvHvmSecSet)).BeginInit();
			this.SuspendLayout();
			//
			// grpBoxNsSecSet
			//
			this.grpBoxNsSecSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpBoxNsSecSet.BackColor = System.Drawing.Color.Transparent;
			this.grpBoxNsSecSet.Controls.Add(this.dgvNsSecSet);
			this.grpBoxNsSecSet.Location = new System.Drawing.Point(12, 12);
			this.grpBoxNsSecSet.Name = "grpBoxNsSecSet";
			this.grpBoxNsSecSet.Size = new System.Drawing.Size(748, 273);
			this.grpBoxNsSecSet.TabIndex = 1;
			this.grpBoxNsSecSet.TabStop = false;
			this.grpBoxNsSecSet.Text = "groupBox1";
			//
			// dgvNsSecSet
			//
			this.dgvNsSecSet.AllowUserToAddRows = false;
			this.dgvNsSecSet.AllowUserToDeleteRows = false;
			this.dgvNsSecSet.AllowUserToResizeRows = false;
			this.dgvNsSecSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvNsSecSet.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgvNsSecSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNsSecSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colHvmIp,
			this.colShProtocol,
			this.colShVerify,
			this.colUserName,
			this.colPassword,
			this.colFileUser,
			this.colConnTestImg,
			this.colConnTest});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvNsSecSet.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvNsSecSet.Location = new System.Drawing.Point(6, 18);
			this.dgvNsSecSet.Name = "dgvNsSecSet";
			this.dgvNsSecSet.RowHeadersVisible = false;
			this.dgvNsSecSet.RowTemplate.Height = 21;
			this.dgvNsSecSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvNsSecSet.Size = new System.Drawing.Size(736, 249);
			this.dgvNsSecSet.TabIndex = 0;
			this.dgvNsSecSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNsSecSet_CellValueChanged);
			this.dgvNsSecSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvNsSecSet_MouseDown);
			this.dgvNsSecSet.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvNsSecSet_SortCompare);
			this.dgvNsSecSet.Sorted += new System.EventHandler(this.dgvNsSecSet_Sorted);
			this.dgvNsSecSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvNsSecSet_MouseClick);
			this.dgvNsSecSet.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNsSecSet_CellMouseDown);
			this.dgvNsSecSet.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNsSecSet_CellEndEdit);
			this.dgvNsSecSet.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvNsSecSet_CellPainting);
			this.dgvNsSecSet.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvNsSecSet_EditingControlShowing);
			this.dgvNsSecSet.SelectionChanged += new System.EventHandler(this.dgvNsSecSet_SelectionChanged);
			//
			// grpBoxHvmSecSet
			//
			this.grpBoxHvmSecSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpBoxHvmSecSet.BackColor = System.Drawing.Color.Transparent;
			this.grpBoxHvmSecSet.Controls.Add(this.dgvHvmSecSet);
			this.grpBoxHvmSecSet.Location = new System.Drawing.Point(12, 291);
			this.grpBoxHvmSecSet.Name = "grpBoxHvmSecSet";
			this.grpBoxHvmSecSet.Size = new System.Drawing.Size(748, 184);
			this.grpBoxHvmSecSet.TabIndex = 1;
			this.grpBoxHvmSecSet.TabStop = false;
			this.grpBoxHvmSecSet.Text = "groupBox1";
			//
			// dgvHvmSecSet
			//
			this.dgvHvmSecSet.AllowUserToAddRows = false;
			this.dgvHvmSecSet.AllowUserToDeleteRows = false;
			this.dgvHvmSecSet.AllowUserToOrderColumns = true;
			this.dgvHvmSecSet.AllowUserToResizeRows = false;
			this.dgvHvmSecSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvHvmSecSet.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgvHvmSecSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvHvmSecSet.Location = new System.Drawing.Point(6, 18);
			this.dgvHvmSecSet.Name = "dgvHvmSecSet";
			this.dgvHvmSecSet.ReadOnly = true;
			this.dgvHvmSecSet.RowHeadersVisible = false;
			this.dgvHvmSecSet.RowTemplate.Height = 21;
			this.dgvHvmSecSet.Size = new System.Drawing.Size(736, 160);
			this.dgvHvmSecSet.StandardTab = true;
			this.dgvHvmSecSet.TabIndex = 0;
			//
			// btnSave
			//
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(594, 481);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			//
			// btnClose
			//
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(679, 481);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			//
			// ctxtMuStripNss
			//
			this.ctxtMuStripNss.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctxtMuStripNss.Name = "ctxtMuStripMPList";
			this.ctxtMuStripNss.Size = new System.Drawing.Size(61, 4);
			//
			// imgLstConnTest
			//
			this.imgLstConnTest.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgLstConnTest.ImageSize = new System.Drawing.Size(16, 16);
			this.imgLstConnTest.TransparentColor = System.Drawing.Color.Transparent;
			//
			// dataGridViewTextBoxColumn1
			//
			this.dataGridViewTextBoxColumn1.Frozen = true;
			this.dataGridViewTextBoxColumn1.HeaderText = "HVM IP Address";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			//
			// dataGridViewTextBoxColumn2
			//
			this.dataGridViewTextBoxColumn2.HeaderText = "Login User Name";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.Width = 150;
			//
			// dataGridViewTextBoxColumn3
			//
			this.dataGridViewTextBoxColumn3.HeaderText = "Login Password";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn3.Width = 150;
			//
			// dataGridViewTextBoxColumn4
			//
			this.dataGridViewTextBoxColumn4.HeaderText = "認証ファイル格納先";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.Visible = false;
			this.dataGridViewTextBoxColumn4.Width = 300;
			//
			// dataGridViewButtonDisableColumn1
			//
			this.dataGridViewButtonDisableColumn1.HeaderText = "Connection test";
			this.dataGridViewButtonDisableColumn1.Name = "dataGridViewButtonDisableColumn1";
			this.dataGridViewButtonDisableColumn1.ReadOnly = true;
			this.dataGridViewButtonDisableColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewButtonDisableColumn1.Text = "Execute";
			//
			// colHvmIp
			//
			this.colHvmIp.Frozen = true;
			this.colHvmIp.HeaderText = "HVM IP Address";
			this.colHvmIp.Name = "colHvmIp";
			this.colHvmIp.ReadOnly = true;
			//
			// colShProtocol
			//
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colShProtocol.DefaultCellStyle = dataGridViewCellStyle2;
			this.colShProtocol.HeaderText = "HvmSh Protocol";
			this.colShProtocol.Name = "colShProtocol";
			this.colShProtocol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colShProtocol.Width = 90;
			//
			// colShVerify
			//
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colShVerify.DefaultCellStyle = dataGridViewCellStyle3;
			this.colShVerify.HeaderText = "HvmSh Verify";
			this.colShVerify.Name = "colShVerify";
			this.colShVerify.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.colShVerify.Width = 70;
			//
			// colUserName
			//
			this.colUserName.HeaderText = "Login User Name";
			this.colUserName.Name = "colUserName";
			this.colUserName.Width = 165;
			//
			// colPassword
			//
			this.colPassword.HeaderText = "Login Password";
			this.colPassword.Name = "colPassword";
			this.colPassword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colPassword.Width = 165;
			//
			// colFileUser
			//
			this.colFileUser.HeaderText = "認証ファイル格納先";
			this.colFileUser.Name = "colFileUser";
			this.colFileUser.Visible = false;
			this.colFileUser.Width = 300;
			//
			// colConnTestImg
			//
			this.colConnTestImg.HeaderText = "";
			this.colConnTestImg.Name = "colConnTestImg";
			this.colConnTestImg.ReadOnly = true;
			this.colConnTestImg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colConnTestImg.Width = 25;
			//
			// colConnTest
			//
			this.colConnTest.HeaderText = "Connection test";
			this.colConnTest.Name = "colConnTest";
			this.colConnTest.ReadOnly = true;
			this.colConnTest.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colConnTest.Text = "Execute";
			//
			// FormHvmSecuritySettings
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(772, 512);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpBoxNsSecSet);
			this.Controls.Add(this.grpBoxHvmSecSet);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormHvmSecuritySettings";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "FormHvmSecuritySettings";
			this.Load += new System.EventHandler(this.FormHvmSecuritySettings_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHvmSecuritySettings_FormClosing);
			this.grpBoxNsSecSet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvNsSecSet)).EndInit();
			this.grpBoxHvmSecSet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvHvmSecSet)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox grpBoxNsSecSet;
		private System.Windows.Forms.DataGridView dgvNsSecSet;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private System.Windows.Forms.DataGridViewButtonDisableColumn dataGridViewButtonDisableColumn1;
		private System.Windows.Forms.GroupBox grpBoxHvmSecSet;
		private System.Windows.Forms.DataGridView dgvHvmSecSet;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ContextMenuStrip ctxtMuStripNss;
		private System.Windows.Forms.ImageList imgLstConnTest;
		private System.Windows.Forms.DataGridViewTextBoxColumn colHvmIp;
		private System.Windows.Forms.DataGridViewComboBoxColumn colShProtocol;
		private System.Windows.Forms.DataGridViewComboBoxColumn colShVerify;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUserName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPassword;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFileUser;
		private System.Windows.Forms.DataGridViewImageColumn colConnTestImg;
		private System.Windows.Forms.DataGridViewButtonDisableColumn colConnTest;
	}
}
