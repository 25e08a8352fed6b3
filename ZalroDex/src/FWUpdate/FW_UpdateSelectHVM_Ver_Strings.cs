/*
 * Holds the display names of three BladeSymphony system models for the target version range step.
 */
namespace ZalroDex.FWUpdate
{
    public class FW_UpdateSelectHVM_Ver_Strings
    {

        //各編集位置のタイトル設定
        public static string TITLE_FW_UPDATESELECTHVMVER_BS2000DP  = "BladeSymphony 2000-DP";
        public static string TITLE_FW_UPDATESELECTHVMVER_BS2000MP  = "BladeSymphony 2000-MP";
        public static string TITLE_FW_UPDATESELECTHVMVER_BS320     = "BladeSymphony 320";
    }
}
