using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using ZalroDex.Common.UserForm.Wizard;
using ZalroDex.HvmConf;
using System.Net.NetworkInformation;
using ZalroDex.Common;

namespace ZalroDex.Configuration.EasyStart {
    public class FormEasyStartMain : FormWizard {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 標準 実装 定義用

        public Button StatusButton = new Button();
        

        public const string IMGKEY_READY = "Ready";
        public const string IMGKEY_WARNING = "Warning";
        public const string IMGKEY_ERROR = "Error";
        public const string IMGKEY_RUN = "Run";
        public const string IMGKEY_INFO = "Information";
        public const string IMGKEY_SUCCESS = "Success";
        public const string IMGKEY_NOTTARGET = "Not Target";

        public const string IMGKEY_CANCELING = "Canceling";
        public const string IMGKEY_CANCELED = "Canceled";
        public const string IMGKEY_SKIP = "Skip";
        public const string IMGKEY_UNKNOWN = "Unknown";

        #region Operation Status Enum

        private enum eOpeStatus
        {
            Ready = 0,
            Run = 1,
            Success = 2,
            Error = 3,
            Cancelled = 4,
            Canceling = 5,
            Warning = 6,
            Skip = 7
        }

        #endregion


        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEasyStartMain));
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageListStatus
            // 
            this.imageListStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FormEasyStartMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 562);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEasyStartMain";
            this.Text = "FormEasyStartMain";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public ToolStripControlHost StatusButtonHost;
        public System.Windows.Forms.ImageList imageListStatus;
        #region 標準 実装

        private CEasyStartInputData Input = new CEasyStartInputData();
        public const string SVPUserIDDef = "ceconsl";
        public const string SVPPassDef = "cepasswd";
        public const int SIZE_CELLWIDTH_CHECKBOX = 24;

        public FormEasyStartMain()
        {
            InitializeComponent();
            this.Input.OwnerForm = this;
            this.AddUc(new ZalroDex.Configuration.EasyStart.UC.ES1_ReadConfigFile_UC());
            this.AddUc(new ZalroDex.Configuration.EasyStart.UC.ES2_ConnectCheck_UC());
            this.AddUc(new ZalroDex.Configuration.EasyStart.UC.ES3_InitialSetting_UC());
            this.AddUc(new ZalroDex.Configuration.EasyStart.UC.ES4_LPARSetting_UC());
            this.AddUc(new ZalroDex.Configuration.EasyStart.UC.ES5_SettingResult_UC());
            this.Text = EasyStartWords.WINTITLE_EASYSTART + " - Virtage Navigator";

            StatusButtonHost = new ToolStripControlHost(StatusButton);

            StatusButton.Visible = false;

            this.statusStrip1.Items.Add(this.StatusButtonHost);

            imageListStatus.Images.Add(IMGKEY_READY, ZalroDex.Properties.Resources.Unexecute13);
            imageListStatus.Images.Add(IMGKEY_WARNING, System.Drawing.SystemIcons.Warning.ToBitmap());
            imageListStatus.Images.Add(IMGKEY_ERROR, ZalroDex.Properties.Resources.Error14);
            imageListStatus.Images.Add(IMGKEY_RUN, ZalroDex.Properties.Resources.Processing12);
            imageListStatus.Images.Add(IMGKEY_INFO, System.Drawing.SystemIcons.Information.ToBitmap());
            imageListStatus.Images.Add(IMGKEY_SUCCESS, ZalroDex.Properties.Resources.Complete11);
            imageListStatus.Images.Add(IMGKEY_NOTTARGET, ZalroDex.Properties.Resources.MigraFuka06);
            imageListStatus.Images.Add(IMGKEY_CANCELING, ZalroDex.Properties.Resources.Stopping15);
            imageListStatus.Images.Add(IMGKEY_CANCELED, ZalroDex.Properties.Resources.Stopping16);
            imageListStatus.Images.Add(IMGKEY_SKIP, ZalroDex.Properties.Resources.CheckOff);
            imageListStatus.Images.Add(IMGKEY_UNKNOWN, ZalroDex.Properties.Resources.Unknown07);

        }

        /// <summary>
        /// メインフォーム上の入力値などを保持する定義要素
        /// </summary>
        public override object InputHandle
        {
            get { return this.Input; }
            set { this.Input = (CEasyStartInputData)value; }
        }

        public bool StartProgressBar(string Msg, int iMax)
        {
            if (this.progBar.IsDisposed)
            {
                //すでに削除されている場合は，エラー処理はスキップ
                return true;
            }

            if (this.progBar.Visible)
            {
                return false;
            }

            this.progBar.Style = ProgressBarStyle.Blocks;
            progBar.Minimum = 0;
            progBar.Maximum = iMax;
            progBar.Value = 0;
            progBar.Visible = true;

            this.proglbl.Text = Msg;
            this.proglbl.Visible = true;

            this.StatusButtonHost.Text = "Cancel";
            this.StatusButtonHost.Visible = true;
            this.StatusButtonHost.Enabled = true;

            return true;

        }

        public void StopProgressBar()
        {
            if (this.progBar.IsDisposed == true)
            {
                //すでに削除されている場合は，エラー処理はスキップ
                return;
            }

            this.progBar.Visible = false;

            this.proglbl.Text = "";
            this.proglbl.Visible = false;

            this.StatusButtonHost.Text = "";
            this.StatusButtonHost.Visible = false;

        }

        public void SetProgLabel(string Msg, int iNow)
        {
            if (this.IsDisposed)
                return;
            if (this.proglbl.IsDisposed)
                return;
            this.proglbl.Text = Msg;
            this.progBar.Value = iNow;
        }

        public void StartMarquee(string Msg)
        {
            if (this.progBar.IsDisposed)
            {
                //すでに削除されている場合は，エラー処理はスキップ
                return;
            }
            if (this.progBar.Visible)
            {
                return;
            }

            this.progBar.Style = ProgressBarStyle.Marquee;
            this.progBar.Visible = true;

            this.proglbl.Text = Msg;
            this.proglbl.Visible = true;
        }

        public void StopMarquee()
        {
            if (this.progBar.IsDisposed)
            {
                //すでに削除されている場合は，エラー処理はスキップ
                return;
            }
            this.progBar.Visible = false;

            this.proglbl.Text = "";
            this.proglbl.Visible = false;
        }

        public static string OpeStageToString(EasyStartState e)
        {
            switch (e)
            {
                case EasyStartState.ChangeOSMode:
                    return EasyStartWords.STR_OPST_ChangeOSMode;

                case EasyStartState.CheckConfig:
                    return EasyStartWords.STR_OPST_CheckConfig;

                case EasyStartState.Commit:
                    return EasyStartWords.STR_OPST_Commit;

                case EasyStartState.Connect:
                    return EasyStartWords.STR_OPST_Connect;

                case EasyStartState.DataGetting:
                    return EasyStartWords.STR_OPST_DataGetting;

                case EasyStartState.DataSetting:
                    return EasyStartWords.STR_OPST_DataSetting;

                case EasyStartState.HVMPowering:
                    return EasyStartWords.STR_OPST_HVMPowering;

                case EasyStartState.None:
                    return EasyStartWords.STR_OPST_None;

                case EasyStartState.PoweringOff:
                    return EasyStartWords.STR_OPST_PoweringOff;

                case EasyStartState.Reboot:
                    return EasyStartWords.STR_OPST_Reboot;

                case EasyStartState.RegisterHVM:
                    return EasyStartWords.STR_OPST_RegisterHVM;

                case EasyStartState.SaveConfig:
                    return EasyStartWords.STR_OPST_SaveConfig;

                case EasyStartState.ParamCheck:
                    return EasyStartWords.STR_OPST_ParamCheck;
                default:
                    return "-";
            }
        }

        public static void writeEventHistory(CEasyStartInputData _input)
        {
            List<VirtEventHistoryEntry> LogList = new List<VirtEventHistoryEntry>();

            foreach (CListData ld in _input.EasyStartDataList.Values)
            {
                CVirtEventHistoryEasyStart Entry = new CVirtEventHistoryEasyStart();
                CListData.Result lastOpe = getResult(ld);

                HistoryLevel hl = HistoryLevel.Information;
                string status = "";
                string info = EasyStartWords.VAL_INIT_ErrDetail;

                VirtLog.OpeTrace(LogLevel.Info, "writeEventHistory - HVM IP:{0}, Operation Status:{1}",
                    new object[] { ld.ExtData.HvmConf.HvmIP, lastOpe.iLastOpeStatus });

                switch (lastOpe.iLastOpeStatus)
                {
                    case 3:
                        if (ld.isCanceled)
                        {
                            hl = HistoryLevel.Warning;
                            status = IMGKEY_CANCELED;
                        }
                        else if (ld.Select == false)
                        {
                            status = IMGKEY_SKIP;
                            hl = HistoryLevel.Warning;
                            status = IMGKEY_WARNING;
                        }
                        else
                        {
                            hl = HistoryLevel.Information;
                            status = IMGKEY_SUCCESS;
                        }
                        break;
                    case 5:
                        hl = HistoryLevel.Warning;
                        status = IMGKEY_WARNING;
                        info = lastOpe.Msg.GetMsg();
                        if (1 > lastOpe.MsgWrn.Count)
                        {
                            lastOpe.MsgWrn.Add(lastOpe.Msg);
                        }
                        break;
                    case 4:
                        hl = HistoryLevel.Error;
                        status = IMGKEY_ERROR;
                        info = lastOpe.Msg.GetMsg();
                        if (1 > lastOpe.MsgErr.Count)
                        {
                            lastOpe.MsgErr.Add(lastOpe.Msg);
                        }
                        break;
                    case 0:
                        hl = HistoryLevel.Warning;
                        if (ld.isCanceled)
                        {
                            status = IMGKEY_CANCELED;
                        }
                        else if (ld.Select == false)
                        {
                            status = IMGKEY_SKIP;
                        }
                        else
                        {
                            status = IMGKEY_UNKNOWN;
                            hl = HistoryLevel.Information;
                            info = lastOpe.Msg.GetMsg();
                        }
                        break;
                    case 2:
                    case 6:
                    case 7:
                        status = IMGKEY_CANCELED;
                        hl = HistoryLevel.Warning;
                        break;
                    case 1:
                        hl = HistoryLevel.Information;
                        status = IMGKEY_WARNING;
                        break;
                    default:
                        status = IMGKEY_UNKNOWN;
                        hl = HistoryLevel.Information;
                        info = lastOpe.Msg.GetMsg();
                        break;
                }

                CEasyStartEventData eData = new CEasyStartEventData();

                eData.HVM_ID = ld.ExtData.HvmConf.HvmID;
                eData.HVM_IP = ld.ExtData.HvmConf.HvmIP;
                eData.InputFileName = ld.InputFilename;
                eData.BladeType = ld.ExtData.HvmConf.BladeType;
                eData.Partition = ld.ExtData.HvmConf.Location;
                eData.Initial_Set = ld.ExtData.FileInfo.InitialSetup.ToLower().Equals("true") == true ? "Yes" : "No";
                if (ld.ExtData.HvmBiosConf.SmtEnable.ToLower().Equals("blank"))
                {
                    eData.SMT_Config = "-";
                }
                else
                {
                    eData.SMT_Config = ld.ExtData.HvmBiosConf.SmtEnable;

                }
                eData.Comment = ld.ExtData.FileInfo.Comment;

                Entry.SetCommonData(lastOpe.execDate, FunctionType.EasyStart, hl);

                ZalroDex.Viewer.Common.CHvmData HVMDataPlan = ld.HVMDataPlan;

                eData.Result = status;
                eData.Infomation = info;

                eData.SVP_IP = ld.ExtData.ChassisInfo.SvpIP;
                eData.SVP_User_ID = ld.ExtData.ChassisInfo.SvpUserId;
                eData.PowerControl = ld.ExtData.HvmConf.PowerControl;
                eData.ErrList = lastOpe.MsgErr;
                eData.WrnList = lastOpe.MsgWrn;
               
                Entry.SetEasyStartData(eData);

                LogList.Add(Entry);
            }

            VirtEventHistory.AddEntryListOnly(LogList);
            VirtEventHistory.SaveEntryToFile();
        }

        /// <summary>
        /// _listDataから最も新しいResultを抽出
        /// </summary>
        static CListData.Result getResult(CListData _listData)
        {
            CListData.Result result = _listData.ResultReadConfFile;
            if (0 > DateTime.Compare(result.execDate, _listData.ResultSVPConnect.execDate))
            {
                result = _listData.ResultSVPConnect;
            }
            if (0 > DateTime.Compare(result.execDate, _listData.ResultInitSet.execDate))
            {
                result = _listData.ResultInitSet;
            }
            if (0 > DateTime.Compare(result.execDate, _listData.ResultLparSet.execDate))
            {
                result = _listData.ResultLparSet;
            }
            return result;
        }

        static string EtoStrStatus(FormEasyStartMain.eOpeStatus e)
        {
            string Str = "-";
            switch (e)
            {
                case FormEasyStartMain.eOpeStatus.Ready:
                    Str = EasyStartWords.STR_OPESTATUS_Ready;
                    break;
                case FormEasyStartMain.eOpeStatus.Run:
                    Str = EasyStartWords.STR_OPESTATUS_Run;
                    break;
                case FormEasyStartMain.eOpeStatus.Success:
                    Str = EasyStartWords.STR_OPESTATUS_Success;
                    break;
                case FormEasyStartMain.eOpeStatus.Error:
                    Str = EasyStartWords.STR_OPESTATUS_Error;
                    break;
                case FormEasyStartMain.eOpeStatus.Cancelled:
                    Str = EasyStartWords.STR_OPESTATUS_Canceled;
                    break;
                case FormEasyStartMain.eOpeStatus.Canceling:
                    Str = EasyStartWords.STR_OPESTATUS_Canceling;
                    break;
                case FormEasyStartMain.eOpeStatus.Warning:
                    Str = EasyStartWords.STR_OPESTATUS_Warning;
                    break;
                case FormEasyStartMain.eOpeStatus.Skip:
                    Str = EasyStartWords.STR_OPESTATUS_Skip;
                    break;
            }
            return Str;
        }


        #endregion
    }

    public class CEasyStartInputData
    {
        public FormEasyStartMain OwnerForm;
        public Dictionary<string, CListData> EasyStartDataList = new Dictionary<string, CListData>();
        public string ComMsg;
        public bool InitialSetSkip;
        public int BeforeMenuNo;

        public bool IsSelect()
        {
            foreach (CListData Data in EasyStartDataList.Values)
            {
                if (Data.Select)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class EasyStartWords
    {
        public static string WINTITLE_EASYSTART="Easy Start";
        public static string WINTITLE_EASYSTART_HISTORY=WINTITLE_EASYSTART + " History";
        public static string VAL_INIT_ErrDetail = "-";
        public static string TOOLTIP_STATUSICON_Ready = "実行前";
        public static string TOOLTIP_STATUSICON_Complete = "実行完了";
        public static string TOOLTIP_STATUSICON_Run = "実行中...";
        public static string TOOLTIP_STATUSICON_Canceling = "中断処理中...";
        public static string TOOLTIP_STATUSICON_Canceled = "中断";
        public static string TOOLTIP_STATUSICON_Impossible = "本Stepの対象HVMではありません．";
        public static string TOOLTIP_STATUSICON_Skip = "Skip";
        public static string TOOLTIP_STATUSICON_Unknown = "UnKnown";

        public static string STR_OPESTATUS_Ready = "-";
        public static string STR_OPESTATUS_Run = "Run";
        public static string STR_OPESTATUS_Success = "Success";
        public static string STR_OPESTATUS_Error = "Error";
        public static string STR_OPESTATUS_Canceled = "Canceled";
        public static string STR_OPESTATUS_Canceling = "Canceling";
        public static string STR_OPESTATUS_Warning = "Caution";
        public static string STR_OPESTATUS_None = "-";
        public static string STR_OPESTATUS_Skip = "<Skip>";

        public static string STR_OPST_ChangeOSMode = "Change OS Mode";
        public static string STR_OPST_CheckConfig = "Check Config";
        public static string STR_OPST_Commit = "Commit";
        public static string STR_OPST_Connect = "Connect";
        public static string STR_OPST_DataGetting = "Getting Data";
        public static string STR_OPST_DataSetting = "Setting Data";
        public static string STR_OPST_HVMPowering = "HVM Powering ON";
        public static string STR_OPST_None = "-";
        public static string STR_OPST_PoweringOff = "HVM Powering Off";
        public static string STR_OPST_Reboot = "Reboot HVM";
        public static string STR_OPST_RegisterHVM = "Register HVM";
        public static string STR_OPST_SaveConfig = "Save Config";
        public static string STR_OPST_ParamCheck = "Parameter Check";

        public static string STR_HEADER_FILENAME_REPORT_Before = "Report_BeforeSettings_";
        public static string STR_HEADER_FILENAME_REPORT_After = "Report_AfterSettings_";

        public static string STR_IMPORT_ENC_FILE_SUFFIX = ".enc";
        public static string STR_IMPORT_XML_FILE_SUFFIX = ".xml";

        public static string STR_MSG_SELECT_STOPHVM = "処理停止対象とするHVMを選択し，OKボタンをクリックしてください．";
    }

    public class ES_ReadConfigFile_Strings
    {
        public static string MSG_FUNCTION_NAME = "Load HVM Setting File";
        public static string MSG_EXPLANATION = "HVM設定ファイルを指定します.";
        public static string MSG_EXPLANATION_SaveProfile = MSG_EXPLANATION + "\r\n\r\n指定のHVMをプロファイルに登録中です．．．";

        public static string TITLE_ES_READCONFFILE_SortID = "SortID";
        public static string TITLE_ES_READCONFFILE_OrderNo = "Order No.";
        public static string TITLE_ES_READCONFFILE_FileName = "Imported File Name";
        public static string TITLE_ES_READCONFFILE_HVMID = "HVM ID";
        public static string TITLE_ES_READCONFFILE_HVMIP = "HVM IP Address";
        public static string TITLE_ES_READCONFFILE_Comment = "Comment";
        public static string TITLE_ES_READCONFFILE_LicenseType = "HVM Model";
        public static string TITLE_ES_READCONFFILE_Blade_Serial = "Blade Serial No.";
        public static string TITLE_ES_READCONFFILE_Blade_Type = "Blade Type";
        public static string TITLE_ES_READCONFFILE_ChassisID = "Chassis ID";
        public static string TITLE_ES_READCONFFILE_ChassisType = "Chassis Type";
        public static string TITLE_ES_READCONFFILE_ChassisSerial = "Chassis Serial No.";
        public static string TITLE_ES_READCONFFILE_Location = "Partition No.";
        public static string TITLE_ES_READCONFFILE_Password = "Password";
        public static string TITLE_ES_READCONFFILE_OpeStatus = "Status";
        public static string TITLE_ES_READCONFFILE_OpeStage = "Step";
        public static string TITLE_ES_READCONFFILE_ElapsedTime = "Elapsed Time";
        public static string TITLE_ES_READCONFFILE_Information = "Information";
        public static string TITLE_ES_READCONFFILE_InitialSet = "Initial Setting";
        public static string TITLE_ES_READCONFFILE_SMTConfig = "SMT Config";
        public static string TITLE_ES_READCONFFILE_ErrDetail = "Information";

        public static string TOOLTIP_TARGET_NOTSAVEPROFILE = "HVMをProfileに登録してください．";
        public static string MSG_SKIP_Step2And3 = ES_ConnectCheck_Strings.MSG_FUNCTION_NAME + " および " + ES_InitialSetting_Strings.MSG_FUNCTION_NAME + " の対象HVMがないため，Step4へスキップします.";
        public static string MSG_TARGET_DELETE1="以下のHVMを対象より削除します．";
        public static string MSG_TARGET_DELETE2="よろしいですか？";
        public static string MSG_TARGET_SAVEPROFILE1 = "以下のHVMがProfileに登録されていません．";
        public static string MSG_TARGET_SAVEPROFILE2 = "Profileに登録して、次に進みますか？";
        public static string MSG_READERROR_ADDMSG = "ファイル : ";
        public static string MSG_ERROR_TARGET_NOTSAVEPROFILE="次に進むにはHVMの登録が必要です．HVMをProfileに登録してください．";

        public static string MSG_IMPORT_FOLDER_DIALOG = "HVM設定ファイルが保存されているフォルダを選択してください．";
        public static string MSG_IMPORT_FILE_DIALOG = "HVM設定ファイルを選択してください．";
        public static string EXT_FILTER_HVMSETTINGFILES = "HVM設定ファイル (*" + EasyStartWords.STR_IMPORT_ENC_FILE_SUFFIX + ")|*" +EasyStartWords.STR_IMPORT_ENC_FILE_SUFFIX;

    }

    public class ES_ConnectCheck_Strings
    {
        public static string MSG_FUNCTION_NAME = "Connection to SVP";
        public static string MSG_EXPLANATION = "SVPの接続情報を入力し，SVPとの接続確認を行います．";
           
        public static string TITLE_ES_CONNECTCHECK_SortID = "SortID";
        public static string TITLE_ES_CONNECTCHECK_OrderNo = "Order No.";
        public static string TITLE_ES_CONNECTCHECK_FileName = "Imported File Name";
        public static string TITLE_ES_CONNECTCHECK_HVMID = "HVM ID";
        public static string TITLE_ES_CONNECTCHECK_HVMIP = "HVM IP Address";
        public static string TITLE_ES_CONNECTCHECK_Comment = "Comment";
        public static string TITLE_ES_CONNECTCHECK_LicenseType = "HVM Model";
        public static string TITLE_ES_CONNECTCHECK_Blade_Serial = "Blade Serial No.";
        public static string TITLE_ES_CONNECTCHECK_Blade_Type = "Blade Type";
        public static string TITLE_ES_CONNECTCHECK_ChassisID = "Chassis ID";
        public static string TITLE_ES_CONNECTCHECK_ChassisType = "Chassis Type";
        public static string TITLE_ES_CONNECTCHECK_ChassisSerial = "Chassis Serial No.";
        public static string TITLE_ES_CONNECTCHECK_Location = "Partition No.";
        public static string TITLE_ES_CONNECTCHECK_Password = "Password";
        public static string TITLE_ES_CONNECTCHECK_OpeStatus = "Status";
        public static string TITLE_ES_CONNECTCHECK_OpeStage = "Step";
        public static string TITLE_ES_CONNECTCHECK_ElapsedTime = "Elapsed Time";
        public static string TITLE_ES_CONNECTCHECK_Information = "Information";
        public static string TITLE_ES_CONNECTCHECK_InitialSet = "Initial Setting";
        public static string TITLE_ES_CONNECTCHECK_SMTConfig = "SMT Config";
        public static string TITLE_ES_CONNECTCHECK_ErrDetail = "Information";
        public static string TITLE_ES_CONNECTCHECK_SVPIP = "SVP IP";
        public static string TITLE_ES_CONNECTCHECK_SVPUserID = "SVP User ID";
        public static string TITLE_ES_CONNECTCHECK_SVPPassword = "SVP Password";

        public static string TOOLTIP_ES_CONNECTCHECK_NOSUPPORT = "本HVMは " + MSG_FUNCTION_NAME + " をサポートしていません．";
        public static string MSG_ES_CONNECTCHECK_NOSUPPORT = TOOLTIP_ES_CONNECTCHECK_NOSUPPORT + " あらかじめ手動で" + ES_InitialSetting_Strings.MSG_FUNCTION_NAME + "を行ってください．";

        public static string STR_VAL_ES_CONNECTCHECK_SVPIPNothing = "Input SVP IP Address.";

        public static string MSG_ES_CONNECTCHECK_SVPACCOUNT_ERROR1 = "以下のHVMのSVP接続情報が不正です．";
        public static string MSG_ES_CONNECTCHECK_SVPACCOUNT_ERROR2 = "正しい値を入力してください．";
        public static string MSG_ES_CONNECTCHECK_LOCATION_ERROR1 = "以下のHVMの" + TITLE_ES_CONNECTCHECK_Location + "設定が不正です．";
        public static string MSG_ES_CONNECTCHECK_LOCATION_ERROR2 = "指定ファイルの内容を確認してください．";

        public static string MSG_ES_CONNECTCHECK_RUN_MARQUEETEXT = " SVP Connecting...";

    }
}
