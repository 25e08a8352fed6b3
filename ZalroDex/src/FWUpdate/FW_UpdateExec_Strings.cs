/*
 * Holds the text the update execution screen shows for each HVM: an overall status word, the
 * current step, and column headers. The step strings run from login through starting the update,
 * uploading the ISO, verifying it and writing, to reading back the configuration. Separate strings
 * cover cancel and error endings.
 */
namespace ZalroDex.FWUpdate
{
    class FW_UpdateExec_Strings
    {
        /// <summary>
        /// These are const, so their values are copied into every caller at compile time. Changing
        /// one means rebuilding the code that uses it, unlike the static header fields further
        /// down.
        /// </summary>
        public const string STR_OSTAT_Ready        = "Ready";
        public const string STR_OSTAT_Run          = "Run";
        public const string STR_OSTAT_Complete     = "Success";
        public const string STR_OSTAT_Cancelled    = "Cancelled";
        public const string STR_OSTAT_Error        = "Error";
        public const string STR_OSTAT_InternalError     = "Internal Error";


        /// <summary>
        /// The ready, login and complete steps all display a single dash, so these three stages
        /// look the same in the step column.
        /// </summary>
        public const string STR_OSTG_Ready        = "-";
        public const string STR_OSTG_TryLogin     = "Try Login";
        public const string STR_OSTG_Login        = "-";
        public const string STR_OSTG_StartUpdate  = "Start Update";
        public const string STR_OSTG_SetTO        = "Set Timeout";
        /// <summary>
        /// The eleven upload steps, numbered in tens from 000 to 100, share one text. The step
        /// column therefore reads the same at every upload point and does not show how far the
        /// upload has gone.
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
        //各編集位置のタイトル設定
        public static string TITLE_FWUCONF_SortID            = "SortID";
        public static string TITLE_FWUCONF_HVMID             = "HVM ID";
        public static string TITLE_FWUCONF_HVMIP             = "HVM IP Address";
        public static string TITLE_FWUCONF_LicenseType       = "HVM Model";
        public static string TITLE_FWUCONF_Blade_Serial      = "Blade Serial#";
        public static string TITLE_FWUCONF_Blade_Type        = "Blade Type";
        public static string TITLE_FWUCONF_ChassisID         = "Chassis ID";
        public static string TITLE_FWUCONF_ChassisType       = "Chassis Type";
        public static string TITLE_FWUCONF_ChassisSerial     = "Chassis Serial#";
        public static string TITLE_FWUCONF_Location          = "Partition#";
        public static string TITLE_FWUCONF_FWSelection       = "Selection F/W Version";
        public static string TITLE_FWUCONF_FWVersionAct      = "F/W Version (Active)";
        public static string TITLE_FWUCONF_FWVersionAlt      = "F/W Version (Alternate)";
        public static string TITLE_FWUCONF_FWVAltLastUpdate  = "F/W Last Update Time";
        public static string TITLE_FWUCONF_ISOFileName       = "ISO File Name";
        public static string TITLE_FWUCONF_VerUpKey          = "Verup License Key";
        public static string TITLE_FWUCONF_Password          = "Password";
        public static string TITLE_FWUCONF_OpeStatus         = "Status";
        public static string TITLE_FWUCONF_OpeStage          = "Step";
        public static string TITLE_FWUCONF_Transmit          = "File Transmit";
        public static string TITLE_FWUCONF_Status            = "Update Status";
        public static string TITLE_FWUCONF_ElapsedTime       = "Elapsed Time";
        public static string TITLE_FWUCONF_Information       = "Information";
    }
}
