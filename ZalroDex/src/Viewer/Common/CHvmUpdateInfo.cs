/*
 * Carries the outcome of an HVM refresh or discovery together with that HVM's IP, built from the
 * fetched configuration. Two record types sit alongside it and group LPARs that share a name, each
 * entry holding its HVM and LPAR identifiers.
 */
using System;
using System.Collections.Generic;

using ZalroDex.Common;
using ZalroDex.Adapter.HVM;

namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// HVM情報更新(リフレッシュ/ディスカバリ)の結果
    /// </summary>
    public class CHvmUpdateInfo
    {
        // 更新結果
        public VirtResult Result = VirtResult.SUCCESS;
        // HVM IPアドレス
        public string HvmIP = "";

        /// <summary>
        /// 取得したHVM構成情報から更新結果を作る
        /// </summary>
        internal static CHvmUpdateInfo ConvertData(VirtResult Ret, CHvmConfigData hvm)
        {
            // Result is always taken from Ret. HvmIP keeps its empty default when hvm or its Hvm
            // part is null, so a failed fetch still yields a usable object with an empty address.
            CHvmUpdateInfo info = new CHvmUpdateInfo();
            info.Result = Ret;
            if (hvm != null && hvm.Hvm != null)
            {
                info.HvmIP = hvm.Hvm.HvmIP;
            }
            return info;
        }
    }

    /// <summary>
    /// 名前が重複しているLPARの名前ごとの一覧
    /// </summary>
    public class CRepeatedLparName
    {
        public string LparName;
        public List<CRepeatedLparInfo> ListLpar = new List<CRepeatedLparInfo>();
    }

    /// <summary>
    /// 名前が重複しているLPARの情報
    /// </summary>
    public class CRepeatedLparInfo
    {
        public string HvmIP;
        public string HvmID;
        public string HvmObjID;
        public int LparNo;
        public string LparObjID;
        public CLparData LparData;
    }
}
