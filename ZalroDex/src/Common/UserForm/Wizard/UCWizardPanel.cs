/*
 * Base page for FormWizard that draws its own Back, Next and Finish buttons and answers the
 * IFormWizardUC calls the wizard makes. Leaving the page through PreCanClose calls
 * UpdateInputDataToWizard, and showing it through RefreshData calls UpdateInputDataToPage. A
 * derived page overrides those two methods to move data between its controls and the wizard's
 * input. The buttons call the parent FormWizard's Back and Next, and Finish closes the parent form
 * with OK.
 */
using System;
using System.Windows.Forms;

namespace ZalroDex.Common.UserForm.Wizard
{
    /// <summary>
    /// ウィザードのページの基本クラス
    /// A page with its own Back / Next (or Finish) buttons. Before the page is left it writes its
    /// input back through UpdateInputDataToWizard(); when shown it reads the wizard's input through
    /// UpdateInputDataToPage().
    /// </summary>
    public partial class UCWizardPanel : UserControl, IFormWizardUC
    {
        /// <summary>
        /// Set by FormWizard.AddUc to the page's 1-based position; it is 0 until then.
        /// </summary>
        private int MenuNo;

        /// <summary>ページの機能名</summary>
        protected string FunctionName = "";

        /// <summary>ページの説明</summary>
        protected string Explanation = "";

        public UCWizardPanel()
        {
            // Builds the button panel in the base constructor, so the buttons exist before a
            // derived page's constructor runs its own setup.
            InitializeComponentPanel();
        }

        /// <summary>
        /// 「次へ」の代わりに「完了」ボタンを表示する（最後のページ）
        /// </summary>
        public bool NeedFinishButton
        {
            get { return this.btFinish.Visible; }
            set
            {
                this.btFinish.Visible = value;
                // Finish and Next share one position, and setting this shows exactly one of them.
                this.btNext.Visible = !value;
            }
        }

        /// <summary>ページの入力をウィザードの入力データに書き戻す</summary>
        public virtual void UpdateInputDataToWizard()
        {
        }

        /// <summary>ウィザードの入力データをページに表示する</summary>
        public virtual void UpdateInputDataToPage(object _input)
        {
        }

        #region IFormWizardUC
        public string GetExplanation()
        {
            return Explanation;
        }

        public string GetFunctionName()
        {
            // With MenuNo 3 and FunctionName "Export" this gives "3 : Export"; an empty
            // FunctionName falls back to the control's Name.
            return MenuNo + " : " + (string.IsNullOrEmpty(FunctionName) ? this.Name : FunctionName);
        }

        public bool PreCanClose()
        {
            // Returns true after writing back, so this class never holds the wizard on Back, Next
            // or close.
            UpdateInputDataToWizard();
            return true;
        }

        public void RefreshData(object input)
        {
            // Back is disabled on the first page, matching FormWizard.Back, which refuses to move
            // from index 0.
            this.btBack.Enabled = (MenuNo > 1);
            UpdateInputDataToPage(input);
        }

        public void SetMenuNo(int Num)
        {
            MenuNo = Num;
        }
        #endregion

        private void btBack_Click(object sender, EventArgs e)
        {
            FormWizard pf = ParentForm as FormWizard;
            if (pf != null)
            {
                // Does nothing when the page sits on a form that is not a FormWizard; the bool
                // result is not used.
                pf.Back();
            }
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            FormWizard pf = ParentForm as FormWizard;
            if (pf != null)
            {
                pf.Next();
            }
        }

        private void btFinish_Click(object sender, EventArgs e)
        {
            Form pf = ParentForm;
            if (pf != null)
            {
                // Set before Close. When the parent is a FormWizard, the close then reaches
                // OnFormClosing, which calls PreCanClose, so the last page's input is written
                // back.
                pf.DialogResult = DialogResult.OK;
                pf.Close();
            }
        }

        /// <summary>
        /// The page buttons; named apart from InitializeComponent so derived pages keep their own.
        /// </summary>
        private void InitializeComponentPanel()
        {
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btBack = new System.Windows.Forms.Button();
            this.btNext = new System.Windows.Forms.Button();
            this.btFinish = new System.Windows.Forms.Button();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();

            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Height = 36;
            this.pnlButton.Name = "pnlButton";

            this.btBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(75, 23);
            this.btBack.Text = "Back";
            this.btBack.Click += new System.EventHandler(this.btBack_Click);

            this.btNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(75, 23);
            this.btNext.Text = "Next";
            this.btNext.Click += new System.EventHandler(this.btNext_Click);

            this.btFinish.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btFinish.Name = "btFinish";
            this.btFinish.Size = new System.Drawing.Size(75, 23);
            this.btFinish.Text = "Finish";
            this.btFinish.Visible = false;
            this.btFinish.Click += new System.EventHandler(this.btFinish_Click);

            this.pnlButton.Controls.Add(this.btBack);
            this.pnlButton.Controls.Add(this.btNext);
            this.pnlButton.Controls.Add(this.btFinish);
            // Positions are recomputed on every layout so the buttons follow the right edge. At
            // width 500, Next and Finish sit at x 415 and Back at 334, leaving 6 px between the
            // buttons and 10 px at the right.
            this.pnlButton.Layout += (s, ev) =>
            {
                int w = this.pnlButton.ClientSize.Width;
                this.btNext.Location = new System.Drawing.Point(w - 85, 6);
                this.btFinish.Location = new System.Drawing.Point(w - 85, 6);
                this.btBack.Location = new System.Drawing.Point(w - 166, 6);
            };
            this.Controls.Add(this.pnlButton);
            this.Name = "UCWizardPanel";
            this.Size = new System.Drawing.Size(500, 400);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btBack;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.Button btFinish;
    }
}
