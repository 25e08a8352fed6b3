/*
 * Sets up the migration main form in two modes and adds a few small behaviours.
 * LoadMigrationSelectionForPolicy resets every selector and loads the chassis list. It fetches the
 * migration-managed list only if none is cached, rebuilds both trees, switches their BeforeSelect
 * handlers to the policy variants and lays out the source and destination info grids.
 * LoadMigrationSelection takes a history entry, finds its HVMs, chassis and LPARs, and selects
 * them in the trees with the recorded move turned around. The two HVM after-action check boxes
 * stay mutually exclusive through the shared bHVMxxx_Checked flag, and WndProc appends a value to
 * the title on non-client mouse hover.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using ZalroDex.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.UserForm;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        // Information Load For policy
        public bool LoadMigrationSelectionForPolicy(string PolicyName)
        {
            // CreateTreeViewProc fills this with the count that is shown as LPARs requiring
            // recovery.
            Int32 nGrpNo;

            // Resets the form into add-policy mode for PolicyName and returns true on success. It
            // returns false after showing a warning when the migration list cannot be fetched or
            // any step throws. The form stays disabled for the whole load and is re-enabled on
            // each of the three exit paths, so any new return added here must also set Enabled
            // back to true.
            try
            {
                VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "Call " + VirtLog._Function());

                // Disabled first so the user cannot act on half-reset controls; every exit path
                // below restores it.
                Enabled = false;

                m_strEditPolicyName = PolicyName;
                // m_bActive picks this title and, further down, the heading label: false means a
                // shutdown migration policy, true a concurrent maintenance policy.
                if (!m_bActive)
                {
                    Text = "Add Shutdown Migration [" + m_strEditPolicyName + "] - Virtage Navigator";
                }
                else
                {
                    Text = "Add Concurrent Maintenance [" + m_strEditPolicyName + "] - Virtage Navigator";
                }
                // The distinct back colour together with m_bEdit marks the form as editing a
                // policy rather than running a migration.
                BackColor = COLOR_MAIN_BK_POLICYEDIT;
                m_bEdit = true;

                // All seven combo boxes are emptied and their text blanked so nothing from an
                // earlier load survives; only the chassis combos are refilled below.
                cmbSrcChassis.Items.Clear();
                cmbSrcHVM.Items.Clear();
                cmbSrcLPAR.Items.Clear();
                cmbDstChassis.Items.Clear();
                cmbDstHVM.Items.Clear();
                cmbDstLPAR.Items.Clear();
                cmbDstProcGrp.Items.Clear();

                cmbSrcChassis.Text = "";
                cmbSrcHVM.Text = "";
                cmbSrcLPAR.Text = "";
                cmbDstChassis.Text = "";
                cmbDstHVM.Text = "";
                cmbDstLPAR.Text = "";
                cmbDstProcGrp.Text = "";

                chkRecoverOnly.Checked = false;

                // The run button starts disabled, and its caption is then recomputed for the
                // current state.
                btnDoMigra.Enabled = false;
                TextChangeDoMigraButton();

                splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;

                grpBoxDst.Enabled = true;
                grpBoxSetting.Enabled = true;

                btnWinChg.Visible = false;

                // The "-" text and these tooltips mark both sides as unselected until a tree node
                // is picked.
                txtSelectedLPARSrc.Text = "-";
                txtSelectedLPARDst.Text = "-";
                toolTipCmn.SetToolTip(txtSelectedLPARSrc, "Source LPAR is not selected");
                toolTipCmn.SetToolTip(txtSelectedLPARDst, "Destination LPAR is not selected");

                txtDstProcGrp.Text = "";
                lblDstProcGrpSelect.Visible = false;
                chkAutoDstSelect.Visible = false;

                // m_ListInChassisData is replaced here, and LoadMigrationSelection searches this
                // same list to find the chassis of each HVM.
                VViewFnc.GetChassisList(MySystem, out m_ListInChassisData);

                // EventHistory to ChassisData-----------------------------
                foreach (CChassisData cData in m_ListInChassisData)
                {
                    // Both combos get the same "Chassis : name" entries in list order, so index i
                    // refers to the same chassis in each.
                    cmbSrcChassis.Items.Add("Chassis : " + cData.Name);
                    cmbDstChassis.Items.Add("Chassis : " + cData.Name);
                }

                // Get ALL HVM/LPAR could be Manged by MMS
                if (m_MMSInfo == null)
                {
                    // The list is fetched only while m_MMSInfo is null; later loads reuse the
                    // cached value instead of fetching again.
                    bool bret = ProcessGetMigrationList(ref m_MMSInfo);
                    if (bret == false)
                    {
                        VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return NG : Err=" + "Failed Get Migration List (mms:ls)");

                        MessageBox.Show("Failed Get Migration List (mms:ls)" + "\r\n\r\nCheck the following:\r\n 1. Is the HVM registered?\r\n 2. Is the power switch of the HVM turned on?\r\n 3. Is the network between HVM and your computer connected?\r\n 4. Is the Migration Service activated?\r\n   ( You can check the condition by clicking Setting-Option-Migration Service.)   ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Restored here because this early return skips the Enabled = true at the
                        // end of the method.
                        Enabled = true;
                        return (false);
                    }
                }
                // Configuration Dialog Update
                if (fmConfig != null && (!fmConfig.IsDisposed))
                {
                    // The configuration dialog is given the list only while it exists and is not
                    // disposed.
                    fmConfig.SetMigrationMmsManegedInfo(m_MMSInfo);
                }


                // ProcGroup Select
                nGrpNo = 0;
                // Clearing the remembered clicked node names keeps an earlier selection from being
                // applied to the rebuilt trees.
                m_strClickNodeName_Src = "";
                m_strClickNodeName_Dst = "";

                // create TreeView For Policy
                CreateTreeViewProc(true, true, ref nGrpNo);
                // The count is reported only when it is positive, and zero clears the label; for
                // example 3 gives "LPARs requiring recovery: 3 LPARs".
                if (nGrpNo > 0)
                {
                    lblMigraInfo.Text = "LPARs requiring recovery: " + nGrpNo.ToString() + " LPARs";
                }
                else
                {
                    lblMigraInfo.Text = "";
                }
                
                // Event Handler For Policy
                treeViewSrc.BeforeSelect -= new TreeViewCancelEventHandler(treeViewSrc_BeforeSelect);
                // Each tree loses the normal handler and any earlier policy handler before the
                // policy one is added. Removing a delegate that is not attached does nothing, so
                // repeated loads leave exactly one policy handler per tree.
                treeViewSrc.BeforeSelect -= new TreeViewCancelEventHandler(treeViewSrc_BeforeSelectForPolicy);
                treeViewSrc.BeforeSelect += new TreeViewCancelEventHandler(treeViewSrc_BeforeSelectForPolicy);
                treeViewDst.BeforeSelect -= new TreeViewCancelEventHandler(treeViewDst_BeforeSelect);
                treeViewDst.BeforeSelect -= new TreeViewCancelEventHandler(treeViewDst_BeforeSelectForPolicy);
                treeViewDst.BeforeSelect += new TreeViewCancelEventHandler(treeViewDst_BeforeSelectForPolicy);
           

                // visivilibuty control For Policy
                if (!m_bActive)
                    lblMigraTitle.Text = STR_LBLTXT_MIGRATITLE_ADDSHUTDOWN;
                else
                    lblMigraTitle.Text = STR_LBLTXT_MIGRATITLE_ADDCMAINTE;

                // dummy 
                chkRehearsal.Checked = false;
                // The rehearsal check box is forced off and hidden, so a policy never carries it.
                chkRehearsal.Visible = false;

                // Rehearsal is Disable
                {
                    // Only "migration only" stays selectable: rehearsal and connection test are
                    // disabled and their options group is greyed out.
                    rbRehearsal.Enabled = false;

                    // If the network setting of the HVM is missing and is entered in Add Policy, it can not be migrated.
                    // So Policy registration should be invalidated and a message should be displayed.

                    rbConnectTest.Enabled = false; // temporarily

                    rbMigrationOnly.Checked = true;

                    grpBoxReheaOpt.Enabled = false;
                }

                // show log button is disable
                {
                    // No run exists yet in policy mode, so the rollback and system log views are
                    // disabled.
                    btnShowRollback.Enabled = false;
                    btnShowSysLog.Enabled = false;
                }

                // dgvSrcInfo, dgvDstInfo
                dgvSrcInfo.Rows.Clear();
                // Rows 0 to 20 are labelled below, so the count added here must give at least 21
                // rows; otherwise the indexing throws and the load ends in the catch block.
                dgvSrcInfo.Rows.Add(PROCID_MIGRATION_EXPORTHVMINFOBF_SRC);
                dgvSrcInfo.Rows[0].Cells[0].Value = "Chassis";
                dgvSrcInfo.Rows[1].Cells[0].Value = "Chassis Type";
                dgvSrcInfo.Rows[2].Cells[0].Value = "HVM ID";
                dgvSrcInfo.Rows[3].Cells[0].Value = "HVM IP Address";
                dgvSrcInfo.Rows[4].Cells[0].Value = "HVM Product Name";
                dgvSrcInfo.Rows[5].Cells[0].Value = "HVM CPU Total";
                dgvSrcInfo.Rows[6].Cells[0].Value = "HVM Memory Total";
                dgvSrcInfo.Rows[7].Cells[0].Value = "HVM Memory Remain";
                dgvSrcInfo.Rows[8].Cells[0].Value = "Migration Version";
                dgvSrcInfo.Rows[9].Cells[0].Value = "HVM Operating Mode";
                dgvSrcInfo.Rows[10].Cells[0].Value = "LPAR #";
                dgvSrcInfo.Rows[11].Cells[0].Value = "LPAR Name";
                dgvSrcInfo.Rows[12].Cells[0].Value = "Status";
                dgvSrcInfo.Rows[13].Cells[0].Value = "Ded CPU";
                dgvSrcInfo.Rows[14].Cells[0].Value = "Shr CPU";
                dgvSrcInfo.Rows[15].Cells[0].Value = "Group #";
                dgvSrcInfo.Rows[16].Cells[0].Value = "Group Name";
                dgvSrcInfo.Rows[17].Cells[0].Value = "Memory Assign";
                dgvSrcInfo.Rows[18].Cells[0].Value = "Guest OS Type";
                dgvSrcInfo.Rows[19].Cells[0].Value = "Guest OS IP Address";
                dgvSrcInfo.Rows[20].Cells[0].Value = "Guest OS User ID";
                // Change header background color
                dgvSrcInfo.Rows[0].Cells[0].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                // Rows are banded by level, colouring both the label and the value column: rows
                // 0–1 chassis, rows 2–9 HVM, rows 10–20 LPAR.
                dgvSrcInfo.Rows[0].Cells[1].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvSrcInfo.Rows[1].Cells[0].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvSrcInfo.Rows[1].Cells[1].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvSrcInfo.Rows[2].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[2].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[3].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[3].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[4].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[4].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[5].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[5].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[6].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[6].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[7].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[7].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[8].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[8].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[9].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[9].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvSrcInfo.Rows[10].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[10].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[11].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[11].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[12].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[12].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[13].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[13].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[14].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[14].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[15].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[15].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[16].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[16].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[17].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[17].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[18].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[18].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[19].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[19].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[20].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvSrcInfo.Rows[20].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Copying each cell's colours into its selection colours makes a selected cell
                // look unselected, so the grid reads as a static table.
                foreach (DataGridViewRow r in dgvSrcInfo.Rows)
                {
                    foreach (DataGridViewCell c in r.Cells)
                    {
                        c.Style.SelectionBackColor = c.Style.BackColor;
                        c.Style.SelectionForeColor = c.Style.ForeColor;
                    }
                }
                dgvDstInfo.Rows.Clear();
                // The destination grid stops at row 10 ("LPAR #"), so it shows the chassis and HVM
                // fields plus the LPAR number, without the source's per-LPAR details.
                dgvDstInfo.Rows.Add(11);
                dgvDstInfo.Rows[0].Cells[0].Value = "Chassis";
                dgvDstInfo.Rows[1].Cells[0].Value = "Chassis Type";
                dgvDstInfo.Rows[2].Cells[0].Value = "HVM ID";
                dgvDstInfo.Rows[3].Cells[0].Value = "HVM IP Address";
                dgvDstInfo.Rows[4].Cells[0].Value = "HVM Product Name";
                dgvDstInfo.Rows[5].Cells[0].Value = "HVM CPU Total";
                dgvDstInfo.Rows[6].Cells[0].Value = "HVM Memory Total";
                dgvDstInfo.Rows[7].Cells[0].Value = "HVM Memory Remain";
                dgvDstInfo.Rows[8].Cells[0].Value = "Migration Version";
                dgvDstInfo.Rows[9].Cells[0].Value = "HVM Operating Mode";
                dgvDstInfo.Rows[10].Cells[0].Value = "LPAR #";
                // Change header background color
                dgvDstInfo.Rows[0].Cells[0].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                // Same banding as the source grid: rows 0–1 chassis, rows 2–9 HVM, row 10 LPAR.
                dgvDstInfo.Rows[0].Cells[1].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvDstInfo.Rows[1].Cells[0].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvDstInfo.Rows[1].Cells[1].Style.BackColor = COLOR_INFOBACK_CHASSIS;
                dgvDstInfo.Rows[2].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[2].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[3].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[3].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[4].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[4].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[5].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[5].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[6].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[6].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[7].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[7].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[8].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[8].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[9].Cells[0].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[9].Cells[1].Style.BackColor = COLOR_INFOBACK_HVM;
                dgvDstInfo.Rows[10].Cells[0].Style.BackColor = COLOR_INFOBACK_LPAR;
                dgvDstInfo.Rows[10].Cells[1].Style.BackColor = COLOR_INFOBACK_LPAR;
                // Same selection-colour copy as for the source grid.
                foreach (DataGridViewRow r in dgvDstInfo.Rows)
                {
                    foreach (DataGridViewCell c in r.Cells)
                    {
                        c.Style.SelectionBackColor = c.Style.BackColor;
                        c.Style.SelectionForeColor = c.Style.ForeColor;
                    }
                }

                if (fmConfig != null && (!fmConfig.IsDisposed))
                {
                    // The dialog is refreshed, then both LPAR object IDs are blanked before
                    // fmConfigUpdate, so it reflects no source or destination selection.
                    fmConfig.ConfigUpdate();

                    SrcLparObjID = "";
                    DstLparObjID = "";
                    fmConfigUpdate();
                }

                // Called with null because no LPAR is selected yet; the apply and forced controls
                // stay disabled until one is.
                LoadGuestOSInfo(null);
                btnApplyGuestOS.Enabled = false;
                chkForced.Enabled = false;

                // Mode Check
                Text = VirtGuiLib.GetOpeModeTitle(VirtGlobal.VNaviMode, Text);
                ReflectVNaviOpeMode(VirtGlobal.VNaviMode);
            }
            catch (Exception ex)
            {
                // An exception is logged twice, once as a full trace and once with message, source
                // and stack. The user is then warned, and false is returned with the form
                // re-enabled.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::LoadMigrationSelectionForPolicy()");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);

                MessageBox.Show("Failed ! : " + VirtLog._Function(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Enabled = true;
                return (false);
            }
            // Reached only on success.
            Enabled = true;

            VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return OK");
            return (true);
        }
        // Information Dispaly For History
        public bool LoadMigrationSelection(CMigrationHistoryEntry cmhe)
        {
            // Prepares a reverse migration from a history entry and returns true when everything
            // is found and selected. It returns false without a message as soon as an HVM,
            // chassis, LPAR, processor group list or tree node cannot be found, or the method is
            // unknown. Controls changed before such a failure keep their new values.
            CChassisData cSrcData = null;
            CChassisData cDstData = null;

            CHvmData cSrcHData;
            CHvmData cDstHData;

            CLparData cSrcLparData;
            CLparData cDstLparData;

            List<CLparData> l = null;
            List<CLparData> ls = null;
            List<CProcGroupData> ld = null;

            // Both HVMs are looked up by the IP addresses stored in the history, and either lookup
            // failing ends the load.
            VirtResult result = VViewFnc.GetHvmList(cmhe.SrcHvmIp, out cSrcHData);
            if (result != VirtResult.SUCCESS) return (false);
            result = VViewFnc.GetHvmList(cmhe.DstHvmIp, out cDstHData);
            if (result != VirtResult.SUCCESS) return (false);

            CHvmData tmpHVM = null;
            // Each chassis is asked for an HVM at the source and destination locations, and it
            // matches only if that HVM also has the same IP. Example: if both HVMs are in chassis
            // A, the first check sets cDstData while cSrcData is still null, then the second sets
            // cSrcData and breaks.
            foreach (CChassisData cd in m_ListInChassisData)
            {
                result = VViewFnc.GetHvmDataByCidBno(cd.SerialNo, cDstHData.Location, out tmpHVM);
                if (result == VirtResult.SUCCESS && tmpHVM.HvmIP == cDstHData.HvmIP)
                {
                    cDstData = cd;
                    if (cSrcData != null) break;
                }
                result = VViewFnc.GetHvmDataByCidBno(cd.SerialNo, cSrcHData.Location, out tmpHVM);
                if (result == VirtResult.SUCCESS && tmpHVM.HvmIP == cSrcHData.HvmIP)
                {
                    cSrcData = cd;
                    if (cDstData != null) break;
                }
            }
            // An empty chassis list leaves both null and returns false, so the list must be filled
            // before this is called.
            if (cSrcData == null || cDstData == null) return (false);


            // The LPARs are matched by number within each HVM's own list, and a missing LPAR on
            // either side ends the load.
            result = VViewFnc.GetLparList(MySystem, cDstHData.ID, out l);
            if (result != VirtResult.SUCCESS) return (false);
            result = VViewFnc.GetLparList(MySystem, cSrcHData.ID, out ls);
            if (result != VirtResult.SUCCESS) return (false);
            cDstLparData = l.Find(x => (x.LparNo == cmhe.DstLparNo));
            cSrcLparData = ls.Find(x => (x.LparNo == cmhe.SrcLparNo));
            if (cDstLparData == null || cSrcLparData == null) return (false);

            // Processor groups come from the history's source HVM, which is the destination of the
            // reverse move; they prefill the destination group below.
            result = VViewFnc.GetProcGroupData(cSrcHData.ID, out ld);
            if (result != VirtResult.SUCCESS) return (false);

            // The history's destination chassis, HVM and LPAR are searched in the source tree, and
            // its source in the destination tree, turning the recorded move around.
            TreeNode t1 = SearchTreeViewName(treeViewSrc, cDstData.ID, cDstHData.ID, cDstLparData.ID);
            TreeNode t2 = SearchTreeViewName(treeViewDst, cSrcData.ID, cSrcHData.ID, cSrcLparData.ID);

            // Each found node must belong to the tree it was searched in.
            if (t1.TreeView != treeViewSrc) return (false);
            if (t2.TreeView != treeViewDst) return (false);

            // bTreeViewNotSelect is false while the nodes are selected here and is set back to
            // true only at the successful end.
            bTreeViewNotSelect = false;

            // Each combo name is stored before its SelectedNode assignment, which raises that
            // tree's selection events.
            m_strChangeComboName_Src = t1.Name;
            treeViewSrc.SelectedNode = t1;
            m_strChangeComboName_Dst = t2.Name;
            treeViewDst.SelectedNode = t2;

            switch (cmhe.Method)
            {
            case MigrationMethod.shutdown:
                {
                    // For a shutdown migration the destination is activated only when the
                    // history's source LPAR was active, restoring its earlier state.
                    rdbtnShutdown.Checked = true;

                    if (cmhe.SrcLparStatus == STATUS_STR_LPAR_ACT)
                        chkActDstLPAR.Checked = true;
                    else
                        chkActDstLPAR.Checked = false;

                    // Auto shutdown is preset only when the LPAR being moved back is active and
                    // has an IP address, user ID and a Windows or Linux guest; its guest OS
                    // details are then loaded. When the LPAR is not active, the check box keeps
                    // its current value.
                    if (cDstLparData.Status == STATUS_STR_LPAR_ACT)
                    {
                        if (!string.IsNullOrEmpty(cDstLparData.IPAddress) && !string.IsNullOrEmpty(cDstLparData.UserID) &&
                            (cDstLparData.OsType == OsTypeId.OS_WINDOWS || cDstLparData.OsType == OsTypeId.OS_LINUX))
                        {
                            chkAutoShutdown.Checked = true;

                            LoadGuestOSInfo(cDstLparData);
                        }
                        else
                        {
                            chkAutoShutdown.Checked = false;
                        }
                    }

                    break;
                }

            case MigrationMethod.cmaintenance:
                {
                    rdbtnActive.Checked = true;
                    break;
                }

            case MigrationMethod.standby:
                {
                    rdbtnStandby.Checked = true;
                    break;
                }

            default:
                // Any other method makes the entry unusable and ends the load.
                return (false);
            }

            // The history's source group number is looked up on the history's source HVM. When
            // found it is shown as "#no : name" in the destination group combo; no match leaves
            // the combo unchanged.
            CProcGroupData g = ld.Find(x => (x.ProcGroupNo == cmhe.ProcGroupNoSrc));
            if (g != null)
            {
                cmbDstProcGrp.Text = "#" + g.ProcGroupNo + " : " + g.GroupName;
            }

            // History Infomation Load
            Text = "Reverse Migration [" + cmhe.EventTime.ToString() + "] - Virtage Navigator";
            // The title shows the event time in the default culture format, while the label uses
            // the fixed yyyy/MM/dd HH:mm:ss form.
            lblHisDate.Text = cmhe.EventTime.ToString("yyyy/MM/dd HH:mm:ss");

            // The move line and status icon are filled only for migration operations; other types
            // leave lblHisSrc as it was.
            if (cmhe.OpeType == MigOpeType.Migration || cmhe.OpeType == MigOpeType.Migration)
            {
                // Group suffixes are left out when the number is empty or "*". For example, HVM 1
                // LPAR 3 named web in group 2, moved to HVM 2 LPAR 5 with group "*", reads "1 #3 :
                // web (Group#2)    ===>    2 #5".
                lblHisSrc.Text = "      " + cmhe.SrcHvmId.ToString() + " #" + cmhe.SrcLparNo.ToString() + " : " + cmhe.LparName
                    + ((!string.IsNullOrEmpty(cmhe.ProcGroupNoSrc) && string.Compare(cmhe.ProcGroupNoSrc.ToString(), "*") != 0) ? (" (Group#" + cmhe.ProcGroupNoSrc.ToString() + ")") : "")
                    + "    ===>    " + cmhe.DstHvmId.ToString() + " #" + cmhe.DstLparNo.ToString()
                    + ((!string.IsNullOrEmpty(cmhe.ProcGroupNo) && string.Compare(cmhe.ProcGroupNo.ToString(), "*") != 0) ? (" (Group#" + cmhe.ProcGroupNo.ToString() + ")") : "");
                // The icon follows the LPAR status recorded in the history; any status other than
                // active or deactivated gets the unknown icon.
                switch (cmhe.SrcLparStatus)
                {
                case STATUS_STR_LPAR_ACT:
                    lblHisSrc.ImageKey = KEY_IMAGESINDEX_LPAR_ACT;
                    break;
                case STATUS_STR_LPAR_DEA:
                    lblHisSrc.ImageKey = KEY_IMAGESINDEX_LPAR_DEACT;
                    break;
                default:
                    lblHisSrc.ImageKey = KEY_IMAGESINDEX_LPAR_UNKNOWN;
                    break;
                }
            }

            // The options line starts from the method's display text, and each later item gets a
            // ", " prefix only when text already precedes it.
            string strBuf = MigraTypeDtoV(cmhe.Method);
            // Guest shutdown and destination activation items apply only to methods other than
            // standby and concurrent maintenance.
            if (cmhe.Method != MigrationMethod.standby &&
                cmhe.Method != MigrationMethod.cmaintenance)
            {
                if (cmhe.GuestOSShutdown == true)
                {
                    if (strBuf.Length > 0)
                        strBuf += ", ";
                    strBuf += "Shutdown source LPAR";
                    // The suffix shows how the guest was shut down: "(power button)" when forced
                    // in the history, otherwise "(remote-Forced)" or "(remote)" from the LPAR's
                    // current FShutdown, or "(remote-?)" when that LPAR has no ID.
                    if (cmhe.ForceShutdown == true)
                        strBuf += "(power button)";
                    else if (!string.IsNullOrEmpty(cDstLparData.ID))
                    {
                        if(cDstLparData.FShutdown == true)
                            strBuf += "(remote-Forced)";
                        else
                            strBuf += "(remote)";
                    }
                    else
                        strBuf += "(remote-?)";
                }
                if (cmhe.Method == MigrationMethod.shutdown)
                {
                    if (strBuf.Length > 0)
                        strBuf += ", ";
                    strBuf += "Activate destination LPAR";
                }
            }

            // Only reboot and shutdown after-actions add text; any other value adds nothing.
            switch (cmhe.AfterHvmAction)
            {
            case AfterHVMAction.Reboot:
                if (strBuf.Length > 0)
                    strBuf += ", ";
                strBuf += "Reboot source HVM";
                break;

            case AfterHVMAction.Shutdown:
                if (strBuf.Length > 0)
                    strBuf += ", ";
                strBuf += "Shutdown source HVM";
                break;

            default:
                break;
            }
            // Example: a shutdown entry with guest shutdown, no forced power-off, FShutdown set
            // and a reboot after-action gives the method text, then ", Shutdown source
            // LPAR(remote-Forced), Activate destination LPAR, Reboot source HVM".
            lblHisOpt.Text = strBuf;

            bTreeViewNotSelect = true;
            return true;
        }




        // event:bHVMxxx_Checked
        private void chkHVMShutdown_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps at most one of the two HVM after-action boxes checked. Unchecking the other
            // box raises its CheckedChanged handler, which sees bHVMxxx_Checked set and returns at
            // once, so the two handlers do not bounce between each other.
            try
            {
                if (bHVMxxx_Checked == true) return;
                bHVMxxx_Checked = true;

                if (chkHVMReboot.Checked == true)
                    chkHVMReboot.Checked = false;
            }
            finally
            {
                // The finally clears the flag on every exit, including the early return.
                bHVMxxx_Checked = false;
            }
        }
        // event:bHVMxxx_Checked
        private void chkHVMReboot_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the shutdown handler: checking reboot clears shutdown under the same flag.
            try
            {
                if (bHVMxxx_Checked == true) return;
                bHVMxxx_Checked = true;

                if (chkHVMShutdown.Checked == true)
                    chkHVMShutdown.Checked = false;
            }
            finally
            {
                bHVMxxx_Checked = false;
            }
        }


        
        // event is occuring behind "ShowDialog"
        protected override void WndProc(ref Message m)
        {
            // On each non-client mouse hover message, a comma and the message's LParam, cut to 32
            // bits, are appended to the current title.
            int n = (int)m.Msg;

            switch (n)
            {
            // rename title
            case 0x02A0: // WM_NCMOUSEHOVER
                this.Text = this.Text + "," + ((Int32)(m.LParam)).ToString();
                break;
            }

            // Every message, including the hover one, still goes to the base handler so normal
            // window behaviour is kept.
            base.WndProc(ref m);

        }

        private void timerToolTip_Tick(object sender, EventArgs e)
        {

        }
    }
}
