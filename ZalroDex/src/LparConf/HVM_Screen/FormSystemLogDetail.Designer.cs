namespace ZalroDex.LparConf.HVM_Screen
{
    partial class FormSystemLogDetail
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
            this.grpSystemLogsDetail = new System.Windows.Forms.GroupBox();
            this.txtSystemLogDetail = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpSystemLogsDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSystemLogsDetail
            // 
            this.grpSystemLogsDetail.Controls.Add(this.txtSystemLogDetail);
            this.grpSystemLogsDetail.Location = new System.Drawing.Point(3, 3);
            this.grpSystemLogsDetail.Name = "grpSystemLogsDetail";
            this.grpSystemLogsDetail.Size = new System.Drawing.Size(625, 223);
            this.grpSystemLogsDetail.TabIndex = 0;
            this.grpSystemLogsDetail.TabStop = false;
            this.grpSystemLogsDetail.Text = "HVM System Logs";
            // 
            // txtSystemLogDetail
            // 
            this.txtSystemLogDetail.Location = new System.Drawing.Point(9, 13);
            this.txtSystemLogDetail.MaxLength = 400;
            this.txtSystemLogDetail.Multiline = true;
            this.txtSystemLogDetail.Name = "txtSystemLogDetail";
            this.txtSystemLogDetail.Size = new System.Drawing.Size(610, 204);
            this.txtSystemLogDetail.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(553, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(69, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormSystemLogDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 266);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpSystemLogsDetail);
            this.Name = "FormSystemLogDetail";
            this.Text = "FormSystemLogDetail";
            this.Activated += new System.EventHandler(this.FormSystemLogDetail_Activated);
            this.grpSystemLogsDetail.ResumeLayout(false);
            this.grpSystemLogsDetail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSystemLogsDetail;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtSystemLogDetail;
    }
}
