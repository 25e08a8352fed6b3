/*
 * Collects diagnostic data into a new output folder and logs its progress. Main builds the folder
 * path from the entry assembly's folder plus a timestamp, applies command-line options, and
 * creates the folder; if the folder already exists it stops. It then runs the collectors in a
 * fixed order and finally renames batch files in the result. The static paths set here are read by
 * every collector. Print, PrintLog and DPrint append to Log.txt inside the output folder, so they
 * only work once that folder has been created.
 */
using System;
using System.IO;
using System.Reflection;
using VirtGetLogs.code;

namespace VirtGetLogs
{
    class Program
    {
        public static string OutDirFullPath;
        public static string binDirFullPath;
        public static string myLog;
        public static string StorageNavigatorIstallPath = "";
        static bool Debug = false;
        static void Main(string[] args)
        {
            try
            {
                Assembly myAssembly = Assembly.GetEntryAssembly();
                FileInfo fi = new FileInfo(myAssembly.Location);
                String fullName = Path.GetFullPath(myAssembly.Location);
                String myPath = Path.GetFullPath(fi.DirectoryName);
                // The name has one-second resolution, for example VirtGetLog_yyyyMMdd_HHmmss, so
                // two runs started in the same second produce the same folder name.
                String myOutDir = "VirtGetLog_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                OutDirFullPath = (myPath + "\\" + myOutDir);
                binDirFullPath = myPath;
                myLog = (myPath + "\\VirtGetLogs.log");

                // Every argument is checked against every option. If "/F:" or "/S:" is repeated,
                // the last one wins.
                foreach (string param in args)
                {
                    if (param=="debugenable") {
                    Console.WriteLine("Debug");
                    Debug = true;
                    }

                    // Contains matches the marker anywhere, but Substring(3) always drops the
                    // first three characters. For example, "/F:D:\out" gives "D:\out\" followed by
                    // the timestamped folder name.
                    if (param.Contains("/F:"))
                    {
                        OutDirFullPath = param.Substring(3) + "\\" + myOutDir;
                    }
                    else if (param.Contains("/S:"))
                    {
                        StorageNavigatorIstallPath = param.Substring(3);
                    }
                }

                // Refusing an existing folder keeps a run from mixing its files, or its Log.txt
                // entries, with those of an earlier run.
                DirectoryInfo dirinfo = new DirectoryInfo(OutDirFullPath);
                if (dirinfo.Exists == false)
                {
                    dirinfo.Create();
                }
                else
                {
                    Console.WriteLine("Error : Output directory Already Exist.");
                    Console.WriteLine(@"Directory Path : " + OutDirFullPath);
                    return;
                }

                // The constructors do all the work, and each one catches its own exceptions.
                // CollectFiles and GetVersions must run before the rename pass, so that copied
                // .bat files are included in it.
                new CollectFiles();
                new GetVersions();
                new SerchFiles();
                new SystemInformation();
                CollectFiles.ChangeFileNameFromBat(OutDirFullPath);
            }

            catch (System.Exception e)
            {
                // The error goes to the console only, because the failure may have happened before
                // Log.txt's folder existed.
                string msg = "Internal error occurred.[Exception Message ]" + e.Message.ToString()
                + "\n[Exception Type    ]" + e.GetType().ToString()
                + "\n[StackTrace        ]\n" + e.StackTrace + "\n";
                Console.WriteLine(msg);
            }
        }


        /// <summary>
        /// Echoes the message to the console and appends it to Log.txt. The file is opened and
        /// closed on every call, and FileShare.None makes a second simultaneous open fail.
        /// </summary>
        public static void Print(string msg)
        {
            string fname = OutDirFullPath + "\\Log.txt";
            Console.Write(msg);

            FileStream fs = new FileStream(fname, FileMode.Append, FileAccess.Write, FileShare.None);
            using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("sjis")))
            {
                sw.AutoFlush = true;
                sw.Write(msg);
            }
        }

        /// <summary>
        /// Same as Print but file only; used for details, while Print carries the console progress
        /// dots.
        /// </summary>
        public static void PrintLog(string msg)
        {
            string fname = OutDirFullPath + "\\Log.txt";

            FileStream fs = new FileStream(fname, FileMode.Append, FileAccess.Write, FileShare.None);
            using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("sjis")))
            {
                sw.AutoFlush = true;
                sw.Write(msg);
            }
        }

        /// <summary>
        /// Does nothing unless "debugenable" was passed; otherwise writes to standard error and
        /// Log.txt.
        /// </summary>
        public static void DPrint(string msg)
        {
            if (Debug == false) return;

            string fname = OutDirFullPath + "\\Log.txt";
            Console.Error.Write(msg);

            FileStream fs = new FileStream(fname, FileMode.Append, FileAccess.Write, FileShare.None);
            using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("sjis")))
            {
                sw.AutoFlush = true;
                sw.Write(msg);
            }
        }
    }
}
