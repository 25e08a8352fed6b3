/*
 * Builds and refreshes two threshold grids: one row per LPAR in dataGridView1 and one row per
 * group in dataGridView2. Each init method rebuilds its grid's columns from scratch, adds an ALL
 * row at index 0 with fixed defaults, then adds one row per checklist item from index 1, seeding
 * the checklist checks and cell values from the passed arrays. Which threshold columns are
 * editable depends on the three category checkboxes and rbThresholdModeOne, and GetPerfModeEnable
 * hides some columns. thresholdSettingMode later re-applies locking, visibility and shading to
 * dataGridView1, relying on the one-row-per-item layout that initLparThresholdView produced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Text.RegularExpressions;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorSystemManage : Form
    {
        /// <summary>
        /// Rebuilds dataGridView1 and sets the checks in clbLparThreshold from the arguments.
        /// firstLparEnables and firstValue need at least Items.Count - 1 entries, and each
        /// firstValue entry needs at least six strings, or the indexing below throws. A null enable
        /// entry throws on Equals.
        /// </summary>
        private void initLparThresholdView(
            string[] firstLparEnables,
            string[][] firstValue)
        {

            // Shared starting width for the label and threshold columns; AllCells auto-sizing can
            // still widen them to fit their content and the three-line headers.
            const int width = 68;
            //Refresh List
            DataGridView dataGridField = dataGridView1;
            // Clearing both rows and columns lets the method run again on a populated grid; the
            // rows added afterwards start again at index 0, which the row-to-item mapping below
            // depends on.
            dataGridField.Rows.Clear();
            dataGridField.Columns.Clear();
            dataGridField.Columns.Add("LparNo", "LPAR#");
            dataGridField.Columns["LparNo"].Width = width;
            // Sorting is disabled on every text column so that clicking a header cannot reorder
            // rows and break the row i to checklist item i mapping used here and in
            // thresholdSettingMode.
            dataGridField.Columns["LparNo"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["LparNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["LparNo"].SortMode = DataGridViewColumnSortMode.NotSortable;

            // チェックボックスカラムを追加
            DataGridViewCheckBoxColumn cbColumn = new DataGridViewCheckBoxColumn();
            cbColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cbColumn.HeaderText = "ON";
            cbColumn.Name = "cbColumn";
            cbColumn.FalseValue = false;
            cbColumn.TrueValue = true;
            // The checkbox column is left editable so each row's box can be toggled even when its
            // threshold columns are locked.
            cbColumn.ReadOnly = false;
            // The checkbox column is added second, so it sits at cell index 1;
            // thresholdSettingMode reads it by that position as Cells[1].
            dataGridField.Columns.Add(cbColumn);

            // Thresholds come in pairs: suffix 1 is the caution value and suffix 2 is the error
            // value. This resource pair takes firstValue slots 0 and 1.
            dataGridField.Columns.Add("Serv1", "Resource" + Environment.NewLine + "Caution" + Environment.NewLine + "(1-100)");
            dataGridField.Columns.Add("Serv2", "Resource" + Environment.NewLine + "Error" + Environment.NewLine + "(1-100)");
            dataGridField.Columns["Serv1"].Width = width;
            dataGridField.Columns["Serv1"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["Serv1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["Serv1"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["Serv1"]).MaxInputLength = 3;
            // MaxInputLength 3 on each threshold column limits typing to three characters, which
            // is enough for "100" but not for "1000". Only the length is limited here; digits and
            // the 1-100 range are not checked.
            dataGridField.Columns["Serv2"].Width = width;
            dataGridField.Columns["Serv2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["Serv2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["Serv2"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["Serv2"]).MaxInputLength = 3;

            // Only Unchecked locks the pair, so Checked and Indeterminate both count as enabled.
            // When enabled, mode one leaves only the caution column editable; in the other mode
            // both columns are editable.
            if (cbServiceThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["Serv1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["Serv2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["Serv1"].ReadOnly = false;
                    dataGridField.Columns["Serv2"].ReadOnly = true;
                }
                else
                {
                    dataGridField.Columns["Serv1"].ReadOnly = false;
                    dataGridField.Columns["Serv2"].ReadOnly = false;
                }
            }

            // The system pair uses the same layout and lock rule as the resource pair and takes
            // firstValue slots 2 and 3.
            dataGridField.Columns.Add("Sys1", "System" + Environment.NewLine + "Caution" + Environment.NewLine + "(1-100)");
            dataGridField.Columns.Add("Sys2", "System" + Environment.NewLine + "Error" + Environment.NewLine + "(1-100)");
            dataGridField.Columns["Sys1"].Width = width;
            dataGridField.Columns["Sys1"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["Sys1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["Sys1"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["Sys1"]).MaxInputLength = 3;
            dataGridField.Columns["Sys2"].Width = width;
            dataGridField.Columns["Sys2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["Sys2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["Sys2"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["Sys2"]).MaxInputLength = 3;

            // Governed by cbSystemThreshold alone, with the same mode-one split between the
            // caution and error columns.
            if (cbSystemThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["Sys1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["Sys2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["Sys1"].ReadOnly = false;
                    dataGridField.Columns["Sys2"].ReadOnly = true;
                }
                else
                {
                    dataGridField.Columns["Sys1"].ReadOnly = false;
                    dataGridField.Columns["Sys2"].ReadOnly = false;
                }
            }

            // The insuff pair takes firstValue slots 4 and 5 and is locked through
            // cbInsuffThreshold.
            dataGridField.Columns.Add("Ins1", "Insuff" + Environment.NewLine + "Caution" + Environment.NewLine + "(1-100)");
            dataGridField.Columns.Add("Ins2", "Insuff" + Environment.NewLine + "Error" + Environment.NewLine + "(1-100)");
            dataGridField.Columns["Ins1"].Width = width;
            dataGridField.Columns["Ins1"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["Ins1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["Ins1"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["Ins1"]).MaxInputLength = 3;
            dataGridField.Columns["Ins2"].Width = width;
            dataGridField.Columns["Ins2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["Ins2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["Ins2"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["Ins2"]).MaxInputLength = 3;

            if (cbInsuffThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["Ins1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["Ins2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["Ins1"].ReadOnly = false;
                    dataGridField.Columns["Ins2"].ReadOnly = true;
                }
                else
                {
                    dataGridField.Columns["Ins1"].ReadOnly = false;
                    dataGridField.Columns["Ins2"].ReadOnly = false;
                }
            }

            // Performance mode hides the resource and insuff pairs and leaves the system pair
            // visible. Hidden columns still receive the values loaded below.
            if (GetPerfModeEnable)
            {
                dataGridField.Columns["Serv1"].Visible = false;
                dataGridField.Columns["Serv2"].Visible = false;
                dataGridField.Columns["Ins1"].Visible = false;
                dataGridField.Columns["Ins2"].Visible = false;
            }
            else
            {
                dataGridField.Columns["Serv1"].Visible = true;
                dataGridField.Columns["Serv2"].Visible = true;
                dataGridField.Columns["Ins1"].Visible = true;
                dataGridField.Columns["Ins2"].Visible = true;
            }

            int dataGridIndex = 0;
            // Row 0 is the ALL row. It gets fixed defaults of 80 for caution and 95 for error in
            // every pair, and its checkbox starts off; none of it comes from the arguments. It is
            // shown only while cbAllSetting is checked.
            dataGridIndex = dataGridField.Rows.Add();
            dataGridField.Rows[dataGridIndex].Cells["LparNo"].Value = "ALL";
            dataGridField.Rows[dataGridIndex].Cells["LparNo"].ReadOnly = true;
            dataGridField.Rows[dataGridIndex].Cells["cbColumn"].Value = false;
            dataGridField.Rows[dataGridIndex].Cells["Serv1"].Value = "80";
            dataGridField.Rows[dataGridIndex].Cells["Serv2"].Value = "95";
            dataGridField.Rows[dataGridIndex].Cells["Sys1"].Value = "80";
            dataGridField.Rows[dataGridIndex].Cells["Sys2"].Value = "95";
            dataGridField.Rows[dataGridIndex].Cells["Ins1"].Value = "80";
            dataGridField.Rows[dataGridIndex].Cells["Ins2"].Value = "95";
            if (cbAllSetting.Checked)
            {
                dataGridField.Rows[dataGridIndex].Visible = true;
            }
            else
            {
                dataGridField.Rows[dataGridIndex].Visible = false;
            }

            // The loop starts at 1, so checklist item 0 lines up with the ALL row. Item i fills
            // grid row i from argument index i - 1. For example, with three items, rows 1 and 2
            // read firstLparEnables[0] and [1] and firstValue[0] and [1].
            for (int i = 1; i < clbLparThreshold.Items.Count; i++)
            {
                dataGridIndex = dataGridField.Rows.Add();
                dataGridField.Rows[dataGridIndex].Cells["LparNo"].Value = clbLparThreshold.Items[i].ToString();
                dataGridField.Rows[dataGridIndex].Cells["LparNo"].ReadOnly = true;

                // Only the exact, case-sensitive string "OFF" disables an entry. Any other value,
                // "off" included, checks both the item and the row checkbox.
                if (firstLparEnables[i - 1].Equals("OFF"))
                {
                    // The checklist item and the row checkbox are set together, so both start in
                    // agreement.
                    clbLparThreshold.SetItemChecked(i, false);
                    dataGridField.Rows[dataGridIndex].Cells["cbColumn"].Value = false;
                }
                else
                {
                    clbLparThreshold.SetItemChecked(i, true);
                    dataGridField.Rows[dataGridIndex].Cells["cbColumn"].Value = true;
                }

                // Cell values are copied as given, in column order, with no range or length check;
                // the three-character input limit applies only to typing.
                dataGridField.Rows[dataGridIndex].Cells["Serv1"].Value = firstValue[i - 1][0];
                dataGridField.Rows[dataGridIndex].Cells["Serv2"].Value = firstValue[i - 1][1];
                dataGridField.Rows[dataGridIndex].Cells["Sys1"].Value = firstValue[i - 1][2];
                dataGridField.Rows[dataGridIndex].Cells["Sys2"].Value = firstValue[i - 1][3];
                dataGridField.Rows[dataGridIndex].Cells["Ins1"].Value = firstValue[i - 1][4];
                dataGridField.Rows[dataGridIndex].Cells["Ins2"].Value = firstValue[i - 1][5];

                // Visibility follows the checklist item just set, so a row is shown exactly when
                // its enable entry was not "OFF".
                if (!clbLparThreshold.GetItemChecked(i))
                {
                    dataGridField.Rows[dataGridIndex].Visible = false;
                }
                else
                {
                    dataGridField.Rows[dataGridIndex].Visible = true;
                }
            }
        }

        /// <summary>
        /// Does the same work as initLparThresholdView for dataGridView2 and clbGroupThreshold,
        /// with the same row layout, ALL-row defaults, argument indexing and preconditions. Here
        /// firstLparEnables holds one enable flag per group.
        /// </summary>
        private void initGroupThresholdView(
            string[] firstLparEnables,
            string[][] firstValue)
        {

            const int width = 68;
            //Refresh List
            DataGridView dataGridField = dataGridView2;
            dataGridField.Rows.Clear();
            dataGridField.Columns.Clear();
            // Sorting stays off on the text columns here too, so the rows stay aligned with the
            // clbGroupThreshold items.
            dataGridField.Columns.Add("GroupNo", "Group#");
            dataGridField.Columns["GroupNo"].Width = width;
            dataGridField.Columns["GroupNo"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["GroupNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["GroupNo"].SortMode = DataGridViewColumnSortMode.NotSortable;

            // チェックボックスカラムを追加
            DataGridViewCheckBoxColumn cbColumn = new DataGridViewCheckBoxColumn();
            cbColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cbColumn.HeaderText = "ON";
            cbColumn.Name = "cbColumn";
            cbColumn.FalseValue = false;
            cbColumn.TrueValue = true;
            cbColumn.ReadOnly = false;
            dataGridField.Columns.Add(cbColumn);

            // The GrpUsed pair carries "Group" headers but is locked through cbServiceThreshold,
            // the same box that governs the LPAR resource columns. It takes firstValue slots 0 and
            // 1.
            dataGridField.Columns.Add("GrpUsed1", "Group" + Environment.NewLine + "Caution" + Environment.NewLine + "(1-100)");
            dataGridField.Columns.Add("GrpUsed2", "Group" + Environment.NewLine + "Error" + Environment.NewLine + "(1-100)");
            dataGridField.Columns["GrpUsed1"].Width = width;
            dataGridField.Columns["GrpUsed1"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["GrpUsed1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["GrpUsed1"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["GrpUsed1"]).MaxInputLength = 3;
            dataGridField.Columns["GrpUsed2"].Width = width;
            dataGridField.Columns["GrpUsed2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["GrpUsed2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["GrpUsed2"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["GrpUsed2"]).MaxInputLength = 3;

            // Same lock rule as the LPAR grid: when unchecked, both columns are locked; mode one
            // opens only the caution column; otherwise both columns open.
            if (cbServiceThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["GrpUsed1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["GrpUsed2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["GrpUsed1"].ReadOnly = false;
                    dataGridField.Columns["GrpUsed2"].ReadOnly = true;
                }
                else
                {
                    dataGridField.Columns["GrpUsed1"].ReadOnly = false;
                    dataGridField.Columns["GrpUsed2"].ReadOnly = false;
                }
            }

            // The group system pair takes firstValue slots 2 and 3 and is governed by
            // cbSystemThreshold.
            dataGridField.Columns.Add("GrpSys1", "System" + Environment.NewLine + "Caution" + Environment.NewLine + "(1-100)");
            dataGridField.Columns.Add("GrpSys2", "System" + Environment.NewLine + "Error" + Environment.NewLine + "(1-100)");
            dataGridField.Columns["GrpSys1"].Width = width;
            dataGridField.Columns["GrpSys1"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["GrpSys1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["GrpSys1"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["GrpSys1"]).MaxInputLength = 3;
            dataGridField.Columns["GrpSys2"].Width = width;
            dataGridField.Columns["GrpSys2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["GrpSys2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["GrpSys2"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["GrpSys2"]).MaxInputLength = 3;

            if (cbSystemThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["GrpSys1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["GrpSys2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["GrpSys1"].ReadOnly = false;
                    dataGridField.Columns["GrpSys2"].ReadOnly = true;
                }
                else
                {
                    dataGridField.Columns["GrpSys1"].ReadOnly = false;
                    dataGridField.Columns["GrpSys2"].ReadOnly = false;
                }
            }

            // The group insuff pair takes firstValue slots 4 and 5 and is governed by
            // cbInsuffThreshold.
            dataGridField.Columns.Add("GrpIns1", "Insuff" + Environment.NewLine + "Caution" + Environment.NewLine + "(1-100)");
            dataGridField.Columns.Add("GrpIns2", "Insuff" + Environment.NewLine + "Error" + Environment.NewLine + "(1-100)");
            dataGridField.Columns["GrpIns1"].Width = width;
            dataGridField.Columns["GrpIns1"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["GrpIns1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["GrpIns1"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["GrpIns1"]).MaxInputLength = 3;
            dataGridField.Columns["GrpIns2"].Width = width;
            dataGridField.Columns["GrpIns2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridField.Columns["GrpIns2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridField.Columns["GrpIns2"].SortMode = DataGridViewColumnSortMode.NotSortable;
            ((DataGridViewTextBoxColumn)dataGridField.Columns["GrpIns2"]).MaxInputLength = 3;

            if (cbInsuffThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["GrpIns1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["GrpIns2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["GrpIns1"].ReadOnly = false;
                    dataGridField.Columns["GrpIns2"].ReadOnly = true;
                }
                else
                {
                    dataGridField.Columns["GrpIns1"].ReadOnly = false;
                    dataGridField.Columns["GrpIns2"].ReadOnly = false;
                }
            }

            // Unlike the LPAR grid, performance mode here hides only the insuff pair; the GrpUsed
            // and system pairs stay visible.
            if (GetPerfModeEnable)
            {
                dataGridField.Columns["GrpIns1"].Visible = false;
                dataGridField.Columns["GrpIns2"].Visible = false;
            }
            else
            {
                dataGridField.Columns["GrpIns1"].Visible = true;
                dataGridField.Columns["GrpIns2"].Visible = true;
            }

            int dataGridIndex = 0;
            // The ALL row again gets fixed 80/95 defaults and an unchecked box, and it is shown
            // only while cbAllSetting is checked.
            dataGridIndex = dataGridField.Rows.Add();
            dataGridField.Rows[dataGridIndex].Cells["GroupNo"].Value = "ALL";
            dataGridField.Rows[dataGridIndex].Cells["GroupNo"].ReadOnly = true;
            dataGridField.Rows[dataGridIndex].Cells["cbColumn"].Value = false;
            dataGridField.Rows[dataGridIndex].Cells["GrpUsed1"].Value = "80";
            dataGridField.Rows[dataGridIndex].Cells["GrpUsed2"].Value = "95";
            dataGridField.Rows[dataGridIndex].Cells["GrpSys1"].Value = "80";
            dataGridField.Rows[dataGridIndex].Cells["GrpSys2"].Value = "95";
            dataGridField.Rows[dataGridIndex].Cells["GrpIns1"].Value = "80";
            dataGridField.Rows[dataGridIndex].Cells["GrpIns2"].Value = "95";
            if (cbAllSetting.Checked)
            {
                dataGridField.Rows[dataGridIndex].Visible = true;
            }
            else
            {
                dataGridField.Rows[dataGridIndex].Visible = false;
            }

            // Group item i fills grid row i from argument index i - 1, as in the LPAR grid.
            for (int i = 1; i < clbGroupThreshold.Items.Count; i++)
            {
                dataGridIndex = dataGridField.Rows.Add();
                dataGridField.Rows[dataGridIndex].Cells["GroupNo"].Value = clbGroupThreshold.Items[i].ToString();
                dataGridField.Rows[dataGridIndex].Cells["GroupNo"].ReadOnly = true;

                // Same exact, case-sensitive "OFF" test as for LPARs; it sets the group checklist
                // item and the row checkbox together.
                if (firstLparEnables[i - 1].Equals("OFF"))
                {
                    clbGroupThreshold.SetItemChecked(i, false);
                    dataGridField.Rows[dataGridIndex].Cells["cbColumn"].Value = false;
                }
                else
                {
                    clbGroupThreshold.SetItemChecked(i, true);
                    dataGridField.Rows[dataGridIndex].Cells["cbColumn"].Value = true;
                }

                dataGridField.Rows[dataGridIndex].Cells["GrpUsed1"].Value = firstValue[i - 1][0];
                dataGridField.Rows[dataGridIndex].Cells["GrpUsed2"].Value = firstValue[i - 1][1];
                dataGridField.Rows[dataGridIndex].Cells["GrpSys1"].Value = firstValue[i - 1][2];
                dataGridField.Rows[dataGridIndex].Cells["GrpSys2"].Value = firstValue[i - 1][3];
                dataGridField.Rows[dataGridIndex].Cells["GrpIns1"].Value = firstValue[i - 1][4];
                dataGridField.Rows[dataGridIndex].Cells["GrpIns2"].Value = firstValue[i - 1][5];
                // A row is visible exactly when its checklist item was just checked.
                if (!clbGroupThreshold.GetItemChecked(i))
                {
                    dataGridField.Rows[dataGridIndex].Visible = false;
                }
                else
                {
                    dataGridField.Rows[dataGridIndex].Visible = true;
                }
            }
        }

        /// <summary>
        /// Re-applies column locking, column visibility and per-row shading and locking to
        /// dataGridView1 without rebuilding columns or reloading values. It indexes rows by
        /// checklist position, so it assumes initLparThresholdView has already built one row per
        /// clbLparThreshold item. The group grid is not touched here.
        /// </summary>
        private void thresholdSettingMode()
        {
            // While ComponentNotInitialized is true, the method returns before any named-column or
            // row lookup on the grid.
            if (ComponentNotInitialized)
            {
                return;
            }

            DataGridView dataGridField = dataGridView1;
            // In this method, mode one locks the caution column and leaves the error column
            // editable. The shading further down grays the same caution cells, so the lock and the
            // color agree.
            if (cbServiceThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["Serv1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["Serv2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["Serv1"].ReadOnly = true;
                    dataGridField.Columns["Serv2"].ReadOnly = false;
                }
                else
                {
                    dataGridField.Columns["Serv1"].ReadOnly = false;
                    dataGridField.Columns["Serv2"].ReadOnly = false;
                }
            }

            if (cbSystemThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["Sys1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["Sys2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["Sys1"].ReadOnly = true;
                    dataGridField.Columns["Sys2"].ReadOnly = false;
                }
                else
                {
                    dataGridField.Columns["Sys1"].ReadOnly = false;
                    dataGridField.Columns["Sys2"].ReadOnly = false;
                }
            }

            if (cbInsuffThreshold.CheckState == CheckState.Unchecked)
            {
                dataGridField.Columns["Ins1"].ReadOnly = true; //IN:false OUT:true
                dataGridField.Columns["Ins2"].ReadOnly = true; //IN:false OUT:true
            }
            else
            {
                if (rbThresholdModeOne.Checked == true)
                {
                    dataGridField.Columns["Ins1"].ReadOnly = true;
                    dataGridField.Columns["Ins2"].ReadOnly = false;
                }
                else
                {
                    dataGridField.Columns["Ins1"].ReadOnly = false;
                    dataGridField.Columns["Ins2"].ReadOnly = false;
                }
            }

            // Applies the same performance-mode column hiding as at build time: the resource and
            // insuff pairs are hidden and the system pair stays visible.
            if (GetPerfModeEnable)
            {
                dataGridField.Columns["Serv1"].Visible = false;
                dataGridField.Columns["Serv2"].Visible = false;
                dataGridField.Columns["Ins1"].Visible = false;
                dataGridField.Columns["Ins2"].Visible = false;
            }
            else
            {
                dataGridField.Columns["Serv1"].Visible = true;
                dataGridField.Columns["Serv2"].Visible = true;
                dataGridField.Columns["Ins1"].Visible = true;
                dataGridField.Columns["Ins2"].Visible = true;
            }

            // The ALL row's shading and locking follow its own checkbox, and the row itself is
            // shown only while cbAllSetting is checked.
            if (cbAllSetting.Checked)
            {
                dataGridField.Rows[0].Visible = true;

                // Cells[1] is the checkbox column by position. The (bool) cast needs a boolean
                // Value, which initLparThresholdView stores as false for this row.
                DataGridViewCheckBoxCell dgcc = (DataGridViewCheckBoxCell)dataGridField.Rows[0].Cells[1];
                bool cbChecked = (bool)dgcc.Value;
                //有効なら背景色を白、無効なら背景色を灰色
                if (cbChecked)
                {
                    // For an enabled row, the label and checkbox cells go white, then each pair is
                    // shaded by category. If the category is off, both cells are gray. If it is
                    // on, the error cell is white and the caution cell is gray in mode one and
                    // white otherwise. Example: service on and mode one gives Serv1 gray and Serv2
                    // white.
                    dataGridField.Rows[0].Cells["LparNo"].Style.BackColor = SystemColors.Window;
                    dataGridField.Rows[0].Cells["cbColumn"].Style.BackColor = SystemColors.Window;
                    //サービス
                    if (cbServiceThreshold.CheckState == CheckState.Unchecked)
                    {
                        dataGridField.Rows[0].Cells["Serv1"].Style.BackColor = Color.LightGray;
                        dataGridField.Rows[0].Cells["Serv2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dataGridField.Rows[0].Cells["Serv2"].Style.BackColor = SystemColors.Window;
                        if (rbThresholdModeOne.Checked == true)
                        {
                            dataGridField.Rows[0].Cells["Serv1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dataGridField.Rows[0].Cells["Serv1"].Style.BackColor = SystemColors.Window;
                        }
                    }

                    //System 
                    if (cbSystemThreshold.CheckState == CheckState.Unchecked)
                    {
                        dataGridField.Rows[0].Cells["Sys1"].Style.BackColor = Color.LightGray;
                        dataGridField.Rows[0].Cells["Sys2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dataGridField.Rows[0].Cells["Sys2"].Style.BackColor = SystemColors.Window;
                        if (rbThresholdModeOne.Checked == true)
                        {
                            dataGridField.Rows[0].Cells["Sys1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dataGridField.Rows[0].Cells["Sys1"].Style.BackColor = SystemColors.Window;
                        }
                    }

                    //Insufficient
                    if (cbInsuffThreshold.CheckState == CheckState.Unchecked)
                    {
                        dataGridField.Rows[0].Cells["Ins1"].Style.BackColor = Color.LightGray;
                        dataGridField.Rows[0].Cells["Ins2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dataGridField.Rows[0].Cells["Ins2"].Style.BackColor = SystemColors.Window;
                        if (rbThresholdModeOne.Checked == true)
                        {
                            dataGridField.Rows[0].Cells["Ins1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dataGridField.Rows[0].Cells["Ins1"].Style.BackColor = SystemColors.Window;
                        }
                    }

                    // The row is reopened first and the label cell relocked after it, so LparNo
                    // stays read-only. Cells in locked columns stay uneditable because column
                    // read-only still applies to them.
                    dataGridField.Rows[0].ReadOnly = false;
                    dataGridField.Rows[0].Cells["LparNo"].ReadOnly = true;
                }
                else
                {
                    // For a disabled row, every cell, the checkbox included, is grayed and the
                    // whole row is locked.
                    for (int j = 0; j < dataGridView1.Rows[0].Cells.Count; j++)
                    {
                        dataGridField.Rows[0].Cells[j].Style.BackColor = Color.LightGray;
                    }
                    dataGridField.Rows[0].ReadOnly = true;
                }
                // Unlocking the checkbox cell comes after the row lock, so the row's own box can
                // still be switched back on.
                dgcc.ReadOnly = false;
            }
            else
            {
                // With cbAllSetting unchecked, the ALL row is only hidden; its shading and lock
                // state are left as last set.
                dataGridField.Rows[0].Visible = false;
            }

            // Row i pairs with checklist item i, the mapping set up by initLparThresholdView, so
            // the grid must have at least Items.Count rows.
            for (int i = 1; i < clbLparThreshold.Items.Count; i++)
            {
                // A row whose checklist entry is cleared is hidden and locked, and its shading is
                // skipped, so its colors stay as last set until the item is checked again.
                if (!clbLparThreshold.GetItemChecked(i))
                {
                    dataGridField.Rows[i].Visible = false;
                    dataGridField.Rows[i].ReadOnly = true;
                    continue;
                }
                dataGridField.Rows[i].Visible = true;

                // Same positional checkbox read as for the ALL row; this row's Value was set to a
                // bool at build time.
                DataGridViewCheckBoxCell dgcc = (DataGridViewCheckBoxCell)dataGridField.Rows[i].Cells[1];
                bool cbChecked = (bool)dgcc.Value;
                //有効なら背景色を白、無効なら背景色を灰色
                if (cbChecked)
                {
                    // Applies the same shading rules as the ALL row to row i: white label and
                    // checkbox cells, gray for disabled categories, and a gray caution cell in
                    // mode one.
                    dataGridField.Rows[i].Cells["LparNo"].Style.BackColor = SystemColors.Window;
                    dataGridField.Rows[i].Cells["cbColumn"].Style.BackColor = SystemColors.Window;
                    //サービス
                    if (cbServiceThreshold.CheckState == CheckState.Unchecked)
                    {
                        dataGridField.Rows[i].Cells["Serv1"].Style.BackColor = Color.LightGray;
                        dataGridField.Rows[i].Cells["Serv2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dataGridField.Rows[i].Cells["Serv2"].Style.BackColor = SystemColors.Window;
                        if (rbThresholdModeOne.Checked == true)
                        {
                            dataGridField.Rows[i].Cells["Serv1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dataGridField.Rows[i].Cells["Serv1"].Style.BackColor = SystemColors.Window;
                        }
                    }

                    //System 
                    if (cbSystemThreshold.CheckState == CheckState.Unchecked)
                    {
                        dataGridField.Rows[i].Cells["Sys1"].Style.BackColor = Color.LightGray;
                        dataGridField.Rows[i].Cells["Sys2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dataGridField.Rows[i].Cells["Sys2"].Style.BackColor = SystemColors.Window;
                        if (rbThresholdModeOne.Checked == true)
                        {
                            dataGridField.Rows[i].Cells["Sys1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dataGridField.Rows[i].Cells["Sys1"].Style.BackColor = SystemColors.Window;
                        }
                    }

                    //Insufficient
                    if (cbInsuffThreshold.CheckState == CheckState.Unchecked)
                    {
                        dataGridField.Rows[i].Cells["Ins1"].Style.BackColor = Color.LightGray;
                        dataGridField.Rows[i].Cells["Ins2"].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dataGridField.Rows[i].Cells["Ins2"].Style.BackColor = SystemColors.Window;
                        if (rbThresholdModeOne.Checked == true)
                        {
                            dataGridField.Rows[i].Cells["Ins1"].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dataGridField.Rows[i].Cells["Ins1"].Style.BackColor = SystemColors.Window;
                        }
                    }

                    // The row is reopened and its label relocked, as for the ALL row.
                    dataGridField.Rows[i].ReadOnly = false;
                    dataGridField.Rows[i].Cells["LparNo"].ReadOnly = true;
                }
                else
                {
                    // Counts cells on dataGridView1, the same grid as dataGridField, graying every
                    // cell of the disabled row before the whole row is locked.
                    for (int j = 0; j < dataGridView1.Rows[i].Cells.Count; j++)
                    {
                        dataGridField.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                    }
                    dataGridField.Rows[i].ReadOnly = true;
                }
                // Unlocked last, so each visible row's enable box stays usable whether the row is
                // enabled or disabled.
                dgcc.ReadOnly = false;
            }

        }
    }
}
