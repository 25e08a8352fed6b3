/*
 * Last page; it shows the finished set-up data and has no step of its own, keeping the base
 * PreCanClose and PostCanClose, which return true.
 */
using System.Windows.Forms;

namespace ZalroDex.Configuration.SetUpHvm.UC
{
    /// <summary>
    /// Step4: 設定結果
    /// </summary>
    public class SU4_Result_UC : SU_StepBase_UC
    {
        private TextBox txtResult;

        public SU4_Result_UC()
            : base("Result", "The HVM is set up.")
        {
            txtResult = new TextBox();
            txtResult.Name = "txtResult";
            txtResult.Multiline = true;
            txtResult.ReadOnly = true;
            txtResult.Dock = DockStyle.Fill;
            this.Controls.Add(txtResult);
        }

        public override void RefreshData(CStartupData input)
        {
            base.RefreshData(input);
            // Each \n becomes \r\n so the multiline TextBox breaks the lines.
            txtResult.Text = (Data.GetDevinfo(CStartupData.DevInfoType.CBH) + "\n" + Data.Dump()).Replace("\n", "\r\n");
        }
    }
}
