/*
 * Lets the user move servers into consolidation or cluster groups on a private copy of a server
 * table, then hands the result to the owning FormMain. The copy, m_dtMoto, holds one row per
 * server with SrvName, Group and ClusterGrp columns, where "-" marks no membership. The left grid
 * is rebuilt from that copy through a display filter, and the right grid lists the members of the
 * chosen target group. Selected left rows reach the right grid by the add button or by dragging
 * one onto it. Each add writes the target into m_dtMoto through ReflectList and refreshes the left
 * grid, and Apply passes the copy to FormMain.ReflectGroupSetting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Planning.Function;


namespace ZalroDex.Planning.UserForm
{
    /// <summary>
    /// グループ編集画面
    /// </summary>
    public class FormServerGroupEdit : System.Windows.Forms.Form
    {
        // 文字列定数
        public const string ITEMNAME_ALL_GROUP = "ALL";
        /// <summary>
        /// Fixed entries of the display filter; LoadGroupView switches on these exact strings, so
        /// any other combo text is treated as a group name.
        /// </summary>
        public const string ITEMNAME_NOT_ALL = "Independent";
        public const string ITEMNAME_CONSOLI_GROUP = "Belong to Consolidation Group";
        public const string ITEMNAME_CLUSTER_GROUP = "Belong to Cluster Group";
        public const string ITEMNAME_NOT_CONSOLI = "Don't belong to Consolidation Group";
        public const string ITEMNAME_NOT_CLUSTER = "Don't belong to Cluster Group";

        /// <summary>
        /// Kinds returned by GetGroupKind; they decide which of the Group and ClusterGrp columns an
        /// add writes and which rows the target grid lists.
        /// </summary>
        public const int GROUPKIND_INDEPENDENT = 0;
        public const int GROUPKIND_CONSOLIDATION_GROUP = 1;
        public const int GROUPKIND_CLUSTER_GROUP = 2;

        // メンバ変数
        public DataTable m_dtMoto;                            // サーバの元となるデータ
        /// <summary>
        /// Supplies the GroupMark and ClusterGrpMark arrays that fill both combo boxes and that
        /// GetGroupKind searches to classify a name.
        /// </summary>
        private SizingConditionChoices m_Choices;    // 選択条件

        /// <summary>
        /// マウスの情報を保持するためのクラス
        /// </summary>
        private FormSizingResult.MouseInfoForDGV MousedownPoint;


        #region Forms コードで生成されたもの
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Left grid: read-only with multi-row selection, rebuilt by LoadGroupView; its selection
        /// enables btnAdd and it is the drag source.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSource;
        /// <summary>
        /// Right grid: lists the servers of the target group and accepts drops; any selection in it
        /// is cleared, so it is display only.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvTarget;
        private System.Windows.Forms.ComboBox cmbDisplayGroup;
        private System.Windows.Forms.Label lblGroupType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTargetGroup;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.GroupBox grpBoxServerView;
        private System.Windows.Forms.GroupBox grpBoxGroupNew;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServerNameSrc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsoliGrpSrc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClusterGrpSrc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSrvNameTarget;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsoliGrpTarget;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClusterGrpTarget;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServerGroupEdit));
            this.dgvSource = new System.Windows.Forms.DataGridView();
            this.colServerNameSrc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsoliGrpSrc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClusterGrpSrc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTarget = new System.Windows.Forms.DataGridView();
            this.colSrvNameTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsoliGrpTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClusterGrpTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbDisplayGroup = new System.Windows.Forms.ComboBox();
            this.lblGroupType = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTargetGroup = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpBoxServerView = new System.Windows.Forms.GroupBox();
            this.grpBoxGroupNew = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTarget)).BeginInit();
            this.grpBoxServerView.SuspendLayout();
            this.grpBoxGroupNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvSource
            // 
            this.dgvSource.AllowUserToAddRows = false;
            this.dgvSource.AllowUserToDeleteRows = false;
            this.dgvSource.AllowUserToOrderColumns = true;
            this.dgvSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSource.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colServerNameSrc,
            this.colConsoliGrpSrc,
            this.colClusterGrpSrc});
            this.dgvSource.Location = new System.Drawing.Point(11, 43);
            this.dgvSource.Name = "dgvSource";
            this.dgvSource.ReadOnly = true;
            this.dgvSource.RowTemplate.Height = 21;
            this.dgvSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSource.Size = new System.Drawing.Size(311, 381);
            this.dgvSource.TabIndex = 2;
            this.dgvSource.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSource_MouseDown);
            this.dgvSource.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvSource_MouseMove);
            this.dgvSource.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvSource_MouseUp);
            this.dgvSource.SelectionChanged += new System.EventHandler(this.dgvGroupSource_SelectionChanged);
            this.dgvSource.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvSource_DragDrop);
            // 
            // colServerNameSrc
            // 
            this.colServerNameSrc.HeaderText = "ServerName";
            this.colServerNameSrc.Name = "colServerNameSrc";
            this.colServerNameSrc.ReadOnly = true;
            // 
            // colConsoliGrpSrc
            // 
            this.colConsoliGrpSrc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colConsoliGrpSrc.HeaderText = "ConsoliGrp";
            this.colConsoliGrpSrc.Name = "colConsoliGrpSrc";
            this.colConsoliGrpSrc.ReadOnly = true;
            this.colConsoliGrpSrc.Width = 86;
            // 
            // colClusterGrpSrc
            // 
            this.colClusterGrpSrc.HeaderText = "ClusterGrp";
            this.colClusterGrpSrc.Name = "colClusterGrpSrc";
            this.colClusterGrpSrc.ReadOnly = true;
            // 
            // dgvTarget
            // 
            this.dgvTarget.AllowDrop = true;
            this.dgvTarget.AllowUserToAddRows = false;
            this.dgvTarget.AllowUserToDeleteRows = false;
            this.dgvTarget.AllowUserToOrderColumns = true;
            this.dgvTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTarget.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTarget.BackgroundColor = System.Drawing.Color.White;
            this.dgvTarget.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvTarget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTarget.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrvNameTarget,
            this.colConsoliGrpTarget,
            this.colClusterGrpTarget});
            this.dgvTarget.Location = new System.Drawing.Point(12, 44);
            this.dgvTarget.MultiSelect = false;
            this.dgvTarget.Name = "dgvTarget";
            this.dgvTarget.ReadOnly = true;
            this.dgvTarget.RowHeadersVisible = false;
            this.dgvTarget.RowTemplate.Height = 21;
            this.dgvTarget.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTarget.Size = new System.Drawing.Size(311, 380);
            this.dgvTarget.TabIndex = 2;
            this.dgvTarget.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvTarget_DragOver);
            this.dgvTarget.SelectionChanged += new System.EventHandler(this.dgvTarget_SelectionChanged);
            this.dgvTarget.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvTarget_DragDrop);
            // 
            // colSrvNameTarget
            // 
            this.colSrvNameTarget.HeaderText = "Server Name";
            this.colSrvNameTarget.Name = "colSrvNameTarget";
            this.colSrvNameTarget.ReadOnly = true;
            // 
            // colConsoliGrpTarget
            // 
            this.colConsoliGrpTarget.HeaderText = "ConsoliGrp";
            this.colConsoliGrpTarget.Name = "colConsoliGrpTarget";
            this.colConsoliGrpTarget.ReadOnly = true;
            // 
            // colClusterGrpTarget
            // 
            this.colClusterGrpTarget.HeaderText = "ClusterGrp";
            this.colClusterGrpTarget.Name = "colClusterGrpTarget";
            this.colClusterGrpTarget.ReadOnly = true;
            // 
            // cmbDisplayGroup
            // 
            this.cmbDisplayGroup.DropDownHeight = 300;
            this.cmbDisplayGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayGroup.FormattingEnabled = true;
            this.cmbDisplayGroup.IntegralHeight = false;
            this.cmbDisplayGroup.Items.AddRange(new object[] {
            ITEMNAME_ALL_GROUP,
            ITEMNAME_NOT_ALL,
            ITEMNAME_CONSOLI_GROUP,
            ITEMNAME_CLUSTER_GROUP,
            ITEMNAME_NOT_CONSOLI,
            ITEMNAME_NOT_CLUSTER});
            this.cmbDisplayGroup.Location = new System.Drawing.Point(98, 17);
            this.cmbDisplayGroup.Name = "cmbDisplayGroup";
            this.cmbDisplayGroup.Size = new System.Drawing.Size(224, 20);
            this.cmbDisplayGroup.TabIndex = 1;
            this.cmbDisplayGroup.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayGroup_SelectedIndexChanged);
            // 
            // lblGroupType
            // 
            this.lblGroupType.AutoSize = true;
            this.lblGroupType.Location = new System.Drawing.Point(9, 20);
            this.lblGroupType.Name = "lblGroupType";
            this.lblGroupType.Size = new System.Drawing.Size(83, 12);
            this.lblGroupType.TabIndex = 0;
            this.lblGroupType.Text = "Display Group :";
            // 
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(352, 197);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(57, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = ">>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Target Group :";
            // 
            // cmbTargetGroup
            // 
            this.cmbTargetGroup.DropDownHeight = 300;
            this.cmbTargetGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetGroup.DropDownWidth = 224;
            this.cmbTargetGroup.FormattingEnabled = true;
            this.cmbTargetGroup.IntegralHeight = false;
            this.cmbTargetGroup.Location = new System.Drawing.Point(94, 18);
            this.cmbTargetGroup.Name = "cmbTargetGroup";
            this.cmbTargetGroup.Size = new System.Drawing.Size(229, 20);
            this.cmbTargetGroup.TabIndex = 1;
            this.cmbTargetGroup.SelectedIndexChanged += new System.EventHandler(this.cmbTargetGroup_SelectedIndexChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(529, 460);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(352, 428);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(57, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // grpBoxServerView
            // 
            this.grpBoxServerView.Controls.Add(this.cmbDisplayGroup);
            this.grpBoxServerView.Controls.Add(this.dgvSource);
            this.grpBoxServerView.Controls.Add(this.lblGroupType);
            this.grpBoxServerView.Location = new System.Drawing.Point(12, 12);
            this.grpBoxServerView.Name = "grpBoxServerView";
            this.grpBoxServerView.Size = new System.Drawing.Size(334, 439);
            this.grpBoxServerView.TabIndex = 0;
            this.grpBoxServerView.TabStop = false;
            this.grpBoxServerView.Text = "Server List";
            // 
            // grpBoxGroupNew
            // 
            this.grpBoxGroupNew.Controls.Add(this.label1);
            this.grpBoxGroupNew.Controls.Add(this.dgvTarget);
            this.grpBoxGroupNew.Controls.Add(this.cmbTargetGroup);
            this.grpBoxGroupNew.Location = new System.Drawing.Point(415, 12);
            this.grpBoxGroupNew.Name = "grpBoxGroupNew";
            this.grpBoxGroupNew.Size = new System.Drawing.Size(334, 439);
            this.grpBoxGroupNew.TabIndex = 3;
            this.grpBoxGroupNew.TabStop = false;
            this.grpBoxGroupNew.Text = "Target Group List";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(674, 460);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormServerGroupEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 487);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpBoxGroupNew);
            this.Controls.Add(this.grpBoxServerView);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormServerGroupEdit";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server Group Edit - Virtage Utility";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTarget)).EndInit();
            this.grpBoxServerView.ResumeLayout(false);
            this.grpBoxServerView.PerformLayout();
            this.grpBoxGroupNew.ResumeLayout(false);
            this.grpBoxGroupNew.PerformLayout();
            this.ResumeLayout(false);
        }
        #region コンストラクタ

        /// <summary>
        /// Builds only the designer layout; m_dtMoto and m_Choices stay null, so the methods that
        /// read them need the two-argument constructor.
        /// </summary>
        public FormServerGroupEdit()
        {
            InitializeComponent();
            this.Text = "Server Group Edit - Virtage Navigator";
        }

        /// <summary>
        /// ２フォーム版のコンストラクタ
        /// </summary>
        /// <param name="dtList">サーバ一覧のデータ</param>
        /// <param name="ChoicesList">選択条件</param>
        public FormServerGroupEdit(DataTable dtList, SizingConditionChoices ChoicesList)
        {

            InitializeComponent();
            this.Text = "Server Group Edit - Virtage Navigator";

            // The form edits a copy, so changes stay local until Apply hands the copy to the
            // owner.
            m_dtMoto = dtList.Copy();
            m_Choices = ChoicesList;

            // 部門コンボボックス設定
            this.cmbDisplayGroup.Items.Add(ITEMNAME_ALL_GROUP);
            // The designer already placed the six fixed entries in the list, so they appear twice
            // here until DeleteSameItem collapses each name to its first occurrence.
            this.cmbDisplayGroup.Items.Add(ITEMNAME_NOT_ALL);
            this.cmbDisplayGroup.Items.Add(ITEMNAME_CONSOLI_GROUP);
            this.cmbDisplayGroup.Items.Add(ITEMNAME_CLUSTER_GROUP);
            this.cmbDisplayGroup.Items.Add(ITEMNAME_NOT_CONSOLI);
            this.cmbDisplayGroup.Items.Add(ITEMNAME_NOT_CLUSTER);
            this.cmbDisplayGroup.Items.AddRange(m_Choices.GroupMark);
            this.cmbDisplayGroup.Items.AddRange(m_Choices.ClusterGrpMark);
            // Duplicates also arise when a name is in both mark arrays or repeats within one;
            // first positions are kept, so the fixed filters stay at the top.
            this.DeleteSameItem(ref this.cmbDisplayGroup);
            // The no-membership marker is dropped from the display filter because the fixed
            // entries already cover servers without a group.
            this.cmbDisplayGroup.Items.Remove("-");

            // Cleared first so only marks from m_Choices are offered as targets; if a mark is "-",
            // GetGroupKind classifies it as independent.
            this.cmbTargetGroup.Items.Clear();
            this.cmbTargetGroup.Items.AddRange(m_Choices.GroupMark);
            this.cmbTargetGroup.Items.AddRange(m_Choices.ClusterGrpMark);
            // The first remaining entry is selected next, which raises
            // cmbTargetGroup_SelectedIndexChanged to fill the right grid; with both mark arrays
            // empty there is no index 0 to select.
            this.DeleteSameItem(ref this.cmbTargetGroup);

            // 新規グループ選択リストの初期値を
            // エディット対象のグループにする
            this.cmbTargetGroup.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// 閉じるクリック時
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without Apply drops the edits, because they exist only in m_dtMoto.
            this.Close();
        }

        /// <summary>
        /// 適用クリック時
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // 元のフォームのメインテーブルを変更する
            ((FormMain)this.Owner).ReflectGroupSetting(m_dtMoto);

            // 一度適用したら次からはボタンを押せないように設定する
            this.btnApply.Enabled = false;
        }

        /// <summary>
        /// 追加ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The target name is classified once; the kind picks which current memberships of each
            // selected server are kept in its right-grid row.
            string strTargetGroup = this.cmbTargetGroup.Text;
            int nTargetGroupKind = GetGroupKind(strTargetGroup);
            for (int i = 0; i < this.dgvSource.Rows.Count; i++)
            {
                // Rows are checked in grid order, and AddGroup skips any server already listed, so
                // re-adding a member has no effect.
                if (this.dgvSource.Rows[i].Selected == true)
                {
                    switch (nTargetGroupKind)
                    {
                        // Independent: both columns get the target name, e.g. target "-" gives "-"
                        // and "-".
                        case GROUPKIND_INDEPENDENT:
                            // 独立グループに所属させる
                            AddGroup(this.dgvTarget, this.dgvSource.Rows[i].Cells[colServerNameSrc.Name].Value.ToString(), strTargetGroup, strTargetGroup); 

                            break;
                        // Group becomes the target while ClusterGrp is copied from the left row;
                        // e.g. server S with "-" and "C1" moved to "G2" shows "G2" and "C1".
                        case GROUPKIND_CONSOLIDATION_GROUP:
                            // 所属していたクラスタグループを継承して、
                            // 選択したコンソリデーショングループに所属させる
                            AddGroup(this.dgvTarget,
                                this.dgvSource.Rows[i].Cells[colServerNameSrc.Name].Value.ToString(),
                                strTargetGroup,
                                this.dgvSource.Rows[i].Cells[colClusterGrpSrc.Name].Value.ToString());
                            break;
                        // Mirror of the previous case: Group is kept from the left row and
                        // ClusterGrp becomes the target.
                        case GROUPKIND_CLUSTER_GROUP:
                            // 所属していたコンソリデーショングループを継承して、
                            // 選択したクラスタグループに所属させる
                            AddGroup(this.dgvTarget,
                                this.dgvSource.Rows[i].Cells[colServerNameSrc.Name].Value.ToString(),
                                this.dgvSource.Rows[i].Cells[colConsoliGrpSrc.Name].Value.ToString(),
                                strTargetGroup);
                            break;
                        default:
                            break;
                    }

                }
                
            }

            // Sort state is saved before the refresh because LoadGroupView clears and refills the
            // left grid, which drops its sort.
            int column = -1;    // ソートしていたカラムの番号を取得する
            SortOrder sord = SortOrder.None;    // ソート順のステータスを取得する
            System.ComponentModel.ListSortDirection dirction = ListSortDirection.Ascending;
            if (this.dgvSource.SortedColumn != null)
            {
                column = this.dgvSource.SortedColumn.Index;
                sord = this.dgvSource.SortOrder;
            }
            // ReflectList must run before LoadGroupView so the refreshed left grid and its filter
            // see the new memberships; it rewrites every right-grid server, including earlier
            // members.
            ReflectList();
            LoadGroupView(this.cmbDisplayGroup.Text);
            // Edits are now pending, so Apply is enabled again even after an earlier apply.
            this.btnApply.Enabled = true;
            if (column >= 0)
            {
                // SortOrder.None leaves the direction at ascending.
                switch (sord)
                {
                    case SortOrder.Ascending:
                        dirction = ListSortDirection.Ascending;
                        break;
                    case SortOrder.Descending:
                        dirction = ListSortDirection.Descending;
                        break;
                    case SortOrder.None:
                        break;
                }
                this.dgvSource.Sort(dgvSource.Columns[column], dirction);
                // The header glyph is set explicitly to match the re-applied sort.
                this.dgvSource.Columns[column].HeaderCell.SortGlyphDirection = (dirction == ListSortDirection.Ascending) ?
                SortOrder.Ascending : SortOrder.Descending;
            }
            // Clearing the selection raises dgvGroupSource_SelectionChanged, which disables the
            // add button until the user selects again.
            this.dgvSource.ClearSelection();
        }

        /// <summary>
        /// サーバー一覧の表示グループが変更された時 
        /// </summary>
        private void cmbDisplayGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filter text is the key: either a fixed entry or a group name.
            this.LoadGroupView(this.cmbDisplayGroup.Text);
            // Cleared so no row is preselected after refilling and the add button stays disabled.
            this.dgvSource.ClearSelection();
        }

        /// <summary>
        /// 追加するグループ名にサーバが選択されている時だけ
        /// ボタンを押せるようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvGroupSource_SelectionChanged(object sender, EventArgs e)
        {
            // Drives both ways of adding: btnAdd and dgvTarget_DragDrop need at least one selected
            // left row.
            if (this.dgvSource.SelectedRows.Count > 0)
            {
                btnAdd.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// 更新グループリスト
        /// </summary>
        private void cmbTargetGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the right grid from m_dtMoto for the chosen target, independent of the left
            // filter.
            string group = this.cmbTargetGroup.Text;
            int nGroupKind = GetGroupKind(group);
            this.dgvTarget.Rows.Clear();
            for (int i = 0; i < m_dtMoto.Rows.Count; i++)
            {
                switch (nGroupKind)
                {
                    // Independent target: a server is listed only when both columns equal the
                    // name, e.g. "-" lists servers with no group of either kind.
                    case GROUPKIND_INDEPENDENT:
                        // 独立グループの場合は
                        // コンソリデーショングループとクラスタグループが同じ行を表示する
                        if (m_dtMoto.Rows[i]["Group"].ToString() != group)
                        {
                            continue;
                        }
                        else if (m_dtMoto.Rows[i]["ClusterGrp"].ToString() != group)
                        {
                            continue;
                        }
                        break;
                    // A consolidation or cluster target lists servers whose matching column equals
                    // the name, whatever the other column holds.
                    case GROUPKIND_CONSOLIDATION_GROUP:
                        // コンソリデーショングループの場合は
                        // 合致しているサーバを表示
                        if (m_dtMoto.Rows[i]["Group"].ToString() != group)
                        {
                            continue;
                        }
                        break;
                    case GROUPKIND_CLUSTER_GROUP:
                        // クラスタグループの場合は
                        // 合致しているサーバを表示
                        if (m_dtMoto.Rows[i]["ClusterGrp"].ToString() != group)
                        {
                            continue;
                        }

                        break;
                    default:
                        continue;
                }
                // AddGroup also keeps a server name from appearing twice.
                AddGroup(this.dgvTarget, 
                    m_dtMoto.Rows[i]["SrvName"].ToString(),
                    m_dtMoto.Rows[i]["Group"].ToString(),
                    m_dtMoto.Rows[i]["ClusterGrp"].ToString());
            }


        }

        #region メソッド

        /// <summary>
        /// グループ表示リストを
        /// 指定したグループキーの条件に合わせて表示する
        /// </summary>
        /// <param name="strDisplayKey"></param>
        private void LoadGroupView(string strDisplayKey)
        {

            // Row index for the values; because the grid was cleared first, it always equals the
            // index of the row just added.
            int nCount = 0;     // 表示したサーバの数

            // リストをクリアする
            this.dgvSource.Rows.Clear();

            for (int i = 0; i < m_dtMoto.Rows.Count; i++)
            {
                switch (strDisplayKey)
                {
                    // Independent filter: only servers with "-" in both Group and ClusterGrp.
                    case ITEMNAME_NOT_ALL:
                        if (m_dtMoto.Rows[i]["Group"].ToString() != "-")
                        {
                            continue;
                        }
                        else if (m_dtMoto.Rows[i]["ClusterGrp"].ToString() != "-")
                        {
                            continue;
                        }
                        break;
                    // Any Group other than "-" counts as belonging to a consolidation group.
                    case ITEMNAME_CONSOLI_GROUP:
                        // 所属していない場合は表示しない
                        if (m_dtMoto.Rows[i]["Group"].ToString() == "-")
                        {
                            continue;
                        }
                        break;
                    case ITEMNAME_CLUSTER_GROUP:
                        // 所属していない場合は表示しない
                        if (m_dtMoto.Rows[i]["ClusterGrp"].ToString() == "-")
                        {
                            continue;
                        }
                        break;
                    // Not in a consolidation group: Group is "-", whatever the cluster column
                    // holds.
                    case ITEMNAME_NOT_CONSOLI:
                        // 所属している場合は表示しない
                        if (m_dtMoto.Rows[i]["Group"].ToString() != "-")
                        {
                            continue;
                        }
                        break;
                    case ITEMNAME_NOT_CLUSTER:
                        // 所属している場合は表示しない
                        if (m_dtMoto.Rows[i]["ClusterGrp"].ToString() != "-")
                        {
                            continue;
                        }
                        break;
                    // ALL shows every row.
                    case ITEMNAME_ALL_GROUP:
                        break;

                    // Any other key is a group name and matches either column, e.g. key "G1" shows
                    // a server with Group "G1" and ClusterGrp "-".
                    default:
                        // 選択したグループに所属のないものは表示しない
                        if (m_dtMoto.Rows[i]["Group"].ToString() != strDisplayKey &&
                            m_dtMoto.Rows[i]["ClusterGrp"].ToString() != strDisplayKey)
                        {
                            continue; 
                        }
                        break;
                }

                // 新しい行を追加する
                dgvSource.Rows.Add();
                
                // サーバ名を取得する
                this.dgvSource.Rows[nCount].Cells[colServerNameSrc.Name].Value =
                    m_dtMoto.Rows[i]["SrvName"].ToString();
                // コンソリデーショングループ名を取得する
                this.dgvSource.Rows[nCount].Cells[colConsoliGrpSrc.Name].Value =
                    m_dtMoto.Rows[i]["Group"].ToString();
                // クラスタグループ名を取得する
                this.dgvSource.Rows[nCount].Cells[colClusterGrpSrc.Name].Value =
                    m_dtMoto.Rows[i]["ClusterGrp"].ToString();
                nCount++;
            }
        }

        /// <summary>
        /// 指定したグループ名にサーバを追加する
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="strSrv"></param>
        /// <param name="strConsoli"></param>
        /// <param name="strCluster"></param>
        private void AddGroup(DataGridView dgv,
            string strSrv, string strConsoli, string strCluster)
        {
            // The scan compares server names only, so a server already listed keeps its old group
            // values.
            int nRows = dgv.Rows.Count;
            
            // 同じ行が存在しているかを調べて、存在していたら追加しない
            for (int i = 0; i < nRows; i++)
            {
                // The lookup uses the right grid's column names, so this helper fits only grids
                // with the dgvTarget columns; every call passes dgvTarget.
                if (dgv.Rows[i].Cells[this.colSrvNameTarget.Name].Value.ToString() == strSrv.ToString())
                {
                    return;
                }
            }

            // 新規に行を追加して、各カラムに値をセットする
            dgv.Rows.Add();
            // User-added rows are disabled, so Rows.Add appends at the end and Count - 1 addresses
            // the new row.
            dgv.Rows[dgv.Rows.Count - 1].Cells[colSrvNameTarget.Name].Value = strSrv;
            dgv.Rows[dgv.Rows.Count - 1].Cells[colConsoliGrpTarget.Name].Value = strConsoli;
            dgv.Rows[dgv.Rows.Count - 1].Cells[colClusterGrpTarget.Name].Value = strCluster;
        }

        /// <summary>
        /// 新規に追加した内容を元のリストに反映する
        /// </summary>
        private void ReflectList()
        {
            // Classifies the current target once; each right-grid server found in m_dtMoto by name
            // gets the target written to the column or columns of that kind.
            int nGroupKind = GetGroupKind(this.cmbTargetGroup.Text);
            for (int i = 0; i < this.dgvTarget.Rows.Count; i++)
            {
                // Nested scan: every matching table row is updated, so duplicate server names in
                // the table all change.
                for (int j = 0; j < m_dtMoto.Rows.Count; j++)
                {
                    // サーバ名が一致した時だけ中に入る
                    if (this.dgvTarget.Rows[i].Cells[colSrvNameTarget.Name].Value.ToString() ==
                        this.m_dtMoto.Rows[j]["SrvName"].ToString())
                    {

                        switch (nGroupKind)
                        {
                            // Independent writes the name into both columns, e.g. target "-"
                            // clears both memberships.
                            case GROUPKIND_INDEPENDENT:
                                // 独立させる
                                this.m_dtMoto.Rows[j]["Group"] = this.cmbTargetGroup.Text;
                                this.m_dtMoto.Rows[j]["ClusterGrp"] = this.cmbTargetGroup.Text;
                                break;
                            // Only the consolidation column is written; the cluster value shown in
                            // the right grid is not copied back.
                            case GROUPKIND_CONSOLIDATION_GROUP:
                                this.m_dtMoto.Rows[j]["Group"] = this.cmbTargetGroup.Text;
                                break;
                            case GROUPKIND_CLUSTER_GROUP:
                                this.m_dtMoto.Rows[j]["ClusterGrp"] = this.cmbTargetGroup.Text;
                                break;
                            default:
                                this.m_dtMoto.Rows[j]["Group"] = this.cmbTargetGroup.Text;
                                this.m_dtMoto.Rows[j]["ClusterGrp"] = this.cmbTargetGroup.Text;
                                break;


                        }

                    }
                }
            }
        }

        /// <summary>
        /// 指定したコンボボックス内の
        /// 同じ名前があった場合
        /// 一つを残して他を削除する
        /// </summary>
        /// <param name="cmb"></param>
        /// 
        private void DeleteSameItem(ref ComboBox cmb)
        {
            // The starting count bounds the outer loop; the check below stops it once removals
            // have shrunk the list.
            int nCount = cmb.Items.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (i >= cmb.Items.Count)
                {
                    break;
                }
                // 基準となる行とその次の行以降を選択する
                for (int j = i + 1; j < cmb.Items.Count; j++)
                {
                    // 同じ文字があったら
                    if (object.Equals(cmb.Items[i], cmb.Items[j]))
                    {
                        // After a removal, j steps back so the item shifted into slot j is
                        // compared too; e.g. A, B, A, A becomes A, B while i is 0.
                        cmb.Items.RemoveAt(j);
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// グループ種類を取得する
        /// </summary>
        /// <returns>
        /// 0: 独立グループ
        /// 1：コンソリデーショングループ
        /// 2：クラスタグループ
        /// </returns>
        private int GetGroupKind(string strKey)
        {
            // The no-membership marker is classified as independent before either array is
            // searched.
            if (strKey == "-")
            {
                return GROUPKIND_INDEPENDENT;
            }
            
            // コンソグループに該当するか否か
            foreach (string str in m_Choices.GroupMark)
            {
                // Consolidation marks are searched before cluster marks, so a name in both arrays
                // counts as consolidation; CompareTo returns 0 for equal strings under a
                // culture-sensitive comparison.
                if (str.CompareTo(strKey) == 0)
                {
                    return GROUPKIND_CONSOLIDATION_GROUP;
                }
            }

            // クラスタグループに該当するか否か
            foreach (string str in m_Choices.ClusterGrpMark)
            {
                // A name found in neither array falls through to the independent kind at the end.
                if (str.CompareTo(strKey) == 0)
                {
                    return GROUPKIND_CLUSTER_GROUP;
                }
            }

            // 独立グループとして扱う
            return GROUPKIND_INDEPENDENT;
        }

        #endregion

        /// <summary>
        /// 更新グループリストの行が選択されたら
        /// 選択を解除する
        /// </summary>
        private void dgvTarget_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection in the right grid is cleared at once, keeping it display only.
            if (this.dgvTarget.SelectedRows.Count > 0)
            {
                this.dgvTarget.ClearSelection();
            }
        }


        #region マウスイベントによるドラッグ＆ドロップ

        /// <summary>
        /// マウスボタンが押されたときに行うイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSource_MouseDown(object sender, MouseEventArgs e)
        {
            // Errors in the mouse handlers are shown in a message box titled with the event name
            // instead of propagating.
            try
            {
                // マウス情報を保持
                this.MousedownPoint.MouseInformation = e;

                // どのDataGridで操作されたかを保持
                DataGridView dgv = sender as DataGridView;
                // The press arguments and the hit-test of the press point are kept in
                // MousedownPoint so dgvSource_MouseMove can decide whether a drag starts; headers
                // or empty space give a negative row index.
                if (dgv == null) { return; }

                // どのセルで操作されたかを保持
                this.MousedownPoint.info = dgv.HitTest(e.X, e.Y);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "MouseDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// マウスを移動したときに行うイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSource_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {

                // どのDataGridで操作されたかを判別する
                DataGridView dgv = sender as DataGridView;
                if (dgv == null) { return; }

                // とりあえずカーソルをデフォルトにしておく
                dgv.Cursor = Cursors.Default;
                // Nothing happens until a press is recorded; after a drag or release
                // MouseInformation carries no button, so the left-button check below fails.
                if (this.MousedownPoint.MouseInformation == null || this.MousedownPoint.info == null) { return; }
                // Presses on headers or empty space never start a drag.
                if (this.MousedownPoint.info.RowIndex < 0) { return; }

                // マウスがドラッグ可能幅を超えたら
                MouseButtons button = this.MousedownPoint.MouseInformation.Button;
                // Only a left press on a selected row can start a drag, so the drop always acts on
                // the current selection.
                if (button == MouseButtons.Left && dgv.Rows[this.MousedownPoint.info.RowIndex].Selected == true)
                {
                    // The rectangle is centered on the press point and sized by
                    // SystemInformation.DragSize, so small movements while clicking do not start a
                    // drag.
                    Rectangle dragRect = new Rectangle(
                                            MousedownPoint.MouseInformation.X
                                                - (SystemInformation.DragSize.Width / 2),
                                            MousedownPoint.MouseInformation.Y
                                                - (SystemInformation.DragSize.Height / 2),
                                                SystemInformation.DragSize.Width,
                                                SystemInformation.DragSize.Height);

                    // ドラッグ可能幅の外に出たらドラッグドロップ処理を開始する
                    if (!dragRect.Contains(e.X, e.Y))
                    {
                        // DoDragDrop blocks until the drop ends; the pressed row's cell collection
                        // is the payload that dgvTarget_DragOver and dgvTarget_DragDrop recognize.
                        dgv.DoDragDrop(dgv.Rows[this.MousedownPoint.info.RowIndex].Cells,
                            DragDropEffects.Copy);
                        MouseEventArgs dragClear =
                            new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0);
                        // Replacing the stored press with a no-button one keeps further moves from
                        // starting another drag until the next press.
                        this.MousedownPoint.MouseInformation = dragClear;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "MouseMove", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// マウスボタンが離されたときに行うイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSource_MouseUp(object sender, MouseEventArgs e)
        {
            MouseEventArgs dragClear =
                new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0);
            // Same reset as after a drag, so moving without a pressed button does nothing.
            this.MousedownPoint.MouseInformation = dragClear;
        }

        /// <summary>
        /// ドラッグドロップが発生した時に行うイベント
        /// </summary>
        private void dgvSource_DragDrop(object sender,
           System.Windows.Forms.DragEventArgs e)
        {

        }


        /// <summary>
        /// ドロップしたときに行うイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTarget_DragDrop(object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // Only a drag of grid cells is handled; other data, such as files, is ignored
                // here.
                if (e.Data.GetDataPresent(typeof
                    (DataGridViewCellCollection)))
                {
                    DataGridView dgv = sender as DataGridView;
                    // The drop ignores the dragged cells themselves and replays the add button,
                    // which adds every selected left row to the chosen target; nothing happens
                    // while that button is disabled.
                    if (dgv == null) { return; }

                    // グループが未選択状態ではドロップしてほしくないので…
                    if (btnAdd.Enabled == false) { return; }

                    // 追加ボタンイベント起動
                    this.btnAdd_Click(sender, EventArgs.Empty);

                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "DragDrop", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ドラッグしているときに
        /// どの領域を利用中なのかを
        /// 判別して変化を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTarget_DragOver(object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            // 追加された行の時のみは、コピーや移動のカーソルに変更する
            if (e.Data.GetDataPresent(typeof(DataGridViewCellCollection)))
            {
                // The copy effect marks grid cells as droppable; otherwise Effect stays at none
                // and dgvTarget_DragDrop is not raised.
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Files also show the copy cursor, though dgvTarget_DragDrop acts only on grid
                // cells.
                e.Effect = DragDropEffects.Copy;
            }

        }


        #endregion


    }


}
