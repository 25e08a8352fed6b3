namespace ZalroDex.Monitoring.UserForm
{
    partial class FormAddHvm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddHvm));
            this.lbHvmIp = new System.Windows.Forms.Label();
            this.textBox_HvmIp = new System.Windows.Forms.TextBox();
            this.textBox_HvmName = new System.Windows.Forms.TextBox();
            this.lbHvmName = new System.Windows.Forms.Label();
            this.btDiscovery = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbHvmIp
            // 
            this.lbHvmIp.AutoSize = true;
            this.lbHvmIp.Location = new System.Drawing.Point(10, 21);
            this.lbHvmIp.Name = "lbHvmIp";
            this.lbHvmIp.Size = new System.Drawing.Size(90, 12);
            this.lbHvmIp.TabIndex = 0;
            this.lbHvmIp.Text = "HVM IP Address";
            // 
            // textBox_HvmIp
            // 
            this.textBox_HvmIp.Location = new System.Drawing.Point(12, 36);
            this.textBox_HvmIp.Name = "textBox_HvmIp";
            this.textBox_HvmIp.Size = new System.Drawing.Size(133, 19);
            this.textBox_HvmIp.TabIndex = 1;
            this.textBox_HvmIp.Text = "0.0.0.0";
            this.textBox_HvmIp.TextChanged += new System.EventHandler(this.textBox_HvmIp_TextChanged);
            this.textBox_HvmIp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_HvmIp_KeyDown);
            // 
            // textBox_HvmName
            // 
            this.textBox_HvmName.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_HvmName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_HvmName.CausesValidation = false;
            this.textBox_HvmName.Location = new System.Drawing.Point(12, 88);
            this.textBox_HvmName.Name = "textBox_HvmName";
            this.textBox_HvmName.ReadOnly = true;
            this.textBox_HvmName.Size = new System.Drawing.Size(133, 19);
            this.textBox_HvmName.TabIndex = 4;
            // 
            // lbHvmName
            // 
            this.lbHvmName.AutoSize = true;
            this.lbHvmName.Location = new System.Drawing.Point(10, 73);
            this.lbHvmName.Name = "lbHvmName";
            this.lbHvmName.Size = new System.Drawing.Size(45, 12);
            this.lbHvmName.TabIndex = 3;
            this.lbHvmName.Text = "HVM ID";
            // 
            // btDiscovery
            // 
            this.btDiscovery.Location = new System.Drawing.Point(151, 34);
            this.btDiscovery.Name = "btDiscovery";
            this.btDiscovery.Size = new System.Drawing.Size(75, 23);
            this.btDiscovery.TabIndex = 2;
            this.btDiscovery.Text = "Search";
            this.btDiscovery.UseVisualStyleBackColor = true;
            this.btDiscovery.Click += new System.EventHandler(this.btDiscovery_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Enabled = false;
            this.btOK.Location = new System.Drawing.Point(70, 135);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btConfirm_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(151, 135);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormAddHvm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 176);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btDiscovery);
            this.Controls.Add(this.textBox_HvmName);
            this.Controls.Add(this.lbHvmName);
            this.Controls.Add(this.textBox_HvmIp);
            this.Controls.Add(this.lbHvmIp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddHvm";
            this.Text = "Add HVM";
            this.Load += new System.EventHandler(this.FormAddHvm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbHvmIp;
        private System.Windows.Forms.TextBox textBox_HvmIp;
        private System.Windows.Forms.TextBox textBox_HvmName;
        private System.Windows.Forms.Label lbHvmName;
        private System.Windows.Forms.Button btDiscovery;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
