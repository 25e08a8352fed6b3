namespace ZalroDex
{
    partial class FormGetHvmDataMulti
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
            this.dgvHvm = new System.Windows.Forms.DataGridView();
            this.clmCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmHvmIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHvmId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPerfMon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDump = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBHvmPerfMon = new System.Windows.Forms.CheckBox();
            this.cBHvmDump = new System.Windows.Forms.CheckBox();
            this.rbFileTypeDiff = new System.Windows.Forms.RadioButton();
            this.rbFileTypeOne = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tBCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBInterval = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBPath = new System.Windows.Forms.TextBox();
            this.btSelect = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tBLimitSize = new System.Windows.Forms.TextBox();
            this.btStart = new System.Windows.Forms.Button();
            this.btStop = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHvm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvHvm
            // 
            this.dgvHvm.AllowUserToAddRows = false;
            this.dgvHvm.AllowUserToDeleteRows = false;
            this.dgvHvm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHvm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCheck,
            this.clmHvmIp,
            this.clmHvmId,
            this.clmPerfMon,
            this.clmDump,
            this.clmMessage});
            this.dgvHvm.Location = new System.Drawing.Point(12, 12);
            this.dgvHvm.Name = "dgvHvm";
            this.dgvHvm.RowHeadersVisible = false;
            this.dgvHvm.RowTemplate.Height = 21;
            this.dgvHvm.Size = new System.Drawing.Size(600, 200);
            this.dgvHvm.TabIndex = 0;
            this.dgvHvm.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Parameter_Changed);
            this.dgvHvm.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvHvm_CurrentCellDirtyStateChanged);
            // 
            // clmCheck
            // 
            this.clmCheck.HeaderText = "";
            this.clmCheck.Name = "clmCheck";
            this.clmCheck.Width = 30;
            // 
            // clmHvmIp
            // 
            this.clmHvmIp.HeaderText = "HVM IP Address";
            this.clmHvmIp.Name = "clmHvmIp";
            this.clmHvmIp.ReadOnly = true;
            this.clmHvmIp.Width = 110;
            // 
            // clmHvmId
            // 
            this.clmHvmId.HeaderText = "HVM ID";
            this.clmHvmId.Name = "clmHvmId";
            this.clmHvmId.ReadOnly = true;
            this.clmHvmId.Width = 100;
            // 
            // clmPerfMon
            // 
            this.clmPerfMon.HeaderText = "PerfMon";
            this.clmPerfMon.Name = "clmPerfMon";
            this.clmPerfMon.ReadOnly = true;
            this.clmPerfMon.Width = 90;
            // 
            // clmDump
            // 
            this.clmDump.HeaderText = "HVM Dump";
            this.clmDump.Name = "clmDump";
            this.clmDump.ReadOnly = true;
            this.clmDump.Width = 90;
            // 
            // clmMessage
            // 
            this.clmMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmMessage.HeaderText = "Message";
            this.clmMessage.Name = "clmMessage";
            this.clmMessage.ReadOnly = true;
            // 
            // cBHvmPerfMon
            // 
            this.cBHvmPerfMon.AutoSize = true;
            this.cBHvmPerfMon.Checked = true;
            this.cBHvmPerfMon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBHvmPerfMon.Location = new System.Drawing.Point(12, 222);
            this.cBHvmPerfMon.Name = "cBHvmPerfMon";
            this.cBHvmPerfMon.Size = new System.Drawing.Size(90, 16);
            this.cBHvmPerfMon.TabIndex = 1;
            this.cBHvmPerfMon.Text = "HvmPerfMon";
            this.cBHvmPerfMon.UseVisualStyleBackColor = true;
            this.cBHvmPerfMon.CheckedChanged += new System.EventHandler(this.Parameter_Changed);
            // 
            // cBHvmDump
            // 
            this.cBHvmDump.AutoSize = true;
            this.cBHvmDump.Location = new System.Drawing.Point(120, 222);
            this.cBHvmDump.Name = "cBHvmDump";
            this.cBHvmDump.Size = new System.Drawing.Size(80, 16);
            this.cBHvmDump.TabIndex = 2;
            this.cBHvmDump.Text = "HVM Dump";
            this.cBHvmDump.UseVisualStyleBackColor = true;
            this.cBHvmDump.CheckedChanged += new System.EventHandler(this.Parameter_Changed);
            // 
            // rbFileTypeDiff
            // 
            this.rbFileTypeDiff.AutoSize = true;
            this.rbFileTypeDiff.Checked = true;
            this.rbFileTypeDiff.Location = new System.Drawing.Point(230, 222);
            this.rbFileTypeDiff.Name = "rbFileTypeDiff";
            this.rbFileTypeDiff.Size = new System.Drawing.Size(120, 16);
            this.rbFileTypeDiff.TabIndex = 3;
            this.rbFileTypeDiff.TabStop = true;
            this.rbFileTypeDiff.Text = "File per collection";
            this.rbFileTypeDiff.UseVisualStyleBackColor = true;
            // 
            // rbFileTypeOne
            // 
            this.rbFileTypeOne.AutoSize = true;
            this.rbFileTypeOne.Location = new System.Drawing.Point(380, 222);
            this.rbFileTypeOne.Name = "rbFileTypeOne";
            this.rbFileTypeOne.Size = new System.Drawing.Size(70, 16);
            this.rbFileTypeOne.TabIndex = 4;
            this.rbFileTypeOne.Text = "One file";
            this.rbFileTypeOne.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 12);
            this.label1.Text = "Count :";
            // 
            // tBCount
            // 
            this.tBCount.Location = new System.Drawing.Point(120, 248);
            this.tBCount.MaxLength = 5;
            this.tBCount.Name = "tBCount";
            this.tBCount.Size = new System.Drawing.Size(60, 19);
            this.tBCount.TabIndex = 5;
            this.tBCount.Text = "1";
            this.tBCount.TextChanged += new System.EventHandler(this.Parameter_Changed);
            this.tBCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 251);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 12);
            this.label2.Text = "Interval (sec) :";
            // 
            // tBInterval
            // 
            this.tBInterval.Location = new System.Drawing.Point(300, 248);
            this.tBInterval.MaxLength = 5;
            this.tBInterval.Name = "tBInterval";
            this.tBInterval.Size = new System.Drawing.Size(60, 19);
            this.tBInterval.TabIndex = 6;
            this.tBInterval.Text = "60";
            this.tBInterval.TextChanged += new System.EventHandler(this.Parameter_Changed);
            this.tBInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 279);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 12);
            this.label3.Text = "Output Folder :";
            // 
            // tBPath
            // 
            this.tBPath.Location = new System.Drawing.Point(120, 276);
            this.tBPath.Name = "tBPath";
            this.tBPath.Size = new System.Drawing.Size(400, 19);
            this.tBPath.TabIndex = 7;
            this.tBPath.TextChanged += new System.EventHandler(this.Parameter_Changed);
            // 
            // btSelect
            // 
            this.btSelect.Location = new System.Drawing.Point(530, 274);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(82, 23);
            this.btSelect.TabIndex = 8;
            this.btSelect.Text = "Select...";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 307);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 12);
            this.label4.Text = "Limit Size (GB) :";
            // 
            // tBLimitSize
            // 
            this.tBLimitSize.Location = new System.Drawing.Point(120, 304);
            this.tBLimitSize.MaxLength = 4;
            this.tBLimitSize.Name = "tBLimitSize";
            this.tBLimitSize.Size = new System.Drawing.Size(60, 19);
            this.tBLimitSize.TabIndex = 9;
            this.tBLimitSize.Text = "1";
            this.tBLimitSize.TextChanged += new System.EventHandler(this.Parameter_Changed);
            this.tBLimitSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // btStart
            // 
            this.btStart.Location = new System.Drawing.Point(444, 330);
            this.btStart.Name = "btStart";
            this.btStart.Size = new System.Drawing.Size(82, 23);
            this.btStart.TabIndex = 10;
            this.btStart.Text = "Start";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // btStop
            // 
            this.btStop.Location = new System.Drawing.Point(530, 330);
            this.btStop.Name = "btStop";
            this.btStop.Size = new System.Drawing.Size(82, 23);
            this.btStop.TabIndex = 11;
            this.btStop.Text = "Stop";
            this.btStop.UseVisualStyleBackColor = true;
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // 
            // FormGetHvmDataMulti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 365);
            this.Controls.Add(this.dgvHvm);
            this.Controls.Add(this.cBHvmPerfMon);
            this.Controls.Add(this.cBHvmDump);
            this.Controls.Add(this.rbFileTypeDiff);
            this.Controls.Add(this.rbFileTypeOne);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBInterval);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBPath);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tBLimitSize);
            this.Controls.Add(this.btStart);
            this.Controls.Add(this.btStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormGetHvmDataMulti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trouble (Multi)";
            this.Load += new System.EventHandler(this.FormGetHvmDataMulti_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGetHvmDataMulti_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHvm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvHvm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHvmIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHvmId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPerfMon;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDump;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMessage;
        private System.Windows.Forms.CheckBox cBHvmPerfMon;
        private System.Windows.Forms.CheckBox cBHvmDump;
        private System.Windows.Forms.RadioButton rbFileTypeDiff;
        private System.Windows.Forms.RadioButton rbFileTypeOne;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBPath;
        private System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tBLimitSize;
        private System.Windows.Forms.Button btStart;
        private System.Windows.Forms.Button btStop;
    }
}
