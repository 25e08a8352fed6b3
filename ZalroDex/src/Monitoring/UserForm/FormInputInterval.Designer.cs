namespace ZalroDex.Monitoring.UserForm
{
    partial class FormInputInterval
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
            this.lbTarget = new System.Windows.Forms.Label();
            this.lbInterval = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Location = new System.Drawing.Point(12, 9);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Text = "";
            // 
            // lbInterval
            // 
            this.lbInterval.AutoSize = true;
            this.lbInterval.Location = new System.Drawing.Point(12, 84);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Text = "Interval (sec) :";
            // 
            // nudInterval
            // 
            this.nudInterval.Location = new System.Drawing.Point(110, 82);
            this.nudInterval.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nudInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(80, 19);
            this.nudInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(34, 115);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(115, 115);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Text = "Cancel";
            // 
            // FormInputInterval
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(220, 150);
            this.Controls.Add(this.lbTarget);
            this.Controls.Add(this.lbInterval);
            this.Controls.Add(this.nudInterval);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputInterval";
            this.Text = "Interval";
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbTarget;
        private System.Windows.Forms.Label lbInterval;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
