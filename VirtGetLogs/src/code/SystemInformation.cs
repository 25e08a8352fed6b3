/*
 * Gathers system details into the output folder. It runs systeminfo and two wmic queries through
 * the command interpreter, with the output folder as working directory, so shell redirection
 * writes the text and CSV files there. It then writes a drive report to DriveInfo.txt. Each step
 * prints "." or "_", and the captured streams are ignored because redirection leaves them empty.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace VirtGetLogs.code
{
    class SystemInformation
    {
        /// <summary>
        /// Builds the command-interpreter argument. For example, "process" gives /c "wmic process
        /// get /format:csv &gt; process.csv 2&gt;&amp;1 ", and the relative file name resolves
        /// against the working directory.
        /// </summary>
        private static string wmicArg(string alias)
        {
            return "/c \"wmic " + alias + " get /format:csv > " + alias + ".csv 2>&1 \"";
        }

        public SystemInformation()
        {


            int res = 0;
            string strComSpec = Environment.GetEnvironmentVariable("ComSpec");
            String WorkDir = Program.OutDirFullPath;

            Program.Print("Collecting system information.");
            string out_stdout;
            string out_stderr;
            ExternalProcess myProcess = new ExternalProcess();

            // Errors from the command are redirected into the file as well, via 2>&1.
            res = myProcess.ExecuteProcessSync(strComSpec, "/c \"systeminfo > systeminfo.txt 2>&1 \"", WorkDir, out out_stdout, out out_stderr);
            if (res != 0) { Program.Print("_"); } else { Program.Print("."); }

            myProcess = new ExternalProcess();
            res = myProcess.ExecuteProcessSync(strComSpec, wmicArg("process"), WorkDir, out out_stdout, out out_stderr);
            if (res != 0) { Program.Print("_"); } else { Program.Print("."); }

            myProcess = new ExternalProcess();
            res = myProcess.ExecuteProcessSync(strComSpec, wmicArg("service"), WorkDir, out out_stdout, out out_stderr);
            if (res != 0) { Program.Print("_"); } else { Program.Print("."); }

            // GetDrives reports 0 or -1 itself, matching ExternalProcess's convention that nonzero
            // means failure.
            res = GetDrives();
            if (res != 0) { Program.Print("_"); } else { Program.Print("."); }

            Program.Print("Finish \n");
        } // End of SystemInformation

        private int GetDrives()
        {
            try
            {
                string fname = Program.OutDirFullPath + "\\DriveInfo.txt";
                FileStream fs = new FileStream(fname, FileMode.Append, FileAccess.Write, FileShare.None);
                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("sjis")))
                {
                    sw.AutoFlush = true;
                    DriveInfo[] di = DriveInfo.GetDrives();
                    foreach (DriveInfo d in di)
                    {
                        sw.WriteLine("---------------------");
                        sw.WriteLine("Drivename:" + d.Name);

                        // Size properties are read only for ready drives, since reading them on a
                        // drive that is not ready raises an error.
                        if (!d.IsReady)
                        {
                            sw.WriteLine("Not Ready"); continue;
                        }

                        sw.WriteLine("DriveType : " + d.DriveType);
                        // Integer division by 1024 × 1024 truncates. For example, 1,610,612,736
                        // bytes gives 1536 MB, and any remainder below 1 MB is dropped from the MB
                        // figure.
                        sw.WriteLine("TotalSize : " + (d.TotalSize / 1048576) + " MB (" + d.TotalSize + ")");
                        sw.WriteLine("TotalFree : " + (d.TotalFreeSpace / 1048576) + " MB (" + d.TotalFreeSpace + ")");
                        sw.WriteLine("AvailFree : " + (d.AvailableFreeSpace / 1048576) + " MB (" + d.AvailableFreeSpace + ")");

                    }
                } // End of 1st using 
            }
            catch (System.Exception e)
            {
                // Lines already written stay in DriveInfo.txt, since AutoFlush is on.
                string msg = "Error:GetDrives \n[Exception Message ]" + e.Message.ToString()
                                + "\n[Exception Type    ]" + e.GetType().ToString()
                                + "\n[StackTrace        ]\n" + e.StackTrace + "\n";
                Program.PrintLog(msg);
                return -1;
            }

            return 0;
        } // End of GetDrives
    } //End of class
}
