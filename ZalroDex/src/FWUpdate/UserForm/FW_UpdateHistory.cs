using System.Windows.Forms;

namespace ZalroDex.FWUpdate.UserForm
{
    /// <summary>
    /// F/W更新履歴ウィンドウ: the F/W Update tab keeps a reference to it
    /// (tabFWUpdateWindowInfomation); nothing in this tree opens it.
    /// </summary>
    public class FW_UpdateHistory : Form
    {
        public FW_UpdateHistory()
        {
            this.Text = FW_UpdateHistory_Strings.WINTITLE_FWUHISTORY;
        }
    }
}
