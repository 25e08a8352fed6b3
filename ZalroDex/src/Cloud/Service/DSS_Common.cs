/*
 * Service-layer enums: two service-receive categories, the points at which a service event is
 * received or handled (Adapter through Logout), and service lifecycle states. Unknown comes first
 * in the lifecycle states, so a default eServiceStatus is Unknown.
 */
using ZalroDex.Common;

namespace ZalroDex.Cloud.Service
{
    /// <summary>サービス受信の大別</summary>
    public enum eServiceInfoType
    {
        InService = 0,
        Operation = 1
    }

    /// <summary>サービス受信の大別</summary>
    public enum eServiceInfoPoint
    {
        Adapter = 0,
        AdpListener = 1,
        AdpDataProc = 2,
        Service = 3,
        Operation = 4,
        Lock = 5,           // ロック
        Unlock = 6,         // ロック解除
        InputError = 7,     // 入力エラー
        Logout = 8          // ログアウト
    }

    /// <summary>サービスの状態</summary>
    public enum eServiceStatus
    {
        Unknown  // 単なるエラー
        , Started
        , Stopped
        , Starting
        , Stopping
    }

}
