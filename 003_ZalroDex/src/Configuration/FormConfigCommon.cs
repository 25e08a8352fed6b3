using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.EasyLpar.Function;
using ZalroDex.HvmConf.Function;
using ZalroDex.LparConf;
using ZalroDex.LparConf.HVM_Screen;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Configuration
{
    /// <summary>
    /// HVM構成ウィンドウ
    /// One window per HVM, opened from the LPAR Configuration tab under a menu name ("Make LPAR",
    /// "HVM Console", "Related Console"). It hosts the HVM's configuration screen (the EFI/FC/iSCSI
    /// boot setting screen, EfiBootSetting), hands it the key presses and answers its callbacks:
    /// commit (F11) through VirtEasyLparFunction, save (F12) with "opr SaveConfig", and the boot
    /// order refresh through VirtHvmConfFunction.GetBootOrder.
    /// </summary>
    public class FormConfigCommon : Form
    {
        /// <summary>開いているウィンドウ</summary>
        private static List<FormConfigCommon> OpenForms = new List<FormConfigCommon>();

        private CHvmData hvm = null;
        private string MenuName = "";
        private ConfigCommonUC Screen = null;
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

            EfiBootSetting efi = new EfiBootSetting(hvm);
            efi.Dock = DockStyle.Fill;
            efi.ahi = OnMenuChange;
            efi.ConfigStateChanged = OnConfigStateChanged;
            efi.ahk = OnHvmConfCommit;
            efi.ahl = OnNeedUpdate;
            efi.ahm = OnFuncExe;
            Screen = efi;
            this.Controls.Add(Screen);
            Screen.BringToFront();

            ChangeMenu(Name);
            OpenForms.Add(this);
        }

        /// <summary>
        /// メニュー切替
        /// </summary>
        public void ChangeMenu(string Name)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[Menu:{0}]", Name);
            MenuName = Name;
            lblMenu.Text = Name + " > Boot Setting";
            this.Text = Name + " - " + (hvm != null ? hvm.HvmIP : "");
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
            Screen.Refresh(hvm);
            // The screen decides (NoticeEfiUpdate) whether its LPAR's boot order is read again; it
            // stops its grids' diff tracking for that and is drawn again whether the read succeeds or not.
            if (IsPreUpdate)
            {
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
            if (!Screen.NoticeEfiUpdate(Lpars))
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
            Screen.SetEfiUpdateError(result.isError() ? vErrInfo.GetMsg() : "");
            return result;
        }

        private void OnMenuChange(HvmCnfMenuID MenuId)
        {
            ChangeMenu(MenuName);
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
            Screen.NoticeEfiUpdate(Lpars);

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
            Screen.Refresh(hvm);
            return result;
        }

        private void OnNeedUpdate()
        {
            RefreshBootOrder();
            Screen.Refresh(hvm);
        }

        /// <summary>
        /// 機能実行命令: the screens of these functions are not part of this window.
        /// </summary>
        private VirtResult OnFuncExe(HvmCnfFuncID FuncID, Int32 SelectNo)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[Func:{0} LparNo:{1}] not available", FuncID, SelectNo);
            return VirtResult.UN_SUPPORTED;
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
