/*
 * Copies data folders into the output folder. Sources are fixed subfolders of the executable
 * folder's parent, plus selected files and the log folder under the path given with "/S:". Copying
 * works folder by folder and file by file. Most unreadable items are logged and skipped, so a
 * single bad file does not end the run. Progress shows on the console as "." per success and "_"
 * per failure, with details in Log.txt. ChangeFileNameFromBat is a separate recursive pass that
 * Main runs after all collectors have finished.
 */
using System;
using System.IO;

namespace VirtGetLogs.code
{
    class CollectFiles
    {

        /// <summary>
        /// Resolves a folder name against the parent of the executable's folder. For example, a bin
        /// folder of C:\Tool\bin gives C:\Tool\Log for "Log". Returns null when the bin folder is a
        /// drive root; CopyDirectory then reports a missing directory, since Directory.Exists(null)
        /// is false.
        /// </summary>
        private static string SrcDir(string Dir)
        {
            DirectoryInfo di_base = new DirectoryInfo(Program.binDirFullPath);
            if (di_base.Parent == null)
            {
                string tmplog = "[SerchFiles] Dir Parent is null. base [" + Program.binDirFullPath + "]\n";
                Program.PrintLog(tmplog);
                Program.Print("_");
                return null;
            }

            String SerchBase = di_base.Parent.FullName;
            return SerchBase + @"\" + Dir;
        }
        private static string DstDir(string Dir)
        {
            return Program.OutDirFullPath + @"\" + Dir;
        }

        //コンストラクタ
        public CollectFiles()
        {
            Program.Print("Copy data files.");
            // Only CopyDirectory handles its own IO errors. An exception from CopyFile, or from
            // listing subfolders, lands in the catch below and skips every remaining copy.
            try
            {
                //フォルダのコピー
                CopyDirectory(SrcDir("Regist")     , DstDir("Regist"));
                Program.Print(".");
                CopyDirectory(SrcDir("HvmInfo")    , DstDir("HvmInfo"));
                Program.Print(".");
                CopyDirectory(SrcDir("RscData")    , DstDir("RscData"));
                Program.Print(".");
                CopyDirectory(SrcDir("Log")        , DstDir("Log"));
                Program.Print(".");
                CopyDirectory(SrcDir("mms")        , DstDir("mms"));
                Program.Print(".");
                CopyDirectory(SrcDir("MigrationData"), DstDir("MigrationData"));
                Program.Print(".");
                CopyDirectory(SrcDir("Evidence")   , DstDir("Evidence"));
                Program.Print(".");
                CopyDirectory(SrcDir("StorageNavigatorData"), DstDir("StorageNavigatorData"));
                Program.Print(".");

                // The install path comes only from the "/S:" argument; when it is absent, these
                // copies are skipped with a note.
                if (!string.IsNullOrEmpty(Program.StorageNavigatorIstallPath))
                {
                    // The target folder is nested inside the StorageNavigatorData copy made just
                    // above, so both sources merge into one tree.
                    CopyDirectory(Program.StorageNavigatorIstallPath + @"\log", DstDir("StorageNavigatorData\\log"));
                    Program.Print(".");
                    CopyFile(Program.StorageNavigatorIstallPath + @"\AUVERSION.BAT", DstDir("StorageNavigatorData"));
                    Program.Print(".");
                    CopyFile(Program.StorageNavigatorIstallPath + @"\utlprm.inf", DstDir("StorageNavigatorData"));
                    Program.Print(".");
                    CopyFile(Program.StorageNavigatorIstallPath + @"\utlprm2.inf", DstDir("StorageNavigatorData"));
                    Program.Print(".");
                    CopyFile(Program.StorageNavigatorIstallPath + @"\utlprm3.inf", DstDir("StorageNavigatorData"));
                    Program.Print(".");

                }
                else
                {
                    Program.Print("Storage Navigator Install Path is null\n");
                    Program.Print(".");
                }




            } // End of try
            catch (System.Exception e)
            {
                string msg = "Error:CollectFiles \n[Exception Message ]" + e.Message.ToString()
                                + "\n[Exception Type    ]" + e.GetType().ToString()
                                + "\n[StackTrace        ]\n" + e.StackTrace + "\n";
                Program.PrintLog(msg);
                Program.Print("_");
            } // End of catch
            // Runs whether or not the try block failed, so every run ends its progress line.
            Program.Print("Finish \n");
        } // End of コンストラクタ

        // copyDirectory(各Frameworkに依存しない。)
        public static void CopyDirectory(string sourceDirName, string destDirName)
        {
            // Copies a folder tree recursively. A missing source is only logged, not counted as an
            // error on the console.
            if (Directory.Exists(sourceDirName) == false)
            {
                Program.PrintLog("Could not find Directory [" + sourceDirName + " ] \n");
                return;
            }

            //コピー先のディレクトリがなければ作成する
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                // Attributes are copied only when this call creates the folder. An existing
                // destination keeps its own attributes.
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }
            // Ensures a trailing separator so that plain concatenation below forms valid child
            // paths.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                destDirName = destDirName + Path.DirectorySeparatorChar;

            //ファイルのコピー
            string[] files;
            try
            {
                files = Directory.GetFiles(sourceDirName);
            }
            catch (System.Exception e)
            {
                // Only IO and access errors are absorbed. In that case the whole folder, including
                // its subfolders, is skipped; any other exception propagates.
                if (!(e is IOException) && !(e is UnauthorizedAccessException))
                    throw;
                Program.PrintLog("Could not read Directory [" + sourceDirName + " ] " + e.Message + "\n");
                Program.Print("_");
                return;
            }
            foreach (string file in files)
            {
                string destFileName = "";
                destFileName = destDirName + Path.GetFileName(file);
                try
                {
                    // Overwrite is true, so a file already copied from an earlier source with the
                    // same name is replaced.
                    File.Copy(file, destFileName, true);
                }
                catch (System.Exception e)
                {
                    if (!(e is IOException) && !(e is UnauthorizedAccessException))
                        throw;
                    Program.PrintLog("Could not copy File [" + file + " ] " + e.Message + "\n");
                    Program.Print("_");
                    continue;
                }
                Program.PrintLog("copy " + file + " -> " + destFileName + "\n");
                Program.Print(".");
            }

            //ディレクトリのコピー（再帰を使用）
            string[] dirs = Directory.GetDirectories(sourceDirName);
            // Each subfolder recurses with its own name appended. Exceptions from listing
            // subfolders are not caught here and propagate to the caller.
            foreach (string dir in dirs)
            {
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));
            }
        }

        /// <summary>
        /// Recursively walks the folder tree. Any file whose path contains ".bat" is either
        /// deleted, if its path contains "tempwmicbatchfile", or renamed. IO errors are not caught
        /// and reach Main's catch.
        /// </summary>
        public static void ChangeFileNameFromBat(string DirName)
        {
            //カレントディレクトリにあるファイルを取得
            string[] files = Directory.GetFiles(DirName);
            foreach (string file in files)
            {
                // The match is case-insensitive and anywhere in the full path, so "x.bat.txt" also
                // matches. A folder name containing ".bat" would also make every file under it
                // match.
                if (file.ToLower().Contains(".bat"))
                {//バッチファイルは拡張子を差し替える(ブロックさせないため)
                    if (file.ToLower().Contains("tempwmicbatchfile"))
                    {
                        File.Delete(file);
                    }
                    else
                    {
                        // The whole file name is lowercased. For example, "RUN.BAT" becomes
                        // "run.ba_t".
                        string newname = Path.GetFileName(file).ToLower().Replace(".bat", ".ba_t");
                        string destFileName = DirName + @"\" + newname;
                        File.Move(file, destFileName);
                        Program.PrintLog("ReName " + file + " -> " + destFileName + "\n");
                        Program.Print(".");
                    }

                }
            }

            //カレントディレクトリにあるサブディレクトリを取得
            string[] dirs = Directory.GetDirectories(DirName);
            //内部のサブディレクトリに対して再帰的に実行。 
            foreach (string dir in dirs)
            {
                ChangeFileNameFromBat(dir);
            }
        }

        /// <summary>
        /// Copies one file into a folder, creating the folder if needed. A missing source is only
        /// logged. Other errors are not caught, so they end the CollectFiles constructor's try
        /// block.
        /// </summary>
        public static void CopyFile(string sourceFileName, string destDirName)
        {
            if (File.Exists(sourceFileName) == false)
            {
                Program.PrintLog("Could not find File [" + sourceFileName + " ] \n");
                return;
            }

            //コピー先のディレクトリがなければ作成する
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceFileName));
            }
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                destDirName = destDirName + Path.DirectorySeparatorChar;

            string destFileName = "";
            destFileName = destDirName + Path.GetFileName(sourceFileName);
            // Overwrites any existing file of the same name in the target folder.
            File.Copy(sourceFileName, destFileName, true);
            Program.PrintLog("copy " + sourceFileName + " -> " + destFileName + "\n");
        }
    } // End of class
}
