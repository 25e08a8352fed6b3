/*
 * Handles the close notice: when the creating window is a FormMain, this form and its HVM list are
 * passed to its CloseSMV.
 */
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSystemManage
    {
        partial void NotifyCreatorClosed()
        {
            FormMain main = this.Creator as FormMain;
            if (main != null)
            {
                main.CloseSMV(this, this.Hvm);
            }
        }
    }
}
