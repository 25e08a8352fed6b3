/*
 * Builds the source and destination views of the migration form and decides which of its actions
 * may run. CreateTreeViewProc turns the recover-only, migratable and group checkboxes into a view
 * type stored in m_LPARvt and a MakeListPolicy for each tree. MakeHVMList and MakeLPARList apply
 * such a policy: they fetch blades and LPARs through VViewFnc and drop those whose status from
 * GetMigrationLPARStatus does not fit. The IsPossible methods read combo box selections, the
 * migration button caption and checkboxes to decide whether an action is allowed. MakeDummyList
 * fills the progress list with not-yet-run steps, and the other helpers look up managed blade
 * entries, parse stage codes and show chassis details.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using ZalroDex.Viewer.Function;
using ZalroDex.Viewer.Common;

using ZalroDex.Common;


namespace ZalroDex.Migration.UserForm
{




    public partial class FormMigrationMain : Form { 
        

//非公開メソッド //////

        private void CreateTreeViewProc(bool bSrc, bool bDst, ref int RecoveryCnt)
        {
            // The destination tree writes its count into this local, which is thrown away, so only
            // the source tree's count reaches the caller through RecoveryCnt.
            int initCount = 0;

            // The recover-only checkbox overrides the other two. In that mode only the source tree
            // is rebuilt, and the destination tree is left as it is even when bDst is true.
            if (!chkRecoverOnly.Checked)
            {
                // chkMigratable and chkGroup give four combinations. Each one sets m_LPARvt and
                // then rebuilds the requested trees with a matching policy. The source tree always
                // gets a null context menu and the destination tree gets ctxtMSProcGroup.
                if (!chkMigratable.Checked && !chkGroup.Checked)
                {
                    m_LPARvt = LPARViewType.Standard;
                    if (bSrc) CreateTree4(treeViewSrc, MySystem, m_MMSInfo, MakeListPolicy.All, null,ref RecoveryCnt);
                    if (bDst) CreateTree4(treeViewDst, MySystem, m_MMSInfo, MakeListPolicy.All, ctxtMSProcGroup, ref initCount);
                }
                else if (chkMigratable.Checked && !chkGroup.Checked)
                {
                    // With migratable checked, m_bActive picks the source filter: Possible when
                    // false, Activate when true. The destination filter is Undefined either way.
                    if (!m_bActive)
                    {
                        m_LPARvt = LPARViewType.MigraPossibleOnly;
                        if (bSrc) CreateTree4(treeViewSrc, MySystem, m_MMSInfo, MakeListPolicy.Possible, null,ref RecoveryCnt);     // Possible
                        if (bDst) CreateTree4(treeViewDst, MySystem, m_MMSInfo, MakeListPolicy.Undefined, ctxtMSProcGroup, ref initCount); // Undefined
                    }
                    else
                    {
                        m_LPARvt = LPARViewType.ActOnly;
                        if (bSrc) CreateTree4(treeViewSrc, MySystem, m_MMSInfo, MakeListPolicy.Activate, null,ref RecoveryCnt); // Active
                        if (bDst) CreateTree4(treeViewDst, MySystem, m_MMSInfo, MakeListPolicy.Undefined, ctxtMSProcGroup, ref initCount); // Undefined
                    }
                }
                else if (!chkMigratable.Checked && chkGroup.Checked)
                {
                    // In group-only mode both trees use the same EachProcGrp policy. In the
                    // migratable modes the source and destination policies differ.
                    m_LPARvt = LPARViewType.EatchProcessorGroup;
                    if (bSrc) CreateTree4(treeViewSrc, MySystem, m_MMSInfo, MakeListPolicy.EachProcGrp, null,ref RecoveryCnt);
                    if (bDst) CreateTree4(treeViewDst, MySystem, m_MMSInfo, MakeListPolicy.EachProcGrp, ctxtMSProcGroup, ref initCount);
                }
                else if (chkMigratable.Checked && chkGroup.Checked)
                {
                    // Same split on m_bActive as the migratable-only branch, but using the
                    // per-processor-group variants of each policy.
                    if (!m_bActive)
                    {
                        m_LPARvt = LPARViewType.MigraPossibleEatchProcessorGroup;
                        if (bSrc) CreateTree4(treeViewSrc, MySystem, m_MMSInfo, MakeListPolicy.PossibleAndEachProcGrp, null,ref RecoveryCnt); // Possible
                        if (bDst) CreateTree4(treeViewDst, MySystem, m_MMSInfo, MakeListPolicy.UndefinedEachProcGrp, ctxtMSProcGroup, ref initCount); // Undefined
                    }
                    else
                    {
                        m_LPARvt = LPARViewType.ActOnlyEatchProcessorGroup;
                        if (bSrc) CreateTree4(treeViewSrc, MySystem, m_MMSInfo, MakeListPolicy.ActiveAndEachProcGrp, null,ref RecoveryCnt); // Active
                        if (bDst) CreateTree4(treeViewDst, MySystem, m_MMSInfo, MakeListPolicy.UndefinedEachProcGrp, ctxtMSProcGroup, ref initCount); // Undefined
                    }
                }
            }
            else  //*** Recovery Target 表示のみ
            {
                // The source tree is filtered to Recovery status, and its count is what comes back
                // in RecoveryCnt.
                m_LPARvt = LPARViewType.RecoveryOnly;
                if (bSrc) CreateTree4(treeViewSrc, MySystem, m_MMSInfo, MakeListPolicy.Recovery, null,ref RecoveryCnt);
            }

        }


		/// <summary>
		/// 筐体IDによりBladeリストを取得する。
		/// </summary>
		/// <param name="ChassisID">HVM筐体ID</param>
		/// <param name="mmi">MMS<-->VAMサーバの通信情報</param>
		/// <param name="lst">Bladeリスト</param>
		/// <param name="mlPolicy">リスト作成方針</param>
        private void MakeHVMList(string ChassisID, ZalroDex.Migration.Common.MmsManegedInfo mmi, out List<ZalroDex.Viewer.Common.CHvmData> lst, MakeListPolicy mlPolicy) {

            // The out list is always replaced by a new list, so the caller gets a list even when
            // the filter removes every blade.
            lst = null;

            lst = new List<ZalroDex.Viewer.Common.CHvmData>();

            // こちらの所属する chassis内の hvmIDリストを返す
            List<ZalroDex.Viewer.Common.CHvmData> lst_tmp;
            // Only the ID of each entry from this chassis listing is used. The full data for each
            // blade is fetched again below.
            VViewFnc.GetHvmList(MySystem,ChassisID,out lst_tmp);

            // hvmIDリストから各CHvmDataを取得
            ZalroDex.Viewer.Common.CHvmData chvmdtTmp;
            foreach (ZalroDex.Viewer.Common.CHvmData cd in lst_tmp)
            {
                // Blades whose full data comes back null are skipped, so the result can be shorter
                // than the chassis listing.
                VViewFnc.GetHvmDataAll(MySystem, cd.ID, out chvmdtTmp);
                if(chvmdtTmp!=null)lst.Add(chvmdtTmp);
            }
// チェック条件にあわせて構成リストから除外する -->

            FormMigrationMain.MigrationLPARStatus status;

            // Each filtering case walks the list from the end so that RemoveAt does not shift
            // entries that have not been checked yet. A blade stays if at least one of its LPARs
            // matches. A blade with no LPARs is therefore removed under every policy except All.
            switch (mlPolicy)
            {
                // Keeps a blade if any of its LPARs has status Undefined. Status is computed with
                // the mmi argument and m_bActive, whereas MakeLPARList uses the m_MMSInfo field.
                case MakeListPolicy.Undefined: // migratableへ移行
                    for (int i = lst.Count - 1; i >= 0; i--)
                    {
                        List<ZalroDex.Viewer.Common.CLparData> listlpar;
                        VViewFnc.GetLparList(MySystem, lst[i].ID, out listlpar);
                        bool bHasAnUndefined=false;
                        foreach(ZalroDex.Viewer.Common.CLparData ldt in listlpar)
                        {
                            status = GetMigrationLPARStatus(lst[i], ldt, mmi, m_bActive);
                            if (status == FormMigrationMain.MigrationLPARStatus.Undefined)
                            {
                                bHasAnUndefined = true;
                                break;
                            }
                        }
                        if (!bHasAnUndefined) lst.RemoveAt(i);
                    }
                    break;
                // The reverse of Undefined: keeps a blade if any LPAR has a status other than
                // Undefined. Example: LPARs with statuses Undefined and Recovery keep the blade,
                // because Recovery counts as defined here.
                case MakeListPolicy.Defined:  // migratableへ移行
                    for (int i = lst.Count - 1; i >= 0; i--)
                    {
                        List<ZalroDex.Viewer.Common.CLparData> listlpar;
                        VViewFnc.GetLparList(MySystem, lst[i].ID, out listlpar);
                        bool bHasADefined = false;
                        foreach (ZalroDex.Viewer.Common.CLparData ldt in listlpar)
                        {
                            status = GetMigrationLPARStatus(lst[i], ldt, mmi, m_bActive);
                            if (status != FormMigrationMain.MigrationLPARStatus.Undefined)
                            {
                                bHasADefined = true;
                                break;
                            }
                        }
                        if (!bHasADefined) lst.RemoveAt(i);
                    }
                    break;
                // This case does not go through GetMigrationLPARStatus. A blade stays only if one
                // of its undefined LPARs has no management entry or is not marked NeedRecovery,
                // matching the LPAR list for the same policy.
                case MakeListPolicy.UndefinedAndExcludeRecovery://*****20130109
                    for (int i = lst.Count - 1; i >= 0; i--)
                    {
                        List<ZalroDex.Viewer.Common.CLparData> listlpar;
                        VViewFnc.GetLparList(MySystem, lst[i].ID, out listlpar);
                        bool bHasAnUndefined = false;
                        foreach (ZalroDex.Viewer.Common.CLparData ldt in listlpar)
                        {
                            // LPARs whose Defined flag is true never keep the blade. Example: a
                            // blade with one defined LPAR and one undefined LPAR marked
                            // NeedRecovery is removed.
                            if (!ldt.Defined)
                            {
                                // The blade entry is found by the HVM's IP and looked up again for
                                // each undefined LPAR. If the blade has no entry, its first
                                // undefined LPAR keeps it.
                                ZalroDex.Migration.Common.MmsManegedBladeInfo mmbi = mmi.SearchBladeInfo(lst[i].HvmIP);
                                if (mmbi == null) { bHasAnUndefined = true; break; }
                                if (mmbi != null)
                                {
                                    ZalroDex.Migration.Common.MmsManegedLpInfo mmpi = mmbi.SearchLparInfo(ldt.LparNo);
                                    if (mmpi == null || !mmpi.NeedRecovery)
                                    {
                                        bHasAnUndefined = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (!bHasAnUndefined) lst.RemoveAt(i);
                    }
                    break;
                // Keeps a blade only if some LPAR has status Recovery. This is the blade filter
                // used for the recover-only view.
                case MakeListPolicy.Recovery://****20130109
                    for (int i = lst.Count - 1; i >= 0; i--)
                    {
                        List<ZalroDex.Viewer.Common.CLparData> listlpar;
                        VViewFnc.GetLparList(MySystem, lst[i].ID, out listlpar);
                        bool bHasARecovery = false;
                        foreach (ZalroDex.Viewer.Common.CLparData ldt in listlpar)
                        {
                            status = GetMigrationLPARStatus(lst[i], ldt, mmi, m_bActive);
                            if (status == FormMigrationMain.MigrationLPARStatus.Recovery)
                            {
                                bHasARecovery = true;
                                break;
                            }
                        }
                        if (!bHasARecovery) lst.RemoveAt(i);
                    }
                    break;
                // The same five statuses as the Possible case in MakeLPARList. This keeps blade
                // filtering and LPAR filtering in step, so a kept blade has at least one LPAR that
                // passes.
                case MakeListPolicy.Possible://****20130110
                    for (int i = lst.Count - 1; i >= 0; i--)
                    {
                        List<ZalroDex.Viewer.Common.CLparData> listlpar;
                        VViewFnc.GetLparList(MySystem, lst[i].ID, out listlpar);
                        bool bHasAPossible = false;
                        foreach (ZalroDex.Viewer.Common.CLparData ldt in listlpar)
                        {
                            status = GetMigrationLPARStatus(lst[i], ldt, mmi, m_bActive);
                            if (status == FormMigrationMain.MigrationLPARStatus.Activate || status == FormMigrationMain.MigrationLPARStatus.Deactivate
                                || status == FormMigrationMain.MigrationLPARStatus.ActivateWithWWN || status == FormMigrationMain.MigrationLPARStatus.WWNMigration
                                || status == FormMigrationMain.MigrationLPARStatus.WWNUnknown)
                            {
                                bHasAPossible = true;
                                break;
                            }
                        }
                        if (!bHasAPossible) lst.RemoveAt(i);
                    }
                    break;
                // Only Activate counts here. Deactivate and the WWN statuses accepted by Possible
                // do not keep a blade.
                case MakeListPolicy.Activate://****20130110
                    for (int i = lst.Count - 1; i >= 0; i--)
                    {
                        List<ZalroDex.Viewer.Common.CLparData> listlpar;
                        VViewFnc.GetLparList(MySystem, lst[i].ID, out listlpar);
                        bool bHasAnActivate = false;
                        foreach (ZalroDex.Viewer.Common.CLparData ldt in listlpar)
                        {
                            status = GetMigrationLPARStatus(lst[i], ldt, mmi, m_bActive);
                            if (status == FormMigrationMain.MigrationLPARStatus.Activate)
                            {
                                bHasAnActivate = true;
                                break;
                            }
                        }
                        if (!bHasAnActivate) lst.RemoveAt(i);
                    }
                    break;
                // No filtering, so every blade with non-null data stays.
                case MakeListPolicy.All://****20130110
                    break;
                // Any policy not listed above, such as Deactivate or Impossible, trips this assert
                // in debug builds. In release builds Debug.Assert does nothing, so the unfiltered
                // list is still sorted and returned.
                default:
                    System.Diagnostics.Debug.Assert(false, "未定義のMakeListPolicyが指定されました。");
                    break;
            }

            // Chassis内を管理IDによりソートする
            lst.Sort(COMP_CHvmData_Location);

        }




		/// <summary>
		/// HVM IDにより LPAR リストを取得する。
		/// </summary>
		/// <param name="HVMID">HVM ID</param>
        /// <param name="mmbi">Blade管理情報</param>
		/// <param name="lst">LPARリスト</param>
		/// <param name="mlPolicy">リスト作成方針</param>
		private void MakeLPARList(string HVMID, ZalroDex.Migration.Common.MmsManegedBladeInfo mmbi, out List<ZalroDex.Viewer.Common.CLparData> lst, MakeListPolicy mlPolicy) {

            // The null is overwritten by GetLparList's out parameter on the next call.
            lst = null;

            //*** HVMに属するパーティションデータ獲得 ***// 

            VViewFnc.GetLparList(MySystem,HVMID,out lst);
            // The logical HBA port list of every LPAR is filled in place before filtering, so
            // LPARs that are removed later are also queried.
            foreach(ZalroDex.Viewer.Common.CLparData l in lst)
            {
                VViewFnc.GetLogHBAPortList(MySystem, HVMID, l.ID, out l.ListLHba); //2013-03-05 ロジカルHBAもここで作る
            }


            //***   各パーティションデータからステータスを確認し制約条件に合わせて
            //***   構成リストから特定状態以外のデータを除外する 
            
            ZalroDex.Viewer.Common.CHvmData hvmdt;
            // The HVM's data is fetched once and shared by every status check below.
            VViewFnc.GetHvmDataFacility(MySystem, HVMID, out hvmdt);

            FormMigrationMain.MigrationLPARStatus status;

            // Each status case walks from the end so that RemoveAt is safe during the loop. Every
            // case except UndefinedAndExcludeRecovery uses the m_MMSInfo field and m_bActive. The
            // mmbi parameter is read only in that one case.
            switch (mlPolicy) {
                case MakeListPolicy.Activate:
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i],this.m_MMSInfo, this.m_bActive);
                        if (status != FormMigrationMain.MigrationLPARStatus.Activate) lst.RemoveAt(i);
                    }
                    break;
                // Keeps only LPARs whose status is exactly Deactivate. This case has no
                // counterpart in MakeHVMList.
                case MakeListPolicy.Deactivate:
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i], this.m_MMSInfo, this.m_bActive);
                        if (status != FormMigrationMain.MigrationLPARStatus.Deactivate) lst.RemoveAt(i);
                    }
                    break;

                // The Failuer policy keeps LPARs whose status is Failure.
                case MakeListPolicy.Failuer:
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i], this.m_MMSInfo, this.m_bActive);
                        if (status != FormMigrationMain.MigrationLPARStatus.Failure) lst.RemoveAt(i);
                    }
                    break;
                // Removes only Undefined LPARs, so Recovery, Failure, MigraImpossible and every
                // other status stay.
                case MakeListPolicy.Defined: // migratableへ移行
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i], this.m_MMSInfo, this.m_bActive);
                        if (status == FormMigrationMain.MigrationLPARStatus.Undefined) lst.RemoveAt(i);
                    }
                    break;
                case MakeListPolicy.Undefined: // migratableへ移行
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i], this.m_MMSInfo, this.m_bActive);
                        if (status != FormMigrationMain.MigrationLPARStatus.Undefined) lst.RemoveAt(i);
                    }
                    break;
                // Keeps only Recovery LPARs, matching the Recovery blade filter in MakeHVMList.
                case MakeListPolicy.Recovery:
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i], this.m_MMSInfo, this.m_bActive);
                        if (status != FormMigrationMain.MigrationLPARStatus.Recovery) lst.RemoveAt(i);
                    }
                    break;
                // The Impossible policy keeps LPARs whose status is MigraImpossible.
                case MakeListPolicy.Impossible:
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i], this.m_MMSInfo, this.m_bActive);
                        if (status != FormMigrationMain.MigrationLPARStatus.MigraImpossible) lst.RemoveAt(i);
                    }
                    break;
                // An LPAR is removed only when its status is Undefined. A Recovery status is not
                // Undefined, so Recovery LPARs stay along with all other defined ones.
                case MakeListPolicy.DefinedOrRecovery:
                    for (int i=lst.Count-1; i>=0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i], this.m_MMSInfo, this.m_bActive);
                        if (status != FormMigrationMain.MigrationLPARStatus.Recovery && status == FormMigrationMain.MigrationLPARStatus.Undefined) lst.RemoveAt(i);
                    }
                    break;
                // This case does not compute status. Defined LPARs fall through to RemoveAt. An
                // undefined LPAR is kept unless mmbi has an entry for its LparNo with NeedRecovery
                // set. Example: undefined LPARs 1 and 2, with only 2 flagged NeedRecovery, leave
                // just LPAR 1. When mmbi is null, every undefined LPAR is kept.
                case MakeListPolicy.UndefinedAndExcludeRecovery://*****20130109
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        if(!lst[i].Defined)
                        {
                            // Undefinedのうちリカバリーが必要なものだけ除外する
                            if(mmbi==null)
                            {
                                continue;
                            }
                            ZalroDex.Migration.Common.MmsManegedLpInfo mmli = mmbi.SearchLparInfo(lst[i].LparNo);
                            if(mmli==null || !mmli.NeedRecovery)
                            {
                                continue;   
                            }
                        }
                        lst.RemoveAt(i);
                    }
                    break;
                // Keeps an LPAR whose status is Activate, Deactivate, ActivateWithWWN,
                // WWNMigration or WWNUnknown, and removes every other status.
                case MakeListPolicy.Possible://****20130110
                    for (int i = lst.Count - 1; i >= 0; i--) {
                        status = GetMigrationLPARStatus(hvmdt, lst[i], this.m_MMSInfo, this.m_bActive);
                        if (status != FormMigrationMain.MigrationLPARStatus.Activate && status != FormMigrationMain.MigrationLPARStatus.Deactivate
                            && status != FormMigrationMain.MigrationLPARStatus.ActivateWithWWN && status != FormMigrationMain.MigrationLPARStatus.WWNMigration
                            && status != FormMigrationMain.MigrationLPARStatus.WWNUnknown) {
                            lst.RemoveAt(i);
                        }
                    }
                    break;
                // No filtering, so every LPAR of the HVM is returned.
                case MakeListPolicy.All:
                    break;
                // The message includes the policy's name. In release builds an unlisted policy
                // leaves the list unfiltered.
                default:
                    System.Diagnostics.Debug.Assert(false, mlPolicy.ToString() + " is not implemented in FormMigrationMain.MakeLPARList.");
                    break;
            }
            // Sorting comes after filtering, so every policy returns its LPARs in the order set by
            // COMP_CLparData_LparNo.
            lst.Sort(COMP_CLparData_LparNo);



        }

        /// <summary>
        /// 任意のHVMID、LPARIDからLPARの生データを取得する
        /// </summary>
        /// <param name="HVMID">LPARが属しているHVM ID</param>
        /// <param name="LPARID">Lpar ID</param>
        /// <returns>CLparData型のデータ</returns>
        private CLparData GetLparData(string HVMID, string LPARID) {
            // This new list is replaced by the out parameter of GetLparList right away.
            List<ZalroDex.Viewer.Common.CLparData> lst = new List<ZalroDex.Viewer.Common.CLparData>();

            VViewFnc.GetLparList(MySystem,HVMID,out lst);

            // A linear search over the HVM's LPARs that returns the first one whose ID equals
            // LPARID. If none matches, the method returns null.
            foreach (ZalroDex.Viewer.Common.CLparData l in lst) {
                if (l.ID == LPARID) return l;
            }
            return null;
        }

        /// <summary>
        /// 実行可能マイグラであるか否かをチェック
        /// </summary>
        /// <returns>実行可能な場合のみTrue</returns>
        private bool IsPossibleMigra()
        {
            // The button caption chooses between two rule sets. The single-migration, policy-edit
            // and rehearsal captions need all six source and destination combo boxes selected plus
            // the checks below. Any other caption needs only the three source combo boxes.
            bool bRet = false;

            //Headerがマイグレーション実行のもの＿または
            // リハーサル＋マイグレーションのもの
            //   A. 5コンボボックス ＋ 定義済動作 ＋ （全て制限なし）→true
            //   B. 5コンボボックス ＋ 未定義動作 ＋ （COS・IP・userid・password・Auto_Shutdown*）→true
            if (btnDoMigra.Text == STR_CAPTION_DOMIGRABUTTON_SINGLEMIGRA
                || btnDoMigra.Text == STR_CAPTION_DOMIGRABUTTON_POLICYEDIT
                || btnDoMigra.Text == STR_CAPTION_DOMIGRABUTTON_REHEARSAL
                )
                {
                // A SelectedIndex of -1 means nothing is chosen, so all six combo boxes must hold
                // a selection before anything else is checked.
                if (cmbSrcChassis.SelectedIndex >= 0 && cmbSrcHVM.SelectedIndex >= 0 && cmbSrcLPAR.SelectedIndex >= 0 &&
                    cmbDstChassis.SelectedIndex >= 0 && cmbDstHVM.SelectedIndex >= 0 && cmbDstLPAR.SelectedIndex >= 0)
                {
                    //DST LPAR　未選択で実行させない
                    if (btnDoMigra.Text == STR_CAPTION_DOMIGRABUTTON_POLICYEDIT)
                    {
                        if (cmbDstLPAR.SelectedIndex < 0) return false;
                    }
                    // The first condition that holds decides the result. The standby or active
                    // radio button, a disabled or unchecked auto-shutdown box, or the virtual
                    // power-on radio button each allow the action without guest credentials.
                    // Otherwise an OS type, IP, user ID and password must all be filled in.
                    if (rdbtnStandby.Checked) bRet = true;
                    else if (rdbtnActive.Checked) bRet = true;
                    else if (!chkAutoShutdown.Enabled) bRet = true;
                    else if (!chkAutoShutdown.Checked) bRet = true;
                    else if (rdbtnVirtPOn.Checked) bRet = true;
                    else if (cmbOSType.SelectedIndex >= 0 && txtIP.Text != "" && txtUserID.Text != "" && txtPassword.Text != "")
                    {
                        // Only the single-migration caption has an extra check: with OS type Linux
                        // it also requires VirtLib.isSshCompoExist to return true. Policy edit and
                        // rehearsal accept the credentials as they are.
                        if (btnDoMigra.Text == STR_CAPTION_DOMIGRABUTTON_SINGLEMIGRA)
                        {
                            if (cmbOSType.Text == "Linux" && !ZalroDex.Common.VirtLib.isSshCompoExist())
                            {
                                bRet = false;
                            }
                            else
                            {
                                bRet = true;
                            }
                        }
                        else
                        {
                            bRet = true;
                        }
                    }
                    else bRet = false;

                }
                else
                {
                    bRet = false;
                }
            }
           
            //Headerが定義情報編集のもの
            //  C. 3コンボボックス → true
            else
            {
                // In definition-edit mode the destination and the credential fields are not
                // checked.
                if (cmbSrcChassis.SelectedIndex >= 0 && cmbSrcHVM.SelectedIndex >= 0 && cmbSrcLPAR.SelectedIndex >= 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }

            }

            return bRet;
        }

        /// <summary>
        /// True only when chassis and HVM are selected on both sides, with no LPAR needed, and the
        /// recover-only box is unchecked.
        /// </summary>
        private bool IsPossibleConnTest() {
            bool bRet = false;

            if (cmbSrcChassis.SelectedIndex >= 0 && cmbSrcHVM.SelectedIndex >= 0 && 
                cmbDstChassis.SelectedIndex >= 0 && cmbDstHVM.SelectedIndex >= 0) {
                if (!chkRecoverOnly.Checked) bRet = true;
                else bRet = false;
            }
            else bRet = false;

            return bRet;
        }

        /// <summary>
        /// Like the connection test, but only the source chassis and HVM need a selection.
        /// </summary>
        private bool IsPossibleRollback()
        {
            bool bRet = false;

            if (cmbSrcChassis.SelectedIndex >= 0 && cmbSrcHVM.SelectedIndex >= 0 ) {
                if (!chkRecoverOnly.Checked) bRet = true;
                else bRet = false;
            }
            else bRet = false;

            return bRet;
        }

        /// <summary>
        /// Either side's chassis and HVM pair is enough, but recover-only mode still blocks the
        /// action.
        /// </summary>
        private bool IsPossibleSysLog() {
            bool bRet = false;
            if ((cmbSrcChassis.SelectedIndex >= 0 && cmbSrcHVM.SelectedIndex >= 0) ||
                (cmbDstChassis.SelectedIndex >= 0 && cmbDstHVM.SelectedIndex >= 0)) {
                if (!chkRecoverOnly.Checked) bRet = true;
                else bRet = false;
            }
            else bRet = false;


            return bRet;
        }

        /// <summary>
        /// マイグレーションステータスエリアの初期化処理、ダミーリスト作成
        /// </summary>
        /// <param name="mlpara">LPAR用 Migration Operations 構造体</param>
        /// <param name="lst">List&lt;MigraProgressList&gt;型の引渡し用リスト</param>
        private void MakeDummyList(FormMigrationMain.MigraListPara mlpara,ref List<MigraProgressList> lst)
        {
            // With a null list nothing is added. The list is appended to and not cleared, so any
            // rows already in it stay ahead of the new ones.
            if (lst == null)
            {
                return;
            }
            #region シャットダウンリブート起動
            // The shutdown-reboot and inactive methods add exactly the same rows. For any other
            // MigraType no shutdown rows are added and the list starts with the source check row.
            if (mlpara.MigraType == TYPE_MIGRAMETHOD_SHUTDOWNREBOOT)
            {
                // With auto-shutdown three rows are added with process IDs 8, 0 and 1 in that
                // order. Without it, a single row with ID 7 is added.
                if (mlpara.bAutoShutdown)
                {
                    //*** 20121126 
                    MigraProgressList mpass = new MigraProgressList();
                    mpass.iMigraProcID = 8;
                    mpass.strProcess = "Source LPAR Status Check";
                    mpass.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name
                        + " - LPAR Deactive is confirmed.";
                    // Every row starts with state ID 0 and the Unexecute state text. The rows are
                    // placeholders until the steps run.
                    mpass.iStateID = 0;
                    mpass.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                    lst.Add(mpass);

                    MigraProgressList a = new MigraProgressList();
                    a.iMigraProcID = 0;
                    a.strProcess = "Guest OS Shutdown";
                    // The guest IP is shown only in this row. The remote shutdown step depends on
                    // it.
                    a.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name
                        + " IP(" + mlpara.GuestIP + ") - LPAR execute Remote Shutdown.";
                    a.iStateID = 0;
                    a.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                    lst.Add(a);

                    MigraProgressList b = new MigraProgressList();
                    b.iMigraProcID = 1;
                    b.strProcess = "Shutdown waiting...";
                    b.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name
                        + " - LPAR Deactive waiting.";
                    b.iStateID = 0;
                    b.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                    lst.Add(b);
                }
                else
                {
                    // 元から遮断済みのパーティションの場合（ベタシャットダウン or リハーサルでシャットダウン済の場合）
                    // 手動でベタ シャットダウンした後マイグレーションを実行するパターン

                    MigraProgressList mpass = new MigraProgressList();
                    mpass.iMigraProcID = 7;
                    mpass.strProcess = "Source LPAR Deact Check";
                    mpass.strDetaile = "[Source] " + mlpara.chdSrc.HvmID +" : "+ mlpara.cldSrc.Name
                        + " - LPAR Deactive is confirmed.";
                    mpass.iStateID = 0;
                    mpass.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                    lst.Add(mpass);
                }
                
            }

            #endregion

            #region 自動シャットダウン起動

            else if (mlpara.MigraType == TYPE_MIGRAMETHOD_INACTIVE)
            {
                // This branch duplicates the shutdown-reboot branch row for row, including process
                // IDs and texts.
                if (mlpara.bAutoShutdown)
                {
                    //*** 20121126 
                    MigraProgressList mpass = new MigraProgressList();
                    mpass.iMigraProcID = 8;
                    mpass.strProcess = "Source LPAR Status Check";
                    mpass.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name
                        + " - LPAR Deactive is confirmed.";
                    mpass.iStateID = 0;
                    mpass.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                    lst.Add(mpass);

                    MigraProgressList a = new MigraProgressList();
                    a.iMigraProcID = 0;
                    a.strProcess = "Guest OS Shutdown";
                    a.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name
                        + " IP("+mlpara.GuestIP+") - LPAR execute Remote Shutdown.";
                    a.iStateID = 0;
                    a.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                    lst.Add(a);

                    MigraProgressList b = new MigraProgressList();
                    b.iMigraProcID = 1;
                    b.strProcess = "Shutdown waiting...";
                    b.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name
                        + " - LPAR Deactive waiting.";
                    b.iStateID = 0;
                    b.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                    lst.Add(b);
                }
                else
                {
                    // 元から遮断済みのパーティションの場合（ベタシャットダウン or リハーサルでシャットダウン済の場合）
                    // 手動でベタ シャットダウンした後マイグレーションを実行するパターン

                    MigraProgressList mpass = new MigraProgressList();
                    mpass.iMigraProcID = 7;
                    mpass.strProcess = "Source LPAR Deact Check";
                    mpass.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name
                        + " - LPAR Deactive is confirmed.";
                    mpass.iStateID = 0;
                    mpass.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                    lst.Add(mpass);
                }
            }

            #endregion

            // The source check (ID 2) and destination check (ID 3) are added for every method and
            // action type.
            MigraProgressList c = new MigraProgressList();
            c.iMigraProcID = 2;
            c.strProcess = "Check Source LPAR";
            c.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " - Migration Executable is confirmed.";
            c.iStateID = 0;
            c.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
            lst.Add(c);

            MigraProgressList d = new MigraProgressList();
            d.iMigraProcID = 3;
            d.strProcess = "Check Destination HVM";
            d.strDetaile = "[Destination] " + mlpara.chdDst.HvmID + " - Migration Executable is confirmed.";
            d.iStateID = 0;
            d.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
            lst.Add(d);


            // The check row (ID 4) is added for rehearsal+migration and for rehearsal-only
            // actions.
            if (mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALMIGRATION || mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALONLY)
            {
                MigraProgressList e = new MigraProgressList();
                e.iMigraProcID = 4;
                e.strProcess = "Migration - Check";
                e.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " => [Destination] " + mlpara.chdDst.HvmID;
                e.iStateID = 0;
                e.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                lst.Add(e);
            }

            // The migration row (ID 5) is added for rehearsal+migration and for migration-only
            // actions. Rehearsal+migration therefore gets both ID 4 and ID 5. Example:
            // shutdown-reboot with auto-shutdown and rehearsal+migration yields eight rows with
            // IDs 8, 0, 1, 2, 3, 4, 5, 6.
            if (mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALMIGRATION || mlpara.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY)
            {
                MigraProgressList f = new MigraProgressList();
                f.iMigraProcID = 5;
                f.strProcess = "Migration";
                f.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " => [Destination] " + mlpara.chdDst.HvmID;
                f.iStateID = 0;
                f.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
                lst.Add(f);
            }

            // The refresh row (ID 6) is always added last.
            MigraProgressList g = new MigraProgressList();
            g.iMigraProcID = 6;
            g.strProcess = "Refresh HVM Information";
            g.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + ", [Destination] " + mlpara.chdDst.HvmID;
            g.iStateID = 0;
            g.strState = FormMigrationMain.MigraProcessState.Unexecute.ToString();
            lst.Add(g);

        }

        /// <summary>
        /// Returns true when mmi has a blade whose IP equals HVMIP and, if LPARNo is zero or more,
        /// that blade also lists an LPAR with that number. A negative LPARNo checks only the blade.
        /// </summary>
        private bool IsLPAR(ZalroDex.Migration.Common.MmsManegedInfo mmi,string HVMIP,int LPARNo)
        {
            bool bRet=false;
            // The cast to object makes this a reference null check that ignores any == operator
            // the type may define. A null mmi gives false.
            if ((object)mmi == null) return bRet;

            foreach(ZalroDex.Migration.Common.MmsManegedBladeInfo cmbi in mmi.BladeList)
            {
                if(cmbi.IP==HVMIP)
                {
                    if(LPARNo<0)
                    {
                        bRet=true;                        
                        break;
                    }
                    foreach(ZalroDex.Migration.Common.MmsManegedLpInfo cmli in cmbi.LparList)
                    {
                        if(cmli.LparNo==LPARNo)
                        {
                            bRet=true;
                            break;    
                        }
                    }
                    // The search stops at the first blade whose IP matches, whether or not the
                    // LPAR was found. Later blades with the same IP are not examined.
                    break; // IP一致のBladeのみ確認する
                }
            }

            return bRet;
        }
        /// <summary>
        /// Checks only for a blade with this IP, by passing -1 as the LPAR number.
        /// </summary>
        private bool IsLPAR(ZalroDex.Migration.Common.MmsManegedInfo mmi, string HVMIP)
        {
            return IsLPAR(mmi, HVMIP, -1);
        }
        /// <summary>
        /// Reads the third and fourth characters of strStage as a hexadecimal number. Example:
        /// "AB1F" gives "1F", which is 31. Two hex digits give a value from 0 to 255, so -1 cannot
        /// be a parsed result and is returned only for null or failed input.
        /// </summary>
        private int MigrationStageAtoi(string strStage)
        {
            int ret=-1;
            string strAt="";
            try
            {
                 if(strStage!=null)
                {
                    // A string shorter than four characters makes Substring throw
                    // ArgumentOutOfRangeException, which the catch turns into -1.
                    strAt=strStage.Substring(2,2);
                    strAt.Trim();
                    // Characters that are not hex digits make Parse throw FormatException, which
                    // is also caught and turned into -1.
                    ret = Int32.Parse(strAt.ToString(),System.Globalization.NumberStyles.HexNumber);
                    // XYZZ16進数で対応 OutOfRange Exception対応
                }
                else 
                {
                    ret = -1;
                }

            }
            catch (Exception e)
            {
                // Every failure is logged before -1 is returned, so bad stage strings leave a
                // trace without reaching the caller as exceptions.
                VirtLog.ExceptionTrace(e, "FormMigrationMain");
                ret = -1;
            }

            return ret;

        }

        /// <summary>
        /// Writes the chassis name and type into column 1 of rows 0 and 1 of dgvSrcInfo. The grid
        /// must already have these rows and columns, or the indexers throw.
        /// </summary>
        private void LoadSourceChassisInfo(ZalroDex.Viewer.Common.CChassisData ChassisDat)
        {
            if (ChassisDat != null)
            {
                dgvSrcInfo.Rows[0].Cells[1].Value = ChassisDat.Name;
                dgvSrcInfo.Rows[1].Cells[1].Value = ChassisDat.Type.ToString();
            }
            else
            {
                // A null chassis resets both cells to their DefaultNewRowValue, which clears any
                // details left from an earlier selection.
                dgvSrcInfo.Rows[0].Cells[1].Value = dgvSrcInfo.Rows[0].Cells[1].DefaultNewRowValue;
                dgvSrcInfo.Rows[1].Cells[1].Value = dgvSrcInfo.Rows[1].Cells[1].DefaultNewRowValue;
            }
        }



    }

}
