/*
 * Firmware update state and notifications. FwUpdateState lists Ready, the login steps, eleven
 * UploadIso stages, verification, writing and Complete, followed by the cancel and error states.
 * Two delegates report completion and each state change of an HvmFwUpdateFunction.
 * eFinalizeOpeType is internal and names the operation to perform at finish.
 */
namespace ZalroDex.FwUpdate.Function.HVM
{
    /// <summary>
    /// ファームウェア更新の状態
    /// </summary>
    public enum FwUpdateState
    {
        Ready = 0,
        TryLogin,
        Login,
        StartUpdate,
        SetTO,
        UploadIso_000,
        UploadIso_010,
        UploadIso_020,
        UploadIso_030,
        UploadIso_040,
        UploadIso_050,
        UploadIso_060,
        UploadIso_070,
        UploadIso_080,
        UploadIso_090,
        UploadIso_100,
        VerifyIso,
        Writing,
        GetConfig,
        Complete,
        Cancel,
        ErrAuthFail,
        ErrNotRebooted,
        Error
    }

    public delegate void deleCompleteNotice(HvmFwUpdateFunction fwup);
    public delegate void deleStatusChangeNotice(HvmFwUpdateFunction fwup, FwUpdateState State);

    /// <summary>
    /// 終了時の操作種別
    /// </summary>
    internal enum eFinalizeOpeType
    {
        None = 0,
        LogOut,
        WClose
    }
}
