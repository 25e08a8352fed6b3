/*
 * Lists every non-null partition from the chassis configuration read in step 1 and selects again
 * the partition stored in Data.SelectBlade. The chosen partition number is stored back in Data.
 * Its full configuration is then read again through the SVP, replaces its entry in BladeArray, and
 * sets SkipPonSet, which step 3 reads when deciding whether to power it on.
 */
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.HvmConf.Function;

namespace ZalroDex.Configuration.SetUpHvm.UC
{
    /// <summary>
    /// Step2: ブレード(パーティション)の選択
    /// The partition chosen is read again; one already powered on is not powered on (SkipPonSet).
    /// </summary>
    public class SU2_SelectBlade_UC : SU_StepBase_UC
    {
        private DataGridView dgvBlade;

        public SU2_SelectBlade_UC()
            : base("Partition", "Selects the partition whose HVM is set up.")
        {
            dgvBlade = new DataGridView();
            dgvBlade.Name = "dgvBlade";
            dgvBlade.Dock = DockStyle.Fill;
            dgvBlade.AllowUserToAddRows = false;
            dgvBlade.ReadOnly = true;
            dgvBlade.MultiSelect = false;
            dgvBlade.RowHeadersVisible = false;
            dgvBlade.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvBlade.Columns.Add("PartNo", "Partition #");
            dgvBlade.Columns.Add("OsMode", "OS Mode");
            dgvBlade.Columns.Add("Power", "Power");
            dgvBlade.Columns.Add("HvmFwVer", "HVM F/W");
            this.Controls.Add(dgvBlade);
        }

        public override void RefreshData(CStartupData input)
        {
            base.RefreshData(input);
            dgvBlade.Rows.Clear();
            // Needs Data.CInfo from step 1's PostCanClose; null slots are skipped.
            foreach (CBladeCC b in Data.CInfo.BladeArray)
            {
                if (b == null)
                {
                    continue;
                }
                // Rows.Add returns the new row's index, used below to select it.
                int i = dgvBlade.Rows.Add(b.PartNo, b.OsMode, b.Power, b.HvmFwVer);
                if (b.PartNo == Data.SelectBlade)
                {
                    dgvBlade.CurrentCell = dgvBlade.Rows[i].Cells[0];
                }
            }
        }

        public override bool PreCanClose()
        {
            // With no rows CurrentRow is null, and SelectBlade keeps its earlier value.
            if (dgvBlade.CurrentRow != null)
            {
                // Unboxes the partition number that RefreshData put into the row.
                Data.SelectBlade = (int)dgvBlade.CurrentRow.Cells["PartNo"].Value;
            }
            return true;
        }

        public override bool PostCanClose()
        {
            VirtErrInfo err;
            CBladeCC BInfo;
            ChassisConfFunction ccf = NewChassisConf();
            try
            {
                err = ccf.GetBladeConfigAll(out BInfo, Data.SelectBlade);
            }
            finally
            {
                ccf.Dispose();
            }
            if (err.isSuccess())
            {
                // BladeArray is indexed by partition number, so choosing partition 3 replaces
                // BladeArray[3].
                Data.CInfo.BladeArray[Data.SelectBlade] = BInfo;
                Data.SkipPonSet = (BInfo.Power == ePower.ON);
            }
            return CheckResult(err);
        }
    }
}
