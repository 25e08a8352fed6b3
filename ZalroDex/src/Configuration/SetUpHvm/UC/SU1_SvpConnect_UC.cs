/*
 * Collects the SVP address, user and password, keeps them in the shared set-up data, then checks
 * the SVP connection and reads the whole chassis configuration. PreCanClose must run before
 * PostCanClose, because NewChassisConf builds its connection from Data, not from these text boxes.
 */
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.HvmConf.Function;

namespace ZalroDex.Configuration.SetUpHvm.UC
{
    /// <summary>
    /// Step1: SVPとの接続・シャーシ構成の取得
    /// </summary>
    public class SU1_SvpConnect_UC : SU_StepBase_UC
    {
        private TextBox txtSvpIp;
        private TextBox txtSvpUser;
        private TextBox txtSvpPass;

        public SU1_SvpConnect_UC()
            : base("SVP Connection", "Connects to the SVP of the chassis and reads its configuration.")
        {
            txtSvpIp = AddTextBox("txtSvpIp", "SVP IP Address");
            txtSvpUser = AddTextBox("txtSvpUser", "User ID");
            txtSvpPass = AddTextBox("txtSvpPass", "Password");
            txtSvpPass.PasswordChar = '*';
        }

        public override void RefreshData(CStartupData input)
        {
            // The base call sets Data, so it must come before the fields are read from it.
            base.RefreshData(input);
            txtSvpIp.Text = Data.SvpIp;
            txtSvpUser.Text = Data.SvpUser;
            txtSvpPass.Text = Data.SvpPass;
        }

        public override bool PreCanClose()
        {
            Data.SvpIp = txtSvpIp.Text;
            Data.SvpUser = txtSvpUser.Text;
            Data.SvpPass = txtSvpPass.Text;
            return true;
        }

        public override bool PostCanClose()
        {
            VirtErrInfo err;
            CChassisCC CInfo = null;
            ChassisConfFunction ccf = NewChassisConf();
            try
            {
                err = ccf.ChkConnect();
                // The chassis is read only if the connection check passed; otherwise err keeps the
                // connection failure for CheckResult.
                if (err.isSuccess())
                {
                    err = ccf.GetChassisConfigAll(out CInfo);
                }
            }
            finally
            {
                // Dispose runs even when a call throws, so the SVP connection is released.
                ccf.Dispose();
            }
            if (err.isSuccess())
            {
                // On failure Data.CInfo keeps its earlier value.
                Data.CInfo = CInfo;
                Data.ChaID = CInfo.ChaID;
            }
            return CheckResult(err);
        }
    }
}
