/*
 * Defines flat record classes for HVM, LPAR, physical I/O device, I/O assignment, virtual FC
 * assignment, LPAR date/time and HVM option data. Each class has a static ConvertData that copies
 * fields from the matching adapter object into a new record and stamps it with an HVM IP. Every
 * conversion returns null when an input it checks is null. The date/time and option records can
 * also be converted back into adapter data objects without the IP. CRscHvmWebAccessInfo holds the
 * per-HVM state that CRscCloudService keeps.
 */
using System;
using System.Collections.Generic;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter.HVM;

namespace ZalroDex.Resource
{
    /// <summary>
    /// リソース側のHVM情報 (DtHvm の1行分)
    /// </summary>
    public class CRscHvm
    {
        /// <summary>
        /// HvmIP is copied into every record type in this file, and it is the only field that ties
        /// a record to its HVM.
        /// </summary>
        public string HvmIP;
        public string Chassis_SerialNumber;
        public string Blade_SerialNumber;
        public string BladeType;
        /// <summary>
        /// Location, BladeType and Blade_SerialNumber come from the blade object, not from the HVM.
        /// </summary>
        public int Location;
        public string HVMSerialNo;
        public string HvmID;
        public string SubMask;
        public string DefGW;
        public string VNicSystemNo;
        /// <summary>
        /// ConnectLocalIP, LastRefreshErrorMsg, LastConnectProtocol, GetHvmStaCondition,
        /// DateTimeCheckTime, the three FwUpdate fields, RebootTime and MigraPath are never set by
        /// ConvertData. After conversion they keep their defaults (null or 0).
        /// </summary>
        public string ConnectLocalIP;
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
        /// <summary>
        /// ConvertData fills LastRefreshTime from the HVM's UpdateTime, so right after conversion
        /// both fields hold the same value.
        /// </summary>
        public string LastRefreshTime;
        public string LastRefreshErrorMsg;
        public string LastConnectProtocol;
        public string VfcSeed;
        public string ManagePath;
        public string Language;
        public string VComPort;
        public string GetHvmStaCondition;
        public string DefaultManagePath;
        public string SystemTime;
        public string TimeZone;
        public int DateTimeCheckTime;
        public string NTPTimeImport;
        public string NTP;
        public string NTP1Server;
        public string NTP2Server;
        public string FwUpdateUser;
        public string FwUpdatePass;
        public string FwUpdateTime;
        public string OperatingMode;
        public string OperatingModeNow;
        public string RebootTime;
        public string MigraPath;
        public string PCpuCState;
        public string UsbAutoAlloc;
        public string SaveChgConf;
        public string TCBase;
        public string TCBaseNow;
        public string ErrorWatching;
        public string SaveTimeConf;
        public string Sys2Proc;
        public string NUMA;
        public string PasswdExpiry;
        public string SafeMode;
        public string ManagePathDiagnose;
        /// <summary>
        /// シャーシ/ブレード/HVM情報からリソース側のHVM情報を作る。いずれかがnullならnull。
        /// </summary>
        internal static CRscHvm ConvertData(CChassis c, CBlade b, CHvm h)
        {
            // All three sources are required. A blade or chassis that is missing yields null
            // rather than a partly filled record.
            if (c == null || b == null || h == null)
            {
                return null;
            }

            // Most fields copy one-to-one, with these exceptions: NUMA comes from the blade,
            // TimeZone from h.Timezone, and PasswdExpiry from h.PASSWD_EXPIRY.
            return new CRscHvm()
            {
                HvmIP = h.HvmIP,
                Chassis_SerialNumber = c.CHA_SN,
                Blade_SerialNumber = b.BLADE_SN,
                BladeType = b.TYPE,
                Location = b.LOCATION,
                HVMSerialNo = h.HVMSerialNo,
                HvmID = h.HvmID,
                SubMask = h.SubMask,
                DefGW = h.DefGW,
                VNicSystemNo = h.VNicSystemNo,
                BladeCount = h.BladeCount,
                MaxLparCount = h.MaxLparCount,
                MaxVNicNo = h.MaxVNicNo,
                TotalCpu = h.TotalCpu,
                TotalMem = h.TotalMem,
                SysMem = h.SysMem,
                UserMem = h.UserMem,
                AutoShutdown = h.AutoShutdown,
                PreState = h.PreState,
                BMCIpAddr = h.BMCIpAddr,
                ProductName = h.ProductName,
                LicenseType = h.LicenseType,
                ValidThru = h.ValidThru,
                UpdateTime = h.UpdateTime,
                LastRefreshTime = h.UpdateTime,
                VfcSeed = h.VfcSeed,
                ManagePath = h.ManagePath,
                Language = h.Language,
                VComPort = h.VComPort,
                DefaultManagePath = h.DefaultManagePath,
                SystemTime = h.SystemTime,
                TimeZone = h.Timezone,
                NTPTimeImport = h.NTPTimeImport,
                NTP = h.NTP,
                NTP1Server = h.NTP1Server,
                NTP2Server = h.NTP2Server,
                OperatingMode = h.OperatingMode,
                OperatingModeNow = h.OperatingModeNow,
                PCpuCState = h.PCpuCState,
                UsbAutoAlloc = h.UsbAutoAlloc,
                SaveChgConf = h.SaveChgConf,
                TCBase = h.TCBase,
                TCBaseNow = h.TCBaseNow,
                ErrorWatching = h.ErrorWatching,
                SaveTimeConf = h.SaveTimeConf,
                Sys2Proc = h.Sys2Proc,
                NUMA = b.NUMA,
                PasswdExpiry = h.PASSWD_EXPIRY,
                SafeMode = h.SafeMode,
                ManagePathDiagnose = h.ManagePathDiagnose,
            };
        }
    }

    /// <summary>
    /// リソース側のLPAR情報 (DtLpar の1行分)
    /// </summary>
    public class CRscLpar
    {
        public string HvmIP;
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
        /// <summary>
        /// ConvertData never sets OsType, IPAddress, UserID, Password, FShutdown, the EFI and iSCSI
        /// path fields, MigrationDeny or LparTimeZone. These keep their defaults: null, false, 0 or
        /// OsTypeId's default.
        /// </summary>
        public OsTypeId OsType;
        public string IPAddress;
        public string UserID;
        public string Password;
        public bool FShutdown;
        public int Generation;
        public string EfiBootOrderPath;
        public string EfiPathUpdateTime;
        public string iSCSIDataPath;
        public string VNicDevType;
        public bool MigrationDeny;
        /// <summary>
        /// The node fields are renamed when copied: ProNode becomes PNode, ProNodeConf becomes
        /// PNodeConf, MemNode becomes MNode, and MemNodeConf becomes MNodeConf.
        /// </summary>
        public string PNode;
        public string PNodeConf;
        public string MNode;
        public string MNodeConf;
        public string UuID;
        public string Vtx;
        public string GuestNuma;
        public string IdleMode;
        public string LparTimeZone;

        /// <summary>
        /// HVMから取得したLPAR情報をリソース側に変換する。OS接続情報など画面で設定する値は含まない。
        /// </summary>
        internal static CRscLpar ConvertData(CHvm h, CLpar l)
        {
            // Only HvmIP is taken from the HVM object. Every other field comes from the LPAR.
            if (h == null || l == null)
            {
                return null;
            }

            return new CRscLpar()
            {
                HvmIP = h.HvmIP,
                LparNo = l.LparNo,
                isDefine = l.isDefine,
                LparName = l.LparName,
                Status = l.Status,
                MemSize = l.MemSize,
                DedCPU = l.DedCPU,
                ShrCPU = l.ShrCPU,
                Srv = l.Srv,
                ProcGroupNo = l.ProcGroupNo,
                IdleDetect = l.IdleDetect,
                Capping = l.Capping,
                AutoAct = l.AutoAct,
                SelAC = l.SelAC,
                PreBoot = l.PreBoot,
                VCom = l.VCom,
                VComPort = l.VComPort,
                Generation = l.Generation,
                VNicDevType = l.VNicDevType,
                PNode = l.ProNode,
                PNodeConf = l.ProNodeConf,
                MNode = l.MemNode,
                MNodeConf = l.MemNodeConf,
                UuID = l.UuID,
                Vtx = l.Vtx,
                GuestNuma = l.GuestNuma,
                IdleMode = l.IdleMode,
            };
        }
    }

    /// <summary>
    /// リソース側の物理I/Oデバイス情報 (DtPhyIoDevice の1行分)
    /// </summary>
    public class CRscPhyIoDevice
    {
        public string HvmIP;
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
        public string VfVLanUndef;
        public string VfVLanUntag;
        public string VfVLanTag;
        public string VfPrmThrough;
        public string VfPrmRestrict;
        public string VfMac;
        public string VfTxRate;
        public string VfTxRateMax;
        public string VfTxRateMin;
        public string VfTxRateStep;

        /// <summary>
        /// A null HVM or device gives null. Otherwise all device fields are copied as they are,
        /// with only HvmIP added from the HVM.
        /// </summary>
        internal static CRscPhyIoDevice ConvertData(CHvm h, CPhyIoDevice p)
        {
            if (h == null || p == null)
            {
                return null;
            }

            return new CRscPhyIoDevice()
            {
                HvmIP = h.HvmIP,
                PciNo = p.PciNo,
                PortNo = p.PortNo,
                IoType = p.IoType,
                Location = p.Location,
                PCI_Seg = p.PCI_Seg,
                PCI_Bus = p.PCI_Bus,
                PCI_Dev = p.PCI_Dev,
                PCI_Fnc = p.PCI_Fnc,
                VendorName = p.VendorName,
                DevName = p.DevName,
                SchMode = p.SchMode,
                SNicNo = p.SNicNo,
                PortID1 = p.PortID1,
                PortID2 = p.PortID2,
                FWVersion = p.FWVersion,
                DevStatus = p.DevStatus,
                SchCngStatus = p.SchCngStatus,
                SegmentID = p.SegmentID,
                VendorID = p.VendorID,
                DeviceID = p.DeviceID,
                RevisionID = p.RevisionID,
                SubsystemID = p.SubsystemID,
                VfMode = p.VfMode,
                VfVLanUndef = p.VfVlanUndef,
                VfVLanUntag = p.VfVlanUntag,
                VfVLanTag = p.VfVlanTag,
                VfPrmThrough = p.VfPrmThrough,
                VfPrmRestrict = p.VfPrmRestrict,
                VfMac = p.VfMac,
                VfTxRate = p.VfTxRate,
                VfTxRateMax = p.VfTxRateMax,
                VfTxRateMin = p.VfTxRateMin,
                VfTxRateStep = p.VfTxRateStep,
            };
        }
    }

    /// <summary>
    /// リソース側の物理I/O割当情報 (DtPhyIoAssign の1行分)
    /// </summary>
    public class CRscPhyIoDevAssign
    {
        public string HvmIP;
        public string PciNo;
        public string PortNo;
        public int LparNo;
        public string AssignStatus;
        public string RemoveStatus;
        public string StatusEx;

        /// <summary>
        /// A null HVM or assignment gives null. Otherwise the assignment's six fields are copied
        /// unchanged, with HvmIP added.
        /// </summary>
        internal static CRscPhyIoDevAssign ConvertData(CHvm h, CPhyIoDevAssign a)
        {
            if (h == null || a == null)
            {
                return null;
            }

            return new CRscPhyIoDevAssign()
            {
                HvmIP = h.HvmIP,
                PciNo = a.PciNo,
                PortNo = a.PortNo,
                LparNo = a.LparNo,
                AssignStatus = a.AssignStatus,
                RemoveStatus = a.RemoveStatus,
                StatusEx = a.StatusEx,
            };
        }
    }

    /// <summary>
    /// リソース側の仮想FC割当情報 (DtVfcAssign の1行分)
    /// </summary>
    public class CRscVfcDevAssign
    {
        public string HvmIP;
        public string PciNo;
        public string PortNo;
        public string VfcID;
        public int LparNo;
        public string Location;
        public string SchMod;
        public string WWPN;
        public string WWNN;
        public string PortStatus;
        public string RemoveStatus;
        public string MgWWPN;
        public string MgWWNN;
        public string DriverSupportBit;
        /// <summary>
        /// The "*" defaults apply only to instances created directly. ConvertData always overwrites
        /// both fields with the adapter's values, even when those are null.
        /// </summary>
        public string WwnStatus = "*";
        public string WwnStatusCode = "*";

        /// <summary>
        /// A null HVM or assignment gives null. Otherwise every field is copied as is, with HvmIP
        /// added from the HVM.
        /// </summary>
        internal static CRscVfcDevAssign ConvertData(CHvm h, CVfcDevAssign v)
        {
            if (h == null || v == null)
            {
                return null;
            }

            return new CRscVfcDevAssign()
            {
                HvmIP = h.HvmIP,
                PciNo = v.PciNo,
                PortNo = v.PortNo,
                VfcID = v.VfcID,
                LparNo = v.LparNo,
                Location = v.Location,
                SchMod = v.SchMod,
                WWPN = v.WWPN,
                WWNN = v.WWNN,
                PortStatus = v.PortStatus,
                RemoveStatus = v.RemoveStatus,
                MgWWPN = v.MgWWPN,
                MgWWNN = v.MgWWNN,
                DriverSupportBit = v.DriverSupportBit,
                WwnStatus = v.WwnStatus,
                WwnStatusCode = v.WwnStatusCode,
            };
        }
    }

    /// <summary>
    /// リソース側のLPAR日時情報 (DtDateAndTime の1行分)
    /// </summary>
    public class CRscDateAndTime
    {
        public string HvmIP;
        public int LparNo;
        public string LparName;
        public string Status;
        public string RtcTime;
        public string SelTime;
        public string SelMode;
        public string SelZone;
        public string LastActTime;
        public string LastDeaTime;
        public string LastModifiedTime;
        public string InitRtc;
        public string LparRtcDiff;
        public string ProcessingTime;
        public string UpdateTime;

        /// <summary>
        /// Only the date/time object is checked. A null HvmIP is accepted and stored as null.
        /// </summary>
        internal static CRscDateAndTime ConvertData(string HvmIP, CDateAndTime d)
        {
            if (d == null)
            {
                return null;
            }

            return new CRscDateAndTime()
            {
                HvmIP = HvmIP,
                LparNo = d.LparNo,
                LparName = d.LparName,
                Status = d.Status,
                RtcTime = d.RtcTime,
                SelTime = d.SelTime,
                SelMode = d.SelMode,
                SelZone = d.SelZone,
                LastActTime = d.LastActTime,
                LastDeaTime = d.LastDeaTime,
                LastModifiedTime = d.LastModifiedTime,
                InitRtc = d.InitRtc,
                LparRtcDiff = d.LparRtcDiff,
                ProcessingTime = d.ProcessingTime,
                UpdateTime = d.UpdateTime,
            };
        }

        /// <summary>
        /// The reverse conversion drops HvmIP, LparName and Status, so converting to
        /// CDateAndTimeData and back loses those three fields.
        /// </summary>
        internal static CDateAndTimeData ConvertData(CRscDateAndTime r)
        {
            if (r == null)
            {
                return null;
            }

            return new CDateAndTimeData()
            {
                LparNo = r.LparNo,
                RtcTime = r.RtcTime,
                SelTime = r.SelTime,
                SelMode = r.SelMode,
                SelZone = r.SelZone,
                LastActTime = r.LastActTime,
                LastDeaTime = r.LastDeaTime,
                LastModifiedTime = r.LastModifiedTime,
                InitRtc = r.InitRtc,
                LparRtcDiff = r.LparRtcDiff,
                ProcessingTime = r.ProcessingTime,
                UpdateTime = r.UpdateTime,
            };
        }
    }

    /// <summary>
    /// リソース側のHVMオプション情報 (DtHvmOption の1行分)
    /// </summary>
    public class CRscHvmOption
    {
        public string HvmIP;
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

        /// <summary>
        /// As with the date/time record, the IP is passed in as a string and is not checked for
        /// null.
        /// </summary>
        internal static CRscHvmOption ConvertData(string HvmIP, CHvmOption o)
        {
            if (o == null)
            {
                return null;
            }

            return new CRscHvmOption()
            {
                HvmIP = HvmIP,
                PreStateAutoAct = o.PreStateAutoAct,
                AutoShutDown = o.AutoShutDown,
                ShutdownState = o.ShutdownState,
                ErrorWatch = o.ErrorWatch,
                ActConfirm = o.ActConfirm,
                DeaConfirm = o.DeaConfirm,
                ScrSwChar = o.ScrSwChar,
                PCpuCState = o.PCpuCState,
                UsbAutoAlloc = o.UsbAutoAlloc,
                SaveChgConf = o.SaveChgConf,
                SaveTimeConfig = o.SaveTimeConfig,
            };
        }

        /// <summary>
        /// Every option field except HvmIP is copied back, so a round trip keeps all option values.
        /// </summary>
        internal static CHvmOptionData ConvertData(CRscHvmOption o)
        {
            if (o == null)
            {
                return null;
            }

            return new CHvmOptionData()
            {
                PreStateAutoAct = o.PreStateAutoAct,
                AutoShutDown = o.AutoShutDown,
                ShutdownState = o.ShutdownState,
                ErrorWatch = o.ErrorWatch,
                ActConfirm = o.ActConfirm,
                DeaConfirm = o.DeaConfirm,
                ScrSwChar = o.ScrSwChar,
                PCpuCState = o.PCpuCState,
                UsbAutoAlloc = o.UsbAutoAlloc,
                SaveChgConf = o.SaveChgConf,
                SaveTimeConfig = o.SaveTimeConfig,
            };
        }
    }

    /// <summary>
    /// HVM Webアクセス(HvmSh証明書取得等)の実行状況
    /// </summary>
    public class CRscHvmWebAccessInfo
    {
        public string HvmIP;
        /// <summary>
        /// A StartTime equal to default(DateTime) means the time is unset. SetHvmWebAccessInfo then
        /// keeps the earlier StartTime for a record that is not running.
        /// </summary>
        public DateTime StartTime;
        public DateTime EndTime;
        /// <summary>
        /// SetHvmWebAccessInfo replaces this flag on every update. The wait list, by contrast, is
        /// kept from the stored record.
        /// </summary>
        public bool isRunning;
        // 実行待ちの要求キー
        public List<string> WaitList = new List<string>();
    }
}
