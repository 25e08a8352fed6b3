/*
 * Shows a modeless progress window whose bar, message and elapsed-time label the caller drives
 * through the properties below. Its Cancel and Suspend buttons, and the user's own close gesture,
 * are passed to the owner form when that owner implements IFormPrgBar. The two flags closeByOwner
 * and inClosing tell a close requested by the owner apart from one started by the user, so the
 * owner is consulted only for the user's. Call PrgBarTimerStart after showing the window to begin
 * the once-a-second time display; the timer stops in FormClosed.
 */
using System;
using System.Windows.Forms;

namespace ZalroDex.Common.UserForm
{
    /// <summary>
    /// 共通進捗バー画面 (モードレス)
    /// Owner が IFormPrgBar を実装していれば、Cancel / Suspend ボタンと閉じる操作を Owner に通知する。
    /// Cancel ボタンでは DialogResult が Abort になる (呼び出し側はこれをポーリングする)。
    /// </summary>
    public partial class FormPrgBar : Form
    {
        /// <summary>ボタン構成 (ChgBtnAction)</summary>
        private string btnAction = "";
        /// <summary>PrgBarTimerStart の時刻</summary>
        private DateTime startTime;
        /// <summary>Owner からの Close 中</summary>
        private bool closeByOwner = false;
        /// <summary>Owner に閉じる操作を通知中</summary>
        private bool inClosing = false;

        public FormPrgBar()
        {
            InitializeComponent();
            // Only the Cancel button is visible by default; the designer hides both buttons until
            // this setter runs.
            this.ChgBtnAction = "Cancel";
        }

        #region プロパティ

        public int ProgressMin
        {
            get { return this.progressBar1.Minimum; }
            set { this.progressBar1.Minimum = value; }
        }

        public int ProgressMax
        {
            get { return this.progressBar1.Maximum; }
            set { this.progressBar1.Maximum = value; }
        }

        /// <summary>
        /// 現在値 (Min～Max に収める)
        /// </summary>
        public int ProgressValue
        {
            get { return this.progressBar1.Value; }
            // Clamped because ProgressBar.Value throws outside Minimum..Maximum; with Min 0 and
            // Max 100, 150 becomes 100 and -5 becomes 0.
            set { this.progressBar1.Value = Math.Max(this.progressBar1.Minimum, Math.Min(this.progressBar1.Maximum, value)); }
        }

        public int ProgressStep
        {
            get { return this.progressBar1.Step; }
            set { this.progressBar1.Step = value; }
        }

        /// <summary>
        /// 進捗バーの表示形式 (Marquee は処理中表示)
        /// </summary>
        public ProgressBarStyle ProgressStyle
        {
            get { return this.progressBar1.Style; }
            set { this.progressBar1.Style = value; }
        }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string ProgressMassage
        {
            get { return this.txtMessage.Text; }
            set
            {
                this.txtMessage.Text = value;
                // Refresh repaints at once, so a message set inside a long loop on the UI thread
                // appears before the loop yields.
                this.txtMessage.Refresh();
            }
        }

        /// <summary>
        /// メッセージを複数行で表示する
        /// </summary>
        public bool Multiline
        {
            get { return this.txtMessage.Multiline; }
            set
            {
                this.txtMessage.Multiline = value;
                if (value)
                {
                    // Stretches the box down to 6 px above the bar; with the designer layout, 76 -
                    // 12 - 6 gives a height of 58.
                    this.txtMessage.Height = this.progressBar1.Top - this.txtMessage.Top - 6;
                }
            }
        }

        /// <summary>
        /// 表示するボタン ("Cancel"、"Suspend" を含む文字列。空はボタンなし)
        /// </summary>
        public string ChgBtnAction
        {
            get { return this.btnAction; }
            set
            {
                this.btnAction = (value ?? "");
                // A substring test, so "Cancel,Suspend" shows both buttons; null is stored as ""
                // and hides both.
                this.btnCancel.Visible = this.btnAction.Contains("Cancel");
                this.btnSuspend.Visible = this.btnAction.Contains("Suspend");
            }
        }

        #endregion

        /// <summary>
        /// 進捗バーを Step 分進める
        /// </summary>
        public void PerformStep()
        {
            this.progressBar1.PerformStep();
        }

        /// <summary>
        /// 経過時間の表示を開始する
        /// </summary>
        public void PrgBarTimerStart()
        {
            // The label shows 00:00:00 at once instead of staying empty until the first tick a
            // second later.
            this.startTime = DateTime.Now;
            this.ShowElapsedTime();
            this.timerElapsed.Start();
        }

        /// <summary>
        /// Owner から閉じる (Owner への閉じる通知はしない)
        /// </summary>
        public new void Close()
        {
            // Owner への通知中 (ClosingPrgBar から呼ばれた) は、外側の Close がそのまま閉じる
            if (this.inClosing)
            {
                // Returning here lets the user-started close in FormPrgBar_FormClosing finish by
                // itself, without marking it as an owner close.
                return;
            }
            // Set before base.Close so FormPrgBar_FormClosing skips asking the owner. Because this
            // method hides Form.Close rather than overriding it, only calls made through a
            // FormPrgBar reference reach it.
            this.closeByOwner = true;
            base.Close();
        }

        private void ShowElapsedTime()
        {
            TimeSpan ts = DateTime.Now - this.startTime;
            // TotalHours is not wrapped at 24, so 26 h 3 min 4 s shows as 26:03:04.
            this.lblTime.Text = string.Format("Elapsed Time : {0:00}:{1:00}:{2:00}", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
        }

        private void timerElapsed_Tick(object sender, EventArgs e)
        {
            this.ShowElapsedTime();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnCancel.Text);
            // Set before the owner is told, so CancelPrgBar and any caller polling DialogResult
            // already see Abort.
            this.DialogResult = DialogResult.Abort;

            IFormPrgBar owner = this.Owner as IFormPrgBar;
            if (owner != null)
            {
                owner.CancelPrgBar();
            }
        }

        private void btnSuspend_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, this.btnSuspend.Text);

            IFormPrgBar owner = this.Owner as IFormPrgBar;
            if (owner != null)
            {
                // Owner が次のボタン名 (Suspend / Resume) を返す
                this.btnSuspend.Text = owner.SuspendOrResume_PrgBar();
            }
        }

        private void FormPrgBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Owner-started closes, and closes for any reason other than the user's action (such
            // as application exit or the owner closing), pass through without asking.
            if (this.closeByOwner || e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }

            // ユーザが閉じる操作をした: Cancel と同じ扱い、Owner が拒否すれば閉じない
            IFormPrgBar owner = this.Owner as IFormPrgBar;
            if (owner == null)
            {
                // With no IFormPrgBar owner the window simply closes and DialogResult is left as
                // it was.
                return;
            }
            // Guards against the owner calling Close inside ClosingPrgBar; see Close.
            this.inClosing = true;
            try
            {
                this.DialogResult = DialogResult.Abort;
                if (!owner.ClosingPrgBar())
                {
                    // On refusal DialogResult goes back to None, so pollers do not treat the run
                    // as aborted.
                    this.DialogResult = DialogResult.None;
                    e.Cancel = true;
                }
            }
            finally
            {
                // Reset in finally so an exception from the owner does not leave later Close calls
                // ignored.
                this.inClosing = false;
            }
        }

        private void FormPrgBar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the tick on every close path, so the handler no longer updates a closed form's
            // label.
            this.timerElapsed.Stop();
        }
    }
}
