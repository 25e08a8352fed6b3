/*
 * Fetches an HVM dump on a background thread in three steps: it asks the HVM at TargetHvmIp to
 * write the dump, polls GetHvmResult until that command completes, and then pulls the dump data
 * into CreateDumpName. CreateHvmDumpStart pulls the data with one GetHvmDumpDataNotLoop call.
 * DebugCreateHvmDumpStart pulls it in chunks, requesting each chunk by offset. The caller and the
 * worker thread share StopReq, Result, Out and Err. The caller sets StopReq through DoStop and
 * afterwards reads Result, Out and GetErrorMsg. Result stays PROCESSING until a step records an
 * outcome.
 */
using System;
using System.Threading;

using ZalroDex.TCPServer;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter.HVM;
using ZalroDex.Resource;

namespace ZalroDex.Common
{
    public class CHvmDumpCreate
    {
        /// <summary>
        /// 14 * 1024 = 14336. In DumpCreateRun, a chunk reporting exactly this size means more data
        /// may follow; any other size ends the loop.
        /// </summary>
        private const int MaxDataSize = 14 * 1024;   // テーブルサイズ（14Kbyte）

        public Thread thread = null;
        private string TargetHvmIp;
        private string CreateDumpName;
        private int TimeoutTime;
        public String ThreadName = "_";
        public VirtStopReq StopReq = new VirtStopReq();

        public String Out = "";
        private String Err = "";
        /// <summary>
        /// A stop detected before the first adapter call, or an exception raised after a stop
        /// request, leaves Result at PROCESSING.
        /// </summary>
        public VirtResult Result = VirtResult.PROCESSING;

        public CHvmDumpCreate(String ThreadName, String FileName, string TargetIp, CHvmData hvm)
        {
            this.ThreadName = ThreadName;
            this.TargetHvmIp = TargetIp;
            this.CreateDumpName = FileName;

            // Sets a floor of 300: a configured value of 120 gives 300, and 600 stays 600. Only
            // DumpCreateRunNoLoop uses TimeoutTime; DumpCreateRun reads GetHvmShTO again and skips
            // this floor.
            int iTimeOut = VirtLib.GetHvmShTO();    // 基本タイムアウト値を取得
            if (iTimeOut < 300) this.TimeoutTime = 300;
            else this.TimeoutTime = iTimeOut;
        }

        /// <summary>
        /// タイムアウト時間の設定を行う。
        /// </summary>
        public void SetTimeoutTime(int time)
        {
            // Overrides the floor applied in the constructor. It only matters if called before
            // CreateHvmDumpStart, because the adapter reads TimeoutTime when the thread creates
            // it.
            this.TimeoutTime = time;
        }

        public String GetErrorMsg()
        {
            // Err is passed as an out argument to every adapter step and to GetHvmResult, so this
            // returns the message from the last step that ran.
            return Err;
        }

        public void CreateHvmDumpStart()
        {
            // IsBackground keeps this thread from holding the process open at exit. No join is
            // done, so Result is the only sign that the work has finished.
            thread = new Thread(new ThreadStart(this.DumpCreateRunNoLoop));
            thread.IsBackground = true;
            thread.Name = "CreateHvmDump " + "Info : " + ThreadName;
            thread.Start();
        }

        /// <summary>
        /// デバッグ用、DumpCreateRun()自体のデバッグはしない。DumpCreateデバッグ用
        /// </summary>
        public void DebugCreateHvmDumpStart()
        {
            thread = new Thread(new ThreadStart(this.DumpCreateRun));
            thread.IsBackground = true;
            thread.Name = "CreateHvmDump " + "Info : " + ThreadName;
            thread.Start();
        }

        /// <summary>
        /// HVMダンプ取得
        /// </summary>
        private void DumpCreateRunNoLoop()
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "Thread Start");
                String SrcIp = VirtLib.GetHvmShSrcIp();
                // The adapter shares this object's StopReq, so DoStop can also interrupt work
                // inside the adapter.
                HVMAdapter Adp = new HVMAdapter(TimeoutTime, SrcIp);
                Adp.StopReq = this.StopReq;
                Adp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(this.TargetHvmIp));

                if (VirtStopReq.isNeedStop(this.StopReq))  // ユーザ中止要求を検出
                    return;

                int iAccept = 0;    // 応答待ち、第三者情報：VirtLib.GetHvmAcceptとは異なる
                // iAccept comes back from the dump command and is passed to GetHvmResult for each
                // result poll.
                VirtResult ret = Adp.OprHvmDumpToSystem(TargetHvmIp, SrcIp, out Out, out Err, out iAccept);
                if (ret != VirtResult.SUCCESS)
                {
                    Result = ret;
                    return; // HVM処理失敗
                }
                // Polls every 1000 ms for up to 1200 attempts, about 20 minutes plus call time,
                // before reporting TIMEOUT.
                ret = GetHvmResult(TargetHvmIp, iAccept, 1000, 1200, out Err, this.StopReq);
                if (ret != VirtResult.SUCCESS)
                {
                    Result = ret;
                    return; // HVM処理失敗
                }

                // Unlike DumpCreateRun, this fetches the whole dump in one call and does not parse
                // Out.
                ret = Adp.GetHvmDumpDataNotLoop(TargetHvmIp, SrcIp, CreateDumpName, out Out, out Err);
                if (ret != VirtResult.SUCCESS)
                {
                    Result = ret;
                    return; // HVM処理失敗
                }

                Result = ret;
            }
            catch (Exception e)
            {
                // After a stop request, an exception is treated as a side effect of cancelling, so
                // it is neither logged nor turned into EXCEPTION.
                if (VirtStopReq.isNeedStop(this.StopReq) == false) // ユーザ中止検出していない場合だけエラー通知
                {
                    Result = VirtResult.EXCEPTION;
                    VirtLog.ExceptionTrace(e, "");
                }
            }
            finally
            {
                // Runs on every exit, including early returns, so each run leaves a "Thread
                // Finish" trace.
                if (VirtStopReq.isNeedStop(StopReq))
                {
                    VirtLog.OpeTrace(LogLevel.Info, "Detect NeedStop");
                }
                VirtLog.OpeTrace(LogLevel.Info, "Thread Finish");
            }
        }

        private void DumpCreateRun()
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "Thread Start");
                int iTimeOut = VirtLib.GetHvmShTO();    // 基本タイムアウト値を取得
                String SrcIp = VirtLib.GetHvmShSrcIp();
                HVMAdapter Adp = new HVMAdapter(iTimeOut, SrcIp);
                Adp.StopReq = this.StopReq;
                Adp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(this.TargetHvmIp));

                if (VirtStopReq.isNeedStop(this.StopReq))  // ユーザ中止要求を検出
                    return;

                int iAccept = 0;    // 応答待ち、第三者情報：VirtLib.GetHvmAcceptとは異なる
                VirtResult ret = Adp.OprHvmDumpToSystem(TargetHvmIp, SrcIp, out Out, out Err, out iAccept);
                if (ret != VirtResult.SUCCESS)
                {
                    Result = ret;
                    return; // HVM処理失敗
                }
                ret = GetHvmResult(TargetHvmIp, iAccept, 1000, 1200, out Err, this.StopReq);
                if (ret != VirtResult.SUCCESS)
                {
                    Result = ret;
                    return; // HVM処理失敗
                }

                // offset is the byte position of the next chunk. It starts at 0 and grows by each
                // reported size.
                int offset = 0;
                while (true)
                {
                    // 所得情報要求が来ている場合はループを抜ける。
                    if (VirtStopReq.isNeedStop(this.StopReq))  // ユーザ中止要求を検出
                    {
                        this.Result = VirtResult.USER_CANCEL;
                        return;
                    }

                    // Out is overwritten on each pass, so after the loop it holds only the last
                    // chunk's response text.
                    ret = Adp.GetHvmDumpData(TargetHvmIp, SrcIp, CreateDumpName, offset.ToString(), out Out, out Err);
                    if (ret != VirtResult.SUCCESS)
                    {
                        this.Result = ret;
                        return; // HVM処理失敗
                    }

                    // データパケット作成
                    String[] data = Out.Replace("\r\n", "\n").Split('\n');
                    // The reply is read as "name=value" lines. A line with "offset" is checked
                    // before the size checks, and "dumpsize" before the plain "size" case, because
                    // "dumpsize" also contains "size". A line with none of these words is ignored,
                    // and iSize then stays 0.
                    int iOffset = 0;
                    int iDumpsize = 0;
                    int iSize = 0;
                    foreach (String line in data)
                    {
                        if (line.Contains("offset"))
                        {
                            String offsetStr = line.Substring(line.IndexOf("=") + 1);
                            if (Int32.TryParse(offsetStr, out iOffset) == false)
                            {
                                // 数値変換エラー
                                this.Result = VirtResult.ERROR_RESPONSE;
                                VirtLog.Trace(LogType.Srv, LogLevel.Error, "DumpOffset Error. Offset=" + offsetStr);
                                // The break leaves only the line loop; this ERROR_RESPONSE is
                                // checked after it and ends the dump.
                                break;
                            }
                        }
                        else if (line.Contains("size"))
                        {
                            if (line.Contains("dumpsize"))
                            {
                                // ダンプサイズ部分
                                String dumpsizeStr = line.Substring(line.IndexOf("=") + 1);
                                if (Int32.TryParse(dumpsizeStr, out iDumpsize) == false)
                                {
                                    // 数値変換エラー
                                    this.Result = VirtResult.ERROR_RESPONSE;
                                    VirtLog.Trace(LogType.Srv, LogLevel.Error, "DumpSize Error. dumpsizeStr=" + dumpsizeStr);
                                    break;
                                }
                            }
                            else
                            {
                                // サイズ部分
                                String sizeStr = line.Substring(line.IndexOf("=") + 1);
                                if (Int32.TryParse(sizeStr, out iSize) == false)
                                {
                                    // 数値変換エラー
                                    this.Result = VirtResult.ERROR_RESPONSE;
                                    VirtLog.Trace(LogType.Srv, LogLevel.Error, "Size Error. sizeStr=" + sizeStr);
                                    break;
                                }
                            }
                        }
                    }
                    // Every parse failure sets ERROR_RESPONSE before breaking out of the line
                    // loop, so this single check covers all three fields.
                    if (this.Result == VirtResult.ERROR_RESPONSE)
                    {
                        return; // 不正応答受信
                    }

                    // 所得情報要求が来ている場合はループを抜ける。
                    if (VirtStopReq.isNeedStop(this.StopReq))  // ユーザ中止要求を検出
                    {
                        this.Result = VirtResult.USER_CANCEL;
                        return;
                    }

                    // With chunk sizes 14336, 14336 and 5000, the loop requests offsets 0, 14336
                    // and 28672, then stops. A reply with no size line stops it after the first
                    // chunk.
                    if (iSize != MaxDataSize)
                    {
                        break;
                    }
                    offset = offset + iSize;
                }
                Result = VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                if (VirtStopReq.isNeedStop(this.StopReq) == false) // ユーザ中止検出していない場合だけエラー通知
                {
                    Result = VirtResult.EXCEPTION;
                    VirtLog.ExceptionTrace(e, "");
                }
            }
            finally
            {
                if (VirtStopReq.isNeedStop(StopReq))
                {
                    VirtLog.OpeTrace(LogLevel.Info, "Detect NeedStop");
                }
                VirtLog.OpeTrace(LogLevel.Info, "Thread Finish");
            }
        }

        /// <summary>
        /// Only sets a flag. The worker thread sees it at its next isNeedStop or DoStop check and
        /// is not interrupted right away.
        /// </summary>
        public void DoStop()
        {
            VirtLog.OpeTrace(LogLevel.Info, "CreateHvmDump " + ThreadName);
            if (StopReq != null)
            {
                StopReq.DoStop = true;
            }
        }

        /// <summary>
        /// HVM処理結果の取得
        /// メソッドは指示命令処理結果取得要求を繰り返し行い、処理結果を返す。
        /// 繰り返しは、処理結果が「処理中」の場合と、戻り値が「データ受信待ち」で
        /// 遅延要求が有効なタイムアウトの場合。
        /// </summary>
        /// <param name="HVM_IP">HVMサーバIPアドレス</param>
        /// <param name="iAccept">遅延要求有効タイムアウト</param>
        /// <param name="Interval">処理結果取得間隔[ms]</param>
        /// <param name="Term">処理結果取得待ち時間[s]</param>
        /// <returns>処理結果
        /// <list type="bullet">
        /// <item>SUCCESS          - 正常終了</item>
        /// <item>ERROR_REQUEST    - 要求エラー応答受信</item>
        /// <item>ERROR_RESPONSE   - 不正応答受信</item>
        /// <item>TIMEOUT          - 結果取得待ちタイムアウト</item>
        /// </list></returns>
        private VirtResult GetHvmResult(string HVM_IP, int iAccept, int Interval, int Term,
                                       out String Err, VirtStopReq StopReq)
        {
            VirtResult ret = VirtResult.SUCCESS;
            Err = "";

            try
            {
                // This adapter uses the shared option timeout and source IP, not TimeoutTime, and
                // it shares StopReq so polling can be cancelled.
                HVMAdapter Adp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                Adp.StopReq = StopReq;
                Adp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(this.TargetHvmIp));

                int i;
                // Each attempt checks for a stop before polling, so a stop is noticed within one
                // Interval plus one GetCmdResult call.
                for (i = 0; i < Term; i++)
                {
                    if (StopReq.DoStop)
                        return VirtResult.USER_CANCEL;

                    ret = Adp.GetCmdResult(HVM_IP, CResource.option.HvmShSrcIp, iAccept, out Err);
                    // Only PROCESSING keeps the loop polling; any other result ends polling, and
                    // that result is passed on below.
                    if (ret != VirtResult.PROCESSING)
                    {
                        if (ret == VirtResult.TIMEOUT ||
                            ret == VirtResult.UN_SUPPORTED ||
                            ret == VirtResult.UNKNOWN_DATA_RECEIVED)
                        {
                            break; // ループを抜ける
                        }
                        else // VirtResult.PROCESSING以外はループを抜ける
                        {
                            break; // ループを抜ける
                        }
                    }
                    Thread.Sleep(Interval);
                }

                // Being true only when every attempt returned PROCESSING, this distinguishes
                // running out of attempts from an early result.
                if (i >= Term)
                {
                    ret = VirtResult.TIMEOUT; // HVM処理タイムアウト
                    return ret;
                }

                if (ret != VirtResult.SUCCESS)
                {
                    return ret; // HVM処理失敗
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes EXCEPTION, with the message in Err, so nothing is thrown
                // to the dump thread.
                ret = VirtResult.EXCEPTION;
                Err = "Error occurred by the configuration3 information preservation. " +
                             "\nMessage    : " + ex.Message;

                VirtLog.ExceptionTrace(ex, Err);
                return ret;
            }

            return VirtResult.SUCCESS;
        }

    }
}
