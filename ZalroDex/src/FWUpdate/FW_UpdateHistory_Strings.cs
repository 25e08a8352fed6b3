/*
 * Holds the window title for the firmware update history window.
 */
namespace ZalroDex.FWUpdate
{
    public class FW_UpdateHistory_Strings
    {
        //各編集位置のタイトル設定
        public static string WINTITLE_FWUHISTORY           = "Firmware Update History";
    }
}
