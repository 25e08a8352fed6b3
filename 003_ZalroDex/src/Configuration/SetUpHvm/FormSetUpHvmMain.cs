using System;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.Configuration.SetUpHvm
{
    /// <summary>
    /// HVM初期設定 (Initial Setup)
    /// The window the Initial Setup menu of the LPAR Configuration tab and the main window open.
    /// Its setup pages (IStartUpUC) are not part of this tree, so it holds the set-up data
    /// (CStartupData) and shows which data is set.
    /// </summary>
    public class FormSetUpHvmMain : Form
    {
        private CStartupData StartupData = new CStartupData();
        private Label lblExplanation;
        private Button btnClose;

        public FormSetUpHvmMain()
        {
            InitializeComponent();
            lblExplanation.Text = "Sets up an HVM for the first time.\r\n"
                + StartupData.GetDevinfo(CStartupData.DevInfoType.CBH);
            VirtLog.OpeTrace(LogLevel.Info, "[Initial Setup] open");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblExplanation = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblExplanation
            // 
            this.lblExplanation.Location = new Point(12, 12);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new Size(420, 80);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(357, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FormSetUpHvmMain
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(444, 135);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.btnClose);
            this.Name = "FormSetUpHvmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Initial Setup";
            this.ResumeLayout(false);
        }
    }
}
