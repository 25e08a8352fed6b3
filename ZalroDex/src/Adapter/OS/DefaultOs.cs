/*
 * Defines the result codes and callback shapes used by OS connection and statistics collection.
 * OsConnectHandler reports a connection outcome as an OsConnectResult plus a message.
 * OsStatisticsHandler reports a collection outcome as a StatisticsResultStatus plus a message.
 * Both delegates return a VirtResult to whoever invokes them. The remaining enums describe the
 * action and execution state of statistics collection, the network link state, and which category
 * of statistics is meant.
 */
using ZalroDex.Common;

namespace ZalroDex.Adapter.OS
{
    /// <summary>
    /// OS接続結果の通知
    /// </summary>
    public delegate VirtResult OsConnectHandler(OsConnectResult ErrorCode, string ErrMsg);

    /// <summary>
    /// OS接続結果
    /// </summary>
    public enum OsConnectResult
    {
        /// <summary>
        /// Only Success is set explicitly to 0; each later member takes the previous value plus
        /// one, so inserting a member mid-list renumbers every member after it.
        /// </summary>
        Success = 0,
        UpdatingManage,
        UserLogin,
        ExecutedShutdown,
        AccessRejection,
        RPCUnavailable,
        IPError,
        UserError,
        CommandError,
        NoCommandRight,
        NoSSHPort,
        ResponseTimeout,
        NoExistSshCompo,
        NoExistFile,
        NetworkError,
        LocalIPAddr,
        Exception,
        ShutdownWarning,
        FileError,
        ExecCmdError,
        ExecPerfmonError,
        NetworkException,
        NoExistLinCmd,
        OutPathError,
        NoExistWorkFolderPath,
        CollectTimeOver,
        OtherError
    }

    /// <summary>
    /// 統計情報収集結果の通知
    /// </summary>
    public delegate VirtResult OsStatisticsHandler(StatisticsResultStatus Status, string ErrMsg);

    /// <summary>
    /// 統計情報収集の動作状態
    /// </summary>
    public enum StatisticsActionStatus
    {
        RUN = 0,
        STOP,
        FAIL,
        ERROR
    }

    /// <summary>
    /// 統計情報収集の実行状態
    /// </summary>
    public enum StatisticsExecStatus
    {
        Success = 0,
        ExecConnect,
        ExecGetSystemData,
        ExecCreatePerfmonCounter,
        ExecPerfmonLog,
        ExecPerfmonDelete,
        Failed,
        NoExistThread,
        NoExistClass,
        RunningThread,
        StopThread,
        ExecStopSts,
        CsvDataError,
        OtherError
    }

    /// <summary>
    /// ネットワークの状態
    /// </summary>
    public enum StatisticsNetworkStatus
    {
        LINKUP = 0,
        LINKDOWN,
        UNCONNECTION
    }

    /// <summary>
    /// 統計情報収集の結果
    /// </summary>
    public enum StatisticsResultStatus
    {
        Completed = 0,
        UnResult,
        Failure,
        Suspended
    }

    /// <summary>
    /// 統計情報の種類
    /// </summary>
    public enum Typeinfo
    {
        _CPU = 0,
        _Memory,
        _NIC,
        _Disk,
        _System
    }
}
