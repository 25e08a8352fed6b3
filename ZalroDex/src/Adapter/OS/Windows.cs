/*
 * Operates a remote Windows server by running local net, shutdown, wmic, logman and cmd processes
 * against the address and credentials in a RemotoInfo. Every command goes through ExecCmd, which
 * leaves the latest stdout and stderr in OutMsg and ErrMsg and stores failure text in LastErrMsg.
 * getServHostName has to run before getSystemStatistics and CreateStatisticsCounter, because it
 * sets ServHostName and moves outputServFilePath into a per-host folder that both use for file
 * names. Created counter logs are remembered in PerfConterLogNameArray and CsvPath for later stop,
 * delete and CsvFileMerge, and generated batch files are kept in a private list for deleteWmicbat.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ZalroDex.Common;
using ZalroDex.Common.VirtProcess;

namespace ZalroDex.Adapter.OS
{
    /// <summary>
    /// Windows サーバOSの操作 (net use によるログイン確認、shutdown、wmic によるシステム情報、
    /// logman によるパフォーマンスカウンタの採取)
    /// </summary>
    class Windows
    {
        /* Command */
        private const    string CmdNet = "net";
        private const    string CmdShutdown = "shutdown";
        private const    string CmdWmic = "wmic";
        private const    string CmdLogman = "logman";
        /// <summary>
        /// Suffix that marks the set-aside copy of a counter CSV; CsvFileMerge looks for the path
        /// plus _BASE.csv next to the path plus .csv.
        /// </summary>
        private const    string BaseName = "_BASE";
        /// <summary>
        /// Per-command timeout in seconds; getSystemStatistics multiplies it by the number of wmic
        /// classes in its batch.
        /// </summary>
        private const    int CmdTimeOutSec = 60;

        /* Message */
        public           string OutMsg { get; private set; }
        public           string ErrMsg { get; private set; }
        public           string LastErrMsg { get; private set; }
        public           string ServHostName { get; private set; }

        /* Statistics */
        public           bool StopStsFlg { get; set; }
        public           bool CreateCounterLog { get; private set; }
        public           bool CreateTargetServAccount { get; private set; }
        public           List<string> PerfConterLogNameArray { get; private set; }
        public           List<string> CsvPath { get; private set; }
        public           DateTime PerfEndTime { get; private set; }
        public           string outputServFilePath { get; private set; }
        // logman update に付ける終了時刻/ログイン指定
        public           string PrmEndStsTime { get; private set; }
        public           string PerfUserLogin { get; private set; }

        private          List<string> WmicBatPath = new List<string>();
        /// <summary>
        /// Resolved once per instance, relative to the executable's folder; it holds the generated
        /// wmic batch files.
        /// </summary>
        private          string TmpPath = VirtLib.GetFullPathByExeDir("..\\TmpData");

        /* target */
        private          RemotoInfo target;
        private          ZalroDex.Planning.Function.VirtFunction.VirtServerFunction myServerFnc;

        public Windows(RemotoInfo Info)
        {
            target = Info;
            OutMsg = "";
            ErrMsg = "";
            LastErrMsg = "";
            ServHostName = "";
            PerfConterLogNameArray = new List<string>();
            CsvPath = new List<string>();
            PerfEndTime = Info.EndStsTime;
            // Built with a leading space so it can be appended straight onto a logman argument
            // string; PerfUserLogin is built the same way and is empty when there is no user name,
            // so logman then runs without -u.
            PrmEndStsTime = " -e " + Info.EndStsTime.ToString("yyyy/MM/dd HH:mm:ss");
            PerfUserLogin = String.IsNullOrEmpty(Info.User) ? "" : " -u " + Info.User + " " + Info.Pass;
            outputServFilePath = Info.OutputPath;
        }

        public Windows(RemotoInfo Info, ZalroDex.Planning.Function.VirtFunction.VirtServerFunction fnc) : this(Info)
        {
            myServerFnc = fnc;
        }

        /// <summary>
        /// コマンドを実行し、出力を OutMsg/ErrMsg に残す
        /// </summary>
        private OsConnectResult ExecCmd(VirtProcess proc, string file, string args)
        {
            string stdOut, stdErr;
            VirtResult ret = proc.ExecuteProcessSync(file, args, out stdOut, out stdErr, null);
            // Null streams become empty strings, so callers can concatenate OutMsg + ErrMsg
            // without null checks.
            OutMsg = stdOut ?? "";
            ErrMsg = stdErr ?? "";
            // Both timeout codes collapse to ResponseTimeout, with the command line kept in
            // LastErrMsg.
            if (ret == VirtResult.PROCESS_TIMEOUT || ret == VirtResult.TIMEOUT)
            {
                LastErrMsg = "Timeout: " + file + " " + args;
                return OsConnectResult.ResponseTimeout;
            }
            // Any other non-success becomes CommandError, and the captured output goes to
            // LastErrMsg.
            if (ret != VirtResult.SUCCESS)
            {
                LastErrMsg = OutMsg + ErrMsg;
                return OsConnectResult.CommandError;
            }
            return OsConnectResult.Success;
        }

        private OsConnectResult ExecCmd(string file, string args)
        {
            return ExecCmd(new VirtProcess(CmdTimeOutSec), file, args);
        }

        private string WmicNode
        {
            // The trailing space lets the wmic class or alias follow directly, giving for example
            // /node:"ADDR" /user:"u" /password:"p" os get /format:csv.
            get { return "/node:\"" + target.IPAddr + "\" /user:\"" + target.User + "\" /password:\"" + target.Pass + "\" "; }
        }

        /// <summary>
        /// 対象サーバの IPC$ に接続してログインできるか確認する
        /// </summary>
        public OsConnectResult execWinLoginTry(RemotoInfo Info, out string Msg)
        {
            OsConnectResult ret = ExecCmd(CmdNet, "use \\\\" + Info.IPAddr + "\\IPC$ /user:" + Info.User + " " + Info.Pass);
            // Msg is captured before the /delete call below, because that call overwrites OutMsg
            // and ErrMsg.
            Msg = OutMsg + ErrMsg;
            if (ret != OsConnectResult.Success)
            {
                VirtLog.Trace(LogType.AdpOs, LogLevel.Warning, VirtLog._FncLine() + Info.IPAddr + " net use Failed. Msg:" + Msg);
                // Timeouts pass through unchanged; every other failure is reported as UserError.
                return (ret == OsConnectResult.ResponseTimeout) ? ret : OsConnectResult.UserError;
            }
            // Drops the IPC$ session opened above; its result is ignored and Success is returned
            // either way.
            ExecCmd(CmdNet, "use \\\\" + Info.IPAddr + "\\IPC$ /delete");
            return OsConnectResult.Success;
        }

        /// <summary>
        /// 対象サーバをシャットダウンする
        /// </summary>
        public OsConnectResult execWinShutdown(RemotoInfo Info, out string Msg)
        {
            // The login check serves as a reachability test, and its failure code is returned as
            // is.
            OsConnectResult ret = execWinLoginTry(Info, out Msg);
            if (ret != OsConnectResult.Success)
            {
                return ret;
            }
            // /s shuts down, /f forces running applications closed, /t 0 removes the delay and /m
            // names the remote machine.
            ret = ExecCmd(CmdShutdown, "/s /f /t 0 /m \\\\" + Info.IPAddr);
            Msg = OutMsg + ErrMsg;
            // A successful command is reported as ExecutedShutdown rather than Success.
            return (ret == OsConnectResult.Success) ? OsConnectResult.ExecutedShutdown : ret;
        }

        /// <summary>
        /// 対象サーバのホスト名を取得する
        /// </summary>
        public OsConnectResult getServHostName()
        {
            OsConnectResult ret = ExecCmd(CmdWmic, WmicNode + "computersystem get name");
            if (ret != OsConnectResult.Success)
            {
                return ret;
            }
            // wmic prints a Name header and then the value, for example Name, SRV01 and trailing
            // blank lines. CRs are removed, lines are trimmed, and the first non-empty line other
            // than the header is taken.
            string name = OutMsg.Replace("\r", "").Split('\n').Select(l => l.Trim())
                                .FirstOrDefault(l => l.Length != 0 && !l.Equals("Name", StringComparison.OrdinalIgnoreCase));
            if (String.IsNullOrEmpty(name))
            {
                LastErrMsg = "No host name: " + OutMsg;
                return OsConnectResult.ExecCmdError;
            }
            ServHostName = name;
            // From here on, output files go under a subfolder named after the host, for example
            // OutputPath\SRV01.
            outputServFilePath = Path.Combine(target.OutputPath, ServHostName);
            return OsConnectResult.Success;
        }

        /// <summary>
        /// 対象サーバのパフォーマンスログ機能(logman)が使えるか確認する
        /// </summary>
        public OsConnectResult isCheckPerfmon()
        {
            OsConnectResult ret = ExecCmd(CmdLogman, "query -s " + target.IPAddr);
            // Any logman failure, a timeout included, is reported as ExecPerfmonError.
            return (ret == OsConnectResult.Success) ? ret : OsConnectResult.ExecPerfmonError;
        }

        /// <summary>
        /// wmic のバッチファイルでシステム情報(OS、CPU、メモリ、ディスク、NIC)を出力先に取得する
        /// </summary>
        public OsConnectResult getSystemStatistics()
        {
            try
            {
                Directory.CreateDirectory(outputServFilePath);
                Directory.CreateDirectory(TmpPath);
                // Five classes, so the batch runs five wmic commands and the timeout below is 60 x
                // 5 = 300 seconds.
                string[] classes = { "os", "cpu", "memorychip", "logicaldisk", "nicconfig" };
                StringBuilder bat = new StringBuilder();
                foreach (string c in classes)
                {
                    // Each command appends (>>) its CSV to the same <host>_System.csv, so a rerun
                    // adds to an existing file rather than replacing it.
                    bat.AppendLine(CmdWmic + " " + WmicNode + c + " get /format:csv >> \""
                                   + Path.Combine(outputServFilePath, ServHostName + "_System.csv") + "\"");
                }
                // Dots in the address become underscores, so A.B.C.D gives wmic_A_B_C_D.bat; the
                // path is recorded so deleteWmicbat can remove it.
                string batPath = Path.Combine(TmpPath, "wmic_" + target.IPAddr.Replace('.', '_') + ".bat");
                File.WriteAllText(batPath, bat.ToString());
                WmicBatPath.Add(batPath);
                return ExecCmd(new VirtProcess(CmdTimeOutSec * classes.Length), "cmd", "/c \"" + batPath + "\"");
            }
            catch (Exception ex)
            {
                // Directory or file errors are reported as FileError, with the exception message
                // in LastErrMsg.
                VirtLog.ExceptionTrace(ex, "");
                LastErrMsg = ex.Message;
                return OsConnectResult.FileError;
            }
        }

        /// <summary>
        /// 作成した wmic バッチファイルを消す
        /// </summary>
        public void deleteWmicbat()
        {
            foreach (string bat in WmicBatPath)
            {
                try
                {
                    if (File.Exists(bat))
                    {
                        File.Delete(bat);
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be deleted is only logged; the loop continues, and the
                    // list is still cleared afterwards.
                    VirtLog.ExceptionTrace(ex, "");
                }
            }
            WmicBatPath.Clear();
        }

        /// <summary>
        /// CPU/メモリ/NIC/ディスクのカウンタログを logman で作成して開始する
        /// </summary>
        public OsConnectResult CreateStatisticsCounter(ref string Msg)
        {
            // Each pair is a short suffix used in the log and file names and the counter path
            // passed to logman -c.
            string[][] counters = {
                new string[] { "CPU", "\\Processor(*)\\% Processor Time" },
                new string[] { "Memory", "\\Memory\\Available MBytes" },
                new string[] { "NIC", "\\Network Interface(*)\\Bytes Total/sec" },
                new string[] { "Disk", "\\PhysicalDisk(*)\\Disk Bytes/sec" },
            };
            VirtProcess proc = new VirtProcess(CmdTimeOutSec);
            Directory.CreateDirectory(outputServFilePath);
            foreach (string[] c in counters)
            {
                // With host SRV01, the CPU entry becomes log VNavi_SRV01_CPU writing to
                // OutputPath\SRV01\SRV01CPU; CsvFileMerge later expects that path plus .csv.
                string name = "VNavi_" + ServHostName + "_" + c[0];
                string csv = Path.Combine(outputServFilePath, ServHostName + c[0]);
                // -si sets the sample interval and -b the begin time; PrmEndStsTime and
                // PerfUserLogin add the end time and the optional credentials.
                string args = "create counter " + name + " -s " + target.IPAddr + " -c \"" + c[1] + "\" -si " + target.Interval
                            + " -f csv -o \"" + csv + "\"" + " -b " + target.StartStsTime.ToString("yyyy/MM/dd HH:mm:ss")
                            + PrmEndStsTime + PerfUserLogin;
                OsConnectResult ret = ExecCmd(proc, CmdLogman, args);
                Msg = OutMsg + ErrMsg;
                // A failed create stops the loop, but counters created and started in earlier
                // passes stay running and remain listed.
                if (ret != OsConnectResult.Success)
                {
                    return OsConnectResult.ExecPerfmonError;
                }
                // The name and CSV path are recorded before start is tried, so a log that was
                // created but failed to start can still be found for stop and delete.
                CreateCounterLog = true;
                PerfConterLogNameArray.Add(name);
                CsvPath.Add(csv);
                ret = ExecPerfCmd(proc, "start " + name, "start " + name);
                if (ret != OsConnectResult.Success)
                {
                    return ret;
                }
            }
            PerfEndTime = target.EndStsTime;
            return OsConnectResult.Success;
        }

        /// <summary>
        /// logman のサブコマンドを対象サーバに対して実行する
        /// </summary>
        public OsConnectResult ExecPerfCmd(VirtProcess proc, string Args, string Name)
        {
            // Every subcommand is aimed at the target with -s; Name only prefixes LastErrMsg on
            // failure.
            OsConnectResult ret = ExecCmd(proc, CmdLogman, Args + " -s " + target.IPAddr);
            if (ret != OsConnectResult.Success)
            {
                LastErrMsg = Name + ": " + OutMsg + ErrMsg;
                return OsConnectResult.ExecPerfmonError;
            }
            return OsConnectResult.Success;
        }

        /// <summary>
        /// カウンタログを停止して削除する
        /// </summary>
        public OsConnectResult deletePerfmonLog(string LogName, VirtProcess proc)
        {
            // The stop result is discarded, so delete is attempted even if stop fails; only the
            // delete result is returned.
            ExecPerfCmd(proc, "stop " + LogName, "stop " + LogName);
            return ExecPerfCmd(proc, "delete " + LogName, "delete " + LogName);
        }

        /// <summary>
        /// 途中で退避した CSV (_BASE) と現在の CSV を1つにまとめる (現在分のヘッダ行は除く)
        /// </summary>
        public void CsvFileMerge()
        {
            foreach (string path in CsvPath)
            {
                try
                {
                    string basePath = path + BaseName + ".csv";
                    string curPath = path + ".csv";
                    // Without a set-aside _BASE file there is nothing to merge, and the current
                    // CSV is left untouched.
                    if (!File.Exists(basePath))
                    {
                        continue;
                    }
                    List<string> lines = File.ReadAllLines(basePath).ToList();
                    if (File.Exists(curPath))
                    {
                        // The current file's first line is its header and is skipped: a base of
                        // header plus 10 rows and a current file of header plus 5 rows merge into
                        // header plus 15 rows. If the current file is missing, the base content
                        // alone is written under the current name.
                        lines.AddRange(File.ReadAllLines(curPath).Skip(1));
                    }
                    File.WriteAllLines(curPath, lines);
                    File.Delete(basePath);
                }
                catch (Exception ex)
                {
                    // A failure on one file is logged and recorded, and the remaining paths are
                    // still processed.
                    VirtLog.ExceptionTrace(ex, "");
                    LastErrMsg = ex.Message;
                }
            }
        }

        /// <summary>
        /// 採取用に作成したアカウントを対象サーバから消す
        /// </summary>
        public void DeleteTargetServPerfmonAccount()
        {
            // Does nothing unless the flag is set; the flag is cleared afterwards whatever the
            // wmic result.
            if (!CreateTargetServAccount)
            {
                return;
            }
            ExecCmd(CmdWmic, WmicNode + "useraccount where name=\"" + target.User + "\" delete");
            CreateTargetServAccount = false;
        }
    }
}
