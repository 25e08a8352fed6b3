/*
 * Viewer-wide keys and enums. These include string keys for selectable lists and HVM system status
 * names, along with enums for device assignment and status, facility names, LPAR and
 * processor-group edit kinds, migration facility names, object ID kinds and scheduling mode. The
 * strings are const, so their values are copied into each calling assembly, and changing one
 * requires rebuilding those callers.
 */
namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// 選択可能リストのキー名称
    /// </summary>
    public static class AvailableListName
    {
        public const string MN_CONF = "MN_CONF";
        public const string PN_CONF = "PN_CONF";
        public const string OS_TYPE = "OS_TYPE";
        /// <summary>
        /// Code comparing against this key sees the text VNIC_DEVTYP, not the member name.
        /// </summary>
        public const string VNIC_DEVTYPE = "VNIC_DEVTYP";
    }

    /// <summary>デバイス割当状態</summary>
    public enum DevAssignStatus
    {
        Assign = 0,
        Run
    }

    /// <summary>デバイス状態</summary>
    public enum DevStatus
    {
        /// <summary>
        /// Error is the zero value, so a default DevStatus reads as Error rather than UnKnown.
        /// </summary>
        Error = 0,
        Removed,
        Normal,
        UnKnown
    }

    /// <summary>機能名</summary>
    public enum FacilityName
    {
        /// <summary>
        /// Values run from 0 in declaration order, with HvmCap and the entries after it continuing
        /// the count. Inserting a member shifts every later number.
        /// </summary>
        VnaviScreenAssist = 0,
        ManagePathChange,
        SystemGeneration,
        HvmCliIp,
        EfiBootSetting,
        PciDeviceMapping,
        NTP,
        HvmOperatingMode,
        VnicMultiSegment,
        HvmRestart,
        GetHvmDumpData,
        VnicDeviceChange,
        CMainteMigration,
        iScsiBootSetting,
        HvmIpChangeInhibit,
        LparMigrationInfo,
        ProtocolTcp,
        HostNuma,
        iScsiBoot,
        iScsiBootDhcp,
        TimerCounterBase,
        KeylessVerUp,
        SaveTimeConfig,
        LparTimeAdjustSrc,
        VfVnic,
        SecureComm,
        GuestNuma,
        GuestIdleMode,
        Efi64Boot,
        Efi64BootSetting,
        Efi64iScsiBootSetting,
        PrebootChange,
        BsmNotSupport,
        Authentication,
        VCSshConnetcion,
        MigrationTLS,
        ManagePathChangeVer2,
        EfiBootSettingVer2,
        Ept1GB,
        License_HANA,
        LowLatency,
        // Facility names the LPAR configuration screens ask for
        HvmCap,
        NW_PWR,
        PingDiag,
        iSCSI,
        Ins_Service_Disable_Lpar_FC_SET_UP,
        Ins_Service_Disable_Lpar_ISCSI_SET_UP,
        Ins_Service_Disable_Lpar_ISCSI_DHCP,
        UEFINoBootDevAddDelete
    }

    /// <summary>
    /// HVMシステム状態の種類
    /// </summary>
    public static class HvmSysStatusType
    {
        /// <summary>
        /// Values mix spaced phrases (CodLic, CodAve, ErrEvt) with single tokens, so an exact
        /// comparison is sensitive to both spaces and case.
        /// </summary>
        public const string CodLic = "CoD License Shortage";
        public const string CodAve = "CoD Available Cores Shortage";
        public const string ErrEvt = "Error Event Detected";
        public const string SvpAcs = "SVPAccess";
        public const string BsmAcs = "BSMAccess";
        public const string HaMon = "HAMonitor";
        public const string Bmc = "BMC";
        public const string PathCon = "InternalPathConnect";
        public const string PathLink = "InternalPathLink";
        public const string PathPort = "InternalPathPort";
        public const string CodLicCore = "CoDLiceShortageCore";
        public const string NTP = "NTP";
    }

    /// <summary>LPAR編集種別</summary>
    public enum LparMake
    {
        /// <summary>
        /// Edit comes before Add here, so LparMake.Add is 2 while ProGrpMake.Add is 1. Compare by
        /// member, not by number.
        /// </summary>
        Non = 0,
        Edit,
        Add,
        Del
    }

    /// <summary>移行機能名</summary>
    public enum MigrationFacilityName
    {
        MG_STATISTICS = 0,
        MG_CANCEL,
        WWN_SW,
        MG_TIMEOUT_SETTING,
        MG_TIMEOUT_EXTEND,
        WWN_SW_TIMEOUT_SETTING,
        WWN_SW_TIMEOUT_EXTEND,
        HBA_SPT_CHK_INH,
        HBA_LOGIO_DELAY,
        VRAM_TR_SETTING,
        SCSI_CMD_SETTING,
        FC_16GBPS_SDWN,
        FC_16GBPS_CMNT
    }

    /// <summary>オブジェクトIDの種類</summary>
    public enum ObjIdType
    {
        /// <summary>
        /// Chassis is 0 and Unknown is last at 18, so a default ObjIdType reads as Chassis.
        /// </summary>
        Chassis = 0,
        Blade,
        HVM,
        LPAR,
        PhyIo,
        PhyIoPort,
        LogIo,
        LogIoPort,
        ExSrv,
        ExSrvPort,
        LANSeg,
        LANSW,
        LANSWPort,
        FCSW,
        FCSWPort,
        SANRISE,
        SANRISEPort,
        LU,
        Unknown
    }

    /// <summary>プロセッサグループ編集種別</summary>
    public enum ProGrpMake
    {
        Non = 0,
        Add,
        Del
    }

    /// <summary>スケジューリングモード</summary>
    public enum SchMode
    {
        /// <summary>
        /// Ded is 0 here but 1 in ZalroDex.EasyLpar.Function.SchMode, and this enum adds ExShare
        /// and Unknown, so the two cannot be cast into each other.
        /// </summary>
        Ded = 0,
        Share,
        ExShare,
        Unknown
    }}
