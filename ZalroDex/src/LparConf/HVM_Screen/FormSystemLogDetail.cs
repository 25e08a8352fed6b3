/*
 * Displays one stored log string, copying it into the multiline text box on every activation; the
 * Close button shuts the form.
 */
using System;
using System.Windows.Forms;

namespace ZalroDex.LparConf.HVM_Screen
{
    public partial class FormSystemLogDetail : Form
    {
        public string LogDetail = "";

        public FormSystemLogDetail(string _LogDetail)
        {
            InitializeComponent();
            LogDetail = _LogDetail;
        }

        private void FormSystemLogDetail_Activated(object sender, EventArgs e)
        {
            // Any edits made in the box are overwritten whenever the form regains focus.
            txtSystemLogDetail.Text = LogDetail;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
