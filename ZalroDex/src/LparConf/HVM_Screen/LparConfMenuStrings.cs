/*
 * Holds title and one-line explanation pairs for four operation menus, each as a public static
 * string.
 */
using System;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// Titles and explanations of the operation menus on the LPAR Configuration tab
    /// (LPARConfigPanel).
    /// </summary>
    public class LparConfMenuStrings
    {
        public static String MSG_TITLE_INITIALSETUP = "Initial Setup";
        public static String MSG_SUBTITLE_INITIALSETUP = "Sets up an HVM for the first time.";

        /// <summary>
        /// This text matches the "Make LPAR" literal that HvmScreen_UC passes to
        /// FormConfigCommon.FindForm and ChangeMenu.
        /// </summary>
        public static String MSG_TITLE_MAKELPAR = "Make LPAR";
        public static String MSG_SUBTITLE_MAKELPAR = "Makes and changes the LPARs of the selected HVM.";

        public static String MSG_TITLE_HVMCONSOLE = "HVM Console";
        public static String MSG_SUBTITLE_HVMCONSOLE = "Shows and changes the settings of the selected HVM.";

        public static String MSG_TITLE_RELCONSOLE = "Related Console";
        public static String MSG_SUBTITLE_RELCONSOLE = "Shows the settings related to the selected HVM.";
    }
}
