/*
 * Decides whether an LPAR can take part in a migration and drives the migration window's buttons
 * from that decision. CheckParameterForAdd runs chained blade-type, LPAR-count and SR-IOV checks,
 * then checks the management-path selections, and returns a warning level with the message to
 * show. The GetMigrationLPARStatus overloads look up HVM and LPAR data through VViewFnc and all
 * funnel into one static method, which maps either the LPAR's own migration status or its defined
 * and status fields plus MmsManegedInfo records into a MigrationLPARStatus.
 * GetMigrationLPARStatusDiplayMessage turns that value into display text. TextChangeDoMigraButton
 * and ExecuteBtnEnable call the status logic with the current source combo selections, m_MMSInfo
 * and m_bActive to set button captions and enabled states. Tree helpers find nodes by Name or Text
 * in a root, chassis, HVM, group and LPAR hierarchy.
 */
namespace ZalroDex.Migration.UserForm
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using ZalroDex.Migration.Common;
    using ZalroDex.Migration.Function;
    using ZalroDex.Viewer.Common;
    using ZalroDex.Viewer.Function;
    using ZalroDex.Common;
    using System.Security.Cryptography;
    /// <summary> This is a description of Form Main
    /// </summary>
    public partial class FormMigrationMain : Form
    {
        /// <summary>
        /// Returns Information with the default add prompt when every check passes. Checks run in a
        /// fixed order, and the first one that fails overwrites strMsg with its own text plus a
        /// Cancel hint and returns Error, so later checks never run. strMsg is always overwritten,
        /// whatever the caller passed in.
        /// </summary>
        private FormConfirm.WarningLevel CheckParameterForAdd(MigraListPara mlpara, ref string strMsg)
        {
            FormConfirm.WarningLevel retLevel = FormConfirm.WarningLevel.Information;

            string strInputErr = "";

            // This prompt survives only if no check below replaces it.
            strMsg = "To add, click \"OK\".";

            // Maps the list's migration type onto the checker's enum. A MigraType that matches no
            // case keeps the shutdown default, so the checks then judge it as a shutdown/reboot
            // migration. For example, TYPE_MIGRAMETHOD_CONNTEST becomes pathtest.
            MigrationMethod tMigType = MigrationMethod.shutdown;
            switch (mlpara.MigraType)
            {
                case TYPE_MIGRAMETHOD_ACTIVE:
                    tMigType = MigrationMethod.cmaintenance;
                    break;
                case TYPE_MIGRAMETHOD_CONNTEST:
                    tMigType = MigrationMethod.pathtest;
                    break;
                case TYPE_MIGRAMETHOD_INACTIVE:
                    tMigType = MigrationMethod.inactive;
                    break;
                case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT:
                    tMigType = MigrationMethod.shutdown;
                    break;
                case TYPE_MIGRAMETHOD_STANDBYRESUME:
                    tMigType = MigrationMethod.standby;
                    break;
            }
            VirtErrInfo tErr;

            // The blade-type check comes first. On failure, both blade types are printed so the
            // user can see the mismatch.
            VirtResult tRet = VMigraChkFnc.CheckHvmBladeType(mlpara.chdSrc, mlpara.chdDst, tMigType, out tErr);
            if (tRet.isError())
            {
                strMsg = tErr.GetErrorMsg()
                    + "\r\n" + "  Source Blade Type : " + mlpara.chdSrc.BladeType
                    + "\r\n" + "  Destination Blade Type : " + mlpara.chdDst.BladeType
                    + "\r\n" + tErr.GetActionMsg() + "\r\n\r\n"
                    + "To return to the previous page, click \"Cancel\".";

                retLevel = FormConfirm.WarningLevel.Error;
                return retLevel;
            }

            // Second check: maximum LPAR definitions on source and destination, both read with the
            // "LPAR_DEF" key.
            tRet = VMigraChkFnc.CheckHvmMaxDefLpars(mlpara.chdSrc, mlpara.chdDst, tMigType, out tErr);
            if (tRet.isError())
            {
                strMsg = tErr.GetErrorMsg()
                    + "\r\n" + "  Max LPAR Count (Source) : " + mlpara.chdSrc.GetMaxVal("LPAR_DEF")
                    + "\r\n" + "  Max LPAR Count (Destination) : " + mlpara.chdDst.GetMaxVal("LPAR_DEF")
                    + "\r\n" + tErr.GetActionMsg() + "\r\n\r\n"
                    + "To return to the previous page, click \"Cancel\".";
                retLevel = FormConfirm.WarningLevel.Error;
                return retLevel;
            }
            // The SR-IOV check stops the add only when its result equals
            // PROCID_MIGRATION_AUTOSHUTDOWN_CHECK cast to VirtResult. Any other result falls
            // through to the input checks below.
            tRet = VMigraChkFnc.CheckSrIov(mlpara.chdSrc, mlpara.cldSrc, tMigType, out tErr);
            if (tRet == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
            {
                strMsg = tErr.GetErrorMsg() + "\r\n" + tErr.GetActionMsg();
                strMsg = strMsg + "\r\n(You can check the condition by clicking Migration-show config.)";
                strMsg = strMsg + "\r\n\r\n" + "To return to the previous page, click \"Cancel\".";
                return FormConfirm.WarningLevel.Error;
            }
            // Management-path selections are required only for the active (concurrent maintenance)
            // type. If both are missing, the two messages are joined by a line break, source
            // first.
            if (mlpara.MigraType == TYPE_MIGRAMETHOD_ACTIVE)
            {
                if (mlpara.MPSrc == null)
                {
                    strInputErr = ERR_MSG_MIGRA_NotSelectMP_Src;
                }
                if (mlpara.MPDst == null)
                {
                    // The separator is added only when a source message is already present, so a
                    // lone destination message has no leading line break.
                    if (!string.IsNullOrEmpty(strInputErr))
                    {
                        strInputErr = strInputErr + "\r\n";
                    }
                    strInputErr = strInputErr + ERR_MSG_MIGRA_NotSelectMP_Dst;
                }

                if (!string.IsNullOrEmpty(strInputErr))
                {
                    strMsg = strInputErr
                        + "\r\nUnable to perform \"Concurrent Maintenance\".\r\n\r\n"
                        + "To return to the previous page, click \"Cancel\".";
                    retLevel =FormConfirm.WarningLevel.Error;
                    return retLevel;
                }
            }

            // Reaching here means Information and the default "To add" text.
            return retLevel;
        }

        /// <summary>
        /// Looks up the HVM by system name and HVM ID and the LPAR by ID, then uses the form's
        /// m_bActive as the concurrent-maintenance flag. The lookup results are not checked here;
        /// if they leave chd or cld null, the static method's null guard returns Unknown.
        /// </summary>
        private MigrationLPARStatus GetMigrationLPARStatus(string SysName, string HVMID, string LPARID, MmsManegedInfo mmi)
        {
            CHvmData chd;
            VViewFnc.GetHvmDataFacility(SysName, HVMID, out chd);
            CLparData cld;
            VViewFnc.GetLparData(SysName, LPARID, out cld);
            return GetMigrationLPARStatus(chd, cld, mmi, m_bActive);
        }

        /// <summary>
        /// For callers that already hold the HVM data. Only the LPAR is looked up, and the caller
        /// chooses bForCMainte.
        /// </summary>
        private MigrationLPARStatus GetMigrationLPARStatus(string SysName, CHvmData chd, string LPARID, MmsManegedInfo mmi, bool bForCMainte)
        {
            CLparData cld;
            VViewFnc.GetLparData(SysName, LPARID, out cld);
            return GetMigrationLPARStatus(chd, cld, mmi, bForCMainte);
        }

        public FormMigrationMain.MigrationLPARStatus GetMigrationLPARStatus(
              ZalroDex.Viewer.Common.CHvmData chd     // divID
            , ZalroDex.Viewer.Common.CLparData cld    // LPARID
            , ZalroDex.Migration.Common.MmsManegedInfo mmi
            , bool bForCMainte)
        {
            return GetMigrationLPARStatus(MySystem, VViewFnc, chd, cld, mmi, bForCMainte);
        }

        /// <summary>
        /// The form's own system and viewer function are passed by the instance form above;
        /// VirtGuiLib.GetMigrationLPARStatus passes them for windows that have no FormMigrationMain.
        /// </summary>
        public static FormMigrationMain.MigrationLPARStatus GetMigrationLPARStatus(
              string MySystem
            , ZalroDex.Viewer.Function.VirtViewerFunction VViewFnc
            , ZalroDex.Viewer.Common.CHvmData chd     // divID
            , ZalroDex.Viewer.Common.CLparData cld    // LPARID
            , ZalroDex.Migration.Common.MmsManegedInfo mmi
            , bool bForCMainte)
        {
            // Unknown is the result when either data object is null, when an exception is caught,
            // or when no mapping below applies.
            MigrationLPARStatus mls = MigrationLPARStatus.Unknown;
            try
            {
                MmsManegedBladeInfo mbi = null;
                MmsManegedLpInfo mli = null;
                if (chd == null || cld == null)
                    return mls;
                // ハードデバイスから
                if (chd.ListPHba == null)
                {
                    // The list is loaded lazily straight into the chd field, so the caller's
                    // object is filled in and later calls skip the query.
                    VViewFnc.GetPhyHBAListAll(MySystem, chd.ID, out chd.ListPHba);
                }
                if (cld.ListLHba == null)
                {
                    // The LPAR's logical HBA list is cached on cld in the same way. The Activate
                    // branch below searches it.
                    VViewFnc.GetLogHBAPortList(MySystem, chd.ID, cld.ID, out cld.ListLHba);
                }                
                // Status is evaluated only when the HVM data's last refresh time equals its update
                // time. Otherwise the result is MigraImpossible, set in the else branch at the
                // end.
                if (chd.LastRefreshTime == chd.UpdateTime)
                {
                    // When the LPAR carries a migration status other than NotSet, that status is
                    // mapped almost one to one. Otherwise the status is derived from Defined,
                    // Status and the MMS records.
                    if (cld.MigraStatus != LparMigrationStatus.NotSet)
                    {
                        switch (cld.MigraStatus)
                        {
                            // Activate is refined by WWN state. If any logical HBA of this LPAR
                            // sits on a physical port whose WWN status is abnormal, the result is
                            // ActivateWithWWN. For example, abnormal ports {"P1"} and an HBA with
                            // PhyPortID "P1" give ActivateWithWWN; no abnormal ports give
                            // Activate.
                            case LparMigrationStatus.Activate:
                                if (chd.ListLpar == null)
                                {
                                    VViewFnc.GetLparList(MySystem, chd.ID, out chd.ListLpar);
                                }
                                // Fills missing logical HBA lists for every LPAR on the HVM, not
                                // only the LPAR being evaluated, caching them on each CLparData.
                                foreach (CLparData _cld in chd.ListLpar)
                                {
                                    if (_cld.ListLHba == null)
                                    {
                                        VViewFnc.GetLogHBAPortList(MySystem, chd.ID, _cld.ID, out _cld.ListLHba);
                                    }
                                }

                                List<string> tPhyPortIDsWWNStatusAbnormal;
                                chd.GetListPhyHbaPortIDAbnormalWWNStatus(out tPhyPortIDsWWNStatusAbnormal);
                                bool bIsFindPhyPort = false;
                                foreach (string id in tPhyPortIDsWWNStatusAbnormal)
                                {
                                    // List.Find returns null when no HBA of this LPAR uses the
                                    // port. The first hit ends the search.
                                    if (cld.ListLHba.Find(x => x.PhyPortID == id) != null)
                                    {
                                        bIsFindPhyPort = true;
                                        break;
                                    }
                                }
                                if (!bIsFindPhyPort)
                                {
                                    mls = MigrationLPARStatus.Activate;
                                }
                                else
                                {
                                    mls = MigrationLPARStatus.ActivateWithWWN;
                                }
                                break;
                            case LparMigrationStatus.Deactivate:
                                mls = MigrationLPARStatus.Deactivate;
                                break;
                            case LparMigrationStatus.Failure:
                                mls = MigrationLPARStatus.Failure;
                                break;
                            case LparMigrationStatus.Undefine:
                                mls = MigrationLPARStatus.Undefined;
                                break;
                            case LparMigrationStatus.Progress:
                                mls = MigrationLPARStatus.MigraProgress;
                                break;
                            case LparMigrationStatus.Rollback:
                                mls = MigrationLPARStatus.Rollback;
                                break;
                            case LparMigrationStatus.Rollforward:
                                mls = MigrationLPARStatus.Rollforward;
                                break;
                            case LparMigrationStatus.Recovery:
                                mls = MigrationLPARStatus.Recovery;
                                break;
                            case LparMigrationStatus.MigraFailure:
                                mls = MigrationLPARStatus.MigraFailure;
                                break;
                            case LparMigrationStatus.MigraWWN:
                                mls = MigrationLPARStatus.WWNMigration;
                                break;
                            case LparMigrationStatus.UnknownWWN:
                                mls = MigrationLPARStatus.WWNUnknown;
                                break;
                            // Unknown and any status not listed above both map to Unknown.
                            case LparMigrationStatus.Unknown:
                            default:
                                mls = MigrationLPARStatus.Unknown;
                                break;
                        }
                        // In concurrent-maintenance mode on an HVM without support, every mapped
                        // status, including Recovery and Progress, becomes MigraImpossible. The
                        // later bForCMainte block then leaves it unchanged.
                        if (bForCMainte && !chd.IsCMainteSupport)
                        {
                            mls = MigrationLPARStatus.MigraImpossible;
                        }
                    }
                    else
                    {  
                        // No migration status is recorded, so the state comes from whether the
                        // LPAR is defined, its status string and the MMS records.
                        if (cld.Defined)
                        {
                            //状態設定
                            switch (cld.Status)
                            {
                                case STATUS_STR_LPAR_ACT:
                                    // The MMS record is looked up by HVM IP and LPAR number.
                                    // Without a record the LPAR cannot be migrated. NeedRecovery
                                    // outranks MigrationProgress, so a record with both flags true
                                    // yields Recovery.
                                    mli = mmi.SearchLparInfo(chd.HvmIP, cld.LparNo);
                                    if (mli == null)
                                    {
                                        mls = MigrationLPARStatus.MigraImpossible;
                                    } 
                                    else
                                    {
                                        if ((mli.NeedRecovery == false) && (mli.MigrationProgress == false))
                                        {
                                            mls = MigrationLPARStatus.Activate;
                                        }
                                        else
                                        {
                                            if (mli.NeedRecovery)
                                            {
                                                mls = MigrationLPARStatus.Recovery;
                                            }
                                            else
                                            {
                                                mls = MigrationLPARStatus.MigraProgress;
                                            }
                                        }
                                    }
                                    break;
                                // Same rules as the activated case, but a record with neither flag
                                // yields Deactivate.
                                case STATUS_STR_LPAR_DEA:
                                    mli = mmi.SearchLparInfo(chd.HvmIP, cld.LparNo);
                                    if (mli == null)
                                    {
                                        mls = MigrationLPARStatus.MigraImpossible;
                                    }
                                    else
                                    {
                                        if ((mli.NeedRecovery == false) && (mli.MigrationProgress == false))
                                        {
                                            mls = MigrationLPARStatus.Deactivate;
                                        }
                                        else
                                        {
                                            if (mli.NeedRecovery)
                                            {
                                                mls = MigrationLPARStatus.Recovery;
                                            }
                                            else
                                            {
                                                mls = MigrationLPARStatus.MigraProgress;
                                            }
                                        }
                                    }
                                    break;
                                // Failure maps directly with no MMS lookup, so mli stays null and
                                // the debug log below reports "nothing".
                                case STATUS_STR_LPAR_FAI:
                                    mls = MigrationLPARStatus.Failure;
                                    break;
                                default:
                                    mls = MigrationLPARStatus.Unknown;
                                    break;
                            }
                        }
                        else
                        {
                            // For an undefined LPAR, the blade record is found by HVM IP first. No
                            // blade gives MigraImpossible, and a blade with no LPAR record gives
                            // Undefined. Otherwise, a record needing recovery gives Recovery, one
                            // in progress gives MigraProgress, and one with neither flag gives
                            // Unknown.
                            mbi = mmi.SearchBladeInfo(chd.HvmIP);
                            if (mbi == null)
                            {
                                mls = MigrationLPARStatus.MigraImpossible;
                            } else {
                                mli = mbi.SearchLparInfo(cld.LparNo);
                                if (mli == null)
                                {
                                    mls = MigrationLPARStatus.Undefined;
                                }
                                else
                                {
                                    if (mli.NeedRecovery == true)
                                    {
                                        mls = MigrationLPARStatus.Recovery;
                                    }
                                    else
                                    {
                                        if (mli.MigrationProgress == true)
                                        {
                                            mls = MigrationLPARStatus.MigraProgress;
                                        }
                                        else
                                        {
                                            mls = MigrationLPARStatus.Unknown;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    
                    // Covers both branches above. When concurrent maintenance is requested on an
                    // HVM without support, only Recovery, MigraImpossible and MigraProgress are
                    // kept, and every other status becomes MigraImpossible. For example,
                    // Deactivate becomes MigraImpossible, while Recovery stays Recovery.
                    if (bForCMainte)
                    {
                        if (!chd.IsCMainteSupport)
                        {
                            switch (mls)
                            {
                                case MigrationLPARStatus.Recovery:
                                    // 何もしない
                                    break;
                                case MigrationLPARStatus.MigraImpossible:
                                    break;
                                case MigrationLPARStatus.MigraProgress:
                                    break;
                                default:
                                    mls = MigrationLPARStatus.MigraImpossible;
                                    break;
                            }
                        }
                    } 
                }
                else
                {
                    // Stale HVM data, where the refresh and update times differ, is never judged
                    // migratable.
                    mls = MigrationLPARStatus.MigraImpossible; 
                }

                //Have the log for convenient test
                if (mls == MigrationLPARStatus.Unknown)
                {
                    // Only Unknown results are traced, at Debug level, with the defined flag, the
                    // LPAR status and whether an MMS LPAR record was found. When the record
                    // exists, its two flags are added.
                    string strLog = "HVM=" + chd.HvmID
                        + ",LPAR=" + cld.Name + "(#" + cld.LparNo + ") : "
                        + "State=" + mls.ToString()
                        + " : define=" + cld.Defined.ToString()
                        + ", LPARStatus=" + cld.Status.ToString()
                        + ",LS=" + ((mli == null) ? "nothing" : "exist");
                    if (mli != null)
                    {
                        strLog += ", Recovery=" + mli.NeedRecovery.ToString()
                            + ", MigrationProgress=" + mli.MigrationProgress.ToString();
                    }
                    VirtLog.OpeTrace(LogLevel.Debug, strLog);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookups or the mapping is logged and swallowed, and the
                // caller receives Unknown instead of an exception.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain::GetMigrationLPARStatus()");
                mls = MigrationLPARStatus.Unknown;
            }
            return mls;

        }

        /// <summary>
        /// Returns defStatus, or "?" when it is null or empty, for Unknown, Activate, Deactivate,
        /// Failure and any unlisted value. The other statuses are replaced by the form's status
        /// strings. For example, Activate with defStatus "" gives "?", while Recovery always gives
        /// STR_LPAR_STATUS_NEEDEDRECOVERY.
        /// </summary>
        public static string GetMigrationLPARStatusDiplayMessage(MigrationLPARStatus mls, string defStatus)
        {
            string ret = (defStatus != null && defStatus.Length > 0 ? defStatus : "?");
            switch (mls)
            {
                case MigrationLPARStatus.MigraImpossible:
                    ret = FormMigrationMain.STR_LPAR_STATUS_IMPOSSIBLE;
                    break;
                case MigrationLPARStatus.MigraProgress:
                    ret = FormMigrationMain.STR_LPAR_STATUS_MIGRAPROGRESS;
                    break;
                case MigrationLPARStatus.Recovery:
                    ret = FormMigrationMain.STR_LPAR_STATUS_NEEDEDRECOVERY;
                    break;
                case MigrationLPARStatus.Undefined:
                    ret = FormMigrationMain.STR_LPAR_STATUS_UNDEFINED;
                    break;
                case MigrationLPARStatus.MigraFailure:
                    ret = FormMigrationMain.STR_LPAR_STATUS_MIGRAFAILURE;
                    break;
                case MigrationLPARStatus.WWNMigration:
                    ret = FormMigrationMain.STR_LPAR_STATUS_WWN_MIGRA;
                    break;
                case MigrationLPARStatus.WWNUnknown:
                    ret = FormMigrationMain.STR_LPAR_STATUS_WWN_UNKNOWN;
                    break;
                case MigrationLPARStatus.Rollback:
                    ret = FormMigrationMain.STR_LPAR_STATUS_ROLLBACK;
                    break;
                case MigrationLPARStatus.Rollforward:
                    ret = FormMigrationMain.STR_LPAR_STATUS_ROLLFORWARD;
                    break;
                case MigrationLPARStatus.ActivateWithWWN:
                    ret = FormMigrationMain.STR_LPAR_STATUS_ACTWITHWWN;
                    break;
                case MigrationLPARStatus.Unknown:
                case MigrationLPARStatus.Activate:
                case MigrationLPARStatus.Deactivate:
                case MigrationLPARStatus.Failure:
                default:
                    break;
            }
            return ret;

        }

        /// <summary>
        /// Rebuilds the migration parameters from the window's current controls and passes them to
        /// fmConfig when that window exists and is not disposed. The cursor is captured before the
        /// try, so the finally block restores it on early returns and after logged exceptions as
        /// well.
        /// </summary>
        private void fmConfigUpdate()
        {
            Cursor _Cur = this.Cursor;
            // マイグレーション実行に必要な当たり判定をやる
            try
            {
                if (fmConfig == null) return;
                if (fmConfig.IsDisposed) return;


                this.Cursor = Cursors.WaitCursor;

                MigraListPara _mlp;
                // The parameters are always built as a Migration-type execution, whichever button
                // the user will use.
                SetMigraParamFromWindow(MigrationExecuteType.Migration, out _mlp);

                fmConfig.Update(_mlp);
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "FormMigrationMain::fmConfigUpdate()");
            }
            finally
            {
                this.Cursor = _Cur;
            }
        }

        /// <summary>
        /// When called off the UI thread, the call re-enters itself through the synchronous
        /// Control.Invoke, so the checkbox is only ever set on the thread that owns it.
        /// </summary>
        public void ShowConfigChange(bool val)
        {
            if (this.InvokeRequired == true)
            {
                Invoke(new deliShowConfigChange(ShowConfigChange), val);
            }
            else
            {
                chkShowConfig.Checked = val;
            }

        }

        #region UserDefined Methods

        /// <summary>
        /// Starts the recursion at each top-level node, so every node in the tree gets a tooltip.
        /// </summary>
        private void SetToolTipToTreeview(TreeView view)
        {
            foreach (TreeNode node in view.Nodes)
            {
                SetToolTipToNode(node);
            }
        }

        /// <summary>
        /// Existing tooltips are kept. Empty ones copy the node text, then children are handled
        /// depth first, so recursion depth equals the tree depth.
        /// </summary>
        private void SetToolTipToNode(TreeNode oya)
        {
            // toolTipTextが空の場合Textの内容ダイアログ枠でポップアップ表示するため
            if (string.IsNullOrEmpty(oya.ToolTipText))
            {
                oya.ToolTipText = oya.Text;
            }

            foreach (TreeNode ko in oya.Nodes)
            {
                SetToolTipToNode(ko);
            }
        }

        //
        // HVM選択→オブジェクトを受け取りに行く
        //
        // LPAR番号と、ツリーを受け取りLPARノードを返す関数
        private TreeNode SearchTreeViewName(TreeView tv, string ChassisID, string HVMID, string LPARID)
        {
            // When nothing is found or an exception occurs, a new detached TreeNode is returned,
            // never null, so callers get an empty node rather than a null check.
            TreeNode tn = new TreeNode();

            try
            {
                // The path is root node 0, then the child keyed ChassisID, then the child keyed
                // HVMID, then the group nodes, then the LPAR nodes matched by Name. A missing key
                // makes the TreeNodeCollection indexer return null, and the resulting exception is
                // caught and logged. An empty input string skips the search.
                if (!string.IsNullOrEmpty(LPARID) && !string.IsNullOrEmpty(HVMID) && !string.IsNullOrEmpty(ChassisID))
                    foreach (TreeNode TNlpar in tv.Nodes[0].Nodes[ChassisID].Nodes[HVMID].Nodes)
                    {
                        foreach (TreeNode TNlparKYE in TNlpar.Nodes)
                        {
                            if (TNlparKYE.Name == LPARID)
                            {
                                // The match is resolved again through the keyed indexers, and the
                                // first LPAR whose Name matches, across all groups in order, is
                                // returned.
                                tn = tv.Nodes[0].Nodes[ChassisID].Nodes[HVMID].Nodes[TNlpar.Name].Nodes[TNlparKYE.Name];
                                return tn;
                            }
                        }
                    }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "FormMigrationMain::SearchTreeView()");
                return tn;
            }
            return tn;
        }

        //
        // HVM選択→オブジェクトを受け取りに行く
        //
        // グループ名と、ツリーを受け取りグループノードを返す関数
        private TreeNode SearchTreeViewTextG(TreeView tv, string ChassisID, string HVMID, string GroupText)
        {
            TreeNode tn = new TreeNode();

            try
            {
                // Groups are matched by their display Text, not by Name, and the first group node
                // with equal text is returned.
                if (!string.IsNullOrEmpty(GroupText) && !string.IsNullOrEmpty(HVMID) && !string.IsNullOrEmpty(ChassisID))
                    foreach (TreeNode TNlpar in tv.Nodes[0].Nodes[ChassisID].Nodes[HVMID].Nodes)
                    {
                        if (TNlpar.Text == GroupText)
                        {
                            tn = tv.Nodes[0].Nodes[ChassisID].Nodes[HVMID].Nodes[TNlpar.Name];
                            return tn;
                        }
                    }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "FormMigrationMain::SearchTreeView()");
                return tn;
            }
            return tn;
        }

        //
        // HVM選択→オブジェクトを受け取りに行く
        //
        // 名前と、ツリーを受け取りLPARノードを返す関数
        private TreeNode SearchTreeViewText(TreeView tv, string ChassisID, string HVMID, string LPARID)
        {
            // Every level is matched by Text. The deepest level matched is returned: the LPAR if
            // found, else the HVM, else the chassis. For example, a matching chassis and HVM with
            // no matching LPAR text return the HVM node. An empty HVMID returns the chassis node.
            // With no matching chassis, the empty node is returned.
            TreeNode tn = new TreeNode();

            // GroupのテキストはNameと同じだけど、リンクはTextで取ってく
            try
            {
                if (!string.IsNullOrEmpty(ChassisID))
                {
                    foreach (TreeNode TNcha in tv.Nodes[0].Nodes)
                    {
                        if (TNcha.Text == ChassisID)
                        {
                            if (!string.IsNullOrEmpty(HVMID))
                            {
                                foreach (TreeNode TNhvm in TNcha.Nodes)
                                {
                                    if (TNhvm.Text == HVMID)
                                    {

                                        if (!string.IsNullOrEmpty(LPARID))
                                            foreach (TreeNode TNlpar in TNhvm.Nodes)
                                            {
                                                foreach (TreeNode TNlparKYE in TNlpar.Nodes)
                                                {
                                                    if (TNlparKYE.Text == LPARID)
                                                    {
                                                        tn = TNlparKYE;
                                                        return tn;
                                                    }
                                                }
                                            }

                                        tn = TNhvm;
                                        return tn;
                                    }
                                }
                            }
                            tn = TNcha;
                            return tn;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "FormMigrationMain::SearchTreeView()");
                return tn;
            }
            return tn;
        }

        // プロセッサーグループ情報取得
        // 現物から取るの。
        public CProcGroupData GetProcessorGroupInfo(string HVMID, string ProcGrpNo)
        {

            // Empty input or a failed query gives a new empty CProcGroupData, not null, so callers
            // always get an object back.
            if (string.IsNullOrEmpty(HVMID) || string.IsNullOrEmpty(ProcGrpNo))
                return new CProcGroupData();

            List<CProcGroupData> VProcGrps;
            // The processor groups are queried afresh on every call, and nothing is cached.
            VirtResult retPGInfo = VViewFnc.GetProcGroupData(HVMID, out VProcGrps);

            if (retPGInfo != VirtResult.SUCCESS)
                return new CProcGroupData();

            // The first group whose number string equals ProcGrpNo wins. Strings are compared
            // ordinally and case-sensitively with ==.
            foreach (CProcGroupData tCpgd in VProcGrps)
            {
                if (tCpgd.ProcGroupNo == ProcGrpNo)
                {
                    return tCpgd;

                }
            }
            return new CProcGroupData();
        }

        #region イベントハンドラ
        // コンボボックスの更新でMig定義するのに使うボタンのテキスト変更
        private void TextChangeDoMigraButton()
        {
            // SelectedIndex is -1 when nothing is selected, so the range checks below then fall
            // back to Unknown. The chassis index is only range-checked.
            int cmbIndex_ChassisSrc = this.cmbSrcChassis.SelectedIndex;
            int cmbIndex_HvmSrc = this.cmbSrcHVM.SelectedIndex;
            int cmbIndex_LparSrc = this.cmbSrcLPAR.SelectedIndex;

            MigrationLPARStatus mls;

            if (0 <= cmbIndex_ChassisSrc && cmbIndex_ChassisSrc < this.m_ListInChassisData.Count
             && 0 <= cmbIndex_HvmSrc && cmbIndex_HvmSrc < this.m_HVMlistSrc.Count
             && 0 <= cmbIndex_LparSrc && cmbIndex_LparSrc < this.m_LPARlistSrc.Count)
            {
                mls = this.GetMigrationLPARStatus(this.m_HVMlistSrc[cmbIndex_HvmSrc], this.m_LPARlistSrc[cmbIndex_LparSrc], m_MMSInfo, m_bActive);
            }
            else
            {
                mls = MigrationLPARStatus.Unknown;
            }

            // Edit mode takes priority for the caption. Otherwise, a source LPAR needing recovery
            // gets the recovery caption.
            if (m_bEdit)
            {
                btnDoMigra.Text = FormMigrationMain.STR_CAPTION_DOMIGRABUTTON_POLICYEDIT;
            }
            else
            {
                if (mls == MigrationLPARStatus.Recovery)
                {
                    btnDoMigra.Text = FormMigrationMain.STR_CAPTION_DOMIGRABUTTON_RECOV;
                }
                else if (m_bActive)
                {
                    btnDoMigra.Text = FormMigrationMain.STR_CAPTION_DOMIGRABUTTON_SINGLEMIGRA;
                }
                else
                {
                    btnDoMigra.Text = FormMigrationMain.STR_CAPTION_DOMIGRABUTTON_SINGLEMIGRA;
                }
            }

        }

        #region DoMigrationBtn_Click
        /// <summary>
        /// Each button's enabled state combines its IsPossible* check with edit mode, m_bActive and
        /// the selected source LPAR's status, which is computed the same way as for the caption.
        /// </summary>
        private void ExecuteBtnEnable()
        {
            int cmbIndex_ChassisSrc = this.cmbSrcChassis.SelectedIndex;
            int cmbIndex_HvmSrc = this.cmbSrcHVM.SelectedIndex;
            int cmbIndex_LparSrc = this.cmbSrcLPAR.SelectedIndex;

            MigrationLPARStatus mls;

            if (0 <= cmbIndex_ChassisSrc && cmbIndex_ChassisSrc < this.m_ListInChassisData.Count
             && 0 <= cmbIndex_HvmSrc && cmbIndex_HvmSrc < this.m_HVMlistSrc.Count
             && 0 <= cmbIndex_LparSrc && cmbIndex_LparSrc < this.m_LPARlistSrc.Count)
            {
                mls = this.GetMigrationLPARStatus(this.m_HVMlistSrc[cmbIndex_HvmSrc], this.m_LPARlistSrc[cmbIndex_LparSrc], m_MMSInfo, m_bActive);
            }
            else
            {
                mls = MigrationLPARStatus.Unknown;
            }

            // Rehearsal is unavailable in edit mode and for an LPAR needing recovery, even when
            // migration itself is possible.
            if (IsPossibleMigra() == true)
            {
                if (m_bEdit || mls == MigrationLPARStatus.Recovery)
                {
                    btnRehearsal.Enabled = false;
                }
                else
                {
                    btnRehearsal.Enabled = true;
                }
                btnDoMigra.Enabled = true;
                btnConnTest.Enabled = true;
            }
            else
            {
                btnDoMigra.Enabled = false;
                btnRehearsal.Enabled = false;
            }

            // This decides the connection-test button's final state and replaces the value set
            // above. The test needs active mode, no edit mode and a status other than Recovery.
            if (IsPossibleConnTest() == true)
            {
                btnConnTest.Enabled = !m_bEdit && m_bActive && mls != MigrationLPARStatus.Recovery;
            }
            else
            {
                btnConnTest.Enabled = false;
            }

            // Rollback needs active mode, no edit and no pending recovery. A selected LPAR in a
            // WWN migration state enables it directly.
            if (IsPossibleRollback() == true)
            {
                if (m_bEdit || !m_bActive || mls == MigrationLPARStatus.Recovery)
                {
                    btnShowRollback.Enabled = false;
                }
                else if (mls == MigrationLPARStatus.WWNMigration || mls == MigrationLPARStatus.WWNUnknown)
                {
                    btnShowRollback.Enabled = true;
                }
                else
                {
                    // Otherwise the button is enabled only if some LPAR on the selected source HVM
                    // has a MigraWWN or UnknownWWN status. A null LPAR list disables it.
                    List<CLparData> listLpar = this.m_HVMlistSrc[cmbIndex_HvmSrc].ListLpar;
                    btnShowRollback.Enabled = listLpar != null
                        && listLpar.Find(x => x.MigraStatus == LparMigrationStatus.MigraWWN
                                           || x.MigraStatus == LparMigrationStatus.UnknownWWN) != null;
                }
            }
            else
            {
                btnShowRollback.Enabled = false;
            }

            // The system-log button follows the same rule as the connection test.
            if (IsPossibleSysLog() == true)
            {
                btnShowSysLog.Enabled = !m_bEdit && m_bActive && mls != MigrationLPARStatus.Recovery;
            }
            else
            {
                btnShowSysLog.Enabled = false;
            }
        }
        #endregion DoMigrationBtn_Click

        #endregion イベントハンドラ

        #endregion UserDefined Methods
    }
}
