/*
 * On close, this asks the opening form to drop this multi-HVM view when that form is a FormMain.
 */
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormGraphViewRealTimeMulti
    {
        partial void NotifyCreatorClosed()
        {
            FormMain main = this.Creator as FormMain;
            if (main != null)
            {
                main.CloseRTVM(this);
            }
        }
    }
}
