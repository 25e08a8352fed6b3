/*
 * Wraps a list of IFDetail entries and finds the index of the first entry whose ServerName equals
 * a given name.
 */
using System.Collections.Generic;

namespace ZalroDex.Planning.Function
{
    /// <summary>
    /// サーバ毎のIF（NIC・Disk）使用量の一覧
    /// </summary>
    public class IFDetailList
    {
        /// <summary>サーバ毎の使用量</summary>
        public List<IFDetail> DetailList;

        /// <summary>
        /// サーバ名で最初の要素の位置を探す（無ければ -1）
        /// </summary>
        public int SerachFirstIndexBySrvName(string SrvName)
        {
            // A list that was never assigned gives -1, the same answer as no match, rather than
            // throwing.
            if (DetailList == null)
            {
                return -1;
            }
            return DetailList.FindIndex(d => d.ServerName == SrvName);
        }
    }
}
