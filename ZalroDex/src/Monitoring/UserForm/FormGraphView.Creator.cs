/*
 * When the form closes, this tells the opening FormMain to drop the view, using the real-time or
 * the history close call depending on VMode; if the creator is any other form, nothing happens.
 */
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormGraphView
    {
        partial void NotifyCreatorClosed()
        {
            FormMain main = this.Creator as FormMain;
            if (main == null)
            {
                return;
            }
            if (this.VMode == ViewMode.RealTime)
            {
                main.CloseRTV(this);
            }
            else
            {
                main.CloseHTV(this);
            }
        }
    }
}
