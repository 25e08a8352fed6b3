/*
 * Holds the migration state of one LPAR on a hypervisor and moves it between the HVM adapter's
 * CLparMigratoinStatus, the resource layer and the viewer's CLparMigratoinStatusData. Going to the
 * viewer drops the hypervisor address and the LPAR number, name and status. Coming back, the
 * caller supplies the address and a CLparData, which gives the LPAR number, name and status. The
 * twenty migration, WWN switch and HBA fields pass through unchanged in every direction.
 */
using ZalroDex.Viewer.Common;

namespace ZalroDex.Resource
{
    /// <summary>
    /// The initial values are "*" for the text migration fields, -1 for the integer ones and true
    /// for VramTransferEnable. They hold only for instances built with new and no initializer,
    /// because each converter here sets every one of those fields explicitly.
    /// </summary>
    public class CRscLparMigratoinStatus
    {
        // ハイパーバイザIP
        public string HvmIP;
        // LPAR番号
        public int LparNo;
        // LPAR名
        public string LparName;
        // LPAR状態
        public string LparStatus;
        // 系切替状態
        public string MigMainStatus = "*";
        // 系切替状態詳細
        public string MigSubStatus = "*";
        // 系切替実行方式
        public string MigExecMethod = "*";
        // 系切替元/先
        public string MigSrcDst = "*";
        // 系切替動作状態
        public string MigExecStage = "*";
        // 系切替経過時間
        public int MigExecTime = -1;
        // 系切替監視時間
        public int MigTimeOut = -1;
        // 系切替監視時間(default)
        public int MigTimeOutDefault = -1;
        // WWN切替実行状態
        public string WwnSwStatus = "*";
        // WWN切替経過時間
        public int WwnSwExecTime = -1;
        // WWN切替監視時間
        public int WwnSwTimeOut = -1;
        // WWN切替監視時間(default)
        public int WwnSwTimeOutDefault = -1;
        // HBA接続状態
        public string HbaSptChk = "*";
        // HBAログイン監視時間
        public int HbaLoginTimeOut = -1;
        // HBAログイン監視時間(default)
        public int HbaLoginTimeOutDefault = -1;
        // HBAログイン待ち時間
        public int HbaLoginDelayTime = -1;
        // HBAログアウト待ち時間
        public int HbaLogoutDelayTime = -1;
        // HBAコマンドリトライ回数
        public int HbaCmdRetryCount = -1;
        // HBAコマンドリトライ間隔
        public int HbaCmdRetryInterval = -1;
        // 後続データ転送有効無効設定
        public bool VramTransferEnable = true;

        /// <summary>
        /// Null input gives null; otherwise copies all adapter fields and stamps the HvmIp
        /// argument.
        /// </summary>
        static internal CRscLparMigratoinStatus ConvertData(string HvmIp, ZalroDex.Adapter.HVM.CLparMigratoinStatus m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                // LparNo, LparName and LparStatus come straight from the adapter object here,
                // unlike the viewer overload, where they come from CLparData.
                return new CRscLparMigratoinStatus
                {
                    HvmIP = HvmIp,
                    LparNo = m.LparNo,
                    LparName = m.LparName,
                    LparStatus = m.LparStatus,
                    MigMainStatus = m.MigMainStatus,
                    MigSubStatus = m.MigSubStatus,
                    MigExecMethod = m.MigExecMethod,
                    MigSrcDst = m.MigSrcDst,
                    MigExecStage = m.MigExecStage,
                    MigExecTime = m.MigExecTime,
                    WwnSwExecTime = m.WwnSwExecTime,
                    WwnSwStatus = m.WwnSwStatus,
                    MigTimeOut = m.MigTimeOut,
                    WwnSwTimeOut = m.WwnSwTimeOut,
                    MigTimeOutDefault = m.MigTimeOutDefault,
                    WwnSwTimeOutDefault = m.WwnSwTimeOutDefault,
                    HbaSptChk = m.HbaSptChk,
                    HbaLoginTimeOut = m.HbaLoginTimeOut,
                    HbaLoginTimeOutDefault = m.HbaLoginTimeOutDefault,
                    HbaLoginDelayTime = m.HbaLoginDelayTime,
                    HbaLogoutDelayTime = m.HbaLogoutDelayTime,
                    HbaCmdRetryCount = m.HbaCmdRetryCount,
                    HbaCmdRetryInterval = m.HbaCmdRetryInterval,
                    VramTransferEnable = m.VramTransferEnable,
                };
            }
        }

        /// <summary>
        /// Null gives null. The viewer record gets only the twenty migration, WWN switch and HBA
        /// fields; HvmIP, LparNo, LparName and LparStatus are not carried.
        /// </summary>
        static internal ZalroDex.Viewer.Common.CLparMigratoinStatusData ConvertData(CRscLparMigratoinStatus m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.Viewer.Common.CLparMigratoinStatusData
                {
                    MigMainStatus = m.MigMainStatus,
                    MigSubStatus = m.MigSubStatus,
                    MigExecMethod = m.MigExecMethod,
                    MigSrcDst = m.MigSrcDst,
                    MigExecStage = m.MigExecStage,
                    MigExecTime = m.MigExecTime,
                    WwnSwExecTime = m.WwnSwExecTime,
                    WwnSwStatus = m.WwnSwStatus,
                    MigTimeOut = m.MigTimeOut,
                    WwnSwTimeOut = m.WwnSwTimeOut,
                    MigTimeOutDefault = m.MigTimeOutDefault,
                    WwnSwTimeOutDefault = m.WwnSwTimeOutDefault,
                    HbaSptChk = m.HbaSptChk,
                    HbaLoginTimeOut = m.HbaLoginTimeOut,
                    HbaLoginTimeOutDefault = m.HbaLoginTimeOutDefault,
                    HbaLoginDelayTime = m.HbaLoginDelayTime,
                    HbaLogoutDelayTime = m.HbaLogoutDelayTime,
                    HbaCmdRetryCount = m.HbaCmdRetryCount,
                    HbaCmdRetryInterval = m.HbaCmdRetryInterval,
                    VramTransferEnable = m.VramTransferEnable,
                };
            }
        }

        /// <summary>
        /// Inverse of the viewer conversion. Only m is checked for null, and l is read without a
        /// check, so a non-null m with a null l throws NullReferenceException.
        /// </summary>
        static internal CRscLparMigratoinStatus ConvertData(string HvmIp,
            ZalroDex.Viewer.Common.CLparData l,
            ZalroDex.Viewer.Common.CLparMigratoinStatusData m)
        {
            if (m == null)
            {
                return null;
            }
            else
            {
                // LparName and LparStatus come from l.Name and l.Status. Every migration field is
                // taken from m, so the result holds the viewer-side values in full as a new
                // object.
                return new CRscLparMigratoinStatus
                {
                    HvmIP = HvmIp,
                    LparNo = l.LparNo,
                    LparName = l.Name,
                    LparStatus = l.Status,
                    MigMainStatus = m.MigMainStatus,
                    MigSubStatus = m.MigSubStatus,
                    MigExecMethod = m.MigExecMethod,
                    MigSrcDst = m.MigSrcDst,
                    MigExecStage = m.MigExecStage,
                    MigExecTime = m.MigExecTime,
                    WwnSwExecTime = m.WwnSwExecTime,
                    WwnSwStatus = m.WwnSwStatus,
                    MigTimeOut = m.MigTimeOut,
                    WwnSwTimeOut = m.WwnSwTimeOut,
                    MigTimeOutDefault = m.MigTimeOutDefault,
                    WwnSwTimeOutDefault = m.WwnSwTimeOutDefault,
                    HbaSptChk = m.HbaSptChk,
                    HbaLoginTimeOut = m.HbaLoginTimeOut,
                    HbaLoginTimeOutDefault = m.HbaLoginTimeOutDefault,
                    HbaLoginDelayTime = m.HbaLoginDelayTime,
                    HbaLogoutDelayTime = m.HbaLogoutDelayTime,
                    HbaCmdRetryCount = m.HbaCmdRetryCount,
                    HbaCmdRetryInterval = m.HbaCmdRetryInterval,
                    VramTransferEnable = m.VramTransferEnable,
                };
            }
        }
    }
}
