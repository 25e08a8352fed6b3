using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.EasyLpar.Function;
using ZalroDex.HvmConf.Function;
using ZalroDex.LparConf;
using ZalroDex.LparConf.HVM_Screen;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex.Configuration
{
    /// <summary>
    /// HVM構成ウィンドウ
    /// One window per HVM, opened from the LPAR Configuration tab under a menu name ("Make LPAR"
    /// opens on the LPAR screen, "HVM Console" on the HVM menu, "Related Console" on the boot
    /// setting). It hosts the HVM's screens (HvmCnfMenuID: LPAR, HVM menu, EFI/FC/iSCSI boot
    /// setting, system log), shows one at a time, hands it the key presses and answers its
    /// callbacks: menu change, commit (boot setting: F11, LPAR: its NUMA memory) through
    /// VirtEasyLparFunction, save (F12) with "opr SaveConfig", the LPAR functions through
    /// VirtHvmConfFunction and the boot order refresh through VirtHvmConfFunction.GetBootOrder.
    /// </summary>
    public class FormConfigCommon : Form
    {
        /// <summary>開いているウィンドウ</summary>
        private static List<FormConfigCommon> OpenForms = new List<FormConfigCommon>();

        private CHvmData hvm = null;
        private string MenuName = "";
        private ConfigCommonUC Screen = null;
        private ConfigCommonUC BootScreen = null;
        private bool BootOrderRead = false;
        private Dictionary<HvmCnfMenuID, ConfigCommonUC> Screens = new Dictionary<HvmCnfMenuID, ConfigCommonUC>();
        private Label lblMenu;
        private eConfigState ConfigState = eConfigState.Clean;
        private VirtStopReq StopReq = new VirtStopReq();

        /// <summary>
        /// True: the boot order is read from the HVM before the screen is first shown.
        /// </summary>
        public bool IsPreUpdate { get; set; }

        /// <summary>
        /// 表示中のHVMのウィンドウを探す
        /// </summary>
        /// <param name="Name">メニュー名</param>
        /// <param name="hvm">HVM情報</param>
        /// <returns>見つからない場合はnull</returns>
        public static FormConfigCommon FindForm(string Name, CHvmData hvm)
        {
            if (hvm == null)
            {
                return null;
            }
            foreach (FormConfigCommon frm in OpenForms)
            {
                if (!frm.IsDisposed && frm.hvm != null && frm.hvm.HvmIP == hvm.HvmIP)
                {
                    return frm;
                }
            }
            return null;
        }

        public FormConfigCommon(string Name, CHvmData hvm)
        {
            this.hvm = hvm;
            this.IsPreUpdate = true;
            InitializeComponent();

            BootScreen = new EfiBootSetting(hvm);
            BootScreen.Text = "Boot Setting";
            AddScreen(HvmCnfMenuID.BootSetting, BootScreen);
            AddScreen(HvmCnfMenuID.Lpar, new MakeLpar_UC());
            AddScreen(HvmCnfMenuID.HvmMenu, new HvmMenu_UC());
            AddScreen(HvmCnfMenuID.SysLog, new SystemLog_UC());

            ChangeMenu(Name);
            OpenForms.Add(this);
        }

        private void AddScreen(HvmCnfMenuID MenuId, ConfigCommonUC uc)
        {
            uc.Dock = DockStyle.Fill;
            uc.Visible = false;
            uc.ahi = OnMenuChange;
            uc.ConfigStateChanged = OnConfigStateChanged;
            uc.ahk = OnHvmConfCommit;
            uc.ahl = OnNeedUpdate;
            uc.ahm = OnFuncExe;
            Screens[MenuId] = uc;
            this.Controls.Add(uc);
        }

        /// <summary>
        /// メニュー切替: the menu's first screen.
        /// </summary>
        public void ChangeMenu(string Name)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[Menu:{0}]", Name);
            MenuName = Name;
            this.Text = Name + " - " + (hvm != null ? hvm.HvmIP : "");
            ShowMenu(Name == "Make LPAR" ? HvmCnfMenuID.Lpar : Name == "HVM Console" ? HvmCnfMenuID.HvmMenu : HvmCnfMenuID.BootSetting);
        }

        /// <summary>
        /// 画面切替: shows the screen; once the window is shown the screen is drawn again.
        /// </summary>
        public void ShowMenu(HvmCnfMenuID MenuId)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[Screen:{0}]", MenuId);
            if (Screen != null)
            {
                Screen.Visible = false;
            }
            Screen = Screens[MenuId];
            Screen.Visible = true;
            Screen.BringToFront();
            lblMenu.Text = MenuName + " > " + Screen.Text;
            if (this.Visible)
            {
                RefreshScreen();
            }
        }

        /// <summary>
        /// HVM構成情報の保存 (F12)
        /// </summary>
        public VirtResult SaveConfiguration()
        {
            VirtErrInfo vErrInfo;
            VirtEasyLparFunction EzFnc = new VirtEasyLparFunction();
            VirtLog.OpeTrace(LogLevel.Info, "Save Configuration [IP:{0}]", hvm.HvmIP);
            Cursor = Cursors.WaitCursor;
            VirtResult result = EzFnc.HvmSaveConfiguration(hvm.HvmIP, out vErrInfo, StopReq);
            Cursor = Cursors.Default;
            if (result.isError())
            {
                FormMessage.ShowDialog(this, this.Text, vErrInfo);
                return result;
            }
            OnConfigStateChanged(eConfigState.SaveClean);
            return result;
        }

        private void FormConfigCommon_Shown(object sender, EventArgs e)
        {
            RefreshScreen();
        }

        /// <summary>
        /// 表示中の画面を描画する。IsPreUpdate: the boot order is read before the boot setting is first shown.
        /// </summary>
        private void RefreshScreen()
        {
            Screen.Refresh(hvm);
            // The screen decides (NoticeEfiUpdate) whether its LPAR's boot order is read again; it
            // stops its grids' diff tracking for that and is drawn again whether the read succeeds or not.
            if (IsPreUpdate && Screen == BootScreen && !BootOrderRead)
            {
                BootOrderRead = true;
                RefreshBootOrder();
                Screen.Refresh(hvm);
            }
        }

        /// <summary>
        /// Closing the window (Mono's WM_CLOSE) validates only the boxes of the screen shown.
        /// </summary>
        public override bool ValidateChildren()
        {
            return ValidateChildren(ValidationConstraints.Selectable | ValidationConstraints.Visible);
        }

        private void FormConfigCommon_KeyDown(object sender, KeyEventArgs e)
        {
            Screen.NoticeKeyDown(e);
        }

        private void FormConfigCommon_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopReq.DoStop = true;
            OpenForms.Remove(this);
        }

        /// <summary>
        /// 画面が更新を求めるLPARのブート順序をHVMから取得する
        /// </summary>
        private VirtResult RefreshBootOrder()
        {
            List<int> Lpars = new List<int>();
            if (!BootScreen.NoticeEfiUpdate(Lpars))
            {
                return VirtResult.SUCCESS;
            }
            Dictionary<int, string> SelLpar = new Dictionary<int, string>();
            foreach (int LparNo in Lpars)
            {
                SelLpar[LparNo] = "";
            }
            VirtErrInfo vErrInfo;
            VirtHvmConfFunction HvmFnc = new VirtHvmConfFunction();
            Cursor = Cursors.WaitCursor;
            VirtResult result = HvmFnc.GetBootOrder(hvm, SelLpar, out vErrInfo, StopReq);
            Cursor = Cursors.Default;
            BootScreen.SetEfiUpdateError(result.isError() ? vErrInfo.GetMsg() : "");
            return result;
        }

        /// <summary>
        /// HVM情報の再取得: the HVM's configuration is read again into the stored data.
        /// </summary>
        private void UpdateHvm()
        {
            string ErrMsg;
            CHvmUpdateInfo info;
            CHvmData h;
            Cursor = Cursors.WaitCursor;
            VirtResult result = CResource.GetInstance.HvmRefresh(hvm.ID, out ErrMsg, out info, StopReq);
            Cursor = Cursors.Default;
            if (result.isError() || new VirtViewerFunction().GetHvmDataAll("", hvm.HvmIP, out h).isError() || h == null)
            {
                VirtLog.OpeTrace(LogLevel.Error, "HvmRefresh [IP:{0}] {1} {2}", hvm.HvmIP, result, ErrMsg);
                return;
            }
            hvm = h;
        }

        private void OnMenuChange(HvmCnfMenuID MenuId)
        {
            ShowMenu(MenuId);
        }

        private void OnConfigStateChanged(eConfigState State)
        {
            ConfigState = State;
            this.Text = MenuName + " - " + (hvm != null ? hvm.HvmIP : "") + ((State == eConfigState.Clean || State == eConfigState.SaveClean) ? "" : " *");
        }

        /// <summary>
        /// コミット命令 (F11): applies the screen's data (hvm) against the last committed data
        /// (ResultHvm, updated in place to what the HVM took) for the LPAR the screen shows.
        /// </summary>
        private VirtResult OnHvmConfCommit(CHvmData hvm, CHvmData ResultHvm, HvmCommitUnit Unit)
        {
            VirtResult result = VirtResult.SUCCESS;
            VirtErrInfo vErrInfo = VirtErrInfo.Success;
            // The screen answers with its LPAR and no refresh while it commits.
            List<int> Lpars = new List<int>();
            if (Unit == HvmCommitUnit.BootSetting)
            {
                Screen.NoticeEfiUpdate(Lpars);
            }

            VirtEasyLparFunction EzFnc = new VirtEasyLparFunction();
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (int LparNo in Lpars)
                {
                    result = EzFnc.SetBootSetting(hvm, ResultHvm, LparNo, out vErrInfo, StopReq);
                    if (result != VirtResult.SUCCESS)
                    {
                        break;
                    }
                }
                // LPAR: the LPARs the screen changed (ChangeFlg) against the data they were read with.
                foreach (CLparData Lpar in (Unit == HvmCommitUnit.Lpar) ? hvm.ListLpar : new List<CLparData>())
                {
                    if (Lpar.ChangeFlg == LparMake.Non)
                    {
                        continue;
                    }
                    result = EzFnc.LparSetting(hvm.HvmIP, Lpar, ResultHvm.ListLpar.Find(l => l.LparNo == Lpar.LparNo),
                        ResultHvm.GetPhyNicPortDictionary(), ResultHvm.GetPhyHbaPortDictionary(), ResultHvm.GetPhyUsbDictionary(), ResultHvm.GetPhyScsiDictionary(),
                        ResultHvm, out vErrInfo, StopReq);
                    if (result != VirtResult.SUCCESS)
                    {
                        break;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (result != VirtResult.SUCCESS)
            {
                FormMessage.ShowDialog(this, this.Text, vErrInfo);
                return result;
            }
            this.hvm = hvm;
            if (Unit == HvmCommitUnit.Lpar)
            {
                UpdateHvm();
            }
            Screen.Refresh(this.hvm);
            return result;
        }

        private void OnNeedUpdate()
        {
            RefreshBootOrder();
            Screen.Refresh(hvm);
        }

        /// <summary>
        /// 機能実行命令: the LPAR functions (add / remove, activate / deactivate / reactivate) run
        /// on the HVM and the HVM is read again; the screens of the other functions are not part
        /// of this window.
        /// </summary>
        private VirtResult OnFuncExe(HvmCnfFuncID FuncID, Int32 SelectNo)
        {
            VirtResult result;
            VirtErrInfo vErrInfo;
            VirtHvmConfFunction HvmFnc = new VirtHvmConfFunction();
            Cursor = Cursors.WaitCursor;
            switch (FuncID)
            {
                case HvmCnfFuncID.LparAdd:
                case HvmCnfFuncID.LparRemove:
                    result = HvmFnc.OprLparAddDel(hvm, SelectNo, FuncID, out vErrInfo, StopReq);
                    break;
                case HvmCnfFuncID.LparAct:
                case HvmCnfFuncID.LparDeact:
                case HvmCnfFuncID.LparReact:
                    result = HvmFnc.CngLparSta(hvm, SelectNo, FuncID, out vErrInfo, StopReq);
                    break;
                default:
                    Cursor = Cursors.Default;
                    VirtLog.OpeTrace(LogLevel.Info, "[Func:{0} LparNo:{1}] not available", FuncID, SelectNo);
                    return VirtResult.UN_SUPPORTED;
            }
            Cursor = Cursors.Default;
            if (result.isError() && !vErrInfo.isSuccess())
            {
                FormMessage.ShowDialog(this, this.Text, vErrInfo);
            }
            UpdateHvm();
            Screen.Refresh(hvm);
            return result;
        }

        private void InitializeComponent()
        {
            this.lblMenu = new Label();
            this.SuspendLayout();
            // 
            // lblMenu
            // 
            this.lblMenu.Dock = DockStyle.Top;
            this.lblMenu.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new Size(800, 22);
            this.lblMenu.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FormConfigCommon
            // 
            this.ClientSize = new Size(800, 490);
            this.Controls.Add(this.lblMenu);
            this.KeyPreview = true;
            this.Name = "FormConfigCommon";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyDown += new KeyEventHandler(this.FormConfigCommon_KeyDown);
            this.Shown += new EventHandler(this.FormConfigCommon_Shown);
            this.FormClosed += new FormClosedEventHandler(this.FormConfigCommon_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
