/*
 * Reads comma-separated monitoring log files into arrays of string-field records on the passed
 * StDataStruct. There is one reader for each kind of record: logical groups, physical and logical
 * CPU detail, physical and logical NICs, and physical and logical HBAs. Each reader stores an
 * empty array first, opens the file for shared reading and goes through it line by line. It keeps
 * only lines with a known column count and a date and time that parse, and stops at the first
 * timestamp past LogEndTime. Each loop throws VirtMemoryAlertException once the managed heap
 * reaches 1 GiB. The readers that take LastLogTime also stop after the rows stamped with it, while
 * GetMonLogFileLogicalNicDataCnt keeps a running record count instead and reports through its out
 * LastLogTime the last timestamp group it kept.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ZalroDex.Common;
using ZalroDex.Common.VirtException;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorManage
    {
        #region 旧MonitorManage機能

        /// <summary>
        /// ログファイルの内容を返す
        /// (Get_Mon_log_file_Logical_group)
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="rtnDataStruct">返却用構造体</param>
        /// <param name="LogStartTime">モニタリング開始時刻</param>
        /// <param name="LogEndTime">モニタリング終了時刻</param>
        /// <param name="LastLogTime">取得データの最終時刻</param>
        private static void GetMonLogFileLogicalGroup(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Rows are collected here and published as an array only at the end. An empty array is
            // stored on rtnDataStruct before anything else, so a missing file leaves logGroup as
            // an empty array rather than whatever it held before. The same holds for a memory
            // exception thrown from the loop. rtnDataStruct is assigned null further down, so
            // StDataStruct is a reference type and this field assignment is visible to the caller.
            List<StLogGroup> logGroup = new List<StLogGroup>();

            rtnDataStruct.logGroup = logGroup.ToArray();

            //ファイル存在確認
            if (File.Exists(FileName) == false)
            {
                // A missing file is not an error: the method returns normally with the empty array
                // already stored.
                return;
            }


            //ファイル内容取得
            using (StreamReader sr =
                         new StreamReader(
                              new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                              , System.Text.Encoding.UTF8))//共有モードを追加（排他ロックされている時間対策）
            {

                //監視エグゼから、ログ取得時刻が重複したデータを返却するため。
                //これを行わないと、取得時刻毎の最終データは、チャート取得機能の返却に含まれない。
                DateTime beforeGetTime = DateTime.MinValue;


                //ファイルを読み込めるところまで読み込む
                while (sr.Peek() != -1)
                {
                    // 1073741824 bytes is 2^30, that is 1 GiB. GetTotalMemory(false) gives the
                    // current estimate without forcing a collection first. The check runs before
                    // every line, so a large file can abort partway through. When it throws, the
                    // final assignment below never runs, and logGroup keeps the empty array stored
                    // at the start instead of the rows read so far.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    // Peek has just confirmed that data remains, so ReadLine returns a line here.
                    // Split does no quote handling, so a comma inside a value raises the column
                    // count and the line is then dropped by the count check. Values are stored
                    // exactly as split, including any spaces.
                    string[] sbinp = sr.ReadLine().Split(',');

                    //7列・8列以外のデータは参照しない
                    if ((sbinp.Length != 7) && (sbinp.Length != 8)) continue;
                    //日時
                    DateTime dt;
                    // Column 0 (date) and column 1 (time) are joined with a space and parsed using
                    // the current culture. A header or damaged line fails here and is skipped
                    // without touching beforeGetTime.
                    if (DateTime.TryParse(sbinp[0] + " " + sbinp[1], out dt) == false)
                    {
                        continue;
                    }
                    // beforeGetTime holds the timestamp of the current group of rows. Only a
                    // change of timestamp can end the read, so every row stamped with LastLogTime
                    // is kept. For example, with LastLogTime 10:05 and rows 10:00, 10:05, 10:05,
                    // 10:10, both 10:05 rows are added and the loop stops at 10:10. Passing
                    // DateTime.MinValue stops at the first parsed row, because beforeGetTime
                    // starts at that value, so nothing is returned.
                    if (beforeGetTime != dt)
                    {
                        //変数が保持される時間と、ファイルの最終行に差がある場合に抜けれるようにする
                        if (beforeGetTime == LastLogTime)
                        {
                            // The row that triggered the break has a later timestamp and is not
                            // added.
                            break;
                        }

                        // This also updates for rows before LogStartTime, so the LastLogTime
                        // cutoff is tracked whether or not rows are inside the window.
                        beforeGetTime = dt;
                    }

                    //モニタリング開始時刻～終了時刻以外は除外
                    if ((LogStartTime > dt) || (LogEndTime < dt))
                    {
                        //ログ終了時刻を超える場合だけ
                        if (LogEndTime < dt)
                        {
                            // Stopping here assumes the file is in ascending time order: a row
                            // with an earlier timestamp that appears after this point is never
                            // read.
                            break;
                        }
                        // Rows before LogStartTime are skipped, but reading continues towards the
                        // window.
                        continue;
                    }

                    // Only 7 or 8 columns get this far, so every row is added by one of these two
                    // branches.
                    if (sbinp.Length == 7)
                    {
                        // The 7-column layout has no CPU usage column, so CpuUsed is filled with
                        // "0" so that consumers always find a value.
                        logGroup.Add(new StLogGroup()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            GroupNo = sbinp[3],
                            LparNo = sbinp[4],
                            GroupUsed = sbinp[5],
                            HstUsed = sbinp[6],
                            CpuUsed = "0"
                        });
                    }
                    else if (sbinp.Length == 8)//旧ログファイルに対応
                    {
                        // The 8-column layout (marked as the old log format) carries CPU usage in
                        // column 7. All other columns map to the same positions as in the 7-column
                        // layout.
                        logGroup.Add(new StLogGroup()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            GroupNo = sbinp[3],
                            LparNo = sbinp[4],
                            GroupUsed = sbinp[5],
                            HstUsed = sbinp[6],
                            CpuUsed = sbinp[7]
                        });
                    }
                }
            }

            //配列をリストから格納する
            rtnDataStruct.logGroup = logGroup.ToArray();
        }


        /// <summary>
        /// ログファイルの内容を返す(物理CPU詳細)
        /// (Get_Mon_log_file_Logical_group)
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="rtnDataStruct">返却用構造体</param>
        /// <param name="LogStartTime">モニタリング開始時刻</param>
        /// <param name="LogEndTime">モニタリング終了時刻</param>
        /// <param name="LastLogTime">取得データの最終時刻</param>
        private static void GetMonLogFilePhysicalCpuDetail(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Same flow as GetMonLogFileLogicalGroup, for a single 11-column layout. The empty
            // array stored next keeps phyCpuDet non-null if the file is missing or the memory
            // check throws.
            List<StPhyCpuDet> phyCpuDet = new List<StPhyCpuDet>();

            rtnDataStruct.phyCpuDet = phyCpuDet.ToArray();

            //ファイル存在確認
            if (File.Exists(FileName) == false)
            {
                // No file means an empty phyCpuDet array and a normal return.
                return;
            }

            //ファイル内容取得
            using (StreamReader sr =
                         new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                         , System.Text.Encoding.UTF8))//共有モードを追加（排他ロックされている時間対策）
            {
                //監視エグゼから、ログ取得時刻が重複したデータを返却するため。
                //これを行わないと、取得時刻毎の最終データは、チャート取得機能の返却に含まれない。
                DateTime beforeGetTime = DateTime.MinValue;

                //ファイルを読み込めるところまで読み込む
                while (sr.Peek() != -1)
                {
                    // The 1 GiB heap limit is checked before each line. When it is reached, the
                    // exception leaves phyCpuDet as the empty array from the start.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    // Any line whose split does not give exactly 11 fields is ignored, including
                    // lines whose values contain commas.
                    string[] sbinp = sr.ReadLine().Split(',');

                    //列数が同じ以外データは参照しない
                    if (sbinp.Length != 11) continue;
                    //日時
                    DateTime dt;
                    // Lines whose first two columns do not form a date and time that parse are
                    // skipped, and the cutoff state is left unchanged.
                    if (DateTime.TryParse(sbinp[0] + " " + sbinp[1], out dt) == false)
                    {
                        continue;
                    }
                    // When the timestamp changes after the LastLogTime group has been read,
                    // reading stops, so all rows of that last timestamp are included.
                    if (beforeGetTime != dt)
                    {
                        //変数が保持される時間と、ファイルの最終行に差がある場合に抜けれるようにする
                        if (beforeGetTime == LastLogTime)
                        {
                            break;
                        }

                        // Remembers the new group timestamp, whether or not the row falls inside
                        // the monitoring window.
                        beforeGetTime = dt;
                    }

                    //モニタリング開始時刻～終了時刻以外は除外
                    if ((LogStartTime > dt) || (LogEndTime < dt))
                    {
                        //ログ終了時刻を超える場合だけ
                        if (LogEndTime < dt)
                        {
                            // The first row past LogEndTime ends the read; later lines are assumed
                            // to be later still.
                            break;
                        }
                        // Rows earlier than LogStartTime are skipped one by one until the window
                        // is reached.
                        continue;
                    }

                    // The 11-column filter above makes this always true, so every in-window row is
                    // added.
                    if (sbinp.Length == 11)
                    {
                        // Column 3 goes to PProc, and columns 4 to 10 go to ALL, NIC, HBA, USB,
                        // IPI, TIM and OTH in that order.
                        phyCpuDet.Add(new StPhyCpuDet()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            PProc = sbinp[3],

                            ALL = sbinp[4],
                            NIC = sbinp[5],
                            HBA = sbinp[6],
                            USB = sbinp[7],
                            IPI = sbinp[8],
                            TIM = sbinp[9],
                            OTH = sbinp[10],
                        });
                    }
                }
            }


            //配列をリストから格納する
            rtnDataStruct.phyCpuDet = phyCpuDet.ToArray();
        }


        /// <summary>
        /// ログファイルの内容を返す(CPU詳細)
        /// (Get_Mon_log_file_Logical_group)
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="rtnDataStruct">返却用構造体</param>
        /// <param name="LogStartTime">モニタリング開始時刻</param>
        /// <param name="LogEndTime">モニタリング終了時刻</param>
        /// <param name="LastLogTime">取得データの最終時刻</param>
        private static void GetMonLogFileLogicalCpuDetail(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Reads logical CPU detail in five layouts, told apart only by column count: 23, 26,
            // 29, 47 or 54. Fields a shorter layout lacks are filled with "0", so every record has
            // every field set. The first 23 columns mean the same in all layouts.
            List<StLogCpuDet> logCpuDet = new List<StLogCpuDet>();

            // Publishing an empty array first means a missing file, or an exception from the
            // memory check, leaves logCpuDet empty rather than stale.
            rtnDataStruct.logCpuDet = logCpuDet.ToArray();

            //ファイル存在確認
            if (File.Exists(FileName) == false)
            {
                // A missing file returns with logCpuDet empty.
                return;
            }

            //ファイル内容取得
            using (StreamReader sr =
                         new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                         , System.Text.Encoding.UTF8))//共有モードを追加（排他ロックされている時間対策）
            {
                //監視エグゼから、ログ取得時刻が重複したデータを返却するため。
                //これを行わないと、取得時刻毎の最終データは、チャート取得機能の返却に含まれない。
                DateTime beforeGetTime = DateTime.MinValue;

                //ファイルを読み込めるところまで読み込む
                while (sr.Peek() != -1)
                {
                    // The 1 GiB managed-heap check runs before every line. Rows with 54 columns
                    // make this reader the most likely to hit it on large files.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    string[] sbinp = sr.ReadLine().Split(',');

                    //列数が同じ以外データは参照しない
                    if ((sbinp.Length != 23) &&
                        (sbinp.Length != 26) &&
                        (sbinp.Length != 29) &&
                        (sbinp.Length != 47) &&
                        (sbinp.Length != 54))
                    {
                        // Any count outside the five known layouts is skipped. A line with an
                        // extra comma, for example 24 fields, is dropped even if its first 23
                        // values are valid.
                        continue;
                    }
                    //日時
                    DateTime dt;
                    // Date and time come from columns 0 and 1. A line that fails to parse is
                    // ignored and does not advance the timestamp group.
                    if (DateTime.TryParse(sbinp[0] + " " + sbinp[1], out dt) == false)
                    {
                        continue;
                    }
                    // The group cutoff runs before the window check: once the rows stamped
                    // LastLogTime are done, the next new timestamp ends the read, so all of that
                    // final group is kept.
                    if (beforeGetTime != dt)
                    {
                        //変数が保持される時間と、ファイルの最終行に差がある場合に抜けれるようにする
                        if (beforeGetTime == LastLogTime)
                        {
                            break;
                        }

                        // Updated for every parsed row, including those before LogStartTime.
                        beforeGetTime = dt;
                    }

                    //モニタリング開始時刻～終了時刻以外は除外
                    if ((LogStartTime > dt) || (LogEndTime < dt))
                    {
                        //ログ終了時刻を超える場合だけ
                        if (LogEndTime < dt)
                        {
                            // A row past LogEndTime ends the read, which relies on the file being
                            // in time order.
                            break;
                        }
                        // Rows before LogStartTime are passed over without being added.
                        continue;
                    }

                    // Exactly one of the five branches matches, because the count check above
                    // allows only these lengths.
                    if (sbinp.Length == 23)
                    {
                        // The 23-column layout stops at EPT (column 22). XUSED, GUSED and VTXUSED,
                        // and every X_FAST_ field, are filled with "0".
                        logCpuDet.Add(new StLogCpuDet()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            LparNo = sbinp[3],
                            LProc = sbinp[4],
                            ALL = sbinp[5],
                            MM1 = sbinp[6],
                            MM2 = sbinp[7],
                            MM3 = sbinp[8],
                            IOP = sbinp[9],
                            IPI = sbinp[10],
                            EXTG = sbinp[11],
                            EXTH = sbinp[12],
                            HALT1 = sbinp[13],
                            HALT2 = sbinp[14],
                            OTH = sbinp[15],
                            CPUID = sbinp[16],
                            EXCEPT = sbinp[17],
                            EXTINT = sbinp[18],
                            MSR = sbinp[19],
                            VMCALL = sbinp[20],
                            VMX = sbinp[21],
                            EPT = sbinp[22],
                            XUSED = "0",
                            GUSED = "0",
                            VTXUSED = "0",
                            X_FAST_CNT = "0",
                            X_FAST_TC = "0",
                            X_FAST_PER = "0",
                            X_FAST_TIMER_PER = "0",
                            X_FAST_TIMER_CNT = "0",
                            X_FAST_TIMER_TC = "0",
                            X_FAST_NIC_PER = "0",
                            X_FAST_NIC_CNT = "0",
                            X_FAST_NIC_TC = "0",
                            X_FAST_HBA_PER = "0",
                            X_FAST_HBA_CNT = "0",
                            X_FAST_HBA_TC = "0",
                            X_FAST_IPI_PER = "0",
                            X_FAST_IPI_CNT = "0",
                            X_FAST_IPI_TC = "0",
                            X_FAST_WINI_PER = "0",
                            X_FAST_WINI_CNT = "0",
                            X_FAST_WINI_TC = "0",
                            X_FAST_OTHER_PER = "0",
                            X_FAST_OTHER_CNT = "0",
                            X_FAST_OTHER_TC = "0",
                            X_FAST_AVE = "0",
                            X_FAST_TIMER_AVE = "0",
                            X_FAST_NIC_AVE = "0",
                            X_FAST_HBA_AVE = "0",
                            X_FAST_IPI_AVE = "0",
                            X_FAST_WINI_AVE = "0",
                            X_FAST_OTHER_AVE = "0",
                        });
                    }
                    else if (sbinp.Length == 26)//旧ログファイルに対応
                    {
                        // The 26-column layout adds three columns: 23 to GUSED, 24 to XUSED and 25
                        // to VTXUSED. Note that the file order is GUSED before XUSED. All X_FAST_
                        // fields stay "0".
                        logCpuDet.Add(new StLogCpuDet()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            LparNo = sbinp[3],
                            LProc = sbinp[4],
                            ALL = sbinp[5],
                            MM1 = sbinp[6],
                            MM2 = sbinp[7],
                            MM3 = sbinp[8],
                            IOP = sbinp[9],
                            IPI = sbinp[10],
                            EXTG = sbinp[11],
                            EXTH = sbinp[12],
                            HALT1 = sbinp[13],
                            HALT2 = sbinp[14],
                            OTH = sbinp[15],
                            CPUID = sbinp[16],
                            EXCEPT = sbinp[17],
                            EXTINT = sbinp[18],
                            MSR = sbinp[19],
                            VMCALL = sbinp[20],
                            VMX = sbinp[21],
                            EPT = sbinp[22],
                            GUSED = sbinp[23],
                            XUSED = sbinp[24],
                            VTXUSED = sbinp[25],
                            X_FAST_CNT = "0",
                            X_FAST_TC = "0",
                            X_FAST_PER = "0",
                            X_FAST_TIMER_PER = "0",
                            X_FAST_TIMER_CNT = "0",
                            X_FAST_TIMER_TC = "0",
                            X_FAST_NIC_PER = "0",
                            X_FAST_NIC_CNT = "0",
                            X_FAST_NIC_TC = "0",
                            X_FAST_HBA_PER = "0",
                            X_FAST_HBA_CNT = "0",
                            X_FAST_HBA_TC = "0",
                            X_FAST_IPI_PER = "0",
                            X_FAST_IPI_CNT = "0",
                            X_FAST_IPI_TC = "0",
                            X_FAST_WINI_PER = "0",
                            X_FAST_WINI_CNT = "0",
                            X_FAST_WINI_TC = "0",
                            X_FAST_OTHER_PER = "0",
                            X_FAST_OTHER_CNT = "0",
                            X_FAST_OTHER_TC = "0",
                            X_FAST_AVE = "0",
                            X_FAST_TIMER_AVE = "0",
                            X_FAST_NIC_AVE = "0",
                            X_FAST_HBA_AVE = "0",
                            X_FAST_IPI_AVE = "0",
                            X_FAST_WINI_AVE = "0",
                            X_FAST_OTHER_AVE = "0",
                        });
                    }
                    else if (sbinp.Length == 29)//旧ログファイルに対応
                    {
                        // The 29-column layout adds columns 26 to 28 as X_FAST_CNT, X_FAST_TC and
                        // X_FAST_PER, in that order. The per-category X_FAST_ fields and all
                        // averages stay "0".
                        logCpuDet.Add(new StLogCpuDet()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            LparNo = sbinp[3],
                            LProc = sbinp[4],
                            ALL = sbinp[5],
                            MM1 = sbinp[6],
                            MM2 = sbinp[7],
                            MM3 = sbinp[8],
                            IOP = sbinp[9],
                            IPI = sbinp[10],
                            EXTG = sbinp[11],
                            EXTH = sbinp[12],
                            HALT1 = sbinp[13],
                            HALT2 = sbinp[14],
                            OTH = sbinp[15],
                            CPUID = sbinp[16],
                            EXCEPT = sbinp[17],
                            EXTINT = sbinp[18],
                            MSR = sbinp[19],
                            VMCALL = sbinp[20],
                            VMX = sbinp[21],
                            EPT = sbinp[22],
                            GUSED = sbinp[23],
                            XUSED = sbinp[24],
                            VTXUSED = sbinp[25],
                            X_FAST_CNT = sbinp[26],
                            X_FAST_TC = sbinp[27],
                            X_FAST_PER = sbinp[28],
                            X_FAST_TIMER_PER = "0",
                            X_FAST_TIMER_CNT = "0",
                            X_FAST_TIMER_TC = "0",
                            X_FAST_NIC_PER = "0",
                            X_FAST_NIC_CNT = "0",
                            X_FAST_NIC_TC = "0",
                            X_FAST_HBA_PER = "0",
                            X_FAST_HBA_CNT = "0",
                            X_FAST_HBA_TC = "0",
                            X_FAST_IPI_PER = "0",
                            X_FAST_IPI_CNT = "0",
                            X_FAST_IPI_TC = "0",
                            X_FAST_WINI_PER = "0",
                            X_FAST_WINI_CNT = "0",
                            X_FAST_WINI_TC = "0",
                            X_FAST_OTHER_PER = "0",
                            X_FAST_OTHER_CNT = "0",
                            X_FAST_OTHER_TC = "0",
                            X_FAST_AVE = "0",
                            X_FAST_TIMER_AVE = "0",
                            X_FAST_NIC_AVE = "0",
                            X_FAST_HBA_AVE = "0",
                            X_FAST_IPI_AVE = "0",
                            X_FAST_WINI_AVE = "0",
                            X_FAST_OTHER_AVE = "0",
                        });
                    }
                    else if (sbinp.Length == 47)//旧ログファイルに対応
                    {
                        // The 47-column layout adds six categories of three columns each, from 29
                        // to 46: TIMER, NIC, HBA, IPI, WINI and OTHER. Unlike the base triple at
                        // 26 to 28 (CNT, TC, PER), each of these triples is ordered CNT, PER, TC.
                        // For example, column 30 is X_FAST_TIMER_PER and column 31 is
                        // X_FAST_TIMER_TC. The seven averages stay "0".
                        logCpuDet.Add(new StLogCpuDet()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            LparNo = sbinp[3],
                            LProc = sbinp[4],
                            ALL = sbinp[5],
                            MM1 = sbinp[6],
                            MM2 = sbinp[7],
                            MM3 = sbinp[8],
                            IOP = sbinp[9],
                            IPI = sbinp[10],
                            EXTG = sbinp[11],
                            EXTH = sbinp[12],
                            HALT1 = sbinp[13],
                            HALT2 = sbinp[14],
                            OTH = sbinp[15],
                            CPUID = sbinp[16],
                            EXCEPT = sbinp[17],
                            EXTINT = sbinp[18],
                            MSR = sbinp[19],
                            VMCALL = sbinp[20],
                            VMX = sbinp[21],
                            EPT = sbinp[22],
                            GUSED = sbinp[23],
                            XUSED = sbinp[24],
                            VTXUSED = sbinp[25],
                            X_FAST_CNT = sbinp[26],
                            X_FAST_TC = sbinp[27],
                            X_FAST_PER = sbinp[28],
                            X_FAST_TIMER_CNT = sbinp[29],
                            X_FAST_TIMER_PER = sbinp[30],
                            X_FAST_TIMER_TC = sbinp[31],
                            X_FAST_NIC_CNT = sbinp[32],
                            X_FAST_NIC_PER = sbinp[33],
                            X_FAST_NIC_TC = sbinp[34],
                            X_FAST_HBA_CNT = sbinp[35],
                            X_FAST_HBA_PER = sbinp[36],
                            X_FAST_HBA_TC = sbinp[37],
                            X_FAST_IPI_CNT = sbinp[38],
                            X_FAST_IPI_PER = sbinp[39],
                            X_FAST_IPI_TC = sbinp[40],
                            X_FAST_WINI_CNT = sbinp[41],
                            X_FAST_WINI_PER = sbinp[42],
                            X_FAST_WINI_TC = sbinp[43],
                            X_FAST_OTHER_CNT = sbinp[44],
                            X_FAST_OTHER_PER = sbinp[45],
                            X_FAST_OTHER_TC = sbinp[46],
                            X_FAST_AVE = "0",
                            X_FAST_TIMER_AVE = "0",
                            X_FAST_NIC_AVE = "0",
                            X_FAST_HBA_AVE = "0",
                            X_FAST_IPI_AVE = "0",
                            X_FAST_WINI_AVE = "0",
                            X_FAST_OTHER_AVE = "0",
                        });
                    }
                    else if (sbinp.Length == 54)
                    {
                        // The 54-column layout matches the 47-column one and adds seven averages
                        // in columns 47 to 53: overall, TIMER, NIC, HBA, IPI, WINI and OTHER. This
                        // is the only layout where no field is filled with "0".
                        logCpuDet.Add(new StLogCpuDet()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            LparNo = sbinp[3],
                            LProc = sbinp[4],
                            ALL = sbinp[5],
                            MM1 = sbinp[6],
                            MM2 = sbinp[7],
                            MM3 = sbinp[8],
                            IOP = sbinp[9],
                            IPI = sbinp[10],
                            EXTG = sbinp[11],
                            EXTH = sbinp[12],
                            HALT1 = sbinp[13],
                            HALT2 = sbinp[14],
                            OTH = sbinp[15],
                            CPUID = sbinp[16],
                            EXCEPT = sbinp[17],
                            EXTINT = sbinp[18],
                            MSR = sbinp[19],
                            VMCALL = sbinp[20],
                            VMX = sbinp[21],
                            EPT = sbinp[22],
                            GUSED = sbinp[23],
                            XUSED = sbinp[24],
                            VTXUSED = sbinp[25],
                            X_FAST_CNT = sbinp[26],
                            X_FAST_TC = sbinp[27],
                            X_FAST_PER = sbinp[28],
                            X_FAST_TIMER_CNT = sbinp[29],
                            X_FAST_TIMER_PER = sbinp[30],
                            X_FAST_TIMER_TC = sbinp[31],
                            X_FAST_NIC_CNT = sbinp[32],
                            X_FAST_NIC_PER = sbinp[33],
                            X_FAST_NIC_TC = sbinp[34],
                            X_FAST_HBA_CNT = sbinp[35],
                            X_FAST_HBA_PER = sbinp[36],
                            X_FAST_HBA_TC = sbinp[37],
                            X_FAST_IPI_CNT = sbinp[38],
                            X_FAST_IPI_PER = sbinp[39],
                            X_FAST_IPI_TC = sbinp[40],
                            X_FAST_WINI_CNT = sbinp[41],
                            X_FAST_WINI_PER = sbinp[42],
                            X_FAST_WINI_TC = sbinp[43],
                            X_FAST_OTHER_CNT = sbinp[44],
                            X_FAST_OTHER_PER = sbinp[45],
                            X_FAST_OTHER_TC = sbinp[46],
                            X_FAST_AVE = sbinp[47],
                            X_FAST_TIMER_AVE = sbinp[48],
                            X_FAST_NIC_AVE = sbinp[49],
                            X_FAST_HBA_AVE = sbinp[50],
                            X_FAST_IPI_AVE = sbinp[51],
                            X_FAST_WINI_AVE = sbinp[52],
                            X_FAST_OTHER_AVE = sbinp[53],
                        });
                    }
                }
            }


            //配列をリストから格納する
            rtnDataStruct.logCpuDet = logCpuDet.ToArray();
        }


        /// <summary>
        /// ログファイルの内容を返す(物理NIC)
        /// (Get_Mon_log_file_Logical_group)
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="rtnDataStruct">返却用構造体</param>
        /// <param name="LogStartTime">モニタリング開始時刻</param>
        /// <param name="LogEndTime">モニタリング終了時刻</param>
        /// <param name="LastLogTime">取得データの最終時刻</param>
        private static void GetMonLogFilePhysicalNic(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Reads physical NIC rows of exactly 15 columns, with the same file access, window and
            // LastLogTime cutoff as the other readers. The empty array stored next keeps phyNic
            // non-null if the file is missing or the read is aborted.
            List<StPhyNic> phyNic = new List<StPhyNic>();

            rtnDataStruct.phyNic = phyNic.ToArray();

            //ファイル存在確認
            if (File.Exists(FileName) == false)
            {
                // No file means phyNic stays empty and the method returns normally.
                return;
            }

            //ファイル内容取得
            using (StreamReader sr =
                         new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                         , System.Text.Encoding.UTF8))//共有モードを追加（排他ロックされている時間対策）
            {
                //監視エグゼから、ログ取得時刻が重複したデータを返却するため。
                //これを行わないと、取得時刻毎の最終データは、チャート取得機能の返却に含まれない。
                DateTime beforeGetTime = DateTime.MinValue;

                //ファイルを読み込めるところまで読み込む
                while (sr.Peek() != -1)
                {
                    // The heap check runs before each line. Throwing skips the final assignment,
                    // so phyNic keeps the empty array.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    // Lines are split on every comma with no quoting, so the fixed 15-column check
                    // also rejects values that contain commas.
                    string[] sbinp = sr.ReadLine().Split(',');

                    //列数が同じ以外データは参照しない
                    if (sbinp.Length != 15) continue;
                    //日時
                    DateTime dt;
                    // The date and time columns must parse together. Failures are skipped without
                    // affecting the group tracking.
                    if (DateTime.TryParse(sbinp[0] + " " + sbinp[1], out dt) == false)
                    {
                        continue;
                    }
                    // A new timestamp that follows the LastLogTime group ends the read. Rows
                    // sharing LastLogTime are therefore all returned, never only some of them.
                    if (beforeGetTime != dt)
                    {
                        //変数が保持される時間と、ファイルの最終行に差がある場合に抜けれるようにする
                        if (beforeGetTime == LastLogTime)
                        {
                            break;
                        }

                        // Tracked even for rows outside the window, so the cutoff works the same
                        // whether LastLogTime lies before, inside or after the window.
                        beforeGetTime = dt;
                    }

                    //モニタリング開始時刻～終了時刻以外は除外
                    if ((LogStartTime > dt) || (LogEndTime < dt))
                    {
                        //ログ終了時刻を超える場合だけ
                        if (LogEndTime < dt)
                        {
                            // The first row later than LogEndTime stops the read; the file is
                            // taken to be in ascending time order.
                            break;
                        }
                        // Rows earlier than LogStartTime are skipped.
                        continue;
                    }

                    // Guaranteed by the 15-column filter, so each in-window row is added.
                    if (sbinp.Length == 15)
                    {
                        // Columns 3 to 14 map in order to NicName, MaxCapa, Capacity, Used,
                        // UsedPer, Int, the received, sent and total byte counts, and the
                        // received, sent and total packet counts.
                        phyNic.Add(new StPhyNic()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            NicName = sbinp[3],
                            MaxCapa = sbinp[4],
                            Capacity = sbinp[5],
                            Used = sbinp[6],
                            UsedPer = sbinp[7],
                            Int = sbinp[8],
                            Rbyte = sbinp[9],
                            Sbyte = sbinp[10],
                            Tbyte = sbinp[11],
                            Rpac = sbinp[12],
                            Spac = sbinp[13],
                            Tpac = sbinp[14],
                        });
                    }
                }
            }


            //配列をリストから格納する
            rtnDataStruct.phyNic = phyNic.ToArray();
        }


        /// <summary>
        /// ログファイルの内容を返す(論理NIC)
        /// (Get_Mon_log_file_Logical_group)
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="rtnDataStruct">返却用構造体</param>
        /// <param name="LogStartTime">モニタリング開始時刻</param>
        /// <param name="LogEndTime">モニタリング終了時刻</param>
        /// <param name="LastLogTime">取得データの最終時刻</param>
        private static void GetMonLogFileLogicalNic(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Reads logical NIC rows of exactly 16 columns and returns them all, with no record
            // limit. GetMonLogFileLogicalNicDataCnt parses the same layout but caps the count. The
            // empty array stored next covers both the missing-file and the aborted-read cases.
            List<StLogNic> logNic = new List<StLogNic>();

            rtnDataStruct.logNic = logNic.ToArray();

            //ファイル存在確認
            if (File.Exists(FileName) == false)
            {
                // A missing file leaves logNic as an empty array.
                return;
            }

            //ファイル内容取得
            using (StreamReader sr =
                         new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                         , System.Text.Encoding.UTF8))//共有モードを追加（排他ロックされている時間対策）
            {
                //監視エグゼから、ログ取得時刻が重複したデータを返却するため。
                //これを行わないと、取得時刻毎の最終データは、チャート取得機能の返却に含まれない。
                DateTime beforeGetTime = DateTime.MinValue;

                //ファイルを読み込めるところまで読み込む
                while (sr.Peek() != -1)
                {
                    // Exceeding 1 GiB of managed heap aborts the read with
                    // VirtMemoryAlertException, and logNic keeps the empty array.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    // Each line becomes its comma-separated fields. Only a 16-field result is
                    // used.
                    string[] sbinp = sr.ReadLine().Split(',');

                    //列数が同じ以外データは参照しない
                    if (sbinp.Length != 16) continue;
                    //日時
                    DateTime dt;
                    // Rows with an unparsable date and time are ignored and do not start a new
                    // timestamp group.
                    if (DateTime.TryParse(sbinp[0] + " " + sbinp[1], out dt) == false)
                    {
                        continue;
                    }
                    // The LastLogTime group is read in full, and reading stops when the next
                    // timestamp appears.
                    if (beforeGetTime != dt)
                    {
                        //変数が保持される時間と、ファイルの最終行に差がある場合に抜けれるようにする
                        if (beforeGetTime == LastLogTime)
                        {
                            break;
                        }

                        // Updated for every parsed 16-column row, in or out of the window.
                        beforeGetTime = dt;
                    }

                    //モニタリング開始時刻～終了時刻以外は除外
                    if ((LogStartTime > dt) || (LogEndTime < dt))
                    {
                        //ログ終了時刻を超える場合だけ
                        if (LogEndTime < dt)
                        {
                            // A row past LogEndTime stops the read; in-order files have nothing
                            // later to keep.
                            break;
                        }
                        // Skips rows before LogStartTime.
                        continue;
                    }

                    // Always true after the 16-column filter.
                    if (sbinp.Length == 16)
                    {
                        // Unlike the physical NIC layout there is no MaxCapa or Capacity. Column 6
                        // is Req, columns 7 to 13 keep the same order as in the physical layout,
                        // and columns 14 and 15 go to Time1 and Time2.
                        logNic.Add(new StLogNic()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            NicName = sbinp[3],
                            Used = sbinp[4],
                            UsedPer = sbinp[5],
                            Req = sbinp[6],
                            Int = sbinp[7],
                            Rbyte = sbinp[8],
                            Sbyte = sbinp[9],
                            Tbyte = sbinp[10],
                            Rpac = sbinp[11],
                            Spac = sbinp[12],
                            Tpac = sbinp[13],
                            Time1 = sbinp[14],
                            Time2 = sbinp[15],
                        });
                    }
                }
            }


            //配列をリストから格納する
            rtnDataStruct.logNic = logNic.ToArray();
        }

        /// <summary>
        /// ログファイルの内容を返す(論理NIC)
        /// (Get_Mon_log_file_Logical_group)
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="rtnDataStruct">返却用構造体</param>
        /// <param name="LogStartTime">モニタリング開始時刻</param>
        /// <param name="LogEndTime">モニタリング終了時刻</param>
        /// <param name="LastLogTime">取得データの最終時刻</param>
        /// <returns>取得データ件数</returns>
        private static uint GetMonLogFileLogicalNicDataCnt(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, out DateTime LastLogTime, out bool DataOverFlg, bool DataCntEnable, uint nowDataCnt)
        {
            // Reads the 16-column logical NIC layout while adding to a record count carried across
            // calls, and stops at a timestamp boundary once the count reaches the configured
            // maximum. Without a LastLogTime input, only LogEndTime and the count limit end the
            // read. The return value is the updated count, to pass back in as nowDataCnt on the
            // next call.
            List<StLogNic> logNic = new List<StLogNic>();

            // An empty logNic is stored first, so a missing file or memory abort leaves the array
            // empty rather than stale.
            rtnDataStruct.logNic = logNic.ToArray();

            // DateTime.MaxValue is left in place whenever the read ends without hitting the limit:
            // at end of file, past LogEndTime, or with no file at all. Any other value is the
            // timestamp of the last group kept.
            LastLogTime = DateTime.MaxValue; //取得データの最終時刻を「DateTime型の最大の値」として初期化しておく
            // Becomes true as soon as the count reaches the limit. It can be true while
            // LastLogTime is still MaxValue, if the file ends right after the limiting group.
            DataOverFlg = false; //データ上限に達したかどうか
            // Local copy of the limit state, used to finish the current timestamp group before
            // stopping.
            bool CountOverFlg = false; //直近1時刻内のデータ取得件数が上限に達したかどうか

            //ファイル存在確認
            if (File.Exists(FileName) == false)
            {
                // With no file the incoming count is returned unchanged, with DataOverFlg false
                // and LastLogTime MaxValue.
                return nowDataCnt;
            }

            //ファイル内容取得
            using (StreamReader sr =
                         new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                         , System.Text.Encoding.UTF8))//共有モードを追加（排他ロックされている時間対策）
            {
                //監視エグゼから、ログ取得時刻が重複したデータを返却するため。
                //これを行わないと、取得時刻毎の最終データは、チャート取得機能の返却に含まれない。
                DateTime beforeGetTime = DateTime.MinValue;

                //1回の戻り値のレコード取得数
                ulong RecordMaxCount = (ulong)VirtInitialValue.GetIntInitialValue("Monitoring Max Data Count", 80000L);

                //ファイルを読み込めるところまで読み込む
                while (sr.Peek() != -1)
                {
                    // The heap check runs before each line. An exception here skips the return, so
                    // the caller gets neither a count nor the out values from a completed call.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    // Lines are split on commas with no quoting, and only 16-field results are
                    // used.
                    string[] sbinp = sr.ReadLine().Split(',');

                    //列数が同じ以外データは参照しない
                    if (sbinp.Length != 16) continue;
                    //日時
                    DateTime dt;
                    // Lines whose date and time do not parse are skipped and do not count toward
                    // the limit.
                    if (DateTime.TryParse(sbinp[0] + " " + sbinp[1], out dt) == false)
                    {
                        continue;
                    }
                    // The limit is acted on only when the timestamp changes, so every row of the
                    // group that reached it is kept. With a maximum of 80000 and nowDataCnt 79998
                    // on entry, rows 10:00, 10:00, 10:00, 10:05 give a count of 80001. The 10:05
                    // row then ends the read with LastLogTime 10:00.
                    if (beforeGetTime != dt)
                    {
                        //データ件数が上限に達していれば、時刻が切り替わったところで抜ける
                        if (CountOverFlg)
                        {
                            //最終時刻を記録しておき、呼び出し元に繰り返しで呼び出す、というように伝える
                            LastLogTime = beforeGetTime;
                            // This break runs before the window check, so it can also be triggered
                            // by a row later than LogEndTime. That row is never added.
                            break;
                        }

                        // Updated for every parsed row, including those before LogStartTime, which
                        // are neither added nor counted.
                        beforeGetTime = dt;
                    }

                    //モニタリング開始時刻～終了時刻以外は除外
                    if ((LogStartTime > dt) || (LogEndTime < dt))
                    {
                        //ログ終了時刻を超える場合だけ
                        if (LogEndTime < dt)
                        {
                            // The first row past LogEndTime ends the read without setting
                            // LastLogTime, unless the limit break above caught it first.
                            break;
                        }
                        // Rows before LogStartTime are skipped and not counted.
                        continue;
                    }

                    // Always true after the 16-column filter. Every in-window row is added and
                    // checked against the limit.
                    if (sbinp.Length == 16)
                    {
                        // Same column mapping as GetMonLogFileLogicalNic: Req at column 6, and
                        // Time1 and Time2 at columns 14 and 15.
                        logNic.Add(new StLogNic()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            NicName = sbinp[3],
                            Used = sbinp[4],
                            UsedPer = sbinp[5],
                            Req = sbinp[6],
                            Int = sbinp[7],
                            Rbyte = sbinp[8],
                            Sbyte = sbinp[9],
                            Tbyte = sbinp[10],
                            Rpac = sbinp[11],
                            Spac = sbinp[12],
                            Tpac = sbinp[13],
                            Time1 = sbinp[14],
                            Time2 = sbinp[15],
                        });

                        // When DataCntEnable is false the count is not increased. Rows are still
                        // collected, but the limit can then be reached only if nowDataCnt already
                        // meets it on entry.
                        if (DataCntEnable)
                        {
                            // nowDataCnt is uint, so the comparison below widens it to ulong.
                            nowDataCnt++;
                        }

                        // Compared after every added row, so a count passed in already at or over
                        // the limit sets both flags on the first in-window row. The read then
                        // stops when the timestamp next changes.
                        if (nowDataCnt >= RecordMaxCount)
                        {
                            CountOverFlg = true;
                            DataOverFlg = true;
                        }
                    }
                }
            }


            //配列をリストから格納する
            rtnDataStruct.logNic = logNic.ToArray();
            // Returns the running total, including rows from earlier calls passed in through
            // nowDataCnt.
            return nowDataCnt;
        }


        /// <summary>
        /// ログファイルの内容を返す(物理Hba)
        /// (Get_Mon_log_file_Logical_group)
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="rtnDataStruct">返却用構造体</param>
        /// <param name="LogStartTime">モニタリング開始時刻</param>
        /// <param name="LogEndTime">モニタリング終了時刻</param>
        /// <param name="LastLogTime">取得データの最終時刻</param>
        private static void GetMonLogFilePhysicalHba(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Reads physical HBA rows of exactly 15 columns, with the same flow as
            // GetMonLogFilePhysicalNic. The empty array stored next keeps phyHba non-null when the
            // file is missing or the read is aborted.
            List<StPhyHba> phyHba = new List<StPhyHba>();

            rtnDataStruct.phyHba = phyHba.ToArray();

            //ファイル存在確認
            if (File.Exists(FileName) == false)
            {
                // A missing file returns with an empty phyHba.
                return;
            }

            //ファイル内容取得
            using (StreamReader sr =
                         new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                         , System.Text.Encoding.UTF8))//共有モードを追加（排他ロックされている時間対策）
            {
                //監視エグゼから、ログ取得時刻が重複したデータを返却するため。
                //これを行わないと、取得時刻毎の最終データは、チャート取得機能の返却に含まれない。
                DateTime beforeGetTime = DateTime.MinValue;

                //ファイルを読み込めるところまで読み込む
                while (sr.Peek() != -1)
                {
                    // The 1 GiB heap check runs on every line. On throw, phyHba stays as the empty
                    // array.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    // Fields come from a plain comma split, and only a result of exactly 15 fields
                    // is used.
                    string[] sbinp = sr.ReadLine().Split(',');

                    //列数が同じ以外データは参照しない
                    if (sbinp.Length != 15) continue;
                    //日時
                    DateTime dt;
                    // An unparsable date and time skips the line without changing the timestamp
                    // group.
                    if (DateTime.TryParse(sbinp[0] + " " + sbinp[1], out dt) == false)
                    {
                        continue;
                    }
                    // All rows sharing LastLogTime are included, and the first later timestamp
                    // ends the read.
                    if (beforeGetTime != dt)
                    {
                        //変数が保持される時間と、ファイルの最終行に差がある場合に抜けれるようにする
                        if (beforeGetTime == LastLogTime)
                        {
                            break;
                        }

                        // Set for every parsed row, whether or not it is in the window.
                        beforeGetTime = dt;
                    }

                    //モニタリング開始時刻～終了時刻以外は除外
                    if ((LogStartTime > dt) || (LogEndTime < dt))
                    {
                        //ログ終了時刻を超える場合だけ
                        if (LogEndTime < dt)
                        {
                            // A row beyond LogEndTime ends the read; the file is read as if it
                            // were in time order.
                            break;
                        }
                        // Rows before LogStartTime are skipped.
                        continue;
                    }

                    // Always true given the 15-column filter.
                    if (sbinp.Length == 15)
                    {
                        // Columns 3 to 14 go to HbaName, MaxCapa, Capacity, Used, UsedPer, Int,
                        // the read, write and total byte counts, and the read, write and total
                        // frame counts.
                        phyHba.Add(new StPhyHba()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            HbaName = sbinp[3],
                            MaxCapa = sbinp[4],
                            Capacity = sbinp[5],
                            Used = sbinp[6],
                            UsedPer = sbinp[7],
                            Int = sbinp[8],
                            Rbyte = sbinp[9],
                            Wbyte = sbinp[10],
                            Tbyte = sbinp[11],
                            Rframe = sbinp[12],
                            Wframe = sbinp[13],
                            Tframe = sbinp[14],
                        });
                    }
                }
            }


            //配列をリストから格納する
            rtnDataStruct.phyHba = phyHba.ToArray();
        }


        /// <summary>
        /// ログファイルの内容を返す(論理Hba)
        /// (Get_Mon_log_file_Logical_group)
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <param name="rtnDataStruct">返却用構造体</param>
        /// <param name="LogStartTime">モニタリング開始時刻</param>
        /// <param name="LogEndTime">モニタリング終了時刻</param>
        /// <param name="LastLogTime">取得データの最終時刻</param>
        private static void GetMonLogFileLogicalHba(string FileName, StDataStruct rtnDataStruct, DateTime LogStartTime, DateTime LogEndTime, DateTime LastLogTime)
        {
            // Reads logical HBA rows of exactly 14 columns, with the same flow as the other
            // readers. The empty array stored next keeps logHba non-null on a missing file or
            // aborted read.
            List<StLogHba> logHba = new List<StLogHba>();

            rtnDataStruct.logHba = logHba.ToArray();

            //ファイル存在確認
            if (File.Exists(FileName) == false)
            {
                // No file means an empty logHba and a normal return.
                return;
            }

            //ファイル内容取得
            using (StreamReader sr =
                         new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                         , System.Text.Encoding.UTF8))//共有モードを追加（排他ロックされている時間対策）
            {
                //監視エグゼから、ログ取得時刻が重複したデータを返却するため。
                //これを行わないと、取得時刻毎の最終データは、チャート取得機能の返却に含まれない。
                DateTime beforeGetTime = DateTime.MinValue;

                //ファイルを読み込めるところまで読み込む
                while (sr.Peek() != -1)
                {
                    // The read aborts with VirtMemoryAlertException at 1 GiB of managed heap, and
                    // logHba keeps the empty array.
                    if (GC.GetTotalMemory(false) >= 1073741824L)
                    {
                        rtnDataStruct = null;
                        GC.Collect();
                        throw new VirtMemoryAlertException("Memory shortage occurred.");
                    }

                    // Only lines that split into exactly 14 comma-separated fields are used.
                    string[] sbinp = sr.ReadLine().Split(',');

                    //列数が同じ以外データは参照しない
                    if (sbinp.Length != 14) continue;
                    //日時
                    DateTime dt;
                    // Lines whose date and time do not parse are skipped without changing the
                    // cutoff state.
                    if (DateTime.TryParse(sbinp[0] + " " + sbinp[1], out dt) == false)
                    {
                        continue;
                    }
                    // Stops at the first timestamp after the LastLogTime group, so that group is
                    // returned whole.
                    if (beforeGetTime != dt)
                    {
                        //変数が保持される時間と、ファイルの最終行に差がある場合に抜けれるようにする
                        if (beforeGetTime == LastLogTime)
                        {
                            break;
                        }

                        // Tracked for every parsed row, including those before the window.
                        beforeGetTime = dt;
                    }

                    //モニタリング開始時刻～終了時刻以外は除外
                    if ((LogStartTime > dt) || (LogEndTime < dt))
                    {
                        //ログ終了時刻を超える場合だけ
                        if (LogEndTime < dt)
                        {
                            // The first row past LogEndTime ends the read.
                            break;
                        }
                        // Rows before LogStartTime are skipped.
                        continue;
                    }

                    // Always true after the 14-column filter.
                    if (sbinp.Length == 14)
                    {
                        // Columns 3 to 13 go to HbaName, Used, UsedPer, Req, Int, the byte counts
                        // and the frame counts. The layout has no Time1 or Time2 columns, so both
                        // are filled with "0".
                        logHba.Add(new StLogHba()
                        {
                            GetDate = sbinp[0],
                            GetTime = sbinp[1],
                            HvmName = sbinp[2],
                            HbaName = sbinp[3],
                            Used = sbinp[4],
                            UsedPer = sbinp[5],
                            Req = sbinp[6],
                            Int = sbinp[7],
                            Rbyte = sbinp[8],
                            Wbyte = sbinp[9],
                            Tbyte = sbinp[10],
                            Rframe = sbinp[11],
                            Wframe = sbinp[12],
                            Tframe = sbinp[13],
                            Time1 = "0",
                            Time2 = "0",
                        });
                    }
                }
            }


            //配列をリストから格納する
            rtnDataStruct.logHba = logHba.ToArray();
        }

        #endregion
    }
}
