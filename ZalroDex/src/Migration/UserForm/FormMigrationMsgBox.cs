/*
 * Shows a modeless confirmation dialog with one to three buttons built in code. Each button stores
 * its 1-based position in Result and closes the form. Closing the form any other way leaves the
 * default button in Result. The form disposes itself when it closes, so callers read Result on
 * close rather than showing the same instance again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 1〜3択の確認メッセージ画面。モードレスで表示し、閉じられたら Result を読む。
    /// </summary>
    public class FormMigrationMsgBox : Form
    {
        /// <summary>押されたボタン</summary>
        public enum ButtonResult { None = 0, Button1 = 1, Button2 = 2, Button3 = 3 }

        private List<Button> buttons = new List<Button>();
        private ButtonResult defaultButton;

        /// <summary>押されたボタン(閉じただけの場合は既定ボタン)</summary>
        public ButtonResult Result { get; private set; }

        /// <summary>表示時に既定ボタンへフォーカスを当てるか</summary>
        public bool EnableButtonFocus { get; set; }

        public FormMigrationMsgBox(string message, string button1Text, string button2Text, ButtonResult defaultButton)
            : this(message, new string[] { button1Text, button2Text }, defaultButton, null)
        {
        }

        public FormMigrationMsgBox(string message, string button1Text, string button2Text, string button3Text, ButtonResult defaultButton)
            : this(message, new string[] { button1Text, button2Text, button3Text }, defaultButton, null)
        {
        }

        public FormMigrationMsgBox(string message, string button1Text, string button2Text, ButtonResult defaultButton, Icon icon)
            : this(message, new string[] { button1Text, button2Text }, defaultButton, icon)
        {
        }

        public FormMigrationMsgBox(string message, string button1Text, Icon icon)
            : this(message, new string[] { button1Text }, ButtonResult.Button1, icon)
        {
        }

        private FormMigrationMsgBox(string message, string[] buttonTexts, ButtonResult defaultButton, Icon icon)
        {
            this.defaultButton = defaultButton;
            // Result starts as the default, so closing from the title bar reports the default
            // button rather than None.
            this.Result = defaultButton;
            this.EnableButtonFocus = true;
            this.Text = "Migration";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(460, 170);

            int left = 12;
            if (icon != null)
            {
                // With an icon, the message label starts at x = 52 instead of 12 to leave room for
                // the 32-pixel image, and its width shrinks to match.
                this.Controls.Add(new PictureBox() { Image = icon.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
                left = 52;
            }
            this.Controls.Add(new Label() { Text = message, Location = new Point(left, 12), Size = new Size(448 - left, 106) });
            for (int i = 0; i < buttonTexts.Length; i++)
            {
                // A new local on each pass, so each Click handler captures its own result value.
                ButtonResult r = (ButtonResult)(i + 1);
                // Buttons are right-aligned in 100-pixel slots: with three buttons x is 160, 260
                // and 360; with two, 260 and 360; with one, 360.
                Button btn = new Button() { Text = buttonTexts[i], Location = new Point(460 - (buttonTexts.Length - i) * 100, 130) };
                btn.Click += (s, e) => { Result = r; Close(); };
                buttons.Add(btn);
                this.Controls.Add(btn);
            }
            this.Shown += (s, e) =>
            {
                // ButtonResult.None gives -1, and a default beyond the number of buttons is out of
                // range; in both cases no button gets focus.
                int idx = (int)this.defaultButton - 1;
                if (EnableButtonFocus && idx >= 0 && idx < buttons.Count)
                {
                    buttons[idx].Focus();
                }
            };
            this.FormClosed += (s, e) => { this.Dispose(); };
        }
    }
}
