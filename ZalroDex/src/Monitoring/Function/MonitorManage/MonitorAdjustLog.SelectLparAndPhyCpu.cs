/*
 * Splits one snapshot of SVP monitoring records into time buckets and separates out the records
 * that lie beyond the last stored boundary. The grid is 5-minute when adjustLogMode is 0, hourly
 * when it is 1, and comes from getUserAdjustTime otherwise. selectAdjustLog takes its start time
 * from the first system header and runs one pass per record type in a fixed order, all sharing the
 * list LiAdData. The system-header pass creates one StDataStruct per closed bucket and sets its
 * indexTime; the LPAR header, LPAR data and physical CPU passes walk their own records by the same
 * rules and hand each closed group to the next entry of that list by position. The fields
 * checkLastTimeMinutes and checkLastTimeHour are shared state: the system-header pass moves them
 * forward and the LPAR and CPU passes only read them, so it has to run before the others. Starting
 * from the first record that crosses a boundary at or after the stored last time, records are
 * passed through unchanged into afterLog.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Common;
using System.Linq;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    /// <summary>
    /// SVP情報調整処理クラス
    /// </summary>
    public partial class MonitorAdjustLog
    {
        /********************************************************************/
        /// <summary>
        /// SVP情報を調整する
        /// </summary>
        /// <param name="adjustLog">調整全情報</param>
        /// <param name="afterLog">調整後の全情報</param>
        /// <param name="beforeLog">調整前の全情報</param>
        private void selectAdjustLog(out StDataStruct[] adjustLog, out StDataStruct afterLog, StDataStruct beforeLog)
        {
            // LiAdData collects one StDataStruct per time bucket. The system-header pass appends
            // the entries, and later passes set their own field on them, matched by position.
            List<StDataStruct> LiAdData = new List<StDataStruct>();
            // Set before any check so that the early return below hands back an empty array; C#
            // requires every out parameter to be assigned before the method returns.
            adjustLog = LiAdData.ToArray();
            // afterLog starts with every record array null. On the early return the caller
            // receives it like this; otherwise every field is replaced at the end.
            afterLog = new StDataStruct();
            afterLog.sysHead = null;
            afterLog.lprHead = null;
            afterLog.lprData = null;
            afterLog.phyCpu = null;
            afterLog.phyGroup = null;
            afterLog.logGroup = null;
            afterLog.phyNic = null;
            afterLog.logNic = null;
            afterLog.phyHba = null;
            afterLog.logHba = null;
            afterLog.phyCpuDet = null;
            afterLog.logCpuDet = null;

            // Without at least one system header there is no start time to build the grid from.
            // Nothing is bucketed and both outputs keep their empty or null values.
            if (beforeLog == null || beforeLog.sysHead == null || beforeLog.sysHead.Count() == 0)
            {
                return;
            }

            List<StSysHead> LiAfterSysHead;
            List<StLprHead> LiAfterLprHead;
            List<StLprData> LiAfterLprData;
            List<StPhyCpu> LiAfterPhyCpu;
            List<StPhyGroup> LiAfterPhyGroup;
            List<StLogGroup> LiAfterLogGroup;
            List<StPhyNic> LiAfterPhyNic;
            List<StLogNic> LiAfterLogNic;
            List<StPhyHba> LiAfterPhyHba;
            List<StLogHba> LiAfterLogHba;
            List<StPhyCpuDet> LiAfterPhyCpuDet;
            List<StLogCpuDet> LiAfterLogCpuDet;

            // The first system header's date and time anchor the starting boundary for every pass,
            // so all record types begin on the same grid.
            DateTime firstLogTime ;
            if (!DateTime.TryParse(
                                    beforeLog.sysHead[0].GetDate + " " + beforeLog.sysHead[0].GetTime,
                                    out firstLogTime))
            {
                // A parse failure only writes a warning. firstLogTime keeps DateTime.MinValue,
                // which TryParse assigns when it fails, and the passes still run with that value.
                VirtLog.MdaTrace(LogLevel.Warning, 
                                    "beforeLog.sysHead[0].GetDate:" + beforeLog.sysHead[0].GetDate +
                                    "beforeLog.sysHead[0].GetTime:" + beforeLog.sysHead[0].GetTime);

            }

            // Must run first: it appends the LiAdData entries that the LPAR and physical CPU
            // passes fill by index. It also moves checkLastTimeMinutes or checkLastTimeHour
            // forward before those passes compare against them.
            selectAdjustLogSysHeader(firstLogTime, beforeLog, LiAdData, out LiAfterSysHead);            // SysHead
            // The LPAR header, LPAR data and physical CPU passes pair each group of records with
            // an existing LiAdData entry by its position in the list, not by comparing indexTime.
            selectAdjustLogLparHeader(firstLogTime, beforeLog, LiAdData, out LiAfterLprHead);           // LparHead
            selectAdjustLogLparData(firstLogTime, beforeLog, LiAdData, out LiAfterLprData);             // LparData
            selectAdjustLogPhysicalCpu(firstLogTime, beforeLog, LiAdData, out LiAfterPhyCpu);           // PhysicalCpu
            selectAdjustLogPhysicalGroup(firstLogTime, beforeLog, LiAdData, out LiAfterPhyGroup);       // PhysicalGroup
            selectAdjustLogLogicalGroup(firstLogTime, beforeLog, LiAdData, out LiAfterLogGroup);        // LogicalGroup
            selectAdjustLogPhysicalNic(firstLogTime, beforeLog, LiAdData, out LiAfterPhyNic);           // PhysicalNic
            selectAdjustLogLogicalNic(firstLogTime, beforeLog, LiAdData, out LiAfterLogNic);            // LogicalNic
            selectAdjustLogPhysicalHba(firstLogTime, beforeLog, LiAdData, out LiAfterPhyHba);           // PhysicalHba
            selectAdjustLogLogicalHba(firstLogTime, beforeLog, LiAdData, out LiAfterLogHba);            // LogicalHba
            selectAdjustLogPhysicalCpuDetail(firstLogTime, beforeLog, LiAdData, out LiAfterPhyCpuDet);  // PhysicalCpuDetail
            selectAdjustLogLogicalCpuDetail(firstLogTime, beforeLog, LiAdData, out LiAfterLogCpuDet);   // LogicalCpuDetail

            // adjustLog gets the buckets in the order they were closed. Each afterLog field gets
            // that record type's records from its cut-off onward.
            adjustLog      = LiAdData.ToArray();
            afterLog.sysHead   = LiAfterSysHead.ToArray();
            afterLog.lprHead   = LiAfterLprHead.ToArray();
            afterLog.lprData   = LiAfterLprData.ToArray();
            afterLog.phyCpu    = LiAfterPhyCpu.ToArray();
            afterLog.phyGroup  = LiAfterPhyGroup.ToArray();
            afterLog.logGroup  = LiAfterLogGroup.ToArray();
            afterLog.phyNic    = LiAfterPhyNic.ToArray();
            afterLog.logNic    = LiAfterLogNic.ToArray();
            afterLog.phyHba    = LiAfterPhyHba.ToArray();
            afterLog.logHba    = LiAfterLogHba.ToArray();
            afterLog.phyCpuDet = LiAfterPhyCpuDet.ToArray();
            afterLog.logCpuDet = LiAfterLogCpuDet.ToArray();

        }   // private void selectAdjustLog(out StDataStruct[] adjustLog, out StDataStruct afterLog, StDataStruct beforeLog)

        /********************************************************************/
        /// <summary>
        /// SVP情報調整処理
        /// (情報：Systemヘッダ情報)
        /// </summary>
        /// <param name="firstLogTime">List先頭時間</param>
        /// <param name="beforeLog">調整前全情報</param>
        /// <param name="LiAdData">調整全情報</param>
        /// <param name="LiAfterSysHead">調整後Systemヘッダ情報</param>
        private void selectAdjustLogSysHeader(DateTime firstLogTime, StDataStruct beforeLog,
                                                List<StDataStruct> LiAdData, out List<StSysHead> LiAfterSysHead)
        {
            // Once set, every later record that parses is copied as-is to LiAfterSysHead, and no
            // more buckets are built.
            bool CheckLastTimeFlag = false; 

            // compareTime is the closing boundary of the bucket being filled; a record at or
            // before it belongs to that bucket.
            DateTime compareTime;

            // LiAdSys1 gathers the regular records of the open bucket. LiAdSys2 holds records
            // whose Sys1Pph and Sys2Pph are both "0000"; these are emitted only when LiAdSys1 is
            // empty at a flush.
            List<StSysHead> LiAdSys1 = new List<StSysHead>();
            List<StSysHead> LiAdSys2 = new List<StSysHead>();
            LiAfterSysHead = new List<StSysHead>();

            // Mode 0 uses 5-minute boundaries, mode 1 hourly ones, and any other value uses
            // getUserAdjustTime.
            if (adjustLogMode == 0)
            {
                // Floors to the 5-minute mark by dropping minute%5 minutes and the seconds;
                // milliseconds are kept. For example, 10:07:42 gives 10:05:00.
                compareTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                // A mark before the stored last boundary moves one step on: 10:05:00 with
                // checkLastTimeMinutes at 10:10:00 becomes 10:10:00. A mark after it advances the
                // stored value instead, so compareTime then equals the stored boundary and the
                // first record past it triggers the cut-off.
                if (compareTime < checkLastTimeMinutes)
                {
                    compareTime = compareTime.AddMinutes(5);
                }
                else if (compareTime > checkLastTimeMinutes)
                {
                    checkLastTimeMinutes = compareTime;
                }
            }
            else if (adjustLogMode == 1)
            {
                // Floors to the whole hour: 10:07:42 gives 10:00:00, which becomes 11:00:00 if it
                // lies before checkLastTimeHour; a later hour replaces checkLastTimeHour.
                compareTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                if (compareTime < checkLastTimeHour)
                {
                    compareTime = compareTime.AddHours(1);
                }
                else if (compareTime > checkLastTimeHour)
                {
                    checkLastTimeHour = compareTime;
                }
            }
            else
            {
                // In user mode, checkLastTimeUser is not compared or updated here; the start
                // boundary is whatever getUserAdjustTime returns.
                compareTime = getUserAdjustTime(firstLogTime);
            }

            DateTime logTime;
            foreach (StSysHead sys in beforeLog.sysHead)
            {
                // Records whose date and time do not parse are skipped and appear in neither
                // adjustLog nor LiAfterSysHead.
                if (DateTime.TryParse(sys.GetDate + " " + sys.GetTime, out logTime))
                {
                    if (CheckLastTimeFlag)
                    {
                        LiAfterSysHead.Add(sys);
                        continue;
                    }

                    // A record with both Sys1Pph and Sys2Pph equal to "0" acts as a marker: it
                    // closes any open bucket and then forms a bucket of its own.
                    if (sys.Sys1Pph.Equals("0") && sys.Sys2Pph.Equals("0"))
                    {
                        // Pending regular records are emitted with indexTime one second before the
                        // marker, e.g. 10:12:29 for a marker at 10:12:30. Any "0000" records held
                        // in LiAdSys2 are cleared together with them and are not emitted.
                        if (LiAdSys1.Count != 0)
                        {
                            StDataStruct AfterData = new StDataStruct();
                            AfterData.sysHead   = LiAdSys1.ToArray();
                            AfterData.indexTime = logTime - new TimeSpan(0, 0, 1);
                            LiAdData.Add(AfterData);

                            LiAdSys1.Clear();
                            LiAdSys2.Clear();
                        }
                        else if (LiAdSys2.Count() != 0)
                        {
                            // Held "0000" records become a bucket of their own only when no
                            // regular records were pending, again indexed one second before the
                            // marker.
                            StDataStruct AfterData = new StDataStruct();
                            AfterData.sysHead   = LiAdSys2.ToArray();
                            AfterData.indexTime = logTime - new TimeSpan(0, 0, 1);
                            LiAdData.Add(AfterData);

                            LiAdSys2.Clear();
                        }

                        // The marker is stored alone and indexed at its own time, so each marker
                        // takes exactly one entry in LiAdData.
                        StDataStruct LogData = new StDataStruct();
                        LiAdSys1.Add(sys);
                        LogData.sysHead   = LiAdSys1.ToArray();
                        LogData.indexTime = logTime;
                        LiAdData.Add(LogData);
                        LiAdSys1.Clear();
                        // The grid restarts from the marker's time. A marker at 10:12:30 gives a
                        // next boundary of 10:15:00 in mode 0 and 11:00:00 in mode 1, so the
                        // boundary always lies after the marker.
                        if (adjustLogMode == 0)
                        {
                            compareTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                            compareTime = compareTime.AddMinutes(5);
                        }
                        else if (adjustLogMode == 1)
                        {
                            compareTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                            compareTime = compareTime.AddHours(1);
                        }
                        else
                        {
                            compareTime = getUserAdjustTime(logTime);
                        }
                    }
                    else if (sys.Sys1Pph.Equals("0000") && sys.Sys2Pph.Equals("0000"))
                    {
                        // Check0000はSysHeadに無いので、ロギングの都合で無理やり入れます
                        LiAdSys2.Add(sys);
                    }
                    else if (logTime <= compareTime)
                    {
                        // A record exactly on the boundary, such as 10:10:00 against 10:10:00,
                        // still joins the bucket that closes at that boundary.
                        LiAdSys1.Add(sys);
                    }
                    else
                    {
                        // The record has passed the boundary, so the open bucket is emitted with
                        // indexTime equal to the boundary itself, not to the time of any record in
                        // it.
                        if (LiAdSys1.Count != 0)
                        {
                            StDataStruct AfterData = new StDataStruct();
                            AfterData.sysHead   = LiAdSys1.ToArray();
                            AfterData.indexTime = compareTime;
                            LiAdData.Add(AfterData);

                            LiAdSys1.Clear();
                            LiAdSys2.Clear();
                        }
                        else if (LiAdSys2.Count != 0)
                        {
                            StDataStruct AfterData = new StDataStruct();
                            AfterData.sysHead   = LiAdSys2.ToArray();
                            AfterData.indexTime = compareTime;
                            LiAdData.Add(AfterData);

                            LiAdSys2.Clear();
                        }

                        // Decides whether the boundary just closed is the stored last one. In mode
                        // 0, with compareTime and checkLastTimeMinutes both 10:10:00, a record at
                        // 10:11 goes to LiAfterSysHead and ends bucketing. With
                        // checkLastTimeMinutes at 10:20:00, it opens a bucket ending at 10:15:00.
                        if (adjustLogMode == 0)
                        {
                            if (compareTime >= checkLastTimeMinutes)
                            {
                                LiAfterSysHead.Add(sys);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdSys1.Add(sys);
                                // The boundary moves by exactly one step, however far logTime lies
                                // beyond it. A record at 10:27 after a 10:10:00 boundary lands in
                                // the bucket ending 10:15:00, and the next record past 10:15:00
                                // closes that bucket.
                                compareTime = compareTime.AddMinutes(5);
                            }
                        }
                        else if (adjustLogMode == 1)
                        {
                            if (compareTime >= checkLastTimeHour)
                            {
                                LiAfterSysHead.Add(sys);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdSys1.Add(sys);
                                // Hourly steps follow the same one-step rule: after an 11:00:00
                                // boundary, a record at 13:20 goes into the bucket ending
                                // 12:00:00.
                                compareTime = compareTime.AddHours(1);
                            }
                        }
                        else
                        {
                            // User mode compares against checkLastTimeUser; the next boundary is
                            // derived from the current boundary rather than from the record's
                            // time.
                            if (compareTime >= checkLastTimeUser)
                            {
                                LiAfterSysHead.Add(sys);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdSys1.Add(sys);
                                compareTime = getUserAdjustTime(compareTime); 
                            }
                        }
                    }
                }
            }

            // Whatever is still open after the loop is emitted and indexed at the current
            // boundary. When the loop reached the cut-off, both lists are already empty because
            // the flush just before it cleared them.
            if (LiAdSys1.Count != 0)
            {
                StDataStruct AfterData = new StDataStruct();
                AfterData.sysHead   = LiAdSys1.ToArray();
                AfterData.indexTime = compareTime;
                LiAdData.Add(AfterData);
            }
            else if (LiAdSys2.Count != 0)
            {
                StDataStruct AfterData = new StDataStruct();
                AfterData.sysHead   = LiAdSys2.ToArray();
                AfterData.indexTime = compareTime;
                LiAdData.Add(AfterData);

                LiAdSys2.Clear();
            }

            return;
        }  // private void selectAdjustLogSysHeader(DateTime firstLogTime, StDataStruct beforeLog, List<StDataStruct> LiAdData, out List<StSysHead> LiAfterSysHead)

        /********************************************************************/
        /// <summary>
        /// SVP情報調整処理
        /// (情報：LPARヘッダ情報)
        /// </summary>
        /// <param name="firstLogTime">List先頭時間</param>
        /// <param name="beforeLog">調整前全情報</param>
        /// <param name="LiAdData">調整全情報</param>
        /// <param name="LiAfterLprHead">調整後LPARヘッダ情報</param>
        private void selectAdjustLogLparHeader(DateTime firstLogTime, StDataStruct beforeLog, 
                                                List<StDataStruct> LiAdData, out List<StLprHead> LiAfterLprHead)
        {
            // index is the position in LiAdData of the next bucket to receive LPAR headers. It
            // advances once for each group attached.
            bool            CheckLastTimeFlag = false;
            int             index = 0;
            DateTime compareTime;
            DateTime logTime;
            StDataStruct LogData;
            // LiAdLpr1 holds the regular headers of the open bucket; LiAdLpr2 holds those with
            // LparNo "0000".
            List<StLprHead> LiAdLpr1  = new List<StLprHead>();
            List<StLprHead> LiAdLpr2  = new List<StLprHead>();
            LiAfterLprHead = new List<StLprHead>();

            // Uses the same firstLogTime and rules as the system-header pass but never writes
            // checkLastTimeMinutes or checkLastTimeHour. Because that pass has already aligned
            // them, this pass starts on the same boundary.
            if (adjustLogMode == 0)
            {
                compareTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                if (compareTime < checkLastTimeMinutes)
                {
                    compareTime = compareTime.AddMinutes(5);
                }
            }
            else if (adjustLogMode == 1)
            {
                compareTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                if (compareTime < checkLastTimeHour)
                {
                    compareTime = compareTime.AddHours(1);
                }
            }
            else
            {
                compareTime = getUserAdjustTime(firstLogTime);
            }

            // Walks the LPAR headers in stored order; the grouping below assumes their markers and
            // boundary crossings occur in the same sequence as in the system headers.
            foreach (StLprHead lpr in beforeLog.lprHead)
            {
                // Headers whose date and time do not parse are skipped and appear in no output.
                if (DateTime.TryParse(lpr.GetDate + " " + lpr.GetTime, out logTime))
                {
                    if (CheckLastTimeFlag)
                    {
                        LiAfterLprHead.Add(lpr);
                        continue;
                    }

                    // LparNo "0" is the marker that closes a bucket, matching the system-header
                    // marker.
                    if (lpr.LparNo.Equals("0"))
                    {
                        // Pending regular headers go to the bucket at index. Only LiAdLpr1 is
                        // cleared here, so held "0000" headers stay in LiAdLpr2 until a later
                        // flush in which LiAdLpr1 is empty.
                        if (LiAdLpr1.Count != 0)
                        {
                            // When no bucket is left at index, continue skips the whole record,
                            // including the marker itself, so compareTime is not reset either.
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.lprHead = LiAdLpr1.ToArray();
                            LiAdLpr1.Clear();
                            index++;
                        }
                        else if (LiAdLpr2.Count != 0)
                        {
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.lprHead = LiAdLpr2.ToArray();
                            LiAdLpr2.Clear();
                            index++;
                        }

                        // The marker takes the next bucket by itself, matching the single-record
                        // bucket the system-header pass creates for its marker.
                        if (LiAdData.Count() > index)
                        {
                            LiAdLpr1.Add(lpr);

                            LogData = LiAdData[index];
                            LogData.lprHead = LiAdLpr1.ToArray();
                            LiAdLpr1.Clear();
                            index++;

                            // Restarts the grid from the marker exactly as the system-header pass
                            // does, so both passes keep the same boundary.
                            if (adjustLogMode == 0)
                            {
                                compareTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                                compareTime = compareTime.AddMinutes(5);
                            }
                            else if (adjustLogMode == 1)
                            {
                                compareTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                                compareTime = compareTime.AddHours(1);
                            }
                            else
                            {
                                compareTime = getUserAdjustTime(logTime);
                            }
                        }
                    }
                    else if (lpr.LparNo.Equals("0000"))
                    {
                        // Check0000はLPARに無いので、ロギングの都合で無理やり入れます
                        LiAdLpr2.Add(lpr);
                    }
                    else if (logTime <= compareTime)
                    {
                        // A header at or before the boundary joins the open group; it is attached
                        // to a bucket only when the group is flushed.
                        LiAdLpr1.Add(lpr);
                    }
                    else
                    {
                        // Crossing the boundary flushes the pending group into the next bucket.
                        // That bucket's indexTime stays as the system-header pass set it.
                        if (LiAdLpr1.Count != 0)
                        {
                            // With the buckets used up, the record is dropped and the cut-off test
                            // below is skipped, so compareTime does not advance and later records
                            // meet the same check.
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.lprHead = LiAdLpr1.ToArray();
                            LiAdLpr1.Clear();
                            LiAdLpr2.Clear();
                            index++;
                        }
                        else if (LiAdLpr2.Count != 0)
                        {
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.lprHead = LiAdLpr2.ToArray();
                            LiAdLpr2.Clear();
                            index++;
                        }

                        // The cut-off compares against the stored boundaries as the system-header
                        // pass left them. This pass only reads those fields.
                        if (adjustLogMode == 0)
                        {
                            if (compareTime >= checkLastTimeMinutes)
                            {
                                LiAfterLprHead.Add(lpr);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdLpr1.Add(lpr);
                                compareTime = compareTime.AddMinutes(5);
                            }
                        }
                        else if (adjustLogMode == 1)
                        {
                            // In hourly mode, the header that crosses a boundary at or after
                            // checkLastTimeHour starts the carried-over list; otherwise it opens
                            // the next hour's group.
                            if (compareTime >= checkLastTimeHour)
                            {
                                LiAfterLprHead.Add(lpr);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdLpr1.Add(lpr);
                                compareTime = compareTime.AddHours(1);
                            }
                        }
                        else
                        {
                            // User mode reads checkLastTimeUser and steps with getUserAdjustTime,
                            // as the system-header pass does.
                            if (compareTime >= checkLastTimeUser)
                            {
                                LiAfterLprHead.Add(lpr);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdLpr1.Add(lpr);
                                compareTime = getUserAdjustTime(compareTime); 
                            }
                        }
                    }
                }
            }

            // A leftover group goes to the next bucket if one exists. With no bucket left, these
            // headers end up in neither output.
            if (LiAdLpr1.Count != 0 && LiAdData.Count() > index)
            {
                LogData = LiAdData[index];
                LogData.lprHead = LiAdLpr1.ToArray();
                return;
            }
            else if (LiAdLpr2.Count() != 0 && LiAdData.Count() > index)
            {
                LogData = LiAdData[index];
                LogData.lprHead = LiAdLpr2.ToArray();
            }

            return;
        }  // private void selectAdjustLogLparHeader(DateTime firstLogTime, StDataStruct beforeLog, List<StDataStruct> LiAdData, out List<StLprHead> LiAfterLprHead)

        /********************************************************************/
        /// <summary>
        /// SVP情報調整処理
        /// (情報：LPARデータ情報)
        /// </summary>
        /// <param name="firstLogTime">List先頭時間</param>
        /// <param name="beforeLog">調整前全情報</param>
        /// <param name="LiAdData">調整全情報</param>
        /// <param name="LiAfterLprData">調整後LPARデータ情報</param>
        private void selectAdjustLogLparData(DateTime firstLogTime, StDataStruct beforeLog, 
                                                List<StDataStruct> LiAdData, out List<StLprData> LiAfterLprData)
        {
            // Same algorithm as the LPAR-header pass, applied to LPAR data records and filling
            // lprData in each bucket.
            bool            CheckLastTimeFlag = false;
            int             index = 0;
            DateTime compareTime;
            DateTime logTime;
            StDataStruct LogData;
            List<StLprData> LiAdLpr1  = new List<StLprData>();
            List<StLprData> LiAdLpr2  = new List<StLprData>();
            LiAfterLprData = new List<StLprData>();

            // The starting boundary is computed as in the other passes, so it matches the first
            // bucket created by the system-header pass.
            if (adjustLogMode == 0)
            {
                compareTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                if (compareTime < checkLastTimeMinutes)
                {
                    compareTime = compareTime.AddMinutes(5);
                }
            }
            else if (adjustLogMode == 1)
            {
                compareTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                if (compareTime < checkLastTimeHour)
                {
                    compareTime = compareTime.AddHours(1);
                }
            }
            else
            {
                compareTime = getUserAdjustTime(firstLogTime);
            }

            // Iterates the LPAR data records in stored order, pairing each flushed group with the
            // next LiAdData entry.
            foreach (StLprData lpr in beforeLog.lprData)
            {
                if (DateTime.TryParse(lpr.GetDate + " " + lpr.GetTime, out logTime))
                {
                    if (CheckLastTimeFlag)
                    {
                        LiAfterLprData.Add(lpr);
                        continue;
                    }

                    // LparNo "0" marks a bucket break in the data records too.
                    if (lpr.LparNo.Equals("0"))
                    {
                        // Here both lists are cleared when regular records are pending, so held
                        // "0000" data records are not emitted. This differs from the LPAR-header
                        // pass, which keeps LiAdLpr2.
                        if (LiAdLpr1.Count != 0)
                        {
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.lprData = LiAdLpr1.ToArray();
                            LiAdLpr1.Clear();
                            LiAdLpr2.Clear();
                            index++;
                        }
                        else if (LiAdLpr2.Count() != 0)
                        {
                            // If no bucket remains at index, the record is skipped and neither the
                            // pending groups nor compareTime change.
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.lprData = LiAdLpr2.ToArray();
                            LiAdLpr2.Clear();
                            index++;
                        }

                        // The marker record is stored as a one-record group in the next bucket,
                        // then the boundary restarts from its time.
                        if (LiAdData.Count() > index)
                        {
                            LiAdLpr1.Add(lpr);

                            LogData = LiAdData[index];
                            LogData.lprData = LiAdLpr1.ToArray();
                            LiAdLpr1.Clear();
                            index++;
                            // For example, a marker at 10:12:30 gives 10:15:00 in mode 0 and
                            // 11:00:00 in mode 1.
                            if (adjustLogMode == 0)
                            {
                                compareTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                                compareTime = compareTime.AddMinutes(5);
                            }
                            else if (adjustLogMode == 1)
                            {
                                compareTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                                compareTime = compareTime.AddHours(1);
                            }
                            else
                            {
                                compareTime = getUserAdjustTime(logTime);
                            }
                        }
                    }
                    else if (lpr.LparNo.Equals("0000"))
                    {
                        // Check0000はLPARに無いので、ロギングの都合で無理やり入れます
                        LiAdLpr2.Add(lpr);
                    }
                    else if (logTime <= compareTime)
                    {
                        // Records up to and including the boundary stay in the open group.
                        LiAdLpr1.Add(lpr);
                    }
                    else
                    {
                        // The group is attached to the next bucket when a record passes the
                        // boundary; held "0000" records are cleared with it.
                        if (LiAdLpr1.Count != 0)
                        {
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.lprData = LiAdLpr1.ToArray();
                            LiAdLpr1.Clear();
                            LiAdLpr2.Clear();
                            index++;
                        }
                        else if (LiAdLpr2.Count != 0)
                        {
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.lprData = LiAdLpr2.ToArray();
                            LiAdLpr2.Clear();
                            index++;
                        }

                        // From the record that crosses a boundary at or after the stored last one,
                        // every parsed record goes to LiAfterLprData.
                        if (adjustLogMode == 0)
                        {
                            if (compareTime >= checkLastTimeMinutes)
                            {
                                LiAfterLprData.Add(lpr);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdLpr1.Add(lpr);
                                compareTime = compareTime.AddMinutes(5);
                            }
                        }
                        else if (adjustLogMode == 1)
                        {
                            if (compareTime >= checkLastTimeHour)
                            {
                                LiAfterLprData.Add(lpr);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdLpr1.Add(lpr);
                                compareTime = compareTime.AddHours(1);
                            }
                        }
                        else
                        {
                            if (compareTime >= checkLastTimeUser)
                            {
                                LiAfterLprData.Add(lpr);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdLpr1.Add(lpr);
                                compareTime = getUserAdjustTime(compareTime); 
                            }
                        }
                    }
                }
            }

            // The final group is attached only when a bucket is still free at index.
            if (LiAdLpr1.Count != 0 && LiAdData.Count() > index)
            {
                LogData = LiAdData[index];
                LogData.lprData = LiAdLpr1.ToArray();
                return;
            }
            else if (LiAdLpr2.Count != 0 && LiAdData.Count() > index)
            {
                LogData = LiAdData[index];
                LogData.lprData = LiAdLpr2.ToArray();
            }

            return;
        }  // private void selectAdjustLogLparData(DateTime firstLogTime, StDataStruct beforeLog, List<StDataStruct> LiAdData, out List<StLprData> LiAfterLprData)

        /********************************************************************/
        /// <summary>
        /// SVP情報調整処理
        /// (情報：物理CPU情報)
        /// </summary>
        /// <param name="firstLogTime">List先頭時間</param>
        /// <param name="beforeLog">調整前全情報</param>
        /// <param name="LiAdData">調整全情報</param>
        /// <param name="LiAfterPhyCpu">調整後物理CPU情報</param>
        private void selectAdjustLogPhysicalCpu(DateTime firstLogTime, StDataStruct beforeLog, 
                                                List<StDataStruct> LiAdData, out List<StPhyCpu> LiAfterPhyCpu)
        {
            // Same algorithm again for physical CPU records, which fill phyCpu in each bucket.
            bool            CheckLastTimeFlag = false;
            int             index = 0;
            DateTime compareTime;
            DateTime logTime;
            StDataStruct LogData;
            // LiAdPhyCpu1 holds regular CPU records of the open bucket; LiAdPhyCpu2 holds those
            // with PProc "99999".
            List<StPhyCpu> LiAdPhyCpu1  = new List<StPhyCpu>();
            List<StPhyCpu> LiAdPhyCpu2  = new List<StPhyCpu>();
            LiAfterPhyCpu = new List<StPhyCpu>();

            // Matches the system-header pass's starting boundary without changing the stored
            // last-boundary fields.
            if (adjustLogMode == 0)
            {
                compareTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                if (compareTime < checkLastTimeMinutes)
                {
                    compareTime = compareTime.AddMinutes(5);
                }
            }
            else if (adjustLogMode == 1)
            {
                compareTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                if (compareTime < checkLastTimeHour)
                {
                    compareTime = compareTime.AddHours(1);
                }
            }
            else
            {
                compareTime = getUserAdjustTime(firstLogTime);
            }

            // Records are consumed in stored order; the k-th group flushed here lands in the k-th
            // bucket of LiAdData.
            foreach (StPhyCpu phyCpu in beforeLog.phyCpu)
            {
                if (DateTime.TryParse(phyCpu.GetDate + " " + phyCpu.GetTime, out logTime))
                {
                    if (CheckLastTimeFlag)
                    {
                        LiAfterPhyCpu.Add(phyCpu);
                        continue;
                    }

                    // For CPU records the marker is PProc "9999"; it closes the open group and
                    // takes its own bucket.
                    if (phyCpu.PProc.Equals("9999"))
                    {
                        // Pending regular records fill the bucket at index; held "99999" records
                        // are cleared along with them and not emitted.
                        if (LiAdPhyCpu1.Count != 0)
                        {
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.phyCpu = LiAdPhyCpu1.ToArray();
                            LiAdPhyCpu1.Clear();
                            LiAdPhyCpu2.Clear();
                            index++;
                        }
                        else if (LiAdPhyCpu2.Count() != 0)
                        {
                            // Held "99999" records fill a bucket of their own only when no regular
                            // records were pending.
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.phyCpu = LiAdPhyCpu2.ToArray();
                            LiAdPhyCpu2.Clear();
                            index++;
                        }

                        // The marker is placed only if a bucket remains for it after the flush
                        // above; otherwise it is dropped and the boundary is not reset.
                        if (LiAdData.Count() > index)
                        {
                            LiAdPhyCpu1.Add(phyCpu);

                            LogData = LiAdData[index];
                            LogData.phyCpu = LiAdPhyCpu1.ToArray();
                            LiAdPhyCpu1.Clear();
                            index++;
                            // The grid restarts from the marker's time, keeping this pass aligned
                            // with the system-header pass.
                            if (adjustLogMode == 0)
                            {
                                compareTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                                compareTime = compareTime.AddMinutes(5);
                            }
                            else if (adjustLogMode == 1)
                            {
                                compareTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                                compareTime = compareTime.AddHours(1);
                            }
                            else
                            {
                                compareTime = getUserAdjustTime(logTime);
                            }
                        }
                    }
                    else if (phyCpu.PProc.Equals("99999"))
                    {
                        // Check0000はCPUに無いので、ロギングの都合で無理やり入れます
                        LiAdPhyCpu2.Add(phyCpu);
                    }
                    else if (logTime <= compareTime)
                    {
                        // A CPU record at or before the boundary joins the open group.
                        LiAdPhyCpu1.Add(phyCpu);
                    }
                    else
                    {
                        // Passing the boundary flushes the pending group; if the buckets are used
                        // up, the record is skipped without any cut-off check.
                        if (LiAdPhyCpu1.Count != 0)
                        {
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.phyCpu = LiAdPhyCpu1.ToArray();
                            LiAdPhyCpu1.Clear();
                            LiAdPhyCpu2.Clear();
                            index++;
                        }
                        else if (LiAdPhyCpu2.Count != 0)
                        {
                            if (LiAdData.Count() <= index)
                                continue;

                            LogData = LiAdData[index];
                            LogData.phyCpu = LiAdPhyCpu2.ToArray();
                            LiAdPhyCpu2.Clear();
                            index++;
                        }

                        // The cut-off test uses the stored boundaries that the system-header pass
                        // set.
                        if (adjustLogMode == 0)
                        {
                            if (compareTime >= checkLastTimeMinutes)
                            {
                                LiAfterPhyCpu.Add(phyCpu);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdPhyCpu1.Add(phyCpu);
                                // The boundary advances by one 5-minute step, regardless of how
                                // far this record lies past it.
                                compareTime = compareTime.AddMinutes(5);
                            }
                        }
                        else if (adjustLogMode == 1)
                        {
                            if (compareTime >= checkLastTimeHour)
                            {
                                LiAfterPhyCpu.Add(phyCpu);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdPhyCpu1.Add(phyCpu);
                                compareTime = compareTime.AddHours(1);
                            }
                        }
                        else
                        {
                            // User mode compares against checkLastTimeUser and derives the next
                            // boundary from the current one.
                            if (compareTime >= checkLastTimeUser)
                            {
                                LiAfterPhyCpu.Add(phyCpu);
                                CheckLastTimeFlag = true;
                            }
                            else
                            {
                                LiAdPhyCpu1.Add(phyCpu);
                                compareTime = getUserAdjustTime(compareTime); 
                            }
                        }
                    }
                }
            }

            // Any group still open goes to the next free bucket. If none is left, those CPU
            // records are in neither output.
            if (LiAdPhyCpu1.Count != 0 && LiAdData.Count() > index)
            {
                LogData = LiAdData[index];
                LogData.phyCpu = LiAdPhyCpu1.ToArray();
                return;
            }
            else if (LiAdPhyCpu2.Count() != 0 && LiAdData.Count() > index)
            {
                LogData = LiAdData[index];
                LogData.phyCpu = LiAdPhyCpu2.ToArray();
            }

            return;
        }  // private void selectAdjustLogPhysicalCpu(DateTime firstLogTime, StDataStruct beforeLog, List<StDataStruct> LiAdData, out List<StPhyCpu> LiAfterPhyCpu)
    }      // public partial class MonitorAdjustLog
}          // namespace ZalroDex.Monitoring.Function.MonitorManage
