namespace ZalroDex.Common
{
    /// <summary>
    /// Only SUCCESS counts as success. Every other VirtResult value is treated as an error by both
    /// helpers below.
    /// </summary>
    public static class VirtResultExtension
    {
        /// <summary>
        /// 戻り値が成功以外の場合にTrueを戻す
        /// </summary>
        /// <param name="Stat"></param>
        /// <returns></returns>
        public static bool isError(this VirtResult Stat)
        {
            // This is the exact negation of isSuccess, so the two helpers can never both return
            // true for the same value.
            if (Stat == VirtResult.SUCCESS) return false;

            return true;
        }

        /// <summary>
        /// 戻り値が成功の場合にTrueを戻す
        /// </summary>
        /// <param name="Stat"></param>
        /// <returns></returns>
        public static bool isSuccess(this VirtResult Stat)
        {
            if (Stat == VirtResult.SUCCESS)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Each section is created when the record is constructed, so a new VirtRecord holds no null
    /// sections unless a caller replaces one.
    /// </summary>
    public class VirtRecord
    {
        /// <summary>
        /// 移行情報
        /// </summary>
        public MigrationRecordContents MigrationRecord = new MigrationRecordContents();

        /// <summary>
        /// 監視情報
        /// </summary>
        public MonitoringRecordContents MonitoringRecord = new MonitoringRecordContents();

        /// <summary>
        /// ビューア情報
        /// </summary>
        public ViewerRecordContents ViewerRecord = new ViewerRecordContents();

        /// <summary>
        /// ヘルプ情報
        /// </summary>
        public HelpRecordContents HelpRecord = new HelpRecordContents();

        /// <summary>
        /// ファームウェア更新情報
        /// </summary>
        public FwUpdateRecordContents FwUpdateRecord = new FwUpdateRecordContents();

        /// <summary>
        /// イージースタート情報
        /// </summary>
        public EasyStartRecordContents EasyStartRecord = new EasyStartRecordContents();

        /// <summary>
        /// ログ情報
        /// </summary>
        public LogRecordContents LogRecord = new LogRecordContents();


        /// <summary>
        /// クラウド情報
        /// </summary>
        public CloudRecordContents CloudRecord = new CloudRecordContents();

        
    }
}
