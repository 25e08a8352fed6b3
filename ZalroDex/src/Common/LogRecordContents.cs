/*
 * Holds, for each kind of log, the generation number currently in use, each starting at -1, and
 * Clone hands out an independent copy.
 */
namespace ZalroDex.Common
{
    /// <summary>
    /// ログ管理情報格納クラス（各ログの現在の世代番号）
    /// </summary>
    public class LogRecordContents
    {
        /// <summary>
        /// -1 means no generation has been recorded yet; LogFileMng then starts from the files it finds.
        /// </summary>
        public long ErrLogCurrentGeneration = -1;
        public long TrcLogCurrentGeneration = -1;
        public long OpeLogCurrentGeneration = -1;
        public long UimLogCurrentGeneration = -1;
        public long UsrLogCurrentGeneration = -1;
        public long SrvLogCurrentGeneration = -1;
        public long MdaLogCurrentGeneration = -1;
        public long DatLogCurrentGeneration = -1;
        public long AdpHvmLogCurrentGeneration = -1;
        public long AdpMigLogCurrentGeneration = -1;
        public long AdpOsLogCurrentGeneration = -1;
        public long AdpSvpLogCurrentGeneration = -1;
        public long AdpHttpLogCurrentGeneration = -1;
        public long AdpTcpLogCurrentGeneration = -1;
        public long MigChkLogCurrentGeneration = -1;
        public long MhoLogCurrentGeneration = -1;
        public long MmdLogCurrentGeneration = -1;
        public long AdpSnmLogCurrentGeneration = -1;
        public long OpeCldLogCurrentGeneration = -1;

        #region
        /// <summary>
        /// 複製関数
        /// </summary>
        /// <returns></returns>
        public LogRecordContents Clone()
        {
            // MemberwiseClone gives a full copy here because every field is a long value, so
            // changing the clone's counters leaves this object untouched; a reference-typed field
            // would be shared between both copies.
            return (LogRecordContents)this.MemberwiseClone();
        }
        #endregion
    }
}
