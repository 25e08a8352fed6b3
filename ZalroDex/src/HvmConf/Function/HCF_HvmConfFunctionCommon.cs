/*
 * Enums for HVM configuration functions. HvmCnfFuncID names each operation: LPAR activation and
 * its boot-device and iSCSI sub-steps, add and remove, CPU groups, USB, dump, time and others. The
 * other enums cover two-way choices for PCI attach and LPAR add/delete, along with reported OS
 * mode, partition condition and power state, plus set flags and options.
 */
namespace ZalroDex.HvmConf.Function
{
    /// <summary>HVM構成機能ID</summary>
    public enum HvmCnfFuncID
    {
        LparAct = 0,
        LparDeact,
        LparReact,
        LparAdd,
        LparRemove,
        CpuGrpAdd,
        CpuGrpDel,
        CpuGrpSel,
        NVramClr,
        RKvm,
        LparAct_GetBootDevice,
        LparAct_GetBootDeviceAndiSCSI,
        LparAct_SetBootOrder,
        LparAct_SetiSCSI,
        LparAdjust,
        UsbAttachDetach,
        UsbSetReset,
        LparDump,
        LparTimeZone,
        SystemDiffTime,
        PrivilegeFunc,
        TimeFunc,
        ResetFunc,
        ReconfigFunc,
        OptionFunc
    }

    /// <summary>PCIデバイス割当</summary>
    public enum PciAssin
    {
        Attach = 0,
        Detach
    }

    /// <summary>LPAR追加・削除</summary>
    public enum eLparAddDel
    {
        Add = 0,
        Del
    }

    /// <summary>OSモード</summary>
    public enum eOSMode
    {
        /// <summary>
        /// Unknown is 0 in eOSMode, ePartitionCond and ePower, so an unassigned value of any of
        /// these reads as Unknown.
        /// </summary>
        Unknown = 0,
        NotAvailable,
        HVM,
        Basic,
        Windows,
        Linux
    }

    /// <summary>パーティション状態</summary>
    public enum ePartitionCond
    {
        Unknown = 0,
        NotAvailable,
        Normal,
        NotInstalled,
        Initializing,
        Fail,
        Error
    }

    /// <summary>電源状態</summary>
    public enum ePower
    {
        Unknown = 0,
        NotAvailable,
        ON,
        OFF,
        PoweringOff,
        PoweringOn,
        Initializing,
        Error
    }

    /// <summary>設定フラグ</summary>
    public enum eSetFlg
    {
        /// <summary>
        /// A default eSetFlg is dontcare rather than enable or disable, whereas eSetOpt's zero
        /// value is On.
        /// </summary>
        dontcare = 0,
        enable,
        disable
    }

    /// <summary>設定オプション</summary>
    public enum eSetOpt
    {
        On = 0,
        Off
    }
}
