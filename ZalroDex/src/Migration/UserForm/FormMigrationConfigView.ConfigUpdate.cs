/*
 * Builds and refreshes the migration configuration view, which compares a source and a destination
 * side in a configuration grid plus HBA and NIC grids. RowDefault_dgvConfig and RowDefault_dgvIo
 * rebuild those grids from scratch with item labels and "-" placeholders. Update fetches both
 * sides through GetCHL while holding ConfigLock, then fills either the dgvConfig layout or the
 * dgvConfig2 layout depending on IsCMainteSupported. ConfigUpdate blocks until that lock is free.
 * In the IsCMainteSupported path, Update reads MmsManInfo for blade lookups, so
 * SetMigrationMmsManegedInfo needs to be called before Update there.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;



using ZalroDex.Common;
using ZalroDex.Migration.Common;


namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// メソッド一覧
    /// -クラスメソッド
    /// なし
    /// - インスタンスメソッド（内部利用限定）
    /// private void RowDefault_dgvConfig()
    /// private void RowDefault_dgvIo()
    /// - インスタンスメソッド（内部・外部利用）
    /// public void ConfigUpdate()
    /// public void EnableForExecuting(bool bEnable)
    /// public void SetMigrationMmsManegedInfo(MmsManegedInfo mmi)
    /// public void Update(String SLparID, String DLparID, String DProcGrpNo)
    /// </summary>
    public partial class FormMigrationConfigView : Form
    {
        /// <summary>
        /// Rebuilds dgvConfig from nothing. It creates five columns (group label, source label,
        /// source value, destination label, destination value) and RowIdx_Srv_MAX rows. It then
        /// writes labels into columns 1 and 3 and "-" into columns 2 and 4. The two sides label
        /// different rows, so a row labelled on only one side stays blank on the other. Update
        /// calls this method only in the branch where IsCMainteSupported is false.
        /// </summary>
        private void RowDefault_dgvConfig()
        {
            // Rows and columns are both cleared so that repeated calls never stack a second set of
            // columns or rows on top of the old ones.
            dgvConfig.Rows.Clear();
            dgvConfig.Columns.Clear();
            DataGridViewTextBoxColumn col = null;

            // 列作成.
            for (int i = 0; i <= 4; i++)
            {
                // Each pass of the loop builds a fresh column object; the switch below gives it a
                // width and, for the source and destination pairs, SrcColor or DstColor so each
                // side is tinted as a block.
                col = new DataGridViewTextBoxColumn();
                col.Resizable = DataGridViewTriState.True;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.DividerWidth = 0;

                // Index 0 gets no colour and is the narrow group-label column. Indexes 1 and 3 are
                // the wider label columns (130). Indexes 2 and 4 hold values (100) and are
                // auto-sized by Update after filling.
                switch (i)
                {
                    case 0:
                        col.Width = 80;
                        break;
                    case 1: //Src:Disclosure.
                        col.Width = 130;
                        col.DefaultCellStyle.BackColor = SrcColor;
                        break;

                    case 2:  //Src:Value.
                        col.Width = 100;
                        col.DefaultCellStyle.BackColor = SrcColor;
                        break;

                    case 3: //Dst:Disclosure.
                        col.Width = 130;
                        col.DefaultCellStyle.BackColor = DstColor;
                        break;

                    case 4:  //Dst:Value.
                        col.Width = 100;
                        col.DefaultCellStyle.BackColor = DstColor;
                        break;
                }
                dgvConfig.Columns.Add(col);
            }

            // Freezing column 0 keeps the group labels in view when the grid scrolls horizontally.
            dgvConfig.Columns[0].Frozen = true;

            // 行作成.
            for (int i = 0; i < RowIdx_Srv_MAX; i++)
            {
                // Rows are added in order starting from an empty grid, so the returned index
                // equals the loop counter and lines up with the RowIdx_ constants used below.
                int newrow = dgvConfig.Rows.Add();
                dgvConfig.Rows[newrow].DividerHeight = 0;

                // 表示しない行.
                if (newrow == RowIdx_HVM_Update)
                {
                    // The Update Time row is still created and labelled below, but it stays
                    // hidden, so the row indexes after it keep their positions.
                    dgvConfig.Rows[newrow].Visible = false;
                }
            }

            // If the grid holds fewer rows than RowIdx_Srv_MAX, the method stops here and leaves
            // the rows empty and unlabelled instead of indexing past the end.
            if (dgvConfig.Rows.Count < RowIdx_Srv_MAX)
            {
                return;
            }


            // 各項目リセット.
            for (int row = 0; row < dgvConfig.Rows.Count; row++)
            {
                for (int colIdx = 0; colIdx < dgvConfig.Columns.Count; colIdx++)
                {
                    // Every cell starts as an empty string, so cells not assigned below show blank
                    // instead of holding no value.
                    dgvConfig[colIdx, row].Value = "";
                }
            }

            // 行構造定義.
            dgvConfig.Rows[(int)RowIdx_SrcDst].Cells[1].Value = PCI_SRC;
            // The source header is right-aligned in column 1 and "Information" is left-aligned in
            // column 2, so the two words meet at the column border; the destination header in
            // columns 3 and 4 uses the same pairing.
            dgvConfig.Rows[(int)RowIdx_SrcDst].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvConfig.Rows[(int)RowIdx_SrcDst].Cells[2].Value = "Information";
            dgvConfig.Rows[(int)RowIdx_SrcDst].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvConfig.Rows[(int)RowIdx_SrcDst].Cells[3].Value = PCI_DST;
            dgvConfig.Rows[(int)RowIdx_SrcDst].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvConfig.Rows[(int)RowIdx_SrcDst].Cells[4].Value = "Information";
            dgvConfig.Rows[(int)RowIdx_SrcDst].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvConfig.Rows[(int)RowIdx_Loc].Cells[0].Value = "Location";
            dgvConfig.Rows[(int)RowIdx_HVM].Cells[0].Value = "HVM";
            dgvConfig.Rows[(int)RowIdx_CPU].Cells[0].Value = "CPU";
            dgvConfig.Rows[(int)RowIdx_MEM].Cells[0].Value = "Memory";
            dgvConfig.Rows[(int)RowIdx_LPAR].Cells[0].Value = "LPAR";
            dgvConfig.Rows[(int)RowIdx_DEV].Cells[0].Value = "Device";

            // The Migration Path group label and its PATH rows below are written only when
            // IsCMainteSupported is true; otherwise those rows keep the empty text from the reset
            // loop.
            if (IsCMainteSupported)
            {
                dgvConfig.Rows[(int)RowIdx_PATH].Cells[0].Value = "Migration Path";
            }

            dgvConfig.Rows[(int)RowIdx_Loc_ChaID].Cells[1].Value = "Chassis ID";
            dgvConfig.Rows[(int)RowIdx_Loc_ChaSN].Cells[1].Value = "Chassis S/N";
            dgvConfig.Rows[(int)RowIdx_Loc_PNo].Cells[1].Value = "Partition#";
            dgvConfig.Rows[(int)RowIdx_Loc_BladeCnt].Cells[1].Value = "Blade Count";
            dgvConfig.Rows[(int)RowIdx_Loc_BladeType].Cells[1].Value = "Blade Type";
            dgvConfig.Rows[(int)RowIdx_HVM_ID].Cells[1].Value = "ID";
            dgvConfig.Rows[(int)RowIdx_HVM_IP].Cells[1].Value = "IP Address";
            dgvConfig.Rows[(int)RowIdx_HVM_Prod].Cells[1].Value = "Version";
            dgvConfig.Rows[(int)RowIdx_HVM_MigraVer].Cells[1].Value = "Migration Version";
            dgvConfig.Rows[(int)RowIdx_HVM_EFIVer].Cells[1].Value = "EFI Version";
            dgvConfig.Rows[(int)RowIdx_HVM_LICTYPE].Cells[1].Value = "License Type";
            dgvConfig.Rows[(int)RowIdx_HVM_ACTLPCNT].Cells[1].Value = "Act LPAR Count";
            dgvConfig.Rows[(int)RowIdx_HVM_MAXLPCNT].Cells[1].Value = "Max LPAR Count";
            dgvConfig.Rows[(int)RowIdx_HVM_Update].Cells[1].Value = "Update Time";
            // The source side has CPU assignment rows (count, schedule mode, fixed CPU#) that the
            // destination side does not label; the destination side has Shared, Dedicated and
            // Remain rows in their place.
            dgvConfig.Rows[(int)RowIdx_CPU_SrcCnt].Cells[1].Value = "Assign Count";
            dgvConfig.Rows[(int)RowIdx_CPU_SrcSchMod].Cells[1].Value = "Schedule Mode";
            dgvConfig.Rows[(int)RowIdx_CPU_SrcFixNum].Cells[1].Value = "Fixed Assign CPU#";
            dgvConfig.Rows[(int)RowIdx_MEM_Size].Cells[1].Value = "Allocated Size(MB)";
            dgvConfig.Rows[(int)RowIdx_LPAR_No].Cells[1].Value = "LPAR#";
            dgvConfig.Rows[(int)RowIdx_LPAR_Name].Cells[1].Value = "Name";
            dgvConfig.Rows[(int)RowIdx_LPAR_Stat].Cells[1].Value = "Status";
            dgvConfig.Rows[(int)RowIdx_LPAR_MigraStat].Cells[1].Value = "Migration Status";
            // Group# and Group Name are labelled on both sides, but on the destination side the
            // same rows read "Selected Group#" and "Selected Group Name".
            dgvConfig.Rows[(int)RowIdx_CPU_ProcGrpNo].Cells[1].Value = "Group#";
            dgvConfig.Rows[(int)RowIdx_CPU_ProcGrpName].Cells[1].Value = "Group Name";

            // 項目追加
            dgvConfig.Rows[(int)RowIdx_Loc_ChaType].Cells[1].Value = "Chassis Type";
            dgvConfig.Rows[(int)RowIdx_HVM_OpeMode].Cells[1].Value = "Operating Mode";
            dgvConfig.Rows[(int)RowIdx_HVM_VnicSysNo].Cells[1].Value = "VNIC System#";
            dgvConfig.Rows[(int)RowIdx_CPU_PhyCpuCnt].Cells[1].Value = "Physical CPU Count";
            dgvConfig.Rows[(int)RowIdx_CPU_Frequency].Cells[1].Value = "Frequency(GHz)";
            dgvConfig.Rows[(int)RowIdx_CPU_SMT].Cells[1].Value = "SMT";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_00000000].Cells[1].Value = "CPUID (00000000h)";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_00000001].Cells[1].Value = "CPUID (00000001h)";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_80000000].Cells[1].Value = "CPUID (80000000h)";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_80000001].Cells[1].Value = "CPUID (80000001h)";
            dgvConfig.Rows[(int)RowIdx_DEV_VNicType].Cells[1].Value = "VNIC Device Type";
            dgvConfig.Rows[(int)RowIdx_DEV_VCom].Cells[1].Value = "Assign Virtual COM#";
            dgvConfig.Rows[(int)RowIdx_DEV_UsbAttach].Cells[1].Value = "Assign USB Device#";
            dgvConfig.Rows[(int)RowIdx_DEV_UsbSchMod].Cells[1].Value = "Dedicated USB Device#";
            if (IsCMainteSupported)
            {
                dgvConfig.Rows[(int)RowIdx_PATH_Name].Cells[1].Value = "Path Name";
                dgvConfig.Rows[(int)RowIdx_PATH_Interface].Cells[1].Value = "Interface";
                dgvConfig.Rows[(int)RowIdx_PATH_IPAddress].Cells[1].Value = "IP Address";
                dgvConfig.Rows[(int)RowIdx_PATH_SubMask].Cells[1].Value = "Subnet Mask";
                dgvConfig.Rows[(int)RowIdx_PATH_VLANID].Cells[1].Value = "VLAN ID";
                dgvConfig.Rows[(int)RowIdx_PATH_SecModeLevel].Cells[1].Value = "Security Strength";
            }

            // 各項目リセット.
            dgvConfig.Rows[(int)RowIdx_Loc_ChaID].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_ChaSN].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_PNo].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_BladeCnt].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_BladeType].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_ID].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_IP].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_Prod].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_MigraVer].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_EFIVer].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_LICTYPE].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_ACTLPCNT].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_MAXLPCNT].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_Update].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_ProcGrpNo].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_ProcGrpName].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_SrcCnt].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_SrcSchMod].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_SrcFixNum].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_MEM_Size].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_No].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_Name].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_Stat].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_MigraStat].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_ChaType].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_OpeMode].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_VnicSysNo].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_PhyCpuCnt].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_Frequency].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_SMT].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_00000000].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_00000001].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_80000000].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_80000001].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_DEV_VNicType].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_DEV_VCom].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_DEV_UsbAttach].Cells[2].Value = "-";
            dgvConfig.Rows[(int)RowIdx_DEV_UsbSchMod].Cells[2].Value = "-";
            if (IsCMainteSupported)
            {
                dgvConfig.Rows[(int)RowIdx_PATH_Name].Cells[2].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_Interface].Cells[2].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_IPAddress].Cells[2].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_SubMask].Cells[2].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_VLANID].Cells[2].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_SecModeLevel].Cells[2].Value = "-";
            }


            // 各項目名設定.
            dgvConfig.Rows[(int)RowIdx_Loc_ChaID].Cells[3].Value = "Chassis ID";
            dgvConfig.Rows[(int)RowIdx_Loc_ChaSN].Cells[3].Value = "Chassis S/N";
            dgvConfig.Rows[(int)RowIdx_Loc_PNo].Cells[3].Value = "Partition#";
            dgvConfig.Rows[(int)RowIdx_Loc_BladeCnt].Cells[3].Value = "Blade Count";
            dgvConfig.Rows[(int)RowIdx_Loc_BladeType].Cells[3].Value = "Blade Type";
            dgvConfig.Rows[(int)RowIdx_HVM_ID].Cells[3].Value = "ID";
            dgvConfig.Rows[(int)RowIdx_HVM_IP].Cells[3].Value = "IP Address";
            dgvConfig.Rows[(int)RowIdx_HVM_Prod].Cells[3].Value = "Version";
            dgvConfig.Rows[(int)RowIdx_HVM_MigraVer].Cells[3].Value = "Migration Version";
            dgvConfig.Rows[(int)RowIdx_HVM_EFIVer].Cells[3].Value = "EFI Version";
            dgvConfig.Rows[(int)RowIdx_HVM_LICTYPE].Cells[3].Value = "License Type";
            dgvConfig.Rows[(int)RowIdx_HVM_ACTLPCNT].Cells[3].Value = "Act LPAR Count";
            dgvConfig.Rows[(int)RowIdx_HVM_MAXLPCNT].Cells[3].Value = "Max LPAR Count";
            dgvConfig.Rows[(int)RowIdx_HVM_Update].Cells[3].Value = "Update Time";
            dgvConfig.Rows[(int)RowIdx_CPU_ProcGrpNo].Cells[3].Value = "Selected Group#";
            dgvConfig.Rows[(int)RowIdx_CPU_ProcGrpName].Cells[3].Value = "Selected Group Name";
            // These three CPU rows and RowIdx_LPAR_DstSameName are labelled only on the
            // destination side.
            dgvConfig.Rows[(int)RowIdx_CPU_DstSCnt].Cells[3].Value = "Shared Count";
            dgvConfig.Rows[(int)RowIdx_CPU_DstDCnt].Cells[3].Value = "Dedicated Count";
            dgvConfig.Rows[(int)RowIdx_CPU_DstRem].Cells[3].Value = "Remain CPU#";
            dgvConfig.Rows[(int)RowIdx_MEM_Size].Cells[3].Value = "Remain Size(MB)";
            dgvConfig.Rows[(int)RowIdx_LPAR_No].Cells[3].Value = "LPAR#";
            // This row is destination-only; the source side has no label for it and leaves its
            // source cells blank.
            dgvConfig.Rows[(int)RowIdx_LPAR_DstSameName].Cells[3].Value = "Same Name Exist";
            dgvConfig.Rows[(int)RowIdx_LPAR_Stat].Cells[3].Value = "Status";
            dgvConfig.Rows[(int)RowIdx_LPAR_MigraStat].Cells[3].Value = "Migration Status";

            // 項目追加
            dgvConfig.Rows[(int)RowIdx_Loc_ChaType].Cells[3].Value = "Chassis Type";
            dgvConfig.Rows[(int)RowIdx_HVM_OpeMode].Cells[3].Value = "Operating Mode";
            dgvConfig.Rows[(int)RowIdx_HVM_VnicSysNo].Cells[3].Value = "VNIC System#";
            dgvConfig.Rows[(int)RowIdx_CPU_PhyCpuCnt].Cells[3].Value = "Physical CPU Count";
            dgvConfig.Rows[(int)RowIdx_CPU_Frequency].Cells[3].Value = "Frequency(GHz)";
            dgvConfig.Rows[(int)RowIdx_CPU_SMT].Cells[3].Value = "SMT";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_00000000].Cells[3].Value = "CPUID (00000000h)";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_00000001].Cells[3].Value = "CPUID (00000001h)";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_80000000].Cells[3].Value = "CPUID (80000000h)";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_80000001].Cells[3].Value = "CPUID (80000001h)";
            dgvConfig.Rows[(int)RowIdx_DEV_VNicType].Cells[3].Value = "VNIC Device Type";
            dgvConfig.Rows[(int)RowIdx_DEV_VCom].Cells[3].Value = "Remain Virtual COM#";
            dgvConfig.Rows[(int)RowIdx_DEV_UsbAttach].Cells[3].Value = "USB Device#";
            dgvConfig.Rows[(int)RowIdx_DEV_UsbSchMod].Cells[3].Value = "Dedicated USB Device#";

            // 項目追加部分
            if (IsCMainteSupported)
            {
                dgvConfig.Rows[(int)RowIdx_PATH_Name].Cells[3].Value = "Path Name";
                dgvConfig.Rows[(int)RowIdx_PATH_Interface].Cells[3].Value = "Interface";
                dgvConfig.Rows[(int)RowIdx_PATH_IPAddress].Cells[3].Value = "IP Address";
                dgvConfig.Rows[(int)RowIdx_PATH_SubMask].Cells[3].Value = "Subnet Mask";
                dgvConfig.Rows[(int)RowIdx_PATH_VLANID].Cells[3].Value = "VLAN ID";
                dgvConfig.Rows[(int)RowIdx_PATH_SecModeLevel].Cells[3].Value = "Security Strength";
            }

            // 各項目リセット.
            dgvConfig.Rows[(int)RowIdx_Loc_ChaID].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_ChaSN].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_PNo].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_BladeCnt].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_BladeType].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_ID].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_IP].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_Prod].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_MigraVer].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_EFIVer].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_LICTYPE].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_ACTLPCNT].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_MAXLPCNT].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_Update].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_ProcGrpNo].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_ProcGrpName].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_DstSCnt].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_DstDCnt].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_DstRem].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_MEM_Size].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_No].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_DstSameName].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_Stat].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_MigraStat].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_Loc_ChaType].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_OpeMode].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_HVM_VnicSysNo].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_PhyCpuCnt].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_Frequency].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_CPU_SMT].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_00000000].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_00000001].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_80000000].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_LPAR_LogCPUID_80000001].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_DEV_VNicType].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_DEV_VCom].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_DEV_UsbAttach].Cells[4].Value = "-";
            dgvConfig.Rows[(int)RowIdx_DEV_UsbSchMod].Cells[4].Value = "-";
            if (IsCMainteSupported)
            {
                dgvConfig.Rows[(int)RowIdx_PATH_Name].Cells[4].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_Interface].Cells[4].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_IPAddress].Cells[4].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_SubMask].Cells[4].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_VLANID].Cells[4].Value = "-";
                dgvConfig.Rows[(int)RowIdx_PATH_SecModeLevel].Cells[4].Value = "-";
            }
        }


        /// <summary>
        /// I/O情報テーブルの行作成.
        /// </summary>
        private void RowDefault_dgvIo()
        {
            // HBA-dgv.
            dgvHBA.Rows.Clear();
            // The HBA grid gets two left-aligned, unsortable columns: column 0 for the item name
            // and column 1 for the source or destination marker text.
            dgvHBA.Columns.Clear();

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.Resizable = DataGridViewTriState.True;
            col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col1.DividerWidth = 0;
            dgvHBA.Columns.Add(col1);

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.Resizable = DataGridViewTriState.True;
            col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            col2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col2.DividerWidth = 0;
            dgvHBA.Columns.Add(col2);

            // Rows alternate between the two sides by index parity. Row 0 takes PciDrcDstStr[0]
            // and SrcDstColor[0], row 1 takes index 1, and row 2 takes index 0 again. HbaIoItem
            // therefore needs at least RowIdx_HBA_MAX entries.
            for (int row = 0; row < RowIdx_HBA_MAX; row++)
            {
                int newrow = dgvHBA.Rows.Add();
                dgvHBA.Rows[newrow].DividerHeight = 0;

                // The item text comes from HbaIoItem at the same position as the row, so the item
                // table order decides the display order.
                dgvHBA.Rows[newrow].Cells[0].Value = HbaIoItem[newrow];
                dgvHBA.Rows[newrow].Cells[1].Value = PciDrcDstStr[newrow % 2];
                dgvHBA.Rows[newrow].DefaultCellStyle.BackColor = SrcDstColor[newrow % 2];
            }

            // NIC-dgv.
            dgvNic.Rows.Clear();
            // The NIC grid is rebuilt with the same two-column layout and the same parity-based
            // colouring as the HBA grid.
            dgvNic.Columns.Clear();

            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.Resizable = DataGridViewTriState.True;
            col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col3.DividerWidth = 0;
            dgvNic.Columns.Add(col3);

            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.Resizable = DataGridViewTriState.True;
            col4.SortMode = DataGridViewColumnSortMode.NotSortable;
            col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col4.DividerWidth = 0;
            dgvNic.Columns.Add(col4);

            for (int row = 0; row < RowIdx_NIC_MAX; row++)
            {
                int newrow = dgvNic.Rows.Add();
                dgvNic.Rows[newrow].DividerHeight = 0;

                // NicIoItem is indexed by row the same way and needs at least RowIdx_NIC_MAX
                // entries.
                dgvNic.Rows[newrow].Cells[0].Value = NicIoItem[newrow];
                dgvNic.Rows[row].DefaultCellStyle.BackColor = SrcDstColor[row % 2];
                dgvNic.Rows[newrow].Cells[1].Value = PciDrcDstStr[newrow % 2];
            }


            // These two calls run after both grids have their rows, since they act on the freshly
            // built HBA and NIC contents.
            dgvHBA_ShowVal_Control(); //DRC-Val制御.
            dgvNIC_ShowVal_Control(); //DRC-Val制御.
        }


        /// <summary>
        /// <para>更新用.</para>
        /// 更新処理中が終わるまで処理を待つ.
        /// </summary>
        public void ConfigUpdate()
        {
            // The empty lock body only acquires and releases ConfigLock. It therefore returns once
            // any Update that holds the lock while filling the grids has left its locked block.
            lock (ConfigLock)
            {
                // 終了を待つ.
            }
        }


        /// <summary>
        /// 処理中Enable制御.
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableForExecuting(Boolean bEnable)
        {
            // スプリッタ.
            Splitter.Enabled = bEnable;
            // Both splitters and the CSV export button share one flag, so a caller disables all
            // three while work runs and re-enables them together afterwards.
            Splitter2.Enabled = bEnable;

            // CSV出力ボタン.
            btExportCsv.Enabled = bEnable;
        }

        /// <summary>
        /// Stores the reference as given. Update reads MmsManInfo only in the IsCMainteSupported
        /// path, to look up blade data by HVM IP address.
        /// </summary>
        public void SetMigrationMmsManegedInfo(MmsManegedInfo mmi)
        {
            MmsManInfo = mmi;
        }

        /// <summary>
        /// <para>表示情報更新.</para>
        /// </summary>
        public void Update(String SLparID, String DLparID, String DProcGrpNo)
        {
            // Any exception inside is logged through VirtLog.ExceptionTrace and not rethrown, so
            // the caller gets no signal and the grids may be left partly refreshed.
            try
            {
                VirtLog.OpeTrace(LogLevel.Debug, "------ Update ---> Src=" + SLparID + ", Dst=" + DLparID);
                // The bIsNotSelect flag stops repeated resets when nothing is selected. The first
                // call with both IDs empty sets the flag and goes on to reset the display. A
                // second such call returns here at once, and any call with either ID set clears
                // the flag again.
                if (String.IsNullOrEmpty(SLparID) && String.IsNullOrEmpty(DLparID))
                {
                    if (bIsNotSelect)
                    {   // Init状態の場合はupdateしない.
                        return;
                    }
                    bIsNotSelect = true;
                }
                else
                {
                    bIsNotSelect = false;
                }

                // I/Oステータス・イメージのリセット.
                SrcIoStatusError = false;
                // The I/O error flags and the three status images are cleared before the lock is
                // taken, so they reset even when the later checks do not run.
                DstIoStatusError = false;
                pbSrv.Image = null;
                pbHBA.Image = null;
                pbNIC.Image = null;

                // The grids are rebuilt inside ConfigLock; ConfigUpdate waits on this same lock to
                // learn that the refresh has finished.
                lock (ConfigLock)
                {
                    // SrcDstCHL collects the six out results from the two GetCHL calls, the first
                    // three for the source side and the last three for the destination side. It is
                    // then passed whole to the cross-side updates below.
                    SrcDstCHL sdCHL = new SrcDstCHL();

                    // The two sides are fetched independently, and each result is checked on its
                    // own. A failed destination still lets the source half of the grid be filled,
                    // and the reverse also holds.
                    VirtResult rSrc = GetCHL(SLparID, out sdCHL.sc, out sdCHL.sh, out sdCHL.sl);
                    VirtResult rDst = GetCHL(DLparID, out sdCHL.dc, out sdCHL.dh, out sdCHL.dl);

                    // The two modes use different grids. Without IsCMainteSupported, dgvConfig and
                    // RowDefault_dgvConfig are used; with it, dgvConfig2 and RowDefault_dgvConfig2
                    // are used, and the Src/Dst update methods receive an empty string instead of
                    // the LPAR ID.
                    if (!IsCMainteSupported)
                    {
                        // dgvConfig.
                        RowDefault_dgvConfig();
                        // The grid is reset before this check, so a side whose fetch failed keeps
                        // its "-" placeholders instead of stale values from an earlier selection.
                        if (rSrc.isSuccess())
                        {
                            SrcSrvUpdate(SLparID, dgvConfig, sdCHL.sc, sdCHL.sh, sdCHL.sl, null);      //サーバの設定.
                        }
                        if (rDst.isSuccess())
                        {
                            DstSrvUpdate(DLparID, dgvConfig, sdCHL.dc, sdCHL.dh, sdCHL.dl, null, DProcGrpNo);    //サーバの設定.
                        }
                        // Only the two value columns are re-fitted to their contents; the label
                        // columns keep the fixed widths set in RowDefault_dgvConfig.
                        dgvConfig.AutoResizeColumn(2, DataGridViewAutoSizeColumnMode.AllCells);
                        dgvConfig.AutoResizeColumn(4, DataGridViewAutoSizeColumnMode.AllCells);

                    }
                    else
                    {
                        RowDefault_dgvConfig2();

                        if (rSrc.isSuccess())
                        {
                            SrcSrvUpdate2("", dgvConfig2, sdCHL.sc, sdCHL.sh, sdCHL.sl, null);      //サーバの設定.
                        }
                        if (rDst.isSuccess())
                        {
                            DstSrvUpdate2("", dgvConfig2, sdCHL.dc, sdCHL.dh, sdCHL.dl, null, DProcGrpNo);    //サーバの設定.
                        }
                    }


                    // The cross-side server comparison, PCI update and the three Check_ audit
                    // passes need data from both sides. If either fetch fails, the I/O grids are
                    // simply reset to their default rows.
                    if (!IsCMainteSupported)
                    {
                        if (rSrc.isSuccess() && rDst.isSuccess())
                        {
                            SrcDstSrvUpdate(SLparID, DLparID, dgvConfig, sdCHL); //SRC-DST間サーバ設定.    
                            PciUpdate(SLparID, DLparID, sdCHL); //PCI.

                            Check_dgvConfig();	// 監査表示
                            Check_dgvHBA();
                            Check_dgvNIC();
                        }
                        else
                        {
                            RowDefault_dgvIo();
                        }
                    }
                    else
                    {
                        // This mode has three outcomes: both sides succeed, giving a full update
                        // plus audit; only the destination reports an error, so the HBA and NIC
                        // grids are filled with an empty destination ID; or any other combination,
                        // where both grids are reset.
                        if (rSrc.isSuccess() && rDst.isSuccess())
                        {
                            HbaUpdate(SLparID, DLparID, sdCHL);
                            NicUpdate(SLparID, DLparID, sdCHL);

                            MmsManegedBladeInfo srcBladeInfo = null;
                            MmsManegedBladeInfo dstBladeInfo = null;

                            // The blade lookups run only when the HVM data for that side exists,
                            // so a missing side passes null blade info into Check_dgvConfig2.
                            if (sdCHL.sh != null)
                            {
                                srcBladeInfo = MmsManInfo.SearchBladeInfo(sdCHL.sh.HvmIP);
                            }

                            if (sdCHL.dh != null)
                            {
                                dstBladeInfo = MmsManInfo.SearchBladeInfo(sdCHL.dh.HvmIP);
                            }

                            // 監査表示
                            Check_dgvConfig2(sdCHL.sc, sdCHL.sh, sdCHL.sl, srcBladeInfo, null,
                                                        sdCHL.dc, sdCHL.dh, sdCHL.dl, dstBladeInfo, null,
                                                        DProcGrpNo);
                        }
                        else if (rSrc.isSuccess() && rDst.isError())
                        {
                            // The source-only case still fills HBA and NIC, but skips the blade
                            // lookups and the Check_dgvConfig2 audit.
                            HbaUpdate(SLparID, "", sdCHL);
                            NicUpdate(SLparID, "", sdCHL);
                        }
                        else
                        {
                            RowDefault_dgvHBA();
                            RowDefault_dgvNIC();
                        }

                        // Grid titles are redrawn after every outcome of this mode, including the
                        // reset case.
                        RedrawGridTitle();
                    }
                }

                // The closing trace is skipped both on an early return and when an exception is
                // caught. A "--->" entry without this line therefore marks an update that did not
                // run to completion.
                VirtLog.OpeTrace(LogLevel.Debug, "------ Update <---");
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationConfigView::Update(String SLparID, String DLparID, String DProcGrpNo)");
            }
        }
    }
}
