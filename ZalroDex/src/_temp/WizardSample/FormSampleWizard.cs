/*
 * Builds a sample three-page wizard form. The constructor first lays out the form, then registers
 * three sample panels through AddUc in a fixed order. The InputHandle property exposes a single
 * CSampleInputData instance as the wizard's input object, and it also lets callers replace that
 * object.
 */
namespace ZalroDex._temp.WizardSample
{
    public class FormSampleWizard : ZalroDex.Common.UserForm.Wizard.FormWizard
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FormSampleWizard
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(708, 465);
            this.Name = "FormSampleWizard";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Created up front, so InputHandle returns a usable object before anything assigns one.
        /// </summary>
        private CSampleInputData Input = new CSampleInputData();

        public FormSampleWizard()
        {
            InitializeComponent();
            AddUc(new Panel.WizardSample_UC1());
            AddUc(new Panel.WizardSample_UC2());
            AddUc(new Panel.WizardSample_UC3());
        }

        public override object InputHandle
        {
            get { return Input; }
            // The cast throws InvalidCastException for any non-null value that is not a
            // CSampleInputData, while null is stored as is.
            set { Input = (CSampleInputData)value; }
        }
    }
}
