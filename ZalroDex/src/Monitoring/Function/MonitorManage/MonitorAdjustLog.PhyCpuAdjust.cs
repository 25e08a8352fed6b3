/*
 * Averages per-processor physical CPU figures for one sampling interval and writes each
 * processor's averages as a comma-separated line to up to three of the caller's open log writers.
 * Both methods follow the same path. They left-join the system header rows to the sample rows on
 * date, time and HvmName, group the matches by PProc, and average each metric field. Then they
 * pick target writers from adjustLogMode and UserDummyLogWriteMode and write one line per
 * processor, stamped with adjustLogStr.indexTime.
 */
using System;
using System.Linq;
using System.IO;


using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorAdjustLog
    {
        /// <summary>
        /// Returns without writing anything when the structure, its header list or its phyCpu list
        /// is null, so callers may pass partly filled data.
        /// </summary>
        private void phyCpuLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            if (adjustLogStr == null || adjustLogStr.sysHead == null || adjustLogStr.phyCpu == null)
            {
                return;
            }
            // A group join followed by DefaultIfEmpty makes this a left outer join. A header row
            // with no matching sample yields a null element, and all such nulls fall into a group
            // whose key is null. A header row matching several samples contributes each of them,
            // so duplicate headers weight those samples more heavily in the averages.
            var spciAdjustData = from sys1 in adjustLogStr.sysHead
                                 join ps in adjustLogStr.phyCpu
                                   on new { GetDate = sys1.GetDate, GetTime = sys1.GetTime, HvmName = sys1.HvmName }
                                   equals new { GetDate = ps.GetDate, GetTime = ps.GetTime, HvmName = ps.HvmName } into phycpugrp
                                 from phy1 in phycpugrp.DefaultIfEmpty()
                                 group phy1 by new { proc = phy1 == null ? null : phy1.PProc } into g
                                 select new
                                 {
                                     // The null-key group is labelled "FFFF" and holds only nulls,
                                     // so its averages are 0. The output loop skips it. Missing
                                     // field strings count as 0 in the averages; any other
                                     // non-numeric text makes double.Parse throw under the current
                                     // culture.
                                     ProcNo = g.Key.proc == null ? "FFFF" : g.Key.proc,
                                     Sys1Ave = g.Average(phy1 => double.Parse(phy1 == null || phy1.Sys1Data == null ? "0" : phy1.Sys1Data)),
                                     Sys2Ave = g.Average(phy1 => double.Parse(phy1 == null || phy1.Sys2Data == null ? "0" : phy1.Sys2Data)),
                                     LparAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.LparData == null ? "0" : phy1.LparData)),
                                     TotalAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.TotalData == null ? "0" : phy1.TotalData))
                                 };


            // Count() runs the deferred query once and the foreach runs it again. This guard
            // catches an empty header list, where no groups exist at all.
            if (spciAdjustData.Count() == 0)
            {
                return;
            }
            StreamWriter WriterSys;
            StreamWriter WriterExe;
            StreamWriter WriterUser;
            // Mode 0 writes to both a system writer and an exe writer. Mode 1 writes only to a
            // system writer. Any other mode writes only to a third system writer. Writers set to
            // null here are skipped at write time.
            if (adjustLogMode == 0)
            {
                WriterSys = writer[15];
                WriterExe = writer[63];
                // The user writer is shared between modes 0 and 1 but is opened only when
                // UserDummyLogWriteMode matches the current mode, 1 or 2 respectively.
                if (UserDummyLogWriteMode == 1)
                {
                    WriterUser = writer[75];
                }
                else
                {
                    WriterUser = null;
                }
            }
            else if (adjustLogMode == 1)
            {
                WriterSys = writer[27];
                WriterExe = null;
                if (UserDummyLogWriteMode == 2)
                {
                    WriterUser = writer[75];
                }
                else
                {
                    WriterUser = null;
                }
            }
            else
            {
                WriterSys = writer[39];
                WriterExe = null;
                WriterUser = null;
            }

            String adjustData;
            foreach (var adjustItem in spciAdjustData)
            {
                // Skipping "FFFF" also guards the phyCpu[0] access below. When phyCpu is empty,
                // every group is "FFFF", so that index is never reached.
                if (adjustItem.ProcNo == "FFFF")
                {
                    continue;
                }

                adjustData = "";
                // Each line records the timestamp, HvmName and processor, followed by four
                // averages with two decimals. For example, Sys1Data values "10" and "20" for the
                // same processor average to 15 and print as "15.00". HvmName is taken from the
                // first sample, not from the group.
                adjustData = adjustLogStr.indexTime.ToString("yyyy/MM/dd") + "," +
                             adjustLogStr.indexTime.ToString("HH:mm:ss") + "," +
                             adjustLogStr.phyCpu[0].HvmName + "," +
                             adjustItem.ProcNo + "," + 
                             adjustItem.Sys1Ave.ToString("0.00") + "," +
                             adjustItem.Sys2Ave.ToString("0.00") + "," +
                             adjustItem.LparAve.ToString("0.00") + "," +
                             adjustItem.TotalAve.ToString("0.00");
                // Each line is written to every writer selected above, in the order system, exe,
                // user.
                if (WriterSys != null)
                {
                    WriterSys.WriteLine(adjustData);
                }
                if (WriterExe != null)
                {
                    WriterExe.WriteLine(adjustData);
                }
                if (WriterUser != null)
                {
                    WriterUser.WriteLine(adjustData);
                }
            }
        }


        /// <summary>
        /// Produces the same kind of per-processor lines for the detailed sample list, using seven
        /// breakdown fields and its own set of writer slots.
        /// </summary>
        private void phyCpuDetailLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            if (adjustLogStr == null || adjustLogStr.sysHead == null || adjustLogStr.phyCpuDet == null)
            {
                return;
            }
            // This is the same left join and grouping on date, time and HvmName as the summary
            // method, applied to phyCpuDet. It carries the same effects of unmatched headers and
            // duplicate headers.
            var spciAdjustData = from sys1 in adjustLogStr.sysHead
                                 join ps in adjustLogStr.phyCpuDet
                                   on new { GetDate = sys1.GetDate, GetTime = sys1.GetTime, HvmName = sys1.HvmName }
                                   equals new { GetDate = ps.GetDate, GetTime = ps.GetTime, HvmName = ps.HvmName } into phycpugrp
                                 from phy1 in phycpugrp.DefaultIfEmpty()
                                 group phy1 by new { proc = phy1 == null ? null : phy1.PProc } into g
                                 select new
                                 {
                                     // Unmatched headers again form the "FFFF" group, which is
                                     // skipped on output. Null fields average as 0, while
                                     // unparsable text throws.
                                     ProcNo = g.Key.proc == null ? "FFFF" : g.Key.proc,
                                     AllAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.ALL == null ? "0" : phy1.ALL)),
                                     NicAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.NIC == null ? "0" : phy1.NIC)),
                                     HbaAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.HBA == null ? "0" : phy1.HBA)),
                                     UsbAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.USB == null ? "0" : phy1.USB)),
                                     IpiAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.IPI == null ? "0" : phy1.IPI)),
                                     TimAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.TIM == null ? "0" : phy1.TIM)),
                                     OthAve = g.Average(phy1 => double.Parse(phy1 == null || phy1.OTH == null ? "0" : phy1.OTH)),
                                 };


            // This returns when there are no header rows, since no groups are formed in that case.
            if (spciAdjustData.Count() == 0)
            {
                return;
            }
            StreamWriter WriterSys;
            StreamWriter WriterExe;
            StreamWriter WriterUser;
            // The selection rules match the summary method, but each mode uses its own writer
            // slots, so detailed and summary lines go to separate logs.
            if (adjustLogMode == 0)
            {
                WriterSys = writer[22];
                WriterExe = writer[70];
                if (UserDummyLogWriteMode == 1)
                {
                    WriterUser = writer[82];
                }
                else
                {
                    WriterUser = null;
                }
            }
            else if (adjustLogMode == 1)
            {
                WriterSys = writer[34];
                WriterExe = null;
                if (UserDummyLogWriteMode == 2)
                {
                    WriterUser = writer[82];
                }
                else
                {
                    WriterUser = null;
                }
            }
            else
            {
                WriterSys = writer[46];
                WriterExe = null;
                WriterUser = null;
            }

            String adjustData;
            foreach (var adjustItem in spciAdjustData)
            {
                // Skipping the unmatched group keeps phyCpuDet[0] from being read when phyCpuDet
                // is empty.
                if (adjustItem.ProcNo == "FFFF")
                {
                    continue;
                }

                adjustData = "";
                // The "0" format rounds each average to a whole number, so 12.4 prints as "12".
                // This differs from the two-decimal output of the summary method.
                adjustData = adjustLogStr.indexTime.ToString("yyyy/MM/dd") + "," +
                             adjustLogStr.indexTime.ToString("HH:mm:ss") + "," +
                             adjustLogStr.phyCpuDet[0].HvmName + "," +
                             adjustItem.ProcNo + "," + 
                             adjustItem.AllAve.ToString("0") + "," +
                             adjustItem.NicAve.ToString("0") + "," +
                             adjustItem.HbaAve.ToString("0") + "," +
                             adjustItem.UsbAve.ToString("0") + "," +
                             adjustItem.IpiAve.ToString("0") + "," +
                             adjustItem.TimAve.ToString("0") + "," +
                             adjustItem.OthAve.ToString("0");
                if (WriterSys != null)
                {
                    WriterSys.WriteLine(adjustData);
                }
                if (WriterExe != null)
                {
                    WriterExe.WriteLine(adjustData);
                }
                if (WriterUser != null)
                {
                    WriterUser.WriteLine(adjustData);
                }
            }
        }

    }
}
