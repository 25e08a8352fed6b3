/*
 * Fills a TreeView with the system for the migration form. The tree has a fixed BladeServer root,
 * one node per chassis, and one node per HVM in slot order. Under each HVM the LPARs sit either in
 * processor-group folders or under a single LPAR folder. Chassis come from the form's
 * m_ListInChassisData, while HVM, group and LPAR data are fetched through VViewFnc for each
 * chassis and HVM in turn. Each LPAR's status from GetMigrationLPARStatus picks its icon and
 * decides whether the chosen MakeListPolicy shows it. Per-HVM tallies of those statuses set the
 * HVM icon and tooltip, HVM nodes left without any LPAR node are removed, and the recovery count
 * goes back through the ref argument.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.UserForm;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
#region CreateTree
        //--------------------------------------------------------
        // 機能   ：システムのツリー作成
        //--------------------------------------------------------
        // 引数   ：SelectTree：TreeView, SystemName：String, lvt:CViewFnc.MakeListPolicy
        // 戻り値 ：なし
        //--------------------------------------------------------
        public void CreateTree4(TreeView SelectTree, string SystemName, MmsManegedInfo mminfo
        , FormMigrationMain.MakeListPolicy lvt, ContextMenuStrip ctxtMS, ref int iNumToltalRcvry)
        {
            // Builds the tree from scratch on every call: the old nodes are cleared and the
            // recovery total restarted, so the result reflects only data read during this call.
            // The ref total counts recovery LPARs across every chassis and HVM. It includes LPARs
            // skipped by the Possible, Undefined and Activate style filters and HVMs whose nodes
            // are later removed. For example, under Activate a system with one Recovery LPAR on
            // each of two HVMs returns 2 while listing neither.
            string sSystemName = SystemName;

            // Clearing the root collection means the tree holds only nodes from this build;
            // without it each call would add another BladeServer root beside the old ones.
            SelectTree.Nodes.Clear();
            // Reset here because the caller passes it by ref and the loops below only ever
            // increment it.
            iNumToltalRcvry = 0;

            TreeNode tn;
            // bAdd records whether the current HVM received at least one LPAR node. It is reset to
            // false before each HVM's LPAR scan and read after it to decide whether the HVM node
            // stays.
            bool bAdd = false;
            // The root is keyed and named BladeServer and is always created, even when there are
            // no chassis, so the tree never ends up empty.
            tn           = SelectTree.Nodes.Add("BladeServer", "BladeServer");
            tn.Name      = "BladeServer";

            // The system icon is set only when chassis exist. With an empty list the root keeps
            // its default image and gets a single [Unregistration] child in the else branch.
            if (m_ListInChassisData.Count != 0)
            {
                tn.ImageKey = KEY_IMAGESINDEX_SYSTEM;
                tn.SelectedImageKey = tn.ImageKey;

                //-- Chassis
                foreach (CChassisData chassisdata in m_ListInChassisData)
                {
                    TreeNode tnChas;
                    // Chassis nodes are keyed and named by chassis ID; the display text only adds
                    // the 'Chassis : ' prefix to the chassis name.
                    tnChas                    = tn.Nodes.Add(chassisdata.ID, "Chassis : " + chassisdata.Name);
                    tnChas.Name               = chassisdata.ID;

                    // The raw chassis type is first reduced to a kind by
                    // VirtLib.GetChassieTypeKind, and each of the five known kinds maps to its own
                    // image key. Any other kind falls to the unknown-blade image.
                    switch (VirtLib.GetChassieTypeKind(chassisdata.Type))
                    {
                        case VirtComConst.Chassietype.BS2000:
                            tnChas.ImageKey = KEY_IMAGESINDEX_BS2000;
                            break;

                        case VirtComConst.Chassietype.BS320:
                            tnChas.ImageKey = KEY_IMAGESINDEX_BS320;
                            break;

                        case VirtComConst.Chassietype.BS1000:
                            tnChas.ImageKey = KEY_IMAGESINDEX_BS1000;
                            break;

                        case VirtComConst.Chassietype.BS500:
                            tnChas.ImageKey = KEY_IMAGESINDEX_BS500;
                            break;

                        case VirtComConst.Chassietype.BS2500:
                            tnChas.ImageKey = KEY_IMAGESINDEX_BS2500;
                            break;

                        default:
                            tnChas.ImageKey = KEY_IMAGESINDEX_BSUNKNOWN;
                            break;
                    }

                    // The selected image is copied from the chosen image so the icon does not
                    // change when the user selects the node; the same pairing is repeated for
                    // every node created below.
                    tnChas.SelectedImageKey = tnChas.ImageKey;

                    List<CHvmData> listHvm;
                    // The HVM list is read per chassis using both the system name and the chassis
                    // ID. Its count decides between building HVM nodes and adding a single
                    // [Unregistration] placeholder.
                    VViewFnc.GetHvmList(sSystemName, chassisdata.ID, out listHvm);

                    if (listHvm.Count != 0)
                    {
                        // The outer loop walks slot numbers from 0 up to MaxBladeCnt inclusive,
                        // and the inner loop picks the HVMs whose Location equals that slot. This
                        // lays HVM nodes out in slot order whatever order the list came back in.
                        // With MaxBladeCnt 8 the list is scanned nine times. An HVM whose Location
                        // is below 0 or above MaxBladeCnt gets no node, and two HVMs sharing a
                        // slot both appear, in list order.
                        for (int icount = 0; icount <= chassisdata.MaxBladeCnt; icount++)
                        {
                            foreach (CHvmData hvmdata in listHvm)
                            {
                                if (hvmdata.Location == icount)
                                {
                                    CHvmData hvm;
                                    // Detailed facility data for the HVM is read separately by ID.
                                    // It supplies the concurrent-maintenance support flag and is
                                    // passed into every status calculation for this HVM's LPARs.
                                    VViewFnc.GetHvmDataFacility(sSystemName, hvmdata.ID, out hvm);

                                    // bConnectStat becomes false only when m_bActive is set and
                                    // the HVM reports no concurrent-maintenance support. In every
                                    // other combination it stays true and has no effect on the HVM
                                    // icon or tooltip.
                                    bool bConnectStat = true;
                                    if (m_bActive && !hvm.IsCMainteSupport)
                                    {
                                        bConnectStat = false;
                                    }

                                    // The HVM text carries the slot number; an HVM named hv01 in
                                    // slot 3 reads 'HVM : 3 : hv01'. The node is added before its
                                    // LPARs are known and may be removed again at the end if no
                                    // LPAR node is placed under it.
                                    TreeNode tnHvm                      = tnChas.Nodes.Add(hvmdata.ID, "HVM : " + hvmdata.Location + " : " + hvmdata.Name);
                                    tnHvm.Name                          = hvmdata.ID;
                                    // These per-HVM tallies restart for each HVM. The recovery and
                                    // in-progress counts choose the HVM icon below, and the WWN
                                    // count tracks LPARs in the two WWN states. Most policies
                                    // increment them whether or not the LPAR itself gets a node.
                                    int iNumLparRrecov = 0, iNumLparMigra = 0;
                                    int iNumWWNRecov = 0;

                                    tnHvm.ImageKey = KEY_IMAGESINDEX_HVM;
                                    tnHvm.SelectedImageKey = tnHvm.ImageKey;
                                    // The tooltip starts as the node text; status suffixes are
                                    // appended to it after the LPAR scan.
                                    tnHvm.ToolTipText = tnHvm.Text;

                                    //LPARのツリーを作成
                                    switch (lvt)
                                    {
                                        // The four ProcGrp policies build a folder per processor
                                        // group under the HVM and file LPARs into those folders.
                                        // Every other policy goes to the default branch, which
                                        // puts LPARs under a single LPAR folder.
                                        case MakeListPolicy.PossibleAndEachProcGrp:
                                        case MakeListPolicy.ActiveAndEachProcGrp:
                                        case MakeListPolicy.EachProcGrp:
                                        case MakeListPolicy.UndefinedEachProcGrp:
                                            // ProcragGroupのTreeView作成処理
                                            {
                                            // GroupNameを取得
                                            List<CProcGroupData> listProcGroupData;
                                            // Group definitions are read by HVM ID, and one folder
                                            // node is created per group even if no LPAR ends up in
                                            // it. Folders do not set bAdd, so an HVM with only
                                            // empty folders is still removed.
                                            VViewFnc.GetProcGroupData(hvmdata.ID, out listProcGroupData);
                                            foreach (var procGroupData in listProcGroupData)
                                            {
                                                // A null or empty group name leaves the text ending
                                                // in ': '; group 2 without a name shows 'LPAR :
                                                // Group #2 : '.
                                                string GrpName = "";        //グループ名
                                                if (!string.IsNullOrEmpty(procGroupData.GroupName))
                                                {
                                                    GrpName = procGroupData.GroupName;
                                                }

                                                // The key 'LPAR PG#' plus the group number is the
                                                // key used later to find this folder from an LPAR's
                                                // ProcGroupNo, so the two string formats must stay
                                                // identical.
                                                TreeNode tnCBladeGrp = tnHvm.Nodes.Add("LPAR PG#" + procGroupData.ProcGroupNo, "LPAR : Group #" + procGroupData.ProcGroupNo +" : "+GrpName);

                                                // Group folders always use the plain LPAR image,
                                                // whatever the status of the LPARs inside them.
                                                tnCBladeGrp.ImageKey = KEY_IMAGESINDEX_LPAR;
                                                tnCBladeGrp.SelectedImageKey = tnCBladeGrp.ImageKey;
                                                // Only group folders get the caller's context menu,
                                                // and only when one was passed; the catch-all folder
                                                // below and the LPAR nodes do not receive it.
                                                if (ctxtMS != null)
                                                {
                                                    tnCBladeGrp.ContextMenuStrip = ctxtMS;
                                                }
                                            }

                                            TreeNode tnCBladeGrpUndefined;      //未定義のツリー

                                            // The catch-all folder always exists and holds LPARs
                                            // whose group has no folder. Its text reads as 'other'
                                            // or 'none' depending on whether any groups were
                                            // defined for this HVM, while its key stays the same.
                                            if (listProcGroupData.Count > 0)
                                            {
                                                tnCBladeGrpUndefined = tnHvm.Nodes.Add(STR_TREEVIEW_NODENAME_UNDEFINEDLPAR, STR_TREEVIEW_NODENAME_GROUPOTHER);
                                            }
                                            else
                                            {
                                                tnCBladeGrpUndefined = tnHvm.Nodes.Add(STR_TREEVIEW_NODENAME_UNDEFINEDLPAR, STR_TREEVIEW_NODENAME_GROUPNONE);
                                            }

                                            tnCBladeGrpUndefined.ImageKey = KEY_IMAGESINDEX_LPAR;
                                            tnCBladeGrpUndefined.SelectedImageKey = tnCBladeGrpUndefined.ImageKey;

                                            bAdd = false;
                                            // LPAR numbers run from 1 to MaxLPARCnt inclusive, so
                                            // an LPAR numbered 0 or above the maximum is never
                                            // shown or counted. The LPAR list is read into
                                            // hvmdata.ListLpar on each build, replacing whatever
                                            // that list entry held before.
                                            int iMaxLpar = hvmdata.MaxLPARCnt;
                                            VViewFnc.GetLparList("", hvmdata.ID, out hvmdata.ListLpar);
                                            // As with HVM slots, the loop over numbers plus the
                                            // inner scan for a matching LparNo orders LPAR nodes
                                            // by number; with MaxLPARCnt 16 the list is scanned
                                            // sixteen times. In this grouped branch the scan does
                                            // not stop at the first match, so every entry carrying
                                            // the same number is processed.
                                            for (int licount = 1; licount <= iMaxLpar; licount++)
                                            {
                                                foreach (CLparData lparinfo in hvmdata.ListLpar)
                                                {
                                                    if (lparinfo.LparNo == licount)
                                                    {
                                                        //  LPAR  LPAR  LPAR  LPAR  LPAR  LPAR  LPAR  LPAR  LPAR  LPAR  LPAR  LPAR  //

                                                        //トランク
                                                        string sTreeName = "LPAR PG#" + lparinfo.ProcGroupNo;

                                                        // Indexing a TreeNodeCollection by a key it does not
                                                        // hold yields null, which the next line tests. An
                                                        // LPAR whose group number has no folder is then
                                                        // placed in the catch-all folder.
                                                        TreeNode tnGrp = tnHvm.Nodes[sTreeName];

                                                        if (tnGrp == default(TreeNode)) tnGrp = tnHvm.Nodes[STR_TREEVIEW_NODENAME_UNDEFINEDLPAR];
                                                        TreeNode tnLpar = null;
                                                        // The status is built from the HVM facility data,
                                                        // the LPAR entry, m_MMSInfo and the active flag. It
                                                        // is computed once and used for filtering, the icon,
                                                        // the tooltip, the counters and the node Tag.
                                                        MigrationLPARStatus MmStatus = GetMigrationLPARStatus(hvm, lparinfo, m_MMSInfo, m_bActive);

                                                        switch (lvt)
                                                        {
                                                            // EachProcGrp shows every LPAR in range regardless
                                                            // of status and picks the icon from the status. Only
                                                            // here and in All does a recovery or in-progress
                                                            // LPAR both get a node and add to the counters. A
                                                            // status matching none of the cases below leaves the
                                                            // node's image key unset.
                                                            case MakeListPolicy.EachProcGrp:
                                                                // Defined decides the label: a defined LPAR 4 named
                                                                // db shows '#4 : db', an undefined one '#4 :
                                                                // [Undefined]'. The node key is the LPAR ID in both
                                                                // cases.
                                                                if (lparinfo.Defined)
                                                                {
                                                                    tnLpar             = tnGrp.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                }
                                                                else
                                                                {
                                                                    tnLpar = tnGrp.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                }

                                                                // The tooltip joins the node text and the message
                                                                // built from the computed status and the LPAR's own
                                                                // Status, e.g. '#4 : db : ' followed by that
                                                                // message.
                                                                tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);

                                                                switch (MmStatus)
                                                                {
                                                                    // Activate and ActivateWithWWN share one icon in
                                                                    // this view.
                                                                    case MigrationLPARStatus.Activate:
                                                                    case MigrationLPARStatus.ActivateWithWWN:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_ACT;
                                                                        break;

                                                                    case MigrationLPARStatus.Deactivate:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_DEACT;
                                                                        break;

                                                                    case MigrationLPARStatus.Failure:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_FAIL;
                                                                        break;

                                                                    case MigrationLPARStatus.MigraImpossible:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_IMPOS;
                                                                        break;

                                                                    // Recovery bumps both the ref total for the whole
                                                                    // tree and this HVM's count; that count later
                                                                    // switches the HVM icon to the recovery image.
                                                                    case MigrationLPARStatus.Recovery:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_RECOV;
                                                                        iNumToltalRcvry++;
                                                                        iNumLparRrecov++;
                                                                        break;

                                                                    case MigrationLPARStatus.Undefined:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_UNDEF;
                                                                        break;

                                                                    case MigrationLPARStatus.Unknown:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_UNKNOWN;
                                                                        break;

                                                                    // Counting in-progress LPARs here makes the HVM show
                                                                    // the migration icon later, which takes precedence
                                                                    // over the recovery and not-supported icons.
                                                                    case MigrationLPARStatus.MigraProgress:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_MIGRA;
                                                                        iNumLparMigra++;
                                                                        break;

                                                                    case MigrationLPARStatus.MigraFailure:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_MGFAIL;
                                                                        break;

                                                                    // Both WWN states add to the WWN count but have
                                                                    // separate icons; Rollback and Rollforward use
                                                                    // WWN-family icons without being counted.
                                                                    case MigrationLPARStatus.WWNMigration:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_WWN_MIGRA;
                                                                        iNumWWNRecov++;
                                                                        break;

                                                                    case MigrationLPARStatus.WWNUnknown:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_WWN_UNKNOWN;
                                                                        iNumWWNRecov++;
                                                                        break;

                                                                    case MigrationLPARStatus.Rollback:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_WWN_ROLLBACK;
                                                                        break;

                                                                    case MigrationLPARStatus.Rollforward:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_WWN_ROLLFORWARD;
                                                                        break;
                                                                }

                                                                tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                bAdd = true;
                                                                break;

                                                            // PossibleAndEachProcGrp shows LPARs in Activate,
                                                            // ActivateWithWWN, Deactivate, WWNMigration and
                                                            // WWNUnknown. The statuses in the first group of
                                                            // cases are dropped, and Recovery and MigraProgress
                                                            // are counted and then dropped. Each continue
                                                            // resumes the inner foreach with the next list
                                                            // entry, so it also skips the Tag and context-menu
                                                            // steps after this switch.
                                                            case MakeListPolicy.PossibleAndEachProcGrp:
                                                                {
                                                                    string sImagekey = "";
                                                                    switch (MmStatus)
                                                                    {
                                                                        case MigrationLPARStatus.Unknown:
                                                                        case MigrationLPARStatus.Failure:
                                                                        case MigrationLPARStatus.Undefined:
                                                                        case MigrationLPARStatus.MigraImpossible:
                                                                        case MigrationLPARStatus.MigraFailure:
                                                                        case MigrationLPARStatus.Rollback:
                                                                        case MigrationLPARStatus.Rollforward:
                                                                            continue;

                                                                        case MigrationLPARStatus.Activate:
                                                                        case MigrationLPARStatus.ActivateWithWWN:
                                                                            sImagekey = KEY_IMAGESINDEX_LPAR_ACT;
                                                                            break;

                                                                        case MigrationLPARStatus.Deactivate:
                                                                            sImagekey = KEY_IMAGESINDEX_LPAR_DEACT;
                                                                            break;

                                                                        case MigrationLPARStatus.WWNMigration:
                                                                            sImagekey = KEY_IMAGESINDEX_WWN_MIGRA;
                                                                            iNumWWNRecov++;
                                                                            break;

                                                                        case MigrationLPARStatus.WWNUnknown:
                                                                            sImagekey = KEY_IMAGESINDEX_WWN_UNKNOWN;
                                                                            iNumWWNRecov++;
                                                                            break;

                                                                        // Recovery and in-progress LPARs are left out of
                                                                        // this view but still counted, so the HVM icon and
                                                                        // the ref total reflect them even though they are
                                                                        // not listed.
                                                                        case MigrationLPARStatus.Recovery:
                                                                            iNumToltalRcvry++;
                                                                            iNumLparRrecov++;
                                                                            continue;

                                                                        case MigrationLPARStatus.MigraProgress:
                                                                            iNumLparMigra++;
                                                                            continue;
                                                                    }

                                                                    // Label and key follow the same rule as under
                                                                    // EachProcGrp; Name is set to the LPAR ID, the same
                                                                    // value the node was added with.
                                                                    if (lparinfo.Defined)
                                                                    {
                                                                        tnLpar = tnGrp.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                    }
                                                                    else
                                                                    {
                                                                        tnLpar = tnGrp.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                    }

                                                                    tnLpar.Name = lparinfo.ID;
                                                                    tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);

                                                                    // The image key chosen in the status switch is
                                                                    // applied only now, after the node exists.
                                                                    tnLpar.ImageKey = sImagekey;
                                                                    tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                    bAdd = true;
                                                                }
                                                                break;

                                                            // UndefinedEachProcGrp keeps only LPARs whose status
                                                            // is Undefined and shows them with the undefined
                                                            // image. Recovery, in-progress and both WWN states
                                                            // are counted before being skipped, while the other
                                                            // listed statuses are skipped without counting.
                                                            case MakeListPolicy.UndefinedEachProcGrp:
                                                                {
                                                                    string sImagekey = "";
                                                                    switch (MmStatus)
                                                                    {
                                                                        case MigrationLPARStatus.Unknown:
                                                                        case MigrationLPARStatus.Activate:
                                                                        case MigrationLPARStatus.Deactivate:
                                                                        case MigrationLPARStatus.Failure:
                                                                        case MigrationLPARStatus.MigraImpossible:
                                                                        case MigrationLPARStatus.MigraFailure:
                                                                        case MigrationLPARStatus.Rollback:
                                                                        case MigrationLPARStatus.Rollforward:
                                                                        case MigrationLPARStatus.ActivateWithWWN:
                                                                            continue;

                                                                        case MigrationLPARStatus.Undefined:
                                                                            sImagekey = KEY_IMAGESINDEX_LPAR_UNDEF;
                                                                            break;

                                                                        case MigrationLPARStatus.Recovery:
                                                                            iNumToltalRcvry++;
                                                                            iNumLparRrecov++;
                                                                            continue;

                                                                        case MigrationLPARStatus.MigraProgress:
                                                                            iNumLparMigra++;
                                                                            continue;

                                                                        case MigrationLPARStatus.WWNMigration:
                                                                        case MigrationLPARStatus.WWNUnknown:
                                                                            iNumWWNRecov++;
                                                                            continue;
                                                                    }

                                                                    if (lparinfo.Defined)
                                                                    {
                                                                        tnLpar = tnGrp.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                    }
                                                                    else
                                                                    {
                                                                        tnLpar = tnGrp.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                    }

                                                                    tnLpar.Name = lparinfo.ID;
                                                                    tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);
                                                                    tnLpar.ImageKey = sImagekey;
                                                                    tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                    bAdd = true;
                                                                }
                                                                break;

                                                            // ActiveAndEachProcGrp keeps only Activate, so
                                                            // unlike the Possible policies it drops
                                                            // ActivateWithWWN. WWN, recovery and in-progress
                                                            // LPARs are counted and skipped, so the HVM icon can
                                                            // still show recovery or migration even when none of
                                                            // those LPARs is listed.
                                                            case MakeListPolicy.ActiveAndEachProcGrp:
                                                                {
                                                                    string sImagekey = "";
                                                                    switch (MmStatus)
                                                                    {
                                                                        case MigrationLPARStatus.Unknown:
                                                                        case MigrationLPARStatus.Deactivate:
                                                                        case MigrationLPARStatus.Failure:
                                                                        case MigrationLPARStatus.Undefined:
                                                                        case MigrationLPARStatus.MigraImpossible:
                                                                        case MigrationLPARStatus.MigraFailure:
                                                                        case MigrationLPARStatus.Rollback:
                                                                        case MigrationLPARStatus.Rollforward:
                                                                        case MigrationLPARStatus.ActivateWithWWN:
                                                                            continue;

                                                                        case MigrationLPARStatus.Activate:
                                                                            sImagekey = KEY_IMAGESINDEX_LPAR_ACT;
                                                                            break;

                                                                        case MigrationLPARStatus.WWNMigration:
                                                                        case MigrationLPARStatus.WWNUnknown:
                                                                            iNumWWNRecov++;
                                                                            continue;

                                                                        case MigrationLPARStatus.Recovery:
                                                                            iNumToltalRcvry++;
                                                                            iNumLparRrecov++;
                                                                            continue;

                                                                        case MigrationLPARStatus.MigraProgress:
                                                                            iNumLparMigra++;
                                                                            continue;
                                                                    }

                                                                    if (lparinfo.Defined)
                                                                    {
                                                                        tnLpar = tnGrp.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                    }
                                                                    else
                                                                    {
                                                                        tnLpar = tnGrp.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                    }

                                                                    tnLpar.Name = lparinfo.ID;
                                                                    tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);
                                                                    tnLpar.ImageKey = sImagekey;
                                                                    tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                    bAdd = true;
                                                                }
                                                                break;
                                                        }

                                                        // Only a node actually created gets the status in
                                                        // its Tag; a skipped LPAR leaves tnLpar null and is
                                                        // passed over here.
                                                        if (tnLpar != default(TreeNode))
                                                        {
                                                            tnLpar.Tag = MmStatus;
                                                        }

                                                        //ConCurrentMainte中はCTRLキーを使用してusableSrcを排他で指定する
                                                        if (tnLpar != default(TreeNode) && MmStatus == MigrationLPARStatus.MigraProgress
                                                            && lparinfo.MigraStatusDetail.LparMigSta.MigExecMethod == "CONCURRENT_MAINTENANCE"
                                                            && lparinfo.MigraStatusDetail.LparMigSta.MigSrcDst == "SOURCE")
	                                                    {
		                                                    // The ctxtMSLpar menu goes only on a shown LPAR that
		                                                    // is in progress as the source side of a
		                                                    // concurrent-maintenance migration, matched by the
		                                                    // exact strings CONCURRENT_MAINTENANCE and SOURCE.
		                                                    // The three filtering ProcGrp policies skip
		                                                    // in-progress LPARs before this point, so in the
		                                                    // grouped branch only EachProcGrp can produce such a
		                                                    // node.
		                                                    tnLpar.ContextMenuStrip = ctxtMSLpar;
	                                                    }
                                                    }
                                                }
                                                // Runs once per LPAR number after its scan, letting
                                                // the form process pending window messages while a
                                                // large tree is built; with 16 LPAR numbers it runs
                                                // 16 times per HVM.
                                                System.Windows.Forms.Application.DoEvents();
                                            }
                                            }
                                            break;

                                        default:
                                            {
                                            // The flat layout puts every shown LPAR directly under
                                            // one folder keyed and labelled LPAR. Like the group
                                            // folders, it is created up front and does not set
                                            // bAdd.
                                            TreeNode tnLparRoot = tnHvm.Nodes.Add("LPAR", "LPAR");
                                            tnLparRoot.ImageKey = KEY_IMAGESINDEX_LPAR;
                                            tnLparRoot.SelectedImageKey = tnLparRoot.ImageKey;

                                            bAdd = false;
                                            int iMaxLpar = hvmdata.MaxLPARCnt;
                                            VViewFnc.GetLparList("", hvmdata.ID, out hvmdata.ListLpar);
                                            // This is the same numbering walk as in the grouped
                                            // branch. Here the break after a handled match ends
                                            // the scan for that number at the first list entry not
                                            // skipped by continue.
                                            for (int licount = 1; licount <= iMaxLpar; licount++)
                                            {
                                                foreach (CLparData lparinfo in hvmdata.ListLpar)
                                                {
                                                    if (lparinfo.LparNo == licount)
                                                    {
                                                        TreeNode tnLpar = null;
                                                        MigrationLPARStatus MmStatus = GetMigrationLPARStatus(hvm, lparinfo, m_MMSInfo, m_bActive);

                                                        switch (lvt)
                                                        {
                                                            // All is the flat counterpart of EachProcGrp: every
                                                            // LPAR in range gets a node, its icon follows the
                                                            // status, and recovery, in-progress and WWN states
                                                            // are counted as they are shown.
                                                            case MakeListPolicy.All:
                                                                if (lparinfo.Defined)
                                                                {
                                                                    tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                }
                                                                else
                                                                {
                                                                    tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                }

                                                                tnLpar.Name = lparinfo.ID;
                                                                tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);

                                                                switch (MmStatus)
                                                                {
                                                                    case MigrationLPARStatus.Activate:
                                                                    case MigrationLPARStatus.ActivateWithWWN:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_ACT;
                                                                        break;

                                                                    case MigrationLPARStatus.Deactivate:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_DEACT;
                                                                        break;

                                                                    case MigrationLPARStatus.Failure:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_FAIL;
                                                                        break;

                                                                    case MigrationLPARStatus.MigraImpossible:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_IMPOS;
                                                                        break;

                                                                    case MigrationLPARStatus.Recovery:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_RECOV;
                                                                        iNumToltalRcvry++;
                                                                        iNumLparRrecov++;
                                                                        break;

                                                                    case MigrationLPARStatus.Undefined:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_UNDEF;
                                                                        break;

                                                                    case MigrationLPARStatus.Unknown:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_UNKNOWN;
                                                                        break;

                                                                    case MigrationLPARStatus.MigraProgress:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_MIGRA;
                                                                        iNumLparMigra++;
                                                                        break;

                                                                    case MigrationLPARStatus.MigraFailure:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_MGFAIL;
                                                                        break;

                                                                    case MigrationLPARStatus.WWNMigration:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_WWN_MIGRA;
                                                                        iNumWWNRecov++;
                                                                        break;

                                                                    case MigrationLPARStatus.WWNUnknown:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_WWN_UNKNOWN;
                                                                        iNumWWNRecov++;
                                                                        break;

                                                                    case MigrationLPARStatus.Rollback:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_WWN_ROLLBACK;
                                                                        break;

                                                                    case MigrationLPARStatus.Rollforward:
                                                                        tnLpar.ImageKey = KEY_IMAGESINDEX_WWN_ROLLFORWARD;
                                                                        break;
                                                                }

                                                                tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                bAdd = true;
                                                                break;

                                                            // Recovery lists only LPARs whose status is
                                                            // Recovery, all with the recovery icon, and counts
                                                            // each one into both recovery totals. In-progress
                                                            // and WWN LPARs are counted and skipped. Any other
                                                            // status matches no case, leaves tnLpar null and
                                                            // reaches the break below with no node and no count.
                                                            case MakeListPolicy.Recovery:
                                                                switch (MmStatus)
                                                                {
                                                                    case MigrationLPARStatus.Recovery:
                                                                        {
                                                                            if (lparinfo.Defined)
                                                                            {
                                                                                tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                            }
                                                                            else
                                                                            {
                                                                                tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                            }

                                                                            tnLpar.Name = lparinfo.ID;
                                                                            tnLpar.ImageKey = KEY_IMAGESINDEX_LPAR_RECOV;
                                                                            tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                            tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);
                                                                            // Counting only on this path means that, in this
                                                                            // view, the recovery totals equal the number of
                                                                            // recovery nodes shown.
                                                                            iNumToltalRcvry++;
                                                                            iNumLparRrecov++;
                                                                            bAdd = true;
                                                                        }
                                                                        break;

                                                                    case MigrationLPARStatus.MigraProgress:
                                                                        iNumLparMigra++;
                                                                        continue;

                                                                    case MigrationLPARStatus.WWNMigration:
                                                                        iNumWWNRecov++;
                                                                        continue;

                                                                    case MigrationLPARStatus.WWNUnknown:
                                                                        iNumWWNRecov++;
                                                                        continue;
                                                                }
                                                                break;

                                                            // Possible mirrors PossibleAndEachProcGrp using the
                                                            // flat folder. Activated, deactivated and WWN LPARs
                                                            // are shown; recovery and in-progress ones are only
                                                            // counted.
                                                            case MakeListPolicy.Possible:
                                                                {
                                                                    string sImagekey = "";
                                                                    switch (MmStatus)
                                                                    {
                                                                        case MigrationLPARStatus.Unknown:
                                                                        case MigrationLPARStatus.Failure:
                                                                        case MigrationLPARStatus.Undefined:
                                                                        case MigrationLPARStatus.MigraImpossible:
                                                                        case MigrationLPARStatus.MigraFailure:
                                                                        case MigrationLPARStatus.Rollback:
                                                                        case MigrationLPARStatus.Rollforward:
                                                                            continue;

                                                                        case MigrationLPARStatus.Activate:
                                                                        case MigrationLPARStatus.ActivateWithWWN:
                                                                            sImagekey = KEY_IMAGESINDEX_LPAR_ACT;
                                                                            break;

                                                                        case MigrationLPARStatus.Deactivate:
                                                                            sImagekey = KEY_IMAGESINDEX_LPAR_DEACT;
                                                                            break;

                                                                        case MigrationLPARStatus.WWNMigration:
                                                                            sImagekey = KEY_IMAGESINDEX_WWN_MIGRA;
                                                                            iNumWWNRecov++;
                                                                            break;

                                                                        case MigrationLPARStatus.WWNUnknown:
                                                                            sImagekey = KEY_IMAGESINDEX_WWN_UNKNOWN;
                                                                            iNumWWNRecov++;
                                                                            break;

                                                                        case MigrationLPARStatus.Recovery:
                                                                            iNumToltalRcvry++;
                                                                            iNumLparRrecov++;
                                                                            continue;

                                                                        case MigrationLPARStatus.MigraProgress:
                                                                            iNumLparMigra++;
                                                                            continue;
                                                                    }

                                                                    if (lparinfo.Defined)
                                                                    {
                                                                        tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                    }
                                                                    else
                                                                    {
                                                                        tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                    }

                                                                    tnLpar.Name = lparinfo.ID;
                                                                    tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);

                                                                    tnLpar.ImageKey = sImagekey;
                                                                    tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                    bAdd = true;
                                                                }
                                                                break;

                                                            // Undefined mirrors UndefinedEachProcGrp: only the
                                                            // Undefined status produces a node, and recovery,
                                                            // in-progress and WWN LPARs are counted and skipped.
                                                            case MakeListPolicy.Undefined:
                                                                {
                                                                    string sImagekey = "";
                                                                    switch (MmStatus)
                                                                    {
                                                                        case MigrationLPARStatus.Unknown:
                                                                        case MigrationLPARStatus.Activate:
                                                                        case MigrationLPARStatus.Deactivate:
                                                                        case MigrationLPARStatus.Failure:
                                                                        case MigrationLPARStatus.MigraImpossible:
                                                                        case MigrationLPARStatus.MigraFailure:
                                                                        case MigrationLPARStatus.Rollback:
                                                                        case MigrationLPARStatus.Rollforward:
                                                                        case MigrationLPARStatus.ActivateWithWWN:
                                                                            continue;

                                                                        case MigrationLPARStatus.Undefined:
                                                                            sImagekey = KEY_IMAGESINDEX_LPAR_UNDEF;
                                                                            break;

                                                                        case MigrationLPARStatus.Recovery:
                                                                            iNumToltalRcvry++;
                                                                            iNumLparRrecov++;
                                                                            continue;

                                                                        case MigrationLPARStatus.MigraProgress:
                                                                            iNumLparMigra++;
                                                                            continue;

                                                                        case MigrationLPARStatus.WWNMigration:
                                                                        case MigrationLPARStatus.WWNUnknown:
                                                                            iNumWWNRecov++;
                                                                            continue;
                                                                    }

                                                                    if (lparinfo.Defined)
                                                                    {
                                                                        tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                    }
                                                                    else
                                                                    {
                                                                        tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                    }

                                                                    tnLpar.Name = lparinfo.ID;
                                                                    tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);
                                                                    tnLpar.ImageKey = sImagekey;
                                                                    tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                    bAdd = true;
                                                                }
                                                                break;

                                                            // Activate mirrors ActiveAndEachProcGrp, keeping
                                                            // plain Activate and dropping ActivateWithWWN.
                                                            case MakeListPolicy.Activate:
                                                                {
                                                                    string sImagekey = "";
                                                                    switch (MmStatus)
                                                                    {
                                                                        case MigrationLPARStatus.Unknown:
                                                                        case MigrationLPARStatus.Deactivate:
                                                                        case MigrationLPARStatus.Failure:
                                                                        case MigrationLPARStatus.Undefined:
                                                                        case MigrationLPARStatus.MigraImpossible:
                                                                        case MigrationLPARStatus.MigraFailure:
                                                                        case MigrationLPARStatus.Rollback:
                                                                        case MigrationLPARStatus.Rollforward:
                                                                        case MigrationLPARStatus.ActivateWithWWN:
                                                                            continue;

                                                                        case MigrationLPARStatus.Activate:
                                                                            sImagekey = KEY_IMAGESINDEX_LPAR_ACT;
                                                                            break;

                                                                        case MigrationLPARStatus.WWNMigration:
                                                                        case MigrationLPARStatus.WWNUnknown:
                                                                            iNumWWNRecov++;
                                                                            continue;

                                                                        case MigrationLPARStatus.Recovery:
                                                                            iNumToltalRcvry++;
                                                                            iNumLparRrecov++;
                                                                            continue;

                                                                        case MigrationLPARStatus.MigraProgress:
                                                                            iNumLparMigra++;
                                                                            continue;
                                                                    }

                                                                    if (lparinfo.Defined)
                                                                    {
                                                                        tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : " + lparinfo.Name);
                                                                    }
                                                                    else
                                                                    {
                                                                        tnLpar = tnLparRoot.Nodes.Add(lparinfo.ID, "#" + licount + " : [Undefined]");
                                                                    }

                                                                    tnLpar.Name = lparinfo.ID;
                                                                    tnLpar.ToolTipText = tnLpar.Text + " : " + GetMigrationLPARStatusDiplayMessage(MmStatus, lparinfo.Status);
                                                                    tnLpar.ImageKey = sImagekey;
                                                                    tnLpar.SelectedImageKey = tnLpar.ImageKey;
                                                                    bAdd = true;
                                                                }
                                                                break;

                                                            // Deactivate, Failuer and Defined add no node and
                                                            // touch no counter. bAdd therefore stays false for
                                                            // every HVM, and each HVM node is removed again,
                                                            // leaving chassis nodes with no HVM children.
                                                            case MakeListPolicy.Deactivate:
                                                                break;

                                                            case MakeListPolicy.Failuer:
                                                                break;

                                                            case MakeListPolicy.Defined:
                                                                break;
                                                        }

                                                        // This is the same Tag rule as in the grouped
                                                        // branch: only created nodes carry their status.
                                                        if (tnLpar != default(TreeNode))
                                                        {
                                                            tnLpar.Tag = MmStatus;
                                                        }

                                                        if (tnLpar != default(TreeNode) && MmStatus == MigrationLPARStatus.MigraProgress
                                                            && lparinfo.MigraStatusDetail.LparMigSta.MigExecMethod == "CONCURRENT_MAINTENANCE"
                                                            && lparinfo.MigraStatusDetail.LparMigSta.MigSrcDst == "SOURCE")
                                                        {
                                                            tnLpar.ContextMenuStrip = ctxtMSLpar;
                                                        }
                                                        // Leaves the inner foreach once a matching entry has
                                                        // been handled, so a second list entry with the same
                                                        // LPAR number is not considered. Entries skipped by
                                                        // continue never reach this break, so the scan goes
                                                        // on past them.
                                                        break;
                                                    }
                                                }
                                                // Pumps pending messages once per LPAR number, as in
                                                // the grouped branch.
                                                System.Windows.Forms.Application.DoEvents();
                                            }
                                            }
                                            break;
                                    }

                                    // Equal LastRefreshTime and UpdateTime count as a connected
                                    // HVM and lead to the status-based icon. Any difference gives
                                    // the disconnect icon and tooltip, and the recovery and
                                    // migration counts are then not reflected on the HVM.
                                    if (hvmdata.LastRefreshTime == hvmdata.UpdateTime)
                                    {
                                        // Recovery outranks the not-supported icon. With recovery
                                        // LPARs the icon is the recovery one and the unsupported
                                        // note is only appended to the tooltip; without them the
                                        // unsupported icon is used.
                                        if (iNumLparRrecov > 0)
                                        {
                                            tnHvm.ImageKey = KEY_IMAGESINDEX_HVM_RECOV;
                                            tnHvm.ToolTipText += " : LPARs requiring recovery";
                                            if (!bConnectStat) tnHvm.ToolTipText += " : Concurrent Maintenance not supported";
                                        }
                                        else
                                        {
                                            if (!bConnectStat)
                                            {
                                                tnHvm.ImageKey = KEY_IMAGESINDEX_HVM_IMPOS;
                                                tnHvm.ToolTipText += " : Concurrent Maintenance not supported";
                                            }
                                        }

                                        // Checked last so the migration icon overrides either icon
                                        // above. For an HVM with one recovery LPAR and two in
                                        // progress, the icon ends as the migration image and the
                                        // tooltip reads the HVM text followed by ' : LPARs
                                        // requiring recovery : Migration in progress'.
                                        if (iNumLparMigra > 0)
                                        {
                                            tnHvm.ImageKey = KEY_IMAGESINDEX_HVM_MIGRA;
                                            tnHvm.ToolTipText += " : Migration in progress";

                                        }
                                    }
                                    else
                                    {
                                        tnHvm.ImageKey = KEY_IMAGESINDEX_HVM_DSCNT;
                                        tnHvm.ToolTipText += " : Disconnect";
                                    }


                                    // Set once after all branches so the selected image follows
                                    // whichever HVM icon was chosen last.
                                    tnHvm.SelectedImageKey = tnHvm.ImageKey;

                                    //新規追加していない(HVMのMax分しかつくっていないなど)なら木をひっこめる
                                    if (!bAdd)
                                    {
                                        // Removes the HVM node when none of its LPARs were added,
                                        // for example when the policy skipped all of them or no
                                        // LPAR is numbered within 1 to MaxLPARCnt. RemoveByKey
                                        // finds the node by the HVM ID, the key it was added with.
                                        tnChas.Nodes.RemoveByKey(hvmdata.ID);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A chassis with no HVMs gets a placeholder child with the undefined-HVM
                        // image instead of being left empty.
                        TreeNode tnAdd = tnChas.Nodes.Add("[Unregistration]");
                        tnAdd.ImageKey = KEY_IMAGESINDEX_HVM_UNDEF;
                        tnAdd.SelectedImageKey = tnAdd.ImageKey;
                    }
                    // Each chassis is expanded after its children are in place, so its HVMs are
                    // visible without a click; HVM nodes themselves are never expanded here.
                    tnChas.Expand();
                }
            }
            else
            {
                // With no chassis, the root's only child is this placeholder, shown with the
                // unknown-blade image.
                TreeNode tnAdd = tn.Nodes.Add("[Unregistration]");
                tnAdd.ImageKey = KEY_IMAGESINDEX_BSUNKNOWN;
                tnAdd.SelectedImageKey = tnAdd.ImageKey;
            }
            // The root is expanded last so the chassis level is visible.
            tn.Expand();

            // Called after the whole tree exists so it sees every node built above.
            SetToolTipToTreeview(SelectTree);
        }
        #endregion
    }
}
