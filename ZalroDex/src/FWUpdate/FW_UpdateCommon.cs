/*
 * Supplies shared colors and wizard step text for the firmware update screens. One class gives
 * display colors for the before and after version cells, sortable items, input areas and failed
 * input checks. The other two classes hold a title and an instruction message for each wizard step
 * under the same step suffix, so a page can fetch both by matching names.
 */
using System.Drawing;

namespace ZalroDex.FWUpdate
{

    public class FW_Update_Colors
    {
        /// <summary>
        /// The three-argument FromArgb overload sets alpha to 255, so these tints are fully opaque.
        /// The after-version tint keeps its green channel at maximum and the before-version tint
        /// keeps red at maximum, which is what tells the two apart.
        /// </summary>
        public static Color COLOR_FWVER_AFTER     = Color.FromArgb(222, 255, 222);
        public static Color COLOR_FWVER_BEFORE    = Color.FromArgb(255, 240, 222);
        public static Color COLOR_EACHITEM_FORSORT= Color.LightCyan;
        public static Color COLOR_INPUT_AREA      = Color.Pink;
        public static Color COLOR_INPUT_NG        = Color.Red;
        /// <summary>
        /// SystemColors.Info follows the Windows tooltip background setting, so this color changes
        /// with the user's theme instead of staying fixed.
        /// </summary>
        public static Color COLOR_BACKGROUND      = SystemColors.Info; 
    }  

    public class FW_UpdateWizard_TitleStrings
    {
        //ウォザードタイトル
        public static string TITLE_WIZARD_UpdateMain = "Select System Config";
        public static string TITLE_WIZARD_UpdateSelectVer = "Select Version to update to";
        public static string TITLE_WIZARD_UpdateSelectHVM_Ver = "Select Target Version";
        public static string TITLE_WIZARD_UpdateSelectHVM = "Select Target HVM";
        public static string TITLE_WIZARD_UpdateVerUpKey = "Set Verup License Key";
        public static string TITLE_WIZARD_UpdateUserInfo = "Check Connection";
        public static string TITLE_WIZARD_UpdateConfirm = "Execute Update";
        public static string TITLE_WIZARD_UpdateExec = "Update Status";
    }

    public class FW_UpdateWizard_MsgStrings
    { 
        //ウォザードメッセージ
        public static string MSG_WIZARD_UpdateMain = "Select system configuration, and then click Next. ";

        public static string MSG_WIZARD_UpdateSelectVer = "Select HVM F/W version, and then click Next. ";

        public static string MSG_WIZARD_UpdateSelectHVM_Ver = "Select the range of target HVM F/W version to update from, and then click Next. ";

        public static string MSG_WIZARD_UpdateSelectHVM = "Select the target HVMs to update from, and then click Next. ";

        /// <summary>
        /// Each \r\n pair is a Windows line break, and the doubled pair leaves a blank line before
        /// the note about skipping the step.
        /// </summary>
        public static string MSG_WIZARD_UpdateVerUpKey = "Select Verup License Key file or input the key manually, \r\nand then click Next. \r\n\r\n*If input is unnecessary, automatically skip to the next step.";

        public static string MSG_WIZARD_UpdateUserInfo = "Check connection to HVM Web System. \r\nConfirm the contents, and then click Next.";

        public static string MSG_WIZARD_UpdateConfirm = "To start the following HVM F/W version update, confirm the contents, and then click Next. ";
        
        public static string MSG_WIZARD_UpdateExec = "F/W update is in progress. ";

    }
}
