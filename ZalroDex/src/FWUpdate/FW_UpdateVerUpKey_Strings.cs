/*
 * Holds the column headers for the license key page. It also holds a Japanese warning, with a
 * confirmation question, for HVMs whose key is not valid.
 */
namespace ZalroDex.FWUpdate
{
    public class FW_UpdateVerUpKey_Strings
    {

        //各編集位置のタイトル設定
        public static string TITLE_FWUSELECTHVM_SortID = "SortID";
        public static string TITLE_FWUSELECTHVM_HVMID = "HVM ID";
        public static string TITLE_FWUSELECTHVM_HVMIP = "HVM IP Address";
        public static string TITLE_FWUSELECTHVM_VerUpKey = "Verup License Key";
        public static string TITLE_FWUSELECTHVM_Blade_Type = "Blade Type";
        public static string TITLE_FWUSELECTHVM_Blade_Serial = "Blade Serial#";
        public static string TITLE_FWUSELECTHVM_FWSelection = "Selection F/W Version";
        public static string TITLE_FWUSELECTHVM_FWVersionAct = "F/W Version (Active)";
        public static string TITLE_FWUSELECTHVM_FWVersionAlt = "F/W Version (Alternate)";
        public static string TITLE_FWUSELECTHVM_ChassisID = "Chassis ID";
        public static string TITLE_FWUSELECTHVM_Location = "Partition#";
        public static string TITLE_FWUSELECTHVM_LicenseType = "HVM Model";
        public static string TITLE_FWUSELECTHVM_ChassisType = "Chassis Type";
        public static string TITLE_FWUSELECTHVM_ChassisSerial = "Chassis Serial#";
        
        public static string TITLE_FWUSELECTHVM_IsoFileName = "ISO File Name";
        public static string TITLE_FWUSELECTHVM_FWVAltLastUpdate = "F/W Last Update Time";

        /// <summary>
        /// The warning says the version-up key of the listed HVMs is not correct and that these
        /// HVMs drop out of the targets at the next step. The confirmation constant asks whether
        /// that is acceptable.
        /// </summary>
        public static string MSG_FWUVERUPKEY_W_NOTKEY         = "以下のHVMのバージョンアップキーが正しくありません．\r\n次のステップに進むと対象から外れます．";
        public static string MSG_FWUVERUPKEY_W_NOTKEY_Confirm = "よろしいですか？";
    }
}
