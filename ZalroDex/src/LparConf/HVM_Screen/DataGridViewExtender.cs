/*
 * Adds DataGridView searches that scan one row across columns, or one column down rows, for a cell
 * whose value's string form equals a given string. FindColumn and FindRow mirror each other. The
 * fixed row or column index and the start position must be in range, or -1 is returned, while an
 * out-of-range end is clamped to the last index. The first match wins, and any exception is
 * swallowed so that the result is -1.
 */
using System;
using System.Linq;

using System.Windows.Forms;

namespace ZalroDex.LparConf.HVM_Screen
{
    public static class DataGridViewExtender
    {

        /// <summary>
        /// 指定列のみ検索
        /// strで指定した値と完全一致した列のインデックスを返す
        /// </summary>
        /// <param name="dgvbase"></param>
        /// <param name="iRowIndex">行インデックス</param>
        /// <param name="iStartColumn">開始列インデックス</param>
        /// <param name="iEndColumn">終了列インデックス</param>
        /// <param name="str">検索文字列</param>
        /// <returns>見つかった列インデックス</returns>
        public static int FindColumn(this DataGridView dgvbase, int iRowIndex, int iStartColumn, int iEndColumn, string str)
        {
            // -1 is returned for no match, an invalid row index, an invalid start column, or a
            // caught exception.
            int iRet = -1;
            try
            {
                if (iRowIndex < 0 || iRowIndex >= dgvbase.Rows.Count)
                {
                    return iRet;
                }
                int iStart = iStartColumn;
                if (iStart < 0 || iStart >= dgvbase.Columns.Count)
                {
                    return iRet;
                }
                int iEnd = iEndColumn;
                // An end outside the grid, including a negative one, means searching to the last
                // column. For example, with 5 columns an end of 99 or -1 becomes 4.
                if (iEnd < 0 || iEnd >= dgvbase.Columns.Count)
                {
                    iEnd = dgvbase.Columns.Count - 1;
                }
                // If the end is below the start, the loop does not run and -1 is returned.
                for (int iCol = iStart; iCol <= iEnd; iCol++)
                {
                    // String.CompareTo compares using the current culture. A null str throws here,
                    // and the catch turns that into -1.
                    if ((dgvbase[iCol, iRowIndex] != null) &&
                        (dgvbase[iCol, iRowIndex].Value != null) &&
                        (str.CompareTo(dgvbase[iCol, iRowIndex].Value.ToString()) == 0))
                    {
                        return iCol;
                    }
                }
            }
            catch
            {
                //Validate()の不可避のエラーを回避
                ;
            }
            return iRet;
        }

        /// <summary>
        /// 指定行のみ検索
        /// strで指定した値と完全一致した行のインデックスを返す
        /// </summary>
        /// <param name="dgvbase"></param>
        /// <param name="iColumnIndex">列インデックス</param>
        /// <param name="iStartRow">開始行インデックス</param>
        /// <param name="iEndRow">終了行インデックス</param>
        /// <param name="str">検索文字列</param>
        /// <returns>見つかった行インデックス</returns>
        public static int FindRow(this DataGridView dgvbase, int iColumnIndex, int iStartRow, int iEndRow, string str)
        {
            int iRet = -1;
            try
            {
                if (iColumnIndex < 0 || iColumnIndex >= dgvbase.Columns.Count)
                {
                    return iRet;
                }
                int iStart = iStartRow;
                if (iStart < 0 || iStart >= dgvbase.Rows.Count)
                {
                    return iRet;
                }
                int iEnd = iEndRow;
                if (iEnd < 0 || iEnd >= dgvbase.Rows.Count)
                {
                    // This is the same clamping as in FindColumn, applied to rows. With 10 rows,
                    // an end of -1 becomes 9.
                    iEnd = dgvbase.Rows.Count - 1;
                }
                for (int iRow = iStart; iRow <= iEnd; iRow++)
                {
                    // Only the first matching row from the start is returned. Cells with null
                    // values never match.
                    if ((dgvbase[iColumnIndex, iRow] != null) &&
                        (dgvbase[iColumnIndex, iRow].Value != null) &&
                        (str.CompareTo(dgvbase[iColumnIndex, iRow].Value.ToString()) == 0))
                    {
                        return iRow;
                    }
                }
            }
            catch
            { 
                //Validate()の不可避のエラーを回避
                ;
            }
            return iRet;
        }
    }
}
