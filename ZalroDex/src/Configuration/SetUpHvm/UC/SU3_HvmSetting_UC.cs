/*
 * Collects the HVM ID, management LAN, VNIC system number and up to one CLI address per slot of
 * Data.HvmCliIp, plus a flag that leaves the HVM settings as they are. PostCanClose then talks to
 * the SVP: it puts the partition in HVM mode, applies the settings unless told not to, and powers
 * the partition on if step 2 found it off. Each SVP call runs only if the previous one succeeded.
 * Once the connection is closed, the HVM data is read from the HVM at its management IP.
 */
using System;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.HvmConf;
using ZalroDex.HvmConf.Function;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Configuration.SetUpHvm.UC
{
    /// <summary>
    /// Step3: HVM初期設定（SVP経由）
    /// The partition is put in HVM mode; unless the HVM's settings stay (NoChangeHvmConf) its
    /// management LAN, HVM ID / VNIC system number and CLI addresses are set, as Easy Start's
    /// initial setting does; a partition powered off is powered on, and the HVM is read.
    /// </summary>
    public class SU3_HvmSetting_UC : SU_StepBase_UC
    {
        private TextBox txtHvmId;
        private TextBox txtHvmIp;
        private TextBox txtHvmMask;
        private TextBox txtHvmGate;
        private TextBox txtVnicSysNo;
        private TextBox txtCliIp;
        private CheckBox chkNoChange;

        public SU3_HvmSetting_UC()
            : base("HVM Setting", "Sets the HVM of the partition through the SVP and powers the partition on.")
        {
            txtHvmId = AddTextBox("txtHvmId", "HVM ID");
            txtHvmIp = AddTextBox("txtHvmIp", "HVM IP Address");
            txtHvmMask = AddTextBox("txtHvmMask", "Subnet Mask");
            txtHvmGate = AddTextBox("txtHvmGate", "Default Gateway");
            txtVnicSysNo = AddTextBox("txtVnicSysNo", "VNIC System No.");
            txtCliIp = AddTextBox("txtCliIp", "CLI IP Addresses (,)");
            chkNoChange = new CheckBox();
            chkNoChange.Name = "chkNoChange";
            chkNoChange.Text = "Do not change the HVM settings";
            chkNoChange.Location = new System.Drawing.Point(12, txtCliIp.Bottom + 8);
            chkNoChange.AutoSize = true;
            this.Controls.Add(chkNoChange);
        }

        public override void RefreshData(CStartupData input)
        {
            base.RefreshData(input);
            txtHvmId.Text = Data.HvmId;
            txtHvmIp.Text = Data.HvmIpAddr;
            txtHvmMask.Text = Data.HvmIpMask;
            txtHvmGate.Text = Data.HvmIpGate;
            txtVnicSysNo.Text = Data.HvmVnicSysNo;
            txtCliIp.Text = string.Join(",", Array.FindAll(Data.HvmCliIp, ip => !string.IsNullOrEmpty(ip)));
            chkNoChange.Checked = Data.NoChangeHvmConf;
        }

        public override bool PreCanClose()
        {
            Data.HvmId = txtHvmId.Text;
            Data.HvmIpAddr = txtHvmIp.Text;
            Data.HvmIpMask = txtHvmMask.Text;
            Data.HvmIpGate = txtHvmGate.Text;
            Data.HvmVnicSysNo = txtVnicSysNo.Text;
            // Empty pieces are dropped and the rest are trimmed and packed from slot 0. With a
            // two-slot array, "a, b, c" gives "a" and "b", "c" is dropped, and slots with no entry
            // become null.
            string[] ips = txtCliIp.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < Data.HvmCliIp.Length; i++)
            {
                Data.HvmCliIp[i] = (i < ips.Length) ? ips[i].Trim() : null;
            }
            Data.NoChangeHvmConf = chkNoChange.Checked;
            return true;
        }

        public override bool PostCanClose()
        {
            int PartNo = Data.SelectBlade;
            VirtErrInfo err;
            ChassisConfFunction ccf = NewChassisConf();
            try
            {
                // HVM mode is set even when NoChangeHvmConf is checked; only the settings below
                // are skipped.
                err = ccf.SetOsMode(PartNo, eOSMode.HVM);
                if (err.isSuccess() && !Data.NoChangeHvmConf)
                {
                    err = ccf.SetHvmLan(PartNo, Data.HvmIpAddr, Data.HvmIpMask, Data.HvmIpGate);
                    if (err.isSuccess())
                    {
                        err = ccf.SetInfoHvm(PartNo, Data.HvmId, Data.HvmVnicSysNo);
                    }
                    // The loop stops at the first failure, and it does not run if the LAN or info
                    // call failed. Slot i is sent as number i+1, so slot 0 is CLI address "1".
                    // Empty slots are skipped, not cleared.
                    for (int i = 0; err.isSuccess() && i < Data.HvmCliIp.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(Data.HvmCliIp[i]))
                        {
                            err = ccf.SetHvmCliIp(PartNo, (i + 1).ToString(), Data.HvmCliIp[i]);
                        }
                    }
                }
                // Power-on is skipped when step 2 found the partition already on.
                if (err.isSuccess() && !Data.SkipPonSet)
                {
                    ZalroDex.Adapter.SVP.Event ev;
                    err = ccf.ChangePartitionPower(PartNo, ePower.ON, out ev);
                }
            }
            finally
            {
                ccf.Dispose();
            }
            if (err.isSuccess())
            {
                CHvmData hvm;
                // err is replaced by the result of this read, so CheckResult reports the HVM read
                // rather than the SVP steps.
                new HvmExternal().GetHvmData(Data.HvmIpAddr, out hvm, out err, null);
                // Whatever the read returns is stored; CheckResult decides whether the page
                // closes.
                Data.HvmData = hvm;
            }
            return CheckResult(err);
        }
    }
}
