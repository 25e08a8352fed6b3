/*
 * Collects performance statistics from one remote Linux server over SSH, and separately runs
 * single plink commands through cmd.exe to shut a Linux host down or test its login. Collection
 * expects the calls getHostName, createWorkDir, createShell, scp_FileSend, WatchStatistics,
 * scp_FileGet and DeleteWorkSpece in that order. Each step fills instance state the next one
 * reads: the host name, the remote work folder, and the per-Typeinfo dictionaries of script paths,
 * data paths and process IDs. Generated ksh scripts sample in the background on the server, append
 * output to files in the work folder and write a Complete_ marker when their window ends.
 * WatchStatistics polls them until the end time, restarts them after a connection loss and kills
 * those still running at the end. All remote commands go through ExecLinCmd and ExecConnect, which
 * retry and leave the last output in Out/Err and OutMsg/ErrMsg.
 */
using System;
using System.Collections.Generic;
using Tamir.SharpSsh;
using Tamir.SharpSsh.jsch;
using System.IO;
using System.Data.SqlClient;
using System.Text;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using ZalroDex.Common;
namespace ZalroDex.Adapter.OS
{
    /// <summary>
    /// Holds the state for one target server; a Typeinfo entry missing from a dictionary because
    /// its step did not run makes a later indexer throw KeyNotFoundException.
    /// </summary>
    class Linux
    {
        /* Work Folder Setting */
        private const    string WorkDirTmpName  = "VNavi";
        /// <summary>
        /// Used only in the local script file names under TmpPath, e.g. host web01 and type _CPU
        /// give web01_VNavi_CPU.sh; the uploaded copies drop it.
        /// </summary>
        private const    string UniqueName = "_VNavi";
        /// <summary>
        /// Prefix of the marker file each sampler script writes when its window ends, e.g.
        /// Complete_web01_CPU.txt; WatchStatistics looks for that exact name with ls and stores
        /// this string in CollectCompCheck once found.
        /// </summary>
        private const    string CollectCompName = "Complete_";
        /// <summary>
        /// Suffix for the local copy of an earlier result file: scp_FileGet turns web01_CPU.txt
        /// into web01_CPU_BASE.txt before downloading, and FileMerge appends the new data to it and
        /// renames it back.
        /// </summary>
        private const    string BaseName = "_BASE";

        // check ssh compoment version
        private const string SshCompoVer60 = "0.60.0.0";
        private const string SshCompoVer61 = "0.61.0.0";
        private const string SshCompoVer62 = "0.62.0.0";
        private const string SshCompoVer63 = "0.63.0.0";
        private const string SshCompoVer64 = "0.64.0.0";

        /// <summary>
        /// isSshCompExist rejects any configured path that does not contain this text, compared
        /// case-sensitively.
        /// </summary>
        private string       SshCompoName = "plink.exe"; // default


        /// <summary>
        /// Retry budget for connects, commands and SCP transfers; the loops run rCount from 0 to
        /// this value inclusive, allowing up to six attempts, while ExecLinCmd stops rerunning a
        /// failing exit code after five runs.
        /// </summary>
        private const    int DefaultRetryCount = 5;

        /* Message */
        private          string Out;
        /// <summary>
        /// Err, together with Out, receives stderr and stdout of the last plink run or remote
        /// command; ExecLinCmd clears both before each command, and the result parsers overwrite
        /// Err with a short normalized message.
        /// </summary>
        private          string Err;
        /// <summary>
        /// Copies of Out and Err taken when ExecLinCmd finishes or gives up, or when ExecConnect
        /// gives up; callers read them after a command, e.g. the PID printed by ps.
        /// </summary>
        public           string OutMsg { get; private set; }
        public           string ErrMsg { get; private set; }
        /// <summary>
        /// Set just before a method returns a failure code, from OutMsg plus ErrMsg or from the
        /// exception message, so it describes the step that failed.
        /// </summary>
        public           string LastErrMsg { get; private set; }
        /* Received by execCmd */
        public           string workDirPath { get; private set; }
        /// <summary>
        /// Local folder, target.OutputPath plus a backslash plus the host name, into which
        /// scp_FileGet downloads the result files.
        /// </summary>
        public           string OutputServPath { get; private set; }
        /// <summary>
        /// Output of the remote hostname command without newlines; it prefixes every script, data
        /// and marker file name, so getHostName has to run before createShell.
        /// </summary>
        public           string ServHostName { get; private set; }

        /// <summary>
        /// createShell fills OriginScriptPath with local script paths and OutputDataName with data
        /// file names, scp_FileSend fills AheadScriptPath with remote script paths, and
        /// WatchStatistics fills OutputDataPath with remote data file paths.
        /// </summary>
        private          Dictionary<Typeinfo, string> OriginScriptPath = new Dictionary<Typeinfo, string>();
        private          Dictionary<Typeinfo, string> AheadScriptPath = new Dictionary<Typeinfo, string>();
        private          Dictionary<Typeinfo, string> OutputDataPath = new Dictionary<Typeinfo, string>();
        private          Dictionary<Typeinfo, string> OutputDataName = new Dictionary<Typeinfo, string>();
        /// <summary>
        /// Per type, empty until WatchStatistics finds that type's marker file, then holds
        /// CollectCompName; only the three-argument constructor fills it, so WatchStatistics needs
        /// an instance built that way.
        /// </summary>
        private          Dictionary<Typeinfo, string> CollectCompCheck = new Dictionary<Typeinfo, string>();
        /// <summary>
        /// PID text printed by ps for each sampler script except _System, compared as a string with
        /// later ps output and used as the kill target at the end.
        /// </summary>
        private          Dictionary<Typeinfo, string> ProcessID = new Dictionary<Typeinfo, string>();
        /// <summary>
        /// Set by createWorkDir once mkdir succeeds; CreateLinuxShell is set by createShell and
        /// cleared in the finally block of scp_FileSend.
        /// </summary>
        public           bool CreateWorkFolder;
        public           bool CreateLinuxShell;

        /// <summary>
        /// Local folder for generated scripts and the resume file, resolved relative to the
        /// executable directory; createShell creates it when missing.
        /// </summary>
        private          string TmpPath = Common.VirtLib.GetFullPathByExeDir("..\\TmpData");
        /* target */
        private          RemotoInfo target;

        /* 2014/05/28 Added V3.1 getLinuxFolderSize()   */
        public           long FolderSize { get; private set; }

        /* 2014/07/08 Added V3.2 WatchStatistics()      */
        public           bool StopStsFlg { get; set; }

        /* 2014/09/30 Added V3.3 Web Server             */
        private          ZalroDex.Planning.Function.VirtFunction.VirtServerFunction myServerFnc;

        /* 2016/05/10 Added V3.5 Dynamic Realocation    */
        private static   object RunCmdLock = new object();

        /* Constructor */
        public Linux()
        {
            Out = "";
            Err = "";
        }

        /* Constructor */
        public Linux(RemotoInfo Info)
        {
            Out = "";
            Err = "";
            target = Info;
        }

        /* Constructor */
        public Linux(RemotoInfo Info, ZalroDex.Planning.Function.VirtFunction.VirtServerFunction fnc)
        {
            Out = "";
            Err = "";
            target = Info;
            myServerFnc = fnc;

            // Starts every type with an empty completion mark so the collect check in
            // WatchStatistics can index CollectCompCheck without KeyNotFoundException; this
            // constructor also supplies the status sink that WatchStatistics updates.
            foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
            {
                CollectCompCheck[type] = "";
            }
        }
        // 
        // Shutdown of Linux
        // 
        public OsConnectResult execLinShutdown(RemotoInfo Target, out string errmsg)
        {
            // errmsg has to be assigned before the early returns, so it starts with whatever the
            // previous run left in Err; isSshCompExist then overwrites it.
            errmsg = Err;
            OsConnectResult ret;
            // The plink path comes from the shared options; the target's user and password go on
            // the plink command line rather than through SharpSsh.
            string SshExePath = Resource.CResource.option.SshExePath;
            string IPAddrStr = OSAdapter.setDoubleQuotation(Target.IPAddr);

            ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "Execute Shutdown Linux - Call execLinShutdown(" + Target.IPAddr + ")");

            // A path not naming plink.exe, or a missing file, ends here with NoExistSshCompo and
            // the message set by isSshCompExist.
            Common.VirtResult res = isSshCompExist(out errmsg, SshExePath);
            if(res != Common.VirtResult.SUCCESS)
            {
                return OsConnectResult.NoExistSshCompo;
            }

            string SshVersion;
            // The file version picks which of the three result parsers reads the plink outcome
            // below.
            res = GetSshCompViersion(SshExePath, out SshVersion);
            if (res.isError())
            {
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                Common.VirtLog._FncLine() + "Get File Version of SSH component failed : ret:" + res.ToString());
                errmsg = "Please reconfirm the SSH component. FileName: [ " + SshExePath + " ]";
                return OsConnectResult.NoExistFile;
            }

            Common.VirtProcess.VirtProcess vp = new Common.VirtProcess.VirtProcess(60);
            // The command runs through the interpreter named by ComSpec with /C because the
            // command line pipes echo output into plink, which needs a shell.
            string program = Environment.GetEnvironmentVariable("ComSpec");
            // Only the executable path is wrapped in quotes here; user@host and password go
            // through QuoteForCmd, which also caret-escapes cmd.exe metacharacters, e.g. the
            // password p"w becomes ^"p\^"w^".
            SshExePath = OSAdapter.setDoubleQuotation(SshExePath);

            // plink for normal linux; with -batch the piped n answers no prompt: a host key not in plink's cache (unknown or changed) abandons the connection
            string param = "/C echo n | " + SshExePath + " -batch " + QuoteForCmd(Target.User + "@" + Target.IPAddr) + " -pw " + QuoteForCmd(Target.Pass) + " shutdown -h now";

            // execute -> no response
            vp.ExecuteProcessSync(program, param, out Out, out Err, false, null);

            // ExecuteProcessSync has filled the Out and Err fields; the parser chosen by version
            // rewrites the Err field, and its result sets both the log level below and the return
            // value.
            if (SshVersion == SshCompoVer60)
            {
                ret = getLinOsConnectResult(vp, Out, Err, Common.OsConnectType.OS_SHUTDOWN);
            }
            else if (SshVersion == SshCompoVer61 || SshVersion == SshCompoVer62)
            {
                ret = getLinOsConnectResultFor61(vp, Out, Err, Common.OsConnectType.OS_SHUTDOWN);
            }
            else
            {
                ret = getLinOsConnectResultFor63(vp, Out, Err, Common.OsConnectType.OS_SHUTDOWN);
            }

            // ShutdownWarning is the parsers' catch-all for unmatched stderr with a failing exit;
            // here it is logged only as a warning, while IPError, UserError and the other failure
            // codes are logged as errors.
            if(ret == OsConnectResult.ShutdownWarning)
            {
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                Common.VirtLog._FncLine() + Err.Replace("\r\n", " "));
            }
            else if (ret != OsConnectResult.Success)
            {
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                Common.VirtLog._FncLine() + Err.Replace("\r\n", " "));
            }
            else
            {
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "    result OK");
            }

            // Reads the field after the parser normalized it, so callers get texts like Access
            // denied rather than plink's full stderr; on Success it holds the raw stderr, possibly
            // empty.
            errmsg = Err;

            return ret;
        }

        // 
        // Login try to Linux
        // 
        public OsConnectResult execLinLoginTry(RemotoInfo Target, out string errmsg)
        {
            errmsg = Err;
            OsConnectResult ret;
            string SshExePath = Resource.CResource.option.SshExePath;
            string IPAddrStr = OSAdapter.setDoubleQuotation(Target.IPAddr);

            ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "Execute Login try Linux - Call execLinLoginTry(" + Target.IPAddr + ")");

            Common.VirtResult res = isSshCompExist(out errmsg, SshExePath);
            if (res != Common.VirtResult.SUCCESS)
            {
                return OsConnectResult.NoExistSshCompo;
            }

            string SshVersion;
            res = GetSshCompViersion(SshExePath, out SshVersion);
            if (res.isError())
            {
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                Common.VirtLog._FncLine() + "Get File Version of SSH component failed : ret:" + res.ToString());
                errmsg = "Please reconfirm the SSH component. FileName: [ " + SshExePath + " ]";
                return OsConnectResult.NoExistFile;
            }

            Common.VirtProcess.VirtProcess vp = new Common.VirtProcess.VirtProcess(60);
            string program = Environment.GetEnvironmentVariable("ComSpec");
            SshExePath = OSAdapter.setDoubleQuotation(SshExePath);

            // plink for normal linux; with -batch the piped n answers no prompt: a host key not in plink's cache (unknown or changed) abandons the connection
            string param = "/C echo n | " + SshExePath + " -batch " + QuoteForCmd(Target.User + "@" + Target.IPAddr) + " -pw " + QuoteForCmd(Target.Pass) + " ls";

            // Runs ls only so that a command executes after login; its output is not used, and the
            // same quoting and version dispatch as in execLinShutdown apply.
            vp.ExecuteProcessSync(program, param, out Out, out Err, false, null);

            // None of the three parsers reads its ConnectType argument, so the outcome depends
            // only on exit code and stderr.
            if (SshVersion == SshCompoVer60)
            {
                ret = getLinOsConnectResult(vp, Out, Err, Common.OsConnectType.OS_SHUTDOWN);
            }
            else if (SshVersion == SshCompoVer61 || SshVersion == SshCompoVer62)
            {
                ret = getLinOsConnectResultFor61(vp, Out, Err, Common.OsConnectType.OS_SHUTDOWN);
            }
            else
            {
                ret = getLinOsConnectResultFor63(vp, Out, Err, Common.OsConnectType.OS_SHUTDOWN);
            }
            
            // Every result other than Success, ShutdownWarning included, is logged as an error
            // here, unlike in execLinShutdown.
            if (ret != OsConnectResult.Success)
            {
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                Common.VirtLog._FncLine() + Err.Replace("\r\n", " "));
            }
            else
            {
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "    result OK");
            }

            errmsg = Err;

            return ret;
        }


        // 
        // 
        // 
        public OsConnectResult getLinOsConnectResult(Common.VirtProcess.VirtProcess vp, string Out, 
            string Err, Common.OsConnectType ConnectType)
        {
            // Parser for plink 0.60: stderr substrings are checked first, in this order, and the
            // first match wins and replaces Err with the short text; only when none matches does
            // the exit code decide, so exit 0 with Access denied in stderr still gives UserError.
            OsConnectResult retConnectStatus;

            string HostNotExistMsg = "Host does not exist";
            string ConnectTimeoutMsg = "Connection timed out";
            string ConnectRefuseMsg = "Connection refused";
            string AuthenticateFailMsg = "Access denied";
            string CmdErrorMsg = "command not found";
            string NoSSHPortMsg = "No route to host";
            string ResetNewCacheMessage = "Store key in cache? (y/n)";

            
            // The exit code is logged as uint, so a negative code such as -1 appears as
            // 4294967295.
            Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "ExecCmd [ExitCode]=" + (uint)vp.ExitCode + ", [StdErr]=\"" + Err + "\"" );

            // Timeout, refusal and unknown host all map to IPError and all report the text
            // Connection timed out.
            if( Err.Contains(ConnectTimeoutMsg) || Err.Contains(ConnectRefuseMsg) || Err.Contains(HostNotExistMsg))
            {
                Err = ConnectTimeoutMsg;
                retConnectStatus = OsConnectResult.IPError;
            }
            else 
            if(Err.Contains(AuthenticateFailMsg))
            {
                Err = AuthenticateFailMsg;
                retConnectStatus = OsConnectResult.UserError;
            }
            else
            if(Err.Contains(CmdErrorMsg))
            {
                Err = CmdErrorMsg;
                retConnectStatus = OsConnectResult.CommandError;
            }
            else
            if(Err.Contains(NoSSHPortMsg))
            {
                Err = NoSSHPortMsg;
                retConnectStatus = OsConnectResult.NoSSHPort;
            }
            else
            if ((vp.ExitCode == 0) &&
                ((Err == "")  ||
                 (Err.Contains(ResetNewCacheMessage))))
            {
                // Success needs exit code 0 and either empty stderr or stderr containing the
                // host-key cache prompt.
                Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                    Common.VirtLog._FncLine() + "    result OK");
                retConnectStatus = OsConnectResult.Success;
            }
            else
            {
                // Shutdown command -> no respons and NG result
                Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                    Common.VirtLog._FncLine() + "ExitCode:" + vp.ExitCode + "  result NG");

                // Everything else, e.g. exit 1 with empty stderr, becomes ShutdownWarning.
                retConnectStatus = OsConnectResult.ShutdownWarning;
            }

            // The parameter Err was reassigned above; writing it back to the field is how
            // execLinShutdown and execLinLoginTry receive the normalized message.
            this.Err = Err;
            Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "ExecCmd return=" + retConnectStatus.ToString());
            return retConnectStatus;
        }

        //SshExe（0.61以降）、TeraTermSSHBat用
        public OsConnectResult getLinOsConnectResultFor61(Common.VirtProcess.VirtProcess vp, string Out, 
            string Err, Common.OsConnectType ConnectType)
        {
            // Parser for plink 0.61 and 0.62: exit code 0 alone means Success whatever stderr
            // holds; only a nonzero code reaches the substring checks, where Access denied is
            // tested last.
            OsConnectResult retConnectStatus;

            string HostNotExistMsg = "Host does not exist";
            string ConnectTimeoutMsg = "Connection timed out";
            string ConnectRefuseMsg = "Connection refused";
            string AuthenticateFailMsg = "Access denied";
            string CmdErrorMsg = "command not found";
            string NoSSHPortMsg = "No route to host";

            Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "ExecCmd [ExitCode]=" + (uint)vp.ExitCode + ", [StdErr]=\"" + Err + "\"");

            if (vp.ExitCode == 0)
            {
                Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                    Common.VirtLog._FncLine() + "    result OK");
                retConnectStatus = OsConnectResult.Success;
            }
            else
            if (Err.Contains(ConnectTimeoutMsg) || Err.Contains(ConnectRefuseMsg) || Err.Contains(HostNotExistMsg))
            {
                Err = ConnectTimeoutMsg;
                retConnectStatus = OsConnectResult.IPError;
            }
            else
            if (Err.Contains(CmdErrorMsg))
            {
                Err = CmdErrorMsg;
                retConnectStatus = OsConnectResult.CommandError;
            }
            else
            if (Err.Contains(NoSSHPortMsg))
            {
                Err = NoSSHPortMsg;
                retConnectStatus = OsConnectResult.NoSSHPort;
            }
            else
            if (Err.Contains(AuthenticateFailMsg))
            {
                Err = AuthenticateFailMsg;
                retConnectStatus = OsConnectResult.UserError;
            }
            else
            {
                // Shutdown command -> no respons and NG result
                retConnectStatus = OsConnectResult.ShutdownWarning;
            }

            this.Err = Err;
            Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "ExecCmd return=" + retConnectStatus.ToString());
            return retConnectStatus;
        }
        public OsConnectResult getLinOsConnectResultFor63(Common.VirtProcess.VirtProcess vp, string Out, 
            string Err, Common.OsConnectType ConnectType)
        {
            // Parser for 0.63 and every unlisted version: substrings come first as in the 0.60
            // parser, but command not found and No route to host are tested before Access denied,
            // so stderr holding both command not found and Access denied yields CommandError.
            OsConnectResult retConnectStatus;

            string HostNotExistMsg = "Host does not exist";
            string ConnectTimeoutMsg = "Connection timed out";
            string ConnectRefuseMsg = "Connection refused";
            string AuthenticateFailMsg = "Access denied";
            string CmdErrorMsg = "command not found";
            string NoSSHPortMsg = "No route to host";
            string ResetNewCacheMessage = "Store key in cache? (y/n)";

            Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "ExecCmd [ExitCode]=" + (uint)vp.ExitCode + ", [StdErr]=\"" + Err + "\"");

            if ( Err.Contains(ConnectTimeoutMsg) || Err.Contains(ConnectRefuseMsg) || Err.Contains(HostNotExistMsg))
            {
                Err = ConnectTimeoutMsg;
                retConnectStatus = OsConnectResult.IPError;
            }
            else
                if (Err.Contains(CmdErrorMsg))
            {
                Err = CmdErrorMsg;
                retConnectStatus = OsConnectResult.CommandError;
            }
            else
                if (Err.Contains(NoSSHPortMsg))
            {
                Err = NoSSHPortMsg;
                retConnectStatus = OsConnectResult.NoSSHPort;
            }
            else
                if (Err.Contains(AuthenticateFailMsg))
                {
                    Err = AuthenticateFailMsg;
                    retConnectStatus = OsConnectResult.UserError;
                }
            else
                if ((vp.ExitCode == 0) &&
                    ((Err == "") ||
                     (Err.Contains(ResetNewCacheMessage))))
            {
                // Success again needs exit code 0 plus empty stderr or the cache prompt; a nonzero
                // code with unmatched stderr falls to ShutdownWarning below.
                Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                        Common.VirtLog._FncLine() + "    result OK");
                    retConnectStatus = OsConnectResult.Success;
                }
            else
            {
                Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                    Common.VirtLog._FncLine() + "ExitCode:" + vp.ExitCode + "  result NG");

                retConnectStatus = OsConnectResult.ShutdownWarning;
            }

            this.Err = Err;
            Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                Common.VirtLog._FncLine() + "ExecCmd return=" + retConnectStatus.ToString());
            return retConnectStatus;
        }

        public Common.VirtResult isSshCompExist(out string errmsg, string filePath)
        {
            errmsg = "";

            // Contains is ordinal and case-sensitive, so a configured path ending in PLINK.EXE
            // fails here with NOT_FOUND even if the file exists, while any path containing
            // plink.exe anywhere moves on to the existence check.
            if (!filePath.Contains(SshCompoName))
            {
                errmsg = "Please reconfirm the SSH component. FileName: [ " + filePath + " ]";
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                Common.VirtLog._FncLine() + errmsg);
                return Common.VirtResult.NOT_FOUND;
            }
            else
            {
                // File.Exists also returns false for a path the process cannot access; both cases
                // are reported as NOT_FOUND.
                if (!File.Exists(filePath))
                {
                    errmsg = "SSH component is not found. FileName: [ " + SshCompoName + " ]";
                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                    Common.VirtLog._FncLine() + errmsg);

                    return Common.VirtResult.NOT_FOUND;
                }
            }
            return Common.VirtResult.SUCCESS;
        }

        public Common.VirtResult GetSshCompViersion(string filePath, out string ver)
        {
            FileVersionInfo fileVersion;

            // ver stays empty unless version info is read, so callers check the result before
            // comparing ver with the version constants.
            ver = "";
            string version = "";
            string errmsg = "";
            try
            {
                fileVersion = FileVersionInfo.GetVersionInfo(filePath);
                ver = fileVersion.FileMajorPart.ToString() + "."
                    + fileVersion.FileMinorPart.ToString() + "."
                    + fileVersion.FilePrivatePart.ToString() + "."
                    + fileVersion.FileBuildPart.ToString();
                version = "GetSshCompVersion success : SSH component FileName: [ " + filePath + " ], " + "version : [ " + ver + " ]";
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                    Common.VirtLog._FncLine() + version);
            }
            catch (FileNotFoundException ex)
            {
                // Only FileNotFoundException gives NOT_FOUND; any other exception is logged and
                // returned as EXCEPTION.
                errmsg = "GetSshCompVersion failed : SSH component is not found. FileName: [ " + filePath + " ]";
                ZalroDex.Common.VirtLog.ExceptionTrace(ex, Common.VirtLog._FncLine() + errmsg);
                return Common.VirtResult.NOT_FOUND;

            }
            catch (Exception ex)
            {
                Common.VirtLog.ExceptionTrace(ex, "");
                return Common.VirtResult.EXCEPTION;
            }
            return Common.VirtResult.SUCCESS;
        }

        /* execCmd Method */
        public OsConnectResult checkExistLinCmd()
        {
            // Checks that the tools the generated scripts rely on exist on the server.
            Tamir.SharpSsh.SshExec exec = new Tamir.SharpSsh.SshExec(target.IPAddr, target.User);
            // Each entry runs as a full command; only exit code 127, which the shell returns for
            // an unknown command, counts as missing, and any other nonzero code passes this check
            // after ExecLinCmd has rerun the command up to five times.
            String[] ChkCmdList = { "sar", "iostat", "vmstat", "df", "lspci", "ethtool eth0" }; // use command list
            int retCode;

            /* Checking LinuxCommand */
            try
            {
                if (target.Pass != null)
                {
                    exec.Password = target.Pass;
                }
                // RetryCnt 0 allows a single connect attempt whose failure throws at once.
                ExecConnect(exec,0);

                foreach (String cmd in ChkCmdList)
                {
                    retCode = ExecLinCmd(exec, cmd);
                    if (retCode == 127)
                    {
                        exec.Close();
                        LastErrMsg = OutMsg + ErrMsg;
                        return OsConnectResult.NoExistLinCmd;
                    }
                }

                exec.Close();
            }
            catch (JSchException jEx)
            {
                // A JSchException from connecting or running a command becomes NetworkException
                // with its message in LastErrMsg, while other exceptions close the session and
                // propagate; getHostName, scp_FileSend, scp_FileGet and DeleteWorkSpece split
                // exceptions the same way.
                Common.VirtLog.ExceptionTrace(jEx, "");
                if (exec.Connected)
                {
                    exec.Close();
                }
                LastErrMsg = jEx.Message;
                return OsConnectResult.NetworkException; // Can not connect server
            }
            catch (Exception ex)
            {
                if (exec.Connected)
                {
                    exec.Close();
                }
                throw ex;
            }

            return OsConnectResult.Success;
        }

        /* getHostName Method */
        public OsConnectResult getHostName()
        {
            Tamir.SharpSsh.SshExec exec = new Tamir.SharpSsh.SshExec(target.IPAddr, target.User);

            try
            {
                int retCode;

                if (target.Pass != null)
                {
                    exec.Password = target.Pass;
                }
                ExecConnect(exec);

                /* Exec HostName Get Command */
                string cmd = "hostname";
                // ExecLinCmd returns the exit code and leaves the printed name in Out and OutMsg;
                // a nonzero code after its retries ends here with ExecCmdError.
                retCode = ExecLinCmd(exec, cmd);
                if (retCode != 0)
                {
                    exec.Close();
                    LastErrMsg = OutMsg + ErrMsg;
                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                        Common.VirtLog._FncLine() + target.IPAddr + " ExecLinCmd hostname Failed. "
                        + "retcode:" + retCode + " " + "Msg:" + LastErrMsg);
                    return OsConnectResult.ExecCmdError; // Exit Status Error
                }
                // Reads the Out field filled through RunCommand; removing the newline turns web01
                // plus newline into web01.
                ServHostName = Out.Replace("\n", "");
                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                        Common.VirtLog._FncLine() + target.IPAddr + " Get hostname:" + ServHostName);

                /* Check WorkDir path */
                target.WorkDir = CheckWorkDirPath(target.WorkDir);

                /* Check WorkDir exists */
                retCode = ExecLinCmd(exec, "test -d " + target.WorkDir);
                // target.WorkDir has just been given a trailing slash and written back into the
                // shared RemotoInfo; test -d exits nonzero for a missing folder, which ExecLinCmd
                // reruns as a failing code before it ends here as NoExistWorkFolderPath.
                if (retCode != 0)
                {
                    exec.Close();
                    LastErrMsg = OutMsg + ErrMsg;
                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                        Common.VirtLog._FncLine() + target.IPAddr + " ExecLinCmd test -d " + target.WorkDir + " Failed. "
                        + "retcode:" + retCode + " " + "Msg:" + LastErrMsg);
                    return OsConnectResult.NoExistWorkFolderPath; // WorkDir does not exist
                }

                exec.Close();
            }
            catch (JSchException jEx)
            {
                Common.VirtLog.ExceptionTrace(jEx, "");
                if (exec.Connected)
                {
                    exec.Close();
                }
                LastErrMsg = jEx.Message;
                return OsConnectResult.NetworkException; // Can not connect server
            }
            catch (Exception ex)
            {
                if (exec.Connected)
                {
                    exec.Close();
                }
                LastErrMsg = ex.Message;
                throw ex;
            }

            return OsConnectResult.Success;
        }

        /* createWorkDir Method */
        public OsConnectResult createWorkDir()
        {
            Tamir.SharpSsh.SshExec exec = new Tamir.SharpSsh.SshExec(target.IPAddr, target.User);

            try
            {
                int retCode;
                // Suffix counter used when mkdir fails for the timestamped name.
                int addDirNum = 1;

                if (target.Pass != null)
                {
                    exec.Password = target.Pass;
                }

                /* 2014/04/24 Added V2.1 workDir name has time   */
                string dateTime = "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                // Relies on getHostName having added the trailing slash: WorkDir /home/user/ gives
                // /home/user/VNavi_ followed by a 14-digit local timestamp.
                workDirPath = target.WorkDir + WorkDirTmpName + dateTime;

                /* Connect */
                if (exec.Connected)
                {
                    exec.Close();
                }
                ExecConnect(exec);

                string orgWorkDirPath = workDirPath;

                /* ! Not to see fix the duplication! */
                while (true)
                {
                    // The loop ends only when mkdir exits 0; after each failure the name becomes
                    // the timestamped name plus _1, _2 and so on, and each failing mkdir is itself
                    // rerun by ExecLinCmd before the next suffix is tried.
                    retCode = ExecLinCmd(exec, "mkdir " + workDirPath);
                    if (retCode == 0)
                    {
                        break;
                    }

                    workDirPath = orgWorkDirPath + "_" + addDirNum;
                    addDirNum++;
                }

                CreateWorkFolder = true;
                exec.Close();

                /* 2014/07/04 Create VNaviWorkFolder_ServerIP.txt (Remain work path for resume)  */
                if (CreateWorkFolder)
                {
                    // Writes one line, the IP, a comma and workDirPath, to a file named
                    // VNaviWorkFolder_ plus the IP in TmpPath, replacing any earlier file for the
                    // same IP.
                    String TxtFileName = "VNaviWorkFolder_" + target.IPAddr;

                    StreamWriter inTxtFile = new StreamWriter(TmpPath + "\\" + TxtFileName, false, Encoding.Default);
                    inTxtFile.Write(target.IPAddr + "," + workDirPath + '\n');
                    inTxtFile.Close();
                }
            }
            catch (Exception ex)
            {
                if (exec.Connected)
                {
                    exec.Close();
                }
                throw ex;
            }

            return OsConnectResult.Success;
        }

        /* createShell Method */
        public Common.VirtResult createShell()
        {
            // Sample count is the collection window divided by Interval, e.g. a 3600-second window
            // with Interval 60 gives 60, so sar takes 60 samples 60 seconds apart.
            int collectCount = CalcCollectCount(this.target.StartStsTime, this.target.EndStsTime, this.target.Interval);
            string comment = "Success";

            /* Output Shell Directory check */
            DirectoryInfo tmpdir = new DirectoryInfo(TmpPath);
            if (!tmpdir.Exists)
            {
                tmpdir.Create();
            }

            // Shared script header: LANG=C runs the tools in the C locale, and the trap kills the
            // background sampler whose PID is in id and exits on signals 1, 2, 3, 10 and 15;
            // signal 10 is what WatchStatistics sends at the end, so a stopped script exits
            // without writing its marker.
            string shellTypicalCode = "#!/bin/ksh" +'\n' +
                                      "LANG=C" + '\n' +
                                      "export LANG" + '\n' +
                                      "trap 'kill $id; exit' 1 2 3 10 15" + '\n';

            /* CPU script-Memory script-NIC script-DISK script-System Information script to different file */
            foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
            {
                // Names are built from the Typeinfo member name, e.g. type _CPU with host web01
                // gives TmpPath plus web01_VNavi_CPU.sh locally and web01_CPU.txt as data file
                // name.
                OriginScriptPath[type] = TmpPath + "\\" + ServHostName + UniqueName + type + ".sh";
                OutputDataName[type] = ServHostName + type + ".txt";
            }
            // Shell loop that sleeps Interval times collectCount seconds in one-second steps, e.g.
            // 60 x 60 = 3600 seconds, so each sampler script stays alive, with its trap armed, for
            // the whole window before writing the marker.
            string execWait = "num=0" +'\n' +
                              "count=" + target.Interval * collectCount + '\n' +
                              "while [ $num -lt $count ];" + '\n' +
                              "do" + '\n' +
                              "sleep 1" + '\n' +
                              "num=`expr $num + 1`" + '\n' +
                              "done" + '\n';

            // String matching query(grep command) may be processed when the process is defunct. 
            // By adding the option "-v grep", a grep process is not picked up.

            CreateLinuxShell = true;
            //CPUシェル
            using (StreamWriter linCpuScript = File.CreateText(OriginScriptPath[Typeinfo._CPU]))
            {
                linCpuScript.Write(shellTypicalCode);
                // sar runs in the background so the script can record its PID and wait; the ps
                // line finds that PID by matching the exact sar arguments.
                linCpuScript.Write("sar " + target.Interval + " " + collectCount + " &" + '\n');
                linCpuScript.Write("id=`ps -ef | grep \"sar " + target.Interval + " " + collectCount + "\" | grep -v grep | awk '{print $2}'`" + '\n');
                linCpuScript.Write(execWait);
                // After the wait the script writes Success into Complete_ plus the data file name
                // in the work folder; WatchStatistics accepts that file as proof the type
                // finished.
                linCpuScript.Write("echo " + comment + " > " + workDirPath + "/" + CollectCompName + OutputDataName[Typeinfo._CPU] + '\n');
                linCpuScript.Write("exit" + '\n');
            }

            //NICシェル
            using (StreamWriter linNicScript = File.CreateText(OriginScriptPath[Typeinfo._NIC]))
            {
                linNicScript.Write(shellTypicalCode);
                // Same layout as the CPU script using sar -n DEV, so the PID lookup matches on -n
                // DEV and the same counts.
                linNicScript.Write("sar -n DEV " + target.Interval + " " + collectCount + " &" + '\n');
                linNicScript.Write("id=`ps -ef | grep \"sar -n DEV " + target.Interval + " " + collectCount + "\" | grep -v grep | awk '{print $2}'`" + '\n');
                linNicScript.Write(execWait);
                linNicScript.Write("echo " + comment + " > " + workDirPath + "/" + CollectCompName + OutputDataName[Typeinfo._NIC] + '\n');
                linNicScript.Write("exit" + '\n');
            }

            //ディスクシェル
            using (StreamWriter linDiskScript = File.CreateText(OriginScriptPath[Typeinfo._Disk]))
            {
                linDiskScript.Write(shellTypicalCode);
                // iostat -kx -t prints extended device statistics in kilobytes with timestamps;
                // the wait and marker work as above.
                linDiskScript.Write("iostat -kx -t " + target.Interval + " " + collectCount + " &" + '\n');
                linDiskScript.Write("id=`ps -ef | grep \"iostat -kx -t " + target.Interval + " " + collectCount + "\" | grep -v grep | awk '{print $2}'`" + '\n');
                linDiskScript.Write(execWait);
                linDiskScript.Write("echo " + comment + " > " + workDirPath + "/" + CollectCompName + OutputDataName[Typeinfo._Disk] + '\n');
                linDiskScript.Write("exit" + '\n');
            }

            //メモリシェル
            /* execWait が適用できないのでループ回数で調整 */
            using (StreamWriter linMemScript = File.CreateText(OriginScriptPath[Typeinfo._Memory]))
            {
                linMemScript.Write(shellTypicalCode);
                linMemScript.Write("i=0" + '\n');
                // Runs collectCount cycles in the foreground; each prints a date line,
                // /proc/meminfo and one vmstat report, then sleeps Interval seconds in one-second
                // steps. No background child starts, so id stays unset and the trap's kill gets no
                // PID before exit runs.
                linMemScript.Write("while [ $i -lt " + @collectCount + " ]; do" + '\n');
                linMemScript.Write("   j=0" + '\n');
                linMemScript.Write("   date +\"%D %H:%M:%S\"" + '\n');
                linMemScript.Write("   cat /proc/meminfo" + '\n');
                linMemScript.Write("   vmstat 1 1" + '\n');
                linMemScript.Write("   i=`expr $i + 1`" + '\n');
                linMemScript.Write("   while [ $j -lt " + target.Interval + " ]; do" + '\n');
                linMemScript.Write("      j=`expr $j + 1`" + '\n');
                linMemScript.Write("      sleep 1" + '\n');
                linMemScript.Write("   done" + '\n');
                linMemScript.Write("   echo \"\"" + '\n');
                linMemScript.Write("done" + '\n');
                linMemScript.Write("echo " + comment + " > " + workDirPath + "/" + CollectCompName + OutputDataName[Typeinfo._Memory] + '\n');
                linMemScript.Write("exit" + '\n');
            }

            //システム情報シェル
            using (StreamWriter linSysInfoScript = File.CreateText(OriginScriptPath[Typeinfo._System]))
            {
                linSysInfoScript.Write(shellTypicalCode);
                /* OS情報 */
                linSysInfoScript.Write("echo \"### OS Information ###\"" + '\n');
                linSysInfoScript.Write("echo \"OSTYPE=Linux\"" + '\n');
                linSysInfoScript.Write("echo \"\"" + '\n');
                /* CPU関連 */
                linSysInfoScript.Write("echo \"### cat /proc/cpuinfo ###\"" + '\n');
                linSysInfoScript.Write("cat /proc/cpuinfo" + '\n');
                linSysInfoScript.Write("echo \"\"" + '\n');
                /* HD関連 */
                linSysInfoScript.Write("echo \"### df ###\"" + '\n');
                linSysInfoScript.Write("df" + '\n');
                linSysInfoScript.Write("echo \"\"" + '\n');
                /* PCIデバイス関連 */
                linSysInfoScript.Write("echo \"### lspci ###\"" + '\n');
                linSysInfoScript.Write("lspci" + '\n');
                linSysInfoScript.Write("echo \"\"" + '\n');
                /* ネットワーク関連 */
                linSysInfoScript.Write("echo \"### Network Speed ###\"" + '\n');
                // ifconfig output is saved in the work folder and read back line by line; a line
                // whose second word is Link, as in the layout eth0 Link encap:Ethernet, has its
                // first word passed to ethtool and only the speed line kept, while lines in other
                // layouts select no interface.
                linSysInfoScript.Write("ifconfig > " + workDirPath + "/NetworkInfo.txt" + '\n');
                linSysInfoScript.Write("while read netname status alias ; do" + '\n');
                linSysInfoScript.Write("   if [ \"Link\" == \"$status\" ];" + '\n');
                linSysInfoScript.Write("   then" + '\n');
                linSysInfoScript.Write("      echo \"ethtool $netname\"" + '\n');
                linSysInfoScript.Write("      ethtool $netname | grep -i -e \"speed\"" + '\n');
                linSysInfoScript.Write("   fi" + '\n');
                linSysInfoScript.Write("done < " + workDirPath + "/NetworkInfo.txt" + '\n');
                /* 記録終了完了通知 */
                linSysInfoScript.Write("echo " + comment + " > " + workDirPath + "/" + CollectCompName + OutputDataName[Typeinfo._System] + '\n');
                linSysInfoScript.Write("exit" + '\n');
            }
            // The single return is SUCCESS; file errors surface as exceptions from File.CreateText
            // instead.
            return Common.VirtResult.SUCCESS;
        }

        /* scp_FileSend Method */
        public OsConnectResult scp_FileSend()
        {
            /* Retry Parameter */
            int retryCnt = DefaultRetryCount;
            // retryPointer is shared by all files, so the sixth failed Put overall throws; e.g. if
            // _CPU fails three times before succeeding, a later file can fail twice and throws on
            // its third failure.
            int retryPointer = 0;

            string host = target.IPAddr;
            string user = target.User;
            string password = target.Pass;
            SshTransferProtocolBase scp = (SshTransferProtocolBase)(new Scp(host, user));

            try
            {
                if (password != null)
                {
                    scp.Password = password;
                }

                /* CPU.sh-NIC.sh-DISK.sh-MEM.shSend */
                    foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
                    {
                        /* TmpPath + server name */
                        AheadScriptPath[type] = workDirPath + "/" + ServHostName + type + ".sh";
                        // Only types whose local script exists are uploaded, but AheadScriptPath
                        // is set for every type and WatchStatistics later runs all of them.
                        if (File.Exists(OriginScriptPath[type]))
                        {
                            for (int rCount = 0; rCount <= retryCnt; rCount++)
                            {
                                try
                                {
                                    if (!scp.Connected)
                                    {
                                        scp.Connect();
                                    }
                                    scp.Put(OriginScriptPath[type], AheadScriptPath[type]);
                                    // The local copy is deleted right after a successful Put, and
                                    // break leaves the retry loop for this type.
                                    File.Delete(OriginScriptPath[type]);
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                        Common.VirtLog._FncLine() + target.IPAddr + " SCP Put Failed. "
                                        + "OriginScriptPath:" + OriginScriptPath[type] + " "
                                        + "AheadScriptPath:" + AheadScriptPath[type]);

                                    // Closing after a failure makes the next attempt reconnect
                                    // through the Connected check above.
                                    if (scp.Connected)
                                    {
                                        scp.Close();
                                    }
                                    if (retryPointer >= retryCnt)
                                    {
                                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                                            Common.VirtLog._FncLine() + target.IPAddr + " SCP Put Max Count Failed.");
                                        throw ex;
                                    }
                                    retryPointer++;
                                    continue;
                                }
                            }
                        }
                    }
                    scp.Close();
            }
            catch (JSchException jEx)
            {
                // Reached when the retry loop rethrows its last exception: a JSchException gives
                // NetworkException and any other type propagates, while finally removes leftover
                // local scripts in both cases.
                Common.VirtLog.ExceptionTrace(jEx, "");
                if (scp.Connected)
                {
                    scp.Close();
                }
                LastErrMsg = jEx.Message;
                return OsConnectResult.NetworkException;
            }
            catch (Exception ex)
            {
                if (scp.Connected)
                {
                    scp.Close();
                }
                throw ex;
            }
            finally
            {
                /* Delete originScriptFile on Manager */
                foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
                {
                    if (File.Exists(OriginScriptPath[type]))
                    {
                        File.Delete(OriginScriptPath[type]);
                    }
                }
                // Cleared whether or not the upload worked, since no local script remains after
                // the loop above.
                CreateLinuxShell = false;
            }

            return OsConnectResult.Success;
        }

        /* scp_FileGet Method */
        public OsConnectResult scp_FileGet()
        {
            /* Retry Parameter */
            int retryCnt = DefaultRetryCount;
            int retryPointer = 0;

            string host = target.IPAddr;
            string user = target.User;
            string password = target.Pass;
            SshTransferProtocolBase scp = (SshTransferProtocolBase)(new Scp(host, user));

            try
            {
                // On a repeat run for the same host this folder already exists and holds the
                // previous results.
                OutputServPath = target.OutputPath + "\\" + ServHostName;
                /* DirectoryCheck */
                if (!Directory.Exists(OutputServPath))
                {
                    Directory.CreateDirectory(OutputServPath);
                }
                else
                /* 2014/03/29 Delete BaseLineFile   */
                {
                    // For a repeat run each existing result file except _System is copied to its
                    // _BASE name and the original deleted, so the download can use the plain name;
                    // FileMerge then appends the new data to the _BASE copy, while the _System
                    // file is simply replaced.
                    foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
                    {
                        if (File.Exists(OutputServPath + "\\" + OutputDataName[type]))
                        {
                            if (type != Typeinfo._System)
                            {
                                File.Copy(OutputServPath + "\\" + OutputDataName[type], OutputServPath + "\\" + ServHostName + type + BaseName + ".txt");
                            }
                            File.Delete(OutputServPath + "\\" + OutputDataName[type]);
                        }
                    }
                }

                if (password != null)
                {
                    scp.Password = password;
                }

                /* CPU.txt-NIC.txt-DISK.txt-System.txt Receive */
                foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
                {
                    for (int rCount = 0; rCount <= retryCnt; rCount++)
                    {
                        try
                        {
                            if (!scp.Connected)
                            {
                                scp.Connect();
                            }
                            // OutputDataPath is filled by WatchStatistics, so this step needs it
                            // to have run; FileMerge afterwards looks for OutputServPath plus
                            // OutputDataName, which matches the remote file name.
                            scp.Get(OutputDataPath[type], OutputServPath);
                            break;
                        }
                        catch (Exception ex)
                        {
                            ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                    Common.VirtLog._FncLine() + target.IPAddr + " SCP Get Failed. "
                                    + "OutputDataPath:" + OutputDataPath[type] + " "
                                    + "OutputServPath:" + OutputServPath);
                            if (scp.Connected)
                            {
                                scp.Close();
                            }
                            // Same shared retry budget as scp_FileSend: the sixth failed Get
                            // across all types throws.
                            if (retryPointer >= retryCnt)
                            {
                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                                    Common.VirtLog._FncLine() + target.IPAddr + " SCP Get Max Count Failed.");
                                throw ex;
                            }
                            retryPointer++;
                        }
                    }
                }
                /* 2014/04/02 Merge BaseLineFile */
                FileMerge();
                scp.Close();
            }
            catch (JSchException jEx)
            {
                Common.VirtLog.ExceptionTrace(jEx, "");
                if (scp.Connected)
                {
                    scp.Close();
                }
                LastErrMsg = jEx.Message;
                return OsConnectResult.NetworkException;
            }
            catch (Exception ex)
            {
                if (scp.Connected)
                {
                    scp.Close();
                }
                throw ex;
            }

            return OsConnectResult.Success;
        }

        /* WatchStatistics Method */
        public OsConnectResult WatchStatistics()
        {
            // Starts the uploaded scripts, records their PIDs, then loops until target.EndStsTime,
            // checking once per watch period that each sampler is alive or has left its marker and
            // reporting the folder size. Returns ResponseTimeout only after a reconnect timeout,
            // CollectTimeOver when the window has already passed, ExecCmdError on start failures
            // and Success otherwise, including after a stop request or FailFlg.
            Tamir.SharpSsh.SshExec exec = new Tamir.SharpSsh.SshExec(target.IPAddr, target.User);

            try
            {
                int retCode;

                if (target.Pass != null)
                {
                    exec.Password = target.Pass;
                }

                /* SSH Connect */
                ExecConnect(exec);

                /* File Attribute Change AllRead-AllExe */
                retCode = ExecLinCmd(exec, "chmod +x " + AheadScriptPath[Typeinfo._CPU] + " "
                                            + AheadScriptPath[Typeinfo._Memory] + " "
                                            + AheadScriptPath[Typeinfo._NIC] + " "
                                            + AheadScriptPath[Typeinfo._Disk] + " "
                                            + AheadScriptPath[Typeinfo._System]);

                /* 取得シェルを実行、取得シェルの実行結果を出力先ファイルにリダイレクト (シェルはバックグラウンドで起動) */
                foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
                {
                    // Output goes to the work folder as host plus type plus .txt with >>, so a
                    // script restarted after a reconnect appends to the same file; stderr is
                    // discarded and & returns control at once.
                    OutputDataPath[type] = workDirPath + "/" + ServHostName + type + ".txt";
                    retCode = ExecLinCmd(exec, AheadScriptPath[type] + " >> " + OutputDataPath[type] + " 2> /dev/null &");
                    if (retCode != 0)
                    {
                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                            Common.VirtLog._FncLine() + target.IPAddr + " ExecBackGround:" + AheadScriptPath[type] + " Msg:" + OutMsg + ErrMsg);
                        exec.Close();
                        LastErrMsg = OutMsg + ErrMsg;
                        return OsConnectResult.ExecCmdError; // Exit Status Error
                    }

                    // The _System script has no loop and ends after one pass, so no PID is tracked
                    // for it.
                    if (type != Typeinfo._System)
                    {
                        /* if process id is bigger than 100000, kill command is executed after starting second process */
                        int prevPID = 0;                            // PID of prev incress
                        int currentPID = 0;

                        /* Check PID correct */
                        for (int checkCount = 0; checkCount < 5; checkCount++)
                        {
                            // The PID is found by the script path in the ps listing; output with
                            // more than one line would not parse as one int below.
                            retCode = ExecLinCmd(exec, "ps -ef | grep " + AheadScriptPath[type] + " | grep -v grep | awk '{print $2}'");
                            if (retCode != 0)
                            {
                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                    Common.VirtLog._FncLine() + target.IPAddr + " ps -ef Failed:" + AheadScriptPath[type] + " Msg:" + OutMsg + ErrMsg);
                                exec.Close();
                                LastErrMsg = OutMsg + ErrMsg;
                                return OsConnectResult.ExecCmdError; //Exit Status Error
                            }
                            if (OutMsg == "")
                            {
                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                    Common.VirtLog._FncLine() + target.IPAddr + " PID Not Found:" + AheadScriptPath[type] + " Msg:" + OutMsg + ErrMsg);
                            }

                            // when process id is corrupt 
                            for (int notfrezon = 0; notfrezon < 5; notfrezon++)
                            {
                                try
                                {
                                    // If OutMsg does not parse, currentPID keeps its earlier
                                    // value, 0 on the first check, which sends control to the else
                                    // branch and stores the raw ps text as the PID.
                                    currentPID = int.Parse(OutMsg.Replace("\n", ""));
                                    break;
                                }
                                catch (FormatException ex)
                                {
                                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                        Common.VirtLog._FncLine() + target.IPAddr + " int.Parse FormatException. Msg:" + ex.Message);
                                }
                            }

                            // A PID above 100000 must be seen twice in a row before it is stored:
                            // 123456 then 123456 stores it on the second check, while 4321 is
                            // stored at once.
                            if ((currentPID > 100000) && (prevPID != currentPID))
                            {
                                prevPID = currentPID;
                            }
                            else
                            {
                                /* プロセスID保持 */
                                ProcessID[type] = OutMsg.Replace("\n", "");
                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                    Common.VirtLog._FncLine() + target.IPAddr + " type:" + type + " ID:" + OutMsg.Replace("\n", ""));
                                break;
                            }
                        }
                    }
                }

                ////////////////////////////////////////////////////////////////////////////
                // Shell execution monitoring 
                ////////////////////////////////////////////////////////////////////////////
                bool    FailFlg     = false;
                bool    WatchErrFlg = false;
                bool    TimeOutFlg  = false;
                DateTime WatchTime  = DateTime.Now;
                DateTime FileTime   = DateTime.Now;
                // Length of one watch period in seconds, derived from Interval by OSAdapter; the
                // checks below run at most once per period while the loop wakes every second.
                int     watchtime   = OSAdapter.getWatchTime(target.Interval);

                /* - OK - update  Web */
                myServerFnc.SetStatisticStatus(target.IPAddr, "Run");
                myServerFnc.SetFileSize(target.IPAddr, "0");

                // The scripts are already running here; returning still passes through finally,
                // which kills those it can find.
                if (target.EndStsTime < DateTime.Now)
                {
                    return OsConnectResult.CollectTimeOver; // Collect Time Over Error
                }

                Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                    Common.VirtLog._FncLine() + target.IPAddr + " WatchStatistics Start.");

                // Leaves at the collection end time, on a stop request, on a reconnect timeout or
                // when FailFlg is set.
                while (target.EndStsTime > DateTime.Now)
                {
                    try
                    {
                        if (this.StopStsFlg)
                        {
                            ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                Common.VirtLog._FncLine() + target.IPAddr + " Stop Demand.");
                            break;
                        }
                        /* One Cycle EndTime Check */
                        TimeSpan span = DateTime.Now - WatchTime;
                        // span is measured from the last completed check; an exception skips the
                        // WatchTime reset, so the next pass checks again at once.
                        if (span.TotalSeconds > watchtime)
                        {
                            // Set by a JSchException in an earlier pass; FileTime holds the time
                            // of the last good check, which isWatchTimeOut judges against the
                            // configured timeout.
                            if (WatchErrFlg)
                            {
                                /* カイシ処理 KS */
                                if (OSAdapter.isWatchTimeOut(FileTime))
                                {
                                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                                        Common.VirtLog._FncLine() + target.IPAddr + " isWatchTimeOut() Failed. "
                                        + "timeout:" + Resource.CResource.option.StatisticsTimeOut);
                                    TimeOutFlg = true;
                                    break;
                                }

                                if (!exec.Connected)
                                {
                                    ExecConnect(exec);

                                    foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
                                    {
                                        /* Process check */
                                        retCode = ExecLinCmd(exec, "ps -ef | grep " + AheadScriptPath[type]
                                            + " | grep -v grep | awk '{print $2}'");

                                        // After reconnecting, a sampler whose PID is gone or
                                        // differs from the stored one is started again with the
                                        // same output file and its PID captured anew.
                                        if ((type != Typeinfo._System) &&
                                            ((retCode != 0) ||
                                             (ProcessID[type] != OutMsg.Replace("\n", ""))))
                                        {
                                            retCode = ExecLinCmd(exec, AheadScriptPath[type] + " >> " + OutputDataPath[type] + " 2> /dev/null &");
                                            if (retCode != 0)
                                            {
                                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                                    Common.VirtLog._FncLine() + target.IPAddr + " ExecBackGround:" + AheadScriptPath[type] + " Msg:" + OutMsg + ErrMsg);
                                                exec.Close();
                                                LastErrMsg = OutMsg + ErrMsg;
                                                return OsConnectResult.ExecCmdError; // Exit Status Error
                                            }

                                            if (type != Typeinfo._System)
                                            {
                                                int prevPID = 0;     // PID of previous

                                                for (int checkCount = 0; checkCount < 5; checkCount++)
                                                {
                                                    retCode = ExecLinCmd(exec, "ps -ef | grep " + AheadScriptPath[type]
                                                        + " | grep -v grep | awk '{print $2}'");

                                                    if (retCode != 0)
                                                    {
                                                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                                            Common.VirtLog._FncLine() + target.IPAddr + " ps -ef Failed:" + AheadScriptPath[type] + " Msg:" + OutMsg + ErrMsg);
                                                        exec.Close();
                                                        LastErrMsg = OutMsg + ErrMsg;
                                                        return OsConnectResult.ExecCmdError; //Exit Status Error
                                                    }
                                                    if (OutMsg == "")
                                                    {
                                                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                                            Common.VirtLog._FncLine() + target.IPAddr + " PID Not Found:" + AheadScriptPath[type] + " Msg:" + OutMsg + ErrMsg);
                                                    }
                                                    // Unlike the first start, this parse has no local
                                                    // FormatException handler; a failure is caught by
                                                    // the outer FormatException handler, which only
                                                    // logs.
                                                    int currentPID = int.Parse(OutMsg.Replace("\n", ""));
                                                    if ((currentPID > 100000) && (prevPID != currentPID))
                                                    {
                                                        prevPID = currentPID;
                                                    }
                                                    else
                                                    {
                                                        /* プロセスID保持 */
                                                        ProcessID[type] = OutMsg.Replace("\n", "");
                                                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                                            Common.VirtLog._FncLine() + target.IPAddr + "Re: type:" + type + " ID:" + OutMsg.Replace("\n", ""));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Recovery is done: the error state is cleared and the timeout
                                // clock restarts from now.
                                WatchErrFlg = false;
                                FileTime = DateTime.Now;

                                /* - OK - update  Web */
                                myServerFnc.SetStatisticStatus(target.IPAddr, "Run");
                            }

                            /* Collect check */
                            int recoveryFlg = 5;
                            int errorCnt = 0;

                            foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
                            {
                                if (type != Typeinfo._System)
                                {
                                    for (int rCount = 0; rCount <= recoveryFlg; rCount++)
                                    {
                                        retCode = ExecLinCmd(exec, "ps -ef | grep " + AheadScriptPath[type] + " | grep -v grep | awk '{print $2}'");
                                        if (retCode != 0)
                                        {
                                            ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                                Common.VirtLog._FncLine() + target.IPAddr + " PID Not Found:" + AheadScriptPath[type] + " Msg:" + OutMsg + ErrMsg);
                                        }
                                        // Once a type's marker has been seen it is not examined
                                        // again; the loop then only reruns ps.
                                        if (CollectCompCheck[type] != CollectCompName)
                                        /* CollectCompFile check During 30sec */
                                        {
                                            // A matching PID means the sampler is still running,
                                            // so this type is fine for now.
                                            if (ProcessID[type] == OutMsg.Replace("\n", ""))
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                                    Common.VirtLog._FncLine() + target.IPAddr + " type:" + type + " "
                                                    + "ProcessID[type]:" + ProcessID[type] + " "
                                                    + "PID:" + OutMsg.Replace("\n", ""));
                                                // A changed or missing PID is accepted only if the
                                                // sampler finished and left its marker, found by
                                                // searching the ls output for Complete_ plus the
                                                // data file name.
                                                retCode = ExecLinCmd(exec, "ls " + workDirPath);
                                                if (OutMsg.Contains(CollectCompName + OutputDataName[type]))
                                                {
                                                    CollectCompCheck[type] = CollectCompName;
                                                    break;
                                                }

                                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                                    Common.VirtLog._FncLine() + target.IPAddr + " CollectCompFile Not Found. "
                                                    + "File:" + OutputDataName[type] + " "
                                                    + "Msg:" + OutMsg + ErrMsg);
                                                
                                                errorCnt++;
                                                if (errorCnt >= recoveryFlg)
                                                {
                                                    FailFlg = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            
                            /* FolderSize get */
                            retCode = ExecLinCmd(exec, "ls -l " + workDirPath + " | awk 'BEGIN {FS=\" \"} {total+=$5} END {print total}'");
                            if (retCode != 0)
                            {
                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                    Common.VirtLog._FncLine() + target.IPAddr + " SizeCheckFalse. return code:" + retCode);
                            }
                            // ls -l prints a total line with two fields and one line per file; awk
                            // adds field 5, the size, so files of 3000 and 7240 bytes give 10240
                            // and FolderSize 10. Empty output makes long.Parse throw
                            // FormatException, caught below.
                            string foldersize = OutMsg;
                            FolderSize = long.Parse(foldersize) / 1024;

                            /* 2014/09/30 New : update database tbl_status_plan */
                            myServerFnc.SetFileSize(target.IPAddr, FolderSize.ToString());

                            // Reset only after a full check; an exception above leaves it
                            // unchanged so the check repeats on the next pass.
                            WatchTime = DateTime.Now;
                        }

                        // FailFlg ends the loop but the method still returns Success; only
                        // TimeOutFlg changes the result.
                        if (FailFlg)
                        {
                            ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                Common.VirtLog._FncLine() + target.IPAddr + " FailFlg True.");
                            break;
                        }
                        else
                        {
                            /* Wait */
                            Thread.Sleep(1000);
                        }
                    }
                    catch (JSchException ex)
                    {
                        // A session error does not end monitoring: the connection is closed and
                        // WatchErrFlg makes the next check reconnect and restart samplers, unless
                        // isWatchTimeOut reports the outage as too long.
                        ZalroDex.Common.VirtLog.ExceptionTrace(ex, "");
                        WatchErrFlg = true;
                        if (exec.Connected)
                        {
                            exec.Close();
                        }
                        /* update  Web */
                        myServerFnc.SetStatisticStatus(target.IPAddr, "Run(Fail)");
                    }
                    catch (FormatException ex)
                    {
                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                Common.VirtLog._FncLine() + target.IPAddr + " FolderSize FormatException. Msg:" + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception ends WatchStatistics; finally still updates the
                        // status and kills samplers if the session is open.
                        ZalroDex.Common.VirtLog.ExceptionTrace(ex, "");
                        throw ex;
                    }
                }

                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                    Common.VirtLog._FncLine() + target.IPAddr + " WatchStatistics End.");

                if (TimeOutFlg)
                {
                    return OsConnectResult.ResponseTimeout;  //Go Response Timeout
                }
            }
            finally
            {
                /* update  Web */
                myServerFnc.SetStatisticStatus(target.IPAddr, "Setting(End)");

                // Samplers are stopped only while the session is still connected; otherwise they
                // run on until their own wait ends.
                if (exec.Connected)
                {
                    foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
                    {
                        if (type != Typeinfo._System)
                        {
                            int retCode = ExecLinCmd(exec, "ps -ef | grep " + AheadScriptPath[type] + " | grep -v grep | awk '{print $2}'");
                            if (retCode != 0)
                            {
                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                    Common.VirtLog._FncLine() + target.IPAddr + " Process ID not found. "
                                    + "GetPID:" + OutMsg.Replace("\n", "") + " "
                                    + "HoldPID:" + ProcessID[type]);
                            }
                            else
                            {
                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                    Common.VirtLog._FncLine() + target.IPAddr + " Process ID is found. "
                                    + "GetPID:" + OutMsg.Replace("\n", "") + " "
                                    + "HoldPID:" + ProcessID[type]);
                            }

                            // Signals only a PID that ps still reports for the script, so a
                            // sampler that already finished is not signalled.
                            if (OutMsg.Replace("\n", "") == ProcessID[type])
                            {
                                // Signal 10 fires the script's trap, which kills the sampler in id
                                // and exits before writing the marker; exit code 1 from kill is
                                // not rerun by ExecLinCmd.
                                retCode = ExecLinCmd(exec, "kill -10 " + ProcessID[type]);
                                if (retCode != 0)
                                {
                                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                        Common.VirtLog._FncLine() + target.IPAddr + " Process ID not found. "
                                        + "PID:" + ProcessID[type]);
                                }
                                else
                                {
                                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                                        Common.VirtLog._FncLine() + target.IPAddr + " Process Killed. "
                                        + "PID:" + ProcessID[type]);
                                }
                            }
                        }
                    }
                    exec.Close();
                }
            }

            return OsConnectResult.Success;
        }

        /* DeleteWorkSpece Method */
        public OsConnectResult DeleteWorkSpece()
        {
            // Removes the whole remote work folder recursively; workDirPath must come from
            // createWorkDir on this instance.
            Tamir.SharpSsh.SshExec exec = new Tamir.SharpSsh.SshExec(target.IPAddr, target.User);

            try
            {
                if (target.Pass != null)
                {
                    exec.Password = target.Pass;
                }

                /* Exec Connect */
                ExecConnect(exec);

                /* Exec DeleteWorkSpace Command */
                int retCode = ExecLinCmd(exec, "rm -rf " + workDirPath);
                if (retCode != 0)
                {
                    exec.Close();
                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Info,
                        Common.VirtLog._FncLine() + target.IPAddr + " WorkDir rm Failed:" + workDirPath);
                    LastErrMsg = OutMsg + ErrMsg;
                    return OsConnectResult.ExecCmdError; // Exit Status Error
                }

                exec.Close();
            }
            catch (JSchException jEx)
            {
                Common.VirtLog.ExceptionTrace(jEx, "");
                if (exec.Connected)
                {
                    exec.Close();
                }
                LastErrMsg = jEx.Message;
                return OsConnectResult.NetworkException; // Can not connect server
            }
            catch (Exception ex)
            {
                if (exec.Connected)
                {
                    exec.Close();
                }
                throw ex;
            }

            return OsConnectResult.Success;
        }

        /* DeleteShell Method */
        public void DeleteShell()
        {
            /* Delete originScriptFile on Manager */
            foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
            {
                // Needs createShell to have filled OriginScriptPath for every type; otherwise the
                // indexer throws KeyNotFoundException.
                if (File.Exists(OriginScriptPath[type]))
                {
                    File.Delete(OriginScriptPath[type]);
                }
            }
        }

        /* ExecConnect Method */
        private void ExecConnect(SshExec exec)
        {
            ExecConnect(exec, DefaultRetryCount);
        }
        /// <summary>
        /// Tries exec.Connect up to RetryCnt + 1 times, six for the default and one for 0; after
        /// the last failure it copies Out and Err to OutMsg and ErrMsg and rethrows.
        /// </summary>
        private void ExecConnect(SshExec exec, int RetryCnt)
        {
            int retryPointer = 0;
            for (int rCount = 0; rCount <= RetryCnt; rCount++)
            {
                try
                {
                    exec.Connect();
                }
                catch (Exception ex)
                {
                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                        Common.VirtLog._FncLine() + target.IPAddr + " ExecConnect Failed. ExceptionMsg:" + ex.Message);
                    if (exec.Connected)
                    {
                        exec.Close();
                    }
                    if (retryPointer >= RetryCnt)
                    {
                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                                Common.VirtLog._FncLine() + target.IPAddr + " ExecConnect RetryCnt Over Failed.");
                        OutMsg = Out;
                        ErrMsg = Err;
                        throw ex;
                    }
                    retryPointer++;
                    continue;
                }
                break;
            }
        }

        /* ExecLinCmd Method */
        private int ExecLinCmd(SshExec exec, string cmd)
        {
            return ExecLinCmd(exec, cmd, DefaultRetryCount);
        }

        /// <summary>
        /// Runs cmd and returns its exit status. Codes 0, 127 and 75 return after one run, as does
        /// 1 from a command containing kill; any other code reruns the command up to RetryCnt runs
        /// in total and returns the last code. Exceptions close the session, reconnect on the next
        /// pass and are rethrown after RetryCnt retries.
        /// </summary>
        private int ExecLinCmd(SshExec exec, string cmd, int RetryCnt)
        {
            int retryPointer = 0;
            int retryPointer2 = 0;
            int retCode = 0;

            // Cleared so that Out and Err start empty for this command, also when RunCommand
            // throws before writing them.
            Out = "";
            Err = "";

            for (int rCount = 0; rCount <= RetryCnt; rCount++)
            {
                try
                {
                    if (!exec.Connected)
                    {
                        ExecConnect(exec);
                    }
                    // RunCmdLock is static, so RunCommand calls from every instance in the process
                    // run one at a time, while connecting happens outside the lock.
                    lock (RunCmdLock)
                    {
                        retCode = exec.RunCommand(cmd, ref Out, ref Err);
                    }
                    switch (retCode)
                    {
                        case 0:
                            break;

                        case 127:
                            break;

                        default:
                                if (retCode == 75)
                                {
                                    break;
                                }
                                ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                                    Common.VirtLog._FncLine() + target.IPAddr + " RunCommand Failed:" + cmd + " "
                                    + "return code:" + retCode + " Msg:" + Out + Err);
                                retryPointer2++;
                                // kill exiting 1 is returned without rerunning, e.g. when the
                                // target process has already gone.
                                if (!((retCode == 1) && (cmd.Contains("kill"))))
                                {
                                    if (retryPointer2 >= RetryCnt)
                                    {
                                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                                            Common.VirtLog._FncLine() + target.IPAddr + " RunCommand RetryCnt Over Failed:" + cmd);
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                    }
                    // Reached only through a break from the switch, once the command's final code
                    // is known; a continue for a rerun skips this copy.
                    OutMsg = Out;
                    ErrMsg = Err;
                }
                catch (Exception ex)
                {
                    ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Warning,
                        Common.VirtLog._FncLine() + target.IPAddr + " RunCommand Exception Failed:" + cmd + " "
                        + "ExceptionMsg:" + ex.Message);
                    if (exec.Connected)
                    {
                        exec.Close();
                    }
                    // retryPointer counts exceptions, separately from retryPointer2, which counts
                    // failing exit codes.
                    if (retryPointer >= RetryCnt)
                    {
                        ZalroDex.Common.VirtLog.Trace(Common.LogType.AdpOs, Common.LogLevel.Error,
                            Common.VirtLog._FncLine() + target.IPAddr + " RunCommand Exception RetryCnt Over Failed:" + cmd);
                        OutMsg = Out;
                        ErrMsg = Err;
                        throw ex;
                    }
                    retryPointer++;
                    continue;
                }
                break;
            }

            return retCode;
        }

        /* Quote one argument for the program and escape it for cmd.exe /C */
        private static string QuoteForCmd(string value)
        {
            // Builds one quoted argument under the Windows argument rules: backslashes are copied
            // as they are unless they precede a quote or the closing quote, where they are
            // doubled, and an embedded quote gets one more backslash. E.g. a\b stays a\b, p"w
            // becomes "p\"w", a trailing x\ becomes "x\\", and null gives "".
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? "")
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    quoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    quoted.Append('\\', backslashes);
                }
                quoted.Append(c);
                backslashes = 0;
            }
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');

            StringBuilder escaped = new StringBuilder();
            foreach (char c in quoted.ToString())
            {
                // The second pass puts ^ before each cmd.exe special character, the quotes
                // included, so cmd passes them through literally; e.g. "p\"w" becomes ^"p\^"w^".
                if ("()%!^\"<>&|".IndexOf(c) >= 0)
                {
                    escaped.Append('^');
                }
                escaped.Append(c);
            }
            return escaped.ToString();
        }

        /* CheckWorkPath Method */
        public String CheckWorkDirPath(String WorkDir)
        {
            // Appends a slash when missing: /home/user becomes /home/user/ and /home/user/ stays
            // as is; a null WorkDir throws NullReferenceException.
            if (!(WorkDir.EndsWith("/")))
            {
                WorkDir = WorkDir + "/";
            }
            return WorkDir;
        }

        /* 2013/03/07 Fix     */
        /* Calc CollectCount  */
        public int CalcCollectCount(DateTime StartTime, DateTime EndTime, int Interval)
        {
            // The cast applies to TotalSeconds before the division, so both operands are integers
            // and the result truncates: 3599.9 seconds with Interval 60 gives 3599 / 60 = 59.
            // Interval 0 throws DivideByZeroException, and an end before the start gives a
            // negative count.
            int collectCount = (int)(EndTime - StartTime).TotalSeconds / Interval;
            return collectCount;
        }

        /* isSshConnect Method 2013/07/05 fix*/
        public bool isSshConnect(SshExec exec)
        {
            return exec.Connected;
        }

        /* 2014/04/02 Added V2.2  */
        public void FileMerge()
        {
            // For each type except _System, appends the new download to the _BASE copy made by
            // scp_FileGet and gives the combined file the plain name, old data first; e.g. 100 old
            // bytes and 50 new give a 150-byte file.
            string BaseFile, MgrFile;
            int data = 0;

            foreach (Typeinfo type in Enum.GetValues(typeof(Typeinfo)))
            {
                if (type != Typeinfo._System)
                {
                    BaseFile = OutputServPath + "\\" + ServHostName + type + BaseName + ".txt";
                    MgrFile = OutputServPath + "\\" + OutputDataName[type];

                    if (File.Exists(BaseFile))
                    {
                        if (File.Exists(MgrFile))
                        {
                            // The base file is opened for append and the new file copied into it
                            // byte by byte.
                            using (FileStream fs_Base = new FileStream(BaseFile, FileMode.Append, FileAccess.Write, FileShare.Write))
                            {
                                using (FileStream fs_Mgr = new FileStream(MgrFile, FileMode.Open, FileAccess.Read, FileShare.Write))
                                {
                                    while ((data = fs_Mgr.ReadByte()) != -1)
                                    {
                                        fs_Base.WriteByte((byte)data);
                                    }
                                }
                            }
                            // The new file is deleted first so File.Move can take its name, since
                            // File.Move throws when the destination exists.
                            File.Delete(MgrFile);
                            File.Move(BaseFile, MgrFile);
                        }
                        else
                        {
                            // No new download for this type: the earlier data just gets its plain
                            // name back.
                            File.Move(BaseFile, MgrFile);
                        }
                    }
                }
            }
        }
    }
}
