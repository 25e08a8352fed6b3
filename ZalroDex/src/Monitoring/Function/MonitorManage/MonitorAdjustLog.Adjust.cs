/*
 * Averages batches of collected samples into adjusted log files whenever a 5-minute, hourly or
 * user-interval boundary is crossed. adjustLogWrite compares logTime with the last boundary stored
 * for its mode. If nothing new has been reached, the pending batch is handed back unchanged.
 * Otherwise selectAdjustLog splits the batch, and each batch to write passes through one writer
 * per record kind in a fixed order. The group, NIC and HBA writers share recordLogAdjust, which
 * groups rows by key columns, averages the numeric columns and writes one line to every writer
 * that adjustWriters picks for the mode. The remainder is returned so the caller can keep
 * appending to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalroDex.Common;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// 調整ログ (平均値ファイル) の作成: 区切り (5分/1時間/任意) を越えた取得分を平均して書き、残りを返す
    /// </summary>
    public partial class MonitorAdjustLog
    {
        /// <summary>
        /// beforeLog (まだ平均していない取得分) を区切り毎に平均して writer (MonitorManage.GetPerfLog の並び) に書く
        /// (5分平均: adjustLogMode 0、1時間平均: 1、任意間隔平均: 2)。区切りに届いていない分を返す (次回の beforeLog の先頭になる)。
        /// </summary>
        public StDataStruct adjustLogWrite(StDataStruct beforeLog, DateTime logTime, StreamWriter[] writer, bool sapHanaMode)
        {
            // 区切り (logTime の5分/1時間の頭) を越えた時だけ、その前の取得分を平均する
            DateTime boundary;
            if (adjustLogMode == 0)
            {
                // Rounds down to the start of the 5-minute slot by removing minutes modulo 5 and
                // the seconds: 10:13:42 becomes 10:10:00, and any milliseconds stay. A sample
                // whose slot start is not later than the stored one returns the batch untouched.
                boundary = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                if (boundary <= checkLastTimeMinutes)
                {
                    return beforeLog;
                }
                // The boundary is stored before averaging, so it counts as used even when the
                // selection below finds nothing to average.
                checkLastTimeMinutes = boundary;
            }
            else if (adjustLogMode == 1)
            {
                // Rounds down to the hour: 10:13:42 becomes 10:00:00, and a sample in an hour
                // already handled returns the batch untouched.
                boundary = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                if (boundary <= checkLastTimeHour)
                {
                    return beforeLog;
                }
                checkLastTimeHour = boundary;
            }
            else
            {
                // 任意間隔: getUserAdjustTime は区切りを越えた時だけ checkLastTimeUser を進める
                boundary = checkLastTimeUser;
                // checkLastTimeUser is captured before the call. If the value is unchanged
                // afterwards, no user-interval boundary was crossed.
                getUserAdjustTime(logTime);
                if (checkLastTimeUser <= boundary)
                {
                    return beforeLog;
                }
            }
            StDataStruct[] adjustLog;
            StDataStruct afterLog;
            // adjustLog holds the batches written below, and afterLog becomes the new pending
            // batch returned to the caller.
            selectAdjustLog(out adjustLog, out afterLog, beforeLog);
            // A null sysHead in afterLog is read as nothing to average, so the whole pending batch
            // is kept for the next call.
            if (afterLog.sysHead == null)
            {
                // 平均するものが無い: そのまま残す
                return beforeLog;
            }
            // Every batch is written in the same order. SAP HANA mode swaps in the SAP HANA LPAR
            // data writer and adds the physical and logical CPU detail writers at the end.
            foreach (StDataStruct adjust in adjustLog)
            {
                sysHeaderLogAdjust(adjust, writer);
                lprHeaderLogAdjust(adjust, writer);
                if (sapHanaMode)
                {
                    lprDataSapHanaLogAdjust(adjust, writer);
                }
                else
                {
                    lprDataLogAdjust(adjust, writer);
                }
                phyCpuLogAdjust(adjust, writer);
                phyGroupLogAdjust(adjust, writer);
                logGroupLogAdjust(adjust, writer);
                phyNicLogAdjust(adjust, writer);
                logNicLogAdjust(adjust, writer);
                phyHbaLogAdjust(adjust, writer);
                logHbaLogAdjust(adjust, writer);
                if (sapHanaMode)
                {
                    phyCpuDetailLogAdjust(adjust, writer);
                    logCpuDetailLogAdjust(adjust, writer);
                }
            }
            return afterLog;
        }

        /// <summary>
        /// 調整ログのファイル番号 (0-11) の書き先: 平均ファイル、1時間用の作業ファイル、任意間隔のダミー
        /// </summary>
        private StreamWriter[] adjustWriters(StreamWriter[] writer, int fileIndex)
        {
            // Maps record kind fileIndex to GetPerfLog, which is laid out in blocks of 12. Mode 0
            // writes to blocks 12 and 60, plus block 72 when UserDummyLogWriteMode is 1. Mode 1
            // writes to block 24, plus block 72 when it is 2. Any other mode writes to block 36
            // only. For fileIndex 4 in mode 0 that is writer[16], writer[64] and possibly
            // writer[76].
            if (adjustLogMode == 0)
            {
                return new StreamWriter[] { writer[12 + fileIndex], writer[60 + fileIndex], (UserDummyLogWriteMode == 1) ? writer[72 + fileIndex] : null };
            }
            if (adjustLogMode == 1)
            {
                return new StreamWriter[] { writer[24 + fileIndex], null, (UserDummyLogWriteMode == 2) ? writer[72 + fileIndex] : null };
            }
            return new StreamWriter[] { writer[36 + fileIndex], null, null };
        }

        /// <summary>
        /// 同じキーのレコード毎に数値の列を平均し、"日付,時刻,HVM名,キー...,平均..." で書く
        /// </summary>
        private void recordLogAdjust<T>(T[] records, DateTime indexTime, StreamWriter[] writer, int fileIndex,
            Func<T, string> hvmName, Func<T, string[]> keys, Func<T, string[]> values)
        {
            // Null or empty input writes nothing and does not touch any writer.
            if (records == null || records.Length == 0)
            {
                return;
            }
            StreamWriter[] writers = adjustWriters(writer, fileIndex);
            // The key columns are joined with commas, and the same text becomes the key part of
            // the output line. Groups come out in order of first appearance.
            foreach (var group in records.GroupBy(r => string.Join(",", keys(r))))
            {
                List<double[]> rows = new List<double[]>();
                foreach (T r in group)
                {
                    string[] v = values(r);
                    double[] d = new double[v.Length];
                    bool ok = true;
                    // A row is kept only if every value column parses as a double. Parsing stops
                    // at the first failure, and that whole row is left out of the average.
                    for (int i = 0; i < v.Length && ok; i++)
                    {
                        ok = double.TryParse(v[i], out d[i]);
                    }
                    if (ok)
                    {
                        rows.Add(d);
                    }
                }
                // A group whose rows all failed to parse produces no line at all.
                if (rows.Count == 0)
                {
                    continue;
                }
                // Date and time come from indexTime rather than from the records. The HVM name is
                // taken from the first record in the group.
                string line = indexTime.ToString("yyyy/MM/dd") + "," + indexTime.ToString("HH:mm:ss") + "," + hvmName(group.First()) + "," + group.Key;
                // The column count comes from the first kept row. With 10 and 20 in column 0, the
                // line gets ",15.00".
                for (int i = 0; i < rows[0].Length; i++)
                {
                    line += "," + rows.Average(d => d[i]).ToString("0.00");
                }
                // Null entries from adjustWriters are skipped. Each line is flushed right away so
                // the open files stay current on disk.
                foreach (StreamWriter w in writers)
                {
                    if (w != null)
                    {
                        w.WriteLine(line);
                        w.Flush();
                    }
                }
            }
        }

        private void phyGroupLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            // Physical group rows are keyed by group number and go to file index 4. GroupCap is
            // averaged together with the usage columns.
            recordLogAdjust(adjustLogStr.phyGroup, adjustLogStr.indexTime, writer, 4, r => r.HvmName, r => new[] { r.GroupNo },
                r => new[] { r.GroupCap, r.Used, r.Insuff, r.GrpUsed, r.GrpInsuff, r.GrpCpuUsed, r.GrpCpuInsuff });
        }

        private void logGroupLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            // Logical group rows are keyed by both group and LPAR number, so each LPAR in a group
            // gets its own line in file index 5.
            recordLogAdjust(adjustLogStr.logGroup, adjustLogStr.indexTime, writer, 5, r => r.HvmName, r => new[] { r.GroupNo, r.LparNo },
                r => new[] { r.GroupUsed, r.HstUsed, r.CpuUsed });
        }

        private void phyNicLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            // Physical NICs are keyed by name and both capacity columns, so a change in capacity
            // starts a separate averaged line.
            recordLogAdjust(adjustLogStr.phyNic, adjustLogStr.indexTime, writer, 6, r => r.HvmName, r => new[] { r.NicName, r.MaxCapa, r.Capacity },
                r => new[] { r.Used, r.UsedPer, r.Int, r.Rbyte, r.Sbyte, r.Tbyte, r.Rpac, r.Spac, r.Tpac });
        }

        private void logNicLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            // Virtual NICs are keyed by name only, and all twelve value columns are averaged.
            recordLogAdjust(adjustLogStr.logNic, adjustLogStr.indexTime, writer, 7, r => r.HvmName, r => new[] { r.NicName },
                r => new[] { r.Used, r.UsedPer, r.Req, r.Int, r.Rbyte, r.Sbyte, r.Tbyte, r.Rpac, r.Spac, r.Tpac, r.Time1, r.Time2 });
        }

        private void phyHbaLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            // Physical HBAs are keyed by name and both capacity columns, like physical NICs, and
            // go to file index 8.
            recordLogAdjust(adjustLogStr.phyHba, adjustLogStr.indexTime, writer, 8, r => r.HvmName, r => new[] { r.HbaName, r.MaxCapa, r.Capacity },
                r => new[] { r.Used, r.UsedPer, r.Int, r.Rbyte, r.Wbyte, r.Tbyte, r.Rframe, r.Wframe, r.Tframe });
        }

        private void logHbaLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            // Virtual HBAs are keyed by name only and go to file index 9.
            recordLogAdjust(adjustLogStr.logHba, adjustLogStr.indexTime, writer, 9, r => r.HvmName, r => new[] { r.HbaName },
                r => new[] { r.Used, r.UsedPer, r.Req, r.Int, r.Rbyte, r.Wbyte, r.Tbyte, r.Rframe, r.Wframe, r.Tframe });
        }
    }
}
