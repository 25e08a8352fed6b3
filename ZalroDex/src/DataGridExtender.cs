/*
 * Extension methods for WinForms grids, combo boxes and tree views. They export grid contents to a
 * CSV file, search cells for a string, colour rows in bands, toggle row visibility by cell value
 * or tag, keep combo box items and selections consistent, and check or collect tree nodes. The
 * classes share no state: each method works only on the control, row or node passed to it. Colour
 * helpers write to per-cell Style objects, so a colour stays until a later call overwrites it.
 * Tree helpers log exceptions through VirtLog and keep them from reaching the caller, while
 * ExportGridData logs and then rethrows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

/// <summary>
/// The ExportGridData overloads all lead to the six-argument one. The shorter ones fill in
/// defaults: no excluded columns, all rows, no image tags, and line breaks kept.
/// </summary>
public static class DataGridViewExtender
{
    /// <summary>
    /// DataGridViewの表示データを見た目通りにCSVで書き出す
    /// </summary>
    /// <param name="strPath">書き出す先を指定</param>
    public static void ExportGridData(this DataGridView dgvbase, string strPath)
    {
        // An empty exclusion list means every non-image column is written. Passing null to the
        // longer overloads instead makes the export return without creating a file.
        List<string> lstNoWriteColumns = new List<string>();
        ExportGridData(dgvbase, strPath, lstNoWriteColumns);
    }
    public static void ExportGridData(this DataGridView dgvbase, string strPath, List<string> lstNoWriteColumns)
    {
        // The defaults are every row including hidden ones, image columns skipped, and CR LF left
        // inside values.
        ExportGridData(dgvbase, strPath, lstNoWriteColumns, false, false);
    }

    /// <summary>
    /// DataGridViewの表示データを見た目通りにCSVで書き出す
    /// </summary>
    /// <param name="strPath">書き出す先を指定</param>
    public static void ExportGridData(this DataGridView dgvbase, string strPath, List<string> lstNoWriteColumns, bool OnlyVisibleRow, bool WriteImageTag)
    {
        ExportGridData(dgvbase, strPath, lstNoWriteColumns, OnlyVisibleRow, WriteImageTag, false);
    }

        /// <summary>
        /// DataGridViewの表示データを見た目通りにCSVで書き出す
        /// </summary>
        /// <param name="strPath">書き出す先を指定</param>
    public static void ExportGridData(this DataGridView dgvbase, string strPath, List<string> lstNoWriteColumns, bool OnlyVisibleRow, bool WriteImageTag, bool bCRLFReplace)
    {
        // Any exception, including an IO failure while opening the path, is logged and then
        // rethrown to the caller.
        try
        {
            // A null or empty path returns silently, so the caller gets neither a file nor an
            // error.
            if (string.IsNullOrEmpty(strPath))
            {
                return;
            }
            if (lstNoWriteColumns == null)
            {
                return;
            }

            // append is false, so an existing file at the path is overwritten; the text is encoded
            // as Shift_JIS.
            using (StreamWriter sw = new StreamWriter(strPath, false, Encoding.GetEncoding("Shift_JIS")))
            {
                //見出しの間に、カンマを挿入する
                string stBuffer = "";

                //見出し行を作る
                for (int iCol = 0; iCol < dgvbase.Columns.Count; iCol++)
                {
                    // A column is excluded when its Name, not its header text, exactly matches an
                    // entry in the list.
                    if (lstNoWriteColumns.Find(x => x == dgvbase.Columns[iCol].Name) == null)
                    {
                        // Image columns get a header only when WriteImageTag is set. Data rows
                        // write the cell Tag for those columns under the same flag, so header and
                        // data lines keep the same field count.
                        if (dgvbase.Columns[iCol].GetType() != typeof(DataGridViewImageColumn) || WriteImageTag)
                        {
                            if (stBuffer.Length > 0)
                            {
                                stBuffer = stBuffer + ",";
                            }

                            stBuffer += "\"";
                            // Header text is quoted as it is; only data values below have embedded
                            // quotes doubled.
                            stBuffer += dgvbase.Columns[iCol].HeaderText != null ? dgvbase.Columns[iCol].HeaderText : "";
                            stBuffer += "\"";
                        }
                    }
                }
                //見出し行をファイルへ出力 ここから
                if (bCRLFReplace)
                {
                    // Only the two-character CR LF pair becomes a space; a lone CR or LF stays in
                    // the text.
                    stBuffer = stBuffer.Replace("\r\n", " ");
                }

                sw.WriteLine(stBuffer);

                //データ行をファイルへ出力
                for (int iRow = 0; iRow < dgvbase.Rows.Count; iRow++)
                {
                    // Hidden rows are skipped only when OnlyVisibleRow is true. Rows.Count
                    // includes the new-row placeholder when AllowUserToAddRows is on, so that row
                    // is written too.
                    if (dgvbase.Rows[iRow].Visible || !OnlyVisibleRow)
                    {
                        stBuffer = "";
                        for (int iCol = 0; iCol < dgvbase.Columns.Count; iCol++)
                        {
                            if (lstNoWriteColumns.Find(x => x == dgvbase.Columns[iCol].Name) == null)
                            {
                                if (dgvbase.Columns[iCol].GetType() != typeof(DataGridViewImageColumn))
                                {
                                    if (stBuffer.Length > 0)
                                    {
                                        stBuffer += ",";
                                    }

                                    stBuffer += "\"";
                                    // Values are wrapped in double quotes, and embedded quotes are
                                    // doubled.
                                    stBuffer += dgvbase[iCol, iRow].Value != null ? dgvbase[iCol, iRow].Value.ToString().Replace("\"", "\"\"") : "";
                                    stBuffer += "\"";
                                }
                                else
                                {
                                    if (WriteImageTag)
                                    {
                                        if (stBuffer.Length > 0)
                                        {
                                            stBuffer += ",";
                                        }

                                        stBuffer += "\"";
                                        // For image columns the cell's Tag is exported, not the
                                        // image, and a null Tag gives an empty quoted field.
                                        // Example: a value 12 next to She said "hi" gives the line
                                        // "12","She said ""hi""".
                                        stBuffer += dgvbase[iCol, iRow].Tag != null ? dgvbase[iCol, iRow].Tag.ToString().Replace("\"", "\"\"") : "";
                                        stBuffer += "\"";
                                    }
                                }
                            }
                        }
                        //データ行をファイルへ出力(カンマ区切り)
                        if (bCRLFReplace)
                        {
                            // The replacement runs on the assembled line, so a value holding CR LF
                            // still ends up on a single output line.
                            stBuffer = stBuffer.Replace("\r\n", " ");
                        }

                        sw.WriteLine(stBuffer);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // The failure is recorded under this method's label before it is passed on to the
            // caller.
            ZalroDex.Common.VirtLog.ExceptionTrace(ex, "DataGridViewExtender::ExportGridData()");
            throw ex;
        }
    }

    // <summary>
    /// 指定された行で"str"と等しい文字列のセルを先頭から検索(戻り値は見つかったセルの列)
    /// </summary>
    public static int FindColumn(this DataGridView dgvbase, int iRowIndex, int iStartColumn, int iEndColumn, string str)
    {
        // Scans the row left to right from iStartColumn to iEndColumn inclusive. It returns the
        // index of the first cell whose Value, converted with ToString, equals str, or -1 if there
        // is none.
        int iRet;

        // 初期戻り値設定
        iRet = -1;

        // Any exception inside is swallowed and -1 is returned. A null str, for example, throws at
        // the first cell that has a value, and that reads as not found.
        try
        {
            // 行インデックス範囲チェック
            if (iRowIndex < 0 || iRowIndex >= dgvbase.Rows.Count)
            {
                return iRet;
            }

            int iStart = iStartColumn;
            // 開始カラム範囲チェック
            if (iStart < 0 || iStart >= dgvbase.Columns.Count)
            {
                return iRet;
            }

            // An invalid start gives -1, but an invalid end is clamped to the last column. With 5
            // columns, start 2 and end 10 (or -1) scans columns 2 to 4. If end is below start, the
            // loop never runs and the result is -1.
            int iEnd = iEndColumn;
            // 終了カラム範囲チェック
            if (iEnd < 0 || iEnd >= dgvbase.Columns.Count)
            {
                iEnd = dgvbase.Columns.Count - 1;
            }



            for (int i = iStart; i <= iEnd; i++)
            {
                // string.CompareTo uses a culture-sensitive comparison rather than ordinal
                // equality. Because Value goes through ToString, a numeric 3 matches "3".
                if (dgvbase[i, iRowIndex] != null && dgvbase[i, iRowIndex].Value != null && str.CompareTo(dgvbase[i, iRowIndex].Value.ToString()) == 0)
                {
                    return i;
                }
            }
        }
        catch
        {
        }

        return iRet;
    }

    // <summary>
    /// 指定された列で"str"と等しい文字列のセルを先頭から検索(戻り値は行インデックス)
    /// </summary>
    public static int FindRow(this DataGridView dgvbase, int iColumnIndex, int iStartRow, int iEndRow, string str)
    {
        // Works like FindColumn with rows and columns swapped: a start row out of range gives -1,
        // an end row out of range is clamped to the last row, and the new-row placeholder counts
        // as a row.
        int iRet;

        // 初期戻り値設定
        iRet = -1;

        try
        {
            // 列インデックス範囲チェック
            if (iColumnIndex < 0 || iColumnIndex >= dgvbase.Columns.Count)
            {
                return iRet;
            }

            int iStart = iStartRow;
            // 開始行範囲チェック
            if (iStart < 0 || iStart >= dgvbase.Rows.Count)
            {
                return iRet;
            }

            int iEnd = iEndRow;
            // 終了行範囲チェック
            if (iEnd < 0 || iEnd >= dgvbase.Rows.Count)
            {
                iEnd = dgvbase.Rows.Count - 1;
            }

            for (int i = iStart; i <= iEnd; i++)
            {
                if (dgvbase[iColumnIndex, i] != null && dgvbase[iColumnIndex, i].Value != null && str.CompareTo(dgvbase[iColumnIndex, i].Value.ToString()) == 0)
                {
                    return i;
                }
            }
        }
        catch
        {
        }

        return iRet;
    }

    // <summary>
    /// 指定された列で"str"と等しい文字列のセルを先頭から検索(戻り値は行インデックス)
    /// </summary>
    public static int FindRow(this DataGridView dgvbase, string ColumnName, int iStartRow, int iEndRow, string str)
    {
        int iRet;

        // 初期戻り値設定
        iRet = -1;

        // Looks the column up by Name and hands its index to the index overload, so the same range
        // rules apply. An unknown name gives -1 at once.
        if (!dgvbase.Columns.Contains(ColumnName))
        {
            return iRet;
        }

        return FindRow(dgvbase, dgvbase.Columns[ColumnName].Index, iStartRow, iEndRow, str);
    }


    /// <summary>
    /// 指定位置に空行を挿入する
    /// 位置が末尾 (新規行を除く行数) 以上のときは末尾に追加する。
    /// </summary>
    /// <param name="RowIndex">挿入位置</param>
    public static void SaftyInsertRow(this DataGridView dgv, int RowIndex)
    {
        // 新規行 (AllowUserToAddRows) の後ろには挿入できない
        int cnt = dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0);
        if (RowIndex < 0)
        {
            // A negative index is treated as 0, so the row goes in at the top.
            RowIndex = 0;
        }

        // With 3 data rows plus the new row, Count is 4 and cnt is 3. Index 1 inserts before the
        // second row. Index 3 or 9 takes the Add path, which places the row ahead of the new-row
        // placeholder.
        if (RowIndex >= cnt)
        {
            dgv.Rows.Add();
        }
        else
        {
            dgv.Rows.Insert(RowIndex, 1);
        }
    }

    /// <summary>
    /// マウスカーソルの形状を変化させる
    /// </summary>
    public static void SetMouseCursor(this DataGridView dgvbase, Cursor cur)
    {
        // An error while assigning the cursor is ignored, and the previous cursor stays.
        try
        {
            dgvbase.Cursor = cur;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sortキーの値が変わるごとに背景色を切り替える (非表示行も対象)
    /// </summary>
    /// <param name="strKey">グループキー</param>
    public static void InitGridColorBySort(this DataGridView dgv, string strKey, Color FirstColor, Color SecondColor)
    {
        // Passing false lets hidden rows take part in the banding.
        InitGridColorBySort(dgv, strKey, FirstColor, SecondColor, false);
    }

    /// <summary>
    /// Sortキーの値が変わるごとに背景色を切り替える
    /// </summary>
    /// <param name="strKey">グループキー</param>
    public static void InitGridColorBySort(this DataGridView dgv, string strKey, Color FirstColor, Color SecondColor, bool DisplayedOnly)
    {
        // Errors are logged and not rethrown; rows coloured before the error keep their new
        // colour.
        try
        {
            // first starts false and stBufLocalParent null. The first non-null key therefore flips
            // to FirstColor, while leading rows with a null key get SecondColor.
            bool first = false;
            string stBufLocalParent = null;

            if (!dgv.Columns.Contains(strKey))
            {
                return; // エラー
            }

            foreach (DataGridViewRow localRow in dgv.Rows)
            {
                // A skipped row neither changes colour nor affects the toggle, so with
                // DisplayedOnly the bands follow only visible rows.
                if (localRow.Visible || !DisplayedOnly)
                {
                    if (localRow.Cells[strKey].Value != null)
                    {
                        // Bands are runs of consecutive rows, so equal keys form one band only
                        // when the rows are ordered by the key. Trace: keys A, A, B, null, null, C
                        // give First, First, Second, First, First, Second.
                        if (localRow.Cells[strKey].Value.ToString() != stBufLocalParent)
                        {
                            first = !first;       //キーが変わったら背景色を切り替える
                            stBufLocalParent = localRow.Cells[strKey].Value.ToString();
                        }
                    }
                    else
                    {
                        // A null key counts as a value of its own: going from a key to null
                        // toggles, but consecutive nulls stay in one band.
                        if (stBufLocalParent != null)
                        {
                            first = !first;       //キーが変わったら背景色を切り替える
                            stBufLocalParent = null;
                        }
                    }

                    Color objColor;
                    if (first)
                    {
                        objColor = FirstColor;
                    }
                    else
                    {
                        objColor = SecondColor;
                    }
                    // The colour goes into each cell's own Style, which takes precedence over the
                    // row and column default styles.
                    foreach (DataGridViewCell cell in localRow.Cells)
                    {
                        cell.Style.BackColor = objColor;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ZalroDex.Common.VirtLog.ExceptionTrace(ex, "DataGridViewExtender::InitGridColorBySort()");
        }
    }


    /// <summary>
    /// 該当行の行ヘッダーにエラーアイコンを表示
    /// </summary>
    public static void SetRowHeaderErrorText(this DataGridView dgv, int RowIndex, string msg)
    {
        //参照０
        if (dgv == null)
        {
            return;
        }

        // A negative index or one past the last row returns without change. RowCount includes the
        // new-row placeholder.
        if (RowIndex < 0 || dgv.RowCount <= RowIndex)
        {
            return;
        }

        //行参照０
        if (dgv.Rows[RowIndex] == null)
        {
            return;
        }

        //行のセル参照０
        if (dgv.Rows[RowIndex].Cells == null)
        {
            return;
        }

        // The row shows msg only if at least one cell already has ErrorText; otherwise the row
        // error is cleared. Set the cell errors before calling this. Example: cells with "" and
        // "Required" give the row msg, while all "" clears it.
        foreach (DataGridViewCell dgvCell in dgv.Rows[RowIndex].Cells)
        {
            if (dgvCell != null && !string.IsNullOrEmpty(dgvCell.ErrorText))
            {
                dgv.Rows[RowIndex].ErrorText = msg;
                return;
            }
        }

        dgv.Rows[RowIndex].ErrorText = "";
    }



    /// <summary>
    /// グリッドのセルのタグが同じ行を表示状態を設定する
    /// </summary>
    public static void VisibleRowDataGridViewTag<T>(this DataGridView dgv, int iColIndex, T val, bool bVisible) where T : class, IComparable
    {
        // Rows whose Tag in column iColIndex is a T that compares equal to val get Visible set to
        // bVisible. All other rows keep their visibility, so showing one group hides nothing else.
        if (dgv == null)
        {
            return;
        }

        if (dgv.RowCount < 1)
        {
            return;
        }

        if (dgv.ColumnCount < 1 || dgv.ColumnCount <= iColIndex)
        {
            return;
        }

        foreach (DataGridViewRow row in dgv.Rows)
        {
            // The as cast yields null for a missing Tag or a Tag of another type, and such rows
            // are skipped.
            T valTarget = row.Cells[iColIndex].Tag as T;

            if (valTarget != null && valTarget.CompareTo(val) == 0)
            {
                row.Visible = bVisible;
            }
        }
    }


    /// <summary>
    /// グリッドのセルの値が同じ行を表示状態を設定する
    /// </summary>
    public static void VisibleRowDataGridViewValue<T>(this DataGridView dgv, int iColIndex, T val, bool bVisible) where T : class, IComparable
    {
        if (dgv == null)
        {
            return;
        }

        if (dgv.RowCount < 1)
        {
            return;
        }

        if (dgv.ColumnCount < 1 || dgv.ColumnCount <= iColIndex)
        {
            return;
        }

        foreach (DataGridViewRow row in dgv.Rows)
        {
            // Compares the cell Value instead of the Tag. A Value of a different type, such as a
            // boxed int against a string val, casts to null and never matches.
            T valTarget = row.Cells[iColIndex].Value as T;

            if (valTarget != null && valTarget.CompareTo(val) == 0)
            {
                row.Visible = bVisible;
            }
        }
    }


    /// <summary>
    /// グリッドの指定列の色を設定する
    /// </summary>
    public static void SetBKColorColumn(this DataGridView dgv, int ColIdx, Color bkColer)
    {
        if (dgv == null)
        {
            return;
        }

        if (dgv.Columns == null)
        {
            return;
        }

        if (ColIdx < 0 || dgv.Columns.Count <= ColIdx)
        {
            return;
        }

        if (dgv.Columns[ColIdx] == null)
        {
            return;
        }

        if (dgv.Rows == null || dgv.Rows.Count < 1)
        {
            return;
        }

        // Each existing cell in the column gets the colour in its own Style, including the new-row
        // placeholder. Rows added later do not pick it up.
        for (int i = 0; i < dgv.Rows.Count;i++ )
        {
            dgv[ColIdx, i].Style.BackColor = bkColer;
        }
    }

    /// <summary>
    /// グリッドの読み取り専用セルの選択色をセル自身の色にする (選択しても色が変わらない)
    /// </summary>
    public static void SetSelectionColorReadOnlyCell(this DataGridView dgv)
    {
        // Color.Empty for both colours means each read-only cell reuses its own colours, so
        // selecting it shows no highlight.
        SetSelectionColorReadOnlyCell(dgv, Color.Empty, Color.Empty);
    }

    /// <summary>
    /// グリッドの読み取り専用セルの選択色を設定する
    /// </summary>
    /// <param name="bkColor"></param>
    /// <param name="frColor"></param>
    public static void SetSelectionColorReadOnlyCell(this DataGridView dgv, Color bkColor, Color frColor)
    {
        if (dgv.Columns == null || dgv.Columns.Count < 1)
        {
            return;
        }

        if (dgv.Rows == null || dgv.Rows.Count < 1)
        {
            return;
        }

        foreach (DataGridViewRow row in dgv.Rows)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                // A cell's ReadOnly is also true when its row, column or grid is read-only, so
                // those cells are handled too.
                if (cell.ReadOnly)
                {
                    //色が未指定ならセル自身の色を、セルの前景色も未指定ならグリッドの前景色を使う
                    Color bkc = bkColor.IsEmpty ? cell.Style.BackColor : bkColor;
                    Color frefc = frColor.IsEmpty ?
                                    (cell.Style.ForeColor.IsEmpty ? dgv.ForeColor : cell.Style.ForeColor)
                                    : frColor;

                    // The colours are copied at this moment, so later BackColor changes, such as a
                    // following InitGridColorBySort, are not followed. Call this after setting
                    // back colours. A cell whose own BackColor is Empty gets an Empty
                    // SelectionBackColor, so the inherited selection colour still applies.
                    cell.Style.SelectionBackColor = bkc;
                    cell.Style.SelectionForeColor = frefc;
                    
                }
            }
        }
    }
}

/// <summary>
/// Row helpers write the same style or value to every cell of one row; a null row returns without
/// change.
/// </summary>
public static class DataGridViewRowExtender
{
    /// <summary>
    /// 行の全てのセルの背景色を設定する
    /// </summary>
    public static void SetBKColor(this DataGridViewRow row, Color BKColor)
    {
        if (row == null)
        {
            return;
        }

        if (row.Cells == null)
        {
            return;
        }

        foreach (DataGridViewCell cell in row.Cells)
        {
            cell.Style.BackColor = BKColor;
        }
    }

    /// <summary>
    /// 該当行の行ヘッダーにエラーアイコンを表示
    /// </summary>
    public static void SetRowHeaderErrorText(this DataGridViewRow row, string msg)
    {
        //行参照０
        if (row == null)
        {
            return;
        }

        //行のセル参照０
        if (row.Cells == null)
        {
            return;
        }

        foreach (DataGridViewCell dgvCell in row.Cells)
        {
            if (dgvCell != null && !string.IsNullOrEmpty(dgvCell.ErrorText))
            {
                row.ErrorText = msg;
                return;
            }
        }

        // No cell in the row has an error, so any earlier row message is removed.
        row.ErrorText = "";
    }


    /// <summary>
    /// 行の全てのセルのフォントを設定する
    /// </summary>
    public static void SetFont(this DataGridViewRow row, Font fnt)
    {
        if (row == null)
        {
            return;
        }

        if (row.Cells == null)
        {
            return;
        }

        foreach (DataGridViewCell cell in row.Cells)
        {
            cell.Style.Font = fnt;
        }
    }


    public static void SetValueAllCells<T>(this DataGridViewRow row, T val)
    {
        if (row == null)
        {
            return;
        }

        if (row.Cells == null)
        {
            return;
        }

        foreach (DataGridViewCell cell in row.Cells)
        {
            // Every cell receives val. A value type is boxed separately for each cell, while a
            // reference type puts the same instance in every cell.
            cell.Value = val;
        }
    }
}

public static class DataGridViewComboBoxCellExtender
{
    public static void SaftyAdd(this DataGridViewComboBoxCell cbox, string strData)
    {
        if (strData == null)
        {
            return;
        }

        // Duplicates are skipped, so repeated calls leave one entry, but an empty string is still
        // added.
        if (cbox.Items.Contains(strData))
        {
            return;
        }

        cbox.Items.Add(strData);
    }


    public static void SaftySetValue(this DataGridViewComboBoxCell cbox, string strData)
    {
        if (strData == null)
        {
            return;
        }

        // Adding first means the assigned Value is always among the cell's Items when it is set.
        cbox.SaftyAdd(strData);
        cbox.Value = strData;
    }
}
public static class ComboBoxExtender
{
    /// <summary>
    /// Selects strData if it is present and otherwise falls back to the first item. An empty item
    /// list or a null string leaves the selection as it was.
    /// </summary>
    public static void SaftySelect(this ComboBox cbox, string strData)
    {
        if (cbox.Items.Count == 0)
        {
            return;
        }

        if (strData == null)
        {
            return;
        }

        int ncount = cbox.Items.IndexOf(strData);
        // A match at index 0 fails this test but still ends at index 0 below, so the result is the
        // same. Example: with items X, Y, Z, "Z" selects 2 and "W" selects 0.
        if (ncount > 0)
        {
            cbox.SelectedIndex = ncount;
            return;
        }

        cbox.SelectedIndex = 0;
    }

    public static void SaftyAdd(this ComboBox cbox, string strData)
    {
        // Unlike the cell version, empty strings are skipped as well as null.
        if (string.IsNullOrEmpty(strData)) { return; }
        int ncount = cbox.Items.IndexOf(strData);
        if (ncount < 0) { cbox.Items.Add(strData); }
    }

}
public static class TreeViewExtender
{
    /// <summary>
    /// TreeViewのチェック項目を検索するメソッド。
    ///     tv       :調べる対象のTreeView。
    ///     lst:見つけたノードのタグのリスト。
    /// </summary>
    public static void GetTagsOfCheckedNodes<T>(this TreeView tv, out List<T> lst) where T : class
    {
        // Whatever list the caller held is replaced by a fresh one, so a tree with no checked
        // tagged nodes gives an empty list.
        lst = null;
        //初期化
        lst = new List<T>();



        //ルートレベルのノードをすべて調べる。
        foreach (TreeNode tn in tv.Nodes)
        {
            //ルートレベルのノードの子ノードを再帰的に調べる。
            GetTagsOfCheckedChildNodes<T>(tn, ref lst);
        }
    }



    // ツリーノードによる再帰メソッド。子ノードも判定させたい場合のみ使用。
    public static void GetTagsOfCheckedChildNodes<T>(this TreeNode tnBase, ref List<T> lst) where T : class
    {
        T tag;
        //引き渡されたノードのすべての子ノードを調べる。
        foreach (TreeNode tn in tnBase.Nodes)
        {
            // A null Tag or a Tag of another type is skipped. The order is depth-first, with a
            // parent's tag before its children's.
            tag = tn.Tag as T;
            if (tag != null && tn.Checked == true)
            {
                lst.Add(tag);
            }
            //子ノードに子ノードがあったら再起
            if (tn.Nodes.Count > 0)
            {
                GetTagsOfCheckedChildNodes<T>(tn, ref lst);
            }
        }
    }


    /// <summary>
    /// TreeViewのチェック項目を、リスト、判定対象メンバー名から判定し、チェックします。
    ///     tv       :調べる対象のTreeView。
    ///     lst:対象リスト
    ///     strCompMemberName:リスト要素の比較メンバー名
    /// </summary>
     public static void CheckNodesByNodeName<T>(this TreeView tv, List<T> lst , string strCompMemberName, bool bChk) where T : class
    {
        // Nodes whose Name equals the string value of the named field in any list element get
        // Checked set to bChk; unmatched nodes keep their state.
        if (!tv.CheckBoxes)
        {
            return; //チェックボックス表示されていないのでだめなのーだめなのー
        }
        if (tv.Nodes.Count < 1)
        {
            return;
        }
        if (lst == null)
        {
            return;
        }
        if (lst.Count < 1)
        {
            return;
        }
        if (string.IsNullOrEmpty(strCompMemberName))
        {
            return;
        }

        T tgt = lst[0];
        // Only the first element's type is checked for a public field of that name, so a property
        // with that name does not qualify.
        if (tgt.GetType().GetField(strCompMemberName) == null) // strCompMemberNameが見つからない
        {
            return;
        }


        //ルートレベルのノードをすべて調べる。
        foreach (TreeNode tn in tv.Nodes)
        {
            //ルートレベルのノードの子ノードを再帰的に調べる。
            CheckChildNodesByNodeName(tn ,lst, strCompMemberName,bChk);
        }
    }



    // ツリーノードによる再帰メソッド。子ノードも判定させたい場合のみ使用。
    public static void CheckChildNodesByNodeName<T>(this TreeNode tn, List<T> lst, string strCompMemberName, bool bChk) where T : class
    {
        try
        {
            // The guards run again at each level of recursion. TreeView is null for a node that is
            // not in a tree; the exception that follows is logged.
            if (!tn.TreeView.CheckBoxes)
            {
                return; //チェックボックス表示されていないのでだめなのーだめなのー
            }
            if (tn.Nodes.Count < 1)
            {
                return;
            }
            if (lst == null)
            {
                return;
            }
            if (lst.Count < 1)
            {
                return;
            }
            if (string.IsNullOrEmpty(strCompMemberName))
            {
                return;
            }
            T tgt = lst[0];
            if (tgt.GetType().GetField(strCompMemberName) == null) // strCompMemberNameが見つからない
            {
                return;
            }

            T retVal;
            //引き渡されたノードのすべての子ノードを調べる。
            foreach (TreeNode tnChild in tn.Nodes)
            {
                // Each child node scans the whole list and reads the field by reflection from each
                // element's runtime type. A non-string field, or an element type without the
                // field, throws. That exception is logged and ends this level, while the caller's
                // loop carries on with the next sibling.
                retVal = lst.Find(x =>
                {
                    // リフレクションによる比較要素取得
                    System.Reflection.FieldInfo field = x.GetType().GetField(strCompMemberName); 
                    string strComp = (string)field.GetValue(x);
                    // The comparison is an ordinal == against the node's Name key, not its
                    // displayed Text.
                    if (strComp == tnChild.Name)
                    {
                        return true;
                    }

                    return false;
                } );

                if (retVal != null)
                {
                    tnChild.Checked = bChk; //当たり
                }
                
                //子ノードに子ノードがあったら再帰
                if (tnChild.Nodes.Count > 0)
                {
                    CheckChildNodesByNodeName<T>(tnChild, lst, strCompMemberName, bChk);
                }
            }
        }
        catch (Exception ex)
        {
            ZalroDex.Common.VirtLog.ExceptionTrace(ex, "TreeViewExtender::CheckChildNodesByNodeName()");
        }
    }

    /// <summary>
    /// Sets every node at every depth to bChk, starting with the roots. Each assignment to Checked
    /// raises the tree's check events for that node.
    /// </summary>
    public static void CheckAllNodes(this TreeView tv, bool bChk)
    {
        try
        {
            if (!tv.CheckBoxes)
            {
                return; //チェックボックス表示されていないのでだめなのーだめなのー
            }
            if (tv.Nodes.Count < 1)
            {
                return;
            }

            foreach (TreeNode tn in tv.Nodes)
            {
                tn.Checked = bChk;
                tn.CheckAllChildNodes(bChk);
            }
        }
        catch (Exception ex)
        {
            ZalroDex.Common.VirtLog.ExceptionTrace(ex, "TreeViewExtender::CheckAllNodes()");
        }
    }

    // ツリーノードによる再帰メソッド
    public static void CheckAllChildNodes(this TreeNode tn, bool bChk)
    {
        try
        {
            // A node with no children stops the recursion here.
            if (!tn.TreeView.CheckBoxes)
            {
                return; //チェックボックス表示されていないのでだめなのーだめなのー
            }
            if (tn.Nodes.Count < 1)
            {
                return;
            }

            //引き渡されたノードのすべての子ノードを調べる。
            foreach (TreeNode tnChild in tn.Nodes)
            {
                //子ノードに子ノードがあったら再帰
                tnChild.Checked = bChk;
                tnChild.CheckAllChildNodes(bChk);
            }
        }
        catch (Exception ex)
        {
            ZalroDex.Common.VirtLog.ExceptionTrace(ex, "TreeViewExtender::CheckAllNodes()");
        }
    }


    /// <summary>
    ///  TreeViewの第１ノード以下のチェックボックスの状態を同期する
    /// </summary>
    public static bool TreeCheckSync(this TreeView oya)
    {
        // Only the first root node and its subtree are synchronised; any other roots are left as
        // they are. A null or empty tree returns false.
        try
        {
            if (oya == null)
            {
                return false;
            }
            if (oya.Nodes.Count < 1)
            {
                return false;
            }

            return oya.Nodes[0].TreeCheckSync();
        }
        catch (Exception ex)
        {
            ZalroDex.Common.VirtLog.ExceptionTrace(ex, "TreeViewExtender::TreeCheckSync()");
            return false;
        }
    }

    /// <summary>
    ///  Nodeの子ノードのチェックボックスの状態を同期する
    /// </summary>
    public static bool TreeCheckSync(this TreeNode oya)
    {
        try
        {
            // Works bottom-up: a child that has children is synchronised first, and then its
            // updated Checked is read. A parent therefore ends checked only when every leaf below
            // it is checked. Example: P has leaf A checked and B with leaves X checked and Y
            // unchecked; B and P become unchecked. If Y were checked, B and P would both become
            // checked.
            bool bRet = true;

            foreach (TreeNode tn in oya.Nodes)
            {

                if (tn.Nodes.Count != 0)
                {
                    // &= does not short-circuit, so every subtree is still synchronised after a
                    // false result.
                    bRet &= tn.TreeCheckSync(); // 子ノードの状態を優先する
                }
                // A leaf keeps its own Checked state, which only feeds into its parent.
                bRet &= tn.Checked;
            }

            // For a node with no children bRet stays true, so calling this directly on a childless
            // node checks it.
            oya.Checked = bRet; // 自身を更新
            return bRet;
        }
        catch (Exception ex)
        {
            ZalroDex.Common.VirtLog.ExceptionTrace(ex, "TreeViewExtender::TreeCheckSync()");
            return false;
        }
    }
}
