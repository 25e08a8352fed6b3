/*
 * Completes the close hook: a creator that is a FormMain removes this window through CloseOPV;
 * other creators get no call.
 */
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorInfo
    {
        partial void NotifyCreatorClosed()
        {
            FormMain main = this.Creator as FormMain;
            if (main != null)
            {
                main.CloseOPV(this);
            }
        }
    }
}
