/*
 * Holds one flag, exposed as paragraph, for a record element of the report definition XML.
 */
namespace ZalroDex.Common.Report
{
    /// <summary>
    /// レポート定義XMLのrecord要素情報を格納するクラス
    /// </summary>
    public class CReportRecordData
    {
        private bool paragraphFlg;

        public bool paragraph
        {
            get { return this.paragraphFlg; }
            set { this.paragraphFlg = value; }
        }
    }
}
