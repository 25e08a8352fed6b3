/*
 * Runs one LPAR migration described by a MigraListPara as a sequence of numbered steps and records
 * the outcome. MakeProcessList builds the step list, and a FormProgressDisplay (new or resumed)
 * shows it while the loop hands each step ID to its Process* handler, stopping at the first step
 * that returns false. Flags shared across iterations (bMigraCorrect, bAutoShutdownCheck,
 * bMigraExecute, bForce, method) let later steps skip work or change behaviour based on earlier
 * ones. On failure, the error branch reverses auto shutdown, runs after-migration dumps and
 * post-processes the remaining steps. Afterwards the method checks for duplicated MAC addresses
 * and WWNs, swaps LPAR accounts when the migration itself succeeded, and writes a migration
 * history entry built from mlPara and the shared m_MigraStatus.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;


using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Adapter;
using ZalroDex.Adapter.OS;


namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        /// <summary>
        /// Migration 実行
        /// </summary>
        private Boolean ExecuteMigrationForPolicy(MigraListPara mlPara, ref ErrorInfomarionMigration ErrInfoMigra, ref FormProgressDisplay frmPD) {
            // Result of the most recent step. It stays false until a step assigns it, and after
            // the loop it chooses between the success and failure history entries and becomes the
            // return value.
            Boolean bRet = false;

            CChassisData ccdSrc, ccdDst;
            CHvmData chdSrc, chdDst;
            CLparData cldSrc, cldDst;
            // Physical NIC ports behind the migration paths. They stay null when mlPara has no
            // path on that side, and that null is what the history entry receives.
            CPhyNicPortData cpndMigraPathSrc = null;
            CPhyNicPortData cpndMigraPathDst = null;

            ZalroDex.Common.CMigrationHistoryEntryParam mhepParam;

            // Step list shared with the progress form. iNowIdx is the index of the step being run;
            // the error branch uses it to find later steps and to choose where post-processing
            // starts.
            List<MigraProgressList> lsProcList;
            int iNowIdx;

            ELparStatus parentLparstatus = ELparStatus.Deactivated;

            // Placeholders only: the setup before the loop reassigns method from MigraType, and
            // steps 4, 5 and 12 reassign both values. Whatever they hold at the end is written to
            // the history entry's Method and ForceShutdown.
            MigrationMethod method = MigrationMethod.shutdown;
            bool bForce = false;

            // Setting with a default of true. When it is false, every export-HVM-information step
            // (21 to 24, 35 and 36) is marked skipped, and the error branch runs no
            // after-migration dump.
            bool bExecExportHVMInfo = VirtInitialValue.GetBoolInitialValue("Exec ExportHVMInfo", true);

            // warningMessage receives the warning text from the combined after-migration dump
            // (step 36). Only the success history entry stores it, as WarningMsg.
            string warningMessage = "";
            string beforeWarningMessage = "";
            string errorWarningMessage = "";

            // Retry counts and intervals for the dumps taken before migration, read from settings
            // with the defaults shown. They are passed to steps 21, 22 and 35.
            MigraRetrySetting settingBf = new MigraRetrySetting();
            settingBf.DumpRetryCount_HvmBusy = VirtInitialValue.GetIntInitialValue("Dump Retry Count Bfr", 16);
            settingBf.DumpRetryInterval_HvmBusy = VirtInitialValue.GetIntInitialValue("Dump Retry Interval Bfr", 3000);
            settingBf.DumpRetryCount_OtherDump = VirtInitialValue.GetIntInitialValue("Dump Retry Count2 Bfr", 60);
            settingBf.DumpRetryInterval_OtherDump = VirtInitialValue.GetIntInitialValue("Dump Retry Interval2 Bfr", 3000);
            settingBf.DumpRetryCount_Else = VirtInitialValue.GetIntInitialValue("Dump Retry Count3 Bfr", 0);
            settingBf.DumpRetryInterval_Else = VirtInitialValue.GetIntInitialValue("Dump Retry Interval3 Bfr", 1000);

            // Same retry settings for the after-migration dumps, used by steps 23, 24 and 36 and
            // by the error-path dumps. The only default that differs from settingBf is
            // DumpRetryCount_Else: 5 here against 0 before.
            MigraRetrySetting settingAt = new MigraRetrySetting();
            settingAt.DumpRetryCount_HvmBusy = VirtInitialValue.GetIntInitialValue("Dump Retry Count Aft", 16);
            settingAt.DumpRetryInterval_HvmBusy = VirtInitialValue.GetIntInitialValue("Dump Retry Interval Aft", 3000);
            settingAt.DumpRetryCount_OtherDump = VirtInitialValue.GetIntInitialValue("Dump Retry Count2 Aft", 60);
            settingAt.DumpRetryInterval_OtherDump = VirtInitialValue.GetIntInitialValue("Dump Retry Interval2 Aft", 3000);
            settingAt.DumpRetryCount_Else = VirtInitialValue.GetIntInitialValue("Dump Retry Count3 Aft", 5);
            settingAt.DumpRetryInterval_Else = VirtInitialValue.GetIntInitialValue("Dump Retry Interval3 Aft", 1000);

            // An exception anywhere in this block ends the run. The catch logs it, shows a message
            // box and returns false. If the exception is thrown before the history section, no
            // history entry is added.
            try {
                // リスト作成
                ccdSrc = mlPara.ccdSrc;
                ccdDst = mlPara.ccdDst;
                chdSrc = mlPara.chdSrc;
                chdDst = mlPara.chdDst;
                cldSrc = mlPara.cldSrc;
                cldDst = mlPara.cldDst;
                cpndMigraPathSrc = null;
                cpndMigraPathDst = null;
                // The NIC port is looked up in that side's HVM data by the path's PCI segment,
                // bus, device and function. A null path leaves the port null.
                if (mlPara.MPSrc != null) {
                    cpndMigraPathSrc = chdSrc.GetPhyNicPort(
                        mlPara.MPSrc.PCI_Seg, mlPara.MPSrc.PCI_Bus, mlPara.MPSrc.PCI_Dev, mlPara.MPSrc.PCI_Fnc
                    );
                }
                if (mlPara.MPDst != null) {
                    cpndMigraPathDst = chdDst.GetPhyNicPort(
                        mlPara.MPDst.PCI_Seg, mlPara.MPDst.PCI_Bus, mlPara.MPDst.PCI_Dev, mlPara.MPDst.PCI_Fnc
                    );
                }

                // ErrInfoMigra gets a fresh object on every run, so the caller's reference holds
                // only this run's error data. Here it is passed to ProcessShutdown, and it
                // receives a copy of m_MigraStatus when step 5 fails.
                ErrInfoMigra = new ErrorInfomarionMigration();

                // Migration 履歴に記録する情報を保持
                mhepParam = new ZalroDex.Common.CMigrationHistoryEntryParam();
                // The source LPAR status is taken before any step runs, so the history records the
                // state the LPAR was in when the migration began.
                mhepParam.SrcLparStatus = cldSrc.Status;

                // Logs the whole request. The source group prints as "#" plus ProcGroupNo, or
                // "none" when that is empty. The "-Forced" suffix appears only when the shutdown
                // type is remote and bForced is set.
                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "<------- execute Migration : " +
                    (!string.IsNullOrEmpty(mlPara.PolicyName) ? "<Policy=" + mlPara.PolicyName + "> " : "") +
                    "[Source] Chassis=" + ccdSrc.Name +
                    ", HVM=" + chdSrc.Name +
                    ", LPAR=#" + cldSrc.LparNo.ToString() + " " + cldSrc.Name +
                    ", Group=" + (!string.IsNullOrEmpty(cldSrc.ProcGroupNo) ? "#" + cldSrc.ProcGroupNo : "none") +
                    ", Migration Path=" + (mlPara.MPSrc == null ? "-" :
                        (mlPara.MPSrc.Name + "(PCIAddr=" + FormMigrationPath.MakePCIAddress(mlPara.MPSrc) + ",IPAddr=" + mlPara.MPSrc.IPAddress + ",SubnetMask=" + mlPara.MPSrc.SubMask + ",VLANID=" + mlPara.MPSrc.VLanID + ")")
                    ) +
                    ": [Destination] Chassis=" + ccdDst.Name +
                    ", HVM=" + chdDst.Name +
                    ", LPAR=#" + cldDst.LparNo.ToString() + " " + cldDst.Name +
                    ", Group=#" + mlPara.ProcGroupNo.ToString() +
                    ", Migration Path=" + (mlPara.MPDst == null ? "-" :
                        (mlPara.MPDst.Name + "(PCIAddr=" + FormMigrationPath.MakePCIAddress(mlPara.MPDst) + ",IPAddr=" + mlPara.MPDst.IPAddress + ",SubnetMask=" + mlPara.MPDst.SubMask + ",VLANID=" + mlPara.MPDst.VLanID + ")")
                    ) +
                    ": [Setting] Migration Type=" + mlPara.MigraType +
                    ", Action Type=" + mlPara.ActionType +
                    ", After Migration HVM Action=" + mlPara.AfterHvmAction.ToString() +
                    ", Shutdown Guest OS=" + mlPara.bAutoShutdown.ToString() +
                    "(" + mlPara.ShutdownType +
                    ((mlPara.ShutdownType == TYPE_SHUTDOWNTYPE_REMOTE) ? (mlPara.bForced? "-Forced" : "") : "") +
                    ")"
                );

                // The loop below reads each entry's iMigraProcID. The handlers write each step's
                // outcome back through iStateID and strState.
                lsProcList = new List<MigraProgressList>();
                // 処理順及び戻り値(0:成功-1:失敗)の順に保持
                MakeProcessList(mlPara, ref lsProcList);
                // 処理リスト格納
                if (frmPD == null || frmPD.IsDisposed)
                {
                    // A new progress form is built when none exists or the previous one was
                    // disposed. Otherwise ResumeProgress loads the new endpoints and step list
                    // into the existing form, so a caller that passes the same form across calls
                    // keeps one window.
                    frmPD = new FormProgressDisplay(ccdSrc, chdSrc, cldSrc, ccdDst, chdDst, cldDst, lsProcList);

                    //処理手順画面
                    if (m_fmPolMain != null)
                    {
                        //移行実行がポリシー管理から呼ばれた場合
                        frmPD.Left = m_fmPolMain.Left + ((m_fmPolMain.Width - frmPD.Width) / 2);
                        // The form is centred horizontally over the policy window. Top is set to
                        // the policy window's vertical middle, so the progress form's top edge
                        // sits there, not its centre. For example, a policy window at Top 100 with
                        // Height 400 puts the form's top at 300.
                        frmPD.Top = m_fmPolMain.Top + (m_fmPolMain.Height / 2);
                        frmPD.Owner = m_fmPolMain;
                    }
                    else
                    {
                        //移行実行がポリシー管理を介さず呼ばれた場合
                        frmPD.Owner = this;
                    }

                    frmPD.fmMain = this;
                }
                else
                {
                    // The reused form keeps its owner and fmMain from when it was created; only
                    // its data is replaced.
                    frmPD.ResumeProgress(ccdSrc, chdSrc, cldSrc, ccdDst, chdDst, cldDst, lsProcList);
                }
                
                // Show is called for new and reused forms alike.
                frmPD.Show();

                iNowIdx = 0;

                parentLparstatus = ELparStatus.Deactivated;
                // bMigraCorrect becomes true once the migration action succeeds, either in step 5
                // or through step 12's ref argument. From then on, steps 0, 1, 5 and 13 are marked
                // skipped, and after the loop the flag triggers the account swap.
                bool bMigraCorrect = false;
                // bMigraExecute is set only when step 5 starts an active migration. The error
                // branch uses it to decide whether the after-migration dumps are forced.
                bool bMigraExecute = false;
                // bAutoShutdownCheck is set by step 13 and cleared by a successful step 14. While
                // it is true, any failure reverses the auto-shutdown setting.
                bool bAutoShutdownCheck = false;

                // 移行タイプ
                if (mlPara.MigraType == TYPE_MIGRAMETHOD_ACTIVE) {
                    // Gives method a value from MigraType even if no migration step runs, so the
                    // history has one. ACTIVE maps to cmaintenance; every other type maps to
                    // shutdown.
                    method = MigrationMethod.cmaintenance;
                } else {
                    method = MigrationMethod.shutdown;
                }

                bForce = false;

                // ***********************
                // 現在行以下の処理を実行
                // ***********************
                for (iNowIdx = 0; iNowIdx < lsProcList.Count; iNowIdx++)
                {
                    // The step ID selects the handler. Every handler gets the form, the list and
                    // the index so it can update that step's status on the display. An ID with no
                    // case leaves bRet as the previous step set it, and the failure check below
                    // then acts on that value.
                    int iIndex = lsProcList[iNowIdx].iMigraProcID;
                    switch (iIndex)
                    {
                        case 8:     //*** Source Parent Status Check(LPAR)
                            // Source側のLPAR情報読み込み
                            bRet = ProcessGetLPARStatus(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, cldSrc.LparNo, chdSrc.SrcIP, ref parentLparstatus);
                            break;
                        case 7:     //*** PreCheck(事前処理)
                            //デアクティブ調査処理
                            bRet = ProcessDeactConf(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, cldSrc.LparNo, chdSrc.SrcIP);
                            break;

                        case 0:     //*** Shutdown
                            if (!bMigraCorrect)
                            {
                                // Target for the guest OS shutdown. The OS type, address and login
                                // come from mlPara, and mlPara.bForced is passed as VariableFlg.
                                OSAdapter.TargetInfo vTarget = new OSAdapter.TargetInfo();
                                vTarget.OsId = mlPara.GuestType;
                                vTarget.TargetIPAddress = mlPara.GuestIP;
                                vTarget.TargetUserName = mlPara.GuestID;
                                vTarget.TargetPassword = mlPara.GuestPass;
                                vTarget.VariableFlg = mlPara.bForced;
                                vTarget.ConnectType = OsConnectType.OS_SHUTDOWN;

                                bRet = ProcessShutdown(ref frmPD, ref lsProcList, iNowIdx, vTarget, default(ELparStatus), ref ErrInfoMigra);
                            }
                            else
                            {
                                // Once the migration has succeeded, the guest shutdown is marked
                                // skipped instead of being run.
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;

                        case 1:     //*** Shutdown確認
                            if (!bMigraCorrect)
                            {
                                bRet = ProcessShutdownConfirm(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, cldSrc.LparNo, chdSrc.SrcIP, mlPara);
                            }
                            else
                            {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;

                        case 2:     //*** Source LPAR Check
                            bRet = ProcessCheckLPARSrc(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, cldSrc.LparNo);
                            break;

                        case 3:     //*** Destination LPAR Check
                            bRet = ProcessCheckLPARDst(ref frmPD, ref lsProcList, iNowIdx, chdDst.HvmIP, cldDst.LparNo);
                            break;

                        case 4:     //*** Migration Rehearsal 予行
                            // The rehearsal chooses the method the same way step 5 does, but it
                            // never forces. STANDBYRESUME, SHUTDOWNREBOOT and unknown types use
                            // shutdown, INACTIVE uses inactive, and ACTIVE uses cmaintenance.
                            switch (mlPara.MigraType) {
                                case TYPE_MIGRAMETHOD_STANDBYRESUME:
                                    method = MigrationMethod.shutdown;
                                    break;
                                case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT:
                                    method = MigrationMethod.shutdown;
                                    break;
                                case TYPE_MIGRAMETHOD_INACTIVE:
                                    method = MigrationMethod.inactive;
                                    break;
                                case TYPE_MIGRAMETHOD_ACTIVE:
                                    method = MigrationMethod.cmaintenance;
                                    break;
                                default:
                                    method = MigrationMethod.shutdown;
                                    break;
                            }
                            // bForce is reset here, so the history records false if this is the
                            // last step to set it.
                            bForce = false;
                            bRet = ProcessMigraRehearsal(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, cldSrc.LparNo, chdDst.HvmIP, cldDst.LparNo, method, mlPara.ProcGroupNo, mlPara);
                            break;

                        case 5:     //*** Migration Action 実行
                            // The real migration runs at most once. If bMigraCorrect is already
                            // true, the step is marked skipped.
                            if (!bMigraCorrect) {
                                switch (mlPara.MigraType) {
                                    case TYPE_MIGRAMETHOD_STANDBYRESUME:
                                        method = MigrationMethod.shutdown;
                                        break;
                                    case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT:
                                        method = MigrationMethod.shutdown;
                                        // Forcing happens only when guest auto shutdown is on with
                                        // the VPON shutdown type, and only for SHUTDOWNREBOOT,
                                        // INACTIVE and unknown types. For example, INACTIVE with
                                        // bAutoShutdown true and ShutdownType VPON gives method
                                        // inactive and bForce true. STANDBYRESUME and ACTIVE leave
                                        // bForce as it was.
                                        if (mlPara.bAutoShutdown && (mlPara.ShutdownType == TYPE_SHUTDOWNTYPE_VPON))
                                        {
                                            bForce = true;
                                        }
                                        break;
                                    case TYPE_MIGRAMETHOD_INACTIVE:
                                        method = MigrationMethod.inactive;
                                        if (mlPara.bAutoShutdown && (mlPara.ShutdownType == TYPE_SHUTDOWNTYPE_VPON))
                                        {
                                            bForce = true;
                                        }
                                        break;
                                    case TYPE_MIGRAMETHOD_ACTIVE:
                                        method = MigrationMethod.cmaintenance;
                                        // Marks that an active (cmaintenance) migration was
                                        // attempted. If the run later fails, this flag makes the
                                        // error branch run the after-migration dumps.
                                        bMigraExecute = true;
                                        break;
                                    default:
                                        method = MigrationMethod.shutdown;
                                        if (mlPara.bAutoShutdown && (mlPara.ShutdownType == TYPE_SHUTDOWNTYPE_VPON))
                                        {
                                            bForce = true;
                                        }
                                        break;
                                }
                                bRet = ProcessMigraReal(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, cldSrc.LparNo, chdDst.HvmIP, cldDst.LparNo, method, bForce, mlPara.ProcGroupNo, mlPara);

                                // On success, the guest-shutdown and auto-shutdown-check steps
                                // that follow are skipped. On failure, the shared m_MigraStatus is
                                // copied into ErrInfoMigra so the caller keeps this run's
                                // migration status.
                                if (bRet) {
                                    bMigraCorrect = true;
                                } else {
                                    ErrInfoMigra.migraStatus = m_MigraStatus.Copy();
                                }
                            } else {
                                // A second step 5 in the list after a success is only marked
                                // skipped.
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;

                        // This step chooses method and bForce the same way as the rehearsal.
                        // ProcessMigraRealNew sets bMigraCorrect itself through its ref argument.
                        // Unlike step 5, it does not set bMigraExecute or copy the status into
                        // ErrInfoMigra.
                        case 12:    //*** Migration Rehearsal 予行(新規)
                            switch (mlPara.MigraType) {
                                case TYPE_MIGRAMETHOD_STANDBYRESUME:
                                    method = MigrationMethod.shutdown;
                                    break;
                                case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT:
                                    method = MigrationMethod.shutdown;
                                    break;
                                case TYPE_MIGRAMETHOD_INACTIVE:
                                    method = MigrationMethod.inactive;
                                    break;
                                case TYPE_MIGRAMETHOD_ACTIVE:
                                    method = MigrationMethod.cmaintenance;
                                    break;
                                default:
                                    method = MigrationMethod.shutdown;
                                    break;
                            }
                            bForce = false;
                            bRet = ProcessMigraRealNew(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, cldSrc.LparNo, chdDst.HvmIP, cldDst.LparNo, method, mlPara.ProcGroupNo, mlPara, ref bMigraCorrect);
                            break;

                        // Refreshes the data of both HVMs by their IDs. This step runs whether or
                        // not the migration has succeeded.
                        case 6:     //*** Refresh List
                            bRet = ProcessRefresh(ref frmPD, ref lsProcList, iNowIdx, chdSrc.ID, chdDst.ID);

                            break;

                        // ProcessCheckAutoShutdown sets bAutoShutdownCheck when the auto-shutdown
                        // state will need reversing later. The step is skipped once the migration
                        // has succeeded.
                        case 13:    //*** Check Auto Shutdown
                            if (!bMigraCorrect) {
                                bRet = ProcessCheckAutoShutdown(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, cldSrc.LparNo, chdSrc.SrcIP, ref bAutoShutdownCheck);
                            } else {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;
                        case 14:    //*** Reverse Auto Shutdown
                            if (bAutoShutdownCheck) {
                                bRet = ProcessReverseAutoShutdown(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, chdSrc.SrcIP);
                                // Clearing the flag after a successful reversal stops the error
                                // branch from reversing it a second time.
                                if (bRet) bAutoShutdownCheck = false;
                            } else {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;

                        // Steps 18 and 19 act only on the source HVM, addressed by its HvmIP.
                        case 18:    //*** Shutdown Source
                            bRet = ProcessHVMShutdown(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP);
                            break;

                        case 19:    //*** Reboot
                            bRet = ProcessHVMReboot(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP);
                            break;

                        case 21:    //*** Export HVM Information(before) Source
                            // Steps 21 to 24 dump one side each. The "src" or "dst" tag and the
                            // file-name heads choose the side and whether this is the before set
                            // or the after set.
                            if (bExecExportHVMInfo) {
                                bRet = ProcessExportHVMInfo(ref frmPD, ref lsProcList, iNowIdx, mlPara, "src", STR_FILEHEAD_BF_CNF_SRC, STR_FILEHEAD_BF_DMP_SRC, settingBf);
                            } else {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;
                        case 22:    //*** Export HVM Information(before) Destination
                            if (bExecExportHVMInfo) {
                                bRet = ProcessExportHVMInfo(ref frmPD, ref lsProcList, iNowIdx, mlPara, "dst", STR_FILEHEAD_BF_CNF_DST, STR_FILEHEAD_BF_DMP_DST, settingBf);
                            } else {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;
                        case 23:    //*** Export HVM Information(after) Source
                            if (bExecExportHVMInfo) {
                                bRet = ProcessExportHVMInfo(ref frmPD, ref lsProcList, iNowIdx, mlPara, "src", STR_FILEHEAD_AT_CNF_SRC, STR_FILEHEAD_AT_DMP_SRC, settingAt);
                            } else {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;
                        case 24:    //*** Export HVM Information(after) Destination
                            if (bExecExportHVMInfo) {
                                bRet = ProcessExportHVMInfo(ref frmPD, ref lsProcList, iNowIdx, mlPara, "dst", STR_FILEHEAD_AT_CNF_DST, STR_FILEHEAD_AT_DMP_DST, settingAt);
                            } else {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;

                        // Steps 35 and 36 dump both sides in one handler. This before-migration
                        // variant reports problems as Error, and its result decides whether the
                        // run continues.
                        case 35:    //*** Export HVM Information(before) Source && Destination
                            if (bExecExportHVMInfo) {
                                bRet = ProcessExportHVMInfo2(frmPD, lsProcList, iNowIdx, mlPara,
                                    STR_FILEHEAD_BF_CNF_SRC, STR_FILEHEAD_BF_DMP_SRC,
                                    STR_FILEHEAD_BF_CNF_DST, STR_FILEHEAD_BF_DMP_DST,
                                    settingBf,
                                    MigraProcessState.Error, out beforeWarningMessage);
                            } else {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;
                        case 36:    //*** Export HVM Information(after) Source && Destination
                            if (bExecExportHVMInfo) {
                                bRet = ProcessExportHVMInfo2(frmPD, lsProcList, iNowIdx, mlPara,
                                    STR_FILEHEAD_AT_CNF_SRC, STR_FILEHEAD_AT_DMP_SRC,
                                    STR_FILEHEAD_AT_CNF_DST, STR_FILEHEAD_AT_DMP_DST,
                                    settingAt,
                                    MigraProcessState.Warning, out warningMessage);
                                // The after-migration dump never fails the run: bRet is forced to
                                // true, and any problem text stays in warningMessage for the
                                // success history entry.
                                bRet = true;
                            } else {
                                bRet = ProcessSkip(ref frmPD, ref lsProcList, iNowIdx);
                            }
                            break;

                        // Steps 30 to 34 apply migration settings and take mlPara by ref. Whatever
                        // they assign to mlPara is what later steps and the history entry read.
                        case 30:    //*** Migration Setting for Time out
                            bRet = ProcessSetMigrationTimeout(ref frmPD, ref lsProcList, iNowIdx, ref mlPara);
                            break;
                        case 31:    //*** Migration Setting for HBA support check disable
                            bRet = ProcessDisableHbaSupportCheck(ref frmPD, ref lsProcList, iNowIdx, ref mlPara);
                            break;
                        case 32:    //*** Migration Setting for HBA login time out
                            bRet = ProcessSetHbaLoginTimeout(ref frmPD, ref lsProcList, iNowIdx, ref mlPara);
                            break;
                        case 33:    //*** Migration Setting as migration options
                            bRet = ProcessSetMigrationOptions(ref frmPD, ref lsProcList, iNowIdx, ref mlPara);
                            break;
                        case 34:    //*** Migration Setting for VRAM transfer
                            bRet = ProcessSetVramSetting(ref frmPD, ref lsProcList, iNowIdx, ref mlPara);
                            break;
                    }

                    // First failing step. The branch below cleans up and then breaks out, so no
                    // later step in the list runs through the switch.
                    if (!bRet) {
                        //エラー処理
                        if (bAutoShutdownCheck) {
                            // If step 13 changed auto shutdown and step 14 has not yet reversed
                            // it, the change is reversed here before any other cleanup.
                            ProcessReverseAutoShutdownForError(ref frmPD, ref lsProcList, iNowIdx, chdSrc.HvmIP, chdSrc.SrcIP);
                        }

                        bool dumpAfterCheck = false;
                        // After-migration dumps are forced only when an active migration was
                        // started but did not succeed. They are also skipped when the status
                        // equals the value of PROCID_MIGRATION_SETMIGRATIONTIMEOUT cast to
                        // VirtResult.
                        if (bMigraExecute && !bMigraCorrect && m_MigraStatus.Status != (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT) {
                            if (bExecExportHVMInfo) {
                                //After用処理でハマっているので、強引にスキップ復帰させる。
                                lsProcList[iNowIdx].iStateID = -1;
                                lsProcList[iNowIdx].strState = MigraProcessState.Error.ToString();

                                //After系処理を行う。
                                bool srcDumpCheck = false;
                                bool dstDumpCheck = false;

                                // Each after-dump step runs only if it appears later in the list.
                                // FindIndex returns -1 when the step is absent, which is never
                                // greater than iNowIdx.
                                int dumpProceccIdSrc = lsProcList.FindIndex(x => x.iMigraProcID == PROCID_MIGRATION_EXPORTHVMINFOAT_SRC);
                                if (dumpProceccIdSrc > iNowIdx) {
                                    srcDumpCheck = ProcessExportHVMInfoForError(ref frmPD, ref lsProcList, dumpProceccIdSrc, mlPara, "src", STR_FILEHEAD_AT_CNF_SRC, STR_FILEHEAD_AT_DMP_SRC, settingAt);
                                }

                                int dumpProceccIdDst = lsProcList.FindIndex(x => x.iMigraProcID == PROCID_MIGRATION_EXPORTHVMINFOAT_DST);
                                if (dumpProceccIdDst > iNowIdx) {
                                    dstDumpCheck = ProcessExportHVMInfoForError(ref frmPD, ref lsProcList, dumpProceccIdDst, mlPara, "dst", STR_FILEHEAD_AT_CNF_DST, STR_FILEHEAD_AT_DMP_DST, settingAt);
                                }

                                // dumpAfterCheck is true only if both separate dumps succeeded. A
                                // missing src or dst step leaves its flag false, so the combined
                                // result stays false.
                                if (srcDumpCheck == true) {
                                    if (dstDumpCheck == true) {
                                        dumpAfterCheck = true;
                                    }
                                }

                                // When the combined after-dump step is listed later, its result
                                // replaces dumpAfterCheck. Its warning text goes to
                                // errorWarningMessage.
                                int dumpProceccId = lsProcList.FindIndex(x=>x.iMigraProcID == PROCID_MIGRATION_EXPORTHVMINFOAT);
                                if (dumpProceccId > iNowIdx) {
                                    dumpAfterCheck = ProcessExportHVMInfo2(frmPD, lsProcList, dumpProceccId, mlPara,
                                        STR_FILEHEAD_AT_CNF_SRC, STR_FILEHEAD_AT_DMP_SRC,
                                        STR_FILEHEAD_AT_CNF_DST, STR_FILEHEAD_AT_DMP_DST,
                                        settingAt,
                                        MigraProcessState.Warning, out errorWarningMessage);
                                }
                            }
                        }

                        // Refresh and duplicate checks are skipped when the status equals the
                        // timeout-setting ID cast to VirtResult.
                        if (m_MigraStatus.Status != (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT) {
                            // Looks for a migration step (ID 5 or
                            // PROCID_MIGRATION_MIGRATIONREAL_NEW) whose iStateID is anything other
                            // than 0, the success value in the list. When one exists, the HVM
                            // refresh and the duplicate checks follow.
                            if (lsProcList.Find(x =>
                                    (x.iMigraProcID == 5 && x.iStateID != 0) ||
                                    (x.iMigraProcID == PROCID_MIGRATION_MIGRATIONREAL_NEW && x.iStateID != 0)) != null) {
                                // The error-path HVM refresh runs unless the after-migration dumps
                                // succeeded.
                                if (!dumpAfterCheck) {
                                    ProcessHVMRefreshForError(mlPara);
                                }

                                // Both MAC checks share errVNicMacInfos, and both WWN checks share
                                // errHbaInfoes, by ref. Each list therefore collects duplicates
                                // from the destination LPAR and from the source. The condition
                                // reads a list's Count only alongside a successful check result.
                                List<CLogHbaInfoData> errHbaInfoes = null;
                                List<CVNicMacAllData> errVNicMacInfos = null;
                                VirtErrInfo errCheckInfo;
                                VirtResult errCheckResult1 = VHvmCnfFnc.CheckRepeatedMacAddress(mlPara.chdDst.HvmIP, mlPara.cldDst.LparNo, ref errVNicMacInfos, out errCheckInfo);
                                VirtResult errCheckResult2 = VHvmCnfFnc.CheckRepeatedMacAddress(mlPara.chdSrc.HvmIP, mlPara.cldSrc.LparNo, ref errVNicMacInfos, out errCheckInfo);
                                VirtResult errCheckResult3 = VHvmCnfFnc.CheckRepeatedHbaWWN(mlPara.chdDst.HvmIP, mlPara.cldDst.LparNo, ref errHbaInfoes, out errCheckInfo);
                                VirtResult errCheckResult4 = VHvmCnfFnc.CheckRepeatedHbaWWNAll(mlPara.chdSrc.HvmIP, ref errHbaInfoes, out errCheckInfo);
                                if ((errCheckResult3.isSuccess() && errHbaInfoes.Count > 0) || (errCheckResult4.isSuccess() && errHbaInfoes.Count > 0) || (errCheckResult1.isSuccess() && errVNicMacInfos.Count > 0) || (errCheckResult2.isSuccess() && errVNicMacInfos.Count > 0)) {
                                    // The dialog is shown modeless with the policy form as owner,
                                    // so the error flow goes on without waiting for the user.
                                    FormConfigCheck frmErrConfigCheck = new FormConfigCheck(errVNicMacInfos, errHbaInfoes, m_fmPolMain);
                                    frmErrConfigCheck.ErrorMessage = "Any of WWNs or MAC addresses assigned to a destination LPAR are duplicated.\r\nReset the duplicated WWNs or MAC addresses and retry.\r\n\r\nDuplicated items are shown below.";
                                    frmErrConfigCheck.Show(m_fmPolMain);
                                }
                            }
                        }

                        if (m_MigraStatus.Status != (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT) {
                            // Post-processing starts at the step after the failed one. It is
                            // skipped for the timeout-setting status too.
                            ProcessPostProcessingForError(ref frmPD, ref lsProcList, iNowIdx + 1);
                        }

                        // The failed step is marked Error, and the whole list is pushed to the
                        // progress form before the loop exits.
                        lsProcList[iNowIdx].iStateID = -1;
                        lsProcList[iNowIdx].strState = MigraProcessState.Error.ToString();
                        frmPD.SetMigrationList(lsProcList);

                        break;
                    }
                }

                // On success the duplicate MAC and WWN checks run again. A hit does not change
                // bRet, so the history still records success.
                if (bRet) {
                    List<CLogHbaInfoData> logHbaInfoes = null;
                    List<CVNicMacAllData> logVNicMacInfos = null;
                    VirtErrInfo checkErrInfo;
                    VirtResult checkResult1 = VHvmCnfFnc.CheckRepeatedMacAddress(mlPara.chdDst.HvmIP, mlPara.cldDst.LparNo, ref logVNicMacInfos, out checkErrInfo);
                    VirtResult checkResult2 = VHvmCnfFnc.CheckRepeatedMacAddress(mlPara.chdSrc.HvmIP, mlPara.cldSrc.LparNo, ref logVNicMacInfos, out checkErrInfo);
                    VirtResult checkResult3 = VHvmCnfFnc.CheckRepeatedHbaWWN(mlPara.chdDst.HvmIP, mlPara.cldDst.LparNo, ref logHbaInfoes, out checkErrInfo);
                    VirtResult checkResult4 = VHvmCnfFnc.CheckRepeatedHbaWWNAll(mlPara.chdSrc.HvmIP, ref logHbaInfoes, out checkErrInfo);
                    if ((checkResult3.isSuccess() && logHbaInfoes.Count > 0) || (checkResult4.isSuccess() && logHbaInfoes.Count > 0) || (checkResult1.isSuccess() && logVNicMacInfos.Count > 0) || (checkResult2.isSuccess() && logVNicMacInfos.Count > 0)) {
                        FormConfigCheck frmConfigCheck = new FormConfigCheck(logVNicMacInfos, logHbaInfoes, m_fmPolMain);
                        frmConfigCheck.ErrorMessage = "Any of WWNs or MAC addresses assigned to a destination LPAR are duplicated.\r\nReset the duplicated WWNs or MAC addresses and retry.\r\n\r\nDuplicated items are shown below.";
                        frmConfigCheck.Show(m_fmPolMain);
                        // m_fmPolMain is null when the migration was not started from policy
                        // management, and then no SetIsPolicyStop call is made.
                        if (m_fmPolMain != null) {
                            m_fmPolMain.SetIsPolicyStop();
                        }
                    }
                }

                // The account swap depends on bMigraCorrect, not bRet. It therefore also runs when
                // the migration succeeded but a later step failed. A failed swap is only logged as
                // a warning and does not change the result.
                if (bMigraCorrect) {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "    call Exchange LPAR Account (Guest OS) : Source LPAR ID=" + cldSrc.ID + ", Destination LPAR ID=" + cldDst.ID);
                    VirtResult resSwap = VViewFnc.SwapLparAccount(cldSrc.ID, cldDst.ID);
                    if (resSwap == VirtResult.SUCCESS) {
                        VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "    return success");
                    } else {
                        VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine() + "    return Error! : Code=" + resSwap.ToString());
                    }
                }

                // Migration 履歴に記録
                if (bRet) {
                    // Success entry: level Information, ErrorCode 0 and the after-dump warning
                    // text. The message, stage and status still come from m_MigraStatus.
                    ZalroDex.Common.CMigrationHistoryEntry hisMigration = new ZalroDex.Common.CMigrationHistoryEntry();
                    hisMigration.SetCommonData(
                        DateTime.Now, FunctionType.Migration, HistoryLevel.Information
                    );

                    mhepParam.Action = mlPara.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY ?
                        MigrationAction.migration : MigrationAction.migration;
                    mhepParam.AfterHvmAction = mlPara.AfterHvmAction;
                    mhepParam.DstHvmId = mlPara.chdDst.HvmID;
                    mhepParam.DstHvmIp = mlPara.chdDst.HvmIP;
                    mhepParam.DstLparNo = mlPara.cldDst.LparNo;
                    mhepParam.ErrorCode = 0;
                    mhepParam.ErrorMsg = m_MigraStatus.Message;
                    mhepParam.WarningMsg = warningMessage;
                    mhepParam.ForceShutdown = bForce;
                    mhepParam.LparName = mlPara.cldSrc.Name;
                    mhepParam.Method = method;
                    mhepParam.OpeType = mlPara.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY ?
                        MigOpeType.Migration : MigOpeType.Migration;
                    mhepParam.ProcGroupNo = mlPara.ProcGroupNo;
                    mhepParam.ProcGroupNoSrc = mlPara.cldSrc.ProcGroupNo;
                    mhepParam.SrcHvmId = mlPara.chdSrc.HvmID;
                    mhepParam.SrcHvmIp = mlPara.chdSrc.HvmIP;
                    mhepParam.SrcLparNo = mlPara.cldSrc.LparNo;
                    mhepParam.StageInfo = m_MigraStatus.Stage;
                    mhepParam.Status = m_MigraStatus.Status;
                    mhepParam.GuestOSShutdown = mlPara.bAutoShutdown;
                    mhepParam.SrcMigraPath = mlPara.MPSrc;
                    mhepParam.DstMigraPath = mlPara.MPDst;
                    // CopyPhyNicPortData receives null for a side that had no migration path.
                    mhepParam.SrcMigraPathPortDat = CMigraPathPhyNicPortData.CopyPhyNicPortData(cpndMigraPathSrc);
                    mhepParam.DstMigraPathPortDat = CMigraPathPhyNicPortData.CopyPhyNicPortData(cpndMigraPathDst);
                    mhepParam.PolicyName = mlPara.PolicyName;

                    hisMigration.SetMigrationData(mhepParam);
                    // A failed AddEntry is only logged, and the history view is reloaded either
                    // way.
                    VirtResult resEntry = VirtEventHistory.AddEntry(hisMigration);

                    if (resEntry.isError()) {
                        VirtLog.OpeTrace(LogLevel.Error,
                            "Err save Migration History : VirtEventHistory::AddEntry() : code=" + (int)resEntry + "(" + resEntry.ToString() + ")"
                        );
                    }

                    // 履歴ビューリフレッシュ
                    m_fmMain.LoadMigrationHistory();
                } else {
                    // Failure entry: level Warning, except Error when the status equals
                    // PROCID_MIGRATION_DISABLEHBASPTCHK cast to VirtResult. The error code comes
                    // from m_uiErrorCode, and no warning text is stored.
                    ZalroDex.Common.CMigrationHistoryEntry hisMigration = new ZalroDex.Common.CMigrationHistoryEntry();
                    if (m_MigraStatus.Status != (VirtResult)PROCID_MIGRATION_DISABLEHBASPTCHK) {
                        hisMigration.SetCommonData(
                            DateTime.Now, FunctionType.Migration, HistoryLevel.Warning
                        );
                    } else {
                        hisMigration.SetCommonData(
                            DateTime.Now, FunctionType.Migration, HistoryLevel.Error
                        );
                    }

                    mhepParam.Action = mlPara.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY ?
                        MigrationAction.migration : MigrationAction.migration;
                    mhepParam.AfterHvmAction = mlPara.AfterHvmAction;
                    mhepParam.DstHvmId = mlPara.chdDst.HvmID;
                    mhepParam.DstHvmIp = mlPara.chdDst.HvmIP;
                    mhepParam.DstLparNo = mlPara.cldDst.LparNo;
                    // m_uiErrorCode and m_MigraStatus are shared fields, set by the step handlers
                    // during the run.
                    mhepParam.ErrorCode = this.m_uiErrorCode;
                    mhepParam.ErrorMsg = m_MigraStatus.Message;
                    mhepParam.ForceShutdown = bForce;
                    mhepParam.LparName = mlPara.cldSrc.Name;
                    mhepParam.Method = method;
                    mhepParam.OpeType = mlPara.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY ?
                        MigOpeType.Migration : MigOpeType.Migration;
                    mhepParam.ProcGroupNo = mlPara.ProcGroupNo;
                    mhepParam.ProcGroupNoSrc = mlPara.cldSrc.ProcGroupNo;
                    mhepParam.SrcHvmId = mlPara.chdSrc.HvmID;
                    mhepParam.SrcHvmIp = mlPara.chdSrc.HvmIP;
                    mhepParam.SrcLparNo = mlPara.cldSrc.LparNo;
                    mhepParam.StageInfo = m_MigraStatus.Stage;
                    mhepParam.Status = m_MigraStatus.Status;
                    mhepParam.GuestOSShutdown = mlPara.bAutoShutdown;
                    mhepParam.SrcMigraPath = mlPara.MPSrc;
                    mhepParam.DstMigraPath = mlPara.MPDst;
                    mhepParam.SrcMigraPathPortDat = CMigraPathPhyNicPortData.CopyPhyNicPortData(cpndMigraPathSrc);
                    mhepParam.DstMigraPathPortDat = CMigraPathPhyNicPortData.CopyPhyNicPortData(cpndMigraPathDst);
                    mhepParam.PolicyName = mlPara.PolicyName;

                    hisMigration.SetMigrationData(mhepParam);
                    // As in the success branch, a failed history write is only logged and the view
                    // is still reloaded.
                    VirtResult resEntry = VirtEventHistory.AddEntry(hisMigration);

                    if (resEntry.isError()) {
                        VirtLog.OpeTrace(LogLevel.Error,
                            "Err save Migration History : VirtEventHistory::AddEntry() : code=" + (int)resEntry + "(" + resEntry.ToString() + ")"
                        );
                    }

                    // 履歴ビューリフレッシュ
                    m_fmMain.LoadMigrationHistory();
                }

                VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "    result " + (bRet ? "OK" : "NG"));

            } catch (Exception exc) {
                // The exception is logged twice, once in the general trace and once in the
                // migration trace with source and stack, before the user sees a message box.
                VirtLog.ExceptionTrace(exc, "FormMigrationMain");
                VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine() + "return Err=(Exception)" + exc.Message + ", Source=" + exc.Source + ", StackTrace=" + exc.StackTrace);
                MessageBox.Show("The exception error occurred\r\n" + exc.Message, "Execute Policy Migration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An exception gives false whatever the steps returned before it.
                bRet = false;
            }

            VirtLog.Trace(LogType.MigChk, LogLevel.Info, VirtLog._FncLine() + "return");

            // true when the loop ended without a failing step and no exception was thrown. Step 36
            // always counts as success.
            return bRet;
        }
    }
}
