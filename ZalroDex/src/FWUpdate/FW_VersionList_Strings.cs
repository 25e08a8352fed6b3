/*
 * Holds the title, column headers and tooltips for the firmware version list window. The list
 * shows chassis, HVM, blade and partition details along with HVM, SVP, BIOS and BMC versions. The
 * class also holds the two state words for the state column. Headers and tooltips pair by suffix.
 */
namespace ZalroDex.FWUpdate
{
    /// <summary>
    /// The class has no access modifier, so it is internal. Its fields are static and not readonly.
    /// </summary>
    class FW_VersionList_Strings
    {
        //各編集位置のタイトル設定
        public static string WINTITLE_FWUVERLIST           = "Firmware Version List";
        public static string TITLE_FWUVERLIST_CHASSIS_ID   = "Chassis ID";
        public static string TITLE_FWUVERLIST_CHASSIS_TYPE = "Chassis Type";
        public static string TITLE_FWUVERLIST_CHASSIS_SN   = "Chassis Serial#";
        public static string TITLE_FWUVERLIST_POWER_IMG    = "";
        public static string TITLE_FWUVERLIST_POWER        = "State";
        public static string TITLE_FWUVERLIST_HVM_ID      = "HVM ID";
        public static string TITLE_FWUVERLIST_HVM_IP      = "HVM IP Address";
        public static string TITLE_FWUVERLIST_HVM_MODEL   = "HVM Model"; 
        public static string TITLE_FWUVERLIST_BLADE_TYPE  = "Blade Type";
        public static string TITLE_FWUVERLIST_BLADE_SN    = "Blade Serial#";
        public static string TITLE_FWUVERLIST_PARTITION   = "Partition#";      
        /// <summary>
        /// The VERRION spelling is part of these names, and any code that reads them must match it
        /// exactly.
        /// </summary>
        public static string TITLE_FWUVERLIST_FWVERRION_ACT  = "HVM Version (Active)";
        public static string TITLE_FWUVERLIST_FWVERRION_ALT  = "HVM Version (Alternate)";
        public static string TITLE_FWUVERLIST_LASTUPDATE     = "HVM F/W Last Update Time";       
        /// <summary>
        /// The SVP, BIOS and BMC version columns do not appear among the main update grid's
        /// headers.
        /// </summary>
        public static string TITLE_FWUVERLIST_SVPVERRION     = "SVP Version";
        public static string TITLE_FWUVERLIST_BIOSVERRION    = "BIOS Version";
        public static string TITLE_FWUVERLIST_BMCVERRION     = "BMC Version";


        public static string TOOLTIP_FWUVERLIST_CHASSIS_ID       = "Chassis ID";
        public static string TOOLTIP_FWUVERLIST_CHASSIS_TYPE     = "Chassis Type";
        public static string TOOLTIP_FWUVERLIST_CHASSIS_SN       = "Chassis Serial Number";
        /// <summary>
        /// The state image column and the state text column share one tooltip, HVM Update State,
        /// even though the text header only says State.
        /// </summary>
        public static string TOOLTIP_FWUVERLIST_POWER_IMG        = "HVM Update State";
        public static string TOOLTIP_FWUVERLIST_POWER            = "HVM Update State";
        public static string TOOLTIP_FWUVERLIST_HVM_ID           = "HVM ID";
        public static string TOOLTIP_FWUVERLIST_HVM_IP           = "HVM IP Address";
        public static string TOOLTIP_FWUVERLIST_HVM_MODEL        = "HVM Model";
        public static string TOOLTIP_FWUVERLIST_BLADE_TYPE       = "Blade Type";
        public static string TOOLTIP_FWUVERLIST_BLADE_SN         = "Blade Serial Number";
        public static string TOOLTIP_FWUVERLIST_PARTITION        = "Partition Number";
        public static string TOOLTIP_FWUVERLIST_FWVERRION_ACT    = "HVM Firmware Version (Active)";
        public static string TOOLTIP_FWUVERLIST_FWVERRION_ALT    = "HVM Firmware Version (Alternate)";
        public static string TOOLTIP_FWUVERLIST_LASTUPDATE       = "HVM Firmware Last Update Time";
        public static string TOOLTIP_FWUVERLIST_SVPVERRION       = "SVP Firmware Version";
        public static string TOOLTIP_FWUVERLIST_BIOSVERRION      = "BIOS Firmware Version";
        public static string TOOLTIP_FWUVERLIST_BMCVERRION       = "BMC Firmware Version";

        /// <summary>
        /// Connection and Failure are the only two state words defined here for the state column.
        /// </summary>
        public static string STR_HVMSTATE_ON  = "Connection";
        public static string STR_HVMSTATE_FAIL = "Failure";
    }
}
