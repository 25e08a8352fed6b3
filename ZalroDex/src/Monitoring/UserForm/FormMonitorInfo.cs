/*
 * Shows one HVM's monitoring details in a read-only grid, each value fetched from
 * VirtMonitorFunction by IP. The grid is filled in the constructor and refilled on every timer
 * tick (1000 ms per the designer); on close the timer stops and the NotifyCreatorClosed hook runs,
 * which the Creator part implements.
 */
using System;
using System.Windows.Forms;

using ZalroDex.Monitoring.Function.VirtFunction;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// 監視の情報画面 (状態、開始・最終取得日時、間隔、ログフォルダ)
    /// </summary>
    public partial class FormMonitorInfo : Form
    {
        public string HvmIp;                            // HVM IPアドレス
        public string HvmName;                          // HVM名
        /// <summary>
        /// Set by whoever opens the window and read only when it closes; if it is not a FormMain,
        /// nothing is notified.
        /// </summary>
        public Form Creator;                            // 開いた画面
        private VirtMonitorFunction MyFnc;

        public FormMonitorInfo(string Ip, string Name, VirtMonitorFunction Fnc)
        {
            InitializeComponent();
            this.HvmIp = Ip;
            this.HvmName = Name;
            this.MyFnc = Fnc;
            this.Text = "Information - " + Name + " [" + Ip + "]";
            // Filled once before the timer starts so the grid is not empty during the first
            // second.
            UpdateInfo();
            this.timer1.Start();
        }

        /// <summary>
        /// 表示を最新にする
        /// </summary>
        public void UpdateInfo()
        {
            // Rows are cleared first so each refresh replaces the nine rows instead of appending
            // to them.
            dgvInfo.Rows.Clear();
            dgvInfo.Rows.Add("HVM IP", HvmIp);
            dgvInfo.Rows.Add("HVM ID", MyFnc.GetViewHvmName(HvmIp));
            dgvInfo.Rows.Add("Status", MyFnc.GetMonitorStatus(HvmIp));
            dgvInfo.Rows.Add("Start Time", MyFnc.GetStartTime(HvmIp));
            dgvInfo.Rows.Add("Last Update", MyFnc.GetLastUpdate(HvmIp));
            dgvInfo.Rows.Add("Interval (sec)", MyFnc.GetInterval(HvmIp).ToString());
            dgvInfo.Rows.Add("Log Folder", MyFnc.GetCurrentLogFolder(HvmIp));
            dgvInfo.Rows.Add("Monitoring Mode", MyFnc.getMonitoringMode(HvmIp));
            dgvInfo.Rows.Add("Threshold", MyFnc.getThresholdEnable(HvmIp) ? "ON" : "OFF");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormMonitorInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops before the hook so no tick refreshes a closed form.
            this.timer1.Stop();
            NotifyCreatorClosed();
        }

        /// <summary>開いた画面の一覧から外す (FormMonitorInfo.Creator.cs)</summary>
        partial void NotifyCreatorClosed();
    }
}
