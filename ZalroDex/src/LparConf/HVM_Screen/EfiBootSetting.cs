/*
 * Runs the boot settings screen for one chosen LPAR on top of ConfigCommonUC. The constructor maps
 * each grid's column names to index fields, wraps header captions, fills drop-down lists and loads
 * JP and EN message texts. Refresh rebuilds the LPAR drop-down from hvm, keeps the earlier choice
 * when it is still listed, redraws through dataRefresh and clones hvm into CommitResultHvm as the
 * commit baseline. NoticeKeyDown handles function keys, and F11 validates, builds commit data and
 * commits hvm against that baseline while CommitFlg is raised. NoticeEfiUpdate reads CommitFlg and
 * NoEfiUpdate to tell the caller whether an EFI boot update should run, and it adds the selected
 * LPAR number to the caller's list before those tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Configuration;
using ZalroDex.HvmConf.Function;
using ZalroDex.Properties;
using ZalroDex.Viewer.Common;
namespace ZalroDex.LparConf.HVM_Screen
{
    public partial class EfiBootSetting : ConfigCommonUC
    {
        // #4351 add for Boot素通り記憶機能検証 2016/09/02 start
        private VirtHvmConfFunction HvmFnc = new VirtHvmConfFunction();

        private Dictionary<string, CFcBootFuncData> dctDitailData = new Dictionary<string, CFcBootFuncData>();
        private Dictionary<string, CFcBootFuncData> dctDitailBackData = new Dictionary<string, CFcBootFuncData>();
        private Dictionary<int, CiSCSIData> dctiSCSIData = new Dictionary<int, CiSCSIData>();
        private Dictionary<int, CiSCSIData> dctiSCSIBackData = new Dictionary<int, CiSCSIData>();

        private Dictionary<string, string> dctAdptName = new Dictionary<string, string>();
        private Dictionary<string, bool> dctHBAMode = new Dictionary<string, bool>();
        private Dictionary<int, int> dctBootOrderIdx = new Dictionary<int, int>();
        private Dictionary<int, string> dctBootOrderName = new Dictionary<int, string>();
        /// <summary>
        /// Refresh sets this as CellDiffColor on both enable grids, so it is the colour those grids
        /// give to changed cells.
        /// </summary>
        private Color ChangeColor = Color.MistyRose;
        private string LparStr = "";
        private Color NoBootColor = Color.LightGray;
        private Color BootOkColor = Color.LightGreen;
        // #4351 add for Boot素通り記憶機能検証 2016/09/02 end
        // #4357 add for Boot素通り記憶機能検証 2016/09/02 start
        private string ExcNoBootStatusStr = "Z NG";
        /// <summary>
        /// In string sorting "A OK" comes before "Z NG", because the comparison starts with the
        /// first letter.
        /// </summary>
        private string ExcOkBootStatusStr = "A OK";
        // #4357 add for Boot素通り記憶機能検証 2016/09/02 end
        private Point MainSplitPointDefault = new Point(0, 0);
        private Size MainSplitSizeDefault = new Size(0, 0);
        /// <summary>
        /// The constructor adds this pixel offset to the Y position of label2 and textBox1. With
        /// 24, a label at Y=100 moves to Y=124.
        /// </summary>
        private int LocationIndex = 24;
        private string befInitiatorName = "";
        /// <summary>
        /// False until the Boot Order Update button has run once, so the window's first read
        /// (IsPreUpdate) reads the boot order.
        /// </summary>
        private bool NoEfiUpdate = false;
        /// <summary>
        /// Stays empty until SetEfiUpdateError stores a message, and then holds only the latest
        /// one.
        /// </summary>
        private string UpdateErrMsg = "";

        #region"言語設定用辞書"
        // #4351 add for Boot素通り記憶機能検証 2016/09/02 start
        private Dictionary<BootSettingLng, string> DicSelectBootDevMsg = new Dictionary<BootSettingLng, string>();
        /// <summary>
        /// The constructor gives each of these language dictionaries one JP entry and one EN entry.
        /// Lookups go through NowLanMode, so any other mode value would throw KeyNotFoundException.
        /// </summary>
        private Dictionary<BootSettingLng, string> DicBootDevListMng = new Dictionary<BootSettingLng, string>();
        private Dictionary<BootSettingLng, string> DicLUErrMsg = new Dictionary<BootSettingLng, string>();
        private Dictionary<BootSettingLng, string> DiciSCSIErrMsg = new Dictionary<BootSettingLng, string>();
        private Dictionary<BootSettingLng, string> DicUSBErrMsg = new Dictionary<BootSettingLng, string>();
        // #4351 add for Boot素通り記憶機能検証 2016/09/02 end
        #endregion

        private int selectLparIdx = 10000;

        /// <summary>
        /// Order matters here. Column indices must be looked up before any header text, combo item
        /// or check list is set through them, and the language dictionaries must be filled before
        /// the tooltips read from them.
        /// </summary>
        public EfiBootSetting(CHvmData _hvm)
        {
            InitializeComponent();
            // Stores the data object in the inherited hvm field. Refresh returns early while this
            // field is null.
            hvm = _hvm;

            // #3230 add start
            // Column Name->Indexデータ取得
            foreach (DataGridViewColumn col in dgvdEfiEnable.Columns)
            {
                // Each grid is scanned once, matching on column Name and not on header text. A
                // name that no column carries leaves its index field unchanged, and the header
                // lines after the loop index through those fields.
                if (col.Name == "WWN")
                    ClmId_WWN = col.Index;
                if (col.Name == "BootFunc")
                    ClmId_BootFunc = col.Index;
                if (col.Name == "BootDevEnable")
                    ClmId_SelectDevEnable = col.Index;
                if (col.Name == "SlotNo")
                    ClmId_SlotNo = col.Index;
                if (col.Name == "PortNo")
                    ClmId_PortNo = col.Index;
            }
            // ヘッダー改行対応
            dgvdEfiEnable.Columns[ClmId_BootFunc].HeaderText = "Boot\r\nFunction";
            // The \r\n splits a header caption onto two lines, so "Select Boot" sits above
            // "Device".
            dgvdEfiEnable.Columns[ClmId_SelectDevEnable].HeaderText = "Select Boot\r\nDevice";

            // 詳細パラメータ設定
            foreach (DataGridViewColumn col in dgvdDetailFunc.Columns)
            {
                if (col.Name == "ClmConnectType")
                    ClmId_ConnectType = col.Index;
                if (col.Name == "ClmDataRate")
                    ClmId_DataRate = col.Index;
                if (col.Name == "ClmSpinupDelay")
                    ClmId_SpinupDelay = col.Index;
                if (col.Name == "ClmLoginDelay")
                    ClmId_LoginDelay = col.Index;
                if (col.Name == "ClmPersistent")
                    ClmId_Persistent = col.Index;
                if (col.Name == "ClmForceDefault")
                    ClmId_ForceDefault = col.Index;
                if (col.Name == "ClmMultiplePortId")
                    ClmId_MultiplePortId = col.Index;
            }
            // ヘッダー改行対応
            dgvdDetailFunc.Columns[ClmId_ConnectType].HeaderText = "Connection\r\nType";
            // Data Rate is the only caption in this block without a line break.
            dgvdDetailFunc.Columns[ClmId_DataRate].HeaderText = "Data Rate";
            dgvdDetailFunc.Columns[ClmId_SpinupDelay].HeaderText = "Spinup\r\nDelay (s)";
            dgvdDetailFunc.Columns[ClmId_LoginDelay].HeaderText = "Login Delay\r\nTime (s)";
            dgvdDetailFunc.Columns[ClmId_Persistent].HeaderText = "Persistent\r\nBindings";
            dgvdDetailFunc.Columns[ClmId_ForceDefault].HeaderText = "Force Default\r\nParameter";
            dgvdDetailFunc.Columns[ClmId_MultiplePortId].HeaderText = "Multiple\r\nPort ID";

            // #4351 add for Boot素通り記憶機能検証 2016/09/02 start
            // Boot Order設定
            foreach (DataGridViewColumn col in dgvdBootOrder.Columns)
            {
                // The boot order grids only get index lookups here. No header text is set for
                // them, so they keep their existing captions.
                if (col.Name == "BootOrderIndex")
                    ClmId_BootIndex = col.Index;
                if (col.Name == "BootOrderNo")
                    ClmId_BootNo = col.Index;
                if (col.Name == "BootOrderDevType")
                    ClmId_BootDev = col.Index;
                if (col.Name == "BootOrderStatus")
                    ClmId_BootStatus = col.Index;
                // #4357 add for Boot素通り記憶機能検証 2016/09/02 start
                if (col.Name == "BootOrderStatusStr")
                    ClmId_BootStatusStr = col.Index;
                // #4357 add for Boot素通り記憶機能検証 2016/09/02 end
                if (col.Name == "BootOrderSlotNo")
                    ClmId_BootSlot = col.Index;
                if (col.Name == "BootOrderPortNo")
                    ClmId_BootPort = col.Index;
                if (col.Name == "BootOrderMacWWN")
                    ClmId_BootWwn = col.Index;
                if (col.Name == "BootOrderLuNo")
                    ClmId_BootLuNo = col.Index;
                if (col.Name == "BootOrderDevPath")
                    ClmId_BootPath = col.Index;
                if (col.Name == "BootOrderSeg")
                    ClmId_BootSegNo = col.Index;
                if (col.Name == "BootOrderBus")
                    ClmId_BootBusNo = col.Index;
                if (col.Name == "BootOrderDev")
                    ClmId_BootDevNo = col.Index;
                if (col.Name == "BootOrderFunc")
                    ClmId_BootFuncNo = col.Index;
                if (col.Name == "BootOrderName")
                    ClmId_BootName = col.Index;
            }

            // Excluded Boot Order設定
            foreach (DataGridViewColumn col in dgvdExcludedBootOrder.Columns)
            {
                // Matching uses string ==, which is exact and case-sensitive. Spellings such as
                // "ExcludetSlotNo" and "ExcludedLuNo" must therefore equal the grid's column names
                // character for character.
                if (col.Name == "ExcludeBootNo")
                    Clmid_ExcBootNo = col.Index;
                if (col.Name == "ExcludeDevType")
                    ClmId_ExcBootDev = col.Index;
                if (col.Name == "ExcludeStatus")
                    ClmId_ExcBootStatus = col.Index;
                if (col.Name == "StaSort")
                    ClmId_ExcSortStatus = col.Index;
                if (col.Name == "ExcludetSlotNo")
                    ClmId_ExcBootSlot = col.Index;
                if (col.Name == "ExcludetPortNo")
                    ClmId_ExcBootPort = col.Index;
                if (col.Name == "ExcludeMacWWN")
                    ClmId_ExcBootWwn = col.Index;
                if (col.Name == "ExcludedLuNo")
                    ClmId_ExcBootLuNo = col.Index;
                if (col.Name == "ExcludeDevPath")
                    ClmId_ExcBootPath = col.Index;
                if (col.Name == "ExcludetSeg")
                    ClmId_ExcBootSegNo = col.Index;
                if (col.Name == "ExcludetBus")
                    ClmId_ExcBootBusNo = col.Index;
                if (col.Name == "ExcludetDev")
                    ClmId_ExcBootDevNo = col.Index;
                if (col.Name == "ExcludetFunc")
                    ClmId_ExcBootFuncNo = col.Index;
                if (col.Name == "ExcludetName")
                    ClmId_ExcBootName = col.Index;
            }
            // #4351 add for Boot素通り記憶機能検証 2016/09/02 end

            // 設定項目取得
            foreach (DataGridViewColumn col in dgvdiSCSIEnable.Columns)
            {
                // Both iSCSIStatus and iSCSIStatusStr are looked up, but only iSCSIStatus gets a
                // wrapped header below.
                if (col.Name == "iSCSIStatus")
                    ClmId_iSCSIStatus = col.Index;
                //#4364 add for Boot素通り記憶機能検証 2016/09/10 start
                if (col.Name == "iSCSIStatusStr")
                    ClmId_iSCSIStatusStr = col.Index;
                //#4364 add for Boot素通り記憶機能検証 2016/09/10 end
                if (col.Name == "MacAddr")
                    ClmId_MACAddress = col.Index;
                if (col.Name == "Segment")
                    ClmId_iSCSISegment = col.Index;
                if (col.Name == "Port")
                    ClmId_iSCSIPortNo = col.Index;
                if (col.Name == "EnableiSCSI")
                    ClmId_EnableiSCSI = col.Index;
                if (col.Name == "EnableDHCP")
                    ClmId_EnableDHCP = col.Index;
                if (col.Name == "CHAPType")
                    ClmId_CHAPType = col.Index;
                if (col.Name == "viaDHCP")
                    ClmId_TargetInfoviaDHCP = col.Index;
                if (col.Name == "Ping")
                    ClmId_Ping = col.Index;
            }
            // ヘッダー改行対応
            dgvdiSCSIEnable.Columns[ClmId_iSCSIStatus].HeaderText = "iSCSI\r\nStatus";
            dgvdiSCSIEnable.Columns[ClmId_MACAddress].HeaderText = "MAC\r\nAddress";
            dgvdiSCSIEnable.Columns[ClmId_EnableiSCSI].HeaderText = "Enable\r\niSCSI";
            dgvdiSCSIEnable.Columns[ClmId_EnableDHCP].HeaderText = "Enable\r\nDHCP";
            dgvdiSCSIEnable.Columns[ClmId_CHAPType].HeaderText = "CHAP\r\nType";
            dgvdiSCSIEnable.Columns[ClmId_TargetInfoviaDHCP].HeaderText = "Get Target info\r\nvia DHCP";

            // 詳細パラメータ設定
            foreach (DataGridViewColumn col in dgvdDHCPDetail.Columns)
            {
                if (col.Name == "InitiatorIPAddr")
                    ClmId_DHCPIPAddress = col.Index;
                if (col.Name == "InitiatorSubnetMask")
                    ClmId_DHCPSubnetMask = col.Index;
                if (col.Name == "Gateway")
                    ClmId_DHCPGateway = col.Index;
                if (col.Name == "TargetName")
                    ClmId_DHCPTargetName = col.Index;
                if (col.Name == "TargetIPAddr")
                    ClmId_DHCPTargetIPAddress = col.Index;
                if (col.Name == "TargetPort")
                    ClmId_DHCPTargetPort = col.Index;
                if (col.Name == "BootLUN")
                    ClmId_DHCPBootLUN = col.Index;
            }
            // Gateway is the only DHCP column that keeps its existing caption.
            dgvdDHCPDetail.Columns[ClmId_DHCPIPAddress].HeaderText = "Initiator\r\nIP Address";
            dgvdDHCPDetail.Columns[ClmId_DHCPSubnetMask].HeaderText = "Initiator\r\nSubnet Mask";
            dgvdDHCPDetail.Columns[ClmId_DHCPTargetName].HeaderText = "Target\r\nName";
            dgvdDHCPDetail.Columns[ClmId_DHCPTargetIPAddress].HeaderText = "Target\r\nIP Address";
            dgvdDHCPDetail.Columns[ClmId_DHCPTargetPort].HeaderText = "Target\r\nPort";
            dgvdDHCPDetail.Columns[ClmId_DHCPBootLUN].HeaderText = "Boot\r\nLUN";
            // These check lists take column names, not the indices found above. Renaming a column
            // therefore means changing both the lookup strings and these strings.
            dgvdDHCPDetail.CheckiSCSINameIndexList.Add("TargetName");
            dgvdDHCPDetail.ChaeckIPAddrIndexList.Add("InitiatorIPAddr");
            dgvdDHCPDetail.ChaeckIPAddrIndexList.Add("InitiatorSubnetMask");
            dgvdDHCPDetail.ChaeckIPAddrIndexList.Add("Gateway");
            dgvdDHCPDetail.ChaeckIPAddrIndexList.Add("TargetIPAddr");
            dgvdDHCPDetail.ChaeckNumIndexList.Add("TargetPort");
            dgvdDHCPDetail.CheckiSCSIBootLunIndexList.Add("BootLUN");
            dgvdDHCPDetail.isCtrlKeyEnable = true;

            foreach (DataGridViewColumn col in dgvdCHAPDetail.Columns)
            {
                if (col.Name == "CHAPName")
                    ClmId_CHAPName = col.Index;
                if (col.Name == "CHAPSecret")
                    ClmId_CHAPSecret = col.Index;
                if (col.Name == "ReverseCHAPName")
                    ClmId_CHAPReverseName = col.Index;
                if (col.Name == "ReverseCHAPSecret")
                    ClmId_CHAPReverseSecret = col.Index;
            }
            // Only the reverse CHAP name header is wrapped. The other three CHAP columns keep
            // their captions.
            dgvdCHAPDetail.Columns[ClmId_CHAPReverseName].HeaderText = "Reverse\r\nCHAP Name";
            dgvdCHAPDetail.CheckiSCSIChapIndexList.Add("CHAPName");
            dgvdCHAPDetail.CheckiSCSIChapIndexList.Add("CHAPSecret");
            dgvdCHAPDetail.CheckiSCSIChapIndexList.Add("ReverseCHAPName");
            dgvdCHAPDetail.CheckiSCSIChapIndexList.Add("ReverseCHAPSecret");
            // The two secret columns appear twice: once in the CHAP check list above and once in
            // MuskedIndexList.
            dgvdCHAPDetail.MuskedIndexList.Add("CHAPSecret");
            dgvdCHAPDetail.MuskedIndexList.Add("ReverseCHAPSecret");
            dgvdCHAPDetail.isCtrlKeyEnable = true;

            // コマンケン欄設定
            dgvdDetailDevice.ChaeckHexIndexList.Add("SettingParam");
            // The device detail grid registers SettingParam and SettingLuNo by name only. No
            // column index is looked up for this grid.
            dgvdDetailDevice.ChaeckNumIndexList.Add("SettingLuNo");
            dgvdDetailDevice.isCtrlKeyEnable = true;
            // #3230 add end

            // #3813 add start
            imageListArrow.Images.Add(Resources.ARW08UP);
            // Image order is fixed. Index 0 is ARW08UP and index 1 is ARW08DN, and the buttons
            // below pick images by index, so inserting an image earlier would change their icons.
            imageListArrow.Images.Add(Resources.ARW08DN);
            imageListArrow.Images.Add(Resources.Complete11);
            imageListArrow.Images.Add(Resources.Error14);
            imageListArrow.Images.Add(Resources.Unknown07);
            // Add and Up share image 0, and Remove and Down share image 1. Images 2 to 4 are not
            // given to any button here.
            btAddOrder.Image = imageListArrow.Images[0];
            btRemoveOrder.Image = imageListArrow.Images[1];
            btUpOrder.Image = imageListArrow.Images[0];
            btDownOrder.Image = imageListArrow.Images[1];
            btAddOrder.TextImageRelation = TextImageRelation.ImageBeforeText;
            btRemoveOrder.TextImageRelation = TextImageRelation.ImageBeforeText;
            // #3813 add end

            // #3958 add start
            // Toolstrip追加
            toolStrip1.Items.Add(toolStripLabel1);
            toolStrip3.Items.Add(toolStripLabel3);
            toolStrip4.Items.Add(toolStripLabel4);
            toolStrip5.Items.Add(toolStripLabel5);
            // プルダウン調整
            DataGridViewComboBoxColumn colLoginDelay = (DataGridViewComboBoxColumn)dgvdDetailFunc.Columns[ClmId_LoginDelay];
            // Clears the existing items so the list holds exactly what the loop adds.
            colLoginDelay.Items.Clear();
            // Produces "Default" for 0, skips 1 and 2, then adds "3" through "60", which makes 59
            // items in all.
            for (int i = 0; i <= 60; i++)
            {
                if (i == 0)
                {
                    colLoginDelay.Items.Add("Default");
                    continue;
                }
                if ((i == 1) || (i == 2))
                {
                    continue;
                }
                colLoginDelay.Items.Add(i.ToString());
            }
            DataGridViewComboBoxColumn colSpinupDelay = (DataGridViewComboBoxColumn)dgvdDetailFunc.Columns[ClmId_SpinupDelay];
            colSpinupDelay.Items.Clear();
            // Produces "Disable" for 0 and then every multiple of 10 as text, from "10" to "2550":
            // 256 items in all.
            for (int i = 0; i <= 2550; i++)
            {
                if (i == 0)
                {
                    colSpinupDelay.Items.Add("Disable");
                }
                else if (i % 10 == 0)
                {
                    colSpinupDelay.Items.Add(i.ToString());
                }
            }
            // #3958 add end

            // #4027 add start
            dgvdEfiEnable.ContextMenuStrip = this.contextMenuStrip2;
            // Both enable grids share one context menu.
            dgvdiSCSIEnable.ContextMenuStrip = this.contextMenuStrip2;
            // #4027 add end

            // #4027 #4081 #4083 add start
            SetTooltipForBootSetting();
            // Records splitContainer1's position before label2 and textBox1 are moved, and keeps
            // it in MainSplitPointDefault.
            MainSplitPointDefault = new Point(splitContainer1.Location.X, splitContainer1.Location.Y);
            // label2 and textBox1 start hidden. Refresh shows them only when radioButton2 is
            // checked and both the FC and iSCSI facilities are enabled.
            label2.Visible = false;
            textBox1.Visible = false;
            label2.Location = new Point(label2.Location.X, label2.Location.Y + LocationIndex);
            textBox1.Location = new Point(textBox1.Location.X, textBox1.Location.Y + LocationIndex);
            // #4027 #4081 #4083 add end

            // #4573 add start
            DicSelectBootDevMsg.Add(BootSettingLng.JP, SelectBootDeviceNotSetJP);
            DicSelectBootDevMsg.Add(BootSettingLng.EN, SelectBootDeviceNotSetEN);
            DicBootDevListMng.Add(BootSettingLng.JP, BootDeviceListNotSetJP);
            DicBootDevListMng.Add(BootSettingLng.EN, BootDeviceListNotSetEN);
            DicLUErrMsg.Add(BootSettingLng.JP, LUErrorMsgJP);
            DicLUErrMsg.Add(BootSettingLng.EN, LUErrorMsgEN);
            DiciSCSIErrMsg.Add(BootSettingLng.JP, iSCSIErrorMsgjP);
            DiciSCSIErrMsg.Add(BootSettingLng.EN, iSCSIErrorMsgEN);
            DicUSBErrMsg.Add(BootSettingLng.JP, USBErrorMsgJP);
            DicUSBErrMsg.Add(BootSettingLng.EN, USBErrorMsgEN);
            // The screen starts in JP mode, so both tooltips get the JP texts.
            NowLanMode = BootSettingLng.JP;
            toolStripLabel6.ToolTipText = DicBootDevListMng[NowLanMode];
            toolStripLabel7.ToolTipText = DicSelectBootDevMsg[NowLanMode];
            // #4573 add end
        }


        /// <summary>
        /// _hvm表示
        /// </summary>
        /// <param name="_hvm"></param>
        public override void Refresh(CHvmData _hvm)
        {
            // Any exception in this body is logged and shown as an internal error dialog; it does
            // not reach the caller.
            try
            {
                // The update button shows only in the Normal and CantNaviSetting modes. In other
                // modes it is hidden, but the LPAR count below still enables or disables it.
                if( VirtGlobal.VNaviMode == VNaviOperationMode.Normal || VirtGlobal.VNaviMode == VNaviOperationMode.CantNaviSetting )
                {
                    btBootOrderUpdate.Visible = true;
                }
                else
                {
                    btBootOrderUpdate.Visible = false;
                }
                // #3230 add start       
                RefreshNowFlg = true;
                // RefreshNowFlg is raised, and diff tracking on both enable grids is stopped,
                // before dataRefresh redraws them.
                dgvdEfiEnable.DiffServiceStop();
                dgvdiSCSIEnable.DiffServiceStop();
                var screenHeight = splitContainer2.Size.Height;
                var half = screenHeight / 2;
                var titlebarHeight = screenHeight / 11;
                // Places the splitter 10 pixels above the midpoint. A height of 400 gives a half
                // of 200 and a splitter distance of 190.
                var buttonTop = half - 10;
                splitContainer2.SplitterDistance = buttonTop;
                // #3230 add end

                if (this.hvm == null)
                {
                    // The test reads the hvm stored by the constructor, and the argument replaces
                    // it only after that test passes.
                    return;
                }
                this.hvm = _hvm;
                // The selection is saved as text because clearing and rebuilding the items drops
                // it.
                string LparSelectStr = "";
                if (cbLparSelect.SelectedItem != null)
                {
                    LparSelectStr = cbLparSelect.SelectedItem.ToString();         ///CmBOXチェック
                }
                this.cbLparSelect.Items.Clear();
                // #4092 add start
                bool NoBootCheckEnable = VirtInitialValue.GetBoolInitialValue("Boot Order No Check", false);
                // #4092 add end
                foreach (CLparData lpar in this.hvm.ListLpar)
                {
                    // An LPAR is listed only when it is defined. An LPAR whose PreBoot is "64UEFI"
                    // is listed only when the "Boot Order No Check" initial value (read with a
                    // false fallback) or the UEFINoBootDevAddDelete facility is on. Items read
                    // like "3 : web01".
                    if (lpar.Defined)
                    {
                        // #4092 add start
                        if (NoBootCheckEnable
                            || hvm.isFacEnable(FacilityName.UEFINoBootDevAddDelete) // #4465
                            || !lpar.PreBoot.Equals("64UEFI"))
                        {
                            // #4092 add end
                            cbLparSelect.Items.Add(lpar.LparNo + " : " + lpar.Name);
                            // #4092 add start
                        }
                        // #4092 add end
                    }
                }
                // With no LPAR listed there is nothing to update, so the update button is
                // disabled.
                if (cbLparSelect.Items.Count == 0)
                {
                    btBootOrderUpdate.Enabled = false;
                }
                else
                {
                    btBootOrderUpdate.Enabled = true;
                }
                // Keeps the earlier LPAR when it is still listed, and otherwise falls back to the
                // first item. An empty list leaves nothing selected.
                if (cbLparSelect.Items.Contains(LparSelectStr))
                {
                    cbLparSelect.SelectedIndex = cbLparSelect.Items.IndexOf(LparSelectStr);
                }
                else if (cbLparSelect.Items.Count != 0)
                {
                    cbLparSelect.SelectedIndex = 0;
                }

                // dataRefresh draws from hvm before CommitResultHvm is cloned from it. F11 later
                // passes both to the commit and redraws from the clone when the commit fails.
                this.dataRefresh();         //画面項目表示
                CommitResultHvm = hvm.Clone();
                dgvdEfiEnable.RowBorderColor = myColor;     // #3230 add
                dgvdEfiEnable.CellDiffColor = ChangeColor;  // #3230 add
                dgvdiSCSIEnable.RowBorderColor = myColor;   // #3230 add
                dgvdiSCSIEnable.CellDiffColor = ChangeColor;// #3230 add
                textBox1.BackColor = SystemColors.Window;   // #3230 add

                // Both boot order grids select whole rows, and read-only rows can still be
                // selected.
                dgvdBootOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;          // #3813 add
                dgvdBootOrder.DisableReadOnlySelect = false;                                    // #3813 add
                dgvdExcludedBootOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;  // #3813 add
                dgvdExcludedBootOrder.DisableReadOnlySelect = false;                            // #3813 add
                // Only this normal path lowers the flag. The null-hvm return and the catch block
                // leave RefreshNowFlg as it was set above.
                RefreshNowFlg = false; // #4500 add

                bool fcEnable = hvm.isFacEnable(FacilityName.Ins_Service_Disable_Lpar_FC_SET_UP);
                bool iSCSIEnable = hvm.isFacEnable(FacilityName.Ins_Service_Disable_Lpar_ISCSI_SET_UP);

                // The radio buttons need both the FC and the iSCSI setup facilities. If either one
                // is off, the radio buttons, label2 and textBox1 are all hidden.
                if( !fcEnable || !iSCSIEnable )
                {
                    //  <- FC/iSCSI を使わないSVPの場合は言語切替できない
                    radioButton1.Visible = false;
                    radioButton2.Visible = false;
                    label2.Visible = false;
                    textBox1.Visible = false;
                }
                else
                {
                    radioButton1.Visible = true;
                    radioButton2.Visible = true;
                    // With both facilities on, label2 and textBox1 follow radioButton2, the same
                    // button that gates the iSCSI checks on F11.
                    if( this.radioButton2.Checked == true )
                    {
                        label2.Visible = true;
                        textBox1.Visible = true;
                    }
                    else
                    {
                        label2.Visible = false;
                        textBox1.Visible = false;
                    }
                }

                // #4275 add start
                bool dhcpEnable = hvm.isFacEnable(FacilityName.Ins_Service_Disable_Lpar_ISCSI_DHCP);
                // The two DHCP columns are editable only while the DHCP facility is enabled. This
                // is set again on every Refresh.
                if(dhcpEnable)
                {
                    dgvdiSCSIEnable.Columns[ClmId_EnableDHCP].ReadOnly = false;
                    dgvdiSCSIEnable.Columns[ClmId_TargetInfoviaDHCP].ReadOnly = false;
                }
                else
                {
                    dgvdiSCSIEnable.Columns[ClmId_EnableDHCP].ReadOnly = true;
                    dgvdiSCSIEnable.Columns[ClmId_TargetInfoviaDHCP].ReadOnly = true;
                }
                // #4275 add end
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                var vinfo = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vinfo);
            }
        }

        /// <summary>
        /// Every key first parses the LPAR number from the drop-down. "12 : db" becomes "12:db" and
        /// then "12". Text that does not start with a number, including an empty drop-down, gives
        /// 0.
        /// </summary>
        public override void NoticeKeyDown(KeyEventArgs eKey)
        {
            VirtResult result = VirtResult.SUCCESS;
            LparStr = cbLparSelect.Text;
            string[] SetLpar = LparStr.Replace(" ", "").Split(':');
            // This local hides the field of the same name. TryParse overwrites the 10000 start
            // value, and a failed parse is then set to 0.
            int selectLparIdx = 10000;
            if (!int.TryParse(SetLpar[0], out selectLparIdx))
            {
                selectLparIdx = 0;
            }

            switch (eKey.KeyCode)
            {
                case Keys.Escape:
                    ahi(HvmCnfMenuID.HvmMenu);        // 個別設定画面表示命令
                    break;
                case Keys.F3:
                    ahm(HvmCnfFuncID.PrivilegeFunc, selectLparIdx);
                    break;
                case Keys.F4:
                    ahm(HvmCnfFuncID.TimeFunc, selectLparIdx);
                    break;
                case Keys.F5:
                    ahm(HvmCnfFuncID.ResetFunc, selectLparIdx);
                    break;
                case Keys.F6:
                    ahm(HvmCnfFuncID.ReconfigFunc, selectLparIdx);
                    break;
                case Keys.F8:
                    // F8 passes the LPAR number as text, while the other screen keys pass it as an
                    // int.
                    result = HvmScreen_UC.OpenLparScr(this, hvm, selectLparIdx.ToString());
                    break;
                case Keys.F9:
                    ahm(HvmCnfFuncID.OptionFunc, selectLparIdx);
                    break;
                case Keys.F11:
                    // The flag is reset on each F11, so a check that failed on an earlier press
                    // does not block this one.
                    ErrDataFlg = false;
                    // #3230 chg start
                    if (this.radioButton2.Checked == true)
                    {
                        // The three checks run only while radioButton2 is checked, in this order.
                        // Each is skipped once an earlier one has set ErrDataFlg, so checking
                        // stops at the first failure.
                        if (!ErrDataFlg)
                        {
                            CheckInitiatorName();
                        }
                        if (!ErrDataFlg)
                        {
                            CheckCHAPData();
                        }
                        if (!ErrDataFlg)
                        {
                            CheckDhcpData();
                        }
                    }

                    // A failed check ends F11 here, before any commit data is built.
                    if (ErrDataFlg == true)
                    {
                        // ここでエラーNOなし・On有りダイアログは抜ける
                        break;
                    }
                    //  Boot Orderの入力チェック関数
                    result = MakeCommitData();

                    // A non-success result from MakeCommitData shows a fixed error code and stops
                    // before the commit.
                    if (result != VirtResult.SUCCESS)
                    {
                        /// エラー情報セット
                        var errInfo = new VirtErrInfo(0x30021401, eErrLevel.err);
                        FormMessage.ShowDialog(this, MsgTitle, errInfo);
                        break;
                    }
                    // #3230 chg end
                    CommitFlg = true;
                    // CommitFlg is true only around this call. A NoticeEfiUpdate arriving during
                    // it records the LPAR and then returns false.
                    result = ahk(this.hvm, CommitResultHvm, HvmCommitUnit.BootSetting);         //コミット命令
                    CommitFlg = false;
                    // Success marks the configuration SaveClean, and a user cancel is only logged.
                    // Any other result is logged, and the screen is redrawn from CommitResultHvm,
                    // the baseline taken in Refresh.
                    if (result == VirtResult.SUCCESS)
                    {
                        VirtLog.OpeTrace(LogLevel.Info, "Commit[Boot Setting] Success.");         // //Operetionログ
                        ConfigStateChanged(eConfigState.SaveClean);                                                //スナップ命令
                    }
                    else if (result == VirtResult.USER_CANCEL)
                    {
                        VirtLog.OpeTrace(LogLevel.Info, "Commit[Boot Setting] Cancel.");
                    }
                    else
                    {
                        VirtLog.OpeTrace(LogLevel.Error, "Commit[Boot Setting] Failed. Err(VirtResult)=" + result);         //Operationログ
                        result = ReflectResultHVM(CommitResultHvm);                                                             //再描画
                    }
                    break;
                case Keys.F12:
                    // #4015 chg start
                    FormConfigCommon parentForm = this.ParentForm as FormConfigCommon;
                    // F12 needs the parent form to be a FormConfigCommon. Otherwise it logs the
                    // problem and shows an internal error instead of saving.
                    if (parentForm == null)
                    {
                        //Operationログ
                        VirtLog.OpeTrace(LogLevel.Error, "[Boot Setting] " + eKey.KeyCode + ":" + "fcc is null");

                        //メッセージbox表示
                        FormMessage.ShowDialog(this, "", VirtErrInfo.InternalError);
                    }
                    else
                    {
                        parentForm.SaveConfiguration();
                    }
                    break;

                // #4350 add start
                case Keys.F7:
                // F7 and F10 are caught here, so they take no action.
                case Keys.F10:
                    // ヘルプ機能は未実装
                    break;
                // #4350 add end
                    // #4015 chg end
            }
        }

        /// <summary>
        /// #3297対応  EFIブート指定更新命令処理呼び出し
        /// </summary>
        /// <param name="Lpars"></param>
        /// <returns>EFIブート指定更新いるかどうか
        ///                  True ：更新する
        ///                  False：更新しない</returns>
        public override bool NoticeEfiUpdate(List<int> Lpars)
        {
            // EFIブート指定画面表示前処理
            try
            {
                // An empty drop-down means no LPAR is chosen, so the method returns false and
                // leaves Lpars unchanged.
                if (string.IsNullOrEmpty(cbLparSelect.Text))
                {
                    return false;
                }
                // Diff tracking stops on all six grids before any rows are cleared. Then the four
                // detail grids lose their rows and their sorted column, while the two enable grids
                // keep theirs.
                dgvdEfiEnable.DiffServiceStop();        // #3230 add
                dgvdDetailFunc.DiffServiceStop();       // #3230 add
                dgvdDetailDevice.DiffServiceStop();     // #3230 add
                dgvdiSCSIEnable.DiffServiceStop();      // #3230 add
                dgvdDHCPDetail.DiffServiceStop();       // #3230 add
                dgvdCHAPDetail.DiffServiceStop();       // #3230 add

                // #3813 add start
                dgvdDetailFunc.Rows.Clear();
                dgvdDetailDevice.Rows.Clear();
                dgvdDHCPDetail.Rows.Clear();
                dgvdCHAPDetail.Rows.Clear();
                dgvdDetailFunc.ClrSortedColumn();
                dgvdDetailDevice.ClrSortedColumn();
                dgvdDHCPDetail.ClrSortedColumn();
                dgvdCHAPDetail.ClrSortedColumn();
                // #3813 add end

                // 選択LPARの取得
                var SetLpar = cbLparSelect.Text.Replace(" ", "").Split(':');
                // int.Parse throws on text such as "abc : x". The catch then logs, shows the
                // internal error and returns false, and Lpars stays unchanged because the Add
                // comes after the parse.
                var BootLparNo = int.Parse(SetLpar[0]);
                // The LPAR is added before the CommitFlg and NoEfiUpdate tests, so the caller's
                // list holds it even when false is returned. For example, "7 : app" adds 7.
                Lpars.Add(BootLparNo); // 更新LPAR

                if (CommitFlg)
                {
                    // コミットのためEFIブート指定更新しない
                    return false;
                }

                // #4473 add start
                if (NoEfiUpdate)
                {
                    // NoEfiUpdate declines the update the same way a commit does. True is returned
                    // only when neither flag is set.
                    return false;
                }
                // #4473 add end
                return true;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                var vinfo = VirtErrInfo.InternalError;
                FormMessage.ShowDialog(this, MsgTitle, vinfo);

                return false;
            }
        }

        /// <summary>
        /// 更新処理でのエラーメッセージ URLボタンの多重起動対策
        /// </summary>
        /// <param name="Msg"></param>
        public override void SetEfiUpdateError(string Msg)
        {
            // Only stores the message and shows nothing, so repeated calls just keep the latest
            // one.
            UpdateErrMsg = Msg;
        }
    }
}
