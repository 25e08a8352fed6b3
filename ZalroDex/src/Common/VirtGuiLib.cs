/*
 * Holds UI helpers shared by many windows: a wait that keeps the message loop running, titles
 * decorated with the operation mode, and a marquee progress window. A caller starts and stops the
 * progress window through the same ref variable, and StartProgressWindowMarquee closes any window
 * that variable still holds before creating the next one.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Common.UserForm;

namespace ZalroDex.Common
{
    /// <summary>
    /// 画面共通ライブラリ
    /// (HVMコンソールは VirtGuiLib.HvmConsole.cs、マイグレーション状態は VirtGuiLib.Migration.cs)
    /// </summary>
    public static partial class VirtGuiLib
    {
        #region Sleep

        /// <summary>
        /// 画面を応答させながら待つ (100ms ごとにメッセージを処理する)
        /// </summary>
        /// <param name="msec">待ち時間 [ms]</param>
        public static void Sleep(int msec)
        {
            Sleep(msec, 100);
        }

        /// <summary>
        /// 画面を応答させながら待つ
        /// </summary>
        /// <param name="msec">待ち時間 [ms]</param>
        /// <param name="interval">メッセージを処理する間隔 [ms]</param>
        public static void Sleep(int msec, int interval)
        {
            // A non-positive interval means a single wait for the whole period. If msec is also
            // non-positive, the loop pumps messages once and exits.
            if (interval <= 0)
            {
                interval = msec;
            }

            DateTime end = DateTime.Now.AddMilliseconds(msec);
            // Messages are pumped before each deadline check, including once after the deadline.
            // For example, Sleep(250) sleeps about 100, 100 and 50 ms and calls DoEvents four
            // times.
            while (true)
            {
                Application.DoEvents();
                int rest = (int)(end - DateTime.Now).TotalMilliseconds;
                if (rest <= 0)
                {
                    break;
                }
                Thread.Sleep(Math.Min(rest, interval));
            }
        }

        #endregion

        #region 操作モード

        /// <summary>
        /// 操作モードを付けた画面タイトルを返す
        /// Normal はタイトルのまま、他のモードは " [モード]" を付ける。既に付いているモードは付け替える。
        /// </summary>
        /// <param name="mode">操作モード</param>
        /// <param name="title">画面タイトル</param>
        public static string GetOpeModeTitle(VNaviOperationMode mode, string title)
        {
            string baseTitle = (title ?? "");
            // Only the first matching mode suffix is removed before the new one is appended. With
            // X and Y standing for other mode names, "Navigator [X]" becomes "Navigator" for
            // Normal and "Navigator [Y]" for Y.
            foreach (VNaviOperationMode m in Enum.GetValues(typeof(VNaviOperationMode)))
            {
                string suffix = GetOpeModeSuffix(m);
                if (suffix.Length > 0 && baseTitle.EndsWith(suffix))
                {
                    baseTitle = baseTitle.Substring(0, baseTitle.Length - suffix.Length);
                    break;
                }
            }
            return baseTitle + GetOpeModeSuffix(mode);
        }

        /// <summary>
        /// Normal maps to an empty suffix, which the loop above skips.
        /// </summary>
        private static string GetOpeModeSuffix(VNaviOperationMode mode)
        {
            if (mode == VNaviOperationMode.Normal)
            {
                return "";
            }
            return " [" + mode.ToString() + "]";
        }

        #endregion

        #region 処理中ウィンドウ

        /// <summary>
        /// 処理中ウィンドウ (Marquee 表示の進捗バー、ボタンなし) を親画面の中央に表示する
        /// </summary>
        /// <param name="owner">親画面</param>
        /// <param name="frmPrgBar">表示したウィンドウ (表示中のものは閉じてから作り直す)</param>
        /// <param name="title">タイトル</param>
        /// <param name="message">メッセージ</param>
        public static void StartProgressWindowMarquee(Form owner, ref FormPrgBar frmPrgBar, string title, string message)
        {
            StopProgressWindowMarquee(ref frmPrgBar);

            frmPrgBar = new FormPrgBar();
            frmPrgBar.Text = title;
            frmPrgBar.ChgBtnAction = "";
            frmPrgBar.ProgressStyle = ProgressBarStyle.Marquee;
            frmPrgBar.ProgressMassage = message;
            if (owner != null)
            {
                frmPrgBar.Owner = owner;
                frmPrgBar.StartPosition = FormStartPosition.Manual;
                // Centers the window over the owner by hand: owner Left 100, owner Width 800 and
                // bar Width 400 give Left 100 + (800 - 400) / 2 = 300. Without an owner, the
                // form's own start position is kept.
                frmPrgBar.Left = owner.Left + (owner.Width - frmPrgBar.Width) / 2;
                frmPrgBar.Top = owner.Top + (owner.Height - frmPrgBar.Height) / 2;
            }
            frmPrgBar.Show();
            // Refresh paints the window immediately, so the text shows even if the UI thread does
            // not return to the message loop right away.
            frmPrgBar.Refresh();
        }

        /// <summary>
        /// 処理中ウィンドウを閉じる
        /// </summary>
        /// <param name="frmPrgBar">閉じるウィンドウ (閉じた後 null)</param>
        public static void StopProgressWindowMarquee(ref FormPrgBar frmPrgBar)
        {
            if (frmPrgBar != null && !frmPrgBar.IsDisposed)
            {
                frmPrgBar.Close();
                frmPrgBar.Dispose();
            }
            frmPrgBar = null;
        }

        #endregion
    }
}
