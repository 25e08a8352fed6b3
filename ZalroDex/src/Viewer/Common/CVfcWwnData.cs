namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// 接続情報クラス
    /// </summary>
    public class CVfcWwnData
    {
        /// <summary>
        /// VFC ID
        /// </summary>
        public string VfcId;

        /// <summary>
        /// WWPN
        /// </summary>
        public string Wwpn;

        /// <summary>
        /// WWNN
        /// </summary>
        public string Wwnn;

        /// <summary>
        /// このオブジェクトの複製を作ります。
        /// </summary>
        /// <returns>複製されたオブジェクト。</returns>
        public CVfcWwnData Clone()
        {
            // MemberwiseClone copies the three string references; strings are immutable, so
            // changing a field on the copy never affects the original.
            return this.MemberwiseClone() as CVfcWwnData;
        }
    }
}
