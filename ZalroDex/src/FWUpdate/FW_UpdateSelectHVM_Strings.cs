/*
 * Holds the text for the target HVM selection page, which can show either a grid of all HVMs or
 * one HVM at a time. The first set titles the grid columns. The ONE set labels the single-HVM view
 * with section headings and longer field names. The last set names the view style menu, its two
 * choices and the group box.
 */
namespace ZalroDex.FWUpdate
{
    public class FW_UpdateSelectHVM_Strings
    {

        //各編集位置のタイトル設定
        public static string TITLE_FWUSELECTHVM_SortID = "SortID";
        /// <summary>
        /// The CHeck casing is part of the field name, and any code that reads this field must
        /// match it exactly.
        /// </summary>
        public static string TITLE_FWUSELECTHVM_CHeck = "Check";
        public static string TITLE_FWUSELECTHVM_HVMID = "HVM ID";
        public static string TITLE_FWUSELECTHVM_HVMIP = "HVM IP Address";
        public static string TITLE_FWUSELECTHVM_LicenseType = "HVM Model";
        public static string TITLE_FWUSELECTHVM_Blade_Serial = "Blade Serial#";
        public static string TITLE_FWUSELECTHVM_Blade_Type = "Blade Type";
        public static string TITLE_FWUSELECTHVM_ChassisID = "Chassis ID";
        public static string TITLE_FWUSELECTHVM_ChassisType = "Chassis Type";
        public static string TITLE_FWUSELECTHVM_ChassisSerial = "Chassis Serial#";
        public static string TITLE_FWUSELECTHVM_Location = "Partition#";
        public static string TITLE_FWUSELECTHVM_FWSelection = "Selection F/W Version";
        public static string TITLE_FWUSELECTHVM_FWVersionAct = "F/W Version (Active)";
        /// <summary>
        /// Only the grid set has a last-update header for the active version; the single-HVM set
        /// has last-update text for the alternate version only.
        /// </summary>
        public static string TITLE_FWUSELECTHVM_FWVActLastUpdate = "Last Update (Active)";
        public static string TITLE_FWUSELECTHVM_FWVersionAlt = "F/W Version (Alternate)";
        public static string TITLE_FWUSELECTHVM_FWVAltLastUpdate = "F/W Last Update Time";

        /// <summary>
        /// The section headings split the single-HVM view into chassis, HVM and firmware version
        /// groups, with a dash as the NONE heading.
        /// </summary>
        public static string TITLE_FWUSELECTHVM_ONE_HEADTITLE_NONE = "-";
        public static string TITLE_FWUSELECTHVM_ONE_HEADTITLE_CHASSIS = "Chassis";
        public static string TITLE_FWUSELECTHVM_ONE_HEADTITLE_HVM = "HVM";
        public static string TITLE_FWUSELECTHVM_ONE_HEADTITLE_VERSION = "F/W Version";
        public static string TITLE_FWUSELECTHVM_ONE_HVMID = "HVM ID";
        public static string TITLE_FWUSELECTHVM_ONE_HVMIP = "HVM IP Address";
        public static string TITLE_FWUSELECTHVM_ONE_LicenseType = "HVM Model";
        public static string TITLE_FWUSELECTHVM_ONE_Blade_Serial = "Blade Serial Number";
        public static string TITLE_FWUSELECTHVM_ONE_Blade_Type = "Blade Type";
        public static string TITLE_FWUSELECTHVM_ONE_ChassisID = "Chassis ID";
        public static string TITLE_FWUSELECTHVM_ONE_ChassisType = "Chassis Type";
        public static string TITLE_FWUSELECTHVM_ONE_ChassisSerial = "Chassis Serial Number";
        public static string TITLE_FWUSELECTHVM_ONE_Location = "Partition Number";
        public static string TITLE_FWUSELECTHVM_ONE_FWSelection = "Selection HVM F/W Version";
        public static string TITLE_FWUSELECTHVM_ONE_FWVersionAct = "HVM F/W Version (Active)"; 
        public static string TITLE_FWUSELECTHVM_ONE_FWVersionAlt = "HVM F/W Version (Alternate)"; 
        public static string TITLE_FWUSELECTHVM_ONE_FWVAltLastUpdate = "HVM F/W Last Update Time";

        public static string TITLE_FWUSELECTHVM_VIEWTYPE_MENU      = "View Style";
        /// <summary>
        /// In the view style menu, One selects the single-HVM view and All selects the full list.
        /// </summary>
        public static string TITLE_FWUSELECTHVM_VIEWTYPE_HVMONLY   = "One";
        public static string TITLE_FWUSELECTHVM_VIEWTYPE_HVMLIST   = "All";
        public static string TITLE_FWUSELECTHVM_GROUPBOX           = "Select HVM List";
    }
}
