/*
 * Runs an external program and collects its redirected standard output and error, either
 * synchronously with a polling timeout, a cancel flag and scripted answers to prompts, or on a
 * background thread that reports progress and results through a callback. Both paths start the
 * Process under VirtLib.NewProcessLock and register this instance with VirtProcessManager for the
 * length of the run. Event handlers on thread-pool threads append output lines to two shared
 * StringBuilders. In a finally block, any child still running is stopped and then disposed.
 * Because myProcess, the buffers and ExitCode are instance fields, one instance runs one process
 * at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZalroDex.Common.VirtProcess
{
    /// <summary>
    /// プロセス実行クラス
    /// </summary>
    public class VirtProcess
    {
        //----------
        private VirtAsyncHandler arw = null;
        /// <summary>
        /// Handler set by the latest ExecuteProcessASync call, kept so the next call can take it
        /// out of arw before adding its own; arw is the delegate the background thread invokes.
        /// </summary>
        private VirtAsyncHandler CurEvent = null;

        /// <summary>
        /// Async Object
        /// </summary>
        public Thread AsyncThread = null;

        /// <summary>
        /// ExitCode 初期値
        /// </summary>
        private const int EXITCODEDEF = 543210;

        //----------
        // 公開プロパティ
        //----------------
        /// <summary>
        /// Process Timer
        /// </summary>
        public DateTime StartTime;

        /// <summary>
        /// Process
        /// </summary>
        public Process myProcess = null;
        /// <summary>
        /// Milliseconds allowed from StartTime before a run is stopped as timed out; the
        /// constructors take seconds, so new VirtProcess(45) gives 45000, and zero or below turns
        /// the timeout check off in both run paths.
        /// </summary>
        public int ProcessTimeOut { get; private set; }
        /// <summary>
        /// Sleep in milliseconds between passes of the async loop only; the sync loop uses
        /// PolingInterval instead.
        /// </summary>
        public int CheckInterval { get; private set; }
        /// <summary>
        /// The add and remove accessors are marked Synchronized, so they run under a lock on this
        /// instance; ExecuteProcessASync changes arw directly and does not take that lock.
        /// </summary>
        private event VirtAsyncHandler AsyncEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                arw += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                arw -= value;
            }
        }

        /// <summary>
        /// 戻り値
        /// </summary>
        public int ExitCode = EXITCODEDEF;


        /// <summary>
        /// 実行ファイルのパス
        /// </summary>
        public string myFileName = null;


        /// <summary>
        /// 実行引数
        /// </summary>
        public string myArguments = null;

        /// <summary>
        /// ProcessManager 登録有無
        /// </summary>
        public bool ProcMngEnable = true;

        /// <summary>
        /// ProcessStart Flag (Safety check for kill process)
        /// </summary>
        public bool ProcessStarted = false;

        // 標準出力
        private System.Text.StringBuilder strStdOut = new System.Text.StringBuilder();

        // 標準エラー
        private System.Text.StringBuilder strStdErr = new System.Text.StringBuilder();

        /// <summary>
        /// Timeout in milliseconds for each WaitForExit in the sync loop, which sets how often that
        /// loop checks timeout, cancel and prompts: about five times a second.
        /// </summary>
        private int PolingInterval = 200;
        /// <summary>
        /// Set only through SetWorkDir and read by both run paths when the process is set up.
        /// </summary>
        private string workDir = "";
        /// <summary>
        /// Defaults: a 30 s timeout (30000 ms) and a 100 ms async poll interval.
        /// </summary>
        public VirtProcess()
        {
            ProcessTimeOut = 30000;
            CheckInterval = 100;
        }
        public VirtProcess(int TimeOutSec)
        {
            ProcessTimeOut = TimeOutSec * 1000;
            CheckInterval = 100; // default。　プロセスが継続している間のチェック周期。
        }
        /// <summary>
        /// TimeOutSec is turned into milliseconds; Interval is stored as CheckInterval unchanged.
        /// </summary>
        public VirtProcess(int TimeOutSec, int Interval)
        {
            ProcessTimeOut = TimeOutSec * 1000;
            CheckInterval = Interval;  // プロセスが継続している間のチェック周期。
        }
        // デフォルト引数を使用した場合
        public VirtResult ExecuteProcessSync(string FileName, string Arguments, out string StdOut, out string StdErr, VirtStopReq StopReq)
        {
            // FileCheck defaults to true, so a missing file returns NOT_FOUND before any process
            // is created.
            return ExecuteProcessSync(FileName, Arguments, out StdOut, out StdErr, true, StopReq);
        }

        public VirtResult ExecuteProcessSync(string FileName, string Arguments, out string StdOut, out string StdErr, bool FileCheck, VirtStopReq StopReq)
        {
            // Passes an empty WorkDir, no environment variables, no window and no redirected
            // input, so no prompt answering takes place.
            return ExecuteProcessSync(FileName, Arguments, "", out StdOut, out StdErr, FileCheck, StopReq, null, false, false, null);
        }
        public VirtResult ExecuteProcessSync(string FileName, string Arguments, string WorkDir, out string StdOut, out string StdErr, bool FileCheck, VirtStopReq StopReq, List<EnvironmentVariable> _lstEnvVar)
        {
            return ExecuteProcessSync(FileName, Arguments, WorkDir, out StdOut, out StdErr, FileCheck, StopReq, _lstEnvVar, false);
        }
        public VirtResult ExecuteProcessSync(string FileName, string Arguments, string WorkDir, out string StdOut, out string StdErr, bool FileCheck, VirtStopReq StopReq, List<EnvironmentVariable> _lstEnvVar, bool CreateWindow)
        {
            // Input redirection is off and the prompt list is null, so this overload never answers
            // prompts.
            return ExecuteProcessSync(FileName, Arguments, WorkDir, out StdOut, out StdErr, FileCheck, StopReq, _lstEnvVar, CreateWindow, false, null);
        }
        /// <summary>
        /// プロセス実行
        /// タイムアウト付きの同期処理
        /// </summary>
        /// <param name="FileName">File Name</param>
        /// <param name="Arguments">Arguments</param>
        /// <param name="StdOut">ref Pipeされた標準出力</param>
        /// <param name="StdErr">ref Pipeされた標準エラー</param>
        /// <returns>プロセス実行結果</returns>
        public VirtResult ExecuteProcessSync(
            string FileName,
            string Arguments,
            string WorkDir,
            out string StdOut,
            out string StdErr,
            bool FileCheck,
            VirtStopReq StopReq,
            List<EnvironmentVariable> _lstEnvVar,
            bool CreateWindow,
            bool RedirectStandardInput,
            List<InteractiveInputString> _lstInp
        )
        {
            // プロセス開始時間
            StartTime = System.DateTime.Now;

            System.DateTime _dtCurrent;
            // Buffer length recorded when a prompt is answered; it is only written to the log.
            int _prevStoutPos = 0;

            myFileName = FileName;
            myArguments = Arguments;
            // Outputs start empty so each early return leaves them set; after a timeout or cancel
            // only StdErr gets a message and the captured output is not returned.
            StdErr = "";
            StdOut = "";

            // File.Exists does not search PATH, so a bare program name not found in the current
            // directory gives NOT_FOUND unless FileCheck is false.
            if (FileCheck)
            {
                if (!System.IO.File.Exists(myFileName))
                {
                    StdErr = "Could not find the following file. \nFileName: [ " + myFileName + " ]";
                    return VirtResult.NOT_FOUND;
                }
            }

            //-------------------------------------------------------------------
            // Setup process class
            //--------------------
            myProcess = new System.Diagnostics.Process();
            // Registration happens before the try and the finally removes it, so the manager holds
            // this instance for the whole run, including while the child is being stopped.
            if (ProcMngEnable == true)
            {
                VirtProcessManager.AddProcess(this);
            }
            //--------------------
            // Setup process class
            //-------------------------------------------------------------------
            try
            {
                // Changed only by the timeout and cancel returns; a normal end falls through to
                // the SUCCESS return after the finally, whatever ExitCode is.
                VirtResult iResult = VirtResult.SUCCESS;

                //==================================================================
                // LOCK All new process create.
                // If not locked, child process id duplicate or wrong child id association.
                //--------------------
                lock (VirtLib.NewProcessLock)
                {

                    // Empties the buffers left from a previous run on this instance before the new
                    // handlers can append to them.
                    strStdOut.Remove(0, strStdOut.Length);
                    strStdErr.Remove(0, strStdErr.Length);

                    //-------------------------------------------------
                    // CreateWindow setting
                    //---------------------
                    if (CreateWindow == false)
                    {
                        // UseShellExecute must be false for any redirection; without a window both
                        // output streams are redirected, and input only on request.
                        myProcess.StartInfo.UseShellExecute = false;
                        myProcess.StartInfo.CreateNoWindow = true;
                        myProcess.StartInfo.RedirectStandardInput = RedirectStandardInput;
                        myProcess.StartInfo.RedirectStandardOutput = true;
                        myProcess.StartInfo.RedirectStandardError = true;
                    }
                    else
                    {
                        // A visible window gets no redirection at all, so the buffers stay empty
                        // and StdOut and StdErr come back empty.
                        myProcess.StartInfo.UseShellExecute = false;
                        myProcess.StartInfo.CreateNoWindow = false;
                        myProcess.StartInfo.RedirectStandardInput = false;
                        myProcess.StartInfo.RedirectStandardOutput = false;
                        myProcess.StartInfo.RedirectStandardError = false;
                    }
                    // ...end of procedure.
                    //--------------------
                    //... end of CreateWindow setting.
                    //-------------------------------------------------

                    //-------------------------------------------------
                    // WorkDir setting
                    //---------------------
                    if (!String.IsNullOrEmpty(workDir))
                    {
                        myProcess.StartInfo.WorkingDirectory = workDir;
                    }
                    // ...end of procedure.
                    //--------------------
                    //... end of WorkDir setting.
                    //-------------------------------------------------

                    if (_lstEnvVar != null)
                    {
                        // Runs only for a non-null list; otherwise the child gets the inherited
                        // environment unchanged.
                        foreach (var envvar in _lstEnvVar)
                        {
                            // The indexer replaces a name already in the inherited environment;
                            // a name repeated in the list keeps its last value.
                            myProcess.StartInfo.EnvironmentVariables[envvar.EnvironmentVariable_name] =
                                envvar.EnvironmentVariable_value;
                        }
                    }
                    // ...end of procedure.
                    //--------------------
                    //... end of EnvironmentVariable setting.
                    //-------------------------------------------------

                    myProcess.OutputDataReceived += new DataReceivedEventHandler(process_StdOutReceived);
                    // Handlers append on thread-pool threads under a lock on the StringBuilder,
                    // which the polling loop also takes when it reads it.
                    myProcess.ErrorDataReceived += new DataReceivedEventHandler(process_StdErrReceived);

                    myProcess.StartInfo.FileName = myFileName;
                    myProcess.StartInfo.Arguments = myArguments;
                    // Applied after workDir, so a non-empty WorkDir argument overrides a directory
                    // set with SetWorkDir.
                    if (!String.IsNullOrEmpty(WorkDir))
                    {
                        myProcess.StartInfo.WorkingDirectory = WorkDir;
                    }
                    // If Start throws, the exception leaves through the finally, where HasExited
                    // on a Process that never started throws InvalidOperationException; that is
                    // caught, so Close and Dispose still run.
                    myProcess.Start();
                    // Stays true after the run ends; nothing in this class sets it back to false.
                    ProcessStarted = true;
                    // The id is logged as eight hex digits; for the lists only their counts are
                    // logged, never their entries.
                    VirtLog.SrvTrace(LogLevel.Info, "Process Start : ID={0}, FileCheck={1}, EnvironmentVariable(Count)={2}, CreateWindow={3}, RedirectStandardInput={4}, InteractiveInputString(Count)={5}",
                        myProcess == null ? "null" : myProcess.Id.ToString("X8"),
                        FileCheck,
                        _lstEnvVar == null ? "null" : _lstEnvVar.Count.ToString(),
                        CreateWindow,
                        RedirectStandardInput,
                        _lstInp == null ? "null" : _lstInp.Count.ToString());
                    // BeginOutputReadLine and BeginErrorReadLine throw unless the streams are
                    // redirected, so they are called only in the windowless case.
                    if (CreateWindow == false)
                    {
                        myProcess.BeginOutputReadLine();
                        myProcess.BeginErrorReadLine();
                    }
                }// End of lock! allow new process creation
                //--------------------
                //==================================================================


                //==================================================================
                // 標準出力 ／ エラー Polling...
                //--------------------
                String _strPrevOut = "";
                // Snapshots of the buffers from the previous pass; prompts are checked only when
                // one of them has changed.
                String _strPrevErr = "";
                // Each pass waits up to PolingInterval for exit, then checks timeout, cancel and
                // prompts in that order; with the 30 s default and 200 ms waits, a hung child is
                // stopped about 30 to 30.2 s after StartTime.
                while (!myProcess.HasExited)
                {
                    // Drops cached process details so this pass reads the current state.
                    myProcess.Refresh();

                    // An exit during the wait leaves the loop at once, skipping this pass's
                    // timeout and cancel checks.
                    if (myProcess.WaitForExit(PolingInterval))
                    {   // true ⇒ 指定したタイムアウト経過前にプロセスが終了した。
                        break;
                    }

                    _dtCurrent = System.DateTime.Now;

                    // Elapsed time counts from StartTime, set on entry, so time spent waiting for
                    // NewProcessLock counts toward the timeout.
                    if ((ProcessTimeOut > 0) && ((_dtCurrent - StartTime) > (new TimeSpan(0, 0, 0, 0, ProcessTimeOut))))
                    {
                        StdErr = "Process Exit TimeOut \nStart : " + StartTime.ToString("yyyy/MM/dd, HH:mm:ss") + "\nLast  : " + System.DateTime.Now.ToString("yyyy/MM/dd, HH:mm:ss") + "\n";
                        iResult = VirtResult.PROCESS_TIMEOUT;
                        // Returning inside the try still runs the finally, which unregisters,
                        // stops and disposes the child before the caller sees PROCESS_TIMEOUT.
                        return iResult;
                    }

                    // StopReq is polled rather than signalled: a DoStop set by another thread
                    // takes effect on the next pass, up to about PolingInterval later.
                    if (StopReq != null &&
                        StopReq.DoStop == true)
                    {
                        StdErr = "Process Exit UserCancel ";
                        iResult = VirtResult.PROCESS_USER_CANCEL;
                        return iResult;
                    }

                    // Prompt answering runs only when input redirection was requested.
                    if (RedirectStandardInput)
                    {
                        // 入力補完

                        String _strBufOut; lock (strStdOut) _strBufOut = strStdOut.ToString();
                        // Both snapshots are copied under the same locks the handlers take, so
                        // each holds whole appended lines.
                        String _strBufErr; lock (strStdErr) _strBufErr = strStdErr.ToString();

                        // Redirected output is changed ...
                        if (_strPrevOut != _strBufOut ||
                            _strPrevErr != _strBufErr)
                        {
                            // The snapshots are stored before matching, so a matched prompt is
                            // answered once: the next pass sees no change and skips matching until
                            // more output arrives.
                            _strPrevOut = _strBufOut;
                            _strPrevErr = _strBufErr;

                            // The setting is read again on every change of output; each dump holds
                            // the whole buffer so far plus a hex form with 32 characters per line.
                            if (VirtInitialValue.GetBoolInitialValue("DebugTraceStdOut", false) == true)
                            {
                                String _strHex = _strBufOut.StrToHexStr(32);
                                VirtLog.SrvTrace(LogLevel.Info,
                                    "\r\n" +
                                    "---StdOut----------------------------\r\n" +
                                    "Str=\r\n\"{0}\"\r\n" +
                                    "Hex=\r\n{1}\r\n" +
                                    "-------------------------------------",
                                    _strBufOut, _strHex);
                            }

                            if (VirtInitialValue.GetBoolInitialValue("DebugTraceStdErr", false) == true)
                            {
                                String _strHex = _strBufErr.StrToHexStr(32);
                                VirtLog.SrvTrace(LogLevel.Info,
                                    "\r\n" +
                                    "---StdErr----------------------------\r\n" +
                                    "Str=\r\n\"{0}\"\r\n" +
                                    "Hex=\r\n{1}\r\n" +
                                    "-------------------------------------",
                                    _strBufErr, _strHex);
                            }

                            // Find Key
                            if (_lstInp != null)
                            {
                                // Received lines end with AppendLine's newline (Environment.NewLine),
                                // so a Key's "\r\n" is compared as that newline; a prompt with no
                                // newline is not delivered by line-based reading and cannot match.
                                // The first list entry that matches wins.
                                int _idx = _lstInp.FindIndex(x => _strBufOut.EndsWith(x.Key.Replace("\r\n", Environment.NewLine)));
                                // FindIndex gives -1 when no key matches the end of the buffer,
                                // and then nothing is sent.
                                if (_idx > -1)
                                {
                                    _prevStoutPos = _strBufOut.Length;
                                    VirtLog.SrvTrace(
                                        LogLevel.Info,
                                        "HvmSh Interactive : found = \"{0}\", now SdtOut len={1}",
                                        _lstInp[_idx].Key.Replace("\n", "\\n").Replace("\r", "\\r"),
                                        _prevStoutPos);
                                    // WriteLine adds the writer's newline after Value, and Flush
                                    // pushes it to the child at once instead of leaving it
                                    // buffered.
                                    myProcess.StandardInput.WriteLine(_lstInp[_idx].Value);
                                    myProcess.StandardInput.Flush();
                                    // Only "*" or "null" is logged for the answer, so the value
                                    // itself never reaches the log.
                                    VirtLog.SrvTrace(
                                        LogLevel.Info,
                                        "HvmSh Interactive : input = {0}",
                                        _lstInp[_idx].Value == null ? "null" : "*");
                                }
                            }
                        }
                    }
                }   // プロセス待受け時間と対象のプロセスが終了するまでのループ処理
                //--------------------
                // 標準出力／エラーの取込み
                //==================================================================

                //==================================================================
                // プロセス内部で行う事がきちんと終わるまで待つ
                //--------------------
                myProcess.Refresh();
                // The no-argument WaitForExit also waits until the asynchronous reads reach end of
                // stream, so afterwards the buffers hold all output; the wait is timed only to log
                // a warning when it takes over 10 s.
                DateTime _wf1 = DateTime.Now;
                myProcess.WaitForExit();
                TimeSpan _wf1s = DateTime.Now - _wf1;
                if (_wf1s.TotalSeconds > 10)
                {
                    VirtLog.SrvTrace(LogLevel.Warning,
                        "<<!!!Warning!!!>> Function response very late!!! - VirtProcess::WaitForExit() : time={0}[s], ID={1}",
                        _wf1s.TotalSeconds, myProcess == null ? "null" : myProcess.Id.ToString("X8"));
                }
                //--------------------
                // プロセス内部で行う事がきちんと終わるまで待つ
                //==================================================================

                ExitCode = myProcess.ExitCode;

                VirtLog.SrvTrace(LogLevel.Info,
                                   "Process End   : ID={0}",
                                    myProcess == null ? "null" : myProcess.Id.ToString("X8"));


            }// try end!! this calls Dispose section
            finally
            {
                if (ProcMngEnable == true)
                {
                    VirtProcessManager.RemoveProcess(this);
                }

                //-------------------------------------------------
                // プロセスを殺しておく処理
                //--------------------
                try
                {
                    // Reached with a live child after a timeout, a cancel or an exception: a
                    // responding child is asked to close its main window, and Kill is used when it
                    // does not respond or CloseMainWindow returns false, as it does for a process
                    // with no main window.
                    if (!myProcess.HasExited)
                    {
                        if (myProcess.Responding)
                        {
                            if (!myProcess.CloseMainWindow())
                            {
                                myProcess.Kill();
                            }
                        }
                        else
                        {
                            myProcess.Kill();
                        }

                        if (!myProcess.HasExited)
                        {
                            // Bounded wait of 300 s (300 * 1000 ms) for the child to end after the
                            // close request or Kill.
                            myProcess.WaitForExit(300 * 1000); // 300s
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                }
                //--------------------
                // プロセスを殺しておく処理
                //-------------------------------------------------

                myProcess.Close();
                myProcess.Dispose();
                // Cleared so that Kill, called while no run is active, sees null and does nothing.
                myProcess = null;
            }


            // Read without the lock because the full WaitForExit above has already drained the
            // asynchronous reads; the timeout and cancel returns never reach this point.
            StdOut = strStdOut.ToString();
            StdErr = strStdErr.ToString();

            // SUCCESS means the child ran to its end; its own result is found only in ExitCode.
            return VirtResult.SUCCESS;

        }// function statement end for ExecuteProcessSync()







        /// <summary>
        /// ●非同期処理
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="Arguments"></param>
        /// <param name="handler">VirtAsyncHandler</param>
        /// <returns></returns>
        public VirtResult ExecuteProcessASync(string FileName, string Arguments, VirtAsyncHandler handler)
        {
            // 非同期戻り値の参照
            arw -= CurEvent;
            CurEvent = handler;
            // Adds to arw directly, not through AsyncEvent; a second call replaces the handler of
            // the previous call.
            arw += CurEvent;


            // プロセス開始時間
            StartTime = System.DateTime.Now;
            // FileName and Arguments go through fields because the thread start method takes no
            // parameters.
            myFileName = FileName;
            myArguments = Arguments;

            AsyncThread = new Thread(this.ExecuteProcessASyncInternal);
            // A background thread does not keep the host process alive; this method returns
            // SUCCESS at once and every result comes through the handler.
            AsyncThread.IsBackground = true;
            AsyncThread.Name = "VP-Async";
            AsyncThread.Start();

            return VirtResult.SUCCESS;

        }



        #region ExecuteProcessASyncInternal
        /// <summary>
        /// ExecuteProcessASync
        /// </summary>
        private void ExecuteProcessASyncInternal()
        {
            System.DateTime _dtCurrent;
            // Latest output snapshots, also carried by the PROCESSING and TIMEOUT callbacks.
            string _StrOut = "", _StrErr = "";

            try
            {
                // The file check always runs in this path, unlike the sync path; a missing file is
                // reported as NOT_FOUND before any Process exists.
                if (!System.IO.File.Exists(myFileName))
                {
                    _StrErr = "Could not find the following file. \nFileName: [ " + myFileName + " ]";
                    arw.Invoke(this, VirtResult.NOT_FOUND, _StrOut, _StrErr);
                    return;
                }

                myProcess = new System.Diagnostics.Process();
                // Registration comes after the file check, so a missing file never reaches the
                // manager.
                if (ProcMngEnable == true)
                {
                    VirtProcessManager.AddProcess(this);
                }
                try
                {

                    lock (VirtLib.NewProcessLock)
                    {

                        //-------------------------------------------------
                        // 標準出力 ／ エラー取得
                        //--------------------


                        strStdOut.Remove(0, strStdOut.Length);
                        strStdErr.Remove(0, strStdErr.Length);

                        //-------------------------------------------------
                        // CreateWindow setting
                        //---------------------
                        myProcess.StartInfo.UseShellExecute = false;
                        // Fixed setup with no window, no input and both outputs redirected; this
                        // path has no window, environment or prompt options.
                        myProcess.StartInfo.CreateNoWindow = true;
                        myProcess.StartInfo.RedirectStandardInput = false;
                        myProcess.StartInfo.RedirectStandardOutput = true;
                        myProcess.StartInfo.RedirectStandardError = true;
                        // ...end of procedure.
                        //--------------------
                        //... end of CreateWindow setting.
                        //-------------------------------------------------

                        myProcess.OutputDataReceived += new DataReceivedEventHandler(process_StdOutReceived);
                        myProcess.ErrorDataReceived += new DataReceivedEventHandler(process_StdErrReceived);

                        myProcess.StartInfo.FileName = myFileName;
                        myProcess.StartInfo.Arguments = myArguments;
                        // Only the directory from SetWorkDir is used here; this path has no
                        // WorkDir argument.
                        if (!String.IsNullOrEmpty(workDir))
                        {
                            myProcess.StartInfo.WorkingDirectory = workDir;
                        }
                        myProcess.Start();

                        VirtLog.SrvTrace(LogLevel.Info, "Process Start : ID={0}", myProcess == null ? "null" : myProcess.Id.ToString("X8"));

                        // 標準出力(Out・Err)の Redirect を実行時に登録します。
                        myProcess.BeginOutputReadLine();
                        myProcess.BeginErrorReadLine();
                    }   // end of lock {}
                    //--------------------
                    // 標準出力 ／ エラー取得
                    //-------------------------------------------------

                    while (!myProcess.HasExited)
                    {
                        // The time for the timeout check is taken before the callback runs, so
                        // handler time shows up only on the next pass.
                        _dtCurrent = System.DateTime.Now;

                        lock (strStdOut) _StrOut = strStdOut.ToString();
                        lock (strStdErr) _StrErr = strStdErr.ToString();

                        // Each pass hands the handler the full output so far; a false return ends
                        // the run, the finally stops and disposes the child, and no final callback
                        // follows.
                        if (!arw.Invoke(this, VirtResult.PROCESSING, _StrOut, _StrErr))
                        {
                            return; // 呼び出し先で False が返されたら脱出する。
                        }

                        // タイムアウト時に呼ばれる
                        if ((ProcessTimeOut > 0) && ((_dtCurrent - StartTime) > (new TimeSpan(0, 0, 0, 0, ProcessTimeOut))))
                        {
                            _StrErr = "Process Exit TimeOut \nFileName: [ " + myFileName + " ]  Arguments: [ " + myArguments + " ] \nStart : " + StartTime.ToString("yyyy/MM/dd, HH:mm:ss") + "\nLast  : " + System.DateTime.Now.ToString("yyyy/MM/dd, HH:mm:ss") + "\n";
                            // TIMEOUT carries the last output snapshots; the return then runs the
                            // finally, which stops the child.
                            arw.Invoke(this, VirtResult.TIMEOUT, _StrOut, _StrErr);
                            return;
                        }

                        // With the default 100 ms, the handler is called about ten times a second
                        // while the child runs.
                        System.Threading.Thread.Sleep(CheckInterval);
                    }   // プロセスの終了チェックのループ

                    myProcess.Refresh();
                    DateTime _wf2 = DateTime.Now;
                    // As in the sync path, this full wait also lets the asynchronous reads finish
                    // before the final copy of the buffers.
                    myProcess.WaitForExit();
                    TimeSpan _wfs2 = DateTime.Now - _wf2;
                    if (_wfs2.TotalSeconds > 10)
                    {
                        VirtLog.SrvTrace(LogLevel.Warning,
                            "<<!!!Warning!!!>> Function response very late!!! - VirtProcess::WaitForExit() : time={0}[s], ID={1}",
                            _wfs2.TotalSeconds, myProcess == null ? "null" : myProcess.Id.ToString("X8"));
                    }
                    ExitCode = myProcess.ExitCode;

                    VirtLog.SrvTrace(LogLevel.Info, "Process End   : ID={0}", myProcess == null ? "null" : myProcess.Id.ToString("X8"));
                }
                finally
                {
                    if (ProcMngEnable == true)
                    {
                        VirtProcessManager.RemoveProcess(this);
                    }

                    //-------------------------------------------------
                    // プロセスを殺しておく処理
                    //--------------------
                    if (!myProcess.HasExited)
                    {
                        try
                        {
                            if (myProcess.Responding)
                            {
                                if (!myProcess.CloseMainWindow())
                                {
                                    myProcess.Kill();
                                }
                            }
                            else
                            {
                                myProcess.Kill();
                            }

                            if (!myProcess.HasExited)
                            {
                                myProcess.WaitForExit(300 * 1000); // 300s
                            }
                        }
                        catch (ThreadAbortException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                    //--------------------
                    // プロセスを殺しておく処理
                    //-------------------------------------------------

                    myProcess.Close();
                    myProcess.Dispose();
                    myProcess = null;

                    // ExitCode still at EXITCODEDEF means no run of this instance has read an exit
                    // code yet; zero counts as normal, so only other codes are logged as errors.
                    if ((ExitCode != EXITCODEDEF) &&
                        (ExitCode != 0))
                    {
                        VirtLog.DatTrace(LogLevel.Error, "ExitCode Info.   FileName: [ " + myFileName + " ]  Arguments: [ " + myArguments + " ]  ExitCode: [ " + ExitCode + " ] ");
                    }
                }

                // プロセスが終了した後の情報の取得
                _StrOut = strStdOut.ToString();
                _StrErr = strStdErr.ToString();

                // SUCCESS is sent only after a normal end; the exit code is in ExitCode, not in
                // the callback.
                arw.Invoke(this, VirtResult.SUCCESS, _StrOut, _StrErr);
            }
            catch (ThreadAbortException)
            {
                // ABORTED and EXCEPTION carry empty output, and any exception the handler throws
                // here is swallowed.
                try
                {
                    arw.Invoke(this, VirtResult.ABORTED, "", "");
                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                // Exceptions thrown by the handler during the PROCESSING or TIMEOUT calls also
                // arrive here, so the handler is then called again with EXCEPTION.
                VirtLog.ExceptionTrace(e, "FileName: [ " + myFileName + " ]  Arguments: [ " + myArguments + " ] ");
                try
                {
                    arw.Invoke(this, VirtResult.EXCEPTION, "", "");
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
        /// <summary>
        /// Takes effect only for a run whose process is set up after this call; the field is read
        /// during setup.
        /// </summary>
        public void SetWorkDir(string dir)
        {
            this.workDir = dir;
        }
        /// <summary>
        /// 標準出力へのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void process_StdOutReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            // Null marks end of stream and empty lines are skipped too, so blank output lines are
            // missing from the buffers; each kept line gets Environment.NewLine.
            if (!String.IsNullOrEmpty(e.Data))
            {
                lock (strStdOut) strStdOut.AppendLine(e.Data);
            }
        }


        /// <summary>
        /// 標準エラーへのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void process_StdErrReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Data))
            {
                lock (strStdErr) strStdErr.AppendLine(e.Data);
            }
        }


        /// <summary>
        /// Stops the current child from another thread. It returns quietly when no run is active or
        /// the child has ended, closes a responding main window or kills otherwise, and swallows
        /// every exception. It does not wait: the run's own loop then sees the exit and finishes
        /// normally.
        /// </summary>
        internal void Kill()
        {
            try
            {
                //-------------------------------------------------
                // プロセスを殺しておく処理
                //-------------------------
                if (myProcess == null)
                {
                    return;
                }
                if (myProcess.HasExited == true)
                {
                    return;
                }
                if (myProcess.Responding == true)
                {
                    if (!myProcess.CloseMainWindow())
                    {
                        myProcess.Kill();
                    }
                }
                else
                {
                    myProcess.Kill();
                }

                //-------------------------
                // プロセスを殺しておく処理
                //-------------------------------------------------
            }
            catch (Exception)
            {
            }
        }



        #region "固定構造体"　Structures
        /// <summary>
        /// Name and value are set in StartInfo.EnvironmentVariables, replacing an inherited value
        /// of the same name.
        /// </summary>
        public struct EnvironmentVariable
        {
            public string EnvironmentVariable_name;
            public string EnvironmentVariable_value;
        }

        /// <summary>
        /// A prompt and its answer: when redirected output ends with Key, Value is written to the
        /// child's input as one line.
        /// </summary>
        public struct InteractiveInputString
        {
            public string Key;
            public string Value;
        }

        #endregion  "固定構造体"　Structures

    } //... class end.
} // end of namespace.
