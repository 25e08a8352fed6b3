/*
 * Fills the right-hand detail grids of the EFI boot settings screen for the adapter row selected
 * in dgvdEfiEnable, then updates two warning labels. detailSettingViewChange reads the WWN from
 * the selected row and looks it up in dctDitailData for the shown values and in dctDitailBackData
 * for the values put in each grid's BackGrid. Selecting the ClmId_BootFunc column shows the
 * one-row function grid, and any other column shows the eight-row boot device grid. Combo-box
 * choices and read-only flags are rebuilt on every call from the adapter name, dctHBAMode, the
 * NW_PWR facility and the LPAR states. Each grid is built on the first call and its rows are
 * overwritten in place after that, and CheckWarningIconView runs last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Common.Controls;
using ZalroDex.Configuration;
using ZalroDex.Viewer.Common;

namespace ZalroDex.LparConf.HVM_Screen
{
    public partial class EfiBootSetting : ConfigCommonUC
    {
        /// <summary>
        /// Shows the detail view for the cell that is current in dgvdEfiEnable. Both detail grids
        /// are shared by every WWN: row 0 of dgvdDetailFunc and rows 0 to 7 of dgvdDetailDevice are
        /// rewritten for whichever adapter is selected. Read-only flags and combo-box lists are
        /// therefore recomputed on every call. The early returns skip CheckWarningIconView, so the
        /// warning labels keep their previous state in those cases.
        /// </summary>
        private void detailSettingViewChange()
        {
            // Nothing is redrawn while radioButton1 is unchecked, so the DHCP/CHAP grids and the
            // labels are left as they are.
            if (radioButton1.Checked==false)
            {
                return;
            }

            // Only the function grid or the device grid belongs to this view, so the DHCP and CHAP
            // grids are hidden before either branch runs.
            dgvdDHCPDetail.Visible = false;
            dgvdCHAPDetail.Visible = false;

            // The current cell's column picks the view: the boot-function column sets viewMode 1
            // and any other column sets viewMode 2. CurrentCell is dereferenced directly, so a
            // cell must be current when this is called.
            if (dgvdEfiEnable.CurrentCell.ColumnIndex == this.ClmId_BootFunc)//機能項目を選択
            {
                viewMode = 1;
                toolStripLabel3.Text = "Detail Setting";
                //WWNをキーに各辞書を参照し、検索できない場合はSKIP
                int currentRow = dgvdEfiEnable.CurrentCell.RowIndex;
                // The WWN cell of the selected row is the key for every dictionary below. Its
                // Value is converted with ToString, so the cell has to hold a value.
                string WWN = dgvdEfiEnable[ClmId_WWN, currentRow].Value.ToString();
                // This branch needs the adapter name as well as both data sets, because the
                // adapter name decides the data-rate choices and whether the port-ID column can be
                // edited. If any of the three is missing, both detail grids are hidden and the
                // method ends before any grid is touched.
                if (this.dctDitailData.ContainsKey(WWN) == false ||
                    this.dctDitailBackData.ContainsKey(WWN) == false ||
                    this.dctAdptName.ContainsKey(WWN) == false)
                {
                    dgvdDetailDevice.Visible = false;
                    dgvdDetailFunc.Visible = false;
                    return;
                }
                //アダプター情報と辞書値を取得
                string adptName = this.dctAdptName[WWN];

                // Set to true as soon as one LPAR in hvm.ListLpar has status "ACT". The loop stops
                // at the first match. When this is true and the adapter is not in HBA mode, the
                // three editable columns are locked below.
                bool checkDistributeCorrectly = false;
                foreach (CLparData lpar in hvm.ListLpar)
                {
                    if (lpar.Status.Equals("ACT"))
                    {
                        checkDistributeCorrectly = true;
                        break;
                    }
                }
                // Only the function grid is shown in this view. The device grid is hidden even if
                // it was filled earlier.
                dgvdDetailDevice.Visible = false;
                dgvdDetailFunc.Visible = true;
                CFcBootFuncData newData = this.dctDitailData[WWN];
                CFcBootFuncData backData = this.dctDitailBackData[WWN];

                //ComboBoxは初期化
                DataGridViewComboBoxColumn conTypeColumn = (DataGridViewComboBoxColumn)dgvdDetailFunc.Columns[this.ClmId_ConnectType];
                // The connect-type list is rebuilt as Auto/PointToPoint/Loop on every call. For a
                // 16G adapter the branch below clears it again and replaces it.
                conTypeColumn.Items.Clear();
                conTypeColumn.Items.Add("Auto");
                conTypeColumn.Items.Add("PointToPoint");
                conTypeColumn.Items.Add("Loop");
                DataGridViewComboBoxColumn dateRateColumn = (DataGridViewComboBoxColumn)dgvdDetailFunc.Columns[this.ClmId_DataRate];
                dateRateColumn.Items.Clear();
                // The data-rate choices depend on the adapter name, tested in this order: "4G",
                // "8G", "10G", "16G". The first substring that matches wins. For example, a name
                // containing "8G" gets Auto, 2G, 4G and 8G. A name that matches none of the four
                // leaves the data-rate list empty after the Clear above.
                if (adptName.Contains("4G"))
                {
                    dateRateColumn.Items.Add("Auto");
                    dateRateColumn.Items.Add("1G");
                    dateRateColumn.Items.Add("2G");
                    dateRateColumn.Items.Add("4G");
                }
                else if (adptName.Contains("8G"))
                {
                    dateRateColumn.Items.Add("Auto");
                    dateRateColumn.Items.Add("2G");
                    dateRateColumn.Items.Add("4G");
                    dateRateColumn.Items.Add("8G");
                }
                else if (adptName.Contains("10G"))
                {
                    dateRateColumn.Items.Add("Auto");
                    dateRateColumn.Items.Add("10G");
                }
                else if (adptName.Contains("16G"))
                {
                    // For 16G adapters the connect-type list is rebuilt without "Loop". "FC-AL" is
                    // offered only when the stored data rate is not "16G".
                    DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)dgvdDetailFunc.Columns[this.ClmId_ConnectType];
                    column.Items.Clear();
                    column.Items.Add("Auto");
                    column.Items.Add("PointToPoint");
                    string dataRate = newData.DataRate;
                    if (dataRate.Equals("16G") == false)
                    {
                        column.Items.Add("FC-AL");
                    }
                    // ConType and DataRate limit each other. A stored "FC-AL" removes 16G from the
                    // rate list, and a stored "16G" removes FC-AL from the connect list. For
                    // example, DataRate "16G" with ConType "PointToPoint" gives connect choices
                    // Auto and PointToPoint, and rate choices Auto, 4G, 8G and 16G.
                    string conType = newData.ConType;

                    dateRateColumn.Items.Add("Auto");
                    dateRateColumn.Items.Add("4G");
                    dateRateColumn.Items.Add("8G");
                    if (conType.Equals("FC-AL") == false)
                    {
                        dateRateColumn.Items.Add("16G");
                    }
                }
                //MultiplePortIDの設定
                bool MulLock = false;
                // A port ID other than "*" can be switched between Enable and Disable. A stored
                // "*" becomes the only choice, and MulLock later makes that cell read-only.
                if (newData.MultiplePortID.Equals("*") == false)
                {
                    DataGridViewComboBoxColumn MulPortColumn = (DataGridViewComboBoxColumn)dgvdDetailFunc.Columns[this.ClmId_MultiplePortId];
                    MulPortColumn.Items.Clear();
                    MulPortColumn.Items.Add("Enable");
                    MulPortColumn.Items.Add("Disable");
                    MulLock = false;

                }
                else
                {
                    DataGridViewComboBoxColumn MulPortColumn = (DataGridViewComboBoxColumn)dgvdDetailFunc.Columns[this.ClmId_MultiplePortId];
                    MulPortColumn.Items.Clear();
                    MulPortColumn.Items.Add("*");
                    MulLock=true;
                }
                // With no rows, the function grid is built for the first time. Its single row is
                // added and filled between DiffServiceStop and DiffServiceStart. This path writes
                // no BackGrid values, and the refresh branch below is the one that sets them.
                if (dgvdDetailFunc.Rows.Count == 0)
                {
                    dgvdDetailFunc.DiffServiceStop();
                    int newRowIndex = dgvdDetailFunc.Rows.Add();//右テーブルに行を追加
                    dgvdDetailFunc[ClmId_ConnectType, newRowIndex].Value = newData.ConType;
                    dgvdDetailFunc[ClmId_DataRate, newRowIndex].Value = newData.DataRate;
                    // dctHBAMode is indexed without a ContainsKey check, so the WWN must be a key
                    // there too once the checks above have passed.
                    if (dctHBAMode[WWN] == false)
                    {
                        // When HBA mode is off, the columns are locked if the NW_PWR facility is
                        // disabled. They are also locked if any LPAR is active. Only when neither
                        // holds do connect type and data rate become editable.
                        if (hvm.isFacEnable(FacilityName.NW_PWR) == false)
                        {
                            dgvdDetailFunc.Columns[this.ClmId_ConnectType].ReadOnly = true;
                            dgvdDetailFunc.Columns[this.ClmId_DataRate].ReadOnly = true;
                            dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = true;
                        }
                        else if (checkDistributeCorrectly == true)
                        {
                            dgvdDetailFunc.Columns[this.ClmId_ConnectType].ReadOnly = true;
                            dgvdDetailFunc.Columns[this.ClmId_DataRate].ReadOnly = true;
                            dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = true;
                        }
                        else
                        {
                            // Connect type and data rate are editable here. The multiple-port-ID
                            // column is unlocked only for adapter names containing "16G".
                            dgvdDetailFunc.Columns[this.ClmId_ConnectType].ReadOnly = false;
                            dgvdDetailFunc.Columns[this.ClmId_DataRate].ReadOnly = false;
                            if (adptName.Contains("16G"))
                            {
                                dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = false;
                            }
                            else
                            {
                                dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = true;
                            }
                        }
                    }
                    else
                    {
                        // In HBA mode the facility and LPAR checks are skipped, and only the 16G
                        // rule decides whether the port-ID column is locked.
                        dgvdDetailFunc.Columns[this.ClmId_ConnectType].ReadOnly = false;
                        dgvdDetailFunc.Columns[this.ClmId_DataRate].ReadOnly = false;
                        if (adptName.Contains("16G"))
                        {
                            dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = false;
                        }
                        else
                        {
                            dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = true;
                        }
                    }
                    // A spin-up delay stored as "0" is shown as "Disable". Any other string is
                    // shown as it is.
                    if (    newData.SpinDelay == "0")
                    {
                        this.dgvdDetailFunc[ClmId_SpinupDelay, newRowIndex].Value = "Disable";
                    }
                    else
                    {
                        this.dgvdDetailFunc[ClmId_SpinupDelay, newRowIndex].Value = newData.SpinDelay;
                    }
                    this.dgvdDetailFunc[ClmId_LoginDelay, newRowIndex].Value = newData.LoginDelay.Replace("sec", "");//単位が付与された状態で配布されるため、ビューでは単位無しで表示
                    this.dgvdDetailFunc[ClmId_Persistent, newRowIndex].Value = newData.PersBind;
                    this.dgvdDetailFunc[ClmId_ForceDefault, newRowIndex].Value = newData.ForcePara;
                    this.dgvdDetailFunc[ClmId_MultiplePortId, newRowIndex].Value = newData.MultiplePortID;
                    // This per-cell lock overrides the column setting, so a "*" port ID stays
                    // read-only even on an editable 16G adapter. The refresh branch sets this cell
                    // lock again.
                    this.dgvdDetailFunc[ClmId_MultiplePortId, newRowIndex].ReadOnly = MulLock;
                    // 選択枠色の変更
                    this.dgvdDetailFunc.RowBorderColor = myColor;
                    // The row border colour and the cell diff colour are set on every call, in
                    // both the first-build path and the refresh path.
                    this.dgvdDetailFunc.CellDiffColor = ChangeColor;
                    dgvdDetailFunc.DiffServiceStart();
                }
                else
                {
                    // With the row already present, each field is written twice: newData goes to
                    // the visible cell and backData goes to the same cell of BackGrid.
                    // CellDiffColor is set afterwards so that a cell can be coloured when the two
                    // values differ.
                    dgvdDetailFunc[this.ClmId_ConnectType, 0].Value = newData.ConType;
                    dgvdDetailFunc.BackGrid[this.ClmId_ConnectType, 0].Value = backData.ConType;

                    dgvdDetailFunc[this.ClmId_DataRate, 0].Value = newData.DataRate;
                    dgvdDetailFunc.BackGrid[this.ClmId_DataRate, 0].Value = backData.DataRate;

                    dgvdDetailFunc[this.ClmId_MultiplePortId, 0].Value = newData.MultiplePortID;
                    dgvdDetailFunc.BackGrid[this.ClmId_MultiplePortId, 0].Value = backData.MultiplePortID;

                    // Same read-only rules as in the first-build path. They are re-evaluated here
                    // because the selected WWN, its HBA mode and the LPAR states may have changed
                    // since the grid was built.
                    if (dctHBAMode[WWN] == false)
                    {
                        //既存の処理
                        if (hvm.isFacEnable(FacilityName.NW_PWR) == false)
                        {
                            dgvdDetailFunc.Columns[this.ClmId_ConnectType].ReadOnly = true;
                            dgvdDetailFunc.Columns[this.ClmId_DataRate].ReadOnly = true;
                            dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = true;
                        }
                        else if (checkDistributeCorrectly == true)
                        {
                            dgvdDetailFunc.Columns[this.ClmId_ConnectType].ReadOnly = true;
                            dgvdDetailFunc.Columns[this.ClmId_DataRate].ReadOnly = true;
                            dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = true;
                        }
                        else
                        {
                            dgvdDetailFunc.Columns[this.ClmId_ConnectType].ReadOnly = false;
                            dgvdDetailFunc.Columns[this.ClmId_DataRate].ReadOnly = false;
                            //16Gだけ編集可能
                            if (adptName.Contains("16G"))
                            {
                                dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = false;
                            }
                            else
                            {
                                dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = true;
                            }
                        }                    
                    }
                    else
                    {
                        dgvdDetailFunc.Columns[this.ClmId_ConnectType].ReadOnly = false;
                        dgvdDetailFunc.Columns[this.ClmId_DataRate].ReadOnly = false;
                        //16Gだけ編集可能
                        if (adptName.Contains("16G"))
                        {
                            dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = false;
                        }
                        else
                        {
                            dgvdDetailFunc.Columns[this.ClmId_MultiplePortId].ReadOnly = true;
                        }
                      
                    }

                    // The "0" to "Disable" mapping is applied to newData and to backData alike. If
                    // only one side were mapped, an unchanged value of "0" would not match between
                    // the grid and BackGrid.
                    if (newData.SpinDelay == "0")
                    {
                        this.dgvdDetailFunc[ClmId_SpinupDelay, 0].Value = "Disable";
                    }
                    else
                    {
                        this.dgvdDetailFunc[ClmId_SpinupDelay, 0].Value = newData.SpinDelay;
                    }
                    if (backData.SpinDelay == "0")
                    {
                        this.dgvdDetailFunc.BackGrid[ClmId_SpinupDelay, 0].Value = "Disable";
                    }
                    else
                    {
                        this.dgvdDetailFunc.BackGrid[ClmId_SpinupDelay, 0].Value = backData.SpinDelay;
                    }

                    // The "sec" unit is removed from both sides, so "10sec" is shown and compared
                    // as "10".
                    this.dgvdDetailFunc[ClmId_LoginDelay, 0].Value = newData.LoginDelay.Replace("sec", "");
                    this.dgvdDetailFunc.BackGrid[ClmId_LoginDelay, 0].Value = backData.LoginDelay.Replace("sec", "");

                    this.dgvdDetailFunc[ClmId_Persistent, 0].Value = newData.PersBind;
                    this.dgvdDetailFunc.BackGrid[ClmId_Persistent, 0].Value = backData.PersBind;

                    this.dgvdDetailFunc[ClmId_ForceDefault, 0].Value = newData.ForcePara;
                    this.dgvdDetailFunc.BackGrid[ClmId_ForceDefault, 0].Value = backData.ForcePara;
                    this.dgvdDetailFunc[ClmId_MultiplePortId, 0].ReadOnly = MulLock;
                    //Exchangeボタンで変更されたかどうか見やすくするため、着色設定
                    this.dgvdDetailFunc.RowBorderColor = myColor;
                    this.dgvdDetailFunc.CellDiffColor = ChangeColor;
                }
            }
            else
            {
                // Any column other than the boot-function column opens the boot device list. The
                // device grid is made visible before the key check, and the check hides it again
                // if the WWN is missing.
                viewMode = 2;
                toolStripLabel3.Text = "Boot Device List Setting";
                dgvdDetailDevice.Visible = true;
                dgvdDetailFunc.Visible = false;
                int currentRow = dgvdEfiEnable.CurrentCell.RowIndex;
                string WWN = dgvdEfiEnable[ClmId_WWN, currentRow].Value.ToString();
                // This view needs only the two data sets. The adapter name is not used here, so
                // dctAdptName is not checked.
                if (this.dctDitailData.ContainsKey(WWN) == false ||
                    this.dctDitailBackData.ContainsKey(WWN) == false)
                {
                    dgvdDetailDevice.Visible = false;
                    dgvdDetailFunc.Visible = false;
                    return;
                }
                CFcBootFuncData newData = this.dctDitailData[WWN];
                CFcBootFuncData backData = this.dctDitailBackData[WWN];
                // First call: eight rows are added, one for each of BootDev1 to BootDev8, between
                // DiffServiceStop and DiffServiceStart. The refresh branch later addresses these
                // rows by fixed indexes 0 to 7.
                if (dgvdDetailDevice.Rows.Count == 0)
                {
                    dgvdDetailDevice.DiffServiceStop();
                    int newRowIndex = dgvdDetailDevice.Rows.Add();//右テーブルに行を追加
                    // Reused for all eight entries. After a Split it refers to the array Split
                    // returned, and the placeholder branch writes into whichever array it holds at
                    // that point.
                    string[] paramString=new string[2];
                    // A stored entry is split at ':' into the value shown in SettingParam and the
                    // LU number. For example, "500000E0:0003" gives "500000E0" and "0003". An
                    // empty or null entry shows the zero placeholders instead.
                    if (!string.IsNullOrEmpty(newData.BootDev1))
                    {
                        paramString = newData.BootDev1.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    // SettingName is the 1-based position of the row, 1 to 8. It is written only
                    // here, because the refresh branch never changes it.
                    dgvdDetailDevice["SettingName", newRowIndex].Value = newRowIndex + 1;
                    dgvdDetailDevice["SettingParam", newRowIndex].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", newRowIndex].Value = paramString[1];

                    // The next seven blocks repeat the same split-or-placeholder step for BootDev2
                    // to BootDev8 in order. Row order is boot-device order.
                    newRowIndex = dgvdDetailDevice.Rows.Add();//右テーブルに行を追加
                    if (!string.IsNullOrEmpty(newData.BootDev2))
                    {
                        paramString = newData.BootDev2.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }

                    dgvdDetailDevice["SettingName", newRowIndex].Value = newRowIndex + 1;
                    dgvdDetailDevice["SettingParam", newRowIndex].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", newRowIndex].Value = paramString[1];
                    newRowIndex = dgvdDetailDevice.Rows.Add();//右テーブルに行を追加
                    if (!string.IsNullOrEmpty(newData.BootDev3))
                    {
                        paramString = newData.BootDev3.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingName", newRowIndex].Value = newRowIndex + 1;
                    dgvdDetailDevice["SettingParam", newRowIndex].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", newRowIndex].Value = paramString[1];
                    newRowIndex = dgvdDetailDevice.Rows.Add();//右テーブルに行を追加
                    if (!string.IsNullOrEmpty(newData.BootDev4))
                    {
                        paramString = newData.BootDev4.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingName", newRowIndex].Value = newRowIndex + 1;
                    dgvdDetailDevice["SettingParam", newRowIndex].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", newRowIndex].Value = paramString[1];
                    newRowIndex = dgvdDetailDevice.Rows.Add();//右テーブルに行を追加
                    if (!string.IsNullOrEmpty(newData.BootDev5))
                    {
                        paramString = newData.BootDev5.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingName", newRowIndex].Value = newRowIndex + 1;
                    dgvdDetailDevice["SettingParam", newRowIndex].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", newRowIndex].Value = paramString[1];
                    newRowIndex = dgvdDetailDevice.Rows.Add();//右テーブルに行を追加
                    if (!string.IsNullOrEmpty(newData.BootDev6))
                    {
                        paramString = newData.BootDev6.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingName", newRowIndex].Value = newRowIndex + 1;
                    dgvdDetailDevice["SettingParam", newRowIndex].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", newRowIndex].Value = paramString[1];
                    newRowIndex = dgvdDetailDevice.Rows.Add();//右テーブルに行を追加
                    if (!string.IsNullOrEmpty(newData.BootDev7))
                    {
                        paramString = newData.BootDev7.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingName", newRowIndex].Value = newRowIndex + 1;
                    dgvdDetailDevice["SettingParam", newRowIndex].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", newRowIndex].Value = paramString[1];
                    newRowIndex = dgvdDetailDevice.Rows.Add();//右テーブルに行を追加
                    if (!string.IsNullOrEmpty(newData.BootDev8))
                    {
                        paramString = newData.BootDev8.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingName", newRowIndex].Value = newRowIndex + 1;
                    dgvdDetailDevice["SettingParam", newRowIndex].Value = paramString[0];
                    // The device grid gets the same border and diff colours as the function grid.
                    dgvdDetailDevice["SettingLuNo", newRowIndex].Value = paramString[1];
                    // 選択枠色の変更
                    this.dgvdDetailDevice.RowBorderColor = myColor;
                    this.dgvdDetailDevice.CellDiffColor = ChangeColor;
                    dgvdDetailDevice.DiffServiceStart();
                }
                else
                {
                    // Refresh path: the eight existing rows are overwritten in place. paramString
                    // holds the newData split for the visible grid and backParamString holds the
                    // backData split for BackGrid.
                    string[] paramString = new string[2];
                    string[] backParamString = new string[2];
                    // Each entry follows the same rule as in the first build. An empty value shows
                    // the zero placeholders, so CheckWarningIconView still finds a value in every
                    // SettingParam cell.
                    if (!string.IsNullOrEmpty(newData.BootDev1))
                    {
                        paramString = newData.BootDev1.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingParam", 0].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", 0].Value = paramString[1];

                    // The back value is parsed with the same rule. An entry that is empty on both
                    // sides therefore shows the same placeholder in the grid and in BackGrid.
                    if (!string.IsNullOrEmpty(backData.BootDev1))
                    {
                        backParamString = backData.BootDev1.Split(':');
                    }
                    else
                    {
                        backParamString[0] = "0000000000000000";
                        backParamString[1] = "0000";
                    }
                    // BackGrid holds the backData side of row 0 for comparison with the visible
                    // cells.
                    dgvdDetailDevice.BackGrid["SettingParam", 0].Value = backParamString[0];
                    dgvdDetailDevice.BackGrid["SettingLuNo", 0].Value = backParamString[1];

                    // 2 ブート優先デバイス WWN[1]
                    if (!string.IsNullOrEmpty(newData.BootDev2))
                    {
                        // Row 1 is boot device 2. The new/back pattern repeats through row 7.
                        paramString = newData.BootDev2.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingParam", 1].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", 1].Value = paramString[1];
                    if (!string.IsNullOrEmpty(backData.BootDev2))
                    {
                        backParamString = backData.BootDev2.Split(':');
                    }
                    else
                    {
                        backParamString[0] = "0000000000000000";
                        backParamString[1] = "0000";
                    }
                    dgvdDetailDevice.BackGrid["SettingParam", 1].Value = backParamString[0];
                    dgvdDetailDevice.BackGrid["SettingLuNo", 1].Value = backParamString[1];

                    // 3 ブート優先デバイス WWN[2]
                    if (!string.IsNullOrEmpty(newData.BootDev3))
                    {
                        paramString = newData.BootDev3.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingParam", 2].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", 2].Value = paramString[1];
                    if (!string.IsNullOrEmpty(backData.BootDev3))
                    {
                        backParamString = backData.BootDev3.Split(':');
                    }
                    else
                    {
                        backParamString[0] = "0000000000000000";
                        backParamString[1] = "0000";
                    }
                    dgvdDetailDevice.BackGrid["SettingParam", 2].Value = backParamString[0];
                    dgvdDetailDevice.BackGrid["SettingLuNo", 2].Value = backParamString[1];

                    // 4 ブート優先デバイス WWN[3]
                    if (!string.IsNullOrEmpty(newData.BootDev4))
                    {
                        paramString = newData.BootDev4.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingParam", 3].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", 3].Value = paramString[1];
                    if (!string.IsNullOrEmpty(backData.BootDev4))
                    {
                        backParamString = backData.BootDev4.Split(':');
                    }
                    else
                    {
                        backParamString[0] = "0000000000000000";
                        backParamString[1] = "0000";
                    }
                    dgvdDetailDevice.BackGrid["SettingParam", 3].Value = backParamString[0];
                    dgvdDetailDevice.BackGrid["SettingLuNo", 3].Value = backParamString[1];

                    // 5 ブート優先デバイス WWN[4]
                    if (!string.IsNullOrEmpty(newData.BootDev5))
                    {
                        paramString = newData.BootDev5.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingParam", 4].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", 4].Value = paramString[1];

                    if (!string.IsNullOrEmpty(backData.BootDev5))
                    {
                        backParamString = backData.BootDev5.Split(':');
                    }
                    else
                    {
                        backParamString[0] = "0000000000000000";
                        backParamString[1] = "0000";
                    }
                    dgvdDetailDevice.BackGrid["SettingParam", 4].Value = backParamString[0];
                    dgvdDetailDevice.BackGrid["SettingLuNo", 4].Value = backParamString[1];

                    // 6 ブート優先デバイス WWN[5]
                    if (!string.IsNullOrEmpty(newData.BootDev6))
                    {
                        paramString = newData.BootDev6.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingParam", 5].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", 5].Value = paramString[1];
                    if (!string.IsNullOrEmpty(backData.BootDev6))
                    {
                        backParamString = backData.BootDev6.Split(':');
                    }
                    else
                    {
                        backParamString[0] = "0000000000000000";
                        backParamString[1] = "0000";
                    }
                    dgvdDetailDevice.BackGrid["SettingParam", 5].Value = backParamString[0];
                    dgvdDetailDevice.BackGrid["SettingLuNo", 5].Value = backParamString[1];

                    // 7 ブート優先デバイス WWN[6]
                    if (!string.IsNullOrEmpty(newData.BootDev7))
                    {
                        paramString = newData.BootDev7.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    dgvdDetailDevice["SettingParam", 6].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", 6].Value = paramString[1];
                    if (!string.IsNullOrEmpty(backData.BootDev7))
                    {
                        backParamString = backData.BootDev7.Split(':');
                    }
                    else
                    {
                        backParamString[0] = "0000000000000000";
                        backParamString[1] = "0000";
                    }
                    dgvdDetailDevice.BackGrid["SettingParam", 6].Value = backParamString[0];
                    dgvdDetailDevice.BackGrid["SettingLuNo", 6].Value = backParamString[1];

                    // 8 ブート優先デバイス WWN[7]
                    if (!string.IsNullOrEmpty(newData.BootDev8))
                    {
                        paramString = newData.BootDev8.Split(':');
                    }
                    else
                    {
                        paramString[0] = "0000000000000000";
                        paramString[1] = "0000";
                    }
                    // Row 7, the eighth boot device, is the last row. The grid is assumed to hold
                    // exactly the eight rows created by the first build.
                    dgvdDetailDevice["SettingParam", 7].Value = paramString[0];
                    dgvdDetailDevice["SettingLuNo", 7].Value = paramString[1];
                    if (!string.IsNullOrEmpty(backData.BootDev8))
                    {
                        backParamString = backData.BootDev8.Split(':');
                    }
                    else
                    {
                        backParamString[0] = "0000000000000000";
                        backParamString[1] = "0000";
                    }
                    dgvdDetailDevice.BackGrid["SettingParam", 7].Value = backParamString[0];
                    dgvdDetailDevice.BackGrid["SettingLuNo", 7].Value = backParamString[1];
                    // 選択枠色の変更
                    this.dgvdDetailDevice.RowBorderColor = myColor;
                    this.dgvdDetailDevice.CellDiffColor = ChangeColor;
                }
            }
            // Runs after either view has been filled, so the labels reflect the grids as they were
            // just written.
            CheckWarningIconView();

        }
        /// <summary>
        /// Updates two warning labels from grid contents. toolStripLabel6 is shown when every boot
        /// device row holds the zero placeholder in SettingParam. toolStripLabel7 is shown when any
        /// adapter row has "Disable" in the ClmId_SelectDevEnable column. It reads dgvdDetailDevice
        /// even while the function view is shown.
        /// </summary>
        private void CheckWarningIconView()
        {
            // Label 6 is set visible at each row and hidden at the first row whose SettingParam is
            // not the placeholder. For example, eight placeholder rows leave it visible, and one
            // real device hides it. If the grid has no rows, the loop does not run and the label
            // keeps its previous state.
            foreach (DataGridViewRow row in dgvdDetailDevice.Rows)
            {
                toolStripLabel6.Visible = true;
                // This comparison uses the same 16-character placeholder that the fill code writes
                // for empty entries. If one string is changed, the other must be changed with it.
                if (row.Cells["SettingParam"].Value.ToString() != "0000000000000000")
                {
                    toolStripLabel6.Visible = false;
                    break;
                }

            }
            // Label 7 works the other way round: it is hidden at each row and shown at the first
            // "Disable" found. With no rows in dgvdEfiEnable, it keeps its previous state.
            foreach (DataGridViewRow row in dgvdEfiEnable.Rows)
            {
                toolStripLabel7.Visible = false;
                if (row.Cells[ClmId_SelectDevEnable].Value.ToString() == "Disable")
                {
                    toolStripLabel7.Visible = true;
                    break;
                }

            }

        }
    }
}
