/*
 * Runs HVM control commands for system time, LPAR console logs, front panel dumps, HVM dumps,
 * performance and control counters, and LPAR migration status. Each public method passes both IPs
 * through AdapterLib.TrimIpZeroExtend and builds a command from a template constant by filling in
 * or removing "key=" placeholders. It runs the command with ExecuteHvmSh under ShTimeOut and turns
 * the result into a VirtResult plus output or error text. Commands marked as asynchronous hand
 * stdout to isSuccess, which sets the acceptance number. Migration status output is tab-separated
 * and split into bracketed sections: ConvertLparMigStaData walks the lines and hands each known
 * section to a parser, which returns the index of the last line it consumed.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using ZalroDex.Common;
using C = ZalroDex.Common;

namespace ZalroDex.Adapter.HVM
{
    /// <summary>
    /// HVMの監視系以外の制御系API
    /// </summary>
    public partial class HVMAdapter
    {
        /// <summary>
        /// HVMに対して、SystemTime制御を行う
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="TimeSetImp"></param>
        /// <param name="ErrMsg"></param>
        /// <param name="iAccept"></param>
        /// <returns></returns>
        public C.VirtResult OprSystemTimeCtrl(string HvmIp, string SrcIp, string TimeSetImp, out string ErrMsg, out int iAccept)
        {
            // The initial SUCCESS is always overwritten by the ExecuteHvmSh result before it is
            // read.
            C.VirtResult ret = C.VirtResult.SUCCESS;
            string StdOut, StdErr;

            // Both addresses are normalized before they reach the command runner and the error
            // texts, so logs show the trimmed form.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string cmd = Cmd_OprSystemTimeCtrl;
            // The import setting is appended only when it is given; an empty or null TimeSetImp
            // sends the bare template.
            if (!string.IsNullOrEmpty(TimeSetImp)) { cmd += " ImportConfig=" + TimeSetImp; }
            // These three replacements delete the TimeSync, NTPServer1 and NTPServer2
            // placeholders, key and leading space together, so none of those settings is sent with
            // this command.
            cmd = cmd.Replace(" TimeSync=", "");
            cmd = cmd.Replace(" NTPServer1=", "");
            cmd = cmd.Replace(" NTPServer2=", "");

            // The out parameters are preset so that every return path has assigned them; on
            // success isSuccess overwrites iAccept.
            iAccept = -1;
            ErrMsg = "";
            // ExecuteHvmSh fills StdOut and StdErr; on this path only StdOut is read on success
            // and only StdErr on failure.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == C.VirtResult.SUCCESS)
            {
                // OKの場合
                return isSuccess(StdOut, out iAccept);
            }
            // Every non-SUCCESS result, including RETRY, is logged at error level here with the
            // import setting and the raw stderr.
            ErrTrace(VirtLog._FncLine()," [opr SystemTimeCtrl Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " TimeSetImp:" + TimeSetImp + "\n" + StdErr);
            // ERROR_RESPONSE means the HVM answered with an error, so its stderr is parsed by
            // GetErrorInfo; any other failure yields a generic text that embeds the target IP and
            // the raw stderr.
            if (ret == C.VirtResult.ERROR_RESPONSE)
            {
                // SargonからのErrorResponse
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Sargon以外からのErr、Firewall要因含む
                ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            // The failure path always reports an acceptance number of -1, whatever happened
            // before.
            iAccept = -1;

            return ret;
        }

        /// <summary>
        /// HVMに時間をセットする
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="Time"></param>
        /// <param name="Zone"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public C.VirtResult SetSystemTime(string HvmIp, string SrcIp, string Time, string Zone, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result before use.
            C.VirtResult ret = C.VirtResult.SUCCESS;
            string StdOut, StdErr;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string cmd = Cmd_SetSystemTime;
            // An empty Time removes the "time=" key from the template; otherwise the value is
            // spliced in right after it, so a value ABC gives "time=ABC". Replace acts on every
            // occurrence of "time=" in the template.
            if (string.IsNullOrEmpty(Time))
                cmd = cmd.Replace("time=", "");
            else
                cmd = cmd.Replace("time=", "time=" + Time);

            // Zone is handled the same way: a value ABC turns "zone=" into "zone=ABC", and an
            // empty one removes the key.
            if (string.IsNullOrEmpty(Zone))
                cmd = cmd.Replace("zone=", "");
            else
                cmd = cmd.Replace("zone=", "zone=" + Zone);

            // ErrMsg starts empty so the "+=" in the generic branch produces just that message.
            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == C.VirtResult.SUCCESS)
            {
                // Success ignores stdout: no acceptance number is read, unlike the asynchronous
                // operations in this class.
                return C.VirtResult.SUCCESS;
            }

            // The log line records both the requested time and zone, including when either was
            // empty.
            ErrTrace(VirtLog._FncLine()," [set SystemTime Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " Time:" + Time + " Zone:" + Zone + "\n" + StdErr);
            if (ret == C.VirtResult.ERROR_RESPONSE)
            {
                // SargonからのErrorResponse
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Sargon以外からのErr、Firewall要因含む
                ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            // Failure results from ExecuteHvmSh are passed up unchanged.
            return ret;
        }


        /// <summary>
        /// HVMに対して、LPARのコンソールログを取得をする
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="LparNo"></param>
        /// <param name="ConLog"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public C.VirtResult GetLPARConsoleLog(string HvmIp, string SrcIp, int LparNo, out string ConLog, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;
            string StdOut, StdErr;

            // Both IPs are normalized before use in the command and messages.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The LPAR number is written after "lpar=", so LparNo 3 gives "lpar=3"; the value is
            // not range-checked here.
            string cmd = Cmd_GetLPARConsoleLog.Replace("lpar=", "lpar=" + LparNo.ToString());

            // ConLog stays empty on every failure path.
            ConLog = "";
            ErrMsg = "";
            // On success the console log is taken as the whole stdout text, unparsed.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == C.VirtResult.SUCCESS)
            {
                // OKの場合
                ConLog = StdOut;
            }
            else if (ret == C.VirtResult.ERROR_RESPONSE || ret == C.VirtResult.INVALID_DATA)
            {
                // This trace includes the LPAR number; the one in the generic branch below does
                // not.
                ErrTrace(VirtLog._FncLine()," [get LPARConsoleLog Command HVM Access Fail (" + ret.ToString() + ") ]" + HvmIp + " LparNo:" + LparNo.ToString() + "\n" + StdErr);
                // SargonからのErrorResponse
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Covers RETRY and any other result not handled above, logged at error level.
                ErrTrace(VirtLog._FncLine()," [get LPARConsoleLog Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                // Sargon以外からのErr、Firewall要因含む
                ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }

            // The caller tells success from failure by the result code, since ConLog and ErrMsg
            // are empty strings by default.
            return ret;
        }

        /// <summary>
        /// HVMに対して、LPARのコンソールログを取得をして、ファイルに出力する
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="LparNo"></param>
        /// <param name="FilePath"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public C.VirtResult GetLPARConsoleLog(string HvmIp, string SrcIp, int LparNo, string FilePath, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;
            string StdOut, StdErr;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // Uses the same console log template as the other overload, so the HVM writes the log
            // to the given file instead of returning it.
            string cmd = Cmd_GetLPARConsoleLog.Replace("lpar=", "lpar=" + LparNo.ToString());
            // The path is appended as given, without the double quotes that the counter and dump
            // commands in this file put around file names; an empty path sends the template with
            // only the LPAR number.
            if (!string.IsNullOrEmpty(FilePath)) { cmd += " filename=" + FilePath; }

            // ErrMsg starts empty so the "+=" below yields only the generic text.
            ErrMsg = "";
            // Stdout is not returned to the caller by this overload; only the result code tells
            // whether the file was written.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == C.VirtResult.SUCCESS)
            {
                // OKの場合
                return C.VirtResult.SUCCESS;
            }
            // The log entry includes the LPAR number and target path so a failed export can be
            // traced.
            ErrTrace(VirtLog._FncLine()," [set LPARConsoleLog Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo.ToString() + " FilePath:" + FilePath + "\n" + StdErr);
            // Only ERROR_RESPONSE is parsed by GetErrorInfo here; INVALID_DATA falls into the
            // generic branch.
            if (ret == C.VirtResult.ERROR_RESPONSE)
            {
                // SargonからのErrorResponse
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Sargon以外からのErr、Firewall要因含む
                ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }

            // The result code from ExecuteHvmSh is returned unchanged on failure.
            return ret;
        }

        /// <summary>
        /// HVMに対して、LPARのコンソールログを消去をする(非同期)
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="LparNo"></param>
        /// <param name="ErrMsg"></param>
        /// <param name="iAccept"></param>
        /// <returns></returns>
        public C.VirtResult OprLPARConsoleLogErase(string HvmIp, string SrcIp, int LparNo, out string ErrMsg, out int iAccept)  // 非同期コマンド
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;
            string StdOut, StdErr;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The LPAR number fills the "lpar=" placeholder, so LparNo 5 gives "lpar=5".
            string cmd = Cmd_OprLPARConsoleLogErase.Replace("lpar=", "lpar=" + LparNo.ToString());

            // Both out values are preset so that every return path has assigned them.
            iAccept = -1;
            ErrMsg = "";
            // The erase is asynchronous: success only means the command was accepted, and
            // isSuccess reads the acceptance number from stdout.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == C.VirtResult.SUCCESS)
            {
                // OKの場合
                return isSuccess(StdOut, out iAccept);
            }

            // Every failure result, including RETRY, is logged here with the LPAR number.
            ErrTrace(VirtLog._FncLine()," [opr LPARConsoleLogErase Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo.ToString() + "\n" + StdErr);
            // ERROR_RESPONSE stderr goes through GetErrorInfo; everything else gets the generic
            // text with the IP.
            if (ret == C.VirtResult.ERROR_RESPONSE)
            {
                // SargonからのErrorResponse
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Sargon以外からのErr、Firewall要因含む
                ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            // The failure path always reports -1 for the acceptance number.
            iAccept = -1;

            return ret;
        }

        /// <summary>
        /// HVMに対して、LPARのフロントパネルダンプを実行する(非同期)
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="LparNo"></param>
        /// <param name="ErrMsg"></param>
        /// <param name="iAccept"></param>
        /// <returns></returns>
        public C.VirtResult OprLPARFrontPanelDump(string HvmIp, string SrcIp, int LparNo, out string ErrMsg, out int iAccept)  // 非同期コマンド
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;
            string StdOut, StdErr;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The LPAR number fills the "lpar=" placeholder, as in the console log commands.
            string cmd = Cmd_OprLPARFrontPanelDump.Replace("lpar=", "lpar=" + LparNo.ToString());

            // Preset so that every return path has assigned the out parameters.
            iAccept = -1;
            ErrMsg = "";
            // Asynchronous like the log erase: the dump is only accepted here, and isSuccess
            // parses the acceptance number and decides the result.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            if (ret == C.VirtResult.SUCCESS)
            {
                // OKの場合
                return isSuccess(StdOut, out iAccept);
            }

            // Failure is logged with the LPAR number before the error text is built.
            ErrTrace(VirtLog._FncLine()," [opr LPARFrontPanelDump Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + " LparNo:" + LparNo.ToString() + "\n" + StdErr);
            // ERROR_RESPONSE is parsed through GetErrorInfo; other failures get the generic text
            // with IP and stderr.
            if (ret == C.VirtResult.ERROR_RESPONSE)
            {
                // SargonからのErrorResponse
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Sargon以外からのErr、Firewall要因含む
                ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }
            // The failure path always reports -1.
            iAccept = -1;

            return ret;
        }


        /// <summary>
        /// HVMパフォーマンスカウンタ採取有効取得コマンド実施
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="OutMsg"></param>
        /// <param name="ErrMsg"></param>
        public C.VirtResult GetHvmPerfMonEnable(string HvmIp, string SrcIp, out string OutMsg, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string cmd = Cmd_GetHvmPerfMonEnable;
            // Raw stdout and stderr go straight to the caller: no logging, no error parsing, and
            // ErrMsg is the unprocessed stderr.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out OutMsg, out ErrMsg);

            return ret;
        }

        /// <summary>
        /// HVMパフォーマンスカウンタ採取コマンド実施
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="filePath"></param>
        /// <param name="OutMsg"></param>
        /// <param name="ErrMsg"></param>
        public C.VirtResult GetHvmPerfMon(string HvmIp, string SrcIp, string filePath, out string OutMsg, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The path is wrapped in double quotes after "filename=", so C:\a b.txt becomes
            // filename="C:\a b.txt" and a space in the path stays inside one value.
            string cmd = Cmd_GetHvmPerfMon.Replace("filename=", "filename=\"" + filePath + "\"");
            // As with the enable query, output and stderr are passed through untouched for the
            // caller to interpret.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out OutMsg, out ErrMsg);

            return ret;
        }

        /// <summary>
        /// HVMコントロールカウンタ情報収集コマンド実施
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="filename"></param>
        /// <param name="HvmCtlStats"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public C.VirtResult GetHvmCtlStats(string HvmIp, string SrcIp, string filename, out CHvmControlStats HvmCtlStats, out string ErrMsg)
        {
            // The stats object is preset to an empty instance, so callers get a non-null object on
            // every failure path, including a parse exception.
            HvmCtlStats = new CHvmControlStats();
            ErrMsg = "";
            string StdOut, StdErr;
            C.VirtResult ret = C.VirtResult.SUCCESS;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // The file name is quoted in the same way as for GetHvmPerfMon.
            string cmd = Cmd_GetHvmCtlStats.Replace("filename=", "filename=\"" + filename + "\"");
            // Stdout is used only on SUCCESS, where it holds the counter text to parse.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);

            // Each result is mapped differently: SUCCESS is parsed, RETRY is logged at Info level
            // only, and anything else is logged as an error with a message from CreateErrorMsg.
            switch (ret)
            {
                case C.VirtResult.SUCCESS:
                    // OKの場合
                    try
                    {
                        // The constructor parses stdout; if it throws, the assignment does not
                        // happen and HvmCtlStats keeps the empty instance from the top of the
                        // method.
                        HvmCtlStats = new CHvmControlStats(ref StdOut);
                    }
                    catch (System.Threading.ThreadAbortException hEndeAb)
                    {
                        // A thread abort is rethrown so that it is not caught by the general
                        // handler below and turned into a data error.
                        throw hEndeAb;
                    }
                    catch (Exception e)
                    {
                        // The full stdout is written to the exception trace so the text that
                        // failed to parse can be examined.
                        VirtLog.ExceptionTrace(e, "Error occurred during HVM access. : " + HvmIp + "\n" + StdOut);
                        ErrMsg = "Error occurred during HVM access. \nTarget HVM : " + HvmIp + "\nMessage    : " + e.Message;
                        // A parse failure is reported as INVALID_DATA rather than SUCCESS, even
                        // though the command itself ran.
                        ret = VirtResult.INVALID_DATA;  // リトライ対象へ
                    }
                    break;

                // RETRY leaves ErrMsg empty and is logged only at Info level, not as an error.
                case C.VirtResult.RETRY:
                    // リトライ
                    VirtLog.MmdTrace(LogLevel.Info, " [ HVM Access (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                    break;

                default:
                    // エラー
                    ErrTrace(VirtLog._FncLine()," [ HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                    // CreateErrorMsg builds the caller-facing text from the result code, stderr
                    // and target IP.
                    ErrMsg = CreateErrorMsg(ret, StdErr, HvmIp);
                    break;
            }

            // ret may differ from the ExecuteHvmSh result when parsing changed it to INVALID_DATA.
            return ret;
        }

        /// <summary>
        /// HVMダンプのシステム出力コマンド実施(非同期コマンド)
        /// </summary>
        public C.VirtResult OprHvmDumpToSystem(string HvmIp, string SrcIp, out string OutMsg, out string ErrMsg, out int iAccept)  // 非同期コマンド
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string cmd = Cmd_OprHvmDumpToSystem;
            // Stdout is returned in OutMsg and also parsed for the acceptance number; ErrMsg is
            // raw stderr, and failures are not logged here.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out OutMsg, out ErrMsg);
            if (ret == C.VirtResult.SUCCESS)
            {
                // OKの場合
                return isSuccess(OutMsg, out iAccept);
            }

            // On failure the acceptance number is -1 and the ExecuteHvmSh result is returned
            // unchanged.
            iAccept = -1;

            return ret;
        }

        /// <summary>
        /// HVMダンプの圧縮システム出力コマンド実施(非同期コマンド)
        /// </summary>
        public C.VirtResult OprHvmDumpToSystemCompress(string HvmIp, string SrcIp, out string OutMsg, out string ErrMsg, out int iAccept)    // 非同期コマンド
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string cmd = Cmd_OprHvmDumpToSystemCompress;
            // Same flow as OprHvmDumpToSystem, but with the compressed dump template; stdout is
            // parsed for the acceptance number only on SUCCESS.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out OutMsg, out ErrMsg);
            if (ret == C.VirtResult.SUCCESS)
            {
                // OKの場合
                return isSuccess(OutMsg, out iAccept);
            }

            // On failure the acceptance number is -1.
            iAccept = -1;

            return ret;
        }

        /// <summary>
        /// HVMダンプデータ取得コマンド実施
        /// </summary>
        public C.VirtResult GetHvmDumpData(string HvmIp, string SrcIp, string filename, string Offset, out string OutMsg, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string cmd = Cmd_GetHvmDumData;
            // The file name is quoted; the offset that follows is inserted as given, unquoted and
            // unchecked, so Offset "4096" gives "offset=4096".
            cmd = cmd.Replace("filename=", "filename=\"" + filename + "\"");
            cmd = cmd.Replace("offset=", "offset=" + Offset);
            // Output and stderr are returned raw for the caller to interpret.
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out OutMsg, out ErrMsg);

            return ret;
        }

        /// <summary>
        /// HVMダンプデータ取得コマンド実施(オフセット指定なし)
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SrcIp"></param>
        /// <param name="filename"></param>
        /// <param name="OutMsg"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public C.VirtResult GetHvmDumpDataNotLoop(string HvmIp, string SrcIp, string filename, out string OutMsg, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string cmd = Cmd_GetHvmDumData;
            cmd = cmd.Replace("filename=", "filename=\"" + filename + "\"");
            // Uses the same template as GetHvmDumpData but deletes the "offset=" key, so the
            // command is sent with no offset at all.
            cmd = cmd.Replace("offset=", "");
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out OutMsg, out ErrMsg);

            return ret;
        }

        /// <summary>
        /// HVM圧縮ダンプデータ取得コマンド実施
        /// </summary>
        public C.VirtResult GetHvmDumDataCompress(string HvmIp, string SrcIp, string filename, out string OutMsg, out string ErrMsg)
        {
            // The initial SUCCESS is replaced by the ExecuteHvmSh result.
            C.VirtResult ret = C.VirtResult.SUCCESS;

            // Both IPs are normalized before use.
            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            string cmd = Cmd_GetHvmDumDataCompress;
            // Only the quoted file name is filled in; this template is used without an offset.
            cmd = cmd.Replace("filename=", "filename=\"" + filename + "\"");
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out OutMsg, out ErrMsg);

            return ret;
        }

        /// <summary>
        /// Queries migration state for all LPARs at once and returns it parsed into a
        /// CHvmMigrationInfo; on failure the object is empty and ErrMsg explains why.
        /// </summary>
        public C.VirtResult GetLparMigrationStatus(string HvmIp, string SrcIp, out CHvmMigrationInfo adpMigInfo, out string ErrMsg)
        {
            C.VirtResult ret = C.VirtResult.SUCCESS;
            // Preset so that callers receive an empty, non-null object on every failure path.
            adpMigInfo = new CHvmMigrationInfo();
            string StdOut, StdErr;

            HvmIp = AdapterLib.TrimIpZeroExtend(HvmIp);
            SrcIp = AdapterLib.TrimIpZeroExtend(SrcIp);
            // "all" replaces a single LPAR number, so one call reports every LPAR.
            string cmd = Cmd_GetLparMigration.Replace("lpar=", "lpar=all");

            ErrMsg = "";
            ret = ExecuteHvmSh(HvmIp, cmd, SrcIp, ShTimeOut, out StdOut, out StdErr);
            // Only SUCCESS output is parsed; the parser ignores any section it does not recognize.
            if (ret == C.VirtResult.SUCCESS)
            {
                // OKの場合
                ConvertLparMigStaData(StdOut, out adpMigInfo);
            }
            else if (ret == C.VirtResult.ERROR_RESPONSE || ret == C.VirtResult.INVALID_DATA)
            {
                // This trace omits the space before the IP that the generic branch includes;
                // otherwise the two log lines match.
                ErrTrace(VirtLog._FncLine()," [Get LparMigration Status Command HVM Access Fail (" + ret.ToString() + ") ]" + HvmIp + "\n" + StdErr);
                // SargonからのErrorResponse
                ErrMsg = GetErrorInfo(StdErr).ToString();
            }
            else
            {
                // Covers RETRY and every other result, logged at error level with raw stderr.
                ErrTrace(VirtLog._FncLine()," [Get LparMigration Status Command HVM Access Fail (" + ret.ToString() + ") ] " + HvmIp + "\n" + StdErr);
                // Sargon以外からのErr、Firewall要因含む
                ErrMsg += "Internal Error \nTarget HVM : " + HvmIp + "\nMessage    : " + StdErr;
            }

            // The result code is passed up unchanged, including on parse paths.
            return ret;
        }

        /// <summary>
        /// Walks the output line by line and hands each known section header to its parser, which
        /// returns the index of the last line it consumed.
        /// </summary>
        private void ConvertLparMigStaData(string StdOut, out CHvmMigrationInfo adpMigInfo)
        {
            adpMigInfo = new CHvmMigrationInfo();
            // 改行統一
            string[] Lines = StdOut.Replace("\r\n", "\n").Split('\n');

            for (int idx = 0; idx < Lines.Count(); idx++)
            {
                string[] Items = Lines[idx].Split('\t');
                if (Lines[idx].Contains("[LPAR_MIGRATION_FACILITY]"))
                {
                    // When a parser reaches the end of input it returns Lines.Count(), and the
                    // check below stops the walk before Lines[idx] would go out of range.
                    idx = Get_LPAR_MIGRATION_FACILITY(ref Lines, idx, adpMigInfo);
                    if (idx >= Lines.Count())
                    {
                        return;
                    }
                }
                // The three checks run in sequence in one pass on the updated idx, so a parser can
                // start on the same iteration in which an earlier one returned.
                if (Lines[idx].Contains("[LPAR_MIGRATION_INFORMATION]"))
                {
                    idx = Get_LPAR_MIGRATION_INFORMATION(ref Lines, idx, adpMigInfo);
                    if (idx >= Lines.Count())
                    {
                        return;
                    }
                }
                // The WWNSW section parser is called with the same contract: it returns the last
                // consumed index, or Lines.Count() at the end of input.
                if (Lines[idx].Contains("[LPAR_WWNSW_INFORMATION]"))
                {
                    idx = Get_LPAR_WWNSW_INFORMATION(ref Lines, idx, adpMigInfo);
                    if (idx >= Lines.Count())
                    {
                        return;
                    }
                }
                // その他のセクション
                // 予約
            }
            return;
        } // End ConvertLparMigStaData

        /// <summary>
        /// Parses the NAME/VALUE table under [LPAR_MIGRATION_FACILITY] into MigFacMap. It returns
        /// the line before the next section header, Lines.Count() at the end of input, or StartLine
        /// when it is not positioned on its own header.
        /// </summary>
        private int Get_LPAR_MIGRATION_FACILITY(ref string[] Lines, int StartLine, CHvmMigrationInfo adpMigInfo)
        {
            int idx;
            string[] Items;  //WorkString 
            // Any line starting with "[" and containing "]" later on counts as the start of the
            // next section.
            Regex BracketMatch = new Regex(@"^\[.+\]");    // 終端検出、sectionと仮定している。

            int Row_NAME = -1;
            int clm = -1;  // カラム数
            int clm_NAME = -1;
            int clm_VALUE = -1;
            // An out-of-range start is returned unchanged, so the caller's range check ends the
            // walk.
            if (StartLine >= Lines.Count()) { return StartLine; }
            idx = StartLine;
            // セクション確認
            if (!Lines[idx].Contains("[LPAR_MIGRATION_FACILITY]")) { return StartLine; }
            // ヘッダー行の処理
            idx++;
            // A header with no column line after it returns Lines.Count(), which also ends the
            // caller's walk.
            if (idx >= Lines.Count()) { return idx; }
            Items = Lines[idx].Split('\t');
            if (Items.Count() < 1)
            {
                return StartLine;
            }
            // The header's field count becomes the exact width that each data row must match.
            clm = Items.Count();
            // Both lookups share Row_NAME by reference, and each stores a column position in
            // clm_NAME or clm_VALUE.
            AdapterLib.GetColumnIdx(ref Items, "NAME", out clm_NAME, ref Row_NAME);
            AdapterLib.GetColumnIdx(ref Items, "VALUE", out clm_VALUE, ref Row_NAME);
            // ここまでの処理で、ヘッダー行のカラム数。カラム行数（0オリジン）。各列の列数がパースされている
            idx++;
            while (idx < Lines.Count())
            {
                // 次のセクションの検出
                if (BracketMatch.IsMatch(Lines[idx]))
                {
                    // Returning one line before the header lets the caller's idx++ land on that
                    // header.
                    return idx - 1;
                }
                Items = Lines[idx].Split('\t');
                // Rows with a different number of tab fields than the header, such as blank lines,
                // are skipped rather than parsed.
                if (Items.Count() != clm)
                {
                    idx++;
                    continue;
                }
                // Rows with fewer fields than Row_NAME, as set by the column lookups, are also
                // skipped.
                if (Items.Count() < Row_NAME)
                {
                    idx++;
                    continue;
                }
                // データ行の処理
                CMigrationFacilityMap _wap = new CMigrationFacilityMap();
                // Each accepted row adds one name/value pair; pairs are kept in output order, and
                // duplicate names are not merged.
                _wap.Name = Items[clm_NAME];
                _wap.Value = Items[clm_VALUE];
                adpMigInfo.MigFacMap.Add(_wap);
                idx++;
            }
            // Reached only after the last line, so this is Lines.Count() and the caller stops.
            return idx;
        }

        /// <summary>
        /// Parses the [LPAR_MIGRATION_INFORMATION] table into one CLparMigratoinStatus per LPAR
        /// row, after taking default timeouts from a row whose L# is "*". It follows the same
        /// return-index contract as the facility parser.
        /// </summary>
        private int Get_LPAR_MIGRATION_INFORMATION(ref string[] Lines, int StartLine, CHvmMigrationInfo adpMigInfo)
        {
            int idx;
            string[] Items;  //WorkString 
            // The same section-end rule as the facility parser: a line that starts with a
            // bracketed tag.
            Regex BracketMatch = new Regex(@"^\[.+\]");    // 終端検出、sectionと仮定している。

            // Every column index starts at -1; for the optional HBA and VRAM columns, -1 still
            // there after lookup means the column is absent.
            int Row_LParNo = -1;
            int clm = -1;  // カラム数
            int clm_LParNo = -1;
            int clm_LparStatus = -1;
            int clm_MigMainStatus = -1;
            int clm_MigSubStatus = -1;
            int clm_MigExecMethod = -1;
            int clm_MigSrcDst = -1;
            int clm_MigExecStage = -1;
            int clm_MigExecTime = -1;
            int clm_MigWwnSwTime = -1;
            int clm_MigTimeOut = -1;
            int clm_WwnSwTimeOutS2 = -1;
            int clm_WwnSwStatus = -1;
            int clm_HbaSptChk = -1;
            int clm_HbaLoginTimeOut = -1;
            int clm_HbaLoginDelay = -1;
            int clm_HbaLogoutDelay = -1;
            int clm_VramTransfer = -1;
            int clm_HbaCmdRetryCount = -1;
            int clm_HbaCmdRetryInterval = -1;
            // These defaults stay -1 until a "*" row is read, and they are copied into each LPAR
            // row as that row is built.
            int _to = -1;
            int _wwntimeout = -1;
            int _hbatimeout = -1;
            // An out-of-range start is returned unchanged.
            if (StartLine >= Lines.Count()) { return StartLine; }
            idx = StartLine;
            // セクション確認
            if (!Lines[idx].Contains("[LPAR_MIGRATION_INFORMATION]")) { return StartLine; }
            // ヘッダー行の処理
            idx++;
            // A missing header line returns Lines.Count() and ends the caller's walk.
            if (idx >= Lines.Count()) { return idx; }
            Items = Lines[idx].Split('\t');
            if (Items.Count() < 1)
            {
                return StartLine;
            }
            // Data rows must have exactly this many tab fields.
            clm = Items.Count();
            // The required columns use GetColumnIdx, and all lookups share Row_LParNo by
            // reference.
            AdapterLib.GetColumnIdx(ref Items, "L#", out clm_LParNo, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "STATUS", out clm_LparStatus, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "MG_MAIN_STATUS", out clm_MigMainStatus, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "MG_SUB_STATUS", out clm_MigSubStatus, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "MG_EXEC_METHOD", out clm_MigExecMethod, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "MG_SRCDST", out clm_MigSrcDst, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "MG_EXEC_STAGE", out clm_MigExecStage, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "MG_EXEC_TIME", out clm_MigExecTime, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "WWNSW_TIME", out clm_MigWwnSwTime, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "MG_TIME_OUT", out clm_MigTimeOut, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "WWNSW_TIME_OUT", out clm_WwnSwTimeOutS2, ref Row_LParNo);
            AdapterLib.GetColumnIdx(ref Items, "WWNSW_STATUS", out clm_WwnSwStatus, ref Row_LParNo);
            // The HBA, delay, VRAM and SCSI retry columns use GetColumnIdxSafe; the code below
            // treats an index of -1 as a missing column and uses fallback values.
            AdapterLib.GetColumnIdxSafe(ref Items, "HBA_SPT_CHK", out clm_HbaSptChk, ref Row_LParNo);
            AdapterLib.GetColumnIdxSafe(ref Items, "HBA_LOGIN_TIME_OUT", out clm_HbaLoginTimeOut, ref Row_LParNo);
            AdapterLib.GetColumnIdxSafe(ref Items, "LOGIN_DELAY", out clm_HbaLoginDelay, ref Row_LParNo);
            AdapterLib.GetColumnIdxSafe(ref Items, "LOGOUT_DELAY", out clm_HbaLogoutDelay, ref Row_LParNo);
            AdapterLib.GetColumnIdxSafe(ref Items, "VRAM_TRANSFER", out clm_VramTransfer, ref Row_LParNo);
            AdapterLib.GetColumnIdxSafe(ref Items, "SCSI_CMD_RCOUNT", out clm_HbaCmdRetryCount, ref Row_LParNo);
            AdapterLib.GetColumnIdxSafe(ref Items, "SCSI_CMD_RINTERVAL", out clm_HbaCmdRetryInterval, ref Row_LParNo);
            // ここまでの処理で、ヘッダー行のカラム数。カラム行数（0オリジン）。各列の列数がパースされている
            idx++;
            while (idx < Lines.Count())
            {
                // 次のセクションの検出
                if (BracketMatch.IsMatch(Lines[idx]))
                {
                    // Returns the line before the next header so the caller's idx++ lands on it.
                    return idx - 1;
                }
                Items = Lines[idx].Split('\t');
                // Rows whose field count differs from the header are skipped.
                if (Items.Count() != clm)
                {
                    idx++;
                    continue;
                }
                // Rows with fewer fields than Row_LParNo are skipped as well.
                if (Items.Count() < Row_LParNo)
                {
                    idx++;
                    continue;
                }
                // データ行の処理
                if (Items[clm_LParNo] == "*")
                {
                    // デフォルト値取得
                    _to = AdapterLib.StrToInt32("Migration Default Time Out1", Items[clm_MigTimeOut], "*", -1);
                    _wwntimeout = AdapterLib.StrToInt32("WWNSW Default Time Out2", Items[clm_WwnSwTimeOutS2], "*", -1);
                    // The HBA login default is read only when its optional column exists;
                    // otherwise it stays -1.
                    if (clm_HbaLoginTimeOut >= 0)
                    {
                        _hbatimeout = AdapterLib.StrToInt32("HBA Login Default Time Out", Items[clm_HbaLoginTimeOut], "*", -1);
                    }
                }
                else
                {
                    // Every other accepted row becomes one status entry.
                    CLparMigratoinStatus _wms = new CLparMigratoinStatus();
                    // The LPAR number is read without the "*" and -1 arguments that the timeout
                    // fields pass.
                    _wms.LparNo = AdapterLib.StrToInt32("LparNo", Items[clm_LParNo]);
                    _wms.LparStatus = Items[clm_LparStatus];
                    _wms.MigMainStatus = Items[clm_MigMainStatus];
                    _wms.MigSubStatus = Items[clm_MigSubStatus];
                    _wms.MigExecMethod = Items[clm_MigExecMethod];
                    _wms.MigSrcDst = Items[clm_MigSrcDst];
                    _wms.MigExecStage = Items[clm_MigExecStage];
                    _wms.WwnSwStatus = Items[clm_WwnSwStatus];
                    // The time and timeout columns are read with "*" and -1 passed to StrToInt32,
                    // as in the default row.
                    _wms.MigExecTime = AdapterLib.StrToInt32("Migration Exec Time", Items[clm_MigExecTime], "*", -1);
                    _wms.WwnSwExecTime = AdapterLib.StrToInt32("Migration WwnSw Time", Items[clm_MigWwnSwTime], "*", -1);
                    _wms.MigTimeOut = AdapterLib.StrToInt32("Migration Time Out1", Items[clm_MigTimeOut], "*", -1);
                    _wms.WwnSwTimeOut = AdapterLib.StrToInt32("Migration Time Out2", Items[clm_WwnSwTimeOutS2], "*", -1);
                    // A missing login timeout column gives -1.
                    if (clm_HbaLoginTimeOut >= 0)
                    {
                        _wms.HbaLoginTimeOut = AdapterLib.StrToInt32("HBA Login Default Time Out", Items[clm_HbaLoginTimeOut], "*", -1);
                    }
                    else
                    {
                        _wms.HbaLoginTimeOut = -1;
                    }
                    // A missing HBA_SPT_CHK column is reported as "*".
                    if (clm_HbaSptChk == -1)
                    {
                        _wms.HbaSptChk = "*";
                    }
                    else
                    {
                        _wms.HbaSptChk = Items[clm_HbaSptChk];
                    }
                    // Each missing optional delay or retry column gives -1 for its field.
                    if (clm_HbaLoginDelay == -1)
                    {
                        _wms.HbaLoginDelayTime = -1;
                    }
                    else
                    {
                        _wms.HbaLoginDelayTime = AdapterLib.StrToInt32("HBA Login Delay Default Time", Items[clm_HbaLoginDelay], "*", -1);
                    }
                    if (clm_HbaLogoutDelay == -1)
                    {
                        _wms.HbaLogoutDelayTime = -1;
                    }
                    else
                    {
                        _wms.HbaLogoutDelayTime = AdapterLib.StrToInt32("HBA Logout Delay Default Time", Items[clm_HbaLogoutDelay], "*", -1);
                    }
                    if (clm_HbaCmdRetryCount == -1)
                    {
                        _wms.HbaCmdRetryCount = -1;
                    }
                    else
                    {
                        _wms.HbaCmdRetryCount = AdapterLib.StrToInt32("HBA Retry Default Count", Items[clm_HbaCmdRetryCount], "*", -1);
                    }
                    if (clm_HbaCmdRetryInterval == -1)
                    {
                        _wms.HbaCmdRetryInterval = -1;
                    }
                    else
                    {
                        _wms.HbaCmdRetryInterval = AdapterLib.StrToInt32("HBA Retry Default Interval", Items[clm_HbaCmdRetryInterval], "*", -1);
                    }
                    // VRAM transfer counts as enabled unless the column exists and holds exactly
                    // "Disable"; a missing column or any other text gives true.
                    if (clm_VramTransfer == -1)
                    {
                        _wms.VramTransferEnable = true;
                    }
                    else if (Items[clm_VramTransfer] == "Disable")
                    {
                        _wms.VramTransferEnable = false;
                    }
                    else
                    {
                        _wms.VramTransferEnable = true;
                    }
                    // Defaults are copied when the row is built, so only rows after the "*" row
                    // get them. If "*" carries MG_TIME_OUT 300, an LPAR row below it gets
                    // MigTimeOutDefault 300 if that value reads as 300, while a row above it keeps
                    // -1.
                    _wms.MigTimeOutDefault = _to;
                    _wms.WwnSwTimeOutDefault = _wwntimeout;
                    _wms.HbaLoginTimeOutDefault = _hbatimeout;
                    adpMigInfo.LparMigSta.Add(_wms);
                }
                // Both the default row and each LPAR row advance to the next line.
                idx++;
            }
            // Reached only at the end of input, returning Lines.Count() so the caller stops.
            return idx;
        }

    } // Hvm
} // ZalroDex.Adapter
