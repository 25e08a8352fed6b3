/*
 * Averages CPU detail counters for each LparNo and LProc pair over one collection interval and
 * writes one comma-separated line per pair. Header rows in sysHead are matched to detail rows in
 * logCpuDet on date, time and HvmName. The matches are grouped by LparNo and LProc, and every
 * numeric text field is averaged within its group. The method then picks up to three output
 * writers from the writer array, based on adjustLogMode and UserDummyLogWriteMode, and sends the
 * same line for each group to every writer it picked. Each line is stamped with indexTime and the
 * first detail row's HvmName rather than with any single sample's values.
 */
using System;
using System.IO;
using System.Linq;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>MonitorAdjustLog クラス</summary>
    public partial class MonitorAdjustLog
    {
#region メソッド
        #region 収集処理
        //-------------------------------------------------------------------------------
        /// <summary>
        /// CPU詳細情報調整ログのデータ調整
        /// </summary>
        /// <param name="adjustLogStr">データ格納構造体</param>
        /// <param name="writer">ストリーム出力先</param>
        private  void logCpuDetailLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            /* 引数チェック */
            if (adjustLogStr == null || adjustLogStr.sysHead == null || adjustLogStr.logCpuDet == null) return;

            //  データ格納構造体の内容を変数に格納
            var logCpudet = from Sys1 in adjustLogStr.sysHead
                            join LHd1 in adjustLogStr.logCpuDet 
                            on new {Sys1.GetDate, Sys1.GetTime, Sys1.HvmName} equals new {LHd1.GetDate, LHd1.GetTime, LHd1.HvmName}
                            into ps
                            from p in ps.DefaultIfEmpty()
                            group p by new { p.LparNo, p.LProc } into g
                            select new
                            {
                                    // A group whose LparNo key is null is labelled "FF" so the
                                    // write loop drops it, and a null LProc key becomes "0". Each
                                    // average below turns a null field into "0" before parsing, so
                                    // a null sample still counts in the divisor: ALL values "10",
                                    // null and "20" give (10 + 0 + 20) / 3 = 10, not 15.
                                    // double.Parse throws FormatException on text that is not a
                                    // number, and that exception leaves this method. A group is
                                    // never empty, so Average never sees an empty sequence. A
                                    // detail row that matches two header rows with the same date,
                                    // time and HvmName enters its group twice and counts double.
                                    LparNo         = (g.Key.LparNo == null)? "FF" : g.Key.LparNo,
                                    LProc          = (g.Key.LProc == null) ? "0" : g.Key.LProc,
                                    AllAve         = (from LHd1 in g select double.Parse((LHd1.ALL == null) ? "0" : LHd1.ALL)).Average(),
                                    Mm1Ave         = (from LHd1 in g select double.Parse((LHd1.MM1 == null) ? "0" : LHd1.MM1)).Average(),
                                    Mm2Ave         = (from LHd1 in g select double.Parse((LHd1.MM2 == null) ? "0" : LHd1.MM2)).Average(),
                                    Mm3Ave         = (from LHd1 in g select double.Parse((LHd1.MM3 == null) ? "0" : LHd1.MM3)).Average(),
                                    IopAve         = (from LHd1 in g select double.Parse((LHd1.IOP == null) ? "0" : LHd1.IOP)).Average(),
                                    IpiAve         = (from LHd1 in g select double.Parse((LHd1.IPI == null) ? "0" : LHd1.IPI)).Average(),
                                    ExtgAve        = (from LHd1 in g select double.Parse((LHd1.EXTG == null) ? "0" : LHd1.EXTG)).Average(),
                                    ExthAve        = (from LHd1 in g select double.Parse((LHd1.EXTH == null) ? "0" : LHd1.EXTH)).Average(),
                                    Halt1Ave       = (from LHd1 in g select double.Parse((LHd1.HALT1 == null) ? "0" : LHd1.HALT1)).Average(),
                                    Halt2Ave       = (from LHd1 in g select double.Parse((LHd1.HALT2 == null) ? "0" : LHd1.HALT2)).Average(),
                                    OthAve         = (from LHd1 in g select double.Parse((LHd1.OTH == null) ? "0" : LHd1.OTH)).Average(),
                                    CpuidAve       = (from LHd1 in g select double.Parse((LHd1.CPUID == null) ? "0" : LHd1.CPUID)).Average(),
                                    ExceptAve      = (from LHd1 in g select double.Parse((LHd1.EXCEPT == null) ? "0" : LHd1.EXCEPT)).Average(),
                                    ExtintAve      = (from LHd1 in g select double.Parse((LHd1.EXTINT == null) ? "0" : LHd1.EXTINT)).Average(),
                                    MsrAve         = (from LHd1 in g select double.Parse((LHd1.MSR == null) ? "0" : LHd1.MSR)).Average(),
                                    VmcallAve      = (from LHd1 in g select double.Parse((LHd1.VMCALL == null) ? "0" : LHd1.VMCALL)).Average(),
                                    VmxAve         = (from LHd1 in g select double.Parse((LHd1.VMX == null) ? "0" : LHd1.VMX)).Average(),
                                    EptAve         = (from LHd1 in g select double.Parse((LHd1.EPT == null) ? "0" : LHd1.EPT)).Average(),
                                    XUsedAve       = (from LHd1 in g select double.Parse((LHd1.XUSED == null) ? "0" : LHd1.XUSED)).Average(),
                                    GUsedAve       = (from LHd1 in g select double.Parse((LHd1.GUSED == null) ? "0" : LHd1.GUSED)).Average(),
                                    VTXUsedAve     = (from LHd1 in g select double.Parse((LHd1.VTXUSED == null) ? "0" : LHd1.VTXUSED)).Average(),
                                    FastAve        = (from LHd1 in g select double.Parse((LHd1.X_FAST_CNT == null) ? "0" : LHd1.X_FAST_CNT)).Average(),
                                    FastUsedAve    = (from LHd1 in g select double.Parse((LHd1.X_FAST_TC == null) ? "0" : LHd1.X_FAST_TC)).Average(),
                                    FastUsedPerAve = (from LHd1 in g select double.Parse((LHd1.X_FAST_PER == null) ? "0" : LHd1.X_FAST_PER)).Average(),
                                    FastTimerAve   = (from LHd1 in g select double.Parse((LHd1.X_FAST_TIMER_CNT == null) ? "0" : LHd1.X_FAST_TIMER_CNT)).Average(),
                                    FastTimerPerAve= (from LHd1 in g select double.Parse((LHd1.X_FAST_TIMER_PER == null) ? "0" : LHd1.X_FAST_TIMER_PER)).Average(),
                                    FastTimerTcAve = (from LHd1 in g select double.Parse((LHd1.X_FAST_TIMER_TC == null) ? "0" : LHd1.X_FAST_TIMER_TC)).Average(),
                                    FastNicAve     = (from LHd1 in g select double.Parse((LHd1.X_FAST_NIC_CNT == null) ? "0" : LHd1.X_FAST_NIC_CNT)).Average(),
                                    FastNicPerAve  = (from LHd1 in g select double.Parse((LHd1.X_FAST_NIC_PER == null) ? "0" : LHd1.X_FAST_NIC_PER)).Average(),
                                    FastNicTcAve   = (from LHd1 in g select double.Parse((LHd1.X_FAST_NIC_TC == null) ? "0" : LHd1.X_FAST_NIC_TC)).Average(),
                                    FastHbaAve     = (from LHd1 in g select double.Parse((LHd1.X_FAST_HBA_CNT == null) ? "0" : LHd1.X_FAST_HBA_CNT)).Average(),
                                    FastHbaPerAve  = (from LHd1 in g select double.Parse((LHd1.X_FAST_HBA_PER == null) ? "0" : LHd1.X_FAST_HBA_PER)).Average(),
                                    FastHbaTcAve   = (from LHd1 in g select double.Parse((LHd1.X_FAST_HBA_TC == null) ? "0" : LHd1.X_FAST_HBA_TC)).Average(),
                                    FastIpiAve     = (from LHd1 in g select double.Parse((LHd1.X_FAST_IPI_CNT == null) ? "0" : LHd1.X_FAST_IPI_CNT)).Average(),
                                    FastIpiPerAve  = (from LHd1 in g select double.Parse((LHd1.X_FAST_IPI_PER == null) ? "0" : LHd1.X_FAST_IPI_PER)).Average(),
                                    FastIpiTcAve   = (from LHd1 in g select double.Parse((LHd1.X_FAST_IPI_TC == null) ? "0" : LHd1.X_FAST_IPI_TC)).Average(),
                                    FastWiniAve    = (from LHd1 in g select double.Parse((LHd1.X_FAST_WINI_CNT == null) ? "0" : LHd1.X_FAST_WINI_CNT)).Average(),
                                    FastWiniPerAve = (from LHd1 in g select double.Parse((LHd1.X_FAST_WINI_PER == null) ? "0" : LHd1.X_FAST_WINI_PER)).Average(),
                                    FastWiniTcAve  = (from LHd1 in g select double.Parse((LHd1.X_FAST_WINI_TC == null) ? "0" : LHd1.X_FAST_WINI_TC)).Average(),
                                    FastOtherAve   = (from LHd1 in g select double.Parse((LHd1.X_FAST_OTHER_CNT == null) ? "0" : LHd1.X_FAST_OTHER_CNT)).Average(),
                                    FastOtherPerAve= (from LHd1 in g select double.Parse((LHd1.X_FAST_OTHER_PER == null) ? "0" : LHd1.X_FAST_OTHER_PER)).Average(),
                                    FastOtherTcAve = (from LHd1 in g select double.Parse((LHd1.X_FAST_OTHER_TC == null) ? "0" : LHd1.X_FAST_OTHER_TC)).Average(),
                                    FastAveAve         = (from LHd1 in g select double.Parse((LHd1.X_FAST_AVE == null) ? "0" : LHd1.X_FAST_AVE)      ).Average(),
                                    FastTimerAveAve    = (from LHd1 in g select double.Parse((LHd1.X_FAST_TIMER_AVE == null) ? "0" : LHd1.X_FAST_TIMER_AVE)).Average(),
                                    FastNicAveAve      = (from LHd1 in g select double.Parse((LHd1.X_FAST_NIC_AVE == null) ? "0" : LHd1.X_FAST_NIC_AVE)  ).Average(),
                                    FastHbaAveAve      = (from LHd1 in g select double.Parse((LHd1.X_FAST_HBA_AVE == null) ? "0" : LHd1.X_FAST_HBA_AVE)  ).Average(),
                                    FastIpiAveAve      = (from LHd1 in g select double.Parse((LHd1.X_FAST_IPI_AVE == null) ? "0" : LHd1.X_FAST_IPI_AVE)  ).Average(),
                                    FastWiniAveAve     = (from LHd1 in g select double.Parse((LHd1.X_FAST_WINI_AVE == null) ? "0" : LHd1.X_FAST_WINI_AVE) ).Average(),
                                    FastOtherAveAve    = (from LHd1 in g select double.Parse((LHd1.X_FAST_OTHER_AVE == null) ? "0" : LHd1.X_FAST_OTHER_AVE)).Average()
                            };

            // The query is deferred, so Count() runs the whole join, grouping and parsing, and the
            // foreach below runs it again. When no group results, the method returns without
            // touching any writer.
            if ((logCpudet == null) || (logCpudet.Count() == 0)) return;

            // Each of these three destinations is left null when the current mode does not use it,
            // and the null checks before each WriteLine rely on that.
            StreamWriter writerLhcpu;
            StreamWriter writerLhcpuHis;
            StreamWriter writerLhCpuOption;
            // Mode 0 uses a main slot and a history slot, plus the option slot when
            // UserDummyLogWriteMode is 1. Mode 1 uses a different main slot, plus the option slot
            // only when UserDummyLogWriteMode is 2. Any other mode uses a third main slot alone.
            // The array must reach every index read here or an IndexOutOfRangeException is thrown;
            // for example, mode 0 always reads index 71, even when the option slot is not used.
            if (adjustLogMode == 0)
            {
                // Mode 0 is the only mode whose history writer is non-null, so only it copies each
                // line into history.
                writerLhcpu = writer[23];
                writerLhcpuHis = writer[71];
                // Slot 83 is shared by modes 0 and 1 but gated on different UserDummyLogWriteMode
                // values, so for any one setting at most one of these modes writes there.
                if (UserDummyLogWriteMode == 1) writerLhCpuOption = writer[83];
                else writerLhCpuOption = null;
            }
            else if (adjustLogMode == 1)
            {
                writerLhcpu = writer[35];
                // No history copy is kept in mode 1, so the history check below skips it.
                writerLhcpuHis = null;
                if (UserDummyLogWriteMode == 2) writerLhCpuOption = writer[83];
                else writerLhCpuOption = null;
            }
            else
            {
                // Any mode other than 0 or 1, negative values included, lands here and writes only
                // to slot 47, never to history or the option slot.
                writerLhcpu = writer[47];
                writerLhcpuHis = null;
                writerLhCpuOption = null;
            }

            // Reused across groups; every group that is written rebuilds it completely.
            String outString;
            // GroupBy yields groups in the order it first meets each LparNo and LProc pair in the
            // joined rows. Output order therefore follows the order of sysHead first and of
            // logCpuDet within it.
            foreach (var info in logCpudet)
            {
                // Skips groups whose LparNo key was null, and equally any group whose actual
                // LparNo is the text "FF"; no such group is ever written.
                if (info.LparNo != "FF")
                {
                    outString = "";
                    // Date and time come from indexTime, not from the samples' GetDate and
                    // GetTime. The HVM name is taken from logCpuDet[0] for every group, and that
                    // list has at least one element here because at least one group exists.
                    // Counters use "0" (12.4 gives "12"), per-cent style values use "0.00"
                    // (3.14159 gives "3.14"), and the X_FAST_*_AVE averages use "0.000". Column
                    // order follows this concatenation, not the select above: GUsed is written
                    // before XUsed, so any reader of the file must expect that order.
                    outString = adjustLogStr.indexTime.ToString("yyyy/MM/dd") + ","
                                + adjustLogStr.indexTime.ToString("HH:mm:ss")  + ","
                                + adjustLogStr.logCpuDet[0].HvmName + ","
                                + info.LparNo + ","
                                + info.LProc + ","
                                + info.AllAve.ToString("0") + ","
                                + info.Mm1Ave.ToString("0") + ","
                                + info.Mm2Ave.ToString("0") + ","
                                + info.Mm3Ave.ToString("0") + ","
                                + info.IopAve.ToString("0") + ","
                                + info.IpiAve.ToString("0") + ","
                                + info.ExtgAve.ToString("0") + ","
                                + info.ExthAve.ToString("0") + ","
                                + info.Halt1Ave.ToString("0") + ","
                                + info.Halt2Ave.ToString("0") + ","
                                + info.OthAve.ToString("0") + ","
                                + info.CpuidAve.ToString("0") + ","
                                + info.ExceptAve.ToString("0") + ","
                                + info.ExtintAve.ToString("0") + ","
                                + info.MsrAve.ToString("0") + ","
                                + info.VmcallAve.ToString("0") + ","
                                + info.VmxAve.ToString("0") + ","
                                + info.EptAve.ToString("0") + ","
                                + info.GUsedAve.ToString("0.00") + ","
                                + info.XUsedAve.ToString("0.00") + ","
                                + info.VTXUsedAve.ToString("0.00") + ","
                                + info.FastAve.ToString("0") + ","
                                + info.FastUsedAve.ToString("0") + ","
                                + info.FastUsedPerAve.ToString("0.00") + ","
                                + info.FastTimerAve.ToString("0") + ","
                                + info.FastTimerPerAve.ToString("0.00") + ","
                                + info.FastTimerTcAve.ToString("0") + ","
                                + info.FastNicAve.ToString("0") + ","
                                + info.FastNicPerAve.ToString("0.00") + ","
                                + info.FastNicTcAve.ToString("0") + ","
                                + info.FastHbaAve.ToString("0") + ","
                                + info.FastHbaPerAve.ToString("0.00") + ","
                                + info.FastHbaTcAve.ToString("0") + ","
                                + info.FastIpiAve.ToString("0") + ","
                                + info.FastIpiPerAve.ToString("0.00") + ","
                                + info.FastIpiTcAve.ToString("0") + ","
                                + info.FastWiniAve.ToString("0") + ","
                                + info.FastWiniPerAve.ToString("0.00") + ","
                                + info.FastWiniTcAve.ToString("0") + ","
                                + info.FastOtherAve.ToString("0") + ","
                                + info.FastOtherPerAve.ToString("0.00") + ","
                                + info.FastOtherTcAve.ToString("0") + ","
                                + info.FastAveAve.ToString("0.000") + ","
                                + info.FastTimerAveAve.ToString("0.000") + ","
                                + info.FastNicAveAve.ToString("0.000") + ","
                                + info.FastHbaAveAve.ToString("0.000") + ","
                                + info.FastIpiAveAve.ToString("0.000") + ","
                                + info.FastWiniAveAve.ToString("0.000") + ","
                                + info.FastOtherAveAve.ToString("0.000");
                    // The main slot can itself be null in the writer array, so a missing writer is
                    // skipped rather than failing.
                    if (writerLhcpu != null)
                    {
                        // Each selected writer receives exactly the same line, main first.
                        writerLhcpu.WriteLine(outString);
                    }
                    if (writerLhcpuHis != null)
                    {
                        // Written only in mode 0, right after the main writer.
                        writerLhcpuHis.WriteLine(outString);
                    }
                    if (writerLhCpuOption != null)
                    {
                        // Written last, and only when the mode and UserDummyLogWriteMode pairing
                        // above enabled the option slot.
                        writerLhCpuOption.WriteLine(outString);
                    }
                }
            }
        }
        #endregion
#endregion
#region プロパティ
#endregion
    }
}
