/*
 * Writes a DataGridView's contents to a CSV file in Shift_JIS. The file has one quoted header line
 * built from column header texts, then one line per grid row. The one-argument overload passes an
 * empty exclusion list to the two-argument overload. That overload skips columns named in the
 * list, and every image column, in both the header and the rows so that fields line up. Any
 * exception is logged and then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ZalroDex.FWUpdate.UserForm
{
    public static class DataGridViewExtender
    {
        /// <summary>
        /// DataGridViewの内容をCSVとして書き込む
        /// ヘッダ名称取得不可の対処とヘッダ重複時の対処は実施していない。
        /// DataGridViewのカラムのヘッダテキストをヘッダとして出力する
        /// </summary>
        /// <param name="dgvbase"></param>
        /// <param name="strPath"></param>
        public static void ExportGridData(this DataGridView dgvbase, string strPath)
        {
            // An empty list excludes no column by name, so only image columns are left out.
            List<string> lstNoWriteColumns = new List<string>();
            dgvbase.ExportGridData(strPath, lstNoWriteColumns);
        }

        /// <summary>
        /// DataGridViewの内容をCSVとして書き込む
        /// ヘッダ名称取得不可の対処とヘッダ重複時の対処は実施していない。
        /// DataGridViewのカラムのヘッダテキストをヘッダとして出力する
        /// </summary>
        /// <param name="dgvbase"></param>
        /// <param name="strPath"></param>
        /// <param name="lstNoWriteColumns">CSV出力対象外にするカラム名</param>
        public static void ExportGridData(this DataGridView dgvbase, string strPath, List<string> lstNoWriteColumns)
        {
            try
            {
                // A null or empty path, or a null exclusion list, returns without creating or
                // touching any file.
                if (string.IsNullOrEmpty(strPath))
                {
                    return;
                }

                if (lstNoWriteColumns == null)
                {
                    return;
                }

                //ファイル作成(常に新規作成)
                using (StreamWriter objWriter = new StreamWriter(strPath, false, Encoding.GetEncoding("Shift_JIS")))
                {

                    string strLine = "";

                    //カラム名書き込み
                    for (int iCol = 0; iCol < dgvbase.Columns.Count; iCol++)
                    {
                        // Find returns the matching name or null, so a non-null result marks an
                        // excluded column. The row loop repeats the same test so that values stay
                        // under their headers.
                        if (lstNoWriteColumns.Find(x => x == dgvbase.Columns[iCol].Name) != null)
                        {
                            continue;
                        }

                        // This is an exact type comparison, so only DataGridViewImageColumn itself
                        // is skipped and not types derived from it.
                        if (dgvbase.Columns[iCol].GetType() == typeof(DataGridViewImageColumn))
                        {
                            continue;
                        }

                        if (iCol > 0)
                        {
                            strLine += ",";
                        }
                        strLine += "\"";
                        strLine += !string.IsNullOrEmpty(dgvbase.Columns[iCol].HeaderText) ? dgvbase.Columns[iCol].HeaderText : "";
                        strLine += "\"";
                    }
                    // The header line is written even when the grid has no rows.
                    objWriter.WriteLine(strLine);

                    //内容書き込み
                    for (int iRow = 0; iRow < dgvbase.Rows.Count; iRow++)
                    {
                        // Each entry in Rows becomes one line, including the new-row placeholder
                        // when the grid allows adding rows.
                        strLine = "";
                        for (int iCol = 0; iCol < dgvbase.Columns.Count; iCol++)
                        {
                            if (lstNoWriteColumns.Find(x => x == dgvbase.Columns[iCol].Name) != null)
                            {
                                continue;
                            }

                            if (dgvbase.Columns[iCol].GetType() == typeof(DataGridViewImageColumn))
                            {
                                continue;
                            }

                            if (iCol > 0)
                            {
                                strLine += ",";
                            }
                            strLine += "\"";
                            // Embedded double quotes are doubled as CSV requires, so a"b is
                            // written as "a""b". A null value becomes an empty quoted field.
                            strLine += dgvbase[iCol, iRow].Value != null ? dgvbase[iCol, iRow].Value.ToString().Replace("\"", "\"\"") : "";
                            strLine += "\"";
                        }
                        objWriter.WriteLine(strLine);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded with this method's name before it propagates to the
                // caller.
                Common.VirtLog.ExceptionTrace(ex, "DataGridViewExtender::ExportGridData()");
                throw ex;
            }
        }

    }
}
