/*
 * Holds the column header text for the update confirmation grid. The headers cover HVM identity,
 * chassis and blade details, the selected and installed firmware versions, the ISO file, the
 * license key and the password.
 */
namespace ZalroDex.FWUpdate
{
    /// <summary>
    /// The class has no access modifier, so it is internal and usable only inside this assembly.
    /// Its fields are static and not readonly, so any code can reassign a header at runtime.
    /// </summary>
    class FW_UpdateConfirm_Strings
    {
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
    }
}
