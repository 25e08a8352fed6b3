/*
 * Operator window for the remote LPAR control service. Every action goes through one
 * VirtCloudFunction instance, and each button handler ends with RefreshStatus. That call rereads
 * the status, sessions and log, so the grids match the service after each change. Showing the
 * window also refreshes it. StartService checks the licence before starting the service.
 * btStop_Click first asks for a normal stop, and when it gets PROCESSING it asks the user before
 * forcing the stop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalroDex.Cloud.Common;
using ZalroDex.Cloud.Function;
using ZalroDex.Cloud.Service;
using ZalroDex.Common;

namespace ZalroDex.Cloud.UserForm
{
    /// <summary>
    /// リモートLPAR制御サービスの状態
    /// Shows the service status, the connected sessions and the operation log, and starts or
    /// stops the service through VirtCloudFunction. Starting is a licensed function.
    /// </summary>
    public partial class FormCloudStatus : Form
    {
        /// <summary>
        /// This form makes all of its service calls through this single instance.
        /// </summary>
        private VirtCloudFunction fnc = new VirtCloudFunction();

        public FormCloudStatus()
        {
            InitializeComponent();
            this.Text = "Service Status - Virtage Navigator";
            // The base title is set first because GetOpeModeTitle builds the final title from it
            // and the current mode.
            this.Text = VirtGuiLib.GetOpeModeTitle(VirtGlobal.VNaviMode, this.Text);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The event also fires when the form is hidden, so the refresh runs only when it is
            // shown.
            if (this.Visible)
            {
                RefreshStatus();
            }
        }

        /// <summary>
        /// 状態・セッション・操作履歴の表示更新
        /// </summary>
        public eServiceStatus RefreshStatus()
        {
            eServiceStatus status = fnc.isCloudServiceStarted();
            lblStatus.Text = status.ToString();
            // Start is enabled for Stopped or Unknown and Stop only for Started, so any other
            // status disables both buttons.
            btStart.Enabled = (status == eServiceStatus.Stopped || status == eServiceStatus.Unknown);
            btStop.Enabled = (status == eServiceStatus.Started);

            dgvSession.Rows.Clear();
            List<CloudSessionInfo> sessions;
            // If the query fails, the grid stays empty instead of showing old rows.
            if (fnc.GetCloudSessionEnableInfoAll(out sessions) == VirtResult.SUCCESS)
            {
                foreach (CloudSessionInfo s in sessions)
                {
                    // btDisconnect_Click reads the SessionID back from column 0.
                    dgvSession.Rows.Add(s.SessionID, s.UserID, s.LastAccessTime.ToString("yyyy/MM/dd HH:mm:ss"));
                }
            }

            dgvLog.Rows.Clear();
            List<CloudServiceInfo> infos;
            if (fnc.GetCloudServiceInfoAll(out infos) == VirtResult.SUCCESS)
            {
                foreach (CloudServiceInfo i in infos)
                {
                    // CommandId is turned into display text, and an entry with null Info shows an
                    // empty message.
                    dgvLog.Rows.Add(i.InfoTime.ToString("yyyy/MM/dd HH:mm:ss"), i.UserID,
                        VirtCloudFunction.ChgCloudRequest_DtoG(i.CommandId), i.LparName,
                        i.Info == null ? "" : i.Info.GetMsgWithEC());
                }
            }
            return status;
        }

        /// <summary>
        /// サービス起動（ライセンスが必要）
        /// </summary>
        public VirtResult StartService()
        {
            // Without the licence the service is not started, a warning is logged and
            // LICENSE_LIMIT_OVER is returned.
            if (!ZalroDex.Common.VirtLicense.VirtLicense.isRemoteLparControl())
            {
                VirtLog.OpeTrace(LogLevel.Warning, "[" + this.Name + "] Start Service : not licensed");
                return VirtResult.LICENSE_LIMIT_OVER;
            }
            VirtResult ret = fnc.CloudServiceStart();
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Start Service : " + ret.ToString());
            return ret;
        }

        /// <summary>
        /// サービス停止
        /// </summary>
        /// <param name="isForceStop">接続中のセッションがあっても停止する</param>
        public VirtResult StopService(bool isForceStop)
        {
            VirtResult ret = fnc.CloudServiceStop(isForceStop);
            VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Stop Service (Force=" + isForceStop + ") : " + ret.ToString());
            return ret;
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            VirtResult ret = StartService();
            if (ret != VirtResult.SUCCESS)
            {
                FormMessage.ShowDialog(this, "Start Service", VirtErrInfo.InternalErrorOpe("Start Service : " + ret.ToString()));
            }
            RefreshStatus();
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            VirtResult ret = StopService(false);
            // PROCESSING from a normal stop means users are still connected, so the user is asked
            // before a forced stop.
            if (ret == VirtResult.PROCESSING)
            {
                // 接続中のユーザがいる場合は確認のうえ強制停止
                if (MessageBox.Show(this, "Some users are connected. Stop the service and disconnect them?",
                        "Stop Service", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    ret = StopService(true);
                }
                else
                {
                    // When the user declines, the service keeps running, and ret is set to SUCCESS
                    // so no error dialog appears.
                    ret = VirtResult.SUCCESS;
                }
            }
            if (ret != VirtResult.SUCCESS)
            {
                FormMessage.ShowDialog(this, "Stop Service", VirtErrInfo.InternalErrorOpe("Stop Service : " + ret.ToString()));
            }
            RefreshStatus();
        }

        private void btDisconnect_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvSession.SelectedRows)
            {
                // Each selected row is disconnected by the SessionID in its first cell. The
                // results are not checked.
                fnc.DisconnectSession((string)row.Cells[0].Value);
            }
            RefreshStatus();
        }

        private void btClearLog_Click(object sender, EventArgs e)
        {
            // The entries are removed first so the save that follows no longer includes them.
            // Neither return value is checked.
            fnc.RemoveCloudServiceInfoAll();
            fnc.SaveCloudServiceData();
            RefreshStatus();
        }

        private void btUpdate_Click(object sender, EventArgs e)
        {
            RefreshStatus();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
