/*
 * Writes a listing of files into FileInfo.txt in the output folder. Each line gives the full path,
 * size in bytes and last write time, separated by tabs. It walks first the parent of the
 * executable's folder and then, if given, the "/S:" install path. _SerchFiles recurses through
 * shared static counters that limit depth and wrap the console dots. Once the depth limit is
 * exceeded, MaxDepthOver stays true, so all further walking stops, including the second root.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace VirtGetLogs.code
{
    class SerchFiles
    {
        const string LocalOutFileName = "FileInfo.txt";
        /// <summary>
        /// The root call counts as depth 1, so a folder ten levels below the root triggers the
        /// limit.
        /// </summary>
        const int MaxDepth = 10;
        static int depth = 0;
        static bool MaxDepthOver = false;
        /// <summary>
        /// Both counters are static, so the console wrap continues across both roots.
        /// </summary>
        static int dotCount = 0;
        static int MaxDotCount = 15;

        public SerchFiles()
        {

            try
            {
                Program.Print("Collect file info.");

                DirectoryInfo di_base = new DirectoryInfo(Program.binDirFullPath);
                if (di_base.Parent == null)
                {
                    string tmplog = "[SerchFiles] Dir Parent is null. base [" + Program.binDirFullPath + "]\n";
                    Program.PrintLog(tmplog);
                    Program.Print("_");
                    return;
                }

                // The parent is used so that sibling folders of the bin folder are listed as well.
                String SerchBase = di_base.Parent.FullName;
                String _LocalOutFileName = Program.OutDirFullPath + "\\" + LocalOutFileName;
                FileStream fs = new FileStream(_LocalOutFileName, FileMode.Append,
                                               FileAccess.Write, FileShare.None);
                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("sjis")))
                {
                    sw.AutoFlush = true;
                    _SerchFiles(SerchBase, sw);
                    if (!string.IsNullOrEmpty(Program.StorageNavigatorIstallPath))
                    {
                        _SerchFiles(Program.StorageNavigatorIstallPath, sw);
                    }
                    else {
                        Program.Print("Storage Navigator Install Path is null\n");
                    }

                }


            } // End of try
            catch (System.Exception e)
            {
                string msg = "Error:SerchFiles \n[Exception Message ]" + e.Message.ToString()
                                + "\n[Exception Type    ]" + e.GetType().ToString()
                                + "\n[StackTrace        ]\n" + e.StackTrace + "\n";
                Program.PrintLog(msg);
                Program.Print("_");
            }
            finally
            {
                Program.Print("Finish \n");
            }
        } // End of SerchFiles

        public static void _SerchFiles(string DirName, StreamWriter sw)
        {
            try
            {
                // The increment happens before any early return, and the finally block always
                // decrements, so depth is balanced on every path.
                depth++;
                if (MaxDepthOver) return;
                if (depth > MaxDepth) { Program.PrintLog("MaxDepth Over\n"); MaxDepthOver = true; return; };

                Program.Print(".");
                // The comparison uses the value before the increment. The 17th dot starts a new
                // line, and after that a new line starts every 35 dots, because MaxDotCount
                // becomes 33.
                if (dotCount++ > MaxDotCount)
                {
                    Program.Print("\n");
                    dotCount = 0;
                    MaxDotCount = 33;
                }

                if (System.IO.Directory.Exists(DirName) == false)
                {
                    Program.PrintLog("\nCould not find Directory [" + DirName + " ] \n");
                	return;
                }

                //カレントディレクトリにあるファイルを取得
                string[] files = System.IO.Directory.GetFiles(DirName);
                foreach (string file in files)
                {
                    FileInfo fi = new FileInfo(file);
                    // The time is formatted with the current culture.
                    sw.Write(file + "\t" + fi.Length + "\t" + fi.LastWriteTime + "\n");
                    fi = null;
                }
                //カレントディレクトリにあるサブディレクトリを取得
                string[] dirs = System.IO.Directory.GetDirectories(DirName);

                //内部のサブディレクトリに対して再帰的に実行。 
                foreach (string dir in dirs)
                {
                    _SerchFiles(dir, sw);
                }

            } // End of try
            catch (System.UnauthorizedAccessException e)
            {
                // An access or IO error, including a file vanishing before its size is read, skips
                // the rest of this folder and its subfolders. The walk of sibling folders
                // continues.
                Program.PrintLog("\nCould not read Directory [" + DirName + " ] " + e.Message + "\n");
            }
            catch (System.IO.IOException e)
            {
                Program.PrintLog("\nCould not read Directory [" + DirName + " ] " + e.Message + "\n");
            }
            finally
            {
                depth--;
            }
        } // End of _SerchFiles
    } // End of class

}
