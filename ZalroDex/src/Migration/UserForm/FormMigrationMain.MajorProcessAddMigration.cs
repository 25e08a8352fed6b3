/*
 * Gathers the source and destination chassis, HVM and LPAR chosen in the migration form into a
 * MigraListPara, along with the method, shutdown, processor group, post-migration HVM action,
 * guest login and migration path settings. The method locks most of the form's controls and shows
 * a FormConfirm dialog built from the same choices plus the warning level returned by
 * CheckParameterForAdd. On OK it passes the parameters to the owning FormMigrationPolicyMain
 * through AddMigrationEntry. Cancel, an invalid selection or the wrong owner returns false, and on
 * every exit from the try the finally block re-enables most controls.
 */
using System;
using System.Windows.Forms;

using System.IO;
using ZalroDex.Common;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm    
{
    /// <summary>
    /// フォーム：マイグレーションの情報入力
    /// </summary>
    public partial class FormMigrationMain : Form
    {
        #region private メソッド

        #region MajorProcessAddMigration
        /// <summary>
        /// AddMigration処理
        /// </summary>
        bool MajorProcessAddMigration()
        {
            int iIndexSrcChassis = int.MinValue;
            int iIndexSrcHvm = int.MinValue;
            int iIndexSrcLpar = int.MinValue;

            int iIndexDstChassis = int.MinValue;
            int iIndexDstHvm = int.MinValue;
            int iIndexDstLpar = int.MinValue;

            bool bSrcBackUpHvmShutdown = false;
            bool bSrcBackupHvmReboot = false;

            try
            {
                // SelectedIndex is -1 when nothing is chosen, which the range checks below reject.
                iIndexSrcChassis = cmbSrcChassis.SelectedIndex;
                iIndexSrcHvm = cmbSrcHVM.SelectedIndex;
                iIndexSrcLpar = cmbSrcLPAR.SelectedIndex;

                iIndexDstChassis = cmbDstChassis.SelectedIndex;
                iIndexDstHvm = cmbDstHVM.SelectedIndex;
                iIndexDstLpar = cmbDstLPAR.SelectedIndex;

                ErrorInfomarionMigration ErrInfoMMig = new ErrorInfomarionMigration();

                // Each index must fall inside the list it will index. A return false here still
                // runs the finally block, so controls are re-enabled even though they were never
                // disabled.
                if ((iIndexSrcChassis < 0) || (iIndexSrcChassis >= m_ListInChassisData.Count)) return false;
                if ((iIndexSrcHvm < 0) || (iIndexSrcHvm >= m_HVMlistSrc.Count)) return false;
                if ((iIndexSrcLpar < 0) || (iIndexSrcLpar >= m_LPARlistSrc.Count)) return false;

                if ((iIndexDstChassis < 0) || (iIndexDstChassis >= m_ListInChassisData.Count)) return false;
                if ((iIndexDstHvm < 0) || (iIndexDstHvm >= m_HVMlistDst.Count)) return false;
                if ((iIndexDstLpar < 0) || (iIndexDstLpar >= m_LPARlistDst.Count)) return false;

                //-----
                // 正常処理
                //-----
                bSrcBackUpHvmShutdown = this.chkHVMShutdown.Enabled;
                // These are read before the group boxes are disabled. In Windows Forms a control's
                // Enabled reads false while its container is disabled, so reading it afterwards
                // could lose the real state.
                bSrcBackupHvmReboot = this.chkHVMReboot.Enabled;

                // IO状態
                this.btnDoMigra.Enabled = false;
                // The controls stay locked until the cancel branch or the finally block turns them
                // back on.
                this.grpBoxTargetSelection.Enabled = false;
                this.grpBoxSetting.Enabled = false;
                this.grpBoxReheaOpt.Enabled = false;
                this.btnCancel.Enabled = false;
                this.chkShowConfig.Enabled = false;
                this.btnShowRollback.Enabled = false;
                this.btnShowSysLog.Enabled = false;

                // 個別パス作成
                CChassisData ccdSrc = m_ListInChassisData[iIndexSrcChassis];
                // The validated indices pick the chosen objects. Both ends take their chassis from
                // the same m_ListInChassisData, while HVMs and LPARs come from separate source and
                // destination lists.
                CHvmData chdSrc = m_HVMlistSrc[iIndexSrcHvm];
                CLparData cldSrc = m_LPARlistSrc[iIndexSrcLpar];

                CChassisData ccdDst = m_ListInChassisData[iIndexDstChassis];
                CHvmData chdDst = m_HVMlistDst[iIndexDstHvm];
                CLparData cldDst = m_LPARlistDst[iIndexDstLpar];

                MigraListPara migraPara = new MigraListPara();
                migraPara.ccdSrc = ccdSrc;
                migraPara.chdSrc = chdSrc;
                migraPara.cldSrc = cldSrc;

                migraPara.ccdDst = ccdDst;
                migraPara.chdDst = chdDst;
                migraPara.cldDst = cldDst;

                // マイグレーション方法
                if (rdbtnStandby.Checked)
                {
                    // The checks run in order, so standby/resume wins over active. The
                    // destination-activation box selects shutdown/reboot only when neither radio
                    // button is checked, and otherwise the type falls back to inactive.
                    migraPara.MigraType = FormMigrationMain.TYPE_MIGRAMETHOD_STANDBYRESUME;
                }
                else  if (rdbtnActive.Checked)
                {
                    migraPara.MigraType = FormMigrationMain.TYPE_MIGRAMETHOD_ACTIVE;
                }
                else if (chkActDstLPAR.Checked)
                {
                    migraPara.MigraType = FormMigrationMain.TYPE_MIGRAMETHOD_SHUTDOWNREBOOT;
                }
                else
                {
                    migraPara.MigraType = FormMigrationMain.TYPE_MIGRAMETHOD_INACTIVE;
                }

                // This path always records a migration-only action.
                migraPara.ActionType = FormMigrationMain.TYPE_MIGRAACTION_MIGRATIONONLY;

                migraPara.bAutoShutdown = this.chkAutoShutdown.Checked;

                // Any choice other than the virtual power-on radio button is recorded as remote
                // shutdown.
                if (this.rdbtnVirtPOn.Checked)
                {
                    migraPara.ShutdownType = FormMigrationMain.TYPE_SHUTDOWNTYPE_VPON;
                }
                else
                {
                    migraPara.ShutdownType = FormMigrationMain.TYPE_SHUTDOWNTYPE_REMOTE;
                }

                // Text in the process group box that is not a list selection, whether typed or
                // empty, is discarded.
                String wGroup = cmbDstProcGrp.Text;
                if (cmbDstProcGrp.SelectedIndex == -1)
                {
                    wGroup = "";
                }
                String wGrpNo = "";
                if (wGroup != "")
                {
                    // Keeps the two characters after the first one of the trimmed text. For
                    // example "#03 ..." gives "03", and "#5 ..." gives "5 " and then "5" after the
                    // last Trim. Text shorter than three characters after trimming makes Substring
                    // throw, and the catch below reports it.
                    wGrpNo = wGroup.Trim();
                    wGrpNo = wGrpNo.Substring(1, 2);
                    wGrpNo = wGrpNo.Trim();
                }
                migraPara.ProcGroupNo = wGrpNo;


                // 移行後のHVM操作
                if (this.chkHVMShutdown.Checked && bSrcBackUpHvmShutdown != false)
                {
                    // Shutdown takes priority over reboot, and each counts only if its check box
                    // was enabled when captured above. A checked but disabled box yields None.
                    migraPara.AfterHvmAction = AfterHVMAction.Shutdown;
                }
                else if (this.chkHVMReboot.Checked && bSrcBackupHvmReboot != false)
                {
                    migraPara.AfterHvmAction = AfterHVMAction.Reboot;
                }
                else
                {
                    migraPara.AfterHvmAction = AfterHVMAction.None;
                }


                // Only the exact text "Windows" selects Windows; any other text, including empty,
                // means Linux.
                migraPara.GuestType = (this.cmbOSType.Text == "Windows") ? OsTypeId.OS_WINDOWS : OsTypeId.OS_LINUX;
                migraPara.GuestIP = txtIP.Text;
                migraPara.GuestID = txtUserID.Text;
                migraPara.GuestPass = txtPassword.Text;
                migraPara.bForced = this.chkForced.Checked;
                // Looks up the source LPAR's record in m_MMSInfo by the source HVM's IP and the
                // LPAR number.
                migraPara.MMSSrcLPARInfo = m_MMSInfo.SearchLparInfo(chdSrc.HvmIP, cldSrc.LparNo);
                migraPara.IgnoreCPUID = chkIgonreCPUID.Checked;

                // Migration paths are set only for active migration. Combo text is mapped to path
                // objects through dictionaries keyed by that text, and text that is not a key
                // leaves the field untouched.
                if (migraPara.MigraType == FormMigrationMain.TYPE_MIGRAMETHOD_ACTIVE)
                {// Active移行
                    if (mdicMPCmbSrc.ContainsKey(cmbMPSrc.Text))
                    {
                        migraPara.MPSrc = mdicMPCmbSrc[cmbMPSrc.Text];
                    } 
                    if (mdicMPCmbDst.ContainsKey(cmbMPDst.Text))
                    {
                        migraPara.MPDst = mdicMPCmbDst[cmbMPDst.Text];
                    }
                }
                else
                { // Not‐Active
                    migraPara.MPSrc = null;
                    migraPara.MPDst = null;
                }

                // This is the default message. CheckParameterForAdd may replace it through the ref
                // argument while returning the warning level shown in the dialog.
                String strWarningMsg = "To add, click \"OK\".";
                FormConfirm.WarningLevel wm = this.CheckParameterForAdd(migraPara, ref strWarningMsg);

                FormConfirm.MigraConfDispItem Item = new FormConfirm.MigraConfDispItem();

                Item.strWarningMsg = strWarningMsg;
                Item.WarningMsgLevel = wm;
                Item.SrcChassis = this.cmbSrcChassis.Text;
                Item.SrcHVM = this.cmbSrcHVM.Text;
                Item.SrcLPAR = this.cmbSrcLPAR.Text;
                Item.DstChassis = this.cmbDstChassis.Text;
                Item.DstHVM = this.cmbDstHVM.Text;
                Item.DstLPAR = this.cmbDstLPAR.Text;

                // The types are passed to the dialog as strings, and these strings are compared
                // with the same constants below.
                Item.MigraType = migraPara.MigraType.ToString();
                Item.ActionType = migraPara.ActionType.ToString();

                Item.DstProcGrp = wGroup;

                // For standby/resume and active migration, the dialog shows no guest
                // auto-shutdown, no destination activation and remote shutdown, whatever the
                // controls hold. Other types show the actual control values.
                if (Item.MigraType == FormMigrationMain.TYPE_MIGRAMETHOD_STANDBYRESUME)
                {
                    Item.bGuestOSAutoShutdown = false;
                    Item.bDestActive = false;
                    Item.ShutdownMethod = FormMigrationMain.TYPE_SHUTDOWNTYPE_REMOTE;
                }
                else if (Item.MigraType == FormMigrationMain.TYPE_MIGRAMETHOD_ACTIVE)
                {// Active移行
                    Item.bGuestOSAutoShutdown = false;
                    Item.bDestActive = false;
                    Item.ShutdownMethod = FormMigrationMain.TYPE_SHUTDOWNTYPE_REMOTE;
                }
                else
                {
                    Item.bGuestOSAutoShutdown = chkAutoShutdown.Checked;
                    Item.bDestActive = this.chkActDstLPAR.Checked;
                    Item.ShutdownMethod = migraPara.ShutdownType;
                }


                Item.bRehearsal = this.chkRehearsal.Checked;
                Item.bMigration = this.chkMigration.Checked;
                Item.bIgnoreCPUID = this.chkIgonreCPUID.Checked;

                Item.strSrcGBCaption = "Source";
                Item.strDstGBCaption = "Destination";
                Item.strOptGBCaption = "Migration Option";

                // Turns the single AfterHvmAction value into the two flags the dialog displays.
                // Any value other than Reboot or Shutdown clears both.
                switch (migraPara.AfterHvmAction)
                {
                    case AfterHVMAction.Reboot:
                        Item.bSrcReboot = true;
                        Item.bSrcShutdown = false;
                        break;
                    case AfterHVMAction.Shutdown:
                        Item.bSrcReboot = false;
                        Item.bSrcShutdown = true;
                        break;
                    case AfterHVMAction.None:
                    default:
                        Item.bSrcReboot = false;
                        Item.bSrcShutdown = false;
                        break;
                }

                // Path names are filled in only when m_bActive is set, with "-" meaning no
                // resolved path. Otherwise SrcMP and DstMP keep whatever the new item holds.
                if (m_bActive)
                {
                    if (migraPara.MPSrc != null)
                    {
                        Item.SrcMP = cmbMPSrc.Text;
                    }
                    else
                    {
                        Item.SrcMP = "-";
                    }

                    if (migraPara.MPDst != null)
                    {
                        Item.DstMP = cmbMPDst.Text;
                    }
                    else
                    {
                        Item.DstMP = "-";
                    }
                }

                FormConfirm fc = new FormConfirm(Item);

                // Centres the dialog on this form. For example, a form at Left 100 that is 800
                // wide, with a 400-wide dialog, puts the dialog at Left 300.
                fc.Left = this.Left + (this.Width - fc.Width) / 2;
                fc.Top = this.Top + (this.Height - fc.Height) / 2;

                fc.ShowDialog(this);
                // Any result other than OK counts as cancel: the controls are re-enabled, the
                // dialog is disposed and false is returned, after which the finally block still
                // runs.
                if (fc.Result != DialogResult.OK)
                {//キャンセルの場合は
                    this.btnDoMigra.Enabled = true;
                    this.grpBoxTargetSelection.Enabled = true;
                    this.grpBoxSetting.Enabled = true;
                    this.btnCancel.Enabled = true;
                    this.chkShowConfig.Enabled = true;

                    if (!fc.IsDisposed) fc.Dispose();

                    VirtLog.Trace(LogType.MigChk, LogLevel.Debug,  VirtLog._FncLine() + "return Cancel");
                    return false;
                }

                if (!fc.IsDisposed) fc.Dispose();

                // Logs the whole entry. The source group comes from the LPAR's own ProcGroupNo,
                // while the destination group is the one picked in the form.
                VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "<------- add Migration : " +
                    "[Source] Chassis=" + ccdSrc.Name +
                    ", HVM=" + chdSrc.Name +
                    ", LPAR=#" + cldSrc.LparNo + " " + cldSrc.Name +
                    ", Group=" + (!string.IsNullOrEmpty(cldSrc.ProcGroupNo) ? "#" + cldSrc.ProcGroupNo : "none") +
                    ", Migration Path=" + Item.SrcMP +

                    " : [Destination] Chassis=" + ccdDst.Name +
                    ", HVM=" + chdDst.Name +
                    ", LPAR=#" + cldDst.LparNo + " " + cldDst.Name +
                    ", Group=#" + migraPara.ProcGroupNo + " " + wGroup.ToString() +
                    ", Migration Path=" + Item.DstMP +

                    " : [Setting] Migration Type=" + Item.MigraType +
                    ", Action Type=" + Item.ActionType +
                    ", After Migration HVM Action=" + migraPara.AfterHvmAction.ToString() +
                    ", Shutdown Guest OS=" + chkAutoShutdown.Checked.ToString() +
                    "(" + ((rdbtnVirtPOn.Checked) ? rdbtnVirtPOn.Text.ToString() : rdbtnRemote.Text.ToString()) + ")" +
                    ", Act Dest LPAR=" + chkActDstLPAR.Checked.ToString()
                    );

                //---------
                // 正常終了処理
                //---------
                FormMigrationPolicyMain fm = (this.Owner as FormMigrationPolicyMain);
                // The entry can be added only through an owner of type FormMigrationPolicyMain.
                // With any other owner, or none, the cast yields null and nothing is added.
                if (fm == null)
                {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Debug,  VirtLog._FncLine() + "return NG");
                    return false;
                }

                // Hands the finished parameters to the owner; this is the only point where the
                // entry leaves the form.
                fm.AddMigrationEntry(migraPara);
            }
            catch(Exception ex)
            {
                // Any exception in the steps above is logged and shown in a message box. Execution
                // then passes through the finally block and reaches the final return.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error,  VirtLog._FncLine() + "return Err=(Exception)" + ex.Message +
                    ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                MessageBox.Show("Failed !", VirtLog._Function(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit from the try, early returns included. The rehearsal option
                // group is left disabled, btnDoMigra is not set directly here, and
                // ExecuteBtnEnable is called last.
                this.grpBoxTargetSelection.Enabled = true;
                this.grpBoxSetting.Enabled = true;
                this.grpBoxReheaOpt.Enabled = false;
                this.btnCancel.Enabled = true;
                this.chkShowConfig.Enabled = true;
                this.ExecuteBtnEnable();
            }

            // Reached after a successful add or after a caught exception; the returns inside the
            // try skip it.
            m_fmPolMain.Focus();
            VirtLog.Trace(LogType.MigChk, LogLevel.Debug,  VirtLog._FncLine() + "return");
            return true;
        }
        #endregion

        #endregion
    }
}
