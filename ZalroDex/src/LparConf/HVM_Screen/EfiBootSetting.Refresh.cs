/*
 * Rebuilds the EFI boot settings screen for the LPAR whose number leads the text of cbLparSelect.
 * dataRefresh clears every grid and lookup dictionary, then reads that LPAR's boot entries and
 * iSCSI data from files through VirtViewerFunction into the LPAR object's own lists. It fills the
 * boot order, excluded boot order, iSCSI and HBA grids, storing live objects and Clone() copies in
 * dictionaries keyed by WWPN text or grid row index. ReflectResultHVM takes a separate CHvmData
 * result and writes its boot function values into dgvdEfiEnable.BackGrid for rows whose WWPN
 * matches. It relies on dgvdEfiEnable already holding the rows dataRefresh built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Viewer.Common;
using ZalroDex.Common.Controls;
using System.Text.RegularExpressions;
using System.Drawing;
using ZalroDex.Configuration;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// EFIブート設定情報を表示するUIクラス
    /// </summary>
    public partial class EfiBootSetting : ConfigCommonUC
    {
        /// <summary>
        /// 画面を初期化します。
        /// </summary>
        private void dataRefresh()
        {
            // Any exception in the block below is logged and reported as an internal error dialog,
            // and nothing is returned to the caller. An exception thrown after the grids are
            // cleared also skips the DiffServiceStart calls at the end, so the screen keeps
            // whatever was filled up to that point.
            try
            {
                // ハイパーバイザ管理物理リソース情報が未設定
                if (hvm == null)
                {
                    return;
                }
                // With no LPAR text the method returns before anything is cleared, so the grids
                // and dictionaries keep their previous contents.
                if (String.IsNullOrEmpty(cbLparSelect.Text))
                {
                    return;
                }
                // DiffServiceStop is called only on dgvdEfiEnable and dgvdiSCSIEnable, the same
                // two grids that get DiffServiceStart once every row has been written. The grids
                // are cleared only after this stop.
                dgvdEfiEnable.DiffServiceStop();
                dgvdEfiEnable.Rows.Clear();                     // 取消線反映
                dgvdBootOrder.Rows.Clear();                     // Boot Order情報の反映
                dgvdExcludedBootOrder.Rows.Clear();             // Excluded Boot Order情報の反映
                dgvdiSCSIEnable.DiffServiceStop();
                dgvdiSCSIEnable.Rows.Clear();                   // 取消線反映
                dgvdDHCPDetail.Rows.Clear();                    // DHCP情報の反映
                dgvdCHAPDetail.Rows.Clear();                    // CHAP情報の反映

                dgvdEfiEnable.ClrSortedColumn();
                dgvdBootOrder.ClrSortedColumn();
                dgvdExcludedBootOrder.ClrSortedColumn();
                dgvdiSCSIEnable.ClrSortedColumn();
                dgvdDHCPDetail.ClrSortedColumn();
                dgvdCHAPDetail.ClrSortedColumn();

                // These maps are refilled below behind ContainsKey guards that keep the first
                // value for a key. Clearing them here keeps those guards from holding values from
                // the previously shown LPAR. dctDitail*, dctAdptName and dctHBAMode are keyed by
                // WWPN text, dctBootOrderIdx/Name by the 1-based boot index, and dctiSCSI* by the
                // iSCSI grid row index.
                this.dctDitailData.Clear();
                this.dctDitailBackData.Clear();
                this.dctAdptName.Clear();
                this.dctHBAMode.Clear();
                this.dctBootOrderIdx.Clear();
                this.dctBootOrderName.Clear();
                this.dctiSCSIData.Clear();
                this.dctiSCSIBackData.Clear();

                //Lparビュー初期化
                if (cbLparSelect.Items.Count == 0)
                {
                    // With no LPAR entries at all, the screen is left cleared and empty.
                    return;
                }

                LparStr = cbLparSelect.Text;
                // Takes the LPAR number before the first colon once spaces are removed. For
                // example "3 : LPAR3" becomes "3:LPAR3", then "3", and then 3. Text whose first
                // part is not an integer makes int.Parse throw, which ends in the internal error
                // dialog.
                String[] tmpIdxNo = LparStr.Replace(" ", "").Split(new char[] { ':' });
                int tmpChNo = int.Parse(tmpIdxNo[0]);
                // Counts only rows added to dgvdBootOrder, giving them a 1-based position that is
                // independent of BootNo.
                int bootIdx = 0;

                //Boot Order,EnableStatus更新
                foreach (CLparData obj in hvm.ListLpar.OrderBy(LPAR => LPAR.LparNo))
                {
                    // Only the defined LPAR whose number equals the selected one is processed.
                    // Every other LPAR in hvm is left untouched.
                    if (!(obj.Defined)) continue;
                    if (obj.LparNo != tmpChNo) continue;
                    // Both lists are emptied before being handed to GetBootOrderInfo and
                    // GetiSCSIData below as the lists to fill.
                    obj.ListEfiBootOrder.Clear();
                    obj.ListiSCSIData.Clear();
                    if (String.IsNullOrEmpty(obj.EfiPathUpdateTime))
                    {
                        toolStripLabel4.Text = "Boot Order[Last Boot Order Update Time: -]";
                    }
                    else
                    {
                        toolStripLabel4.Text = "Boot Order[Last Boot Order Update Time: " + obj.EfiPathUpdateTime + "]";
                    }
                    //ファイル情報出力
                    VirtViewerFunction vfunc = new VirtViewerFunction();
                    vfunc.GetBootOrderInfo(obj.EfiBootOrderPath, obj.ListEfiBootOrder);
                    //必須情報
                    Regex rs = new Regex(@"\*$");
                    Color bkcolor;
                    foreach (CEfiBootOrderData fObj in obj.ListEfiBootOrder.OrderBy(s => s.BootNo))
                    {
                        // Routing rule: an entry with BootNo -1 that neither ends in '*' nor
                        // contains "EFI" is dropped. Any other BootNo -1 entry goes to the
                        // excluded grid. Every other BootNo goes to the boot order grid whatever
                        // its type. For example, "LU*" with -1 is excluded, "KVM" with -1 is
                        // dropped, and "KVM" with 2 is listed as non-bootable.
                        if (!rs.IsMatch(fObj.DevType) && !fObj.DevType.Contains("EFI") && fObj.BootNo == -1)
                            continue;

                        if (fObj.BootNo == -1)
                        {
                            // The flag stays true only while this row's cells are being written,
                            // and is set back to false at the end of the block.
                            BootOrderChengeFlg = true;
                            int RowNums = dgvdExcludedBootOrder.Rows.Add();
                            //Boot No.
                            dgvdExcludedBootOrder[this.Clmid_ExcBootNo, RowNums].Value = fObj.BootNo;
                            //Device
                            dgvdExcludedBootOrder[this.ClmId_ExcBootDev, RowNums].Value = fObj.DevType;
                            //Device Status
                            dgvdExcludedBootOrder[this.ClmId_ExcBootStatus, RowNums].Value = imageListArrow.Images[2];
                            //Sure Status Message
                            dgvdExcludedBootOrder[this.ClmId_ExcSortStatus, RowNums].Value = ExcOkBootStatusStr;
                            //Slot
                            dgvdExcludedBootOrder[this.ClmId_ExcBootSlot, RowNums].Value = fObj.SlotNo;
                            //Port
                            dgvdExcludedBootOrder[this.ClmId_ExcBootPort, RowNums].Value = fObj.PortNo;
                            //WWN or MACAddr
                            dgvdExcludedBootOrder[this.ClmId_ExcBootWwn, RowNums].Value = fObj.WWNorMAC;
                            //LUN
                            dgvdExcludedBootOrder[this.ClmId_ExcBootLuNo, RowNums].Value = fObj.LuNo;
                            //Device Path
                            dgvdExcludedBootOrder[this.ClmId_ExcBootPath, RowNums].Value = fObj.DevPath;
                            //Seg No
                            dgvdExcludedBootOrder[this.ClmId_ExcBootSegNo, RowNums].Value = fObj.Segment;
                            //Bus No
                            dgvdExcludedBootOrder[this.ClmId_ExcBootBusNo, RowNums].Value = fObj.BusNo;
                            //Device No
                            dgvdExcludedBootOrder[this.ClmId_ExcBootDevNo, RowNums].Value = fObj.DevNo;
                            //Func No
                            dgvdExcludedBootOrder[this.ClmId_ExcBootFuncNo, RowNums].Value = fObj.FuncNo;
                            //Adapter Name
                            dgvdExcludedBootOrder[this.ClmId_ExcBootName, RowNums].Value = fObj.BootName;
                            // Every written column is set to white except ExcSortStatus, which
                            // keeps its default style.
                            dgvdExcludedBootOrder.ClearSelection();
                            bkcolor = Color.White;
                            dgvdExcludedBootOrder[this.Clmid_ExcBootNo, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootDev, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootStatus, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootSlot, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootPort, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootWwn, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootLuNo, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootPath, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootSegNo, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootBusNo, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootDevNo, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootFuncNo, RowNums].Style.BackColor = bkcolor;
                            dgvdExcludedBootOrder[this.ClmId_ExcBootName, RowNums].Style.BackColor = bkcolor;
                            BootOrderChengeFlg = false;
                        }
                        else
                        {
                            BootOrderChengeFlg = true;
                            int RowNums = dgvdBootOrder.Rows.Add();
                            // Pre-increment makes the first row index 1. Because of the OrderBy,
                            // BootNo -1 entries come first but land in the excluded grid. So
                            // BootNo -1, 0, 3 gives one excluded row, then index 1 for Boot 0 and
                            // index 2 for Boot 3.
                            ++bootIdx;
                            dgvdBootOrder[this.ClmId_BootIndex, RowNums].Value = bootIdx.ToString();
                            dgvdBootOrder[this.ClmId_BootNo, RowNums].Value = fObj.BootNo.ToString();
                            if (rs.IsMatch(fObj.DevType) || fObj.DevType.Contains("EFI"))
                            {
                                bkcolor = BootOkColor;
                                dgvdBootOrder[this.ClmId_BootStatus, RowNums].Value = imageListArrow.Images[2];
                                dgvdBootOrder[this.ClmId_BootStatusStr, RowNums].Value = ExcOkBootStatusStr;

                            }
                            else
                            {
                                // A non-bootable row is read-only, drawn in NoBootColor and shown
                                // with image 3. Its tooltip text depends on the device type,
                                // checked in the order "LU", "iSCSI", then "KVM"/"Front", and is
                                // looked up by NowLanMode. A type matching none of these gets no
                                // tooltip.
                                dgvdBootOrder.Rows[RowNums].ReadOnly = true;
                                bkcolor = NoBootColor;
                                dgvdBootOrder[this.ClmId_BootStatus, RowNums].Value = imageListArrow.Images[3];
                                dgvdBootOrder[this.ClmId_BootStatusStr, RowNums].Value = ExcNoBootStatusStr;
                                if (fObj.DevType.Contains("LU"))
                                {
                                    dgvdBootOrder.Rows[RowNums].Cells[ClmId_BootStatus].ToolTipText = DicLUErrMsg[NowLanMode];
                                }
                                else if (fObj.DevType.Contains("iSCSI"))
                                {
                                    dgvdBootOrder.Rows[RowNums].Cells[ClmId_BootStatus].ToolTipText = DiciSCSIErrMsg[NowLanMode];
                                }
                                else if (fObj.DevType.Contains("KVM") || fObj.DevType.Contains("Front"))
                                {
                                    dgvdBootOrder.Rows[RowNums].Cells[ClmId_BootStatus].ToolTipText = DicUSBErrMsg[NowLanMode];
                                }
                            }
                            // These maps link a displayed boot index to its BootNo and BootName.
                            // bootIdx is unique within one pass, so the guards only matter when
                            // the maps were not cleared.
                            if (!dctBootOrderIdx.ContainsKey(bootIdx))
                            {
                                dctBootOrderIdx.Add(bootIdx, fObj.BootNo);
                            }
                            if (!dctBootOrderName.ContainsKey(bootIdx))
                            {
                                dctBootOrderName.Add(bootIdx, fObj.BootName);
                            }
                            dgvdBootOrder[this.ClmId_BootDev, RowNums].Value = fObj.DevType;
                            dgvdBootOrder[this.ClmId_BootSlot, RowNums].Value = fObj.SlotNo;
                            dgvdBootOrder[this.ClmId_BootPort, RowNums].Value = fObj.PortNo;
                            dgvdBootOrder[this.ClmId_BootWwn, RowNums].Value = fObj.WWNorMAC;
                            dgvdBootOrder[this.ClmId_BootLuNo, RowNums].Value = fObj.LuNo;
                            dgvdBootOrder[this.ClmId_BootPath, RowNums].Value = fObj.DevPath;
                            dgvdBootOrder[this.ClmId_BootSegNo, RowNums].Value = fObj.Segment;
                            dgvdBootOrder[this.ClmId_BootBusNo, RowNums].Value = fObj.BusNo;
                            dgvdBootOrder[this.ClmId_BootDevNo, RowNums].Value = fObj.DevNo;
                            dgvdBootOrder[this.ClmId_BootFuncNo, RowNums].Value = fObj.FuncNo;
                            dgvdBootOrder[this.ClmId_BootName, RowNums].Value = fObj.BootName;
                            // The background is applied to 13 columns. BootNo and BootStatusStr
                            // keep their default style.
                            dgvdBootOrder[this.ClmId_BootIndex, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootDev, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootStatus, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootSlot, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootPort, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootWwn, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootLuNo, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootPath, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootSegNo, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootBusNo, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootDevNo, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootFuncNo, RowNums].Style.BackColor = bkcolor;
                            dgvdBootOrder[this.ClmId_BootName, RowNums].Style.BackColor = bkcolor;
                            BootOrderChengeFlg = false;
                        }
                    }

                    //iSCSIファイル情報出力
                    if (hvm.isFacEnable(FacilityName.iSCSI) == true && hvm.isFacEnable(FacilityName.PingDiag) == true)
                    {
                        // This block runs only when both the iSCSI and PingDiag facilities are
                        // enabled. Otherwise the iSCSI grid stays empty and textBox1 keeps its
                        // earlier text. dctMac maps a physical NIC ID to its Location, and Add
                        // throws if two physical NICs share an ID.
                        Dictionary<String, String> dctMac = new Dictionary<string, string>();
                        String PNICDevType = obj.VNicDevType;
                        foreach (CPhyNICData pNIC in hvm.ListPNic)
                        {
                            dctMac.Add(pNIC.ID, pNIC.Location);
                        }

                        Dictionary<String, String> dctPhyPort = new Dictionary<string, string>();
                        Dictionary<String, String> dctPhyPortNo = new Dictionary<string, string>();
                        List<String> listMacAddr = new List<String>();
                        foreach (CLogNicPortData lNIC in obj.ListLNic)
                        {
                            // A logical NIC whose MAC is "*" is skipped, so it never appears in
                            // either port map.
                            if (lNIC.MacAddr == "*")
                                continue;
                            //物スロットと割付物ポートMACを取得
                            String PhyPortId = lNIC.PhyPortID;
                            // PhyPortID must contain "PORT". Otherwise IndexOf returns -1 and
                            // Substring throws. For example, "A1PORT/2" gives PhyPortId "A1" and
                            // PhyPort "PORT/2", which becomes "2".
                            PhyPortId = PhyPortId.Substring(0, PhyPortId.IndexOf("PORT"));
                            String PhyPort = lNIC.PhyPortID.Substring(lNIC.PhyPortID.IndexOf("PORT"));
                            PhyPort = PhyPort.Replace("PORT", "");
                            PhyPort = PhyPort.Replace("/", "");
                            // dctPhyPort gets only MACs whose physical NIC ID is known, and its
                            // unguarded Add throws on a repeated MAC. dctPhyPortNo is filled for
                            // every non-"*" MAC, so any key in dctPhyPort is also in dctPhyPortNo,
                            // which the reads below depend on.
                            if (dctMac.ContainsKey(PhyPortId))
                            {
                                dctPhyPort.Add(lNIC.MacAddr, dctMac[PhyPortId]);
                            }
                            if (!dctPhyPortNo.ContainsKey(lNIC.MacAddr))
                            {
                                dctPhyPortNo.Add(lNIC.MacAddr, PhyPort);
                            }
                            listMacAddr.Add(lNIC.MacAddr);
                        }

                        vfunc.GetiSCSIData(obj.iSCSIDataPath, obj.ListiSCSIData);
                        foreach (CiSCSIData iscsiData in obj.ListiSCSIData)
                        {
                            //元データと物理ポートに存在するMAC情報を突き合わせしなかったらスキップ
                            String devMac = iscsiData.MacAddress.ToLower();
                            // The lookup uses the lowercased MAC, while the dctPhyPort keys are
                            // the logical NIC MACs exactly as stored. An entry matches only when
                            // those stored MACs are lowercase. Unmatched entries are logged at
                            // Debug level and get no row.
                            if (!dctPhyPort.ContainsKey(devMac))
                            {
                                VirtLog.Trace(LogType.Ope, LogLevel.Debug, "Key Not Found. Name: " + devMac);
                                continue;
                            }
                            int rowNums = dgvdiSCSIEnable.Rows.Add();
                            // The initiator name is overwritten for each matched entry, so the
                            // last row's name is the one left in textBox1 and befInitiatorName.
                            this.textBox1.Text = iscsiData.InitiatorName;
                            this.befInitiatorName = iscsiData.InitiatorName;
                            dgvdiSCSIEnable[ClmId_MACAddress, rowNums].Value = iscsiData.MacAddress;
                            dgvdiSCSIEnable[ClmId_iSCSISegment, rowNums].Value = dctPhyPort[devMac];
                            dgvdiSCSIEnable[ClmId_iSCSIPortNo, rowNums].Value = dctPhyPortNo[devMac];
                            dgvdiSCSIEnable[ClmId_iSCSIStatus, rowNums].Value = imageListArrow.Images[2];
                            dgvdiSCSIEnable[ClmId_iSCSIStatusStr, rowNums].Value = "OK";
                            dgvdiSCSIEnable[ClmId_EnableiSCSI, rowNums].Value = iscsiData.EnableiSCSI;
                            dgvdiSCSIEnable[ClmId_EnableDHCP, rowNums].Value = iscsiData.EnableDHCP;
                            dgvdiSCSIEnable[ClmId_TargetInfoviaDHCP, rowNums].Value = iscsiData.ViaDHCP;
                            dgvdiSCSIEnable[ClmId_CHAPType, rowNums].Value = iscsiData.CHAPType;

                            //レスポンスタイム結果の成否を判定し、Pingをセット(ここから)　　※iSCSI情報画面に'Ping'欄が新設されたため
                            String responseResult = iscsiData.Ping;
                            // Ping mapping: "Success" shows image 2, "No Response" shows image 3,
                            // and any other text, including null, shows image 4.
                            if (responseResult == "Success")
                            {
                                dgvdiSCSIEnable[ClmId_Ping, rowNums].Value = imageListArrow.Images[2];
                            }
                            else if (responseResult == "No Response")
                            {
                                dgvdiSCSIEnable[ClmId_Ping, rowNums].Value = imageListArrow.Images[3];
                            }
                            else
                            {
                                dgvdiSCSIEnable[ClmId_Ping, rowNums].Value = imageListArrow.Images[4];
                            }
                            //レスポンスタイム結果の成否を判定し、Pingをセット(ここまで)

                            iscsiData.LparNo = tmpChNo;
                            // dctiSCSIData holds the same object that stays in obj.ListiSCSIData.
                            // dctiSCSIBackData holds the Clone() result made at load time. Both
                            // are keyed by the iSCSI grid row index, and LparNo is set before the
                            // clone so both carry the selected LPAR.
                            if (!dctiSCSIData.ContainsKey(rowNums))
                            {
                                dctiSCSIData.Add(rowNums, iscsiData);
                            }
                            if (!dctiSCSIBackData.ContainsKey(rowNums))
                            {
                                CiSCSIData cloniSCSIData = (CiSCSIData)iscsiData.Clone();
                                dctiSCSIBackData.Add(rowNums, cloniSCSIData);
                            }
                            // Runs after the row cells and both dictionaries for this row are
                            // filled.
                            BootOrderCheckiSCSI(dgvdiSCSIEnable.Rows[rowNums]);
                        }
                        // When at least one iSCSI row exists and the iSCSI radio button is on, the
                        // detail view switches here. When none exist, the initiator name fields
                        // are blanked.
                        if (dctiSCSIData.Count != 0)
                        {
                            if (radioButton2.Checked)
                            {
                                //iSCSI用画面切替
                                detailSettingiSCSIViewChange();
                            }
                        }
                        if (dctiSCSIData.Count == 0)
                        {
                            this.textBox1.Text = "";
                            this.befInitiatorName = "";
                        }
                    }

                    //HBAファイル情報出力
                    //Boot Info初期化
                    dgvdBootOrder.CurrentCell = null;
                    // Boot Orderのボタン無効
                    btRemoveOrder.Enabled = false;
                    // Boot Orderのボタン無効
                    if (dgvdExcludedBootOrder.Rows.Count != 0)
                    {
                        // No boot order row is selected, so Remove stays disabled. Add is enabled
                        // only when an excluded entry exists, and the first excluded cell is made
                        // current.
                        dgvdExcludedBootOrder.CurrentCell = dgvdExcludedBootOrder[0, 0];
                        btAddOrder.Enabled = true;
                    }
                    else
                    {
                        dgvdExcludedBootOrder.CurrentCell = null;
                        btAddOrder.Enabled = false;
                    }

                    //Boot Device Settingタグ
                    Boolean HbaMode = false;
                    // Every physical HBA is scanned for each logical HBA. HbaMode is recomputed
                    // per physical HBA (true only for SchMod "D"), so the stored value belongs to
                    // the HBA that owns the matching port.
                    foreach (CLogHBAPortData LHba in obj.ListLHba)
                    {
                        foreach (CPhyHBAData PHba in hvm.ListPHba)
                        {
                            if (PHba.SchMod == "D")
                            {
                                HbaMode = true;
                            }
                            else
                            {
                                HbaMode = false;
                            }
                            //Partition Configurationの論治ポートから物理ポートを調べる
                            foreach (CPhyHBAPortData PHbaPort in PHba.ListPHbaPort)
                            {
                                // A logical port matches a physical port by port ID and then by
                                // WWNN. Each match adds one dgvdEfiEnable row showing the WWPN,
                                // slot and port.
                                if (LHba.PhyPortID != PHbaPort.ID)
                                    continue;

                                //WWN一覧の中からWWNN一致情報を探す
                                foreach (CVfcIdData WWNinfo in PHbaPort.WwnList)
                                {
                                    if (LHba.WWNN != WWNinfo.Wwnn)
                                        continue;
                                    //HBAポート情報
                                    String Adapter = PHbaPort.Name;
                                    // チェンジしているか
                                    CFcBootFuncData FcNo = WWNinfo.FcBootFunc;
                                    // A missing FcBootFunc is replaced by a fresh instance so the
                                    // Slot/PortNo and BootFunc reads below do not hit null.
                                    if (FcNo == null)
                                        FcNo = new CFcBootFuncData();

                                    int setRowIdx = dgvdEfiEnable.Rows.Add();
                                    dgvdEfiEnable[ClmId_WWN, setRowIdx].Value = WWNinfo.Wwpn;
                                    dgvdEfiEnable[ClmId_SlotNo, setRowIdx].Value = PHbaPort.Location;
                                    dgvdEfiEnable[ClmId_PortNo, setRowIdx].Value = PHbaPort.PortNo;
                                    //PortがNon BootのときEnableを変更不可、他を「*」にする

                                    if (string.IsNullOrEmpty(FcNo.Slot) || string.IsNullOrEmpty(FcNo.PortNo))
                                    {
                                        // A port without Slot or PortNo is treated as non-boot:
                                        // read-only, NoBootColor, and both combo cells set to "*".
                                        // "*" is added to the combo items first because a combo
                                        // cell value outside its Items raises a DataError. Such
                                        // rows are not put in the dictionaries, and BootOrderCheck
                                        // is not called for them.
                                        dgvdEfiEnable.Rows[setRowIdx].ReadOnly = true;
                                        foreach (DataGridViewCell cell in dgvdEfiEnable.Rows[setRowIdx].Cells)
                                        {
                                            cell.Style.BackColor = NoBootColor;
                                        }

                                        //「*」[Boot Function]
                                        DataGridViewComboBoxCell cellb = dgvdEfiEnable[ClmId_BootFunc, setRowIdx] as DataGridViewComboBoxCell;
                                        if (cellb != null)
                                        {
                                            if (!cellb.Items.Contains("*"))
                                            {
                                                cellb.Items.Add("*");
                                            }
                                            dgvdEfiEnable[ClmId_BootFunc, setRowIdx].Value = "*";
                                        }
                                        //「*」[Boot Device Selection Enable]
                                        cellb = dgvdEfiEnable[ClmId_SelectDevEnable, setRowIdx] as DataGridViewComboBoxCell;
                                        if (cellb != null)
                                        {
                                            if (!cellb.Items.Contains("*"))
                                            {
                                                cellb.Items.Add("*");
                                            }
                                            dgvdEfiEnable[ClmId_SelectDevEnable, setRowIdx].Value = "*";
                                        }
                                    }
                                    else
                                    {
                                        //[*]だったら[Disable]で表示する
                                        if (FcNo.BootFunc != "*")
                                        {
                                            // For a boot-capable port, a stored "*" is displayed
                                            // as "Disable" in both combo columns, and any other
                                            // value is shown as is.
                                            dgvdEfiEnable[ClmId_BootFunc, setRowIdx].Value = FcNo.BootFunc;
                                        }
                                        else
                                        {
                                            dgvdEfiEnable[ClmId_BootFunc, setRowIdx].Value = "Disable";
                                        }
                                        if (FcNo.SelBootDev != "*")
                                        {
                                            dgvdEfiEnable[ClmId_SelectDevEnable, setRowIdx].Value = FcNo.SelBootDev;
                                        }
                                        else
                                        {
                                            dgvdEfiEnable[ClmId_SelectDevEnable, setRowIdx].Value = "Disable";
                                        }
                                        // The WWPN text is the key for all four maps, and a
                                        // repeated WWPN keeps its first entry. LparNo is set
                                        // before Clone(), so the back copy and the live object in
                                        // dctDitailData both carry the selected LPAR.
                                        String sKey = dgvdEfiEnable[ClmId_WWN, setRowIdx].Value.ToString();
                                        if (!dctDitailBackData.ContainsKey(sKey))
                                        {
                                            FcNo.LparNo = tmpChNo;
                                            dctDitailBackData.Add(sKey, (CFcBootFuncData)FcNo.Clone());
                                        }
                                        if (!dctDitailData.ContainsKey(sKey))
                                        {
                                            FcNo.LparNo = tmpChNo;
                                            dctDitailData.Add(sKey, FcNo);
                                        }
                                        if (!dctAdptName.ContainsKey(sKey))
                                        {
                                            dctAdptName.Add(sKey, Adapter);
                                        }
                                        if (!dctHBAMode.ContainsKey(sKey))
                                        {
                                            dctHBAMode.Add(sKey, HbaMode);
                                        }
                                        // Runs only after the row and every WWPN-keyed map have
                                        // been filled for this port.
                                        BootOrderCheck(dgvdEfiEnable.Rows[setRowIdx]);
                                    }
                                }
                            }
                        }
                    }
                }
                // The radio button chooses which detail pane is shown. In the HBA view, the first
                // row's SlotNo cell is selected before detailSettingViewChange. With no HBA rows,
                // the detail grids are reset, only dgvdDetailDevice stays visible, and viewMode
                // returns to 0.
                if (radioButton1.Checked)
                {
                    if (dgvdEfiEnable.RowCount != 0)
                    {
                        dgvdEfiEnable[ClmId_SlotNo, 0].Selected = true;
                        detailSettingViewChange();
                    }
                    else
                    {
                        //HBAがない場合、初期化
                        toolStripLabel3.Text = "Boot Device List Setting";
                        dgvdDetailFunc.DiffServiceStop();
                        dgvdDetailDevice.DiffServiceStop();
                        dgvdDetailFunc.Rows.Clear();                    // 取消線反映
                        dgvdDetailDevice.Rows.Clear();                  // 取消線反映
                        dgvdDetailFunc.ClrSortedColumn();
                        dgvdDetailDevice.ClrSortedColumn();


                        dgvdDetailFunc.Visible = false;
                        dgvdDetailDevice.Visible = true;
                        dgvdDHCPDetail.Visible = false;
                        dgvdCHAPDetail.Visible = false;
                        viewMode = 0;
                    }
                }
                else
                {
                    // This is the iSCSI counterpart: the first iSCSI row is selected, or, with
                    // none, the CHAP and DHCP grids are reset and only dgvdDHCPDetail is shown.
                    if (dgvdiSCSIEnable.RowCount != 0)
                    {
                        dgvdiSCSIEnable[ClmId_iSCSISegment, 0].Selected = true;
                        detailSettingiSCSIViewChange();
                    }
                    else
                    {
                        //iSCSIがない場合、初期化
                        toolStripLabel3.Text = "iSCSI Detail Setting";
                        dgvdCHAPDetail.DiffServiceStop();
                        dgvdDHCPDetail.DiffServiceStop();
                        dgvdCHAPDetail.Rows.Clear();                    // 取消線反映
                        dgvdDHCPDetail.Rows.Clear();        // 取消線反映
                        dgvdCHAPDetail.ClrSortedColumn();
                        dgvdDHCPDetail.ClrSortedColumn();

                        dgvdDetailFunc.Visible = false;
                        dgvdDetailDevice.Visible = false;
                        dgvdDHCPDetail.Visible = true;
                        dgvdCHAPDetail.Visible = false;
                        viewMode = 0;
                    }
                }
                //全ての情報取得後に取消線用スレッドスタート
                dgvdEfiEnable.DiffServiceStart();
                dgvdiSCSIEnable.DiffServiceStart();
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty context string before the internal error
                // dialog is shown with MsgTitle.
                VirtLog.ExceptionTrace(ex, "");
                VirtErrInfo LibErr = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, LibErr);
            }
        }


        /// <summary>
        /// [ハイパーバイザ管理資源情報]を監視ファイルの内容に従って更新します。
        /// </summary>
        /// <param name="ResultHvm">[ハイパーバイザ管理資源情報]</param>
        /// <returns>処理結果</returns>
        private VirtResult ReflectResultHVM(CHvmData ResultHvm)
        {
            // Returns NOT_FOUND for a null result, a null ListLpar or an empty LPAR list,
            // EXCEPTION when anything throws, and SUCCESS otherwise, even when no LPAR or row
            // matched.
            try
            {
                //Lparビュー初期化
                if (ResultHvm == null)
                {
                    return VirtResult.NOT_FOUND;
                }

                if ((ResultHvm.ListLpar == null))
                {
                    return VirtResult.NOT_FOUND;
                }
                // Collects WWPN text to FcBootFunc from the result data, then hands it to
                // detailSettingBackGridViewChange.
                Dictionary<String, CFcBootFuncData> LparData = new Dictionary<string, CFcBootFuncData>();
                if (cbLparSelect.Items.Count == 0)
                {
                    return VirtResult.NOT_FOUND;
                }
                LparStr = cbLparSelect.Text;
                String[] tmpIdxNo = LparStr.Replace(" ", "").Split(new char[] { ':' });
                // Parsed the same way as in dataRefresh. Empty text splits to a single "" that
                // int.Parse rejects, which yields EXCEPTION.
                int tmpChNo = int.Parse(tmpIdxNo[0]);

                //Boot Order,EnableStatus更新
                foreach (CLparData obj in ResultHvm.ListLpar.OrderBy(LPAR => LPAR.LparNo))
                {
                    if (!(obj.Defined)) continue;
                    if (obj.LparNo != tmpChNo) continue;
                    new VirtViewerFunction();

                    //HBAファイル情報出力
                    //Boot Device Settingタグ
                    foreach (CLogHBAPortData LHba in obj.ListLHba)
                    {
                        // Unlike dataRefresh, ports are not matched by PhyPortID here. Only the
                        // WWNN is compared, against every port of every physical HBA.
                        foreach (CPhyHBAData PHba in ResultHvm.ListPHba)
                        {
                            foreach (CPhyHBAPortData PHbaPort in PHba.ListPHbaPort)
                            {
                                //WWN一覧の中からWWNN一致情報を探す
                                foreach (CVfcIdData WWNinfo in PHbaPort.WwnList)
                                {
                                    if (LHba.WWNN != WWNinfo.Wwnn)
                                        continue;
                                    //HBAポート情報
                                    String Adapter = PHbaPort.Name;
                                    // チェンジしているか
                                    CFcBootFuncData FcNo = WWNinfo.FcBootFunc;
                                    if (FcNo != null)
                                    {
                                        // Only rows already in dgvdEfiEnable are updated, found by
                                        // WWPN. The values go to BackGrid, not the visible cells,
                                        // and a null field leaves its cell unchanged. Here "*" is
                                        // written as is, without the "Disable" translation. A row
                                        // whose WWN cell value is null makes ToString throw.
                                        foreach (DataGridViewRow gridrow in dgvdEfiEnable.Rows)
                                        {
                                            if (gridrow.Cells[ClmId_WWN].Value.ToString() != WWNinfo.Wwpn)
                                                continue;
                                            int setRowIdx = gridrow.Index;
                                            //「Disable」[Boot Function]
                                            if (FcNo.BootFunc != null)
                                            {
                                                dgvdEfiEnable.BackGrid[ClmId_BootFunc, setRowIdx].Value = FcNo.BootFunc;
                                            }
                                            //「Disable」[Boot Device Selection Enable]
                                            if (FcNo.SelBootDev != null)
                                            {
                                                dgvdEfiEnable.BackGrid[ClmId_SelectDevEnable, setRowIdx].Value = FcNo.SelBootDev;
                                            }
                                            // The key equals the WWPN just matched. The first
                                            // FcBootFunc per key is kept, and LparNo is set on the
                                            // result object itself.
                                            String sKey = dgvdEfiEnable[ClmId_WWN, setRowIdx].Value.ToString();
                                            if (!LparData.ContainsKey(sKey))
                                            {
                                                FcNo.LparNo = tmpChNo;
                                                LparData.Add(sKey, FcNo);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Only the HBA view is refreshed here. With the iSCSI radio button on, nothing
                // beyond the BackGrid writes happens.
                if (radioButton1.Checked)
                {
                    if (dgvdEfiEnable.RowCount != 0)
                    {
                        dgvdEfiEnable[ClmId_SlotNo, 0].Selected = true;
                        detailSettingBackGridViewChange(LparData);
                    }
                    else
                    {
                        //HBAがない場合、初期化
                        dgvdDetailFunc.Visible = false;
                        dgvdDetailDevice.Visible = true;
                        viewMode = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under this method's name and reported to the caller as
                // EXCEPTION rather than shown in a dialog.
                VirtLog.ExceptionTrace(ex, "ReflectResultHVM");
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }
    }
}
