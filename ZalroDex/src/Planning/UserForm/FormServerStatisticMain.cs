/*
 * Starts and stops the collection of OS performance statistics on target servers, and tracks each
 * server in a grid keyed by IP address. Start checks the IP, fills an OSAdapter.TargetInfo from
 * the inputs and passes it to VirtOsStatisticsFunc. The operation object it returns is stored per
 * IP and registered with the shared VirtServerFunction. Events from VirtServerFunction fill the
 * host name, status, size and period cells through UpdateRow, which moves the work onto the UI
 * thread. Stop finds the operation by the IP currently typed in the box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalroDex.Adapter.OS;
using ZalroDex.Common;
using ZalroDex.Planning.Function.VirtFunction;
using ZalroDex.Planning.Function.VirtOsStatistics;

namespace ZalroDex.Planning.UserForm
{
    /// <summary>
    /// サーバ性能情報収集画面（対象サーバのOSから性能情報を収集し、サイジングの入力ファイルを作る）
    /// </summary>
    public class FormServerStatisticMain : Form
    {
        private FormMain fmain;
        private VirtServerFunction serverFnc = new VirtServerFunction();
        private VirtOsStatisticsFunc statFnc;
        private Dictionary<string, object> running = new Dictionary<string, object>();

        private TextBox txtIp, txtUser, txtPass, txtOutput;
        private ComboBox cmbOs;
        private NumericUpDown numInterval, numMinutes;
        private Button btnStart, btnStop;
        private DataGridView dgvServer;

        public FormServerStatisticMain(FormMain owner)
        {
            fmain = owner;
            // statFnc is given the same serverFnc instance whose events are wired up below.
            statFnc = new VirtOsStatisticsFunc(serverFnc);
            InitializeComponent();
            // The numbers are grid column indexes: 1 is host name, 2 is status, 3 is file size and
            // 4 is period. Column 0 holds the IP that UpdateRow matches on.
            serverFnc.ServerStatus += (ip, status) => UpdateRow(ip, 2, status);
            serverFnc.ServerName += (ip, name) => UpdateRow(ip, 1, name);
            serverFnc.ServerSize += (ip, size) => UpdateRow(ip, 3, size);
            serverFnc.ServerTime += (ip, s, e) => UpdateRow(ip, 4, s + " - " + e);
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };
            txtIp = new TextBox { Name = "txtIp", Width = 110 };
            txtUser = new TextBox { Name = "txtUser", Width = 80 };
            txtPass = new TextBox { Name = "txtPass", Width = 80, UseSystemPasswordChar = true };
            cmbOs = new ComboBox { Name = "cmbOs", DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
            cmbOs.Items.AddRange(new object[] { "Linux", "Windows" });
            cmbOs.SelectedIndex = 0;
            numInterval = new NumericUpDown { Name = "numInterval", Minimum = 1, Maximum = 3600, Value = 60, Width = 60 };
            numMinutes = new NumericUpDown { Name = "numMinutes", Minimum = 1, Maximum = 100000, Value = 60, Width = 70 };
            txtOutput = new TextBox { Name = "txtOutput", Width = 200, Text = VirtLib.GetFullPathByExeDir("..\\TmpData\\Statistics") };
            btnStart = new Button { Name = "btnStart", Text = "Start" };
            btnStop = new Button { Name = "btnStop", Text = "Stop" };
            btnStart.Click += new EventHandler(btnStart_Click);
            btnStop.Click += new EventHandler(btnStop_Click);
            panel.Controls.AddRange(new Control[] {
                new Label { Text = "IP", AutoSize = true }, txtIp, new Label { Text = "User", AutoSize = true }, txtUser,
                new Label { Text = "Password", AutoSize = true }, txtPass, cmbOs,
                new Label { Text = "Interval[s]", AutoSize = true }, numInterval, new Label { Text = "Period[min]", AutoSize = true }, numMinutes,
                new Label { Text = "Output", AutoSize = true }, txtOutput, btnStart, btnStop });
            dgvServer = new DataGridView { Name = "dgvServer", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            dgvServer.Columns.Add("colIp", "IP Address");
            dgvServer.Columns.Add("colHost", "Host Name");
            dgvServer.Columns.Add("colStatus", "Status");
            dgvServer.Columns.Add("colSize", "File Size");
            dgvServer.Columns.Add("colTime", "Period");
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(dgvServer);
            this.Controls.Add(panel);
            this.Name = "FormServerStatisticMain";
            this.Text = "Server Statistics";
        }

        private void UpdateRow(string ip, int col, string value)
        {
            // Once the form is disposed, late events return here, so they never touch the grid.
            if (this.IsDisposed) return;
            // When called off the UI thread, the same update is queued onto the UI thread with
            // BeginInvoke, which does not block the thread that raised the event.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => UpdateRow(ip, col, value)));
                return;
            }
            foreach (DataGridViewRow r in dgvServer.Rows)
            {
                if ((string)r.Cells[0].Value == ip)
                {
                    r.Cells[col].Value = value;
                    return;
                }
            }
            int i = dgvServer.Rows.Add(ip, "", "", "", "");
            dgvServer.Rows[i].Cells[col].Value = value;
        }

        // 収集開始
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                string ip = txtIp.Text.Trim();
                if (!VirtLib.isValidIP(ip))
                {
                    MessageBox.Show("Input a valid IP Address !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                OSAdapter.TargetInfo info = new OSAdapter.TargetInfo();
                info.TargetIPAddress = ip;
                info.TargetUserName = txtUser.Text;
                info.TargetPassword = txtPass.Text;
                info.OsId = (cmbOs.Text == "Windows") ? OsTypeId.OS_WINDOWS : OsTypeId.OS_LINUX;
                info.ConnectType = OsConnectType.OS_STATISTICS;
                info.Interval = (int)numInterval.Value;
                info.StartStsTime = DateTime.Now;
                // The end time is the start time plus the period; for example, a 90-minute period
                // started at 10:00 ends at 11:30.
                info.EndStsTime = info.StartStsTime.AddMinutes((double)numMinutes.Value);
                info.outputPath = txtOutput.Text;
                object ope;
                VirtResult ret = statFnc.startOsStatisticsFunc(info, out ope);
                if (ret != VirtResult.SUCCESS)
                {
                    MessageBox.Show("Failed to start (" + ret + ")", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Starting the same IP again overwrites its stored operation, so a later Stop
                // reaches only the newest one.
                running[ip] = ope;
                serverFnc.SetAdapterObj(ip, ope);
                UpdateRow(ip, 2, "Run");
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        // 収集中止
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                object ope;
                // The lookup uses the current text of the IP box, so only the IP typed there is
                // stopped, and its grid row is left as it is.
                if (running.TryGetValue(txtIp.Text.Trim(), out ope))
                {
                    statFnc.stopOsStatisticsFunc(ope);
                    running.Remove(txtIp.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
    }
}
