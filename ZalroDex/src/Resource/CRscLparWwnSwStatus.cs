/*
 * Holds the WWN switch state of one LPAR on a hypervisor. It converts that state from the HVM
 * adapter's CLparWwnSwStatus to the viewer's CLparWwnSwStatusData, and back again with the address
 * and LPAR number supplied by the caller.
 */
using ZalroDex.Adapter.HVM;

namespace ZalroDex.Resource
{
    /// <summary>
    /// WwnSwStatus and WwnSwExecStatus start as "*" and the three timing fields as -1; each
    /// converter overwrites all of them.
    /// </summary>
    public class CRscLparWwnSwStatus
    {
        // ハイパーバイザIP
        public string HvmIP;
        // LPAR番号
        public int LparNo;
        // WWN切替実行状態
        public string WwnSwStatus = "*";
        // WWN切替動作状態
        public string WwnSwExecStatus = "*";
        // WWN切替監視時間
        public int WwnSwTimeOut = -1;
        // WWN切替経過時間
        public int WwnSwExecTime = -1;
        // WWN切替監視時間(default)
        public int WwnSwTimeOutDefault = -1;

        /// <summary>
        /// Null input gives null; otherwise copies LparNo and the five switch fields and stamps the
        /// HvmIp argument.
        /// </summary>
        static internal ZalroDex.Resource.CRscLparWwnSwStatus ConvertData(string HvmIp, ZalroDex.Adapter.HVM.CLparWwnSwStatus m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new CRscLparWwnSwStatus
                {
                    HvmIP = HvmIp,
                    LparNo = m.LparNo,
                    WwnSwStatus = m.WwnSwStatus,
                    WwnSwExecStatus = m.WwnSwExecStatus,
                    WwnSwTimeOut = m.WwnSwTimeOut,
                    WwnSwExecTime = m.WwnSwExecTime,
                    WwnSwTimeOutDefault = m.WwnSwTimeOutDefault,
                };
            }
        }

        /// <summary>
        /// Only the five switch fields reach the viewer, and HvmIP and LparNo are dropped. Null
        /// gives null.
        /// </summary>
        static internal ZalroDex.Viewer.Common.CLparWwnSwStatusData ConvertData(CRscLparWwnSwStatus m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.Viewer.Common.CLparWwnSwStatusData
                {
                    WwnSwStatus = m.WwnSwStatus,
                    WwnSwExecStatus = m.WwnSwExecStatus,
                    WwnSwTimeOut = m.WwnSwTimeOut,
                    WwnSwExecTime = m.WwnSwExecTime,
                    WwnSwTimeOutDefault = m.WwnSwTimeOutDefault,
                };
            }
        }

        /// <summary>
        /// Only m is null-checked. l supplies nothing but LparNo and must be non-null when m is, or
        /// reading l.LparNo throws.
        /// </summary>
        static internal CRscLparWwnSwStatus ConvertData(string HvmIp,
            ZalroDex.Viewer.Common.CLparData l,
            ZalroDex.Viewer.Common.CLparWwnSwStatusData m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new CRscLparWwnSwStatus
                {
                    HvmIP = HvmIp,
                    LparNo = l.LparNo,
                    WwnSwStatus = m.WwnSwStatus,
                    WwnSwExecStatus = m.WwnSwExecStatus,
                    WwnSwTimeOut = m.WwnSwTimeOut,
                    WwnSwExecTime = m.WwnSwExecTime,
                    WwnSwTimeOutDefault = m.WwnSwTimeOutDefault,
                };
            }
        }
    }
}
