using System;
using System.Windows.Forms;

using ZalroDex.Common;

namespace ZalroDex.Cloud.UserForm
{
    /// <summary>
    /// HVM Web System のユーザID・パスワード表示
    /// Shows the account the VGA snapshot logs in to the HVM web pages with when the HVM has no
    /// F/W update account of its own (the same settings VirtCloudFunction reads).
    /// </summary>
    public partial class FormCloudHvmWebPassword : Form
    {
        public FormCloudHvmWebPassword()
        {
            InitializeComponent();
            this.Text = "HVM Web System User ID and Password - Virtage Navigator";
            this.txtUserID.Text = VirtInitialValue.GetStringInitialValue("Hvm Web Access User", "admin");
            this.txtPassword.Text = VirtInitialValue.GetStringInitialValue("Hvm Web Access Pass", "password");
        }

        private void chkShow_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPassword.UseSystemPasswordChar = !this.chkShow.Checked;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
