/*
 * Splits the time-ordered rows of one collected log record into consecutive time buckets and hands
 * each bucket to successive entries of LiAdData. This is done for physical CPU detail, logical CPU
 * detail, physical and logical groups, and physical NICs. All five methods run the same state
 * machine over a different array of beforeLog. A boundary time comes from firstLogTime by
 * adjustLogMode: 0 steps by 5 minutes, 1 steps hourly, and any other value uses getUserAdjustTime.
 * Rows at or before the boundary gather in a bucket, and a later row flushes that bucket into the
 * next slot; marker rows take a slot of their own, and total rows are used only when no normal
 * bucket is pending. Once the boundary has reached the mode's checkLastTime field, that row and
 * each later parseable row go to the method's out list instead.
 */
using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// ï¿½Lï¿½^ï¿½lï¿½ï¿½ï¿½ï¿½
    /// </summary>
    public partial class MonitorAdjustLog
    {
        #region selectAdjustLogPhysicalCpuDetail ï¿½K

        /// <summary>
        /// ï¿½ï¿½ï¿½ï¿½CPUï¿½Ü‚Æ‚ß
        /// </summary>
        /// <param name="firstLogTime">ï¿½ÅVï¿½Jï¿½Xï¿½^ï¿½}ï¿½Cï¿½Y</param>
        /// <param name="beforeLog">ï¿½lï¿½ï¿½ï¿½Oï¿½Oï¿½ï¿½ï¿½[ï¿½v</param>
        /// <param name="LiAdData">ï¿½ÉÎÛ‚Ìƒfï¿½[ï¿½^</param>
        /// <param name="LiAfterPhyCpuDet">ï¿½lï¿½ï¿½ï¿½ï¿½ÌŽcï¿½ï¿½pCPUï¿½ï¿½ï¿½</param>
        private void selectAdjustLogPhysicalCpuDetail(
            DateTime firstLogTime,
            StDataStruct beforeLog,
            List<StDataStruct> LiAdData,
            out List<StPhyCpuDet> LiAfterPhyCpuDet)
        {
            // endFlag turns true once a row passes a boundary that has already reached the
            // last-check time. From then on each parseable row goes straight to LiAfterPhyCpuDet,
            // and no further bucket is built or written inside the loop.
            bool endFlag = false;
            // dataIndex is the next LiAdData slot to fill and only rises. Every write first
            // compares it with LiAdData's count, so no index past the end is read.
            int dataIndex = 0;
            // adjustTime is the inclusive upper edge of the bucket being gathered: a normal row
            // with logTime <= adjustTime joins the current bucket.
            DateTime adjustTime;
            StDataStruct adData;
            switch (this.adjustLogMode)
            {
                case 0:
                    // Mode 0 floors firstLogTime to its 5-minute mark by taking off Minute % 5
                    // minutes and all seconds. For example, 10:07:30 becomes 10:05:00; a
                    // sub-second part, if any, is kept.
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                    // A floored mark earlier than checkLastTimeMinutes moves one step ahead, so
                    // 10:05:00 becomes 10:10:00 and the first bucket takes rows up to 10:10. At or
                    // after checkLastTimeMinutes it stays on the floor.
                    if (adjustTime < this.checkLastTimeMinutes)
                        adjustTime = adjustTime.AddMinutes(5.0);
                    break;
                case 1:
                    // Mode 1 floors to the hour the same way, so 10:07:30 becomes 10:00:00. The
                    // next lines push it to 11:00:00 when it is earlier than checkLastTimeHour.
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeHour)
                    {
                        adjustTime = adjustTime.AddHours(1.0);
                        break;
                    }
                    break;
                default:
                    // Any other mode takes its first boundary from getUserAdjustTime as returned,
                    // with no check against checkLastTimeUser at this point.
                    adjustTime = this.getUserAdjustTime(firstLogTime);
                    break;
            }
            // adjustList holds the normal rows of the current bucket, and totalList holds the
            // "99999" rows seen since the last flush. Each is turned into an array when written
            // and cleared afterwards.
            List<StPhyCpuDet> adjustList = new List<StPhyCpuDet>();
            List<StPhyCpuDet> totalList = new List<StPhyCpuDet>();
            // The out list is created before the loop, so the caller gets an empty list rather
            // than null when no row reaches the end condition.
            LiAfterPhyCpuDet = new List<StPhyCpuDet>();
            foreach (StPhyCpuDet stPhyCpuDet in beforeLog.phyCpuDet)
            {
                DateTime logTime;
                // Date and time text are joined with one space and parsed with the current
                // culture. A row that fails to parse goes to no bucket and not to the out list
                // either.
                if (DateTime.TryParse(stPhyCpuDet.GetDate + " " + stPhyCpuDet.GetTime, out logTime))
                {
                    if (endFlag)
                    {
                        LiAfterPhyCpuDet.Add(stPhyCpuDet);
                    }
                    else
                    {
                        // PProc selects how a row is handled. "9999" is a marker that closes the
                        // current bucket and takes a slot alone, "99999" is a total row, and any
                        // other value is a normal timed row.
                        switch (stPhyCpuDet.PProc)
                        {
                            case "9999":
                                // The pending bucket is flushed before the marker is placed.
                                // Normal rows win over totals, and writing them also clears
                                // totalList, so those totals never reach a slot.
                                if (adjustList.Count<StPhyCpuDet>() != 0)
                                {
                                    // When LiAdData has no entry at dataIndex, continue moves on
                                    // to the next row of the foreach. The marker is then dropped,
                                    // and both lists keep their rows.
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    // adData is read from LiAdData at dataIndex and gets the
                                    // gathered rows as its phyCpuDet array. dataIndex then moves
                                    // on so the next flush uses the following entry.
                                    adData = LiAdData[dataIndex];
                                    adData.phyCpuDet = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StPhyCpuDet>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyCpuDet = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // The marker then fills the next slot as a one-row array. If no
                                // slot is left, the marker is not stored and the boundary keeps
                                // its old value.
                                if (LiAdData.Count<StDataStruct>() > dataIndex)
                                {
                                    adjustList.Add(stPhyCpuDet);
                                    adData = LiAdData[dataIndex];
                                    adData.phyCpuDet = adjustList.ToArray();
                                    adjustList.Clear();
                                    ++dataIndex;
                                    // The boundary is re-anchored on the marker's own time as the
                                    // next step after its floor. A marker at 10:07:30 gives
                                    // 10:10:00 in mode 0 and 11:00:00 in mode 1. Unlike the start
                                    // of the method, this step has no checkLastTime test.
                                    switch (this.adjustLogMode)
                                    {
                                        case 0:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                                            adjustTime = adjustTime.AddMinutes(5.0);
                                            break;
                                        case 1:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                                            adjustTime = adjustTime.AddHours(1.0);
                                            break;
                                        default:
                                            adjustTime = this.getUserAdjustTime(logTime);
                                            break;
                                    }
                                }
                                break;
                            case "99999":
                                // Total rows only collect here. They are written when a flush
                                // finds adjustList empty, or at the end of the method.
                                totalList.Add(stPhyCpuDet);
                                break;
                            default:
                                // The comparison is inclusive: a row stamped exactly 10:05:00
                                // stays in the bucket whose edge is 10:05:00.
                                if (logTime <= adjustTime)
                                {
                                    adjustList.Add(stPhyCpuDet);
                                    break;
                                }
                                // A normal row past the boundary first closes the current bucket,
                                // using the same slot rules as a marker.
                                if (adjustList.Count<StPhyCpuDet>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyCpuDet = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StPhyCpuDet>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyCpuDet = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // Next, the boundary just passed decides whether this row ends
                                // bucketing or opens the next bucket.
                                switch (this.adjustLogMode)
                                {
                                    case 0:
                                        // The test uses the boundary, not the row's time. With
                                        // checkLastTimeMinutes at 10:30, a row after a 10:25 edge
                                        // opens a bucket up to 10:30; the first row after that
                                        // 10:30 edge goes to the out list and sets endFlag.
                                        if (adjustTime >= this.checkLastTimeMinutes)
                                        {
                                            LiAfterPhyCpuDet.Add(stPhyCpuDet);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyCpuDet);
                                        // The edge moves only one step, whatever the gap. A row at
                                        // 10:17 against a 10:05 edge opens a bucket ending at
                                        // 10:10, so the next row, stamped after 10:10, closes it
                                        // again.
                                        adjustTime = adjustTime.AddMinutes(5.0);
                                        break;
                                    case 1:
                                        if (adjustTime >= this.checkLastTimeHour)
                                        {
                                            LiAfterPhyCpuDet.Add(stPhyCpuDet);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyCpuDet);
                                        // Hourly mode works the same way in whole hours. For
                                        // example, an 11:00 edge passed by a row at 11:20 gives a
                                        // new edge of 12:00, unless 11:00 already reached
                                        // checkLastTimeHour.
                                        adjustTime = adjustTime.AddHours(1.0);
                                        break;
                                    default:
                                        // For any other mode the stop test uses checkLastTimeUser,
                                        // and the next edge comes from passing the current edge,
                                        // not the row time, to getUserAdjustTime.
                                        if (adjustTime >= this.checkLastTimeUser)
                                        {
                                            LiAfterPhyCpuDet.Add(stPhyCpuDet);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyCpuDet);
                                        adjustTime = this.getUserAdjustTime(adjustTime);
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
            // After the loop, the open bucket of normal rows goes to the slot at dataIndex when
            // one remains.
            if (adjustList.Count<StPhyCpuDet>() != 0 && LiAdData.Count<StDataStruct>() > dataIndex)
            {
                adData = LiAdData[dataIndex];
                adData.phyCpuDet = adjustList.ToArray();
            }
            else
            {
                // Otherwise, pending totals take that slot if there are any and a slot remains.
                // When normal rows are pending but no slot is left, this test also fails and the
                // method returns without writing.
                if (totalList.Count<StPhyCpuDet>() == 0 || LiAdData.Count<StDataStruct>() <= dataIndex)
                    return;
                adData = LiAdData[dataIndex];
                adData.phyCpuDet = totalList.ToArray();
            }
        }
        #endregion

        #region selectAdjustLogLogicalCpuDetail ï¿½K

        /// <summary>
        /// ï¿½_ï¿½ï¿½CPUï¿½Ü‚Æ‚ß
        /// </summary>
        /// <param name="firstLogTime">ï¿½ÅVï¿½Jï¿½Xï¿½^ï¿½}ï¿½Cï¿½Y</param>
        /// <param name="beforeLog">ï¿½lï¿½ï¿½ï¿½Oï¿½Oï¿½ï¿½ï¿½[ï¿½v</param>
        /// <param name="LiAdData">ï¿½ÉÎÛ‚Ìƒfï¿½[ï¿½^</param>
        /// <param name="LiAfterLogCpuDet">ï¿½lï¿½ï¿½ï¿½ï¿½ÌŽcï¿½ï¿½_CPUï¿½ï¿½ï¿½</param>
        private void selectAdjustLogLogicalCpuDetail(
            DateTime firstLogTime,
            StDataStruct beforeLog,
            List<StDataStruct> LiAdData,
            out List<StLogCpuDet> LiAfterLogCpuDet)
        {
            // Logical CPU detail uses the same bucketing as the physical CPU method, over
            // beforeLog.logCpuDet with the buckets set as logCpuDet. This dataIndex is local and
            // starts at 0, so these buckets also begin at the first entry of LiAdData.
            bool endFlag = false;
            int dataIndex = 0;
            DateTime adjustTime;
            StDataStruct adData;
            switch (this.adjustLogMode)
            {
                case 0:
                    // The floor can cross midnight once stepped. For example, 23:58:10 floors to
                    // 23:55:00 and, if earlier than checkLastTimeMinutes, becomes 00:00:00 of the
                    // next day through AddMinutes.
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeMinutes)
                        adjustTime = adjustTime.AddMinutes(5.0);
                    break;
                case 1:
                    // Hour floor example: 09:00:00 floors to itself and becomes 10:00:00 when
                    // earlier than checkLastTimeHour, so the first bucket runs up to 10:00
                    // inclusive.
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeHour)
                    {
                        adjustTime = adjustTime.AddHours(1.0);
                        break;
                    }
                    break;
                default:
                    adjustTime = this.getUserAdjustTime(firstLogTime);
                    break;
            }
            // Both lists follow the physical CPU method: normal rows for the current bucket and
            // total rows since the last flush.
            List<StLogCpuDet> adjustList = new List<StLogCpuDet>();
            List<StLogCpuDet> totalList = new List<StLogCpuDet>();
            LiAfterLogCpuDet = new List<StLogCpuDet>();
            foreach (StLogCpuDet stLogCpuDet in beforeLog.logCpuDet)
            {
                DateTime logTime;
                // Rows whose joined date and time text does not parse are left out of every bucket
                // and of LiAfterLogCpuDet.
                if (DateTime.TryParse(stLogCpuDet.GetDate + " " + stLogCpuDet.GetTime, out logTime))
                {
                    // After the end condition, each parseable row is passed through to the out
                    // list unchanged and in input order.
                    if (endFlag)
                    {
                        LiAfterLogCpuDet.Add(stLogCpuDet);
                    }
                    else
                    {
                        // Here LparNo selects the row kind: "0" is the marker and "0000" is the
                        // total row. The match is on exact text, so values such as "00" or "000"
                        // are treated as normal timed rows.
                        switch (stLogCpuDet.LparNo)
                        {
                            case "0":
                                // A pending normal bucket is written before the marker's own slot,
                                // and that write discards the totals gathered beside it.
                                if (adjustList.Count<StLogCpuDet>() != 0)
                                {
                                    // With no slot left, the loop goes straight to the next row,
                                    // so the marker is lost and nothing is cleared.
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.logCpuDet = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StLogCpuDet>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.logCpuDet = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // The marker gets a slot alone and moves dataIndex by one. In
                                // total, a marker can use two slots: one for the flushed bucket
                                // and one for itself.
                                if (LiAdData.Count<StDataStruct>() > dataIndex)
                                {
                                    adjustList.Add(stLogCpuDet);
                                    adData = LiAdData[dataIndex];
                                    adData.logCpuDet = adjustList.ToArray();
                                    adjustList.Clear();
                                    ++dataIndex;
                                    // The new edge is the step after the marker's floored time. In
                                    // mode 0, a marker at 14:00:00 floors to itself and gives
                                    // 14:05:00.
                                    switch (this.adjustLogMode)
                                    {
                                        case 0:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                                            adjustTime = adjustTime.AddMinutes(5.0);
                                            break;
                                        case 1:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                                            adjustTime = adjustTime.AddHours(1.0);
                                            break;
                                        default:
                                            adjustTime = this.getUserAdjustTime(logTime);
                                            break;
                                    }
                                }
                                break;
                            case "0000":
                                // "0000" rows wait in totalList until a flush finds no normal rows
                                // pending.
                                totalList.Add(stLogCpuDet);
                                break;
                            default:
                                // Normal rows up to and including the edge join the open bucket
                                // without any slot check.
                                if (logTime <= adjustTime)
                                {
                                    adjustList.Add(stLogCpuDet);
                                    break;
                                }
                                // Crossing the edge closes the open bucket, or the totals when no
                                // normal row is pending.
                                if (adjustList.Count<StLogCpuDet>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.logCpuDet = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StLogCpuDet>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.logCpuDet = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // The row that crossed the edge then ends bucketing or opens a new
                                // bucket, depending on whether the passed edge reached the mode's
                                // checkLastTime field.
                                switch (this.adjustLogMode)
                                {
                                    case 0:
                                        if (adjustTime >= this.checkLastTimeMinutes)
                                        {
                                            LiAfterLogCpuDet.Add(stLogCpuDet);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stLogCpuDet);
                                        // Even after a long gap the edge moves only 5 minutes from
                                        // its old value, not from the row's time.
                                        adjustTime = adjustTime.AddMinutes(5.0);
                                        break;
                                    case 1:
                                        if (adjustTime >= this.checkLastTimeHour)
                                        {
                                            LiAfterLogCpuDet.Add(stLogCpuDet);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stLogCpuDet);
                                        adjustTime = adjustTime.AddHours(1.0);
                                        break;
                                    default:
                                        if (adjustTime >= this.checkLastTimeUser)
                                        {
                                            LiAfterLogCpuDet.Add(stLogCpuDet);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stLogCpuDet);
                                        // The next user-mode edge is derived from the current edge
                                        // through getUserAdjustTime.
                                        adjustTime = this.getUserAdjustTime(adjustTime);
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
            // The last open bucket, or failing that the pending totals, goes to the slot at
            // dataIndex if one is left.
            if (adjustList.Count<StLogCpuDet>() != 0 && LiAdData.Count<StDataStruct>() > dataIndex)
            {
                adData = LiAdData[dataIndex];
                adData.logCpuDet = adjustList.ToArray();
            }
            else
            {
                if (totalList.Count<StLogCpuDet>() == 0 || LiAdData.Count<StDataStruct>() <= dataIndex)
                    return;
                adData = LiAdData[dataIndex];
                adData.logCpuDet = totalList.ToArray();
            }
        }
        #endregion

        #region selectAdjustLogPhysicalGroup ï¿½K

        /// <summary>
        /// ï¿½ï¿½ï¿½ï¿½ï¿½\ï¿½[ï¿½Xï¿½Wï¿½ï¿½ï¿½[ï¿½vï¿½Ü‚Æ‚ï¿½
        /// </summary>
        /// <param name="firstLogTime">ï¿½ÅVï¿½Jï¿½Xï¿½^ï¿½}ï¿½Cï¿½Y</param>
        /// <param name="beforeLog">ï¿½lï¿½ï¿½ï¿½Oï¿½Oï¿½ï¿½ï¿½[ï¿½v</param>
        /// <param name="LiAdData">ï¿½ÉÎÛ‚Ìƒfï¿½[ï¿½^</param>
        /// <param name="LiAfterPhyGroup">ï¿½lï¿½ï¿½ï¿½ï¿½ÌŽcï¿½ï¿½ï¿½ï¿½ï¿½\ï¿½[ï¿½Xï¿½Wï¿½ï¿½ï¿½[ï¿½vï¿½ï¿½ï¿½</param>
        private void selectAdjustLogPhysicalGroup(
            DateTime firstLogTime,
            StDataStruct beforeLog,
            List<StDataStruct> LiAdData,
            out List<StPhyGroup> LiAfterPhyGroup)
        {
            // Physical resource groups use the same bucketing, over beforeLog.phyGroup with
            // results set as phyGroup, starting again at the first LiAdData entry.
            bool endFlag = false;
            int dataIndex = 0;
            DateTime adjustTime;
            StDataStruct adData;
            switch (this.adjustLogMode)
            {
                case 0:
                    // The mode 0 and mode 1 starting edges match the CPU methods, so all five
                    // methods given the same firstLogTime and fields start from the same edge.
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeMinutes)
                        adjustTime = adjustTime.AddMinutes(5.0);
                    break;
                case 1:
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeHour)
                    {
                        adjustTime = adjustTime.AddHours(1.0);
                        break;
                    }
                    break;
                default:
                    adjustTime = this.getUserAdjustTime(firstLogTime);
                    break;
            }
            List<StPhyGroup> adjustList = new List<StPhyGroup>();
            List<StPhyGroup> totalList = new List<StPhyGroup>();
            LiAfterPhyGroup = new List<StPhyGroup>();
            // Rows are taken in array order; the edge logic assumes later rows carry later times,
            // since an earlier-stamped normal row after a flush still joins the open bucket.
            foreach (StPhyGroup stPhyGroup in beforeLog.phyGroup)
            {
                DateTime logTime;
                // A row with unparseable date or time text is skipped here as in the other
                // methods.
                if (DateTime.TryParse(stPhyGroup.GetDate + " " + stPhyGroup.GetTime, out logTime))
                {
                    if (endFlag)
                    {
                        LiAfterPhyGroup.Add(stPhyGroup);
                    }
                    else
                    {
                        // GroupNo selects the row kind, with the same keys as the physical CPU
                        // method: "9999" marks and "99999" totals.
                        switch (stPhyGroup.GroupNo)
                        {
                            case "9999":
                                if (adjustList.Count<StPhyGroup>() != 0)
                                {
                                    // When slots run out, continue skips this marker row entirely,
                                    // leaving both lists as they were.
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyGroup = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StPhyGroup>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyGroup = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // The marker's one-row array goes to the next free slot, and the
                                // edge is then rebuilt from the marker's time.
                                if (LiAdData.Count<StDataStruct>() > dataIndex)
                                {
                                    adjustList.Add(stPhyGroup);
                                    adData = LiAdData[dataIndex];
                                    adData.phyGroup = adjustList.ToArray();
                                    adjustList.Clear();
                                    ++dataIndex;
                                    switch (this.adjustLogMode)
                                    {
                                        case 0:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                                            adjustTime = adjustTime.AddMinutes(5.0);
                                            break;
                                        case 1:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                                            adjustTime = adjustTime.AddHours(1.0);
                                            break;
                                        default:
                                            adjustTime = this.getUserAdjustTime(logTime);
                                            break;
                                    }
                                }
                                break;
                            case "99999":
                                // Group total rows are kept aside until a flush finds no normal
                                // group rows.
                                totalList.Add(stPhyGroup);
                                break;
                            default:
                                // Rows stamped at or before the edge join the current group
                                // bucket.
                                if (logTime <= adjustTime)
                                {
                                    adjustList.Add(stPhyGroup);
                                    break;
                                }
                                // Crossing the edge writes normal rows first, clearing totals
                                // along with them; totals are written only when no normal row is
                                // pending.
                                if (adjustList.Count<StPhyGroup>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyGroup = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StPhyGroup>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyGroup = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // The passed edge is compared with the mode's checkLastTime field
                                // to decide between stopping and opening the next bucket.
                                switch (this.adjustLogMode)
                                {
                                    case 0:
                                        // Reaching the last-check time sends this row and each
                                        // later parseable row to LiAfterPhyGroup.
                                        if (adjustTime >= this.checkLastTimeMinutes)
                                        {
                                            LiAfterPhyGroup.Add(stPhyGroup);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyGroup);
                                        adjustTime = adjustTime.AddMinutes(5.0);
                                        break;
                                    case 1:
                                        if (adjustTime >= this.checkLastTimeHour)
                                        {
                                            LiAfterPhyGroup.Add(stPhyGroup);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyGroup);
                                        adjustTime = adjustTime.AddHours(1.0);
                                        break;
                                    default:
                                        if (adjustTime >= this.checkLastTimeUser)
                                        {
                                            LiAfterPhyGroup.Add(stPhyGroup);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyGroup);
                                        adjustTime = this.getUserAdjustTime(adjustTime);
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
            // Final write: pending normal rows take priority, then pending totals, each only if a
            // slot at dataIndex remains.
            if (adjustList.Count<StPhyGroup>() != 0 && LiAdData.Count<StDataStruct>() > dataIndex)
            {
                adData = LiAdData[dataIndex];
                adData.phyGroup = adjustList.ToArray();
            }
            else
            {
                if (totalList.Count<StPhyGroup>() == 0 || LiAdData.Count<StDataStruct>() <= dataIndex)
                    return;
                adData = LiAdData[dataIndex];
                adData.phyGroup = totalList.ToArray();
            }
        }
        #endregion

        #region selectAdjustLogLogicalGroup ï¿½K

        /// <summary>
        /// ï¿½_ï¿½ï¿½ï¿½\ï¿½[ï¿½Xï¿½Wï¿½ï¿½ï¿½[ï¿½vï¿½Ü‚Æ‚ï¿½
        /// </summary>
        /// <param name="firstLogTime">ï¿½ÅVï¿½Jï¿½Xï¿½^ï¿½}ï¿½Cï¿½Y</param>
        /// <param name="beforeLog">ï¿½lï¿½ï¿½ï¿½Oï¿½Oï¿½ï¿½ï¿½[ï¿½v</param>
        /// <param name="LiAdData">ï¿½ÉÎÛ‚Ìƒfï¿½[ï¿½^</param>
        /// <param name="LiAfterLogGroup">ï¿½lï¿½ï¿½ï¿½ï¿½ÌŽcï¿½ï¿½_ï¿½ï¿½ï¿½\ï¿½[ï¿½Xï¿½Wï¿½ï¿½ï¿½[ï¿½vï¿½ï¿½ï¿½</param>
        private void selectAdjustLogLogicalGroup(
            DateTime firstLogTime,
            StDataStruct beforeLog,
            List<StDataStruct> LiAdData,
            out List<StLogGroup> LiAfterLogGroup)
        {
            // Logical resource groups use the same bucketing again, over beforeLog.logGroup with
            // results set as logGroup.
            bool endFlag = false;
            int dataIndex = 0;
            DateTime adjustTime;
            StDataStruct adData;
            switch (this.adjustLogMode)
            {
                case 0:
                    // The mode 0 floor keeps the hour and date, removing only minutes beyond the
                    // last multiple of 5 and the seconds.
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeMinutes)
                        adjustTime = adjustTime.AddMinutes(5.0);
                    break;
                case 1:
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeHour)
                    {
                        adjustTime = adjustTime.AddHours(1.0);
                        break;
                    }
                    break;
                default:
                    adjustTime = this.getUserAdjustTime(firstLogTime);
                    break;
            }
            List<StLogGroup> adjustList = new List<StLogGroup>();
            List<StLogGroup> totalList = new List<StLogGroup>();
            LiAfterLogGroup = new List<StLogGroup>();
            // Each logical group row is parsed, classified by GroupNo and either buffered, written
            // out or passed to the out list.
            foreach (StLogGroup stLogGroup in beforeLog.logGroup)
            {
                DateTime logTime;
                if (DateTime.TryParse(stLogGroup.GetDate + " " + stLogGroup.GetTime, out logTime))
                {
                    if (endFlag)
                    {
                        LiAfterLogGroup.Add(stLogGroup);
                    }
                    else
                    {
                        // Logical groups use the same "9999" and "99999" keys as physical groups,
                        // not the "0" and "0000" keys of logical CPU detail.
                        switch (stLogGroup.GroupNo)
                        {
                            case "9999":
                                // The marker flush follows the same order: normal bucket first,
                                // which clears totals, else totals alone.
                                if (adjustList.Count<StLogGroup>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.logGroup = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StLogGroup>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.logGroup = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // When a slot is free, the marker fills it by itself and
                                // re-anchors the edge on its own time.
                                if (LiAdData.Count<StDataStruct>() > dataIndex)
                                {
                                    adjustList.Add(stLogGroup);
                                    adData = LiAdData[dataIndex];
                                    adData.logGroup = adjustList.ToArray();
                                    adjustList.Clear();
                                    ++dataIndex;
                                    switch (this.adjustLogMode)
                                    {
                                        case 0:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                                            adjustTime = adjustTime.AddMinutes(5.0);
                                            break;
                                        case 1:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                                            adjustTime = adjustTime.AddHours(1.0);
                                            break;
                                        default:
                                            adjustTime = this.getUserAdjustTime(logTime);
                                            break;
                                    }
                                }
                                break;
                            case "99999":
                                // Logical group totals collect here and are dropped if a normal
                                // bucket is written first.
                                totalList.Add(stLogGroup);
                                break;
                            default:
                                // Inclusive edge test: a row equal to adjustTime stays in the open
                                // bucket.
                                if (logTime <= adjustTime)
                                {
                                    adjustList.Add(stLogGroup);
                                    break;
                                }
                                if (adjustList.Count<StLogGroup>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.logGroup = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StLogGroup>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.logGroup = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // As elsewhere, the passed edge, not the row time, is compared
                                // against the last-check field of the current mode.
                                switch (this.adjustLogMode)
                                {
                                    case 0:
                                        if (adjustTime >= this.checkLastTimeMinutes)
                                        {
                                            LiAfterLogGroup.Add(stLogGroup);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stLogGroup);
                                        adjustTime = adjustTime.AddMinutes(5.0);
                                        break;
                                    case 1:
                                        if (adjustTime >= this.checkLastTimeHour)
                                        {
                                            LiAfterLogGroup.Add(stLogGroup);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stLogGroup);
                                        adjustTime = adjustTime.AddHours(1.0);
                                        break;
                                    default:
                                        if (adjustTime >= this.checkLastTimeUser)
                                        {
                                            LiAfterLogGroup.Add(stLogGroup);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stLogGroup);
                                        // In user mode the following edge depends entirely on
                                        // getUserAdjustTime applied to the current edge.
                                        adjustTime = this.getUserAdjustTime(adjustTime);
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
            // The remaining open bucket, or else the pending totals, is written to the slot at
            // dataIndex if LiAdData still has one.
            if (adjustList.Count<StLogGroup>() != 0 && LiAdData.Count<StDataStruct>() > dataIndex)
            {
                adData = LiAdData[dataIndex];
                adData.logGroup = adjustList.ToArray();
            }
            else
            {
                if (totalList.Count<StLogGroup>() == 0 || LiAdData.Count<StDataStruct>() <= dataIndex)
                    return;
                adData = LiAdData[dataIndex];
                adData.logGroup = totalList.ToArray();
            }
        }
        #endregion

        #region selectAdjustLogPhysicalNic ï¿½K

        /// <summary>
        /// ï¿½ï¿½ï¿½ï¿½ï¿½lï¿½bï¿½gï¿½ï¿½ï¿½[ï¿½Nï¿½Ü‚Æ‚ß
        /// </summary>
        /// <param name="firstLogTime">ï¿½ÅVï¿½Jï¿½Xï¿½^ï¿½}ï¿½Cï¿½Y</param>
        /// <param name="beforeLog">ï¿½lï¿½ï¿½ï¿½Oï¿½Oï¿½ï¿½ï¿½[ï¿½v</param>
        /// <param name="LiAdData">ï¿½ÉÎÛ‚Ìƒfï¿½[ï¿½^</param>
        /// <param name="LiAfterPhyNic">ï¿½lï¿½ï¿½ï¿½ï¿½ÌŽcï¿½ï¿½ï¿½ï¿½ï¿½lï¿½bï¿½gï¿½ï¿½ï¿½[ï¿½Nï¿½ï¿½ï¿½</param>
        private void selectAdjustLogPhysicalNic(
            DateTime firstLogTime,
            StDataStruct beforeLog,
            List<StDataStruct> LiAdData,
            out List<StPhyNic> LiAfterPhyNic)
        {
            // Physical NIC rows use the same bucketing, over beforeLog.phyNic with results set as
            // phyNic.
            bool endFlag = false;
            int dataIndex = 0;
            DateTime adjustTime;
            StDataStruct adData;
            switch (this.adjustLogMode)
            {
                case 0:
                    // The 5-minute floor works the same way here. For example, 08:04:59 becomes
                    // 08:00:00, and then 08:05:00 if earlier than checkLastTimeMinutes.
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeMinutes)
                        adjustTime = adjustTime.AddMinutes(5.0);
                    break;
                case 1:
                    adjustTime = firstLogTime - new TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                    if (adjustTime < this.checkLastTimeHour)
                    {
                        adjustTime = adjustTime.AddHours(1.0);
                        break;
                    }
                    break;
                default:
                    adjustTime = this.getUserAdjustTime(firstLogTime);
                    break;
            }
            List<StPhyNic> adjustList = new List<StPhyNic>();
            List<StPhyNic> totalList = new List<StPhyNic>();
            LiAfterPhyNic = new List<StPhyNic>();
            // NIC rows are taken in array order and bucketed by their own date and time, apart
            // from the NIC name.
            foreach (StPhyNic stPhyNic in beforeLog.phyNic)
            {
                DateTime logTime;
                // An unparseable NIC row is left out of every bucket and out of LiAfterPhyNic.
                if (DateTime.TryParse(stPhyNic.GetDate + " " + stPhyNic.GetTime, out logTime))
                {
                    if (endFlag)
                    {
                        LiAfterPhyNic.Add(stPhyNic);
                    }
                    else
                    {
                        // NicName selects the row kind: a name of exactly one space is the marker
                        // and exactly two spaces is the total row. Every other name, including an
                        // empty string, is a normal timed row.
                        switch (stPhyNic.NicName)
                        {
                            case " ":
                                if (adjustList.Count<StPhyNic>() != 0)
                                {
                                    // No slot left means this marker row is skipped and the
                                    // pending lists stay unchanged.
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyNic = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StPhyNic>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyNic = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // The marker is written alone to the next slot, and the edge moves
                                // to the step after the marker's floored time.
                                if (LiAdData.Count<StDataStruct>() > dataIndex)
                                {
                                    adjustList.Add(stPhyNic);
                                    adData = LiAdData[dataIndex];
                                    adData.phyNic = adjustList.ToArray();
                                    adjustList.Clear();
                                    ++dataIndex;
                                    switch (this.adjustLogMode)
                                    {
                                        case 0:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute % 5, logTime.Second);
                                            adjustTime = adjustTime.AddMinutes(5.0);
                                            break;
                                        case 1:
                                            adjustTime = logTime - new TimeSpan(0, logTime.Minute, logTime.Second);
                                            adjustTime = adjustTime.AddHours(1.0);
                                            break;
                                        default:
                                            adjustTime = this.getUserAdjustTime(logTime);
                                            break;
                                    }
                                }
                                break;
                            case "  ":
                                // Two-space rows are held as totals until a flush finds no normal
                                // NIC row pending.
                                totalList.Add(stPhyNic);
                                break;
                            default:
                                // NIC rows at or before the edge join the open bucket regardless
                                // of their name.
                                if (logTime <= adjustTime)
                                {
                                    adjustList.Add(stPhyNic);
                                    break;
                                }
                                // A row past the edge flushes pending normal rows, clearing totals
                                // with them, or the totals alone when no normal row is pending.
                                if (adjustList.Count<StPhyNic>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyNic = adjustList.ToArray();
                                    adjustList.Clear();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                else if (totalList.Count<StPhyNic>() != 0)
                                {
                                    if (LiAdData.Count<StDataStruct>() <= dataIndex)
                                        continue;
                                    adData = LiAdData[dataIndex];
                                    adData.phyNic = totalList.ToArray();
                                    totalList.Clear();
                                    ++dataIndex;
                                }
                                // If the passed edge has reached the mode's checkLastTime field,
                                // bucketing stops here; otherwise this row opens the next bucket.
                                switch (this.adjustLogMode)
                                {
                                    case 0:
                                        if (adjustTime >= this.checkLastTimeMinutes)
                                        {
                                            LiAfterPhyNic.Add(stPhyNic);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyNic);
                                        adjustTime = adjustTime.AddMinutes(5.0);
                                        break;
                                    case 1:
                                        if (adjustTime >= this.checkLastTimeHour)
                                        {
                                            LiAfterPhyNic.Add(stPhyNic);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyNic);
                                        adjustTime = adjustTime.AddHours(1.0);
                                        break;
                                    default:
                                        if (adjustTime >= this.checkLastTimeUser)
                                        {
                                            LiAfterPhyNic.Add(stPhyNic);
                                            endFlag = true;
                                            break;
                                        }
                                        adjustList.Add(stPhyNic);
                                        adjustTime = this.getUserAdjustTime(adjustTime);
                                        break;
                                }
                                break;
                        }
                    }
                }
            }
            // Finally the open NIC bucket, or else the pending totals, goes to the slot at
            // dataIndex when LiAdData still has an entry there.
            if (adjustList.Count<StPhyNic>() != 0 && LiAdData.Count<StDataStruct>() > dataIndex)
            {
                adData = LiAdData[dataIndex];
                adData.phyNic = adjustList.ToArray();
            }
            else
            {
                if (totalList.Count<StPhyNic>() == 0 || LiAdData.Count<StDataStruct>() <= dataIndex)
                    return;
                adData = LiAdData[dataIndex];
                adData.phyNic = totalList.ToArray();
            }
        }
        #endregion
    }
}
