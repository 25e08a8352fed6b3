/*
 * Shows a modal message dialog for a VirtErrInfo. Every other public ShowDialog overload turns its
 * button argument into a short layout code and calls the five-argument overload. That overload
 * creates the form, fills it through SetMessage, logs the text, shows the form and logs the
 * result. SetMessage sets the title, text and icon, then configures btn1 to btn3 and the default
 * button, and calls LayoutButtons last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroDex.Common
{
    /// <summary>
    /// VirtErrInfo を表示する共通メッセージダイアログ
    /// The text is VirtErrInfo.GetMsgWithEC(); the icon follows VirtErrInfo.Level.
    /// </summary>
    public partial class FormMessage : Form
    {
        /// <summary>
        /// ボタン構成 (ShowDialog の buttons に渡す値)
        /// The values are those of MsgDialogType.
        /// </summary>
        public enum MsgButtons
        {
            OK = 0,
            OKCancel = 1,
            YesNo = 2,
            YesNoCancel = 3
        }

        private FormMessage()
        {
            InitializeComponent();
        }

        #region ShowDialog

        /// <summary>
        /// OKボタンのみのメッセージを表示する
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string title, VirtErrInfo errInfo)
        {
            return ShowDialog(owner, title, errInfo, (short)MsgButtons.OK, MsgButtonType.None);
        }

        /// <summary>
        /// ボタン構成 (MsgButtons の値) を指定してメッセージを表示する
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string title, VirtErrInfo errInfo, short buttons)
        {
            return ShowDialog(owner, title, errInfo, buttons, MsgButtonType.None);
        }

        /// <summary>
        /// ボタン構成 (MsgButtons の値) を指定してメッセージを表示する (数値リテラル用: 0 が MessageBoxButtons と曖昧にならないように)
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string title, VirtErrInfo errInfo, int buttons)
        {
            // The int is cast straight to short; any value that SetMessage's switch does not match
            // gets the OK-only layout.
            return ShowDialog(owner, title, errInfo, (short)buttons, MsgButtonType.None);
        }

        /// <summary>
        /// MessageBoxButtons でボタン構成を指定してメッセージを表示する
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string title, VirtErrInfo errInfo, MessageBoxButtons buttons)
        {
            MsgButtons btn;
            // Only the three multi-button layouts have a counterpart; OK and every other
            // MessageBoxButtons value, such as RetryCancel, fall to a single OK button.
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    btn = MsgButtons.OKCancel;
                    break;
                case MessageBoxButtons.YesNo:
                    btn = MsgButtons.YesNo;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    btn = MsgButtons.YesNoCancel;
                    break;
                default:
                    btn = MsgButtons.OK;
                    break;
            }
            return ShowDialog(owner, title, errInfo, (short)btn, MsgButtonType.None);
        }

        /// <summary>
        /// ボタン構成と既定ボタンを指定してメッセージを表示する
        /// </summary>
        /// <param name="owner">親ウィンドウ (null 可)</param>
        /// <param name="title">タイトル</param>
        /// <param name="errInfo">表示するメッセージ</param>
        /// <param name="buttons">ボタン構成 (MsgButtons の値)</param>
        /// <param name="defButton">既定 (フォーカス) ボタン。None は先頭のボタン</param>
        public static DialogResult ShowDialog(IWin32Window owner, string title, VirtErrInfo errInfo, short buttons, MsgButtonType defButton)
        {
            // The using block disposes the form once the modal loop returns; the result is already
            // held in ret, so nothing is read from the form after disposal.
            using (FormMessage frm = new FormMessage())
            {
                // This must run before the first log line, because the logged text is the
                // normalized text SetMessage puts into txtMessage.
                frm.SetMessage(title, errInfo, (MsgDialogType)buttons, defButton);
                VirtLog.OpeTrace(LogLevel.Info, "[Message] {0} : {1}", title, frm.txtMessage.Text);

                // With no owner, the parameterless ShowDialog lets WinForms use the currently
                // active window as owner.
                DialogResult ret = (owner != null) ? frm.ShowDialog(owner) : frm.ShowDialog();

                VirtLog.OpeTrace(LogLevel.Info, "[Message] {0} : DialogResult={1}", title, ret);
                return ret;
            }
        }

        #endregion

        /// <summary>
        /// タイトル、アイコン、本文、ボタンを設定する
        /// </summary>
        private void SetMessage(string title, VirtErrInfo errInfo, MsgDialogType type, MsgButtonType defButton)
        {
            this.Text = title;

            // A null errInfo gives an empty message with the Information icon.
            eErrLevel level = eErrLevel.info;
            string msg = "";
            if (errInfo != null)
            {
                level = errInfo.Level;
                msg = errInfo.GetMsgWithEC();
            }
            // Every break ends up as CRLF, which the Windows text box needs to show a line break;
            // example: "a\nb\r\nc" becomes "a\nb\nc" after the first Replace, then "a\r\nb\r\nc".
            // Skipping the first Replace would turn an existing "\r\n" into "\r\r\n".
            this.txtMessage.Text = (msg ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");

            // err gives the Error icon and warn gives Warning; every other level gets Information.
            switch (level)
            {
                case eErrLevel.err:
                    this.picIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case eErrLevel.warn:
                    this.picIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                default:
                    this.picIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
            }

            // ボタン構成: btn1 は OK / Yes、btn2 は Cancel / No、btn3 は Cancel (YesNo_Cancel のみ)
            switch (type)
            {
                case MsgDialogType.OK_Cancel:
                    this.SetButton(this.btn1, "OK", DialogResult.OK);
                    this.SetButton(this.btn2, "Cancel", DialogResult.Cancel);
                    this.CancelButton = this.btn2;
                    break;
                // No CancelButton is assigned for this layout.
                case MsgDialogType.YesNo:
                    this.SetButton(this.btn1, "Yes", DialogResult.Yes);
                    this.SetButton(this.btn2, "No", DialogResult.No);
                    break;
                // Esc is bound to btn3 (Cancel), not to No.
                case MsgDialogType.YesNo_Cancel:
                    this.SetButton(this.btn1, "Yes", DialogResult.Yes);
                    this.SetButton(this.btn2, "No", DialogResult.No);
                    this.SetButton(this.btn3, "Cancel", DialogResult.Cancel);
                    this.CancelButton = this.btn3;
                    break;
                // The single OK button is also the CancelButton, so Esc returns OK; unmatched type
                // values land here as well.
                case MsgDialogType.OK:
                default:
                    this.SetButton(this.btn1, "OK", DialogResult.OK);
                    this.CancelButton = this.btn1;
                    break;
            }

            // 既定ボタン (Yes は OK、No は Cancel と同じ値)
            Button def = this.btn1;
            // Only btn1 or btn2 can become the default, so in the three-button layout a Cancel
            // default lands on btn2 (No), not btn3.
            if (defButton == MsgButtonType.Cancel && this.btn2.Visible)
            {
                def = this.btn2;
            }
            // AcceptButton makes Enter click the chosen button, and ActiveControl gives it the
            // initial focus.
            this.AcceptButton = def;
            this.ActiveControl = def;

            this.LayoutButtons();
        }

        /// <summary>
        /// Sets the caption, the DialogResult that clicking returns, and shows the button; a button
        /// never passed here keeps its initial visibility.
        /// </summary>
        private void SetButton(Button btn, string text, DialogResult result)
        {
            btn.Text = text;
            btn.DialogResult = result;
            btn.Visible = true;
        }

        /// <summary>
        /// 表示するボタンを右寄せで並べる
        /// </summary>
        private void LayoutButtons()
        {
            // Starts 12 px in from the right edge and walks btn3, btn2, btn1 so btn1 ends leftmost
            // with 6 px gaps; for a client width of 400 and three 75 px buttons: btn3.Left 313,
            // btn2.Left 232, btn1.Left 151.
            int right = this.ClientSize.Width - 12;
            foreach (Button btn in new Button[] { this.btn3, this.btn2, this.btn1 })
            {
                if (!btn.Visible)
                {
                    continue;
                }
                btn.Left = right - btn.Width;
                right = btn.Left - 6;
            }
        }
    }
}
