/*
 * Writes version details of three executables in the program's own folder to Log.txt, each
 * separated by a divider line. It then runs "java -version" through the command interpreter and
 * logs what that command printed. The console shows "." or "_" for the java step only. Any
 * exception is logged, and "Finish" is printed regardless.
 */
using System;
using System.IO;
using System.Diagnostics;



namespace VirtGetLogs.code
{
    class GetVersions
    {
        public GetVersions()
        {
            try
            {
                Program.Print("Collecting Version information.");
                GetInformation(); //*.exe
            }
            catch (System.Exception e)
            {
                string msg = "Error:GetVersions \n[Exception Message ]" + e.Message.ToString()
                + "\n[Exception Type    ]" + e.GetType().ToString()
                + "\n[StackTrace        ]\n" + e.StackTrace + "\n";
                Program.PrintLog(msg);
                Program.Print("_");
            }
            finally
            {
                Program.Print("Finish \n");
            }


        }

        public void GetInformation()
        {
            int res = 0;
            String WorkDir = Program.OutDirFullPath;

            string fileName;

            Program.PrintLog("---------------------------------------\n");
            // FileVersionInfo.ToString gives a multi-line summary of the version resource. A
            // missing file is only noted in the log.
            fileName = Program.binDirFullPath + "\\HvmGetPerf.exe";
            Program.PrintLog(fileName + "\n");
            if (File.Exists(fileName))
            {
                FileVersionInfo fileinfo = FileVersionInfo.GetVersionInfo(fileName);
                Program.PrintLog(fileinfo.ToString() + "\n");
            }
            else
            {
                Program.PrintLog("Not Found ! \n");
            }

            Program.PrintLog("---------------------------------------\n");
            fileName = Program.binDirFullPath + "\\hvmsh.exe";
            Program.PrintLog(fileName + "\n");
            if (File.Exists(fileName))
            {
                FileVersionInfo fileinfo = FileVersionInfo.GetVersionInfo(fileName);
                Program.PrintLog(fileinfo.ToString() + "\n");
            }
            else
            {
                Program.PrintLog("Not Found ! \n");
            }

            Program.PrintLog("---------------------------------------\n");
            fileName = Program.binDirFullPath + "\\vnavigator.exe";
            Program.PrintLog(fileName + "\n");
            if (File.Exists(fileName))
            {
                FileVersionInfo fileinfo = FileVersionInfo.GetVersionInfo(fileName);
                Program.PrintLog(fileinfo.ToString() + "\n");
            }
            else
            {
                Program.PrintLog("Not Found ! \n");
            }

            Program.PrintLog("---------------------------------------\n");

            ExternalProcess myProcess = new ExternalProcess();

            // If ComSpec is unset, this is null, File.Exists(null) is false, and the run returns
            // -1, shown as "_".
            string strComSpec = Environment.GetEnvironmentVariable("ComSpec");
            string out_stdout;
            string out_stderr;

            Program.PrintLog("java -version\n");
            // Both streams are logged, because the command may write its report to either.
            res = myProcess.ExecuteProcessSync(strComSpec, "/c java -version", WorkDir, out out_stdout, out out_stderr);
            // On failure only "_" is shown. The reason reaches Log.txt only through DPrint, so it
            // is recorded only when debugging is enabled.
            if (res != 0)
            {
                Program.Print("_");
            }
            else
            {
                Program.Print(".");
                Program.PrintLog("[StdOut] \n" + out_stdout + "\n[StdErr] \n" + out_stderr + "\n");
            }

            Program.PrintLog("---------------------------------------\n");

        }
    }
} // End of namespace
