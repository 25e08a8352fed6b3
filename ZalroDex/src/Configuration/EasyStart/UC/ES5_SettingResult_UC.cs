/*
 * Shows the last page of an easy-start wizard as a grid with one row per entry of the input's
 * EasyStartDataList. Each row shows the entry's last operation result as a colored status icon
 * with error detail, its connection fields, and a button that opens a before/plan/after comparison
 * window. The wizard calls SetMenuNo and then RefreshData. RefreshData rebuilds the columns only
 * when arriving from an earlier page, and always refills the rows. Finish writes config, HTML and
 * CSV evidence for each entry whose ResultLparSet finished, sets bEvidence and closes the wizard.
 * Once bEvidence is set, _PreCanClose skips its unsaved-close prompt, records event history and
 * closes every window held in CompareFormList, which cell clicks and Finish add to and FormClosed
 * removes from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Common.Controls;
using ZalroDex.Common.Report;
using ZalroDex.Common.Sequrity;
using ZalroDex.Common.UserForm;
using ZalroDex.Common.UserForm.Wizard;
using ZalroDex.FWUpdate.UserForm;
using ZalroDex.HvmConf;
using ZalroDex.Viewer.Common;

using VirtageLog = ZalroDex.Common.VirtLog;

namespace ZalroDex.Configuration.EasyStart.UC
{
    public partial class ES5_SettingResult_UC : UserControl, IFormWizardUC
    {
        /// <summary>
        /// Page title text; GetFunctionName prefixes it with the page number, and every log line in
        /// this class uses it to identify the page.
        /// </summary>
        public string FunctionName = ES_SettingResult_Strings.MSG_FUNCTION_NAME;

        private string Explanation = ES_SettingResult_Strings.MSG_EXPLANATION;

        /// <summary>
        /// Columns hidden each time MakeProfileColumn rebuilds the grid. Every name here must match
        /// a column that method adds, otherwise the Columns indexer yields null and setting Visible
        /// throws.
        /// </summary>
        private List<string> lstHideColumn = new List<string>() 
        { 
            Col_SortID, Col_OrderNo, Col_HVMID, Col_ChassisSerial, Col_Blade_Serial, Col_InformationBtn, Col_Ope,Col_Check
        };

        /// <summary>
        /// Result-progress columns, hidden in the same loop style as lstHideColumn; SetDgvListInfo
        /// still fills them with "-" or the success flag.
        /// </summary>
        private List<string> lstFirstHideColumn = new List<string>() 
        { 
            Col_OpeStatus, Col_ElapsedTime, Col_OpeStage
        };

        //DFSの使用でColumn.Widthの設定が正常に行われないので、DPI値が96以外の場合はDPI値に応じて設定値を変更する
        private float fNowDPIX = 96f;
        private float fNowDPIY = 96f;

        /// <summary>
        /// Input shared with the previous pages. It stays null until RefreshData receives a
        /// CEasyStartInputData, and the row fill, the compare click and Finish all dereference it.
        /// </summary>
        private CEasyStartInputData _input;
        /// <summary>
        /// Each constant is used both as a column Name and as the key for reading and writing
        /// cells. The order in which MakeProfileColumn adds them sets the default column order.
        /// </summary>
        private const string Col_SortID = "SortID";
        private const string Col_Check = "Check";
        private const string Col_OrderNo = "Order No.";
        private const string Col_FileName = "Input Filename";
        private const string Col_HVMID = "HVM ID";
        private const string Col_HVMIP = "HVM IP Address";
        private const string Col_Comment = "Comment";
        private const string Col_InitialSet = "InitialSet";
        private const string Col_SMTConfig = "SMTConfig";
        private const string Col_Location = "Partition No.";
        private const string Col_Blade_Type = "Blade Type";
        private const string Col_Blade_Serial = "Blade Serial No.";
        private const string Col_ChassisSerial = "Chassis Serial No.";
        private const string Col_ErrDetail = "Error Detail";
        private const string Col_StatusIcon = "Status Icon";
        private const string Col_Result = "Result";
        private const string Col_SVPIP = "SVP IP";
        private const string Col_SVPUserID = "SVP User ID";
        private const string Col_SVPPassWord = "SVP Password";
        /// <summary>
        /// Hidden column whose header text is its own name; it is added but never filled in this
        /// class.
        /// </summary>
        private const string Col_Ope = "COpe";
        private const string Col_PowerControl = "PowerControl";

        //Result
        private const string Col_OpeStatus = "Status";
        private const string Col_OpeStage = "Step";
        private const string Col_ElapsedTime = "Elapsed time";

        /// <summary>
        /// Hidden button column whose cells are given this constant itself as their text.
        /// </summary>
        private const string Col_InformationBtn = "Information";
        private const string Col_CompareViewBtn = "Config Compare";

        /// <summary>
        /// Open comparison windows, at most one per HVM IP from cell clicks, plus the hidden forms
        /// that Finish creates for evidence export.
        /// </summary>
        List<FormCompareConfig> CompareFormList = new List<FormCompareConfig>();

        /// <summary>
        /// Message codes passed to VirtErrInfo: one labels skipped rows, two drive the close
        /// confirmations in btCancel_Click and _PreCanClose, and one reports where the evidence was
        /// written.
        /// </summary>
        private const int ERR_RESULT_SKIP = 805701120;
        private const int ERR_CLOSE_FORM = 805701121;
        private const int ERR_CLOSE_FORM_NoSave = 805701122;
        private const int ERR_EVIDENCE_NORMAL = 805701123;

        /// <summary>
        /// A last operation status of 0 counts as skipped, both when picking a message in
        /// SetDgvListInfo and as a case in SetDataGridByOpeStatus.
        /// </summary>
        private const int OPE_STATUS_SKIP = 0;

        /// <summary>
        /// Page number given by the wizard. It is compared with BeforeMenuNo to decide whether the
        /// columns need rebuilding.
        /// </summary>
        private int MenuNo;

        public ES5_SettingResult_UC()
        {
            InitializeComponent();
            this.BackColor = EasyStart_Colors.COLOR_BG_Main;

            // The screen DPI is read once here. Only the X value later scales the fixed checkbox
            // width, for example 24 px at 96 DPI becomes 36 px at 144 DPI.
            Graphics g = this.CreateGraphics();
            try
            {
                // If no Graphics is obtained, both fields keep their 96 default, so widths are
                // left unscaled.
                if (g != null)
                {
                    fNowDPIX = g.DpiX;
                    fNowDPIY = g.DpiY;
                }
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
        }

        /// <summary>
        /// ページ番号をセット
        /// </summary>
        /// <param name="Num"></param>
        /// <returns></returns>
        public void SetMenuNo(int Num)
        {
            MenuNo = Num;
        }

        /// <summary>
        /// WizardFormに同期処理を促す文字列を返す
        /// </summary>
        /// <returns></returns>
        public string GetFunctionName()
        {
            // For example, MenuNo 5 yields "5 : " followed by FunctionName.
            return MenuNo + " : " + FunctionName;
        }

        /// <summary>
        /// UCの説明を返す
        /// </summary>
        /// <returns></returns>
        public string GetExplanation()
        {
            return Explanation;
        }

        /// <summary>
        /// 画面更新処理
        /// 前メニューからの入力データがセットされる
        /// </summary>
        /// <param name="_input"></param>
        /// <returns></returns>
        public void RefreshData(object input)
        {
            // The `as` cast turns any other type, or null, into null; the grid is then left
            // untouched and _input stays null.
            _input = input as CEasyStartInputData;

            if (_input != null)
            {
                Console.WriteLine(_input.ComMsg);
                _input.ComMsg = "333333333";

                // The VirtResult is discarded; SetDgvListInfo logs its own failures.
                SetDgvListInfo(dgvHvmList);
            }
        }

        /// <summary>
        /// 遷移する前に入力チェック処理を実施する
        /// OKが返ったら、NextUC()
        /// NGが返ったら、処理を止める
        /// </summary>
        /// <returns>出力データ</returns>
        public bool PreCanClose()
        {
            // Delegates to the public _PreCanClose, which holds the confirmation and cleanup
            // logic.
            return _PreCanClose();
        }

        #region テキスト表示関係の処理

        /// <summary>
        /// DataGridViewに内容を差し込む処理
        /// </summary>
        /// <param name="dgv"></param>
        private VirtResult SetDgvListInfo(DgvDiffControl dgv)
        {
            // Any exception, including one rethrown by MakeProfileColumn, is logged and turned
            // into VirtResult.EXCEPTION. Rows added before the failure stay in the grid.
            try
            {
                // Columns are rebuilt only when moving forward. For example, BeforeMenuNo 4 and
                // MenuNo 5 rebuild them. Returning from a later page keeps the current columns,
                // including any order the user dragged them into.
                if (_input.BeforeMenuNo < this.MenuNo)
                {
                    this.MakeProfileColumn(dgv);
                }

                // Rows are always cleared, so each call shows exactly the current entries with no
                // duplicates.
                dgv.Rows.Clear();

                // One row per entry, in the dictionary's enumeration order.
                foreach (CListData objCListData in _input.EasyStartDataList.Values)
                {
                    // Rows.Add() returns the new row's index, and that index is used to fetch the
                    // row.
                    DataGridViewRow row = dgv.Rows[dgv.Rows.Add()];

                    row.Cells[Col_Check].Value = true;
                    row.Cells[Col_FileName].Value = objCListData.InputFilename;
                    row.Cells[Col_OrderNo].Value = objCListData.ExtData.FileInfo.OrderNo;
                    row.Cells[Col_HVMID].Value = objCListData.ExtData.HvmConf.HvmID;
                    row.Cells[Col_HVMIP].Value = objCListData.ExtData.HvmConf.HvmIP;
                    row.Cells[Col_Comment].Value = objCListData.ExtData.FileInfo.Comment;

                    // The hidden Status column gets the success flag's text ("True"/"False") from
                    // the ResultLparSet step.
                    row.Cells[Col_OpeStatus].Value = objCListData.ResultLparSet.isSuccess.ToString();

                    row.Cells[Col_Blade_Type].Value = objCListData.ExtData.HvmConf.BladeType;
                    row.Cells[Col_Location].Value = objCListData.ExtData.HvmConf.Location;
                    // The comparison ignores case, so "True" or "TRUE" give "Yes" and any other
                    // text gives "No". A null value would throw and end the fill through the outer
                    // catch.
                    row.Cells[Col_InitialSet].Value = (objCListData.ExtData.FileInfo.InitialSetup.ToLower() == "true" ? "Yes" : "No");
                    // "blank" in any casing is shown as "-"; any other SMT value is shown as it
                    // is.
                    row.Cells[Col_SMTConfig].Value = (objCListData.ExtData.HvmBiosConf.SmtEnable.ToLower() == "blank" ? "-" : objCListData.ExtData.HvmBiosConf.SmtEnable);

                    row.Cells[Col_InformationBtn].Value = Col_InformationBtn;
                    row.Cells[Col_CompareViewBtn].Value = ES_SettingResult_Strings.BUTTON_ES_SETTINGRESULT_btCompareView;

                    //Status
                    CListData.Result rs = new CListData.Result();
                    // Deselected entries report the result of the step where they were deselected.
                    // ReleaseSelectStep is matched against each page's function name. If nothing
                    // matches, the fresh Result created above is used.
                    if (objCListData.Select == false)
                    {
                        //スキップの設定
                        if (objCListData.ReleaseSelectStep == ES_ReadConfigFile_Strings.MSG_FUNCTION_NAME)
                        {
                            rs = objCListData.ResultReadConfFile;
                        }
                        else if (objCListData.ReleaseSelectStep == ES_ConnectCheck_Strings.MSG_FUNCTION_NAME)
                        {
                            rs = objCListData.ResultSVPConnect;
                        }
                        else if (objCListData.ReleaseSelectStep == ES_InitialSetting_Strings.MSG_FUNCTION_NAME)
                        {
                            rs = objCListData.ResultInitSet;
                        }
                        else if (objCListData.ReleaseSelectStep == ES_LPARSetting_Strings.MSG_FUNCTION_NAME)
                        {
                            rs = objCListData.ResultLparSet;
                        }

                        // A skipped step gets an info message that carries the step name, because
                        // the skip branch of SetDataGridByOpeStatus reads its detail text from
                        // this message.
                        if (rs.iLastOpeStatus == OPE_STATUS_SKIP)
                        {
                            //戻るを押した時にラベルがブランクで出る対策
                            rs.Msg = new VirtErrInfo(ERR_RESULT_SKIP, eErrLevel.info, new object[] { objCListData.ReleaseSelectStep.ToString() });
                        }
                    }
                    else
                    {
                        // Entries still selected always report the ResultLparSet step.
                        rs = objCListData.ResultLparSet;
                    }

                    // For warnings, the first queued warning takes priority, then Msg, then a
                    // generic success message. This gives the warning branch a message object to
                    // read in every case.
                    if (rs.iLastOpeStatus == COperationEntry.OPE_WARNING)
                    {
                        if (rs.MsgWrn.Count > 0)
                        {
                            SetDataGridByOpeStatus(row, rs.iLastOpeStatus, rs.MsgWrn[0]);
                        }
                        else if (rs.Msg != null)
                        {
                            //後続で実施したステップでエラーが発生した場合の対策
                            SetDataGridByOpeStatus(row, rs.iLastOpeStatus, rs.Msg);
                        }
                        else
                        {
                            SetDataGridByOpeStatus(row, rs.iLastOpeStatus, VirtErrInfo.Success);
                        }
                    }
                    else
                    {
                        // For every other status the step's Msg is passed as it is. The error and
                        // skip branches call methods on it, while the done and canceled branches
                        // never read it.
                        SetDataGridByOpeStatus(row, rs.iLastOpeStatus, rs.Msg);
                    }

                    // Stage and elapsed time have no live values on this page, so both show "-".
                    row.Cells[Col_OpeStage].Value = "-";
                    row.Cells[Col_ElapsedTime].Value = "-";

                    // Empty or null SVP fields are shown as "-" so that no cell is blank.
                    row.Cells[Col_SVPIP].Value = (string.IsNullOrEmpty(objCListData.ExtData.ChassisInfo.SvpIP) ? "-" : objCListData.ExtData.ChassisInfo.SvpIP);
                    row.Cells[Col_SVPUserID].Value = (string.IsNullOrEmpty(objCListData.ExtData.ChassisInfo.SvpUserId) ? "-" : objCListData.ExtData.ChassisInfo.SvpUserId);
                    string SVPPass = "";
                    // If decryption throws, the text is treated as empty, and the cell then shows
                    // "-".
                    try
                    {
                        SVPPass = VirtSecurityTripleDES.Decrypt(objCListData.ExtData.ChassisInfo.SvpPass);
                    }
                    catch (Exception)
                    {
                        SVPPass = "";
                    }
                    // The decrypted text goes into the column whose name MakeProfileColumn
                    // registered in MuskedIndexList.
                    row.Cells[Col_SVPPassWord].Value = (string.IsNullOrEmpty(SVPPass) ? "-" : SVPPass);
                    // An empty setting or the text "Reboot" shows the reboot label; any other
                    // value shows the power-off label.
                    row.Cells[Col_PowerControl].Value = (string.IsNullOrEmpty(objCListData.ExtData.HvmConf.PowerControl) ? ES_LPARSetting_Strings.SELECT_ES_POWERCONTROL_Reboot : (objCListData.ExtData.HvmConf.PowerControl == PowerControlType.Reboot.ToString() ? ES_LPARSetting_Strings.SELECT_ES_POWERCONTROL_Reboot : ES_LPARSetting_Strings.SELECT_ES_POWERCONTROL_PowerOff));
                }
                this.Focus();
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "ES5_SettingResult_UC::SetFWUpdateInfo()");
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }

        #endregion テキスト表示関係の処理

        /// <summary>
        /// DgvDiffControl情報を初期化
        /// </summary>
        /// <param name="dataGridViewList"></param>
        private void MakeProfileColumn(DgvDiffControl dgv)
        {
            // Failures are logged and rethrown, so SetDgvListInfo's catch turns them into
            // VirtResult.EXCEPTION.
            try
            {
                //全体設定
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToResizeRows = false;
                dgv.AllowUserToOrderColumns = true;
                dgv.CellDiffColor = Color.Pink;
                dgv.CellReadOnlyDiffColor = Color.Blue;
                dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgv.EditMode = DataGridViewEditMode.EditOnKeystroke;
                dgv.RowBorderColor = SystemColors.Window;
                dgv.RowBorderStart = 0;
                dgv.RowTemplate.Height = 21;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                // Handlers are removed before they are added. Because this runs on every forward
                // visit, each event keeps exactly one subscription instead of firing once per
                // visit.
                dgv.CellContentClick -= new DataGridViewCellEventHandler(dgv_CellContentClick);
                dgv.MouseClick -= new MouseEventHandler(dgv_MouseClick);
                dgv.SortCompare -= new DataGridViewSortCompareEventHandler(dgv_SortCompare);

                dgv.CellContentClick += new DataGridViewCellEventHandler(dgv_CellContentClick);
                dgv.MouseClick += new MouseEventHandler(dgv_MouseClick);
                dgv.SortCompare += new DataGridViewSortCompareEventHandler(dgv_SortCompare);

                dgv.DisableReadOnlySelect = false;

                dgv.RowHeadersVisible = false;

                // Columns and rows are cleared first because the whole layout is rebuilt on each
                // forward arrival.
                dgv.Columns.Clear();
                dgv.Rows.Clear();

                //デフォルト設定
                dgv.Columns.Add(Col_SortID, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_SortID);

                //checkbox
                DataGridViewCheckBoxColumn objColCheck = new DataGridViewCheckBoxColumn();

                // A blank header keeps the narrow checkbox column free of text.
                objColCheck.HeaderText = "   ";
                objColCheck.Name = Col_Check;

                dgv.Columns.Add(objColCheck);

                //ステータス
                DataGridViewImageColumn objColStatus = new DataGridViewImageColumn();

                objColStatus.HeaderText = "   ";
                objColStatus.Name = Col_StatusIcon;

                dgv.Columns.Add(objColStatus);

                dgv.Columns.Add(Col_Result, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_Result);
                dgv.Columns.Add(Col_FileName, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_FileName);
                dgv.Columns.Add(Col_OrderNo, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_OrderNo);
                dgv.Columns.Add(Col_HVMID, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_HVMID);
                dgv.Columns.Add(Col_HVMIP, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_HVMIP);
                dgv.Columns.Add(Col_ChassisSerial, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_ChassisSerial);
                dgv.Columns.Add(Col_Blade_Serial, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_Blade_Serial);

                //Result
                dgv.Columns.Add(Col_OpeStatus, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_OpeStatus);
                dgv.Columns.Add(Col_OpeStage, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_OpeStage);
                dgv.Columns.Add(Col_ElapsedTime, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_ElapsedTime);

                //Information
                var objInformationCol = new DataGridViewButtonDisableColumn();
                objInformationCol.HeaderText = ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_Information;
                objInformationCol.Name = Col_InformationBtn;
                dgv.Columns.Add(objInformationCol);

                var objCompareViewColumn = new DataGridViewButtonDisableColumn();
                objCompareViewColumn.HeaderText = ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_CompareView;
                objCompareViewColumn.Name = Col_CompareViewBtn;
                dgv.Columns.Add(objCompareViewColumn);

                // The column's header text is its internal name, because the column stays hidden.
                dgv.Columns.Add(Col_Ope, Col_Ope);

                dgv.Columns.Add(Col_Blade_Type, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_Blade_Type);
                dgv.Columns.Add(Col_Location, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_Location);
                dgv.Columns.Add(Col_InitialSet, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_InitialSet);
                dgv.Columns.Add(Col_SMTConfig, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_SMTConfig);
                dgv.Columns.Add(Col_Comment, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_Comment);
                dgv.Columns.Add(Col_ErrDetail, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_ErrDetail);

                dgv.Columns.Add(Col_SVPIP, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_SVPIP);
                dgv.Columns.Add(Col_SVPUserID, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_SVPUserID);

                // Password column, limited to 8 input characters. It is added as a text box column
                // so that the name can be registered in MuskedIndexList.
                DataGridViewTextBoxColumn colPassword = new DataGridViewTextBoxColumn();
                colPassword.Name = Col_SVPPassWord;
                colPassword.HeaderText = ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_SVPPassword;
                colPassword.MaxInputLength = 8;

                dgv.Columns.Add(colPassword);
                dgv.MuskedIndexList.Add(colPassword.Name);
                dgv.Columns.Add(Col_PowerControl, ES_SettingResult_Strings.TITLE_ES_SETTINGRESULT_PowerControl);

                // The error-detail column gets its own background on every row, independent of the
                // status coloring.
                dgv.Columns[Col_ErrDetail].DefaultCellStyle.BackColor = EasyStart_Colors.COLOR_BG_ErrDetail;

                // Both lists are hidden the same way here; only their membership differs.
                foreach (string hidecol in this.lstHideColumn)
                {
                    dgv.Columns[hidecol].Visible = false;
                }

                foreach (string hidecol in this.lstFirstHideColumn)
                {
                    dgv.Columns[hidecol].Visible = false;
                }

                dgv.Columns[Col_Location].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Freezing a DataGridView column also freezes every column displayed to its left,
                // so the visible columns up to HVM IP stay in place when scrolling sideways.
                dgv.Columns[Col_HVMIP].Frozen = true;

                // Only the checkbox column is editable; every other column is read-only.
                foreach (DataGridViewColumn dvc in dgv.Columns)
                {
                    if (dvc.Name == Col_Check)
                    {
                        dvc.ReadOnly = false;
                    }
                    else
                    {
                        dvc.ReadOnly = true;
                    }

                    if (dvc.Name == Col_Check)
                    {
                        //幅の固定
                        dvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        dvc.Resizable = DataGridViewTriState.False;
                        // Width scales with DPI from a 24 px base. For example, at 120 DPI it is
                        // (int)(24*120/96) = 30 px.
                        dvc.Width = (int)(24f * this.fNowDPIX / 96f);
                    }
                    else
                    {
                        // All other columns size to fit both their header and all cell contents.
                        dvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "ES5_SettingResult_UC::MakeProfileColumn()");
                throw e;
            }
        }

        /// <summary>
        /// 実行ステータスに応じて、各列の色、画像、文字列を設定する
        /// </summary>
        /// <param name="dgvr"></param>
        /// <param name="OpeStatusVal"></param>
        /// <param name="vErr"></param>
        private void SetDataGridByOpeStatus(DataGridViewRow dgvr, int OpeStatusVal, VirtErrInfo vErr)
        {
            // A null row is ignored without logging.
            if (dgvr == null) return;
            // The status images live on the FormEasyStartMain parent. If the control has no such
            // parent yet, the row keeps no status and only a warning is logged.
            var pf = this.ParentForm as FormEasyStartMain;
            if (pf == null)
            {
                VirtLog.OpeTrace(LogLevel.Warning, "failed SetDataGridByOpeStatus() - [{0}] ParentForm is Null",
                                 FunctionName);
                return;
            }

            string StrStatus = "";
            string StrStatusTip = "";
            string StrErrDetail = EasyStartWords.VAL_INIT_ErrDetail;;
            // Text for the status code from COperationEntry; the skip and unknown cases below
            // replace it.
            string strOpeStatus = COperationEntry.OpeStatusString(OpeStatusVal);
            Color BGColor = EasyStart_Colors.COLOR_BG_STATUS_Default;

            switch (OpeStatusVal)
            {
                // For success, the detail column repeats the status text rather than a message.
                case COperationEntry.OPE_DONE:
                    StrStatus = "Success";
                    StrStatusTip = EasyStartWords.TOOLTIP_STATUSICON_Complete;
                    BGColor = EasyStart_Colors.COLOR_BG_STATUS_Success;
                    StrErrDetail = strOpeStatus;
                    break;
                // The error and warning cases need a non-null vErr because they read both its
                // message and its message with code.
                case COperationEntry.OPE_ERROR:
                    StrStatus = "Error";
                    StrStatusTip = vErr.GetErrorMsg();
                    StrErrDetail = vErr.GetMsgWithEC();
                    BGColor = EasyStart_Colors.COLOR_BG_STATUS_Error;
                    break;
                case COperationEntry.OPE_WARNING:
                    StrStatus = "Warning";
                    StrStatusTip = vErr.GetErrorMsg();
                    StrErrDetail = vErr.GetMsgWithEC();
                    BGColor = EasyStart_Colors.COLOR_BG_STATUS_Warning;
                    break;
                // Canceled keeps the default error-detail text because it has no message.
                case COperationEntry.OPE_CANCELED:
                    StrStatus = "Canceled";
                    StrStatusTip = EasyStartWords.TOOLTIP_STATUSICON_Canceled;
                    BGColor = EasyStart_Colors.COLOR_BG_STATUS_Canceled;
                    break;
                // Skip replaces the result text with STR_OPESTATUS_Skip, and the check after the
                // switch uses that text to disable the compare button.
                case OPE_STATUS_SKIP:
                    StrStatus = "Skip";
                    StrStatusTip = EasyStartWords.TOOLTIP_STATUSICON_Skip;
                    StrErrDetail = vErr.GetMsgWithEC();
                    BGColor = EasyStart_Colors.COLOR_BG_ImpossibleHVM;
                    strOpeStatus = EasyStartWords.STR_OPESTATUS_Skip;
                    break;
                // An unrecognized code is still shown. For example, text "X" becomes "? <X>" with
                // the Unknown icon.
                default:
                    StrStatus = "Unknown";
                    StrStatusTip = EasyStartWords.TOOLTIP_STATUSICON_Unknown;
                    strOpeStatus = "? <" + strOpeStatus + ">";
                    break;
            }

            dgvr.Cells[Col_Result].Value = strOpeStatus;
            // The icon is looked up by key (Success, Error, Warning, Canceled, Skip or Unknown) in
            // the parent's image list. A key that is not there yields no image.
            dgvr.Cells[Col_StatusIcon].Value = pf.imageListStatus.Images[StrStatus];
            dgvr.Cells[Col_StatusIcon].ToolTipText = StrStatusTip;
            dgvr.Cells[Col_ErrDetail].Value = StrErrDetail;

            //アイコン以外を指定色で塗る
            //DGVのSelectionBackColorの規定値が※1010のため、SelectionMode=FullRowSelectでマウスが乗った時の表示の変更(※1023)
            dgvr.Cells[Col_Result].Style.BackColor = BGColor;
            // Only the Result, FileName and HVM IP cells are tinted; the other cells keep the
            // grid's default style.
            dgvr.Cells[Col_FileName].Style.BackColor = BGColor;
            dgvr.Cells[Col_HVMIP].Style.BackColor = BGColor;

            // Skipped rows cannot open a comparison; dgv_CellContentClick checks Enabled before it
            // opens a window.
            if (strOpeStatus == EasyStartWords.STR_OPESTATUS_Skip)
            {
                var view = dgvr.Cells[Col_CompareViewBtn] as DataGridViewButtonDisableCell;
                view.Enabled = false;
            }
        }

        /// <summary>
        /// A click outside any cell, row or header clears the selection.
        /// </summary>
        private void dgv_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitInfo = dgvHvmList.HitTest(e.X, e.Y);

            if (hitInfo.Type == DataGridViewHitTestType.None)
            {
                dgvHvmList.ClearSelection();
            }
        }

        /// <summary>
        /// 通常の並べ替えをIPアドレスに変更
        /// </summary>
        private void dgv_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // The two IP columns are sorted on the text that ChangeIPforSort produces, compared as
            // strings. Every other column falls back to the default comparison because Handled
            // stays false.
            if (e.Column.Name == Col_HVMIP || e.Column.Name == Col_SVPIP)
            {
                string IPv4Up = FW_VersionList.ChangeIPforSort((string)e.CellValue1);
                string IPv4Down = FW_VersionList.ChangeIPforSort((string)e.CellValue2);

                e.SortResult = IPv4Up.CompareTo(IPv4Down);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens or re-focuses the comparison window for a row; any exception, such as one from a
        /// header click with row -1, is only logged.
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView targetGrid = this.dgvHvmList;
            try
            {
                if (e.ColumnIndex == targetGrid.Columns[Col_CompareViewBtn].Index)
                {
                    //各項目比較・変更表示ボタン
                    var view = targetGrid[Col_CompareViewBtn, e.RowIndex] as DataGridViewButtonDisableCell;
                    // Disabled cells from skipped rows do nothing.
                    if (view != null && view.Enabled)
                    {
                        //show view
                        CListData target = this._input.EasyStartDataList[targetGrid[Col_HVMIP, e.RowIndex].Value.ToString()];
                        var compObj = new CHvmConfCompareData();
                        List<CReportRecordData> compList;
                        compObj.getCompareList(target.HvmDataBefore, target.HVMDataPlan, target.HvmData, out compList,
                                               CHvmConfCompareData.ViewType.BeforePlanAfter);

                        // One window per HVM IP: if one is already open it is restored and focused
                        // instead of being created again.
                        FormCompareConfig formComp = this.CompareFormList.Find((x) => { return x.HvmIp == target.ExtData.HvmConf.HvmIP; });
                        if (formComp == null)
                        {
                            formComp = new FormCompareConfig(compList, CHvmConfCompareData.ViewType.BeforePlanAfter,
                                                                   target.InputFilename, target.ExtData.HvmConf.HvmIP);
                            // The FormClosed handler removes the window from CompareFormList, so
                            // the next click creates a fresh one.
                            formComp.FormClosed += formComp_FormClosed;
                            this.CompareFormList.Add(formComp);
                            formComp.Show();
                        }
                        else
                        {
                            if (formComp.WindowState == FormWindowState.Minimized)
                            {
                                formComp.WindowState = FormWindowState.Normal;
                            }
                            formComp.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "ES5_SettingResult_UC::dgv_CellContentClick()");
            }
        }

        /// <summary>
        /// Removes the closed window by reference. A window already removed gives index -1 and is
        /// ignored.
        /// </summary>
        void formComp_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                FormCompareConfig fm = sender as FormCompareConfig;
                if (fm == null) return;
                //削除
                int index = this.CompareFormList.FindIndex((x) => { return x == fm; });
                if (index >= 0)
                {
                    this.CompareFormList.RemoveAt(index);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "ES5_SettingResult_UC::formComp_FormClosed()");
            }
        }

        /// <summary>
        /// UC終了前に動作させる処理（次、戻る、終了等でこの処理が走る）
        /// trueで終了をする
        /// falseで終了をしない
        /// </summary>
        /// <returns></returns>
        public bool _PreCanClose()
        {
            // The close is allowed unless the user declines the confirmation.
            bool ret = true;

            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "Call PreCanClose - [{0}]", FunctionName);

                // Until Finish has written evidence, the user must confirm closing without saving;
                // any answer other than OK cancels the close.
                if (!bEvidence)
                {
                    //キャンセル処理か確認する
                    VirtErrInfo objErrInfo = new VirtErrInfo(ERR_CLOSE_FORM_NoSave, eErrLevel.info, new object[] { }, new object[] { EasyStartWords.WINTITLE_EASYSTART });
                    DialogResult dr = FormMessage.ShowDialog(this, "Close " + this.Text, objErrInfo, 1, MsgButtonType.None);
                    if (dr != DialogResult.OK)
                    {
                        ret = false;

                        return ret;
                    }
                }

                //イベントログを記録する
                FormEasyStartMain.writeEventHistory(_input);

                // All comparison windows are closed and the list is then emptied, including
                // entries that closing did not remove.
                AllCloseInfoForm();
                this.CompareFormList.Clear();

                return ret;
            }
            catch (Exception e)
            {
                // On an exception the user sees an internal error, but the close still proceeds
                // with true.
                VirtLog.ExceptionTrace(e, "");

                FormMessage.ShowDialog(this, "Close " + this.Text,
                                        VirtErrInfo.InternalErrorOpe("Close"));
                ret = true;
                return ret;
            }
            finally
            {
                // Runs on every exit path, including the early return, and logs the final
                // decision.
                VirtLog.OpeTrace(LogLevel.Info, "[{0}] End PreCanClose:{1}", FunctionName, ret);
            }
        }

        private void AllCloseInfoForm()
        {
            try
            {
                // Iterates from the end, so entries that formComp_FormClosed removes during Close
                // do not shift the indexes still to be visited.
                for (int index = this.CompareFormList.Count - 1; index >= 0; index = index - 1)
                {
                    FormCompareConfig ttp = this.CompareFormList[index];
                    // Null or already disposed windows are passed over.
                    if (ttp != null && !ttp.IsDisposed)
                    {
                        ttp.Close();
                        ttp.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
            }
        }

        /// <summary>
        /// 「戻る」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btBack_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", FunctionName, btBack.Text);

            // Navigation only works when the parent is a FormWizard; otherwise the click is just
            // logged.
            FormWizard pf = ParentForm as FormWizard;
            if (pf != null)
            {
                pf.Back();
            }
        }

        /// <summary>
        /// 「次へ」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNext_Click(object sender, EventArgs e)
        {
            VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", FunctionName, btNext.Text);

            FormWizard pf = ParentForm as FormWizard;
            if (pf != null)
            {
                pf.Next();
            }

        }

        /// <summary>
        /// Becomes true only after Finish has written the evidence files; _PreCanClose reads it to
        /// skip the save-less close prompt.
        /// </summary>
        private bool bEvidence = false;

        /// <summary>
        /// 「終了」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "{0} - Click {1} Button", FunctionName, btCancel.Text);

                //終了確認を行う
                VirtErrInfo objErrInfo = new VirtErrInfo(ERR_CLOSE_FORM, eErrLevel.info, new object[] { EasyStartWords.WINTITLE_EASYSTART });
                // Declining the confirmation returns before any file is written.
                DialogResult dr = FormMessage.ShowDialog(this, "Confirm - " + btCancel.Text, objErrInfo, 1, MsgButtonType.None);
                if (dr != DialogResult.OK)
                {
                    VirtLog.OpeTrace(LogLevel.Info, "{0} - return Cancel - {1} Button", FunctionName, btCancel.Text);
                    return;
                }

                HvmExternal subConv = new HvmExternal();

                DateTime now = DateTime.Now;
                // Every file from this run shares one timestamp suffix. For example, input file
                // "cfgA" gives names beginning "cfgA_" followed by the 14-digit timestamp.
                string filename = now.ToString("_yyyyMMddHHmmss");
                // The Evidence folder sits one level above the startup folder and is created if
                // missing.
                string pathRoot = Path.GetFullPath(Application.StartupPath + "\\..\\Evidence\\");
                if (!Directory.Exists(pathRoot)) Directory.CreateDirectory(pathRoot);

                string XmlExt = "";
                // The NotEncryptXml setting chooses a plain ".xml" config file; it defaults to
                // false, which gives ".enc".
                if (VirtInitialValue.GetBoolInitialValue("NotEncryptXml", false) == true)
                {
                    XmlExt = ".xml";
                }
                else
                {
                    XmlExt = ".enc";
                }

                var compObj = new CHvmConfCompareData();
                List<CReportRecordData> compList = null;
                // From here on, pathRoot ends with the report file-name prefix, and each file name
                // is appended directly after it.
                pathRoot += EasyStartWords.STR_HEADER_FILENAME_REPORT_After;
                foreach (CListData objCListData in _input.EasyStartDataList.Values)
                {
                    // Only entries whose ResultLparSet status is OPE_DONE produce evidence; all
                    // others are skipped silently.
                    if (objCListData.ResultLparSet.iLastOpeStatus == COperationEntry.OPE_DONE)
                    {
                        CConfFileData cfg;
                        VirtResult vRst = subConv.MakeConfFileData(objCListData.HvmData, new[]{0},
                                                                               GeneratorProgram.EasyStart,
                                                                               objCListData.ExtData,
                                                                               out cfg
                                );
                        // If config generation fails, that entry is logged and skipped, and no
                        // XML, HTML or CSV is written for it.
                        if (vRst.isError())
                        {
                            VirtLog.OpeTrace(LogLevel.Warning,
                                             "failed MakeConfFileData() - HVM IP={0}",
                                             objCListData.HvmData.HvmIP
                                             );
                            continue;
                        }

                        // Each entry gets a config file named with prefix, input name, timestamp
                        // and extension.
                        string path = pathRoot + objCListData.InputFilename + filename + XmlExt;
                        cfg.OutPutXml(path);

                        // Builds the three-way list from the before, planned and current HVM data,
                        // the same way the Config Compare button does.
                        compObj.getCompareList(objCListData.HvmDataBefore, objCListData.HVMDataPlan, objCListData.HvmData, out compList,
                                               CHvmConfCompareData.ViewType.BeforePlanAfter);

                        string pathHtml = pathRoot + objCListData.InputFilename + filename + ".html";
                        var formComp = new FormCompareConfig(compList, CHvmConfCompareData.ViewType.BeforePlanAfter, objCListData.InputFilename,
                            objCListData.ExtData.HvmConf.HvmIP);
                        // The form is never shown; it only supplies CompareConfigList and the CSV
                        // export.
                        formComp.Visible = false;
                        // The HTML is written in Shift-JIS and overwrites any file at that path.
                        using (StreamWriter sw = new StreamWriter(pathHtml, false, Encoding.GetEncoding("SHIFT-JIS")))
                        {
                            StringBuilder sb = new StringBuilder();
                            var report = new CReportData(formComp.CompareConfigList);

                            // Table styling is stored separately in report.style, and the header
                            // lines go into report.body.
                            sb.AppendLine("BODY {font-family:verdana;font-size:9pt}");
                            sb.AppendLine("TABLE{border-width:1pt;border-style:ridge;border-color:#000000}");
                            sb.AppendLine("TH   {border-width:1pt;border-style:ridge;border-color:#000000;background-color:#C0C0C0; font-size:8pt}");
                            sb.AppendLine("TD   {border-width:1pt;border-style:ridge;border-color:#000000;font-size:8pt}");

                            report.style = sb.ToString();

                            sb = new StringBuilder();
                            sb.AppendLine("<H2>HVM Configuration Compare View</H2>");
                            sb.AppendLine("<H3>Date : " + now.ToString("yyyy/MM/dd HH:mm:ss") + "</H3>");
                            sb.AppendLine("<H3>Imported File Name: " + objCListData.InputFilename + "</H3>");
                            sb.AppendLine("<H3>HVM IP Address : " + objCListData.HvmData.HvmIP + "</H3>");
 
                            report.body = sb.ToString();
                            // CReportMaker combines the style, the body and the comparison rows
                            // into one HTML string.
                            sw.WriteLine(CReportMaker.ConvertToHTMLStr(report));
                        }

                        string pathCsv = pathRoot + objCListData.InputFilename + filename + ".csv";
                        // The CSV uses the same base name as the HTML and config files.
                        formComp.ExportCSV(pathCsv);

                        // The hidden form is kept in CompareFormList so that _PreCanClose closes
                        // and disposes it.
                        CompareFormList.Add(formComp);
                    }
                }

                // Set after the loop, so a later _PreCanClose skips its unsaved-close
                // confirmation.
                bEvidence = true;
                VirtErrInfo objErrInfo2 = new VirtErrInfo(ERR_EVIDENCE_NORMAL, eErrLevel.info, new object[] { pathRoot.Remove( pathRoot.Length-1)});
                // An info message, with the evidence location as its argument, is shown before the
                // wizard closes.
                FormMessage.ShowDialog(this, "Confirm - " + btCancel.Text, objErrInfo2, 0, MsgButtonType.None);
                {
                    FormWizard pf = ParentForm as FormWizard;
                    if (pf != null)
                    {
                        pf.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception, the error is logged and shown. The wizard stays open, and
                // bEvidence stays false unless it was already set.
                VirtLog.ExceptionTrace(ex, "ES5_SettingResult_UC::btCancel_Click()");
                VirtLog.OpeTrace(LogLevel.Warning, FunctionName + " - return Err=(Exception)" + ex.Message + ", Source=" + ex.Source
                                                        + ", StackTrace=" + ex.StackTrace);

                MessageBox.Show(ex.Message, FunctionName + " - " + btCancel.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
