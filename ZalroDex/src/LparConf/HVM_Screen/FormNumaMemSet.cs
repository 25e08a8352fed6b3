/*
 * A dialog that lists memory sizes per LPAR and NUMA node in a grid, lets the user change only the
 * memory column through a separate FormLparMemSet dialog, and shows totals for the selected cell.
 * The caller sets EditLparNo, NoEditLpars, SelectLparNo and the colors first, because SetData
 * copies and sorts the lists and then refresh reads those settings while it builds the rows.
 * refresh stores each row's original size in the memory cell's Tag, and SetGridColors compares Tag
 * with Value to mark changed cells. After OK, the caller reads the edited values with GetData,
 * which rebuilds them from the grid cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.LparConf.HVM_Screen
{
    public partial class FormNumaMemSet : Form
    {
        /// <summary>
        /// LPAR whose row gets focus after refresh; any value of zero or below is stored as 0, and
        /// refresh then selects nothing unless a row has LparNo 0.
        /// </summary>
        public int SelectLparNo
        {
            get
            {
                return _SelectLparNo;
            }
            set
            {
                if (0 < value)
                {
                    this._SelectLparNo = value;
                }
                else
                {
                    this._SelectLparNo = 0;
                }
            }
        }

        /// <summary>
        /// -1 makes every memory cell read-only, 0 allows all of them (apart from NoEditLpars), and
        /// a positive number limits editing to that LPAR's rows. Values below -1 are stored as 0,
        /// so -5 behaves like 0. refresh reads this value only while it builds the rows, so set it
        /// before SetData.
        /// </summary>
        public int EditLparNo
        {
            get
            {
                return _EditLparNo;
            }
            set
            {
                if (-1 <= value)
                {
                    this._EditLparNo = value;
                }
                else
                {
                    this._EditLparNo = 0;
                }
            }
        }

        /// <summary>
        /// The getter returns a new list so callers cannot change the stored one; the setter
        /// replaces the contents, and null leaves the list empty.
        /// </summary>
        public List<int> NoEditLpars
        {
            get
            {
                List<int> lst = new List<int>();
                _lstNoEditLpars.ForEach(x => lst.Add(x));
                return lst;
            }
            set
            {
                _lstNoEditLpars.Clear();
                if (value != null) value.ForEach(x => _lstNoEditLpars.Add(x));
            }
        }

        /// <summary>
        /// This setter and the next two ignore Color.Empty, so the Khaki, White and MistyRose
        /// defaults stay unless a real color is given.
        /// </summary>
        public Color DgvBKColor1
        {
            get { return _DgvBKColor1; }
            set { if (value != Color.Empty) _DgvBKColor1 = value; }
        }

        public Color DgvBKColor2
        {
            get { return _DgvBKColor2; }
            set { if (value != Color.Empty) _DgvBKColor2 = value; }
        }

        public Color ChangeColor
        {
            get { return _ChangeColor; }
            set { if (value != Color.Empty) _ChangeColor = value; }
        }

        /// <summary>
        /// These must equal the Name values set in the designer; they index cells and select the
        /// branches in dgvMemAssign_SortCompare.
        /// </summary>
        private const string CLM_NAME_LparNo = "colLparNo";
        private const string CLM_NAME_NodeNo  = "colNodeNo";
        private const string CLM_NAME_MemSize = "colMemSize";

        private int _EditLparNo = 0;
        private int _SelectLparNo = 0;

        /// <summary>
        /// Baseline sizes, used only to fill each memory cell's Tag in refresh.
        /// </summary>
        List<CNumaMemAssignData> _lstNumaMemOrg = new List<CNumaMemAssignData>();
        /// <summary>
        /// Rows shown in the grid, in sorted order; edits are made to the grid cells, not to this
        /// list.
        /// </summary>
        List<CNumaMemAssignData> _lstNumaMemNow = new List<CNumaMemAssignData>();
        /// <summary>
        /// Passed to the CMemAssignData static helpers in EditMemSize to get the limits for the
        /// edit dialog.
        /// </summary>
        List<CMemAssignData> _lstMemAssign = new List<CMemAssignData>();

        private Color _DgvBKColor1 = Color.Khaki;
        private Color _DgvBKColor2 = Color.White;
        private Color _ChangeColor = Color.MistyRose;
        /// <summary>
        /// These hold the grid's default styles, read in the constructor before any cell style is
        /// changed, so SetGridColors can put them back on editable cells.
        /// </summary>
        private Color DefSelectBKCol;
        private Color DefSelectFRCol;
        private Color DefROSelectBKCol;
        private Color DefROSelectFRCol;

        private List<int> _lstNoEditLpars = new List<int>();

        /// <summary>
        /// The default colors are read right after InitializeComponent, before any localized text
        /// or cell style is applied.
        /// </summary>
        public FormNumaMemSet()
        {
            InitializeComponent();

            DefSelectBKCol = dgvMemAssign.DefaultCellStyle.SelectionBackColor;
            DefSelectFRCol = dgvMemAssign.DefaultCellStyle.SelectionForeColor;
            DefROSelectBKCol = dgvMemAssign.DefaultCellStyle.BackColor;
            DefROSelectFRCol = dgvMemAssign.DefaultCellStyle.ForeColor;

            this.Text = FormNumaMemSetStrings.TITLE_FORM;
            dgvMemAssign.Columns[CLM_NAME_LparNo].HeaderText = FormNumaMemSetStrings.TITLE_NMA_LPARNO;
            dgvMemAssign.Columns[CLM_NAME_NodeNo].HeaderText = FormNumaMemSetStrings.TITLE_NMA_NODENO;
            dgvMemAssign.Columns[CLM_NAME_MemSize].HeaderText = FormNumaMemSetStrings.TITLE_NMA_MEMSIZE;
            grpMem.Text = FormNumaMemSetStrings.TITLE_GPB_MEMASSIN;
            grpSummary.Text = FormNumaMemSetStrings.TITLE_GPB_TOTALASSIN;
            dgvMemAssign.Columns[CLM_NAME_LparNo].ToolTipText = FormNumaMemSetStrings.TOOLTIP_NMA_LPARNO;
            dgvMemAssign.Columns[CLM_NAME_NodeNo].ToolTipText = FormNumaMemSetStrings.TOOLTIP_NMA_NODENO;
            dgvMemAssign.Columns[CLM_NAME_MemSize].ToolTipText = FormNumaMemSetStrings.TOOLTIP_NMA_MEMSIZE;

            // The totals show "-" until a single cell is selected and SetSummary fills them in.
            lblLparTotal.Text   = "-";
            lblNodeTotal.Text   = "-";
            lblAssTotal.Text    = "-";
            lblLpar.Text = FormNumaMemSetStrings.TITLE_LBL_LPARNO  + FormNumaMemSetStrings.TITLE_LBL_SUFFIX;
            lblNode.Text = FormNumaMemSetStrings.TITLE_LBL_NODENO  + FormNumaMemSetStrings.TITLE_LBL_SUFFIX;
            lblAss.Text  = FormNumaMemSetStrings.TITLE_LBL_TOTAL   + FormNumaMemSetStrings.TITLE_LBL_SUFFIX;
        }

        /// <summary>
        /// Stores Clone() of each element rather than the caller's instances, and treats a null
        /// list as empty. If anything throws, OK is disabled so a partly loaded grid cannot be
        /// confirmed.
        /// </summary>
        public void SetData(List<CNumaMemAssignData> lstOrg, List<CNumaMemAssignData> lstNow, List<CMemAssignData> lstMemAss)
        {
            try
            {
                _lstNumaMemOrg.Clear();
                _lstNumaMemNow.Clear();
                _lstMemAssign.Clear();

                if (lstOrg != null) lstOrg.ForEach(x => _lstNumaMemOrg.Add(x.Clone()));
                // Both lists are put in CompareTo order; refresh adds rows in the order of
                // _lstNumaMemNow.
                _lstNumaMemOrg.Sort(new Comparison<CNumaMemAssignData>((x,y) => { return x.CompareTo(y); }));

                if (lstNow != null) lstNow.ForEach(x => _lstNumaMemNow.Add(x.Clone()));
                _lstNumaMemNow.Sort(new Comparison<CNumaMemAssignData>((x, y) => { return x.CompareTo(y); }));

                if (lstMemAss != null) lstMemAss.ForEach(x => _lstMemAssign.Add(x.Clone()));

                refresh();
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "FormNumaMemSet::SetData()");
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the grid cells, so the result includes edits. It is re-sorted to CompareTo order
        /// whatever column the grid is sorted by. If a cell fails to parse, the error is logged and
        /// the rows read up to that point are returned.
        /// </summary>
        public void GetData(out List<CNumaMemAssignData> lst)
        {
            lst = new List<CNumaMemAssignData>();

            if (dgvMemAssign.Rows == null) return;

            try
            {
                foreach (DataGridViewRow row in dgvMemAssign.Rows)
                {
                    CNumaMemAssignData dat = new CNumaMemAssignData();
                    dat.LparNo = int.Parse(row.Cells[CLM_NAME_LparNo].Value.ToString());
                    dat.NodeNo = row.Cells[CLM_NAME_NodeNo].Value.ToString();
                    dat.MemSize = int.Parse(row.Cells[CLM_NAME_MemSize].Value.ToString());
                    lst.Add(dat);
                }
                lst.Sort(new Comparison<CNumaMemAssignData>((x, y) => { return x.CompareTo(y); }));
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "FormNumaMemSet::GetData()");
            }
        }

        /// <summary>
        /// Only sets DialogResult; the caller gets the values through GetData.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, btnOK.Text);
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", this.Text, btnCancel.Text);
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Typing into cells is always cancelled; memory sizes change only through EditMemSize.
        /// </summary>
        private void dgvMemAssign_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Marks Enter as handled so the grid does not move down a row. The dialog itself is opened
        /// from dgvMemAssign_PreviewKeyDown.
        /// </summary>
        private void dgvMemAssign_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
            }
        }

        private void dgvMemAssign_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        /// <summary>
        /// Compares cell text as integers, so "9" sorts before "10"; text that does not parse
        /// counts as -1 and goes first. Equal LPAR numbers fall back to the node number, and equal
        /// node numbers fall back to the LPAR number. When the result is still 0, Handled stays
        /// false and the grid uses its own comparison.
        /// </summary>
        private void dgvMemAssign_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                string strValue1 = e.CellValue1 as string;
                string strValue2 = e.CellValue2 as string;
                DataGridView gird = sender as DataGridView;

                if (gird == null) return;

                int i1, i2;
                string s1, s2;

                switch (e.Column.Name)
                {
                    case CLM_NAME_LparNo:
                        if (!int.TryParse(strValue1, out i1)) i1 = -1;
                        if (!int.TryParse(strValue2, out i2)) i2 = -1;
                        if (i1 != i2)
                        {
                            e.SortResult = i1.CompareTo(i2);
                        }
                        else
                        {
                            s1 = gird[CLM_NAME_NodeNo, e.RowIndex1].Value as string;
                            s2 = gird[CLM_NAME_NodeNo, e.RowIndex2].Value as string;
                            if (!int.TryParse(s1, out i1)) i1 = -1;
                            if (!int.TryParse(s2, out i2)) i2 = -1;
                            e.SortResult = i1.CompareTo(i2);
                        }
                        if (e.SortResult == 0) e.Handled = false;
                        else                   e.Handled = true;
                        break;
                    case CLM_NAME_NodeNo:
                        if (!int.TryParse(strValue1, out i1)) i1 = -1;
                        if (!int.TryParse(strValue2, out i2)) i2 = -1;
                        if (i1 != i2)
                        {
                            e.SortResult = i1.CompareTo(i2);
                        }
                        else
                        {
                            s1 = gird[CLM_NAME_LparNo, e.RowIndex1].Value as string;
                            s2 = gird[CLM_NAME_LparNo, e.RowIndex2].Value as string;
                            if (!int.TryParse(s1, out i1)) i1 = -1;
                            if (!int.TryParse(s2, out i2)) i2 = -1;
                            e.SortResult = i1.CompareTo(i2);
                        }
                        if (e.SortResult == 0) e.Handled = false;
                        else                   e.Handled = true;
                        break;
                    case CLM_NAME_MemSize:
                        if (!int.TryParse(strValue1, out i1)) i1 = -1;
                        if (!int.TryParse(strValue2, out i2)) i2 = -1;
                        e.SortResult = i1.CompareTo(i2);
                        if (e.SortResult == 0) e.Handled = false;
                        else                   e.Handled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormNicInfo::dgvNicInfo2_SortCompare()");
            }
        }

        /// <summary>
        /// The band colors depend on the sorted column, so they are applied again after every sort.
        /// </summary>
        private void dgvMemAssign_Sorted(object sender, EventArgs e)
        {
            try
            {
                SetGridColors();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormNumaMemSet::dgvMemAssign_Sorted()");
            }
        }

        /// <summary>
        /// A click on empty grid space commits and ends any edit and clears the selection. The
        /// summary labels keep their last values because dgvMemAssign_SelectionChanged ignores an
        /// empty selection.
        /// </summary>
        private void dgvMemAssign_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                var hti = dgvMemAssign.HitTest(e.X, e.Y);
                if (hti.Type == DataGridViewHitTestType.None)
                {
                    // コントロール外をクリックしたらセルの編集を終了する
                    // 入力途中に移動する時に値を保障する必要があるので、try~catchを
                    // 使わない強制コミットで対応。
                    dgvMemAssign.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    dgvMemAssign.EndEdit();
                    // 発生している全ての選択状態を解除する
                    dgvMemAssign.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormNumaMemSet::dgvMemAssign_MouseClick()");
            }
        }

        /// <summary>
        /// Header clicks have index -1 and are ignored. Only an editable memory cell opens the size
        /// dialog.
        /// </summary>
        private void dgvMemAssign_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if ((e.ColumnIndex < 0) || (e.RowIndex < 0)) return;

                switch (dgvMemAssign.Columns[e.ColumnIndex].Name)
                {
                    case CLM_NAME_LparNo:
                    case CLM_NAME_NodeNo:
                        break;
                    case CLM_NAME_MemSize:
                        if (dgvMemAssign[e.ColumnIndex, e.RowIndex].ReadOnly) return;
                        EditMemSize(e.ColumnIndex, e.RowIndex);
                        break;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormNumaMemSet::dgvMemAssign_CellMouseDoubleClick()");
            }
        }

        /// <summary>
        /// Enter on the first selected cell opens the size dialog when that cell is an editable
        /// memory cell; other columns and keys are ignored.
        /// </summary>
        private void dgvMemAssign_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                int iColIdx;
                int iRowIdx;

                switch (e.KeyCode)
                {
                    case Keys.Return:
                        if (dgvMemAssign.SelectedCells == null) return;
                        if (dgvMemAssign.SelectedCells.Count <= 0) return;

                        iColIdx = dgvMemAssign.SelectedCells[0].ColumnIndex;
                        iRowIdx = dgvMemAssign.SelectedCells[0].RowIndex;

                        if ((iColIdx < 0) || (iRowIdx < 0)) return;

                        if (dgvMemAssign.Columns[iColIdx].Name == CLM_NAME_MemSize)
                        {
                            if (dgvMemAssign[iColIdx, iRowIdx].ReadOnly) return;
                            EditMemSize(iColIdx, iRowIdx);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormNumaMemSet::dgvMemAssign_PreviewKeyDown()");
            }
        }

        /// <summary>
        /// The totals change only when exactly one cell is selected.
        /// </summary>
        private void dgvMemAssign_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvMemAssign.SelectedCells.Count != 1) return;

            int rowIdx = dgvMemAssign.SelectedCells[0].RowIndex;
            SetSummary(rowIdx);
        }

        /// <summary>
        /// Rebuilds every row from _lstNumaMemNow. Each memory cell's Tag holds the baseline size
        /// from the _lstNumaMemOrg entry with the same LparNo and NodeNo. When no entry matches,
        /// the current size is used, so that row starts out unchanged.
        /// </summary>
        private void refresh()
        {
            int iIdx;

            dgvMemAssign.Rows.Clear();
            int SelectIdx = -1;
            _lstNumaMemNow.ForEach(x =>
            {
                iIdx = dgvMemAssign.Rows.Add();
                dgvMemAssign[CLM_NAME_LparNo, iIdx].Value = x.LparNo.ToString();
                dgvMemAssign[CLM_NAME_NodeNo, iIdx].Value = x.NodeNo.ToString();
                dgvMemAssign[CLM_NAME_MemSize, iIdx].Value = x.MemSize.ToString();
                CNumaMemAssignData modelData = _lstNumaMemOrg.Find(z => { return ((z.LparNo == x.LparNo) && (z.NodeNo == x.NodeNo)); });
                dgvMemAssign[CLM_NAME_MemSize, iIdx].Tag = (modelData != null) ? modelData.MemSize.ToString() : x.MemSize.ToString();

                bool bReadOnly = false;
                // With EditLparNo 3, only LPAR 3's rows stay editable. A listing in NoEditLpars
                // then overrides this, so if 3 is also listed, every row is read-only.
                switch(_EditLparNo)
                {
                    case -1:    bReadOnly = true;   break;
                    case 0:     break;
                    default:
                        if (_EditLparNo != x.LparNo) bReadOnly = true;
                        break;
                }
                if (_lstNoEditLpars.FindIndex(ii => { return (ii == x.LparNo); }) >= 0) { bReadOnly = true; }
                dgvMemAssign[CLM_NAME_MemSize, iIdx].ReadOnly = bReadOnly;
                // Only the first row of SelectLparNo is remembered.
                if ((SelectIdx == -1) && (x.LparNo == _SelectLparNo)) SelectIdx = iIdx;
            });
            SetGridColors();
            // Focuses the grid and makes that row's memory cell both selected and current, so
            // Enter or a double-click acts on it.
            if (SelectIdx >= 0)
            {
                dgvMemAssign.Select();
                dgvMemAssign[CLM_NAME_MemSize, SelectIdx].Selected = true;
                dgvMemAssign.CurrentCell = dgvMemAssign[CLM_NAME_MemSize, SelectIdx];
            }
        }

        /// <summary>
        /// Bands rows by the first column that shows a sort glyph, or by LparNo if none does. Then
        /// each memory cell whose Tag text differs from its Value text, such as "1024" and "2048",
        /// gets ChangeColor. Otherwise it takes the LparNo cell's back color.
        /// </summary>
        private void SetGridColors()
        {
            string targetClm = CLM_NAME_LparNo;

            foreach (DataGridViewColumn clm in dgvMemAssign.Columns)
            {
                if (clm.HeaderCell.SortGlyphDirection != System.Windows.Forms.SortOrder.None)
                {
                    targetClm = clm.Name;
                    break;
                }
            }

            DataGridViewExtender.InitGridColorBySort(dgvMemAssign, targetClm, _DgvBKColor1, _DgvBKColor2, true);

            foreach (DataGridViewRow row in dgvMemAssign.Rows)
            {
                if (row.Cells[CLM_NAME_MemSize].Tag.ToString() != row.Cells[CLM_NAME_MemSize].Value.ToString())
                {
                    row.Cells[CLM_NAME_MemSize].Style.BackColor = _ChangeColor;
                }
                else
                {
                    row.Cells[CLM_NAME_MemSize].Style.BackColor = row.Cells[CLM_NAME_LparNo].Style.BackColor;
                }

                // Read-only cells use their own back color as the selection color, so selecting
                // them shows no highlight; editable cells get the grid's default selection colors.
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ReadOnly)
                    {
                        cell.Style.SelectionBackColor = cell.Style.BackColor;
                        cell.Style.SelectionForeColor = DefROSelectFRCol;
                    }
                    else
                    {
                        cell.Style.SelectionBackColor = DefSelectBKCol;
                        cell.Style.SelectionForeColor = DefSelectFRCol;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the node's limits from _lstMemAssign and this LPAR's sizes on other nodes from the
        /// grid as it is before this edit. It then opens FormLparMemSet, writes its MemSize back
        /// into the cell as text, and refreshes the colors and totals.
        /// </summary>
        private void EditMemSize(int ClmIdx, int RowIdx)
        {
            int LparNo = 0;     // LPAR番号
            int MemSizeLpar = 0;    // LPARのメモリサイズ
            int MemSizeNode = 0;    // NODEのメモリサイズ
            int MemSize = 0;        // 設定値(MB)

            try
            {
                if (!int.TryParse(dgvMemAssign[CLM_NAME_LparNo, RowIdx].Value as string, out LparNo)) return;
                string NodeNo = dgvMemAssign[CLM_NAME_NodeNo, RowIdx].Value as string;
                MemSizeLpar = CMemAssignData.GetUserMemSizeNode(_lstMemAssign, NodeNo); // LPARのメモリサイズ取得
                MemSizeNode = CMemAssignData.GetEffectiveMemSizeNode(_lstMemAssign, NodeNo); // NODEのメモリサイズ取得

                // 現在のNODE割り当て状況を取得する
                List<CNumaMemAssignData> lstData;
                GetData(out lstData);

                // 他Nodeへの割り当て容量を取得する
                int otherNodeSize = CNumaMemAssignData.GetNumaMemAssignSizeLpar(lstData.FindAll(x => x.NodeNo != NodeNo), LparNo);
                // 最小(MB)の算出
                int Minimum = (otherNodeSize > 0) ? 0 : 256;

                int prevMemSize = int.Parse(dgvMemAssign[ClmIdx, RowIdx].Value.ToString());

                // The arguments are positional: current size, MemSizeLpar, the minimum,
                // MemSizeLpar minus MemSizeNode, and MemSizeNode.
                FormLparMemSet FormLparMemSet = new FormLparMemSet(prevMemSize, MemSizeLpar, Minimum, MemSizeLpar - MemSizeNode, MemSizeNode);
                FormLparMemSet.ShowDialog();
                MemSize = FormLparMemSet.MemSize;
                dgvMemAssign[ClmIdx, RowIdx].Value = MemSize.ToString();
                FormLparMemSet.Dispose();
                VirtLog.OpeTrace(LogLevel.Info, "Change NUMA Node Assigned Memory Size [MB]: {0} -> {1} : LparNo={2}, NodeNo={3}", prevMemSize, MemSize, LparNo, NodeNo);
                SetGridColors();
                SetSummary(RowIdx);
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "FormNumaMemSet::EditMemSize(" + ClmIdx + "," + RowIdx + ")");
            }
        }

        /// <summary>
        /// Sums three totals over all grid rows: the selected LPAR across all nodes, the selected
        /// node across all LPARs, and all rows. Example: with rows (1,"0",1024), (1,"1",512) and
        /// (2,"0",2048), selecting LPAR 1 on node "0" gives 1536, 3072 and 3584.
        /// </summary>
        private void SetSummary(int RowIdx)
        {
            try
            {
                List<CNumaMemAssignData> lstData;
                int iLparNo;
                string sNodeNo;
                int iMemlpar = 0;
                int iMemnode = 0;
                int iMemtotal = 0;

                // Returns without changing the labels when the row index is negative, the LPAR
                // text is not a number, or the node text is empty.
                if (RowIdx < 0) return;
                if (!int.TryParse(dgvMemAssign[CLM_NAME_LparNo, RowIdx].Value as string, out iLparNo)) return;
                sNodeNo = dgvMemAssign[CLM_NAME_NodeNo, RowIdx].Value as string;
                if (string.IsNullOrEmpty(sNodeNo)) return;
                GetData(out lstData);

                iMemlpar  = 0;
                iMemnode  = 0;
                iMemtotal = 0;
                lstData.ForEach(x =>
                    {
                        if (x.LparNo == iLparNo) iMemlpar += x.MemSize;
                        // Nodes are matched by string equality, so "0" and "00" count as different
                        // nodes.
                        if (x.NodeNo == sNodeNo) iMemnode += x.MemSize;
                        iMemtotal += x.MemSize;
                    }
                );

                lblLparTotal.Text = iMemlpar.ToString();
                lblNodeTotal.Text = iMemnode.ToString();
                lblAssTotal.Text  = iMemtotal.ToString();
                lblLpar.Text = FormNumaMemSetStrings.TITLE_LBL_LPARNO  + iLparNo.ToString() + FormNumaMemSetStrings.TITLE_LBL_SUFFIX;
                lblNode.Text = FormNumaMemSetStrings.TITLE_LBL_NODENO  + sNodeNo            + FormNumaMemSetStrings.TITLE_LBL_SUFFIX;
                lblAss.Text  = FormNumaMemSetStrings.TITLE_LBL_TOTAL                        + FormNumaMemSetStrings.TITLE_LBL_SUFFIX;
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "FormNumaMemSet::SetSummary(" + RowIdx + ")");
            }
        }
   }
}
