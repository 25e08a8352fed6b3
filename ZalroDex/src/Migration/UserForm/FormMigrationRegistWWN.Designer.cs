namespace ZalroDex.Migration.UserForm
{
    partial class FormMigrationRegistWWN
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btSetPass = new System.Windows.Forms.Button();
            this.btnChangeNickname = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExportCSV = new System.Windows.Forms.Button();
            this.btnNicknameClr = new System.Windows.Forms.Button();
            this.btnNicknameDef = new System.Windows.Forms.Button();
            this.btnNicknameRst = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnStorageAdd = new System.Windows.Forms.Button();
            this.btnUnregister = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.chkDetail = new System.Windows.Forms.CheckBox();
            this.dgvWWNList = new System.Windows.Forms.DataGridView();
            this.imgListProcState = new System.Windows.Forms.ImageList(this.components);
            this.rbWWNMultiple = new System.Windows.Forms.RadioButton();
            this.rbWWNSimple = new System.Windows.Forms.RadioButton();
            this.saveFileDlgCSVFile = new System.Windows.Forms.SaveFileDialog();
            this.tvStorage = new System.Windows.Forms.TreeView();
            this.tvTarget = new System.Windows.Forms.TreeView();
            this.contextMenuStripStorage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStringAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            this.btSetPass.Name = "btSetPass";
            this.btSetPass.Location = new System.Drawing.Point(8, 8);
            this.btSetPass.Text = "btSetPass";
            this.btnChangeNickname.Name = "btnChangeNickname";
            this.btnChangeNickname.Location = new System.Drawing.Point(8, 36);
            this.btnChangeNickname.Text = "btnChangeNickname";
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(8, 64);
            this.btnClose.Text = "btnClose";
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.Location = new System.Drawing.Point(8, 92);
            this.btnExportCSV.Text = "btnExportCSV";
            this.btnNicknameClr.Name = "btnNicknameClr";
            this.btnNicknameClr.Location = new System.Drawing.Point(8, 120);
            this.btnNicknameClr.Text = "btnNicknameClr";
            this.btnNicknameDef.Name = "btnNicknameDef";
            this.btnNicknameDef.Location = new System.Drawing.Point(8, 148);
            this.btnNicknameDef.Text = "btnNicknameDef";
            this.btnNicknameRst.Name = "btnNicknameRst";
            this.btnNicknameRst.Location = new System.Drawing.Point(8, 176);
            this.btnNicknameRst.Text = "btnNicknameRst";
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Location = new System.Drawing.Point(8, 204);
            this.btnRegister.Text = "btnRegister";
            this.btnStorageAdd.Name = "btnStorageAdd";
            this.btnStorageAdd.Location = new System.Drawing.Point(8, 232);
            this.btnStorageAdd.Text = "btnStorageAdd";
            this.btnUnregister.Name = "btnUnregister";
            this.btnUnregister.Location = new System.Drawing.Point(8, 260);
            this.btnUnregister.Text = "btnUnregister";
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Location = new System.Drawing.Point(8, 288);
            this.btnUpdate.Text = "btnUpdate";
            this.chkDetail.Name = "chkDetail";
            this.chkDetail.Location = new System.Drawing.Point(8, 316);
            this.chkDetail.Text = "chkDetail";
            this.chkDetail.AutoSize = true;
            this.dgvWWNList.AllowUserToAddRows = false;
            this.dgvWWNList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWWNList.Name = "dgvWWNList";
            this.dgvWWNList.Location = new System.Drawing.Point(8, 344);
            this.rbWWNMultiple.Name = "rbWWNMultiple";
            this.rbWWNMultiple.Location = new System.Drawing.Point(8, 372);
            this.rbWWNMultiple.Text = "rbWWNMultiple";
            this.rbWWNMultiple.AutoSize = true;
            this.rbWWNSimple.Name = "rbWWNSimple";
            this.rbWWNSimple.Location = new System.Drawing.Point(8, 400);
            this.rbWWNSimple.Text = "rbWWNSimple";
            this.rbWWNSimple.AutoSize = true;
            this.tvStorage.Name = "tvStorage";
            this.tvStorage.Location = new System.Drawing.Point(8, 428);
            this.tvTarget.Name = "tvTarget";
            this.tvTarget.Location = new System.Drawing.Point(8, 456);
            this.contextMenuStripStorage.Items.Add(this.toolStringAdd);
            this.toolStringAdd.Name = "toolStringAdd";
            this.toolStringAdd.Text = "Add Storage";
            this.contextMenuStripStorage.Items.Add(this.toolStripPassword);
            this.toolStripPassword.Name = "toolStripPassword";
            this.toolStripPassword.Text = "Storage Password";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMigrationRegistWWN_FormClosing);
            this.btSetPass.Click += new System.EventHandler(this.btSetPass_Click);
            this.btnExportCSV.Click += new System.EventHandler(this.btnExportCSV_Click);
            this.chkDetail.CheckedChanged += new System.EventHandler(this.chkDetail_CheckedChanged);
            this.btnNicknameDef.Click += new System.EventHandler(this.btnNicknameDef_Click);
            this.btnNicknameClr.Click += new System.EventHandler(this.btnNicknameClr_Click);
            this.btnNicknameRst.Click += new System.EventHandler(this.btnNicknameRst_Click);
            this.rbWWNSimple.CheckedChanged += new System.EventHandler(this.rbWWNMode_CheckedChanged);
            this.rbWWNMultiple.CheckedChanged += new System.EventHandler(this.rbWWNMode_CheckedChanged);
            this.tvTarget.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvTarget_AfterCheck);
            this.tvStorage.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvStorage_AfterCheck);
            this.dgvWWNList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvWWNList_CellPainting);
            this.dgvWWNList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWWNList_CellContentClick);
            this.dgvWWNList.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvWWNList_SortCompare);
            this.dgvWWNList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWWNList_CellValueChanged);
            this.dgvWWNList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvWWNList_DataError);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnUnregister.Click += new System.EventHandler(this.btnUnregister_Click);
            this.btnChangeNickname.Click += new System.EventHandler(this.btnChangeNickname_Click);
            this.btnStorageAdd.Click += new System.EventHandler(this.btnStorageAdd_Click);
            this.toolStringAdd.Click += new System.EventHandler(this.toolStringAdd_Click);
            this.toolStripPassword.Click += new System.EventHandler(this.toolStripPassword_Click);
            this.Controls.Add(this.btSetPass);
            this.Controls.Add(this.btnChangeNickname);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExportCSV);
            this.Controls.Add(this.btnNicknameClr);
            this.Controls.Add(this.btnNicknameDef);
            this.Controls.Add(this.btnNicknameRst);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnStorageAdd);
            this.Controls.Add(this.btnUnregister);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.chkDetail);
            this.Controls.Add(this.dgvWWNList);
            this.Controls.Add(this.rbWWNMultiple);
            this.Controls.Add(this.rbWWNSimple);
            this.Controls.Add(this.tvStorage);
            this.Controls.Add(this.tvTarget);
            this.tvStorage.ContextMenuStrip = this.contextMenuStripStorage;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Name = "FormMigrationRegistWWN";
            this.Text = "Register WWN";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btSetPass;
        private System.Windows.Forms.Button btnChangeNickname;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExportCSV;
        private System.Windows.Forms.Button btnNicknameClr;
        private System.Windows.Forms.Button btnNicknameDef;
        private System.Windows.Forms.Button btnNicknameRst;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnStorageAdd;
        private System.Windows.Forms.Button btnUnregister;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.CheckBox chkDetail;
        private System.Windows.Forms.DataGridView dgvWWNList;
        private System.Windows.Forms.ImageList imgListProcState;
        private System.Windows.Forms.RadioButton rbWWNMultiple;
        private System.Windows.Forms.RadioButton rbWWNSimple;
        private System.Windows.Forms.SaveFileDialog saveFileDlgCSVFile;
        private System.Windows.Forms.TreeView tvStorage;
        private System.Windows.Forms.TreeView tvTarget;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripStorage;
        private System.Windows.Forms.ToolStripMenuItem toolStringAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripPassword;
    }
}
