/*
 * Modal text-input dialog: the constructor sets title and prompt, OK or Cancel (also Enter and Esc
 * via the designer's AcceptButton and CancelButton) logs the click and closes with the matching
 * result, and the caller then reads InputText.
 */
using System;
using System.Windows.Forms;

namespace ZalroDex.Common.UserForm
{
    /// <summary>
    /// 文字列入力ダイアログ
    /// OK で閉じたとき InputText に入力値が入る。
    /// </summary>
    public partial class FormInputBox : Form
    {
        /// <summary>
        /// 入力された文字列
        /// </summary>
        public string InputText
        {
            // Read live from the text box, so the caller must read it before disposing the dialog.
            get { return this.txtInput.Text; }
        }

        /// <param name="title">タイトル</param>
        /// <param name="message">入力欄の上に表示する説明</param>
        public FormInputBox(string title, string message)
        {
            InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnOK.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnCancel.Text);
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
