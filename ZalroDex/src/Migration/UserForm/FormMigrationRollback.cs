/*
 * Shows a small dialog for one HVM address and LPAR number and, on Execute, asks
 * VirtMigrationFunction.DoRecovery to recover that LPAR. The result comes back through a callback
 * that builds a success or failure text, writes it to the operation trace and posts it to the form
 * to update the label and re-enable Execute.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// 移行に失敗したLPARを移行管理サービスで復旧(ロールバック)する画面
    /// </summary>
    public class FormMigrationRollback : Form
    {
        private CHvmData hvm;
        private int lparNo;
        private Label lblInfo = new Label();
        private Button btnExecute = new Button();
        private Button btnClose = new Button();
        private VirtMigrationFunction VMigraFnc = new VirtMigrationFunction();

        public FormMigrationRollback(CHvmData chd, int LparNo)
        {
            hvm = chd;
            lparNo = LparNo;
            this.Text = "Rollback";
            this.ClientSize = new Size(420, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            lblInfo.Location = new Point(12, 12);
            lblInfo.Size = new Size(396, 80);
            lblInfo.Text = "HVM " + chd.HvmIP + " LPAR" + LparNo;
            btnExecute.Text = "Execute";
            btnExecute.Location = new Point(220, 100);
            btnExecute.Click += btnExecute_Click;
            btnClose.Text = "Close";
            btnClose.Location = new Point(320, 100);
            btnClose.Click += (s, e) => Close();
            this.Controls.Add(lblInfo);
            this.Controls.Add(btnExecute);
            this.Controls.Add(btnClose);
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Execute stays disabled until the recovery callback turns it back on, so a second
            // request cannot start while one is pending.
            btnExecute.Enabled = false;
            lblInfo.Text = "Recovering HVM " + hvm.HvmIP + " LPAR" + lparNo + " ...";
            VMigraFnc.DoRecovery(hvm.HvmIP, lparNo, (uint ErrorCode, MigrationRecoveryStatus args) =>
            {
                // Success needs both a zero ErrorCode and a SUCCESS status. Otherwise the code is
                // printed as eight hex digits, so 26 becomes 0x0000001A.
                string msg = (ErrorCode == 0 && args.Status == VirtResult.SUCCESS)
                    ? "Recovery completed."
                    : "Recovery failed. Code=0x" + ErrorCode.ToString("X8") + " " + args.ErrMessage;
                VirtLog.OpeTrace(LogLevel.Info, "Rollback HVM={0} LPAR={1} : {2}", hvm.HvmIP, lparNo, msg);
                // BeginInvoke runs the update on the form's UI thread, whichever thread calls
                // back. If the form is closed before the result arrives, it gets no update, but
                // the trace is still written.
                if (!this.IsDisposed)
                {
                    this.BeginInvoke((Action)(() => { lblInfo.Text = msg; btnExecute.Enabled = true; }));
                }
            });
        }
    }
}
