/*
 * Runs an external program to completion and captures its output. Standard output and error are
 * redirected and read asynchronously by the two handlers into StringBuilders owned by the
 * instance. ExecuteProcessSync waits up to ProcessTimeOut milliseconds. It reports the outcome as
 * a status code, while the program's own exit status goes into ExitCode. Its finally block
 * terminates a process that is still running before disposing it. The instance can be reused,
 * since the buffers are cleared on each call.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.IO;

namespace VirtGetLogs.code
{
    class ExternalProcess
    {
        public DateTime StartTime;
        public Process myProcess = null;
        public Thread AsyncThread = null;

        // Process to start
        public string myFileName;
        public string myArguments;
        /// <summary>
        /// In milliseconds; set to 30000 by the constructor and settable only inside the class.
        /// Zero selects the unlimited wait loop.
        /// </summary>
        public int ProcessTimeOut { get; private set; }
        /// <summary>
        /// Holds the program's exit status only after a normal finish; otherwise it keeps -1 or the
        /// previous run's value.
        /// </summary>
        public int ExitCode = -1;

        /// <summary>
        /// Appended to from the process's output events while the calling thread waits.
        /// </summary>
        private StringBuilder strStdOut = new StringBuilder();
        private StringBuilder strStdErr = new StringBuilder();

        public ExternalProcess()
        {
            ProcessTimeOut = 30000;
        }

        /// <summary>
        /// Returns 0 when the program finished, -1 when FileName is not an existing file, -2 on
        /// timeout and -3 on exception. A return of 0 says nothing about success: for example, cmd
        /// /c with a failing command still returns 0, with a nonzero ExitCode. On -2 and -3, StdOut
        /// stays empty and StdErr holds this class's message.
        /// </summary>
        public int ExecuteProcessSync(String FileName, String Arguments, string WorkDir, out string StdOut, out string StdErr)
        {
            // For recording of monitoring time
            StartTime = DateTime.Now;

            // For monitoring timeout settings
            myFileName = FileName;
            myArguments = Arguments;
            StdErr = "";
            StdOut = "";

            // Check the existence of the specified executable
            if (!File.Exists(myFileName))
            {
                // File.Exists needs a real path, so a bare program name found only through PATH is
                // rejected here.
                StdErr = "Could not find the following file. \nFileName: [ " + myFileName + " ]";
                Program.DPrint(StdErr);
                return -1;
            }

            myProcess = new Process();

            try
            {

                strStdOut.Remove(0, strStdOut.Length);
                strStdErr.Remove(0, strStdErr.Length);

                // Start settings
                myProcess.StartInfo.UseShellExecute = false;
                // Shell execution is off because redirecting the streams requires it.
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.RedirectStandardInput = false;
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.RedirectStandardError = true;
                myProcess.OutputDataReceived += new DataReceivedEventHandler(process_StdOutReceived);
                myProcess.ErrorDataReceived += new DataReceivedEventHandler(process_StdErrReceived);
                myProcess.StartInfo.FileName = myFileName;
                myProcess.StartInfo.Arguments = myArguments;

                /// Work Dir settings
                if (!string.IsNullOrEmpty(WorkDir))
                {
                    myProcess.StartInfo.WorkingDirectory = WorkDir;
                }

                // Start
                myProcess.Start();
                // The asynchronous reads must start after Start, and before waiting, so the
                // handlers receive data while the process runs.
                myProcess.BeginOutputReadLine();
                myProcess.BeginErrorReadLine();


                do
                {
                    myProcess.Refresh();

                    // With no time limit, the loop polls in 200 ms slices until the process exits.
                    if (this.ProcessTimeOut == 0)
                    {
                        // Standby for end (enough time for OutputDataReceived and ErrorDataReceived to complete)
                        if (myProcess.WaitForExit(200))
                        {
                            myProcess.Refresh();
                            myProcess.WaitForExit();
                            ExitCode = myProcess.ExitCode;
                            break;
                        }
                        continue;
                    }

                    // Standby for end (maximum ProcessTimeOut)
                    if (myProcess.WaitForExit(this.ProcessTimeOut))
                    {
                        myProcess.Refresh();
                        myProcess.WaitForExit(); // (*1) Waiting a little more to collect OutputDataReceived and ErrorDataReceived outputs
                        ExitCode = myProcess.ExitCode;
                        break;
                    }
                    // At the time of timeout

                    // End of timeout monitoring
                    StdErr = "Process Exit TimeOut \nFileName: [ " + myFileName + " ]\n"
                            + "Start : " + StartTime.ToString("yyyy/MM/dd, HH:mm:ss") + "\n"
                            + "Last  : " + DateTime.Now.ToString("yyyy/MM/dd, HH:mm:ss") + "\n";
                    Program.DPrint(StdErr);
                    // Returning here still runs the finally block, which kills the process and
                    // discards anything captured so far.
                    return -2;

                } while (!myProcess.HasExited);

                


            }
            catch (System.Exception e)
            {
                // Covers Start failures, such as a file that cannot be executed. The finally block
                // still runs.
                StdErr = "Process Exception \nFileName: [ " + myFileName + " ]\n"
                            + "\n[Exception Message ]" + e.Message.ToString()
                            + "\n[Exception Type    ]" + e.GetType().ToString()
                            + "\n[StackTrace        ]\n" + e.StackTrace + "\n";
                Program.DPrint(StdErr);
                return -3;
            }
            finally
            {
                // Destroying leftover processes
                try
                {
                    // Tries a polite close first and falls back to Kill. CloseMainWindow returns
                    // false when there is no main window, which is usual with CreateNoWindow. If
                    // the process was never started, HasExited throws InvalidOperationException,
                    // and that exception is swallowed below.
                    if (!myProcess.HasExited)
                    {
                        if (myProcess.Responding)
                        {
                            if (myProcess.CloseMainWindow() == false)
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
                            myProcess.WaitForExit(1000);
                        }
                    }
                }
                catch (InvalidOperationException) { }

                myProcess.Close();
                myProcess.Dispose();
                myProcess = null;
            }
            // Reached only when the process finished; the captured text replaces the empty
            // defaults.
            StdOut = strStdOut.ToString();
            StdErr = strStdErr.ToString();
            return 0;
        }

        /// <summary>
        /// A null Data marks the end of the stream. Empty lines are also skipped, so blank output
        /// lines do not appear in the result.
        /// </summary>
        void process_StdOutReceived(object sender, DataReceivedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Data))
            {
                strStdOut.AppendLine(e.Data);
            }
        }
        void process_StdErrReceived(object sender, DataReceivedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Data))
            {
                strStdErr.AppendLine(e.Data);
            }
        }
    }
}
