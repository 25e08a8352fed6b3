/*
 * Holds the window title and group box caption text for the firmware update information display.
 */
namespace ZalroDex.FWUpdate
{
    public class FWInformation_Strings
    {
        //各編集位置のタイトル設定
        public static string WINTITLE_FWINFO           = "F/W Update Information";
        public static string GRPBOXTITLE_FWINFO        = "HVM Web System";
    }
}
