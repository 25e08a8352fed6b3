/*
 * Drives the Initial Setup as four pages that share one CStartupData. The pages are created and
 * numbered 1 to 4 in the constructor, and the first is shown at once. ShowUc keeps one page in
 * pnlMain, sets the labels from it and hands it the shared data, so each page sees what earlier
 * pages stored. Next needs both PreCanClose and PostCanClose to succeed before it moves on, and on
 * the last page it logs the data and closes. Back needs only PreCanClose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Configuration.SetUpHvm.UC;

namespace ZalroDex.Configuration.SetUpHvm
{
    /// <summary>
    /// HVM初期設定 (Initial Setup)
    /// The window the Initial Setup menu of the LPAR Configuration tab and the main window open.
    /// Its pages (IStartUpUC) share the set-up data (CStartupData): the SVP connection, the
    /// partition, the HVM's settings set through the SVP, and the result. Next takes the page's
    /// input (PreCanClose), runs its step (PostCanClose) and shows the next page.
    /// </summary>
    public class FormSetUpHvmMain : Form
    {
        private CStartupData StartupData = new CStartupData();
        /// <summary>
        /// Each entry is cast to IStartUpUC wherever it is used, so a page that does not implement
        /// it throws InvalidCastException.
        /// </summary>
        private List<UserControl> lstUc = new List<UserControl>();
        /// <summary>
        /// -1 until the first ShowUc, so that call removes no earlier page.
        /// </summary>
        private int NowIndex = -1;
        private Label lblFunctionName;
        private Label lblExplanation;
        private Panel pnlMain;
        private Button btnBack;
        private Button btnNext;
        private Button btnClose;

        public FormSetUpHvmMain()
        {
            InitializeComponent();
            lstUc.Add(new SU1_SvpConnect_UC());
            lstUc.Add(new SU2_SelectBlade_UC());
            lstUc.Add(new SU3_HvmSetting_UC());
            lstUc.Add(new SU4_Result_UC());
            for (int i = 0; i < lstUc.Count; i++)
            {
                ((IStartUpUC)lstUc[i]).SetMenuNo(i + 1);
            }
            VirtLog.OpeTrace(LogLevel.Info, "[Initial Setup] open");
            ShowUc(0);
        }

        /// <summary>表示中のページ</summary>
        public UserControl CurrentUc
        {
            // Valid only after the constructor's ShowUc(0) has set NowIndex.
            get { return lstUc[NowIndex]; }
        }

        private void ShowUc(int index)
        {
            if (NowIndex >= 0)
            {
                pnlMain.Controls.Remove(lstUc[NowIndex]);
            }
            NowIndex = index;
            IStartUpUC page = (IStartUpUC)lstUc[index];
            lstUc[index].Dock = DockStyle.Fill;
            pnlMain.Controls.Add(lstUc[index]);
            lblFunctionName.Text = page.GetFunctionName();
            lblExplanation.Text = page.GetExplanation();
            page.RefreshData(StartupData);
            // With four pages, Back is enabled only on index 1 and 2, never on the first page or
            // the result page, and Next reads Finish on index 3.
            btnBack.Enabled = (index > 0 && index < lstUc.Count - 1);
            btnNext.Text = (index == lstUc.Count - 1) ? "Finish" : "Next";
            VirtLog.OpeTrace(LogLevel.Info, "[Initial Setup] Show Page [{0}]", page.GetFunctionName());
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            IStartUpUC page = (IStartUpUC)CurrentUc;
            if (!page.PreCanClose())
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            // The page's step runs here; false keeps the page shown so the user can correct it.
            bool ok = page.PostCanClose();
            Cursor = Cursors.Default;
            if (!ok)
            {
                return;
            }
            if (NowIndex + 1 < lstUc.Count)
            {
                ShowUc(NowIndex + 1);
            }
            else
            {
                VirtLog.OpeTrace(LogLevel.Info, "[Initial Setup] {0}", StartupData.Dump());
                this.Close();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Going back takes the page's input but runs no step.
            if (((IStartUpUC)CurrentUc).PreCanClose())
            {
                ShowUc(NowIndex - 1);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing, also by Escape through CancelButton, runs no step and logs no data.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblFunctionName = new Label();
            this.lblExplanation = new Label();
            this.pnlMain = new Panel();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblFunctionName / lblExplanation
            // 
            this.lblFunctionName.Location = new Point(12, 8);
            this.lblFunctionName.Size = new Size(420, 18);
            this.lblFunctionName.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblFunctionName.Name = "lblFunctionName";
            this.lblExplanation.Location = new Point(12, 28);
            this.lblExplanation.Size = new Size(420, 30);
            this.lblExplanation.Name = "lblExplanation";
            // 
            // pnlMain
            // 
            this.pnlMain.Location = new Point(12, 62);
            this.pnlMain.Size = new Size(420, 250);
            this.pnlMain.Name = "pnlMain";
            // 
            // btnBack / btnNext / btnClose
            // 
            this.btnBack.Location = new Point(195, 320);
            this.btnBack.Size = new Size(75, 23);
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.Location = new Point(276, 320);
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.Name = "btnNext";
            this.btnNext.Text = "Next";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnClose.Location = new Point(357, 320);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FormSetUpHvmMain
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(444, 355);
            this.Controls.Add(this.lblFunctionName);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnClose);
            this.Name = "FormSetUpHvmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Initial Setup";
            this.ResumeLayout(false);
        }
    }
}
