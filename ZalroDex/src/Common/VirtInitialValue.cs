/*
 * Reads typed settings from a key=value text file, resolved from the executable's folder, and
 * caches all pairs in a case-insensitive dictionary on the first lookup. The getters return the
 * caller's default when the key is absent or the text does not parse. SetInitialValue rewrites the
 * file line by line and updates the cache only if it is already loaded. syncObj guards both the
 * cache and the file writes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZalroDex.Common
{
    /// <summary>
    /// 初期値設定
    /// プログラムのデータフォルダ（..\RscData）にある key=value 形式の設定ファイルから値を読む。
    /// ファイルまたはキーが無い場合、値が読めない場合は呼び出し元のデフォルト値を返す。
    /// </summary>
    public static class VirtInitialValue
    {
        #region 定数定義

        /// <summary>初期値設定ファイル(実行ファイルの存在場所からの相対パス)</summary>
        public const string InitialValueFile = "\\..\\RscData\\VirtInitialValue.ini";

        #endregion

        #region メンバ変数

        private static readonly object syncObj = new object();
        /// <summary>
        /// Stays null until the first lookup and is not reloaded afterwards, so this process does
        /// not see file edits made outside SetInitialValue.
        /// </summary>
        private static Dictionary<string, string> dicValue = null;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 整数の初期値を取得する
        /// </summary>
        /// <param name="Key">キー</param>
        /// <param name="DefaultValue">キーが無い場合の値</param>
        /// <returns>初期値</returns>
        public static long GetIntInitialValue(string Key, long DefaultValue)
        {
            string val;
            if (!TryGetValue(Key, out val))
            {
                return DefaultValue;
            }
            long ret;
            // Any text that long.TryParse rejects, such as "12abc" or a number beyond the long
            // range, yields the default.
            if (!long.TryParse(val, out ret))
            {
                return DefaultValue;
            }
            return ret;
        }

        /// <summary>
        /// 真偽値の初期値を取得する
        /// </summary>
        /// <param name="Key">キー</param>
        /// <param name="DefaultValue">キーが無い場合の値</param>
        /// <returns>初期値</returns>
        public static bool GetBoolInitialValue(string Key, bool DefaultValue)
        {
            string val;
            if (!TryGetValue(Key, out val))
            {
                return DefaultValue;
            }
            bool ret;
            // bool.TryParse accepts "true" or "False" in any case. Otherwise the text is read as a
            // number, so "0" gives false and "2" or "-1" give true, while "yes" gives the default.
            if (bool.TryParse(val, out ret))
            {
                return ret;
            }
            long num;
            if (long.TryParse(val, out num))
            {
                return (num != 0);
            }
            return DefaultValue;
        }

        /// <summary>
        /// 文字列の初期値を取得する
        /// </summary>
        /// <param name="Key">キー</param>
        /// <param name="DefaultValue">キーが無い場合の値</param>
        /// <returns>初期値</returns>
        public static string GetStringInitialValue(string Key, string DefaultValue)
        {
            string val;
            if (!TryGetValue(Key, out val))
            {
                return DefaultValue;
            }
            // The value is returned as stored, already trimmed by Load, and may be empty for a
            // line such as "Key=".
            return val;
        }

        /// <summary>
        /// 初期値を設定ファイルに保存する（既存のキーの行は置き換え、無いキーは末尾に追加）
        /// </summary>
        /// <param name="Key">キー</param>
        /// <param name="Value">値</param>
        /// <returns>SUCCESS / FILE_SAVE_ERROR</returns>
        public static VirtResult SetInitialValue(string Key, string Value)
        {
            // Both key and value are trimmed, and a null value is saved as an empty string.
            string key = Key.Trim();
            string val = (Value == null) ? "" : Value.Trim();
            Exception error = null;
            lock (syncObj)
            {
                try
                {
                    string FileName = VirtLib.GetFullPathByExeDir(InitialValueFile);
                    List<string> lines = new List<string>();
                    if (File.Exists(FileName))
                    {
                        lines.AddRange(File.ReadAllLines(FileName));
                    }
                    bool found = false;
                    for (int i = 0; i < lines.Count; i++)
                    {
                        string wk = lines[i].Trim();
                        int idx = wk.IndexOf('=');
                        // Comment lines and lines with no key before '=' are left untouched,
                        // matching the rules Load uses when reading.
                        if (wk.StartsWith("#") || wk.StartsWith(";") || idx <= 0)
                        {
                            continue;
                        }
                        // Keys compare case-insensitively and every matching line is rewritten, so
                        // all duplicates get the new value, written with the caller's spelling of
                        // the key.
                        if (string.Equals(wk.Substring(0, idx).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            lines[i] = key + "=" + val;
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        lines.Add(key + "=" + val);
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                    File.WriteAllLines(FileName, lines.ToArray());

                    // The cache is updated only after the write has succeeded. Its comparer
                    // ignores case, so a key with different casing replaces the existing entry. If
                    // the cache is not loaded yet, the next lookup reads the new file.
                    if (dicValue != null)
                    {
                        dicValue[key] = val;
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }
            // VirtLog も初期値を読むため、ログはロックの外で出力する
            if (error != null)
            {
                VirtLog.ExceptionTrace(error);
                return VirtResult.FILE_SAVE_ERROR;
            }
            return VirtResult.SUCCESS;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 設定ファイルから値を取得する（初回に読み込む）
        /// </summary>
        private static bool TryGetValue(string Key, out string Value)
        {
            Value = null;
            if (Key == null)
            {
                return false;
            }
            lock (syncObj)
            {
                if (dicValue == null)
                {
                    dicValue = Load(VirtLib.GetFullPathByExeDir(InitialValueFile));
                }
                return dicValue.TryGetValue(Key.Trim(), out Value);
            }
        }

        /// <summary>
        /// key=value 形式のファイルを読み込む（# または ; で始まる行は注釈）
        /// </summary>
        private static Dictionary<string, string> Load(string FileName)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                if (!File.Exists(FileName))
                {
                    return dic;
                }
                foreach (string line in File.ReadAllLines(FileName))
                {
                    string wk = line.Trim();
                    if (wk.Length == 0 || wk.StartsWith("#") || wk.StartsWith(";"))
                    {
                        continue;
                    }
                    int idx = wk.IndexOf('=');
                    if (idx <= 0)
                    {
                        continue;
                    }
                    // Only the first '=' splits the line, so "a = b=c" gives key "a" and value
                    // "b=c". A later duplicate key overwrites an earlier one.
                    dic[wk.Substring(0, idx).Trim()] = wk.Substring(idx + 1).Trim();
                }
            }
            catch (Exception)
            {
                // VirtLog の初期化中にも呼ばれるため、ここではログを出力しない（読めた分を使う）
            }
            return dic;
        }

        #endregion
    }
}
