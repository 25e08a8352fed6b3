/*
 * Keeps the execution history as one in-memory list. The list is loaded lazily from an XML file
 * resolved from the executable's folder on first use, and each save writes the whole list back.
 * Every public method takes syncObj before touching the list, and GetList must be called only
 * under that lock. AddEntry appends and saves at once, while AddEntryListOnly only appends and
 * leaves the write to a later SaveEntryToFile call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ZalroDex.Common
{
    /// <summary>
    /// イベント履歴（移行・WWN・F/W更新・イージースタートの実行履歴）の記録
    /// </summary>
    public static class VirtEventHistory
    {
        #region 定数定義

        /// <summary>イベント履歴ファイル(実行ファイルの存在場所からの相対パス)</summary>
        public const string HistoryFile = "\\..\\RscData\\EventHistory.xml";

        #endregion

        #region メンバ変数

        private static readonly object syncObj = new object();
        /// <summary>
        /// Stays null until the first GetList call and is never reset after that, so changes made
        /// to the file outside this class are not reread.
        /// </summary>
        private static List<VirtEventHistoryEntry> lstEntry = null;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 履歴を追加してファイルに保存する
        /// </summary>
        /// <param name="Entry">履歴</param>
        /// <returns>SUCCESS / INVALID_PARAM / FILE_SAVE_ERROR</returns>
        public static VirtResult AddEntry(VirtEventHistoryEntry Entry)
        {
            if (Entry == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            lock (syncObj)
            {
                // The lock is released before saving, and SaveEntryToFile takes it again itself.
                // The entry stays in memory even if that save fails, so a later successful save
                // still writes it.
                GetList().Add(Entry);
            }
            return SaveEntryToFile();
        }

        /// <summary>
        /// 履歴を追加する（ファイルには保存しない。SaveEntryToFile で保存する）
        /// </summary>
        /// <param name="Entries">履歴</param>
        /// <returns>SUCCESS / INVALID_PARAM</returns>
        public static VirtResult AddEntryListOnly(List<VirtEventHistoryEntry> Entries)
        {
            if (Entries == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            lock (syncObj)
            {
                // Null items are skipped rather than rejected, so a list that contains some nulls
                // still returns SUCCESS.
                foreach (VirtEventHistoryEntry e in Entries)
                {
                    if (e != null)
                    {
                        GetList().Add(e);
                    }
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 履歴をファイルに保存する
        /// </summary>
        /// <returns>SUCCESS / FILE_SAVE_ERROR</returns>
        public static VirtResult SaveEntryToFile()
        {
            lock (syncObj)
            {
                try
                {
                    string FileName = VirtLib.GetFullPathByExeDir(HistoryFile);
                    Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                    // Serializing to a temporary file first means an exception during
                    // serialization leaves the existing history file untouched; only a completed
                    // file is copied over it.
                    string tmpName = FileName + ".tmp";
                    XmlSerializer xs = new XmlSerializer(typeof(List<VirtEventHistoryEntry>));
                    using (StreamWriter sw = new StreamWriter(tmpName, false, Encoding.UTF8))
                    {
                        xs.Serialize(sw, GetList());
                    }
                    File.Copy(tmpName, FileName, true);
                    File.Delete(tmpName);
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex);
                    return VirtResult.FILE_SAVE_ERROR;
                }
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 指定機能の履歴一覧を取得する（記録順のコピー）
        /// </summary>
        /// <param name="Type">機能種別</param>
        public static List<VirtEventHistoryEntry> GetEntryList(FunctionType Type)
        {
            lock (syncObj)
            {
                // FindAll returns a new list, so callers may add or remove items freely, but the
                // entries are the same objects held in memory.
                return GetList().FindAll(e => e.FncType == Type);
            }
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 履歴一覧を取得する（初回はファイルから読む）
        /// syncObj をロックして呼ぶこと。
        /// </summary>
        private static List<VirtEventHistoryEntry> GetList()
        {
            if (lstEntry != null)
            {
                return lstEntry;
            }
            // The empty list is assigned before reading. When the file is absent, unreadable or
            // deserializes to null, the cache therefore stays empty and later calls do not retry
            // the read.
            lstEntry = new List<VirtEventHistoryEntry>();
            try
            {
                string FileName = VirtLib.GetFullPathByExeDir(HistoryFile);
                if (File.Exists(FileName))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<VirtEventHistoryEntry>));
                    using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                    {
                        List<VirtEventHistoryEntry> load = xs.Deserialize(sr) as List<VirtEventHistoryEntry>;
                        if (load != null)
                        {
                            lstEntry = load;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 読めない履歴ファイルは使わず、次の保存で置き換える
                VirtLog.ExceptionTrace(ex);
            }
            return lstEntry;
        }

        #endregion
    }
}
