using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ZalroDex.Common
{
    /// <summary>
    /// 画面の前回指定パスやログ世代番号（VirtRecord）の保存・復元
    /// 値は ReadValue/WriteValue でメモリ上の記録と受け渡し、WriteToFile でファイルに保存する。
    /// </summary>
    public static class VirtSaveOperation
    {
        #region 定数定義

        /// <summary>記録ファイル(実行ファイルの存在場所からの相対パス)</summary>
        public const string RecordFile = "\\..\\RscData\\VirtRecord.xml";

        #endregion

        #region メンバ変数

        private static readonly object syncObj = new object();
        private static VirtRecord record = null;

        #endregion

        #region 読込み

        public static VirtResult ReadValue(out LogRecordContents value)
        {
            lock (syncObj)
            {
                value = GetRecord().LogRecord.Clone();
            }
            return VirtResult.SUCCESS;
        }

        public static VirtResult ReadValue(out MigrationRecordContents value)
        {
            lock (syncObj)
            {
                value = GetRecord().MigrationRecord.Clone();
            }
            return VirtResult.SUCCESS;
        }

        public static VirtResult ReadValue(out MonitoringRecordContents value)
        {
            lock (syncObj)
            {
                value = GetRecord().MonitoringRecord.Clone();
            }
            return VirtResult.SUCCESS;
        }

        public static VirtResult ReadValue(out ViewerRecordContents value)
        {
            lock (syncObj)
            {
                value = GetRecord().ViewerRecord.Clone();
            }
            return VirtResult.SUCCESS;
        }

        public static VirtResult ReadValue(out HelpRecordContents value)
        {
            lock (syncObj)
            {
                value = GetRecord().HelpRecord.Clone();
            }
            return VirtResult.SUCCESS;
        }

        #endregion

        #region 書込み

        public static VirtResult WriteValue(LogRecordContents value)
        {
            if (value == null) return VirtResult.INVALID_PARAM;
            lock (syncObj)
            {
                GetRecord().LogRecord = value.Clone();
            }
            return VirtResult.SUCCESS;
        }

        public static VirtResult WriteValue(MigrationRecordContents value)
        {
            if (value == null) return VirtResult.INVALID_PARAM;
            lock (syncObj)
            {
                GetRecord().MigrationRecord = value.Clone();
            }
            return VirtResult.SUCCESS;
        }

        public static VirtResult WriteValue(MonitoringRecordContents value)
        {
            if (value == null) return VirtResult.INVALID_PARAM;
            lock (syncObj)
            {
                GetRecord().MonitoringRecord = value.Clone();
            }
            return VirtResult.SUCCESS;
        }

        public static VirtResult WriteValue(ViewerRecordContents value)
        {
            if (value == null) return VirtResult.INVALID_PARAM;
            lock (syncObj)
            {
                GetRecord().ViewerRecord = value.Clone();
            }
            return VirtResult.SUCCESS;
        }

        public static VirtResult WriteValue(HelpRecordContents value)
        {
            if (value == null) return VirtResult.INVALID_PARAM;
            lock (syncObj)
            {
                GetRecord().HelpRecord = value.Clone();
            }
            return VirtResult.SUCCESS;
        }

        #endregion

        #region ファイル保存

        /// <summary>
        /// 記録をファイルに保存する
        /// </summary>
        public static VirtResult WriteToFile()
        {
            Exception error;
            VirtResult ret = Save(out error);
            if (error != null)
            {
                VirtLog.ExceptionTrace(error);
            }
            return ret;
        }

        /// <summary>
        /// 記録をファイルに保存する（ログ機能から呼ぶ版：ログを出力しない）
        /// </summary>
        public static VirtResult WriteToFileForLog()
        {
            Exception error;
            return Save(out error);
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 記録を取得する（初回はファイルから読む。無い・読めない場合は既定値）
        /// syncObj をロックして呼ぶこと。
        /// </summary>
        private static VirtRecord GetRecord()
        {
            if (record != null)
            {
                return record;
            }
            record = new VirtRecord();
            try
            {
                string FileName = VirtLib.GetFullPathByExeDir(RecordFile);
                if (File.Exists(FileName))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(VirtRecord));
                    using (StreamReader sr = new StreamReader(FileName, Encoding.UTF8))
                    {
                        VirtRecord load = xs.Deserialize(sr) as VirtRecord;
                        if (load != null)
                        {
                            record = load;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ログ機能の初期化中にも呼ばれるため、ここではログを出力しない（既定値を使う）
            }
            return record;
        }

        /// <summary>
        /// 記録をファイルに書く
        /// </summary>
        private static VirtResult Save(out Exception error)
        {
            error = null;
            lock (syncObj)
            {
                try
                {
                    string FileName = VirtLib.GetFullPathByExeDir(RecordFile);
                    Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                    string tmpName = FileName + ".tmp";
                    XmlSerializer xs = new XmlSerializer(typeof(VirtRecord));
                    using (StreamWriter sw = new StreamWriter(tmpName, false, Encoding.UTF8))
                    {
                        xs.Serialize(sw, GetRecord());
                    }
                    File.Copy(tmpName, FileName, true);
                    File.Delete(tmpName);
                }
                catch (Exception ex)
                {
                    error = ex;
                    return VirtResult.FILE_SAVE_ERROR;
                }
            }
            return VirtResult.SUCCESS;
        }

        #endregion
    }
}
