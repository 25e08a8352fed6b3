/*
 * Reads the EasyStart entries of the event history, keeps only those of type
 * CVirtEventHistoryEasyStart, sorts them newest first and shows one grid row per entry. lstEntry
 * holds the entries in the same order as the grid rows, so a double-clicked row index selects its
 * entry directly. LoadHistory rebuilds the list and the rows together, both when the form loads
 * and when Update is pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZalroDex.Common;

namespace ZalroDex.Configuration.EasyStart
{
    /// <summary>
    /// Easy Start の実行履歴
    /// Lists the Easy Start records of the event history (one row per HVM and run), newest
    /// first; double-clicking a row shows its errors and warnings.
    /// </summary>
    public class FormEasyStartHistory : Form
    {
        private DataGridView dgvHistory;
        private Button btUpdate;
        private Button btClose;
        /// <summary>
        /// Entry i here is grid row i; this list must only be replaced together with the rows.
        /// </summary>
        private List<CVirtEventHistoryEasyStart> lstEntry = new List<CVirtEventHistoryEasyStart>();

        public FormEasyStartHistory()
        {
            InitializeComponent();
            this.Text = EasyStartWords.WINTITLE_EASYSTART_HISTORY + " - Virtage Navigator";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, so the Load event handlers have already run when the rows
            // are filled.
            LoadHistory();
        }

        /// <summary>
        /// 履歴を読み込んで一覧に表示する
        /// </summary>
        /// <returns>表示した件数</returns>
        public int LoadHistory()
        {
            lstEntry = new List<CVirtEventHistoryEasyStart>();
            foreach (VirtEventHistoryEntry e in VirtEventHistory.GetEntryList(FunctionType.EasyStart))
            {
                CVirtEventHistoryEasyStart es = e as CVirtEventHistoryEasyStart;
                if (es != null)
                {
                    lstEntry.Add(es);
                }
            }
            // Comparing b to a gives descending time; List.Sort is not stable, so entries with
            // equal times can come out in any order.
            lstEntry.Sort((a, b) => b.EventTime.CompareTo(a.EventTime));

            dgvHistory.Rows.Clear();
            foreach (CVirtEventHistoryEasyStart es in lstEntry)
            {
                // Values are matched to columns by position, in the 13-column order set in
                // InitializeComponent: date, level icon, result, file name and so on down to the
                // SVP user ID.
                int i = dgvHistory.Rows.Add(es.EventTime.ToString("yyyy/MM/dd HH:mm:ss"), LevelImage(es.EvenLevel), es.Result,
                    es.InputFileName, es.HVM_IP, es.BladeType, es.Partition, es.Initial_Set, es.SMT_Config,
                    es.Comment, es.Infomation, es.SVP_IP, es.SVP_User_ID);
                // Errors take precedence over warnings for the tooltip on the level cell; an entry
                // with neither gets no tooltip.
                if (es.ErrList.Count > 0)
                {
                    dgvHistory.Rows[i].Cells[1].ToolTipText = ES_History_Strings.MSG_ES_ERROR_TOOLTIP_TEXT;
                }
                else if (es.WrnList.Count > 0)
                {
                    dgvHistory.Rows[i].Cells[1].ToolTipText = ES_History_Strings.MSG_ES_WARNING_TOOLTIP_TEXT;
                }
            }
            VirtLog.OpeTrace(LogLevel.Info, "[{0}] Load History Count={1}", this.Name, lstEntry.Count);
            return lstEntry.Count;
        }

        /// <summary>
        /// Error and Warning get their own system icon; any other level gets the information icon.
        /// </summary>
        private static Image LevelImage(HistoryLevel Level)
        {
            switch (Level)
            {
                case HistoryLevel.Error:
                    return SystemIcons.Error.ToBitmap();
                case HistoryLevel.Warning:
                    return SystemIcons.Warning.ToBitmap();
                default:
                    return SystemIcons.Information.ToBitmap();
            }
        }

        private void dgvHistory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1, which this check discards.
            if (e.RowIndex < 0 || e.RowIndex >= lstEntry.Count)
            {
                return;
            }
            CVirtEventHistoryEasyStart es = lstEntry[e.RowIndex];
            MessageBox.Show(this, es.GetHeaderMessage() + "\r\n\r\n" + es.GetDetailMessage(), ES_History_Strings.MSG_FUNCTION_NAME);
        }

        private void InitializeComponent()
        {
            this.dgvHistory = new DataGridView();
            this.btUpdate = new Button();
            this.btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.SuspendLayout();

            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvHistory.Location = new Point(12, 12);
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.Size = new Size(760, 400);
            this.dgvHistory.Columns.Add("Date", ES_History_Strings.TITLE_ES_HISTORY_DATE);
            DataGridViewImageColumn colImg = new DataGridViewImageColumn();
            colImg.Name = "Level";
            colImg.HeaderText = ES_History_Strings.TITLE_ES_HISTORY_ERROR_LEVEL_IMG;
            colImg.ToolTipText = ES_History_Strings.TOOLTIP_ES_HISTORY_ERROR_LEVEL_IMG;
            this.dgvHistory.Columns.Add(colImg);
            this.dgvHistory.Columns.Add("Result", ES_History_Strings.TITLE_ES_HISTORY_RESULT);
            this.dgvHistory.Columns.Add("InputFileName", ES_History_Strings.TITLE_ES_HISTORY_INPUT_FILENAME);
            this.dgvHistory.Columns.Add("HvmIP", ES_History_Strings.TITLE_ES_HISTORY_HVM_IP_VAL);
            this.dgvHistory.Columns.Add("BladeType", ES_History_Strings.TITLE_ES_HISTORY_BLADE_TYPE);
            this.dgvHistory.Columns.Add("Partition", ES_History_Strings.TITLE_ES_HISTORY_PARTITION);
            this.dgvHistory.Columns.Add("InitialSet", ES_History_Strings.TITLE_ES_HISTORY_INITIAL_SET);
            this.dgvHistory.Columns.Add("SMTConfig", ES_History_Strings.TITLE_ES_HISTORY_SMT_CONFIG);
            this.dgvHistory.Columns.Add("Comment", ES_History_Strings.TITLE_ES_HISTORY_COMMENT);
            this.dgvHistory.Columns.Add("Information", ES_History_Strings.TITLE_ES_HISTORY_INFOMATION);
            this.dgvHistory.Columns.Add("SvpIP", ES_History_Strings.TITLE_ES_HISTORY_SVP_IP);
            this.dgvHistory.Columns.Add("SvpUserID", ES_History_Strings.TITLE_ES_HISTORY_SVP_USER_ID);
            this.dgvHistory.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvHistory_CellDoubleClick);

            this.btUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btUpdate.Location = new Point(616, 420);
            this.btUpdate.Size = new Size(75, 23);
            this.btUpdate.Text = "Update";
            this.btUpdate.Click += (s, e) => LoadHistory();

            this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btClose.Location = new Point(697, 420);
            this.btClose.Size = new Size(75, 23);
            this.btClose.Text = "Close";
            this.btClose.Click += (s, e) => this.Close();

            this.ClientSize = new Size(784, 455);
            this.Controls.Add(this.dgvHistory);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.btClose);
            this.Name = "FormEasyStartHistory";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
