/*
 * Second sample wizard page. Both data-transfer overrides are empty, so this page neither reads
 * nor changes the wizard's input object.
 */
using System.Windows.Forms;
using ZalroDex.Common.UserForm.Wizard;

namespace ZalroDex._temp.WizardSample.Panel
{
    public partial class WizardSample_UC2 : UCWizardPanel
    {
        public WizardSample_UC2()
        {
            InitializeComponent();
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
