/*
 * Runs one Easy Start step page: a read-only grid of the HVMs in the shared input, the step's own
 * run button, and Back / Next / Cancel. RefreshData takes the input, clears bExecuted and redraws
 * the grid. Execute wraps the derived ExecuteStep with logging, a wait cursor and the parent's
 * marquee, then redraws the grid from each entry's result. Derived steps choose which result the
 * grid shows by overriding GetResult. While a run is in progress, isRunning blocks a second run
 * and makes PreCanClose refuse to leave the page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Common.Sequrity;
using ZalroDex.Common.UserForm.Wizard;

namespace ZalroDex.Configuration.EasyStart.UC
{
    /// <summary>
    /// Easy Start の Step1-4 の共通部分
    /// The HVM list, the Back / Next / Cancel buttons and the step's own run button. Next runs
    /// the step first when it has not run on this visit, then moves on.
    /// </summary>
    public class ES_StepBase_UC : UserControl, IFormWizardUC
    {
        /// <summary>
        /// ShowList adds row values by position, so this column order must match the order of its
        /// Rows.Add arguments; only Col_OpeStatus is also looked up by name, to colour the status
        /// cell.
        /// </summary>
        protected const string Col_FileName = "Input Filename";
        protected const string Col_HVMIP = "HVM IP Address";
        protected const string Col_HVMID = "HVM ID";
        protected const string Col_Location = "Partition No.";
        protected const string Col_InitialSet = "InitialSet";
        protected const string Col_SVPIP = "SVP IP";
        protected const string Col_OpeStatus = "Status";
        protected const string Col_ErrDetail = "Information";

        /// <summary>
        /// Null when RefreshData receives anything other than a CEasyStartInputData; ShowList then
        /// leaves the grid empty and Execute does nothing.
        /// </summary>
        protected CEasyStartInputData _input;
        /// <summary>
        /// One-based step number given by SetMenuNo; for example 2 makes GetFunctionName return "2
        /// : " plus the function name, and it enables Back.
        /// </summary>
        protected int MenuNo;
        protected string FunctionName;
        protected string Explanation;
        /// <summary>この表示中にステップを実行したか</summary>
        protected bool bExecuted = false;
        /// <summary>
        /// True only inside Execute; it guards against a second run and keeps PreCanClose from
        /// leaving mid-run.
        /// </summary>
        private bool isRunning = false;
        /// <summary>HVM・SVPへの処理の停止要求</summary>
        protected VirtStopReq StopReq = new VirtStopReq();

        protected DataGridView dgvHvmList;
        protected Panel pnlButton;
        protected Button btExecute;
        protected Button btBack;
        protected Button btNext;
        protected Button btCancel;

        public ES_StepBase_UC(string FunctionName, string Explanation, string ExecuteText)
        {
            this.FunctionName = FunctionName;
            this.Explanation = Explanation;
            InitializeComponent(ExecuteText);
            this.BackColor = EasyStart_Colors.COLOR_BG_Main;
        }

        #region IFormWizardUC
        public void SetMenuNo(int Num)
        {
            MenuNo = Num;
        }

        public string GetFunctionName()
        {
            return MenuNo + " : " + FunctionName;
        }

        public string GetExplanation()
        {
            return Explanation;
        }

        public virtual void RefreshData(object input)
        {
            _input = input as CEasyStartInputData;
            bExecuted = false;
            // Back stays disabled on step 1, since there is no earlier step.
            this.btBack.Enabled = (MenuNo > 1);
            ShowList();
        }

        public bool PreCanClose()
        {
            if (isRunning)
            {
                return false;
            }
            if (_input != null)
            {
                // Records this step's number in the shared input as the step being left.
                _input.BeforeMenuNo = MenuNo;
            }
            return true;
        }
        #endregion

        #region 表示
        /// <summary>このステップが表示する結果</summary>
        protected virtual CListData.Result GetResult(CListData Data)
        {
            // The base shows the config-file read result; each step overrides this to show its own
            // result.
            return Data.ResultReadConfFile;
        }

        /// <summary>
        /// 対象HVM一覧の表示
        /// </summary>
        public void ShowList()
        {
            dgvHvmList.Rows.Clear();
            if (_input == null)
            {
                return;
            }
            foreach (CListData d in _input.EasyStartDataList.Values)
            {
                CListData.Result rs = GetResult(d);
                // An unselected HVM whose status is still 0 shows Skip; a selected one, or one
                // with any recorded status, shows the status text.
                string status = d.Select || rs.iLastOpeStatus != 0 ? COperationEntry.OpeStatusString(rs.iLastOpeStatus) : EasyStartWords.STR_OPESTATUS_Skip;
                // InitialSetup is compared in lower case, so "TRUE" shows Yes; an empty SVP IP
                // shows "-". A status of 0 or no message leaves the Information cell at its
                // initial text.
                int i = dgvHvmList.Rows.Add(d.InputFilename, d.ExtData.HvmConf.HvmIP, d.ExtData.HvmConf.HvmID, d.ExtData.HvmConf.Location,
                    d.ExtData.FileInfo.InitialSetup.ToLower() == "true" ? "Yes" : "No",
                    string.IsNullOrEmpty(d.ExtData.ChassisInfo.SvpIP) ? "-" : d.ExtData.ChassisInfo.SvpIP,
                    status,
                    rs.iLastOpeStatus == 0 || rs.Msg == null ? EasyStartWords.VAL_INIT_ErrDetail : rs.Msg.GetMsgWithEC());
                Color c = EasyStart_Colors.COLOR_BG_STATUS_Default;
                switch (rs.iLastOpeStatus)
                {
                    case COperationEntry.OPE_DONE: c = EasyStart_Colors.COLOR_BG_STATUS_Success; break;
                    case COperationEntry.OPE_ERROR: c = EasyStart_Colors.COLOR_BG_STATUS_Error; break;
                    case COperationEntry.OPE_WARNING: c = EasyStart_Colors.COLOR_BG_STATUS_Warning; break;
                    case COperationEntry.OPE_CANCELED: c = EasyStart_Colors.COLOR_BG_STATUS_Canceled; break;
                }
                // This colour overrides the switch, marking skipped HVMs apart from ones that ran.
                if (!d.Select && rs.iLastOpeStatus == 0)
                {
                    c = EasyStart_Colors.COLOR_BG_ImpossibleHVM;
                }
                dgvHvmList.Rows[i].Cells[Col_OpeStatus].Style.BackColor = c;
            }
        }
        #endregion

        #region 実行
        /// <summary>
        /// ステップの処理（派生クラス）
        /// </summary>
        protected virtual void ExecuteStep()
        {
        }

        /// <summary>
        /// ステップを実行して一覧を更新する
        /// </summary>
        public void Execute()
        {
            if (_input == null || isRunning)
            {
                return;
            }
            // When the parent is some other form, the marquee calls are skipped.
            FormEasyStartMain pf = this.ParentForm as FormEasyStartMain;
            isRunning = true;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "[{0}] Execute Start", FunctionName);
                if (pf != null)
                {
                    pf.StartMarquee(FunctionName + "...");
                }
                ExecuteStep();
                // Set only when ExecuteStep returns normally; after an exception it stays false,
                // so the next Next click runs the step again.
                bExecuted = true;
                VirtLog.OpeTrace(LogLevel.Info, "[{0}] Execute End", FunctionName);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; the grid still gets redrawn below.
                VirtLog.ExceptionTrace(ex, FunctionName + "::Execute()");
            }
            finally
            {
                // Cursor, marquee and isRunning are reset even after an exception; otherwise the
                // page could never run or close again.
                if (pf != null)
                {
                    pf.StopMarquee();
                }
                this.Cursor = Cursors.Default;
                isRunning = false;
            }
            // Drawn after the finally block so the grid shows whatever results the step stored,
            // including partial ones.
            ShowList();
        }

        /// <summary>SVPパスワード（暗号化されていれば復号）</summary>
        protected static string GetSvpPass(CListData d)
        {
            // An empty password gives the default; otherwise decryption is tried, and if it throws
            // the stored value is used as plain text.
            string pass = d.ExtData.ChassisInfo.SvpPass;
            if (string.IsNullOrEmpty(pass))
            {
                return FormEasyStartMain.SVPPassDef;
            }
            try
            {
                return VirtSecurityTripleDES.Decrypt(pass);
            }
            catch (Exception)
            {
                return pass;
            }
        }

        /// <summary>SVPユーザID（未指定は既定値）</summary>
        protected static string GetSvpUser(CListData d)
        {
            // A null or empty user ID gives the default.
            return string.IsNullOrEmpty(d.ExtData.ChassisInfo.SvpUserId) ? FormEasyStartMain.SVPUserIDDef : d.ExtData.ChassisInfo.SvpUserId;
        }

        private void btExecute_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", FunctionName, btExecute.Text);
            Execute();
        }

        private void btBack_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", FunctionName, btBack.Text);
            FormWizard pf = ParentForm as FormWizard;
            if (pf != null)
            {
                pf.Back();
            }
        }

        /// <summary>
        /// 次へ進む（未実行ならステップを実行してから）
        /// </summary>
        protected virtual void btNext_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", FunctionName, btNext.Text);
            // Runs the step only if it has not run since RefreshData; the wizard moves on whatever
            // the step's outcome.
            if (!bExecuted)
            {
                Execute();
            }
            FormWizard pf = ParentForm as FormWizard;
            if (pf != null)
            {
                pf.Next();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", FunctionName, btCancel.Text);
            // Cancel closes the whole parent window, not just this step.
            Form pf = ParentForm;
            if (pf != null)
            {
                pf.Close();
            }
        }
        #endregion

        /// <summary>
        /// The button panel's Layout handler right-aligns Back, Next and Cancel 81 pixels apart (75
        /// wide plus a 6-pixel gap); at a width of 600, Cancel sits at x 517, Next at 436 and Back
        /// at 355.
        /// </summary>
        private void InitializeComponent(string ExecuteText)
        {
            this.dgvHvmList = new DataGridView();
            this.pnlButton = new Panel();
            this.btExecute = new Button();
            this.btBack = new Button();
            this.btNext = new Button();
            this.btCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHvmList)).BeginInit();
            this.SuspendLayout();

            this.dgvHvmList.AllowUserToAddRows = false;
            this.dgvHvmList.AllowUserToDeleteRows = false;
            this.dgvHvmList.ReadOnly = true;
            this.dgvHvmList.RowHeadersVisible = false;
            this.dgvHvmList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvHvmList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvHvmList.Dock = DockStyle.Fill;
            this.dgvHvmList.Name = "dgvHvmList";
            this.dgvHvmList.Columns.Add(Col_FileName, ES_ReadConfigFile_Strings.TITLE_ES_READCONFFILE_FileName);
            this.dgvHvmList.Columns.Add(Col_HVMIP, ES_ReadConfigFile_Strings.TITLE_ES_READCONFFILE_HVMIP);
            this.dgvHvmList.Columns.Add(Col_HVMID, ES_ReadConfigFile_Strings.TITLE_ES_READCONFFILE_HVMID);
            this.dgvHvmList.Columns.Add(Col_Location, ES_ReadConfigFile_Strings.TITLE_ES_READCONFFILE_Location);
            this.dgvHvmList.Columns.Add(Col_InitialSet, ES_ReadConfigFile_Strings.TITLE_ES_READCONFFILE_InitialSet);
            this.dgvHvmList.Columns.Add(Col_SVPIP, ES_ConnectCheck_Strings.TITLE_ES_CONNECTCHECK_SVPIP);
            this.dgvHvmList.Columns.Add(Col_OpeStatus, ES_ReadConfigFile_Strings.TITLE_ES_READCONFFILE_OpeStatus);
            this.dgvHvmList.Columns.Add(Col_ErrDetail, ES_ReadConfigFile_Strings.TITLE_ES_READCONFFILE_ErrDetail);

            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Height = 36;
            this.pnlButton.Name = "pnlButton";

            this.btExecute.Location = new Point(8, 6);
            this.btExecute.Name = "btExecute";
            this.btExecute.Size = new Size(110, 23);
            this.btExecute.Text = ExecuteText;
            this.btExecute.Click += new EventHandler(this.btExecute_Click);

            this.btBack.Name = "btBack";
            this.btBack.Size = new Size(75, 23);
            this.btBack.Text = "Back";
            this.btBack.Click += new EventHandler(this.btBack_Click);

            this.btNext.Name = "btNext";
            this.btNext.Size = new Size(75, 23);
            this.btNext.Text = "Next";
            this.btNext.Click += new EventHandler(this.btNext_Click);

            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.Text = "Cancel";
            this.btCancel.Click += new EventHandler(this.btCancel_Click);

            this.pnlButton.Controls.Add(this.btExecute);
            this.pnlButton.Controls.Add(this.btBack);
            this.pnlButton.Controls.Add(this.btNext);
            this.pnlButton.Controls.Add(this.btCancel);
            this.pnlButton.Layout += (s, ev) =>
            {
                int w = this.pnlButton.ClientSize.Width;
                this.btCancel.Location = new Point(w - 83, 6);
                this.btNext.Location = new Point(w - 164, 6);
                this.btBack.Location = new Point(w - 245, 6);
            };

            this.Controls.Add(this.dgvHvmList);
            this.Controls.Add(this.pnlButton);
            this.Size = new Size(600, 420);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHvmList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
