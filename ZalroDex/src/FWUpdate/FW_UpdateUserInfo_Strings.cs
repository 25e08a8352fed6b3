/*
 * Holds the text for the connection check step, where the tool tries to log in to each HVM's web
 * system before updating. It supplies status words, step names, column headers and a tooltip for a
 * password error. It also holds a Japanese warning, with its confirmation question, for HVMs that
 * cannot log in. The status and step sets mirror those of the execution screen, but they add
 * account and reboot errors and give the login step a name.
 */
namespace ZalroDex.FWUpdate
{
    class FW_UpdateUserInfo_Strings
    {
        /// <summary>
        /// Const values are copied into callers at compile time, so changing any of them requires
        /// rebuilding the code that uses it.
        /// </summary>
        public const string STR_OSTAT_Ready        = "Ready";
        public const string STR_OSTAT_Run          = "Run";
        public const string STR_OSTAT_Complete     = "Success";
        public const string STR_OSTAT_Cancelled    = "Cancelled";
        /// <summary>
        /// This status and the not-rebooted status exist only here. The execution screen's status
        /// set has just a general error and an internal error.
        /// </summary>
        public const string STR_OSTAT_AccountError = "Error (Invalid Password)";
        public const string STR_OSTAT_Error        = "Error";
        public const string STR_OSTAT_IntError     = "Internal Error";
        public const string STR_OSTAT_NotReBoot    = "Error (Not Rebooted)";

        public const string STR_OSTG_Ready        = "-";
        public const string STR_OSTG_TryLogin     = "Try Login";
        /// <summary>
        /// Here the login step reads Login, whereas the execution screen's matching constant shows
        /// a dash.
        /// </summary>
        public const string STR_OSTG_Login        = "Login";
        public const string STR_OSTG_StartUpdate  = "Start Update";
        public const string STR_OSTG_SetTO        = "Set Timeout";
        /// <summary>
        /// All eleven upload steps, from 000 to 100, show the same text, so the step column does
        /// not show upload progress.
        /// </summary>
        public const string STR_OSTG_UploadIso_000 = "Upload ISO";
        public const string STR_OSTG_UploadIso_010 = "Upload ISO";
        public const string STR_OSTG_UploadIso_020 = "Upload ISO";
        public const string STR_OSTG_UploadIso_030 = "Upload ISO";
        public const string STR_OSTG_UploadIso_040 = "Upload ISO";
        public const string STR_OSTG_UploadIso_050 = "Upload ISO";
        public const string STR_OSTG_UploadIso_060 = "Upload ISO";
        public const string STR_OSTG_UploadIso_070 = "Upload ISO";
        public const string STR_OSTG_UploadIso_080 = "Upload ISO";
        public const string STR_OSTG_UploadIso_090 = "Upload ISO";
        public const string STR_OSTG_UploadIso_100 = "Upload ISO";
        public const string STR_OSTG_VerifyIso    = "Verify ISO";
        public const string STR_OSTG_Writing      = "Writing";
        public const string STR_OSTG_GetConfig    = "Get Config";
        public const string STR_OSTG_Complete     = "-";
        public const string STR_OSTG_Cancel       = "Cancel";
        public const string STR_OSTG_ErrAuthFail  = "Error (Login Fail)";
        public const string STR_OSTG_ErrNotRebooted = "Error (Not Rebooted)";
        public const string STR_OSTG_Error        = "Error";



        /// <summary>
        /// The warning says the listed HVMs could not be logged in to and will drop out of the
        /// targets at the next step. The \r\n splits it into two lines, and the next constant asks
        /// whether that is acceptable.
        /// </summary>
        public const string MSG_FWUUSERINF_W_NOTPASS = "以下のHVMのWebシステムにログインできませんでした．\r\n次のステップに進むと対象から外れます．";
        public const string MSG_FWUUSERINF_W_NOTPASS_CONFIRM = "よろしいですか？";
        //各編集位置のタイトル設定
        public static string TITLE_FWUUSERINF_SortID            = "SortID";
        public static string TITLE_FWUUSERINF_HVMID             = "HVM ID";
        public static string TITLE_FWUUSERINF_HVMIP             = "HVM IP Address";
        public static string TITLE_FWUUSERINF_LicenseType       = "HVM Model";
        public static string TITLE_FWUUSERINF_Blade_Serial      = "Blade Serial#";
        public static string TITLE_FWUUSERINF_Blade_Type        = "Blade Type";
        public static string TITLE_FWUUSERINF_ChassisID         = "Chassis ID";
        public static string TITLE_FWUUSERINF_ChassisType       = "Chassis Type";
        public static string TITLE_FWUUSERINF_ChassisSerial     = "Chassis Serial#";
        public static string TITLE_FWUUSERINF_Location          = "Partition#";
        public static string TITLE_FWUUSERINF_FWSelection       = "Selection F/W Version";
        public static string TITLE_FWUUSERINF_FWVersionAct      = "F/W Version (Active)";
        public static string TITLE_FWUUSERINF_FWVersionAlt      = "F/W Version (Alternate)";
        public static string TITLE_FWUUSERINF_FWVAltLastUpdate  = "F/W Last Update Time";
        public static string TITLE_FWUUSERINF_ISOFileName = "ISO File Name";
        public static string TITLE_FWUUSERINF_VerUpKey          = "Verup License Key";
        public static string TITLE_FWUUSERINF_Password          = "Password";
        public static string TITLE_FWUUSERINF_OpeStatus         = "Status";
        public static string TITLE_FWUUSERINF_OpeStage          = "Step";
        public static string TITLE_FWUUSERINF_ElapsedTime       = "Elapsed Time";
        public static string TITLE_FWUUSERINF_Information        = "Information";

        /// <summary>
        /// Tooltip text for the account error case; it is shorter than the status string that also
        /// names this error.
        /// </summary>
        public static string TOOLTIP_FWUUSERINF_AccountError     = "Invalid Password";
    }
}
