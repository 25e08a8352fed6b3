/*
 * Shows the state of the migration service, lets the user stop or restart it, and edits the port
 * it listens on. The constructor reads the status and the saved port, and Mmsport then serves as
 * the baseline that change checks compare the text box against. Each edit of the port text is
 * validated and passed on to the hosting options form through isCheckOK. Stop and Restart run the
 * service command on a worker thread that marshals every UI-touching call back with Invoke, while
 * the UI thread waits in a message-pumping loop. A 500 ms timer re-queries the status only while
 * the page is visible.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;

namespace ZalroDex.Common.UserForm.OptionControl
{
    public partial class Ctrl_MigrationSetting : UserControl, IUtilityOption
    {
        /// <summary>
        /// Port as last read or saved. isChanged, hasValueDirty and DoSave compare the text box
        /// against it, and only SaveMmsPort updates it.
        /// </summary>
        private int Mmsport;

        /// <summary>
        /// Every status query, port read/write, stop and restart on this page goes through this one
        /// instance.
        /// </summary>
        VirtMigrationFunction MFnc = new VirtMigrationFunction();

        public Ctrl_MigrationSetting()
        {
            InitializeComponent();

            // Starting is written first so the check below can tell whether refreshMmsStatus
            // replaced it with a settled status.
            txtMmsStatus.Text = eMmsStatus.Starting.ToString();
            refreshMmsStatus();
            // refreshMmsStatus leaves the text untouched while the service reports Starting or the
            // query fails. One more query is made so the page shows a settled status if one is
            // available.
            if(txtMmsStatus.Text == eMmsStatus.Starting.ToString())
            {
                //!< コンストラクタ終了前に画面を操作されないようにするので再取得する
                refreshMmsStatus();
            }

            // Assigning the text fires txtMmsPort_TextChanged. At this point FindForm has no
            // hosting form to return, so isCheckOK only validates.
            Mmsport = MFnc.GetMmsPort();
            txtMmsPort.Text = Mmsport.ToString();

        }


        /// <summary>
        /// The operation mode is read when the page loads, so the buttons match the mode at that
        /// time.
        /// </summary>
        private void Ctrl_MigrationSetting_Load(object sender, EventArgs e)
        {
            // Stop and Restart are offered only in Normal and CantHVMSetting modes.
            if (VirtGlobal.VNaviMode == VNaviOperationMode.Normal || VirtGlobal.VNaviMode == VNaviOperationMode.CantHVMSetting)
            {
                btMmsStop.Visible = true;
                btMmsRestart.Visible = true;
            }
            else
            {
                btMmsStop.Visible = false;
                btMmsRestart.Visible = false;
            }
        }

        #region IUtilityOption メンバ

        public override string ToString()
        {
            return "Migration Service";
        }

        #endregion

        /// <summary>
        /// 有効数字以外入力不可
        /// </summary>
        private void txtMmsPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through. Text set from code or pasted from the context
            // menu skips this handler, which is why TextChanged validates again.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 入力終了
        /// </summary>
        private void txtMmsPort_TextChanged(object sender, EventArgs e)
        {
            // For example, "23400" passes. "", "0" and "70000" fail, which tints the box and shows
            // the error icon.
            if (this.CheckMmsPort())
            {
                txtMmsPort.BackColor = System.Drawing.Color.White;
                pbMmsPort.Image = null;
            }
            else
            {
                txtMmsPort.BackColor = Color.LemonChiffon;
                pbMmsPort.Image = (System.Drawing.Image)SystemIcons.Error.ToBitmap();
            }
            // Passes the new validity on to the hosting form's buttons.
            this.isCheckOK();
        }

        /// <summary>
        /// 変更があるかどうか取得します。
        /// true:変更があります
        /// </summary>
        private bool hasValueDirty()
        {

            // The comparison is on strings, so "023400" against a saved 23400 counts as a change
            // even though it parses to the same number.
            if (txtMmsPort.Text != Mmsport.ToString())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 変更があるかどうか取得します。
        /// true:変更があります
        /// </summary>
        public bool isChanged()
        {
            // Same check as hasValueDirty, exposed for callers outside the control.
            if (txtMmsPort.Text != Mmsport.ToString())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 入力条件エラーチェック
        /// </summary>
        public bool isCheckOK()
        {
            // Called from another thread, the check re-runs on the UI thread and its result is
            // returned through Invoke.
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new deliOpeBool(this.isCheckOK));
            }
            bool Checkok = true;

            Checkok &= this.CheckMmsPort();

            // If the control is not hosted in a FormUtilityOptions, nothing is updated and only
            // the result is returned.
            FormUtilityOptions fm = this.FindForm() as FormUtilityOptions;
            if (fm != null)
            {
                fm.btEnableControl(Checkok);
            }
            return Checkok;
        }

        /// <summary>
        /// 入力条件エラーチェック
        /// </summary>
        private bool CheckMmsPort()
        {
            int port;
            // TryParse rejects empty text. MaxLength 5 caps the value at 99999, so the range test
            // is what rejects 65536 to 99999.
            if (int.TryParse(txtMmsPort.Text, out port))
            {
                if((1 <= port) && (port <= 65535))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        public void DoSave()
        {
            //!< UIスレッドからの呼ばれなければUIスレッドから呼びなおす
            if (this.InvokeRequired)
            {
                this.Invoke(new deliOpeVoid(this.DoSave));
                return;
            }

            // saveMmsPort
            if(txtMmsPort.Text != Mmsport.ToString())
            {
                if (SaveMmsPort())
                {
                    //!< 停止中の場合は起動を行わずにｽﾙｰする
                    if(!VirtOpeStatus.isMmsOpeStatStop())
                    {
                        MmsReStart();
                    }
                }
                else
                {
                    // A failed save is reported to the caller as an exception. MmsStop has already
                    // shown the reason.
                    throw new ZalroDex.Common.VirtException.VirtDummyException("");
                }
            }
        }
        private bool SaveMmsPort()
        {
            // The service must stop before the port is written. If stopping fails, neither the
            // stored port nor Mmsport changes.
            if (!MmsStop())
            {
                return false;
            }

            MFnc.SetMmsPort(txtMmsPort.Text);
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "]Change MMS Port:[" + Mmsport.ToString() + "]->[" + txtMmsPort.Text + "]");
            // Updating the baseline makes isChanged and hasValueDirty return false until the next
            // edit.
            Mmsport = int.Parse(txtMmsPort.Text);
            
            return true;
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            refreshMmsStatus();
        }

        private void btMmsRestart_Click(object sender, EventArgs e)
        {
            CtrlDisable();
            try
            {
                // A changed port is confirmed, validated and saved before restarting. Cancel, an
                // invalid port or a failed stop ends the click, and the finally block re-enables
                // the form.
                if (hasValueDirty())
                {
                    //!< ポートの変更は、画面表示しているキューブのサーバーで聞かれている
                    //!< ので、ユーザーが変更したものであるため確認しない
                    string title = "Confirm - " + "Migration Service Restart";
                    string mes = "Is it OK to save The Port for Migration Service ? \n";
                    mes += "  Current :" + Mmsport.ToString() + "\n";
                    mes += "  After :  " + txtMmsPort.Text;
                    DialogResult result = MessageBox.Show(mes, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result != DialogResult.OK)
                    {
                        return;
                    }

                    if (!CheckMmsPort())
                    {
                        MessageBox.Show("Invalid port number for Migration Service ", "Error");
                        return;
                    }

                    if (!SaveMmsPort())
                    {
                        return;
                    }
                }

                // Processing stays visible until the worker's refreshMmsStatus shows the real
                // status.
                txtMmsStatus.Text = eMmsStatus.Processing.ToString();
                // The worker clears busy when it finishes. The loop below keeps pumping messages
                // with DoEvents because the worker's Invoke calls to MmsReStart and
                // refreshMmsStatus can only run on this thread. Blocking here with a join would
                // leave them waiting forever.
                bool busy = true;
                Thread restartThread = new Thread(() =>
                {
                    try
                    {
						MmsReStart();
						refreshMmsStatus();
					}
					catch (Exception ex)
					{
						VirtLog.ExceptionTrace(ex, "");
					}
                    finally
                    {
                        busy = false;
                    }
                });
                restartThread.Name = "btMmsRestart_Click";
                // The operation status is recorded before the worker starts.
                VirtOpeStatus.SetMmsOpeStat(VirtOpeStatus.eMmsOpeStat.Restart);
                restartThread.Start();
                while (busy)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
            }
            finally
            {
                // Runs on every exit path, including Cancel and validation failure.
                CtrlEnable();
            }
        }

        private void btMmsStop_Click(object sender, EventArgs e)
        {
            CtrlDisable();

            txtMmsStatus.Text = eMmsStatus.Processing.ToString();
            // Same worker-and-pump pattern as Restart, so MmsStop and refreshMmsStatus can Invoke
            // back onto this thread.
            bool busy = true;
            Thread stopThread = new Thread(() =>
            {
                try
                {
					MmsStop();
					refreshMmsStatus();
				}
				catch (Exception ex)
				{
					VirtLog.ExceptionTrace(ex, "");
				}
                finally
                {
                    busy = false;
                }
            });
            stopThread.Name = "btMmsStop_Click";
            VirtOpeStatus.SetMmsOpeStat(VirtOpeStatus.eMmsOpeStat.Stop);
            stopThread.Start();
            while (busy)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }

            CtrlEnable();
        }

        /// <summary>
        /// Mms稼動状態の更新
        /// </summary>
        /// <returns>
        /// true:動作中
        /// false:停止、異常
        ///</returns>
        private bool refreshMmsStatus()
        {
            //!< 操作系スレッドの場合は、メイン画面に遷移する処理があるので、同期モードに変更する
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new deliOpeBool(this.refreshMmsStatus));
            }

            UInt32 retCd;
            eMmsStatus status;
            string errMsg;

            // Returns true when the service reports Starting or the query fails, both cases
            // leaving the display untouched. Returns false after showing a settled status. The
            // timer ignores the result.
            retCd = MFnc.MmsStatus(out status, out errMsg);
            if (retCd == VirtMessage.MSG_COMMON_SUCCESSFUL)
            {
                // Starting is not shown. The previous text stays as it was and true is returned,
                // as it is when the query fails.
                if (status == eMmsStatus.Starting)
                {
                    return true;
                }

                // Text is assigned only when it differs, so a 500 ms tick with no change does not
                // rewrite the boxes.
                if (txtMmsStatus.Text != status.ToString())
                {
                    txtMmsStatus.Text = status.ToString();
                }

                if (txtMmsErr.Text != errMsg)
                {
                    txtMmsErr.Text = errMsg;
                }

                return false;
            }

            return true;
        }

        private void MmsReStart()
        {
            //!< 操作系スレッドの場合は、メイン画面に遷移する処理があるので、同期モードに変更する
            if (this.InvokeRequired)
            {
                // The restart and its message box run on the UI thread. A calling worker stays
                // blocked until the user closes the box.
                this.Invoke(new deliOpeVoid(this.MmsReStart));
                return;
            }

            UInt32 ret = VirtMessage.MSG_COMMON_SUCCESSFUL;
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Mms Restart Click");
            ret = MFnc.MmsReStart();

            if (ret != VirtMessage.MSG_COMMON_SUCCESSFUL)
            {
                String title = "Restart Migration Service";
                String mes = "";
                // The busy code gets a retry message. Any other code is shown as eight hex digits,
                // for example 5 becomes "00000005".
                switch (ret)
                {
                    //!< サービスがビジー状態
                    case 0x90000410u:
                        mes = "Migration Service is busy.\nPlease retry later.";
                        break;
                    default:
                        mes = "Internal error occurred. \nErrorCode:[" + ret.ToString("X8") + "].";
                        break;
                }
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Mms Restart Err Info:" + mes);
                MessageBox.Show(mes, title);
            }
        }

        private bool MmsStop()
        {
            //!< 操作系スレッドの場合は、メイン画面に遷移する処理があるので、同期モードに変更する
            if (this.InvokeRequired)
            {
                // Returns false after showing the error for any unsuccessful code. SaveMmsPort
                // relies on this to skip writing the port.
                return (bool)this.Invoke(new deliOpeBool(this.MmsStop));
            }

            UInt32 ret = VirtMessage.MSG_COMMON_SUCCESSFUL;
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Mms Stop Click");
            ret = MFnc.MmsStop();

            if (ret != VirtMessage.MSG_COMMON_SUCCESSFUL)
            {
                String title = "Stop Migration Service";
                String mes = "";
                switch (ret)
                {
                    //!< サービスがビジー状態
                    case 0x90000410u:
                        mes = "Migration Service is busy.\nPlease retry later.";
                        break;
                    default:
                        mes = "Internal error occurred. \nErrorCode:[" + ret.ToString("X8") + "].";
                        break;
                }
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Mms Stop Err Info:" + mes);
                MessageBox.Show(mes, title);
                return false;
            }
            return true;
        }

        /// <summary>
        /// リフレッシュ/再起動/停止を使用出来ないように操作不能にする
        /// </summary>
        private void CtrlDisable()
        {
            // The timer stops first so no status query runs during the operation. The whole parent
            // form is then disabled.
            refreshTimer.Enabled = false;
            this.ParentForm.UseWaitCursor = true;
            this.UseWaitCursor = true;
            this.ParentForm.Enabled = false;
        }

        /// <summary>
        /// リフレッシュ/再起動/停止を使用出来るように操作可能にする
        /// </summary>
        private void CtrlEnable()
        {
            // Undoes CtrlDisable in reverse order, with the timer restarted last.
            this.ParentForm.Enabled = true;
            this.ParentForm.UseWaitCursor = false;
            this.UseWaitCursor = false;
            refreshTimer.Enabled = true;

        }

        private void Ctrl_MigrationSetting_VisibleChanged(object sender, EventArgs e)
        {
            // Status polling runs only while the page is visible.
            refreshTimer.Enabled = this.Visible;
        }
    }
}
