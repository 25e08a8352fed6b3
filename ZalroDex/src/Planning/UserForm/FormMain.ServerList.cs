/*
 * Drives the server group list grid on the main form and the forms tied to it. Context-menu
 * editors (a combo box, a text box and ON/OFF items) write one value into the selected grid cells.
 * Choosing a sizing project loads its server table, condition, result table and detail list,
 * reloads or creates the child condition, resource, result and chart forms, and rebuilds the grid
 * columns before binding the table. Drag-and-drop and group-setting callbacks match rows by server
 * name and copy chassis, blade and group values back into the grid or its bound table.
 * OutputReport collects the bound table, a copy of the result and the condition from the child
 * forms for the XML report. The TmpData checks show leftover statistics files and then delete
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Planning.Function;
using ZalroDex.Planning.UserForm;
using System.Windows.Forms.DataVisualization.Charting;
using ZalroDex.Common.VirtLicense;
using ZalroDex.Planning.Function.VirtAppCommon;

namespace ZalroDex.Planning.UserForm
{
    public partial class FormMain : Form, IFormPrgBar
    {
        //******************************************************************
        //　DataGridViewの選択セル値設定イベント : DropDownClosed
        //******************************************************************
        private void toolStripComboBoxForServerList_DropDownClosed(object sender, EventArgs e)
        {
            
            // A sender that is not a ToolStripComboBox returns at once, so neither the grid nor
            // the drop-down is touched and the strip stays open.
            ToolStripComboBox tscb = sender as ToolStripComboBox;
            if (tscb == null)
            {
                return;
            }

            // システム選択中の場合
            if (dtGrdVwServerGroupList.SelectedCells.Count > 0)
            {
                // Parallel lists: each selected cell and the server name from its row. A row with
                // two selected cells puts its name in twice, and the second write below only
                // repeats the first.
                List<DataGridViewCell> selectedCellList = new List<DataGridViewCell>();
                List<string> listDataName = new List<string>();

                // tmpColNo ends as the column of the last selected cell found. The scan goes
                // column by column, so that is the highest selected column index. Example: cells
                // at (col 3, row 0) and (col 5, row 2) are selected, which gives tmpColNo = 5.
                int colNo;
                int tmpColNo = 0;

                // どの列のCellが選択されているのか調べる
                for (colNo = 0; colNo < dtGrdVwServerGroupList.Columns.Count; colNo++)
                {
                    // Column-major scan: the outer loop walks columns and the inner loop walks
                    // rows, so the rows of one column are collected before the next column.
                    for (int rowNo = 0; rowNo < dtGrdVwServerGroupList.Rows.Count; rowNo++)
                    {
                        if (this.dtGrdVwServerGroupList[colNo, rowNo].Selected)
                        {
                            selectedCellList.Add(this.dtGrdVwServerGroupList[colNo, rowNo]);
                            // Index 2 is the SrvName column, because InitDataGridView always adds
                            // FlgTarget, DbId and SrvName as the first three columns.
                            listDataName.Add(this.dtGrdVwServerGroupList[2, rowNo].Value.ToString());
                            tmpColNo = colNo;
                        }
                    }
                }

                // 該当する行のサーバ名を取得しておき、該当する行のCell(任意の列)を選択状態から
                // カレントセルを特定せずに探す
                foreach (string data in listDataName)
                {
                    // For each collected name, only the first row with that SrvName is changed,
                    // and the value goes into column tmpColNo. In the example above, rows 0 and 2
                    // both get column 5 written, even though row 0's selected cell was in column
                    // 3.
                    foreach (DataGridViewRow row in dtGrdVwServerGroupList.Rows)
                    {
                        if (row.Cells[2].Value.ToString() == data)
                        {
                            row.Cells[tmpColNo].Value = tscb.Text;
                            // 変更後は抜けます
                            break;
                        }
                    }
                }
            }

            // Clears the combo text so the next opening starts empty, then hides the strip that
            // holds the combo box.
            tscb.Text = "";
            ToolStrip ts = tscb.GetCurrentParent(); ts.Hide();

        }

        /// <summary>
        /// Only the Return key commits the text. Other keys fall through, so typing goes on in the
        /// box.
        /// </summary>
        private void ToolStripTextBoxForServerList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ToolStripTextBox tstb = sender as ToolStripTextBox;
                if (tstb == null)
                {
                    return;
                }

                // システム選択中の場合
                if (dtGrdVwServerGroupList.SelectedCells.Count > 0)
                {
                    // Writes the text into every selected cell in every column, unlike the
                    // drop-down handler, which writes one column for each matching server name.
                    for (int rowNo = 0; rowNo < dtGrdVwServerGroupList.Rows.Count; rowNo++)
                    {
                        for (int colNo = 0; colNo < dtGrdVwServerGroupList.Columns.Count; colNo++)
                        {
                            if (this.dtGrdVwServerGroupList[colNo, rowNo].Selected)
                            {
                                this.dtGrdVwServerGroupList[colNo, rowNo].Value = tstb.Text;
                            }
                        }
                    }
                }

                // Clears the text for the next use and closes the strip only after a Return.
                tstb.Text = "";
                ToolStrip ts = tstb.GetCurrentParent(); ts.Hide();
            }
        }
        /// <summary>
        /// Writes true into every selected cell whatever its column. The cell's column type decides
        /// how the value is shown.
        /// </summary>
        private void ToolStripMenuItemON_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tscb = sender as ToolStripMenuItem;
            if (tscb == null)
            {
                return;
            }

            // システム選択中の場合
            if (dtGrdVwServerGroupList.SelectedCells.Count > 0)
            {
                for (int rowNo = 0; rowNo < dtGrdVwServerGroupList.Rows.Count; rowNo++)
                {
                    for (int colNo = 0; colNo < dtGrdVwServerGroupList.Columns.Count; colNo++)
                    {
                        if (this.dtGrdVwServerGroupList[colNo, rowNo].Selected)
                        {
                            this.dtGrdVwServerGroupList[colNo, rowNo].Value = true;
                        }
                    }
                }
            }

            // EndEdit commits any pending edit of the current cell before the menu is hidden.
            dtGrdVwServerGroupList.EndEdit();
            ToolStrip ts = tscb.GetCurrentParent(); ts.Hide();
        }
        /// <summary>
        /// Same as the ON handler, but writes false into every selected cell.
        /// </summary>
        private void ToolStripMenuItemOFF_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tscb = sender as ToolStripMenuItem;
            if (tscb == null)
            {
                return;
            }

            // システム選択中の場合
            if (dtGrdVwServerGroupList.SelectedCells.Count > 0)
            {
                for (int rowNo = 0; rowNo < dtGrdVwServerGroupList.Rows.Count; rowNo++)
                {
                    for (int colNo = 0; colNo < dtGrdVwServerGroupList.Columns.Count; colNo++)
                    {
                        if (this.dtGrdVwServerGroupList[colNo, rowNo].Selected)
                        {
                            this.dtGrdVwServerGroupList[colNo, rowNo].Value = false;
                        }
                    }
                }
            }

            dtGrdVwServerGroupList.EndEdit();
            ToolStrip ts = tscb.GetCurrentParent(); ts.Hide();
        }

        //******************************************************************
        //　コンボボックス変更イベント : cmbSizingActionName_SelectedIndexChanged
        //******************************************************************
        // 先行プロジェクト選択
        private void cmbSizingActionName_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Every step of the project load runs inside this try. Any exception is logged and
            // shown in a message box. The finally block always restores the default cursor on the
            // form and on both grids, including after the early returns.
            try
            {
                // コンボボックス取得
                ComboBox cmbActionName = sender as ComboBox;
                // A sender that is not a ComboBox returns here. The catch below casts sender
                // directly, so it assumes a ComboBox.
                if (cmbActionName == null)
                {
                    return;
                }

                VirtLog.Trace(LogType.Dat, LogLevel.Info, VirtLog._FncLine() + "Select Project : " + cmbActionName.Text);
                string selSzgActionName = cmbActionName.Text;
                // An empty project name returns before anything is loaded or changed.
                if (selSzgActionName.Length < 1)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Info, VirtLog._FncLine() + "return Err=Input Sizing Project Name !");
                    return;
                }
                VirtLog.Trace(LogType.Dat, LogLevel.Info, VirtLog._FncLine() + "    selected Sizing Action Name=" + selSzgActionName);


                // The wait cursor is reset by the finally block on every path out of the method.
                Cursor = Cursors.WaitCursor;


                // Sizing Action Dataの読み込み
                DataTable dtList;
                SizingCondition outSzgCnd;
                DataTable dtResult;
                IFDetailList outDetailList;
                // One call fills all four outputs for the named project: the server list table for
                // the grid, the sizing condition, the result table and the detail list.
                VirtFunc.LoadSizingAction(selSzgActionName,      // in SizingActionName
                    out dtList,                 // out dtList(server list)
                    out outSzgCnd,              // out SizingCondition(Sizing条件)
                    out dtResult,               // out dtResult(Sizing結果)
                    out outDetailList);         // out detailList

                // Database読み込み
                SizingConditionChoices outSzgCdtC;
                // These choices become the drop-down items of the grid's combo box columns in
                // InitDataGridView.
                VirtFunc.GetSizingConditionChoices(out outSzgCdtC);
                // Child forms are kept between project loads. An existing form is reloaded with
                // the new condition. Otherwise it is created once with this form as owner.
                // Destination blade info is fetched only when the condition form is created.
                if (fmInputSzgCdt != null)
                {   
                    fmInputSzgCdt.LoadSizingConditon(outSzgCnd);    // Sizing Condition
                }
                else
                {
                    List<DestinationBladeInfo> outDestBladeInfo;
                    VirtFunc.GetDestinationBladeInfo(out outDestBladeInfo);

                    fmInputSzgCdt = new FormInputSizingCondition(outSzgCnd, outDestBladeInfo);
                    fmInputSzgCdt.Owner = this;
                }

                // Same reuse rule for the resource form: reload when it exists, create it with
                // this owner when null.
                if (frmSelSzgRsrc != null)
                {
                    frmSelSzgRsrc.LoadSizingResource(outSzgCnd);
                }
                else
                {
                    frmSelSzgRsrc = new FormSelectSizingResource(outSzgCnd);
                    frmSelSzgRsrc.Owner = this;
                }

                // The result form gets both the result table and the condition, whether it is
                // reloaded or created.
                if (frmSzgResult != null)
                {
                    frmSzgResult.LoadSizingResult(dtResult, outSzgCnd);
                }
                else
                {
                    frmSzgResult = new FormSizingResult(this, outSzgCnd, dtResult);
                    frmSzgResult.Owner = this;
                }

                // Only the chart also checks IsDisposed, so a chart that has been closed is
                // created again. The other three forms are checked only for null.
                if (frmSzgRltChart != null && !frmSzgRltChart.IsDisposed)
                {
                    // Sizing Result Chartに反映
                    frmSzgRltChart.LoadSizingResut(dtResult);
                }
                else
                {
                    frmSzgRltChart = new FormSizingResultChart(dtResult);
                    frmSzgRltChart.Owner = this;
                    // A new chart gets a reference to the result form. The block after this sets
                    // the reverse reference.
                    frmSzgRltChart.frmSizingResult = frmSzgResult;
                }

                // Links the result form to the chart, also when the chart was recreated.
                if (frmSzgResult.frmSzgResChart != frmSzgRltChart)
                {
                    frmSzgResult.frmSzgResChart = frmSzgRltChart;
                }
                
                // InitDataGridView throws when the table's column count is wrong. The catch then
                // handles it, so the project name and the enabled groups below are not updated.
                InitDataGridView(ref dtList, ref outSzgCdtC);

                //列幅を調整
                dtGrdVwServerGroupList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                InitDetailList(outDetailList);

                // 前回のActionNameを記憶
                selectedActionInfo.oldActionName = selectedActionInfo.strActionName;
                // oldActionName keeps the previously loaded project. Both names change only after
                // the grid has been built without an exception.
                selectedActionInfo.strActionName = selSzgActionName;

                // メニュー更新
                btnSelectActionName.Enabled = true;
                // The project buttons and the input groups are enabled only after a successful
                // load, never on the exception path.
                btnSaveActionName.Enabled   = true;
                btnDeleteActionName.Enabled = true;
                grpBoxSrvDatfile.Enabled    = true;
                grpBoxCondition.Enabled     = true;
                grpBoxSizing.Enabled        = true;
                grpBoxServerGroupList.Enabled = true;

                cmbActionName.Focus();  // フォーカスを当てないとスクロールできないので

                VirtLog.Trace(LogType.Dat, LogLevel.Info, VirtLog._FncLine() + "return OK");
            }
            catch (Exception ex)
            {
                // The log gets both the message and the exception source. The user sees only the
                // message.
                VirtLog.Trace(LogType.Dat, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);

                // The dialog caption is the project name that failed to load.
                MessageBox.Show(ex.Message, ((ComboBox)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The grids' own cursors are reset too, not only the form's.
                this.Cursor = Cursors.Default;
                this.dgvDetail.Cursor = Cursors.Default;
                this.dtGrdVwServerGroupList.Cursor = Cursors.Default;
            }
        }
        #region コンボボックス系
        //******************************************************************
        //　コンボボックスの選択肢追加メソッド
        //******************************************************************
        private void AddItemComboBox(ref ComboBox cb, string Item)
        {
            // A match is CompareTo returning 0, a culture-sensitive comparison. An item that is
            // already present makes the method return without adding it. The foreach casts each
            // item to string.
            foreach (string str in cb.Items)
            {
                // 既存のアイテムがあれば
                if (Item.CompareTo(str) == 0)
                {
                    return; // 何もしない
                }
            }
            // Reached only when no existing item matched, so adding the same text twice adds it
            // once.
            cb.Items.Add(Item); // 該当アイテムを選択肢に追加
        }

        //******************************************************************
        //　コンボボックスの選択肢削除メソッド
        //******************************************************************
        private void RemoveItemComboBox(ref ComboBox cb, string Item)
        {
            // The text is cleared first, even when no item matches and nothing is removed.
            cb.Text = "";   // 削除する前にコンボボックスのテキスト内容を空にする
            foreach (string str in cb.Items)
            {
                // 既存のアイテムがあれば削除する
                if (Item.CompareTo(str) == 0)
                {
                    // The method returns right after Remove, so the foreach never moves on over
                    // the changed Items collection. If the list holds equal items more than once,
                    // only one of them is removed.
                    cb.Items.Remove(Item); // 該当アイテムを選択肢から削除
                    return;
                }
            }
        }
        #endregion

        #region DataGridView系

        //******************************************************************
        //　DataGridViewのインスタンス生成メソッド
        //******************************************************************
        private void InitDataGridView(ref DataTable dtList, ref SizingConditionChoices inSzgCdt)
        {
            // プロパティを設定
            dtGrdVwServerGroupList.AutoGenerateColumns = false;
            // Old columns are removed so that loading another project does not stack a second set
            // of columns on the first.
            dtGrdVwServerGroupList.Columns.Clear();
            dtGrdVwServerGroupList.Anchor = (((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);

            // The column count is checked before any column is built. A mismatch throws a plain
            // Exception for the caller to catch.
            Exception exCheckParam;
            // DataTableのカラム数チェック
            if (dtList.Columns.Count != NUMOF_DATATABLE_COLUMN)
            {
                // NG→例外投げる
                exCheckParam = new Exception("Invalid DataTable Columns !");
                throw exCheckParam;
            }

            // ***** 新規バインドするテーブルでのサーバ全選択を判定する *****
            // 初めはtrueにしておく
            IsSelectedAllTrgtSrv = true;

            // The flag stays true only when no row's FlgTarget text equals false.ToString()
            // ("False"). An empty table leaves it true. A DBNull cell gives "" and does not count
            // as false.
            for (int dataRowNo = 0; dataRowNo < dtList.Rows.Count; dataRowNo++)
            {
                if (dtList.Rows[dataRowNo]["FlgTarget"].ToString() == false.ToString())
                {
                    // 変更
                    IsSelectedAllTrgtSrv = false;

                    break;
                }
            }


            // colNo moves forward by one per column, so grid column i takes the name of table
            // column i. The trailing comments name the table column expected at that position. The
            // binding loop further down also pairs grid column i with table column i, so the table
            // needs at least the 26 columns built here, in this order.
            int colNo = 0; // カラム番号
            // ***** CheckBoxColumn *****
            DataGridViewCheckBoxColumn name1 = new DataGridViewCheckBoxColumn();
            // First table column, shown as a check box. The ON/OFF menu items write true or false
            // into these cells.
            name1.Name = dtList.Columns[colNo++].ColumnName;      // "FlgTarget"
            name1.HeaderText = "Trg";
            name1.Resizable = DataGridViewTriState.False;

            dtGrdVwServerGroupList.Columns.Add(name1);


            // ***** TextBoxColumn *****
            // カラム作成
            DataGridViewTextBoxColumn name2 = new DataGridViewTextBoxColumn();
            // Second table column, bound but hidden from the user.
            name2.Name = dtList.Columns[colNo++].ColumnName;      // "DbId"

            // 非表示にする
            name2.Visible = false;

            // カラムをグリッドに挿入
            dtGrdVwServerGroupList.Columns.Add(name2);

            // ***** TextBoxColumn *****
            // カラム作成
            DataGridViewTextBoxColumn name3 = new DataGridViewTextBoxColumn();
            // Third table column, the server name. The drop-down handler reads it by index 2, the
            // other methods read it by the name SrvName, and it is frozen after binding.
            name3.Name = dtList.Columns[colNo++].ColumnName;      // "SrvName"

            // カラムをグリッドに挿入
            dtGrdVwServerGroupList.Columns.Add(name3);

            // ***** ComboBoxColumn *****
            DataGridViewComboBoxColumn name4 = new DataGridViewComboBoxColumn();
            name4.Name = dtList.Columns[colNo++].ColumnName;      // "chasisNo"
            // Condition columns offer fixed choices from SizingConditionChoices and share the
            // COLOR_SERVERLIST_CONDITION background. Automatic sort lets a header click sort these
            // columns.
            name4.Items.AddRange(inSzgCdt.ChassisNo);     // コンボボックスの選択肢
            name4.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CONDITION;   // デフォルトでの背景色
            name4.SortMode = DataGridViewColumnSortMode.Automatic;
            dtGrdVwServerGroupList.Columns.Add(name4);

            // ***** ComboBoxColumn *****
            DataGridViewComboBoxColumn name5 = new DataGridViewComboBoxColumn();
            name5.Name = dtList.Columns[colNo++].ColumnName;      // "bladeNo"
            name5.Items.AddRange(inSzgCdt.BladeNo);       // コンボボックスの選択肢
            name5.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CONDITION;    // デフォルトでの背景色
            name5.SortMode = DataGridViewColumnSortMode.Automatic;
            dtGrdVwServerGroupList.Columns.Add(name5);

            // ***** ComboBoxColumn *****
            DataGridViewComboBoxColumn name6 = new DataGridViewComboBoxColumn();
            name6.Name = dtList.Columns[colNo++].ColumnName;      // "Group"
            name6.Items.AddRange(inSzgCdt.GroupMark);     // コンボボックスの選択肢
            name6.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CONDITION;    // デフォルトでの背景色
            name6.HeaderText = "ConsoliGrp";
            name6.SortMode = DataGridViewColumnSortMode.Automatic;
            dtGrdVwServerGroupList.Columns.Add(name6);

            // ***** ComboBoxColumn *****
            DataGridViewComboBoxColumn name7 = new DataGridViewComboBoxColumn();
            name7.Name = dtList.Columns[colNo++].ColumnName;      // "ClusterGrp"
            name7.Items.AddRange(inSzgCdt.ClusterGrpMark);    // コンボボックスの選択肢
            name7.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CONDITION;    // デフォルトでの背景色
            name7.SortMode = DataGridViewColumnSortMode.Automatic;
            dtGrdVwServerGroupList.Columns.Add(name7);

            // ***** ComboBoxColumn *****
            DataGridViewComboBoxColumn name9 = new DataGridViewComboBoxColumn();
            name9.Name = dtList.Columns[colNo++].ColumnName;      // "RateSrcCpu"
            // ValueType is double and the items are added one at a time as double values, unlike
            // the other combo columns, which take their arrays through AddRange.
            name9.ValueType = typeof(double);   // 値の型をdoubleにする
            name9.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CONDITION;    // デフォルトでの背景色
            name9.SortMode = DataGridViewColumnSortMode.Automatic;

            // 数値で選択できるようにする
            foreach (double x in inSzgCdt.RateSrc)
            {
                double d = (double)x;
                name9.Items.Add(d);
            }
            
            dtGrdVwServerGroupList.Columns.Add(name9);

            // ***** ComboBoxColumn *****
            DataGridViewComboBoxColumn name10 = new DataGridViewComboBoxColumn();
            // No ValueType is set here, so this column's items are whatever RateDes holds.
            name10.Name = dtList.Columns[colNo++].ColumnName;     // "RateDesCpu"
            name10.Items.AddRange(inSzgCdt.RateDes);      // コンボボックスの選択肢
            name10.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CONDITION;   // デフォルトでの背景色
            name10.SortMode = DataGridViewColumnSortMode.Automatic;
            dtGrdVwServerGroupList.Columns.Add(name10);

            // ***** ComboBoxColumn *****
            DataGridViewComboBoxColumn name11 = new DataGridViewComboBoxColumn();
            name11.Name = dtList.Columns[colNo++].ColumnName;     // "ExSize"
            name11.Items.AddRange(inSzgCdt.SizType);      // コンボボックスの選択肢
            name11.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CONDITION;   // デフォルトでの背景色
            name11.SortMode = DataGridViewColumnSortMode.Automatic;
            dtGrdVwServerGroupList.Columns.Add(name11);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name12 = new DataGridViewTextBoxColumn();
            // From here on the columns are text boxes, and each resource group gets its own
            // background color constant: CPU, memory, NIC and HBA.
            name12.Name = dtList.Columns[colNo++].ColumnName;     // "MulSCpu"
            name12.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CPU; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name12);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name13 = new DataGridViewTextBoxColumn();
            name13.Name = dtList.Columns[colNo++].ColumnName;     // "MulICpu"
            name13.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CPU; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name13);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name14 = new DataGridViewTextBoxColumn();
            name14.Name = dtList.Columns[colNo++].ColumnName;     // "CpuUti95"
            name14.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CPU; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name14);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name15 = new DataGridViewTextBoxColumn();
            name15.Name = dtList.Columns[colNo++].ColumnName;     // "rCpu"
            name15.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CPU; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name15);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name16 = new DataGridViewTextBoxColumn();
            name16.Name = dtList.Columns[colNo++].ColumnName;     // "Sotei"
            name16.DefaultCellStyle.BackColor = COLOR_SERVERLIST_CPU; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name16);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name20 = new DataGridViewTextBoxColumn();
            name20.Name = dtList.Columns[colNo++].ColumnName;     // "MulSMem"

            // The memory group starts here with COLOR_SERVERLIST_MEMORY.
            name20.DefaultCellStyle.BackColor = COLOR_SERVERLIST_MEMORY; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name20);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name21 = new DataGridViewTextBoxColumn();
            name21.Name = dtList.Columns[colNo++].ColumnName;     // "MulIMem"
            name21.DefaultCellStyle.BackColor = COLOR_SERVERLIST_MEMORY; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name21);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name22 = new DataGridViewTextBoxColumn();
            name22.Name = dtList.Columns[colNo++].ColumnName;     // "SgsRate"
            name22.DefaultCellStyle.BackColor = COLOR_SERVERLIST_MEMORY; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name22);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name29 = new DataGridViewTextBoxColumn();
            name29.Name = dtList.Columns[colNo++].ColumnName;     // "MulSNic"
            // The NIC group starts here with COLOR_SERVERLIST_NIC.
            name29.DefaultCellStyle.BackColor = COLOR_SERVERLIST_NIC; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name29);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name30 = new DataGridViewTextBoxColumn();
            name30.Name = dtList.Columns[colNo++].ColumnName;     // "MulINic"
            name30.DefaultCellStyle.BackColor = COLOR_SERVERLIST_NIC; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name30);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name31 = new DataGridViewTextBoxColumn();
            name31.Name = dtList.Columns[colNo++].ColumnName;     // "ExNum"
            name31.DefaultCellStyle.BackColor = COLOR_SERVERLIST_NIC; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name31);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name32 = new DataGridViewTextBoxColumn();
            name32.Name = dtList.Columns[colNo++].ColumnName;     // "Grouping"
            name32.DefaultCellStyle.BackColor = COLOR_SERVERLIST_NIC; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name32);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name38 = new DataGridViewTextBoxColumn();
            name38.Name = dtList.Columns[colNo++].ColumnName;     // "MulSHba"
            // The HBA group starts here with COLOR_SERVERLIST_HBA. HbaGrouping is the last of the
            // 26 columns.
            name38.DefaultCellStyle.BackColor = COLOR_SERVERLIST_HBA; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name38);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name39 = new DataGridViewTextBoxColumn();
            name39.Name = dtList.Columns[colNo++].ColumnName;     // "MulIHba"
            name39.DefaultCellStyle.BackColor = COLOR_SERVERLIST_HBA; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name39);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name40 = new DataGridViewTextBoxColumn();
            name40.Name = dtList.Columns[colNo++].ColumnName;     // "ExHNum"
            name40.DefaultCellStyle.BackColor = COLOR_SERVERLIST_HBA; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name40);

            // ***** TextBoxColumn *****
            DataGridViewTextBoxColumn name41 = new DataGridViewTextBoxColumn();
            name41.Name = dtList.Columns[colNo++].ColumnName;     // "HbaGrouping"
            name41.DefaultCellStyle.BackColor = COLOR_SERVERLIST_HBA; // デフォルトでの背景色
            dtGrdVwServerGroupList.Columns.Add(name41);

            // ***** 各Column項目の設定(2) *****
            for (colNo = 0; colNo < dtGrdVwServerGroupList.ColumnCount; colNo++)
            {
                // データバインド(カラム数分ループ)
                dtGrdVwServerGroupList.Columns[colNo].DataPropertyName = dtList.Columns[colNo].ColumnName;
            }

            // データソース
            dtGrdVwServerGroupList.DataSource = dtList;

            // SrvListカラムの固定
            dtGrdVwServerGroupList.Columns["SrvName"].Frozen = true;

            // The five checkbox handlers are called with their current checkboxes, so whatever
            // they apply to the grid is applied again to the freshly built columns.
            this.chkCnd_CheckedChanged(chkCnd, EventArgs.Empty);
            this.chkCPU_CheckedChanged(chkCPU, EventArgs.Empty);
            this.chkMemory_CheckedChanged(chkMemory, EventArgs.Empty);
            this.chkNIC_CheckedChanged(chkNIC, EventArgs.Empty);
            this.chkDisk_CheckedChanged(chkDisk, EventArgs.Empty);

            //選択状態カラーを戻す
            dtGrdVwServerGroupList.ClearSelection();

        }
        #endregion

#region public系メソッド定義
        //******************************************************************
        //
        //　public系メソッド定義
        //
        //******************************************************************

        //******************************************************************
        //　FormMain.csローカルメソッド
        //******************************************************************
        private VirtResult MatchChassisBladeNo(DataTable ResultDT, ref DataTable ListDT)
        {
            // Nested scan over both tables. For each list row, the first result row that has the
            // LPAR DataType and the same SrvName supplies ChassisNo and BladeNo. List rows with no
            // match keep their values.
            for (int listRowNo = 0; listRowNo < ListDT.Rows.Count; listRowNo++)
            {
                for (int resultRowNo = 0; resultRowNo < ResultDT.Rows.Count; resultRowNo++)
                {
                    // DataType is parsed with int.Parse on every check, so a result row whose
                    // DataType text is not an integer throws here. There is no catch in this
                    // method.
                    if ((int.Parse(ResultDT.Rows[resultRowNo]["DataType"].ToString()) == (int)ZalroDex.Planning.Function.VirtSizing.SzRsltTyp.SZRSLT_LPAR) && (ListDT.Rows[listRowNo]["SrvName"].ToString() == ResultDT.Rows[resultRowNo]["SrvName"].ToString()))
                    {
                        // The values are parsed as int before they are stored. An empty or DBNull
                        // cell gives "" and throws a FormatException.
                        ListDT.Rows[listRowNo]["ChassisNo"] = int.Parse((ResultDT.Rows[resultRowNo]["ChassisNo"].ToString()));
                        ListDT.Rows[listRowNo]["BladeNo"] = int.Parse((ResultDT.Rows[resultRowNo]["BladeNo"].ToString()));
                        break;
                    }
                }
            }

            // Always returns SUCCESS. Failures come out only as exceptions.
            return VirtResult.SUCCESS;
        }

        //******************************************************************
        //　IFormPrgBarインターフェースメソッドの定義
        //******************************************************************
        public VirtResult ReflectDragAndDrop(string ServerNameBuff, int ChassisNo, int BladeNo)
        {
            // Every row whose SrvName matches is updated, with no break, unlike the other
            // name-matching loops. The numbers are stored as strings.
            foreach (DataGridViewRow row in dtGrdVwServerGroupList.Rows)
            {
                if (row.Cells["SrvName"].Value.ToString() == ServerNameBuff)
                {
                    row.Cells["ChassisNo"].Value = ChassisNo.ToString();
                    row.Cells["BladeNo"].Value = BladeNo.ToString();
                }
            }

            // Always returns SUCCESS.
            return VirtResult.SUCCESS;
        }

        public VirtResult ReflectDragAndDrop(DataTable dtResultBuff)
        {
            // Works on the DataTable bound to the grid, so changes made by MatchChassisBladeNo
            // show up through the binding. The ref hands over the same table object.
            DataTable dtListBuff = ((DataTable)dtGrdVwServerGroupList.DataSource);

            MatchChassisBladeNo(dtResultBuff, ref dtListBuff);

            // Always returns SUCCESS. An exception in the match goes to the caller.
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Writes the report from the grid table, the result table and the condition collected from
        /// the child forms. Returns INVALID_PARAM for an empty project name and EXCEPTION on any exception.
        /// </summary>
        public VirtResult OutputReport(string strPath, ref Chart[] chartBuff)
        {
            try
            {
                // The project name comes from the combo box text, not from selectedActionInfo.
                string selSzgActionName = cmbSizingActionName.Text;
                if (selSzgActionName.Length < 1)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Info, VirtLog._FncLine() + "return Err=Input Sizing Project Name !");
                    return VirtResult.INVALID_PARAM;
                }
                // サーバ一覧取得
                DataTable dtListBuff = ((DataTable)dtGrdVwServerGroupList.DataSource);

                // An empty table is used when the result form was never created. Otherwise a Copy
                // of its result is taken, so the report works on a separate table.
                DataTable    dtResult = new DataTable();
                if (frmSzgResult != null)
                {
                    DataTable dtResBuff = frmSzgResult.GetResult();
                    dtResult = dtResBuff.Copy();
                }

                // One condition object is filled in turn through ref, first by the condition form
                // and then by the resource form. Either form may be null and skipped.
                SizingCondition outSzgCnd = new SizingCondition();

                VirtResult resSzgCnd;
                if (fmInputSzgCdt != null)
                {
                    resSzgCnd = fmInputSzgCdt.GetSizingCondition(ref outSzgCnd);    // ref Sizing Condition
                    switch (resSzgCnd)
                    {
                        case VirtResult.SUCCESS:
                        // INVALID_PARAM from the condition form is still accepted, and the report goes on
                        // with whatever it filled in. Any other result stops the report.
                        case VirtResult.INVALID_PARAM:     // 処理上貸し出しでおｋ
                            break;
                        default:
                            VirtLog.Trace(LogType.Dat, LogLevel.Info, VirtLog._FncLine() + "return Err=Failed !");
                            // Any failure from the condition form is returned as INVALID_PARAM,
                            // not as the form's own result.
                            return VirtResult.INVALID_PARAM;
                    }
                }
                
                // 結果リソース出力値取得
                VirtResult resSzgRsrc;
                if (frmSelSzgRsrc != null)
                {
                    // The resource form writes into the same condition the condition form has
                    // already filled.
                    resSzgRsrc = frmSelSzgRsrc.GetSizingResource(ref outSzgCnd);
                    switch (resSzgRsrc)
                    {
                        case VirtResult.SUCCESS:
                        // INVALID_PARAM from the resource form is still accepted, like the condition form.
                        // Only other results stop the report.
                        case VirtResult.INVALID_PARAM:     // 処理上貸し出しでおｋ
                            break;
                        default:
                            VirtLog.Trace(LogType.Dat, LogLevel.Info, VirtLog._FncLine() + "return Err=Failed !");
                            // Failures here are also turned into INVALID_PARAM.
                            return VirtResult.INVALID_PARAM;
                    }
                }

                // Sizing Action Name再設定
                outSzgCnd.SizingActionName = selSzgActionName;

                // レポート出力
                VirtAppXMLFunction xml = new VirtAppXMLFunction();
                // The project name was written into the condition after both forms had filled it,
                // so neither form can overwrite it. Any save result other than SUCCESS becomes
                // FILE_SAVE_ERROR.
                VirtResult res = xml.SaveSizingReportOutput(strPath, dtListBuff, outSzgCnd, dtResult, ref chartBuff);
                if (res != VirtResult.SUCCESS)
                {
                    VirtLog.Trace(LogType.Dat, LogLevel.Info, VirtLog._FncLine() + "return Err=Failed !");
                    return VirtResult.FILE_SAVE_ERROR;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including invalid casts of DataSource, ends in EXCEPTION after
                // the trace.
                VirtLog.ExceptionTrace(ex);
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// グループ設定結果FormからのDataTableデータの反映
        /// </summary>
        /// <param name="dtGrpSet"></param>
        public void ReflectGroupSetting(DataTable dtGrpSet)
        {
            //DataGridViewのGroup、ClusterGrpカラムのみをDataTableのデータで更新を行う

            try
            {
                // For each row in dtGrpSet, only the first grid row with the same SrvName gets
                // Group and ClusterGrp, written as strings. Rows without a match are skipped. An
                // exception is only logged, so the rows already written stay changed.
                for (int gs_i = 0; gs_i < dtGrpSet.Rows.Count; gs_i++)
                {
                    foreach (DataGridViewRow row in dtGrdVwServerGroupList.Rows)
                    {
                        if (row.Cells["SrvName"].Value.ToString() == dtGrpSet.Rows[gs_i]["SrvName"].ToString())
                        {
                            row.Cells["Group"].Value = dtGrpSet.Rows[gs_i]["Group"].ToString();
                            row.Cells["ClusterGrp"].Value = dtGrpSet.Rows[gs_i]["ClusterGrp"].ToString();

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.Trace(LogType.Dat, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ",Source=" + ex.Source);
            }
        }
        #endregion

        /// <summary>
        /// 統計情報取得ステータスの表示を変更する
        /// </summary>
        /// <param name="status"></param>
        public void UpdateStatisticsIcon(string status)
        {
            // The status string is both the key into imageListStatistics and the tooltip text. For
            // a key that is not in the list, the ImageList indexer returns null, which clears the
            // picture.
            picStsStatus.Image = imageListStatistics.Images[status];
            IconStatus.SetToolTip(picStsStatus, status);
        }

        /// <summary>
        /// TmpDataフォルダチェック
        /// </summary>
        private void CheckTmpFolder()
        {
            // フォルダパスの作成
            string strFolderPath;
            // The folder is TmpData next to the executable's directory, one level up.
            strFolderPath = VirtLib.GetFullPathByExeDir("..\\TmpData");
            
            // フォルダなければ作る
            DirectoryInfo di = new System.IO.DirectoryInfo(strFolderPath);
            // A newly created folder cannot hold leftovers, so the two checks run only when the
            // folder already existed.
            if (di.Exists == false)
            {
                di.Create();
            }
            else
            {
                // フォルダが存在する場合はダーティデータチェック
                CheckDirtyStatisticsCounterLog(strFolderPath);
                CheckDirtyStatisticsLinuxWorkFolder(strFolderPath);
            }

        }

        /// <summary>
        /// パフォーマンスカウンタログのデータが残っていないか確認する
        /// </summary>
        /// <param name="TmpPath"></param>
        private void CheckDirtyStatisticsCounterLog(String TmpPath)
        {
            try
            {
                // Files are looked at only when VirtLicense.isSizingEnable() returns true.
                List<String> dirtyFiles = new List<String>();

                // 統計採ったらテンポラリが作られるので
                // もし、残っているならダーティーファイルとして
                // メッセージBOXで表示する
                if (VirtLicense.isSizingEnable())
                {
                    // The match is on the full path, so the text also matches when it appears in a
                    // folder name on the path.
                    foreach (String aFileFullpath in System.IO.Directory.GetFiles(TmpPath))
                    {
                        if (aFileFullpath.Contains("VNaviCounterLog_"))
                        {
                            dirtyFiles.Add(System.IO.Path.GetFileName(aFileFullpath));
                        }
                    }

                    if (dirtyFiles.Count() != 0)
                    {
                        // The message shows only the count of files. The files are deleted after
                        // OK is pressed, with no way to keep them.
                        MessageBox.Show("There is a possibility that the [" + dirtyFiles.Count() + "] counter log remains on this server. " + "\n" +
                                        "Please delete it after it confirms it. ",
                                        "Server Statistics",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);

                        // Dirtyデータ削除
                        for (int i = 0; i < dirtyFiles.Count(); i++)
                        {
                            // Deletion stops at the first failure, such as a locked file, and the
                            // catch logs it. Files later in the list stay on disk.
                            File.Delete(TmpPath + "\\" + dirtyFiles[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }

        /// <summary>
        /// Linuxの統計作業フォルダが残っていないか確認する
        /// </summary>
        /// <param name="TmpPath"></param>
        private void CheckDirtyStatisticsLinuxWorkFolder(String TmpPath)
        {
            try
            {
                // The first line of each work-folder file is expected as "server,path". For
                // example, "srvA,dirB" adds "Server:srvA Work Folder Path:dirB" to the message.
                String oneLine;
                String viewMsg = "";
                List<String> fileNames = new List<string>();
                if (VirtLicense.isSizingEnable())
                {
                    foreach (String aFileFullpath in System.IO.Directory.GetFiles(TmpPath))
                    {
                        if (aFileFullpath.Contains("VNaviWorkFolder_"))
                        {
                            fileNames.Add(System.IO.Path.GetFileName(aFileFullpath));
                            // The reader uses Encoding.Default. The using block closes each file
                            // before the deletion below needs it.
                            using (StreamReader sr = new StreamReader(aFileFullpath, System.Text.Encoding.Default))
                            {
                                String[] array = { };
                                // An empty file makes ReadLine return null, and a line with no
                                // comma makes array[1] out of range. Either one throws into the
                                // catch, and then nothing is shown or deleted.
                                oneLine = sr.ReadLine();

                                // カンマで区切って配列に格納する
                                array = oneLine.Split(',');

                                viewMsg += "Server:" + array[0] + " Work Folder Path:" + array[1] + "\n";
                            }
                        }
                    }

                    // The file names are listed only by count, while each server and folder
                    // appears in the message text.
                    if (fileNames.Count() != 0)
                    {
                        MessageBox.Show("There is a possibility that the Work Folder remains on [" + fileNames.Count() + "] Linux server. " + "\n" + "Please delete it after it confirms it. " + "\n\n" + viewMsg,
                                        "Server Statistics",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);

                        // Dirtyデータ削除
                        for (int i = 0; i < fileNames.Count(); i++)
                        {
                            // Same deletion rule as the counter log check: the first failure stops
                            // the loop.
                            File.Delete(TmpPath + "\\" + fileNames[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex);
            }
        }
    }
}
