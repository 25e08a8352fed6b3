/*
 * Static text, colour and size resources for the EasyStart screens, with one class per screen
 * (initial setting, LPAR setting, setting result, event history), plus shared colours and two
 * integer sizes. Every member is a public static field that is not readonly, so any code can
 * reassign it at runtime, and later readers see the new value. Several strings are built from
 * other strings in the same class. Those are computed once, when the class is first used, so
 * changing a source field afterwards leaves the derived strings unchanged. None of the classes
 * hold instance state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace ZalroDex.Configuration.EasyStart {
    /// <summary>
    /// EasyStart画面用文字リソース
    /// </summary>
    #region class ES_InitialSetting_Strings
    public class ES_InitialSetting_Strings {
        /// <summary>
        /// The tooltip and message below are built from this field. C# runs static initializers in
        /// textual order, so this field must stay above them. If it moved below, they would see
        /// null, which string concatenation turns into an empty function name.
        /// </summary>
        public static string MSG_FUNCTION_NAME = "Initial Setting";
        /// <summary>
        /// Column titles are duplicated in each screen class, so changing a title here does not
        /// change the matching title in the LPAR, result or history classes.
        /// </summary>
        public static string TITLE_ES_INITIALSETTING_SortID = "SortID";
        public static string TITLE_ES_INITIALSETTING_OrderNo = "Order No.";
        public static string TITLE_ES_INITIALSETTING_FileName = "Imported File Name";
        public static string TITLE_ES_INITIALSETTING_HVMID = "HVM ID";
        public static string TITLE_ES_INITIALSETTING_HVMIP = "HVM IP Address";
        public static string TITLE_ES_INITIALSETTING_Comment = "Comment";
        public static string TITLE_ES_INITIALSETTING_LicenseType = "HVM Model";
        public static string TITLE_ES_INITIALSETTING_Blade_Serial = "Blade Serial No.";
        public static string TITLE_ES_INITIALSETTING_Blade_Type = "Blade Type";
        public static string TITLE_ES_INITIALSETTING_ChassisID = "Chassis ID";
        public static string TITLE_ES_INITIALSETTING_ChassisType = "Chassis Type";
        public static string TITLE_ES_INITIALSETTING_ChassisSerial = "Chassis Serial No.";
        public static string TITLE_ES_INITIALSETTING_Location = "Partition No.";
        public static string TITLE_ES_INITIALSETTING_InitialSet = "Initial Setting";
        public static string TITLE_ES_INITIALSETTING_SMTConfig = "SMT Config";
        public static string TITLE_ES_INITIALSETTING_ErrDetail = "Information";
        public static string TITLE_ES_INITIALSETTING_SVPIP = "SVP IP";
        public static string TITLE_ES_INITIALSETTING_SVPUserID = "SVP User ID";
        public static string TITLE_ES_INITIALSETTING_SVPPassword = "SVP Password";
        public static string TITLE_ES_INITIALSETTING_OpeStatus = "Status";
        public static string TITLE_ES_INITIALSETTING_OpeStage = "Step";
        public static string TITLE_ES_INITIALSETTING_ElapsedTime = "Elapsed Time";
        public static string TITLE_ES_INITIALSETTING_Information = "Information";

        /// <summary>
        /// Built once at type initialisation. With the current values it reads "本HVMは Initial
        /// Setting をサポートしていません．", telling the user that this HVM does not support the function.
        /// </summary>
        public static string TOOLTIP_ES_INITIALSETTING_NOSUPPORT = "本HVMは " + ES_InitialSetting_Strings.MSG_FUNCTION_NAME + " をサポートしていません．";
        public static string MSG_ES_INITIALSETTING_RUN_MARQUEETEXT = " Initial Setting...";
        /// <summary>
        /// The two CONF_WRNSKIP parts make up a confirmation: the first introduces a list of HVMs
        /// that have warnings, and the second asks whether to run anyway and ignore warnings raised
        /// during execution.
        /// </summary>
        public static string MSG_ES_INITIALSETTING_CONF_WRNSKIP1 = "以下のHVMに警告があります．";
        public static string MSG_ES_INITIALSETTING_CONF_WRNSKIP2 = "実行途中で警告が発生しても、それを無視して実行しますか？";
        /// <summary>
        /// Adds to the full tooltip sentence an instruction to perform the function manually
        /// beforehand, so the message always starts with the tooltip text. Both source fields must
        /// be declared above this line.
        /// </summary>
        public static string MSG_ES_INITIALSETTING_NOSUPPORT = TOOLTIP_ES_INITIALSETTING_NOSUPPORT + " あらかじめ手動で" + MSG_FUNCTION_NAME + "を行ってください．";
        public static string MSG_EXPLANATION = "HVM初期設定を行います．";
    }
    #endregion class ES_InitialSetting_Strings

    #region class ES_LPARSetting_Strings
    /// <summary>
    /// MSG_EXPLANATION sits near the top of this class, above MSG_EXPLANATION_SaveProfile, which is
    /// built from it. Moving it below that field would leave the derived string without its first
    /// part.
    /// </summary>
    public class ES_LPARSetting_Strings {
        public static string MSG_FUNCTION_NAME = "LPAR Setting";
        public static string MSG_EXPLANATION = "LPAR設定を行います．";
        public static string TITLE_ES_LPARSETTING_SortID = "SortID";
        public static string TITLE_ES_LPARSETTING_OrderNo = "Order No.";
        public static string TITLE_ES_LPARSETTING_FileName = "Imported File Name";
        public static string TITLE_ES_LPARSETTING_HVMID = "HVM ID";
        public static string TITLE_ES_LPARSETTING_HVMIP = "HVM IP Address";
        public static string TITLE_ES_LPARSETTING_Comment = "Comment";
        public static string TITLE_ES_LPARSETTING_LicenseType = "HVM Model";
        public static string TITLE_ES_LPARSETTING_Blade_Serial = "Blade Serial#";
        public static string TITLE_ES_LPARSETTING_Blade_Type = "Blade Type";
        public static string TITLE_ES_LPARSETTING_ChassisID = "Chassis ID";
        public static string TITLE_ES_LPARSETTING_ChassisType = "Chassis Type";
        public static string TITLE_ES_LPARSETTING_ChassisSerial = "Chassis Serial No.";
        public static string TITLE_ES_LPARSETTING_Location = "Partition No.";
        public static string TITLE_ES_LPARSETTING_InitialSet = "Initial Setting";
        public static string TITLE_ES_LPARSETTING_SMTConfig = "SMT Config";
        public static string TITLE_ES_LPARSETTING_PowerControl = "Operate Power Source";
        public static string TITLE_ES_LPARSETTING_ErrDetail = "Information";
        public static string TITLE_ES_LPARSETTING_SVPIP = "SVP IP";
        public static string TITLE_ES_LPARSETTING_SVPUserID = "SVP User ID";
        public static string TITLE_ES_LPARSETTING_SVPPassword = "SVP Password";
        public static string TITLE_ES_LPARSETTING_OpeStatus = "Status";
        public static string TITLE_ES_LPARSETTING_OpeStage = "Step";
        public static string TITLE_ES_LPARSETTING_ElapsedTime = "Elapsed Time";
        public static string TITLE_ES_LPARSETTING_Information = "Information";
        public static string TITLE_ES_LPARSETTING_CompareView = "Compare Config";

        public static string WRNTITLE_ES_LPARSETTING_ErrCode = "Error Code";
        public static string WRNTITLE_ES_LPARSETTING_ErrMessage = "Message";

        public static string BUTTON_ES_LPARSETTING_btCompareView = "View";

        /// <summary>
        /// The three power-control entries are display labels; the power-on choice is shown as a
        /// single dash.
        /// </summary>
        public static string SELECT_ES_POWERCONTROL_PowerOn = "-";
        public static string SELECT_ES_POWERCONTROL_PowerOff = "Shutdown";
        public static string SELECT_ES_POWERCONTROL_Reboot = "Reboot";
        public static string TOOLTIP_TARGET_NOTSAVEPROFILE = "HVMをProfileに登録してください．";
        public static string MSG_ES_LPARSETTING_RUN_MARQUEETEXT = " LPAR Setting...";
        public static string MSG_ES_LPARSETTING_WRNFORM_ERROR1 = "以下の警告があります．";
        public static string MSG_ES_LPARSETTING_WRNFORM_ERROR2 = "内容を確認してから再実行してください．";
        public static string MSG_ES_LPARSETTING_CONF_WRNSKIP1 = "以下のHVMに警告があります．";
        public static string MSG_ES_LPARSETTING_CONF_WRNSKIP2 = "実行途中で警告が発生しても、それを無視して実行しますか？";
        /// <summary>
        /// The first part says the listed HVMs are not registered in the Profile, and the second
        /// asks whether to register them and go on. The error message after them states that
        /// registration is required to continue.
        /// </summary>
        public static string MSG_TARGET_SAVEPROFILE1 = "以下のHVMがProfileに登録されていません．";
        public static string MSG_TARGET_SAVEPROFILE2 = "Profileに登録して、次に進みますか？";
        public static string MSG_ERROR_TARGET_NOTSAVEPROFILE = "次に進むにはHVMの登録が必要です．HVMをProfileに登録してください．";
        /// <summary>
        /// The two CRLF pairs leave a blank line. The result is the explanation "LPAR設定を行います．", an
        /// empty line, and then a line saying the chosen HVMs are being registered to the profile.
        /// </summary>
        public static string MSG_EXPLANATION_SaveProfile = MSG_EXPLANATION + "\r\n\r\n指定のHVMをプロファイルに登録中です．．．";
        public static string MSG_ES_LPARSETTING_ERRFORM_ERROR1 = "以下のエラーがあります．";
        public static string MSG_ES_LPARSETTING_ERRFORM_ERROR2 = "内容を確認してから再実行してください．";
        public static string STR_ES_LPARSETTING_REPORT_SelectFolder = "Select Output Folder";
    }
    #endregion class ES_LPARSetting_Strings

    #region class ES_SettingResult_Strings
    /// <summary>
    /// Result-screen resources. Compared with the initial-setting class, this adds Result,
    /// power-control and compare titles, and its only message string is the explanation.
    /// </summary>
    public class ES_SettingResult_Strings {
        public static string MSG_FUNCTION_NAME = "Setting Result";
        public static string TITLE_ES_SETTINGRESULT_SortID = "SortID";
        public static string TITLE_ES_SETTINGRESULT_OrderNo = "Order No.";
        public static string TITLE_ES_SETTINGRESULT_FileName = "Imported File Name";
        public static string TITLE_ES_SETTINGRESULT_HVMID = "HVM ID";
        public static string TITLE_ES_SETTINGRESULT_HVMIP = "HVM IP Address";
        public static string TITLE_ES_SETTINGRESULT_Comment = "Comment";
        public static string TITLE_ES_SETTINGRESULT_LicenseType = "HVM Model";
        public static string TITLE_ES_SETTINGRESULT_Blade_Serial = "Blade Serial No.";
        public static string TITLE_ES_SETTINGRESULT_Blade_Type = "Blade Type";
        public static string TITLE_ES_SETTINGRESULT_ChassisID = "Chassis ID";
        public static string TITLE_ES_SETTINGRESULT_ChassisType = "Chassis Type";
        public static string TITLE_ES_SETTINGRESULT_ChassisSerial = "Chassis Serial No.";
        public static string TITLE_ES_SETTINGRESULT_Location = "Partition No.";
        public static string TITLE_ES_SETTINGRESULT_InitialSet = "Initial Setting";
        public static string TITLE_ES_SETTINGRESULT_SMTConfig = "SMT Config";
        public static string TITLE_ES_SETTINGRESULT_ErrDetail = "Information";
        public static string TITLE_ES_SETTINGRESULT_Result = "Result";
        public static string TITLE_ES_SETTINGRESULT_SVPIP = "SVP IP";
        public static string TITLE_ES_SETTINGRESULT_SVPUserID = "SVP User ID";
        public static string TITLE_ES_SETTINGRESULT_SVPPassword = "SVP Password";
        public static string TITLE_ES_SETTINGRESULT_PowerControl = "Operate Power Source";
        public static string TITLE_ES_SETTINGRESULT_OpeStatus = "Status";
        public static string TITLE_ES_SETTINGRESULT_OpeStage = "Step";
        public static string TITLE_ES_SETTINGRESULT_ElapsedTime = "Elapsed Time";
        public static string TITLE_ES_SETTINGRESULT_Information = "Information";
        public static string TITLE_ES_SETTINGRESULT_CompareView = "Compare Config";

        public static string BUTTON_ES_SETTINGRESULT_btCompareView = "View";

        /// <summary>
        /// A single string with an embedded CRLF, so it shows on two lines: the setting has
        /// finished, then a request to check the results.
        /// </summary>
        public static string MSG_EXPLANATION = "設定が完了しました．\r\n結果を確認してください．";
    }
    #endregion class ES_SettingResult_Strings

    #region class ES_History_Strings
    /// <summary>
    /// The history column titles pair with tooltips that share the same suffix. For example,
    /// TITLE_ES_HISTORY_DATE "Execution date" goes with TOOLTIP_ES_HISTORY_DATE "Execute Date".
    /// </summary>
    public class ES_History_Strings {
        public static string MSG_FUNCTION_NAME = "Easy Start Event History";
        public static string TITLE_ES_HISTORY_DATE = "Execution date";
        public static string TITLE_ES_HISTORY_ERROR_LEVEL_IMG = "  "; // no title
        public static string TITLE_ES_HISTORY_RESULT = "Result";
        public static string TITLE_ES_HISTORY_INPUT_FILENAME = "Imported File Name";
        public static string TITLE_ES_HISTORY_HVM_IP = "HVM IP";
        public static string TITLE_ES_HISTORY_HVM_IP_VAL = "HVM IP Address";
        public static string TITLE_ES_HISTORY_BLADE_TYPE = "Blade Type";
        public static string TITLE_ES_HISTORY_PARTITION = "Partition No.";
        public static string TITLE_ES_HISTORY_INITIAL_SET = "Initial Setting";
        public static string TITLE_ES_HISTORY_SMT_CONFIG = "SMT Config";
        public static string TITLE_ES_HISTORY_COMMENT = "Comment";
        public static string TITLE_ES_HISTORY_INFOMATION = "Information";
        public static string TITLE_ES_HISTORY_SVP_IP = "SVP IP";
        public static string TITLE_ES_HISTORY_SVP_USER_ID = "SVP User ID";

        public static string TOOLTIP_ES_HISTORY_DATE = "Execute Date";
        public static string TOOLTIP_ES_HISTORY_ERROR_LEVEL_IMG = "Result Icon";
        public static string TOOLTIP_ES_HISTORY_RESULT = "Result";
        public static string TOOLTIP_ES_HISTORY_INPUT_FILENAME = "Imported File Name";
        public static string TOOLTIP_ES_HISTORY_HVM_IP = "HVM IP";
        public static string TOOLTIP_ES_HISTORY_HVM_IP_VAL = "HVMIP_VAL";
        public static string TOOLTIP_ES_HISTORY_BLADE_TYPE = "Blade Type";
        public static string TOOLTIP_ES_HISTORY_PARTITION = "Partition No.";
        public static string TOOLTIP_ES_HISTORY_INITIAL_SET = "Initial Setting";
        public static string TOOLTIP_ES_HISTORY_SMT_CONFIG = "SMT Config";
        public static string TOOLTIP_ES_HISTORY_COMMENT = "Comment";
        public static string TOOLTIP_ES_HISTORY_INFOMATION = "Infomation";
        public static string TOOLTIP_ES_HISTORY_SVP_IP = "SVP IP";
        public static string TOOLTIP_ES_HISTORY_SVP_USER_ID = "SVP User ID";

        /// <summary>
        /// These two tooltips tell the user that double-clicking shows the error details or the
        /// warning details.
        /// </summary>
        public static string MSG_ES_ERROR_TOOLTIP_TEXT = "ダブルクリックで、エラー内容を確認できます．";
        public static string MSG_ES_WARNING_TOOLTIP_TEXT = "ダブルクリックで、警告内容を確認できます．";
    }
    #endregion class ES_History_Strings

    /// <summary>
    /// EasyStart画面用色リソース
    /// </summary>
    #region class EasyStart_Colors
    public class EasyStart_Colors {
        /// <summary>
        /// FromArgb with three arguments gives fully opaque colours (alpha 255); (255, 255, 0) is
        /// pure yellow.
        /// </summary>
        public static Color COLOR_BG_ErrDetail = Color.FromArgb(255, 255, 0);
        public static Color COLOR_BG_Main = Color.FromArgb(128, 222, 128);
        public static Color COLOR_INPUT_AREA = Color.Pink;
        public static Color COLOR_INPUT_AREA_NG = Color.Red;
        /// <summary>
        /// SystemColors.Window follows the current Windows colour scheme rather than a fixed RGB
        /// value. As a result, the OK input colour and the default status colour both match the
        /// normal window background.
        /// </summary>
        public static Color COLOR_INPUT_AREA_OK = SystemColors.Window;
        public static Color COLOR_BG_ImpossibleHVM = Color.FromArgb(222, 222, 222);
        public static Color COLOR_BG_STATUS_Default = SystemColors.Window;
        public static Color COLOR_BG_STATUS_Run = Color.GreenYellow;
        public static Color COLOR_BG_STATUS_Success = Color.LightBlue;
        public static Color COLOR_BG_STATUS_Error = Color.Salmon;
        /// <summary>
        /// Warning and Canceling both use Color.Yellow, so background colour alone cannot tell
        /// these two states apart.
        /// </summary>
        public static Color COLOR_BG_STATUS_Warning = Color.Yellow;
        public static Color COLOR_BG_STATUS_Canceled = Color.LemonChiffon;
        public static Color COLOR_BG_STATUS_Canceling = Color.Yellow;
    }
    #endregion class EasyStart_Colors

    /// <summary>
    /// Two integer sizes, with no unit given in this code. Like the other resources, they are
    /// mutable statics read at the point of use.
    /// </summary>
    public class EasyStart_Defines {
        public static int SIZE_ERRINFO_CLMERRCODE_WIDTH = 100;
        public static int SIZE_ERRINFO_CLMMESSAGE_WIDTH = 500;
    }
}
