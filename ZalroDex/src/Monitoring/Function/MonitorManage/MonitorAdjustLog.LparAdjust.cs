/*
 * Turns the partition records of an emergency dump log into averaged CSV rows. One method handles
 * the LPAR header file and two handle the LPAR data file, the second adding three wait columns.
 * Each method left-joins the system header records to the partition records on date, time and
 * HvmName, groups by partition number (and LProc for data records), averages each numeric field,
 * and writes one line per group. Up to three writers are picked from the shared array by
 * adjustLogMode and UserDummyLogWriteMode. Each method also adds into shared totals (phyCpu,
 * logCpuInsuff, logCpuService, logCpuSystem), which nothing here resets, so each call adds onto
 * earlier ones.
 */
using System;
using System.IO;
using System.Linq;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorAdjustLog
    {
        //--------------------------------------------------
        // 緊急ダンプログの「LPAR資源調整情報ファイル」処理
        //--------------------------------------------------
        private void lprHeaderLogAdjust(MonitorManage.StDataStruct adjustLogStr, System.IO.StreamWriter[] writer)
        {
            // A missing struct or list means no rows and no change to the shared totals. The query
            // below groups by LparNo only, so every matching record of a partition, across all
            // system headers, falls into one group. Each field goes through double.Parse, and a
            // null field parses as "0" but still counts toward the average. A Used of "FFFF" is
            // read as 0 too, so Used values "10" and "FFFF" average to 5.
            if (adjustLogStr == null || adjustLogStr.sysHead == null || adjustLogStr.lprHead == null) { return; }

            // パーティション毎に集計する
            var joinResult = adjustLogStr.sysHead.GroupJoin(adjustLogStr.lprHead,
                                                            Sys1 => new { Sys1.GetDate, Sys1.GetTime, Sys1.HvmName },
                                                            LHd1 => new { LHd1.GetDate, LHd1.GetTime, LHd1.HvmName },
                                                            (Sys1, ps) => new { Sys1, ps })
                                             .SelectMany(a => a.ps.DefaultIfEmpty(), (a, LHd1) => new { a, LHd1 })
                                             .GroupBy(a => new { LparNo = a.LHd1.LparNo }, a => a.LHd1)
                                             .Select(g => new
                                             {
                                                 LparNo = (g.Key.LparNo != null) ? g.Key.LparNo : "FF",                // パーティション番号とLPAR CPUプロセッサ数は複数行あるので集計しておく
                                                 LparCapAve = g.Average(LHd1 => double.Parse((LHd1.CpuCap != null) ? LHd1.CpuCap : "0")),
                                                 LparSrvAve = g.Average(LHd1 => double.Parse((LHd1.CpuSrv != null) ? LHd1.CpuSrv : "0")),
                                                 DspAve = g.Average(LHd1 => double.Parse((LHd1.DspPph != null) ? LHd1.DspPph : "0")),
                                                 SrvUsedAve = g.Average(LHd1 => double.Parse((LHd1.SrvUsed != null) ? LHd1.SrvUsed : "0")),
                                                 UsedAve = g.Average(LHd1 => double.Parse((LHd1.Used != null && LHd1.Used != "FFFF") ? LHd1.Used : "0")),
                                                 CoreAve = g.Average(LHd1 => double.Parse((LHd1.CoreUsed != null) ? LHd1.CoreUsed : "0")),
                                                 RobAve = g.Average(LHd1 => double.Parse((LHd1.Rob != null) ? LHd1.Rob : "0")),
                                                 DelAve = g.Average(LHd1 => double.Parse((LHd1.Delay != null) ? LHd1.Delay : "0")),
                                                 HstInsAve = g.Average(Lhd1 => double.Parse((Lhd1.HstInsuff != null) ? Lhd1.HstInsuff : "0")),
                                                 SrvInsAve = g.Average(Lhd1 => double.Parse((Lhd1.SrvInsuff != null) ? Lhd1.SrvInsuff : "0")),
                                                 CoreInsAve = g.Average(Lhd1 => double.Parse((Lhd1.CoreInsuff != null) ? Lhd1.CoreInsuff : "0"))
                                             });

            // The query is deferred: Count() runs the whole join and grouping once here, and the
            // foreach below runs it again.
            if (joinResult.Count() == 0) { return; } // LPAR数が0の場合は終了

            // モード別に出力先ファイルを設定しておく
            StreamWriter strMem1, strMem2, strMem3;
            // Mode 0 writes to two files, plus the dummy log when UserDummyLogWriteMode is 1. Mode
            // 1 writes to one file, plus the dummy log when UserDummyLogWriteMode is 2. Any other
            // mode writes to one file only. A null writer here means that output is skipped in the
            // loop.
            if (adjustLogMode == 0)
            {	// 通常モード
                strMem1 = writer[13];
                strMem2 = writer[61];
                strMem3 = (UserDummyLogWriteMode == 1) ? writer[73] : null;
            }
            else if (adjustLogMode == 1)
            {	// 特別モード
                strMem1 = writer[25];      // 資源調整後タイムログ
                strMem2 = null;
                strMem3 = (UserDummyLogWriteMode == 2) ? writer[73] : null;
            }
            else
            {	// 資源調整モード
                strMem1 = writer[37];      // 資源調整後タイムログ
                strMem2 = null;
                strMem3 = null;
            }

            // パーティション毎に出力していく
            foreach (var s in joinResult)
            {
                // Groups whose partition number was null were labelled "FF" by the query; they
                // produce no row and add nothing to any total.
                if (s.LparNo == "FF") continue;

                string strTorikomizumi = "";
                // Columns in order: index date, index time, the HvmName of the first LPAR header
                // record (not of this group), partition number, then the averages. The two CPU
                // counts are rounded to whole numbers with "0" (4.4 becomes "4"); the rest keep
                // two decimals with "0.00".
                strTorikomizumi = adjustLogStr.indexTime.ToString("yyyy/MM/dd") + ","
                                + adjustLogStr.indexTime.ToString("HH:mm:ss") + ","
                                + adjustLogStr.lprHead[0].HvmName + ","
                                + s.LparNo + ","
                                + s.LparCapAve.ToString("0") + ","
                                + s.LparSrvAve.ToString("0") + ","
                                + s.DspAve.ToString("0.00") + ","
                                + s.SrvUsedAve.ToString("0.00") + ","
                                + s.UsedAve.ToString("0.00") + ","
                                + s.CoreAve.ToString("0.00") + ","
                                + s.RobAve.ToString("0.00") + ","
                                + s.DelAve.ToString("0.00") + ","
                                + s.HstInsAve.ToString("0.00") + ","
                                + s.SrvInsAve.ToString("0.00") + "," 
                                + s.CoreInsAve.ToString("0.00");

                // This is added for every written partition, including partition 0, which the
                // per-partition arrays below leave out.
                phyCpu += s.DspAve; // 全LPRの消費値を合算してそれの出力時にこの数値をだせばいいとする。

                int lprParNo;
                // A partition number that does not parse leaves lprParNo at 0, so it is kept out
                // of the arrays just like partition 0.
                Int32.TryParse(s.LparNo, out lprParNo);

                if(lprParNo != 0)   // PHYP上は0に値が存在するが、LPRで出力したくないので除外
                {
                    // Partition n goes to slot n-1, so partition 1 uses slot 0. For example, with
                    // RobAve 1.5 and DelAve 0.5 for partition 3, slot 2 of logCpuInsuff grows by
                    // 2.0 and slot 2 of logCpuService grows by UsedAve plus 2.0.
                    logCpuInsuff[lprParNo - 1] = logCpuInsuff[lprParNo - 1] + s.RobAve + s.DelAve;                              //TIMEシート インサフィシベース(論理) =ROB + CPU処理待ち時間
                    logCpuService[lprParNo - 1] = logCpuService[lprParNo - 1] + s.UsedAve + s.RobAve + s.DelAve;       //タイムシートサービスベース(論理) =使用時間 + ROB + CPU処理待ち時間
                }

                // The same line goes to each selected writer; nothing is flushed or closed here.
                if (strMem1 != null) strMem1.WriteLine(strTorikomizumi);
                if (strMem2 != null) strMem2.WriteLine(strTorikomizumi);
                if (strMem3 != null) strMem3.WriteLine(strTorikomizumi);
            }

        }

        //--------------------------------------------------
        // 緊急ダンプログの「LPARデータファイル」処理
        //--------------------------------------------------
        private void lprDataLogAdjust(MonitorManage.StDataStruct adjustLogStr, System.IO.StreamWriter[] writer)
        {
            // Returns without touching logCpuSystem or any writer if the struct, its system header
            // list or its LPAR data list is missing.
            if (adjustLogStr == null || adjustLogStr.sysHead == null || adjustLogStr.lprData == null) { return; }

            // This is the same left join as the header method, but grouped by both LparNo and
            // LProc, so a partition with records under two LProc values yields two rows. Null
            // fields again parse as 0 and still count in the averages. There is no "FFFF" rule for
            // Used here.
            var joinResult = adjustLogStr.sysHead.GroupJoin(adjustLogStr.lprData,
                                                            Sys1 => new { Sys1.GetDate, Sys1.GetTime, Sys1.HvmName },
                                                            LHd1 => new { LHd1.GetDate, LHd1.GetTime, LHd1.HvmName },
                                                            (Sys1, ps) => new { Sys1, ps })
                                             .SelectMany(a => a.ps.DefaultIfEmpty(), (a, LHd1) => new { a, LHd1 })
                                             .GroupBy(a => new { LparNo = a.LHd1.LparNo, LProc = a.LHd1.LProc }, a => a.LHd1)
                                             .Select(g => new
                                             {
                                                 LparNo = (g.Key.LparNo != null) ? g.Key.LparNo : "FF",                  // パーティション番号別で集計
                                                 LProc = (g.Key.LProc != null) ? g.Key.LProc : "0",                     //　震災前の旧バージョンにあった処理を踏襲の為。
                                                 SerAve = g.Average(LHd1 => double.Parse((LHd1.ServiceBase != null) ? LHd1.ServiceBase : "0")),
                                                 SysAve = g.Average(LHd1 => double.Parse((LHd1.SystemBase != null) ? LHd1.SystemBase : "0")),
                                                 ResoAve = g.Average(LHd1 => double.Parse((LHd1.ResourceBase != null) ? LHd1.ResourceBase : "0")),
                                                 UsedAve = g.Average(LHd1 => double.Parse((LHd1.Used != null) ? LHd1.Used : "0")),
                                                 RobAve = g.Average(LHd1 => double.Parse((LHd1.Rob != null) ? LHd1.Rob : "0")),
                                                 DelAve = g.Average(LHd1 => double.Parse((LHd1.Delay != null) ? LHd1.Delay : "0"))
                                             });

            // Count() runs the deferred query once; the foreach below runs it again.
            if (joinResult == null || joinResult.Count() == 0) { return; } // Nullが来た場合に取込数が0件の場合は終了

            // モード別に出力先ファイルを設定しておく
            StreamWriter strMem1, strMem2, strMem3;
            // The mode rules match the header method, with each writer index one higher (14, 26,
            // 38, 62, 74), so LPAR data rows go to files of their own.
            if (adjustLogMode == 0)
            {	// 通常モード
                strMem1 = writer[14];
                strMem2 = writer[62];
                strMem3 = (UserDummyLogWriteMode == 1) ? writer[74] : null;
            }
            else if (adjustLogMode == 1)
            {	// 特別モード
                strMem1 = writer[26];
                strMem2 = null;
                strMem3 = (UserDummyLogWriteMode == 2) ? writer[74] : null;
            }
            else
            {	// 資源調整モード
                strMem1 = writer[38];
                strMem2 = null;
                strMem3 = null;
            }

            // TryParse overwrites parNo on each pass, setting it to 0 when the partition number
            // does not parse.
            int parNo;

            foreach (var s in joinResult) 
            {
                // Rows for groups with a null partition number are dropped before any total or
                // output.
                if (s.LparNo == "FF") continue;

                Int32.TryParse(s.LparNo, out parNo);

                if(parNo != 0)
                {
                    // Because grouping includes LProc, slot parNo-1 receives one SysAve per LProc
                    // group of the partition. For example, SysAve 100 and 50 under two LProc
                    // values of partition 2 add 150 to slot 1.
                    logCpuSystem[parNo - 1] = s.SysAve + logCpuSystem[parNo - 1];    //タイムシートは(サーバ負荷(物理)=SYS(μs) ÷ 測定間隔秒数(秒))であるが最後に測定秒　300で割るためスキップ
                }

                string strTorikomizumi = "";
                // Columns: index date and time, the HvmName of the first LPAR data record,
                // partition number, LProc ("0" when null), then the six averages with two
                // decimals.
                strTorikomizumi = adjustLogStr.indexTime.ToString("yyyy/MM/dd") + "," +
                                                          adjustLogStr.indexTime.ToString("HH:mm:ss") + "," +
                                                          adjustLogStr.lprData[0].HvmName + "," +
                                                          s.LparNo + "," +
                                                          s.LProc + "," +
                                                          s.SerAve.ToString("0.00") + "," +
                                                          s.SysAve.ToString("0.00") + "," +
                                                          s.ResoAve.ToString("0.00") + "," +
                                                          s.UsedAve.ToString("0.00") + "," +
                                                          s.RobAve.ToString("0.00") + "," +
                                                          s.DelAve.ToString("0.00");

                // Each non-null writer chosen by the mode gets the same line.
                if (strMem1 != null) strMem1.WriteLine(strTorikomizumi);
                if (strMem2 != null) strMem2.WriteLine(strTorikomizumi);
                if (strMem3 != null) strMem3.WriteLine(strTorikomizumi);
            }
        }

        //----------------------------------------------------------
        // 緊急ダンプログの「LPARデータファイル」(SAP-HANA専用処理)
        //  標準SERVICE BASE以外に　I/O Wait、Network Wait、Local Inter Run Waitが加わる
        //----------------------------------------------------------
        private void lprDataSapHanaLogAdjust(MonitorManage.StDataStruct adjustLogStr, System.IO.StreamWriter[] writer)
        {
            // Same guard as the standard LPAR data method. This variant differs only in averaging
            // and writing the I/O Wait, Network I/O Wait and Local Inter Run Wait fields.
            if (adjustLogStr == null || adjustLogStr.sysHead == null || adjustLogStr.lprData == null) { return; }

            // The join and the grouping by LparNo and LProc match the standard data method; Iow,
            // Niow and Intrun are averaged the same way, with null parsing as 0.
            var joinResult = adjustLogStr.sysHead.GroupJoin(adjustLogStr.lprData,
                                                            Sys1 => new { Sys1.GetDate, Sys1.GetTime, Sys1.HvmName },
                                                            LHd1 => new { LHd1.GetDate, LHd1.GetTime, LHd1.HvmName },
                                                            (Sys1, ps) => new { Sys1, ps })
                                             .SelectMany(a => a.ps.DefaultIfEmpty(), (a, LHd1) => new { a, LHd1 })
                                             .GroupBy(a => new { LparNo = a.LHd1.LparNo, LProc = a.LHd1.LProc }, a => a.LHd1)
                                             .Select(g => new
                                             {
                                                 LparNo = (g.Key.LparNo != null) ? g.Key.LparNo : "FF",
                                                 LProc = (g.Key.LProc != null) ? g.Key.LProc : "0",
                                                 SerAve = g.Average(LHd1 => double.Parse((LHd1.ServiceBase != null) ? LHd1.ServiceBase : "0")),
                                                 SysAve = g.Average(LHd1 => double.Parse((LHd1.SystemBase != null) ? LHd1.SystemBase : "0")),
                                                 ResoAve = g.Average(LHd1 => double.Parse((LHd1.ResourceBase != null) ? LHd1.ResourceBase : "0")),
                                                 UsedAve = g.Average(LHd1 => double.Parse((LHd1.Used != null) ? LHd1.Used : "0")),
                                                 RobAve = g.Average(LHd1 => double.Parse((LHd1.Rob != null) ? LHd1.Rob : "0")),
                                                 DelAve = g.Average(LHd1 => double.Parse((LHd1.Delay != null) ? LHd1.Delay : "0")),
                                                 IowAve = g.Average(LHd1 => double.Parse((LHd1.Iow != null) ? LHd1.Iow : "0")),
                                                 NiowAve = g.Average(LHd1 => double.Parse((LHd1.Niow != null) ? LHd1.Niow : "0")),
                                                 IntrunAve = g.Average(LHd1 => double.Parse((LHd1.Intrun != null) ? LHd1.Intrun : "0"))
                                             });
            // As in the other methods, Count() and the foreach each run the deferred query.
            if (joinResult == null || joinResult.Count() == 0) { return; } // Nullが来た場合に取込数が0件の場合は終了

            // モード別に出力先ファイルを設定しておく
            StreamWriter strMem1, strMem2, strMem3;
            // The writer indices equal those of the standard data method, so SAP-HANA rows land in
            // the same files, carrying three more columns.
            if (adjustLogMode == 0)
            {	// 通常モード
                strMem1 = writer[14];
                strMem2 = writer[62];
                strMem3 = (UserDummyLogWriteMode == 1) ? writer[74] : null;
            }
            else if (adjustLogMode == 1)
            {	// 特別モード
                strMem1 = writer[26];
                strMem2 = null;
                strMem3 = (UserDummyLogWriteMode == 2) ? writer[74] : null;
            }
            else
            {	// 資源調整モード
                strMem1 = writer[38];
                strMem2 = null;
                strMem3 = null;
            }

            int parNo;

            foreach (var s in joinResult)
            {
                // Groups with a null partition number, labelled "FF", write nothing and add
                // nothing.
                if(s.LparNo == "FF") continue;

                // A partition number that does not parse leaves parNo at 0, so no slot is touched.
                Int32.TryParse(s.LparNo, out parNo);
                if(parNo != 0) 
                {
                    // As in the standard method, SysAve adds into logCpuSystem once per LProc
                    // group; the three wait averages add to no shared total.
                    logCpuSystem[parNo - 1] = s.SysAve + logCpuSystem[parNo - 1];    //タイムシートは(サーバ負荷(物理)=SYS(μs) ÷ 測定間隔秒数(秒))であるが最後に測定秒　300で割るためスキップ
                }

                string strTorikomizumi = "";
                // Same column order as the standard data row, with the three wait averages
                // appended after Delay.
                strTorikomizumi = adjustLogStr.indexTime.ToString("yyyy/MM/dd") + "," +
                                                          adjustLogStr.indexTime.ToString("HH:mm:ss") + "," +
                                                          adjustLogStr.lprData[0].HvmName + "," +
                                                          s.LparNo + "," +
                                                          s.LProc + "," +
                                                          s.SerAve.ToString("0.00") + "," +
                                                          s.SysAve.ToString("0.00") + "," +
                                                          s.ResoAve.ToString("0.00") + "," +
                                                          s.UsedAve.ToString("0.00") + "," +
                                                          s.RobAve.ToString("0.00") + "," +
                                                          s.DelAve.ToString("0.00") + "," +
                                                          s.IowAve.ToString("0.00") + "," +         // I/O Wait
                                                          s.NiowAve.ToString("0.00") + "," +        // Network I/O Wait
                                                          s.IntrunAve.ToString("0.00");             // Local Inter Run Wait

                // Output goes to the same selected writers as in the standard data method.
                if (strMem1 != null) strMem1.WriteLine(strTorikomizumi);
                if (strMem2 != null) strMem2.WriteLine(strTorikomizumi);
                if (strMem3 != null) strMem3.WriteLine(strTorikomizumi);
            }
        }
    }
}
