/*
 * Displays a migration's step list, a status line and a timestamped detail log. It exposes methods
 * that other code calls to update these and to switch the Cancel, Extend and Monitor buttons on or
 * off. Every UI change goes through OnUi, which posts it to the form's thread when called from
 * elsewhere and drops it once the form is disposed. Cancel works in two ways: while
 * CancelPossible(true) is in effect and the owner is a FormMigrationMain, it asks that form to
 * cancel; otherwise it only raises IsDiscontinue, which ResumeProgress clears again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// マイグレーション処理の工程と進捗を表示する画面
    /// </summary>
    public class FormProgressDisplay : Form
    {
        private ListView lvProcess = new ListView();
        private TextBox txtDetail = new TextBox();
        private Label lblMessage = new Label();
        private Button btnCancel = new Button();
        private Button btnExtend = new Button();
        private Button btnMonitor = new Button();
        /// <summary>
        /// Both flags are volatile because they are written by the button click on the UI thread
        /// and by public setters that may run on other threads, and read across those threads.
        /// </summary>
        private volatile bool _IsDiscontinue = false;
        private volatile bool bCancelWindow = false;

        /// <summary>呼出し元の移行画面</summary>
        public FormMigrationMain fmMain = null;
        /// <summary>マイグレーションID</summary>
        public string MigrationID = "";

        /// <summary>ユーザが中止を指示したか</summary>
        public bool IsDiscontinue { get { return _IsDiscontinue; } }

        public FormProgressDisplay(CChassisData ccdSrc, CHvmData chdSrc, CLparData cldSrc,
            CChassisData ccdDst, CHvmData chdDst, CLparData cldDst, List<MigraProgressList> lsProcList)
        {
            this.Text = "Migration Progress";
            this.ClientSize = new Size(640, 420);
            this.FormBorderStyle = FormBorderStyle.Sizable;

            lblMessage.Dock = DockStyle.Top;
            lblMessage.Height = 40;
            // Any null HVM or LPAR argument shows as "-" instead of throwing.
            lblMessage.Text = "Source: " + (chdSrc != null ? chdSrc.HvmIP : "-") + " LPAR" + (cldSrc != null ? cldSrc.LparNo.ToString() : "-")
                + "  ->  Destination: " + (chdDst != null ? chdDst.HvmIP : "-") + " LPAR" + (cldDst != null ? cldDst.LparNo.ToString() : "-");

            lvProcess.Dock = DockStyle.Fill;
            lvProcess.View = View.Details;
            lvProcess.FullRowSelect = true;
            lvProcess.Columns.Add("Process", 260);
            lvProcess.Columns.Add("State", 100);
            lvProcess.Columns.Add("Start", 120);
            lvProcess.Columns.Add("End", 120);

            txtDetail.Dock = DockStyle.Bottom;
            txtDetail.Multiline = true;
            txtDetail.ScrollBars = ScrollBars.Vertical;
            txtDetail.ReadOnly = true;
            txtDetail.Height = 120;

            FlowLayoutPanel pnl = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            btnExtend.Text = "Extend";
            btnExtend.Enabled = false;
            btnMonitor.Text = "Monitor";
            btnMonitor.Enabled = false;
            pnl.Controls.Add(btnCancel);
            pnl.Controls.Add(btnExtend);
            pnl.Controls.Add(btnMonitor);

            this.Controls.Add(lvProcess);
            this.Controls.Add(txtDetail);
            this.Controls.Add(pnl);
            this.Controls.Add(lblMessage);
            // Fills the step list at once; a null list leaves it empty.
            SetMigrationList(lsProcList);
        }

        /// <summary>
        /// キャンセル: マイグレーションのキャンセル可能期間は移行元HVMへキャンセルを要求し、
        /// それ以外は処理の中止を指示する
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button is disabled first so repeated clicks send at most one request.
            // CancelPossible or ResumeProgress can enable it again.
            btnCancel.Enabled = false;
            FormMigrationMain fm = this.Owner as FormMigrationMain;
            if (bCancelWindow && fm != null)
            {
                // The flag is cleared before the call so the cancel window is used once. A later
                // click takes the discontinue path unless CancelPossible(true) opens the window
                // again.
                bCancelWindow = false;
                fm.CancelMigration(this);
                return;
            }
            _IsDiscontinue = true;
        }

        /// <summary>UIスレッドで実行する</summary>
        private void OnUi(Action a)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // An InvalidOperationException from BeginInvoke, which can occur while the window
            // handle is not yet created or is being destroyed, is swallowed so an update from
            // another thread never fails its caller.
            if (this.InvokeRequired)
            {
                try { this.BeginInvoke(a); } catch (InvalidOperationException) { }
            }
            else
            {
                a();
            }
        }

        /// <summary>工程一覧を表示に反映する</summary>
        public void SetMigrationList(List<MigraProgressList> lst)
        {
            if (lst == null)
            {
                return;
            }
            // Rows are turned into strings on the calling thread, so the posted lambda no longer
            // reads the list. DateTime.MinValue marks an unset time and shows blank; a start of
            // 14:05:09.5 shows as 14:05:09.
            List<string[]> rows = lst.ConvertAll(p => new string[] {
                p.strProcess, p.strState,
                p.dtStartTime == DateTime.MinValue ? "" : p.dtStartTime.ToString("HH:mm:ss"),
                p.dtEndTime == DateTime.MinValue ? "" : p.dtEndTime.ToString("HH:mm:ss") });
            OnUi(() =>
            {
                // The list is rebuilt whole on each call rather than patched row by row.
                // BeginUpdate and EndUpdate make it redraw once.
                lvProcess.BeginUpdate();
                lvProcess.Items.Clear();
                foreach (string[] r in rows)
                {
                    lvProcess.Items.Add(new ListViewItem(r));
                }
                lvProcess.EndUpdate();
            });
        }

        /// <summary>メッセージを表示する</summary>
        public void SetMessage(string msg)
        {
            OnUi(() => { lblMessage.Text = msg; });
            // The log entry is written on the calling thread straight away, even when the form is
            // disposed and the label update is dropped.
            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + msg);
        }

        /// <summary>詳細メッセージを追加する</summary>
        public void SetDetaileMessage(string msg)
        {
            // The timestamp is taken when the call is made, not when the UI thread appends the
            // line.
            string line = DateTime.Now.ToString("HH:mm:ss") + " " + msg + "\r\n";
            OnUi(() => { txtDetail.AppendText(line); });
        }

        /// <summary>キャンセル可否を設定する</summary>
        public void CancelPossible(bool value)
        {
            // The value is stored at once so btnCancel_Click sees it, but the button is enabled
            // only if the user has not already asked to discontinue.
            bCancelWindow = value;
            OnUi(() => { btnCancel.Enabled = value && !_IsDiscontinue; });
        }

        /// <summary>タイムアウト延長可否を設定する</summary>
        public void ExtendPossible(bool value)
        {
            OnUi(() => { btnExtend.Enabled = value; });
        }

        /// <summary>マイグレーションモニタ表示可否を設定する</summary>
        public void MigraMonitorPossible(bool value)
        {
            OnUi(() => { btnMonitor.Enabled = value; });
        }

        /// <summary>進捗表示を更新する</summary>
        public void ReflecProgressView(List<MigraProgressList> lst)
        {
            SetMigrationList(lst);
        }

        /// <summary>処理中でも画面を閉じる</summary>
        public void ForcedClose()
        {
            OnUi(() => { this.Close(); });
        }

        /// <summary>中止指示を取り消し、処理を続行する</summary>
        public void ResumeProgress(CChassisData ccdSrc, CHvmData chdSrc, CLparData cldSrc,
            CChassisData ccdDst, CHvmData chdDst, CLparData cldDst, List<MigraProgressList> lsProcList)
        {
            // Clearing the flag makes IsDiscontinue read false again and lets Cancel be used once
            // more.
            _IsDiscontinue = false;
            OnUi(() => { btnCancel.Enabled = true; });
            SetMigrationList(lsProcList);
        }
    }
}
