/*
 * Drives an external Java service through its executable (hvm_mms.exe) and its configuration file
 * (mg_mng.conf) in the "..\mms" folder beside the program. The constructor makes sure the folder
 * and file exist, fills in defaults, and starts a watcher thread that carries out restart requests
 * queued by ReStartAsync. Start, Stop and Status choose a path from the installed Java version. In
 * Java 7 mode the code calls the executable with start, stop or status and reads its text output.
 * In Java 8 mode it runs java.exe directly and finds or kills the process through WMI. Service and
 * config operations take the static MmsOpeLockObj; file I/O also takes ConfLockObj.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ZalroDex.Common;
using ZalroDex.Common.VirtProcess;
using ZalroDex.Migration.Common;

namespace ZalroDex.Adapter.Migration
{
    /// <summary>
    /// The starter worker and the three lock objects are static, so every instance shares them.
    /// OpeLocked, AsyncRebootReq, MmcCmdCnt and the cached config belong to each instance.
    /// </summary>
    public class MigrationMMSAdapter
    {
        // MMS config
        private const string MMS_DEF_PORT    = "23400";
        /// <summary>
        /// Defaults that SaveConfigFile writes when the config has no port value or no
        /// blade_timeout line.
        /// </summary>
        private const string MMS_DEF_BLDTO   = "5";

        // HVM Install path
        private const string MMSPath = @"..\mms";
        private const string MMSConfName = "mg_mng.conf";
        private const string MMSExeName = "hvm_mms.exe";
        /// <summary>
        /// These paths are relative and are always resolved against the executable's folder with
        /// VirtLib.GetFullPathByExeDir, not against the current directory.
        /// </summary>
        private const string MMSConfPath = @"..\mms\" + MMSConfName;
        public const string MMSExePath = @"..\mms\" + MMSExeName;

        // MMS 独自のエラーコード
        public const UInt32 EC_MMS_SETCONFIG_NOCHANGE = 0x90000500; //0x90000500  // MMS Config変更なし
        /// <summary>
        /// The STAT group of codes is returned only by Version, when running the executable with
        /// "status" fails.
        /// </summary>
        public const UInt32 EC_MMS_STAT_FILE_NOT_FOUND = 0x90000600;//0x90000600 "MMS が見つからない。"
        public const UInt32 EC_MMS_STAT_PROC_TO = 0x90000601;       //0x90000601 "MMSの応答が遅い"
        public const UInt32 EC_MMS_STAT_ABORT = 0x90000602;         //0x90000602 "処理が中断された。"
        public const UInt32 EC_MMS_STAT_ERR_RECV = 0x90000603;      //0x90000603 "MMSから異常な応答があった。"
        public const UInt32 EC_MMS_STAT_UNKNOWN = 0x9000060F;       //0x9000060F
        /// <summary>
        /// Stop, StopForce and ReStart return this when isMmsOpeDeny is true. It also makes
        /// MmsWatcher retry a queued restart.
        /// </summary>
        public const UInt32 EC_MMS_OPE_CONFLICT = 0x90000610;       //0x90000610 "MMSのShutdown/Rebootと競合"
        /// <summary>
        /// The STOP group of codes is produced by Stop_Request (Java 7 mode) and Stop_RequestJava8
        /// (Java 8 mode).
        /// </summary>
        public const UInt32 EC_MMS_STOP_FILE_NOT_FOUND = 0x90000650;//0x90000650 "MMS が見つからない。"
        public const UInt32 EC_MMS_STOP_PROC_TO = 0x90000651;       //0x90000651 "MMSの応答が遅い"
        public const UInt32 EC_MMS_STOP_ABORT = 0x90000652;         //0x90000652 "処理が中断された。"
        public const UInt32 EC_MMS_STOP_ERR_RECV = 0x90000653;      //0x90000653 "MMSから異常な応答があった。"
        public const UInt32 EC_MMS_STOP_UNKNOWN = 0x9000065F;       //0x9000065F
        /// <summary>
        /// Start returns this while a starter worker from an earlier Start has not yet been cleared
        /// by Stop.
        /// </summary>
        public const UInt32 EC_MMS_STAR_EXIST = 0x90000700;         //0x90000700 

        /// <summary>
        /// Set by ReStartAsync and polled by MmsWatcher every 500 ms. It is volatile so the watcher
        /// thread sees writes made on other threads.
        /// </summary>
        public volatile bool AsyncRebootReq = false;
        /// <summary>
        /// True while Start, Stop or a config method holds MmsOpeLockObj. isMmsOpeDeny reads it
        /// without the lock, so Stop and ReStart can fail fast with a conflict instead of queueing.
        /// </summary>
        public volatile bool OpeLocked = false;
        /// <summary>
        /// Number of MmcStart calls not yet matched by MmcFinish. Any nonzero value makes Stop and
        /// ReStart refuse.
        /// </summary>
        public int MmcCmdCnt = 0;

        /// <summary>
        /// Serializes service start, stop and restart with the config interface methods. C# lock is
        /// reentrant, so the nested calls made by ReStart and AddHvmToConfig on the same thread do
        /// not deadlock.
        /// </summary>
        private static Object MmsOpeLockObj = new Object();
        /// <summary>
        /// Guards every read and write of the config file. SaveConfigFile takes it again through
        /// ReadConfigFile and LoadConfigFile on the same thread.
        /// </summary>
        private static Object ConfLockObj = new Object();
        private static Object MmsExeLockObj = new Object();

        /// <summary>
        /// The background MmsWatcher thread, started once by the constructor.
        /// </summary>
        private Thread AsyncWorker;

        /// <summary>
        /// Runs a service start on its own thread so Start returns at once. It publishes ErrMsg and
        /// MmsStatus, which Status reads while the worker is set.
        /// </summary>
        private class CMmsExecuteThread
        {
            private Thread MmsThread;

            public string ErrMsg = "";
            /// <summary>
            /// Starts as Unknown. It becomes Starting when the thread body begins and holds the
            /// classified result when the body ends.
            /// </summary>
            public eMmsStatus MmsStatus = eMmsStatus.Unknown;

            /// <summary>
            /// Full text the executable wrote to its output streams during "start". Filled only in
            /// Java 7 mode.
            /// </summary>
            private string MmsPStdOut;
            private string MmsPStdErr;

            public CMmsExecuteThread()
            {
            }

            /// <summary>
            /// Java 7 path: the thread runs the executable with the "start" argument.
            /// </summary>
            public void Start()
            {
                this.MmsThread = new Thread(this.StartThread);
                this.MmsThread.Name = "StartMms";
                this.MmsThread.Start();
            }

            /// <summary>
            /// Java 8 path: the thread launches java.exe with the service jar.
            /// </summary>
            public void StartJava8()
            {
                this.MmsThread = new Thread(this.StartThreadJava8);
                this.MmsThread.Name = "StartMmsJava8";
                this.MmsThread.Start();
            }

            /// <summary>
            /// Waits up to 3000 ms for the start thread to finish. If it is still alive and not
            /// Stopped, the thread is aborted with VirtLib.ThreadSafeAbort. A worker that never
            /// started a thread returns at once. An abort aimed at the caller is rethrown; any
            /// other exception is only logged.
            /// </summary>
            public void Stop()
            {
                try
                {
                    if (this.MmsThread == null)
                    {
                        return;
                    }

                    if (this.MmsThread.Join(3000))
                    {
                        return;
                    }

                    if (this.MmsThread.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        return;
                    }

                    VirtLib.ThreadSafeAbort(this.MmsThread);
                    return;
                }
                catch (ThreadAbortException abort)
                {
                    throw abort;
                }
                catch (Exception e)
                {
                    VirtLog.ExceptionTrace(e);
                }
            }

            /// <summary>
            /// Runs the "start" command synchronously and sorts the output, checking in order.
            /// "Success" in stdout means Run, even if "java" also appears. Next, "Exception",
            /// "java" or "&lt;Fatal&gt;" in either stream means Error, with both streams joined in
            /// ErrMsg. Next, a caller error means Error with the caller's message. Anything else is
            /// logged and becomes Unknown.
            /// </summary>
            private void StartThread()
            {
                try
                {
                    MmsStatus = eMmsStatus.Starting;

                    CMmsExeCaller call = new CMmsExeCaller();
                    call.Arguments = "start";
                    call.call();
                
                    // The whole call record is logged at info level on every run, whatever the
                    // outcome.
                    InfoTrace("UnKnown Return\n" + call.LoggingMsg());
                    this.MmsPStdOut = call.MmsPStdOut;
                    this.MmsPStdErr = call.MmsPStdErr;

                    if (this.MmsPStdOut.Contains("Success"))
                    {
                        MmsStatus = eMmsStatus.Run;
                        ErrMsg = "";
                    }
                    else if (this.MmsPStdOut.Contains("Exception") || this.MmsPStdErr.Contains("Exception") ||
                        this.MmsPStdOut.Contains("java") || this.MmsPStdErr.Contains("java") ||
                        this.MmsPStdOut.Contains("<Fatal>") || this.MmsPStdErr.Contains("<Fatal>"))
                    {
                        MmsStatus = eMmsStatus.Error;
                        ErrMsg = this.MmsPStdOut + "\n" + this.MmsPStdErr;
                    }
                    else if (!string.IsNullOrEmpty(call.ErrMsg))
                    {
                        MmsStatus = eMmsStatus.Error;
                        ErrMsg = call.ErrMsg;
                    }
                    else
                    {
                        ErrTrace("[MMS Start Error] " + "\nMmsPStdOut: \n" + this.MmsPStdOut + "\nMmsPStdErr: \n" + this.MmsPStdErr + "\n");
                        MmsStatus = eMmsStatus.Unknown;
                        ErrMsg = "";
                    }
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception e)
                {
                    ErrMsg = "MMS Process Execution Error. \nReason:" + e.Message;
                    VirtLog.ExceptionTrace(e, ErrMsg);
                    MmsStatus = eMmsStatus.Error;
                }
            }

            /// <summary>
            /// Callback handed to VirtProcess.ExecuteProcessASync in Java 8 mode. It returns true
            /// for PROCESSING and TIMEOUT and false once the process has completed. On completion,
            /// empty output leaves MmsStatus unchanged, normally the Run set by StartThreadJava8.
            /// Output with "Exception", "java" or "&lt;Fatal&gt;" switches it to Error. Any other
            /// output is logged and gives Unknown.
            /// </summary>
            private bool Execute_mmsStart_Handler(VirtProcess vp, VirtResult Status, string StdOut, string StdErr)
            {
                if (Status == VirtResult.PROCESSING)
                {
                    return true;
                }
                else if (Status == VirtResult.TIMEOUT)
                {
                    ErrMsg = "";
                    return true;
                }
                else
                {
                    // Completed
                    if (StdOut.Equals("") && StdErr.Equals(""))
                    {
                        ErrMsg = "";
                    }
                    else if (StdOut.Contains("Exception") || StdErr.Contains("Exception") ||
                    StdOut.Contains("java") || StdErr.Contains("java") ||
                    StdOut.Contains("<Fatal>") || StdErr.Contains("<Fatal>"))
                    {
                        MmsStatus = eMmsStatus.Error;
                        ErrMsg = StdOut + "\n" + StdErr;
                    }
                    else
                    {
                        ErrTrace("[MMS Start Error] " + "\nStdOut: \n" + StdOut + "\nStdErr: \n" + StdErr + "\n");
                        MmsStatus = eMmsStatus.Unknown;
                        ErrMsg = "";
                    }
                }
                return false;
            }

            /// <summary>
            /// Launches "java.exe -classpath &lt;jar&gt; &lt;main class&gt;" through the ComSpec
            /// shell, with the mms folder as working directory. MmsStatus is set to Run as soon as
            /// the asynchronous launch returns. Only the handler above can later change it to Error
            /// or Unknown.
            /// </summary>
            private void StartThreadJava8()
            {
                try
                {
                    MmsStatus = eMmsStatus.Starting;
                    string path = @"..\mms\hvm_mms.jar";
                    string c_path = VirtLib.GetFullPathByExeDir(path);
                    string args = "/c java.exe -classpath \"" + c_path + "\" com.draviria.hvm.mms.CMMSMain";

                    string file = System.Environment.GetEnvironmentVariable("ComSpec");
                    // A missing jar sets Error, with the full path in ErrMsg, and launches
                    // nothing.
                    if (!File.Exists(c_path))
                    {  // File not found.
                        VirtLog.Trace(LogType.Srv, LogLevel.Error, "Could not find the following file. \nFileName: [ " + c_path + " ]");
                        ErrMsg = "Could not find the following file. \nFileName: [ " + c_path + " ]";
                        MmsStatus = eMmsStatus.Error;
                        return;
                    }
                    VirtProcess vp = new VirtProcess(3);
                    string workdir = VirtLib.GetFullPathByExeDir(@"..\mms\");
                    vp.SetWorkDir(workdir);

                    vp.ExecuteProcessASync(file, args, new VirtAsyncHandler(Execute_mmsStart_Handler));
                    MmsStatus = eMmsStatus.Run;
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception e)
                {
                    ErrMsg = "MMS Process Execution Error. \nReason:" + e.Message;
                    VirtLog.ExceptionTrace(e, ErrMsg);
                    MmsStatus = eMmsStatus.Error;
                }
            }

          
        }


        /// <summary>
        /// Non-null from a Start until the next Stop_Internal. While set, Start refuses, and Status
        /// reports the worker's Error or Starting state without querying the service.
        /// </summary>
        private static CMmsExecuteThread MmsWorker = null;

        /// <summary>
        /// Ensures the mms folder exists and loads the config; a missing file gives an empty
        /// config. It writes the file back when port or blade_timeout is empty, which fills in the
        /// defaults. Then it starts the watcher thread. Any exception is logged and rethrown, so
        /// construction fails.
        /// </summary>
        public MigrationMMSAdapter()
        {
            try
            {
                this.MakeMmsDirectory();

                // LoadConfigFile sets the out value to null on NOT_FOUND, so the cached config is
                // replaced with an empty one.
                if (this.LoadConfigFile(out mmsConf) == VirtResult.NOT_FOUND)
                {
                    mmsConf = new MmsConfigInfo();
                }

                // On a first run with no file, both values are empty. SaveConfigFile then writes
                // "port:23400" and "blade_timeout:5" and reloads the cache from disk.
                if (string.IsNullOrEmpty(mmsConf.port) || string.IsNullOrEmpty(mmsConf.ConTimeOut))
                {
                    SaveConfigFile(mmsConf);
                }
                else
                {
                    // MMS.confのbind_ipの監視処理
                    if (!string.IsNullOrEmpty(mmsConf.bindIp) &&
                        mmsConf.bindIp != Resource.CResource.option.HvmShSrcIp)
                    {
                        mmsConf.bindIp = Resource.CResource.option.HvmShSrcIp;
                        SaveConfigFile(mmsConf);
                    }
                }
                // A background thread does not keep the process alive on exit. It is also
                // registered with VirtProcessManager.
                this.AsyncWorker = new Thread(this.MmsWatcher);
                this.AsyncWorker.Name = "MmsWatcher";
                this.AsyncWorker.IsBackground = true;
                VirtProcessManager.AddThread(this.AsyncWorker);
                this.AsyncWorker.Start();
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "MigrationMMSAdapter");
                throw e;
            }
         }

        /// <summary>
        /// Creates the mms folder under the executable's folder when it is missing. Errors are
        /// logged and rethrown.
        /// </summary>
        public void MakeMmsDirectory()
        {
            try
            {
                string MmsPath_T = VirtLib.GetFullPathByExeDir(MigrationMMSAdapter.MMSPath);
                DirectoryInfo di = new DirectoryInfo(MmsPath_T);
                if (!di.Exists)
                {
                    di.Create();
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                throw e;
            }
        }

        /// <summary>
        /// Every 500 ms, checks for a queued restart. The flag is cleared before ReStart, so a
        /// request arriving during the restart is kept. A nonzero result sets the flag again, so a
        /// restart blocked by EC_MMS_OPE_CONFLICT is retried on the next tick. Without Java the
        /// request is dropped. Only a thread abort ends the loop; other exceptions are logged and
        /// polling goes on.
        /// </summary>
        private void MmsWatcher()
        {
            while (true)
            {
                try
                {
                    Thread.Sleep(500);
                    if (this.AsyncRebootReq)
                    {
                        if (VirtLib.isJavaExist())
                        {
                            this.AsyncRebootReq = false;
                            uint Status = this.ReStart();
                            if (Status != 0)
                            {
                                this.AsyncRebootReq = true;
                            }
                        }
                        else
                        {
                            this.AsyncRebootReq = false;
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    InfoTrace("Stop MmsWatcher with Abort");
                    break;
                }
                catch (Exception e)
                {
                    VirtLog.ExceptionTrace(e);
                }
            }
        }

        /// <summary>
        /// Log helpers for the AdpMig log. Each message is prefixed with
        /// VirtLog._FncLine_Internal().
        /// </summary>
        private static void InfoTrace(string msg)
        {
            VirtLog.Trace(LogType.AdpMig, LogLevel.Info, VirtLog._FncLine_Internal() + msg);
        }

        private static void ErrTrace(string msg)
        {
            VirtLog.Trace(LogType.AdpMig, LogLevel.Error, VirtLog._FncLine_Internal() + msg);
        }

        private static void WarnTrace(string msg)
        {
            VirtLog.Trace(LogType.AdpMig, LogLevel.Warning, VirtLog._FncLine_Internal() + msg);
        }

        /// <summary>
        /// Marks the start of a command that must not overlap a service stop or restart. Each call
        /// has to be matched by MmcFinish, or Stop and ReStart keep returning EC_MMS_OPE_CONFLICT.
        /// The returned count is read after the lock is released.
        /// </summary>
        public int MmcStart()
        {
            lock (MmsOpeLockObj)
            {
                Interlocked.Increment(ref this.MmcCmdCnt);
                InfoTrace("[Increment]MmcCmdCnt :" + this.MmcCmdCnt);
            }
            return this.MmcCmdCnt;
        }
        public int MmcFinish()
        {
            lock (MmsOpeLockObj)
            {
                Interlocked.Decrement(ref this.MmcCmdCnt);
                InfoTrace("[Decrement]MmcCmdCnt :" + this.MmcCmdCnt);
            }
            return this.MmcCmdCnt;
        }
        /// <summary>
        /// True while another service or config operation holds the operation lock, or while any
        /// MmcStart is unmatched.
        /// </summary>
        public bool isMmsOpeDeny()
        {
            if (this.OpeLocked)
            {
                return true;
            }
            if (this.MmcCmdCnt != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// In-memory mirror of the config file. SaveConfigFile reloads it after every write, and
        /// GetMmsConfig hands out copies of it.
        /// </summary>
        private MmsConfigInfo mmsConf = new MmsConfigInfo();

        #region Read/Write MMS.Conf
        // 戻り値   0 = SUCCESS             ：正常
        //          1 = NOT_FOUND           ：Mms.confが存在しなかった
        private VirtResult LoadConfigFile(out MmsConfigInfo c)
        {
            lock (ConfLockObj)
            {
                c = null;
                // NOT_FOUND leaves the out value null; callers must replace it.
                if (!File.Exists(VirtLib.GetFullPathByExeDir(MMSConfPath)))
                {
                    return VirtResult.NOT_FOUND;
                }

                // FileShare.ReadWrite lets this read succeed while another handle has the file
                // open for writing.
                using (StreamReader sr = new StreamReader(
                            new FileStream(VirtLib.GetFullPathByExeDir(MMSConfPath),
                            FileMode.Open, FileAccess.Read, FileShare.ReadWrite),
                            Encoding.GetEncoding("sjis")))
                {
                    c = new MmsConfigInfo();

                    while (sr.Peek() != -1)
                    {
                        string line = sr.ReadLine();
                        string[] sp = line.Split(new char[] { ':' });
                        if (sp.Count() >= 2)
                        {
                            sp[1] = Regex.Replace(sp[1], @"[ 　\t]+", "");
                            if (sp[0] == "ip")
                            {
                                c.ip_List.Add(sp[1]);
                                InfoTrace("ip:" + sp[1]);
                            }
                            else if (sp[0] == "net")
                            {
                                c.net_List.Add(sp[1]);
                                InfoTrace("net:" + sp[1]);
                            }
                            else if (sp[0] == "mg_ip")
                            {
                                c.mgip_List.Add(sp[1]);
                                InfoTrace("mg_ip:" + sp[1]);
                            }
                            else if (sp[0] == "mg_net")
                            {
                                c.mgnet_List.Add(sp[1]);
                                InfoTrace("mg_net:" + sp[1]);
                            }
                            else if (sp[0] == "pcim")
                            {
                                c.pcim_List.Add(sp[1]);
                                InfoTrace("pcim:" + sp[1]);
                            }
                            else if (sp[0] == "mg_vlan_id")
                            {
                                c.vlanid = sp[1];
                                InfoTrace("mg_vlan_id:" + sp[1]);
                            }
                            else if (sp[0] == "port")
                            {
                                c.port = sp[1];
                                InfoTrace("port:" + sp[1]);
                            }
                            else if (sp[0] == "acc_port")
                            {
                                c.port = sp[1];
                                InfoTrace("acc_port:" + sp[1]);
                            }
                            else if (sp[0] == "blade_timeout")
                            {
                                c.ConTimeOut = sp[1];
                                InfoTrace("blade_timeout:" + sp[1]);
                            }
                            else if (sp[0] == "bind_ip")
                            {
                                c.bindIp = sp[1];
                                InfoTrace("bind_ip:" + sp[1]);
                            }
                        }
                    }
                    sr.Close();
                }
                return VirtResult.SUCCESS;
            }

        }

        /// <summary>
        /// Rewrites the file in two parts. It keeps every existing "key:value" line whose key it
        /// does not manage, including blade_timeout, verbatim. Then it appends the managed keys
        /// from c in a fixed order. Lines without a colon are dropped. blade_timeout is never taken
        /// from c; the default is added only when the file had no such line. Finally it reloads the
        /// cache.
        /// </summary>
        private VirtResult SaveConfigFile(MmsConfigInfo c)
        {
            lock (ConfLockObj)
            {
                bool blade_timeout_flg = false;
                string rtn = ReadConfigFile();
                // Normalizes CRLF to LF so the split yields one entry per line.
                string[] lines = rtn.Replace("\r\n", "\n").Split('\n');
                StringBuilder sb = new StringBuilder();

                foreach (string line in lines)
                {
                    if (string.IsNullOrEmpty(line))
                    {
                        continue;
                    }
                    string[] sp = line.Split(new char[] { ':' });
                    if (sp.Count() >= 2)
                    {
                        if (sp[0] == "ip") continue;
                        if (sp[0] == "net") continue;
                        if (sp[0] == "mg_ip") continue;
                        if (sp[0] == "mg_net") continue;
                        if (sp[0] == "pcim") continue;
                        if (sp[0] == "mg_vlan_id") continue;
                        if (sp[0] == "port") continue;
                        if (sp[0] == "acc_port") continue;
                        if (sp[0] == "bind_ip") continue;
                        if (sp[0] == "blade_timeout")
                        {
                            blade_timeout_flg = true;
                        }
                        sb.AppendLine(line);
                    }
                }

                string MMSconfPath_T = VirtLib.GetFullPathByExeDir(MMSConfPath);

                // FileMode.Truncate needs an existing file, so an empty one is created first.
                if (!File.Exists(MMSconfPath_T))
                {
                    File.Create(MMSconfPath_T).Close();
                }

                using (StreamWriter sw = new StreamWriter(new FileStream(MMSconfPath_T, FileMode.Truncate,
                    FileAccess.Write, System.IO.FileShare.Read), Encoding.GetEncoding("sjis")))
                {
                    sw.AutoFlush = true;

                    // The kept block already ends with a newline, so this adds one empty line.
                    // Both LoadConfigFile and the next save skip empty lines.
                    sw.WriteLine(sb.ToString());

                    foreach (string ip in c.ip_List)
                    {
                        string ipstr = Regex.Replace(ip, @"[ 　\t]+", "");
                        // Only ip values go through AdapterLib.TrimIpZeroExtend. The other lists
                        // only have whitespace removed.
                        sw.WriteLine("ip:" + AdapterLib.TrimIpZeroExtend(ipstr));
                    }

                    foreach (string net in c.net_List)
                    {
                        string netstr = Regex.Replace(net, @"[ 　\t]+", "");
                        sw.WriteLine("net:" + netstr);
                    }

                    foreach (string pcim in c.pcim_List)
                    {
                        string pcimstr = Regex.Replace(pcim, @"[ 　\t]+", "");
                        sw.WriteLine("pcim:" + pcimstr);
                    }

                    foreach (string mgip in c.mgip_List)
                    {
                        string mgipstr = Regex.Replace(mgip, @"[ 　\t]+", "");
                        sw.WriteLine("mg_ip:" + mgipstr);
                    }

                    foreach (string mgnet in c.mgnet_List)
                    {
                        string mgnetstr = Regex.Replace(mgnet, @"[ 　\t]+", "");
                        sw.WriteLine("mg_net:" + mgnetstr);
                    }

                    if (!string.IsNullOrEmpty(c.vlanid))
                    {
                        c.vlanid = Regex.Replace(c.vlanid, @"[ 　\t]+", "");
                        sw.WriteLine("mg_vlan_id:" + c.vlanid);
                    }
                    // An empty port is replaced by MMS_DEF_PORT, so the file always ends up with a
                    // port line.
                    if (!string.IsNullOrEmpty(c.port))
                    {
                        c.port = Regex.Replace(c.port, @"[ 　\t]+", "");
                        sw.WriteLine("port:" + c.port);
                    }else {
                        sw.WriteLine("port:"+MigrationMMSAdapter.MMS_DEF_PORT);
                    }
                    if (!blade_timeout_flg)
                    {
                        sw.WriteLine("blade_timeout:" + MigrationMMSAdapter.MMS_DEF_BLDTO);
                    }
                    if (!string.IsNullOrEmpty(c.bindIp))
                    {
                        c.bindIp = Regex.Replace(c.bindIp, @"[ 　\t]+", "");
                        sw.WriteLine("bind_ip:" + c.bindIp);
                    }

                    sw.Close();
                }

                // Reload so mmsConf reflects exactly what was written, including the defaults and
                // whitespace removal.
                LoadConfigFile(out mmsConf);

                return VirtResult.SUCCESS;
            }
        }

        /// <summary>
        /// Returns the whole file text, or "" when it is missing. SaveConfigFile then splits ""
        /// into one empty line, which it skips.
        /// </summary>
        private string ReadConfigFile()
        {
            lock (ConfLockObj)
            {
                if (!File.Exists(VirtLib.GetFullPathByExeDir(MMSConfPath)))
                {
                    return "";
                }

                using (StreamReader sr = new StreamReader(
                            new FileStream(VirtLib.GetFullPathByExeDir(MMSConfPath),
                            FileMode.Open, FileAccess.Read, FileShare.ReadWrite),
                            Encoding.GetEncoding("sjis")))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        #endregion

        #region Service MMS Execute
        // MMSの起動
        // 戻り値　0:正常、　0以外の時はMMSのエラーコードが返却される
        public uint Start()
        {
            lock (MmsOpeLockObj)
            {
                // Set while the lock is held so callers checking isMmsOpeDeny see a conflict. The
                // finally block clears it on every exit, including the early return.
                this.OpeLocked = true;
                try
                {
                    
                    if (MmsWorker != null)
                    {
                        return EC_MMS_STAR_EXIST;
                    }

                    eJavaMode mode = CheckJavaVersion();
                    InfoTrace("mode: " + mode);

                    MmsWorker = new CMmsExecuteThread();

                    if (mode == eJavaMode.Java8Mode)
                    {
                        MmsWorker.StartJava8();
                        InfoTrace("Start MMSJava8");
                    }
                    else if (mode == eJavaMode.Java7Mode)
                    {
                        MmsWorker.Start();
                        InfoTrace("Start MMS");
                    }
                    else
                    {
                        ErrTrace("Java unknown.");
                    }
                }
                finally
                {
                    this.OpeLocked = false;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same path as Stop, including the conflict check.
        /// </summary>
        public uint StopForce()
        {
            return Stop();
        }

        // MMSの停止
        // 戻り値　0:正常、　0以外の時はMMSのエラーコードが返却される
        public uint Stop()
        {
            if (this.isMmsOpeDeny())
            {
                return EC_MMS_OPE_CONFLICT;
            }
            lock (MmsOpeLockObj)
            {
                if (this.isMmsOpeDeny())
                {
                    return EC_MMS_OPE_CONFLICT;
                }

                this.OpeLocked = true;

                uint Status;
                try
                {
                    Status = Stop_Internal();
                    InfoTrace("Stop MMS");
                }
                finally
                {
                    this.OpeLocked = false;
                }
                return Status;
            }
        }
        /// <summary>
        /// Ends any starter thread and clears MmsWorker. It then queries the service by Java mode
        /// and sends a stop only when the service is not already Stop. An Unknown mode or a failed
        /// status query returns without stopping anything. The mode-specific status or stop result
        /// is returned.
        /// </summary>
        private uint Stop_Internal()
        {
            uint Status = 0;

            if (MmsWorker != null)
            {
                MmsWorker.Stop();
                MmsWorker = null;
            }

            eJavaMode mode = CheckJavaVersion();
            InfoTrace("mode: " + mode);

            eMmsStatus MmsStat;

            if (mode == eJavaMode.Java8Mode)
            {
                Status = GetStatusJava8(out MmsStat);
            }
            else if (mode == eJavaMode.Java7Mode)
            {
                Status = GetStatus(out MmsStat);
            }
            else
            {
                ErrTrace("Java unknown.");
                return Status;
            }

            if (Status != 0)
            {
                ErrTrace("Get MmsStatus Error:" + Status);
                return Status;
            }


            if (MmsStat != eMmsStatus.Stop)
            {
                if (mode == eJavaMode.Java8Mode)
                {
                    Status = Stop_RequestJava8();
                }
                else if (mode == eJavaMode.Java7Mode)
                {
                    Status = Stop_Request();
                }
                else
                {
                    ErrTrace("Java unknown.");
                }
            }
            return Status;
        }
        /// <summary>
        /// Runs "hvm_mms.exe stop" synchronously. A failed run is mapped to a STOP code; for
        /// example, PROCESS_TIMEOUT gives EC_MMS_STOP_PROC_TO. A completed run counts as success
        /// only when stdout contains "Success".
        /// </summary>
        private uint Stop_Request()
        {
            uint Status = 0;
            string FileName = VirtLib.GetFullPathByExeDir(MMSExePath);
            string Arguments = " stop";

            InfoTrace("Arguments :" + Arguments);

            VirtProcess vp = new VirtProcess();
            string StdOut, StdErr;
            VirtResult rstatus = vp.ExecuteProcessSync(FileName, Arguments, out StdOut, out StdErr, null);
            if (rstatus != VirtResult.SUCCESS)
            {
                switch (rstatus)
                {
                    case VirtResult.SUCCESS:
                        Status = 0;
                        break;
                    case VirtResult.NOT_FOUND:
                        Status = EC_MMS_STOP_FILE_NOT_FOUND;
                        break;
                    case VirtResult.PROCESS_TIMEOUT:
                        Status = EC_MMS_STOP_PROC_TO;
                        break;
                    default:
                        Status = EC_MMS_STOP_UNKNOWN;
                        ErrTrace(FileName + "Status ErrStatus = " + rstatus);
                        break;
                }


                return Status;
            }

            if (StdOut.Contains("Success"))
            {
                Status = 0;
            }
            else
            {
                ErrTrace(FileName + "UnKnown Message " + "\n[StdOut] \n" + StdOut + "\n[StdErr] \n" + StdErr);
                Status = EC_MMS_STOP_UNKNOWN;
            }

            return Status;
        }

        /// <summary>
        /// Lists Win32_Process instances through WMI. It returns the ProcessId of the first process
        /// whose Caption contains "java" and whose CommandLine names the service's main class.
        /// Processes whose CommandLine cannot be read come back null and are skipped. No match or
        /// any exception gives -1, which callers treat as not running.
        /// </summary>
        private long GetMMSProcessID()
        {
            long processID = -1;

            try
            {

                ManagementPath managementPath = new ManagementPath("Win32_Process");
                ManagementClass managementClass = new ManagementClass(managementPath);
                ManagementObjectCollection manageObjColl = managementClass.GetInstances();

                foreach (ManagementObject managementObject in manageObjColl)
                {
                    object obj = managementObject["CommandLine"];

                    if (obj != null && managementObject["Caption"].ToString().Contains("java"))
                    {

                        if (obj.ToString().Contains("com.draviria.hvm.mms.CMMSMain"))
                        {
                            if (long.TryParse(managementObject["ProcessId"].ToString(), out processID))
                            {
                                break;
                            }
                        }
                    }
                }

                return processID;

            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                return -1;
            }


        }

        /// <summary>
        /// A service that is not found counts as already stopped and returns 0. Otherwise the
        /// matching process is killed. If it has exited between the WMI lookup and this scan, no Id
        /// matches and EC_MMS_STOP_UNKNOWN is returned.
        /// </summary>
        private uint Stop_RequestJava8()
        {

            long mmsID = GetMMSProcessID();

            if (mmsID == -1)
            {
                InfoTrace("mmsID: " + mmsID);
                return 0;
            }

            Process[] pss = Process.GetProcesses();

            uint Status = EC_MMS_STOP_UNKNOWN;

            foreach (Process p in pss)
            {
                if (p.Id == mmsID)
                {
                    InfoTrace("process end: " + p.Id + "::::" + mmsID);
                    p.Kill();
                    Status = 0;
                    break;

                }
            }
            return Status;
        }

        // MMSの再起動
        // 戻り値　0:正常、　0以外の時はMMSのエラーコードが返却される
        public uint ReStart()
        {
            if (this.isMmsOpeDeny())
            {
                return EC_MMS_OPE_CONFLICT;
            }

            uint res;
            lock (MmsOpeLockObj)
            {
                if (this.isMmsOpeDeny())
                {
                    return EC_MMS_OPE_CONFLICT;
                }
                this.Stop();
                Thread.Sleep(1000);
                this.Start();
                res = 0;
            }
            return res;
        }

        /// <summary>
        /// Only queues the request; MmsWatcher performs the restart within about 500 ms, and it is
        /// dropped if Java is not found.
        /// </summary>
        public uint ReStartAsync()
        {
            this.AsyncRebootReq = true;
            return 0;
        }

        // MMSステータスの取得
        // 戻り値　 0:正常、　0以外の時はMMSのエラーコードが返却される
        public uint Status(out eMmsStatus MmsStatus, out string ErrMsg)
        {
            uint Status = 0;
            ErrMsg = "";
            MmsStatus = eMmsStatus.Stop;
         
            if (MmsWorker != null)
            {
                ErrMsg = MmsWorker.ErrMsg;
                MmsStatus = MmsWorker.MmsStatus;
                if (MmsStatus == eMmsStatus.Error)
                {
                    return Status;
                }
                else if (MmsStatus == eMmsStatus.Starting)
                {
                    return Status;
                }
            }

            eJavaMode mode = CheckJavaVersion();

            if (mode == eJavaMode.Java8Mode)
            {
                Status = GetStatusJava8(out MmsStatus);
            }
            else if (mode == eJavaMode.Java7Mode)
            {
                Status = GetStatus(out MmsStatus);
            }
            else
            {
                ErrTrace("Java unknown.");
            }

            return Status;
        }

        /// <summary>
        /// Runs the executable with " status". "Running" is checked before "Stop". Anything else,
        /// including empty output from a missing executable, gives Unknown. The return is always 0.
        /// </summary>
        private uint GetStatus(out eMmsStatus MmsStatus)
        {

            VirtProcess vp = new VirtProcess();
            CMmsExeCaller call = new CMmsExeCaller();
            call.Arguments = " status";
            call.call();

            if (call.MmsPStdOut.Contains("Running"))
            {
                MmsStatus = eMmsStatus.Run;
            }
            else if (call.MmsPStdOut.Contains("Stop"))
            {
                MmsStatus = eMmsStatus.Stop;
            }
            else
            {
                InfoTrace("UnKnown Return\n" + call.LoggingMsg());
                MmsStatus = eMmsStatus.Unknown;
            }
            return 0;
        }

        /// <summary>
        /// Run when GetMMSProcessID finds the Java process, otherwise Stop. The return is always 0.
        /// </summary>
        private uint GetStatusJava8(out eMmsStatus MmsStatus)
        {
            long mmsID = GetMMSProcessID();

            MmsStatus = eMmsStatus.Stop;

            if (mmsID == -1)
            {
                MmsStatus = eMmsStatus.Stop;
            }
            else
            {
                MmsStatus = eMmsStatus.Run;
            }

            return 0;
        }

        /// <summary>
        /// Runs the executable with " status" and takes the text after the first colon of the last
        /// line containing "MMSVer", trimmed. For example, "MMSVer: 1.2" gives "1.2". A failed run
        /// returns a STAT code. Output without "MMSVer" is logged, version stays "UnKnown", and 0
        /// is still returned.
        /// </summary>
        public uint Version(out string version)
        {
            string FileName = VirtLib.GetFullPathByExeDir(MMSExePath);
            string Arguments = " status";
            version = "UnKnown"; ;

            InfoTrace("Arguments :" + Arguments);

            VirtProcess vp = new VirtProcess();
            string StdOut, StdErr;
            VirtResult rstatus = vp.ExecuteProcessSync(FileName, Arguments, out StdOut, out StdErr, null);
            if (rstatus != VirtResult.SUCCESS)
            {
                uint Status;
                switch (rstatus)
                {
                    case VirtResult.SUCCESS:
                        Status = 0;
                        break;
                    case VirtResult.NOT_FOUND:
                        Status = EC_MMS_STAT_FILE_NOT_FOUND;
                        break;
                    case VirtResult.PROCESS_TIMEOUT:
                        Status = EC_MMS_STAT_PROC_TO;
                        break;
                    default:
                        Status = EC_MMS_STAT_UNKNOWN;
                        ErrTrace(FileName + "Status ErrStatus = " + rstatus);
                        break;
                }

                return Status;
            }

            if (StdOut.Contains("MMSVer"))
            {
                string[] lines = StdOut.Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < lines.Count(); i++)
                {
                    if (lines[i].Contains("MMSVer"))
                    {
                        string[] sp = lines[i].Split(new char[] { ':' });
                        if (sp.Length >= 2)
                        {
                            version = sp[1].Trim();
                        }
                    }
                }
            }
            else
            {
                ErrTrace(FileName + "UnKnown Message " + "\n[StdOut] \n" + StdOut + "\n[StdErr] \n" + StdErr);
            }

            return 0;
        }

        /// <summary>
        /// Runs "java.exe -version" through ComSpec and reads stderr, where Java prints its
        /// version. Only the first line containing "version" is parsed. "java version "1.8.0_202""
        /// becomes "1.8.0_202"; the part after "1." is 8, giving Java8Mode. "1.7.0_80" gives 7,
        /// which is Java7Mode. In "openjdk version "17.0.1"" the first part is not "0" or "1", so
        /// the result is Java8Mode.
        /// </summary>
        private eJavaMode CheckJavaVersion()
        {
            try
            {
                // The Java 8 mode finds and stops the service in the Windows process list
                // (System.Management, Win32_Process), which only Windows has (Mono does not
                // implement it); elsewhere the service is run by its own hvm_mms.exe start|stop|status.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    return eJavaMode.Java7Mode;
                }

                // Passed to the VirtProcess constructor for the "java -version" run.
                int TimeOutMs = 30;

                VirtProcess vp = new VirtProcess(TimeOutMs);
                string StdOut, StdErr;

                string fileName = System.Environment.GetEnvironmentVariable("ComSpec");
                VirtResult Status = vp.ExecuteProcessSync(fileName, "/C java.exe -version", out StdOut, out StdErr, null);
                if (Status.isError())
                {
                    VirtLog.SrvTrace(LogLevel.Error, "ExecuteProcessSync Err : Rtn={0}, Filename={1}, Args={2}",
                        Status, fileName, "/C java.exe -version");
                    // If java.exe cannot be run, the mode is Unknown. Start, Stop and Status then
                    // log "Java unknown." and do nothing further.
                    return eJavaMode.Unknown;
                }

                string[] lines = StdErr.Replace("\r\n", "\n").Split('\n');
                eJavaMode mode = eJavaMode.Unknown;

                for (int i = 0; i < lines.Length; i++)
                {
                    // バージョンの行を探す
                    if (lines[i].Contains("version"))
                    {
                        // Check Java version wrote at the following link.
                        // https://java.com/ja/download/help/version_manual_ja.xml
                        // "java version "1.X.0X[_Y]"", "openjdk X.0.0[_Y]" or “jdk-X.0.0.Z[_P]” 
                        string line = lines[i].ToLower();
                        line = lines[i].Replace("java version", "");
                        line = line.Replace(" ", "");
                        line = line.Replace("\"", "");
                        string[] vertmp = line.Split('.');

                        if (vertmp[0].Equals("0") || vertmp[0].Equals("1"))
                        {
                            if (int.TryParse(vertmp[1], out int xvalue) == false)
                            {
                                mode = eJavaMode.Unknown;
                                ErrTrace("Java version unknown");
                            }

                            if (xvalue >= 8)
                            {
                                mode = eJavaMode.Java8Mode;
                            }
                            else
                            {
                                mode = eJavaMode.Java7Mode;
                            }
                        }
                        else
                        {
                            // e.g. openjdk version 18
                            mode = eJavaMode.Java8Mode;
                        }
                        break;
                    }
                }

                return mode;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e);
                return eJavaMode.Unknown;
            }
        }
        #endregion

        #region Migration MMS I/F
        /// <summary>
        /// Returns a copy so callers can edit it without touching the cache. The result is always
        /// 0.
        /// </summary>
        public uint GetMmsConfig(out MmsConfigInfo c)
        {
            lock (MmsOpeLockObj)
            {
                this.OpeLocked = true;
                try
                {
                    c = this.mmsConf.Copy();
                }
                finally
                {
                    this.OpeLocked = false;
                }
            }
            return 0;
        }

        /// <summary>
        /// The managed keys in the file are replaced by c's values; other lines are kept (see
        /// SaveConfigFile).
        /// </summary>
        public uint SetMmsConfig(MmsConfigInfo c)
        {
            lock (MmsOpeLockObj)
            {
                this.OpeLocked = true;
                try
                {
                    this.SaveConfigFile(c);
                }
                finally
                {
                    this.OpeLocked = false;
                }
            }

            return 0;
        }

        /// <summary>
        /// The address counts as present if either its raw or its TrimIpZeroExtend form is listed.
        /// Only the normalized form is added and saved.
        /// </summary>
        public uint AddHvmToConfig(string HvmIp)
        {
            lock (MmsOpeLockObj)
            {
                this.OpeLocked = true;
                try
                {
                    this.GetMmsConfig(out MmsConfigInfo c);
                    string HvmIp_T = AdapterLib.TrimIpZeroExtend(HvmIp);

                    if(c.ip_List.Contains(HvmIp) || c.ip_List.Contains(HvmIp_T))
                    {
                        return EC_MMS_SETCONFIG_NOCHANGE;
                    }

                    c.ip_List.Add(HvmIp_T);
                    this.SaveConfigFile(c);
                }
                finally
                {
                    this.OpeLocked = false;
                }

            }

            return 0;
        }

        /// <summary>
        /// Both the raw and the normalized form of the address are removed, because either one may
        /// have been stored.
        /// </summary>
        public uint RemoveHvmFromConfig(string HvmIp)
        {
            lock (MmsOpeLockObj)
            {
                this.OpeLocked = true;
                try
                {
                    this.GetMmsConfig(out MmsConfigInfo c);
                    string HvmIp_T = AdapterLib.TrimIpZeroExtend(HvmIp);
                    if (!(c.ip_List.Contains(HvmIp) || c.ip_List.Contains(HvmIp_T)))
                    {
                        return EC_MMS_SETCONFIG_NOCHANGE;
                    }
                    c.ip_List.RemoveAll(ip => ip == HvmIp);
                    c.ip_List.RemoveAll(ip => ip == HvmIp_T);
                    this.SaveConfigFile(c);
                }
                finally
                {
                    this.OpeLocked = false;
                }
            }
            return 0;
        }

        /// <summary>
        /// Stores PortNo as given. SaveConfigFile removes its whitespace and writes the default
        /// port when it is empty.
        /// </summary>
        public uint SetPortToConfig(string PortNo)
        {
            lock (MmsOpeLockObj)
            {
                this.OpeLocked = true;
                try
                {
                    uint Status = this.GetMmsConfig(out MmsConfigInfo c);
                    if (Status != 0)
                    {
                        ErrTrace("Err GetMmsConfig Status = " + Status);
                        return Status;
                    }

                    c.port = PortNo;
                    this.SaveConfigFile(c);
                }
                finally
                {
                    this.OpeLocked = false;
                }
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Runs the executable synchronously with a chosen argument in the mms folder, collecting
        /// its output line by line through asynchronous read events. An instance can be reused
        /// because call clears its buffers first.
        /// </summary>
        private class CMmsExeCaller
        {
            public String FileName = VirtLib.GetFullPathByExeDir(MigrationMMSAdapter.MMSPath + @"\" + MigrationMMSAdapter.MMSExeName);
            public String Arguments = "start";
            public String WorkDir = VirtLib.GetFullPathByExeDir(MigrationMMSAdapter.MMSPath);

            public String MmsPStdOut = "";
            public String MmsPStdErr = "";
            public string ErrMsg = "";

            private StringBuilder sbOut = new StringBuilder();
            private StringBuilder sbErr = new StringBuilder();

            public CMmsExeCaller()
            {
            }
            /// <summary>
            /// A missing executable sets ErrMsg and leaves MmsPStdOut and MmsPStdErr unchanged.
            /// Otherwise HasExited is polled every 100 ms, then a further 100 ms wait gives the
            /// read handlers time to finish before the buffers are copied. Exceptions are turned
            /// into ErrMsg rather than thrown.
            /// </summary>
            public void call()
            {
                try
                {
                    // Clearing both buffers keeps output from an earlier call out of this one.
                    this.sbOut.Remove(0, this.sbOut.Length);
                    this.sbErr.Remove(0, this.sbErr.Length);

                    MigrationMMSAdapter.InfoTrace("FileName:" + FileName + " Arguments :" + Arguments + " WorkDir :" + WorkDir);

                    if (!File.Exists(FileName))
                    {
                        //File not found.
                        ErrMsg = "Could not find the following file. \nFileName: [ " + FileName + " ]";
                        return;
                    }

                    using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                    {
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.RedirectStandardInput = false;
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.RedirectStandardError = true;
                        process.StartInfo.FileName = FileName;
                        process.StartInfo.Arguments = Arguments;
                        process.StartInfo.WorkingDirectory = WorkDir;

                        process.OutputDataReceived += new DataReceivedEventHandler(this.process_StdOutReceived);
                        process.ErrorDataReceived += new DataReceivedEventHandler(this.process_StdErrReceived);

                        process.Start();

                        process.BeginOutputReadLine();
                        process.BeginErrorReadLine();

                        while (!process.HasExited)
                        {
                            Thread.Sleep(100);
                        }
                        //Async Handler wait Until Output and Error have been processed
                        Thread.Sleep(100);
                    }


                    this.MmsPStdOut = this.sbOut.ToString();
                    this.MmsPStdErr = this.sbErr.ToString();
                    return;
                }
                catch (ThreadAbortException)
                {
                    return;
                }
                catch (Exception e)
                {
                    this.ErrMsg = "MMS Process Execution Error. \nReason:" + e.Message;
                    VirtLog.ExceptionTrace(e, ErrMsg);
                    return;
                }
            }

            /// <summary>
            /// Null data marks the end of the stream, and empty lines are dropped too, so the
            /// collected text holds only non-empty lines.
            /// </summary>
            private void process_StdOutReceived(Object sender, DataReceivedEventArgs e)
            {
                if (!string.IsNullOrEmpty(e.Data))
                {
                    this.sbOut.AppendLine(e.Data);
                }

            }

            private void process_StdErrReceived(Object sender, DataReceivedEventArgs e)
            {
                if (!string.IsNullOrEmpty(e.Data))
                {
                    this.sbErr.AppendLine(e.Data);
                }
            }

            /// <summary>
            /// Builds one log block with the command, its working folder, both outputs and ErrMsg,
            /// as used by StartThread and GetStatus.
            /// </summary>
            public string LoggingMsg()
            {
                return "FileName:" + FileName + " Arguments :" + Arguments + " WorkDir :" + WorkDir + "\nMmsPStdOut: \n" + MmsPStdOut + "\nMmsPStdErr: \n" + MmsPStdErr + "\nErrMsg: \n" + ErrMsg + "\n";
            }
        }
    }
}
