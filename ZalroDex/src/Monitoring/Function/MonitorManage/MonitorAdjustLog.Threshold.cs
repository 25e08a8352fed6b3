/*
 * Compares one collected sample with caution and danger thresholds and returns level 0, 1 or 2.
 * checkThreshold clears the shared state and calls checkLparGroupThreshold. That method checks
 * physical CPU insufficiency, per-LPAR and per-group values through judgeThreshold, which appends
 * text to threOverStr. checkThreshold then tests physical CPU usage itself and passes the higher
 * level to reportThreshold. Every item keeps consecutive-over counters that grow on each sample at
 * or above its threshold and drop to zero otherwise. A level is therefore raised only after
 * thresholdCount samples in a row. reportThreshold records the time and message and may start a
 * mail report.
 */
using System;
using System.Linq;
using ZalroDex.Common;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// 閾値判定 (物理CPU使用率、LPAR別・プロセッサグループ別使用率)
    /// </summary>
    public partial class MonitorAdjustLog
    {
        /// <summary>
        /// 1回分の取得の物理CPU使用率 (と LPAR別・グループ別使用率) を閾値と比べる。閾値を連続 thresholdCount 回超えたら
        /// 超過レベル (1: 注意, 2: 危険) を返し、メールレポートが有効なら間隔ごとに送る。超えなければ 0。
        /// </summary>
        public int checkThreshold(StDataStruct log)
        {
            // Cleared first so that any early return leaves 0 in ThresholdOverLevel.
            ThresholdOverLevel = 0;
            // When thresholds are off, the sample is empty or the per-item enables are missing,
            // everything is skipped, counter updates included.
            if (!thresholdEnable || log == null || log.sysHead == null || log.sysHead.Length == 0 || thresholdPerEnable == null)
            {
                return 0;
            }
            StSysHead sys = log.sysHead[0];
            // Must be cleared before checkLparGroupThreshold, because that method and
            // judgeThreshold append to it.
            threOverStr = "";
            int lparLevel = checkLparGroupThreshold(log);
            double cap, used;
            // When the physical check is off or the header cannot be parsed, only the LPAR and
            // group level is reported. The physical counters keep their previous values.
            if (thresholdPerEnable[0] != "ON" || phyThresholdSettings == null
                || !double.TryParse(sys.CpuCap, out cap) || cap <= 0 || !double.TryParse(sys.CoreUsed, out used))
            {
                return reportThreshold(sys, lparLevel, "");
            }
            // With CpuCap 800 and CoreUsed 2, this gives 2 * 10000 / 800 = 25 percent.
            phyCpu = used * 100.0 * 100.0 / cap;

            double caution, danger;
            // A setting that does not parse leaves that threshold at 0.
            double.TryParse(phyThresholdSettings[0], out caution);
            double.TryParse(phyThresholdSettings[1], out danger);
            // 1: 危険の閾値だけを使う
            bool useCaution = (thresholdMode != 1);
            // With thresholdCount 3 and danger 90, samples of 92, 95 and 97 raise level 2 on the
            // third sample. A sample of 85 in between would restart the count at 0.
            dangerPhyCpuCnt = (phyCpu >= danger) ? dangerPhyCpuCnt + 1 : 0;
            // When caution is not used, its counter is reset on every sample, so only danger can
            // raise a level.
            warningPhyCpuCnt = (useCaution && phyCpu >= caution) ? warningPhyCpuCnt + 1 : 0;
            // A thresholdCount of 0 or less is treated as 1, so a single sample over the threshold
            // is enough.
            int count = Math.Max(1, thresholdCount);
            dangerCountOver = dangerPhyCpuCnt >= count;
            warningCountOver = warningPhyCpuCnt >= count;
            // Danger takes precedence when both counters have reached the count.
            if (dangerCountOver)
            {
                ThresholdOverLevel = 2;
            }
            else if (warningCountOver)
            {
                ThresholdOverLevel = 1;
            }
            // The physical message is built only when the physical level is above 0. The level
            // reported is the higher of the physical level and the LPAR/group level.
            return reportThreshold(sys, Math.Max(ThresholdOverLevel, lparLevel),
                (ThresholdOverLevel == 0) ? "" : sHvmName + messageStr[0] + phyCpu.ToString("0.00") + "%." + ((ThresholdOverLevel == 2) ? ERROR : WARNING));
        }

        /// <summary>
        /// 超過があれば超過時刻とメッセージを残し、メールレポートが有効なら間隔ごとに送る
        /// </summary>
        private int reportThreshold(StSysHead sys, int level, string phyMsg)
        {
            // The level passed in replaces ThresholdOverLevel. A level of 0 returns before the
            // time, message or mail state are touched.
            ThresholdOverLevel = level;
            if (ThresholdOverLevel == 0)
            {
                return 0;
            }

            // The over time is taken from the sample's own date and time fields, not from the
            // clock.
            ThresholdOverTime = sys.GetDate + " " + sys.GetTime;
            // The physical message comes first, followed by all LPAR and group messages collected
            // in threOverStr.
            thresholdMsgTxt = "HVM : " + sHvmName + " (" + sHvmIp + ")\r\n" + ThresholdOverTime + "\r\n"
                + phyMsg + threOverStr;
            mailTitle = "[" + ((ThresholdOverLevel == 2) ? "ERROR" : "CAUTION") + "] Threshold over : " + sHvmName;
            VirtLog.MdaTrace(LogLevel.Warning, thresholdMsgTxt);
            // The warning trace above is always written. A mail is sent only when reporting is
            // enabled, none is in progress, settings exist and the clock has reached
            // nextMailReportTime.
            if (mailEnable && !mailReportingFlg && mailSettings != null && DateTime.Now >= nextMailReportTime)
            {
                mailReport();
            }
            return ThresholdOverLevel;
        }

        /// <summary>
        /// 物理CPUインサフィシ、LPAR別 (サービスベース・システムベース・インサフィシ) と プロセッサグループ別 (グループベース・システムベース・インサフィシ) の使用率を閾値と比べる。
        /// 超えたものを threOverStr に並べ、超過レベル (1: 注意, 2: 危険) を返す。超えなければ 0。
        /// </summary>
        private int checkLparGroupThreshold(StDataStruct log)
        {
            // Every per-LPAR and per-group value is reset to 0, so an item missing from this
            // sample holds 0 rather than an older value. The consecutive counters are not reset
            // here.
            int level = 0;
            int count = Math.Max(1, thresholdCount);
            bool useCaution = (thresholdMode != 1);
            Array.Clear(logCpuService, 0, logCpuService.Length);
            Array.Clear(logCpuSystem, 0, logCpuSystem.Length);
            Array.Clear(logCpuInsuff, 0, logCpuInsuff.Length);
            Array.Clear(GroupUsed, 0, GroupUsed.Length);
            Array.Clear(GroupSystem, 0, GroupSystem.Length);
            Array.Clear(GroupInsuff, 0, GroupInsuff.Length);
            // 物理CPUインサフィシ (SYSTEM_INSUFF): 物理の閾値の2組目
            double phyInsuff, caution, danger;
            // Physical insufficiency uses physical settings 2 and 3 as caution and danger, while 0
            // and 1 belong to CPU usage. If any part fails to parse, its counters are left
            // unchanged.
            if (thresholdPerEnable[(int)DsHvmInfo.DsHvmInfo.LogicalResourceName.PhyCpuInsufficient] == "ON" && phyThresholdSettings != null
                && double.TryParse(log.sysHead[0].Insuff, out phyInsuff)
                && double.TryParse(phyThresholdSettings[2], out caution) && double.TryParse(phyThresholdSettings[3], out danger))
            {
                dangerPhyInsuffCnt = (phyInsuff >= danger) ? dangerPhyInsuffCnt + 1 : 0;
                warningPhyInsuffCnt = (useCaution && phyInsuff >= caution) ? warningPhyInsuffCnt + 1 : 0;
                // Here level starts from this item only. Later items raise it through Math.Max.
                level = (dangerPhyInsuffCnt >= count) ? 2 : (warningPhyInsuffCnt >= count) ? 1 : 0;
                if (level > 0)
                {
                    threOverStr += sHvmName + messageStr[1] + " (" + phyInsuff.ToString("0.00") + "%)" + ((level == 2) ? ERROR : WARNING);
                }
            }
            if (log.lprHead != null && lparThresholdEnables != null && logThresholdSettings != null)
            {
                foreach (StLprHead l in log.lprHead)
                {
                    int no;
                    double u, rob, del;
                    // An LPAR number must parse and lie in 1-60, and no-1 then indexes the enable,
                    // the value slot and the counters. Rows outside that range are skipped.
                    if (!Int32.TryParse(l.LparNo, out no) || no < 1 || no > 60 || lparThresholdEnables[no - 1] != "ON") continue;
                    // Values that do not parse count as 0 in the sums below.
                    double.TryParse(l.Used, out u);
                    double.TryParse(l.Rob, out rob);
                    double.TryParse(l.Delay, out del);
                    // With Used 40, Rob 5 and Delay 3, the service-based value is 48 and the
                    // insufficiency value is 8.
                    logCpuService[no - 1] = u + rob + del;      //サービスベース = 使用 + ROB + CPU処理待ち
                    logCpuInsuff[no - 1] = rob + del;           //インサフィシ = ROB + CPU処理待ち
                    if (thresholdPerEnable[(int)DsHvmInfo.DsHvmInfo.LogicalResourceName.LogCpuService] == "ON")
                    {
                        // logThresholdSettings[0] holds a caution/danger pair per LPAR, which
                        // judgeThreshold reads at (no-1)*2 and (no-1)*2+1.
                        level = Math.Max(level, judgeThreshold(logCpuService[no - 1], logThresholdSettings[0], no - 1, useCaution, count,
                            warningLogServiceCnt, dangerLogServiceCnt, "LPAR" + no + messageStr[2]));
                    }
                    if (thresholdPerEnable[(int)DsHvmInfo.DsHvmInfo.LogicalResourceName.LogCpuInsufficient] == "ON")
                    {
                        level = Math.Max(level, judgeThreshold(logCpuInsuff[no - 1], logThresholdSettings[2], no - 1, useCaution, count,
                            warningLogInsuffCnt, dangerLogInsuffCnt, "LPAR" + no + messageStr[4]));
                    }
                }
            }
            // System-based values come from the LPAR data rows rather than the LPAR header rows.
            // They are gated by the LogCpuIdle enable and use settings group 1.
            if (log.lprData != null && lparThresholdEnables != null && logThresholdSettings != null
                && thresholdPerEnable[(int)DsHvmInfo.DsHvmInfo.LogicalResourceName.LogCpuIdle] == "ON")
            {
                foreach (StLprData d in log.lprData)
                {
                    int no;
                    if (!Int32.TryParse(d.LparNo, out no) || no < 1 || no > 60 || lparThresholdEnables[no - 1] != "ON") continue;
                    double.TryParse(d.SystemBase, out logCpuSystem[no - 1]);   //システムベース
                    level = Math.Max(level, judgeThreshold(logCpuSystem[no - 1], logThresholdSettings[1], no - 1, useCaution, count,
                        warningLogSystemCnt, dangerLogSystemCnt, "LPAR" + no + messageStr[3]));
                }
            }
            // thresholdPerEnable の 5-7 はグループ別 (グループベース・システムベース・インサフィシ、messageStr と同じ並び)
            if (log.phyGroup != null && grpThresholdEnables != null && grpThresholdSettings != null && thresholdPerEnable.Length > 7)
            {
                // Groups use the same 1-60 range and no-1 indexing as LPARs. The length check
                // above guards the reads of thresholdPerEnable at indexes 5-7.
                foreach (StPhyGroup g in log.phyGroup)
                {
                    int no;
                    if (!Int32.TryParse(g.GroupNo, out no) || no < 1 || no > 60 || grpThresholdEnables[no - 1] != "ON") continue;
                    // GrpUsed is relative to the group's own capacity, while Used is relative to
                    // all physical CPUs.
                    double.TryParse(g.GrpUsed, out GroupUsed[no - 1]);         //グループベース
                    double.TryParse(g.Used, out GroupSystem[no - 1]);          //システムベース
                    double.TryParse(g.GrpInsuff, out GroupInsuff[no - 1]);     //インサフィシ
                    if (thresholdPerEnable[5] == "ON")
                    {
                        level = Math.Max(level, judgeThreshold(GroupUsed[no - 1], grpThresholdSettings[0], no - 1, useCaution, count,
                            warningGroupUsedCnt, dangerGroupUsedCnt, "Group" + no + messageStr[5]));
                    }
                    if (thresholdPerEnable[6] == "ON")
                    {
                        level = Math.Max(level, judgeThreshold(GroupSystem[no - 1], grpThresholdSettings[1], no - 1, useCaution, count,
                            warningGroupSystemCnt, dangerGroupSystemCnt, "Group" + no + messageStr[6]));
                    }
                    if (thresholdPerEnable[7] == "ON")
                    {
                        level = Math.Max(level, judgeThreshold(GroupInsuff[no - 1], grpThresholdSettings[2], no - 1, useCaution, count,
                            warningGroupInsuffCnt, dangerGroupInsuffCnt, "Group" + no + messageStr[7]));
                    }
                }
            }
            return level;
        }

        /// <summary>
        /// 1項目の値を注意・危険の閾値 (settings[i*2], settings[i*2+1]) と比べ、連続回数を数える
        /// </summary>
        private int judgeThreshold(double value, string[] settings, int i, bool useCaution, int count, int[] warningCnt, int[] dangerCnt, string msg)
        {
            double caution, danger;
            // A null settings array or a pair that fails to parse makes the item yield 0 and
            // leaves its counters unchanged.
            if (settings == null || !double.TryParse(settings[i * 2], out caution) | !double.TryParse(settings[i * 2 + 1], out danger))
            {
                return 0;
            }
            // The counter arrays are the caller's fields passed by reference, so the counts carry
            // over to the next sample.
            dangerCnt[i] = (value >= danger) ? dangerCnt[i] + 1 : 0;
            warningCnt[i] = (useCaution && value >= caution) ? warningCnt[i] + 1 : 0;
            int level = (dangerCnt[i] >= count) ? 2 : (warningCnt[i] >= count) ? 1 : 0;
            if (level > 0)
            {
                // The line appended to threOverStr looks like "<HVM> <item text> (12.34%)",
                // followed by the error or warning suffix.
                threOverStr += sHvmName + " " + msg + " (" + value.ToString("0.00") + "%)" + ((level == 2) ? ERROR : WARNING);
            }
            return level;
        }
    }
}
