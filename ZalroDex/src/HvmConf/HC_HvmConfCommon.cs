/*
 * Shared HVM configuration enums, plus the completion and state-change delegates for
 * VirtEasyStartFunction. These two delegates share their names with the ones in
 * ZalroDex.FwUpdate.Function.HVM but take different parameter types, so a file importing both
 * namespaces must qualify whichever one it uses.
 */
namespace ZalroDex.HvmConf
{
    /// <summary>構成編集モード</summary>
    public enum ConfEditMode
    {
        AddEdit = 0,
        Delete,
        Select,
        UnSelect
    }

    /// <summary>簡易セットアップの状態</summary>
    public enum EasyStartState
    {
        None = 0,
        Connect,
        DataGetting,
        DataSetting,
        ChangeOSMode,
        HVMPowering,
        RegisterHVM,
        CheckConfig,
        Commit,
        SaveConfig,
        PoweringOff,
        Reboot,
        ParamCheck
    }

    /// <summary>
    /// Member names match FwUpdateState's, minus its UploadIso, VerifyIso and ErrNotRebooted
    /// members. Numbers therefore agree only through SetTO (4); Writing is 5 here but 17 in
    /// FwUpdateState.
    /// </summary>
    public enum EasyStartStateDummy
    {
        Ready = 0,
        TryLogin,
        Login,
        StartUpdate,
        SetTO,
        Writing,
        GetConfig,
        Complete,
        Cancel,
        ErrAuthFail,
        Error
    }

    /// <summary>ファイル出力モード</summary>
    public enum FileOutputMode
    {
        DiffEdit = 0,
        Revovery
    }

    /// <summary>生成元プログラム</summary>
    public enum GeneratorProgram
    {
        BackupRestore = 0,
        Migration,
        TroubleMigration,
        EasyStart
    }

    /// <summary>電源制御種別</summary>
    public enum PowerControlType
    {
        Reboot = 0,
        Shutdown
    }

    /// <summary>リストア単位</summary>
    public enum RestoreUnit
    {
        Hvm = 0,
        Lpar
    }

    /// <summary>フラグ設定種別</summary>
    public enum SetFlagType
    {
        Enable = 0,
        Disable,
        Blank
    }

    public delegate void deleCompleteNotice(VirtEasyStartFunction fwup);
    public delegate void deleStatusChangeNotice(VirtEasyStartFunction fwup, EasyStartState State);
}
