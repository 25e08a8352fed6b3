/*
 * Third sample wizard page, which turns on NeedFinishButton in its constructor. Its data-transfer
 * overrides are empty, so it leaves the wizard's input object untouched.
 */
using System.Windows.Forms;
using ZalroDex.Common.UserForm.Wizard;

namespace ZalroDex._temp.WizardSample.Panel
{
    public partial class WizardSample_UC3 : UCWizardPanel
    {
        public WizardSample_UC3()
        {
            InitializeComponent();
            this.NeedFinishButton = true;
        }

        public override void UpdateInputDataToWizard()
        {
            // 什麼都不做
        }

        public override void UpdateInputDataToPage(object _input)
        {
            // 什麼都不做
        }
    }
}
