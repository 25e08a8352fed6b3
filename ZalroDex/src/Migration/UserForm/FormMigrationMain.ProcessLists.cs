/*
 * Builds the ordered step lists that the migration progress view works through, and receives the
 * results of remote operations. MakeProcessList, MakeRecoveryProcessList and
 * MakeCancelMigrationProcessList each append MigraProgressList entries to a list the caller
 * supplies. Every entry starts with state ID 0 in the Unexecute state. The steps chosen depend on
 * MigraListPara fields and on two initial-value settings. The eh-prefixed handlers record each
 * result under the syncHandlert lock into shared fields: a slot of m_iNowOpeProcFlg (2 done, 1
 * still running, -1 failed), m_uiErrorCode and the returned data. GetErrorDetaile turns an
 * OsConnectResult from the guest OS connection into the text shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.IO;
using System.Text.RegularExpressions;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Adapter.OS;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// Migration実施クラス
    /// </summary>
    public partial class FormMigrationMain : Form
    {
        /// <summary>
        /// Writes into strMsg a message for the user about a guest OS connection result. The
        /// message has a line of advice, a reason line, then a detail line with the enum name of
        /// result and ErrMsg; a null ErrMsg prints as empty. For example, UserError with a null
        /// ErrMsg ends in "detail:   result=UserError, msg=". Success yields just "success" with no
        /// detail line. Several results share one message through stacked case labels.
        /// </summary>
        private void GetErrorDetaile(OsConnectResult result, string ErrMsg, ref string strMsg)
        {
            try
            {
                switch (result)
                {
                    // 成功
                    case OsConnectResult.Success:
                        strMsg = "success";
                        break;
                    // 注意
                    case OsConnectResult.ShutdownWarning:
                        // Worded as a caution rather than a stop: the message itself tells the
                        // user that processing continues.
                        strMsg = "CAUTION:\r\nCaution of guest OS shutdown process was detected. The process is continued.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（アクセス拒否）
                    case OsConnectResult.AccessRejection:
                    // Access rejection and missing command rights both get the same advice about
                    // the shutdown credentials and authority.
                    case OsConnectResult.NoCommandRight:
                        strMsg = "Check the settings of guest OS information(for remote shutdown) of source LPAR.\r\nAnd is the user ID and password of guest OS of source LPAR correct?\r\n  reason: There is no authority that shutdown.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（不明なエラー）
                    case OsConnectResult.Exception:
                    // Exception and CommandError share the generic restart advice. This text
                    // differs from the default case only in its reason line ("unknown error"
                    // versus "unknown error code").
                    case OsConnectResult.CommandError:
                        strMsg = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n  reason: unknown error\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止(自発的な停止処理中)
                    case OsConnectResult.ExecutedShutdown:
                        strMsg = "The guest OS of the source LPAR is shutting down.\r\nWait until the guest OS ends to shutdown, and retry.\r\n  reason: Because guest OS is shutting down, it is not possible to shutdown.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（プロトコルが合わない or ローカルＯＳで実行）
                    case OsConnectResult.NoExistLinCmd:
                        strMsg = "Check the settings of guest OS information(for remote shutdown) of source LPAR.\r\n  reason: The IP address is invalid or the guest OS of source LPAR is Windows.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（他アプリケーションに占有されているなど）
                    case OsConnectResult.UpdatingManage:
                        strMsg = "Check guest OS of source LPAR.\r\n  reason: Unable to shutdown because the device manager and other programs are being updated.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（ユーザーＩＤかパスワードが不正）
                    case OsConnectResult.UserError:
                        strMsg = "Check the settings of guest OS information(for remote shutdown) of source LPAR.\r\n  reason: The user ID or password is invalid.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（ログインユーザが存在した）
                    case OsConnectResult.UserLogin:
                        strMsg = "Check the guest OS of source LPAR.\r\n  reason: There is a user in login or the login screen is displayed.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（ネットワークが利用できなかった場合）
                    case OsConnectResult.NetworkError:
                        strMsg = "Check the network between guest OS of source LPAR and your computer.\r\n  reason: your computer dosen't connect with the network.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（リカバリのみ）
                    case OsConnectResult.LocalIPAddr:
                        strMsg = "Check the settings of guest OS information(for remote shutdown) of source LPAR.\r\n  reason: The specified IP address is equal to IP address of your computer.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（SSH関連の処理に失敗）
                    case OsConnectResult.NoExistSshCompo:
                        // The advice points the user to the option screen where the SSH component
                        // path is configured.
                        strMsg = "Check the settings of SSH component path.\r\n( You can check the condition by clicking Setting-Option-Other.)\r\n  reason:  The SSH component is not found.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（sshのportが開いてない）
                    case OsConnectResult.NoSSHPort:
                        strMsg = "Check the guest OS of source LPAR.\r\n  reason: The port of the SSH component is not opened.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（VirtageWebAppのその他のエラー）
                    case OsConnectResult.OtherError:
                        strMsg = "Check the guest OS of source LPAR.\r\n  reason: other error occurred.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // sshのタイムアウト
                    case OsConnectResult.ResponseTimeout:
                        // Shares the network-check advice with NetworkError; only the reason line
                        // differs.
                        strMsg = "Check the network between guest OS of source LPAR and your computer.\r\n  reason: response timeout.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // 中止（RPCが繋がらない）
                    case OsConnectResult.RPCUnavailable:
                        // The only case that lists numbered checks: address, network, firewall and
                        // guest OS type.
                        strMsg = "Check the following.\r\n 1. Is the IP address of guest OS of source LPAR correct?\r\n 2. Is the network between HVM and your computer connected?\r\n 3. Is the settings of firewall of guest OS of source LPAR correct?\r\n 4. Is the guest OS of source LPAR Windows?\r\n  reason: RPC Unavailable.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                    // Reached for any OsConnectResult not named above. The result still appears in
                    // the detail line, by name, or as its number if the value is undefined in the
                    // enum.
                    default:
                        strMsg = "The unexpected error occurred while executing it.\r\nReboot the program and retry.\r\n  reason: unknown error code.\r\n\r\n  detail:   result=" + result + ", msg=" + ((ErrMsg != null) ? ErrMsg : "");
                        break;
                }
            }
            catch (Exception e)
            {
                // On any exception the trace is logged and strMsg becomes an empty string, so
                // callers get an empty message instead of an exception.
                VirtLog.ExceptionTrace(e, "FormMigrationMain::GetErrorDetaile()");
                strMsg = "";
            }

        }

        /// <summary>
        /// Appends to lst, in execution order, the steps for one migration described by mlpara.
        /// Nothing is removed, so entries already in lst stay ahead of the new ones. The plan
        /// depends on MigraType (connection test, shutdown-type or HVM-running), ActionType
        /// (rehearsal, migration or both), the auto-shutdown settings, two initial values and
        /// AfterHvmAction. A null lst returns at once with no steps added.
        /// </summary>
        private void MakeProcessList(MigraListPara mlpara, ref List<MigraProgressList> lst)
        {
            if (lst == null) return;
            // Read with a default of false. When true, HVM configuration backups become separate
            // source and destination steps placed first and last in the live plan; when false, one
            // combined step sits on each side of Migration. The flag has no effect on the
            // shutdown-type or connection-test plans.
            bool OldFlag = VirtInitialValue.GetBoolInitialValue("Old ExportHVMInfo", false);
            MigraProgressList wkmp;

            // Migration実施事前条件チェック時工程リスト
            if (mlpara.MigraType == TYPE_MIGRAMETHOD_CONNTEST)
            {
                // A connection test plans exactly one step and returns here. It therefore gets no
                // source or destination checks, no refresh step and no after-HVM action.
                wkmp = null;
                wkmp = new MigraProgressList();
                wkmp.iMigraProcID = PROCID_MIGRATION_CONNECTTEST;
                wkmp.strProcess = "Test - Migration Path";
                // The detail names only the two HVMs, e.g. "[Source] A => [Destination] B" when
                // the HvmIDs are A and B. This entry, the rehearsal entry and the ID 5 Migration
                // entries are the only ones given MigraType.
                wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " => [Destination] " + mlpara.chdDst.HvmID;
                wkmp.iStateID = 0;
                wkmp.strState = MigraProcessState.Unexecute.ToString();
                wkmp.MigraType = mlpara.MigraType;
                lst.Add(wkmp);
                return;
            }

            // Source LPAR状態確認
            wkmp = null;
            // Every plan other than the connection test begins with the source LPAR check (ID 2),
            // followed by the destination HVM check (ID 3).
            wkmp = new MigraProgressList();
            wkmp.iMigraProcID = 2;
            wkmp.strProcess = "Check Source LPAR";
            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " - Migration Executable is confirmed.";
            wkmp.iStateID = 0;
            wkmp.strState = MigraProcessState.Unexecute.ToString();
            lst.Add(wkmp);

            // Destination HVM状態確認
            wkmp = null;
            wkmp = new MigraProgressList();
            wkmp.iMigraProcID = 3;
            wkmp.strProcess = "Check Destination HVM";
            wkmp.strDetaile = "[Destination] " + mlpara.chdDst.HvmID + " - Migration Executable is confirmed.";
            wkmp.iStateID = 0;
            wkmp.strState = MigraProcessState.Unexecute.ToString();
            lst.Add(wkmp);

            // Migration Setting
            if (mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALMIGRATION ||
               mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALONLY)
            {
                // Added for the rehearsal-plus-migration and rehearsal-only actions.
                // REHEARSALMIGRATION yields this entry followed by the migration steps below, and
                // MIGRATIONONLY yields only the latter. Any other ActionType yields neither,
                // leaving just the checks and the closing steps.
                wkmp = null;
                wkmp = new MigraProgressList();
                wkmp.iMigraProcID = 4;
                wkmp.strProcess = "Migration - Rehearsal";
                // With ProcGroupNo "3" the detail ends "=> [Destination] <destination HvmID>
                // (Group:#3)". A null or empty ProcGroupNo adds no group suffix.
                wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " => [Destination] "
                        + mlpara.chdDst.HvmID + ((!string.IsNullOrEmpty(mlpara.ProcGroupNo)) ? " (Group:#" + mlpara.ProcGroupNo.ToString() + ")" : "");
                wkmp.iStateID = 0;
                wkmp.strState = MigraProcessState.Unexecute.ToString();
                wkmp.MigraType = mlpara.MigraType;
                // The progress weight is the value of PROCID_MIGRATION_MIGRATIONREAL_FM25. Every
                // rehearsal and Migration entry in this method receives that same weight.
                wkmp.ProgressWeightMax = PROCID_MIGRATION_MIGRATIONREAL_FM25;
                lst.Add(wkmp);
            }

            // Migration実行Setting
            if (mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALMIGRATION ||
                mlpara.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY)
            {
                // shutdown型
                if (mlpara.MigraType == TYPE_MIGRAMETHOD_SHUTDOWNREBOOT ||
                    mlpara.MigraType == TYPE_MIGRAMETHOD_INACTIVE)
                {
                    // Shutdown-type and inactive migrations get the guest OS shutdown sequence
                    // only when automatic shutdown is on and the shutdown type is remote. Every
                    // other combination gets a single Migration step with ID 5.
                    if (mlpara.bAutoShutdown)
                    {
                        if (mlpara.ShutdownType == TYPE_SHUTDOWNTYPE_REMOTE)
                        {
                            // The remote auto-shutdown plan has six steps in this order: a
                            // Migration entry with PROCID_MIGRATION_MIGRATIONREAL_NEW, turning
                            // HVM-AutoShutdown off, the guest OS remote shutdown (ID 0), waiting
                            // for the LPAR to deactivate (ID 1), restoring HVM-AutoShutdown, then
                            // the Migration step with ID 5. This first entry does not set
                            // MigraType, unlike the final one.
                            wkmp = null;
                            wkmp = new MigraProgressList();
                            wkmp.iMigraProcID = PROCID_MIGRATION_MIGRATIONREAL_NEW;
                            wkmp.strProcess = "Migration";
                            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " => [Destination] "
                                    + mlpara.chdDst.HvmID + ((!string.IsNullOrEmpty(mlpara.ProcGroupNo)) ? " (Group:#" + mlpara.ProcGroupNo.ToString() + ")" : "");
                            wkmp.iStateID = 0;
                            wkmp.strState = MigraProcessState.Unexecute.ToString();
                            wkmp.ProgressWeightMax = PROCID_MIGRATION_MIGRATIONREAL_FM25;
                            lst.Add(wkmp);

                            wkmp = null;
                            wkmp = new MigraProgressList();
                            wkmp.iMigraProcID = PROCID_MIGRATION_AUTOSHUTDOWN_CHECK;
                            wkmp.strProcess = "Check HVM-AutoShutdown setting";
                            // The detail includes GuestIP, the guest OS address that the shutdown
                            // steps name in their detail texts.
                            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " IP(" + mlpara.GuestIP + ") - HVM-AutoShutdown setting is turned off.";
                            wkmp.iStateID = 0;
                            wkmp.strState = MigraProcessState.Unexecute.ToString();
                            lst.Add(wkmp);

                            wkmp = null;
                            wkmp = new MigraProgressList();
                            wkmp.iMigraProcID = 0;
                            wkmp.strProcess = "Guest OS Shutdown";
                            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " IP(" + mlpara.GuestIP + ") - LPAR execute Remote Shutdown.";
                            wkmp.iStateID = 0;
                            wkmp.strState = MigraProcessState.Unexecute.ToString();
                            lst.Add(wkmp);

                            // The wait entry sits between the shutdown request and the
                            // AutoShutdown restore, matching its detail text about waiting for the
                            // LPAR to deactivate.
                            wkmp = null;
                            wkmp = new MigraProgressList();
                            wkmp.iMigraProcID = 1;
                            wkmp.strProcess = "Shutdown waiting...";
                            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " - LPAR Deactive waiting.";
                            wkmp.iStateID = 0;
                            wkmp.strState = MigraProcessState.Unexecute.ToString();
                            lst.Add(wkmp);

                            wkmp = null;
                            wkmp = new MigraProgressList();
                            // Per the detail texts, this step turns back on the HVM-AutoShutdown
                            // setting that the check step turned off. It is placed before the
                            // final Migration step.
                            wkmp.iMigraProcID = PROCID_MIGRATION_AUTOSHUTDOWN_REVERSE;
                            wkmp.strProcess = "Reverse HVM-AutoShutdown setting";
                            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " IP(" + mlpara.GuestIP + ") - HVM-AutoShutdown setting is turned on.";
                            wkmp.iStateID = 0;
                            wkmp.strState = MigraProcessState.Unexecute.ToString();
                            lst.Add(wkmp);

                            wkmp = null;
                            wkmp = new MigraProgressList();
                            wkmp.iMigraProcID = 5;
                            wkmp.strProcess = "Migration";
                            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " => [Destination] "
                                    + mlpara.chdDst.HvmID + ((!string.IsNullOrEmpty(mlpara.ProcGroupNo)) ? " (Group:#" + mlpara.ProcGroupNo.ToString() + ")" : "");
                            wkmp.iStateID = 0;
                            wkmp.strState = MigraProcessState.Unexecute.ToString();
                            wkmp.MigraType = mlpara.MigraType;
                            wkmp.ProgressWeightMax = PROCID_MIGRATION_MIGRATIONREAL_FM25;
                            lst.Add(wkmp);
                        }
                        else
                        {
                            // Auto shutdown with any shutdown type other than remote adds only the
                            // Migration step. It is identical to the entry used when auto shutdown
                            // is off.
                            wkmp = null;
                            wkmp = new MigraProgressList();
                            wkmp.iMigraProcID = 5;
                            wkmp.strProcess = "Migration";
                            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " => [Destination] " +
                                mlpara.chdDst.HvmID + ((!string.IsNullOrEmpty(mlpara.ProcGroupNo)) ? " (Group:#" + mlpara.ProcGroupNo.ToString() + ")" : "");
                            wkmp.iStateID = 0;
                            wkmp.strState = MigraProcessState.Unexecute.ToString();
                            wkmp.MigraType = mlpara.MigraType;
                            wkmp.ProgressWeightMax = PROCID_MIGRATION_MIGRATIONREAL_FM25;
                            lst.Add(wkmp);
                        }
                    }
                    else
                    {
                        // With auto shutdown off, the plan gets the same single Migration step (ID
                        // 5).
                        wkmp = null;
                        wkmp = new MigraProgressList();
                        wkmp.iMigraProcID = 5;
                        wkmp.strProcess = "Migration";
                        wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " => [Destination] " +
                            mlpara.chdDst.HvmID + ((!string.IsNullOrEmpty(mlpara.ProcGroupNo)) ? " (Group:#" + mlpara.ProcGroupNo.ToString() + ")" : "");
                        wkmp.iStateID = 0;
                        wkmp.strState = MigraProcessState.Unexecute.ToString();
                        wkmp.MigraType = mlpara.MigraType;
                        wkmp.ProgressWeightMax = PROCID_MIGRATION_MIGRATIONREAL_FM25;
                        lst.Add(wkmp);
                    }

                }

                // HVM可動中型
                else
                {
                    // HVM-running migration: optional old-style backups, then the settings steps,
                    // a backup, Migration and another backup. With OldFlag true, the backups are
                    // separate source and destination steps placed first and last. Otherwise one
                    // combined step with weight 4 sits immediately before Migration and another
                    // immediately after it.
                    if (OldFlag)
                    {
                        // Old-style pre-migration backups come before every settings step, source
                        // first and then destination. Neither sets a progress weight.
                        wkmp = null;
                        wkmp = new MigraProgressList();
                        wkmp.iMigraProcID = PROCID_MIGRATION_EXPORTHVMINFOBF_SRC;
                        wkmp.strProcess = "Backup Source HVM Configuration";
                        wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " - Backup HVM configuration before Migration";
                        wkmp.iStateID = 0;
                        wkmp.strState = MigraProcessState.Unexecute.ToString();
                        lst.Add(wkmp);

                        wkmp = null;
                        wkmp = new MigraProgressList();
                        wkmp.iMigraProcID = PROCID_MIGRATION_EXPORTHVMINFOBF_DST;
                        wkmp.strProcess = "Backup Destination HVM Configuration";
                        wkmp.strDetaile = "[Destination] " + mlpara.chdDst.HvmID + " - Backup HVM configuration before Migration";
                        wkmp.iStateID = 0;
                        wkmp.strState = MigraProcessState.Unexecute.ToString();
                        lst.Add(wkmp);
                    }

                    wkmp = null;
                    wkmp = new MigraProgressList();
                    // Each settings step carries progress weight 2, except the migration timeout
                    // step, which sets none. The detail shows HbaLoginTimeout in seconds.
                    wkmp.iMigraProcID = PROCID_MIGRATION_SETHBALOGINTIMEOUT;
                    wkmp.strProcess = "Set Storage Login Timeout";
                    wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " [Destination] " + mlpara.chdDst.HvmID
                                    + " : Timeout=" + mlpara.HbaLoginTimeout.ToString() + "[s]";
                    wkmp.iStateID = 0;
                    wkmp.strState = MigraProcessState.Unexecute.ToString();
                    wkmp.ProgressWeightMax = 2;
                    lst.Add(wkmp);

                    // The "HBA Support Check" initial value defaults to true. Only when it is
                    // configured false is a step added to disable that check on the source HVM.
                    // That step goes between the login timeout and options steps.
                    if (!(VirtInitialValue.GetBoolInitialValue("HBA Support Check", true)))
                    {
                        wkmp = null;
                        wkmp = new MigraProgressList();
                        wkmp.iMigraProcID = PROCID_MIGRATION_DISABLEHBASPTCHK;
                        wkmp.strProcess = "Disable HBA Support Check";
                        wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID;
                        wkmp.iStateID = 0;
                        wkmp.strState = MigraProcessState.Unexecute.ToString();
                        lst.Add(wkmp);
                    }

                    wkmp = null;
                    wkmp = new MigraProgressList();
                    wkmp.iMigraProcID = PROCID_MIGRATION_SETOPTIONS;
                    wkmp.strProcess = "Set Migration Options";
                    // The detail lists the login and logout delay times and the retry interval in
                    // seconds, plus the retry count, all read directly from mlpara.
                    wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " [Destination] " + mlpara.chdDst.HvmID +
                        " : Login Delay Time=" + mlpara.HbaLoginDelayTime.ToString() +
                        "[s] Logout Delay Time=" + mlpara.HbaLogoutDelayTime.ToString() +
                        "[s] Retry Count=" + mlpara.HbaCmdRetryCount.ToString() + "[count] Retry Interval=" + mlpara.HbaCmdRetryInterval.ToString() + "[s]";
                    wkmp.iStateID = 0;
                    wkmp.strState = MigraProcessState.Unexecute.ToString();
                    wkmp.ProgressWeightMax = 2;
                    lst.Add(wkmp);

                    wkmp = null;
                    //Vram転送有無
                    string strVramTrans = "";
                    // Maps the VramTransferEnable flag to the text "Enable" or "Disable" shown in
                    // the detail.
                    if (mlpara.VramTransferEnable) strVramTrans = "Enable";
                    else strVramTrans = "Disable";
                    wkmp = new MigraProgressList();
                    wkmp.iMigraProcID = PROCID_MIGRATION_SETVRAMTRANSFERENABLE;
                    wkmp.strProcess = "Set VRAM Transfer";
                    wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " [Destination] " + mlpara.chdDst.HvmID +
                        " : Setting=" + strVramTrans;
                    wkmp.iStateID = 0;
                    wkmp.strState = MigraProcessState.Unexecute.ToString();
                    wkmp.ProgressWeightMax = 2;
                    lst.Add(wkmp);

                    wkmp = null;
                    wkmp = new MigraProgressList();
                    wkmp.iMigraProcID = PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
                    wkmp.strProcess = "Set Migration Timeout";
                    // This timeout is shown in milliseconds, unlike the HBA values above, which
                    // are in seconds.
                    wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : Timeout=" + mlpara.MigraTimeout.ToString() + "[ms]";
                    wkmp.iStateID = 0;
                    wkmp.strState = MigraProcessState.Unexecute.ToString();
                    lst.Add(wkmp);

                    if (!OldFlag)
                    {
                        wkmp = null;
                        wkmp = new MigraProgressList();
                        // New-style backup: one combined step covers both HVMs, with weight 4,
                        // placed just before Migration.
                        wkmp.iMigraProcID = PROCID_MIGRATION_EXPORTHVMINFOBF;
                        wkmp.strProcess = "Backup Source/Destination HVM Configuration";
                        wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " [Destination] " + mlpara.chdDst.HvmID
                                        + " - Backup HVM configuration before Migration";
                        wkmp.iStateID = 0;
                        wkmp.strState = MigraProcessState.Unexecute.ToString();
                        wkmp.ProgressWeightMax = 4;
                        lst.Add(wkmp);
                    }

                    wkmp = null;
                    wkmp = new MigraProgressList();
                    // The live Migration step shares ID 5 with the Migration steps of the
                    // shutdown-type plans.
                    wkmp.iMigraProcID = 5;
                    wkmp.strProcess = "Migration";
                    wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " => [Destination] "
                                    + mlpara.chdDst.HvmID + ((!string.IsNullOrEmpty(mlpara.ProcGroupNo)) ? " (Group:#" + mlpara.ProcGroupNo.ToString() + ")" : "");
                    wkmp.iStateID = 0;
                    wkmp.strState = MigraProcessState.Unexecute.ToString();
                    wkmp.MigraType = mlpara.MigraType;
                    wkmp.ProgressWeightMax = PROCID_MIGRATION_MIGRATIONREAL_FM25;
                    lst.Add(wkmp);

                    // After migration the backup is repeated. It is combined or split into source
                    // and destination steps according to OldFlag, mirroring the choice made before
                    // migration.
                    if (!OldFlag)
                    {
                        wkmp = null;
                        wkmp = new MigraProgressList();
                        wkmp.iMigraProcID = PROCID_MIGRATION_EXPORTHVMINFOAT;
                        wkmp.strProcess = "Backup Source/Destination HVM Configuration";
                        wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " [Destination] " + mlpara.chdDst.HvmID
                                        + " - Backup HVM configuration after Migration";
                        wkmp.iStateID = 0;
                        wkmp.strState = MigraProcessState.Unexecute.ToString();
                        wkmp.ProgressWeightMax = 4;
                        lst.Add(wkmp);
                    }
                    else
                    {
                        wkmp = null;
                        wkmp = new MigraProgressList();
                        wkmp.iMigraProcID = PROCID_MIGRATION_EXPORTHVMINFOAT_SRC;
                        wkmp.strProcess = "Backup Source HVM Configuration";
                        wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " - Backup HVM configuration after Migration";
                        wkmp.iStateID = 0;
                        wkmp.strState = MigraProcessState.Unexecute.ToString();
                        lst.Add(wkmp);

                        wkmp = null;
                        wkmp = new MigraProgressList();
                        wkmp.iMigraProcID = PROCID_MIGRATION_EXPORTHVMINFOAT_DST;
                        wkmp.strProcess = "Backup Destination HVM Configuration";
                        wkmp.strDetaile = "[Destination] " + mlpara.chdDst.HvmID + " - Backup HVM configuration after Migration";
                        wkmp.iStateID = 0;
                        wkmp.strState = MigraProcessState.Unexecute.ToString();
                        lst.Add(wkmp);
                    }
                }
            }


            // 終了処理（常時実行）
            wkmp = null;
            // The refresh step (ID 6) ends every plan except the connection test, whatever
            // ActionType and MigraType select. Any after-HVM action comes after it.
            wkmp = new MigraProgressList();
            wkmp.iMigraProcID = 6;
            wkmp.strProcess = "Refresh HVM Information";
            wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + ", [Destination] " + mlpara.chdDst.HvmID;
            wkmp.iStateID = 0;
            wkmp.strState = MigraProcessState.Unexecute.ToString();
            lst.Add(wkmp);

            // after HVM-Action (上書き）
            if (mlpara.AfterHvmAction == AfterHVMAction.Shutdown)
            {
                // When AfterHvmAction is Shutdown or Reboot, the matching action on the source HVM
                // is appended last, with the detail naming its HvmIP. Any other value adds
                // nothing.
                wkmp = null;
                wkmp = new MigraProgressList();
                wkmp.iMigraProcID = PROCID_MIGRATION_HVMSHUTDOWN;
                wkmp.strProcess = "HVM Shutdown";
                wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " IP(" + mlpara.chdSrc.HvmIP + ") - execute HVM Shutdown.";
                wkmp.iStateID = 0;
                wkmp.strState = MigraProcessState.Unexecute.ToString();
                lst.Add(wkmp);
            }
            else if (mlpara.AfterHvmAction == AfterHVMAction.Reboot)
            {
                wkmp = null;
                wkmp = new MigraProgressList();
                wkmp.iMigraProcID = PROCID_MIGRATION_HVMREBOOT;
                wkmp.strProcess = "HVM Reboot";
                wkmp.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " IP(" + mlpara.chdSrc.HvmIP + ") - execute HVM Reboot.";
                wkmp.iStateID = 0;
                wkmp.strState = MigraProcessState.Unexecute.ToString();
                lst.Add(wkmp);
            }
        }

        /// <summary>
        /// Appends a fixed three-step recovery plan for the source LPAR in mlpara: a check (ID 16),
        /// the recovery itself, and a refresh. Only chdSrc and cldSrc are read from mlpara. A null
        /// lst adds nothing.
        /// </summary>
        private void MakeRecoveryProcessList(MigraListPara mlpara, ref List<MigraProgressList> lst)
        {
            if (lst == null) return;

            MigraProgressList wkmp;

            wkmp = null;
            wkmp = new MigraProgressList();
            wkmp.iMigraProcID = 16;
            wkmp.strProcess = "Check Recovery LPAR";
            wkmp.strDetaile = "[Target] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name + " - Recovery Executable is confirmed.";
            wkmp.iStateID = 0;
            wkmp.strState = MigraProcessState.Unexecute.ToString();
            lst.Add(wkmp);

            wkmp = null;
            wkmp = new MigraProgressList();
            wkmp.iMigraProcID = PROCID_MIGRATION_LPARRECOVERY;
            wkmp.strProcess = "Recovery LPAR";
            wkmp.strDetaile = "[Target] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name;
            wkmp.iStateID = 0;
            wkmp.strState = MigraProcessState.Unexecute.ToString();
            lst.Add(wkmp);

            // 終了処理（常時実行）
            wkmp = null;
            wkmp = new MigraProgressList();
            // This refresh uses PROCID_MIGRATION_REFRESH_LIST rather than the ID 6 refresh of
            // MakeProcessList, and its detail is just "-" instead of HVM names.
            wkmp.iMigraProcID = PROCID_MIGRATION_REFRESH_LIST;
            wkmp.strProcess = "Refresh HVM Information";
            wkmp.strDetaile = "-";
            wkmp.iStateID = 0;
            wkmp.strState = MigraProcessState.Unexecute.ToString();
            lst.Add(wkmp);
        }

        /// <summary>
        /// Appends a two-step plan: cancel the migration of the source LPAR, then refresh with the
        /// same ID and "-" detail as the recovery plan. A null lst adds nothing.
        /// </summary>
        private void MakeCancelMigrationProcessList(MigraListPara mlpara, ref List<MigraProgressList> lst)
        {
            if (lst == null) return;

            MigraProgressList wkmp;

            wkmp = null;
            wkmp = new MigraProgressList();
            wkmp.iMigraProcID = PROCID_MIGRATION_CANCELMIGRATION;
            wkmp.strProcess = "Cancel Migration";
            wkmp.strDetaile = "[Target] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name;
            wkmp.iStateID = 0;
            wkmp.strState = MigraProcessState.Unexecute.ToString();
            lst.Add(wkmp);

            // 終了処理（常時実行）
            wkmp = null;
            wkmp = new MigraProgressList();
            wkmp.iMigraProcID = PROCID_MIGRATION_REFRESH_LIST;
            wkmp.strProcess = "Refresh HVM Information";
            wkmp.strDetaile = "-";
            wkmp.iStateID = 0;
            wkmp.strState = MigraProcessState.Unexecute.ToString();
            lst.Add(wkmp);
        }

        /// <summary>
        /// ManagedLPAR/HVM一覧情報取得
        /// </summary>
        /// <param name="ErrorCode">戻り値</param>
        /// <param name="info">ExportHVMInfoの処理結果情報</param>
        public void ehGetMigrationLparList(uint ErrorCode, MmsManegedInfo info)
        {
            // Records the LPAR/HVM list result in slot 0 of m_iNowOpeProcFlg: 2 when ErrorCode is
            // 0, and -1 for any other code. info is stored in both cases, so a failed call still
            // replaces m_mmdiMngListHVM with whatever info was passed. m_uiErrorCode always ends
            // up equal to ErrorCode.
            lock (syncHandlert)
            {
                switch (ErrorCode)
                {
                    case 0:
                        m_mmdiMngListHVM = info;
                        // The flag is set in the same locked block as the data. A reader that
                        // takes syncHandlert therefore never sees slot 0 at 2 without the matching
                        // info.
                        m_iNowOpeProcFlg[0] = 2;
                        m_uiErrorCode = ErrorCode;
                        break;
                    default:
                        m_mmdiMngListHVM = info;
                        m_iNowOpeProcFlg[0] = -1;
                        m_uiErrorCode = ErrorCode;
                        break;
                }
            }
        }

        /// <summary>
        /// DoMigration処理結果通知受信イベントハンドラ
        /// </summary>
        /// <param name="ErrorCode">リモート呼出エラーコード</param>
        /// <param name="Status">DoMigration処理結果</param>
        public void ehDoMigration(uint ErrorCode, MigrationStatus Status)
        {
            // Records a DoMigration notification in slot 1. Status.Status is examined only when
            // the remote call itself succeeded (ErrorCode 0): SUCCESS gives 2, PROCESSING 1, and
            // ERROR_RESPONSE or any other value -1. Every path stores Status and ErrorCode, so
            // m_MigraStatus always holds the latest notification, progress reports included.
            lock (syncHandlert)
            {
                if (ErrorCode == 0)
                {
                    switch (Status.Status)
                    {
                        case VirtResult.ERROR_RESPONSE:
                            m_iNowOpeProcFlg[1] = -1;
                            m_MigraStatus = Status;
                            m_uiErrorCode = ErrorCode;
                            break;
                        case VirtResult.SUCCESS:
                            m_iNowOpeProcFlg[1] = 2;
                            m_MigraStatus = Status;
                            m_uiErrorCode = ErrorCode;
                            break;
                        // A progress report (still running) sets the flag to 1, which differs
                        // from both done (2) and failed (-1).
                        case VirtResult.PROCESSING:
                            m_iNowOpeProcFlg[1] = 1;
                            m_MigraStatus = Status;
                            m_uiErrorCode = ErrorCode;
                            break;
                        default:
                            m_iNowOpeProcFlg[1] = -1;
                            m_MigraStatus = Status;
                            m_uiErrorCode = ErrorCode;
                            break;
                    }
                }
                else
                {
                    // A nonzero remote-call error code gives -1. Status is stored as received,
                    // without being inspected.
                    m_iNowOpeProcFlg[1] = -1;
                    m_MigraStatus = Status;
                    m_uiErrorCode = ErrorCode;
                }
            }
        }

        /// <summary>
        /// DoMigration処理結果通知受信イベントハンドラ
        /// </summary>
        /// <param name="ErrorCode">リモート呼出エラーコード</param>
        /// <param name="Status">DoMigration処理結果</param>
        public void ehDoMigrationNew(uint ErrorCode, MigrationStatus Status)
        {
            // Same mapping as ehDoMigration, but written to slot 6 of m_iNowOpeProcFlg, so the two
            // notification streams keep separate flags. Both handlers still share m_MigraStatus
            // and m_uiErrorCode, and whichever runs last overwrites those fields.
            lock (syncHandlert)
            {
                if (ErrorCode == 0)
                {
                    switch (Status.Status)
                    {
                        case VirtResult.ERROR_RESPONSE:
                            m_iNowOpeProcFlg[6] = -1;
                            m_MigraStatus = Status;
                            m_uiErrorCode = ErrorCode;
                            break;
                        case VirtResult.SUCCESS:
                            m_iNowOpeProcFlg[6] = 2;
                            m_MigraStatus = Status;
                            m_uiErrorCode = ErrorCode;
                            break;
                        case VirtResult.PROCESSING:
                            m_iNowOpeProcFlg[6] = 1;
                            m_MigraStatus = Status;
                            m_uiErrorCode = ErrorCode;
                            break;
                        default:
                            m_iNowOpeProcFlg[6] = -1;
                            m_MigraStatus = Status;
                            m_uiErrorCode = ErrorCode;
                            break;
                    }
                }
                else
                {
                    m_iNowOpeProcFlg[6] = -1;
                    m_MigraStatus = Status;
                    m_uiErrorCode = ErrorCode;
                }
            }
        }

        /// <summary>
        /// CheckLparStatus処理結果通知受信　イベントハンドラ
        /// </summary>
        /// <param name="Status">CheckLparStatus処理結果</param>
        public void ehCheckLparStatus(VirtResult Status, ELparStatus LparStatus)
        {
            // Slot 2 tracks the LPAR status check. On SUCCESS the reported LparStatus is stored
            // and the flag is set to 2. m_uiErrorCode is not touched on success, so it may still
            // hold a code written by an earlier handler.
            lock (syncHandlert)
            {
                switch (Status)
                {
                    case (VirtResult.SUCCESS):
                        m_enumLparStatus = LparStatus;
                        m_iNowOpeProcFlg[2] = 2;
                        break;
                    default:
                        // On failure the numeric VirtResult value becomes m_uiErrorCode.
                        // m_enumLparStatus keeps its previous value, since LparStatus is stored
                        // only on success.
                        m_uiErrorCode = (uint)Status;
                        m_iNowOpeProcFlg[2] = -1;
                        break;
                }
            }
        }


        /// <summary>
        /// HvmUpdateInfo処理結果通知受信　イベントハンドラ
        /// </summary>
        /// <param name="Status">HvmUpdateInfo処理結果</param>
        public void ehHvmUpdateStatus(VirtResult Status, string ErrMsg, CHvmUpdateInfo h)
        {
            // Slot 3 tracks the HVM information update. SUCCESS only sets the flag to 2, leaving
            // m_uiErrorCode and m_ehErrorMsg as they were.
            lock (syncHandlert)
            {
                switch (Status)
                {
                    case (VirtResult.SUCCESS):
                        m_iNowOpeProcFlg[3] = 2;
                        break;
                    default:
                        // On failure the numeric VirtResult and ErrMsg are stored before the flag
                        // becomes -1; a null ErrMsg is stored as an empty string.
                        m_uiErrorCode = (uint)Status;
                        m_ehErrorMsg = ((ErrMsg != null) ? ErrMsg : "");
                        m_iNowOpeProcFlg[3] = -1;
                        break;
                }
            }
        }
    }
}
