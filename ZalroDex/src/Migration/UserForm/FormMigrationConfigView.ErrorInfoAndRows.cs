/*
 * Builds the two DataGridView layouts of the migration configuration form and turns a list of
 * check results into one status icon per grid row. RowDefault_dgvHBA and RowDefault_dgvConfig2
 * each clear a grid and rebuild the same five columns: a text column, the status image column,
 * then item, source and destination text columns. Both also write fixed captions, and dgvConfig2
 * additionally gets RowIdx_Srv_MAX rows addressed through the RowIdx_ constants, item labels and
 * "-" placeholders. SetErrorInfoByList takes a cell of the status column, picks the icon for the
 * strongest outcome in its list and spreads the joined messages as the tooltip over that cell's
 * whole row. The chosen imglstResult key is kept in the cell's Tag, and the dgvConfig2 reset
 * leaves every row but the first in the same unchecked state that SetErrorInfoByList produces for
 * a null list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationConfigView : System.Windows.Forms.Form
    {
        #region 各検索結果状態画像(dgvConfig2)設定 SetErrorInfoByList()
        /// <summary>
        /// Sets the status icon of cell c from the results in lst and writes the joined messages as
        /// the tooltip of every cell in c's row. Each non-null entry falls into one bucket:
        /// success, unknown (warn with a retrieve-failure or undefined-value code), warning, error,
        /// or any other level. The icon follows a fixed precedence: unknown beats error, error
        /// beats warning, and warning beats the OK icon used for the other-level and all-success
        /// cases.
        /// </summary>
        private void SetErrorInfoByList(System.Windows.Forms.DataGridViewCell c, List<VirtErrInfo> lst)
        {
            try
            {
                // A null cell returns at once without logging, so nothing on the grid changes and
                // the caller gets no signal.
                if (c == null)
                { return; }
                // Per-bucket tallies; the icon choice below looks only at whether cntUnknown,
                // cntE, cntW and cntC are above zero.
                int cntOk = 0;
                int cntW = 0;
                int cntE = 0;
                int cntC = 0;

                int cntUnknown = 0;         // 情報なし
                // Messages of every non-success entry are joined here with CRLF; the separator is
                // added only once msg is non-empty, so two entries "A" and "B" give "A\r\nB" with
                // no leading break.
                string msg = "";
                // A null list means no check was run: the cell shows the NONE icon and every cell
                // in the row gets MSG_CELL_NOCHECK. An empty list is handled differently and falls
                // through to the OK icon below.
                if (lst == null)
                {
                    c.Value = imglstResult.Images[KEY_IMAGESINDEX_RESULT_NONE];
                    foreach (DataGridViewCell item in c.OwningRow.Cells)
                    {
                        item.ToolTipText = MSG_CELL_NOCHECK;
                    }
                    // Tag holds the same key as the image, so the state can be read back later
                    // without comparing bitmaps.
                    c.Tag = KEY_IMAGESINDEX_RESULT_NONE;
                    return;
                }

                foreach (VirtErrInfo v in lst)
                {
                    // Null entries are skipped and count toward no bucket, so a list holding only
                    // nulls ends up with the OK icon.
                    if (v == null)
                    { continue; }

                    // isSuccess is checked before Level, so a successful entry adds no message to
                    // the tooltip whatever its level.
                    if (v.isSuccess() == true)
                    {
                        cntOk++;
                        continue;
                    }
                    if (v.Level == eErrLevel.warn)
                    {
                        if (string.IsNullOrEmpty(msg) == false)
                        { msg += "\r\n"; }
                        msg += v.GetMsgWithEC_LF();

                        // Failure to retrieve and undefined value count as unknown rather than
                        // warning, yet their message is still added to the tooltip like any other
                        // warning.
                        if (v.ErrCode == MChkFnc.ErrCodeFailtoRetrieve)
                        { cntUnknown++; }
                        else if (v.ErrCode == MChkFnc.ErrCodeUndefinedValue)
                        { cntUnknown++; }
                        else
                        { cntW++; }
                        continue;
                    }
                    // Errors add their message and count toward the error icon.
                    if (v.Level == eErrLevel.err)
                    {
                        if (string.IsNullOrEmpty(msg) == false)
                        { msg += "\r\n"; }
                        msg += v.GetMsgWithEC_LF();

                        cntE++;
                        continue;
                    }
                    // Any level other than warn or err lands here; it adds its message and, with
                    // no unknown, error or warning entries present, still yields the OK icon.
                    if (string.IsNullOrEmpty(msg) == false)
                    { msg += "\r\n"; }
                    msg += v.GetMsgWithEC_LF();
                    cntC++;
                }

                // Unknown outranks everything, even errors. Example: one err entry plus one warn
                // entry with ErrCodeFailtoRetrieve give cntE 1 and cntUnknown 1, so the unknown
                // icon is shown and the tooltip carries both messages.
                if (cntUnknown > 0)
                {
                    c.Value = imglstResult.Images[KEY_IMAGESINDEX_RESULT_UNKNOWN];
                    c.Tag = KEY_IMAGESINDEX_RESULT_UNKNOWN;
                }
                else if (cntE > 0)      // Error
                {
                    c.Value = imglstResult.Images[KEY_IMAGESINDEX_RESULT_ERR];
                    c.Tag = KEY_IMAGESINDEX_RESULT_ERR;
                }
                else if (cntW > 0)      // Warning
                {
                    c.Value = imglstResult.Images[KEY_IMAGESINDEX_RESULT_WRN];
                    c.Tag = KEY_IMAGESINDEX_RESULT_WRN;
                }
                else if (cntC > 0)      // Complete
                {
                    // Other-level entries get the same OK icon and Tag as plain success; their
                    // joined messages stay as the tooltip, and PCI_CK_OK only replaces the text
                    // when those messages came back empty.
                    c.Value = imglstResult.Images[KEY_IMAGESINDEX_RESULT_OK];
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = PCI_CK_OK;
                    }
                    c.Tag = KEY_IMAGESINDEX_RESULT_OK;
                }
                else
                {   // Success
                    // Reached when every entry succeeded, the list was empty or held only nulls;
                    // no message was gathered in those cases, so the tooltip becomes PCI_CK_OK.
                    c.Value = imglstResult.Images[KEY_IMAGESINDEX_RESULT_OK];
                    if (string.IsNullOrEmpty(msg))
                    {
                        msg = PCI_CK_OK;
                    }
                    c.Tag = KEY_IMAGESINDEX_RESULT_OK;
                }

                // The tooltip goes to every cell of the owning row, not just c, so hovering
                // anywhere on the row shows the result; it overwrites whatever tooltips the row
                // had before, including item and value cells.
                foreach (DataGridViewCell item in c.OwningRow.Cells)
                {
                    item.ToolTipText = msg;
                }
            }
            catch (Exception ExceptionInfo)
            {
                // Any exception, such as a key absent from imglstResult or a cell with no owning
                // row, is logged and swallowed; properties assigned before it was thrown keep
                // their new values.
                VirtLog.ExceptionTrace(ExceptionInfo, "FormMigrationConfigView::SetErrorInfoByList()");
            }
        }
        #endregion

        #region DGV(HBA)関連 ... RowDefault_dgvHBA()
        /// <summary>
        /// Rebuilds dgvHBA2 from scratch with the five-column scheme shared with dgvConfig2 and one
        /// caption row holding Item, source and destination labels. Existing rows and columns are
        /// discarded first, so any data shown is lost. Freezing column 2 also freezes the columns
        /// to its left, so the label, status and Item columns stay in place while the Src and Dst
        /// columns scroll sideways.
        /// </summary>
        private void RowDefault_dgvHBA()
        {
            DataGridView dgv = this.dgvHBA2;
            dgv.Rows.Clear();
            dgv.Columns.Clear();

            // Index 1 becomes the image column and every other index a text column; columns are
            // added in index order because later code addresses cells by position 0 to 4.
            for (int loop = 0; loop <= 4; loop++)
            {
                if (loop != 1)
                {
                    // Text columns can be resized but not sorted, so clicking a header never
                    // reorders rows away from the positions the row constants expect.
                    System.Windows.Forms.DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Resizable = DataGridViewTriState.True;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    column.DividerWidth = 0;
                    switch (loop)
                    {
                        case 0:
                            column.Width = DEF_SIZE_GROUP_WIDTH;
                            break;

                        case 2:
                            column.Width = 130;
                            break;

                        case 3:
                            column.Width = 130;
                            // Source and destination columns get the SrcColor and DstColor
                            // backgrounds so the two sides can be told apart at a glance.
                            column.DefaultCellStyle.BackColor = SrcColor;
                            break;

                        case 4:
                            column.Width = 130;
                            column.DefaultCellStyle.BackColor = DstColor;
                            break;
                    }
                    dgv.Columns.Add(column);
                    continue;
                }
                // Column 1 holds the status icon at a fixed width the user cannot resize; its
                // Image is the Arrow resource with white pixels made transparent so no white box
                // shows around it.
                System.Windows.Forms.DataGridViewImageColumn colm = new DataGridViewImageColumn();
                colm.Resizable = DataGridViewTriState.False;
                colm.SortMode = DataGridViewColumnSortMode.NotSortable;
                colm.DividerWidth = 0;
                colm.Width = DEF_SIZE_ITMEICON_WIDTH;
                colm.Image = global::ZalroDex.Properties.Resources.Arrow;
                ((Bitmap)colm.Image).MakeTransparent(Color.White);
                dgv.Columns.Add(colm);
            }
            // [Item]を常に表示する。
            dgv.Columns[2].Frozen = true;

            // ★
            // ★RowCnt参照はオフセット使用を推奨
            // ★
            int idx = dgv.Rows.Add();
            // The single row is added with no divider; the caption writes below address it through
            // RowIdx_SrcDst rather than idx, so that constant has to point at a row that exists in
            // this one-row grid.
            dgv.Rows[idx].DividerHeight = 0;

            // [SrcDstラベル列]
            dgv.Rows[RowIdx_SrcDst].Cells[0].Value = "";
            // [判定列]
            dgv.Rows[RowIdx_SrcDst].Cells[1].Value = null;
            // The status cell of the caption row holds no value and an empty tooltip.
            dgv.Rows[RowIdx_SrcDst].Cells[1].ToolTipText = "";
            // [Item列]
            dgv.Rows[RowIdx_SrcDst].Cells[2].Value = "Item";
            // The Item caption is centred while the Src and Dst captions are left aligned like the
            // values that go under them.
            dgv.Rows[RowIdx_SrcDst].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // [Src列]
            dgv.Rows[RowIdx_SrcDst].Cells[3].Value = PCI_SRC;
            dgv.Rows[RowIdx_SrcDst].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // [Dst列]
            dgv.Rows[RowIdx_SrcDst].Cells[4].Value = PCI_DST;
            dgv.Rows[RowIdx_SrcDst].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        #endregion

        #region DGV(ベース:dgvConfig2)関連 ... RowDefault_dgvConfig2()
        /// <summary>
        /// Resets dgvConfig2 to its empty layout: the five columns, RowIdx_Srv_MAX rows, group
        /// names in column 0, item names in column 2, "-" in the source and destination cells of
        /// listed items and the unchecked status on every row but the first. All previous rows,
        /// columns, values and tooltips are dropped.
        /// </summary>
        private void RowDefault_dgvConfig2()
        {
            dgvConfig2.Rows.Clear();
            dgvConfig2.Columns.Clear();
            // |  0  |         1         |         2        |         3         |         4         |
            //             アイコン                  ベースはここを使用してセルを設定            アイコン行
            //             最初の1行目         実際の値
            //             目安                セル種別(4つ)
            // 1 [GroupLabel] +  判定結果 +     [ItemName] +      [Src値] +         [Dst値]
            //                                  [ItemNameToolTip] [Src値ToolTip]    [Dst値ToolTip]
            //                                  [ItemNameTag]     [Src値Tag]        [Dst値Tag]
            for (int loop = 0; loop <= 4; loop++)
            {
                // Same column set and widths as RowDefault_dgvHBA, except that the text columns
                // here keep the default cell alignment instead of MiddleLeft.
                if (loop != 1)
                {
                    System.Windows.Forms.DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Resizable = DataGridViewTriState.True;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.DividerWidth = 0;
                    switch (loop)
                    {
                        case 0:
                            column.Width = DEF_SIZE_GROUP_WIDTH;
                            break;

                        case 2:
                            column.Width = 130;
                            break;

                        case 3:
                            column.Width = 130;
                            column.DefaultCellStyle.BackColor = SrcColor;
                            break;

                        case 4:
                            column.Width = 130;
                            column.DefaultCellStyle.BackColor = DstColor;
                            break;
                    }
                    dgvConfig2.Columns.Add(column);
                    continue;
                }
                System.Windows.Forms.DataGridViewImageColumn colm = new DataGridViewImageColumn();
                colm.Resizable = DataGridViewTriState.False;
                colm.SortMode = DataGridViewColumnSortMode.NotSortable;
                colm.DividerWidth = 0;
                colm.Width = DEF_SIZE_ITMEICON_WIDTH;
                colm.Image = global::ZalroDex.Properties.Resources.Arrow;
                ((Bitmap)colm.Image).MakeTransparent(Color.White);
                dgvConfig2.Columns.Add(colm);
            }
            // Only the group column is frozen here, so item names scroll sideways together with
            // the values, unlike dgvHBA2 where everything up to the Item column stays visible.
            dgvConfig2.Columns[0].Frozen = true;

            // ★
            // ★RowCnt参照はオフセット使用を推奨
            // ★
            for (int loop = 0; loop < RowIdx_Srv_MAX; loop++)
            {
                // The row count is fixed by RowIdx_Srv_MAX, not by any data; the RowIdx_HVM_Update
                // row is hidden yet still present, so the indices of the rows after it do not
                // shift.
                int idx = dgvConfig2.Rows.Add();
                dgvConfig2.Rows[idx].DividerHeight = 0;

                // 実機管理セルを使用禁止行にセット
                if (idx == RowIdx_HVM_Update)
                { dgvConfig2.Rows[idx].Visible = false; }
            }
            // If the grid holds fewer rows than RowIdx_Srv_MAX, the method stops before the
            // indexed writes below, which would otherwise run past the last row.
            if (dgvConfig2.Rows.Count < (int)RowIdx_Srv_MAX)
            { return; }

            // Every cell is cleared to an empty string; row 0 gets no tooltip and all other rows
            // MSG_CELL_NOCHECK. Cells not named below keep these values, so a row with no label or
            // placeholder stays blank.
            for (int rowLoop = 0; rowLoop < dgvConfig2.Rows.Count; rowLoop++)
            {
                for (int colLoop = 0; colLoop < dgvConfig2.Columns.Count; colLoop++)
                {
                    dgvConfig2[colLoop, rowLoop].Value = "";
                    dgvConfig2[colLoop, rowLoop].ToolTipText = (rowLoop == 0 ? "" : MSG_CELL_NOCHECK);
                }
            }

            // ★
            // ★GET時に単純比較対象となるページ情報の値セットは必ずこの中であることがバリテーションの制約
            // ★
            // 特定行 - グループ名称
            // グループは値セット対象外だが、コンポーネント配置でグループカバー範囲を取得するのにこのロジックを利用している。
            dgvConfig2.Rows[RowIdx_SrcDst].Cells[2].Value = "Item";
            dgvConfig2.Rows[RowIdx_SrcDst].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Row RowIdx_SrcDst becomes the caption row with Item, PCI_SRC and PCI_DST, the same
            // captions and alignments as the dgvHBA2 caption row.
            dgvConfig2.Rows[RowIdx_SrcDst].Cells[3].Value = PCI_SRC;
            dgvConfig2.Rows[RowIdx_SrcDst].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvConfig2.Rows[RowIdx_SrcDst].Cells[4].Value = PCI_DST;
            dgvConfig2.Rows[RowIdx_SrcDst].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            if (true)
            {
                // Group names go into column 0 only on the row named by each group constant; the
                // other rows of a group leave that cell empty.
                dgvConfig2.Rows[RowIdx_Loc].Cells[0].Value = "Location";
                dgvConfig2.Rows[RowIdx_HVM].Cells[0].Value = "HVM";

                dgvConfig2.Rows[RowIdx_CPU].Cells[0].Value = "CPU";
                dgvConfig2.Rows[RowIdx_MEM].Cells[0].Value = "Memory";

                dgvConfig2.Rows[RowIdx_LPAR].Cells[0].Value = "LPAR";
                dgvConfig2.Rows[RowIdx_DEV].Cells[0].Value = "Device";
                dgvConfig2.Rows[RowIdx_MGSTS].Cells[0].Value = "Migration Status";
                // The Migration Path group, its item labels and its placeholders are written only
                // when IsCMainteSupported; otherwise those rows still exist but stay blank, with
                // the unchecked status.
                if (IsCMainteSupported)
                { dgvConfig2.Rows[RowIdx_PATH].Cells[0].Value = "Migration Path"; }
            }

            // Items
            if (true)
            {
                // Item names go into column 2; their order on screen comes from the RowIdx_
                // values, not from the order of these assignments.
                dgvConfig2.Rows[RowIdx_Loc_ChaID].Cells[2].Value = "Chassis ID";
                dgvConfig2.Rows[RowIdx_Loc_ChaSN].Cells[2].Value = "Chassis Serial#";
                dgvConfig2.Rows[RowIdx_Loc_PNo].Cells[2].Value = "Partition#";
                dgvConfig2.Rows[RowIdx_Loc_BladeCnt].Cells[2].Value = "Blade Count";
                dgvConfig2.Rows[RowIdx_Loc_BladeType].Cells[2].Value = "Blade Type";

                dgvConfig2.Rows[RowIdx_HVM_ID].Cells[2].Value = "ID";
                dgvConfig2.Rows[RowIdx_HVM_IP].Cells[2].Value = "IP Address";
                dgvConfig2.Rows[RowIdx_HVM_Prod].Cells[2].Value = "Version";
                dgvConfig2.Rows[RowIdx_HVM_MigraVer].Cells[2].Value = "Migration Version";
                dgvConfig2.Rows[RowIdx_HVM_EFIVer].Cells[2].Value = "EFI Version";
                dgvConfig2.Rows[RowIdx_HVM_LICTYPE].Cells[2].Value = "HVM Model";
                dgvConfig2.Rows[RowIdx_HVM_ACTLPCNT].Cells[2].Value = "Activated LPAR Count";
                dgvConfig2.Rows[RowIdx_HVM_MAXLPCNT].Cells[2].Value = "Max LPAR Count";
                dgvConfig2.Rows[RowIdx_HVM_Update].Cells[2].Value = "Update Time";

                dgvConfig2.Rows[RowIdx_CPU_SrcCnt].Cells[2].Value = "Assign Count";
                dgvConfig2.Rows[RowIdx_CPU_SrcSchMod].Cells[2].Value = "Scheduling Mode";
                dgvConfig2.Rows[RowIdx_CPU_SrcFixNum].Cells[2].Value = "Fixed Assign CPU#";

                dgvConfig2.Rows[RowIdx_MEM_Size].Cells[2].Value = "Allocated Size(MB)";

                dgvConfig2.Rows[RowIdx_LPAR_No].Cells[2].Value = "LPAR#";     // Source値取得用
                dgvConfig2.Rows[RowIdx_LPAR_Name].Cells[2].Value = "Name";
                dgvConfig2.Rows[RowIdx_LPAR_Stat].Cells[2].Value = "LPAR Status";       // Source値取得用
                dgvConfig2.Rows[RowIdx_LPAR_MigraStat].Cells[2].Value = "Migration Status";     // Destination値取得用
                dgvConfig2.Rows[RowIdx_CPU_ProcGrpNo].Cells[2].Value = "Group#";
                dgvConfig2.Rows[RowIdx_CPU_ProcGrpName].Cells[2].Value = "Group Name";

                dgvConfig2.Rows[RowIdx_Loc_ChaType].Cells[2].Value = "Chassis Type";

                dgvConfig2.Rows[RowIdx_HVM_OpeMode].Cells[2].Value = "Operating Mode";
                dgvConfig2.Rows[RowIdx_HVM_VnicSysNo].Cells[2].Value = "VNIC System#";
                dgvConfig2.Rows[RowIdx_HVM_HbaLoginTO].Cells[2].Value = "Storage Login Timeout";
                dgvConfig2.Rows[RowIdx_HVM_HbaLoginDT].Cells[2].Value = "Storage Login Delay Time";
                dgvConfig2.Rows[RowIdx_HVM_HbaLogoutDT].Cells[2].Value = "Storage Logout Delay Time";
                dgvConfig2.Rows[RowIdx_HVM_HbaCmdRetryCnt].Cells[2].Value = "Storage Command Retry Count";
                dgvConfig2.Rows[RowIdx_HVM_HbaCmdRetryInterval].Cells[2].Value = "Storage Command Retry Interval";
                dgvConfig2.Rows[RowIdx_HVM_VramTransfer].Cells[2].Value = "VRAM Transfer";
                dgvConfig2.Rows[RowIdx_HVM_SafeMode].Cells[2].Value = "Safe Mode";

                dgvConfig2.Rows[RowIdx_CPU_PhyCpuCnt].Cells[2].Value = "Physical CPU Count";
                dgvConfig2.Rows[RowIdx_CPU_Frequency].Cells[2].Value = "Frequency(GHz)";
                dgvConfig2.Rows[RowIdx_CPU_SMT].Cells[2].Value = "SMT/Hiper Threading";

                dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_00000000].Cells[2].Value = "CPUID (00000000h)";
                dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_00000001].Cells[2].Value = "CPUID (00000001h)";
                dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_80000000].Cells[2].Value = "CPUID (80000000h)";
                dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_80000001].Cells[2].Value = "CPUID (80000001h)";

                dgvConfig2.Rows[RowIdx_DEV_VNicType].Cells[2].Value = "VNIC Device Type";
                dgvConfig2.Rows[RowIdx_DEV_VCom].Cells[2].Value = "Assign Virtual COM#";
                dgvConfig2.Rows[RowIdx_DEV_UsbAttach].Cells[2].Value = "Assign USB Device#";
                dgvConfig2.Rows[RowIdx_DEV_UsbSchMod].Cells[2].Value = "Dedicated USB Device#";

                dgvConfig2.Rows[RowIdx_MGSTS_MainStat].Cells[2].Value = "Main Status";
                dgvConfig2.Rows[RowIdx_MGSTS_SubStat].Cells[2].Value = "Sub Status";
                dgvConfig2.Rows[RowIdx_MGSTS_Method].Cells[2].Value = "Mode";
                dgvConfig2.Rows[RowIdx_MGSTS_SrcDst].Cells[2].Value = "Source/Destination";
                dgvConfig2.Rows[RowIdx_MGSTS_Stage].Cells[2].Value = "Stage";

                if (IsCMainteSupported)
                {
                    dgvConfig2.Rows[RowIdx_PATH_Name].Cells[2].Value = "Path Name";
                    dgvConfig2.Rows[RowIdx_PATH_Interface].Cells[2].Value = "Interface";
                    dgvConfig2.Rows[RowIdx_PATH_IPAddress].Cells[2].Value = "IP Address";
                    dgvConfig2.Rows[RowIdx_PATH_SubMask].Cells[2].Value = "Subnet Mask";
                    dgvConfig2.Rows[RowIdx_PATH_VLANID].Cells[2].Value = "VLAN ID";
                    dgvConfig2.Rows[RowIdx_PATH_SecModeLevel].Cells[2].Value = "Security Strength";
                }
            }
            // Source-column placeholders: each listed item gets "-" instead of the empty string,
            // so a listed item's source cell is never blank before real values arrive.
            dgvConfig2.Rows[RowIdx_Loc_ChaID].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_Loc_ChaSN].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_Loc_PNo].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_Loc_BladeCnt].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_Loc_BladeType].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_HVM_ID].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_IP].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_Prod].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_MigraVer].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_EFIVer].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_LICTYPE].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_ACTLPCNT].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_MAXLPCNT].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_Update].Cells[3].Value = "-";

            // The CPU rows on the source side are the processor group rows plus the Src-named
            // count, scheduling mode and fixed CPU rows.
            dgvConfig2.Rows[RowIdx_CPU_ProcGrpNo].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_ProcGrpName].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_SrcCnt].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_SrcSchMod].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_SrcFixNum].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_MEM_Size].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_LPAR_No].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_Name].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_Stat].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_MigraStat].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_Loc_ChaType].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_OpeMode].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_VnicSysNo].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_HVM_HbaLoginTO].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_HbaLoginDT].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_HbaLogoutDT].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_HbaCmdRetryCnt].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_HbaCmdRetryInterval].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_VramTransfer].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_SafeMode].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_CPU_PhyCpuCnt].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_Frequency].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_SMT].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_00000000].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_00000001].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_80000000].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_80000001].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_DEV_VNicType].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_DEV_VCom].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_DEV_UsbAttach].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_DEV_UsbSchMod].Cells[3].Value = "-";

            dgvConfig2.Rows[RowIdx_MGSTS_MainStat].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_MGSTS_SubStat].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_MGSTS_Method].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_MGSTS_SrcDst].Cells[3].Value = "-";
            dgvConfig2.Rows[RowIdx_MGSTS_Stage].Cells[3].Value = "-";

            if (IsCMainteSupported)
            {
                dgvConfig2.Rows[RowIdx_PATH_Name].Cells[3].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_Interface].Cells[3].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_IPAddress].Cells[3].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_SubMask].Cells[3].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_VLANID].Cells[3].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_SecModeLevel].Cells[3].Value = "-";
            }

            // Destination-column placeholders. The CPU and LPAR-name rows use Dst-named constants
            // (DstSCnt, DstDCnt, DstRem, DstSameName) where the source side used Src-named ones
            // and RowIdx_LPAR_Name, and a row that gets "-" on only one side keeps the empty
            // string from the clearing loop on the other.
            dgvConfig2.Rows[RowIdx_Loc_ChaID].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_Loc_ChaSN].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_Loc_PNo].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_Loc_BladeCnt].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_Loc_BladeType].Cells[4].Value = "-";

            dgvConfig2.Rows[RowIdx_HVM_ID].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_IP].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_Prod].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_MigraVer].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_EFIVer].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_LICTYPE].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_ACTLPCNT].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_MAXLPCNT].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_HVM_Update].Cells[4].Value = "-";

            dgvConfig2.Rows[RowIdx_CPU_ProcGrpNo].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_ProcGrpName].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_DstSCnt].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_DstDCnt].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_CPU_DstRem].Cells[4].Value = "-";

            dgvConfig2.Rows[RowIdx_MEM_Size].Cells[4].Value = "-";

            dgvConfig2.Rows[RowIdx_LPAR_No].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_DstSameName].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_Stat].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_LPAR_MigraStat].Cells[4].Value = "-";

            dgvConfig2.Rows[RowIdx_Loc_ChaType].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_Loc_ChaType].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_HVM_OpeMode].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_HVM_VnicSysNo].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。

            dgvConfig2.Rows[RowIdx_HVM_HbaLoginTO].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_HVM_HbaLoginDT].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_HVM_HbaLogoutDT].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_HVM_HbaCmdRetryCnt].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_HVM_HbaCmdRetryInterval].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_HVM_VramTransfer].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_HVM_SafeMode].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。

            dgvConfig2.Rows[RowIdx_CPU_PhyCpuCnt].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_CPU_Frequency].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_CPU_SMT].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。

            dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_00000000].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_00000001].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_80000000].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_LPAR_LogCPUID_80000001].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。

            dgvConfig2.Rows[RowIdx_DEV_VNicType].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_DEV_VCom].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_DEV_UsbAttach].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。
            dgvConfig2.Rows[RowIdx_DEV_UsbSchMod].Cells[4].Value = "-";    // Source値を使用したいので表示値はダミーは問題ない。

            // Migration status rows get placeholders on both sides, like the location and HVM
            // identity rows.
            dgvConfig2.Rows[RowIdx_MGSTS_MainStat].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_MGSTS_SubStat].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_MGSTS_Method].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_MGSTS_SrcDst].Cells[4].Value = "-";
            dgvConfig2.Rows[RowIdx_MGSTS_Stage].Cells[4].Value = "-";

            if (IsCMainteSupported)
            {
                dgvConfig2.Rows[RowIdx_PATH_Name].Cells[4].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_Interface].Cells[4].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_IPAddress].Cells[4].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_SubMask].Cells[4].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_VLANID].Cells[4].Value = "-";
                dgvConfig2.Rows[RowIdx_PATH_SecModeLevel].Cells[4].Value = "-";
            }

            // Last, every row except index 0 is put into the unchecked state: the NONE icon,
            // MSG_CELL_NOCHECK on the status cell and the NONE key in Tag. Together with the
            // tooltips from the clearing loop, this equals what SetErrorInfoByList writes for a
            // null list.
            foreach (DataGridViewRow item in dgvConfig2.Rows)
            {
                // Row 0 gets a null status value and no Tag, and keeps the empty tooltip it got in
                // the clearing loop.
                if (item.Index == 0)
                {
                    item.Cells[1].Value = null;
                    continue;
                }
                // ≒SetErrorInfo()
                item.Cells[1].Value = imglstResult.Images[KEY_IMAGESINDEX_RESULT_NONE];
                item.Cells[1].ToolTipText = MSG_CELL_NOCHECK;
                item.Cells[1].Tag = KEY_IMAGESINDEX_RESULT_NONE;
            }
        }
        #endregion
    }
}
