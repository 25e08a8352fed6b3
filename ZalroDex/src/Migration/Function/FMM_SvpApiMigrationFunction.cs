/*
 * Callback signatures and enums for SVP-based migration operations. The handlers report a
 * VirtResult together with an LPAR status, an active LPAR count, a boolean setting, or plain
 * completion; all but CheckLparStatusHandlerOld also carry an error message. The enums give
 * storage security type and storage status, and a further delegate reports migration monitor
 * status per HVM IP.
 */
using System.Net.NetworkInformation;
using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.Function
{
    public delegate void CheckLparStatusHandler(VirtResult Status, ELparStatus LparStatus, string ErrMsg);

    /// <summary>
    /// Same shape as CheckLparStatusHandler, but without the message argument.
    /// </summary>
    public delegate void CheckLparStatusHandlerOld(VirtResult Status, ELparStatus LparStatus);

    public delegate void GetActLparCountHandler(VirtResult Status, int ActCnt, string ErrMsg);

    public delegate void GetHvmAutoShutdownHandler(VirtResult Status, bool value, string ErrMsg);

    public delegate void HvmOpeBooleanHandler(VirtResult Status, bool value, string ErrMsg);

    public delegate void HvmOpeCompleteHandler(VirtResult Status, string ErrMsg);

    /// <summary>
    /// ストレージのセキュリティタイプ
    /// </summary>
    public enum StorageSecurityType
    {
        None = 0,       //!< 保護情報--無し
        Unknown,        //!< 保護情報--不明
        ManageMode,     //!< 保護情報--管理モード
        PasswordProtection, //!< 保護情報--パスワード保護
        AccountAuthentication //!< 保護情報--アカウント認証
    }

    /// <summary>ストレージ状態</summary>
    public enum StorageStatus
    {
        NORMAL,
        DISCONNECT,
        UPDATEFAIL
    }

    /// <summary>
    /// 移行監視状態の更新通知
    /// </summary>
    public delegate void del_MigrationMonitorStatusUpdate(string HvmIp, string Status);
}
