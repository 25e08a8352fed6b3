/*
 * Part of the migration form that turns the user's window selections into a MigraListPara for a
 * migration or rehearsal run, finds tree nodes by chassis, HVM and LPAR names, swaps the animation
 * type, and shows or hides the action buttons for an operation mode. SetMigraParamFromWindow reads
 * the combo box indexes against the form's chassis, HVM and LPAR lists. It then fills the
 * remaining fields from radio buttons, check boxes, text boxes and VMigraFnc settings. The other
 * methods stand alone and share only form fields such as m_AnimeType and m_bEdit.
 */
using System;
using System.Windows.Forms;

using ZalroDex.Viewer.Common;
using ZalroDex.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        // マイグレーション関係画面で使用するパラメータをセットする
        private bool SetMigraParamFromWindow(MigrationExecuteType ExeType, out MigraListPara mlPara)
        {
            // Starts true and is cleared by any out-of-range selection, but filling mlPara goes
            // on, so a false return can still come with a partly filled parameter set.
            bool blRet = true;

            // 初期化
            mlPara = new MigraListPara();

            // コンボボックスのINDEX取得
            int intSrcChassisIndex = cmbSrcChassis.SelectedIndex;
            int intSrcHvmIndex = cmbSrcHVM.SelectedIndex;
            int intSrcLparIndex = cmbSrcLPAR.SelectedIndex;
            int intDstChassisIndex = cmbDstChassis.SelectedIndex;
            int intDstHvmIndex = cmbDstHVM.SelectedIndex;
            int intDstLparIndex = cmbDstLPAR.SelectedIndex;

            // 初期化
            CChassisData ccdSrc = null;
            CChassisData ccdDst = null;
            CHvmData chdSrc = null;
            CHvmData chdDst = null;

            try
            {
                CLparData cldSrc = null;
                CLparData cldDst = null;
                // The source side nests checks chassis, then HVM, then LPAR, so a bad index at one
                // level leaves every deeper source reference null.
                if (intSrcChassisIndex < 0 || intSrcChassisIndex >= m_ListInChassisData.Count)
                {
                    blRet = false;
                }
                else
                {
                    ccdSrc = m_ListInChassisData[intSrcChassisIndex];
                    if (intSrcHvmIndex < 0 || intSrcHvmIndex >= m_HVMlistSrc.Count)
                    {
                        blRet = false;
                    }
                    else
                    {
                        chdSrc = m_HVMlistSrc[intSrcHvmIndex];
                        if (intSrcLparIndex < 0 || intSrcLparIndex >= m_LPARlistSrc.Count)
                        {
                            blRet = false;
                        }
                        else
                        {
                            cldSrc = m_LPARlistSrc[intSrcLparIndex];
                            // The combo list entry is swapped for the object with the same LparNo
                            // in the chosen HVM's own ListLpar; if none matches, cldSrc becomes
                            // null and blRet is left unchanged.
                            cldSrc = chdSrc.ListLpar.Find(delegate(CLparData x) { return (x.LparNo == cldSrc.LparNo); });
                        }
                    }
                }
                if (intDstChassisIndex < 0 || intDstChassisIndex >= m_ListInChassisData.Count)
                {
                    blRet = false;
                }
                else
                {
                    ccdDst = m_ListInChassisData[intDstChassisIndex];
                    if (intDstHvmIndex < 0 || intDstHvmIndex >= m_HVMlistDst.Count)
                    {
                        blRet = false;
                    }
                    else
                    {
                        chdDst = m_HVMlistDst[intDstHvmIndex];
                        // An index of -1 skips the lookup, yet the else branch below still sets
                        // blRet to false, so a missing destination LPAR always gives a false
                        // return.
                        if (intDstLparIndex >= 0)   // アクティブＬＰＡＲ時は追加しないので-1になることがあり得る。
                        {
                            if (intDstLparIndex >= m_LPARlistDst.Count)
                            {
                                blRet = false;
                            }
                            else
                            {
                                cldDst = m_LPARlistDst[intDstLparIndex];
                                // Same swap as on the source side, resolving the destination LPAR
                                // against the chosen destination HVM's ListLpar by LparNo.
                                cldDst = chdDst.ListLpar.Find(delegate(CLparData x) { return (x.LparNo == cldDst.LparNo); });
                            }
                        }
                        else
                        {
                            blRet = false;
                        }
                    }
                }

                // Only the Enabled state is read here; it is used later so that a checked but
                // disabled shutdown or reboot box does not choose the after-migration HVM action.
                bool blHvmShutdown = this.chkHVMShutdown.Enabled;
                bool blHvmReboot = this.chkHVMReboot.Enabled;

                // 確認したパラメータでクラスのセットを行なう。
                mlPara.ccdSrc = ccdSrc;                   // シャーシデータ(移行元)
                mlPara.chdSrc = chdSrc;                   // HVMデータ(移行元)
                mlPara.cldSrc = cldSrc;                   // LPARデータ(移行元)
                mlPara.ccdDst = ccdDst;                   // シャーシデータ(移行先)
                mlPara.chdDst = chdDst;                   // HVMデータ(移行先)
                mlPara.cldDst = cldDst;                   // LPARデータ(移行先)

                // 移行方法判定
                if (rdbtnStandby.Checked)           // スタンバイ＆レジューム
                {
                    mlPara.MigraType = TYPE_MIGRAMETHOD_STANDBYRESUME;
                }
                else if (rdbtnActive.Checked)       // コンカレント保守
                {
                    mlPara.MigraType = TYPE_MIGRAMETHOD_ACTIVE;
                }
                else
                {
                    // Reached only when neither the standby nor the active radio button is
                    // checked, and the activate-destination check box then picks between the two
                    // remaining methods.
                    if (chkActDstLPAR.Checked)      // アクティベートされていない移行先LPARのアクティベート有無
                    {
                        mlPara.MigraType = TYPE_MIGRAMETHOD_SHUTDOWNREBOOT;
                    }
                    else
                    {
                        mlPara.MigraType = TYPE_MIGRAMETHOD_INACTIVE;
                    }
                }

                // 処理方法決定
                switch (ExeType)
                {
                    case MigrationExecuteType.Migration:       //マイグレーションのみ
                        mlPara.ActionType = TYPE_MIGRAACTION_MIGRATIONONLY;
                        break;

                    case MigrationExecuteType.Rehearsal:      //リハーサルのみ
                        mlPara.ActionType = TYPE_MIGRAACTION_REHEARSALONLY;
                        break;
                    // Any other ExecuteType gets the literal "-" as its action type.
                    default:
                        mlPara.ActionType = "-";
                        break;

                }

                // 移行側の移行前シャットダウン
                mlPara.bAutoShutdown = this.chkAutoShutdown.Checked;

                // 遠隔シャットダウン/電源ボタンによるシャットダウン
                if (rdbtnVirtPOn.Checked)
                {
                    mlPara.ShutdownType = TYPE_SHUTDOWNTYPE_VPON;
                }
                else
                {
                    mlPara.ShutdownType = TYPE_SHUTDOWNTYPE_REMOTE;
                }

                // 移行先プロセッサグループNO.
                String sProcGrp = cmbDstProcGrp.Text;
                // With no item selected, the typed text is ignored and the processor group number
                // ends up empty.
                if (this.cmbDstProcGrp.SelectedIndex == -1)
                {
                    sProcGrp = "";
                }
                String sVal = "";
                if (sProcGrp != "")
                {
                    sVal = sProcGrp.Trim();

                    // Takes the two characters after the first character of the trimmed text and
                    // trims them again. Text shorter than three characters throws here, and the
                    // catch turns that into a false return.
                    sVal = sVal.Substring(1, 2);

                    sVal = sVal.Trim();
                }
                mlPara.ProcGroupNo = sVal;

                // 移行後のHVMの動作決定
                if (this.chkHVMShutdown.Checked && blHvmShutdown == true)
                {
                    mlPara.AfterHvmAction = AfterHVMAction.Shutdown;
                }
                else if (this.chkHVMReboot.Checked && blHvmReboot == true)
                {
                    mlPara.AfterHvmAction = AfterHVMAction.Reboot;
                }
                else
                {
                    mlPara.AfterHvmAction = AfterHVMAction.None;
                }

                // Windows ASD -> 1 , Linux = 2
                mlPara.GuestType = cmbOSType.Text == "Windows" ? OsTypeId.OS_WINDOWS : OsTypeId.OS_LINUX;

                mlPara.GuestIP = this.txtIP.Text;                 // ゲストIP
                mlPara.GuestID = this.txtUserID.Text;            // 特権ユーザID
                mlPara.GuestPass = this.txtPassword.Text;       // パスワード

                // 切り替え状態
                mlPara.bForced = this.chkForced.Checked;

                //----------------------------------------------
                // 機種依存情報取得                            -
                // 移行先機種依存情報はこ処理時点では設定できない。-
                //----------------------------------------------
                if ((chdSrc != null) && (cldSrc != null))
                {
                    mlPara.MMSSrcLPARInfo = m_MMSInfo.SearchLparInfo(chdSrc.HvmIP, cldSrc.LparNo);
                }

                mlPara.IgnoreCPUID = chkIgonreCPUID.Checked;
                mlPara.PolicyName = null;
                mlPara.MigraTimeout = VMigraFnc.GetMigTimeout();
                // The configured timeout is clamped from above, so a value over
                // INT_MAX_MIGRATION_TIMEOUTms is cut down to that limit; lower values pass through
                // unchanged.
                if (mlPara.MigraTimeout > INT_MAX_MIGRATION_TIMEOUTms)
                {
                    mlPara.MigraTimeout = INT_MAX_MIGRATION_TIMEOUTms;
                }
                // These HBA, SCSI retry and VRAM settings come straight from VMigraFnc with no
                // range checks here.
                mlPara.HbaLoginTimeout = VMigraFnc.GetMigHbaLoginTimeOut();
                mlPara.HbaLoginDelayTime = VMigraFnc.GetMigHbaLoginDelayTime();
                mlPara.HbaLogoutDelayTime = VMigraFnc.GetMigHbaLogoutDelayTime();
                mlPara.HbaCmdRetryCount = VMigraFnc.GetMigSCSICmdRetryCount();
                mlPara.HbaCmdRetryInterval = VMigraFnc.GetMigSCSICmdRetryInterval();
                mlPara.VramTransferEnable = VMigraFnc.GetMigIsVRAMTrans();

                // Migration paths are set only when m_bActive is true; otherwise both are cleared
                // to null.
                if (m_bActive == true)
                {
                    // The path dictionaries are keyed by the combo's displayed text, so text with
                    // no entry leaves MPSrc or MPDst unset for the fallback below.
                    if (mdicMPCmbSrc.ContainsKey(this.cmbMPSrc.Text))
                    {
                        mlPara.MPSrc = mdicMPCmbSrc[this.cmbMPSrc.Text];
                    }
                    if (mdicMPCmbDst.ContainsKey(this.cmbMPDst.Text))
                    {
                        mlPara.MPDst = mdicMPCmbDst[this.cmbMPDst.Text];
                    }

                    //移行ルートがない場合デフォルトを選択する
                    if (mlPara.MPSrc == null)
                    {
                        // The fallback uses the HVM's own selected path, and only when that HVM
                        // was resolved from a valid index.
                        if (chdSrc != null)
                        {
                            mlPara.MPSrc = chdSrc.GetSelectedMigraPathData();
                        }
                    }
                    if (mlPara.MPDst == null)
                    {
                        if (chdDst != null)
                        {
                            mlPara.MPDst = chdDst.GetSelectedMigraPathData();
                        }
                    }
                }
                else
                {
                    mlPara.MPSrc = null;
                    mlPara.MPDst = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with the method name and gives false, whatever blRet
                // held. mlPara keeps whatever fields were filled before the throw.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::SetMigraParamFromWindow()");
                return false;
            }
            return blRet;
        } //private void SetMigraParamFromWindow()

        // ツリービュー内の該当ノードを探す
        private TreeNode SearchTreeViewNode(TreeView tv, string ChassisID, string HVMID, string LPARID)
        {
            // A fresh unattached node is the "not found" result, so callers get a non-null node
            // even on failure.
            TreeNode tn = new TreeNode();

            if (tv == null)     // 引数無い場合
            {
                return tn;
            }
            if (tv.Nodes == null)        // TreeViewがカラ
            {
                return tn;
            }

            try
            {
                // Only the first root node's children are searched, as chassis nodes matched by
                // Name. A tree with no root node throws here, and the catch returns the empty
                // node.
                foreach (TreeNode nodeChsss in tv.Nodes[0].Nodes)  //ルート
                {
                    // The result is the deepest level that matched. A chassis match with no HVM
                    // match returns the chassis node, and an HVM match with no LPAR match returns
                    // the HVM node.
                    if (nodeChsss.Name == ChassisID)
                    {
                        tn = nodeChsss;
                        if (tn.Nodes != null)
                        {
                            foreach (TreeNode nodeHVM in tn.Nodes)
                            {
                                if (nodeHVM.Name == HVMID)
                                {
                                    tn = nodeHVM;
                                    if (tn.Nodes != null)
                                    {
                                        // The level between HVM and LPAR is walked without
                                        // checking its name, so an LPAR in any group under the HVM
                                        // matches.
                                        foreach (TreeNode nodeGroup in tn.Nodes)
                                        {
                                            if (nodeGroup.Nodes != null)
                                            {
                                                foreach (TreeNode nodeLpar in nodeGroup.Nodes)
                                                {
                                                    if (nodeLpar.Name == LPARID)
                                                    {
                                                        tn = nodeLpar;
                                                        return tn;

                                                    }//if (nodeLpar.Name == LPARID)
                                                }//foreach (TreeNode nodeLpar in nodeGroup.Nodes)
                                            }//if (nodeGroup.Nodes != null)
                                        }//foreach (TreeNode nodeGroup in tn.Nodes)
                                    }//if (tn.Nodes != null)
                                    // Reached when the HVM matched but no LPAR did; the search
                                    // stops here and does not try later chassis or HVM nodes with
                                    // the same name.
                                    return tn;

                                }//if (nodeHVM.Name == HVMID)
                            }//foreach (TreeNode nodeHVM in tn.Nodes)
                        }//if (tn.Nodes != null)
                        // The first chassis with the given name ends the search, whether or not
                        // anything below it matched.
                        return tn;
                    }//if (nodeChsss.Name == ChassisID)
                }//foreach (TreeNode nodeChsss in tv.Nodes[0].Nodes)  //ルート
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::SearchTreeViewNode()");
            }
            return tn;	//見つからない場合は、空のノードを返す。
        }

        // 処理タイプ選択
        // 引数  type 設定する処理タイプ
        // 戻り値 変更前の処理タイプ
        // 処理概要 処理タイプを設定し、変更前の処理タイプを返す。
        public AnimationType SetMigrationType(AnimationType type)
        {
            // The previous value is captured before overwriting so the caller can restore it
            // later; calling twice with the same type returns that type.
            AnimationType ret = m_AnimeType;
            m_AnimeType = type;                  // 処理タイプ設定

            return ret;
        }
        public void ReflectVNaviOpeMode(VNaviOperationMode mode)
        {
            // ReadOnly hides all four action buttons, and Normal shows all but the guest OS apply
            // button. Any mode not listed shows all four.
            switch (mode)
            {
                case VNaviOperationMode.ReadOnly:
                    btnDoMigra.Visible = false;
                    btnRehearsal.Visible = false;
                    btnConnTest.Visible = false;
                    btnApplyGuestOS.Visible = false;
                    break;
                case VNaviOperationMode.Normal:
                    btnDoMigra.Visible = true;
                    btnRehearsal.Visible = true;
                    btnConnTest.Visible = true;
                    btnApplyGuestOS.Visible = false;
                    break;
                case VNaviOperationMode.CantHVMSetting:
                    //基本的に表示・非表示制御のみ
                    if (m_bEdit)
                    {
                        btnDoMigra.Visible = true;
                    }
                    else
                    {
                        btnDoMigra.Visible = false;
                    }
                    btnRehearsal.Visible = false;
                    btnConnTest.Visible = false;
                    btnApplyGuestOS.Visible = true;
                    break;
                default:
                    btnDoMigra.Visible = true;
                    btnRehearsal.Visible = true;
                    btnConnTest.Visible = true;
                    btnApplyGuestOS.Visible = true;
                    break;
            }

            // The current title is passed in and the result replaces it, so the caption follows
            // the mode each time this runs.
            this.Text = VirtGuiLib.GetOpeModeTitle(mode, this.Text);

            // Logs the applied mode at debug level after the buttons and title are updated.
            VirtLog.OpeTrace(LogLevel.Debug, "FormMigrationMain - Reflect VNaviOperationMode : Mode={0}", mode.ToString());
        }

        private void FormMigrationMain_MouseUp(object sender, MouseEventArgs e)
        {
        }
    }
}
