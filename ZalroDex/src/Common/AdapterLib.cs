/*
 * Helpers for parsing tab-separated HvmSh output: find columns by their header name, convert cell
 * text to integers, and map status codes to DevStatus names. Each column lookup can raise MaxIdx,
 * so after all lookups the caller knows how many fields a data row needs. The strict variants
 * throw AdapterInvalidDataException; GetColumnIdxSafe returns -1 for a missing column, and the
 * StrToInt32 overload with NullMark returns a default for a no-value cell.
 */
using System;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Common
{
    /// <summary>
    /// アダプタ共通処理（HvmSh の出力解析用）
    /// </summary>
    public static class AdapterLib
    {
        /// <summary>
        /// 0パディングされたIPアドレスから0を取り除く（"192.168.000.001" → "192.168.0.1"）
        /// </summary>
        /// <param name="Ip">IPアドレス</param>
        /// <returns>0を取り除いたIPアドレス</returns>
        public static string TrimIpZeroExtend(string Ip)
        {
            // Passes the value unchanged to VirtLib.TrimIpZeroExtend.
            return VirtLib.TrimIpZeroExtend(Ip);
        }

        /// <summary>
        /// タブ区切りの見出し行から項目の位置を取得する。項目が無い場合は例外。
        /// </summary>
        /// <param name="Header">見出し行の項目</param>
        /// <param name="Name">項目名</param>
        /// <param name="Idx">項目の位置</param>
        /// <param name="MaxIdx">データ行に必要な項目数（見つけた位置+1 の最大値）</param>
        public static void GetColumnIdx(ref string[] Header, string Name, out int Idx, ref int MaxIdx)
        {
            // MaxIdx is left as it was when the column is missing, because GetColumnIdxSafe raises
            // it only on a match.
            GetColumnIdxSafe(ref Header, Name, out Idx, ref MaxIdx);
            if (Idx < 0)
            {
                throw new AdapterInvalidDataException("Column Not Found Error: " + Name);
            }
        }

        /// <summary>
        /// タブ区切りの見出し行から項目の位置を取得する。項目が無い場合は -1。
        /// </summary>
        /// <param name="Header">見出し行の項目</param>
        /// <param name="Name">項目名</param>
        /// <param name="Idx">項目の位置（無い場合 -1）</param>
        /// <param name="MaxIdx">データ行に必要な項目数（見つけた位置+1 の最大値）</param>
        public static void GetColumnIdxSafe(ref string[] Header, string Name, out int Idx, ref int MaxIdx)
        {
            // Set before the null check so Idx is -1 on every path that finds nothing.
            Idx = -1;
            if (Header == null || Name == null)
            {
                return;
            }
            for (int i = 0; i < Header.Length; i++)
            {
                // Header cells are trimmed but compared case-sensitively; null cells are skipped
                // and the first match wins.
                if (Header[i] != null && Header[i].Trim() == Name)
                {
                    Idx = i;
                    break;
                }
            }
            // MaxIdx only grows: starting from 0, columns found at 2, 5 and 0 leave it at 6, the
            // field count a data row needs.
            if (Idx >= 0 && MaxIdx < Idx + 1)
            {
                MaxIdx = Idx + 1;
            }
        }

        /// <summary>
        /// 文字列を数値に変換する。変換できない場合は例外。
        /// </summary>
        /// <param name="Label">項目名（エラー表示用）</param>
        /// <param name="Str">文字列</param>
        /// <returns>数値</returns>
        public static int StrToInt32(string Label, string Str)
        {
            int ret;
            // Surrounding blanks are trimmed before parsing; null or non-numeric text throws with
            // the label and the raw value in the message.
            if (Str == null || !int.TryParse(Str.Trim(), out ret))
            {
                throw new AdapterInvalidDataException("Invalid Data Error: " + Label + "=" + (Str ?? "null"));
            }
            return ret;
        }

        /// <summary>
        /// 文字列を数値に変換する。値なしを示す文字列の場合は既定値を返す。
        /// </summary>
        /// <param name="Label">項目名（エラー表示用）</param>
        /// <param name="Str">文字列</param>
        /// <param name="NullMark">値なしを示す文字列（"*" など）</param>
        /// <param name="DefaultValue">値なしの場合の値</param>
        /// <returns>数値</returns>
        public static int StrToInt32(string Label, string Str, string NullMark, int DefaultValue)
        {
            // Only the cell is trimmed, not NullMark: " * " with "*" gives DefaultValue, while any
            // other non-numeric text still throws.
            if (Str != null && Str.Trim() == NullMark)
            {
                return DefaultValue;
            }
            return StrToInt32(Label, Str);
        }

        /// <summary>
        /// HvmSh の REMOVE 欄を状態名（DevStatus）に変換する
        /// </summary>
        /// <param name="Str">REMOVE 欄（"*" は項目なし）</param>
        /// <returns>DevStatus 名</returns>
        public static string ToRemoveStatus(string Str)
        {
            // Null becomes an empty string, and case is ignored, so null, "*" and any unlisted
            // code all give UnKnown.
            string wk = (Str == null) ? "" : Str.Trim().ToUpper();
            switch (wk)
            {
                case "R":
                case "REMOVED":
                case "Y":
                case "YES":
                    return DevStatus.Removed.ToString();
                case "N":
                case "NO":
                case "NORMAL":
                case "-":
                    return DevStatus.Normal.ToString();
                default:
                    return DevStatus.UnKnown.ToString();
            }
        }

        /// <summary>
        /// HvmSh の PCI デバイス状態欄を状態名（DevStatus）に変換する
        /// </summary>
        /// <param name="Str">状態欄（"*" は項目なし）</param>
        /// <returns>DevStatus 名</returns>
        public static string ToPciDevStatus(string Str)
        {
            // Unlike the REMOVE column, Y/N answers are not accepted here; "N" means Normal and
            // anything unlisted gives UnKnown.
            string wk = (Str == null) ? "" : Str.Trim().ToUpper();
            switch (wk)
            {
                case "N":
                case "NORMAL":
                    return DevStatus.Normal.ToString();
                case "E":
                case "ERROR":
                    return DevStatus.Error.ToString();
                case "R":
                case "REMOVED":
                    return DevStatus.Removed.ToString();
                default:
                    return DevStatus.UnKnown.ToString();
            }
        }
    }
}
