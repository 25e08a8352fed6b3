/*
 * Resets the migration form and rebuilds its selection state. LoadMigrationSelection locks the
 * form and clears every combo box and selection field. It fills both chassis combos from
 * VViewFnc.GetChassisList and, when asked, re-queries m_MMSInfo through ProcessGetMigrationList.
 * It then builds both trees with CreateTreeViewProc, lays out the fixed source (21 rows) and
 * destination (11 rows) info grids with colour bands, and updates or creates the config form.
 * RefreshsInfoControl swaps each info grid for a new one with the same name, place, size and
 * column widths; it adds no rows, and the row labels and colours come from LoadMigrationSelection.
 */
using System;
using System.Windows.Forms;
using ZalroDex.Viewer.Common;
using ZalroDex.Common;
using System.Collections.Generic;
using System.Diagnostics;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm {
    public partial class FormMigrationMain : Form {

        #region メソッド
        #region Public
        /// <summary>
        /// マイグレーション対象リストを作成する
        /// </summary>
        /// <param name="bExeLS">(I)mms:lsを実行して一覧を取得するか</param>
        /// <returns>OK=true,NG=false</returns>
        /// <remarks>MMSサービスへ問い合わせを行いCHASSIS/HVD/LPAR情報を取得する
        /// 取得した情報を元にマイグレーション画面上のHVM領域にツリーを表示させる
        /// </remarks>
        public bool LoadMigrationSelection(bool bExeLS) {
            // Every failure inside this block goes to the catch below, which logs it, shows a
            // message, re-enables the form and returns false. The finally block restores the
            // cursor on all three exits: the early mms:ls failure, the catch, and normal
            // completion.
            try {
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "Call " + VirtLog._Function());

                // Disabling the whole form blocks user input while the lists and trees are
                // rebuilt. Each exit path sets Enabled back to true: the mms:ls failure, the
                // catch, and the success path after the try. A new early return must do the same,
                // or the form stays locked.
                Enabled = false;
                this.BackColor = COLOR_MAIN_BK_NORMAL;
                // The flag is reset to false at the start of every load, so its value from an
                // earlier load does not carry into the trees built below.
                bTreeViewNotSelect = false;
                Cursor = Cursors.WaitCursor;     // カーソルを砂時計に

                // The history area is hidden and the selection group is stretched over the space
                // it leaves. The group moves up to the history group's top and ends 7 pixels above
                // the settings group. For example, with history Top 20 and settings Top 400, the
                // selection group gets Top 20 and Height 400 - 20 - 7 = 373.
                grpBoxHistory.Visible = false;                                          // ログ表示領域は初期化時に非表示にしておく
                grpBoxTargetSelection.Top = grpBoxHistory.Top;                         // 領域表示範囲を調整
                grpBoxTargetSelection.Height = grpBoxSetting.Top - grpBoxTargetSelection.Top -7;

                // All seven combos lose their items and text, so no choice from a previous load
                // survives. Only the two chassis combos are refilled in this method. The HVM, LPAR
                // and processor-group combos stay empty here.
                cmbSrcChassis.Items.Clear();
                cmbSrcHVM.Items.Clear();
                cmbSrcLPAR.Items.Clear();
                cmbDstChassis.Items.Clear();
                cmbDstHVM.Items.Clear();
                cmbDstLPAR.Items.Clear();
                cmbDstProcGrp.Items.Clear();
                cmbSrcChassis.Text = "";
                cmbSrcHVM.Text = "";
                cmbSrcLPAR.Text = "";
                cmbDstChassis.Text = "";
                cmbDstHVM.Text = "";
                cmbDstLPAR.Text = "";
                cmbDstProcGrp.Text = "";
                chkRecoverOnly.Checked = false;

                // The Do Migration button starts disabled on every load, and
                // TextChangeDoMigraButton runs right after this reset.
                btnDoMigra.Enabled = false;                             // MigrationDoボタンの初期化
                TextChangeDoMigraButton();
                splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;

                grpBoxDst.Enabled = true;
                grpBoxSetting.Enabled = true;

                // "-" together with the tooltips marks that no source or destination LPAR is
                // selected yet, because the tree click names are cleared further down.
                txtSelectedLPARSrc.Text = "-";
                txtSelectedLPARDst.Text = "-";
                toolTipCmn.SetToolTip(txtSelectedLPARSrc, "Source LPAR is not selected");
                toolTipCmn.SetToolTip(txtSelectedLPARDst, "Destination LPAR is not selected");

                txtDstProcGrp.Text = "";
                toolTipCmn.SetToolTip(txtDstProcGrp, "");
                lblDstProcGrpSelect.Visible = false;

                // Chassis情報を取得する
                VViewFnc.GetChassisList(MySystem, out m_ListInChassisData);
                // Both chassis combos were cleared above and are filled in list order with the
                // same "Chassis : " prefix. Item i in either combo therefore matches
                // m_ListInChassisData[i]. For example, a second chassis named A2 appears as
                // "Chassis : A2" at index 1 in both combos.
                foreach (CChassisData ChassisData in m_ListInChassisData) {
                    cmbSrcChassis.Items.Add("Chassis : " + ChassisData.Name);
                    cmbDstChassis.Items.Add("Chassis : " + ChassisData.Name);
                }

                // When bExeLS is false, no mms:ls query is made. m_MMSInfo keeps whatever an
                // earlier call stored, and the trees below are built from that data.
                if (bExeLS) {
                    // MMSExeC:lsコマンド実行のオブジェクト情報を取得する
                    bool bRet;
                    bRet = ProcessGetMigrationList(ref m_MMSInfo);
                    // On failure the user gets a checklist of likely causes, the form is
                    // re-enabled and false is returned. At this point the combos are already
                    // cleared and refilled with chassis names, but the trees, the info grids and
                    // the config form have not been touched.
                    if (bRet == false) {
                        VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return NG : Err=Failed Get Migration List (mms:ls)");
                        MessageBox.Show("Failed Get Migration List (mms:ls)" + "\r\n\r\nCheck the following:\r\n 1. Is the HVM registered?\r\n 2. Is the power switch of the HVM turned on?\r\n 3. Is the network between HVM and your computer connected?\r\n 4. Is the Migration Service activated?\r\n   ( You can check the condition by clicking Setting-Option-Migration Service.)   ",
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Enabled = true;
                        return false;
                    }
                }

                // A config form that is still alive receives the current m_MMSInfo before the
                // trees are rebuilt. On the first load fmConfig is null, this step is skipped, and
                // the form is created further down with m_MMSInfo passed to its constructor.
                if (fmConfig != null && fmConfig.IsDisposed == false) {
                    fmConfig.SetMigrationMmsManegedInfo(m_MMSInfo);
                }

                // CreateTreeViewProc fills this counter through ref. Starting at 0 means a zero
                // result hides the recovery checkbox below.
                int LparRecoveryCount = 0;

                // The remembered clicked nodes for both trees are cleared before the trees are
                // recreated.
                m_strClickNodeName_Src = "";
                m_strClickNodeName_Dst = "";

                // Source/Dest両方をCrate....
                CreateTreeViewProc(true, true, ref LparRecoveryCount);

                // With a count of 3 the label reads "LPARs requiring recovery: 3 LPARs". The
                // checkbox is then placed 10 pixels right of the label's right edge; for example,
                // label Left 12 and Width 200 put it at Left 222. In both branches the checkbox
                // ends up unchecked, and it is hidden when no LPAR needs recovery.
                if (LparRecoveryCount > 0) {
                    lblMigraInfo.Text = "LPARs requiring recovery: " + LparRecoveryCount.ToString() + " LPARs";
                    chkRecoverOnly.Left = lblMigraInfo.Left + lblMigraInfo.Width + 10;
                    chkRecoverOnly.Checked = false;
                    chkRecoverOnly.Visible = true;
                } else {
                    lblMigraInfo.Text = "";
                    chkRecoverOnly.Checked = false;
                    chkRecoverOnly.Visible = false;
                }
                //表題を初期化
                lblMigraTitle.Text = STR_LBLTXT_MIGRATITLE_SHUTDOWN;
                //移行元情報項目名を設定
                dgvSrcInfo.Rows.Clear();
                // The 21 rows are addressed by fixed index. Rows 0-1 hold chassis items, rows 2-9
                // HVM items and rows 10-20 LPAR items, and the colour bands below follow the same
                // split with COLOR_INFOBACK_CHASSIS, COLOR_INFOBACK_HVM and COLOR_INFOBACK_LPAR.
                // Adding or moving an item means changing this count, the labels and the colour
                // indices together. An index past the count throws, the catch handles it, and the
                // load returns false.
                dgvSrcInfo.Rows.Add(21);
                dgvSrcInfo.Rows[0].Cells[0].Value = "Chassis";
                dgvSrcInfo.Rows[1].Cells[0].Value = "Chassis Type";
                dgvSrcInfo.Rows[2].Cells[0].Value = "HVM ID";
                dgvSrcInfo.Rows[3].Cells[0].Value = "HVM IP Address";
                dgvSrcInfo.Rows[4].Cells[0].Value = "HVM Product Name";
                dgvSrcInfo.Rows[5].Cells[0].Value = "HVM CPU Total";
                dgvSrcInfo.Rows[6].Cells[0].Value = "HVM Memory Total";
                dgvSrcInfo.Rows[7].Cells[0].Value = "HVM Memory Remain";
                dgvSrcInfo.Rows[8].Cells[0].Value = "Migration Version";
                dgvSrcInfo.Rows[9].Cells[0].Value = "HVM Operating Mode";
                dgvSrcInfo.Rows[10].Cells[0].Value = "LPAR #";
                dgvSrcInfo.Rows[11].Cells[0].Value = "LPAR Name";
                dgvSrcInfo.Rows[12].Cells[0].Value = "Status";
                dgvSrcInfo.Rows[13].Cells[0].Value = "Ded CPU";
                dgvSrcInfo.Rows[14].Cells[0].Value = "Shr CPU";
                dgvSrcInfo.Rows[15].Cells[0].Value = "Group #";
                dgvSrcInfo.Rows[16].Cells[0].Value = "Group Name";
                dgvSrcInfo.Rows[17].Cells[0].Value = "Memory Assign";
                dgvSrcInfo.Rows[18].Cells[0].Value = "Guest OS Type";
                dgvSrcInfo.Rows[19].Cells[0].Value = "Guest OS IP Address";
                dgvSrcInfo.Rows[20].Cells[0].Value = "Guest OS User ID";
                //移行情報項目背景色わけ
                // Chassis
                dgvSrcInfo.Rows[0].Cells[0].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvSrcInfo.Rows[0].Cells[1].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                // Chassis Type
                dgvSrcInfo.Rows[1].Cells[0].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvSrcInfo.Rows[1].Cells[1].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                // HVM ID
                dgvSrcInfo.Rows[2].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[2].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM IP ADDR
                dgvSrcInfo.Rows[3].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[3].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM Product Name
                dgvSrcInfo.Rows[4].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[4].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM CPU Total
                dgvSrcInfo.Rows[5].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[5].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM Memory Total
                dgvSrcInfo.Rows[6].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[6].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM Memory Remain
                dgvSrcInfo.Rows[7].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[7].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // Migration Version
                dgvSrcInfo.Rows[8].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[8].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM Operating Mode
                dgvSrcInfo.Rows[9].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[9].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // LPAR #
                dgvSrcInfo.Rows[10].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[10].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // LPAR Name
                dgvSrcInfo.Rows[11].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[11].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Status
                dgvSrcInfo.Rows[12].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[12].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Ded CPU
                dgvSrcInfo.Rows[13].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[13].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Shr CPU
                dgvSrcInfo.Rows[14].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[14].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Group #
                dgvSrcInfo.Rows[15].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[15].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Group Name
                dgvSrcInfo.Rows[16].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[16].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Memory Assign
                dgvSrcInfo.Rows[17].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[17].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Guest OS Type
                dgvSrcInfo.Rows[18].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[18].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Guest OS IP Addr
                dgvSrcInfo.Rows[19].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[19].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Guest OS User ID
                dgvSrcInfo.Rows[20].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[20].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;

                // Each cell's selection colours are set equal to its normal colours, so selecting
                // a cell shows no highlight and the colour bands stay visible. This loop has to
                // run after the BackColor assignments above, because it copies whatever colour
                // each cell has at that moment.
                foreach (DataGridViewRow r in dgvSrcInfo.Rows) {
                    foreach (DataGridViewCell c in r.Cells) {
                        c.Style.SelectionBackColor = c.Style.BackColor;
                        c.Style.SelectionForeColor = c.Style.ForeColor;
                    }
                }

                //移行先情報の制御
                dgvDstInfo.Rows.Clear();
                // The destination grid uses the same labels and colour split as the first 11
                // source rows: 0-1 chassis, 2-9 HVM, and 10 for the LPAR number only.
                dgvDstInfo.Rows.Add(11);
                dgvDstInfo.Rows[0].Cells[0].Value = "Chassis";
                dgvDstInfo.Rows[1].Cells[0].Value = "Chassis Type";
                dgvDstInfo.Rows[2].Cells[0].Value = "HVM ID";
                dgvDstInfo.Rows[3].Cells[0].Value = "HVM IP Address";
                dgvDstInfo.Rows[4].Cells[0].Value = "HVM Product Name";
                dgvDstInfo.Rows[5].Cells[0].Value = "HVM CPU Total";
                dgvDstInfo.Rows[6].Cells[0].Value = "HVM Memory Total";
                dgvDstInfo.Rows[7].Cells[0].Value = "HVM Memory Remain";
                dgvDstInfo.Rows[8].Cells[0].Value = "Migration Version";
                dgvDstInfo.Rows[9].Cells[0].Value = "HVM Operating Mode";
                dgvDstInfo.Rows[10].Cells[0].Value = "LPAR #";
                //移行側の背景色わけ
                // Chassis
                dgvDstInfo.Rows[0].Cells[0].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvDstInfo.Rows[0].Cells[1].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                // Chassis Type
                dgvDstInfo.Rows[1].Cells[0].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvDstInfo.Rows[1].Cells[1].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                // HVM ID
                dgvDstInfo.Rows[2].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[2].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM IP Addr
                dgvDstInfo.Rows[3].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[3].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM Product Name
                dgvDstInfo.Rows[4].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[4].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM CPU Total
                dgvDstInfo.Rows[5].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[5].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM Memory Total
                dgvDstInfo.Rows[6].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[6].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM Memory Remain
                dgvDstInfo.Rows[7].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[7].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // Migration Version
                dgvDstInfo.Rows[8].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[8].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // HVM Operating Mode
                dgvDstInfo.Rows[9].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[9].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                // LPAR #
                dgvDstInfo.Rows[10].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvDstInfo.Rows[10].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;

                // This copies each cell's normal colours into its selection colours, as for the
                // source grid, so the destination bands also show no selection highlight.
                foreach (DataGridViewRow r in dgvDstInfo.Rows) {
                    foreach (DataGridViewCell c in r.Cells) {
                        c.Style.SelectionBackColor = c.Style.BackColor;
                        c.Style.SelectionForeColor = c.Style.ForeColor;
                    }
                }

                // 設定なしの場合
                if (fmConfig != null && fmConfig.IsDisposed == false) {
                    // An existing config form is refreshed and the stored source and destination
                    // LPAR object IDs are cleared before fmConfigUpdate runs, so no LPAR pair from
                    // the earlier load stays in place. Otherwise a new config form is created from
                    // m_MMSInfo and given this form as Parent_Form.
                    fmConfig.ConfigUpdate();

                    SrcLparObjID = "";
                    DstLparObjID = "";
                    fmConfigUpdate();

                } else {
                    fmConfig = new FormMigrationConfigView(m_MMSInfo);
                    fmConfig.Parent_Form = this;
                }

                // The guest OS area is loaded with null, and its Apply button is disabled right
                // afterwards.
                LoadGuestOSInfo(null);

                btnApplyGuestOS.Enabled = false;

                // Startと、Shutdown時のHVM単位のオプションを初期化する。
                chkForced.Enabled = false;

                // Tree上の右クリックメニュー変更時の初期化処理
                splitCtrSrc.Panel1.Enabled = true;
                // The tree panels of both split containers and both HVM option checkboxes are
                // turned back on on every load, while the forced option stays disabled.
                splitCtrDst.Panel1.Enabled = true;
                chkHVMReboot.Enabled = true;
                chkHVMShutdown.Enabled = true;

                // The visibility of btnWinChg follows the boolean that VirtInitialValue returns
                // for TYPE_MIGRAMETHOD_ACTIVE, with true passed as the second argument.
                btnWinChg.Visible = VirtInitialValue.GetBoolInitialValue(TYPE_MIGRAMETHOD_ACTIVE, true);

                // タイトルにShutdownを設定
                this.Text = "Migration [Shutdown] - Virtage Navigator";
                // The Shutdown title is set first and then passed through GetOpeModeTitle with the
                // current VNaviMode. ReflectVNaviOpeMode then applies that same mode to the form.
                this.Text = VirtGuiLib.GetOpeModeTitle(VirtGlobal.VNaviMode, this.Text);
                ReflectVNaviOpeMode(VirtGlobal.VNaviMode);

            } catch (Exception ex) {
                // The exception is written both to the exception trace and to the MigChk log with
                // its message, source and stack trace. Whatever part of the reset already ran
                // stays in place; the form is only re-enabled and false is returned.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::LoadMigrationSelection()");
                VirtLog.Trace(LogType.MigChk, LogLevel.Info
                    , VirtLog._FncLine()
                    + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show("Failed ! : " + VirtLog._Function(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Enabled = true;
                return false;
            } finally {
                // The finally block also runs on the early returns, so the wait cursor set at the
                // start is always removed.
                Cursor = Cursors.Default;    // マウスカーソルを初期化
            }

            // This point is reached only when the whole reset completed; the form is unlocked and
            // true is returned.
            Enabled = true;
            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return OK");
            return true;
        }

        /// <summary>
        /// 移行元/移行先情報表示コントロールの再作成
        /// </summary>
        public void RefreshsInfoControl() {
            // The source and destination grids are rebuilt in separate try blocks. A failure on
            // the source side is only logged and does not stop the destination grid from being
            // rebuilt.
            try {
                DataGridView sourceCont = new DataGridView();

                // Rows and columns are cleared from the old grid before its column objects are
                // disposed, so those columns no longer belong to the grid when they are destroyed.
                this.dgvSrcInfo.Rows.Clear();
                this.dgvSrcInfo.Columns.Clear();

                // The width of each old column is read before it is disposed and copied to its
                // replacement. For example, an Item column 120 pixels wide gives a new Item column
                // with Width 120.
                int colWidth = this.colSrcItem.Width;
                this.colSrcItem.Dispose();
                this.colSrcItem = null;
                this.colSrcItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colSrcItem.Width = colWidth;
                colWidth = this.colSrcValue.Width;
                this.colSrcValue.Dispose();
                this.colSrcValue = null;
                this.colSrcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colSrcValue.Width = colWidth;

                ((System.ComponentModel.ISupportInitialize)(sourceCont)).BeginInit();

                // 
                // dgvSrcInfo
                // 
                sourceCont.AllowUserToAddRows = false;
                sourceCont.AllowUserToDeleteRows = false;
                sourceCont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
                sourceCont.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                sourceCont.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                // This is the header style: system control colours, normal highlight colours and
                // wrapped text.
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
                dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
                dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                sourceCont.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
                sourceCont.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                // The columns are added in Item, Value order, so cell 0 holds the label and cell 1
                // the value that LoadMigrationSelection writes by index.
                sourceCont.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colSrcItem,
			this.colSrcValue});
                // In the default cell style, the selection colours equal the normal Window and
                // ControlText colours, so selecting a cell does not change how it looks.
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
                dataGridViewCellStyle10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
                dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Window;
                dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                sourceCont.DefaultCellStyle = dataGridViewCellStyle10;
                // Location, Name and Size are copied from the old grid, so the new grid takes the
                // same place and name inside the split panel. TabIndex is fixed at 3 for the
                // source side.
                sourceCont.Location = this.dgvSrcInfo.Location;
                sourceCont.MultiSelect = false;
                sourceCont.Name = this.dgvSrcInfo.Name;
                sourceCont.ReadOnly = true;
                sourceCont.RowHeadersVisible = false;
                sourceCont.RowTemplate.Height = 21;
                sourceCont.Size = this.dgvSrcInfo.Size;
                sourceCont.StandardTab = true;
                sourceCont.TabIndex = 3;
                // 
                // colSrcItem
                // 
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
                // NullValue "-" makes any cell without a value display "-". A value row that has
                // not been filled in therefore reads as "-".
                dataGridViewCellStyle8.NullValue = "-";
                this.colSrcItem.DefaultCellStyle = dataGridViewCellStyle8;
                this.colSrcItem.HeaderText = "Item";
                this.colSrcItem.Name = "colSrcItem";
                this.colSrcItem.ReadOnly = true;
                this.colSrcItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                // 
                // colSrcValue
                // 
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle9.NullValue = "-";
                this.colSrcValue.DefaultCellStyle = dataGridViewCellStyle9;
                this.colSrcValue.HeaderText = "Value";
                this.colSrcValue.Name = "colSrcValue";
                this.colSrcValue.ReadOnly = true;
                this.colSrcValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                // The old grid is removed from its panel and disposed, the field is pointed at the
                // new grid, and the new grid is added to the same panel. EndInit runs only after
                // the new grid is in place.
                this.splitCtrSrc.Panel2.Controls.Remove(this.dgvSrcInfo);
                this.dgvSrcInfo.Dispose();
                this.dgvSrcInfo = null;
                this.dgvSrcInfo = sourceCont;
                this.splitCtrSrc.Panel2.Controls.Add(this.dgvSrcInfo);
                ((System.ComponentModel.ISupportInitialize)(sourceCont)).EndInit();
            } catch (Exception ex) {
                // Only logging happens here. Unlike LoadMigrationSelection, nothing is shown to
                // the user and no result is returned.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::RefreshsInfoControl()-Src");
                VirtLog.OpeTrace(LogLevel.Info
                    , "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
            }

            // The destination grid is rebuilt in the same steps as the source grid, using its own
            // columns, style objects and TabIndex 5.
            try {
                DataGridView destCont = new DataGridView();

                // The destination rows and columns are cleared before the old column objects are
                // disposed, as on the source side.
                this.dgvDstInfo.Rows.Clear();
                this.dgvDstInfo.Columns.Clear();

                // The widths of the Item and Value columns are read and carried over to the new
                // destination columns before the old ones are disposed.
                int colWidth = this.colDstItem.Width;
                this.colDstItem.Dispose();
                this.colDstItem = null;
                this.colDstItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colDstItem.Width = colWidth;
                colWidth = this.colDstValue.Width;
                this.colDstValue.Dispose();
                this.colDstValue = null;
                this.colDstValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.colDstValue.Width = colWidth;

                ((System.ComponentModel.ISupportInitialize)(destCont)).BeginInit();

                // 
                // dgvDstInfo
                // 
                destCont.AllowUserToAddRows = false;
                destCont.AllowUserToDeleteRows = false;
                destCont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
                destCont.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                destCont.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
                // This header style matches the one used for the source grid.
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
                dataGridViewCellStyle11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
                dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                destCont.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
                destCont.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                destCont.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colDstItem,
			this.colDstValue});
                // The selection colours equal the normal colours here too, so the destination grid
                // shows no selection highlight.
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
                dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
                dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Window;
                dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                destCont.DefaultCellStyle = dataGridViewCellStyle14;
                // Location, Name and Size come from the old destination grid, so the replacement
                // takes its place in splitCtrDst.
                destCont.Location = this.dgvDstInfo.Location;
                destCont.MultiSelect = false;
                destCont.Name = this.dgvDstInfo.Name;
                destCont.ReadOnly = true;
                destCont.RowHeadersVisible = false;
                destCont.RowTemplate.Height = 21;
                destCont.Size = this.dgvDstInfo.Size;
                destCont.StandardTab = true;
                destCont.TabIndex = 5;
                // 
                // colDstItem
                // 
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
                // Destination cells without a value also display "-".
                dataGridViewCellStyle12.NullValue = "-";
                this.colDstItem.DefaultCellStyle = dataGridViewCellStyle12;
                this.colDstItem.HeaderText = "Item";
                this.colDstItem.Name = "colDstItem";
                this.colDstItem.ReadOnly = true;
                this.colDstItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                // 
                // colDstValue
                // 
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle13.NullValue = "-";
                this.colDstValue.DefaultCellStyle = dataGridViewCellStyle13;
                this.colDstValue.HeaderText = "Value";
                this.colDstValue.Name = "colDstValue";
                this.colDstValue.ReadOnly = true;
                this.colDstValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

                // The old grid is removed, disposed, replaced by the new one in the field and in
                // the panel, and then EndInit completes the new grid's setup.
                this.splitCtrDst.Panel2.Controls.Remove(this.dgvDstInfo);
                this.dgvDstInfo.Dispose();
                this.dgvDstInfo = null;
                this.dgvDstInfo = destCont;
                this.splitCtrDst.Panel2.Controls.Add(this.dgvDstInfo);
                ((System.ComponentModel.ISupportInitialize)(destCont)).EndInit();
            } catch (Exception ex) {
                // A destination failure is logged the same way, and the method returns without a
                // result.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::RefreshsInfoControl()-Dst");
                VirtLog.OpeTrace(LogLevel.Info
                    , "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
            }
        }
        #endregion
        #endregion
    }
}
