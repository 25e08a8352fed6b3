namespace ZalroDex.Common
{
    /// <summary>
    /// クラウド情報格納クラス（保存する項目はまだ無い）
    /// </summary>
    public class CloudRecordContents
    {
        #region
        /// <summary>
        /// 複製関数
        /// </summary>
        /// <returns></returns>
        public CloudRecordContents Clone()
        {
            return new CloudRecordContents();
        }
        #endregion
    }
}
