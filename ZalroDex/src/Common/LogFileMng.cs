/*
 * Writes log text to numbered generation files named base_NN.log in one directory, and rotates
 * them when a file would reach its size limit. Each Write takes a named system mutex built from
 * the file path, so processes sharing a log take turns. Under that mutex, checkGeneration reopens
 * or rotates the stream, and then the text is appended through Out. In the default mode, rotation
 * shifts every file up one generation by copying and empties generation 00, so writing always goes
 * to 00. In the extended mode, the writer moves round-robin to the next generation and compresses
 * the finished file through VirtLib. It also stores the current generation through
 * VirtSaveOperation so a later run can resume there, and a constructor given -1 first reorders and
 * compresses the files already on disk.
 */
using System;
using System.Threading;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ZalroDex.Common
{
    /// <summary>
    /// ログファイル操作
    /// </summary>
    internal class LogFileMng
    {
        /// <summary>
        /// ベースネーム
        /// </summary>
        public string BaseFilename   { get; set; }

        /// <summary>
        /// ログファイル格納ディレクトリパス
        /// </summary>
        public string DirPath { get; set; }

        /// <summary>
        /// 世代サイズ
        /// </summary>
        public long MaxFileSize { get; set; }

        /// <summary>
        /// 最大世代数
        /// </summary>
        public long MaxGeneration { get; set; }

        /// <summary>
        /// 現在世代数
        /// </summary>
        public long CurrentGeneration   { get; set; }

        /// <summary>
        /// ログファイル
        /// </summary>
        private string OutFileName  { get; set; }

        /// <summary>
        /// 出力ストリーム
        /// </summary>
        public FileStream OFStrm { get; private set; }

        /// <summary>
        /// 書き込みストリーム
        /// </summary>
        public StreamWriter OSWrite { get; private set; }

        /// <summary>
        ///  出力ストリーム
        /// </summary>
        public StreamWriter Out { get; private set; }

        /// <summary>
        /// MUTEXオブジェクト
        /// </summary>
        private Mutex mLock  { get; set; }

        /// <summary>
        /// When true, rotation advances CurrentGeneration round-robin and compresses the finished
        /// file. When false, files are shifted and generation 00 is the only one written. Only the
        /// six-argument constructor can set it.
        /// </summary>
        private bool ExtendLogMode { get; set; }

        /// <summary>
        /// Guards replacement of OFStrm, OSWrite and Out within this process; ordering writers
        /// across processes is done by the named mutex mLock.
        /// </summary>
        private object StrmLock = new object();

        /// <summary>
        /// Suffix of the file that compressFile deletes for the generation about to be reused.
        /// </summary>
        private const string STR_COMPRESS_FILE_SUFFIX = ".gz";

        /// <summary>
        /// Suffix of the intermediate copies changeOldLogFile makes while reversing generation
        /// order, so no file is overwritten before it has been copied.
        /// </summary>
        private const string STR_TEMPORARY_FILE_SUFFIX = "_tmp";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lName">ベースネーム</param>
        /// <param name="lPath">ログファイル格納ディレクトリパス</param>
        /// <param name="lSize">世代サイズ</param>
        /// <param name="lGen">最大世代数</param>
        public LogFileMng(String lName, String lPath, long lSize, long lGen)
        {
            // This constructor always writes to generation 00 in default mode; CurrentGeneration
            // keeps its default of 0.
            BaseFilename	= lName;
            DirPath			= lPath;
            MaxFileSize     = lSize;
            MaxGeneration	= lGen;
            ExtendLogMode = false;
            this.OutFileName	= getNameByGeneration(0);
            // The mutex is named after the full path of generation 00, so every instance on that
            // path, in any process, shares it. Backslashes are replaced because Windows treats a
            // backslash in a kernel object name as a namespace separator.
            this.mLock		= new Mutex(false, OutFileName.Replace('\\','-'));
            lock (StrmLock)
            {
                // The file is opened to append with FileShare.ReadWrite so other processes can
                // hold it open too. AutoFlush sends each Write to the file at once, so the
                // BaseStream.Length read by checkFileSize includes everything written.
                OFStrm = new FileStream(OutFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                OSWrite = new StreamWriter(OFStrm, Encoding.GetEncoding("sjis"));
                OSWrite.AutoFlush = true;
                Out = OSWrite;
            }
        }

        public LogFileMng(String lName, String lPath, long lSize, long lGen, long CGen, bool ELogMode)
        {
            BaseFilename = lName;
            DirPath = lPath;
            MaxFileSize = lSize;
            MaxGeneration = lGen;
            CurrentGeneration = CGen;
            this.ExtendLogMode = ELogMode;
            // A CGen of -1 asks for the files already on disk to be reordered and compressed and
            // the resulting generation saved; any other value is used as given. Outside extended
            // mode the value is ignored and 00 is used.
            if (ELogMode)
            {
                switch (CGen)
                {
                    case -1:
                        changeOldLogFile();
                        SaveGenerationInfo();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                CurrentGeneration = 0;
            }
            this.OutFileName = getNameByGeneration(CurrentGeneration);
            // Here the mutex is named after the generation being resumed rather than 00, and it
            // keeps that name when compressFile later moves to another generation.
            this.mLock = new Mutex(false, OutFileName.Replace('\\', '-'));

            lock (StrmLock)
            {
                OFStrm = new FileStream(OutFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                OSWrite = new StreamWriter(OFStrm, Encoding.GetEncoding("sjis"));
                OSWrite.AutoFlush = true;
                Out = OSWrite;
            }
        }

        /// <summary>
        /// Returns false when appending NxtCnt more would make the file reach or pass MaxFileSize.
        /// For example, length 990, NxtCnt 10 and MaxFileSize 1000 give 1000 &gt;= 1000, so it
        /// returns false and a rotation follows. The caller passes the message's character count.
        /// </summary>
        private bool checkFileSize(long NxtCnt)
        {
            lock (StrmLock)
            {
                if (OSWrite.BaseStream.Length + NxtCnt >= MaxFileSize)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 世代に基づくファイル名を取得
        /// </summary>
        /// <param name="Generation">世代数</param>
        private String getNameByGeneration(long Generation)
        {
            // With DirPath "C:\logs", BaseFilename "Trace" and generation 3 this gives
            // "C:\logs\Trace_03.log". PadLeft only fills to two digits, so 123 gives
            // "Trace_123.log".
            return DirPath + "\\" + BaseFilename + "_" + Generation.ToString().PadLeft(2, '0') + ".log";
        }

        /// <summary>
        /// 世代交代
        /// </summary>
        private void checkGeneration(string msg)
        {
            try
            {
                // In extended mode, a stream that reports it cannot seek, as a closed one does, is
                // reopened on OutFileName. This happens when the reopen in compressFile failed and
                // left the old closed stream in place. Any exception here is discarded and the
                // write continues with the current stream.
                if (ExtendLogMode && OSWrite.BaseStream.CanSeek == false)
                {
                    lock (StrmLock)
                    {
                        OFStrm = new FileStream(OutFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                        OSWrite = new StreamWriter(OFStrm, Encoding.GetEncoding("sjis"));
                        OSWrite.AutoFlush = true;
                        Out = OSWrite;
                    }
                }
            }
            catch
            {
            }

            // When another process has truncated or written to generation 00, this stream's position
            // is no longer the end of the file; the file is reopened so writing continues at its
            // actual end (a stream opened to append cannot seek back).
            if (!ExtendLogMode && OFStrm.Position != OFStrm.Length)
            {
                lock (StrmLock)
                {
                    Out.Dispose();
                    OFStrm = new FileStream(OutFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    OSWrite = new StreamWriter(OFStrm, Encoding.GetEncoding("sjis"));
                    OSWrite.AutoFlush = true;
                    Out = OSWrite;
                }
            }

            // Rotation happens when this message would push the file to the size limit, or in
            // extended mode when the generation is beyond MaxGeneration. For example, a resumed
            // CGen of 5 with MaxGeneration 3 rotates on the first write and wraps to 00.
            if (!checkFileSize(msg.Length) || (ExtendLogMode && (CurrentGeneration > MaxGeneration)))
            {
                if (ExtendLogMode)
                {
                    // The new generation number is saved after each rotation, so a restart resumes
                    // with the file now being written.
                    compressFile();
                    SaveGenerationInfo();
                }
                else
                    changeGeneration();
            }
        }

        private void changeGeneration()
        {
            // Disposing Out also closes OFStrm beneath it; a new stream is opened at the end of
            // this method.
            Out.Dispose();

            // Copies run from the highest generation down so each file is copied onward before it
            // is overwritten. With MaxGeneration 3 the order is 02 to 03, 01 to 02, then 00 to 01.
            // A missing generation is skipped, and a copy that fails with IOException is dropped.
            for (long num = MaxGeneration - 1; num >= 0; num--)
            {
                string fName = getNameByGeneration(num);
                if (File.Exists(fName))
                {
                    string nfName = getNameByGeneration((num + 1));
                    if (File.Exists(nfName))
                    {
                    }

                    try
                    {
                        File.Copy(fName, nfName, true);
                    }
                    catch ( IOException )
                    {
                    }
                }
            }
            try
            {
                // Generation 00 is emptied in place, then the file at MaxGeneration is removed.
                // With MaxGeneration 3 this leaves 00 (empty), 01 and 02. If truncation throws,
                // the deletion is skipped as well.
                FileStream cFile = new FileStream(getNameByGeneration(0), FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                cFile.SetLength(0);
                cFile.Flush();
                cFile.Close();
                File.Delete(getNameByGeneration(MaxGeneration));
            }
            catch (IOException e)
            {
                Console.WriteLine(e.ToString());
            }

            lock (StrmLock)
            {
                // OutFileName is generation 00 in this mode, so writing resumes in the emptied
                // file.
                OFStrm = new FileStream(OutFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                OSWrite = new StreamWriter(OFStrm, Encoding.GetEncoding("sjis"));
                OSWrite.AutoFlush = true;
                Out = OSWrite;
            }
        }

        private void compressFile()
        {
            long OldGeneration = 0;

            OFStrm.Flush();
            OFStrm.Close();

            // Generations advance 0, 1, ..., MaxGeneration and then wrap to 0, so MaxGeneration +
            // 1 files are in use; with MaxGeneration 3, generation 3 is followed by 0.
            if (CurrentGeneration >= MaxGeneration)
            {
                OldGeneration = CurrentGeneration;
                CurrentGeneration = 0;
            }
            else
            {
                OldGeneration = CurrentGeneration;
                CurrentGeneration += 1;
            }
            this.OutFileName = getNameByGeneration(CurrentGeneration);

            try
            {
                // An existing file for the new generation is emptied before appending. When the
                // file is absent, FileMode.Open throws FileNotFoundException, an IOException,
                // which is caught, and the append below creates the file.
                FileStream cFile = new FileStream(getNameByGeneration(CurrentGeneration), FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                cFile.SetLength(0);
                cFile.Flush();
                cFile.Close();
            }
            catch (IOException)
            {
            }

            try
            {
                lock (StrmLock)
                {
                    // If this reopen fails, the closed stream stays in place, and the next
                    // checkGeneration finds it unable to seek and tries again.
                    OFStrm = new FileStream(OutFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    OSWrite = new StreamWriter(OFStrm, Encoding.GetEncoding("sjis"));
                    OSWrite.AutoFlush = true;
                    Out = OSWrite;
                }
            }
            catch (IOException)
            {
            }

            try
            {
                // Removes the .gz-suffixed file for the generation being reused, so that
                // generation number carries no leftover compressed file.
                if (File.Exists(getNameByGeneration(CurrentGeneration) + STR_COMPRESS_FILE_SUFFIX))
                {
                    File.Delete(getNameByGeneration(CurrentGeneration) + STR_COMPRESS_FILE_SUFFIX);
                }
            }
            catch (Exception)
            {
            }

            String cFileName;
            // The finished generation is passed to VirtLib.CompressFile. The plain file is deleted
            // only when the result reports success; otherwise it stays on disk.
            cFileName = getNameByGeneration(OldGeneration);
            if (File.Exists(cFileName))
            {
                String outfilename = "";
                VirtResult result = VirtLib.CompressFile(cFileName, ref outfilename);
                if (result.isError())
                {}
                if (result.isSuccess())
                {
                    try
                    {
                        File.Delete(cFileName);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void changeOldLogFile()
        {
            bool isCompress = true;

            // Counts the files present from 00 upward and stops at the first gap. PastGeneration
            // ends as the last consecutive generation found, or -1 when 00 is absent; for example,
            // 00, 01 and 02 present with 03 missing gives 2.
            int PastGeneration = -1;
            for (long num = 0; num <= MaxGeneration; num++)
            {
                string fName = getNameByGeneration(num);
                if (!File.Exists(fName))
                {
                    break;
                }
                PastGeneration = PastGeneration + 1;
            }

            // Reverses the order of the found files through _tmp copies. With PastGeneration 2, 00
            // goes to 02_tmp, 01 to 01_tmp and 02 to 00_tmp, so what was 00 ends up as 02. A
            // failed copy here is ignored.
            for (long num = 0; num <= PastGeneration; num++)
            {
                string fName = getNameByGeneration(num);
                string nfName = getNameByGeneration(PastGeneration - num) + STR_TEMPORARY_FILE_SUFFIX;

                try
                {
                    File.Copy(fName, nfName, true);
                }
                catch (Exception)
                {
                }
            }

            // Unlike the first pass, a failure to copy back or delete a temporary file here is not
            // caught and propagates out of the constructor.
            for (long num = 0; num <= PastGeneration; num++)
            {
                string fName = getNameByGeneration(num) + STR_TEMPORARY_FILE_SUFFIX;
                string nfName = getNameByGeneration(num);
                File.Copy(fName, nfName, true);
                File.Delete(fName);
            }

            if (isCompress)
            {
                // Every reordered file except the highest is compressed, with its plain file
                // deleted only on success. The highest, formerly 00, stays plain because it
                // becomes CurrentGeneration and is appended to next.
                for (long num = 0; num <= PastGeneration - 1; num++)
                {
                    string fName = getNameByGeneration(num);
                    String outfilename = "";
                    VirtResult result = VirtLib.CompressFile(fName, ref outfilename);
                    if (result.isError())
                    {}
                    if (result.isSuccess())
                    {
                        try
                        {
                            File.Delete(fName);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // With no files found, the writer starts at 00.
            if (PastGeneration == -1)
            {
                CurrentGeneration = 0;
            }
            else
            {
                CurrentGeneration = PastGeneration;
            }
        }

        private void SaveGenerationInfo()
        {
            LogRecordContents original;
            // If the saved record cannot be read, nothing is written and the generation stays
            // unsaved.
            VirtResult read_result = VirtSaveOperation.ReadValue(out original);
            if (read_result != VirtResult.SUCCESS)
            {
                return;
            }

            // Each listed base name maps to its own field. Any other name leaves the record
            // unchanged, though the record is still written back below.
            switch (BaseFilename)
            {
                case "Error":
                    original.ErrLogCurrentGeneration = CurrentGeneration;
                    break;
                case "Trace":
                    original.TrcLogCurrentGeneration = CurrentGeneration;
                    break;
                case "Operation":
                    original.OpeLogCurrentGeneration = CurrentGeneration;
                    break;
                case "UiMng":
                    original.UimLogCurrentGeneration = CurrentGeneration;
                    break;
                case "User":
                    original.UsrLogCurrentGeneration = CurrentGeneration;
                    break;
                case "Service":
                    original.SrvLogCurrentGeneration = CurrentGeneration;
                    break;
                case "MonitorData":
                    original.MdaLogCurrentGeneration = CurrentGeneration;
                    break;
                case "DataMng":
                    original.DatLogCurrentGeneration = CurrentGeneration;
                    break;
                case "AdpHvm":
                    original.AdpHvmLogCurrentGeneration = CurrentGeneration;
                    break;
                case "AdpMig":
                    original.AdpMigLogCurrentGeneration = CurrentGeneration;
                    break;
                case "AdpOs":
                    original.AdpOsLogCurrentGeneration = CurrentGeneration;
                    break;
                case "AdpSvp":
                    original.AdpSvpLogCurrentGeneration = CurrentGeneration;
                    break;
                case "AdpHttp":
                    original.AdpHttpLogCurrentGeneration = CurrentGeneration;
                    break;
                case "AdpTcp":
                    original.AdpTcpLogCurrentGeneration = CurrentGeneration;
                    break;
                case "MigChk":
                    original.MigChkLogCurrentGeneration = CurrentGeneration;
                    break;
                case "Monitor":
                    original.MhoLogCurrentGeneration = CurrentGeneration;
                    break;
                case "MigMonitor":
                    original.MmdLogCurrentGeneration = CurrentGeneration;
                    break;
                case "AdpSnm":
                    original.AdpSnmLogCurrentGeneration = CurrentGeneration;
                    break;
                case "OpeCld":
                    original.OpeCldLogCurrentGeneration = CurrentGeneration;
                    break;
            }
            // The record is stored and then written out to its file; neither result changes what
            // this method does afterwards.
            VirtResult write_result = VirtSaveOperation.WriteValue(original);
            VirtResult save_result = VirtSaveOperation.WriteToFileForLog();
        }

        /// <summary>
        /// ストリームライティング
        /// </summary>
        /// <param name="message">書き込みメッセージ</param>
        public void Write(string message)
        {
            // When logging is off, the message is dropped before the mutex is taken.
            if (!VirtLog.IsLogging)
            {
                return;
            }

            // 複数行の場合は2行目以降の先頭に半角スペースを8文字挿入する
            string msg = Regex.Replace(message, "\n$", "", RegexOptions.Multiline);
            // The first replace removes each newline that is followed by another newline or the
            // end of text, which drops the trailing newline and any blank lines. For example,
            // "a\n\nb\n" becomes "a\nb", then "a\n        b", then "a\n        b\n", so exactly
            // one newline ends every entry.
            msg = Regex.Replace(msg, "\n", "\n        ", RegexOptions.Multiline);
            msg += "\n";

            try
            {
                // The named mutex makes every writer of this file, in any process, check rotation
                // and append as one step.
                mLock.WaitOne();
            }
            catch (AbandonedMutexException e)
            {
                Console.WriteLine(e.ToString());
                // An abandoned mutex means another holder exited without releasing it; a fresh
                // handle to the same name is opened and waited on again. The wait that threw has
                // already acquired the mutex, so that ownership is released first.
                mLock.ReleaseMutex();
                mLock = new Mutex(false, OutFileName.Replace('\\', '-'));
                mLock.WaitOne();
            }
            try
            {
                // Rotation is checked with the message already formatted, so its length includes
                // the inserted spaces and the final newline.
                checkGeneration(msg);
                Out.Write(msg);
            }
            finally
            {
                // Released in finally so an exception from rotation or writing does not leave the
                // file locked for other writers.
                mLock.ReleaseMutex();
            }
        }
    }
}
