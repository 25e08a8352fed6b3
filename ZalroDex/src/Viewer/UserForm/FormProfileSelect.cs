/*
 * Builds a read-only grid of HVM or LPAR configuration for the items checked in a tree, and writes
 * the grid to CSV files. One constructor runs a batch export for each list type with a nonzero
 * bitmask in ChekcState and shows a single result box. The other only records the list type and
 * sets the category checkboxes; the Load handler then fetches the configuration on a worker thread
 * if none was passed, and GetConfigList_End returns to the UI thread, fills a new grid through
 * RefreshProfile and swaps it in. RefreshProfile clears the grid, adds columns through
 * MakeProfileColumn and adds rows through PrintProfileForHVM or PrintProfileLPAR, while the closed
 * flag under closedLock stops any row building once FormClosing has run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.ComponentModel;

using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Planning.UserForm;

namespace ZalroDex.Viewer.UserForm
{
    public partial class FormProfileSelect : Form
    {
        #region Member Variable
        #region "Const"

        /// <summary>
        /// Number of BSM address/port column pairs. AddColumHVM creates them by replacing "_" in
        /// the header template with 1..4, and EntryGridConfigForHVM fills the same four pairs,
        /// writing "*" for every index past the end of h.ListBsm; with two BSM entries, pairs 3 and
        /// 4 hold "*".
        /// </summary>
        private const int BsmCnt = 4;

        /// <summary>
        /// Number of CLI address columns, "HVM CLI1 IP Address" through "HVM CLI8 IP Address",
        /// built and filled with the same "_" replacement as the BSM columns; indexes past
        /// h.ListCli.Count get "*".
        /// </summary>
        private const int CliCnt = 8;

        /// <summary>
        /// string.Format template for the per-node NUMA memory columns; GetColumnName_NumaMemSize
        /// turns node "2" into "NUMA Memory Size Node2", and the same name is used both to create
        /// the column and to find its cell.
        /// </summary>
        private const string C_TITLE_Lpar_Numa_MemSize_Format = "NUMA Memory Size Node{0}";

        /// <summary>
        /// File name prefixes picked by CreateExportFileNameALL from the list type; each is
        /// followed by the checked category names from SetFileNameOption and a 14-digit local
        /// timestamp.
        /// </summary>
        private const string EXPORT_FILE_NAME_HVM = "HVM_List_";

        private const string EXPORT_FILE_NAME_LPAR = "LPAR_List_";

        private const string EXPORT_FILE_NAME_IP = "IP_List_";

        private const string EXPORT_FILE_NAME_VERSION = "VERSION_List_";

        /// <summary>
        /// Index positions in the list built by GetLoopPortCountForHVM and, at the same time, the
        /// ColType codes understood by EntryGridCoverLine. That list holds five entries, indexes 0
        /// to 4, so PROC_G_COUNT appears only as a ColType code.
        /// </summary>
        private const int CONFIG_COUNT = 0;
        private const int NIC_COUNT = 1;
        private const int HBA_COUNT = 2;
        private const int NIC_HBA_COUNT = 3;
        private const int CPU_COUNT = 4;
        private const int PROC_G_COUNT = 5;

        #endregion

        #region "InitialValue"
        /// <summary>
        /// System identifier handed to GetSystemConfigAll on the worker thread and added to that
        /// thread's name.
        /// </summary>
        string Sys = "";

        /// <summary>
        /// Tree node IDs with null and empty entries removed by both constructors. An entry equal
        /// to an HVM ID selects that HVM (and every LPAR under it for the LPAR list); an entry
        /// containing "LPAR" is treated as a single LPAR ID by RefreshProfile.
        /// </summary>
        private List<string> TreeCheckedList = new List<string>();

        /// <summary>
        /// Target directory for the batch export; ExportOneFile appends a backslash, the generated
        /// name and ".csv".
        /// </summary>
        string ExportCsvPath = "";
        /// <summary>
        /// One entry per list type, indexed by ListType; each value is a bitmask of categories (2,
        /// 4, 8, 16) decoded by ExportAllFile and SameCheckBox, and 0 means the list type is
        /// skipped.
        /// </summary>
        List<int> ChekcState = new List<int>();

        /// <summary>
        /// Configuration tree of chassis, HVMs and LPARs. It may arrive null from the interactive
        /// constructor, in which case the Load worker fills it through the out parameter of
        /// GetSystemConfigAll.
        /// </summary>
        CSystemConfigAll ConfigList;

        /// <summary>
        /// Selects the list kind: 0 HVM, 1 LPAR, 2 IP, 3 firmware version. Title, columns, rows,
        /// background colour and file name all switch on it; types 2 and 3 produce no data rows in
        /// this file.
        /// </summary>
        int ListType;

        /// <summary>
        /// Set once by FormClosing while it holds closedLock. Every place that adds grid rows or
        /// touches controls after the worker finishes checks it first, so no row is added once
        /// closing has begun.
        /// </summary>
        bool closed;

        /// <summary>
        /// Sorted NUMA node numbers gathered from the checked HVMs by SetNumaMemNodeNoList;
        /// AddColumLpar adds one memory-size column per entry and EntryGridLparBasic writes only
        /// into nodes found here.
        /// </summary>
        private List<string> NumaMemNodeNoList = new List<string>();

        #endregion

        #region Variable1
        /// <summary>
        /// Background thread started by the Load handler; FormClosing passes it to
        /// VirtLib.ThreadSafeAbort.
        /// </summary>
        Thread worker;
        /// <summary>
        /// Shared viewer helper taken from the main form; it converts cell values through
        /// CheckNullValue and holds the OutFile settings that FormClosing saves.
        /// </summary>
        ViewerCommon ViewCom = ZalroDex.Planning.UserForm.FormMain.ViewCom;

        /// <summary>
        /// Stays true until GetConfigList_End has finished the first grid load. While true,
        /// chkShowUndef_CheckedChanged returns at once, so setting the checkbox from saved settings
        /// in the Load handler does not start a second rebuild.
        /// </summary>
        bool init = true;
        #endregion
        #region Variable2
        /// <summary>
        /// Guards the closed flag between FormClosing and the row-building code.
        /// </summary>
        private object closedLock = new object();
        /// <summary>
        /// Header texts left out of the CSV by PassHader. MakeProfileColumn appends to it on every
        /// rebuild without clearing, so entries repeat, but PassHader only tests membership, so
        /// repeats change nothing.
        /// </summary>
        private List<string> HeaderPassList = new List<string>();
        #endregion

        #region Header_SortID
        /// <summary>
        /// Hidden helper columns: chassis object ID, HVM object ID (holding the LPAR ID in LPAR
        /// rows) and the sort key that btnSort_Click and RefreshProfile sort on. All three go into
        /// HeaderPassList and never reach the CSV.
        /// </summary>
        private string C_ChaObjID = "ChaObjID";
        private string C_HVMObjID = "HVMObjID";
        private string C_SortID = "SortID";
        #endregion

        #region Header_Chassis
        /// <summary>
        /// Each header string is used both as the column name and as its header text, so
        /// Row.Cells[name] lookups and the CSV header line depend on it; renaming one changes the
        /// exported header and every cell lookup together.
        /// </summary>
        private string C_Chassis = "Chassis Serial No.";
        private string C_ChassisID = "Chassis ID";
        private string C_Location = "Partition No.";
        private string C_HVMID = "HVM ID";
        private string C_HVMIP = "HVM IP Address";
        private string C_LastUpdate = "Entry Date";
        #endregion

        #region Header_HVM
        /// <summary>
        /// HVM configuration headers; they exist only when the HVM Config box was checked, and only
        /// EntryGridConfigForHVM writes them.
        /// </summary>
        private string C_HVM_SubMask = "Subnet Mask";
        private string C_HVM_DefGW = "Default Gateway";
        private string C_HVM_SerialNo = "HVM Serial No.";
        private string C_HVM_BladeCnt = "Blade Count";
        private string C_HVM_BladeSerialNo = "Blade Serial No.";
        private string C_HVM_BladeType = "Blade Type";
        private string C_HVM_MaxLPARCnt = "Max LPAR Count";
        private string C_HVM_VNicSystemNo = "VNIC System No.";
        private string C_HVM_TotalCpu = "CPU Total";
        private string C_HVM_TotalMem = "Memory Total";
        private string C_HVM_SysMem = "System Memory";
        private string C_HVM_UserMem = "User Memory";
        private string C_HVM_RemainMem = "Memory Remain";
        private string C_HVM_AutoShutdown = "Auto Shutdown";
        private string C_HVM_PreState = "Pre-State";
        private string C_HVM_SVPIpAddr = "SVP IP Address";
        private string C_HVM_BMCIpAddr = "BMC IP Address";
        private string C_HVM_ProductName = "Product Name";
        private string C_HVM_LicenseType = "HVM Model";
        private string C_HVM_ValidThru = "Valid Through";
        private string C_HVM_OperatingMode = "Operating Mode";
        private string C_HVM_OperatingModeNow = "Operating Mode (Current)";
        private string C_HVM_TimeZone = "System Time Zone";
        private string C_HVM_TimeImport = "Time Setting Import";
        private string C_HVM_TimeSync = "Time Sync";
        private string C_HVM_NTPIpAddr1 = "NTP Server 1 IP Address";
        private string C_HVM_NTPIpAddr2 = "NTP Server 2 IP Address";
        private string C_HVM_Numa = "NUMA (EFI)";
        /// <summary>
        /// The "_" in these three headers is a placeholder that AddColumHVM and
        /// EntryGridConfigForHVM replace with a 1-based index, giving names such as "BSM2 Alert
        /// Port".
        /// </summary>
        private string C_HVM_BSMIp = "BSM_ IP Address";
        private string C_HVM_BSMPort = "BSM_ Alert Port";
        private string C_HVM_CLIIp = "HVM CLI_ IP Address";
        #endregion

        #region Header_PhysicsNic
        /// <summary>
        /// Physical NIC headers used only for NIC rows; EntryGridPhysicsHBAForHVM writes them only
        /// when the NIC box is checked, because only then do the columns exist.
        /// </summary>
        private string C_PNIC_SNicNo = "SNIC No.";
        private string C_PNIC_SegId = "NIC Segment ID";
        #endregion

        #region Header_PhysicsCPU
        /// <summary>
        /// Physical CPU headers, created together with the processor group headers when the
        /// Physical CPU box is checked.
        /// </summary>
        private string C_PCPU_CPU_NO = "CPU No.";
        private string C_PCPU_BLADE_NO = "CPU Blade No.";
        private string C_PCPU_DIE_NO = "CPU Die";
        private string C_PCPU_CORE_NO = "CPU Core No.";
        private string C_PCPU_THREAD_NO = "CPU Thread";
        private string C_PCPU_STATUS = "CPU Status";
        private string C_PCPU_SCHD = "CPU Schd";
        private string C_PCPU_GHZ = "CPU GHz";
        private string C_PCPU_GROUP = "Proc.Group";
        private string C_PCPU_STATE = "CPU Core Status";
        private string C_PCPU_NODE = "CPU NODE No.";
        #endregion

        #region Header_PROCGroup
        /// <summary>
        /// Processor group headers filled per CPU row by EntryGridProcGroupForHVM from the group
        /// whose number matches the CPU's group.
        /// </summary>
        private string C_PROC_G_GroupName = "Proc.Group Name";
        private string C_PROC_G_TotalCore = "Proc.Group Total Core";
        private string C_PROC_G_ShrCore = "Proc.Group Shr Core";
        private string C_PROC_G_DedCore = "Proc.Group Ded Core";
        private string C_PROC_G_LparNo = "Proc.Group LPAR No.";
        private string C_PROC_G_Lpar_CPU_Ded = "Proc.Group LPAR Ded CPU";
        private string C_PROC_G_Lpar_CPU_Shr = "Proc.Group LPAR Shr CPU";
        #endregion

        #region Header_SharePCI
        /// <summary>
        /// Columns shared by physical NIC and HBA rows; one row describes one port of either kind,
        /// with the device type column telling them apart.
        /// </summary>
        private string C_PCI_SchMod = "Schedule";
        private string C_PCI_Location = "Slot No.";
        #endregion

        #region Header_NIC_HBA
        /// <summary>
        /// C_NIC_HBA_TYPE holds "NIC", "HBA" or "-"; these shared columns are added once, by the
        /// NIC block or, when NIC is off, by the HBA block of AddColumHVM.
        /// </summary>
        private string C_NIC_HBA_TYPE = "Device Type";
        private string C_PciNo = "PCI No.";
        private string C_PCI_PortNo = "Port No.";
        private string C_PCI_ADDR = "PCI Address";
        private string C_VendorName = "Vendor Name";
        private string C_DevName = "Device Name";
        private string C_DevStatus = "Device Status";
        private string C_FWVersion = "Device FW Version";
        #endregion

        #region Header_LPAR
        /// <summary>
        /// LPAR headers. C_Lpar_Define is hidden and excluded from the CSV; it holds the defined
        /// flag written by EntryGridLparBasic.
        /// </summary>
        private string C_Lpar_No = "LPAR No.";
        private string C_Lpar_Name = "LPAR Name";
        private string C_Lpar_Define = "LPAR Define";
        private string C_Lpar_Status = "LPAR Status";
        private string C_Lpar_MemSize = "Memory Size";
        private string C_Lpar_DedCPU = "Ded CPU";
        private string C_Lpar_ShrCPU = "Shr CPU";
        private string C_Lpar_Srv = "Service Ratio";
        private string C_Lpar_Pn = "Processor Node";
        private string C_Lpar_PnConf = "Processor Node Config";
        private string C_Lpar_Mn = "Memory Node";
        private string C_Lpar_MnConf = "Memory Node Config";
        private string C_Lpar_IdleDetect = "Idle Detection";
        private string C_Lpar_Capping = "Proc. Capping";
        private string C_Lpar_AutoAct = "Auto Act";
        private string C_Lpar_SelAC = "Auto Sel Clear";
        private string C_Lpar_PreBoot = "Pre-boot";
        private string C_Lpar_VCom = "Virtual Console";
        private string C_Lpar_VComPort = "VC TCP Port";
        private string C_Lpar_OsType = "OS Type";
        private string C_Lpar_IPAddress = "Guest IP Address";
        private string C_Lpar_UserID = "User ID";
        private string C_Lpar_Password = "Password";
        private string C_Lpar_Group = "Proc. Group";
        private string C_Lpar_Numa = "Guest NUMA";
        private string C_Lpar_IdelMode = "Guest Idle Mode";
        #endregion

        #region Header_Logical_Nic
        /// <summary>
        /// Logical NIC headers. The text of C_Logic_Nic_SegID equals that of C_PNIC_SegId, but the
        /// two sets are only ever created for different list types, so they never meet in one grid.
        /// </summary>
        private string C_Logic_Nic_PCINo = "NIC PCI No.";
        private string C_Logic_Nic_SchMod = "NIC Sch.Mode";
        private string C_Logic_Nic_DeviceType = "NIC Device Type";
        private string C_Logic_Nic_SlotNo = "NIC Slot No.";
        private string C_Logic_Nic_PhyPortNo = "NIC Physical Port No.";
        private string C_Logic_Nic_VNicNo = "VNIC No.";
        private string C_Logic_Nic_SegID = "NIC Segment ID";
        private string C_Logic_Nic_MacAddr = "MAC Address";
        private string C_Logic_Nic_SegStatus = "NIC Segment Status";
        private string C_Logic_Nic_VLanMode = "VLAN Mode";
        private string C_Logic_Nic_VLanIDs = "VLAN ID";
        private string C_Logic_Nic_Promiscuous = "Promiscuous";
        private string C_Logic_Nic_TxRate = "TXRATE";
        #endregion

        #region Header_Logical_HBA
        /// <summary>
        /// Logical HBA headers, added by AddColumLpar when the Logical HBA box is checked.
        /// </summary>
        private string C_Logic_HBA_PCINo = "HBA PCI No.";
        private string C_Logic_HBA_SchMod = "HBA Sch.Mode";
        private string C_Logic_HBA_SlotNo = "HBA Slot No.";
        private string C_Logic_HBA_PhyPortNo = "HBA Physical Port No.";
        private string C_Logic_HBA_WWPN = "WWPN";
        private string C_Logic_HBA_WWNN = "WWNN";
        private string C_Logic_HBA_MigWWPN = "Migration WWPN";
        private string C_Logic_HBA_MigWWNN = "Migration WWNN";
        private string C_Logic_HBA_PortStatus = "HBA Port Status";
        private string C_Logic_HBA_VfcId = "HBA vfcID";
        #endregion
        #endregion

        /// <summary>
        /// Batch constructor: for each list type with a nonzero mask it sets ListType and calls
        /// ExportAllFile. With ChekcState [6, 0], index 0 exports the HVM list twice (Config, then
        /// Physical NIC) and index 1 is skipped. AllSuccessFlg turns false when any ExportAllFile
        /// call reports failure.
        /// </summary>
        public FormProfileSelect(string system, CSystemConfigAll configList, List<int> chekcState, string exportCsvDir, List<string> treeCheckedList)
        {
            try
            {
                this.InitializeComponent();
                Sys = system;
                ConfigList = configList;
                ChekcState = chekcState;
                int ControlNo = 0;
                bool ExportResult = true, AllSuccessFlg = true;
                ExportCsvPath = exportCsvDir;
                // FindAll drops null and empty IDs so that the equality tests against HVM IDs and
                // the "LPAR" split never see them.
                this.TreeCheckedList = treeCheckedList.FindAll(Str => !string.IsNullOrEmpty(Str));
                // Runs after ConfigList and TreeCheckedList are assigned, because it reads both to
                // pick the NUMA nodes.
                SetNumaMemNodeNoList();
                // ControlNo follows the position in ChekcState, so the list index becomes the list
                // type; it is increased on both branches to stay in step.
                foreach (int checkVal in ChekcState)
                {
                    if (checkVal == 0)
                    {
                        ControlNo++;
                        continue;
                    }
                    else
                    {
                        // ListType is set before ExportAllFile because that method, the column
                        // builders and the file name builder all switch on the field and not on a
                        // parameter.
                        ListType = ControlNo;
                        // The out value is whatever the last ExportOneFile inside that call
                        // returned, since each one overwrites it.
                        ExportAllFile(checkVal, out ExportResult, ExportCsvPath);
                        if (ExportResult != true)
                        {
                            AllSuccessFlg = false;
                        }
                        ControlNo++;
                    }
                }
                // A single message box covers every file written by this constructor.
                if (AllSuccessFlg == true)
                {
                    MessageBox.Show("Export Success", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Export Failure", "Result", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Interactive constructor: records the list type and ticks the category boxes from the
        /// mask; the grid itself is built later by the Load handler.
        /// </summary>
        public FormProfileSelect(string system, CSystemConfigAll configList, int type, List<string> treeCheckedList, int checkBoxCheck, string exportCsvPath)
        {
            try
            {
                this.InitializeComponent();
                Sys = system;
                ConfigList = configList;
                ListType = type;
                this.TreeCheckedList = treeCheckedList.FindAll(Str => !string.IsNullOrEmpty(Str));
                ExportCsvPath = exportCsvPath;
                SetNumaMemNodeNoList();
                // Must follow InitializeComponent because the checkboxes exist only afterwards.
                // The designer leaves the boxes disabled, so the selection made here is what the
                // user sees and cannot change.
                SameCheckBox(ListType, checkBoxCheck);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// Sets the title and label for the list type, locks the controls and starts a worker that
        /// loads the configuration if none was passed; GetConfigList_End, run from the worker's
        /// finally block, unlocks them.
        /// </summary>
        private void FormProfileSelect_Load(object sender, EventArgs e)
        {
            string Title;
            try
            {
                Title = "";
                // Types 0 and 1 show their checkbox group and append the checked box names to the
                // grid label; types 2 and 3 only set titles.
                switch (ListType)
                {
                    case 0:
                        Title = "HVM Configuration List - ";
                        lblGridTitle.Text = "HVM List";
                        // Called after lblGridTitle.Text is reset, since SetGridTitle appends to
                        // it; with Config and Physical NIC checked the label becomes "HVM
                        // List[Config] [Physical NIC] ".
                        SetGridTitle(grpHVM);
                        grpHVM.Visible = true;
                        chkShowUndef.Visible = false;
                        break;
                    case 1:
                        Title = "LPAR List - ";
                        lblGridTitle.Text = "LPAR List";
                        SetGridTitle(grpLpar);
                        grpLpar.Visible = true;
                        chkShowUndef.Visible = true;
                        // Setting Checked raises CheckedChanged, but init is still true, so the
                        // handler returns without rebuilding.
                        chkShowUndef.Checked = ZalroDex.Planning.UserForm.FormMain.ViewCom.OutFile.ShowUndefine;
                        break;
                    case 2:
                        Title = "IP Adress List - ";
                        lblGridTitle.Text = "IP List";
                        chkShowUndef.Visible = false;
                        break;
                    case 3:
                        Title = "FirmWare Version List - ";
                        lblGridTitle.Text = "FirmWare Version List";
                        chkShowUndef.Visible = false;
                        break;
                }
                // Both branches build the window title as prefix plus a fixed suffix; types
                // outside 0 to 3 get only the suffix.
                Title += "Virtage Navigator";
                Text = Title;

                // Everything interactive is disabled until GetConfigList_End has swapped in the
                // filled grid, so Export cannot run on the empty designer grid.
                btnExportCSV.Enabled = false;
                splitContainer1.Panel1.Enabled = false;
                splitContainer2.Panel1.Enabled = false;
                dgvSelectProfile.Enabled = false;
                // Both group boxes sit at the same designer location, so grpLpar.Bottom (11 + 37 =
                // 48) also fits the HVM group; the top panel becomes 48 + 15 = 63 pixels.
                splitContainer1.SplitterDistance = grpLpar.Bottom + 15;
                // Sizes the bottom panel to the button height plus twice the gap below the button.
                // With a height of 475, a 30-pixel button, a 10-pixel gap and a 4-pixel splitter,
                // the distance is 475 - (30 + 20 + 4) = 421.
                splitContainer2.SplitterDistance = splitContainer2.Height - (btnClose.Height + (splitContainer2.Panel2.Height - btnClose.Bottom) * 2 + splitContainer2.SplitterWidth);

                // Wait cursor, status text and the marquee bar stay on until GetConfigList_End
                // clears them in its finally block.
                Cursor = Cursors.WaitCursor;
                lblStatus.Visible = true;
                lblStatus.Text = "Loading Configuration. Please wait for a few minutes.";
                prgStatusBar.Visible = true;
                // The designer sets the bar to Marquee style, so these values only reset it; the
                // bar animates rather than showing progress.
                prgStatusBar.Minimum = 0;
                prgStatusBar.Maximum = 100;
                prgStatusBar.Value = 0;
                // Created on the UI thread and captured by the worker delegate below.
                var VFnc = new VirtViewerFunction();
                worker = new Thread(delegate()
                {
                    try
                    {
                        // The inner try only handles the fetch: an abort raised during closing is
                        // swallowed, other errors are logged, and the outer finally still calls
                        // GetConfigList_End so the wait state always ends.
                        try
                        {
                            // Fetches only when the constructor received no configuration. On an
                            // error result the message is logged and ConfigList may stay null, in
                            // which case RefreshProfile shows "Data Not Found".
                            if (ConfigList == null)
                            {
                                var ret = VFnc.GetSystemConfigAll(Sys, out ConfigList);
                                if (ret.isError())
                                {
                                    VirtLog.OpeTrace(LogLevel.Error, "ret:" + ret);
                                }
                            }

                            Application.DoEvents();
                        }
                        catch (ThreadAbortException)
                        {
                        }
                        catch (System.Exception ex)
                        {
                            VirtLog.ExceptionTrace(ex);
                        }
                    }
                    finally
                    {
                        // GetConfigList_End has its own try so a failure there is logged rather
                        // than ending the thread with an unhandled exception.
                        try
                        {
                            GetConfigList_End();
                        }
                        catch (System.Exception ex2)
                        {
                            VirtLog.ExceptionTrace(ex2);
                        }
                    }
                });
                // Thread name joins the form name and the system identifier.
                worker.Name = this.Name + "GetSystemConfigAll:" + Sys;
                // A background thread does not keep the process alive if the application exits
                // while loading.
                worker.IsBackground = true;
                worker.Start();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// Finishes loading: called on the worker thread, it re-invokes itself on the UI thread,
        /// builds a new grid off-screen through RefreshProfile, swaps it in for the designer grid
        /// and unlocks the form.
        /// </summary>
        private void GetConfigList_End()
        {
            try
            {
                // Invoke is skipped once the form is closing or disposed, because marshalling to a
                // disposed form fails.
                if (this.InvokeRequired)
                {
                    if (closed)
                        return;

                    if (IsDisposed)
                        return;

                    // Invoke blocks the worker until the UI-thread call returns, so the worker
                    // ends only after the grid is built.
                    Invoke(new deliOpeVoid(GetConfigList_End));
                    return;
                }

                // Re-checks closed under closedLock, the lock FormClosing holds while setting it,
                // now that this code runs on the UI thread.
                lock (closedLock)
                {
                    if (closed)
                        return;

                    if (IsDisposed)
                        return;

                    try
                    {
                        // A fresh grid copies the designer grid's placement and behaviour; cell
                        // colours are not copied here because MakeProfileColumn sets the
                        // background per list type.
                        DataGridView goTarget = new DataGridView();
                        goTarget.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        goTarget.Location = dgvSelectProfile.Location;
                        goTarget.Name = "dgvSelectProfile";
                        goTarget.ReadOnly = true;
                        goTarget.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
                        goTarget.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
                        goTarget.RowTemplate.Height = 21;
                        goTarget.Size = new System.Drawing.Size(dgvSelectProfile.Size.Width, dgvSelectProfile.Size.Height);
                        goTarget.TabIndex = dgvSelectProfile.TabIndex;
                        goTarget.StandardTab = true;
                        // Removing before adding leaves exactly one SortCompare subscription on
                        // the new grid.
                        goTarget.SortCompare -= dgvSelectProfile_SortCompare;
                        goTarget.SortCompare += dgvSelectProfile_SortCompare;
                        // The grid is filled before it is added to the panel, so it appears
                        // complete.
                        RefreshProfile(goTarget);
                        // The field is reassigned between Remove and Add, so the sort, export and
                        // Show Undefined handlers all work on the new grid from here on.
                        splitContainer2.Panel1.Controls.Remove(dgvSelectProfile);
                        dgvSelectProfile = goTarget;
                        splitContainer2.Panel1.Controls.Add(dgvSelectProfile);
                    }
                    catch (Exception ex)
                    {
                        // Errors are reported only while the form is open; after closing they are
                        // dropped.
                        if (!closed)
                        {
                            VirtLog.ExceptionTrace(ex);
                            MessageBox.Show(ex.Message, "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Unlocking runs whether or not the build succeeded, unless the form is
                        // closing.
                        if (!closed)
                        {
                            Cursor = Cursors.Default;
                            lblStatus.Visible = false;
                            lblStatus.Text = "  ";
                            prgStatusBar.Visible = false;
                            dgvSelectProfile.Enabled = true;
                            splitContainer1.Panel1.Enabled = true;
                            splitContainer2.Panel1.Enabled = true;
                            btnExportCSV.Enabled = true;

                            // Clearing init lets later Show Undefined toggles rebuild the grid.
                            init = false;
                            Activate();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                if (!closed)
                {
                    VirtLog.ExceptionTrace(ex);
                }
            }
        }

        /// <summary>
        /// For ListType 0 or 1 each set bit among 2, 4, 8 and 16 yields one file holding only that
        /// category. ChkState 10 (2 and 8) writes a Config file and then a Physical HBA (or Logical
        /// HBA) file; bit 1 is never read, and types 2 and 3 write nothing and leave ExportResult
        /// true.
        /// </summary>
        private void ExportAllFile(int ChkState, out bool ExportResult, string ExportCsvDir)
        {
            ExportResult = true;
            try
            {
                // Cases 0 and 1 share identical bit handling; SameCheckBox maps each bit to the
                // right box for the current type.
                switch (ListType)
                {
                    case 0:
                        if ((ChkState & 2) == 2)
                        {
                            // All boxes are cleared first because SameCheckBox only ever sets
                            // boxes true; without this, each later file would also contain the
                            // earlier categories.
                            ClearCheckBoxALL();
                            SameCheckBox(ListType, 2);
                            ExportOneFile(ExportCsvDir, out ExportResult);
                        }
                        if ((ChkState & 4) == 4)
                        {
                            ClearCheckBoxALL();
                            SameCheckBox(ListType, 4);
                            ExportOneFile(ExportCsvDir, out ExportResult);
                        }
                        if ((ChkState & 8) == 8)
                        {
                            ClearCheckBoxALL();
                            SameCheckBox(ListType, 8);
                            ExportOneFile(ExportCsvDir, out ExportResult);
                        }
                        if ((ChkState & 16) == 16)
                        {
                            ClearCheckBoxALL();
                            SameCheckBox(ListType, 16);
                            ExportOneFile(ExportCsvDir, out ExportResult);
                        }
                        break;
                    case 1:
                        if ((ChkState & 2) == 2)
                        {
                            ClearCheckBoxALL();
                            SameCheckBox(ListType, 2);
                            ExportOneFile(ExportCsvDir, out ExportResult);
                        }
                        if ((ChkState & 4) == 4)
                        {
                            ClearCheckBoxALL();
                            SameCheckBox(ListType, 4);
                            ExportOneFile(ExportCsvDir, out ExportResult);
                        }
                        if ((ChkState & 8) == 8)
                        {
                            ClearCheckBoxALL();
                            SameCheckBox(ListType, 8);
                            ExportOneFile(ExportCsvDir, out ExportResult);
                        }
                        if ((ChkState & 16) == 16)
                        {
                            ClearCheckBoxALL();
                            SameCheckBox(ListType, 16);
                            ExportOneFile(ExportCsvDir, out ExportResult);
                        }
                        break;
                    // No export is defined for the IP and version lists; the result stays true.
                    case 2:
                        break;
                    case 3:
                        break;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Rebuilds dgvSelectProfile for the current ListType and checkbox state, then writes it to
        /// DirName joined with a generated name; any failure sets ExportResult false.
        /// </summary>
        private void ExportOneFile(string DirName , out bool ExportResult)
        {
            try
            {
                ExportResult = true;
                // CSV一時ファイル作成
                string sFileName = "";
                string sFileFullPath = DirName;
                // In the batch constructor this runs on the constructing thread, so InvokeRequired
                // is false and the designer grid is filled directly.
                RefreshProfile(dgvSelectProfile);
                // With ListType 0 and only Config checked the name is "HVM_List_" + "_Config" +
                // the 14-digit timestamp.
                CreateExportFileNameALL(out sFileName, ListType);
                // A backslash is always added, so a DirName ending in one gives a doubled
                // separator.
                sFileFullPath += "\\" + sFileName + ".csv";
                // ExportCSV returns false on any exception; the full path is also the file it
                // overwrites.
                if (ExportCSV(sFileFullPath) == false)
                {
                    ExportResult = false;
                }
            }
            catch (Exception ex)
            {
                ExportResult = false;
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// グリッドのタイトルへ、チェックされている項目名を追加する
        /// </summary>
        private void SetGridTitle(GroupBox SelectGroup)
        {
            // Appends each checked box's text in brackets; only controls whose exact type is
            // CheckBox count, so labels or other controls in the group are ignored.
            try
            {
                foreach (var ctrlObj in SelectGroup.Controls)
                {
                    // Exact type comparison, so a subclass of CheckBox placed in the group would
                    // be skipped.
                    if (ctrlObj.GetType() == typeof(CheckBox))
                    {
                        CheckBox CheckBoxObj = (CheckBox)ctrlObj;
                        if (CheckBoxObj.Checked)
                        {
                            lblGridTitle.Text += "[" + CheckBoxObj.Text + "] ";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Builds "prefix + options + timestamp" for Kind 0 to 3; any other Kind leaves FileName
        /// empty, and any exception also returns empty after logging.
        /// </summary>
        private void CreateExportFileNameALL(out string FileName , int Kind)
        {
            try
            {
                DateTime dt = System.DateTime.Now;
                string sDateTime = "";
                // Timestamp yyyyMMddHHmmss from local time, each part zero-padded (month 3 gives
                // "03"). Two files of the same category written within one second get the same
                // name, and ExportCSV opens with append false, so the later replaces the earlier.
                sDateTime = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00") + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00");
                FileName = "";
                // Kind is the list type; the same value chooses the checkbox group in
                // SetFileNameOption.
                switch (Kind)
                {
                    case 0:
                        FileName = EXPORT_FILE_NAME_HVM + SetFileNameOption() + sDateTime;
                        break;
                    case 1:
                        FileName = EXPORT_FILE_NAME_LPAR + SetFileNameOption() + sDateTime;
                        break;
                    case 2:
                        FileName = EXPORT_FILE_NAME_IP + SetFileNameOption() + sDateTime;
                        break;
                    case 3:
                        FileName = EXPORT_FILE_NAME_VERSION + SetFileNameOption() + sDateTime;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                FileName = "";
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Joins "_" + text for each checked box in the group of the current list type, in the
        /// group's Controls order. For the HVM group that order is Config, Physical HBA, Physical
        /// CPU, Physical NIC, so Config and Physical NIC give "_Config_Physical NIC". Exceptions
        /// are logged and yield an empty string.
        /// </summary>
        private string SetFileNameOption()
        {
            string rsKeyWord;
            GroupBox SelectGroup;
            try
            {
                rsKeyWord = "";
                SelectGroup = null;
                switch (ListType)
                {
                    case 0:
                        SelectGroup = grpHVM;
                        break;
                    case 1:
                        SelectGroup = grpLpar;
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                }

                // The group chosen above decides which checkboxes contribute; in the batch export
                // only one of them is checked at a time.
                foreach (var ctrlObj in SelectGroup.Controls)
                {
                    if (ctrlObj.GetType() == typeof(CheckBox))
                    {
                        CheckBox CheckBoxObj = (CheckBox)ctrlObj;
                        if (CheckBoxObj.Checked)
                        {
                            // Box texts are used as they stand, spaces included, so "Physical NIC"
                            // puts a space in the file name.
                            rsKeyWord = rsKeyWord + "_" + CheckBoxObj.Text;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                rsKeyWord = "";
            }
            return rsKeyWord;
        }
        /// <summary>
        /// リスト表示処理
        /// </summary>
        public void RefreshProfile(DataGridView dgvSelect)
        {
            // Rebuilds the given grid from ConfigList: clears it, adds columns for the current
            // list type and boxes, adds rows per chassis and HVM ordered by ID, and sorts by the
            // hidden sort key. Off the UI thread it re-invokes itself unless the form is closing
            // or disposed.
            try
            {
                // The worker never calls this directly; the check lets any thread call it and
                // still touch the grid on the UI thread.
                if (InvokeRequired)
                {
                    if (closed)
                        return;

                    if (IsDisposed)
                        return;

                    Invoke(new deliOpeVoidDgv(RefreshProfile), new object[] { dgvSelect });
                    return;
                }


                // Hidden during the build so the many row and column additions are not drawn one
                // by one.
                dgvSelect.Visible = false;
                dgvSelect.AllowUserToAddRows = false;
                dgvSelect.AllowUserToDeleteRows = false;
                dgvSelect.AllowUserToOrderColumns = true;
                // Every column is sized to its content; MakeProfileColumn repeats this per column
                // after adding them.
                dgvSelect.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                VirtViewerFunction VFnc = new VirtViewerFunction();
                // Columns go before rows are added, because cells are addressed by column name.
                ClearProfileColumn(dgvSelect);

                //HVMリスト
                if ((ConfigList != null) && ((ConfigList.ListChassis != null) && (ConfigList.ListChassis.Count > 0)))
                {
                    // カラム作成処理
                    MakeProfileColumn(dgvSelect);

                    //ChassisLoop
                    foreach (var c in ConfigList.ListChassis.OrderBy(c => c.ID))
                    {
                        //HVMループ
                        if (c.ListHvm.Count != 0)
                        {
                            // HVMs are visited in ID order inside chassis in ID order, and rows
                            // are added in that order; the final sort by sort key keeps it.
                            foreach (var h in c.ListHvm.OrderBy(h => h.ID))
                            {
                                switch (ListType)
                                {
                                    case 0: /* Config */
                                        //HVM情報印刷
                                        foreach (var s in TreeCheckedList)
                                        {
                                            // Each tree entry equal to the HVM ID prints the HVM
                                            // once, so an ID listed twice would print it twice.
                                            if (h.ID == s)
                                            {
                                                PrintProfileForHVM(dgvSelect, c, h);
                                            }
                                        }
                                        break;
                                    // For the LPAR list each tree entry is tested against every
                                    // HVM.
                                    case 1:
                                        foreach (var s in TreeCheckedList)
                                        {
                                            // Regex.Split on "LPAR" returns two or more parts only
                                            // when the entry contains "LPAR"; such entries are
                                            // passed as an LPAR ID and PrintProfileLPAR prints
                                            // only the LPAR with that ID, so HVMs without it add
                                            // nothing.
                                            var LparID = Regex.Split(s, "LPAR");
                                            if (LparID.Count() >= 2)
                                            {
                                                //LPARリスト印刷
                                                PrintProfileLPAR(dgvSelect, c, h, h.ListLpar, s);
                                            }
                                            else
                                            {
                                                // An entry without "LPAR" that equals this HVM's ID
                                                // prints all its LPARs (empty ID means no filter).
                                                if (h.ID == s)
                                                {
                                                    //LPARリスト印刷
                                                    PrintProfileLPAR(dgvSelect, c, h, h.ListLpar, "");
                                                }

                                            }

                                        }

                                        break;
                                    case 2:
                                        break;
                                    case 3:
                                        break;
                                }

                            }
                        }
                    }
                    // The Print methods leave row indexes in the sort key column, and SortCompare
                    // compares integer-looking values numerically, so this restores insertion
                    // order: 9 before 10.
                    dgvSelect.Sort(dgvSelect.Columns[C_SortID], ListSortDirection.Ascending);
                }
                else
                {
                    //一个も取得できなかった時は、「Data Not Found」を表示
                    dgvSelect.Columns.Add(" ", " ");
                    // With no chassis at all, a single unnamed column and one row carry the
                    // message.
                    dgvSelect.Rows.Add();
                    dgvSelect.Rows[0].Cells[0].Value = "Data Not Found";
                    // Sorting would need the hidden key column, which this grid lacks.
                    btnSort.Enabled = false;
                }

                dgvSelect.Visible = true;
                dgvSelect.ClearSelection();
            }
            catch (ThreadAbortException tae)
            {
                // A thread abort is passed on instead of being logged as an error.
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// カラム作成処理
        /// </summary>
        public void MakeProfileColumn(DataGridView dgvSelect)
        {
            // Adds columns in a fixed order: the four hidden helper columns, the list-type columns
            // chosen by the checkboxes, then Entry Date, which is always present and always last.
            // Hidden columns go into HeaderPassList so ExportCSV skips them.
            try
            {
                // Names equal header texts, so later cells are addressed by the same constants.
                dgvSelect.Columns.Add(C_ChaObjID, C_ChaObjID);
                dgvSelect.Columns[C_ChaObjID].Visible = false;
                HeaderPassList.Add(C_ChaObjID);

                dgvSelect.Columns.Add(C_HVMObjID, C_HVMObjID);
                dgvSelect.Columns[C_HVMObjID].Visible = false;
                HeaderPassList.Add(C_HVMObjID);

                dgvSelect.Columns.Add(C_SortID, C_SortID);
                dgvSelect.Columns[C_SortID].Visible = false;
                HeaderPassList.Add(C_SortID);

                // LPARリストでShowUndefinedチェック状態の場合に
                // コラムを表示させるための設定
                dgvSelect.Columns.Add(C_Lpar_Define, C_Lpar_Define);
                dgvSelect.Columns[C_Lpar_Define].Visible = false;
                HeaderPassList.Add(C_Lpar_Define);

                // 管理対象HVM のNumaの設定がDisableの場合,<HVM/Guest>Numaの項目を非表示にした
                if (!VirtInitialValue.GetBoolInitialValue("Guest NUMA Enable", true))
                {
                    // With NUMA disabled in settings, these headers are kept out of the CSV; the
                    // columns are still created but made invisible by AddColumHVM and
                    // AddColumLpar.
                    HeaderPassList.Add(C_HVM_Numa);
                    HeaderPassList.Add(C_Lpar_Numa);
                }
                // Idle mode defaults to disabled (false), so its column is left out of the CSV
                // unless the setting turns it on.
                if (!VirtInitialValue.GetBoolInitialValue("Guest Idle Mode Enable", false))
                {
                    HeaderPassList.Add(C_Lpar_IdelMode);
                }

                // Cell background differs per list: lemon for HVM, light blue for LPAR. Types 2
                // and 3 get only the hidden columns and Entry Date.
                switch (ListType)
                {
                    case 0:
                        dgvSelect.DefaultCellStyle.BackColor = Color.LemonChiffon;
                        AddColumHVM(dgvSelect);
                        break;
                    case 1:
                        dgvSelect.DefaultCellStyle.BackColor = Color.AliceBlue;
                        AddColumLpar(dgvSelect);
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                }

                //最終更新日時(「Check state」以外の情報は必ず含める)
                dgvSelect.Columns.Add(C_LastUpdate, C_LastUpdate);

                // Per-column autosize to all cells, matching the grid-wide mode set by
                // RefreshProfile.
                foreach (DataGridViewColumn col in dgvSelect.Columns)
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// カラム作成処理（HVM)
        /// </summary>
        public void AddColumHVM(DataGridView SelectGrid)
        {
            // Adds HVM columns per checked box. The Chassis and HVM IP columns and all
            // configuration columns exist only with Config checked, which is why
            // EntryGridConfigForHVM is called only under that box; the base ID columns exist in
            // both cases because EntryGridCommForHVM fills them on every row.
            try
            {
                //HVMConfig情報
                if (chkHVM_Config.Checked)
                {
                    // Order of the identity columns: chassis ID, chassis serial number, partition
                    // number, HVM ID, HVM IP address.
                    SelectGrid.Columns.Add(C_ChassisID, C_ChassisID);
                    SelectGrid.Columns.Add(C_Chassis, C_Chassis);    // chassisIDからchassis If No.に変更
                    SelectGrid.Columns.Add(C_Location, C_Location);
                    SelectGrid.Columns.Add(C_HVMID, C_HVMID);
                    SelectGrid.Columns.Add(C_HVMIP, C_HVMIP);
                }
                else
                {
                    // C_HVMIPが変更有無の確認であるため設定が必要(HVM Configが無くてもリストは表示される)
                    SelectGrid.Columns.Add(C_ChassisID, C_ChassisID);
                    // Without Config the identity columns shrink to chassis ID, partition number
                    // and HVM ID, the ones EntryGridCommForHVM writes.
                    SelectGrid.Columns.Add(C_Location, C_Location);
                    SelectGrid.Columns.Add(C_HVMID, C_HVMID);
                }

                // All configuration columns follow the identity columns in one block.
                if (chkHVM_Config.Checked)
                {
                    //SVP情報
                    SelectGrid.Columns.Add(C_HVM_SubMask, C_HVM_SubMask);
                    SelectGrid.Columns.Add(C_HVM_DefGW, C_HVM_DefGW);
                    SelectGrid.Columns.Add(C_HVM_SerialNo, C_HVM_SerialNo);
                    SelectGrid.Columns.Add(C_HVM_BladeCnt, C_HVM_BladeCnt);
                    SelectGrid.Columns.Add(C_HVM_BladeSerialNo, C_HVM_BladeSerialNo);
                    SelectGrid.Columns.Add(C_HVM_BladeType, C_HVM_BladeType);
                    SelectGrid.Columns.Add(C_HVM_MaxLPARCnt, C_HVM_MaxLPARCnt);
                    SelectGrid.Columns.Add(C_HVM_VNicSystemNo, C_HVM_VNicSystemNo);
                    SelectGrid.Columns.Add(C_HVM_TotalCpu, C_HVM_TotalCpu);
                    SelectGrid.Columns.Add(C_HVM_TotalMem, C_HVM_TotalMem);
                    SelectGrid.Columns.Add(C_HVM_SysMem, C_HVM_SysMem);
                    SelectGrid.Columns.Add(C_HVM_UserMem, C_HVM_UserMem);
                    SelectGrid.Columns.Add(C_HVM_RemainMem, C_HVM_RemainMem);
                    SelectGrid.Columns.Add(C_HVM_AutoShutdown, C_HVM_AutoShutdown);
                    SelectGrid.Columns.Add(C_HVM_PreState, C_HVM_PreState);
                    SelectGrid.Columns.Add(C_HVM_SVPIpAddr, C_HVM_SVPIpAddr);
                    SelectGrid.Columns.Add(C_HVM_BMCIpAddr, C_HVM_BMCIpAddr);
                    SelectGrid.Columns.Add(C_HVM_ProductName, C_HVM_ProductName);
                    SelectGrid.Columns.Add(C_HVM_LicenseType, C_HVM_LicenseType);
                    SelectGrid.Columns.Add(C_HVM_ValidThru, C_HVM_ValidThru);
                    SelectGrid.Columns.Add(C_HVM_OperatingMode, C_HVM_OperatingMode);
                    SelectGrid.Columns.Add(C_HVM_OperatingModeNow, C_HVM_OperatingModeNow);

                    // The NUMA column is always created with Config so its cell can be written;
                    // line below hides it when the setting disables guest NUMA.
                    SelectGrid.Columns.Add(C_HVM_Numa, C_HVM_Numa);

                    SelectGrid.Columns.Add(C_HVM_TimeZone, C_HVM_TimeZone);
                    SelectGrid.Columns.Add(C_HVM_TimeImport, C_HVM_TimeImport);
                    SelectGrid.Columns.Add(C_HVM_TimeSync, C_HVM_TimeSync);
                    SelectGrid.Columns.Add(C_HVM_NTPIpAddr1, C_HVM_NTPIpAddr1);
                    SelectGrid.Columns.Add(C_HVM_NTPIpAddr2, C_HVM_NTPIpAddr2);

                    // 管理対象HVM のNumaの設定がDisableの場合,<HVM/Guest>Numaの項目を非表示にした
                    SelectGrid.Columns[C_HVM_Numa].Visible = VirtInitialValue.GetBoolInitialValue("Guest NUMA Enable", true);

                    // Builds pairs in order BSM1 IP, BSM1 port, BSM2 IP, and so on up to BsmCnt.
                    for (int i = 1; i <= BsmCnt; i++)
                    {
                        string headerIp = C_HVM_BSMIp.Replace("_", i.ToString());
                        string headerPort = C_HVM_BSMPort.Replace("_", i.ToString());
                        SelectGrid.Columns.Add(headerIp, headerIp);
                        SelectGrid.Columns.Add(headerPort, headerPort);
                    }

                    // Eight CLI columns after the BSM pairs.
                    for (int i = 1; i <= CliCnt; i++)
                    {
                        string header = C_HVM_CLIIp.Replace("_", i.ToString());
                        SelectGrid.Columns.Add(header, header);
                    }
                }
                // The NIC block adds every shared PCI column plus the two SNIC columns, so HBA
                // rows can reuse these when both boxes are checked.
                if (chkPhysicsNic.Checked)
                {
                    SelectGrid.Columns.Add(C_PciNo, C_PciNo);
                    SelectGrid.Columns.Add(C_NIC_HBA_TYPE, C_NIC_HBA_TYPE);
                    SelectGrid.Columns.Add(C_PCI_Location, C_PCI_Location);    //Slot No.
                    SelectGrid.Columns.Add(C_PCI_PortNo, C_PCI_PortNo);  //Port No.
                    SelectGrid.Columns.Add(C_PCI_SchMod, C_PCI_SchMod);

                    // SNIC number and segment ID exist only in the NIC block; HBA rows dash them
                    // out only when this block ran.
                    SelectGrid.Columns.Add(C_PNIC_SNicNo, C_PNIC_SNicNo);
                    SelectGrid.Columns.Add(C_PNIC_SegId, C_PNIC_SegId);

                    CPhyNicPortData nicPort = new CPhyNicPortData();
                    SelectGrid.Columns.Add(C_PCI_ADDR, C_PCI_ADDR);
                    SelectGrid.Columns.Add(C_VendorName, C_VendorName);
                    SelectGrid.Columns.Add(C_DevName, C_DevName);
                    SelectGrid.Columns.Add(C_DevStatus, C_DevStatus);
                    SelectGrid.Columns.Add(C_FWVersion, C_FWVersion);
                }

                //Physics HBA List
                if (chkPhysicsHBA.Checked && !chkPhysicsNic.Checked)
                {
                    // Reached only when Physical NIC is off; it adds the same shared columns minus
                    // the SNIC pair, because with NIC on the NIC block has already added them.
                    SelectGrid.Columns.Add(C_PciNo, C_PciNo);
                    SelectGrid.Columns.Add(C_NIC_HBA_TYPE, C_NIC_HBA_TYPE);
                    SelectGrid.Columns.Add(C_PCI_Location, C_PCI_Location);    //Slot No.
                    SelectGrid.Columns.Add(C_PCI_PortNo, C_PCI_PortNo);  //Port No.
                    SelectGrid.Columns.Add(C_PCI_SchMod, C_PCI_SchMod);
                    SelectGrid.Columns.Add(C_PCI_ADDR, C_PCI_ADDR);
                    SelectGrid.Columns.Add(C_VendorName, C_VendorName);
                    SelectGrid.Columns.Add(C_DevName, C_DevName);
                    SelectGrid.Columns.Add(C_DevStatus, C_DevStatus);
                    SelectGrid.Columns.Add(C_FWVersion, C_FWVersion);
                }

                //物理cpu情報
                if (chkHVM_CPU.Checked)
                {
                    // CPU and processor group columns are added together; each CPU row carries the
                    // fields of the group its CPU belongs to.
                    SelectGrid.Columns.Add(C_PCPU_CPU_NO, C_PCPU_CPU_NO);
                    SelectGrid.Columns.Add(C_PCPU_BLADE_NO, C_PCPU_BLADE_NO);
                    SelectGrid.Columns.Add(C_PCPU_DIE_NO, C_PCPU_DIE_NO);
                    SelectGrid.Columns.Add(C_PCPU_CORE_NO, C_PCPU_CORE_NO);
                    SelectGrid.Columns.Add(C_PCPU_THREAD_NO, C_PCPU_THREAD_NO);

                    SelectGrid.Columns.Add(C_PCPU_STATUS, C_PCPU_STATUS);
                    SelectGrid.Columns.Add(C_PCPU_SCHD, C_PCPU_SCHD);
                    SelectGrid.Columns.Add(C_PCPU_GHZ, C_PCPU_GHZ);
                    SelectGrid.Columns.Add(C_PCPU_GROUP, C_PCPU_GROUP);
                    SelectGrid.Columns.Add(C_PCPU_STATE, C_PCPU_STATE);
                    SelectGrid.Columns.Add(C_PCPU_NODE, C_PCPU_NODE);

                    // Group columns: name, total, shared and dedicated cores, the LPAR numbers in
                    // the group, and one LPAR's shared and dedicated CPU counts.
                    SelectGrid.Columns.Add(C_PROC_G_GroupName, C_PROC_G_GroupName);
                    SelectGrid.Columns.Add(C_PROC_G_TotalCore, C_PROC_G_TotalCore);
                    SelectGrid.Columns.Add(C_PROC_G_ShrCore, C_PROC_G_ShrCore);
                    SelectGrid.Columns.Add(C_PROC_G_DedCore, C_PROC_G_DedCore);
                    SelectGrid.Columns.Add(C_PROC_G_LparNo, C_PROC_G_LparNo);
                    SelectGrid.Columns.Add(C_PROC_G_Lpar_CPU_Shr, C_PROC_G_Lpar_CPU_Shr);
                    SelectGrid.Columns.Add(C_PROC_G_Lpar_CPU_Ded, C_PROC_G_Lpar_CPU_Ded);

                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Adds LPAR columns per checked box; without Config only chassis ID, partition, HVM ID,
        /// LPAR number and name remain, the cells EntryGridCommon always writes.
        /// </summary>
        public void AddColumLpar(DataGridView SelectGrid)
        {
            try
            {
                // Config adds chassis serial and HVM IP, which EntryGridLparBasic writes; that
                // method is called only when this box is checked.
                if (chkLPAR_Config.Checked)
                {
                    SelectGrid.Columns.Add(C_ChassisID, C_ChassisID);
                    SelectGrid.Columns.Add(C_Chassis, C_Chassis);    // chassisIDからchassis If No.に変更
                    SelectGrid.Columns.Add(C_Location, C_Location);
                    SelectGrid.Columns.Add(C_HVMID, C_HVMID);
                    SelectGrid.Columns.Add(C_HVMIP, C_HVMIP);

                    SelectGrid.Columns.Add(C_Lpar_No, C_Lpar_No);
                    SelectGrid.Columns.Add(C_Lpar_Name, C_Lpar_Name);
                }
                else
                {
                    // C_HVMIPが変更有無の確認であるため設定が必要(HVM Configが無くてもリストは表示される)
                    SelectGrid.Columns.Add(C_ChassisID, C_ChassisID);
                    SelectGrid.Columns.Add(C_Location, C_Location);
                    SelectGrid.Columns.Add(C_HVMID, C_HVMID);

                    SelectGrid.Columns.Add(C_Lpar_No, C_Lpar_No);
                    SelectGrid.Columns.Add(C_Lpar_Name, C_Lpar_Name);
                }

                // Basic LPAR columns, in the order status, memory size, per-node NUMA memory, then
                // processor group onward.
                if (chkLPAR_Config.Checked)
                {
                    //LPAR 基本情報
                    SelectGrid.Columns.Add(C_Lpar_Status, C_Lpar_Status);
                    SelectGrid.Columns.Add(C_Lpar_MemSize, C_Lpar_MemSize);

                    // One column per node in NumaMemNodeNoList; nodes "0" and "1" give "NUMA
                    // Memory Size Node0" and "...Node1". An empty list adds none.
                    NumaMemNodeNoList.ForEach(x =>
                    {
                        var colName = GetColumnName_NumaMemSize(x);
                        SelectGrid.Columns.Add(colName, colName);
                    });

                    // Group and CPU settings follow the NUMA memory columns.
                    SelectGrid.Columns.Add(C_Lpar_Group, C_Lpar_Group);
                    SelectGrid.Columns.Add(C_Lpar_DedCPU, C_Lpar_DedCPU);
                    SelectGrid.Columns.Add(C_Lpar_ShrCPU, C_Lpar_ShrCPU);
                    SelectGrid.Columns.Add(C_Lpar_Srv, C_Lpar_Srv);
                    SelectGrid.Columns.Add(C_Lpar_Pn, C_Lpar_Pn);
                    SelectGrid.Columns.Add(C_Lpar_PnConf, C_Lpar_PnConf);
                    SelectGrid.Columns.Add(C_Lpar_Mn, C_Lpar_Mn);
                    SelectGrid.Columns.Add(C_Lpar_MnConf, C_Lpar_MnConf);
                    SelectGrid.Columns.Add(C_Lpar_IdleDetect, C_Lpar_IdleDetect);
                    SelectGrid.Columns.Add(C_Lpar_Capping, C_Lpar_Capping);
                    SelectGrid.Columns.Add(C_Lpar_AutoAct, C_Lpar_AutoAct);
                    SelectGrid.Columns.Add(C_Lpar_SelAC, C_Lpar_SelAC);
                    SelectGrid.Columns.Add(C_Lpar_PreBoot, C_Lpar_PreBoot);

                    SelectGrid.Columns.Add(C_Lpar_Numa, C_Lpar_Numa);
                    SelectGrid.Columns.Add(C_Lpar_IdelMode, C_Lpar_IdelMode);

                    SelectGrid.Columns.Add(C_Lpar_VCom, C_Lpar_VCom);
                    SelectGrid.Columns.Add(C_Lpar_VComPort, C_Lpar_VComPort);
                    SelectGrid.Columns.Add(C_Lpar_OsType, C_Lpar_OsType);
                    SelectGrid.Columns.Add(C_Lpar_IPAddress, C_Lpar_IPAddress);
                    SelectGrid.Columns.Add(C_Lpar_UserID, C_Lpar_UserID);
                    // User ID and password columns hold masked text from ChangeWordAsterisk, never
                    // the raw values.
                    SelectGrid.Columns.Add(C_Lpar_Password, C_Lpar_Password);

                    // 管理対象HVM のNumaの設定がDisableの場合,<HVM/Guest>Numaの項目を非表示にした
                    SelectGrid.Columns[C_Lpar_Numa].Visible = VirtInitialValue.GetBoolInitialValue("Guest NUMA Enable", true);
                    // Idle mode defaults to hidden, NUMA to shown, matching the HeaderPassList
                    // defaults in MakeProfileColumn.
                    SelectGrid.Columns[C_Lpar_IdelMode].Visible = VirtInitialValue.GetBoolInitialValue("Guest Idle Mode Enable", false);
                }

                //Logical Nic
                if (chkLogicNic.Checked)
                {
                    // Logical NIC columns, one LPAR row per logical NIC port as built by
                    // SetGridLPAR.
                    SelectGrid.Columns.Add(C_Logic_Nic_PCINo, C_Logic_Nic_PCINo);
                    SelectGrid.Columns.Add(C_Logic_Nic_SchMod, C_Logic_Nic_SchMod);
                    SelectGrid.Columns.Add(C_Logic_Nic_DeviceType, C_Logic_Nic_DeviceType);
                    SelectGrid.Columns.Add(C_Logic_Nic_SlotNo, C_Logic_Nic_SlotNo);
                    SelectGrid.Columns.Add(C_Logic_Nic_PhyPortNo, C_Logic_Nic_PhyPortNo);  //Port No.
                    SelectGrid.Columns.Add(C_Logic_Nic_VNicNo, C_Logic_Nic_VNicNo);
                    SelectGrid.Columns.Add(C_Logic_Nic_SegID, C_Logic_Nic_SegID);
                    SelectGrid.Columns.Add(C_Logic_Nic_SegStatus, C_Logic_Nic_SegStatus);
                    SelectGrid.Columns.Add(C_Logic_Nic_MacAddr, C_Logic_Nic_MacAddr);
                    SelectGrid.Columns.Add(C_Logic_Nic_VLanMode, C_Logic_Nic_VLanMode);
                    SelectGrid.Columns.Add(C_Logic_Nic_VLanIDs, C_Logic_Nic_VLanIDs);
                    SelectGrid.Columns.Add(C_Logic_Nic_Promiscuous, C_Logic_Nic_Promiscuous);
                    SelectGrid.Columns.Add(C_Logic_Nic_TxRate, C_Logic_Nic_TxRate);
                }

                //Logical HBA
                if (chkLogicHBA.Checked)
                {
                    // Logical HBA columns; rows pair the i-th HBA with the i-th NIC.
                    SelectGrid.Columns.Add(C_Logic_HBA_PCINo, C_Logic_HBA_PCINo);
                    SelectGrid.Columns.Add(C_Logic_HBA_SchMod, C_Logic_HBA_SchMod);
                    SelectGrid.Columns.Add(C_Logic_HBA_SlotNo, C_Logic_HBA_SlotNo);
                    SelectGrid.Columns.Add(C_Logic_HBA_PhyPortNo, C_Logic_HBA_PhyPortNo);  //Port No.
                    SelectGrid.Columns.Add(C_Logic_HBA_WWPN, C_Logic_HBA_WWPN);
                    SelectGrid.Columns.Add(C_Logic_HBA_WWNN, C_Logic_HBA_WWNN);
                    SelectGrid.Columns.Add(C_Logic_HBA_MigWWPN, C_Logic_HBA_MigWWPN);
                    SelectGrid.Columns.Add(C_Logic_HBA_MigWWNN, C_Logic_HBA_MigWWNN);
                    SelectGrid.Columns.Add(C_Logic_HBA_PortStatus, C_Logic_HBA_PortStatus);
                    SelectGrid.Columns.Add(C_Logic_HBA_VfcId, C_Logic_HBA_VfcId);
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Empties the grid so columns can be rebuilt for a new checkbox state or list type.
        /// </summary>
        public void ClearProfileColumn(DataGridView dgvSelect)
        {
            try
            {
                // Columns are removed first, then any remaining rows.
                dgvSelect.Columns.Clear();
                dgvSelect.Rows.Clear();
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Adds the rows for one HVM. With only Config checked it writes one row. Otherwise the
        /// first device port reuses the Config row, each further NIC or HBA port adds a row, and
        /// CPU rows are laid beside those rows, adding rows only when CPUs outnumber them.
        /// Remaining cells in shorter columns are dashed and every row's sort key is renumbered.
        /// </summary>
        public void PrintProfileForHVM(DataGridView dgvSelect, CChassisData c, CHvmData h)
        {
            try
            {
                // Row persists across the category blocks so the first entry of a block can write
                // onto a row made earlier.
                DataGridViewRow Row = null;
                // Application.DoEvents inside the loops lets a Close click run FormClosing
                // mid-build, so closed is checked before each row is added.
                lock (closedLock)
                {
                    if (closed)
                        return;
                }
                // Row count before this HVM's rows; CPU rows address earlier rows of this HVM as
                // Nic + i.
                int Nic = dgvSelect.Rows.Count;
                // Without any device box the HVM needs exactly one row.
                if ((!(chkPhysicsNic.Checked || chkPhysicsHBA.Checked || chkHVM_CPU.Checked)) && chkHVM_Config.Checked)
                {
                    lock (closedLock)
                    {
                        if (closed)
                            return;
                    }
                    // Rows.Add returns the new index, which is used at once to fetch that row.
                    Row = dgvSelect.Rows[dgvSelect.Rows.Add()];
                    // Every cell starts as "-" so columns no block writes still show a dash.
                    Row.SetValueAllCells("-");
                    EntryGridCommForHVM(dgvSelect, Row, c, h);
                    EntryGridConfigForHVM(dgvSelect, Row, c, h, true);
                }
                else
                {
                    // ShowConfigInfo true means the current Row exists but no device has written
                    // into it yet, so the next device writes there instead of adding a row.
                    bool ShowConfigInfo = false;
                    List<int> LoopNumList = new List<int>();
                    // LoopNumList holds [config, NIC ports, HBA ports, NIC+HBA, CPUs]. With
                    // Config, two NIC cards of two ports, one HBA of two ports and four CPUs it is
                    // [1, 4, 2, 6, 4], so MaxRowCount is 6.
                    GetLoopPortCountForHVM(h, out LoopNumList);
                    // The largest category count is the number of rows this HVM fills, used by the
                    // dash-filling step.
                    int MaxRowCount = LoopNumList.Max();
                    int RowCount = 0;
                    // The Config row comes first and counts as row one.
                    if (chkHVM_Config.Checked)
                    {
                        //HVMリスト印刷
                        lock (closedLock)
                        {
                            if (closed)
                                return;
                        }
                        // Config data is written once into this row; later blocks may place a
                        // device or CPU on the same row.
                        Row = dgvSelect.Rows[dgvSelect.Rows.Add()];
                        Row.SetValueAllCells("-");   // SetValueAllCells()は「Row.Cells[i].Value = "-"」のように実装
                        // Marks the Config row as still free for the first device port.
                        ShowConfigInfo = true;
                        RowCount++;
                        EntryGridCommForHVM(dgvSelect, Row, c, h);
                        EntryGridConfigForHVM(dgvSelect, Row, c, h, true);
                    }

                    // Each non-virtual NIC port produces one row, cards ordered by PCI number
                    // padded to two digits, so "3" sorts before "12".
                    if (chkPhysicsNic.Checked)
                    {
                        int nicCount = 0;
                        //Nicリスト印刷
                        var ListNic = from s in h.ListPNic orderby s.PciNo.PadLeft(2, '0') select s;
                        // Ports are written in each card's list order.
                        foreach (CPhyNICData n in ListNic)
                        {
                            Application.DoEvents();
                            // Virtual NICs are skipped, matching GetLoopPortCountForHVM, which
                            // leaves them out of the port count.
                            if (chkPhysicsNic.Checked && n.isVNic == true)
                            {
                                continue;
                            }

                            // ControlCnt counts ports on the card but nothing reads it here.
                            int ControlCnt = 0;
                            foreach (CPhyNicPortData k in n.ListPNicPort)
                            {
                                //Nic印刷
                                if (ShowConfigInfo != true)
                                {
                                    lock (closedLock)
                                    {
                                        if (closed)
                                            return;
                                    }

                                    // A new row gets the HVM identity cells before the device
                                    // cells.
                                    Row = dgvSelect.Rows[dgvSelect.Rows.Add()];
                                    Row.SetValueAllCells("-");
                                    EntryGridCommForHVM(dgvSelect, Row, c, h);
                                    ShowConfigInfo = true;
                                    RowCount++;
                                }
                                // With Config on, the config cells are repeated on every device
                                // row, not only on the first.
                                if (chkHVM_Config.Checked)
                                {
                                    EntryGridConfigForHVM(dgvSelect, Row, c, h, true);
                                }
                                // Port data fills the shared PCI columns plus the SNIC pair.
                                EntryGridPhysicsNicForHVM(dgvSelect, Row, n, k);
                                Row.Cells[C_LastUpdate].Value = ViewCom.CheckNullValue(h.UpdateTime);
                                ControlCnt++;
                                // The row is now used, so the next port adds a new one.
                                ShowConfigInfo = false;
                            }
                            nicCount++;
                        }
                    }
                    // HBA ports follow the NIC ports in the same column set, cards ordered by
                    // padded PCI number.
                    if (chkPhysicsHBA.Checked)
                    {
                        //Hba印刷
                        var ListHba = from s in h.ListPHba orderby s.PciNo.PadLeft(2, '0') select s;
                        // Each HBA card's ports are visited in list order.
                        foreach (CPhyHBAData hb in ListHba)
                        {
                            Application.DoEvents();
                            int ControlCnt = 0;
                            // Same row reuse as NIC: only the first port may land on the free
                            // Config row.
                            foreach (CPhyHBAPortData hp in hb.ListPHbaPort)
                            {
                                //Hba印刷
                                if (ShowConfigInfo != true)
                                {
                                    lock (closedLock)
                                    {
                                        if (closed)
                                            return;
                                    }

                                    // HBA rows are added after every NIC row of this HVM.
                                    Row = dgvSelect.Rows[dgvSelect.Rows.Add()];
                                    Row.SetValueAllCells("-");
                                    EntryGridCommForHVM(dgvSelect, Row, c, h);
                                    ShowConfigInfo = true;
                                    RowCount++;
                                }
                                if (chkHVM_Config.Checked)
                                {
                                    EntryGridConfigForHVM(dgvSelect, Row, c, h, true);
                                }

                                // Sets device type "HBA" and dashes the SNIC pair when NIC columns
                                // exist.
                                EntryGridPhysicsHBAForHVM(dgvSelect, Row, hb, hp);
                                Row.Cells[C_LastUpdate].Value = ViewCom.CheckNullValue(h.UpdateTime);
                                ControlCnt++;
                                ShowConfigInfo = false;
                            }
                        }
                    }
                    // CPU rows fill the CPU and group columns of rows already made for this HVM
                    // before adding new rows.
                    if (chkHVM_CPU.Checked)
                    {
                        List<string> CpuGroupNoList = new List<string>();
                        //物理CPUリスト印刷
                        for (int i = 0; i < h.ListPCpu.Count; i++)
                        {
                            // Lets pending window messages run during long CPU lists.
                            Application.DoEvents();
                            // When the Config row is still free it is reused; otherwise an
                            // existing row or a new one is chosen.
                            if (ShowConfigInfo != true)
                            {
                                lock (closedLock)
                                {
                                    if (closed)
                                        return;
                                }

                                // With Config and two NIC ports there are two rows, so CPU 0 and
                                // CPU 1 go onto rows Nic + 0 and Nic + 1 and CPU 2 adds a third
                                // row.
                                if (RowCount > i)
                                {
                                    // Reuses the i-th row of this HVM, whose device cells are
                                    // already set.
                                    Row = dgvSelect.Rows[Nic + i];
                                }
                                else
                                {
                                    // More CPUs than existing rows: the row is added and gets
                                    // identity cells.
                                    Row = dgvSelect.Rows[dgvSelect.Rows.Add()];
                                    Row.SetValueAllCells("-");   // SetValueAllCells()は「Row.Cells[i].Value = "-"」のように実装
                                    EntryGridCommForHVM(dgvSelect, Row, c, h);
                                    ShowConfigInfo = true;
                                    RowCount++;
                                }
                            }
                            // Config cells are written again on each CPU row when Config is
                            // checked.
                            if (chkHVM_Config.Checked)
                            {
                                EntryGridConfigForHVM(dgvSelect, Row, c, h, true);
                            }
                            bool ExistProcGroup = false;
                            // Writes the CPU fields, then the fields of its processor group.
                            EntryGridPhysicsCPUForHVM(dgvSelect, Row, h.ListPCpu[i]);
                            // With no groups defined the group cells are dashed.
                            if (h.ListProcGrp.Count == 0)
                            {
                                EntryGridProcGroupForHVM(dgvSelect, Row, null, h);
                            }
                            else
                            {
                                // Finds the first group whose number equals the CPU's group; its
                                // fields fill the row.
                                foreach (CProcGroupData p in h.ListProcGrp)
                                {
                                    // Matching is by string equality on group numbers.
                                    if (h.ListPCpu[i].Group == p.ProcGroupNo)
                                    {
                                        EntryGridProcGroupForHVM(dgvSelect, Row, p, h);
                                        ExistProcGroup = true;

                                        // CpuGroupNoList collects group numbers seen; the loop
                                        // breaks after the first match.
                                        if (CpuGroupNoList.Count == 0)
                                        {
                                            CpuGroupNoList.Add(h.ListPCpu[i].Group);
                                            break;
                                        }
                                        foreach (var CpuGroupNo in CpuGroupNoList)
                                        {
                                            if (CpuGroupNo != h.ListPCpu[i].Group)
                                            {
                                                CpuGroupNoList.Add(h.ListPCpu[i].Group);
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                // A CPU whose group matches none of the listed groups gets dashed
                                // group cells.
                                if (ExistProcGroup == false)
                                {
                                    EntryGridProcGroupForHVM(dgvSelect, Row, null, h);
                                }
                            }

                            // Entry Date is written on every CPU row.
                            Row.Cells[C_LastUpdate].Value = ViewCom.CheckNullValue(h.UpdateTime);

                            // The row is used, so the next CPU either reuses the next existing row
                            // or adds one.
                            ShowConfigInfo = false;
                        }
                    }

                    //---------Null帯を印刷---------------------------------------------------------------------------
                    if (chkPhysicsHBA.Checked || chkPhysicsNic.Checked)
                    {
                        // When NIC+HBA rows are fewer than the HVM's row count, the rows after
                        // them get dashes in the NIC/HBA columns and a recomputed sort key.
                        if (MaxRowCount != LoopNumList[3])
                        {
                            EntryGridCoverLine(LoopNumList[3], MaxRowCount, dgvSelect, Row, NIC_HBA_COUNT);
                        }
                    }
                    // The same dash filling for CPU and group columns when other categories needed
                    // more rows than there are CPUs.
                    if (chkHVM_CPU.Checked)
                    {
                        // With four CPUs and six rows, rows 5 and 6 of this HVM get dashed CPU and
                        // group cells.
                        if ((MaxRowCount != LoopNumList[4]))
                        {
                            EntryGridCoverLine(LoopNumList[4], MaxRowCount, dgvSelect, Row, CPU_COUNT);
                        }
                    }

                    // The sort key of every grid row is overwritten with its index, so the keys
                    // set by EntryGridCommForHVM and EntryGridCoverLine are replaced and the sort
                    // keeps insertion order.
                    for (int i = 0; ((dgvSelect.RowCount > i)); i++)
                    {
                        // Stored as an int; SortCompare reads it via ToString and parses it back
                        // for a numeric comparison.
                        dgvSelect[C_SortID, i].Value = i;
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Dashes one category's columns in the rows from nowLine up to MaxLine of the current HVM.
        /// Those rows are taken as the last MaxLine rows of the grid, so the HVM's rows must be the
        /// most recent ones.
        /// </summary>
        private void EntryGridCoverLine(int nowLine , int MaxLine , DataGridView dgvSelect, DataGridViewRow Row, int ColType)
        {
            try
            {
                int GridLineNo;
                // The passed Row is overwritten by each computed row.
                for (int LineRow = nowLine; LineRow < MaxLine; LineRow++)
                {
                    // With 20 grid rows and MaxLine 6, LineRow 4 maps to row 20 - 6 + 4 = 18, the
                    // fifth row of this HVM.
                    GridLineNo = dgvSelect.Rows.Count - MaxLine + LineRow;
                    Row = dgvSelect.Rows[GridLineNo];
                    // Only NIC_HBA_COUNT, CPU_COUNT and PROC_G_COUNT write anything; the other
                    // codes are accepted and do nothing.
                    switch (ColType)
                    {
                        case CONFIG_COUNT:
                            break;
                        case NIC_COUNT:
                            break;
                        case HBA_COUNT:
                            break;
                        case NIC_HBA_COUNT:
                            EntryGridNullPhysicsNICHBAForHVM(dgvSelect, Row);
                            break;
                        case CPU_COUNT:
                            EntryGridPhysicsCPUForHVM(dgvSelect, Row, null);
                            EntryGridProcGroupForHVM(dgvSelect, Row, null, null);
                            break;
                        case PROC_G_COUNT:
                            EntryGridProcGroupForHVM(dgvSelect, Row, null, null);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Writes the identity cells that every HVM row carries: chassis object ID, sort key,
        /// chassis ID, partition number and HVM ID.
        /// </summary>
        public void EntryGridCommForHVM(DataGridView targetView, DataGridViewRow Row, CChassisData c, CHvmData h)
        {
            try
            {
                Row.Cells[C_ChaObjID].Value = ViewCom.CheckNullValue(c.ID);
                // The first sort key is chassis serial number joined with the partition location
                // as text; PrintProfileForHVM later replaces it with the row index.
                Row.Cells[C_SortID].Value = ViewCom.CheckNullValue(c.SerialNo + h.Location);
                Row.Cells[C_ChassisID].Value = ViewCom.CheckNullValue(c.ChassisID);
                Row.Cells[C_Location].Value = ViewCom.CheckNullValue(h.Location);
                Row.Cells[C_HVMID].Value = ViewCom.CheckNullValue(h.HvmID);
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Writes all HVM configuration cells, or dashes when showNull is false; every caller here
        /// passes true. The columns it writes exist only with HVM Config checked.
        /// </summary>
        public void EntryGridConfigForHVM(DataGridView targetView, DataGridViewRow Row, CChassisData c, CHvmData h, bool showNull)
        {
            try
            {
                // true takes values from c and h; false writes "-" everywhere, including Entry
                // Date.
                if (showNull)
                {
                    Row.Cells[C_Chassis].Value = ViewCom.CheckNullValue(c.SerialNo);
                    // IP-type values go through CheckNullValue, then ToString, then
                    // VirtLib.TrimIpZeroExtend.
                    Row.Cells[C_HVMIP].Value = VirtLib.TrimIpZeroExtend((ViewCom.CheckNullValue(h.HvmIP)).ToString());
                    Row.Cells[C_HVM_SubMask].Value = VirtLib.TrimIpZeroExtend((ViewCom.CheckNullValue(h.SubMask)).ToString());
                    Row.Cells[C_HVM_DefGW].Value = VirtLib.TrimIpZeroExtend((ViewCom.CheckNullValue(h.DefGW)).ToString());
                    Row.Cells[C_HVMID].Value = ViewCom.CheckNullValue(h.HvmID);
                    Row.Cells[C_HVM_SerialNo].Value = ViewCom.CheckNullValue(h.SerialNo);
                    Row.Cells[C_HVM_BladeCnt].Value = ViewCom.CheckNullValue(h.BladeCnt);
                    Row.Cells[C_HVM_BladeSerialNo].Value = ViewCom.CheckNullValue(h.BladeSerialNo);
                    Row.Cells[C_HVM_BladeType].Value = ViewCom.CheckNullValue(h.BladeType);
                    Row.Cells[C_HVM_MaxLPARCnt].Value = ViewCom.CheckNullValue(h.MaxLPARCnt);
                    Row.Cells[C_HVM_VNicSystemNo].Value = ViewCom.CheckNullValue(h.VNicSystemNo);
                    Row.Cells[C_HVM_TotalCpu].Value = ViewCom.CheckNullValue(h.TotalCpu);
                    Row.Cells[C_HVM_TotalMem].Value = ViewCom.CheckNullValue(h.TotalMem);
                    Row.Cells[C_HVM_SysMem].Value = ViewCom.CheckNullValue(h.SysMem);
                    Row.Cells[C_HVM_UserMem].Value = ViewCom.CheckNullValue(h.UserMem);
                    Row.Cells[C_HVM_RemainMem].Value = ViewCom.CheckNullValue(h.RemainMem);
                    Row.Cells[C_HVM_AutoShutdown].Value = ViewCom.CheckNullValue(h.AutoShutdown);
                    Row.Cells[C_HVM_PreState].Value = ViewCom.CheckNullValue(h.PreState);
                    // The SVP address comes from the chassis: empty or null becomes "-", and
                    // "unknown" in any letter case becomes "*".
                    string chasyuuSVPIp = "";
                    chasyuuSVPIp = c.SvpIP;
                    if (string.IsNullOrEmpty(chasyuuSVPIp)) {
                        chasyuuSVPIp = "-";
                    }
                    // Both sides are lowered, so "UNKNOWN", "Unknown" and "unknown" all match.
                    if (chasyuuSVPIp.ToLower() == "UnKnown".ToLower()) {
                        chasyuuSVPIp = "*";
                    }
                    Row.Cells[C_HVM_SVPIpAddr].Value = ViewCom.CheckNullValue(chasyuuSVPIp);
                    Row.Cells[C_HVM_BMCIpAddr].Value = ViewCom.CheckNullValue(h.BMCIpAddr);
                    Row.Cells[C_HVM_ProductName].Value = ViewCom.CheckNullValue(h.ProductName);
                    Row.Cells[C_HVM_LicenseType].Value = ViewCom.CheckNullValue(h.LicenseType);
                    Row.Cells[C_HVM_ValidThru].Value = ViewCom.CheckNullValue(h.ValidThru);
                    Row.Cells[C_HVM_OperatingMode].Value = ViewCom.CheckNullValue(h.OperatingMode);
                    Row.Cells[C_HVM_OperatingModeNow].Value = ViewCom.CheckNullValue(h.OperatingModeNow);
                    Row.Cells[C_HVM_TimeZone].Value = ViewCom.CheckNullValue(h.Timezone);
                    Row.Cells[C_HVM_TimeImport].Value = ViewCom.CheckNullValue(h.NTPTimeImport);
                    Row.Cells[C_HVM_TimeSync].Value = ViewCom.CheckNullValue(h.NTP);
                    Row.Cells[C_HVM_NTPIpAddr1].Value = ViewCom.CheckNullValue(h.NTP1Server);
                    Row.Cells[C_HVM_NTPIpAddr2].Value = ViewCom.CheckNullValue(h.NTP2Server);
                    Row.Cells[C_LastUpdate].Value = ViewCom.CheckNullValue(h.UpdateTime);
                    Row.Cells[C_HVM_Numa].Value = ViewCom.CheckNullValue(h.NUMA);

                    // BSM entries beyond ListBsm get "*"; with one entry, pairs 2 to 4 are "*".
                    for (int i = 0; i < BsmCnt; i++)
                    {
                        string headerIp = C_HVM_BSMIp.Replace("_", (i + 1).ToString());
                        string headerPort = C_HVM_BSMPort.Replace("_", (i + 1).ToString());

                        // Index at or past the list length means no entry exists for that pair.
                        if (i >= h.ListBsm.Count)
                        {
                            Row.Cells[headerIp].Value = "*";
                            Row.Cells[headerPort].Value = "*";
                        }
                        else
                        {
                            Row.Cells[headerIp].Value = VirtLib.TrimIpZeroExtend((ViewCom.CheckNullValue(h.ListBsm[i].IPAddress)).ToString());
                            Row.Cells[headerPort].Value = ViewCom.CheckNullValue(h.ListBsm[i].Port);
                        }
                    }
                    // CLI addresses follow the same rule, "*" past ListCli.Count.
                    for (int i = 0; i < CliCnt; i++)
                    {
                        string header = C_HVM_CLIIp.Replace("_", (i + 1).ToString());

                        if (i >= h.ListCli.Count)
                        {
                            Row.Cells[header].Value = "*";
                        }
                        else
                        {
                            Row.Cells[header].Value = VirtLib.TrimIpZeroExtend((ViewCom.CheckNullValue(h.ListCli[i].IPAddress)).ToString());
                        }
                    }
                }
                else
                {
                    // The dash branch covers the same cells as the value branch.
                    Row.Cells[C_Chassis].Value = "-";
                    Row.Cells[C_HVMIP].Value = "-";
                    Row.Cells[C_HVM_SubMask].Value = "-";
                    Row.Cells[C_HVM_DefGW].Value = "-";
                    Row.Cells[C_HVMID].Value = "-";
                    Row.Cells[C_HVM_SerialNo].Value = "-";
                    Row.Cells[C_HVM_BladeCnt].Value = "-";
                    Row.Cells[C_HVM_BladeSerialNo].Value = "-";
                    Row.Cells[C_HVM_BladeType].Value = "-";
                    Row.Cells[C_HVM_MaxLPARCnt].Value = "-";
                    Row.Cells[C_HVM_VNicSystemNo].Value = "-";
                    Row.Cells[C_HVM_TotalCpu].Value = "-";
                    Row.Cells[C_HVM_TotalMem].Value = "-";
                    Row.Cells[C_HVM_SysMem].Value = "-";
                    Row.Cells[C_HVM_UserMem].Value = "-";
                    Row.Cells[C_HVM_RemainMem].Value = "-";
                    Row.Cells[C_HVM_AutoShutdown].Value = "-";
                    Row.Cells[C_HVM_PreState].Value = "-";
                    Row.Cells[C_HVM_SVPIpAddr].Value = "-";
                    Row.Cells[C_HVM_BMCIpAddr].Value = "-";
                    Row.Cells[C_HVM_ProductName].Value = "-";
                    Row.Cells[C_HVM_LicenseType].Value = "-";
                    Row.Cells[C_HVM_ValidThru].Value = "-";
                    Row.Cells[C_HVM_OperatingMode].Value = "-";
                    Row.Cells[C_HVM_OperatingModeNow].Value = "-";
                    Row.Cells[C_HVM_TimeZone].Value = "-";
                    Row.Cells[C_HVM_TimeImport].Value = "-";
                    Row.Cells[C_HVM_TimeSync].Value = "-";
                    Row.Cells[C_HVM_NTPIpAddr1].Value = "-";
                    Row.Cells[C_HVM_NTPIpAddr2].Value = "-";
                    Row.Cells[C_LastUpdate].Value = "-";
                    Row.Cells[C_HVM_Numa].Value = "-";

                    for (int i = 0; i < BsmCnt; i++)
                    {
                        string headerIp = C_HVM_BSMIp.Replace("_", (i + 1).ToString());
                        string headerPort = C_HVM_BSMPort.Replace("_", (i + 1).ToString());
                        Row.Cells[headerIp].Value = "-";
                        Row.Cells[headerPort].Value = "-";
                    }
                    for (int i = 0; i < CliCnt; i++)
                    {
                        string header = C_HVM_CLIIp.Replace("_", (i + 1).ToString());
                        Row.Cells[header].Value = "-";
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Returns five counts in the order given by the index constants: 1 or 0 for Config,
        /// non-virtual NIC ports, HBA ports, their sum, and CPUs; categories whose box is unchecked
        /// count 0. Port counts come from each card's PortCnt. On an exception the list becomes
        /// null.
        /// </summary>
        public void GetLoopPortCountForHVM(CHvmData HVM, out List<int> ListCount)
        {
            try
            {
                // These two objects are created but not read in the method.
                CPhyNICData PNic = new CPhyNICData();
                CPhyHBAData PHBA = new CPhyHBAData();
                int ConfigCount = 0, MaxNicCount = 0, MaxHbaCount = 0, AddNicHba = 0 , CpuCount = 0 , ProcGroupCount = 0;
                ListCount = new List<int>();

                //Hvm
                if (chkHVM_Config.Checked)
                {
                    // Config contributes exactly one row.
                    ConfigCount = 1;
                }

                //Nic
                if (chkPhysicsNic.Checked)
                {
                    // Virtual NICs are skipped here as in PrintProfileForHVM.
                    foreach (CPhyNICData Nic in HVM.ListPNic)
                    {
                        if (Nic.isVNic != true)
                        {
                            // Sums PortCnt over cards; two cards of two ports give 4.
                            MaxNicCount = MaxNicCount + Nic.PortCnt;
                        }
                    }
                }

                //Hba
                if (chkPhysicsHBA.Checked)
                {
                    // HBA ports are summed over every card.
                    foreach (CPhyHBAData Hba in HVM.ListPHba)
                    {
                        MaxHbaCount = MaxHbaCount + Hba.PortCnt;
                    }
                }

                //NicHba
                if (chkPhysicsNic.Checked || chkPhysicsHBA.Checked)
                {
                    // NIC and HBA rows are stacked in one column set, so their sum is the rows
                    // they need together.
                    AddNicHba = MaxNicCount + MaxHbaCount;
                }

                //Cpu
                if (chkHVM_CPU.Checked)
                {
                    // One row per physical CPU.
                    CpuCount = HVM.ListPCpu.Count;
                }

                //ProcGroup
                if (chkHVM_CPU.Checked)
                {
                    ProcGroupCount = HVM.ListProcGrp.Count;
                }

                // Order matters: callers read index 3 for NIC+HBA and 4 for CPU.
                ListCount.Add(ConfigCount);
                ListCount.Add(MaxNicCount);
                ListCount.Add(MaxHbaCount);
                ListCount.Add(AddNicHba);
                ListCount.Add(CpuCount);
            }
            catch (System.Exception ex)
            {
                // Null signals failure to the caller.
                ListCount = null;
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Writes one NIC port's cells; device type "NIC" is written in both cases.
        /// </summary>
        public void EntryGridPhysicsNicForHVM(DataGridView targetView, DataGridViewRow Row, CPhyNICData PNic, CPhyNicPortData NicPort)
        {
            try
            {
                // The constant goes through CheckNullValue like every other value.
                Row.Cells[C_NIC_HBA_TYPE].Value = ViewCom.CheckNullValue("NIC");
                // With PNic null only the PCI number, port, schedule and SNIC cells are dashed;
                // the rest keep their earlier "-" from SetValueAllCells.
                if (PNic != null)
                {
                    Row.Cells[C_PNIC_SNicNo].Value = ViewCom.CheckNullValue(NicPort.SNicNo);
                    Row.Cells[C_PNIC_SegId].Value = ViewCom.CheckNullValue(NicPort.SegId);
                    Row.Cells[C_PciNo].Value = ViewCom.CheckNullValue(PNic.PciNo);
                    Row.Cells[C_PCI_PortNo].Value = ViewCom.CheckNullValue(NicPort.PortNo);
                    Row.Cells[C_PCI_SchMod].Value = ViewCom.CheckNullValue(NicPort.SchMod);
                    Row.Cells[C_PCI_Location].Value = ViewCom.CheckNullValue(NicPort.Location);
                    Row.Cells[C_PCI_ADDR].Value = ViewCom.CheckNullValue(NicPort.PciConfigAddr());
                    Row.Cells[C_VendorName].Value = ViewCom.CheckNullValue(NicPort.VendorName);
                    Row.Cells[C_DevName].Value = ViewCom.CheckNullValue(NicPort.DevName);
                    Row.Cells[C_DevStatus].Value = ViewCom.CheckNullValue(NicPort.DevStatus);
                    Row.Cells[C_FWVersion].Value = ViewCom.CheckNullValue(NicPort.FWVersion);
                }
                else
                {
                    Row.Cells[C_PciNo].Value = "-";
                    Row.Cells[C_PCI_PortNo].Value = "-";
                    Row.Cells[C_PCI_SchMod].Value = "-";
                    Row.Cells[C_PNIC_SNicNo].Value = "-";
                    Row.Cells[C_PNIC_SegId].Value = "-";
                }
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// Sets every physical NIC/HBA cell to "-", the SNIC pair included, so it needs the NIC
        /// column set to exist.
        /// </summary>
        public void EntryGridPhysicsNicHBAForHVMALLNothing(DataGridView targetView, DataGridViewRow Row, CPhyNICData PNic, CPhyNicPortData NicPort)
        {
            Row.Cells[C_NIC_HBA_TYPE].Value = "-";
            Row.Cells[C_PNIC_SNicNo].Value = "-";
            Row.Cells[C_PNIC_SegId].Value = "-";
            Row.Cells[C_PciNo].Value = "-";
            Row.Cells[C_PCI_PortNo].Value = "-";
            Row.Cells[C_PCI_SchMod].Value = "-";
            Row.Cells[C_PCI_Location].Value = "-";
            Row.Cells[C_PCI_ADDR].Value = "-";
            Row.Cells[C_VendorName].Value = "-";
            Row.Cells[C_DevName].Value = "-";
            Row.Cells[C_DevStatus].Value = "-";
            Row.Cells[C_FWVersion].Value = "-";
        }
        /// <summary>
        /// Writes one HBA port's cells; PCI number comes from the port, not from the card.
        /// </summary>
        public void EntryGridPhysicsHBAForHVM(DataGridView targetView, DataGridViewRow Row, CPhyHBAData PHBA, CPhyHBAPortData HBAPort)
        {
            try
            {
                // Device type "HBA" distinguishes these rows from NIC rows in the shared columns.
                Row.Cells[C_NIC_HBA_TYPE].Value = ViewCom.CheckNullValue("HBA");
                if (PHBA != null)
                {
                    // The SNIC columns exist only when Physical NIC is checked; Row.Cells with an
                    // unknown column name throws, hence the check.
                    if (chkPhysicsNic.Checked)
                    {
                        Row.Cells[C_PNIC_SNicNo].Value = "-";
                        Row.Cells[C_PNIC_SegId].Value = "-";
                    }
                    // Values come from the port object; the card is only tested for null.
                    Row.Cells[C_PciNo].Value = ViewCom.CheckNullValue(HBAPort.PciNo);
                    Row.Cells[C_PCI_PortNo].Value = ViewCom.CheckNullValue(HBAPort.PortNo);
                    Row.Cells[C_PCI_SchMod].Value = ViewCom.CheckNullValue(HBAPort.SchMod);
                    Row.Cells[C_PCI_Location].Value = ViewCom.CheckNullValue(HBAPort.Location);
                    Row.Cells[C_PCI_ADDR].Value = ViewCom.CheckNullValue(HBAPort.PciConfigAddr());
                    Row.Cells[C_VendorName].Value = ViewCom.CheckNullValue(HBAPort.VendorName);
                    Row.Cells[C_DevName].Value = ViewCom.CheckNullValue(HBAPort.DevName);
                    Row.Cells[C_DevStatus].Value = ViewCom.CheckNullValue(HBAPort.DevStatus);
                    Row.Cells[C_FWVersion].Value = ViewCom.CheckNullValue(HBAPort.FWVersion);
                }
                else
                {
                    if (chkPhysicsNic.Checked)
                    {
                        Row.Cells[C_PNIC_SNicNo].Value = "-";
                        Row.Cells[C_PNIC_SegId].Value = "-";
                    }
                    Row.Cells[C_PciNo].Value = "-";
                    Row.Cells[C_PCI_PortNo].Value = "-";
                    Row.Cells[C_PCI_SchMod].Value = "-";
                    Row.Cells[C_PCI_Location].Value = "-";
                    Row.Cells[C_PCI_ADDR].Value = "-";
                    Row.Cells[C_VendorName].Value = "-";
                    Row.Cells[C_DevName].Value = "-";
                    Row.Cells[C_DevStatus].Value = "-";
                    Row.Cells[C_FWVersion].Value = "-";
                }
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Dashes the NIC/HBA cells of a row that has no port, and rebuilds its sort key with high
        /// placeholder values.
        /// </summary>
        public void EntryGridNullPhysicsNICHBAForHVM(DataGridView targetView, DataGridViewRow Row)
        {
            try
            {
                Row.Cells[C_NIC_HBA_TYPE].Value = "-";
                // The SNIC pair exists only with Physical NIC checked.
                if (chkPhysicsNic.Checked)
                {
                    Row.Cells[C_PNIC_SNicNo].Value = "-";
                    Row.Cells[C_PNIC_SegId].Value = "-";
                }
                // With current key "5" and all parts null the key becomes "5999ZZZZZZ99".
                Row.Cells[C_SortID].Value = ViewCom.CheckNullValue(SetSortNoNIC_HBA(Row.Cells[C_SortID].Value.ToString(), null, null, null));
                Row.Cells[C_PciNo].Value = "-";
                Row.Cells[C_PCI_PortNo].Value = "-";
                Row.Cells[C_PCI_SchMod].Value = "-";
                Row.Cells[C_PCI_Location].Value = "-";
                Row.Cells[C_PCI_ADDR].Value = "-";
                Row.Cells[C_VendorName].Value = "-";
                Row.Cells[C_DevName].Value = "-";
                Row.Cells[C_DevStatus].Value = "-";
                Row.Cells[C_FWVersion].Value = "-";
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Writes a CPU's eleven cells or, with null, dashes them; EntryGridCoverLine passes null
        /// for rows past the CPU count.
        /// </summary>
        public void EntryGridPhysicsCPUForHVM(DataGridView targetView, DataGridViewRow Row, CPhyCpuData PCPU)
        {
            try
            {
                // Null means this row carries no CPU.
                if (PCPU != null)
                {
                    Row.Cells[C_PCPU_CPU_NO].Value = ViewCom.CheckNullValue(PCPU.PCpuNo);
                    Row.Cells[C_PCPU_BLADE_NO].Value = ViewCom.CheckNullValue(PCPU.BladeNo);
                    Row.Cells[C_PCPU_DIE_NO].Value = ViewCom.CheckNullValue(PCPU.DieNo);
                    Row.Cells[C_PCPU_CORE_NO].Value = ViewCom.CheckNullValue(PCPU.CoreNo);
                    Row.Cells[C_PCPU_THREAD_NO].Value = ViewCom.CheckNullValue(PCPU.ThreadNo);
                    Row.Cells[C_PCPU_STATUS].Value = ViewCom.CheckNullValue(PCPU.Status);
                    Row.Cells[C_PCPU_SCHD].Value = ViewCom.CheckNullValue(PCPU.Schedule);
                    Row.Cells[C_PCPU_GHZ].Value = ViewCom.CheckNullValue(PCPU.Freq_GHz);
                    Row.Cells[C_PCPU_GROUP].Value = ViewCom.CheckNullValue(PCPU.Group);
                    Row.Cells[C_PCPU_STATE].Value = ViewCom.CheckNullValue(PCPU.State);
                    Row.Cells[C_PCPU_NODE].Value = ViewCom.CheckNullValue(PCPU.NodeNo);
                }
                else
                {
                    Row.Cells[C_PCPU_CPU_NO].Value = "-";
                    Row.Cells[C_PCPU_BLADE_NO].Value = "-";
                    Row.Cells[C_PCPU_DIE_NO].Value = "-";
                    Row.Cells[C_PCPU_CORE_NO].Value = "-";
                    Row.Cells[C_PCPU_THREAD_NO].Value = "-";
                    Row.Cells[C_PCPU_STATUS].Value = "-";
                    Row.Cells[C_PCPU_SCHD].Value = "-";
                    Row.Cells[C_PCPU_GHZ].Value = "-";
                    Row.Cells[C_PCPU_GROUP].Value = "-";
                    Row.Cells[C_PCPU_STATE].Value = "-";
                    Row.Cells[C_PCPU_NODE].Value = "-";
                }
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Writes the group's name and core counts, then scans the HVM's LPARs: the first LPAR in
        /// the group supplies the dedicated and shared CPU cells, and the LPAR number cell ends up
        /// with VirtLib.GetRangeString over the distinct LPAR numbers found. A null group dashes
        /// everything.
        /// </summary>
        public void EntryGridProcGroupForHVM(DataGridView targetView, DataGridViewRow Row, CProcGroupData ProcGroup, CHvmData h)
        {
            try
            {
                // h is read only in this branch; EntryGridCoverLine passes null for both.
                if (ProcGroup != null)
                {
                    Row.Cells[C_PROC_G_GroupName].Value = ViewCom.CheckNullValue(ProcGroup.GroupName);
                    Row.Cells[C_PROC_G_TotalCore].Value = ViewCom.CheckNullValue(ProcGroup.TotalCore);
                    Row.Cells[C_PROC_G_ShrCore].Value = ViewCom.CheckNullValue(ProcGroup.ShrCore);
                    Row.Cells[C_PROC_G_DedCore].Value = ViewCom.CheckNullValue(ProcGroup.DedCore);
                    // Defaults when no LPAR belongs to the group.
                    Row.Cells[C_PROC_G_LparNo].Value = "-";
                    Row.Cells[C_PROC_G_Lpar_CPU_Ded].Value = "-";
                    Row.Cells[C_PROC_G_Lpar_CPU_Shr].Value = "-";
                    string LparNoList = "";
                    List<int> LoopLparNoList = new List<int>();
                    // LPARs are visited in list order, so the first matching one supplies the CPU
                    // counts.
                    foreach (CLparData l in h.ListLpar)
                    {
                        if (l.ProcGroupNo == ProcGroup.ProcGroupNo)
                        {
                            // The first match sets the CPU cells and starts the distinct number
                            // list.
                            if (LparNoList == "")
                            {
                                LparNoList = LparNoList + ViewCom.CheckNullValue(l.LparNo).ToString();
                                LoopLparNoList.Add(l.LparNo);
                                Row.Cells[C_PROC_G_LparNo].Value = ViewCom.CheckNullValue(l.LparNo);
                                Row.Cells[C_PROC_G_Lpar_CPU_Ded].Value = ViewCom.CheckNullValue(l.DedCPU);
                                Row.Cells[C_PROC_G_Lpar_CPU_Shr].Value = ViewCom.CheckNullValue(l.ShrCPU);
                            }
                            else
                            {
                                // Later matches only add their number when it is not yet listed.
                                LparNoList = LparNoList + "," + ViewCom.CheckNullValue(l.LparNo).ToString();
                                bool Append = false;
                                // Linear duplicate check; numbers already listed are not added
                                // again.
                                foreach (int l_No in LoopLparNoList)
                                {
                                    if (l_No == l.LparNo)
                                    {
                                        Append = true;
                                    }
                                }
                                if (Append == false)
                                {
                                    LoopLparNoList.Add(l.LparNo);
                                }
                            }
                        }
                    }
                    //--------ProcGroup項目 LPAR No単一出力------------------
                    Row.Cells[C_PROC_G_LparNo].Value = ViewCom.CheckNullValue(VirtLib.GetRangeString(LoopLparNoList));
                }
                else
                {
                    // Dashes for rows without a group.
                    Row.Cells[C_PROC_G_GroupName].Value = "-";
                    Row.Cells[C_PROC_G_TotalCore].Value = "-";
                    Row.Cells[C_PROC_G_ShrCore].Value = "-";
                    Row.Cells[C_PROC_G_DedCore].Value = "-";
                    Row.Cells[C_PROC_G_LparNo].Value = "-";
                    Row.Cells[C_PROC_G_Lpar_CPU_Ded].Value = "-";
                    Row.Cells[C_PROC_G_Lpar_CPU_Shr].Value = "-";
                }
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        delegate void del_PrintProfileLPAR(DataGridView dgvSelect, CChassisData c, CHvmData h, List<CLparData> lplist, string LparID);
        /// <summary>
        /// Prints the LPARs of one HVM ordered by LPAR number. With an empty LparID all are
        /// printed; otherwise only the one with that ID, and the method returns right after it,
        /// before the renumbering loop.
        /// </summary>
        public void PrintProfileLPAR(DataGridView dgvSelect, CChassisData c, CHvmData h, List<CLparData> lplist, string LparID)
        {
            try
            {
                int CountDefineTrue = 0;
                foreach (CLparData l in lplist)
                {
                    if (l.Defined)
                    {
                        CountDefineTrue++;
                    }
                }
                // Ordering by LparNo decides row order for this HVM.
                foreach (CLparData l in lplist.OrderBy(l => l.LparNo))
                {
                    // Non-empty IDs come from tree entries containing "LPAR".
                    if (LparID != "")
                    {
                        // Only an exact ID match prints; LPARs of other HVMs never match.
                        if (LparID == l.ID)
                        {
                            SetGridLPAR(dgvSelect, c, h, h.ListLpar, l);
                            return;
                        }
                    }
                    else
                    {
                        // SetGridLPAR may still skip an LPAR according to the Show Undefined and
                        // checkbox rules.
                        SetGridLPAR(dgvSelect, c, h, h.ListLpar, l);
                    }
                }

                // Renumbers every grid row, not only this HVM's, so keys always equal row indexes
                // after a full call.
                for (int i = 0; ((dgvSelect.RowCount > i)); i++)
                {
                    // Stored as a string; SortCompare parses it, so "10" sorts after "9" instead
                    // of before it.
                    dgvSelect[C_SortID, i].Value = i.ToString();  // DataGridViewコントロールの「ソートすると正しい順序で並ばない問題」の解消
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Adds the rows for one LPAR. Undefined LPARs appear only with Show Undefined checked.
        /// Without Config, an LPAR needs to be defined and to pass CheckLoopExec to appear. Rows
        /// equal the larger of its logical NIC and HBA counts, the i-th row pairing the i-th NIC
        /// with the i-th HBA.
        /// </summary>
        private void SetGridLPAR(DataGridView dgvSelect, CChassisData c, CHvmData h, List<CLparData> lplist, CLparData l)
        {
            try
            {
                int Row = 0;
                // Skips undefined LPARs unless Show Undefined is checked.
                if (!(l.Defined || chkShowUndef.Checked))
                {
                    return;
                }
                // With Config off, a defined LPAR with no logical device for the checked boxes is
                // skipped; with Config on every remaining LPAR gets at least one row.
                if (!(CheckLoopExec(l, 0) || chkLPAR_Config.Checked) || (!l.Defined && !chkLPAR_Config.Checked))
                {
                    return;
                }

                // Checked again before adding, because DoEvents elsewhere may have let FormClosing
                // run.
                lock (closedLock)
                {
                    if (closed)
                        return;
                }

                // The first row always exists; later indexes add further rows.
                DataGridViewRow goRow = dgvSelect.Rows[dgvSelect.Rows.Add()];
                goRow.SetValueAllCells("-");
                // Identity cells first, then basic LPAR data when Config is checked.
                EntryGridCommon(dgvSelect, goRow, c, h, l);
                // EntryGridLparBasic writes cells that exist only when Config is checked.
                if (chkLPAR_Config.Checked)
                {
                    EntryGridLparBasic(dgvSelect, goRow, c, h, l);
                }
                // An undefined LPAR gets dashed device cells; when a device box is checked that
                // ends its output at one row.
                if (l.Defined == false)
                {
                    if (LPARDefFalse(dgvSelect, goRow, c, h, l.Defined))
                    {
                        return;
                    }
                }
                // Row here is the row count needed, the larger list length for the checked device
                // boxes.
                GetLoopCountForLPAR(l, out Row);
                // A defined LPAR without devices gets dashes; with no device box checked the count
                // is 0 and the loop below does nothing.
                if (Row == 0)
                {
                    if (LPARDefFalse(dgvSelect, goRow, c, h, l.Defined))
                    {
                        return;
                    }
                }
                // Example: three logical NICs and one HBA, both boxes checked, give three rows;
                // rows 2 and 3 get dashed HBA cells.
                for (int i = 0; i < Row; i++)
                {
                    // Keeps the window responsive while many LPAR rows are added.
                    Application.DoEvents();
                    //Loopの入口は、「この行で繰り返す処理」を書く
                    if (i != 0)
                    {
                        if (CheckLoopExec(l, i - 1) == false)
                        {
                            continue;
                        }
                        lock (closedLock)
                        {
                            if (closed)
                                return;
                        }

                        goRow = dgvSelect.Rows[dgvSelect.Rows.Add()];
                        goRow.SetValueAllCells("-");
                        EntryGridCommon(dgvSelect, goRow, c, h, l);
                        if (chkLPAR_Config.Checked)
                        {
                            EntryGridLparBasic(dgvSelect, goRow, c, h, l);
                        }
                    }

                    // Index past the NIC list writes dashes through a null port.
                    if (chkLogicNic.Checked)
                    {
                        // Count greater than i means a NIC exists for this row.
                        if ((l.ListLNic.Count) > (i))
                        {
                            EntryGridLogicNic(dgvSelect, goRow, c, h, l, l.ListLNic[i], l.Defined);
                        }
                        else
                        {
                            EntryGridLogicNic(dgvSelect, goRow, c, h, l, null, l.Defined);
                        }
                    }
                    // HBA cells follow the same index pairing.
                    if (chkLogicHBA.Checked)
                    {
                        if ((l.ListLHba.Count) > (i))
                        {
                            EntryGridLogicHBA(dgvSelect, goRow, c, h, l.ListLHba[i], l.Defined);
                        }
                        else
                        {
                            EntryGridLogicHBA(dgvSelect, goRow, c, h, null, l.Defined);
                        }
                    }
                    // Entry Date is set on each row written in the loop.
                    goRow.Cells[C_LastUpdate].Value = ViewCom.CheckNullValue(h.UpdateTime);
                }
                // Sets Entry Date on the last row used, covering the case where the loop did not
                // run.
                goRow.Cells[C_LastUpdate].Value = ViewCom.CheckNullValue(h.UpdateTime);
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Dashes the logical NIC and HBA cells by passing null devices and sets Entry Date.
        /// Returns true when at least one device box is checked, which tells SetGridLPAR that the
        /// row is complete.
        /// </summary>
        public bool LPARDefFalse(DataGridView targetView, DataGridViewRow r, CChassisData c, CHvmData h, bool LparDef)
        {
            bool rbRet = false;
            // Null LPAR and device send EntryGridLogicNic to its dash branch.
            if (chkLogicNic.Checked)
            {
                EntryGridLogicNic(targetView, r, c, h, null, null, LparDef);
                rbRet = true;
            }
            if (chkLogicHBA.Checked)
            {
                EntryGridLogicHBA(targetView, r, c, h, null, LparDef);
                rbRet = true;
            }
            // Entry Date is written whatever the boxes.
            r.Cells[C_LastUpdate].Value = ViewCom.CheckNullValue(h.UpdateTime);
            return rbRet;
        }

        /// <summary>
        /// Rows needed for one LPAR: with both device boxes checked the larger list length (3 NICs
        /// and 1 HBA give 3), otherwise the length of the checked one, and 0 with neither checked
        /// or on error.
        /// </summary>
        public void GetLoopCountForLPAR(CLparData LparData, out int Count)
        {
            try
            {
                Count = 0;
                // Both boxes checked: take the longer list; on a tie the HBA count is used, which
                // is the same value.
                if (chkLogicNic.Checked && chkLogicHBA.Checked)
                {
                    if (LparData.ListLNic.Count > LparData.ListLHba.Count)
                    {
                        Count = LparData.ListLNic.Count;
                    }
                    else
                    {
                        Count = LparData.ListLHba.Count;
                    }
                }
                else if (chkLogicNic.Checked)
                {
                    Count = LparData.ListLNic.Count;
                }
                else if (chkLogicHBA.Checked)
                {
                    Count = LparData.ListLHba.Count;
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                Count = 0;
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Decides whether an LPAR has a device to show at the given index. Both boxes: false only
        /// when Config is off and both lists are empty. One box: false when that list is empty or
        /// its element at childCnt is null. Neither box: true. Exceptions are logged and count as
        /// true.
        /// </summary>
        private bool CheckLoopExec(CLparData Lpar, int childCnt)
        {
            try
            {
                // With both boxes, an LPAR with either list non-empty always passes.
                if (chkLogicNic.Checked && chkLogicHBA.Checked)
                {
                    if (((false == (chkLPAR_Config.Checked))
                          && ((0 == (Lpar.ListLNic.Count))
                                && (0 == (Lpar.ListLHba.Count)))))
                    {
                        return false;
                    }
                    return true;
                }
                else if (chkLogicNic.Checked)
                {
                    // Only the NIC box: an empty list or a null entry means nothing to show.
                    if (((Lpar.ListLNic.Count) != 0))
                    {
                        if (Lpar.ListLNic[childCnt] == null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (chkLogicHBA.Checked)
                {
                    // Only the HBA box: the same test on the HBA list.
                    if (((Lpar.ListLHba.Count) != 0))
                    {
                        if (Lpar.ListLHba[childCnt] == null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // With no device box checked every LPAR passes this test.
                return true;
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                // Errors, such as an index past the list, let the row through.
                return true;
            }
        }

        /// <summary>
        /// HVM,LPAR共通情報
        /// </summary>
        /// <param name="targetView">対象グリッド</param>
        /// <param name="Row">対象グリッド</param>
        /// <param name="c">シャシー構成情報</param>
        /// <param name="h">HVM構成情報</param>
        /// <param name="l">LPAR構成情報</param>
        private void EntryGridCommon(DataGridView targetView, DataGridViewRow Row, CChassisData c, CHvmData h, CLparData l)
        {
            // Writes the cells every LPAR row carries; the HVM object ID column receives the
            // LPAR's own ID.
            try
            {

                Row.Cells[C_ChaObjID].Value = ViewCom.CheckNullValue(c.ID);
                // l.ID lets a row be traced back to its LPAR.
                Row.Cells[C_HVMObjID].Value = ViewCom.CheckNullValue(l.ID);
                // Sort key: serial number, location and LPAR number padded to two digits; serial
                // "S1", location "2" and LPAR 3 give "S1203". PrintProfileLPAR later overwrites it
                // with the row index.
                Row.Cells[C_SortID].Value = ViewCom.CheckNullValue(c.SerialNo + h.Location + l.LparNo.ToString("00"));
                Row.Cells[C_ChassisID].Value = ViewCom.CheckNullValue(c.ChassisID);
                Row.Cells[C_Location].Value = ViewCom.CheckNullValue(h.Location);
                Row.Cells[C_HVMID].Value = ViewCom.CheckNullValue(h.HvmID);
                Row.Cells[C_Lpar_No].Value = ViewCom.CheckNullValue(l.LparNo);
                Row.Cells[C_Lpar_Name].Value = ViewCom.CheckNullValue(l.Name);
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Writes the basic LPAR cells: identity and HVM IP always, configuration values for
        /// defined LPARs and dashes for undefined ones. OS type, guest IP and masked user ID and
        /// password are written in both cases.
        /// </summary>
        private void EntryGridLparBasic(DataGridView targetView, DataGridViewRow Row, CChassisData c, CHvmData h, CLparData l)
        {
            try
            {
                Row.Cells[C_Chassis].Value = ViewCom.CheckNullValue(c.SerialNo);
                Row.Cells[C_ChassisID].Value = ViewCom.CheckNullValue(c.ChassisID);
                Row.Cells[C_Location].Value = ViewCom.CheckNullValue(h.Location);
                Row.Cells[C_HVMID].Value = ViewCom.CheckNullValue(h.HvmID);
                Row.Cells[C_HVMIP].Value = ViewCom.CheckNullValue(h.HvmIP);
                // Defined flag goes to the hidden column, never into the CSV.
                Row.Cells[C_Lpar_Define].Value = ViewCom.CheckNullValue(l.Defined);
                // Undefined LPARs show dashes in place of every setting.
                if (l.Defined)
                {
                    Row.Cells[C_Lpar_Name].Value = ViewCom.CheckNullValue(l.Name);
                    Row.Cells[C_Lpar_Status].Value = ViewCom.CheckNullValue(l.Status);
                    Row.Cells[C_Lpar_MemSize].Value = ViewCom.CheckNullValue(l.MemSize);

                    Row.Cells[C_Lpar_DedCPU].Value = ViewCom.CheckNullValue(l.DedCPU);
                    Row.Cells[C_Lpar_ShrCPU].Value = ViewCom.CheckNullValue(l.ShrCPU);
                    Row.Cells[C_Lpar_Srv].Value = ViewCom.CheckNullValue(l.Srv);
                    Row.Cells[C_Lpar_Pn].Value = ViewCom.CheckNullValue(l.PNode);
                    Row.Cells[C_Lpar_PnConf].Value = ViewCom.CheckNullValue(l.PNodeConf);
                    Row.Cells[C_Lpar_Mn].Value = ViewCom.CheckNullValue(l.MNode);
                    Row.Cells[C_Lpar_MnConf].Value = ViewCom.CheckNullValue(l.MNodeConf);
                    Row.Cells[C_Lpar_IdleDetect].Value = ViewCom.CheckNullValue(l.IdleDetect);
                    Row.Cells[C_Lpar_Capping].Value = ViewCom.CheckNullValue(l.Capping);
                    Row.Cells[C_Lpar_AutoAct].Value = ViewCom.CheckNullValue(l.AutoAct);
                    Row.Cells[C_Lpar_SelAC].Value = ViewCom.CheckNullValue(l.SelAC);
                    Row.Cells[C_Lpar_PreBoot].Value = ViewCom.CheckNullValue(l.PreBoot);
                    Row.Cells[C_Lpar_Numa].Value = ViewCom.CheckNullValue(l.GuestNuma);
                    Row.Cells[C_Lpar_IdelMode].Value = ViewCom.CheckNullValue(l.IdleMode);
                    Row.Cells[C_Lpar_VCom].Value = ViewCom.CheckNullValue(l.VCom);
                    Row.Cells[C_Lpar_VComPort].Value = ViewCom.CheckNullValue(l.VComPort);
                    Row.Cells[C_Lpar_Group].Value = ViewCom.CheckNullValue(l.ProcGroupNo);

                    // A null assignment list is skipped; nodes not in NumaMemNodeNoList have no
                    // column and are ignored, and nodes with a column but no assignment keep "-".
                    l.ListNumaMemAssign?.ForEach(x =>
                    {
                        // FindIndex finds the node by exact string match.
                        if (NumaMemNodeNoList.FindIndex(s => s == x.NodeNo) >= 0)
                        {
                            string colName = GetColumnName_NumaMemSize(x.NodeNo);
                            Row.Cells[colName].Value = x.MemSize.ToString();
                        }
                    });
                }
                else
                {
                    // Same cells as the defined branch, all set to "-".
                    Row.Cells[C_Lpar_Name].Value = "-";
                    Row.Cells[C_Lpar_Status].Value = "-";
                    Row.Cells[C_Lpar_MemSize].Value = "-";

                    Row.Cells[C_Lpar_DedCPU].Value = "-";
                    Row.Cells[C_Lpar_ShrCPU].Value = "-";
                    Row.Cells[C_Lpar_Srv].Value = "-";
                    Row.Cells[C_Lpar_Pn].Value = "-";
                    Row.Cells[C_Lpar_PnConf].Value = "-";
                    Row.Cells[C_Lpar_Mn].Value = "-";
                    Row.Cells[C_Lpar_MnConf].Value = "-";
                    Row.Cells[C_Lpar_IdleDetect].Value = "-";
                    Row.Cells[C_Lpar_Capping].Value = "-";
                    Row.Cells[C_Lpar_AutoAct].Value = "-";
                    Row.Cells[C_Lpar_SelAC].Value = "-";
                    Row.Cells[C_Lpar_PreBoot].Value = "-";
                    Row.Cells[C_Lpar_Numa].Value = "-";
                    Row.Cells[C_Lpar_IdelMode].Value = "-";
                    Row.Cells[C_Lpar_VCom].Value = "-";
                    Row.Cells[C_Lpar_VComPort].Value = "-";
                    Row.Cells[C_Lpar_Group].Value = "-";
                }
                // OsType is converted with ToString before CheckNullValue, so it must not be null.
                Row.Cells[C_Lpar_OsType].Value = ViewCom.CheckNullValue(l.OsType.ToString());
                Row.Cells[C_Lpar_IPAddress].Value = ViewCom.CheckNullValue(l.IPAddress);
                // Only the length of the user ID and password is shown.
                Row.Cells[C_Lpar_UserID].Value = ViewCom.CheckNullValue(ChangeWordAsterisk(l.UserID));
                Row.Cells[C_Lpar_Password].Value = ViewCom.CheckNullValue(ChangeWordAsterisk(l.Password));
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// 文字列を「*」へ変換
        /// </summary>
        /// <param name="target">変換対象文字列</param>
        /// <returns></returns>
        private string ChangeWordAsterisk(string target)
        {
            // Returns one "*" per character: "abc" gives "***" and "" gives "". A null target
            // throws, and the caller's catch logs it.
            string rsAst = "";
            for (int i = 0; i < target.Length; i++)
            {
                rsAst = rsAst + "*";
            }
            return rsAst;
        }


        /// <summary>
        /// Writes one logical NIC's cells, with the physical port, PCI number and slot looked up
        /// from the HVM by the port's physical ID. Undefined LPARs or a null port get dashes.
        /// </summary>
        private void EntryGridLogicNic(DataGridView targetView, DataGridViewRow Row, CChassisData c, CHvmData h, CLparData l, CLogNicPortData LogNic, bool LparDef)
        {
            try
            {

                // Identity cells are repeated here, so the row has them even if EntryGridCommon
                // was not called on it.
                Row.Cells[C_ChassisID].Value = ViewCom.CheckNullValue(c.ChassisID);
                Row.Cells[C_Location].Value = ViewCom.CheckNullValue(h.Location.ToString());
                Row.Cells[C_HVMID].Value = ViewCom.CheckNullValue(h.HvmID);
                //LPARが定義されているなら、表示する
                if (LparDef && LogNic != null)
                {
                    PNicInfo sPNicInfo;
                    // No matching physical port leaves the three lookup fields null, passed on to
                    // CheckNullValue.
                    GetPhyNicFromLogNic(LogNic.PhyPortID, h, out sPNicInfo);
                    // When SegID starts with "V" the physical port and PCI number are dashed; an
                    // empty SegID still shows them.
                    if (LogNic.SegID != "")
                    {
                        //先頭が「V」なら表示しない
                        if (LogNic.SegID.Substring(0, 1) != "V")
                        {
                            Row.Cells[C_Logic_Nic_PhyPortNo].Value = ViewCom.CheckNullValue(sPNicInfo.PortNo);
                            Row.Cells[C_Logic_Nic_PCINo].Value = ViewCom.CheckNullValue(sPNicInfo.PCINo);
                        }
                        else
                        {
                            Row.Cells[C_Logic_Nic_PhyPortNo].Value = "-";
                            Row.Cells[C_Logic_Nic_PCINo].Value = "-";
                        }
                    }
                    else
                    {
                        Row.Cells[C_Logic_Nic_PhyPortNo].Value = ViewCom.CheckNullValue(sPNicInfo.PortNo);
                        Row.Cells[C_Logic_Nic_PCINo].Value = ViewCom.CheckNullValue(sPNicInfo.PCINo);
                    }
                    Row.Cells[C_Logic_Nic_SchMod].Value = ViewCom.CheckNullValue(LogNic.SchMod);
                    // Device type comes from the LPAR; the null-conditional allows a null LPAR.
                    Row.Cells[C_Logic_Nic_DeviceType].Value = ViewCom.CheckNullValue(l?.VNicDevType);
                    Row.Cells[C_Logic_Nic_SlotNo].Value = ViewCom.CheckNullValue(sPNicInfo.SlotNo);
                    Row.Cells[C_Logic_Nic_VNicNo].Value = ViewCom.CheckNullValue(LogNic.VNicNum);
                    Row.Cells[C_Logic_Nic_SegID].Value = ViewCom.CheckNullValue(LogNic.SegID);
                    // MAC address shown only when the schedule mode is "S"; any other mode gives
                    // "-".
                    if (LogNic.SchMod == "S")
                    {
                        Row.Cells[C_Logic_Nic_MacAddr].Value = ViewCom.CheckNullValue(LogNic.MacAddr);
                    }
                    else
                    {
                        Row.Cells[C_Logic_Nic_MacAddr].Value = "-";
                    }
                    Row.Cells[C_Logic_Nic_SegStatus].Value = ViewCom.CheckNullValue(LogNic.SegStatus);
                    Row.Cells[C_Logic_Nic_VLanMode].Value = ViewCom.CheckNullValue(LogNic.VLanMode);
                    Row.Cells[C_Logic_Nic_VLanIDs].Value = ViewCom.CheckNullValue(LogNic.VLanIDs);
                    Row.Cells[C_Logic_Nic_Promiscuous].Value = ViewCom.CheckNullValue(LogNic.Promiscuous);
                    Row.Cells[C_Logic_Nic_TxRate].Value = ViewCom.CheckNullValue(LogNic.TxRate);
                }
                else
                {
                    Row.Cells[C_Logic_Nic_PhyPortNo].Value = "-";
                    Row.Cells[C_Logic_Nic_SchMod].Value = "-";
                    Row.Cells[C_Logic_Nic_DeviceType].Value = "-";
                    Row.Cells[C_Logic_Nic_SlotNo].Value = "-";
                    Row.Cells[C_Logic_Nic_VNicNo].Value = "-";
                    Row.Cells[C_Logic_Nic_SegID].Value = "-";
                    Row.Cells[C_Logic_Nic_PCINo].Value = "-";
                    Row.Cells[C_Logic_Nic_MacAddr].Value = "-";
                    Row.Cells[C_Logic_Nic_SegStatus].Value = "-";
                    Row.Cells[C_Logic_Nic_VLanMode].Value = "-";
                    Row.Cells[C_Logic_Nic_VLanIDs].Value = "-";
                    Row.Cells[C_Logic_Nic_Promiscuous].Value = "-";
                    Row.Cells[C_Logic_Nic_TxRate].Value = "-";
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Builds a sort key by appending PCI number, slot and port, padded to 3, 6 and 2
        /// characters. Null or "-" PCI becomes "999", null or "*" slot "ZZZZZZ", null or "-" port
        /// "99", so missing parts sort after real ones. On error the master key is returned.
        /// </summary>
        private string SetSortNoNIC_HBA(string Master, string PCI_NO, string Slot, string P_Port)
        {
            try
            {
                // PCI placeholder 999 is the largest three-digit value.
                if ((PCI_NO == null) || (PCI_NO == "-"))
                {
                    PCI_NO = "999";
                }
                if ((Slot == null) || (Slot == "*"))
                {
                    Slot = "ZZZZZZ";
                }
                if ((P_Port == null) || (P_Port == "-"))
                {
                    P_Port = "99";
                }
                // Master "A" with PCI "3", slot "12", port "1" gives "A" + "003" + "000012" +
                // "01".
                return Master + PCI_NO.PadLeft(3, '0') + Slot.PadLeft(6, '0') + P_Port.PadLeft(2, '0');
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return Master;
            }
        }

        /// <summary>
        /// Physical NIC fields found for a logical NIC; all three stay null when nothing matches.
        /// </summary>
        private struct PNicInfo
        {
            public string PortNo;
            public string SlotNo;
            public string PCINo;
        }

        /// <summary>
        /// Searches every port of every physical NIC of the HVM for one whose ID equals the logical
        /// NIC's physical port ID, and returns the card's PCI number, the port's Location as slot,
        /// and the port's zero-based position on the card as port number.
        /// </summary>
        private void GetPhyNicFromLogNic(string lNicID, CHvmData SelectHVM, out PNicInfo sPNicInfo)
        {
            PNicInfo PhyNic_Info = new PNicInfo();
            try
            {
                // Virtual NICs are searched too; only the port ID decides.
                foreach (CPhyNICData Nic in SelectHVM.ListPNic)
                {
                    int i = 0;
                    foreach (CPhyNicPortData NicPort in Nic.ListPNicPort)
                    {
                        if (lNicID == NicPort.ID)
                        {
                            PhyNic_Info.PCINo = Nic.PciNo;
                            // Port number is the position in the card's port list: the third port
                            // gives "2".
                            PhyNic_Info.PortNo = i.ToString();
                            PhyNic_Info.SlotNo = NicPort.Location;
                            sPNicInfo = PhyNic_Info;
                            return;
                        }
                        i++;
                    }
                }
                // No match returns the default struct with null fields.
                sPNicInfo = PhyNic_Info;
                return;
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                sPNicInfo = PhyNic_Info;
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Physical HBA fields found for a logical HBA; the lookup fills them the same way as
        /// PNicInfo.
        /// </summary>
        private struct PHBAInfo
        {
            public string PortNo;
            public string SlotNo;
            public string PCINo;
        }

        /// <summary>
        /// Writes one logical HBA's cells, with physical port, PCI number and slot looked up from
        /// the HVM. Undefined LPARs or a null port get dashes.
        /// </summary>
        private void EntryGridLogicHBA(DataGridView targetView, DataGridViewRow Row, CChassisData c, CHvmData h, CLogHBAPortData LogHBA, bool LparDef)
        {
            try
            {

                Row.Cells[C_ChassisID].Value = ViewCom.CheckNullValue(c.ChassisID);
                Row.Cells[C_Location].Value = ViewCom.CheckNullValue(h.Location);
                Row.Cells[C_HVMID].Value = ViewCom.CheckNullValue(h.HvmID);

                //LPARが定義されているなら、表示する
                if (LparDef && LogHBA != null)
                {
                    PHBAInfo sPHBAInfo;
                    // No match leaves PCI number, slot and port null.
                    GetPhyHBAFromLogHBA(LogHBA.PhyPortID, h, out sPHBAInfo);
                    Row.Cells[C_Logic_HBA_PCINo].Value = ViewCom.CheckNullValue(sPHBAInfo.PCINo);
                    Row.Cells[C_Logic_HBA_SchMod].Value = ViewCom.CheckNullValue(LogHBA.SchMod);
                    // Port status and vfcID shown only when the schedule mode is "S".
                    if (LogHBA.SchMod == "S")
                    {
                        Row.Cells[C_Logic_HBA_PortStatus].Value = ViewCom.CheckNullValue(LogHBA.PortStatus);
                        Row.Cells[C_Logic_HBA_VfcId].Value = ViewCom.CheckNullValue(LogHBA.VfcId);
                    }
                    else
                    {
                        Row.Cells[C_Logic_HBA_PortStatus].Value = "-";
                        Row.Cells[C_Logic_HBA_VfcId].Value = "-";
                    }
                    Row.Cells[C_Logic_HBA_SlotNo].Value = ViewCom.CheckNullValue(sPHBAInfo.SlotNo);
                    Row.Cells[C_Logic_HBA_PhyPortNo].Value = ViewCom.CheckNullValue(sPHBAInfo.PortNo);
                    // Each WWN gets a space after its eighth character for display.
                    Row.Cells[C_Logic_HBA_WWPN].Value = ViewCom.CheckNullValue(WWN_SpareteSpace(LogHBA.WWPN));
                    Row.Cells[C_Logic_HBA_WWNN].Value = ViewCom.CheckNullValue(WWN_SpareteSpace(LogHBA.WWNN));
                    Row.Cells[C_Logic_HBA_MigWWPN].Value = ViewCom.CheckNullValue(WWN_SpareteSpace(LogHBA.MgWWPN));
                    Row.Cells[C_Logic_HBA_MigWWNN].Value = ViewCom.CheckNullValue(WWN_SpareteSpace(LogHBA.MgWWNN));
                }
                else
                {
                    Row.Cells[C_Logic_HBA_PCINo].Value = "-";
                    Row.Cells[C_Logic_HBA_SchMod].Value = "-";
                    Row.Cells[C_Logic_HBA_SlotNo].Value = "-";
                    Row.Cells[C_Logic_HBA_PhyPortNo].Value = "-";
                    Row.Cells[C_Logic_HBA_WWPN].Value = "-";
                    Row.Cells[C_Logic_HBA_WWNN].Value = "-";
                    Row.Cells[C_Logic_HBA_MigWWPN].Value = "-";
                    Row.Cells[C_Logic_HBA_MigWWNN].Value = "-";
                    Row.Cells[C_Logic_HBA_PortStatus].Value = "-";
                    Row.Cells[C_Logic_HBA_VfcId].Value = "-";
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Searches the HVM's physical HBA ports for the logical HBA's physical port ID; port
        /// number is the zero-based position on the card.
        /// </summary>
        private void GetPhyHBAFromLogHBA(string lHBAID, CHvmData SelectHVM, out PHBAInfo sPHBAInfo)
        {
            PHBAInfo PhyHba_Info = new PHBAInfo();
            try
            {
                foreach (CPhyHBAData phba in SelectHVM.ListPHba)
                {
                    int i = 0;
                    foreach (CPhyHBAPortData phbaPort in phba.ListPHbaPort)
                    {
                        if (lHBAID == phbaPort.ID)
                        {
                            PhyHba_Info.PCINo = phba.PciNo;
                            // Third port on the card gives "2".
                            PhyHba_Info.PortNo = i.ToString();
                            PhyHba_Info.SlotNo = phbaPort.Location;
                            sPHBAInfo = PhyHba_Info;
                            return;
                        }
                        i++;
                    }
                }
                sPHBAInfo = PhyHba_Info;
                return;
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                sPHBAInfo = PhyHba_Info;
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Inserts a space after the eighth character: "AAAAAAAABBBBBBBB" becomes "AAAAAAAA
        /// BBBBBBBB". Shorter strings return unchanged, and exactly eight characters gain a
        /// trailing space.
        /// </summary>
        private string WWN_SpareteSpace(string Target)
        {
            // Under eight characters Insert(8) would throw, so the string is returned as is.
            if (Target.Length < 8)
            {
                return Target;
            }
            // Only one space is added, whatever the length.
            return Target.Insert(8, " ");
        }

        /// <summary>
        /// Unchecks all eight category boxes, both groups, so SameCheckBox starts from nothing.
        /// </summary>
        private void ClearCheckBoxALL()
        {
            chkHVM_Config.Checked = false;
            chkPhysicsNic.Checked = false;
            chkPhysicsHBA.Checked = false;
            chkHVM_CPU.Checked = false;
            chkLPAR_Config.Checked = false;
            chkLogicNic.Checked = false;
            chkLogicHBA.Checked = false;
            chkUSB.Checked = false;
        }
        /// <summary>
        /// Maps bits to boxes: for type 0, 2 Config, 4 Physical NIC, 8 Physical HBA, 16 Physical
        /// CPU; for type 1, 2 Config, 4 Logical NIC, 8 Logical HBA, 16 USB. Mask 20 with type 1
        /// checks Logical NIC and USB. Boxes are only set, never cleared.
        /// </summary>
        private void SameCheckBox(int SelType, int ChkState)
        {
            try
            {
                // Types 2 and 3 set no box.
                switch (SelType)
                {
                    case 0:
                        if ((ChkState & 2) == 2)
                        {
                            chkHVM_Config.Checked = true;
                        }
                        if ((ChkState & 4) == 4)
                        {
                            chkPhysicsNic.Checked = true;
                        }
                        if ((ChkState & 8) == 8)
                        {
                            chkPhysicsHBA.Checked = true;
                        }
                        if ((ChkState & 16) == 16)
                        {
                            chkHVM_CPU.Checked = true;
                        }
                        break;
                    case 1:
                        // LPAR bits mirror the HVM bits in position.
                        if ((ChkState & 2) == 2)
                        {
                            chkLPAR_Config.Checked = true;
                        }
                        if ((ChkState & 4) == 4)
                        {
                            chkLogicNic.Checked = true;
                        }
                        if ((ChkState & 8) == 8)
                        {
                            chkLogicHBA.Checked = true;
                        }
                        if ((ChkState & 16) == 16)
                        {
                            chkUSB.Checked = true;
                        }
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        #region CSV_EXPORT

        /// <summary>
        /// CSV出力処理
        /// </summary>
        /// <param name="ExportFullpath">出力先Full</param>
        /// <returns>処理結果</returns>
        public bool ExportCSV(string ExportFullpath)
        {
            // Writes dgvSelectProfile to the file in Shift_JIS with CRLF line ends: a header line
            // of visible-to-CSV headers, then one line per row with every value in double quotes
            // and null cells as "*". Returns false on any exception.
            string sFileName;
            int columnCount, maxColumn;
            string data;

            int row, col;
            string line;

            bool bRes;

            try
            {
                //CSV一時ファイル名の作成
                sFileName = ExportFullpath;

                // Column count includes hidden and excluded columns; the filter is applied per
                // column below.
                columnCount = dgvSelectProfile.Columns.Count;
                // A comma follows every written column except the last index. This works because
                // excluded columns come first and Entry Date, never excluded, is last, so no line
                // ends in a comma.
                maxColumn = columnCount - 1;

                //一時ファイルへ書込み
                using (StreamWriter sw =
                    new StreamWriter(sFileName, false, Encoding.GetEncoding("Shift_JIS")))
                {

                    //header
                    for (col = 0; col < columnCount; col++)
                    {
                        // HeaderText equals the column name set by Columns.Add, so it matches the
                        // HeaderPassList entries.
                        data = dgvSelectProfile.Columns[col].HeaderText;
                        // Excluded headers are skipped along with their comma.
                        if (PassHader(HeaderPassList, data))
                        {
                            sw.Write(data);
                            // Example: with columns [ChaObjID, HVMObjID, SortID, LPAR Define,
                            // Chassis ID, ..., Entry Date] the line starts "Chassis ID," and ends
                            // "Entry Date".
                            if (maxColumn > col) sw.Write(',');
                        }
                    }
                    // Explicit CRLF regardless of platform.
                    sw.Write("\r\n");

                    //row
                    foreach (DataGridViewRow currentRow in dgvSelectProfile.Rows)
                    {
                        // Cells are read by position, the same order as the header.
                        for (col = 0; col < columnCount; col++)
                        {
                            string write = "";
                            // Null cell values become a quoted "*".
                            if (currentRow.Cells[col].Value == null)
                            {
                                write = "\"*\"";
                            }
                            else
                            {
                                write = "\"" + currentRow.Cells[col].Value.ToString() + "\"";
                            }

                            // Row cells use the header cell value for the same filter, so data and
                            // header columns line up.
                            if (PassHader(HeaderPassList, dgvSelectProfile.Columns[col].HeaderCell.Value.ToString()))
                            {
                                sw.Write(write);
                                if (maxColumn > col) sw.Write(',');
                            }
                        }
                        sw.Write("\r\n");
                    }
                }
                // True only when every line was written and the writer closed.
                bRes = true;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                // Any exception, such as a locked or missing directory, gives false after logging.
                bRes = false;
            }
            return bRes;
        }

        //ヘッダー　入った文字列名は全部外す
        //PassList チェックリスト
        //HeaderName 判定するヘッダー名
        //Return Pass = true 検索文字列一致またはなし =false
        private bool PassHader(List<string> PassList, string HeaderName)
        {
            // Returns false when HeaderName is in PassList, which removes the column from the CSV,
            // and true otherwise; an empty list lets every header through, and errors also return
            // true.
            try
            {
                // Exact, case-sensitive string comparison.
                foreach (string Pass_Header in PassList)
                {
                    if (HeaderName == Pass_Header)
                    {
                        return false;
                    }
                }
                // Not listed: the column is written.
                return true;
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
                return true;
            }
        }

        #endregion

        #region GuestNumaMemory

        /// <summary>
        /// 判定対象であるNUMAメモリ配分ノード番号のリストをセットする
        /// </summary>
        private void SetNumaMemNodeNoList()
        {
            //初期化
            if (NumaMemNodeNoList != null)
            {
                // Rebuilds the node list from scratch so entries from an earlier configuration do
                // not remain.
                NumaMemNodeNoList.Clear();
            }
            else
            {
                NumaMemNodeNoList = new List<string>();
            }

            // 管理対象HVM のNumaの設定がDisableの場合,<HVM/Guest>Numaの項目を非表示にした
            if (!VirtInitialValue.GetBoolInitialValue("Guest NUMA Enable", true))
            {
                // With NUMA disabled the list stays empty and no node columns are made.
                return;
            }
            // Needs the configuration and tree list; constructors call this before the Load worker
            // runs, so a configuration fetched there is not seen here.
            if(ConfigList == null || ConfigList.ListChassis == null || TreeCheckedList == null)
            {
                return;
            }

            // Visits every HVM of every chassis that has an HVM list.
            ConfigList.ListChassis.ForEach(c =>
            {
                if(c.ListHvm != null)
                {
                    c.ListHvm.ForEach(h =>
                    {
                        // Only entries equal to an HVM ID match; LPAR entries add no nodes.
                        var treeChecked = this.TreeCheckedList.Find(t => t == h.ID);
                        if(!string.IsNullOrEmpty(treeChecked))
                        {
                            // Node numbers the HVM reports as assigned are collected.
                            List<string> lstAssignedNodeNo = h.GetNumaMemAssignedNodeNoList();
                            // SaftyAdd adds the HVM's nodes to the shared list.
                            NumaMemNodeNoList.SaftyAdd(lstAssignedNodeNo);
                        }

                    });
                }
            });

            // 対象Node番号Listをソートする
            NumaMemNodeNoList.SortNumericalString(ListSortDirection.Ascending);
        }

        /// <summary>
        /// NumaメモリサイズのColumn名を取得する
        /// </summary>
        /// <param name="NodeNo"></param>
        /// <returns></returns>
        private string GetColumnName_NumaMemSize(string NodeNo)
        {
            // Null becomes empty, giving "NUMA Memory Size Node".
            if (NodeNo == null)
            {
                NodeNo = "";
            }

            // The same name is used for the column and for the cell lookup.
            return string.Format(C_TITLE_Lpar_Numa_MemSize_Format, NodeNo);
        }

        #endregion GuestNumaMemory

        #region イベント処理
        // イベント処理

        /// <summary>
        /// Export CSV Click
        /// 現在の選択リストを表示している情報をすべてCSVファイルに出力する
        /// </summary>
        private void btnExportCSV_Click(object sender, EventArgs e)
        {
            // Writes the current grid as shown to a file chosen in a save dialog; the default name
            // comes from ViewCom.CreateExportFileName, not from CreateExportFileNameALL, and the
            // grid is not rebuilt.
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Export Click");

                //CSVファイル名の作成
                string sFileName = "";
                // CSVの出力先・名前をダイアログで作成する
                string sFileFullPath = "";
                // ListType picks the name pattern in ViewCom.
                ViewCom.CreateExportFileName(out sFileName, ListType);

                // Cancelling the dialog writes nothing and shows no message.
                if (ViewCom.OpenSaveDialog(sFileName, out sFileFullPath))
                {
                    // Success and failure are both reported in a message box.
                    if (ExportCSV(sFileFullPath) == true)
                    {
                        MessageBox.Show("Export Success", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Export Failure", "Result", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Sortボタンクリック処理
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            // Sorts ascending by the hidden sort key, which holds row indexes, bringing back the
            // order the grid was built in after column sorts.
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Sort Reset Click");
                // SortCompare compares those keys as integers.
                dgvSelectProfile.Sort(dgvSelectProfile.Columns[C_SortID], ListSortDirection.Ascending);
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// DataGirdViewのソート処理
        /// </summary>
        private void dgvSelectProfile_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Custom comparison: IP, PCI address and MAC columns are compared as strings after
            // VirtLib.MakeIpZeroExtend; values that both parse as integers are compared
            // numerically; everything else falls back to the grid's default comparison.
            try
            {
                string CellValue1;
                string CellValue2;                // IP Adressならa.b.c.dに直して返す
                // Comparison only by column identity; columns absent from the current grid do not
                // match here.
                if ((e.Column == dgvSelectProfile.Columns[C_HVMIP]) || (e.Column == dgvSelectProfile.Columns[C_HVM_SVPIpAddr])
                    || (e.Column == dgvSelectProfile.Columns[C_HVM_BMCIpAddr]) || (e.Column == dgvSelectProfile.Columns[C_PCI_ADDR])
                    || (e.Column == dgvSelectProfile.Columns[C_Lpar_IPAddress]) || (e.Column == dgvSelectProfile.Columns[C_Logic_Nic_MacAddr]))
                {
                    // Null cells compare as empty strings, placing them first in ascending order.
                    CellValue1 = e.CellValue1 == null ? "" : VirtLib.MakeIpZeroExtend((e.CellValue1).ToString());
                    CellValue2 = e.CellValue2 == null ? "" : VirtLib.MakeIpZeroExtend((e.CellValue2).ToString());
                    e.SortResult = CellValue1.CompareTo(CellValue2);
                    e.Handled = true;
                }
                else
                {
                    // parse値チェック
                    int CheckInt1 = 0;
                    int CheckInt2 = 0;

                    // 数値型の判断
                    if (int.TryParse(e.CellValue1.ToString(), out CheckInt1) && int.TryParse(e.CellValue2.ToString(), out CheckInt2))
                    {
                        // "9" versus "10" gives 9 - 10 = -1, so 9 comes first; a string comparison
                        // would put "10" first.
                        e.SortResult = int.Parse(e.CellValue1.ToString()) - int.Parse(e.CellValue2.ToString());
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Handled false lets the grid compare the values itself, for example "-"
                        // against "3".
                        e.Handled = false;
                        return;
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                throw tae;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which stops the worker and saves settings.
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[" + this.Name + "] Close Click");
                this.Close();
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Sets closed under closedLock, so row builders stop at their next check, aborts the
        /// worker, waits, and saves the Show Undefined state and the output file through ViewCom.
        /// </summary>
        private void FormProfileSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Same lock the builders take before each row.
            lock (closedLock)
            {
                try
                {
                    // Set first so every later check sees the form as closing.
                    closed = true;
                    System.Threading.Thread.Sleep(1);

                    // The worker may be in the fetch or waiting on Invoke.
                    VirtLib.ThreadSafeAbort(worker);
                    // The 500 ms pause blocks the UI thread after the abort request.
                    Thread.Sleep(500);

                    // Visible only for the LPAR list, so other lists leave the saved setting
                    // unchanged.
                    if (chkShowUndef.Visible)
                    {
                        ZalroDex.Planning.UserForm.FormMain.ViewCom.OutFile.ShowUndefine = chkShowUndef.Checked;
                    }
                    // The output file carries this fixed version string.
                    ZalroDex.Planning.UserForm.FormMain.ViewCom.OutFile.Version = "1.0.0";
                    // Saved on every close, whether or not settings changed.
                    ZalroDex.Planning.UserForm.FormMain.ViewCom.OutFileSave(
                        ViewerCommon.OUTFILE_PATH, ZalroDex.Planning.UserForm.FormMain.ViewCom.OutFile
                    );
                }
                catch (System.Exception ex)
                {
                    VirtLog.ExceptionTrace(ex);
                }
            }
        }

        /// <summary>
        /// 「Show Undefined」CheckedChangedイベント
        /// </summary>
        private void chkShowUndef_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid with the new Show Undefined state on the UI thread, using the same
            // build-and-swap steps as GetConfigList_End, and records the state in ViewCom.OutFile.
            try
            {
                // Ignored until the first load has completed.
                if (init)
                {
                    return;
                }

                // Wait cursor during the synchronous rebuild.
                UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;

                // Clears the old grid's rows before it is replaced.
                dgvSelectProfile.Rows.Clear();
                System.Drawing.Size gridSize = dgvSelectProfile.Size;

                // Settings copied from the old grid so the swap keeps layout and behaviour.
                DataGridView goTarget = new DataGridView();
                goTarget.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                goTarget.Location = dgvSelectProfile.Location;
                goTarget.Name = "dgvSelectProfile";
                goTarget.ReadOnly = true;
                goTarget.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
                goTarget.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
                goTarget.RowTemplate.Height = 21;
                goTarget.Size = gridSize;
                goTarget.TabIndex = dgvSelectProfile.TabIndex;
                goTarget.StandardTab = true;
                goTarget.SortCompare -= dgvSelectProfile_SortCompare;
                goTarget.SortCompare += dgvSelectProfile_SortCompare;
                // SetGridLPAR reads chkShowUndef.Checked, so the new state decides which LPARs
                // appear.
                RefreshProfile(goTarget);
                // The field is swapped before adding, so later handlers act on the new grid.
                splitContainer2.Panel1.Controls.Remove(dgvSelectProfile);
                dgvSelectProfile = goTarget;
                splitContainer2.Panel1.Controls.Add(dgvSelectProfile);
                // Forces a repaint of the new grid.
                goTarget.Refresh();
                //キャッシュにも反映させる
                ZalroDex.Planning.UserForm.FormMain.ViewCom.OutFile.ShowUndefine = chkShowUndef.Checked;

                // Cursor restored after the rebuild; an exception skips this and leaves the wait
                // cursor on.
                UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        #endregion
    }
}
