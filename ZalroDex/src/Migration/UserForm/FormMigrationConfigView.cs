/*
 * Builds a migration configuration viewer form that shows one of two grid layouts, picked by the
 * "Concurrent Maintenance" initial value. The constructor runs in a fixed order. It sets control
 * visibility, assigns row positions for the server, HBA and NIC grids, stores the passed info,
 * loads result icons onto the filter checkboxes, and finally calls ConfigUpdate. The row positions
 * and MmsManInfo are therefore set before ConfigUpdate runs. SetImgLstResult fills the image list
 * before the checkboxes look up their icons by key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Viewer.Function;
using ZalroDex.Viewer.UserForm;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationConfigView : Form
    {
        /// <summary>移行方式</summary>
        public MigrationMethod MethodType
        { get; set; }

        /// <summary>保守切替をサポートしているか</summary>
        public bool IsCMainteSupported
        { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMigrationConfigView()
            : this(new MmsManegedInfo())
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMigrationConfigView(MmsManegedInfo mmi)
        {
            // This runs first because every later line sets properties on controls that it
            // creates.
            InitializeComponent();

            this.Text = "Migration Config Viewer - Virtage Navigator";
            // The call passes true as its second argument. The flag decides which grid set is
            // visible and, further down, whether path rows are added to the server layout.
            IsCMainteSupported = VirtInitialValue.GetBoolInitialValue("Concurrent Maintenance", true);
            // 画面調整
            if (!IsCMainteSupported)
            {
                // When the feature is unsupported, the first grid set is shown with its show-value
                // combo boxes, and the result filter checkboxes and their picture boxes are
                // hidden.
                dgvConfig.Visible = true;
                dgvHBA.Visible = true;
                dgvNic.Visible = true;
                dgvConfig2.Visible = false;
                dgvHBA2.Visible = false;
                dgvNIC2.Visible = false;
                cbHbaShowValue.Visible = true;
                cbNicShowValue.Visible = true;
                chkAll.Visible = false;
                chkError.Visible = false;
                chkNone.Visible = false;
                chkOK.Visible = false;
                chkUnknown.Visible = false;
                chkWarning.Visible = false;
                picBoxConfig.Visible = false;
                picBoxHba.Visible = false;
                picBoxNic.Visible = false;
                // Moves Splitter up to y=12 and stretches it to 6 pixels above the Close button.
                // For example, if btClose.Top is 500, the height becomes 500 - 6 - 12 = 482.
                Splitter.Location = new Point(Splitter.Location.X, 12);
                Splitter.Height = btClose.Top - 6 - Splitter.Location.Y;
            }
            else
            {
                // When supported, the second grid set is shown and the combo boxes are hidden.
                dgvConfig.Visible = false;
                dgvHBA.Visible = false;
                dgvNic.Visible = false;
                dgvConfig2.Visible = true;
                dgvHBA2.Visible = true;
                dgvNIC2.Visible = true;
                cbHbaShowValue.Visible = false;
                cbNicShowValue.Visible = false;
                Splitter2.Orientation = Orientation.Horizontal;
                // Stacks the two panes vertically and splits them evenly. For example, a height of
                // 400 gives a splitter distance of 200.
                Splitter2.SplitterDistance = Splitter2.Height / 2;
            }

            // 項目位置
            int iRow = 0;
            // Server grid rows are numbered from 0 in display order. Each section index
            // (RowIdx_Loc, RowIdx_HVM and so on) takes the value of its first item without
            // incrementing, so it marks where that section starts. For example, SrcDst is 0, and
            // Loc and Loc_ChaID are both 1.
            RowIdx_SrcDst = iRow++;
            RowIdx_Loc = iRow;
            RowIdx_Loc_ChaID = iRow++;
            RowIdx_Loc_ChaSN = iRow++;
            RowIdx_Loc_ChaType = iRow++;
            RowIdx_Loc_PNo = iRow++;
            RowIdx_Loc_BladeCnt = iRow++;
            RowIdx_Loc_BladeType = iRow++;
            RowIdx_HVM = iRow;
            RowIdx_HVM_ID = iRow++;
            RowIdx_HVM_IP = iRow++;
            RowIdx_HVM_Prod = iRow++;
            RowIdx_HVM_MigraVer = iRow++;
            RowIdx_HVM_EFIVer = iRow++;
            RowIdx_HVM_LICTYPE = iRow++;
            RowIdx_HVM_ACTLPCNT = iRow++;
            RowIdx_HVM_MAXLPCNT = iRow++;
            RowIdx_HVM_Update = iRow++;
            RowIdx_HVM_OpeMode = iRow++;
            RowIdx_HVM_SafeMode = iRow++;
            RowIdx_HVM_VnicSysNo = iRow++;
            RowIdx_HVM_HbaLoginTO = iRow++;
            RowIdx_HVM_HbaLoginDT = iRow++;
            RowIdx_HVM_HbaLogoutDT = iRow++;
            RowIdx_HVM_HbaCmdRetryCnt = iRow++;
            RowIdx_HVM_HbaCmdRetryInterval = iRow++;
            RowIdx_HVM_VramTransfer = iRow++;
            RowIdx_LPAR = iRow;
            RowIdx_LPAR_No = iRow++;
            // Two names share one row position here, so the same row serves both the LPAR name and
            // the destination same-name item.
            RowIdx_LPAR_Name = RowIdx_LPAR_DstSameName = iRow++;
            RowIdx_LPAR_Stat = iRow++;
            RowIdx_LPAR_MigraStat = iRow++;
            RowIdx_LPAR_LogCPUID_00000000 = iRow++;
            RowIdx_LPAR_LogCPUID_00000001 = iRow++;
            RowIdx_LPAR_LogCPUID_80000000 = iRow++;
            RowIdx_LPAR_LogCPUID_80000001 = iRow++;
            RowIdx_CPU = iRow;
            RowIdx_CPU_ProcGrpNo = iRow++;
            RowIdx_CPU_ProcGrpName = iRow++;
            RowIdx_CPU_PhyCpuCnt = iRow++;
            RowIdx_CPU_Frequency = iRow++;
            RowIdx_CPU_SMT = iRow++;
            // These three rows each carry a source item and a destination item under different
            // names. Which name is used depends on the side being filled.
            RowIdx_CPU_SrcCnt = RowIdx_CPU_DstSCnt = iRow++;
            RowIdx_CPU_SrcSchMod = RowIdx_CPU_DstDCnt = iRow++;
            RowIdx_CPU_SrcFixNum = RowIdx_CPU_DstRem = iRow++;
            RowIdx_MEM = iRow;
            RowIdx_MEM_Size = iRow++;
            RowIdx_DEV = iRow;
            RowIdx_DEV_VNicType = iRow++;
            RowIdx_DEV_VCom = iRow++;
            RowIdx_DEV_UsbAttach = iRow++;
            RowIdx_DEV_UsbSchMod = iRow++;
            RowIdx_MGSTS = iRow;
            RowIdx_MGSTS_MainStat = iRow++;
            RowIdx_MGSTS_SubStat = iRow++;
            RowIdx_MGSTS_Method = iRow++;
            RowIdx_MGSTS_SrcDst = iRow++;
            RowIdx_MGSTS_Stage = iRow++;
            // Path rows exist only when concurrent maintenance is supported. Counting the items
            // above, RowIdx_Srv_MAX ends at 51 without them and 57 with them.
            if (IsCMainteSupported)
            {
                RowIdx_PATH = iRow;
                RowIdx_PATH_Name = iRow++;
                RowIdx_PATH_Interface = iRow++;
                RowIdx_PATH_IPAddress = iRow++;
                RowIdx_PATH_SubMask = iRow++;
                RowIdx_PATH_VLANID = iRow++;
                RowIdx_PATH_SecModeLevel = iRow++;
            }
            RowIdx_Srv_MAX = iRow;

            // Collects the section start rows as separator positions and sorts them ascending, so
            // they can be walked in row order.
            lstSepRowIdx = new List<int> { RowIdx_Loc, RowIdx_HVM, RowIdx_LPAR, RowIdx_CPU, RowIdx_MEM, RowIdx_DEV, RowIdx_MGSTS, RowIdx_PATH };
            lstSepRowIdx.Sort((int x, int y) => { return x.CompareTo(y); });

            iRow = 0;
            // In the first HBA layout each item takes two consecutive rows. The index points at
            // the first row, and the extra iRow++ skips the second. This gives Location 0, PortNo
            // 2, DevName 4, and a maximum of 14, the length of HbaIoItem with its doubled labels.
            RowIdx_HBA_Location = iRow++; iRow++;
            RowIdx_HBA_PortNo = iRow++; iRow++;
            RowIdx_HBA_SEPA = RowIdx_HBA_DevName = iRow++; iRow++;
            RowIdx_HBA_PciAddr = iRow++; iRow++;
            RowIdx_HBA_DevStat = iRow++; iRow++;
            RowIdx_HBA_SchMod = iRow++; iRow++;
            RowIdx_HBA_VfcID = iRow++; iRow++;
            RowIdx_HBA_MAX = iRow;

            iRow = 0;
            // The first NIC layout follows the same two-rows-per-item scheme. Eight items give a
            // maximum of 16, matching the 16 entries in NicIoItem.
            RowIdx_NIC_Location = iRow++; iRow++;
            RowIdx_NIC_PortNo = iRow++; iRow++;
            RowIdx_NIC_SEPA = RowIdx_NIC_DevName = iRow++; iRow++;
            RowIdx_NIC_PciAddr = iRow++; iRow++;
            RowIdx_NIC_DevStat = iRow++; iRow++;
            RowIdx_NIC_SchMod = iRow++; iRow++;
            RowIdx_NIC_VLanSeg = iRow++; iRow++;
            RowIdx_NIC_VNicNo = iRow++; iRow++;
            RowIdx_NIC_MAX = iRow;

            iRow = 0;
            // The second HBA layout uses one row per item. The head index and Location are both 0,
            // and the maximum of 12 equals the length of HbaIoItem2.
            RowIdx_Hba_Head = 0;
            RowIdx_Hba_Location = iRow++;
            RowIdx_Hba_PortNo = iRow++;
            RowIdx_Hba_SEPA = RowIdx_Hba_DevName = iRow++;
            RowIdx_Hba_PciAddr = iRow++;
            RowIdx_Hba_DevStat = iRow++;
            RowIdx_Hba_SchMod = iRow++;
            RowIdx_Hba_VfcID = iRow++;
            RowIdx_Hba_PciID = iRow++;
            RowIdx_Hba_FwVer = iRow++;
            RowIdx_Hba_Drv = iRow++;
            RowIdx_Hba_WWNStat = iRow++;
            RowIdx_Hba_WWNStatCode = iRow++;
            RowIdx_Hba_MAX = iRow;

            iRow = 0;
            // The second NIC layout also uses one row per item. Ten items give a maximum of 10,
            // matching NicIoItem2.
            RowIdx_Nic_Head = 0;
            RowIdx_Nic_Location = iRow++;
            RowIdx_Nic_PortNo = iRow++;
            RowIdx_Nic_SEPA = RowIdx_Nic_DevName = iRow++;
            RowIdx_Nic_PciAddr = iRow++;
            RowIdx_Nic_DevStat = iRow++;
            RowIdx_Nic_SchMod = iRow++;
            RowIdx_Nic_VLanSeg = iRow++;
            RowIdx_Nic_VNicNo = iRow++;
            RowIdx_Nic_PciID = iRow++;
            RowIdx_Nic_Filter = iRow++;
            RowIdx_Nic_MAX = iRow;

            // パラメータ格納
            MmsManInfo = mmi;

            // イメージリスト
            SetImgLstResult();
            chkError.Image = imglstResult.Images[KEY_IMAGESINDEX_RESULT_ERR];
            chkNone.Image = imglstResult.Images[KEY_IMAGESINDEX_RESULT_NONE];
            chkOK.Image = imglstResult.Images[KEY_IMAGESINDEX_RESULT_OK];
            chkUnknown.Image = imglstResult.Images[KEY_IMAGESINDEX_RESULT_UNKNOWN];
            chkWarning.Image = imglstResult.Images[KEY_IMAGESINDEX_RESULT_WRN];
            // Each tooltip prefixes the checkbox text with "Show". For example, a checkbox
            // labelled "Error" gets the tooltip "Show Error".
            toolTipCheckIcon.SetToolTip(chkAll, "Show " + chkAll.Text);
            toolTipCheckIcon.SetToolTip(chkError, "Show " + chkError.Text);
            toolTipCheckIcon.SetToolTip(chkNone, "Show " + chkNone.Text);
            toolTipCheckIcon.SetToolTip(chkOK, "Show " + chkOK.Text);
            toolTipCheckIcon.SetToolTip(chkUnknown, "Show " + chkUnknown.Text);
            toolTipCheckIcon.SetToolTip(chkWarning, "Show " + chkWarning.Text);

            // コンフィグ更新
            ConfigUpdate();
        }

        /// <summary>
        /// Lock object held by this instance; it is created once per form.
        /// </summary>
        private object ConfigLock = new object();
        private VirtViewerFunction VFnc = new VirtViewerFunction();
        private VirtMigrationFunction MFnc = new VirtMigrationFunction();
        private VirtMigrationCheckFunction MChkFnc = new VirtMigrationCheckFunction();
        /// <summary>
        /// Starts empty and is reassigned as the configuration is processed.
        /// </summary>
        private string SrcLparName = "";
        /// <summary>
        /// Index 0 holds the source colour and index 1 the destination colour, the same order as
        /// PciDrcDstStr.
        /// </summary>
        private Color[] SrcDstColor = new Color[] { SrcColor, DstColor };
        private string ExpandSplitterName = "";

        /// <summary>
        /// Display labels indexed 0 for source and 1 for destination.
        /// </summary>
        private string[] PciDrcDstStr = new string[] { "Source", "Destination" };

        /// <summary>
        /// Pixel sizes for rows and columns in the I/O grids.
        /// </summary>
        private int IO_HBA_ROW_HEIGHT = 23;
        private int IO_HBA_COL_WIDTH = 70;

        private int IO_NIC_ROW_HEIGHT = 23;
        private int IO_NIC_COL_WIDTH = 70;

        /// <summary>
        /// Labels are doubled to match the two-rows-per-item layout set in the constructor. Each
        /// pair fills the two rows belonging to one item.
        /// </summary>
        private string[] HbaIoItem = new string[] { "Location", "Location", "Port#", "Port#", "Device Name", "Device Name", "PCI Address", "PCI Address", "Device Status", "Device Status", "Schedule Mode", "Schedule Mode", "vfcID", "vfcID" };
        private string[] NicIoItem = new string[] { "Location", "Location", "Port#", "Port#", "Device Name", "Device Name", "PCI Address", "PCI Address", "Device Status", "Device Status", "Schedule Mode", "Schedule Mode", "VNIC Segment ID", "VNIC Segment ID", "VNIC Number", "VNIC Number" };
        /// <summary>
        /// One label per row for the second grid set. The order matches the RowIdx_Hba_* and
        /// RowIdx_Nic_* assignments.
        /// </summary>
        private string[] HbaIoItem2 = new string[] { "Location", "Port#", "Device Name", "PCI Address", "Device Status", "Scheduling Mode", "vfcID", "Hardware ID", "Firmware Version", "Driver Support", "WWN Status", "WWN Status Code" };
        private string[] NicIoItem2 = new string[] { "Location", "Port#", "Device Name", "PCI Address", "Device Status", "Scheduling Mode", "VNIC Segment ID", "Virtual NIC Number", "Hardware ID", "Packet Filter" };
        /// <summary>
        /// Border styles applied to grid cells.
        /// </summary>
        private DataGridViewAdvancedCellBorderStyle Style1 = DataGridViewAdvancedCellBorderStyle.InsetDouble;
        private DataGridViewAdvancedCellBorderStyle Style2 = DataGridViewAdvancedCellBorderStyle.Inset;
        private DataGridViewAdvancedCellBorderStyle Style9 = DataGridViewAdvancedCellBorderStyle.Single;
        private DataGridViewAdvancedCellBorderStyle none = DataGridViewAdvancedCellBorderStyle.None;

        private void SetImgLstResult()
        {
            // Adds five images, each under its result key, so later code can fetch an icon by key
            // rather than by position. This runs once, from the constructor.
            imglstResult.Images.Add(KEY_IMAGESINDEX_RESULT_OK, Properties.Resources.Complete11);
            imglstResult.Images.Add(KEY_IMAGESINDEX_RESULT_ERR, SystemIcons.Error);
            imglstResult.Images.Add(KEY_IMAGESINDEX_RESULT_WRN, SystemIcons.Exclamation);
            imglstResult.Images.Add(KEY_IMAGESINDEX_RESULT_UNKNOWN, Properties.Resources.Unknown07);
            imglstResult.Images.Add(KEY_IMAGESINDEX_RESULT_NONE, Properties.Resources.Undef04);
        }
    }
}
