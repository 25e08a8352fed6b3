namespace ZalroDex.LparConf.HVM_Screen
{
    using System;
    using Nevron.Diagram;
    using Nevron.Diagram.WinForm;
    using System.Windows.Forms;
    using ZalroDex.HvmConf;
    using ZalroDex.Common;
    using ZalroDex.IMLDrv;
    using ZalroDex.Configuration;
    using ZalroDex.LparConf;
    using ZalroDex.Log;
    using ZalroDex.XMLIO;
    using ZalroDex.Viewer;
    using ZalroDex.LparConf.Dialog_Box;
    using ZalroDex.HvmConf.Function;
    using ZalroDex.Viewer.Common;
    using ZalroDex.Utility;


    public partial class EfiBootSetting : ConfigCommonUC
    {
        /// <summary>
        /// Display language for the panel's texts; the explicit values 0 and 1 let a language be
        /// used directly as an index, so keep JP first and EN second.
        /// </summary>
        private enum BootSettingLng
        {
            JP = 0,
            EN = 1,
        }


        /// <summary>
        /// Callbacks the hosting screen supplies to run functions, switch menus, record save state
        /// and commit hypervisor settings.
        /// </summary>
        public delegate VirtResult OnFuncExe(HvmCnfFuncID FuncID, Int32 SelectNo);
        public delegate void OnMenuChange(HvmCnfMenuID MenuId);
        public delegate void SetConfSaveState(eConfigState State);
        public delegate VirtResult onHvmConfCommit(CHvmData hvm , CHvmData ResultHvm, HvmCommitUnit Unit);
        public delegate void onNeedUpdate();

    }
}
