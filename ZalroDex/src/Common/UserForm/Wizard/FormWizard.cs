/*
 * Hosts wizard pages one at a time in the main panel, with a numbered label for each page in the
 * left menu and the current page's name and explanation in the header. lstUc and lstMenu are
 * parallel lists indexed by NowIndex, which stays -1 until the first page is added and shown. Next
 * and Back move only after the current page's PreCanClose agrees. ShowUc then swaps the page in,
 * restyles the menu and passes InputHandle to the page's RefreshData. Closing the form puts the
 * same question to the current page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroDex.Common.UserForm.Wizard
{
    /// <summary>
    /// ウィザード形式の画面の基本フォーム
    /// Hosts the pages (user controls implementing IFormWizardUC) one at a time. The pages carry
    /// their own Back / Next / Finish buttons and call Back() and Next(); before a page is left,
    /// and before the form closes, the page's PreCanClose() is asked. Each page shown gets the
    /// derived form's InputHandle through RefreshData().
    /// </summary>
    public partial class FormWizard : Form
    {
        #region 変数定義
        private List<UserControl> lstUc = new List<UserControl>();
        private List<Label> lstMenu = new List<Label>();
        private int NowIndex = -1;
        #endregion

        public FormWizard()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>
        /// メインフォーム上の入力値などを保持する定義要素（派生フォームが持つ）
        /// </summary>
        public virtual object InputHandle
        {
            // The base value is null; a derived form overrides this to hand its input object to
            // each page.
            get { return null; }
            set { }
        }

        /// <summary>表示中のページ</summary>
        public UserControl CurrentUc
        {
            get { return (NowIndex < 0) ? null : lstUc[NowIndex]; }
        }

        /// <summary>表示中のページ番号（1から）</summary>
        public int CurrentMenuNo
        {
            get { return NowIndex + 1; }
        }
        #endregion

        #region ページ操作
        /// <summary>
        /// ページを追加する。最初のページはすぐに表示する。
        /// </summary>
        public void AddUc(UserControl uc)
        {
            IFormWizardUC page = uc as IFormWizardUC;
            if (page == null)
            {
                throw new ArgumentException("page must implement IFormWizardUC", "uc");
            }
            lstUc.Add(uc);
            // Called after Add, so numbering starts at 1 and the third page gets 3.
            page.SetMenuNo(lstUc.Count);

            Label menu = new Label();
            menu.AutoSize = false;
            menu.Size = new Size(this.pnlMenu.Width - 8, 36);
            // Labels stack 40 px apart with a height of 36, so the third one starts at 8 + 2 * 40
            // = 88, leaving a 4 px gap.
            menu.Location = new Point(4, 8 + (lstUc.Count - 1) * 40);
            menu.Text = page.GetFunctionName();
            menu.TextAlign = ContentAlignment.MiddleLeft;
            lstMenu.Add(menu);
            this.pnlMenu.Controls.Add(menu);

            if (lstUc.Count == 1)
            {
                // Only the first page is shown automatically; later pages wait for Next.
                ShowUc(0);
            }
        }

        /// <summary>
        /// 次のページへ
        /// </summary>
        /// <returns>移動した場合 true</returns>
        public bool Next()
        {
            // With no pages NowIndex is -1, so 0 >= 0 returns false here before the null CurrentUc
            // would be cast.
            if (NowIndex + 1 >= lstUc.Count)
            {
                return false;
            }
            // The page is asked only when a move is possible; a false answer leaves it shown.
            if (!((IFormWizardUC)CurrentUc).PreCanClose())
            {
                return false;
            }
            ShowUc(NowIndex + 1);
            return true;
        }

        /// <summary>
        /// 前のページへ
        /// </summary>
        /// <returns>移動した場合 true</returns>
        public bool Back()
        {
            if (NowIndex <= 0)
            {
                return false;
            }
            if (!((IFormWizardUC)CurrentUc).PreCanClose())
            {
                return false;
            }
            ShowUc(NowIndex - 1);
            return true;
        }

        private void ShowUc(int index)
        {
            this.pnlMain.SuspendLayout();
            if (NowIndex >= 0)
            {
                // Removing does not dispose the page; it stays in lstUc with its inputs for a
                // later Back or Next.
                this.pnlMain.Controls.Remove(lstUc[NowIndex]);
                lstMenu[NowIndex].BackColor = this.pnlMenu.BackColor;
                lstMenu[NowIndex].Font = new Font(lstMenu[NowIndex].Font, FontStyle.Regular);
            }
            NowIndex = index;
            UserControl uc = lstUc[index];
            IFormWizardUC page = (IFormWizardUC)uc;
            uc.Dock = DockStyle.Fill;
            this.pnlMain.Controls.Add(uc);
            this.pnlMain.ResumeLayout();

            lstMenu[index].BackColor = SystemColors.Highlight;
            lstMenu[index].Font = new Font(lstMenu[index].Font, FontStyle.Bold);
            this.lblFunctionName.Text = page.GetFunctionName();
            this.lblExplanation.Text = page.GetExplanation();

            VirtLog.OpeTrace(LogLevel.Info, "[{0}] Show Page [{1}]", this.Name, page.GetFunctionName());
            // Runs last, after the header is set, so the page is already in the panel when it
            // loads the input.
            page.RefreshData(this.InputHandle);
        }
        #endregion

        /// <summary>
        /// 閉じる前に表示中のページに確認する
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            IFormWizardUC page = CurrentUc as IFormWizardUC;
            // If e.Cancel is already true the page is not asked, so it does not write its input
            // back for a close that will not happen.
            if (page != null && !e.Cancel && !page.PreCanClose())
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
