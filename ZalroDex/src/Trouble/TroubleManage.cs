/*
 * Runs two kinds of periodic collection against a target reached through HVMAdapter over SSH, each
 * on its own background thread: a performance-monitor capture saved as text files, and a
 * compressed dump downloaded as .bin files. It also offers one-shot packet-dump commands and two
 * parsers for their replies. For each collector a caller sets parameters, starts it with a
 * subdirectory name, then ends it with Stop* (raise the flag) followed by Stop*Thread (wait up to
 * about 60 seconds, then abort). The DoStop flags are shared between the caller's thread and the
 * worker: true means idle or stopping, only the worker sets them false, and the worker sets them
 * true again on exit. Progress and final states reach listeners through two static events, and the
 * packet-dump commands reuse DumpStopReq, the same stop object the dump worker hands to its
 * adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Adapter.HVM;
using Tamir.SharpSsh.jsch;

namespace ZalroDex.Trouble
{
    /// <summary>
    /// Holds the parameter strings, threads and stop flags for one perf-monitor run and one dump
    /// run at a time; Set*Param and Start* are ignored while the matching worker reports itself
    /// running.
    /// </summary>
    public class TroubleManage
    {
        //-----------------------
        // for PerfMon
        //-----------------------
        // デリゲート
        public delegate void del_PerfMonStatusUpdate(string HvmIp, string Status, string ErrMsg);
        // 呼び出し先
        private static del_PerfMonStatusUpdate PerfMonStatUpdateDel;
        // アクセス用イベント
        public static event del_PerfMonStatusUpdate PerfMonStatUpdate
        {
            add
            {
                PerfMonStatUpdateDel += value;
            }
            remove
            {
                PerfMonStatUpdateDel -= value;
            }
        }

        //-----------------------
        // for Dump
        //-----------------------
        // デリゲート
        public delegate void del_DumpStatusUpdate(string HvmIp, string Status, string ErrMsg);
        // 呼び出し先
        private static del_DumpStatusUpdate DumpStatUpdateDel;
        // アクセス用イベント
        public static event del_DumpStatusUpdate DumpStatUpdate
        {
            add
            {
                DumpStatUpdateDel += value;
            }
            remove
            {
                DumpStatUpdateDel -= value;
            }
        }

        //----------------------
        // member
        //-----------------------
        bool nowPerfMonStopFlg = false;
        /// <summary>
        /// When true every cycle appends to one text file; when false each cycle writes a new file
        /// named with its scheduled time and a running number.
        /// </summary>
        private bool PerfMonOneFileEnable = false;
        /// <summary>
        /// True means no capture is running or one has been asked to stop; it starts true so the
        /// first SetPerfMonParam and StartPerfMon are accepted, PerfMonRun clears it on entry, and
        /// PerfMonRun's finally block sets it again.
        /// </summary>
        bool PerfMonDoStop = true;
        string PerfMonTargetHvmIp = "";
        string PerfMonTargetHvmId = "";
        /// <summary>
        /// Count, interval (seconds) and limit (GiB) are kept as the raw strings passed in and only
        /// parsed by int.Parse on the worker thread, so a non-numeric value shows up there as an
        /// "Error 0/N" status with "Exception".
        /// </summary>
        string PerfMonCount = "";
        string PerfMonInterval = "";
        string PerfMonLimit = "";
        /// <summary>
        /// Base directory from SetPerfMonParam; StartPerfMon appends a subdirectory to it in place,
        /// and the worker reads it every cycle.
        /// </summary>
        string PerfMonOutDir = "";

        /// <summary>
        /// Dump counterparts of the perf-monitor fields above; there is no one-file option for
        /// dumps.
        /// </summary>
        bool nowDumpStopFlg = false;
        bool DumpDoStop = true;
        string DumpTargetHvmIp = "";
        string DumpTargetHvmId = "";
        string DumpCount = "";
        string DumpInterval = "";
        string DumpLimit = "";
        string DumpOutDir = "";

        // Thread
        private Thread PerfMonThread;
        private Thread DumpThread;

        /// <summary>
        /// Handed to each adapter the perf-monitor worker creates; StopPerfMon sets its DoStop
        /// alongside PerfMonDoStop so the adapter holding it can see the request too.
        /// </summary>
        private VirtStopReq PerfMonStopReq = new VirtStopReq();
        /// <summary>
        /// Also reset to false and handed to a new adapter by every packet-dump command method
        /// below.
        /// </summary>
        private VirtStopReq DumpStopReq = new VirtStopReq();

        public TroubleManage()
        {

        }

        /// <summary>
        /// Stores the capture settings only while idle; calls made during a run are dropped without
        /// notice because the worker keeps reading these fields every cycle. Call it again before
        /// each StartPerfMon, since the start appends to PerfMonOutDir.
        /// </summary>
        public void SetPerfMonParam(string HvmIp, string HvmId, string Cnt, string Inte, string Path, string Limit, bool OneFile)
        {
            try
            {
                if (PerfMonDoStop == false)
                {
                    return;
                }

                PerfMonTargetHvmIp = HvmIp;
                PerfMonTargetHvmId = HvmId;
                PerfMonCount = Cnt;
                PerfMonInterval = Inte;
                PerfMonOutDir = Path;
                PerfMonLimit = Limit;
                PerfMonOneFileEnable = OneFile;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }


        /// <summary>
        /// Appends DirPath to the stored base path, starts PerfMonRun on a new thread and reports
        /// "Run 0/N" right away. Example: base C:\out and DirPath run1 give C:\out\run1; a second
        /// start without a fresh SetPerfMonParam would give C:\out\run1\run1.
        /// </summary>
        public void StartPerfMon(string DirPath)
        {
            try
            {
                if (PerfMonDoStop == false)
                {
                    return;
                }

                string perfMonDir = DirPath;
                PerfMonOutDir = PerfMonOutDir + "\\" + perfMonDir;

                // スレッド起動
                PerfMonThread = new Thread(PerfMonRun);
                PerfMonThread.Start();

                // 状態表示更新
                SetPerfMonStatus(PerfMonTargetHvmIp, "Run 0/" + PerfMonCount, "");
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);

                // スレッド処理終了
                StopPerfMon();
                StopPerfMonThread();

                // 状態表示更新
                SetPerfMonStatus(PerfMonTargetHvmIp, "Error " + "0" + "/" + PerfMonCount, "Exception");
            }
        }

        /// <summary>
        /// Only requests a stop: sets PerfMonDoStop and the adapter's stop object, then returns
        /// without waiting; call StopPerfMonThread afterwards to wait for the worker. Does nothing
        /// when the flag already reads idle.
        /// </summary>
        public void StopPerfMon()
        {
            try
            {
                if (PerfMonDoStop == true)
                {
                    return;
                }

                // 処理中断フラグを立てる
                PerfMonDoStop = true;

                if (PerfMonStopReq != null)
                {
                    PerfMonStopReq.DoStop = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Waits for the worker to finish while pumping the Windows message queue, and hands the
        /// thread to VirtLib.ThreadSafeAbort if it is still alive after about 60 seconds.
        /// </summary>
        public void StopPerfMonThread()
        {
            try
            {
                // Nothing to wait for; the reference to a finished thread is dropped so the next
                // StartPerfMon sets a new one.
                if (PerfMonThread == null || PerfMonThread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    PerfMonThread = null;
                    return;
                }

                // 中断済みかチェック
                if (nowPerfMonStopFlg == true)
                {
                    return;
                }
                nowPerfMonStopFlg = true;

                // スレッドの終了待ち
                DateTime NowTime = System.DateTime.Now;
                TimeSpan keepTimeSpan;
                // Each pass logs the elapsed time, processes pending window messages, then
                // Join(500) blocks up to half a second; the loop ends when Join succeeds, the
                // state reads Stopped, or 60 seconds have passed. Example: a worker that finishes
                // 1.2 s after the call ends the loop on the third Join.
                do
                {
                    // 終了シグナルが来ない&スレッドが動いているか&60秒未満
                    keepTimeSpan = System.DateTime.Now - NowTime;
                    Console.WriteLine(PerfMonThread.Name + " : " + PerfMonThread.ThreadState + " : " + keepTimeSpan.TotalSeconds);
                    // DoEvents can run other UI handlers here, including ones that call back into
                    // this class; nowPerfMonStopFlg is what keeps such a call from starting a
                    // second wait.
                    System.Windows.Forms.Application.DoEvents();

                    //500ミリ秒待って、終了したかチェック(終了したら抜ける，asyncからwhileに変えた)
                } while ((!PerfMonThread.Join(500))
                          && (PerfMonThread.ThreadState != System.Threading.ThreadState.Stopped)
                          && (!(keepTimeSpan.TotalSeconds >= 60.0)));

                // 処理しきれなかった部分はスレッドを強制Abort
                if (PerfMonThread.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    // Reached only when the 60-second window ran out and the thread still had not
                    // stopped.
                    VirtLib.ThreadSafeAbort(PerfMonThread);
                }

                PerfMonThread = null;
                // Cleared so the stop that follows the next start waits again.
                nowPerfMonStopFlg = false;
            }
            catch (ThreadAbortException)
            {
                // 何もしない
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// 状態表示更新
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="Status"></param>
        private void SetPerfMonStatus(string HvmIp, string Status, string ErrMsg)
        {
            // A handler that throws is logged here, so its exception does not reach the worker
            // loop or the caller of StartPerfMon.
            try
            {
                if (PerfMonStatUpdateDel != null)
                {
                    PerfMonStatUpdateDel(HvmIp, Status, ErrMsg);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Worker body: prepares the output directory and adapter, then repeats fetch, write, size
        /// check and wait until the count is reached, the size limit is passed, an unrecognised
        /// error occurs or a stop is requested, and finally maps the last result to a message and a
        /// status.
        /// </summary>
        private void PerfMonRun()
        {
            // Declared outside the try so the catch block can still report how many cycles
            // finished.
            int perfMonCount = 0;
            try
            {
                string Internal = "Trouble";

                // The running state begins here, on the worker thread, not in StartPerfMon.
                PerfMonDoStop = false;

                string Out = "";
                string Err = "";

                // DirectoryInfo.Create also builds parent directories that do not exist yet, so
                // the base path need not exist beforehand.
                DirectoryInfo OutDir = new DirectoryInfo(PerfMonOutDir);
                if (OutDir.Exists == false)
                {
                    OutDir.Create();
                }

                // CalcipomからHVMへのリクエスト発行処理トランザクションタイムアウト待機時間(秒)
                int ShTO = VirtLib.GetHvmShTO();

                // Calcipomが稼動しているサーバーのIPアドレス
                string HvmShSrcIp = VirtLib.GetHvmShSrcIp();

                //HVMアダプタ用の引数をセットし、アダプタを用意
                HVMAdapter hvmAdapter = new HVMAdapter(ShTO, HvmShSrcIp);

                // 処理中断用の構造体
                PerfMonStopReq.DoStop = false;
                // Clears the shared stop object before handing it to the adapter, since an earlier
                // stop leaves DoStop set.
                hvmAdapter.StopReq = PerfMonStopReq;

                // ssh読込
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(PerfMonTargetHvmIp));

                // リトライ回数
                int ReTyrCnt = 3;

                // 取得周期(秒)をTimeSpan型に変更
                int iInterval = int.Parse(PerfMonInterval);
                // Interval is whole seconds; new TimeSpan(0, 0, n) gives 0:00:30 for "30".
                TimeSpan tsInterval = new TimeSpan(0, 0, iInterval);

                // パフォーマンスモニタ 取得回数
                int iTotalCnt = int.Parse(PerfMonCount);
                // Limit is given in GiB and converted to bytes: "2" becomes 2 × 1024³ =
                // 2,147,483,648.
                double DoubleLimit = int.Parse(PerfMonLimit);
                DoubleLimit = DoubleLimit * 1024.0 * 1024.0 * 1024.0;

                // 取得データ(累積ファイル)
                string outKisekiDataFile = PerfMonOutDir + "\\" + "Monitor_" + PerfMonTargetHvmIp + ".bin";

                // 単一ファイル時のファイル番号
                int FileNo = 1;

                // BinDir容量
                double DirSize = 0;

                // Longest single cycle seen so far in seconds, used only for the MaxTime log line.
                double FileTickSum = 0;

                // 最終取得完了時刻
                DateTime LastGetTime = DateTime.Now;

                // Holds the most recent adapter result, or ERROR_RESPONSE after a size overrun,
                // and decides the final message after the loop.
                VirtResult Ret = VirtResult.SUCCESS;

                // One pass per scheduled cycle; LastGetTime is the slot this cycle belongs to and
                // NextTime the slot after it, which bounds how long retries may continue.
                while (!PerfMonDoStop)
                {
                    if (PerfMonDoStop)
                    {
                        break;
                    }

                    // Times the whole cycle, including fetch, write and the directory scan, for
                    // the MaxTime log.
                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    // 次取得完了時刻
                    DateTime NextTime = LastGetTime + tsInterval;

                    // 保存日時とパスの決定
                    string outFilePath;

                    // リトライ回数
                    int retryCnt = 0;

                    // In one-file mode the name has no time or number, so every cycle appends to
                    // the same file; otherwise a name like
                    // <Id>_<Ip>_<yyyyMMddHHmmssfff>_GetPerfMon1.txt is built from the slot time
                    // and FileNo, which grows by one per cycle.
                    if (PerfMonOneFileEnable)
                    {
                        outFilePath = PerfMonOutDir
                                    + "\\" + PerfMonTargetHvmId + "_" + PerfMonTargetHvmIp + "_GetPerfMon" + ".txt";
                    }
                    else
                    {
                        outFilePath = PerfMonOutDir
                                    + "\\" + PerfMonTargetHvmId + "_" + PerfMonTargetHvmIp + "_" + LastGetTime.ToString("yyyyMMddHHmmssfff") + "_GetPerfMon"
                                    + FileNo
                                    + ".txt";
                        FileNo++;
                    }

                    // 取得と書き込み

                    while (true)
                    {

                        // Allows up to four fetch attempts per cycle: retryCnt is checked before
                        // it is incremented, so attempts run with values 1 to 4 and the fifth
                        // check (4 > 3) leaves, logging the last Err.
                        if (retryCnt > ReTyrCnt)
                        {
                            VirtLog.Trace(LogType.Srv, LogLevel.Warning, VirtLog._FncLine() + "HvmIp:" + PerfMonTargetHvmIp +
                                                                           " ReTyrCnt:" + retryCnt +
                                                                           " Msg : " + Err);
                            break;
                        }

                        retryCnt++;

                        // The adapter is given one fixed .bin path per target IP, so every attempt
                        // and every cycle reuses the same file name.
                        string BinFilePath = PerfMonOutDir + "\\" + "GetHvmPerfMon_" + PerfMonTargetHvmIp + "_" + ".bin";

                        // Out carries the text to save; a non-empty Err is treated as failure
                        // whatever Ret says.
                        Ret = hvmAdapter.GetHvmPerfMon(PerfMonTargetHvmIp, HvmShSrcIp,
                                                               BinFilePath,
                                                              out Out, out Err);

                        // Errors are sorted into three groups by the codes found in the message
                        // text, each code checked in both lower- and upper-case hex spelling.
                        if (!string.IsNullOrEmpty(Err) == true)
                        {
                            // 取得エラー発生
                            if (Err.Contains("0x101f0001") || Err.Contains("0x101f0002")||Err.Contains("0x101F0001") || Err.Contains("0x101F0002"))
                            {
                                VirtLog.Trace(LogType.Mda, LogLevel.Warning, VirtLog._FncLine() + "HvmIp:" + PerfMonTargetHvmIp +
                                                                                      " ReTyrCnt:" + retryCnt + "nextTime:" + NextTime +
                                                                                      " Msg : " + Err);
                                if (NextTime > DateTime.Now)
                                {
                                    continue;
                                }
                                break;
                            }
                            else if (Err.Contains("0x101F001") || Err.Contains("0x101f001") || Err.Contains("0x101F002") || Err.Contains("0x101f002"))
                            {
                                VirtLog.Trace(LogType.Mda, LogLevel.Warning, VirtLog._FncLine() + "HvmIp:" + PerfMonTargetHvmIp +
                                                                                      " ReTyrCnt:" + retryCnt + "nextTime:" + NextTime +
                                                                                      " Msg : " + Err);                           
                                if (File.Exists(outKisekiDataFile)) File.Delete(outKisekiDataFile);
                                if (NextTime <= DateTime.Now) break;
                            }
                            else {
                                PerfMonDoStop = true;
                                break;
                            }
                       
                        }
                        else
                        {
                            // フォルダに出力
                            using (StreamWriter outSw = new StreamWriter(
                                new FileStream(outFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)
                                , Encoding.GetEncoding("sjis")))
                            {
                                outSw.Write(Out);
                                outSw.Flush();
                            }
                            break;
                        }
                    }

                    // A cycle ended by a stop leaves here, before counting, so it is not added to
                    // perfMonCount or the size check.
                    if (PerfMonDoStop)
                    {
                        sw.Stop();
                        break;
                    }

                    // Adds the sizes of files directly in the output directory only;
                    // subdirectories are not counted.
                    DirSize = 0;
                    DirectoryInfo di = new DirectoryInfo(PerfMonOutDir);
                    foreach (FileInfo file in di.GetFiles())
                    {
                        DirSize += file.Length;
                    }

                    sw.Stop();

                    // ElapsedTicks divided by Stopwatch.Frequency gives seconds; each new maximum
                    // is logged.
                    double tm = (double)sw.ElapsedTicks / (double)Stopwatch.Frequency;
                    if (FileTickSum < tm)
                    {
                        FileTickSum = tm;
                        VirtLog.Trace(LogType.Srv, LogLevel.Info, "MaxTime= " + FileTickSum);
                    }

                    // 実取得完了時刻
                    DateTime NowTime = DateTime.Now;

                    // 取得回数インクリメント
                    perfMonCount++;
                    // A cycle counts even when all of its attempts failed and nothing was written.
                    SetPerfMonStatus(PerfMonTargetHvmIp, "Run " + perfMonCount + "/" + PerfMonCount, "");

                    // Count reached: the loop ends after this pass, and if the last fetch left Ret
                    // at SUCCESS the final status reads "Stop N/N".
                    if (perfMonCount >= iTotalCnt)
                    {
                        PerfMonDoStop = true;
                    }

                    // The size check runs after counting, so the cycle that crosses the limit is
                    // included in the count; Err becomes the status error text.
                    if (DirSize >= DoubleLimit)
                    {
                        PerfMonDoStop = true;
                        Ret = VirtResult.ERROR_RESPONSE;
                        Err = "Limit Size Over";
                    }

                    // 最終取得完了時刻更新
                    while (NowTime > LastGetTime)
                    {
                        // Steps the slot forward by whole intervals until it lies after the
                        // cycle's finish time, so a late cycle skips missed slots instead of
                        // running back to back. Example: interval 10 s, slot at T, finish at T+23
                        // s gives next slot T+30 s. Assumes a positive interval.
                        LastGetTime += tsInterval;
                    }

                    // 時間調整
                    while (!PerfMonDoStop)
                    {
                        // ミリ差分確認
                        TimeSpan keepTimeSpan = LastGetTime - DateTime.Now;
                        // Sleeps in 100 ms steps while more than a second remains, so a stop
                        // request is seen within about 100 ms, then sleeps the exact remainder
                        // once; a slot that has already passed starts the next cycle at once.
                        if (keepTimeSpan.TotalMilliseconds > 1000.0)
                        {
                            Thread.Sleep(100);
                        }
                        else if (keepTimeSpan.TotalMilliseconds > 0.0)
                        {
                            Thread.Sleep((int)keepTimeSpan.TotalMilliseconds);
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                (VirtErrInfo.Success).ToString();
                string Msg_State = "Success";
                // Maps the last result to a message id and a state word: SUCCESS and the two
                // cancel results show "Stop", every other result shows "Error".
                if (Ret == VirtResult.SUCCESS)
                {
                    // A run that ended on SUCCESS is also written to the operation log.
                    new VirtErrInfo((uint)VirtMsg.I_TS_TRBL_END_SUCT, eErrLevel.info);
                    Msg_State = "Stop";
                    VirtLog.OpeTrace(LogLevel.Info, Internal + " Success.");
                }
                else if (Ret == VirtResult.ERROR_RESPONSE)
                {
                    // Err carries the size-limit text or the adapter message; Japanese full stops
                    // in it are replaced with full-width periods before use.
                    new VirtErrInfo((uint)VirtMsg.E_TS_TRBL_DEL, eErrLevel.info, Err.Replace("。", "．"));
                    Msg_State = "Error";
                }
                else if (Ret == VirtResult.EXCEPTION)
                {
                    new VirtErrInfo((uint)VirtMsg.E_TS_TRBL_EXP, eErrLevel.info);
                    Msg_State = "Error";
                }
                else if (Ret == VirtResult.PROCESS_USER_CANCEL || Ret == VirtResult.USER_CANCEL)
                {
                    new VirtErrInfo((uint)VirtMsg.E_TS_TRBL_STP, eErrLevel.info);
                    Msg_State = "Stop";
                }
                else
                {
                    new VirtErrInfo((uint)VirtMsg.E_TS_TRBL_ERR, eErrLevel.info);
                    Msg_State = "Error";
                }
                // 状態表示更新
                SetPerfMonStatus(PerfMonTargetHvmIp, Msg_State + " " + perfMonCount + "/" + PerfMonCount, Err);
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);

                // スレッド破棄
                PerfMonDoStop = true;

                // 状態表示
                SetPerfMonStatus(PerfMonTargetHvmIp, "Error " + perfMonCount + "/" + PerfMonCount, "Exception");
            }
            finally
            {
                try
                {
                    double DirSize = 0;
                    DirectoryInfo di = new DirectoryInfo(PerfMonOutDir);
                    foreach (FileInfo file in di.GetFiles())
                    {
                        DirSize += file.Length;
                    }
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex);
                }

                // Every exit path, including an exception, leaves PerfMonDoStop true so new
                // parameters and starts are accepted again.
                PerfMonDoStop = true;
            }

        }
        /// <summary>
        /// Same idle-only rule as SetPerfMonParam; values are ignored while DumpRun is active.
        /// </summary>
        public void SetDumpParam(string HvmIp, string HvmId, string Cnt, string Inte, string Path, string Limit)
        {
            try
            {
                if (DumpDoStop == false)
                {
                    return;
                }

                DumpTargetHvmIp = HvmIp;
                DumpTargetHvmId = HvmId;
                DumpCount = Cnt;
                DumpInterval = Inte;
                DumpOutDir = Path;
                DumpLimit = Limit;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// Same flow as StartPerfMon on the dump fields: appends DirPath to DumpOutDir, starts
        /// DumpRun on a new thread and shows "Run 0/N".
        /// </summary>
        public void StartDump(string DirPath)
        {
            try
            {
                if (DumpDoStop == false)
                {
                    return;
                }

                string perfMonDir = DirPath;
                // Appends in place, so SetDumpParam has to precede each StartDump or the
                // subdirectory nests again.
                DumpOutDir = DumpOutDir + "\\" + perfMonDir;

                // スレッド起動
                DumpThread = new Thread(DumpRun);
                DumpThread.Start();

                // 状態表示更新
                SetDumpStatus(DumpTargetHvmIp, "Run 0/" + DumpCount, "");
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);

                // スレッド処理終了
                StopDump();
                StopDumpThread();

                // 状態表示更新
                SetDumpStatus(DumpTargetHvmIp, "Error " + "0" + "/" + DumpCount, "Exception");
            }
        }
        /// <summary>
        /// Raises DumpDoStop and DumpStopReq.DoStop without waiting; StopDumpThread does the
        /// waiting.
        /// </summary>
        public void StopDump()
        {
            try
            {
                if (DumpDoStop == true)
                {
                    return;
                }

                // 処理中断フラグを立てる
                DumpDoStop = true;

                if (DumpStopReq != null)
                {
                    DumpStopReq.DoStop = true;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
        /// <summary>
        /// Same bounded wait as StopPerfMonThread: Join in 500 ms steps with message pumping, abort
        /// after 60 seconds, nowDumpStopFlg turning nested calls away.
        /// </summary>
        public void StopDumpThread()
        {
            try
            {
                if (DumpThread == null || DumpThread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    DumpThread = null;
                    return;
                }

                // 中断済みかチェック
                if (nowDumpStopFlg == true)
                {
                    return;
                }
                nowDumpStopFlg = true;

                // スレッドの終了待ち
                DateTime NowTime = System.DateTime.Now;
                TimeSpan keepTimeSpan;
                do
                {
                    // 終了シグナルが来ない&スレッドが動いているか&60秒未満
                    keepTimeSpan = System.DateTime.Now - NowTime;
                    Console.WriteLine(DumpThread.Name + " : " + DumpThread.ThreadState + " : " + keepTimeSpan.TotalSeconds);
                    System.Windows.Forms.Application.DoEvents();
                } while ((!DumpThread.Join(500))
                          && (DumpThread.ThreadState != System.Threading.ThreadState.Stopped)
                          && (!(keepTimeSpan.TotalSeconds >= 60.0)));

                // 処理しきれなかった部分はスレッドを強制Abort
                if (DumpThread.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    VirtLib.ThreadSafeAbort(DumpThread);
                }

                DumpThread = null;
                nowDumpStopFlg = false;

            }
            catch (ThreadAbortException)
            {
                // 何もしない
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// 状態表示更新
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="Status"></param>
        private void SetDumpStatus(string HvmIp, string Status, string ErrMsg)
        {
            // Handler exceptions are logged here and kept from the dump worker.
            try
            {
                if (DumpStatUpdateDel != null)
                {
                    DumpStatUpdateDel(HvmIp, Status, ErrMsg);

                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Each cycle asks the target to produce a compressed dump, polls until that request
        /// completes, then downloads it to a numbered .bin file; the loop stops on the count, the
        /// size limit, any failed step or a stop request.
        /// </summary>
        private void DumpRun()
        {
            // Kept outside the try so the catch status can report completed cycles.
            int DumpCnt = 0;
            try
            {
                string Internal = "Trouble";

                DumpDoStop = false;

                string Out = "";
                string Err = "";

                DirectoryInfo OutDir = new DirectoryInfo(DumpOutDir);
                if (OutDir.Exists == false)
                {
                    OutDir.Create();
                }

                // CalcipomからHVMへのリクエスト発行処理トランザクションタイムアウト待機時間(秒)
                int ShTO = VirtLib.GetHvmShTO();

                // Calcipomが稼動しているサーバーのIPアドレス
                string HvmShSrcIp = VirtLib.GetHvmShSrcIp();

                //HVMアダプタ用の引数をセットし、アダプタを用意
                HVMAdapter hvmAdapter = new HVMAdapter(ShTO, HvmShSrcIp);

                // 処理中断用の構造体
                DumpStopReq.DoStop = false;
                // Resets the shared stop object before use; the packet-dump commands reset and
                // share the same instance.
                hvmAdapter.StopReq = DumpStopReq;

                // ssh読込
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(DumpTargetHvmIp));

                // 取得周期(秒)をTimeSpan型に変更
                int iInterval = int.Parse(DumpInterval);
                TimeSpan tsInterval = new TimeSpan(0, 0, iInterval);

                // Dump取得回数
                int iTotalCnt = int.Parse(DumpCount);

                // Dump容量上限値
                double DoubleLimit = int.Parse(DumpLimit);
                // GiB to bytes, as in PerfMonRun: "1" gives 1,073,741,824.
                DoubleLimit = DoubleLimit * 1024.0 * 1024.0 * 1024.0;

                // 単一ファイル時のファイル番号
                int FileNo = 1;

                // BinDir容量
                double DirSize = 0;

                double FileTickSum = 0;
                // The first slot is the start time, so the first file name carries it.
                DateTime LastGetTime = DateTime.Now;
                VirtResult Ret = VirtResult.SUCCESS;

                // Receives the acceptance number from the dump request and is passed to
                // GetHvmResult to poll for that request.
                int iGetRetCnt;
                while (!DumpDoStop)
                {
                    if (DumpDoStop)
                    {
                        break;
                    }

                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    // 出力先ファイルパス
                    string outFilePath;

                    // Every dump gets its own file, named <Id>_<Ip>_<slot time>_HvmDump<n>.bin
                    // with n counting from 1.
                    outFilePath = DumpOutDir
                                + "\\" + DumpTargetHvmId + "_" + DumpTargetHvmIp + "_" + LastGetTime.ToString("yyyyMMddHHmmssfff") + "_HvmDump"
                                + FileNo
                          + ".bin";

                    // 単一ファイル時のファイル番号加算
                    FileNo++;

                    //-----------------------------
                    // OprHvmDump実行
                    //-----------------------------
                    Ret = hvmAdapter.OprHvmDumpToSystemCompress(DumpTargetHvmIp, HvmShSrcIp,
                                                          out Out, out Err, out iGetRetCnt);
                    // A failed request ends the run at once, before the cycle is counted; Ret then
                    // picks the final message.
                    if (Ret != VirtResult.SUCCESS)
                    {
                        DumpDoStop = true;
                        sw.Stop();
                        VirtLog.SrvTrace(LogLevel.Error, Ret.ToString());
                        break;
                    }

                    //-----------------------------
                    // 処理完了を待機
                    //-----------------------------
                    Ret = GetHvmResult(DumpTargetHvmIp,
                                       iGetRetCnt,
                                       1000,
                                       1200,
                                       out Err,
                                       DumpStopReq);
                    // Polling runs once per second up to 1200 times, about 20 minutes, before
                    // GetHvmResult reports TIMEOUT; any non-success, including USER_CANCEL after a
                    // stop, ends the run without counting the cycle.
                    if (Ret != VirtResult.SUCCESS)
                    {
                        DumpDoStop = true;
                        sw.Stop();
                        VirtLog.SrvTrace(LogLevel.Error, Ret.ToString());
                        break;
                    }

                    // A stop raised during polling that still let the result come back as SUCCESS
                    // ends the run here, before the download.
                    if (DumpDoStop)
                    {
                        sw.Stop();
                        break;
                    }

                    //-----------------------------
                    // GetHvmDumData実行
                    //-----------------------------
                    // SSHダウンロードタイムアウト時間再設定
                    hvmAdapter.ShTimeOut = 300;

                    // The 300 timeout set just above stays on this adapter, so requests in later
                    // cycles also run with it; the download writes straight to outFilePath.
                    Ret = hvmAdapter.GetHvmDumDataCompress(DumpTargetHvmIp, HvmShSrcIp,
                                                 outFilePath,
                                                 out Out, out Err);
                    // Unlike the earlier steps a failed download does not break: the cycle is
                    // still measured and counted, then the loop ends because DumpDoStop is set.
                    if (Ret != VirtResult.SUCCESS)
                    {
                        DumpDoStop = true;
                        VirtLog.SrvTrace(LogLevel.Error, Ret.ToString());
                    }

                    // Top-level files only, as in the perf monitor.
                    DirSize = 0;
                    DirectoryInfo di = new DirectoryInfo(DumpOutDir);
                    foreach (FileInfo file in di.GetFiles())
                    {
                        DirSize += file.Length;
                    }

                    sw.Stop();

                    double tm = (double)sw.ElapsedTicks / (double)Stopwatch.Frequency;
                    if (FileTickSum < tm)
                    {
                        FileTickSum = tm;
                        VirtLog.Trace(LogType.Srv, LogLevel.Info, "MaxTime= " + FileTickSum);
                    }

                    // 実際の取得完了時刻
                    DateTime NowTime = DateTime.Now;

                    // 取得回数インクリメント
                    DumpCnt++;
                    SetDumpStatus(DumpTargetHvmIp, "Run " + DumpCnt + "/" + DumpCount, "");

                    if (DumpCnt >= iTotalCnt)
                    {
                        DumpDoStop = true;
                    }

                    // A size overrun replaces Ret with ERROR_RESPONSE and Err with the limit text,
                    // even when the download itself succeeded.
                    if (DirSize >= DoubleLimit)
                    {
                        DumpDoStop = true;
                        Ret = VirtResult.ERROR_RESPONSE;
                        Err = "Limit Size Over";
                    }

                    // 最終取得完了時刻更新
                    while (NowTime > LastGetTime)
                    {
                        // Same slot stepping as in PerfMonRun: missed slots are skipped.
                        LastGetTime += tsInterval;
                    }

                    // 時間調整
                    while (!DumpDoStop)
                    {
                        // ミリ差分確認
                        TimeSpan keepTimeSpan = LastGetTime - DateTime.Now;
                        // Same stop-responsive wait as in PerfMonRun: 100 ms steps, then the exact
                        // remainder.
                        if (keepTimeSpan.TotalMilliseconds > 1000.0)
                        {
                            Thread.Sleep(100);
                        }
                        else if (keepTimeSpan.TotalMilliseconds > 0.0)
                        {
                            Thread.Sleep((int)keepTimeSpan.TotalMilliseconds);
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // Log出力
                string Msg_State = (VirtErrInfo.Success).ToString();
                // Same result-to-message mapping as in PerfMonRun.
                if (Ret == VirtResult.SUCCESS)
                {
                    new VirtErrInfo((uint)VirtMsg.I_TS_TRBL_END_SUCT, eErrLevel.info);
                    Msg_State = "Stop";
                    VirtLog.OpeTrace(LogLevel.Info, Internal + " Success.");
                }
                else if (Ret == VirtResult.ERROR_RESPONSE)
                {
                    new VirtErrInfo((uint)VirtMsg.E_TS_TRBL_DEL, eErrLevel.info, Err.Replace("。", "．"));
                    Msg_State = "Error";
                }
                else if (Ret == VirtResult.EXCEPTION)
                {
                    new VirtErrInfo((uint)VirtMsg.E_TS_TRBL_EXP, eErrLevel.info);
                    Msg_State = "Error";
                }
                else if (Ret == VirtResult.PROCESS_USER_CANCEL || Ret == VirtResult.USER_CANCEL)
                {
                    new VirtErrInfo((uint)VirtMsg.E_TS_TRBL_STP, eErrLevel.info);
                    Msg_State = "Stop";
                }
                else
                {
                    new VirtErrInfo((uint)VirtMsg.E_TS_TRBL_ERR, eErrLevel.info);
                    Msg_State = "Error";
                }

                SetDumpStatus(DumpTargetHvmIp, Msg_State + " " + DumpCnt + "/" + DumpCount, Err);

                // The final result name is also written to the operation log.
                VirtLog.OpeTrace(LogLevel.Info, Ret.ToString());
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);

                // スレッド破棄
                DumpDoStop = true;

                // 状態表示
                SetDumpStatus(DumpTargetHvmIp, "Error " + DumpCnt + "/" + DumpCount, "Exception");


            }
            finally
            {
                try
                {
                    double DirSize = 0;
                    DirectoryInfo di = new DirectoryInfo(DumpOutDir);
                    foreach (FileInfo file in di.GetFiles())
                    {
                        DirSize += file.Length;
                    }
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex);
                }

                // Leaves DumpDoStop true on every exit path so the next SetDumpParam and StartDump
                // are accepted.
                DumpDoStop = true;
            }

        }
        /// <summary>
        /// 取得処理完了待機
        /// </summary>
        /// <param name="HVM_IP">処理対象HVM_IP</param>
        /// <param name="iAccept">受領データ番号</param>
        /// <param name="Interval">結果取得間隔(ミリ秒)</param>
        /// <param name="Term">結果取得回数</param>
        /// <param name="Err">戻り値</param>
        /// <returns>VirtResult型値(受領成功：SUCCESS)</returns>
        private VirtResult GetHvmResult(string HVM_IP,
                                                int iAccept,
                                                int Interval,
                                                int Term,
                                                out string Err,
                                                VirtStopReq StopReq)
        {
            // Overwritten by every poll; a Term of zero skips polling and is reported as TIMEOUT
            // below.
            VirtResult Ret = VirtResult.SUCCESS;
            Err = "";

            try
            {
                //HVMアダプタ用の引数をセットし、アダプタを用意
                int ShTO = 600;
                string HvmShSrcIp = VirtLib.GetHvmShSrcIp();
                // Uses its own adapter with a fixed 600-second timeout rather than the configured
                // one.
                HVMAdapter hvmAdapter = new HVMAdapter(ShTO, HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;

                // ssh読込
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

                int iSearch;
                // Polls up to Term times; StopReq is read before every poll, so it has to be
                // non-null.
                for (iSearch = 0; iSearch < Term; iSearch++)
                {
                    // A raised stop returns USER_CANCEL with "User Cancel", which DumpRun maps to
                    // the Stop state.
                    if (StopReq.DoStop)
                    {
                        Err = "User Cancel";
                        return VirtResult.USER_CANCEL;
                    }

                    //iAccept 受領データ番号
                    Ret = hvmAdapter.GetCmdResult(HVM_IP, HvmShSrcIp, iAccept, out Err);
                    // PROCESSING means the request is still running: wait Interval milliseconds
                    // and poll again; any other result ends the polling.
                    if (Ret == VirtResult.PROCESSING)
                    {
                        System.Threading.Thread.Sleep(Interval);

                    }
                    else
                    {
                        if (Ret == VirtResult.TIMEOUT)
                        {
                            break;
                        }
                        else if (Ret == VirtResult.UN_SUPPORTED)
                        {
                            break;
                        }
                        else if (Ret != VirtResult.UNKNOWN_DATA_RECEIVED)
                        {
                            break;
                        }
                        break;
                    }
                }

                // iSearch reaches Term only when every poll said PROCESSING. Example: Interval
                // 1000 and Term 1200 give up after 1200 polls, roughly 20 minutes plus the time
                // the polls take.
                if (iSearch >= Term)
                {
                    // リトライオーバー
                    Ret = VirtResult.TIMEOUT;
                    return Ret;
                }

                // Any other final result, such as TIMEOUT or UN_SUPPORTED from the target, is
                // passed back with the Err text the adapter gave.
                if (Ret != VirtResult.SUCCESS)
                {
                    return Ret;
                }
            }
            catch (Exception ex)
            {
                // 異常
                Ret = VirtResult.EXCEPTION;
                // Err gets the exception message appended so the caller and the log see it.
                Err = "Error occurred by the configuration3 information preservation. " +
                            "\nMessage    : " + ex.Message;
                VirtLog.ExceptionTrace(ex, Err);
                return Ret;
            }
            // Reached only when the last poll returned SUCCESS.
            return VirtResult.SUCCESS;
           
        }

        //--------------------------------------------------------------------
        // コマンド。
        //--------------------------------------------------------------------
        public VirtResult GetPacketDumpInfo(string HvmIp, out string Out, out string Err)
        {
            // Out and Err start empty so callers get strings even when an exception skips the
            // adapter call.
            Out = "";
            Err = "";
            VirtResult ret = VirtResult.SUCCESS;
            try
            {
                // CalcipomからHVMへのリクエスト発行処理トランザクションタイムアウト待機時間(秒)
                int ShTO = VirtLib.GetHvmShTO();

                // Calcipomが稼動しているサーバーのIPアドレス
                string HvmShSrcIp = VirtLib.GetHvmShSrcIp();

                //HVMアダプタ用の引数をセットし、アダプタを用意
                HVMAdapter hvmAdapter = new HVMAdapter(ShTO, HvmShSrcIp);
                // Shares DumpStopReq with the dump worker and clears its DoStop before the call.
                DumpStopReq.DoStop = false;
                hvmAdapter.StopReq = DumpStopReq;

                // ssh読込
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                // GetPacketDumpInfoコマンド
                ret = hvmAdapter.GetPacketDumpInfo(HvmIp, HvmShSrcIp, out Out, out Err);
                // A failure is logged but still returned; Out is the text that GetFileNoInfoData
                // parses.
                if (ret != VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, ret.ToString());
                }

                VirtLog.OpeTrace(LogLevel.Info, ret.ToString());
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);
                // Exceptions become EXCEPTION; Out and Err keep whatever values they held when the
                // exception occurred.
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }

        /// <summary>
        /// Passes Seg, Port, Lpar, Vnicno and Filter through to the adapter unchanged; Out is the
        /// reply that GetFileNo reads the file number from.
        /// </summary>
        public VirtResult SetPacketDumpStart(string HvmIp, string Seg, string Port, string Lpar, string Vnicno, string Filter, out string Out, out string Err)
        {
            Out = "";
            Err = "";
            VirtResult ret = VirtResult.SUCCESS;
            try
            {
                // CalcipomからHVMへのリクエスト発行処理トランザクションタイムアウト待機時間(秒)
                int ShTO = VirtLib.GetHvmShTO();

                // Calcipomが稼動しているサーバーのIPアドレス
                string HvmShSrcIp = VirtLib.GetHvmShSrcIp();

                //HVMアダプタ用の引数をセットし、アダプタを用意
                HVMAdapter hvmAdapter = new HVMAdapter(ShTO, HvmShSrcIp);
                // Same shared DumpStopReq reset as the other packet-dump commands.
                DumpStopReq.DoStop = false;
                hvmAdapter.StopReq = DumpStopReq;

                // ssh読込
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                // SetPacketDumpStartコマンド
                ret = hvmAdapter.SetPacketDumpStart(HvmIp, HvmShSrcIp, Seg, Port, Lpar, Vnicno, Filter, out Out , out Err);
                if (ret != VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, ret.ToString());
                }

                VirtLog.OpeTrace(LogLevel.Info, ret.ToString());
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }
        /// <summary>
        /// Acts on the capture identified by FileNo, the value GetFileNo extracted from the start
        /// reply.
        /// </summary>
        public VirtResult SetPacketDumpStop(string HvmIp, string FileNo, out string Out, out string Err)
        {
            Out = "";
            Err = "";
            VirtResult ret = VirtResult.SUCCESS;
            try
            {
                // CalcipomからHVMへのリクエスト発行処理トランザクションタイムアウト待機時間(秒)
                int ShTO = VirtLib.GetHvmShTO();

                // Calcipomが稼動しているサーバーのIPアドレス
                string HvmShSrcIp = VirtLib.GetHvmShSrcIp();

                //HVMアダプタ用の引数をセットし、アダプタを用意
                HVMAdapter hvmAdapter = new HVMAdapter(ShTO, HvmShSrcIp);
                DumpStopReq.DoStop = false;
                hvmAdapter.StopReq = DumpStopReq;

                // ssh読込
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                // SetPacketDumpStopコマンド
                ret = hvmAdapter.SetPacketDumpStop(HvmIp, HvmShSrcIp, FileNo, out Out, out Err);
                if (ret != VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, ret.ToString());
                }

                VirtLog.OpeTrace(LogLevel.Info, ret.ToString());
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }

        /// <summary>
        /// Downloads capture FileNo into FileName through the adapter.
        /// </summary>
        public VirtResult GetPacketDumpData(string HvmIp, string FileNo, string FileName, out string Out, out string Err)
        {
            Out = "";
            Err = "";
            VirtResult ret = VirtResult.SUCCESS;
            try
            {
                // CalcipomからHVMへのリクエスト発行処理トランザクションタイムアウト待機時間(秒)
                int ShTO = VirtLib.GetHvmShTO();

                // Calcipomが稼動しているサーバーのIPアドレス
                string HvmShSrcIp = VirtLib.GetHvmShSrcIp();

                //HVMアダプタ用の引数をセットし、アダプタを用意
                HVMAdapter hvmAdapter = new HVMAdapter(ShTO, HvmShSrcIp);
                DumpStopReq.DoStop = false;
                hvmAdapter.StopReq = DumpStopReq;

                // ssh読込
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                // GetPacketDumpDataコマンド
                ret = hvmAdapter.GetPacketDumpData(HvmIp, HvmShSrcIp, FileNo, FileName, out Out, out Err);
                if (ret != VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, ret.ToString());

                    // ファイル生成ができなくなるとぶっこわれるので、SetPacketDumpEnd発行で
                    // Dumpを一段階進めてあげる。
                    string EndOut;
                    string EndErr;
                    // Its return value and outputs are discarded; this method still returns the
                    // download's failure result.
                    hvmAdapter.SetPacketDumpEnd(HvmIp, HvmShSrcIp, FileNo,out EndOut, out EndErr);
                }

                VirtLog.OpeTrace(LogLevel.Info, ret.ToString());
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }

        /// <summary>
        /// Asks the adapter to remove capture FileNo, with the same adapter setup, logging and
        /// error mapping as the other commands.
        /// </summary>
        public VirtResult SetPacketDumpRemove(string HvmIp, string FileNo, out string Out, out string Err)
        {
            Out = "";
            Err = "";
            VirtResult ret = VirtResult.SUCCESS;
            try
            {
                // CalcipomからHVMへのリクエスト発行処理トランザクションタイムアウト待機時間(秒)
                int ShTO = VirtLib.GetHvmShTO();

                // Calcipomが稼動しているサーバーのIPアドレス
                string HvmShSrcIp = VirtLib.GetHvmShSrcIp();

                //HVMアダプタ用の引数をセットし、アダプタを用意
                HVMAdapter hvmAdapter = new HVMAdapter(ShTO, HvmShSrcIp);
                DumpStopReq.DoStop = false;
                hvmAdapter.StopReq = DumpStopReq;

                // ssh読込
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                // SetPacketDumpRemoveコマンド
                ret = hvmAdapter.SetPacketDumpRemove(HvmIp, HvmShSrcIp, FileNo, out Out, out Err);
                if (ret != VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, ret.ToString());
                }

                VirtLog.OpeTrace(LogLevel.Info, ret.ToString());
            }
            catch (Exception ex)
            {
                // 異常
                VirtLog.ExceptionTrace(ex);
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }

        /// <summary>
        /// トラブル調査-SetPacketDumpStart番号取得
        /// </summary>
        /// <param name="Data">Start時戻り値</param>
        /// <returns></returns>
        public string GetFileNo(string Data)
        {
            // 改行で分割し配列に格納
            string[] lines = Data.Replace("\r\n", "\n").Split('\n');

            // Returns the first line containing "fileno=" with every "fileno=" removed, so
            // "fileno=3" gives "3" while other text on the line, spaces included, is kept; ""
            // comes back when no line matches, and a null Data throws at the Replace call.
            string FileNo = "";

            for (int ip = 0; ip < lines.Length; ip++)
            {
                if (lines[ip].Contains("fileno="))
                {
                    FileNo = lines[ip].ToString().Replace("fileno=", "");
                    VirtLog.OpeTrace(LogLevel.Info, "FileNo=" + FileNo);
                    break;
                }
            }

            return FileNo;

        }

        /// <summary>
        /// トラブル調査-ファイル情報取得
        /// </summary>
        /// <param name="FileNo">GetFileNoの戻り値</param>
        /// <param name="Data">GetPacketDumpInfo時の戻り値</param>
        /// <returns></returns>
        public Dictionary<string, string> GetFileNoInfoData(string FileNo,  string Data )
        {
            //無いともしかしたら始まらないかもしれないので。
            Dictionary<string, string> Result = new Dictionary<string, string>();

            // 改行で分割し配列に格納
            string[] lines = Data.Replace("\r\n", "\n").Split('\n');

            // FileNoの取得
            string[] US;

            //DataをHashTableに格納
            for (int ip = 0; ip < lines.Length; ip++)
            {
                // US holds the tab-split fields of the current line; the section parser below
                // splits each line it reads again.
                US = lines[ip].Split('\t');

                // [PACKET_DUMP_INFORMATION] 項目チェック
                if (lines[ip].Contains("[PACKET_DUMP_INFORMATION]"))
                {

                    // 項目
                    int FNumber = 0;
                    // Column indexes default to 0, so rows read before any header line are matched
                    // on their first field.
                    int FName = 0;
                    int FSize = 0;
                    int FStatus = 0;
                    int TActive = 0;
                    int TStop = 0;
                    int TReading = 0;
                    // Skips the marker line itself.
                    ip += 1;
                    while (true)
                    {
                        // The section ends at the end of input or at any line containing "[" or
                        // "End"; ip is stepped back so the outer for loop's ip++ lands on that
                        // same line and can recognise a following section marker.
                        if (ip >= lines.Length || lines[ip].Contains("[") || lines[ip].Contains("End"))
                        {
                            //外側のFor文に戻らせてあげないと終わらない?みたいなのでwhileに戻らせないようにする。
                            ip--;
                            break;
                        }

                        US = lines[ip].Split('\t');

                        // 項目位置取得
                        if (lines[ip].Contains("FILE_NO"))
                        {
                            // A header line maps each known column name to its position. Example:
                            // FILE_NO, FILE_NAME, FILE_SIZE, FILE_STATUS, TIME_ACTIVE, TIME_STOP,
                            // TIME_READING separated by tabs set FNumber=0 through TReading=6.
                            for (int Count = 0; Count < US.Count(); Count++)
                            {
                                if (US[Count].Equals("FILE_NO")) { FNumber = Count; }
                                else if (US[Count].Equals("FILE_NAME")) { FName = Count; }
                                else if (US[Count].Equals("FILE_SIZE")) { FSize = Count; }
                                else if (US[Count].Equals("FILE_STATUS")) { FStatus = Count; }
                                else if (US[Count].Equals("TIME_ACTIVE")) { TActive = Count; }
                                else if (US[Count].Equals("TIME_STOP")) { TStop = Count; }
                                else if (US[Count].Equals("TIME_READING")) { TReading = Count; }
                            }
                            ip += 1;
                            if (ip >= lines.Length)
                            {
                                break;
                            }
                            continue;
                        }

                        // A row shorter than the largest recorded column, an empty line included,
                        // logs an index error and returns the result as it stands, ending the
                        // whole parse; this guard keeps the indexing below in range.
                        if (FNumber >= US.Count() || FName >= US.Count() || FSize >= US.Count() || FStatus >= US.Count()
                            || TActive >= US.Count() || TStop >= US.Count() || TReading >= US.Count())
                        {
                            VirtLog.MdaTrace(LogLevel.Error, "[PACKET_DUMP_INFORMATION] Index Error.");
                            return Result;
                        }

                        // 番号が一致する場合は、処理終了
                        if (FileNo.Equals(US[FNumber].ToString()))
                        {
                            // The first row whose FILE_NO field equals FileNo exactly supplies
                            // five fields, and FILE_NAME is range-checked but not returned. With
                            // the header above, a row 3, cap3, 1024, … and FileNo "3", FILE_SIZE
                            // becomes "1024".
                            Result.Add("FILE_SIZE", US[FSize].ToString());
                            Result.Add("FILE_STATUS", US[FStatus].ToString());
                            Result.Add("TIME_ACTIVE", US[TActive].ToString());
                            Result.Add("TIME_STOP", US[TStop].ToString());
                            Result.Add("TIME_READING", US[TReading].ToString());
                            break;
                        }
                        // Moves to the next row; reaching the end of input stops the section.
                        ip += 1;
                        if (ip >= lines.Length)
                        {
                            break;
                        }
                    }
                }
            }
            // Empty when no section, no matching row, or a short row was found.
            return Result;
        }
    }
}
