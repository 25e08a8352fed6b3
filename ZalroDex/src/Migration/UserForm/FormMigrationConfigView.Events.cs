/*
 * Draws custom borders on the migration configuration viewer's grids, toggles the value display
 * and text alignment of the HBA and NIC grids, hides the form on close, and exports the grids to
 * CSV. The painting handler first works out two flags for each cell from row visibility and block
 * boundaries, then picks border styles by row position and column. The show-value routines change
 * row heights, column widths, odd-row visibility and colours, and the formatting handlers read the
 * same checkboxes to set alignment. Export chooses one of two grid sets by IsCMainteSupported and
 * stores the chosen folder through VirtSaveOperation. Both IsAssignEachPort overloads return true
 * when segment counts or positions between ports disagree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using ZalroDex.Common;
using ZalroDex.Migration;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer;
using System.Data.OleDb;
using System.IO;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationConfigView : Form
    {
        /// <summary>
        /// Sets the borders of each data cell so that the rows of one group read as a single block.
        /// The flag bData is true when column 0 of the row holds text. The flag bLine is true when
        /// no visible row follows inside the row's block, so the row closes that block. Only
        /// dgvConfig2, dgvHBA2 and dgvNIC2 compute the flags. On any other grid both flags stay
        /// false, but the border rules below still apply.
        /// </summary>
        private void dgvConfig2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {

            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;

            int row = e.RowIndex;
            int col = e.ColumnIndex;
            // Negative indices are header cells, so they keep their default painting.
            if (row < 0 || col < 0) return;

            bool bData = false;
            bool bLine = false;

            if (dgv.Name == dgvConfig2.Name) {
                if (dgvConfig2.Rows[row].Visible) {
                    // The row carries a label when its column 0 value is a non-empty string. A
                    // null value or a value that is not a string counts as no label.
                    bData = !string.IsNullOrEmpty((dgvConfig2[0, row].Value as string));

                    int idx = row + 1;
                    // Find returns the first separator index at or after this row, which marks the
                    // end of the row's block. When no element matches, it returns the int default
                    // 0. That value, like a separator at index 0, fails the check below, so the
                    // block is taken to run to the last row.
                    int idx_max = lstSepRowIdx.Find(x => x >= row);
                    if (idx_max < 1) {
                        idx_max = dgvConfig2.RowCount - 1;
                    }

                    // Starts by assuming this row is the last visible one of its block, and clears
                    // the flag as soon as a later visible row is found. Hidden rows are skipped,
                    // so a visible row followed only by hidden rows still gets the closing line.
                    bLine = true;
                    for (int i = idx; i <= idx_max && i < dgvConfig2.RowCount; i++) {
                        if (dgvConfig2.Rows[i].Visible) {
                            bLine = false;
                            break;
                        }
                    }
                }
                else {
                    // Hidden rows keep both flags false.
                    bData = false;
                    bLine = false;
                }
            }
            else if (dgv.Name == dgvHBA2.Name) {

                if (dgvHBA2.Rows[row].Visible) {

                    bData = !string.IsNullOrEmpty((dgvHBA2[0, row].Value as string));
                    int idx = row + 1;
                    // Blocks are fixed runs of RowIdx_Hba_MAX rows. With a block size of 4, row 5
                    // gives idx_max = ((5/4)+1)*4 = 8, so rows 6 through 8 are searched. The
                    // RowCount bound stops the search at the end of the grid.
                    int idx_max = ((row / RowIdx_Hba_MAX) + 1) * RowIdx_Hba_MAX;

                    bLine = true;
                    for (int i = idx; i <= idx_max && i < dgvHBA2.RowCount; i++) {
                        if (dgvHBA2.Rows[i].Visible) {
                            bLine = false;
                            break;
                        }
                    }
                }
                else {
                    bData = false;
                    bLine = false;
                }
            }
            else if (dgv.Name == dgvNIC2.Name) {
                // For this grid, visibility is read from the column 0 cell rather than from the
                // row, both here and in the look-ahead loop.
                if (dgvNIC2[0, row].Visible) {
                    bData = !string.IsNullOrEmpty((dgvNIC2[0, row].Value as string));

                    int idx = row + 1;
                    // Uses the same block arithmetic as the HBA grid, with RowIdx_Nic_MAX as the
                    // block size.
                    int idx_max = ((row / RowIdx_Nic_MAX) + 1) * RowIdx_Nic_MAX;

                    bLine = true;
                    for (int i = idx; i <= idx_max && i < dgvNIC2.RowCount; i++) {
                        if (dgvNIC2[0, i].Visible) {
                            bLine = false;
                            break;
                        }
                    }
                }
                else {
                    bData = false;
                    bLine = false;
                }
            }
            //■ 行の早見表は作らない
            //  - 横罫線の有無に関する「●=罫線なし」を基本に対応させている。
            //  - PDF出力の罫線で調整が必要な場合、「1列目のみ」「2列目のみ」などの特殊な調整。
            //
            //および、1列目は、ＰＤＦ出力で、連続して値が同じならＰＤＦ出力時に空白とするので、最終行で連続していても極太線がひかれることはない


            // ■ 最初の行
            if (row == 0) {
                // In row 0, columns 0 to 4 all get a Style2 bottom, which separates the first row
                // from the rows below. Column 0 also drops its top and left edges. Columns past 4
                // keep their default borders.
                if (col == 0) {//let top
                    e.AdvancedBorderStyle.Top = none;
                    e.AdvancedBorderStyle.Left = none;
                    e.AdvancedBorderStyle.Right = Style2;
                    e.AdvancedBorderStyle.Bottom = Style2;
                }
                else if (col == 1) {//2列目のみ
                    e.AdvancedBorderStyle.Top = Style1;
                    e.AdvancedBorderStyle.Left = Style1;
                    e.AdvancedBorderStyle.Right = none;
                    e.AdvancedBorderStyle.Bottom = Style2;
                }
                else if (col == 2) {//let top
                    e.AdvancedBorderStyle.Top = Style1;
                    e.AdvancedBorderStyle.Left = none;
                    e.AdvancedBorderStyle.Right = Style1;
                    e.AdvancedBorderStyle.Bottom = Style2;
                }
                else if (col == 3 || col == 4) {
                    e.AdvancedBorderStyle.Top = Style1;
                    e.AdvancedBorderStyle.Left = Style1;
                    e.AdvancedBorderStyle.Right = Style1;
                    e.AdvancedBorderStyle.Bottom = Style2;
                }
            }
            // ■ 中間地点
            else if (1 <= row && row < (dgv.Rows.Count - 1)) {
                // Column 0 holds the group label. It gets a top edge only when the row carries a
                // label, and no bottom edge, so the rows of one group join into one cell. Its
                // Style2 right edge separates it from the data columns.
                if (col == 0) {//●
                    if (bData) {
                        e.AdvancedBorderStyle.Top = Style1;
                        e.AdvancedBorderStyle.Left = Style1;
                        e.AdvancedBorderStyle.Right = Style2;
                        e.AdvancedBorderStyle.Bottom = none;
                    }
                    else {
                        e.AdvancedBorderStyle.Top = none;
                        e.AdvancedBorderStyle.Left = Style1;
                        e.AdvancedBorderStyle.Right = Style2;
                        e.AdvancedBorderStyle.Bottom = none;
                    }
                    // bLine replaces the open bottom edge so that the last visible row of a block
                    // closes it. For example, if rows 3 to 5 are visible and row 6, the last row
                    // of the block, is hidden, only row 5 gets the bottom line.
                    if (bLine) {
                        e.AdvancedBorderStyle.Bottom = Style2;
                    }
                }
                else if (col == 1 || col == 3)
                {//特殊罫線を作る
                    // Columns 1 and 3 are the left members of the pairs 1–2 and 3–4, so they take
                    // a Style2 right edge. A row without a label takes a Style2 top instead of
                    // Style1.
                    if (bData)
                    {
                        e.AdvancedBorderStyle.Top = Style1;
                        e.AdvancedBorderStyle.Left = Style1;
                        e.AdvancedBorderStyle.Right = Style2;
                        e.AdvancedBorderStyle.Bottom = Style2;
                    }
                    else
                    {
                        e.AdvancedBorderStyle.Top = Style2;
                        e.AdvancedBorderStyle.Left = Style1;
                        e.AdvancedBorderStyle.Right = Style2;
                        e.AdvancedBorderStyle.Bottom = Style2;
                    }
                }
                else if (col == 2 || col == 4)
                {
                    // Columns 2 and 4 mirror columns 1 and 3: their Style2 edge is on the left,
                    // and their plain edge is on the right.
                    if (bData)
                    {
                        e.AdvancedBorderStyle.Top = Style1;
                        e.AdvancedBorderStyle.Left = Style2;
                        e.AdvancedBorderStyle.Right = Style1;
                        e.AdvancedBorderStyle.Bottom = Style2;
                    }
                    else
                    {
                        e.AdvancedBorderStyle.Top = Style2;
                        e.AdvancedBorderStyle.Left = Style2;
                        e.AdvancedBorderStyle.Right = Style1;
                        e.AdvancedBorderStyle.Bottom = Style2;
                    }
                }
            }
            // ■ 最後の行
            else if (row == (dgv.Rows.Count - 1)) {
                // The last row always gets a Style2 bottom; only its top edge depends on bData. A
                // grid with a single row is handled by the row-0 branch instead. bLine is not
                // consulted here.
                if (col == 0) {
                    e.AdvancedBorderStyle.Left = Style1;
                    e.AdvancedBorderStyle.Right = Style2;
                    e.AdvancedBorderStyle.Bottom = Style2;
                    if (bData) {
                        e.AdvancedBorderStyle.Top = Style1;
                    }
                    else {
                        e.AdvancedBorderStyle.Top = none;
                    }
                }
                else if (col == 1 || col == 3) {
                    //Edge
                    e.AdvancedBorderStyle.Left = Style1;
                    e.AdvancedBorderStyle.Right = Style2;
                    e.AdvancedBorderStyle.Bottom = Style2;
                    if (bData) {
                        e.AdvancedBorderStyle.Top = Style1;
                    }
                    else {
                        e.AdvancedBorderStyle.Top = Style2;
                    }
                }
                else if (col == 2 || col == 4) {
                    //Edge
                    e.AdvancedBorderStyle.Left = Style2;
                    e.AdvancedBorderStyle.Right = Style1;
                    e.AdvancedBorderStyle.Bottom = Style2;
                    if (bData) {
                        e.AdvancedBorderStyle.Top = Style1;
                    }
                    else {
                        e.AdvancedBorderStyle.Top = Style2;
                    }
                }
            }
        }

        /// <summary>
        /// The form is hidden first. A close with reason UserClosing is then cancelled, so the same
        /// instance stays alive and can be shown again. Closes for any other reason go ahead after
        /// the form is hidden.
        /// </summary>
        private void FormMigrationConfigView_FormClosing(object sender, FormClosingEventArgs e) {

            this.Hide();
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
            }

            //2016/2/24 「FormMigrationMain」Disposed済み時に実施しない様に
            try {
                // Parent_Form.ShowConfigChange(false) is called only while the parent exists and
                // is not disposed. Any exception it throws is logged and does not block the close.
                if (Parent_Form != null && !Parent_Form.IsDisposed) {
                    Parent_Form.ShowConfigChange(false);
                }
            }
            catch (Exception ex) {
                VirtLog.ExceptionTrace(ex, "");
            }
        }

        private void btClose_Click(object sender, EventArgs e) {
            // Close goes through FormClosing, and that handler decides whether the form is hidden
            // or actually closed.
            Close();
        }

        private void cbHbaShowValue_CheckedChanged(object sender, EventArgs e) {
            dgvHBA_ShowVal_Control();
        }
        /// <summary>
        /// Both modes use a row height of 23. The checkbox turns column 1 on or off, sets the width
        /// of every column from index 2 onward, and decides whether odd rows are shown.
        /// </summary>
        private void dgvHBA_ShowVal_Control() {
            if (cbHbaShowValue.Checked) {
                IO_HBA_ROW_HEIGHT = 23;
                IO_HBA_COL_WIDTH = ColWidthVal;
                dgvHBA.Columns[1].Visible = true;
            }
            else {
                IO_HBA_ROW_HEIGHT = 23;
                IO_HBA_COL_WIDTH = ColWidthDef;
                dgvHBA.Columns[1].Visible = false;
            }

            dgvHBA.RowTemplate.Height = IO_HBA_ROW_HEIGHT;
            for (int row = 0; row < dgvHBA.Rows.Count; row++) {
                dgvHBA.Rows[row].Height = IO_HBA_ROW_HEIGHT;
                if (cbHbaShowValue.Checked) {
                    // Rows come in pairs. In value mode the odd rows are shown, and each row is
                    // coloured from SrcDstColor by row % 2, so row 3 uses SrcDstColor[1].
                    // Otherwise the odd rows are hidden and every row uses DefColor.
                    if (row % 2 != 0) {
                        dgvHBA.Rows[row].Visible = true;
                    }
                    dgvHBA.Rows[row].DefaultCellStyle.BackColor = SrcDstColor[row % 2];
                }
                else {
                    if (row % 2 != 0) {
                        dgvHBA.Rows[row].Visible = false;
                    }
                    dgvHBA.Rows[row].DefaultCellStyle.BackColor = DefColor;
                }
            }

            // Columns 0 and 1 keep their own widths; only columns from index 2 onward are resized.
            for (int col = 2; col < dgvHBA.Columns.Count; col++) {
                dgvHBA.Columns[col].Width = IO_HBA_COL_WIDTH;
            }
            // Refresh repaints the grid so that the new sizes, visibility and colours appear at
            // once.
            dgvHBA.Refresh();
        }

        private void cbNicShowValue_CheckedChanged(object sender, EventArgs e) {
            dgvNIC_ShowVal_Control();
        }

        /// <summary>
        /// Does the same for dgvNic as dgvHBA_ShowVal_Control does for the HBA grid, driven by
        /// cbNicShowValue.
        /// </summary>
        private void dgvNIC_ShowVal_Control() {
            if (cbNicShowValue.Checked) {
                IO_NIC_ROW_HEIGHT = 23;
                IO_NIC_COL_WIDTH = ColWidthVal;
                dgvNic.Columns[1].Visible = true;
            }
            else {
                IO_NIC_ROW_HEIGHT = 23;
                IO_NIC_COL_WIDTH = ColWidthDef;
                dgvNic.Columns[1].Visible = false;
            }

            dgvNic.RowTemplate.Height = IO_NIC_ROW_HEIGHT;
            for (int row = 0; row < dgvNic.Rows.Count; row++) {
                dgvNic.Rows[row].Height = IO_NIC_ROW_HEIGHT;
                if (cbNicShowValue.Checked) {
                    if (row % 2 != 0) {
                        dgvNic.Rows[row].Visible = true;
                    }
                    dgvNic.Rows[row].DefaultCellStyle.BackColor = SrcDstColor[row % 2];
                }
                else {
                    if (row % 2 != 0) {
                        dgvNic.Rows[row].Visible = false;
                    }
                    dgvNic.Rows[row].DefaultCellStyle.BackColor = DefColor;
                }
            }

            for (int col = 2; col < dgvNic.Columns.Count; col++) {
                dgvNic.Columns[col].Width = IO_NIC_COL_WIDTH;
            }
            dgvNic.Refresh();
        }

        private void dgvConfig_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
        }

        /// <summary>
        /// Column 0 is blanked when the cell above holds a value that is equal to it under the
        /// object == operator, so a label repeated down the column is displayed once. Row 0 always
        /// keeps its value. Column 1 is left as formatted. Other columns are centred while
        /// cbHbaShowValue is unchecked and left-aligned while it is checked.
        /// </summary>
        private void dgvHBA_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            DataGridView dgv = sender as DataGridView;
            bool IsShowVal = cbHbaShowValue.Checked;
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            if (col < 0 || row < 0) return;
            if (col == 0) {
                if (row <= 0) return;
                if (dgv[col, row - 1].Value == e.Value) {
                    e.Value = "";
                }
                return;
            }
            else if (col == 1) {
                return;
            }
            if (!IsShowVal) {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            else {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// Applies the same rules as dgvHBA_CellFormatting, using cbNicShowValue to choose the
        /// alignment.
        /// </summary>
        private void dgvNic_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            DataGridView dgv = sender as DataGridView;
            bool IsShowVal = cbNicShowValue.Checked;
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            if (col < 0 || row < 0) return;
            if (col == 0) {
                if (row <= 0) return;
                if (dgv[col, row - 1].Value == e.Value) {
                    e.Value = "";
                }
                return;
            }
            else if (col == 1) {
                return;
            }
            if (!IsShowVal) {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            else {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
        }

        private void dgvConfig2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
        }

        /// <summary>
        /// Writes the three grids, in order, into one CSV file encoded as Shift_JIS. The save
        /// dialog opens in the folder stored by VirtSaveOperation if that value can be read and the
        /// folder still exists, and on the desktop otherwise. A failed read is reported, but the
        /// export continues.
        /// </summary>
        private void btExportCsv_Click(object sender, EventArgs e) {
            string strFilePath = "";
            string strProgramName = "Export to CSV - Migration Config Viewer";
            try {
                this.saveFileDialog1.Title = strProgramName;
                // The default file name is stamped with the local time in yyyyMMdd_HHmmss form, so
                // each export gets a distinct name.
                this.saveFileDialog1.FileName = String.Format("MigrationConfig_{0}.csv", DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                MigrationRecordContents mrc;
                VirtResult vRes = VirtSaveOperation.ReadValue(out mrc);
                if (vRes != VirtResult.SUCCESS) { //2015/11/17
                    VirtErrInfo ei = new VirtErrInfo(0x10002001UL, eErrLevel.err, new object[0], new object[0]);
                    FormMessage.ShowDialog(this, "Failed to load folder path specified last time.", ei);
                    this.saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                else if (Directory.Exists(mrc.MigPath)) {
                    this.saveFileDialog1.InitialDirectory = mrc.MigPath;
                }
                else {
                    this.saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                DialogResult rDlg = this.saveFileDialog1.ShowDialog();
                // If the dialog is cancelled, nothing is written and the stored folder is left
                // unchanged.
                if (rDlg != DialogResult.OK) return;
                strFilePath = this.saveFileDialog1.FileName;

                // FileMode.Create truncates an existing file of the same name. The encoding name
                // "sjis" selects Shift_JIS.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(new System.IO.FileStream(strFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite), System.Text.Encoding.GetEncoding("sjis"))) {
                    sw.AutoFlush = true;
                    // IsCMainteSupported chooses the grid set: dgvConfig, dgvHBA and dgvNic are
                    // written through dgvExport, and the "2" grids through dgvExport2. Each header
                    // string ends in "\n" and WriteLine adds one more line break, so a blank line
                    // follows every header.
                    if (!IsCMainteSupported) {
                        sw.WriteLine("[Server Configuration]\n");
                        dgvExport(dgvConfig, sw);
                        sw.WriteLine("[HBA Configuration]\n");
                        dgvExport(dgvHBA, sw);
                        sw.WriteLine("[NIC Configuration]\n");
                        dgvExport(dgvNic, sw);
                    }
                    else {
                        sw.WriteLine("[Server Configuration]\n");
                        dgvExport2(dgvConfig2, sw);
                        sw.WriteLine("[HBA Configuration]\n");
                        dgvExport2(dgvHBA2, sw);
                        sw.WriteLine("[NIC Configuration]\n");
                        dgvExport2(dgvNIC2, sw);

                    }
                }

                // The Finish message appears before the folder is stored, so any storage error is
                // reported after it.
                MessageBox.Show(string.Format("Finish.\n[File Path] {0}", strFilePath), strProgramName);

                //folder path specified 2015/11/10
                string strDirPath = System.IO.Path.GetDirectoryName(this.saveFileDialog1.FileName);
                // Stores the folder of the chosen file for the next export. WriteValue and then
                // WriteToFile are called as separate steps, and each failure is reported with its
                // own error code.
                mrc.MigPath = strDirPath;
                vRes = VirtSaveOperation.WriteValue(mrc);
                if (vRes != VirtResult.SUCCESS) {
                    VirtErrInfo ei = new VirtErrInfo(0x10002002UL, eErrLevel.err, new object[0]);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", ei);
                }

                //2016/02/08 エクスポート完了時に値を保存しておき、再起動時に参照するように処理を追加
                vRes = VirtSaveOperation.WriteToFile();
                if (vRes != VirtResult.SUCCESS) {
                    VirtErrInfo ei = new VirtErrInfo(0x10002004UL, eErrLevel.err, new object[0]);
                    FormMessage.ShowDialog(this, "Failed to save specified folder path.", ei);
                }

            }
            catch (Exception ex) {
                // Any exception thrown inside the try, including file I/O errors, is logged and
                // shown together with the target path. The path is empty if the failure happened
                // before the dialog returned.
                VirtLog.ExceptionTrace(ex, strProgramName);
                string strMsg = "Internal error occurred." + "\n[File Path] :" + strFilePath + "\n\n[Information] :\n" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strMsg, "Error " + strProgramName);
            }
        }

        /// <summary>
        /// Writes each cell as a double-quoted field with embedded quotes doubled, followed by a
        /// comma, including after the last field of a row. A non-empty ErrorText is added inside
        /// the same field as " &lt; error &gt;", so a value Ab"c with error E becomes "Ab""c &lt; E
        /// &gt;",. Rows end with "\n", and a blank line follows the table.
        /// </summary>
        private void dgvExport(DataGridView dgv, System.IO.StreamWriter sw) {
            for (int row = 0; row < dgv.Rows.Count; row++) {
                for (int col = 0; col < dgv.Columns.Count; col++) {
                    string val = dgv[col, row].Value.ToString();
                    string error = dgv[col, row].ErrorText;
                    sw.Write("\"");
                    val = val.Replace("\"", "\"\"");
                    error = error.Replace("\"", "\"\"");

                    sw.Write(val);
                    if (!string.IsNullOrEmpty(error)) {
                        sw.Write(" < " + error + " >");
                    }
                    sw.Write("\",");
                }
                sw.Write("\n");
            }
            sw.Write("\n");
        }

        /// <summary>
        /// Works like dgvExport but writes no error text. For the three "2" grids, column 1 is
        /// taken from the cell's ToolTipText instead of its value. Any other grid gets idx_detail
        /// -1, so all of its columns are written from their values.
        /// </summary>
        private void dgvExport2(DataGridView dgv, System.IO.StreamWriter sw) {
            int idx_detail = 0;
            if (dgv.Name == dgvConfig2.Name) {
                idx_detail = 1;
            }
            else if (dgv.Name == dgvHBA2.Name) {
                idx_detail = 1;
            }
            else if (dgv.Name == dgvNIC2.Name) {
                idx_detail = 1;
            }
            else {
                idx_detail = -1;
            }
            for (int row = 0; row < dgv.Rows.Count; row++) {
                for (int col = 0; col < dgv.Columns.Count; col++) {
                    string val = (col == idx_detail) ? dgv[col, row].ToolTipText : dgv[col, row].Value.ToString();
                    sw.Write("\"");
                    val = val.Replace("\"", "\"\"");
                    sw.Write(val);
                    sw.Write("\",");
                }
                sw.Write("\n");
            }
            sw.Write("\n");
        }


        #region 論理ポート、物理ポート単位での割り当てが取れているかの判定
        //■ 割り当てが取れているかの判定
        //  論理単位の Segment情報 対 removeMigrationConfig.Parameter の Segment情報 
        // ・その他でも、Segの割り当ては、複数配置を行わない。それでも、正規化して数え上げ数で判定している
        //   ・すべての論理ポートのSegment出現回数が、物理ポートのSegment出現回数がマッチしているか
        // ・文字列結合して、比較したほうが正しい比較になるが、画面出力時間最適化のため数え上げ単位での比較を行っている
        // ・論理配列上での意味ある場所の値で数え上げを行う。つまり、配列の小さな位置から多い側へ同じSegが配置されていてもエラー無しで判定される


        /// <summary>
        /// CLogNicPortData型なLparで判定する。
        /// </summary>
        /// <param name="SegID"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        private bool IsAssignEachPort(string SegID, List<CLogNicPortData> lst) {

            //入力が異常
            if (string.IsNullOrEmpty(SegID)) return false;

            //とりあえず 2文字未満は異常判定
            if (SegID.Length < 2) return false;

            // 1文字目はセグメント番号
            string FirstLetter = SegID.Substring(0, 1);
            // 最終文字
            string LastLetter = SegID.Substring(SegID.Length - 1, 1);

            // 最終文字数を排除して、「 1v」「 1w」の状態にする。
            // そして、「1v」「1w」を起点にあてはめていく。
            string SegIDnouny = SegID.Substring(0, SegID.Length - 1);

            // 仮想スイッチの場合は、論理NICのa/bの割り当ては、考慮する必要が無いという判定に利用している
            if (FirstLetter == "V") return false;

            // 異常なSegのaとb表記
            string SegIDTgt = "";
            // Only IDs that end in a or b are checked. The partner ID swaps that last letter, so
            // "12a" pairs with "12b". Any other last letter returns false.
            switch (LastLetter) {
                case "a":
                    SegIDTgt = SegIDnouny + "b";
                    break;
                case "b":
                    SegIDTgt = SegIDnouny + "a";
                    break;
                default:
                    return false;
            }

            //とりあえず仮想スイッチ以外は、対象がasを配置しない場合は、異常判定を行うと影響が大きいので
            //bパターンのみエラー判定を行っている what：異常なSegのaとb表記
            int ins = 0;
            // The part before the last letter must parse as an int. "12a" passes with 12, while
            // "1xa" returns false.
            if (!int.TryParse(SegIDnouny, out ins)) {
                return false;
            }

            // Counts the logical ports that carry the ID and those that carry its partner. The
            // result is true when the two counts differ: two "12a" ports against one "12b" port
            // gives 2 against 1. An empty list gives 0 and 0, and so false.
            int cnt_SegID = 0;
            int cnt_SegIDTgt = 0;
            //配列情報を数える
            foreach (CLogNicPortData lnpd in lst) {
                if (lnpd.SegID == SegID) {
                    cnt_SegID++;
                }
                else if (lnpd.SegID == SegIDTgt) {
                    cnt_SegIDTgt++;
                }
            }

            if (cnt_SegID != cnt_SegIDTgt) {
                //SegIDを割り振る配置が変であるといえます。
                return true;
            }
            else {
                return false;
            }


        }


        /// <summary>
        /// CLparData型、CHvmDataを入力しても判定ができる関数
        /// </summary>
        /// <param name="SegID"></param>
        /// <param name="SrcLpar"></param>
        /// <param name="SrcHvm"></param>
        /// <returns></returns>
        private bool IsAssignEachPort(string SegID, CLparData SrcLpar, CHvmData SrcHvm) {

            //入力が異常
            if (string.IsNullOrEmpty(SegID)) return false;

            //とりあえず 2文字未満は異常判定
            if (SegID.Length < 2) return false;

            // 1文字目はセグメント番号
            string FirstLetter = SegID.Substring(0, 1);
            // 最終文字
            string LastLetter = SegID.Substring(SegID.Length - 1, 1);

            // 最終文字数を排除して、「 1v」「 1w」の状態にする。
            // そして、「1v」「 1w」を起点にあてはめていく。
            string SegIDnouny = SegID.Substring(0, SegID.Length - 1);

            //とりあえず、個別調整は行いたくないため、asは対象外とする
            int ins = 0;
            // IDs starting with "V" return false before anything else. Unlike the list overload,
            // this one does not check the last letter, so any ID whose leading part parses as an
            // int goes on to be examined.
            if (FirstLetter == "V") {
                //仮想スイッチはabの割り当てを考慮しない
                return false;
            }
            if (!int.TryParse(SegIDnouny, out ins)) {
                return false;
            }


            // A missing LPAR, a missing HVM, or a missing NIC list on either one is treated as no
            // mismatch.
            if (SrcLpar == null) return false;
            if (SrcLpar.ListLNic == null) return false;
            if (SrcHvm == null) return false;
            if (SrcHvm.ListPNic == null) return false;

            //フィルタリングを行う。
            List<CPhyNicPortData> LstPnpdflt = new List<CPhyNicPortData>();
            // Collects, from every physical NIC, the ports whose SchMod is "S" and whose SegId
            // starts with the same character as SegID. NICs whose port list is null are skipped.
            foreach (CPhyNICData cpnd in SrcHvm.ListPNic) {
                if (cpnd.ListPNicPort == null) continue;
                //とりあえず、個別調整は行いたくないため、asのフィルタリング
                foreach (CPhyNicPortData cpnpd in cpnd.ListPNicPort) {
                    if (cpnpd.SchMod != "S") continue;
                    if (FirstLetter != cpnpd.SegId.Substring(0, 1)) continue;
                    LstPnpdflt.Add(cpnpd);
                }
            }

            //とりあえず、並び替えを行う
            Comparison<CPhyNicPortData> compPnp = delegate (CPhyNicPortData x, CPhyNicPortData y) {
                return x.SegId.CompareTo(y.SegId);
            };
            // Sorts the filtered ports by SegId using string.CompareTo, which is
            // culture-sensitive. This fixes their order for the position check below.
            LstPnpdflt.Sort(compPnp);

            //とりあえず、SegIDの入力違いのチェックを行う
            //LSWの入力がすべて物理NICの入力とマッチしているか判断する。
            int cnt_lnpd = SrcLpar.ListLNic.FindAll(x => x.SegID == SegID).Count;
            foreach (CPhyNicPortData cpnpd in LstPnpdflt) {
                int cnt_cpnpd = SrcLpar.ListLNic.FindAll(x => x.SegID == cpnpd.SegId).Count;
                if (cnt_lnpd != cnt_cpnpd) {
                    return true;
                }
            }

            //とりあえず、番号順であるチェックを行う
            //不一致のチェック
            if (LstPnpdflt.Count > 2) {
                //配列値を取得且つ、フィルタリング
                List<CLogNicPortData> tgtList = new List<CLogNicPortData>();
                // The second check runs only when more than two ports pass the filter. Logical
                // NICs with the same leading character are sorted by VNicNum and compared position
                // by position with the sorted ports. The loop stops at the shorter list, so extra
                // entries on either side are not compared.
                foreach (CLogNicPortData lnpd in SrcLpar.ListLNic) {
                    if (FirstLetter != lnpd.SegID.Substring(0, 1)) continue;
                    tgtList.Add(lnpd);
                }

                //配列値を順番に並び替え
                Comparison<CLogNicPortData> complnpd = delegate (CLogNicPortData x, CLogNicPortData y) {
                    return x.VNicNum.CompareTo(y.VNicNum);
                };
                tgtList.Sort(complnpd);

                //マッチしているか確認する。
                for (int i = 0; i < tgtList.Count && i < LstPnpdflt.Count; i++) {
                    if (tgtList[i].SegID != LstPnpdflt[i].SegId) return true;
                }
            }
            // Reaching here means both checks passed or were skipped. For example, two ports "1a"
            // and "1b", each matched by one logical NIC, give false because the second check needs
            // more than two ports.
            return false;
        }
        #endregion

    }
}
