/*
 * Splits NIC and HBA log rows into time-interval slots and averages system header rows into one
 * CSV line, both steered by the shared adjustLogMode: 0 steps by five minutes, 1 steps by one
 * hour, and any other value takes its steps from getUserAdjustTime. The three select methods walk
 * the rows of beforeLog in array order and buffer each row whose parsed time is at or before a
 * moving boundary, csvTime. Each finished buffer goes into the next LiAdData entry, whose position
 * is kept by nextCount. Rows whose name is exactly one or two spaces act as markers rather than
 * data. Once the boundary reaches the matching checkLastTime value, every later row is passed out
 * unchanged through the out list. sysHeaderLogAdjust averages the numeric sysHead fields of one
 * entry, updates phyCpu and phyCpuInsuff, and writes the line to writers picked by fixed index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorAdjustLog
    {
        /// <summary>
        /// Hands the rows of beforeLog.logNic, one buffer at a time, to the logNic arrays of
        /// successive LiAdData entries, and returns in LiAfterLogNic the rows that come after the
        /// last boundary. The entries of LiAdData act as ready-made slots. A row that needs a new
        /// slot after they are used up is skipped. firstLogTime only sets the first boundary. Rows
        /// are taken in array order and are not sorted here.
        /// </summary>
        private void selectAdjustLogLogicalNic(System.DateTime firstLogTime,StDataStruct beforeLog,List<StDataStruct> LiAdData,out List<StLogNic> LiAfterLogNic)
        {
            // Set once the boundary has reached the last time. From then on every parsed row
            // bypasses the buffers and goes straight to LiAfterLogNic.
            bool writeFlg = false;
            // Index of the next LiAdData entry to fill. It only grows, so no entry is filled twice
            // inside the loop.
            int nextCount = 0;
            StDataStruct adStr;
            System.DateTime csvTime;
            // Rows of the current interval. They are handed to a slot when a row passes csvTime or
            // a single-space marker appears.
            List<StLogNic> LiWriteLogNic = new List<StLogNic>();
            // Rows marked with two spaces. They become a slot's content only when no ordinary rows
            // are waiting, and they are discarded whenever the write buffer is flushed.
            List<StLogNic> LiNextLogNic = new List<StLogNic>();
            LiAfterLogNic = new List<StLogNic>();

            // Initial boundary: round firstLogTime down to the start of its interval, then move it
            // one step on unless that start already lies at or after the last time. Example in
            // mode 0 with firstLogTime 10:07:30 and checkLastTimeMinutes 11:00:00: 7 % 5 = 2, so
            // subtracting 2 min 30 s gives 10:05:00, which is earlier than 11:00:00, so csvTime
            // becomes 10:10:00.
            if (adjustLogMode == 0)
            {//5分毎に調整
                //先頭時間を調整する
                csvTime = firstLogTime - new System.TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                if (csvTime < checkLastTimeMinutes)
                {//調整した時間が、最終時間よりも小さいなら、5分追加する。
                    csvTime = csvTime.AddMinutes(5);
                }
            }
            else if (adjustLogMode == 1)
            {//1時間毎に調整
                //先頭時間を調整する
                csvTime = firstLogTime - new System.TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                // Hourly rounding drops the minutes and seconds. For example, 10:07:30 becomes
                // 10:00:00, and then 11:00:00 if that is still before checkLastTimeHour.
                if (csvTime < checkLastTimeHour)
                {//調整した時間が、最終時間よりも小さいなら、1時間追加する。
                    csvTime = csvTime.AddHours(1);
                }
            }
            else
            {// ユーザー指定
                //先頭時間を調整する

                csvTime = getUserAdjustTime( firstLogTime );
            }

            DateTime result ;
            // Each row is visited once. The boundary and both buffers carry over from one row to
            // the next.
            foreach (StLogNic logNic in beforeLog.logNic)
            {
                // A row whose date and time do not parse as a DateTime under the current culture
                // is ignored entirely. It reaches neither a slot nor LiAfterLogNic.
                if (DateTime.TryParse( logNic.GetDate+" "+logNic.GetTime, out result))
                {
                    // After writeFlg is set, no more slots are filled and csvTime is no longer
                    // read.
                    if (writeFlg)
                    {//調整月を行ったあとの、ログもそのまま出力するモード ～と書かれいたら、処理はしないが出力する。
                        LiAfterLogNic.Add(logNic);
                    }
                    else
                    {
                        // A NicName of exactly one space marks a break. Whatever is pending is
                        // closed off into a slot, then the marker row gets a slot of its own, and
                        // the boundary restarts from the marker's time.
                        if (logNic.NicName.Equals(" "))
                        {//次のよりに残しておく。
                            // The write buffer takes precedence. When it is flushed, the two-space
                            // rows collected meanwhile are cleared instead of getting a slot.
                            if (LiWriteLogNic.Count() != 0)
                            {
                                // When no slot is left, continue skips the marker row and leaves
                                // both buffers untouched.
                                if (LiAdData.Count() <= nextCount)
                                {
                                    continue;
                                }
                                adStr = LiAdData[nextCount];
                                adStr.logNic = LiWriteLogNic.ToArray();
                                LiWriteLogNic.Clear();
                                LiNextLogNic.Clear();
                                nextCount++;
                            }
                            else if (LiNextLogNic.Count() != 0)
                            {
                                if (LiAdData.Count() <= nextCount)
                                {
                                    continue;
                                }
                                adStr = LiAdData[nextCount];
                                adStr.logNic = LiNextLogNic.ToArray();
                                LiNextLogNic.Clear();
                                nextCount++;
                            }
                            // The marker row alone fills the following slot, so every stored break
                            // uses one LiAdData entry by itself. If no entry remains, the marker
                            // is dropped and csvTime keeps its value.
                            if (LiAdData.Count() > nextCount)
                            {
                                LiWriteLogNic.Add(logNic);
                                adStr = LiAdData[nextCount];
                                adStr.logNic = LiWriteLogNic.ToArray();
                                LiWriteLogNic.Clear();
                                nextCount++;

                                // The boundary restarts from the marker's own time, rounded down
                                // and moved one interval on, without the last-time comparison made
                                // at the start. For example, a marker at 10:12:40 in mode 0 gives
                                // 10:10:00 and then 10:15:00.
                                if (adjustLogMode == 0)
                                {
                                    csvTime = result - new System.TimeSpan(0, result.Minute % 5, result.Second);
                                    csvTime = csvTime.AddMinutes(5);
                                }
                                else if (adjustLogMode == 1)
                                {
                                    csvTime = result - new System.TimeSpan(0, result.Minute, result.Second);
                                    csvTime = csvTime.AddHours(1);
                                }
                                else
                                {
                                    csvTime = getUserAdjustTime(result);
                                }
                            }
                        }
                        else if (logNic.NicName.Equals("  "))
                        {//次は記録しない箇所なので、貯めておくのみ
                            LiNextLogNic.Add(logNic);
                        }
                        else
                        {
                            // Ordinary row. Equality counts as inside, so with csvTime 10:10:00 a
                            // row stamped exactly 10:10:00 still joins the current interval.
                            if (result <= csvTime)
                            {//まだ処理しなくていい時間はそのまま貯めておく
                                LiWriteLogNic.Add(logNic);
                            }
                            else
                            {//処理をしなければいけない時間
                                // The pending rows are flushed before the last-time check below.
                                // As a result, the current slot is filled even when this row
                                // itself ends up in LiAfterLogNic.
                                if (LiWriteLogNic.Count() != 0)
                                {//時間を見て書かないといけないログが入っているとき
                                    // No slot left: this row is skipped and nothing is flushed.
                                    if (LiAdData.Count() <= nextCount)
                                    {
                                        continue;
                                    }
                                    adStr = LiAdData[nextCount];
                                    adStr.logNic = LiWriteLogNic.ToArray();
                                    LiWriteLogNic.Clear();
                                    LiNextLogNic.Clear();
                                    nextCount++;
                                }
                                else if (LiNextLogNic.Count() != 0)
                                {
                                    if (LiAdData.Count() <= nextCount)
                                    {
                                        continue;
                                    }
                                    adStr = LiAdData[nextCount];
                                    adStr.logNic = LiNextLogNic.ToArray();
                                    LiNextLogNic.Clear();
                                    nextCount++;
                                }

                                // If the boundary has reached checkLastTimeMinutes, this row and
                                // all later ones go to LiAfterLogNic. Otherwise the row opens the
                                // next interval and csvTime moves one step, even if the row is
                                // several intervals later. For example, csvTime 10:10:00 and a row
                                // at 10:27:00 give 10:15:00, so the next ordinary row, at
                                // 10:28:00, closes a slot holding only the 10:27:00 row.
                                if (adjustLogMode == 0)
                                {//5分毎で処理する
                                    if (csvTime >= checkLastTimeMinutes)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterLogNic.Add(logNic);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWriteLogNic.Add(logNic);
                                        csvTime = csvTime.AddMinutes(5);
                                    }
                                }
                                else if (adjustLogMode == 1)
                                {
                                    // Hourly mode applies the same rule against checkLastTimeHour,
                                    // stepping one hour at a time.
                                    if (csvTime >= checkLastTimeHour)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterLogNic.Add(logNic);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWriteLogNic.Add(logNic);
                                        csvTime = csvTime.AddHours(1);
                                    }
                                }
                                else
                                {
                                    // In any other mode, the next boundary is derived from the
                                    // current csvTime by getUserAdjustTime and compared with
                                    // checkLastTimeUser.
                                    if (csvTime >= checkLastTimeUser)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterLogNic.Add(logNic);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWriteLogNic.Add(logNic);

                                        csvTime = getUserAdjustTime(csvTime);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Leftover rows fill the entry at nextCount if one exists, with ordinary rows taking
            // precedence over two-space rows. If no entry remains, the leftovers are dropped.
            if (LiWriteLogNic.Count() != 0 && LiAdData.Count() > nextCount)
            {
                adStr = LiAdData[nextCount];
                adStr.logNic = LiWriteLogNic.ToArray();
                
            }else if (LiNextLogNic.Count() != 0 && LiAdData.Count() > nextCount)
            {//最後要素が配列のNextだった場合配列に入れる。
                adStr = LiAdData[nextCount];
                adStr.logNic = LiNextLogNic.ToArray();
            }
        }

        /// <summary>
        /// Does the same slotting as selectAdjustLogLogicalNic, applied to beforeLog.phyHba. It
        /// fills the phyHba array of each LiAdData entry, and HbaName carries the one- and
        /// two-space markers.
        /// </summary>
        private void selectAdjustLogPhysicalHba(System.DateTime firstLogTime, StDataStruct beforeLog, List<StDataStruct> LiAdData, out List<StPhyHba> LiAfterPhyHba)
        {
            // nextCount starts at 0 again here, so HBA rows are counted into the entries
            // independently of NIC rows and may end at a different entry.
            bool writeFlg = false;
            int nextCount = 0;
            StDataStruct adStr;
            System.DateTime csvTime;
            List<StPhyHba> LiWritePhyHba = new List<StPhyHba>();
            List<StPhyHba> LiNextPhyHba = new List<StPhyHba>();
            LiAfterPhyHba = new List<StPhyHba>();

            // Uses the same initial rounding. For example, mode 1 with firstLogTime 23:40:10 gives
            // 23:00:00, then 00:00:00 of the next day if that is before checkLastTimeHour, because
            // AddHours crosses midnight.
            if (adjustLogMode == 0)
            {//5分毎に調整
                //先頭時間を調整する
                csvTime = firstLogTime - new System.TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                if (csvTime < checkLastTimeMinutes)
                {//調整した時間が、最終時間よりも小さいなら、5分追加する。
                    csvTime = csvTime.AddMinutes(5);
                }
            }
            else if (adjustLogMode == 1)
            {//1時間毎に調整
                //先頭時間を調整する
                csvTime = firstLogTime - new System.TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                if (csvTime < checkLastTimeHour)
                {//調整した時間が、最終時間よりも小さいなら、1時間追加する。
                    csvTime = csvTime.AddHours(1);
                }
            }
            else
            {// ユーザー指定
                //先頭時間を調整する

                csvTime = getUserAdjustTime( firstLogTime );
            }

            DateTime result;
            // Rows are taken in array order. The boundary, buffers and writeFlg persist across
            // iterations.
            foreach (StPhyHba phyHba in beforeLog.phyHba)
            {
                // Rows whose date and time fail to parse are skipped here as well.
                if (DateTime.TryParse(phyHba.GetDate + " " + phyHba.GetTime, out result))
                {
                    // Once the last boundary is passed, rows are copied out unchanged.
                    if (writeFlg)
                    {//調整月を行ったあとの、ログもそのまま出力するモード ～と書かれいたら、処理はしないが出力する。
                        LiAfterPhyHba.Add(phyHba);
                    }
                    else
                    {
                        // Single-space HbaName: flush the pending rows, store the marker alone in
                        // the following slot, and restart csvTime from the marker's time.
                        if (phyHba.HbaName.Equals(" "))
                        {//次のよりに残しておく。
                            if (LiWritePhyHba.Count() != 0)
                            {
                                if (LiAdData.Count() <= nextCount)
                                {
                                    continue;
                                }
                                adStr = LiAdData[nextCount];
                                adStr.phyHba = LiWritePhyHba.ToArray();
                                LiWritePhyHba.Clear();
                                LiNextPhyHba.Clear();
                                nextCount++;
                            }
                            else if (LiNextPhyHba.Count() != 0)
                            {
                                if (LiAdData.Count() <= nextCount)
                                {
                                    continue;
                                }
                                adStr = LiAdData[nextCount];
                                adStr.phyHba = LiNextPhyHba.ToArray();
                                LiNextPhyHba.Clear();
                                nextCount++;
                            }
                            if (LiAdData.Count() > nextCount)
                            {
                                LiWritePhyHba.Add(phyHba);
                                adStr = LiAdData[nextCount];
                                adStr.phyHba = LiWritePhyHba.ToArray();
                                LiWritePhyHba.Clear();
                                nextCount++;

                                if (adjustLogMode == 0)
                                {
                                    // For example, a marker at 14:03:20 in mode 0 gives 14:00:00
                                    // plus 5 minutes, so rows up to 14:05:00 join the next
                                    // interval.
                                    csvTime = result - new System.TimeSpan(0, result.Minute % 5, result.Second);
                                    csvTime = csvTime.AddMinutes(5);
                                }
                                else if (adjustLogMode == 1)
                                {
                                    csvTime = result - new System.TimeSpan(0, result.Minute, result.Second);
                                    csvTime = csvTime.AddHours(1);
                                }
                                else
                                {
                                    csvTime = getUserAdjustTime(result);
                                }
                            }
                        }
                        else if (phyHba.HbaName.Equals("  "))
                        {//次は記録しない箇所なので、貯めておくのみ
                            // Held only until a flush. A flush of ordinary rows clears these rows
                            // without storing them.
                            LiNextPhyHba.Add(phyHba);
                        }
                        else
                        {
                            // Rows up to and including csvTime stay in the current interval.
                            if (result <= csvTime)
                            {//まだ処理しなくていい時間はそのまま貯めておく
                                LiWritePhyHba.Add(phyHba);
                            }
                            else
                            {//処理をしなければいけない時間
                                // The flush happens before the last-time check, so the current
                                // slot is filled even if this row goes to LiAfterPhyHba.
                                if (LiWritePhyHba.Count() != 0)
                                {//時間を見て書かないといけないログが入っているとき
                                    // Once the entries are used up, each row past the boundary is
                                    // skipped here, and writeFlg is never reached.
                                    if (LiAdData.Count() <= nextCount)
                                    {
                                        continue;
                                    }
                                    adStr = LiAdData[nextCount];
                                    adStr.phyHba = LiWritePhyHba.ToArray();
                                    LiWritePhyHba.Clear();
                                    LiNextPhyHba.Clear();
                                    nextCount++;
                                }
                                else if (LiNextPhyHba.Count() != 0)
                                {
                                    if (LiAdData.Count() <= nextCount)
                                    {
                                        continue;
                                    }
                                    adStr = LiAdData[nextCount];
                                    adStr.phyHba = LiNextPhyHba.ToArray();
                                    LiNextPhyHba.Clear();
                                    nextCount++;
                                }

                                if (adjustLogMode == 0)
                                {//5分毎で処理する
                                    if (csvTime >= checkLastTimeMinutes)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterPhyHba.Add(phyHba);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWritePhyHba.Add(phyHba);
                                        csvTime = csvTime.AddMinutes(5);
                                    }
                                }
                                else if (adjustLogMode == 1)
                                {
                                    if (csvTime >= checkLastTimeHour)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterPhyHba.Add(phyHba);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWritePhyHba.Add(phyHba);
                                        csvTime = csvTime.AddHours(1);
                                    }
                                }
                                else
                                {
                                    // User mode: getUserAdjustTime is applied to csvTime rather
                                    // than to the row time, so the boundary advances from its
                                    // previous value.
                                    if (csvTime >= checkLastTimeUser)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterPhyHba.Add(phyHba);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWritePhyHba.Add(phyHba);

                                        csvTime = getUserAdjustTime(csvTime);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Remaining rows go to the entry at nextCount if there is one. Otherwise they are
            // dropped.
            if (LiWritePhyHba.Count() != 0 && LiAdData.Count() > nextCount)
            {
                adStr = LiAdData[nextCount];
                adStr.phyHba = LiWritePhyHba.ToArray();

            }
            else if (LiNextPhyHba.Count() != 0 && LiAdData.Count() > nextCount)
            {//最後要素が配列のNextだった場合配列に入れる。
                adStr = LiAdData[nextCount];
                adStr.phyHba = LiNextPhyHba.ToArray();
            }
        }

        /// <summary>
        /// The same slotting is applied to beforeLog.logHba. It writes the logHba array of each
        /// LiAdData entry and returns the rows after the last boundary in LiAfterLogHba.
        /// </summary>
        private void selectAdjustLogLogicalHba(System.DateTime firstLogTime, StDataStruct beforeLog, List<StDataStruct> LiAdData, out List<StLogHba> LiAfterLogHba)
        {
            bool writeFlg = false;
            int nextCount = 0;
            StDataStruct adStr;
            System.DateTime csvTime;
            List<StLogHba> LiWriteLogHba = new List<StLogHba>();
            // Two-space rows waiting for a flush. They are stored only when no ordinary rows are
            // pending.
            List<StLogHba> LiNextLogHba = new List<StLogHba>();
            LiAfterLogHba = new List<StLogHba>();

            // The first boundary is computed as in the NIC and physical HBA methods, so all three
            // agree on where the first interval ends.
            if (adjustLogMode == 0)
            {//5分毎に調整
                //先頭時間を調整する
                csvTime = firstLogTime - new System.TimeSpan(0, firstLogTime.Minute % 5, firstLogTime.Second);
                if (csvTime < checkLastTimeMinutes)
                {//調整した時間が、最終時間よりも小さいなら、5分追加する。
                    csvTime = csvTime.AddMinutes(5);
                }
            }
            else if (adjustLogMode == 1)
            {//1時間毎に調整
                //先頭時間を調整する
                csvTime = firstLogTime - new System.TimeSpan(0, firstLogTime.Minute, firstLogTime.Second);
                if (csvTime < checkLastTimeHour)
                {//調整した時間が、最終時間よりも小さいなら、1時間追加する。
                    csvTime = csvTime.AddHours(1);
                }
            }
            else
            {// ユーザー指定
                //先頭時間を調整する

                csvTime = getUserAdjustTime( firstLogTime );
            }

            DateTime result;
            foreach (StLogHba logHba in beforeLog.logHba)
            {
                // Unparsable rows are skipped without any output.
                if (DateTime.TryParse(logHba.GetDate + " " + logHba.GetTime, out result))
                {
                    if (writeFlg)
                    {//調整月を行ったあとの、ログもそのまま出力するモード ～と書かれいたら、処理はしないが出力する。
                        LiAfterLogHba.Add(logHba);
                    }
                    else
                    {
                        // Single-space HbaName: close the pending rows into a slot, then give the
                        // marker row a slot of its own.
                        if (logHba.HbaName.Equals(" "))
                        {//次のよりに残しておく。
                            if (LiWriteLogHba.Count() != 0)
                            {
                                if (LiAdData.Count() <= nextCount)
                                {
                                    continue;
                                }
                                adStr = LiAdData[nextCount];
                                adStr.logHba = LiWriteLogHba.ToArray();
                                LiWriteLogHba.Clear();
                                LiNextLogHba.Clear();
                                nextCount++;
                            }
                            else if (LiNextLogHba.Count() != 0)
                            {
                                if (LiAdData.Count() <= nextCount)
                                {
                                    continue;
                                }
                                adStr = LiAdData[nextCount];
                                adStr.logHba = LiNextLogHba.ToArray();
                                LiNextLogHba.Clear();
                                nextCount++;
                            }
                            // If the earlier flush used the last entry, the marker is not stored
                            // and csvTime keeps its previous value.
                            if (LiAdData.Count() > nextCount)
                            {
                                LiWriteLogHba.Add(logHba);
                                adStr = LiAdData[nextCount];
                                adStr.logHba = LiWriteLogHba.ToArray();
                                LiWriteLogHba.Clear();
                                nextCount++;

                                if (adjustLogMode == 0)
                                {
                                    // Restarts the boundary from the marker's time. For example,
                                    // 09:58:10 in mode 0 becomes 09:55:00 and then 10:00:00.
                                    csvTime = result - new System.TimeSpan(0, result.Minute % 5, result.Second);
                                    csvTime = csvTime.AddMinutes(5);
                                }
                                else if (adjustLogMode == 1)
                                {
                                    csvTime = result - new System.TimeSpan(0, result.Minute, result.Second);
                                    csvTime = csvTime.AddHours(1);
                                }
                                else
                                {
                                    csvTime = getUserAdjustTime(result);
                                }
                            }
                        }
                        else if (logHba.HbaName.Equals("  "))
                        {//次は記録しない箇所なので、貯めておくのみ
                            LiNextLogHba.Add(logHba);
                        }
                        else
                        {
                            // Rows at or before csvTime stay pending for the current slot.
                            if (result <= csvTime)
                            {//まだ処理しなくていい時間はそのまま貯めておく
                                LiWriteLogHba.Add(logHba);
                            }
                            else
                            {//処理をしなければいけない時間
                                if (LiWriteLogHba.Count() != 0)
                                {//時間を見て書かないといけないログが入っているとき
                                    if (LiAdData.Count() <= nextCount)
                                    {
                                        continue;
                                    }
                                    adStr = LiAdData[nextCount];
                                    adStr.logHba = LiWriteLogHba.ToArray();
                                    LiWriteLogHba.Clear();
                                    LiNextLogHba.Clear();
                                    nextCount++;
                                }
                                else if (LiNextLogHba.Count() != 0)
                                {
                                    if (LiAdData.Count() <= nextCount)
                                    {
                                        continue;
                                    }
                                    adStr = LiAdData[nextCount];
                                    adStr.logHba = LiNextLogHba.ToArray();
                                    LiNextLogHba.Clear();
                                    nextCount++;
                                }

                                if (adjustLogMode == 0)
                                {//5分毎で処理する
                                    // Example in mode 0 with checkLastTimeMinutes 12:00:00 and
                                    // csvTime 12:00:00: a row at 12:01:00 first closes the pending
                                    // slot. Then, because 12:00:00 >= 12:00:00, it goes to
                                    // LiAfterLogHba and sets writeFlg.
                                    if (csvTime >= checkLastTimeMinutes)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterLogHba.Add(logHba);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWriteLogHba.Add(logHba);
                                        csvTime = csvTime.AddMinutes(5);
                                    }
                                }
                                else if (adjustLogMode == 1)
                                {
                                    if (csvTime >= checkLastTimeHour)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterLogHba.Add(logHba);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWriteLogHba.Add(logHba);
                                        csvTime = csvTime.AddHours(1);
                                    }
                                }
                                else
                                {
                                    if (csvTime >= checkLastTimeUser)
                                    {//最終時間と作成時間が同じか大きいなったら後は書くだけ
                                        LiAfterLogHba.Add(logHba);
                                        writeFlg = true;
                                    }
                                    else
                                    {
                                        LiWriteLogHba.Add(logHba);

                                        csvTime = getUserAdjustTime(csvTime);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Leftover ordinary rows, or else leftover two-space rows, fill the entry at nextCount
            // if one exists.
            if (LiWriteLogHba.Count() != 0 && LiAdData.Count() > nextCount)
            {
                adStr = LiAdData[nextCount];
                adStr.logHba = LiWriteLogHba.ToArray();

            }
            else if (LiNextLogHba.Count() != 0 && LiAdData.Count() > nextCount)
            {//最後要素が配列のNextだった場合配列に入れる。
                adStr = LiAdData[nextCount];
                adStr.logHba = LiNextLogHba.ToArray();
            }
        }

        /// <summary>
        /// Averages the numeric columns of the parseable sysHead rows of one adjusted entry and
        /// writes them as one CSV line. The writers are chosen by adjustLogMode and
        /// UserDummyLogWriteMode. The writer array is read at fixed indexes up to 72, so it must be
        /// long enough for the indexes the current mode uses.
        /// </summary>
        private void sysHeaderLogAdjust(StDataStruct adjustLogStr, StreamWriter[] writer)
        {
            // A null entry, or an entry without sysHead rows, writes nothing and leaves phyCpu and
            // phyCpuInsuff unchanged.
            if (adjustLogStr == null || adjustLogStr.sysHead == null)
                return;

            // An identity projection: dList is the sysHead rows themselves, enumerated by Count
            // and again by the foreach.
            var dList = adjustLogStr.sysHead.Select(Sys1 => Sys1);

            double dCpuCap_ = 0.0;
            double dSys1Person_ = 0.0;
            double dSys2Person_ = 0.0;
            double dSys1Core_ = 0.0;
            double dSys2Core_ = 0.0;
            double dCpuInsuff_ = 0.0;
            double dCoreUsed_ = 0.0;
            double dCoreUnUsed_ = 0.0;
            double dCoreInsuff_ = 0.0;
            // Counts the rows whose nine fields all parsed. This count is the divisor for every
            // average.
            double dAverageCount = 0;

            if (dList.Count() == 0)
            {
                return;
            }

            double cpuCap, sys1Person, sys2Person, sys1Core, sys2Core, cpuInsuff, coreUsed, coreUnUsed, coreInsuff;
            foreach (StSysHead item in dList)
            {
                // A row counts only if all nine strings parse as double under the current culture.
                // One bad field leaves the whole row out of every sum. For example, CpuCap values
                // 100, 200 and "x" give a sum of 300 over a count of 2, which is an average of
                // 150.
                if( double.TryParse(item.CpuCap, out cpuCap) &&
                    double.TryParse(item.Sys1Pph, out sys1Person) &&
                    double.TryParse(item.Sys2Pph, out sys2Person) &&
                    double.TryParse(item.Sys1Core, out sys1Core) &&
                    double.TryParse(item.Sys2Core, out sys2Core) &&
                    double.TryParse(item.Insuff, out cpuInsuff) &&
                    double.TryParse(item.CoreUsed, out coreUsed) &&
                    double.TryParse(item.CoreUnUsed, out coreUnUsed) &&
                    double.TryParse(item.CoreInsuff,out coreInsuff))
                {
                        dCpuCap_       = dCpuCap_       + cpuCap;
                        dSys1Person_   = dSys1Person_   + sys1Person;
                        dSys2Person_   = dSys2Person_   + sys2Person; 
                        dSys1Core_     = dSys1Core_     + sys1Core; 
                        dSys2Core_     = dSys2Core_     + sys2Core;
                        dCpuInsuff_    = dCpuInsuff_    + cpuInsuff; 
                        dCoreUsed_     = dCoreUsed_     + coreUsed; 
                        dCoreUnUsed_   = dCoreUnUsed_   + coreUnUsed; 
                        dCoreInsuff_   = dCoreInsuff_   + coreInsuff;
                        dAverageCount++;
                }
            }

            // With no valid row, return before dividing by zero and before touching phyCpu.
            if (dAverageCount == 0)
            {
                return;
            }

            StreamWriter adjustStreamWriter;
            StreamWriter addStreamWriter;
            StreamWriter dummyStreamWriter;
            // Mode 0 writes to indexes 12 and 60, plus 72 when UserDummyLogWriteMode is 1. Mode 1
            // writes to 24, plus 72 when UserDummyLogWriteMode is 2. Any other mode writes only to
            // 36.
            if (adjustLogMode == 0)
            {
                adjustStreamWriter = writer[12];
                addStreamWriter = writer[60];

                if (this.UserDummyLogWriteMode == 1)
                {
                    dummyStreamWriter = writer[72];
                }
                else
                {
                    dummyStreamWriter = null;
                }
            }
            else if (adjustLogMode == 1)
            {
                adjustStreamWriter = writer[24];
                addStreamWriter = null;

                if (this.UserDummyLogWriteMode == 2)
                {
                    dummyStreamWriter = writer[72];
                }
                else
                {
                    dummyStreamWriter = null;
                }
            }
            else
            {
                adjustStreamWriter = writer[36];
                addStreamWriter = null;
                dummyStreamWriter = null;
            }
            // phyCpu accumulates across calls, while phyCpuInsuff is overwritten with this entry's
            // average. For example, Sys1Pph 1.5 and 2.0 average 1.75, and with Sys2Pph averaging
            // 0.25, phyCpu grows by 2.0.
            phyCpu = phyCpu + dSys1Person_ / dAverageCount + dSys2Person_ / dAverageCount;
            phyCpuInsuff = dCpuInsuff_ / dAverageCount;

            String res;
            // Both Pph sums must be nonzero for their averages to be written. If either sum is
            // zero, both columns are written as 0, although phyCpu above has still been updated.
            if (dSys1Person_ != 0 && dSys2Person_ != 0)
            {

                // Field order: the literal 1.3, the entry's date and time, the HvmName of the
                // first sysHead row (even if that row failed to parse), the CpuCap average rounded
                // to a whole number, the remaining averages with two decimals, and a closing 1.
                res = "1.3," + adjustLogStr.indexTime.ToString("yyyy/MM/dd") + "," + adjustLogStr.indexTime.ToString("HH:mm:ss") + "," +
                           adjustLogStr.sysHead[0].HvmName + "," + (dCpuCap_ / dAverageCount).ToString("0") + "," +
                           (dSys1Person_ / dAverageCount).ToString("0.00") + "," + (dSys2Person_ / dAverageCount).ToString("0.00") + "," + (dSys1Core_ / dAverageCount).ToString("0.00") + "," +
                           (dSys2Core_ / dAverageCount).ToString("0.00") + "," + (dCpuInsuff_ / dAverageCount).ToString("0.00") + "," + (dCoreUsed_ / dAverageCount).ToString("0.00") + "," +
                           (dCoreUnUsed_ / dAverageCount).ToString("0.00") + "," + (dCoreInsuff_ / dAverageCount).ToString("0.00") + "," + "1";
               
            }
            else
            {
                res = "1.3," + adjustLogStr.indexTime.ToString("yyyy/MM/dd") + "," + adjustLogStr.indexTime.ToString("HH:mm:ss") + "," +
                           adjustLogStr.sysHead[0].HvmName + "," + (dCpuCap_ / dAverageCount).ToString("0") + "," +
                           "0,0," + (dSys1Core_ / dAverageCount).ToString("0.00") + "," +
                           (dSys2Core_ / dAverageCount).ToString("0.00") + "," + (dCpuInsuff_ / dAverageCount) + "," + (dCoreUsed_ / dAverageCount).ToString("0.00") + "," +
                           (dCoreUnUsed_ / dAverageCount).ToString("0.00") + "," + (dCoreInsuff_ / dAverageCount).ToString("0.00") + "," + "1";
                
            }
            // Each chosen writer gets the same line and is flushed at once, so the line reaches
            // the underlying stream before the next entry is processed.
            if (adjustStreamWriter != null)
            {
                adjustStreamWriter.WriteLine(res);
                adjustStreamWriter.Flush();
            }
            if (addStreamWriter != null)
            {
                addStreamWriter.WriteLine(res);
                addStreamWriter.Flush();
            }
            if (dummyStreamWriter != null)
            {
                dummyStreamWriter.WriteLine(res);
                dummyStreamWriter.Flush();
            }
        }
    }
}
