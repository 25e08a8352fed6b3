/*
 * Rebuilds and fills the side-by-side grids that compare a source partition's HBA and NIC ports
 * with the matching destination ports. HbaUpdate and NicUpdate each reset their grid first:
 * RowDefault_dgvHBA for the HBA grid and RowDefault_dgvNIC for the NIC grid. Each then walks the
 * source logical ports, finds the physical ports with the same ID, and looks up a destination pair
 * through GetPhyHbaPair or GetPhyVNicPair. For each match they append one fixed-size block of
 * rows: a group label, item names, source values and destination values, all passed through
 * IoSrcDstString. A final pass marks every non-header row with the "not checked" result icon and
 * tooltip.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.UserForm {
    public partial class FormMigrationConfigView : Form {

        #region -- 2011/3/1 v1.0.3 Mod

        // \01Feb2011 メソッド全体をリニューアル
        private void RowDefault_dgvNIC() {
            // Resets dgvNIC2 to five columns and one header row. NicUpdate calls this before
            // adding port blocks, so any earlier content is dropped on every refresh.
            DataGridView dg = this.dgvNIC2;

            // 列、行 全削除
            dg.Rows.Clear();
            // Columns are removed as well as rows because the whole layout is rebuilt here.
            // Without this, each call would append five more columns.
            dg.Columns.Clear();

            //1列結果、4列
            for (int cidx = 0; cidx <= 4; cidx++) {
                // Index 1 is the only image column, holding the arrow between item name and
                // values. Indices 0, 2, 3 and 4 are text columns, so the grid ends up with columns
                // 0 to 4 in that order.
                if (cidx != 1) {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Resizable = DataGridViewTriState.True;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    col.DividerWidth = 0;

                    // Only the group column uses a named width constant; the item, source and
                    // destination columns are fixed at 130 pixels.
                    switch (cidx) {
                        // グループ
                        case 0:
                            col.Width = DEF_SIZE_GROUP_WIDTH;
                            break;
                        // アイテム名
                        case 2:
                            col.Width = 130;
                            break;
                        // ソース
                        case 3:
                            col.Width = 130;
                            // The source and destination columns get their own background colors,
                            // so every cell added later in these columns inherits that color from
                            // the column style.
                            col.DefaultCellStyle.BackColor = SrcColor;
                            break;
                        // デスティネーション
                        case 4:
                            col.Width = 130;
                            col.DefaultCellStyle.BackColor = DstColor;
                            break;
                    }

                    dg.Columns.Add(col);
                }
                else {
                    // The image column cannot be resized, and its width comes from
                    // DEF_SIZE_ITMEICON_WIDTH.
                    DataGridViewImageColumn col = new DataGridViewImageColumn();
                    col.Resizable = DataGridViewTriState.False;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.DividerWidth = 0;
                    col.Width = DEF_SIZE_ITMEICON_WIDTH;
                    // Sets the arrow as the column's default image, then turns white pixels in
                    // that bitmap transparent so the cell background shows through.
                    col.Image = Properties.Resources.Arrow;
                    ((Bitmap)col.Image).MakeTransparent(Color.White);

                    dg.Columns.Add(col);
                }
            }

            // Freezing column 2 also freezes the columns to its left in DataGridView. The group,
            // icon and item-name columns therefore stay visible while the source and destination
            // columns scroll horizontally.
            dg.Columns[2].Frozen = true;

            // ヘッダ
            int ridx = dg.Rows.Add();
            dg.Rows[ridx].DividerHeight = 0;
            // After the clear, the row just added is the only row, at index 0, and the header
            // cells are written through RowIdx_SrcDst. Column 1 is given a null image so that the
            // header shows no arrow.
            dg.Rows[RowIdx_SrcDst].Cells[0].Value = "";
            dg.Rows[RowIdx_SrcDst].Cells[1].Value = null;
            dg.Rows[RowIdx_SrcDst].Cells[1].ToolTipText= "";
            dg.Rows[RowIdx_SrcDst].Cells[2].Value = "Item";
            dg.Rows[RowIdx_SrcDst].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The source and destination header cells show the PCI_SRC and PCI_DST labels,
            // left-aligned, while the "Item" header is centered.
            dg.Rows[RowIdx_SrcDst].Cells[3].Value = PCI_SRC;
            dg.Rows[RowIdx_SrcDst].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dg.Rows[RowIdx_SrcDst].Cells[4].Value = PCI_DST;
            dg.Rows[RowIdx_SrcDst].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        
        /// <summary>
        /// 登録HBAリソースの固定長部分
        /// </summary>
        private void HbaUpdate(string SLparID, string DLparID, SrcDstCHL SrcDst) {

            // Fills dgvHBA2 with one row block per matched source HBA port. RowDefault_dgvHBA runs
            // first so earlier blocks are removed. If the source side is incomplete, nothing else
            // is added and the grid keeps only what that reset builds.
            RowDefault_dgvHBA();

            // 登録種別
            bool SrcRegistered = (SrcDst.sc != null && SrcDst.sh != null && SrcDst.sl != null);
            // A side counts as registered only when all three of its parts (c, h and l) are
            // non-null. Destination lookups are attempted only when the destination side is
            // registered.
            bool DstRegistered = (SrcDst.dc != null && SrcDst.dh != null && SrcDst.dl != null);

            // 表示
            if (SrcRegistered) {

                DataGridView dgv = this.dgvHBA2;
                dgv.RowTemplate.Height = IO_HBA_ROW_HEIGHT;

                // 論理データのループ
                int hitnum;
                int hbanum = 1;
                // A logical port with no matching physical port ID adds no block. A logical port
                // that matches ports in several physical HBAs adds one block per match, so the
                // block count follows the matches, not the logical ports.
                foreach (CLogHBAPortData sLhba in SrcDst.sl.ListLHba) {
                    string phyid = sLhba.PhyPortID;

                    // 物理データのループ
                    foreach (CPhyHBAData sPhba in SrcDst.sh.ListPHba) {

                        // 物理ポート情報へのループ
                        foreach (CPhyHBAPortData sPhbap in sPhba.ListPHbaPort) {

                            // 物理IDの検索条件
                            if (sPhbap.ID != phyid)
                                continue;

                            // 一致データ
                            CPhyHBAPortData sDphbap = (DstRegistered) ? GetPhyHbaPair(sPhbap, DLparID, SrcDst) : null;

                            // 割り当て可能VFC_ID
                            string DvfcAvl = "";
                            // The destination VFC ID cell shows the destination port's unallocated
                            // VFC IDs when its count is above zero, and MSG_CELL_NONE otherwise.
                            // It stays empty when there is no destination pair, but the null
                            // branch below never shows it in that case.
                            if (sDphbap != null) {       
                                if (sDphbap.UnAllocVfcIdCnt > 0) {
                                    DvfcAvl = sDphbap.UnAllocVfcIds;
                                } else {
                                    DvfcAvl = MSG_CELL_NONE;
                                }
                            }

                            // デバイスステータス
                            string statSrc = sPhbap.DevStatus;
                            // PortStatus overrides the device status: "D" shows LinkDown, and "E"
                            // or "C" shows Error. Any other value keeps DevStatus. The same
                            // mapping is applied to the destination port below.
                            if (sPhbap.PortStatus == "D")
                                statSrc = "LinkDown";
                            if (sPhbap.PortStatus == "E")
                                statSrc = "Error";
                            if (sPhbap.PortStatus == "C")
                                statSrc = "Error";

                            // デバイスステータス
                            string statDst = null;
                            if (sDphbap != null) {
                                statDst = sDphbap.DevStatus;
                                if (sDphbap.PortStatus == "D")
                                    statDst = "LinkDown";
                                if (sDphbap.PortStatus == "E")
                                    statDst = "Error";
                                if (sDphbap.PortStatus == "C")
                                    statDst = "Error";
                            }

                            // 追加
                            hitnum = dgv.Rows.Add(RowIdx_Hba_MAX) - RowIdx_Hba_MAX + 1;

                            // ヘッダアイテム名
                            dgv.Rows[hitnum + RowIdx_Hba_Head].Cells[0].Value = "HBA" + hbanum.ToString();
                            // hitnum is the first row of the new block. Rows.Add(count) returns
                            // the index of the last row added, so with one header row and a count
                            // of N, Add returns N and hitnum becomes N - N + 1 = 1. Only the head
                            // row of the block gets the "HBA n" label; the other group cells are
                            // blanked.
                            dgv.Rows[hitnum + RowIdx_Hba_PortNo].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_DevName].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_PciAddr].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_DevStat].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_SchMod].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_VfcID].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_PciID].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_FwVer].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_Drv].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_WWNStat].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Hba_WWNStatCode].Cells[0].Value = "";


                            // The item-name column is filled from HbaIoItem2, indexed by the same
                            // row offset used to place the row. The label array order must
                            // therefore match the RowIdx_Hba_* offsets.
                            dgv.Rows[hitnum + RowIdx_Hba_Location].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_Location];
                            dgv.Rows[hitnum + RowIdx_Hba_PortNo].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_PortNo];
                            dgv.Rows[hitnum + RowIdx_Hba_DevName].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_DevName];
                            dgv.Rows[hitnum + RowIdx_Hba_PciAddr].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_PciAddr];
                            dgv.Rows[hitnum + RowIdx_Hba_DevStat].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_DevStat];
                            dgv.Rows[hitnum + RowIdx_Hba_SchMod].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_SchMod];
                            dgv.Rows[hitnum + RowIdx_Hba_VfcID].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_VfcID];
                            dgv.Rows[hitnum + RowIdx_Hba_PciID].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_PciID];
                            dgv.Rows[hitnum + RowIdx_Hba_FwVer].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_FwVer];
                            dgv.Rows[hitnum + RowIdx_Hba_Drv].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_Drv];
                            dgv.Rows[hitnum + RowIdx_Hba_WWNStat].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_WWNStat];
                            dgv.Rows[hitnum + RowIdx_Hba_WWNStatCode].Cells[2].Value = HbaIoItem2[(int)RowIdx_Hba_WWNStatCode];



                            // VFC ID, driver support and WWN status come from the logical port
                            // sLhba. Every other source value comes from the matched physical port
                            // sPhbap.
                            dgv.Rows[hitnum + RowIdx_Hba_Location].Cells[3].Value = IoSrcDstString(sPhbap.Location);
                            dgv.Rows[hitnum + RowIdx_Hba_PortNo].Cells[3].Value = IoSrcDstString(sPhbap.PortNo);
                            dgv.Rows[hitnum + RowIdx_Hba_DevName].Cells[3].Value = IoSrcDstString(sPhbap.DevName);
                            dgv.Rows[hitnum + RowIdx_Hba_PciAddr].Cells[3].Value = IoSrcDstString(sPhbap.PciConfigAddr());
                            dgv.Rows[hitnum + RowIdx_Hba_DevStat].Cells[3].Value = IoSrcDstString(statSrc);
                            dgv.Rows[hitnum + RowIdx_Hba_SchMod].Cells[3].Value = IoSrcDstString(sPhbap.SchMod);
                            dgv.Rows[hitnum + RowIdx_Hba_VfcID].Cells[3].Value = IoSrcDstString(sLhba.VfcId);
                            dgv.Rows[hitnum + RowIdx_Hba_PciID].Cells[3].Value = IoSrcDstString(sPhbap.GetPciID());
                            dgv.Rows[hitnum + RowIdx_Hba_FwVer].Cells[3].Value = IoSrcDstString(sPhbap.FWVersion);
                            dgv.Rows[hitnum + RowIdx_Hba_Drv].Cells[3].Value = IoSrcDstString(sLhba.DriverSupportBit);
                            dgv.Rows[hitnum + RowIdx_Hba_WWNStat].Cells[3].Value = IoSrcDstString(sLhba.WwnStatus);
                            dgv.Rows[hitnum + RowIdx_Hba_WWNStatCode].Cells[3].Value = IoSrcDstString(sLhba.WwnStatusCode);

                            // 逆引き物理HBA
                            if (sDphbap == null) {
                                // With no destination pair, every destination cell is given
                                // IoSrcDstString(null), so the block still has the same number of
                                // rows and cells as a paired one.
                                dgv.Rows[hitnum + RowIdx_Hba_Location].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_PortNo].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_DevName].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_PciAddr].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_DevStat].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_SchMod].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_VfcID].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_PciID].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_FwVer].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_Drv].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_WWNStat].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_WWNStatCode].Cells[4].Value = IoSrcDstString(null);

                            } else {
                                // The destination VFC ID row shows the available-ID text built
                                // above rather than an assigned ID.
                                dgv.Rows[hitnum + RowIdx_Hba_Location].Cells[4].Value = IoSrcDstString(sDphbap.Location);
                                dgv.Rows[hitnum + RowIdx_Hba_PortNo].Cells[4].Value = IoSrcDstString(sDphbap.PortNo);
                                dgv.Rows[hitnum + RowIdx_Hba_DevName].Cells[4].Value = IoSrcDstString(sDphbap.DevName);
                                dgv.Rows[hitnum + RowIdx_Hba_PciAddr].Cells[4].Value = IoSrcDstString(sDphbap.PciConfigAddr());
                                dgv.Rows[hitnum + RowIdx_Hba_DevStat].Cells[4].Value = IoSrcDstString(statDst);
                                dgv.Rows[hitnum + RowIdx_Hba_SchMod].Cells[4].Value = IoSrcDstString(sDphbap.SchMod);
                                dgv.Rows[hitnum + RowIdx_Hba_VfcID].Cells[4].Value = IoSrcDstString(DvfcAvl);
                                dgv.Rows[hitnum + RowIdx_Hba_PciID].Cells[4].Value = IoSrcDstString(sDphbap.GetPciID());
                                dgv.Rows[hitnum + RowIdx_Hba_FwVer].Cells[4].Value = IoSrcDstString(sDphbap.FWVersion);
                                // The driver and WWN rows have no destination value even when a
                                // pair exists, because these come from the logical port and only
                                // the physical destination port is known.
                                dgv.Rows[hitnum + RowIdx_Hba_Drv].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_WWNStat].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Hba_WWNStatCode].Cells[4].Value = IoSrcDstString(null);

                            }
                            // The counter goes up per matched physical port, so the labels run
                            // HBA1, HBA2 and so on across all logical ports in this call.
                            hbanum++;
                        }
                    }
                }

                // 状態アイコン
                foreach (DataGridViewRow sRawRow in dgv.Rows) {
                    // Row 0 is the header and gets no tooltip. Every cell of every other row,
                    // including the block rows just added, gets the MSG_CELL_NOCHECK tooltip.
                    foreach (DataGridViewCell sRawCol in sRawRow.Cells) {
                        sRawCol.ToolTipText = (sRawRow.Index == 0) ? "" : MSG_CELL_NOCHECK;
                    }

                    // Each non-header row shows the "no result" image from imglstResult, and the
                    // same key is kept in Tag. The header row gets a null image and an empty Tag.
                    sRawRow.Cells[1].Value = (sRawRow.Index == 0) ? null : imglstResult.Images[KEY_IMAGESINDEX_RESULT_NONE];
                    sRawRow.Cells[1].Tag = (sRawRow.Index == 0) ? "" : KEY_IMAGESINDEX_RESULT_NONE;
                }

                // 可見化 ・・・・ 表示更新
                dgv.Refresh();
            }
        }

        /// <summary>
        /// 登録NICリソースの固定長部分
        /// </summary>
        private void NicUpdate(string SLparID, string DLparID, SrcDstCHL SrcDst) {

            // Same flow as HbaUpdate but for dgvNIC2. RowDefault_dgvNIC first rebuilds the columns
            // and the single header row, and the port blocks follow only when the source side is
            // fully registered.
            RowDefault_dgvNIC();

            // 登録種別
            bool SrcRegistered = (SrcDst.sc != null && SrcDst.sh != null && SrcDst.sl != null);
            // The destination side is looked up only when all three destination parts are present;
            // otherwise every destination cell in the blocks is empty.
            bool DstRegistered = (SrcDst.dc != null && SrcDst.dh != null && SrcDst.dl != null);

            if (SrcRegistered) {
                // The row template height is set before rows are added so that the rows added
                // below are created at IO_NIC_ROW_HEIGHT.
                DataGridView dgv = this.dgvNIC2;
                dgv.RowTemplate.Height = IO_NIC_ROW_HEIGHT;

                // 論理データのループ
                int hitnum;
                int nicnum = 1;
                // Each logical NIC port is matched to physical ports by PhyPortID, exactly as in
                // the HBA loop. NIC numbering therefore also counts matches rather than logical
                // ports.
                foreach (CLogNicPortData sLhba in SrcDst.sl.ListLNic) {
                    string phyid = sLhba.PhyPortID;

                    // 物理データのループ
                    foreach (CPhyNICData sPhba in SrcDst.sh.ListPNic) {

                        // 物理ポート情報へのループ
                        foreach (CPhyNicPortData sPhbap in sPhba.ListPNicPort) {

                            // 物理IDの検索条件
                            if (sPhbap.ID != phyid)
                                continue;

                            // 一致データ
                            CPhyNicPortData sDphbap = null;
                            // The location text and the destination pair depend on the kind of
                            // NIC. Location stays null, and no pair is looked up, for a
                            // non-virtual port whose SchMod is neither "S" nor "D".
                            string LocationSrc = null;
                            string LocationDst = null;
                            // For a virtual NIC, both location cells read "VNIC:" followed by that
                            // port's segment ID, and the pair comes from GetPhyVNicPair.
                            if (sPhba.isVNic) {
                                LocationSrc = "VNIC:" + sPhbap.SegId;
                                sDphbap = (DstRegistered) ? GetPhyVNicPair(sPhbap, DLparID, SrcDst) : null;
                                if (sDphbap != null)
                                    LocationDst = "VNIC:" + sDphbap.SegId;
                            } else {
                                // For a non-virtual port in SchMod "S", the physical Location is
                                // shown, and the destination pair is still looked up through
                                // GetPhyVNicPair.
                                if (sPhbap.SchMod == "S") {
                                    LocationSrc = sPhbap.Location;
                                    sDphbap = (DstRegistered) ? GetPhyVNicPair(sPhbap, DLparID, SrcDst) : null;
                                    if (sDphbap != null)
                                        LocationDst = sDphbap.Location;
                                }
                                // For a non-virtual port in SchMod "D", the source Location is
                                // shown and the destination pair is left null. The destination
                                // column of that block therefore takes the all-null branch below.
                                if (sPhbap.SchMod == "D") {
                                    LocationSrc = sPhbap.Location;
                                    sDphbap = null;
                                    if (sDphbap != null)
                                        LocationDst = sDphbap.Location;
                                }
                            }

                            // デバイスステータス
                            string statSrc = sPhbap.DevStatus;
                            // Only SegPortStatus is checked here: "D" shows LinkDown and "E" shows
                            // Error, and there is no "C" case as there is for HBAs.
                            if (sPhbap.SegPortStatus == "D")
                                statSrc = "LinkDown";
                            if (sPhbap.SegPortStatus == "E")
                                statSrc = "Error";

                            // デバイスステータス
                            string statDst = null;
                            // statDst stays null without a pair, but it is shown only in the
                            // branch where a pair exists.
                            if (sDphbap != null) {
                                statDst = sDphbap.DevStatus;
                                if (sDphbap.SegPortStatus == "D")
                                    statDst = "LinkDown";
                                if (sDphbap.SegPortStatus == "E")
                                    statDst = "Error";
                            }

                            // 追加
                            hitnum = dgv.Rows.Add(RowIdx_Nic_MAX) - RowIdx_Nic_MAX + 1;

                            // ヘッダアイテム名
                            dgv.Rows[hitnum + RowIdx_Nic_Head].Cells[0].Value = "NIC" + nicnum.ToString();
                            // The new block starts at hitnum, worked out the same way as in
                            // HbaUpdate. Only its head row is labelled "NIC n"; the other group
                            // cells are blanked.
                            dgv.Rows[hitnum + RowIdx_Nic_PortNo].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Nic_DevName].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Nic_PciAddr].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Nic_DevStat].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Nic_SchMod].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Nic_VLanSeg].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Nic_VNicNo].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Nic_PciID].Cells[0].Value = "";
                            dgv.Rows[hitnum + RowIdx_Nic_Filter].Cells[0].Value = "";

                            // Item names come from NicIoItem2 by row offset, so the label array
                            // order must follow the RowIdx_Nic_* offsets.
                            dgv.Rows[hitnum + RowIdx_Nic_Location].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_Location];
                            dgv.Rows[hitnum + RowIdx_Nic_PortNo].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_PortNo];
                            dgv.Rows[hitnum + RowIdx_Nic_DevName].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_DevName];
                            dgv.Rows[hitnum + RowIdx_Nic_PciAddr].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_PciAddr];
                            dgv.Rows[hitnum + RowIdx_Nic_DevStat].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_DevStat];
                            dgv.Rows[hitnum + RowIdx_Nic_SchMod].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_SchMod];
                            dgv.Rows[hitnum + RowIdx_Nic_VLanSeg].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_VLanSeg];
                            dgv.Rows[hitnum + RowIdx_Nic_VNicNo].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_VNicNo];
                            dgv.Rows[hitnum + RowIdx_Nic_PciID].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_PciID];
                            dgv.Rows[hitnum + RowIdx_Nic_Filter].Cells[2].Value = NicIoItem2[(int)RowIdx_Nic_Filter];

                            // The Location cell uses the text chosen above rather than the raw
                            // field, so virtual NICs show the "VNIC:" form.
                            dgv.Rows[hitnum + RowIdx_Nic_Location].Cells[3].Value = IoSrcDstString(LocationSrc);
                            dgv.Rows[hitnum + RowIdx_Nic_PortNo].Cells[3].Value = IoSrcDstString(sPhbap.PortNo);
                            dgv.Rows[hitnum + RowIdx_Nic_DevName].Cells[3].Value = IoSrcDstString(sPhbap.DevName);
                            dgv.Rows[hitnum + RowIdx_Nic_PciAddr].Cells[3].Value = IoSrcDstString(sPhbap.PciConfigAddr());
                            dgv.Rows[hitnum + RowIdx_Nic_DevStat].Cells[3].Value = IoSrcDstString(statSrc);
                            dgv.Rows[hitnum + RowIdx_Nic_SchMod].Cells[3].Value = IoSrcDstString(sPhbap.SchMod);
                            dgv.Rows[hitnum + RowIdx_Nic_VLanSeg].Cells[3].Value = IoSrcDstString(sPhbap.SegId);
                            dgv.Rows[hitnum + RowIdx_Nic_VNicNo].Cells[3].Value = IoSrcDstString(sLhba.VNicNum);
                            dgv.Rows[hitnum + RowIdx_Nic_PciID].Cells[3].Value = IoSrcDstString(sPhbap.GetPciID());
                            dgv.Rows[hitnum + RowIdx_Nic_Filter].Cells[3].Value = IoSrcDstString(sPhbap.SegFilter);


                            // 逆引き物理NIC
                            if (sDphbap == null) {
                                // Without a destination pair, each destination cell of the block
                                // is given IoSrcDstString(null), which keeps the block shape
                                // identical.
                                dgv.Rows[hitnum + RowIdx_Nic_Location].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_PortNo].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_DevName].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_PciAddr].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_DevStat].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_SchMod].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_VLanSeg].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_VNicNo].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_PciID].Cells[4].Value = IoSrcDstString(null);
                                dgv.Rows[hitnum + RowIdx_Nic_Filter].Cells[4].Value = IoSrcDstString(null);
                            } else {
                                // The destination Location also uses the precomputed text, which
                                // is null when a pair was found for a port whose kind sets no
                                // destination location.
                                dgv.Rows[hitnum + RowIdx_Nic_Location].Cells[4].Value = IoSrcDstString(LocationDst);
                                dgv.Rows[hitnum + RowIdx_Nic_PortNo].Cells[4].Value = IoSrcDstString(sDphbap.PortNo);
                                dgv.Rows[hitnum + RowIdx_Nic_DevName].Cells[4].Value = IoSrcDstString(sDphbap.DevName);
                                dgv.Rows[hitnum + RowIdx_Nic_PciAddr].Cells[4].Value = IoSrcDstString(sDphbap.PciConfigAddr());
                                dgv.Rows[hitnum + RowIdx_Nic_DevStat].Cells[4].Value = IoSrcDstString(statDst);
                                dgv.Rows[hitnum + RowIdx_Nic_SchMod].Cells[4].Value = IoSrcDstString(sDphbap.SchMod);
                                dgv.Rows[hitnum + RowIdx_Nic_VLanSeg].Cells[4].Value = IoSrcDstString(sDphbap.SegId);
                                // The vNIC number in the destination column comes from the source
                                // logical port, because the destination side has no logical port
                                // here.
                                dgv.Rows[hitnum + RowIdx_Nic_VNicNo].Cells[4].Value = IoSrcDstString(sLhba.VNicNum);
                                dgv.Rows[hitnum + RowIdx_Nic_PciID].Cells[4].Value = IoSrcDstString(sDphbap.GetPciID());
                                dgv.Rows[hitnum + RowIdx_Nic_Filter].Cells[4].Value = IoSrcDstString(sDphbap.SegFilter);
                            }
                            // The counter goes up only after a block is written, so the labels run
                            // NIC1, NIC2 and so on in match order.
                            nicnum++;

                        }
                    }
                }

                // 状態アイコン
                foreach (DataGridViewRow sRawRow in dgv.Rows) {
                    // The header row (index 0) gets an empty tooltip; every cell of the other rows
                    // gets MSG_CELL_NOCHECK.
                    foreach (DataGridViewCell sRawCol in sRawRow.Cells) {
                        sRawCol.ToolTipText = (sRawRow.Index == 0) ? "" : MSG_CELL_NOCHECK;
                    }

                    // Column 1 of each non-header row shows the "no result" image, with its key
                    // copied to Tag. The header row gets a null image and an empty Tag.
                    sRawRow.Cells[1].Value = (sRawRow.Index == 0) ? null : imglstResult.Images[KEY_IMAGESINDEX_RESULT_NONE];
                    sRawRow.Cells[1].Tag = (sRawRow.Index == 0) ? "" : KEY_IMAGESINDEX_RESULT_NONE;
                }

                // 可見化
                dgv.Refresh();
            }
        }

        #endregion
    }
}
