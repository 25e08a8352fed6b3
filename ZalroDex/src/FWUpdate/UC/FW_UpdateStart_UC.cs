/*
 * Shows a read-only history grid whose detail columns can be hidden or shown with a check box, and
 * carries its state across instances. Each column records in its Tag whether it is a detail
 * column; SetDetailColumns reads those flags and matches them to the check box, at start-up and on
 * every toggle. A tabFWUpdateWindowInfomation object moves the check box state and three
 * child-window references between instances: GetWindowInfomation fills it from one instance, and
 * the constructor that takes it copies the values into a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Planning.UserForm;

namespace ZalroDex.FWUpdate.UC
{
    /// <summary>
    /// F/W更新タブの開始画面
    /// The page the main window's F/W Update tab shows: the update history grid (titles and
    /// tooltips from FW_UpdateStart_Strings) and the Detail check box. The window state is handed
    /// over (GetWindowInfomation / the constructor) when the main window rebuilds the page.
    /// </summary>
    public class FW_UpdateStart_UC : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private CheckBox chkDetail;
        private DataGridView dgvHistory;

        /// <summary>表示中の子ウィンドウ</summary>
        private ZalroDex.FWUpdate.UserForm.FW_VersionList mfrmFwVerLst = null;
        /// <summary>
        /// Held only to be passed along: copied in from info by the constructor and back out by
        /// GetWindowInfomation.
        /// </summary>
        private ZalroDex.FWUpdate.UserForm.FW_UpdateHistory mfrmUpdateHist = null;
        private ZalroDex.FWUpdate.UserForm.FWUpdate_WizMother mformLicense = null;

        /// <summary>
        /// InitializeComponent must run first, because AddColumn adds columns to dgvHistory, which
        /// it creates.
        /// </summary>
        public FW_UpdateStart_UC()
        {
            InitializeComponent();
            InitHistoryColumns();
        }

        /// <summary>
        /// 前回のウィンドウ情報を引き継いで生成する
        /// </summary>
        public FW_UpdateStart_UC(tabFWUpdateWindowInfomation info) : this()
        {
            // With a null info the defaults stay: Detail unchecked, detail columns hidden, and no
            // child windows.
            if (info != null)
            {
                // A change in Checked raises chkDetail_CheckedChanged, which logs and applies the
                // column visibility again. If the value stays false, no event fires, but
                // InitHistoryColumns has already hidden the detail columns.
                chkDetail.Checked = info.chkDetail;
                mfrmFwVerLst = info.mfrmFwVerLst;
                mfrmUpdateHist = info.mfrmUpdateHist;
                mformLicense = info.mformLicense;
            }
        }

        /// <summary>
        /// ウィンドウ情報の取得
        /// </summary>
        public void GetWindowInfomation(ref tabFWUpdateWindowInfomation info)
        {
            // Because the parameter is ref, a caller may pass null and get a new object back.
            // Otherwise the caller's existing object is filled in place.
            if (info == null)
            {
                info = new tabFWUpdateWindowInfomation();
            }
            info.chkDetail = chkDetail.Checked;
            info.mfrmFwVerLst = mfrmFwVerLst;
            info.mfrmUpdateHist = mfrmUpdateHist;
            info.mformLicense = mformLicense;
        }

        /// <summary>
        /// 更新履歴の列設定: the F/W version and blade columns are shown in Detail mode only.
        /// </summary>
        private void InitHistoryColumns()
        {
            // The order of the calls sets the display order. Columns flagged false are never
            // hidden; FwVerAfterAct through ChassisSN (twelve columns) are flagged true.
            AddColumn("Date", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_DATE, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_DATE, false);
            AddColumn("ErrorLevel", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_ERROR_LEVEL_IMG, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_ERROR_LEVEL_IMG, false);
            AddColumn("Result", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_RESULT, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_RESULT, false);
            AddColumn("HvmId", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_HVM_ID, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_HVM_ID, false);
            AddColumn("HvmIp", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_HVM_IP, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_HVM_IP, false);
            AddColumn("FwVerSel", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_FWVERSION_SELECTION, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_FWVERSION_SELECTION, false);
            AddColumn("FwVerAfterAct", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_FWVERSION_AFTERACT, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_FWVERSION_AFTERACT, true);
            AddColumn("FwVerAfterAlt", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_FWVERSION_AFTERALT, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_FWVERSION_AFTERALT, true);
            AddColumn("FwVerBeforeAct", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_FWVERSION_BEFOREACT, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_FWVERSION_BEFOREACT, true);
            AddColumn("FwVerBeforeAlt", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_FWVERSION_BEFOREALT, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_FWVERSION_BEFOREALT, true);
            AddColumn("ExecTime", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_EXECUTE_TIME, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_EXECUTE_TIME, true);
            AddColumn("HvmModel", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_HVMModel, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_HVMModel, true);
            AddColumn("BladeType", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_BLADE_TYPE, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_BLADE_TYPE, true);
            AddColumn("BladeSN", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_BLADE_SN, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_BLADE_SN, true);
            AddColumn("ChassisId", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_CHASSIS_ID, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_CHASSIS_ID, true);
            AddColumn("Partition", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_PARTITION, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_PARTITION, true);
            AddColumn("ChassisType", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_CHASSIS_TYPE, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_CHASSIS_TYPE, true);
            AddColumn("ChassisSN", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_CHASSIS_SN, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_CHASSIS_SN, true);
            AddColumn("Detail", FW_UpdateStart_Strings.TITLE_FWUSTART_HISTORY_DETAIL, FW_UpdateStart_Strings.TOOLTIP_FWUSTART_HISTORY_DETAIL, false);
            // Runs after every column exists. chkDetail is still unchecked here, so all twelve
            // detail columns start hidden.
            SetDetailColumns();
        }

        private void AddColumn(string Name, string Title, string ToolTip, bool isDetail)
        {
            DataGridViewTextBoxColumn clm = new DataGridViewTextBoxColumn();
            clm.Name = Name;
            clm.HeaderText = Title;
            clm.ToolTipText = ToolTip;
            clm.ReadOnly = true;
            // The detail flag is stored as a boxed bool; SetDetailColumns reads it back.
            clm.Tag = isDetail;
            dgvHistory.Columns.Add(clm);
        }

        private void SetDetailColumns()
        {
            foreach (DataGridViewColumn clm in dgvHistory.Columns)
            {
                // Columns whose Tag is not a bool, or is false, are left as they are, so this
                // method only ever changes detail columns.
                if (clm.Tag is bool && (bool)clm.Tag)
                {
                    // For example, checking Detail makes all twelve flagged columns visible, and
                    // unchecking it hides them again.
                    clm.Visible = chkDetail.Checked;
                }
            }
        }

        private void chkDetail_CheckedChanged(object sender, EventArgs e)
        {
            // Records each toggle before the grid is updated.
            VirtLog.OpeTrace(LogLevel.Info, "[Detail:{0}]", chkDetail.Checked);
            SetDetailColumns();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the label, check box and an empty grid; the columns come from InitHistoryColumns
        /// afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.chkDetail = new CheckBox();
            this.dgvHistory = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(6, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = FW_UpdateHistory_Strings.WINTITLE_FWUHISTORY;
            // 
            // chkDetail
            // 
            this.chkDetail.AutoSize = true;
            this.chkDetail.Location = new Point(250, 6);
            this.chkDetail.Name = "chkDetail";
            this.chkDetail.Text = "Detail";
            this.chkDetail.CheckedChanged += new EventHandler(this.chkDetail_CheckedChanged);
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvHistory.Location = new Point(6, 30);
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.Size = new Size(768, 560);
            // 
            // FW_UpdateStart_UC
            // 
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.chkDetail);
            this.Controls.Add(this.dgvHistory);
            this.Name = "FW_UpdateStart_UC";
            this.Size = new Size(780, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
