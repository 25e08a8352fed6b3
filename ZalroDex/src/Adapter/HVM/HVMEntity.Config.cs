/*
 * Plain data holders for HVM configuration, status and related lists, gathered under
 * CHvmConfigData as one aggregate. Apart from CHvmControlStats, which splits raw command output
 * into non-blank lines, the types carry no logic; other code fills and reads them field by field.
 * The object fields and the lists in CHvmConfigData start as fresh empty instances. Unset string
 * fields in the other classes stay null and numeric fields stay zero.
 */
using System;
using System.Collections.Generic;

namespace ZalroDex.Adapter.HVM
{
    /// <summary>
    /// get ConfigAll で取得したHVM構成情報一式
    /// </summary>
    public class CHvmConfigData
    {
        /// <summary>
        /// Chassis, Blade and Hvm, like HvmSta and MigInfo below, are created up front, so code can
        /// write into a new CHvmConfigData without null checks. A section that was never parsed
        /// shows up as an object whose fields still hold their defaults.
        /// </summary>
        public CChassis Chassis = new CChassis();
        public CBlade Blade = new CBlade();
        public CHvm Hvm = new CHvm();
        // 最終接続プロトコル
        public string LastConnectProtocol = "";
        /// <summary>
        /// Each list begins empty rather than null, so code that iterates a section missing from
        /// the output simply sees zero entries.
        /// </summary>
        public List<CLpar> Lpar = new List<CLpar>();
        public List<CFwVer> FwVer = new List<CFwVer>();
        public List<CBsmConfig> BsmConfig = new List<CBsmConfig>();
        public List<CPhyCpuConfig> PCpu = new List<CPhyCpuConfig>();
        public List<CProcGroup> ProcGroup = new List<CProcGroup>();
        public List<CPhyIoDevice> PhyIoDevice = new List<CPhyIoDevice>();
        public List<CPhyIoDevAssign> PhyIoDevAssign = new List<CPhyIoDevAssign>();
        public List<CVnicDevAssign> VnicDevAssign = new List<CVnicDevAssign>();
        public List<CVnicSegStatus> VnicSegStatus = new List<CVnicSegStatus>();
        public List<CVnicAllMac> VNicAllList = new List<CVnicAllMac>();
        public List<CVfcDevAssign> VfcDevAssign = new List<CVfcDevAssign>();
        public List<CLogCpuConfig> LogCpuConfig = new List<CLogCpuConfig>();
        public List<CMemAllocInfo> MemAllocInfo = new List<CMemAllocInfo>();
        public List<CVComAssign> VComAssign = new List<CVComAssign>();
        public List<CMaxValue> MaxValue = new List<CMaxValue>();
        public List<CHvmFacilityMap> HvmFacMap = new List<CHvmFacilityMap>();
        public List<CHvmAvailableList> HvmAvaList = new List<CHvmAvailableList>();
        public CHvmStatus HvmSta = new CHvmStatus();
        public List<CFcBootFunc> FcBootFunc = new List<CFcBootFunc>();
        public List<CPciDevMap> PciDevMap = new List<CPciDevMap>();
        public List<CLogCpuID> LogCpuID = new List<CLogCpuID>();
        public CHvmMigrationInfo MigInfo = new CHvmMigrationInfo();
        public List<CLparNumaMemAssign> NumaMemAssign = new List<CLparNumaMemAssign>();
        public List<CHvmSecMode> SecModeList = new List<CHvmSecMode>();
        public List<CHvmCertificate> CertificateList = new List<CHvmCertificate>();
        public List<CHvmSshHostKey> SshHostKeyList = new List<CHvmSshHostKey>();
        public List<CHvmUserList> HvmUserList = new List<CHvmUserList>();
    }

    /// <summary>
    /// HVM情報 ([HVM_INFO] 他)
    /// </summary>
    public class CHvm
    {
        /// <summary>
        /// Unlike CHvmConfigData.LastConnectProtocol, these string fields have no initializer and
        /// stay null until assigned; the int counts and sizes stay 0.
        /// </summary>
        public string HvmIP;
        // HvmSh 実行時の送信元IPアドレス
        public string SrcIP;
        public string HVMSerialNo;
        public string HvmID;
        public string SubMask;
        public string DefGW;
        public string VNicSystemNo;
        public int BladeCount;
        public int MaxLparCount;
        public int MaxVNicNo;
        public int TotalCpu;
        public int TotalMem;
        public int SysMem;
        public int UserMem;
        public string AutoShutdown;
        public string PreState;
        public string BMCIpAddr;
        public string ProductName;
        public string LicenseType;
        public string ValidThru;
        public string UpdateTime;
        public string VfcSeed;
        public string ManagePath;
        public string Language;
        public string VComPort;
        public string DefaultManagePath;
        public string SystemTime;
        public string Timezone;
        public string NTPTimeImport;
        public string NTP;
        public string NTP1Server;
        public string NTP2Server;
        public string OperatingMode;
        public string OperatingModeNow;
        public string PCpuCState;
        public string UsbAutoAlloc;
        public string SaveChgConf;
        public string TCBase;
        public string TCBaseNow;
        public string ErrorWatching;
        public string SaveTimeConf;
        public string Sys2Proc;
        public string PASSWD_EXPIRY;
        public string SafeMode;
        public string ManagePathDiagnose;
        // HVM状態取得の条件 (GetHvmStaType)
        public string GetHvmStaCondition;
    }

    /// <summary>
    /// LPAR情報 ([LPAR_INFO])
    /// </summary>
    public class CLpar
    {
        /// <summary>
        /// isDefine defaults to false and the numeric fields to 0, so a freshly created entry reads
        /// as not defined, with zero memory and CPU counts, until its values are set.
        /// </summary>
        public int LparNo;
        public bool isDefine;
        public string LparName;
        public string Status;
        public int MemSize;
        public int DedCPU;
        public int ShrCPU;
        public int Srv;
        public string ProcGroupNo;
        public string IdleDetect;
        public string Capping;
        public string AutoAct;
        public string SelAC;
        public string PreBoot;
        public string VCom;
        public string VComPort;
        public int Generation;
        public string VNicDevType;
        public string ProNode;
        public string ProNodeConf;
        public string MemNode;
        public string MemNodeConf;
        public string UuID;
        public string Vtx;
        public string GuestNuma;
        public string IdleMode;
    }

    /// <summary>
    /// 物理I/Oデバイス情報
    /// </summary>
    public class CPhyIoDevice
    {
        /// <summary>
        /// Every field here is a string, including the PCI segment, bus, device and function
        /// numbers and the IDs, so any comparison or sorting on them is textual unless the caller
        /// converts them.
        /// </summary>
        public string PciNo;
        public string PortNo;
        public string IoType;
        public string Location;
        public string PCI_Seg;
        public string PCI_Bus;
        public string PCI_Dev;
        public string PCI_Fnc;
        public string VendorName;
        public string DevName;
        public string SchMode;
        public string SNicNo;
        public string PortID1;
        public string PortID2;
        public string FWVersion;
        public string DevStatus;
        public string SchCngStatus;
        public string SegmentID;
        public string VendorID;
        public string DeviceID;
        public string RevisionID;
        public string SubsystemID;
        public string VfMode;
        public string VfVlanUndef;
        public string VfVlanUntag;
        public string VfVlanTag;
        public string VfPrmThrough;
        public string VfPrmRestrict;
        public string VfMac;
        public string VfTxRate;
        public string VfTxRateMax;
        public string VfTxRateMin;
        public string VfTxRateStep;
    }

    /// <summary>
    /// 仮想NIC割当情報
    /// </summary>
    public class CVnicDevAssign
    {
        /// <summary>
        /// LparNo is the only numeric field; the vNIC number, MAC address and VLAN settings are
        /// kept as text.
        /// </summary>
        public int LparNo;
        public string VNicNum;
        public string SegmentID;
        public string MAC;
        public string VLanMode;
        public string VLanIDs;
        public string Promiscuous;
        public string RemoveStatus;
        public string Vf;
        public string Pcp;
        public string TxRate;
    }

    /// <summary>
    /// HVMオプション情報
    /// </summary>
    public class CHvmOption
    {
        /// <summary>
        /// All option values are strings with no initializer, so each is null until set.
        /// </summary>
        public string PreStateAutoAct;
        public string AutoShutDown;
        public string ShutdownState;
        public string ErrorWatch;
        public string ActConfirm;
        public string DeaConfirm;
        public string ScrSwChar;
        public string PCpuCState;
        public string UsbAutoAlloc;
        public string SaveChgConf;
        public string SaveTimeConfig;
    }

    /// <summary>
    /// HVM制御統計情報 (get HvmControlStatistics の出力)
    /// </summary>
    public class CHvmControlStats
    {
        // 出力の各行 (空行を除く)
        public List<string> Lines = new List<string>();

        /// <summary>
        /// Leaves Lines empty; the list is already allocated by its initializer, so Add works
        /// immediately.
        /// </summary>
        public CHvmControlStats()
        {
        }

        /// <summary>
        /// StdOut is passed by ref but only read, never reassigned.
        /// </summary>
        public CHvmControlStats(ref string StdOut)
        {
            // Stripping every CR before splitting on LF makes CRLF and LF output split the same
            // way. For example, the text "a", CRLF, CRLF, two spaces, CRLF, " b" yields exactly
            // two lines, "a" and " b".
            foreach (string line in StdOut.Replace("\r", "").Split('\n'))
            {
                // Blank and whitespace-only lines are dropped, but each kept line is added
                // untrimmed, so leading indentation in the output is preserved.
                if (line.Trim().Length != 0)
                {
                    Lines.Add(line);
                }
            }
        }
    }

    /// <summary>
    /// LPARのNUMAメモリ割当情報
    /// </summary>
    public class CLparNumaMemAssign
    {
        /// <summary>
        /// NodeNo is text, while LparNo and MemSize are integers that default to 0.
        /// </summary>
        public int LparNo;
        public string NodeNo;
        public int MemSize;
    }
}
