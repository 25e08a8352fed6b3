/*
 * Runs one command through an SshExec session on a separate thread so the caller does not wait for
 * it. Any exception the command throws is logged in ExecLinuxCmd and does not reach the caller.
 */
using System;
using System.Threading;
using ZalroDex.Common;
using Tamir.SharpSsh;

namespace ZalroDex.Adapter.OS{

    internal class WorkerThread
    {

        /// <summary>
        /// Stays null until Start is called, and each call to Start replaces it with a new thread.
        /// </summary>
        public Thread OsWorkerThread = null;
        private SshExec sshExec = null;
        private string command = null;

        public WorkerThread(SshExec exec, string cmd)
        {
            sshExec = exec;
            command = cmd;
        }

        public void Start()
        {
            OsWorkerThread = new Thread(new ThreadStart(ExecLinuxCmd));
            OsWorkerThread.Start();
        }

        private void ExecLinuxCmd()
        {
            try
            {
                sshExec.RunCommand(command);
            }
            catch (Exception e2)
            {
                VirtLog.ExceptionTrace(e2, "");
            }
        }
    }
}
