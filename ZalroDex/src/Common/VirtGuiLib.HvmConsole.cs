/*
 * Opens the HVM console window for one HVM, and brings an already open window for that HVM forward
 * instead of creating another.
 */
using System.Windows.Forms;
using ZalroDex.Configuration;
using ZalroDex.LparConf;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Common
{
    public static partial class VirtGuiLib
    {
        #region HVMコンソール

        /// <summary>HVMコンソールのウィンドウ (FormConfigCommon) のメニュー名</summary>
        private const string MENU_NAME_HVM_CONSOLE = "HVM Console";

        /// <summary>
        /// HVMコンソールのウィンドウを開く (表示中なら前面に出す)
        /// </summary>
        /// <param name="HvmIP">HVMのIPアドレス</param>
        /// <param name="MenuId">表示するメニュー</param>
        public static void ShowHvmConsole(string HvmIP, HvmCnfMenuID MenuId)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[IP:{0}] [Menu:{1}]", HvmIP, MenuId);

            CHvmData hvm;
            VirtViewerFunction VViewFnc = new VirtViewerFunction();
            // An unknown IP or a failed lookup only logs and returns, so no window appears and the
            // caller gets no result.
            if (VViewFnc.GetHvmDataAll("", HvmIP, out hvm).isError() || hvm == null)
            {
                VirtLog.OpeTrace(LogLevel.Error, "HVM not found [IP:{0}]", HvmIP);
                return;
            }

            // The lookup uses both the menu name and the HVM data, so an open console window for
            // this HVM is reused.
            FormConfigCommon frm = FormConfigCommon.FindForm(MENU_NAME_HVM_CONSOLE, hvm);
            if (frm == null)
            {
                frm = new FormConfigCommon(MENU_NAME_HVM_CONSOLE, hvm);
                frm.ShowMenu(MenuId);
                frm.Show();
            }
            else
            {
                if (frm.WindowState == FormWindowState.Minimized)
                {
                    frm.WindowState = FormWindowState.Normal;
                }
                frm.Activate();
                // The window may be showing another top-level menu, so it is switched back to the
                // console menu before the requested submenu is selected.
                frm.ChangeMenu(MENU_NAME_HVM_CONSOLE);
                frm.ShowMenu(MenuId);
            }
        }

        #endregion
    }
}
