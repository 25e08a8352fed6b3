/*
 * Holds the column headers and matching tooltips for the main update grid, which lists chassis,
 * HVM, blade, partition and firmware version details. Each header has a tooltip under the same
 * suffix, so the two can be paired by name. The sort ID column has no tooltip.
 */
namespace ZalroDex.FWUpdate
{
    /// <summary>
    /// The class has no access modifier, so it is internal. Its static fields are not readonly and
    /// can be reassigned at runtime.
    /// </summary>
    class FW_UpdateMain_Strings
    {

        //各編集位置のタイトル設定
        public static string TITLE_FW_UPDATEMAIN_SortID                  = "SortID";
        public static string TITLE_FW_UPDATEMAIN_CHASSIS_ID              = "Chassis ID";
        public static string TITLE_FW_UPDATEMAIN_CHASSIS_TYPE            = "Chassis Type";
        public static string TITLE_FW_UPDATEMAIN_CHASSIS_SN              = "Chassis Serial#";
        public static string TITLE_FW_UPDATEMAIN_HVM_ID                  = "HVM ID";
        public static string TITLE_FW_UPDATEMAIN_HVM_IP                  = "HVM IP Address";
        public static string TITLE_FW_UPDATEMAIN_HVM_MODEL               = "HVM Model";
        public static string TITLE_FW_UPDATEMAIN_BLADE_TYPE              = "Blade Type";
        public static string TITLE_FW_UPDATEMAIN_BLADE_SN                = "Blade Serial#"; 
        public static string TITLE_FW_UPDATEMAIN_PARTITION               = "Partition#";
        /// <summary>
        /// The VERRION spelling is part of the field names, and any code that reads these fields
        /// must match it exactly.
        /// </summary>
        public static string TITLE_FW_UPDATEMAIN_FWVERRION_ACT           = "HVM Version (Active)";
        public static string TITLE_FW_UPDATEMAIN_FWVERRION_ALT           = "HVM Version (Alternate)";
        public static string TITLE_FW_UPDATEMAIN_LASTUPDATE              = "HVM F/W Last Update Time";

        //各編集位置のツールチップ設定
        public static string TOOLTIP_FW_UPDATEMAIN_CHASSIS_ID            = "Chassis ID";
        public static string TOOLTIP_FW_UPDATEMAIN_CHASSIS_TYPE          = "Chassis Type";
        public static string TOOLTIP_FW_UPDATEMAIN_CHASSIS_SN            = "Chassis Serial Number";
        public static string TOOLTIP_FW_UPDATEMAIN_HVM_ID                = "HVM ID";
        public static string TOOLTIP_FW_UPDATEMAIN_HVM_IP                = "HVM IP Address";
        public static string TOOLTIP_FW_UPDATEMAIN_HVM_MODEL             = "HVM Model";
        public static string TOOLTIP_FW_UPDATEMAIN_BLADE_TYPE            = "Blade Type";
        public static string TOOLTIP_FW_UPDATEMAIN_BLADE_SN              = "Blade Serial Number";
        public static string TOOLTIP_FW_UPDATEMAIN_PARTITION             = "Partition Number";
        public static string TOOLTIP_FW_UPDATEMAIN_FWVERRION_ACT         = "HVM Firmware Version (Active)";
        public static string TOOLTIP_FW_UPDATEMAIN_FWVERRION_ALT         = "HVM Firmware Version (Alternate)";
        public static string TOOLTIP_FW_UPDATEMAIN_LASTUPDATE            = "HVM Firmware Last Update Time";
    }
}
