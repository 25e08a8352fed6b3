using System;
using System.Linq;
using ZalroDex.Common;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// 閾値判定 (物理CPU使用率)
    /// </summary>
    public partial class MonitorAdjustLog
    {
        /// <summary>
        /// 1回分の取得の物理CPU使用率を閾値と比べる。閾値を連続 thresholdCount 回超えたら
        /// 超過レベル (1: 注意, 2: 危険) を返し、メールレポートが有効なら間隔ごとに送る。超えなければ 0。
        /// </summary>
        public int checkThreshold(StDataStruct log)
        {
            ThresholdOverLevel = 0;
            if (!thresholdEnable || log == null || log.sysHead == null || log.sysHead.Length == 0
                || thresholdPerEnable == null || thresholdPerEnable[0] != "ON" || phyThresholdSettings == null)
            {
                return 0;
            }
            StSysHead sys = log.sysHead[0];
            double cap, used;
            if (!double.TryParse(sys.CpuCap, out cap) || cap <= 0 || !double.TryParse(sys.CoreUsed, out used))
            {
                return 0;
            }
            phyCpu = used * 100.0 * 100.0 / cap;

            double caution, danger;
            double.TryParse(phyThresholdSettings[0], out caution);
            double.TryParse(phyThresholdSettings[1], out danger);
            // 1: 危険の閾値だけを使う
            bool useCaution = (thresholdMode != 1);
            dangerPhyCpuCnt = (phyCpu >= danger) ? dangerPhyCpuCnt + 1 : 0;
            warningPhyCpuCnt = (useCaution && phyCpu >= caution) ? warningPhyCpuCnt + 1 : 0;
            int count = Math.Max(1, thresholdCount);
            dangerCountOver = dangerPhyCpuCnt >= count;
            warningCountOver = warningPhyCpuCnt >= count;
            if (dangerCountOver)
            {
                ThresholdOverLevel = 2;
            }
            else if (warningCountOver)
            {
                ThresholdOverLevel = 1;
            }
            if (ThresholdOverLevel == 0)
            {
                return 0;
            }

            ThresholdOverTime = sys.GetDate + " " + sys.GetTime;
            thresholdMsgTxt = "HVM : " + sHvmName + " (" + sHvmIp + ")\r\n" + ThresholdOverTime + "\r\n"
                + sHvmName + messageStr[0] + phyCpu.ToString("0.00") + "%." + ((ThresholdOverLevel == 2) ? ERROR : WARNING);
            mailTitle = "[" + ((ThresholdOverLevel == 2) ? "ERROR" : "CAUTION") + "] Threshold over : " + sHvmName;
            VirtLog.MdaTrace(LogLevel.Warning, thresholdMsgTxt);
            if (mailEnable && !mailReportingFlg && mailSettings != null && DateTime.Now >= nextMailReportTime)
            {
                mailReport();
            }
            return ThresholdOverLevel;
        }
    }
}
