/*
 * Shows a server list DataTable in a grid with a fixed set of 23 columns. The constructor stores
 * the table and the sizing choice lists, then InitDataGridView builds the grid. It checks the
 * column count first, then adds one grid column per table column in table order, filling the combo
 * box columns from the choice lists. Finally it binds each grid column to its table column by name
 * and sets the table as the data source. The table's column order must match the order the columns
 * are created here, since names are taken by position.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalroDex.Planning.UserForm
{
    /// <summary>
    /// 処理概要：サーバ情報一覧表示クラス
    /// </summary>
    class ServerListView : DataGridView
    {
        // テーブル列数（シート定義用）
        private const int NUMOF_DATATABLE_COLUMN = 23;

        /// <summary>
        /// Bound table; the grid's edits go to it through DataSource.
        /// </summary>
        private DataTable dtServerList;
        /// <summary>
        /// Supplies the item lists for the group, rate and size combo box columns.
        /// </summary>
        private ZalroDex.Planning.Function.SizingConditionChoices structSzgCondition;

        public ServerListView(DataTable dataTblServerList, ZalroDex.Planning.Function.SizingConditionChoices SzgCdt)
        {
            this.dtServerList = dataTblServerList;
            this.structSzgCondition = SzgCdt;
            // The fields are passed by ref, but InitDataGridView only reads them and never
            // reassigns them.
            InitDataGridView(ref dtServerList, ref structSzgCondition);
        }

        /// <summary>
        /// サーバ情報一覧表示設定
        /// </summary>
        private void InitDataGridView(ref DataTable dtList, ref ZalroDex.Planning.Function.SizingConditionChoices inSzgCdt)
        {
            // No Bottom anchor, so the grid widens with its parent but keeps its height.
            Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            
            // 列数チェック
            if (dtList.Columns.Count != NUMOF_DATATABLE_COLUMN)
            {
                // Thrown before any column is added, so a table with, say, 22 or 24 columns leaves
                // the grid with no columns and no data source.
                Exception err = new Exception("Invalid DataTable Columns !");
                throw err;
            }

            //列の自動作成を禁止
            this.AutoGenerateColumns = false;

            // Index into dtList.Columns, advanced by each column block. Column 0 names the check
            // box, then i becomes 1 for the ID column, and so on; after the last block i is 23.
            int i = 0;

            //選択
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
            checkBoxColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(checkBoxColumn);

            //ID
            DataGridViewTextBoxColumn idColumn = new DataGridViewTextBoxColumn();
            idColumn.Name = dtList.Columns[i++].ColumnName;
            // Hidden, but still added and bound, so the row's ID stays in the table.
            idColumn.Visible = false;
            this.Columns.Add(idColumn);

            //サーバ名
            DataGridViewTextBoxColumn sysColumn = new DataGridViewTextBoxColumn();
            sysColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(sysColumn);

            //グループマーク
            DataGridViewComboBoxColumn grpColumn = new DataGridViewComboBoxColumn();
            grpColumn.Name = dtList.Columns[i++].ColumnName;

            // Every value in GroupMark becomes a selectable item. A table cell whose value is not
            // among the items can raise the grid's DataError when it is shown.
            grpColumn.Items.AddRange(inSzgCdt.GroupMark); 
            this.Columns.Add(grpColumn);

            //稼働率
            DataGridViewComboBoxColumn rateSrcColumn = new DataGridViewComboBoxColumn();
            rateSrcColumn.Name = dtList.Columns[i++].ColumnName;
            // The source rate items below are added as doubles to match this value type.
            rateSrcColumn.ValueType = typeof(System.Double);

            // The foreach's declared type converts each RateSrc element to double, so the cast on
            // the next line does not change the value.
            foreach (double srcRate in inSzgCdt.RateSrc)
            {
                double srcRateItem = (double)srcRate;
                rateSrcColumn.Items.Add(srcRateItem);
            }
            this.Columns.Add(rateSrcColumn);

            //稼働率
            DataGridViewComboBoxColumn rateDesColumn = new DataGridViewComboBoxColumn();
            rateDesColumn.Name = dtList.Columns[i++].ColumnName;
            // Unlike the source rate column, this column's items are added as given, with no
            // ValueType set.
            rateDesColumn.Items.AddRange(inSzgCdt.RateDes);
            this.Columns.Add(rateDesColumn);
            
            // サイズタイプ
            DataGridViewComboBoxColumn sizColumn = new DataGridViewComboBoxColumn();
            sizColumn.Name = dtList.Columns[i++].ColumnName;
            // Size type items are added as strings, matching this value type.
            sizColumn.ValueType = typeof(System.String);
            foreach (string sizType in inSzgCdt.SizType)
            {
                sizColumn.Items.Add(sizType);
            }
            this.Columns.Add(sizColumn);

            // CPUコア数
            DataGridViewTextBoxColumn cpuCoreColumn = new DataGridViewTextBoxColumn();
            cpuCoreColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(cpuCoreColumn);

            // メモリ
            DataGridViewTextBoxColumn memoriColumn = new DataGridViewTextBoxColumn();
            memoriColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(memoriColumn);

            // CPUルール値
            DataGridViewTextBoxColumn cpuTagetColumn = new DataGridViewTextBoxColumn();
            cpuTagetColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(cpuTagetColumn);

            // メモリルール値
            DataGridViewTextBoxColumn memoryTargetColumn = new DataGridViewTextBoxColumn();
            memoryTargetColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(memoryTargetColumn);

            // CPUキャパシティ
            DataGridViewTextBoxColumn cpuCapacityColumn = new DataGridViewTextBoxColumn();
            cpuCapacityColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(cpuCapacityColumn);

            // メモリキャパシティ
            DataGridViewTextBoxColumn memoryCapacityColumn = new DataGridViewTextBoxColumn();
            memoryCapacityColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(memoryCapacityColumn);

            // CPU使用率ave
            DataGridViewTextBoxColumn cpuUsageAveColumn = new DataGridViewTextBoxColumn();
            cpuUsageAveColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(cpuUsageAveColumn);

            // CPU使用率max
            DataGridViewTextBoxColumn cpuUsageMaxColumn = new DataGridViewTextBoxColumn();
            cpuUsageMaxColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(cpuUsageMaxColumn);

            // メモリ使用率ave
            DataGridViewTextBoxColumn memoryUsageAveColumn = new DataGridViewTextBoxColumn();
            memoryUsageAveColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(memoryUsageAveColumn);

            // メモリ使用率max
            DataGridViewTextBoxColumn memoryUsageMaxColumn = new DataGridViewTextBoxColumn();
            memoryUsageMaxColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(memoryUsageMaxColumn);

            // CPU適正値
            DataGridViewTextBoxColumn cpuOptimalValueColumn = new DataGridViewTextBoxColumn();
            cpuOptimalValueColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(cpuOptimalValueColumn);

            // メモリ適正値
            DataGridViewTextBoxColumn memoryOptimalValueColumn = new DataGridViewTextBoxColumn();
            memoryOptimalValueColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(memoryOptimalValueColumn);

            // CPUペナルティ
            DataGridViewTextBoxColumn cpuPenaltyColumn = new DataGridViewTextBoxColumn();
            cpuPenaltyColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(cpuPenaltyColumn);

            // メモリペナルティ
            DataGridViewTextBoxColumn memoryPenaltyColumn = new DataGridViewTextBoxColumn();
            memoryPenaltyColumn.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(memoryPenaltyColumn);

            // その他項目
            DataGridViewTextBoxColumn additionalColumn1 = new DataGridViewTextBoxColumn();
            // The last two blocks take table columns 21 and 22, which brings the total to 23, the
            // number checked above.
            additionalColumn1.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(additionalColumn1);

            // その他項目
            DataGridViewTextBoxColumn additionalColumn2 = new DataGridViewTextBoxColumn();
            additionalColumn2.Name = dtList.Columns[i++].ColumnName;
            this.Columns.Add(additionalColumn2);

            // 初期化
            {
                // Reuses i as a grid column index. Grid column n was named from table column n, so
                // each column's DataPropertyName equals its own Name.
                i = 0;
                // ColumnCount is 23 here, so the loop stays within dtList.Columns, whose count was
                // checked earlier.
                for (; i < this.ColumnCount; i++)
                    this.Columns[i].DataPropertyName = dtList.Columns[i].ColumnName;
                // Set after DataPropertyName is filled in. Because AutoGenerateColumns is false,
                // only the columns built above are shown, each bound to the table column with the
                // same name.
                this.DataSource = dtList;
            }
        }
    }
}
