/*
 * Drives the threshold and mail-report parts of the monitor settings form: checkbox handlers, the
 * per-LPAR threshold grid (dataGridView1), the per-group threshold grid (dataGridView2), the group
 * checklist and the mail save button. Many handlers end by re-running a layout routine:
 * thresholdSettingMode for the LPAR grid, or thresholdGroupSettingMode, which sets column and row
 * locks and background colours on the group grid from the checkboxes and the rbThresholdModeOne
 * choice. Cell edits in dataGridView1 go through dataGridLparCheckValue, which paints bad values
 * red and disables btLparThresholdSave. Changes set the shared SaveNecessaryFlg, TabChangeMsgFlg
 * and LparUnSaveFlg flags, and saving mail settings clears MailUnSaveFlg and recomputes
 * SaveNecessaryFlg from all the per-area unsaved flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;

namespace ZalroDex.Monitoring.UserForm
{
    using System.Data;

    /// <summary>
    /// VNavigator Monitor SettingManage Form<BR>
    /// </summary>
    public partial class FormMonitorSystemManage : Form
    {
        #region Method 詳細ｾｯﾃｨﾝｸﾞﾁｪｯｸΜｵﾜﾘⅡ
        #region グループ適用監視値のチェック
        /// <summary>
        ///  スレッド閾値編集時の制御
        /// </summary>
        private void thresholdGroupSettingMode()
        {
            // コンポーネントが初期化されていない場合終了
            if (this.ComponentNotInitialized)
            {
                return;
            }

            // Each group metric has a pair of columns with suffix 1 and 2. The three blocks below
            // lock them the same way: the metric checkbox Unchecked locks both, rbThresholdModeOne
            // checked locks only column 1, and otherwise both columns are editable.
            DataGridView dgvGroupThreshold;
            DataGridViewCheckBoxCell checkGroupCell;
            bool bCheckGroup;
            // dgvGroupThreshold is only a local alias for dataGridView2, so every change below
            // lands on that grid.
            dgvGroupThreshold = this.dataGridView2;

            // Only Unchecked locks the pair, so an Indeterminate checkbox unlocks the columns the
            // same way Checked does.
            if (cbGroupUsedThreshold.CheckState == CheckState.Unchecked)
            {
                dgvGroupThreshold.Columns["GrpUsed1"].ReadOnly = true;
                dgvGroupThreshold.Columns["GrpUsed2"].ReadOnly = true;
            }
            else
            {
                if (this.rbThresholdModeOne.Checked)
                {
                    dgvGroupThreshold.Columns["GrpUsed1"].ReadOnly = true;
                    dgvGroupThreshold.Columns["GrpUsed2"].ReadOnly = false;
                }
                else
                {
                    dgvGroupThreshold.Columns["GrpUsed1"].ReadOnly = false;
                    dgvGroupThreshold.Columns["GrpUsed2"].ReadOnly = false;
                }
            }
            // Same three-way rule for the GrpSys pair, driven by cbGroupSystemThreshold.
            if (cbGroupSystemThreshold.CheckState == CheckState.Unchecked)
            {
                dgvGroupThreshold.Columns["GrpSys1"].ReadOnly = true;
                dgvGroupThreshold.Columns["GrpSys2"].ReadOnly = true;
            }
            else
            {
                if (this.rbThresholdModeOne.Checked)
                {
                    dgvGroupThreshold.Columns["GrpSys1"].ReadOnly = true;
                    dgvGroupThreshold.Columns["GrpSys2"].ReadOnly = false;
                }
                else
                {
                    dgvGroupThreshold.Columns["GrpSys1"].ReadOnly = false;
                    dgvGroupThreshold.Columns["GrpSys2"].ReadOnly = false;
                }
            }
            // Same three-way rule for the GrpIns pair, driven by cbGroupInsuffThreshold.
            if (cbGroupInsuffThreshold.CheckState == CheckState.Unchecked)
            {
                dgvGroupThreshold.Columns["GrpIns1"].ReadOnly = true;
                dgvGroupThreshold.Columns["GrpIns2"].ReadOnly = true;
            }
            else
            {
                if (this.rbThresholdModeOne.Checked)
                {
                    dgvGroupThreshold.Columns["GrpIns1"].ReadOnly = true;
                    dgvGroupThreshold.Columns["GrpIns2"].ReadOnly = false;
                }
                else
                {
                    dgvGroupThreshold.Columns["GrpIns1"].ReadOnly = false;
                    dgvGroupThreshold.Columns["GrpIns2"].ReadOnly = false;
                }
            }

            // パフォーマンスモードが有効ならば、充足率の監視対象を非表示にする
            if (this.GetPerfModeEnable)
            {
                // Hiding only changes display; the ReadOnly values just set for GrpIns1 and
                // GrpIns2 stay, and the row loops below still colour these cells.
                dgvGroupThreshold.Columns["GrpIns1"].Visible = false;
                dgvGroupThreshold.Columns["GrpIns2"].Visible = false;
            }
            else
            {
                dgvGroupThreshold.Columns["GrpIns1"].Visible = true;
                dgvGroupThreshold.Columns["GrpIns2"].Visible = true;
            }

            // 全グループ分の編集
            if (cbAllGroupSetting.Checked)
            {
                // Row 0 is the all-group row and is shown only while cbAllGroupSetting is checked;
                // rows from 1 up match the items of clbGroupThreshold by index.
                dgvGroupThreshold.Rows[0].Visible = true;
                // Cells[1] is read as the row's selection checkbox; the unboxing cast requires its
                // Value to be a bool, so a null or other type would throw here.
                checkGroupCell = (DataGridViewCheckBoxCell)dgvGroupThreshold.Rows[0].Cells[1];
                bCheckGroup = (bool)checkGroupCell.Value;
                if (bCheckGroup == true)
                {
                    // For a selected row the background mirrors the column locks set above:
                    // LightGray where a column is locked, SystemColors.Window where it can be
                    // edited. Example: cbGroupUsedThreshold checked and rbThresholdModeOne checked
                    // gives GrpUsed1 LightGray and GrpUsed2 Window, matching GrpUsed1 read-only
                    // and GrpUsed2 editable.
                    dgvGroupThreshold.Rows[0].Cells["GroupNo"].Style.BackColor = SystemColors.Window;
                    dgvGroupThreshold.Rows[0].Cells["cbColumn"].Style.BackColor = SystemColors.Window;
                    // An unchecked metric greys both cells of its pair.
                    if (cbGroupUsedThreshold.CheckState == CheckState.Unchecked)
                    {
                        dgvGroupThreshold.Rows[0].Cells["GrpUsed1"].Style.BackColor = Color.LightGray;
                        dgvGroupThreshold.Rows[0].Cells["GrpUsed2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        // Column 2 is editable whenever its metric is enabled, so its colour is
                        // set before the mode decides column 1.
                        dgvGroupThreshold.Rows[0].Cells["GrpUsed2"].Style.BackColor = SystemColors.Window;

                        if (this.rbThresholdModeOne.Checked)
                        {
                            dgvGroupThreshold.Rows[0].Cells["GrpUsed1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dgvGroupThreshold.Rows[0].Cells["GrpUsed1"].Style.BackColor = SystemColors.Window;
                        }
                    }
                    if (cbGroupSystemThreshold.CheckState == CheckState.Unchecked)
                    {
                        dgvGroupThreshold.Rows[0].Cells["GrpSys1"].Style.BackColor = Color.LightGray;
                        dgvGroupThreshold.Rows[0].Cells["GrpSys2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dgvGroupThreshold.Rows[0].Cells["GrpSys2"].Style.BackColor = SystemColors.Window;

                        if (this.rbThresholdModeOne.Checked)
                        {
                            dgvGroupThreshold.Rows[0].Cells["GrpSys1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dgvGroupThreshold.Rows[0].Cells["GrpSys1"].Style.BackColor = SystemColors.Window;
                        }
                    }
                    if (cbGroupInsuffThreshold.CheckState == CheckState.Unchecked)
                    {
                        dgvGroupThreshold.Rows[0].Cells["GrpIns1"].Style.BackColor = Color.LightGray;
                        dgvGroupThreshold.Rows[0].Cells["GrpIns2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dgvGroupThreshold.Rows[0].Cells["GrpIns2"].Style.BackColor = SystemColors.Window;

                        if (this.rbThresholdModeOne.Checked)
                        {
                            dgvGroupThreshold.Rows[0].Cells["GrpIns1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dgvGroupThreshold.Rows[0].Cells["GrpIns1"].Style.BackColor = SystemColors.Window;
                        }
                    }
                    // The row lock is cleared and GroupNo is then locked on its own, so the group
                    // number cannot be typed over in a selected row.
                    dgvGroupThreshold.Rows[0].ReadOnly = false;
                    dgvGroupThreshold.Rows[0].Cells["GroupNo"].ReadOnly = true;
                }
                else
                {
                    // An unselected row is greyed cell by cell and then locked as a whole.
                    for (int i = 0; i < dataGridView1.Rows[0].Cells.Count; i++)
                    {
                        dgvGroupThreshold.Rows[0].Cells[i].Style.BackColor = Color.LightGray;
                    }
                    dgvGroupThreshold.Rows[0].ReadOnly = true;
                }

                // The checkbox cell is made editable after any row lock, so the user can still
                // tick the row to open it again.
                checkGroupCell.ReadOnly = false;
            }
            else
            {
                // With cbAllGroupSetting off only the visibility of row 0 changes; its values,
                // colours and locks are left as they were.
                dgvGroupThreshold.Rows[0].Visible = false;
            }

            // Starts at 1 because list item 0 matches the all-group row handled above; the loop
            // expects dataGridView2 to have at least as many rows as clbGroupThreshold has items.
            for (int i = 1; i < clbGroupThreshold.Items.Count; i++)
            {
                if (clbGroupThreshold.GetItemChecked(i) == false)//チェックなしの場合
                {
                    // A group not ticked in the list is hidden and locked; its colours are left
                    // untouched.
                    dgvGroupThreshold.Rows[i].Visible = false;
                    dgvGroupThreshold.Rows[i].ReadOnly = true;
                }
                else
                {
                    dgvGroupThreshold.Rows[i].Visible = true;

                    // Same colouring and locking as row 0 above, applied to one listed group row.
                    checkGroupCell = (DataGridViewCheckBoxCell)dgvGroupThreshold.Rows[i].Cells[1];
                    bCheckGroup = (bool)checkGroupCell.Value;
                    if (bCheckGroup == true)
                    {
                        dgvGroupThreshold.Rows[i].Cells["GroupNo"].Style.BackColor = SystemColors.Window;
                        dgvGroupThreshold.Rows[i].Cells["cbColumn"].Style.BackColor = SystemColors.Window;
                        if (cbGroupUsedThreshold.CheckState == CheckState.Unchecked)
                        {
                            dgvGroupThreshold.Rows[i].Cells["GrpUsed1"].Style.BackColor = Color.LightGray;
                            dgvGroupThreshold.Rows[i].Cells["GrpUsed2"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dgvGroupThreshold.Rows[i].Cells["GrpUsed2"].Style.BackColor = SystemColors.Window;

                            if (this.rbThresholdModeOne.Checked)
                            {
                                dgvGroupThreshold.Rows[i].Cells["GrpUsed1"].Style.BackColor = Color.LightGray;
                            }
                            else
                            {
                                dgvGroupThreshold.Rows[i].Cells["GrpUsed1"].Style.BackColor = SystemColors.Window;
                            }
                        }
                        if (cbGroupSystemThreshold.CheckState == CheckState.Unchecked)
                        {
                            dgvGroupThreshold.Rows[i].Cells["GrpSys1"].Style.BackColor = Color.LightGray;
                            dgvGroupThreshold.Rows[i].Cells["GrpSys2"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dgvGroupThreshold.Rows[i].Cells["GrpSys2"].Style.BackColor = SystemColors.Window;

                            if (this.rbThresholdModeOne.Checked)
                            {
                                dgvGroupThreshold.Rows[i].Cells["GrpSys1"].Style.BackColor = Color.LightGray;
                            }
                            else
                            {
                                dgvGroupThreshold.Rows[i].Cells["GrpSys1"].Style.BackColor = SystemColors.Window;
                            }
                        }
                        if (cbGroupInsuffThreshold.CheckState == CheckState.Unchecked)
                        {
                            dgvGroupThreshold.Rows[i].Cells["GrpIns1"].Style.BackColor = Color.LightGray;
                            dgvGroupThreshold.Rows[i].Cells["GrpIns2"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dgvGroupThreshold.Rows[i].Cells["GrpIns2"].Style.BackColor = SystemColors.Window;

                            if (this.rbThresholdModeOne.Checked)
                            {
                                dgvGroupThreshold.Rows[i].Cells["GrpIns1"].Style.BackColor = Color.LightGray;
                            }
                            else
                            {
                                dgvGroupThreshold.Rows[i].Cells["GrpIns1"].Style.BackColor = SystemColors.Window;
                            }
                        }
                        // As for row 0, the row lock is cleared and only the group number cell
                        // stays locked.
                        dgvGroupThreshold.Rows[i].ReadOnly = false;
                        dgvGroupThreshold.Rows[i].Cells["GroupNo"].ReadOnly = true;
                    }
                    else
                    {
                        for (int j = 0; j < dataGridView1.Rows[i].Cells.Count; j++)
                        {
                            dgvGroupThreshold.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                        }
                        dgvGroupThreshold.Rows[i].ReadOnly = true;
                    }
                    // Reopened after the row lock, as for row 0, so an unselected but listed group
                    // can be ticked again.
                    checkGroupCell.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// サーバー単位グループ設定が入力可能か 監視値項目の有効/無効チェック
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void cbService_CheckedChanged(object sender, EventArgs e)
        {
            // While cbServiceThreshold is disabled its changes are ignored, so they neither
            // relayout the grid nor mark settings as unsaved.
            if (!this.cbServiceThreshold.Enabled)
            {
                return;
            }

            // Indeterminateの場合あコード内から意図しない状態のチェックが入ったので Uncheckedに変更する
            if (this.cbServiceThreshold.CheckState == CheckState.Indeterminate)
            {
                // Collapsing Indeterminate to Unchecked leaves the checkbox in a definite Checked
                // or Unchecked state before the grid is laid out again.
                this.cbServiceThreshold.CheckState = CheckState.Unchecked;
            }
            // thresholdSettingMode is re-run so the LPAR grid reflects the new checkbox state; the
            // three flags then mark the settings as changed, and btMailSettingSave_Click later
            // reads LparUnSaveFlg when deciding SaveNecessaryFlg.
            this.thresholdSettingMode();
            this.SaveNecessaryFlg = true;
            this.TabChangeMsgFlg = true;
            this.LparUnSaveFlg = true;
        }

        /// <summary>
        /// エラー発生 監視値項目の有効/無効チェック
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void cbSystem_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard, collapse and flag steps as the service handler, for cbSystemThreshold.
            if (!this.cbSystemThreshold.Enabled)
            {
                return;
            }

            // Indeterminateの場合あコード内から意図しない状態のチェックが入ったので Uncheckedに変更する
            if (this.cbSystemThreshold.CheckState == CheckState.Indeterminate)
            {
                this.cbSystemThreshold.CheckState = CheckState.Unchecked;
            }
            this.thresholdSettingMode();
            this.SaveNecessaryFlg = true;
            this.TabChangeMsgFlg = true;
            this.LparUnSaveFlg = true;
        }

        /// <summary>
        /// 充足率低下 監視値項目の有効/無効チェック
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void cbInsuff_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard, collapse and flag steps as the service handler, for cbInsuffThreshold.
            if (!this.cbInsuffThreshold.Enabled)
            {
                return;
            }

            // Indeterminateの場合あコード内から意図しない状態のチェックが入ったので Uncheckedに変更する
            if (this.cbInsuffThreshold.CheckState == CheckState.Indeterminate)
            {
                this.cbInsuffThreshold.CheckState = CheckState.Unchecked;
            }
            this.thresholdSettingMode();
            this.SaveNecessaryFlg = true;
            this.TabChangeMsgFlg = true;
            this.LparUnSaveFlg = true;
        }
        #endregion グループ適用監視値のチェック

        /// <summary>
        /// サーバー単位閾値設定が入力可能か LPAR複数選択変更
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void cbAllSetting_CheckedChanged(object sender, EventArgs e)
        {
            // The grid is laid out again first; when the option turns on, the current cell moves
            // to the top-left cell of row 0, the row whose edits dataGridView1_CellEndEdit copies
            // down.
            this.thresholdSettingMode();

            if (this.cbAllSetting.Checked)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1[0, 0];
                // Column 0 is locked while the bulk option is on; dataGridView1_CellEndEdit also
                // never copies column 0 to other rows.
                this.dataGridView1.Columns[0].ReadOnly = true;
            }
        }

        /// <summary>
        /// 閾値設定全LPAR項目を変更する
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // 全LPAR一括閾値設定が有効でなかったら終了
            if (!this.cbAllSetting.Checked)
            {
                return;
            }

            int iSelectLpar;
            int iHeaderLpar;

            // Only a click on the selection checkbox (column 1) of row 0 is handled; clicks on any
            // other cell fall through with no effect.
            iSelectLpar = 1;
            iHeaderLpar = 0;

            if (e.ColumnIndex == iSelectLpar && e.RowIndex == iHeaderLpar)
            {
                DataGridViewCheckBoxCell checkLparCell;
                bool bCheckLpar;

                checkLparCell = (DataGridViewCheckBoxCell)this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The value read is whatever the cell holds when this event runs;
                // dataGridView1_CurrentCellDirtyStateChanged commits column-1 checkbox edits as
                // soon as they change.
                bCheckLpar = (bool)checkLparCell.Value;

                // Copies the row-0 tick to every visible row from 1 up, and hidden rows keep their
                // own value. Example: row 0 ticked with only rows 2 and 5 visible leaves just rows
                // 2 and 5 newly ticked.
                for (int i = 1; i < this.dataGridView1.Rows.Count; i++)
                {
                    //表示中の行をチェックする
                    if (this.dataGridView1.Rows[i].Visible == true)
                    {
                        this.dataGridView1.Rows[i].Cells[iSelectLpar].Value = bCheckLpar;
                    }
                }
                // Layout runs again after the copy so the newly ticked or unticked rows get their
                // locks and colours.
                thresholdSettingMode();
            }
        }

        /// <summary>
        /// データグリッドビューをチェックして表示切り替えをする
        /// </summary>
        private void dataGridLparCheckValue()
        {
            // The save button starts enabled and every failing cell below disables it, so after
            // the pass it stays enabled only if each validated cell passed.
            this.btLparThresholdSave.Enabled = true;
            DataGridView dgvResholdValue = this.dataGridView1;
            // With rbThresholdModeOne checked only column 2 of each metric is validated and its
            // text copied into column 1; in the other mode both columns are validated and column 1
            // may not exceed column 2.
            if (this.rbThresholdModeOne.Checked == true)

            {
                // Rows 1 to 60 are checked: list item i + 1 of clbLparThreshold matches grid row i
                // + 1, and item 0 and row 0 are not validated. Rows whose list item is unticked
                // are skipped and keep their colours.
                for (int i = 0; i < 60; i++)
                {
                    if (this.clbLparThreshold.GetItemChecked(i + 1) == false)//チェックなしの場合
                    {
                    }
                    else
                    {
                        int iRow = i + 1;
                        // A row whose cbColumn is not ticked has its column-2 text returned to
                        // WindowText, since its values are not validated.
                        DataGridViewCheckBoxCell checkLparCell = (DataGridViewCheckBoxCell)dgvResholdValue.Rows[iRow].Cells["cbColumn"];
                        if (!(bool)checkLparCell.Value)
                        {
                            dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.FromName("WindowText");
                            dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.FromName("WindowText");
                            dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.FromName("WindowText");
                        }
                        else
                        {
                            #region サービス中
                            if (this.cbServiceThreshold.Checked == true)
                            {
                                // sService stays empty when the cell is empty, so the TryParse
                                // below fails and marks the same cell red again; the outcome is
                                // the same.
                                string sService = "";
                                // The (string) cast means the cell must hold a string or null;
                                // null and an empty string both count as empty.
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Serv2"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sService = dgvResholdValue.Rows[iRow].Cells["Serv2"].Value.ToString();
                                    // Column 1 is overwritten with column 2's text in this mode,
                                    // even when that text later fails the range check.
                                    dgvResholdValue.Rows[iRow].Cells["Serv1"].Value = sService;
                                }
                                int iServiceValue;
                                if (int.TryParse(sService, out iServiceValue) == false)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    // Zero and values above 100 are rejected. Example: "100"
                                    // passes and keeps WindowText, while "0" or "150" turns red
                                    // and disables save.
                                    if (iServiceValue == 0 || iServiceValue > 100)
                                    {
                                        dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.Red;
                                        this.btLparThresholdSave.Enabled = false;
                                    }
                                    else
                                    {
                                        dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.FromName("WindowText");
                                    }
                                }
                            }
                            else
                            {
                                // With the metric off, any earlier red marking on the cell is
                                // cleared.
                                dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.FromName("WindowText");
                            }
                            #endregion サービス中

                            #region エラー発生
                            // The system block repeats the service steps on Sys2, copying valid
                            // text into Sys1.
                            if (this.cbSystemThreshold.Checked == true)
                            {
                                string sSystem = "";
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Sys2"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sSystem = dgvResholdValue.Rows[iRow].Cells["Sys2"].Value.ToString();
                                    dgvResholdValue.Rows[iRow].Cells["Sys1"].Value = sSystem;
                                }
                                int iSystemValue;
                                if (int.TryParse(sSystem, out iSystemValue) == false)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    if (iSystemValue == 0 || iSystemValue > 100)
                                    {
                                        dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.Red;
                                        this.btLparThresholdSave.Enabled = false;
                                    }
                                    else
                                    {
                                        dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.FromName("WindowText");
                                    }
                                }
                            }
                            else
                            {
                                dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.FromName("WindowText");
                            }
                            #endregion エラー発生

                            #region 充足率低下
                            // The insufficiency block repeats the same steps on Ins2 and Ins1;
                            // unlike the second mode, it does not look at GetHvmModeEnable.
                            if (this.cbInsuffThreshold.Checked == true)
                            {
                                string sInsuff = "";
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Ins2"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sInsuff = dgvResholdValue.Rows[iRow].Cells["Ins2"].Value.ToString();
                                    dgvResholdValue.Rows[iRow].Cells["Ins1"].Value = sInsuff;
                                }
                                int iInsuffValue;
                                if (int.TryParse(sInsuff, out iInsuffValue) == false)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    if (iInsuffValue == 0 || iInsuffValue > 100)
                                    {
                                        dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.Red;
                                        this.btLparThresholdSave.Enabled = false;
                                    }
                                    else
                                    {
                                        dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.FromName("WindowText");
                                    }
                                }
                            }
                            else
                            {
                                dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.FromName("WindowText");
                            }
                            #endregion 充足率低下
                        }
                    }
                }
            }
            else
            {

                // Second mode: each metric's two columns are read and validated as a pair.
                for (int i = 0; i < 60; i++)
                {
                    if (this.clbLparThreshold.GetItemChecked(i + 1) == false)//チェックなしの場合
                    {
                    }
                    else
                    {
                        // iRow = i + 1 skips row 0, as in the first mode.
                        int iRow = i + 1;
                        DataGridViewCheckBoxCell checkLparCell = (DataGridViewCheckBoxCell)dgvResholdValue.Rows[iRow].Cells["cbColumn"];
                        // Unselected rows have all six threshold cells reset to WindowText.
                        if (!(bool)checkLparCell.Value)
                        {
                            dgvResholdValue.Rows[iRow].Cells["Serv1"].Style.ForeColor = Color.FromName("WindowText");
                            dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.FromName("WindowText");
                            dgvResholdValue.Rows[iRow].Cells["Sys1"].Style.ForeColor = Color.FromName("WindowText");
                            dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.FromName("WindowText");
                            dgvResholdValue.Rows[iRow].Cells["Ins1"].Style.ForeColor = Color.FromName("WindowText");
                            dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.FromName("WindowText");
                        }
                        else
                        {
                            #region サービス中
                            if (this.cbServiceThreshold.Checked == true)
                            {
                                string sService1 = "";
                                string sService2 = "";
                                // Each column is tested for emptiness on its own, so both can be
                                // marked red at once.
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Serv1"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Serv1"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sService1 = dgvResholdValue.Rows[iRow].Cells["Serv1"].Value.ToString();
                                }
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Serv2"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sService2 = dgvResholdValue.Rows[iRow].Cells["Serv2"].Value.ToString();
                                }
                                int iService1Value;
                                // Column 2 is parsed only after column 1 parses, so with a bad
                                // column 1 the column-2 number is not checked here; a red column 2
                                // then comes only from the empty test above.
                                if (int.TryParse(sService1, out iService1Value) == false)
                                {
                                    // Assigning 0 after a failed TryParse changes nothing, as
                                    // TryParse already sets its out value to 0.
                                    iService1Value = 0;
                                    dgvResholdValue.Rows[iRow].Cells["Serv1"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    int iService2Value;
                                    if (int.TryParse(sService2, out iService2Value) == false)
                                    {
                                        iService2Value = 0;
                                        dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.Red;
                                        this.btLparThresholdSave.Enabled = false;
                                    }
                                    else
                                    {
                                        // A valid pair has each value non-zero and at most 100,
                                        // and column 1 not above column 2. Example: Serv1 "30" and
                                        // Serv2 "20" are both in range, but 30 > 20, so both turn
                                        // red and save is disabled; Serv1 "20" with Serv2 "30"
                                        // passes.
                                        if (iService1Value == 0 || iService1Value > 100 || iService2Value == 0 || iService2Value > 100 || iService1Value > iService2Value)
                                        {
                                            // Both cells are reset before the separate rules
                                            // apply, so a cell turns red only for a rule it breaks
                                            // in this pass.
                                            dgvResholdValue.Rows[iRow].Cells["Serv1"].Style.ForeColor = Color.FromName("WindowText");
                                            dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.FromName("WindowText");
                                            if (iService1Value == 0 || iService1Value > 100)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Serv1"].Style.ForeColor = Color.Red;
                                            }

                                            if (iService2Value == 0 || iService2Value > 100)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.Red;
                                            }
                                            if (iService1Value > iService2Value)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Serv1"].Style.ForeColor = Color.Red;
                                                dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.Red;
                                            }
                                            // Any broken pair rule disables save, whichever cells
                                            // were reddened.
                                            this.btLparThresholdSave.Enabled = false;
                                        }
                                        else
                                        {
                                            dgvResholdValue.Rows[iRow].Cells["Serv1"].Style.ForeColor = Color.FromName("WindowText");
                                            dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.FromName("WindowText");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                dgvResholdValue.Rows[iRow].Cells["Serv1"].Style.ForeColor = Color.FromName("WindowText");
                                dgvResholdValue.Rows[iRow].Cells["Serv2"].Style.ForeColor = Color.FromName("WindowText");
                            }
                            #endregion サービス中

                            #region エラー発生
                            // Same pair rule as the service block, on Sys1 and Sys2.
                            if (this.cbSystemThreshold.Checked == true)
                            {
                                string sSystem1 = "";
                                string sSystem2 = "";
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Sys1"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Sys1"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sSystem1 = dgvResholdValue.Rows[iRow].Cells["Sys1"].Value.ToString();
                                }
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Sys2"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sSystem2 = dgvResholdValue.Rows[iRow].Cells["Sys2"].Value.ToString();
                                }
                                int iSystem1Value;
                                if (int.TryParse(sSystem1, out iSystem1Value) == false)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Sys1"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    int iSystem2Value;
                                    if (int.TryParse(sSystem2, out iSystem2Value) == false)
                                    {
                                        dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.Red;
                                        this.btLparThresholdSave.Enabled = false;
                                    }
                                    else
                                    {
                                        if (iSystem1Value == 0 || iSystem1Value > 100 || iSystem2Value == 0 || iSystem2Value > 100 || iSystem1Value > iSystem2Value)
                                        {
                                            dgvResholdValue.Rows[iRow].Cells["Sys1"].Style.ForeColor = Color.FromName("WindowText");
                                            dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.FromName("WindowText");
                                            if (iSystem1Value == 0 || iSystem1Value > 100)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Sys1"].Style.ForeColor = Color.Red;
                                            }

                                            if (iSystem2Value == 0 || iSystem2Value > 100)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.Red;
                                            }

                                            if (iSystem1Value > iSystem2Value)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Sys1"].Style.ForeColor = Color.Red;
                                                dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.Red;
                                            }
                                            this.btLparThresholdSave.Enabled = false;
                                        }
                                        else
                                        {
                                            dgvResholdValue.Rows[iRow].Cells["Sys1"].Style.ForeColor = Color.FromName("WindowText");
                                            dgvResholdValue.Rows[iRow].Cells["Sys2"].Style.ForeColor = Color.FromName("WindowText");
                                        }
                                    }
                                }
                            }
                            #endregion エラー発生

                            #region 充足率低下
                            // Insufficiency is validated only when cbInsuffThreshold is checked
                            // and GetHvmModeEnable is true; otherwise both cells are reset to
                            // WindowText.
                            if (this.cbInsuffThreshold.Checked == true && this.GetHvmModeEnable)
                            {
                                string sInsuff1 = "";
                                string sInsuff2 = "";
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Ins1"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Ins1"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sInsuff1 = dgvResholdValue.Rows[iRow].Cells["Ins1"].Value.ToString();
                                }
                                if (string.IsNullOrEmpty((string)dgvResholdValue.Rows[iRow].Cells["Ins2"].Value) == true)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    sInsuff2 = dgvResholdValue.Rows[iRow].Cells["Ins2"].Value.ToString();
                                }
                                int iInsuff1Value;
                                if (int.TryParse(sInsuff1, out iInsuff1Value) == false)
                                {
                                    dgvResholdValue.Rows[iRow].Cells["Ins1"].Style.ForeColor = Color.Red;
                                    this.btLparThresholdSave.Enabled = false;
                                }
                                else
                                {
                                    int iInsuff2Value;
                                    if (int.TryParse(sInsuff2, out iInsuff2Value) == false)
                                    {
                                        dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.Red;
                                        this.btLparThresholdSave.Enabled = false;
                                    }
                                    else
                                    {
                                        // Same pair rule again. Example: Ins1 "0", Ins2 "50"
                                        // reddens only Ins1, since 0 fails the range but is not
                                        // above 50.
                                        if (iInsuff1Value == 0 || iInsuff1Value > 100 || iInsuff2Value == 0 || iInsuff2Value > 100 || iInsuff1Value > iInsuff2Value)
                                        {
                                            dgvResholdValue.Rows[iRow].Cells["Ins1"].Style.ForeColor = Color.FromName("WindowText");
                                            dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.FromName("WindowText");
                                            if (iInsuff1Value == 0 || iInsuff1Value > 100)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Ins1"].Style.ForeColor = Color.Red;
                                            }

                                            if (iInsuff2Value == 0 || iInsuff2Value > 100)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.Red;
                                            }

                                            if (iInsuff1Value > iInsuff2Value)
                                            {
                                                dgvResholdValue.Rows[iRow].Cells["Ins1"].Style.ForeColor = Color.Red;
                                                dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.Red;
                                            }
                                            this.btLparThresholdSave.Enabled = false;
                                        }
                                        else
                                        {
                                            dgvResholdValue.Rows[iRow].Cells["Ins1"].Style.ForeColor = Color.FromName("WindowText");
                                            dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.FromName("WindowText");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Also reached when GetHvmModeEnable is false, even with
                                // cbInsuffThreshold checked.
                                dgvResholdValue.Rows[iRow].Cells["Ins1"].Style.ForeColor = Color.FromName("WindowText");
                                dgvResholdValue.Rows[iRow].Cells["Ins2"].Style.ForeColor = Color.FromName("WindowText");
                            }
                            #endregion 充足率低下
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 閾値設定DataGridView入力終了
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Without the bulk option an edit is only validated and marked unsaved; nothing is
            // copied to other rows.
            if (!this.cbAllSetting.Checked)//全LPAR一括閾値設定が有効でない場合
            {
                // 入力内容のチェック
                this.dataGridLparCheckValue();

                this.SaveNecessaryFlg = true;
                this.TabChangeMsgFlg = true;
                this.LparUnSaveFlg = true;
                return;
            }

            // With the bulk option, an edit in row 0 is copied into the same column of every
            // visible row from 1 up, except when column 0 was edited. Example: typing 80 in row
            // 0's Serv2 sets Serv2 to "80" on each visible LPAR row before validation runs.
            if (this.dataGridView1.CurrentCell.RowIndex == 0)
            {
                for (int i = 1; i < this.dataGridView1.Rows.Count; i++)
                {
                    //表示中の行をチェックする
                    if (this.dataGridView1.Rows[i].Visible == true && this.dataGridView1.CurrentCell.ColumnIndex != 0)
                    {
                        this.dataGridView1.Rows[i].Cells[this.dataGridView1.CurrentCell.ColumnIndex].Value = this.dataGridView1.CurrentCell.Value;
                    }
                }
            }

            // 入力内容のチェック
            this.dataGridLparCheckValue();

            // The flags are set after validation whether or not it passed, so a failing edit still
            // counts as an unsaved change.
            this.SaveNecessaryFlg = true;
            this.TabChangeMsgFlg = true;
            this.LparUnSaveFlg = true;
        }

        /// <summary>
        /// 閾値設定チェックボックス切り替え
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            int iCheckColumn;

            // Column 1 holds the selection checkboxes.
            iCheckColumn = 1;

            DataGridViewCell tmpCell;

            tmpCell = dataGridView1.CurrentCell;

            // A checkbox change normally stays pending until the cell is left; CommitEdit stores
            // it at once so thresholdSettingMode and the click handler read the new tick. RowIndex
            // >= 0 leaves out header cells.
            if (tmpCell.ColumnIndex == iCheckColumn && tmpCell.RowIndex >= 0)
            {
                this.dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.thresholdSettingMode();
            }
        }

        /// <summary>
        /// 閾値入力セルのキー入力チェックを設定する
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">DataGridViewEditingControlShowingEventArgs</param>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridView reuses its editing control across cells, so the KeyPress handler is
            // first removed and then re-added only for the six threshold columns; this keeps it
            // off text cells of other columns and stops it being attached twice.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView dgv;
                DataGridViewTextBoxEditingControl dgvTextBox;

                dgv = (DataGridView)sender;
                dgvTextBox = (DataGridViewTextBoxEditingControl)e.Control;

                dgvTextBox.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);

                if (dgv.CurrentCell.OwningColumn.Name == "Serv1"
                    || dgv.CurrentCell.OwningColumn.Name == "Serv2"
                    || dgv.CurrentCell.OwningColumn.Name == "Sys1"
                    || dgv.CurrentCell.OwningColumn.Name == "Sys2"
                    || dgv.CurrentCell.OwningColumn.Name == "Ins1"
                    || dgv.CurrentCell.OwningColumn.Name == "Ins2")
                {
                    dgvTextBox.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// 閾値入力セルのキー入力チェック
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace and is always let through so the user can delete.
            if (e.KeyChar == (char)8)
            {
                return;
            }

            // 数字以外は無効
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Setting Handled drops the character before it reaches the text box, so letters,
                // signs, spaces and any other character outside '0' to '9' are dropped.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 閾値設定チェックボックスダブルクリック処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to the single-click handler so the second click of a quick double click,
            // which arrives as this event, copies the row-0 tick as well.
            this.dataGridView1_CellContentClick(sender, e);
        }

        /// <summary>
        /// メール通知詳細設定保存クリック<BR>
        /// 画面で行った設定を対象の各HVMに設定する<BR>
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void btMailSettingSave_Click(object sender, EventArgs e)
        {
            // The click is logged before the backup-mode check, so it is logged even when nothing
            // is saved.
            VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click " + ((Button)sender).Text + " Button");

            string sCaption = "Save MailReport Setting";

            //バックアップモードなら無視
            if (this.UseBackUpMode)
            {
                // In backup mode nothing is sent and no flags change.
                return;
            }

            // ***** メール通知有効 無効 *****
            try
            {

                string[] saValue;//サーバーへ渡す文字列

                string sWkOnOff;
                int iCount;
                string sHvmId;

                //ブレードLCMに対してサーバーで決められた文字列を設定をする
                if (this.cbMailReport.Checked == true)
                {
                    // The ON/OFF text is what setMailReportEnable receives for the cbMailReport
                    // state.
                    sWkOnOff = "ON";

                    VirtLog.Trace(LogType.Ope, LogLevel.Debug, "MailReport Enable.");

                    // Hvm rows 0 to TargetHvmCount - 1 are the targets, and column 1 of each holds
                    // the identifier passed to MyFnc. The same loop runs in both branches; only
                    // the ON/OFF text differs.
                    for (iCount = 0; iCount < this.TargetHvmCount; iCount++)
                    {
                        sHvmId = Hvm[iCount][1];
                        this.MyFnc.setMailReportEnable(sHvmId, sWkOnOff);
                    }
                }
                else
                {
                    VirtLog.Trace(LogType.Ope, LogLevel.Debug, "MailReport Disenable.");

                    sWkOnOff = "OFF";

                    for (iCount = 0; iCount < this.TargetHvmCount; iCount++)
                    {
                        sHvmId = Hvm[iCount][1];
                        this.MyFnc.setMailReportEnable(sHvmId, sWkOnOff);
                    }
                }

                // ***** メールサーバ送信元 *****

                saValue = new string[4];

                int iSettingValue;
                string sMailInterval;
                string sPasswordEnable;

                // Array slots are fixed: 0 address, 1 server IP, 2 user ID, 3 password. The log
                // line below prints slots 0 and 1 and never the password.
                saValue[0] = this.txtMailAddress.Text;
                saValue[1] = this.txtMailServerIp.Text;
                saValue[2] = this.txtMailUserId.Text;
                saValue[3] = this.txtMailPassword.Text;

                iSettingValue = 0;
                // A port that fails to parse becomes 0 and is sent as is. Example: empty text or
                // "99999999999", which exceeds int range, both give 0, while "25" gives 25.
                int.TryParse(this.txtMailServerPort.Text, out iSettingValue);
                // The interval is passed as the combo box's displayed text, not as a number.
                sMailInterval = this.cmbMailInterval.Text;

                // ***** 認証使用 *****
                if (this.cbMailPasswordEnable.Checked == true)
                {
                    // Authentication use is sent as "ON" or "OFF" text, the same way as the enable
                    // flag.
                    sPasswordEnable = "ON";
                }
                else
                {
                    sPasswordEnable = "OFF";
                }

                // ***** メールサーバ送信元 *****
                VirtLog.Trace(LogType.Ope, LogLevel.Debug,
                    "MailReport Enable. Address:" + saValue[0]
                    + " ServerIp:" + saValue[1]
                    + " ServerPort:" + iSettingValue);

                // For each target the settings are sent, then setThresholdUpdate is called with
                // true. If any call throws, the catch shows the error; targets already handled
                // keep their new settings and the flags below are not changed.
                for (int i = 0; i < this.TargetHvmCount; i++)
                {
                    string sHvmName;

                    sHvmName = Hvm[i][1];

                    this.MyFnc.setMailReportSetting(sHvmName, saValue, iSettingValue, sMailInterval, sPasswordEnable);

                    // メール設定更新
                    this.MyFnc.setThresholdUpdate(sHvmName, true);
                }

                // MailUnSaveFlg is cleared before the test, so only the other four per-area flags
                // can keep SaveNecessaryFlg set. Example: LparUnSaveFlg true after an unsaved grid
                // edit keeps it true; with all flags false it becomes false.
                this.TabChangeMsgFlg = false;
                this.MailUnSaveFlg = false;
                //******** この後に変更が無ければ更新不要 *********
                if (this.ThresholdUnSaveFlg || this.PhysicalUnSaveFlg || this.LparUnSaveFlg || this.GroupUnSaveFlg || this.MailUnSaveFlg)
                {
                    this.SaveNecessaryFlg = true;
                }
                else
                {
                    this.SaveNecessaryFlg = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown with the caption; nothing is rethrown.
                VirtLog.ExceptionTrace(ex, "");

                MessageBox.Show(
                                "Error\n Reason: \n " + ex.Message.ToString(),
                                sCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// サーバIPのキー入力チェック
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void txtMailServerIp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace passes, and digits and '.' are allowed too. Only single characters are
            // filtered, so text such as "1..2" still gets through this handler.
            if (e.KeyChar == (char)8)
            {
                return;
            }

            // 数字、小数点以外は無効
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// サーバポートのキー入力チェック
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void txtMailServerPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digits-plus-backspace filter as the grid cells, so the port text can still
            // exceed int range and then parse to 0 on save.
            if (e.KeyChar == (char)8)
            {
                return;
            }

            // 数字以外は無効
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// グループ選択状態変更
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">EventArgs</param>
        private void clbGroupThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 acts as select-all. When item 0 is not a selected entry, only the group grid
            // is laid out again and focus returns to the list.
            if (clbGroupThreshold.GetSelected(0) == false)
            {
                this.thresholdGroupSettingMode();
                this.clbGroupThreshold.Select();
                return;
            }

            // When item 0 is selected, its tick is copied to every other item. Example: item 0
            // ticked with four more items ticks items 1 to 4, and thresholdGroupSettingMode then
            // shows grid rows 1 to 4.
            for (int i = 1; i < clbGroupThreshold.Items.Count; i++)
            {
                if (clbGroupThreshold.GetItemChecked(0) == true)
                {
                    this.clbGroupThreshold.SetItemChecked(i, true);
                }
                else
                {
                    this.clbGroupThreshold.SetItemChecked(i, false);
                }
            }
            this.thresholdGroupSettingMode();
            // Focus goes back to the checklist after the layout pass.
            this.clbGroupThreshold.Select();
        }
        #endregion Method 詳細ｾｯﾃｨﾝｸﾞﾁｪｯｸΜｵﾜﾘⅡ
    }
}
