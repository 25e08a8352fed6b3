/*
 * Extends a DataGridView so it can show how its rows differ from a snapshot of themselves.
 * DiffServiceStart copies every column and cell value into the hidden BackGrid and adds an
 * invisible key column to both grids, holding each row's original index as text, so rows still
 * match after sorting. DiffServiceStop drops the snapshot and the key column. Cell painting,
 * ChgFlgRefresh and GetBeforeVal all find the snapshot row by that key and compare at the same
 * column index. It also filters keystrokes per named column, masks listed columns with asterisks,
 * bands alternate rows and opens editing on double-click or Enter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.HvmConf.Function;

namespace ZalroDex.Common.Controls
{
    class DgvDiffControl : DataGridView
    {
        #region 変数

        /// <summary>
        /// Set to this control in the constructor and used as the live side of every comparison;
        /// the property is hidden from the designer's property grid.
        /// </summary>
        private DataGridView _MainGrid;
        [Browsable(false)]
        public DataGridView MainGrid { get { return this._MainGrid; } }
        /// <summary>
        /// Separate grid that is not added to any control here; it only holds the snapshot that
        /// SyncBackGrid rebuilds.
        /// </summary>
        private DataGridView _BackGrid;
        public DataGridView BackGrid { get { return this._BackGrid; } }

        /// <summary>
        /// Background for editable cells whose text differs from the snapshot. Read-only cells that
        /// differ keep their background and get CellReadOnlyDiffColor as their text color instead.
        /// </summary>
        private Color _CellDiffColor = Color.Pink;
        public Color CellDiffColor { get { return this._CellDiffColor; } set { this._CellDiffColor = value; } }
        public static Color CellErrForeColor = Color.Red;
        private Color _CellReadOnlyDiffColor = Color.Blue;
        public Color CellReadOnlyDiffColor { get { return this._CellReadOnlyDiffColor; } set { this._CellReadOnlyDiffColor = value; } }

        /// <summary>
        /// Column names whose read-only cells are still compared with the snapshot; read-only cells
        /// in other columns are not highlighted.
        /// </summary>
        private List<string> _ReadOnlyDiffList = new List<string>();
        public List<string> ReadOnlyDiffList { get { if (this._ReadOnlyDiffList == null) { this._ReadOnlyDiffList = new List<string>(); } return this._ReadOnlyDiffList; } }

        /// <summary>
        /// Fill for every other visible row from RowBorderStart on, applied only to cells still
        /// using the default background.
        /// </summary>
        private Color _RowBorderColor = Color.Green;
        public Color RowBorderColor { get { return this._RowBorderColor; } set { this._RowBorderColor = value; } }
        /// <summary>
        /// Both change flags are rebuilt from scratch by ChgFlgRefresh on every read of either
        /// property. Each read scans all rows and cells, and a list obtained earlier is cleared and
        /// refilled by the next read.
        /// </summary>
        private bool _isChangeGrid = false;
        public bool isChangeGrid { get { this.ChgFlgRefresh(); return this._isChangeGrid; } }
        private List<bool> _isChangeLineList = new List<bool>();
        public List<bool> isChangeLineList { get { this.ChgFlgRefresh(); return this._isChangeLineList; } }

        /// <summary>
        /// When true, selected read-only cells paint with their unselected colors, so selection
        /// does not show on them.
        /// </summary>
        private bool _DisableReadOnlySelect = true;
        public bool DisableReadOnlySelect { set { this._DisableReadOnlySelect = value; } }

        private int _RowBorderStart;
        public int RowBorderStart { get { return this._RowBorderStart; } set { this._RowBorderStart = value; } }
        /// <summary>
        /// When true, key presses made while Ctrl is held skip the per-column filters in
        /// eCtlKeyChk_KeyPress.
        /// </summary>
        private bool _isCtrlKeyEnable;
        public bool isCtrlKeyEnable { get { return _isCtrlKeyEnable; } set { this._isCtrlKeyEnable = value; } }

        /// <summary>
        /// These name lists pick the key filter used while a column is edited. eCtlKeyChk_KeyPress
        /// tests them in a fixed order and the first list holding the column name wins, so a name
        /// placed in two lists only gets the earlier filter.
        /// </summary>
        private List<string> _ChaeckNameIndexList = new List<string>();
        public List<string> ChaeckNameIndexList { get { if (this._ChaeckNameIndexList == null) { this._ChaeckNameIndexList = new List<string>(); } return this._ChaeckNameIndexList; } }
        private List<string> _ChaeckNumIndexList = new List<string>();
        public List<string> ChaeckNumIndexList { get { if (this._ChaeckNumIndexList == null) { this._ChaeckNumIndexList = new List<string>(); } return this._ChaeckNumIndexList; } }
        private List<string> _ChaeckHexIndexList = new List<string>();
        public List<string> ChaeckHexIndexList { get { if (this._ChaeckHexIndexList == null) { this._ChaeckHexIndexList = new List<string>(); } return this._ChaeckHexIndexList; } }
        private List<string> _CheckIPAddrIndexList = new List<string>();
        public List<string> ChaeckIPAddrIndexList { get { if (this._CheckIPAddrIndexList == null) { this._CheckIPAddrIndexList = new List<string>(); } return this._CheckIPAddrIndexList; } }
        private List<string> _CheckiSCSINameIndexList = new List<string>();
        public List<string> CheckiSCSINameIndexList { get { if (this._CheckiSCSINameIndexList == null) { this._CheckiSCSINameIndexList = new List<string>(); } return this._CheckiSCSINameIndexList; } }
        private List<string> _CheckiSCSIChapIndexList = new List<string>();
        public List<string> CheckiSCSIChapIndexList { get { if (this._CheckiSCSIChapIndexList == null) { this._CheckiSCSIChapIndexList = new List<string>(); } return this._CheckiSCSIChapIndexList; } }
        private List<string> _CheckiSCSIBootLunIndexList = new List<string>();
        public List<string> CheckiSCSIBootLunIndexList { get { if (this._CheckiSCSIBootLunIndexList == null) { this._CheckiSCSIBootLunIndexList = new List<string>(); } return this._CheckiSCSIBootLunIndexList; } }
        private List<string> _ChaeckLogCpuIndexList = new List<string>();
        public List<string> ChaeckLogCpuIndexList { get { if (this._ChaeckLogCpuIndexList == null) { this._ChaeckLogCpuIndexList = new List<string>(); } return this._ChaeckLogCpuIndexList; } }

        /// <summary>
        /// Columns whose string values are drawn as asterisks and edited with a password character.
        /// </summary>
        private List<string> _MuskedIndexList = new List<string>();
        public List<string> MuskedIndexList { get { if (this._MuskedIndexList == null) { this._MuskedIndexList = new List<string>(); } return this._MuskedIndexList; } }

        /// <summary>
        /// Editing control that currently has the KeyPress filter attached, kept so OnCellEndEdit
        /// can detach the same handler.
        /// </summary>
        private Control eCtlKeyChk;
        private TextBox txtBoxEditing;

        /// <summary>
        /// Name of the hidden key column added to both grids. A value of -1 in either index means
        /// comparison is off, and every compare path checks this first.
        /// </summary>
        string SortColName = "_SortCol";
        int MainSortColIdx = -1;
        int BackSortColIdx = -1;

        #endregion

        #region 初期設定

        /// <summary>
        /// MainGrid points back at this instance, while BackGrid stays empty until SyncBackGrid
        /// fills it; EditOnKeystroke lets typing start an edit.
        /// </summary>
        public DgvDiffControl()
        {
            _MainGrid = this;
            _BackGrid = new DataGridView();
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
        }
        /// <summary>
        /// Releases the hidden snapshot grid along with this control and clears both references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_MainGrid != null)
            {
                if (!_MainGrid.IsDisposed)
                    _MainGrid.Dispose();
                _MainGrid = null;
            }
            if (_BackGrid != null)
            {
                if (!_BackGrid.IsDisposed)
                    _BackGrid.Dispose();
                _BackGrid = null;
            }            
        }
        #endregion

        /// <summary>
        /// Style changes go into e.CellStyle before base.OnCellPainting, so CellPainting handlers
        /// and default painting both see them. Masking comes afterwards, only if no handler has
        /// already drawn the cell.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            string ColumnsName = "";

            // -1の時はヘッダ行なので処理を飛ばす。
		    // それ以外の行の処理。
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                ColumnsName = MainGrid.Columns[e.ColumnIndex].Name;
            
			    // 太枠を消す。
                e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;

				// セルの背景色が標準の時のみ。
			    if (e.CellStyle.BackColor == this.DefaultCellStyle.BackColor)
                {
                    int borderIdx = 0;
				    // 指定の開始行以下
				    if(e.RowIndex >= RowBorderStart)
                    {
                        // The band position counts only visible rows from RowBorderStart, so
                        // hiding rows keeps the alternation. Example: with RowBorderStart 2,
                        // painting row 5 while row 3 is hidden gives 3 - 1 = 2, which is even, so
                        // row 5 gets RowBorderColor.
                        borderIdx = e.RowIndex - RowBorderStart;

                        // 指定の開始行以下の色付きの行番号。
					    int hideCount = 0;
                        for (int i = RowBorderStart; i < e.RowIndex; i++)
                        {
                            if (this.Rows[i].Visible == false)
                            {
                                hideCount++;
                            }
                        }
                        borderIdx -= hideCount;

                        if (borderIdx % 2 == 0)
                            e.CellStyle.BackColor = RowBorderColor;
                    }
                }

                // Decides whether this cell is compared: never while comparison is off, always for
                // editable cells, and for read-only cells only when their column is in
                // ReadOnlyDiffList.
                bool isHashCheck = false;
                if (MainSortColIdx == -1 || BackSortColIdx == -1)
                {
                    isHashCheck = false;
                }
                else if (MainGrid[e.ColumnIndex, e.RowIndex].ReadOnly == false)
                {
                    isHashCheck = true;
                }
                else if (this.ReadOnlyDiffList.IndexOf(ColumnsName) != -1)
                {
                    isHashCheck = true;
                }
                else
                {
                    isHashCheck = false;
                }


                if (isHashCheck)
                {
                    // Only string values take part. A value of any other type reads as null, so
                    // two non-string values compare equal.
                    string mainStr = e.Value as string;
                    string backStr2 = "";
                    string sortVal = MainGrid[MainSortColIdx, e.RowIndex].Value as string;
                    string tmp;
                    int gridIdx = -1;
                    // Finds the snapshot row with the same key by a linear scan for every painted
                    // cell. A row with no matching key compares against null, so any non-null text
                    // in it is highlighted.
                    for (int i = 0; i < BackGrid.RowCount; i++)
                    {
                        tmp = BackGrid[BackSortColIdx, i].Value as string;
                        if (sortVal == tmp)
                        {
                            gridIdx = i;
                            break;
                        }
                    }

                    // Uses the same column index in BackGrid; this lines up because SyncBackGrid
                    // clones the columns in order and SetSortCol appends the key column last on
                    // both grids.
                    backStr2 = gridIdx == -1 ? null : BackGrid[e.ColumnIndex, gridIdx].Value as string;
                    if (mainStr != backStr2)
                    {
                        if (this.MainGrid[e.ColumnIndex, e.RowIndex].ReadOnly)
                            e.CellStyle.ForeColor = CellReadOnlyDiffColor;
                        else
                            e.CellStyle.BackColor = CellDiffColor;
                    }
                }

			    // セルがReadOnly&選択状態で、ReadOnlyでの選択を無効にしてるなら。
			    if (_DisableReadOnlySelect && (e.State & DataGridViewElementStates.ReadOnly) != 0 && (e.State & DataGridViewElementStates.Selected) != 0)
                {
				    // 色をそのまま。
                    e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }

            // ここから、パスワードのマスク処理
            base.OnCellPainting(e);
            // Masking runs only when no CellPainting handler has marked the cell handled, and only
            // for string values in MuskedIndexList columns.
            if (!e.Handled)
            {
                if((e.RowIndex >= 0) && (e.ColumnIndex >= 0) && (MuskedIndexList.IndexOf(ColumnsName) != -1) && (e.Value is string))
                {
                    // this does all the hard work by painting/drawing the cell by itself
                    e.PaintBackground(e.ClipBounds, false);

                    // remove the content foreground from the parts so 
                    // that Paint does not draw the plain text
                    DataGridViewPaintParts myparts = e.PaintParts;
                    myparts -= DataGridViewPaintParts.ContentForeground;

                    // 通常既存処理描画
                    e.Paint(e.ClipBounds, myparts);

                    // we draw our stars...
                    Color myforecolor;

                    // normal mode/selected mode colors
                    if (((e.State & DataGridViewElementStates.Selected) == 0))
                        myforecolor = e.CellStyle.ForeColor;
                    else
                        myforecolor = e.CellStyle.SelectionForeColor;

                    using (SolidBrush mybrush = new SolidBrush(myforecolor))
                    {
                        using (StringFormat sf = new StringFormat())
                        {
                            sf.Alignment = StringAlignment.Near;
                            sf.LineAlignment = StringAlignment.Center;

                            // convert the value to string
                            string text = (string)e.Value;
                            // Empty text returns before e.Handled is set, so the grid goes on
                            // painting the cell itself; there is no text to hide in that case.
                            if (string.IsNullOrEmpty(text))
                                return;
                            else
                            {
                                // Get Mask text Length
                                int textLength = text.Length;
                                // One asterisk per character, so the length of the value stays
                                // visible: "abc" is drawn as "***".
                                string mask = new string('*', textLength);
                                e.Graphics.DrawString(mask, e.CellStyle.Font, mybrush, e.CellBounds, sf);
                            }
                        }
                    }

                    // Marks the cell as painted so the grid does not draw the real text over the
                    // mask.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
		/// セルのダブルクリック時に入力状態にする
		/// </summary>
		/// <param name="e"></param>
		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            // Double-clicks on headers (row -1), or with no current cell, return without reaching
            // the base handler.
            if (this.CurrentCell == null) return;
            if (e.RowIndex < 0) return;

            // BeginEdit(false) starts editing without selecting the existing text. A combo box
            // cell is then dropped down at once, so one double-click shows its choices.
            this.BeginEdit(false);
            DataGridViewComboBoxEditingControl itemCB = this.EditingControl as DataGridViewComboBoxEditingControl;
            if (itemCB != null)
            {
                itemCB.DroppedDown = true;
            }
            base.OnCellDoubleClick(e);
        }
        /// <summary>
        /// Enterキー押で、セル入力状態にする
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter opens the current cell for editing the same way as a double-click and marks
            // the key handled. With no current cell, the method returns before the base handler
            // runs.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.CurrentCell == null) return;
                this.BeginEdit(false);
                DataGridViewComboBoxEditingControl itemCB = this.EditingControl as DataGridViewComboBoxEditingControl;
                if (itemCB != null)
                {
                    itemCB.DroppedDown = true;
                }
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
        }

        /// <summary>
        /// Logs the row, column and current value when the error carries an exception, then leaves
        /// the rest to the base handler with Cancel set.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
            if (e.Exception != null)
            {
                VirtLog.Trace(LogType.Ope, LogLevel.Info, VirtLog._FncLine() + "Illegal data was registered.  Name:" + this.Name + " RowIdx:" + e.RowIndex + " ColumnIndex:" + e.ColumnIndex + " Data:" + this[e.ColumnIndex, e.RowIndex].Value);
            }
            base.OnDataError(displayErrorDialogIfNoHandler, e);
        }
        #region **** *****

        /// <summary>
        /// EditingControlが表示されたときのイベント
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box cells get the key filter and masking; other editing controls such as
            // combo boxes are left as they are.
            DataGridViewTextBoxCell cell = this.MainGrid.CurrentCell as DataGridViewTextBoxCell;

            if (cell != null)
            {
                this.eCtlKeyChk = this.MainGrid.EditingControl;
                if (this.eCtlKeyChk != null)
                { 
                    // Attached at each edit start and detached in OnCellEndEdit. The grid reuses
                    // its editing control between cells, so without the detach, handlers would
                    // stack and each filter would run several times.
                    this.eCtlKeyChk.KeyPress += new KeyPressEventHandler(eCtlKeyChk_KeyPress);
                }
                // マスク対象の列なら、入力中の文字を伏せる
                string colName = this.MainGrid.Columns[cell.ColumnIndex].Name;
                if (MuskedIndexList.IndexOf(colName) != -1)
                {
                    this.txtBoxEditing = e.Control as TextBox;
                    if (this.txtBoxEditing != null)
                    {
                        this.txtBoxEditing.PasswordChar = '*';
                    }
                }
            }
            base.OnEditingControlShowing(e);
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            if (this.eCtlKeyChk != null)
            {
                this.eCtlKeyChk.KeyPress -= new KeyPressEventHandler(eCtlKeyChk_KeyPress);
                this.eCtlKeyChk = null;
            }
            if (this.txtBoxEditing != null)
            {
                // The same TextBox is reused for later edits in other columns, so the mask
                // character is cleared here; otherwise those columns would show asterisks too.
                this.txtBoxEditing.PasswordChar = '\0';
            }
            base.OnCellEndEdit(e);
        }
        /// <summary>
        /// Setting e.Handled to true drops the typed character. Each helper's result is negated, so
        /// a key passes only if the helper for the column accepts it, and columns in none of the
        /// lists accept any key.
        /// </summary>
        void eCtlKeyChk_KeyPress(object sender, KeyPressEventArgs e)
        {
            string colName = null;
            if (this.MainGrid.CurrentCell == null) return;

            // With isCtrlKeyEnable set, any key pressed while Ctrl is held bypasses the filters.
            if (this.isCtrlKeyEnable && ((Control.ModifierKeys & Keys.Control) == Keys.Control))
            {
                return;
            }

            colName = this.MainGrid.Columns[this.MainGrid.CurrentCell.ColumnIndex].Name;

            if (ChaeckNameIndexList.IndexOf(colName) != -1)
            {
                e.Handled = (!VirtHvmConfFunction.isLparNameKey(e.KeyChar));
            }
            else if (ChaeckNumIndexList.IndexOf(colName) != -1)
            {
                e.Handled = (!VirtHvmConfFunction.isNumKey(e.KeyChar));
            }
            else if (ChaeckHexIndexList.IndexOf(colName) != -1)
            {
                e.Handled = (!VirtHvmConfFunction.isHexKey(e.KeyChar));
            }
            else if (ChaeckIPAddrIndexList.IndexOf(colName) != -1)
            {
                e.Handled = (!VirtHvmConfFunction.isIPAddress(e.KeyChar));
            }
            else if (ChaeckLogCpuIndexList.IndexOf(colName) != -1)
            {
                e.Handled = (!VirtHvmConfFunction.isLogCpuKey(e.KeyChar));
            }
            else if (CheckiSCSINameIndexList.IndexOf(colName) != -1)
            {
                e.Handled = (!VirtHvmConfFunction.isiSCSINameKey(e.KeyChar));
            }
            else if (CheckiSCSIChapIndexList.IndexOf(colName) != -1)
            {
                e.Handled = (!VirtHvmConfFunction.isSpaceNGKey(e.KeyChar));
            }
            else 
            {
                if (CheckiSCSIBootLunIndexList.IndexOf(colName) != -1)
                {
                    e.Handled = (!VirtHvmConfFunction.isiSCSIBootLunKey(e.KeyChar));
                }
            }
        }
        #endregion

        #region ***** *****
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only a click on empty grid area (hit type None) while a cell is being edited is
            // handled here; every other click goes straight to the base handler.
            DataGridView.HitTestInfo hti = this.HitTest(e.X, e.Y);
            if (hti.Type == DataGridViewHitTestType.None)
            {
                if (this.CurrentCell != null)
                {
                    if (this.CurrentCell.IsInEditMode)
                    {
                        try
                        {
                            // Runs this control's own Validating and Validated steps by hand, so a
                            // Validating handler that cancels keeps the edit open and stops the
                            // click here.
                            CancelEventArgs e2 = new CancelEventArgs();
                            this.OnValidating(e2);
                            if (e2.Cancel)
                            {
                                return;
                            }
                            EventArgs e3 = new EventArgs();
                            this.OnValidated(e3);

                            //フォーカスがあるセルの編集を終了する
                            this.EndEdit();
                            //フォーカスがあるセルの選択をなくして、
                            //フォーカスがあるセルがない状態にする
                            this.ClearSelection();
                            // A click handled here never reaches base.OnMouseClick, so MouseClick
                            // handlers do not see it.
                            return;
                        }
                        catch (Exception exc)
                        {
                            // On an exception the error is logged and the click falls through to
                            // the base handler.
                            VirtLog.ExceptionTrace(exc);
                        }
                    }
                }
            }
            //クリックされたDataGridViewHitTestInfoのTypeがCellの時や
            //ヘッダ等でフォーカスがあるセルがない場合も、
            //ベースのOnClickを動作させて、処理を続ける
            base.OnMouseClick(e);
        }
        
        #endregion

        /// <summary>
        /// BackGridと比較して、変更フラグを更新する。
        /// </summary>
        private void ChgFlgRefresh()
        {
            // Both flags are reset first, so while comparison is off they read as unchanged, with
            // an empty list.
            this._isChangeGrid = false;
            this._isChangeLineList.Clear();

            if (MainSortColIdx == -1 || BackSortColIdx == -1)
            {
                return;
            }

            foreach (DataGridViewRow row in MainGrid.Rows)
            {
                // Fast path: the key is the row's original index, so the snapshot row at that
                // index is tried first and kept when its key matches. Example: key "4" checks
                // BackGrid row 4, whose key SetSortCol set to "4".
                string sortVal = row.Cells[MainSortColIdx].Value as string;
                int gridIdx = -1;
                gridIdx = int.TryParse(sortVal, out gridIdx) ? gridIdx : -1;
                string tmp = gridIdx == -1 ? null : BackGrid[BackSortColIdx, gridIdx].Value as string;

                // When the key is not a number, or that snapshot row carries a different key, all
                // snapshot rows are scanned; a row with no match counts as changed.
                if (gridIdx == -1 || sortVal != tmp)
                {
                    for (int i = 0; i < BackGrid.RowCount; i++)
                    {
                        tmp = BackGrid[BackSortColIdx, i].Value as string;
                        if (sortVal == tmp)
                        {
                            gridIdx = i;
                            break;
                        }
                    }

                    if (gridIdx == -1)
                    {
                        this._isChangeGrid = true;
                        this._isChangeLineList.Add(true);
                        continue;
                    }
                }

                bool isChangeLine = false;
                // Every cell is compared at the same column index, including the hidden key
                // column, which matches by construction; the first differing string ends the scan.
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    string mainStr = row.Cells[i].Value as string;
                    string backStr = BackGrid[i, gridIdx].Value as string;
                    if (mainStr != backStr)
                    {
                        isChangeLine = true;
                        break;
                    }
                }

                // The list gets one entry per MainGrid row, in current row order.
                if (isChangeLine)
                {
                    this._isChangeGrid = true;
                    this._isChangeLineList.Add(true);
                }
                else
                {
                    this._isChangeLineList.Add(false);
                }
            }
        }

        #region 比較制御
        /// <summary>
        /// 比較終了状態
        /// </summary>
        public void DiffServiceStop()
        {
            // The indices are cleared first, so painting and flag reads stop comparing before the
            // snapshot is emptied.
            MainSortColIdx = -1;
            BackSortColIdx = -1;

            // back 中身を空にする。
            BackGrid.Rows.Clear();
            BackGrid.Columns.Clear();

            // ソートカラム削除
            if (MainGrid.Columns.Contains(SortColName))
                MainGrid.Columns.Remove(SortColName);
        }
        public void DiffServiceStart()
        {
            // SyncBackGrid runs before the keys are set up. A key column left from an earlier
            // start is copied along and then replaced by SetSortCol on each grid.
            this.SyncBackGrid();

            // The indices stay at -1 while the key columns are rebuilt, so comparison stays off
            // until both are in place.
            this.MainSortColIdx = -1;
            this.BackSortColIdx = -1;
            MainSortColIdx = this.SetSortCol(MainGrid);
            BackSortColIdx = this.SetSortCol(BackGrid);
        }

        private int SetSortCol(DataGridView dgv)
        {
            // Any existing key column is removed first, so the new one is appended at the end and
            // gets a fresh index.
            if (dgv.Columns.Contains(SortColName))
            {
                dgv.Columns.Remove(SortColName);
            }
            int colIdx;
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = SortColName;
            column.Visible = false;
            colIdx = dgv.Columns.Add(column);
            // Keys are the row positions at the time of the call, as text starting at "0": a grid
            // with 3 rows gets "0", "1", "2".
            for (int i = 0; i < dgv.RowCount; i++)
            {
                dgv[colIdx, i].Value = i.ToString();
            }

            return colIdx;
        }
        /// <summary>
        /// DgvDiffControl BackGridにMainGridを同期させる。
        /// </summary>
        public void SyncBackGrid()
        {
            // Rebuilds the snapshot from scratch: first the user-edit flags, then a clone of every
            // column, then each row's cell values gathered into an object array and added as a new
            // row.
            this.BackGrid.Rows.Clear();
            this.BackGrid.Columns.Clear();
            this.BackGrid.AllowUserToAddRows = MainGrid.AllowUserToAddRows;
            this.BackGrid.AllowUserToDeleteRows = MainGrid.AllowUserToDeleteRows;
            this.BackGrid.AllowUserToOrderColumns = MainGrid.AllowUserToOrderColumns;
            this.BackGrid.AllowUserToResizeColumns = MainGrid.AllowUserToResizeColumns;
            this.BackGrid.AllowUserToResizeRows = MainGrid.AllowUserToResizeRows;

            DataGridViewColumn newColumn;
            foreach (DataGridViewColumn column in MainGrid.Columns)
            {
                // Cloned columns keep their types and names, so BackGrid holds the same kinds of
                // cells at the same indices.
                newColumn = (DataGridViewColumn)column.Clone();
                BackGrid.Columns.Add(newColumn);
            }

            object[] newRow;
            foreach (DataGridViewRow row in MainGrid.Rows)
            {
                newRow = new object[row.Cells.Count];

                for (int i = 0; i < row.Cells.Count; ++i)
                {
                    newRow[i] = row.Cells[i].Value;
                }
                BackGrid.Rows.Add(newRow);
            }
        }

        #endregion

        /// <summary>
        /// Returns the index of the last column showing an ascending or descending sort glyph, or
        /// -1 if none does. sortDirection is written only when a glyph is found, so with -1 it
        /// keeps the caller's value.
        /// </summary>
        public int GetSortedColumn(ref ListSortDirection sortDirection)
        {
            int ret = -1; ;

            foreach (DataGridViewColumn column in this.Columns)
            {
                switch (column.HeaderCell.SortGlyphDirection)
                {
                    case SortOrder.Ascending:
                        ret = column.Index;
                        sortDirection = ListSortDirection.Ascending;
                        break;
                    case SortOrder.Descending:
                        ret = column.Index;
                        sortDirection = ListSortDirection.Descending;
                        break;
                    case SortOrder.None:
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Clears the sort glyph on every column; the rows keep their current order.
        /// </summary>
        public void ClrSortedColumn()
        {
            foreach (DataGridViewColumn column in this.Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        /// <summary>
        /// Returns the snapshot text for column col of the row now at position row, found by the
        /// same key lookup as ChgFlgRefresh. Returns an empty string when comparison is off or the
        /// row has no snapshot counterpart.
        /// </summary>
        public string GetBeforeVal(int col, int row)
        {
            string ret = "";

            if (MainSortColIdx == -1 || BackSortColIdx == -1)
            {
                return ret;
            }

            string sortVal = MainGrid[MainSortColIdx, row].Value as string;
            string tmp;
            int gridIdx = -1;
            gridIdx = int.TryParse(sortVal, out gridIdx) ? gridIdx : -1;
            tmp = gridIdx == -1 ? null : BackGrid[BackSortColIdx, gridIdx].Value as string;

            if (gridIdx == -1 || sortVal != tmp)
            {
                gridIdx = -1;
                for (int i = 0; i < BackGrid.RowCount; i++)
                {
                    tmp = BackGrid[BackSortColIdx, i].Value as string;
                    if (sortVal == tmp)
                    {
                        gridIdx = i;
                        break;
                    }
                }

                if (gridIdx == -1)
                    return ret;
            }

            // Convert.ToString turns a null snapshot value into an empty string and other types
            // into their text, unlike the string-only comparisons elsewhere.
            ret = Convert.ToString(BackGrid[col, gridIdx].Value);

            return ret;
        }
    }
}
