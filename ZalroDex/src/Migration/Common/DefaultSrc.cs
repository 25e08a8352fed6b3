/*
 * Migration types. Three callbacks each deliver a uint error code together with either the managed
 * LPAR list, the recovery status or the migration status. The enums give MMS state, migration
 * action, what to do with the LPAR after migration, migration method and Java mode.
 */
using ZalroDex.Common;

namespace ZalroDex.Migration.Common
{
    public delegate void GetMigrationLparListHandler(uint ErrorCode, MmsManegedInfo info);
    public delegate void MigrationRecoveryStatusHandler(uint ErrorCode, MigrationRecoveryStatus args);
    public delegate void MigrationStatusHandler(uint ErrorCode, MigrationStatus Status);

    /// <summary>
    /// MMSステータス
    /// </summary>
    public enum eMmsStatus
    {
        Starting = 0,
        Run,
        Error,
        Stop,
        Unknown,
        Processing,    // 停止/再起動の処理中 (画面表示用)
    }

    /// <summary>
    /// 移行アクション
    /// </summary>
    public enum MigrationAction
    {
        /// <summary>
        /// rehearsal (0) and rehersal (1) are separate members, and migration is 2. A parse by name
        /// tells the two spellings apart.
        /// </summary>
        rehearsal = 0,
        rehersal,
        migration,
    }

    /// <summary>
    /// 移行処理終了後の対象LPAR状態変更動作
    /// </summary>
    public enum AfterHVMAction
    {
        None = 0,
        Shutdown,
        Reboot,
    }

    /// <summary>
    /// 移行方式
    /// </summary>
    public enum MigrationMethod
    {
        standby = 0,
        shutdown,
        cmaintenance,
        inactive,
        pathtest
    }

    /// <summary>
    /// JavaModeの種類
    /// </summary>
    public enum eJavaMode
    {
        /// <summary>
        /// Java7Mode
        /// </summary>
        Java7Mode = 0,
        Java8Mode,
        /// <summary>
        /// 不明
        /// </summary>
        Unknown,    
    }
}
