/*
 * Holds the column headers and matching tooltips for the update history grid. The columns cover
 * update time, result, target HVM, the selected version, before and after versions for both the
 * active and alternate images, execution time, hardware location and error detail. Headers and
 * tooltips share suffixes, so each header can be paired with its tooltip by name.
 */
namespace ZalroDex.FWUpdate
{
    /// <summary>
    /// The class has no access modifier, so it is internal. Its static fields are not readonly, so
    /// the text can be reassigned at runtime.
    /// </summary>
    class FW_UpdateStart_Strings
    {

        //各編集位置のタイトル設定
        public static string TITLE_FWUSTART_HISTORY_DATE            = "Update Time";
        /// <summary>
        /// This header is a single space, so the image column shows no visible title and its
        /// tooltip supplies the name.
        /// </summary>
        public static string TITLE_FWUSTART_HISTORY_ERROR_LEVEL_IMG = " ";
        public static string TITLE_FWUSTART_HISTORY_RESULT          = "Result";
        public static string TITLE_FWUSTART_HISTORY_HVM_ID          = "HVM ID";
        public static string TITLE_FWUSTART_HISTORY_HVM_IP          = "HVM IP Address";
        public static string TITLE_FWUSTART_HISTORY_FWVERSION_SELECTION = "F/W Updated Version";
        /// <summary>
        /// The after and before versions each come as an active and alternate pair, which gives
        /// four version columns beside the selected version.
        /// </summary>
        public static string TITLE_FWUSTART_HISTORY_FWVERSION_AFTERACT  = "F/W After Version (Active)";
        public static string TITLE_FWUSTART_HISTORY_FWVERSION_AFTERALT  = "F/W After Version (Alternate)";
        public static string TITLE_FWUSTART_HISTORY_FWVERSION_BEFOREACT = "F/W Before Version (Active)";
        public static string TITLE_FWUSTART_HISTORY_FWVERSION_BEFOREALT = "F/W Before Version (Alternate)";
        public static string TITLE_FWUSTART_HISTORY_EXECUTE_TIME        = "Execute Time";
        public static string TITLE_FWUSTART_HISTORY_HVMModel            = "HVM Model";
        public static string TITLE_FWUSTART_HISTORY_BLADE_TYPE          = "Blade Type";
        public static string TITLE_FWUSTART_HISTORY_BLADE_SN            = "Blade Serial#";
        public static string TITLE_FWUSTART_HISTORY_CHASSIS_ID          = "Chassis ID";
        public static string TITLE_FWUSTART_HISTORY_PARTITION           = "Partition#";
        public static string TITLE_FWUSTART_HISTORY_CHASSIS_TYPE        = "Chassis Type";
        public static string TITLE_FWUSTART_HISTORY_CHASSIS_SN          = "Chassis Serial#";
        public static string TITLE_FWUSTART_HISTORY_DETAIL              = "Error Detail";

        //各編集位置のツールチップ設定
        public static string TOOLTIP_FWUSTART_HISTORY_DATE                = "Update Time";
        public static string TOOLTIP_FWUSTART_HISTORY_ERROR_LEVEL_IMG     = "Error Level";
        public static string TOOLTIP_FWUSTART_HISTORY_RESULT              = "Result";
        public static string TOOLTIP_FWUSTART_HISTORY_HVM_ID              = "HVM ID";
        public static string TOOLTIP_FWUSTART_HISTORY_HVM_IP              = "HVM IP Address";
        public static string TOOLTIP_FWUSTART_HISTORY_FWVERSION_SELECTION = "HVM Firmware Updated Version";
        public static string TOOLTIP_FWUSTART_HISTORY_FWVERSION_AFTERACT  = "HVM Firmware After Version (Active)";
        public static string TOOLTIP_FWUSTART_HISTORY_FWVERSION_AFTERALT  = "HVM Firmware After Version (Alternate)";
        public static string TOOLTIP_FWUSTART_HISTORY_FWVERSION_BEFOREACT = "HVM Firmware Before Version (Active)";
        public static string TOOLTIP_FWUSTART_HISTORY_FWVERSION_BEFOREALT = "HVM Firmware Before Version (Alternate)";
        public static string TOOLTIP_FWUSTART_HISTORY_EXECUTE_TIME        = "Execute Time";
        public static string TOOLTIP_FWUSTART_HISTORY_HVMModel            = "HVM Model";
        public static string TOOLTIP_FWUSTART_HISTORY_BLADE_TYPE          = "Blade Type";
        public static string TOOLTIP_FWUSTART_HISTORY_BLADE_SN            = "Blade Serial Number";
        public static string TOOLTIP_FWUSTART_HISTORY_CHASSIS_ID          = "Chassis ID";
        /// <summary>
        /// Unlike the other serial number tooltips, this one keeps the short Partition# form of its
        /// header.
        /// </summary>
        public static string TOOLTIP_FWUSTART_HISTORY_PARTITION           = "Partition#";
        public static string TOOLTIP_FWUSTART_HISTORY_CHASSIS_TYPE        = "Chassis Type";
        public static string TOOLTIP_FWUSTART_HISTORY_CHASSIS_SN          = "Chassis Serial Number";
        public static string TOOLTIP_FWUSTART_HISTORY_DETAIL              = "Error Detail";
    }
}
