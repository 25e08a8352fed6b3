using System;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Configuration;
using ZalroDex.Viewer.Common;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// HVM画面の共通処理
    /// </summary>
    public class HvmScreen_UC
    {
        /// <summary>
        /// LPAR画面を開く (F8): the HVM configuration window that hosts the calling screen
        /// switches to its LPAR menu ("Make LPAR") for the given LPAR.
        /// </summary>
        /// <param name="ctrl">呼び出し元画面</param>
        /// <param name="hvm">HVM情報</param>
        /// <param name="LparNo">LPAR番号</param>
        public static VirtResult OpenLparScr(Control ctrl, CHvmData hvm, string LparNo)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[IP:{0}] LparNo:{1}", hvm != null ? hvm.HvmIP : "***", LparNo);
            FormConfigCommon frm = (ctrl != null) ? ctrl.FindForm() as FormConfigCommon : null;
            if (frm == null)
            {
                frm = FormConfigCommon.FindForm("Make LPAR", hvm);
            }
            if (frm == null)
            {
                return VirtResult.NOT_FOUND;
            }
            frm.ChangeMenu("Make LPAR");
            return VirtResult.SUCCESS;
        }
    }
}
