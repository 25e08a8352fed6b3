/*
 * Lets the user pick one collection interval and applies it to every HVM in the list passed in.
 * The constructor seeds the spin box from the first HVM and lists all targets; OK writes the value
 * to each HVM through VirtMonitorFunction, logs each change, and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Monitoring.Function.VirtFunction;

namespace ZalroDex.Monitoring.UserForm
{
    /// <summary>
    /// 収集間隔(秒)の設定
    /// </summary>
    public partial class FormInputInterval : Form
    {
        /// <summary>
        /// Each entry is read as [0] = display name and [1] = IP; the IP is the key passed to
        /// VirtMonitorFunction.
        /// </summary>
        private List<string[]> Hvm;                     // {HVM名, HVM IP}
        private VirtMonitorFunction MyFnc;

        public FormInputInterval(List<string[]> HvmList, VirtMonitorFunction Fnc, Form Owner)
        {
            InitializeComponent();
            this.Hvm = HvmList;
            this.MyFnc = Fnc;
            this.StartPosition = FormStartPosition.CenterParent;
            if (Hvm.Count > 0)
            {
                int interval = MyFnc.GetInterval(Hvm[0][1]);
                // A stored value outside Minimum..Maximum is not copied, because
                // NumericUpDown.Value throws for such values; the designer default stays instead.
                if (interval >= nudInterval.Minimum && interval <= nudInterval.Maximum)
                {
                    nudInterval.Value = interval;
                }
            }
            foreach (string[] h in Hvm)
            {
                lbTarget.Text += h[0] + " [" + h[1] + "]\n";
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            int interval = (int)nudInterval.Value;
            foreach (string[] h in Hvm)
            {
                MyFnc.SetInterval(h[1], interval);
                VirtLog.OpeTrace(LogLevel.Info, "Monitor interval HvmIp = " + h[1] + " Interval = " + interval);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
