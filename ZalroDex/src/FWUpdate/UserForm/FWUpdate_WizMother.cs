using System.Windows.Forms;

namespace ZalroDex.FWUpdate.UserForm
{
    /// <summary>
    /// F/W更新ウィザードの親ウィンドウ: the F/W Update tab (tabFWUpdateWindowInfomation) and the
    /// update data (CFWUpdateData.OwnerForm) keep a reference to it; the wizard pages are not part
    /// of this tree and nothing opens it.
    /// </summary>
    public class FWUpdate_WizMother : Form
    {
    }
}
