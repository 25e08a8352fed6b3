/*
 * Validates a migration request (MigraListPara) before it runs, and returns a
 * FormConfirm.WarningLevel plus the text for the confirmation dialog through the ref strMsg
 * parameter. The single and policy checks follow the same chain: an init-file flag that skips
 * everything, a mapping of MigraType onto MigrationMethod, blade and HVM compatibility checks in
 * VMigraChkFnc, SR-IOV, checks for Concurrent Maintenance only, detection of duplicate MAC/WWN
 * through VHvmCnfFnc, and an IO status check read from the shared fmConfig view. The first failing
 * check returns Error at once; an IO status problem yields Warning. The single path also checks
 * the LPAR's run state and the other LPARs on the source HVM, while the policy path turns any
 * exception into Error. The connectivity-test check only verifies that both ports are selected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.HvmConf.Function;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Common.UserForm;
using ZalroDex.Migration.UserForm;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        #region 処理

        /// <summary>
        /// 単体マイグレーション時の引数チェック処理
        /// </summary>
        FormConfirm.WarningLevel CheckParameterForSingleMigration(MigraListPara mlpara, ref string strMsg)
        {
            // The result starts at Information and is raised only when a check fails, so reaching
            // the end with no hit means the request passes.
            FormConfirm.WarningLevel ret = FormConfirm.WarningLevel.Information;
            // This default prompt is what the caller shows when everything passes; every error or
            // warning branch overwrites it.
            strMsg = "To execute, click \"OK\".";
            // 診断チェックを省略する場合はチェック処理をスルー
            if (VirtInitialValue.GetBoolInitialValue("NoCheck Single Migration", false))
            {
                // With the "NoCheck Single Migration" flag set, every later check is skipped,
                // duplicate MAC/WWN detection included, and the default "OK" prompt is returned.
                return ret;
            }

            // The UI migration type is translated into the MigrationMethod that the VMigraChkFnc
            // checks expect.
            ZalroDex.Migration.Common.MigrationMethod mritem;
            switch (mlpara.MigraType)
            {
                case TYPE_MIGRAMETHOD_ACTIVE: mritem = ZalroDex.Migration.Common.MigrationMethod.cmaintenance; break;
                case TYPE_MIGRAMETHOD_CONNTEST: mritem = ZalroDex.Migration.Common.MigrationMethod.pathtest; break;
                case TYPE_MIGRAMETHOD_INACTIVE: mritem = ZalroDex.Migration.Common.MigrationMethod.inactive; break;
                case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT: mritem = ZalroDex.Migration.Common.MigrationMethod.shutdown; break;
                case TYPE_MIGRAMETHOD_STANDBYRESUME: mritem = ZalroDex.Migration.Common.MigrationMethod.standby; break;
                // An unrecognised MigraType falls back to shutdown, so it is validated with the
                // shutdown/reboot rules.
                default: mritem = ZalroDex.Migration.Common.MigrationMethod.shutdown; break;
            }

            //Common
            // ブレード種別チェック
            VirtErrInfo errInfo;
            // errInfo is an out value that each later check overwrites, so a message must be built
            // right after the call that failed.
            VirtResult cres = VMigraChkFnc.CheckHvmBladeType(mlpara.chdSrc, mlpara.chdDst, mritem, out errInfo);
            if (cres.isError())
            {
                // The error text also shows both blade types so the user can see the mismatch,
                // followed by the action hint and the Cancel instruction.
                strMsg = errInfo.GetErrorMsg() + "\r\n"
                    + "  Source Blade Type : " + mlpara.chdSrc.BladeType + "\r\n"
                    + "  Destination Blade Type : " + mlpara.chdDst.BladeType + "\r\n"
                    + errInfo.GetActionMsg() + "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                ret = FormConfirm.WarningLevel.Error;
                return ret;
            }
            // LPAR定義数制限チェック
            cres = VMigraChkFnc.CheckHvmMaxDefLpars(mlpara.chdSrc, mlpara.chdDst, mritem, out errInfo);
            // Fails when the LPAR definition limits differ in a way this method does not allow;
            // the message lists each side's "LPAR_DEF" maximum.
            if (cres.isError())
            {
                strMsg = errInfo.GetErrorMsg() + "\r\n"
                    + "  Max LPAR Count (Source) : " + mlpara.chdSrc.GetMaxVal("LPAR_DEF") + "\r\n"
                    + "  Max LPAR Count (Destination) : " + mlpara.chdDst.GetMaxVal("LPAR_DEF") + "\r\n"
                    + errInfo.GetActionMsg() + "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                ret = FormConfirm.WarningLevel.Error;
                return ret;
            }
            // vNIC収容システム数の整合チェック
            cres = VMigraChkFnc.CheckHvmVnicSysNo(mlpara.chdSrc, mlpara.chdDst, mritem, out errInfo);
            // The check on the number of vNIC systems reports only the library's error and action
            // text.
            if (cres.isError())
            {
                strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg() + "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                ret = FormConfirm.WarningLevel.Error;
                return ret;
            }
            
            // Safe Mode用のチェック
            cres = VMigraChkFnc.CheckSafeMode(mlpara.chdSrc, mlpara.chdDst, mritem, out errInfo);
            // The Safe Mode check follows the same pattern, stopping at the first error.
            if (cres.isError())
            {
                strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg() + "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                ret = FormConfirm.WarningLevel.Error;
                return ret;
            }

            // The source LPAR's state is worked out once; the last argument is true only for
            // Concurrent Maintenance, which may change how the state is judged.
            MigrationLPARStatus LparStatus = GetMigrationLPARStatus(mlpara.chdSrc, mlpara.cldSrc, m_MMSInfo, mlpara.MigraType == TYPE_MIGRAMETHOD_ACTIVE);

            // マイグレ可能とされているステータスの判定処理
            switch (LparStatus)
            {
                    // 起動状態のため異常終了
                    case MigrationLPARStatus.Activate:
                    // These four states are all handled as "LPAR is running" and share one rule
                    // below.
                    case MigrationLPARStatus.WWNMigration:
                    case MigrationLPARStatus.WWNUnknown:
                    case MigrationLPARStatus.ActivateWithWWN:
                        // A running source is rejected only when the method is shutdown/reboot or
                        // inactive, "Shutdown Guest OS" is off, and the action is migration-only
                        // or rehearsal. For example, Activate with inactive, bAutoShutdown false
                        // and MIGRATIONONLY is an error; the same case with bAutoShutdown true
                        // passes on.
                        if ((mlpara.MigraType == TYPE_MIGRAMETHOD_SHUTDOWNREBOOT || mlpara.MigraType == TYPE_MIGRAMETHOD_INACTIVE) && !mlpara.bAutoShutdown && (mlpara.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY || mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALMIGRATION))
                        {
                            strMsg = "Source LPAR is activated !\r\nSet \"Shutdown Guest OS\" to ON or shutdown the LPAR manually.\r\n\r\nTo return to the previous page, click \"Cancel\".";
                            ret = FormConfirm.WarningLevel.Error;
                            return ret;
                        }
                        break;
                    // A deactivated source is refused only for Standby and Resume and for
                    // Concurrent Maintenance; every other method goes on.
                    case MigrationLPARStatus.Deactivate:
                        if (mlpara.MigraType == TYPE_MIGRAMETHOD_STANDBYRESUME)
                        {
                            strMsg = "Source LPAR is deactivated !\r\nUnable to perform \"Standby and Resume\" migration.\r\n\r\nTo return to the previous page, click \"Cancel\".";
                            ret = FormConfirm.WarningLevel.Error;
                            return ret;
                        }
                        if (mlpara.MigraType == TYPE_MIGRAMETHOD_ACTIVE)
                        {
                            strMsg = "Source LPAR is deactivated !\r\nUnable to perform \"Concurrent Maintenance\".\r\n\r\nTo return to the previous page, click \"Cancel\".";
                            ret = FormConfirm.WarningLevel.Error;
                            return ret;
                        }
                        break;
                    // MigraImpossible blocks only Concurrent Maintenance, and only when the source
                    // HVM reports no Concurrent Maintenance support; otherwise the switch falls
                    // through.
                    case MigrationLPARStatus.MigraImpossible:
                        if (mlpara.MigraType == TYPE_MIGRAMETHOD_ACTIVE)
                        {
                            // ErrMsg stays empty unless the support test fails, so the
                            // IsNullOrEmpty test below decides whether to stop.
                            string ErrMsg = "";
                            if (!mlpara.chdSrc.IsCMainteSupport)
                            {
                                ErrMsg = ERR_MSG_MIGRA_NoSupportCMainte;
                            }
                            if (!string.IsNullOrEmpty(ErrMsg))
                            {
                                strMsg = ErrMsg + "\r\nUnable to perform \"Concurrent Maintenance\".\r\n\r\nTo return to the previous page, click \"Cancel\".";
                                ret = FormConfirm.WarningLevel.Error;
                                return ret;
                            }
                        }
                        break;
            }

            // Only a result equal to PROCID_MIGRATION_AUTOSHUTDOWN_CHECK blocks here, not
            // isError(), so any other outcome of the SR-IOV check lets validation continue.
            if (VMigraChkFnc.CheckSrIov(mlpara.chdSrc, mlpara.cldSrc, mritem, out errInfo) == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
            {
                strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
                strMsg += "\r\n(You can check the condition by clicking Migration-show config.)";
                strMsg += "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                return FormConfirm.WarningLevel.Error;
            }

            // Concurrent Maintenance時の追加チェック（代理物理X通信用ポートの必須チェック）
            if (mlpara.MigraType == TYPE_MIGRAMETHOD_ACTIVE)
            {
                // Both missing ports are gathered before reporting, so with neither selected the
                // message lists the source error and the destination error on separate lines.
                string ErrMsg = "";
                if (mlpara.MPSrc == null)
                {
                    ErrMsg = ERR_MSG_MIGRA_NotSelectMP_Src;
                }
                if (mlpara.MPDst == null)
                {
                    if (!string.IsNullOrEmpty(ErrMsg)) ErrMsg += "\r\n";
                    ErrMsg += ERR_MSG_MIGRA_NotSelectMP_Dst;
                }
                if (!string.IsNullOrEmpty(ErrMsg))
                {
                    strMsg = ErrMsg + "\r\nUnable to perform \"Concurrent Maintenance\".\r\n\r\nTo return to the previous page, click \"Cancel\".";
                    ret = FormConfirm.WarningLevel.Error;
                   return ret;
                }
                // LPAR USB収容先HVM有無チェック
                if (mlpara.cldSrc != null && mlpara.cldSrc.ListLUsb != null)
                {
                    // Each logical USB device of the source LPAR is checked against both HVMs with
                    // the cmaintenance method; the first failing device stops the loop, and the
                    // message is errInfo.GetMsg() alone, with no Cancel hint.
                    foreach (CLogUSBData clLog in mlpara.cldSrc.ListLUsb)
                    {
                        // Active Migrationでチェック
                        if (VMigraChkFnc.CheckLparUsb(clLog, mlpara.chdSrc, mlpara.chdDst, ZalroDex.Migration.Common.MigrationMethod.cmaintenance, out errInfo) == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
                        {
                            // Err
                            strMsg = errInfo.GetMsg();
                            return FormConfirm.WarningLevel.Error;
                        }
                    }
                }
                // HBAケーブル有無チェック
                if (VMigraChkFnc.CheckHbaStatus(mlpara.chdSrc, mlpara.cldSrc, mlpara.chdDst, mritem, out errInfo) == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
                {
                    // The HBA cable check blocks on the same AUTOSHUTDOWN_CHECK result as SR-IOV
                    // and points the user to Migration-show config.
                    strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
                    strMsg += "\r\n(You can check the condition by clicking Migration-show config.)";
                    strMsg += "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                    return FormConfirm.WarningLevel.Error;
                }
                // vNICケーブル有無チェック
                if (VMigraChkFnc.CheckNicStatus(mlpara.chdSrc, mlpara.cldSrc, mlpara.chdDst, mritem, out errInfo) == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
                {
                    // The vNIC cable check uses the same result test and message layout as the HBA
                    // check.
                    strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
                    strMsg += "\r\n(You can check the condition by clicking Migration-show config.)";
                    strMsg += "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                    return FormConfirm.WarningLevel.Error;
                }

                // Concurrent MaintenanceでのCheckMigration()の呼出
                if (!VirtInitialValue.GetBoolInitialValue("NoCheck All Check Migration", false))
                {
                    // The full diagnostic CheckMigration runs unless the "NoCheck All Check
                    // Migration" flag is set.
                    VirtLog.OpeTrace(LogLevel.Debug, "Call CheckMigration() - All Check Migration");
                    List<VirtErrInfo> vErrInfo;
                    // The blade information for each side is looked up in m_MMSInfo by that side's
                    // HVM IP, and passed along with the LPAR, config, port and processor group
                    // data.
                    if (VMigraChkFnc.CheckMigration(mlpara.chdSrc, mlpara.cldSrc, mlpara.ccdSrc, mlpara.MPSrc, m_MMSInfo.SearchBladeInfo(mlpara.chdSrc.HvmIP), mlpara.chdDst, mlpara.cldDst, mlpara.ccdDst, mlpara.MPDst, m_MMSInfo.SearchBladeInfo(mlpara.chdDst.HvmIP), mlpara.ProcGroupNo, mritem, out vErrInfo).isError())
                    {
                        // An error result alone does not block: only entries at err level whose
                        // code is missing from lstNonStopMigraErrCode count. For example, if every
                        // err-level code is on that list, vErrInfoNSM is empty and validation
                        // continues.
                        List<VirtErrInfo> vErrInfoNSM = vErrInfo.FindAll(delegate(VirtErrInfo x) { return (x.Level == eErrLevel.err) && (lstNonStopMigraErrCode.FindIndex(delegate(UInt64 y) { return y == x.ErrCode; }) == -1); });
                        if ((vErrInfoNSM != null) && (vErrInfoNSM.Count > 0))
                        {
                            strMsg = ERR_MSG_MIGRA_診断チェックでエラー;
                            strMsg += "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                            // The count logged is of the blocking entries only, not of every entry
                            // CheckMigration returned.
                            VirtLog.OpeTrace(LogLevel.Info, "Error Exist - All Check Migration : ErrCnt={0}", vErrInfoNSM.Count);
                            return FormConfirm.WarningLevel.Error;
                        }
                    }
                    // No Error - All Check Migration
                    VirtLog.OpeTrace(LogLevel.Debug, "No Error - All Check Migration");
                }
            }   // Concurrent MaintenanceでのCheckMigration()

            // Both lists start null and are filled through ref; the two MAC calls share mlsit and
            // the two WWN calls share cllist, so each list gathers hits from both of its calls.
            List<CLogHbaInfoData> cllist = null;
            List<CVNicMacAllData> mlsit = null;
            // All four duplicate checks run before any result is tested; errInfo is overwritten
            // each time and is not used afterwards.
            VirtResult cresSrc = VHvmCnfFnc.CheckRepeatedMacAddress(mlpara.chdDst.HvmIP, mlpara.cldDst.LparNo, ref mlsit, out errInfo);
            VirtResult cresDst = VHvmCnfFnc.CheckRepeatedMacAddress(mlpara.chdSrc.HvmIP, mlpara.cldSrc.LparNo, ref mlsit, out errInfo);
            VirtResult cresWWNSrc = VHvmCnfFnc.CheckRepeatedHbaWWN(mlpara.chdSrc.HvmIP, mlpara.cldSrc.LparNo, ref cllist, out errInfo);
            VirtResult cresWWNDst = VHvmCnfFnc.CheckRepeatedHbaWWNAll(mlpara.chdDst.HvmIP, ref cllist, out errInfo);
            // Any check that succeeded while its shared list is non-empty counts as a duplicate,
            // whichever side's call added the entries.
            if ((cresWWNSrc.isSuccess() && cllist.Count > 0) || (cresWWNDst.isSuccess() && cllist.Count > 0) || (cresSrc.isSuccess() && mlsit.Count > 0) || (cresDst.isSuccess() && mlsit.Count > 0))
            {
                // A FormConfigCheck window owned by this form opens without blocking to list the
                // duplicated items, while the error is returned to the caller.
                new FormConfigCheck(mlsit, cllist, this)
                {
                    ErrorMessage = "Any of WWNs or MAC addresses assigned to a source LPAR are duplicated.\r\nReset the duplicated WWNs or MAC addresses and retry.\r\n\r\nDuplicated items are shown below."
                }.Show(this);
                strMsg = "Any of WWNs or MAC addresses assigned to a source LPAR are duplicated.\r\nReset the duplicated WWNs or MAC addresses and retry.\r\n\r\nTo return to the previous page, click \"Cancel\".";
                return FormConfirm.WarningLevel.Error;
            }

            // After HVM Action=Rebootの場合、送信元のHVM配下にActivateが存在するとマイグレ出来ない
            if (mlpara.AfterHvmAction != ZalroDex.Migration.Common.AfterHVMAction.None)
            {
                // Checked only when an after-HVM action is set: every other LPAR on the source HVM
                // is examined, and the LPAR being migrated is skipped.
                foreach (CLparData clLog in m_LPARlistSrc)
                {
                    if (clLog.ID == mlpara.cldSrc.ID)
                    {
                        continue;
                    }
                    MigrationLPARStatus LparStatus2 = GetMigrationLPARStatus(mlpara.chdSrc, clLog, m_MMSInfo, mlpara.MigraType == TYPE_MIGRAMETHOD_ACTIVE);
                    // The same four running states as above make the source HVM action impossible.
                    if (LparStatus2 == MigrationLPARStatus.Activate || LparStatus2 == MigrationLPARStatus.WWNMigration || LparStatus2 == MigrationLPARStatus.WWNUnknown || LparStatus2 == MigrationLPARStatus.ActivateWithWWN)
                    {
                        // The enum name of AfterHvmAction is put into the message as the verb, for
                        // example "Reboot source HVM".
                        strMsg = "Activated LPAR exists in source HVM !\r\nUnable to perform \"" + mlpara.AfterHvmAction.ToString() + " source HVM\".\r\n\r\nTo return to the previous page, click \"Cancel\".";
                        ret = FormConfirm.WarningLevel.Error;
                        return ret;
                    }
                }
            }

            // 構成情報のIO状態をチェック
            if (((ret == FormConfirm.WarningLevel.Information) || (ret == FormConfirm.WarningLevel.Warning)) && (mlpara.MigraType != TYPE_MIGRAMETHOD_ACTIVE))
            {
                String strIoMsg = "";
                // The config view is created only when it does not exist or has been closed, and
                // is reused otherwise, so its IO flags reflect the latest refresh.
                if (fmConfig == null || fmConfig.IsDisposed)
                {
                    fmConfig = new FormMigrationConfigView(m_MMSInfo);
                    fmConfig.Parent_Form = this;
                }

                // The view is refreshed before its IO status flags are read; without this the
                // flags could belong to an earlier selection.
                fmConfigUpdate();

                // Source only gives the source message, destination only gives the destination
                // message, and both give the combined Source/Destination message.
                if (fmConfig.SrcIoStatusError == true)
                {
                    strIoMsg = "  Source device is not available.";
                }

                if (fmConfig.DstIoStatusError == true)
                {
                    if (string.IsNullOrEmpty(strIoMsg))
                    {
                        strIoMsg = "  Destination device is not available.";
                    }
                    else
                    {
                        strIoMsg = "  Source/Destination device is not available.";
                    }
                }

                if (!string.IsNullOrEmpty(strIoMsg))
                {
                    // IO problems do not block: the level becomes Warning and the user may still
                    // continue with OK.
                    strMsg = "There are following messages. Are you sure to continue?\r\n" + strIoMsg + "\r\n\r\nTo continue, click \"OK\".";
                    ret = FormConfirm.WarningLevel.Warning;
                }
            }

            // Information or Warning reaches this point; every error branch has already returned.
            return ret;
        }

        /// <summary>
        /// ポリシーマイグレーション時の引数チェック処理
        /// </summary>
        FormConfirm.WarningLevel CheckParameterForPolicyMigration(MigraListPara mlpara, ref string strMsg)
        {
            // The default message here is empty, unlike the "OK" prompt of the single path.
            FormConfirm.WarningLevel ret = FormConfirm.WarningLevel.Information;
            strMsg = "";

            // 診断チェックを省略する場合はチェック処理をスルー
            if (VirtInitialValue.GetBoolInitialValue("NoCheck Policy Migration", false))
            {
                // The "NoCheck Policy Migration" flag skips every check and returns Information
                // with an empty message.
                return ret;
            }
            // Any exception from the checks below is caught and turned into an Error result
            // instead of reaching the caller.
            try
            {
                // The mapping is the same as on the single path, with shutdown as the fallback.
                ZalroDex.Migration.Common.MigrationMethod mritem;
                switch (mlpara.MigraType)
                {
                    case TYPE_MIGRAMETHOD_ACTIVE: mritem = ZalroDex.Migration.Common.MigrationMethod.cmaintenance; break;
                    case TYPE_MIGRAMETHOD_CONNTEST: mritem = ZalroDex.Migration.Common.MigrationMethod.pathtest; break;
                    case TYPE_MIGRAMETHOD_INACTIVE: mritem = ZalroDex.Migration.Common.MigrationMethod.inactive; break;
                    case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT: mritem = ZalroDex.Migration.Common.MigrationMethod.shutdown; break;
                    case TYPE_MIGRAMETHOD_STANDBYRESUME: mritem = ZalroDex.Migration.Common.MigrationMethod.standby; break;
                    default: mritem = ZalroDex.Migration.Common.MigrationMethod.shutdown; break;
                }

                //Common

                // ブレード種別チェック
                VirtErrInfo errInfo;
                VirtResult cres = VMigraChkFnc.CheckHvmBladeType(mlpara.chdSrc, mlpara.chdDst, mritem, out errInfo);
                if (cres.isError())
                {
                    // The blade type and LPAR limit messages on this path end with the action text
                    // and carry no Cancel instruction.
                    strMsg = errInfo.GetErrorMsg() + "\r\n"
                        + "  Source Blade Type : " + mlpara.chdSrc.BladeType + "\r\n"
                        + "  Destination Blade Type : " + mlpara.chdDst.BladeType + "\r\n"
                        + errInfo.GetActionMsg();
                    ret = FormConfirm.WarningLevel.Error;
                    return ret;
                }
                // LPAR定義数制限チェック
                cres = VMigraChkFnc.CheckHvmMaxDefLpars(mlpara.chdSrc, mlpara.chdDst, mritem, out errInfo);
                if (cres.isError())
                {
                    strMsg = errInfo.GetErrorMsg() + "\r\n"
                        + "  Max LPAR Count (Source) : " + mlpara.chdSrc.GetMaxVal("LPAR_DEF") + "\r\n"
                        + "  Max LPAR Count (Destination) : " + mlpara.chdDst.GetMaxVal("LPAR_DEF") + "\r\n"
                        + errInfo.GetActionMsg();
                    ret = FormConfirm.WarningLevel.Error;
                    return ret;
                }
                // vNIC収容システム数の整合チェック
                cres = VMigraChkFnc.CheckHvmVnicSysNo(mlpara.chdSrc, mlpara.chdDst, mritem, out errInfo);
                if (cres.isError())
                {
                    strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg() + "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                    ret = FormConfirm.WarningLevel.Error;
                    return ret;
                }

                // Safe Mode用のチェック
                cres = VMigraChkFnc.CheckSafeMode(mlpara.chdSrc, mlpara.chdDst, mritem, out errInfo);
                if (cres.isError())
                {
                    strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg() + "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                    return FormConfirm.WarningLevel.Error;
                }

                // As on the single path, only the AUTOSHUTDOWN_CHECK result blocks at the SR-IOV
                // check.
                if (VMigraChkFnc.CheckSrIov(mlpara.chdSrc, mlpara.cldSrc, mritem, out errInfo) == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
                {
                    strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
                    strMsg += "\r\n(You can check the condition by clicking Migration-show config.)";
                    strMsg += "\r\n\r\nTo return to the previous page, click \"Cancel\".";
                    return FormConfirm.WarningLevel.Error;
                }

                // Concurrent Maintenance時の追加チェック
                if (mlpara.MigraType == TYPE_MIGRAMETHOD_ACTIVE)
                {
                    // LPAR USB収容先HVM有無チェック
                    if (mlpara.cldSrc != null && mlpara.cldSrc.ListLUsb != null)
                    {
                        // Unlike the single path, there is no check here that the source and
                        // destination ports are selected; the USB loop comes first.
                        foreach (CLogUSBData clLog in mlpara.cldSrc.ListLUsb)
                        {
                            // Active Migrationでチェック
                            if (VMigraChkFnc.CheckLparUsb(clLog, mlpara.chdSrc, mlpara.chdDst, ZalroDex.Migration.Common.MigrationMethod.cmaintenance, out errInfo) == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
                            {
                                // Err
                                strMsg = errInfo.GetMsg();
                                return FormConfirm.WarningLevel.Error;
                            }
                        }
                    }
                    // HBAケーブル有無チェック
                    if (VMigraChkFnc.CheckHbaStatus(mlpara.chdSrc, mlpara.cldSrc, mlpara.chdDst, mritem, out errInfo) == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
                    {
                        // The HBA and vNIC messages on this path also leave out the Cancel
                        // instruction.
                        strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
                        strMsg += "\r\n(You can check the condition by clicking Migration-show config.)";
                        return FormConfirm.WarningLevel.Error;
                    }
                    // vNICケーブル有無チェック
                    if (VMigraChkFnc.CheckNicStatus(mlpara.chdSrc, mlpara.cldSrc, mlpara.chdDst, mritem, out errInfo) == (VirtResult)PROCID_MIGRATION_AUTOSHUTDOWN_CHECK)
                    {
                        strMsg = errInfo.GetErrorMsg() + "\r\n" + errInfo.GetActionMsg();
                        strMsg += "\r\n(You can check the condition by clicking Migration-show config.)";
                        return FormConfirm.WarningLevel.Error;
                    }

                    // Concurrent MaintenanceでのCheckMigration()の呼出
                    if (!VirtInitialValue.GetBoolInitialValue("NoCheck All Check Migration", false))
                    {
                        VirtLog.OpeTrace(LogLevel.Debug, "Call CheckMigration() - All Check Migration");
                        List<VirtErrInfo> vErrInfo;
                        // The full diagnostic call takes the same arguments as on the single path.
                        if (VMigraChkFnc.CheckMigration(mlpara.chdSrc, mlpara.cldSrc, mlpara.ccdSrc, mlpara.MPSrc,  m_MMSInfo.SearchBladeInfo(mlpara.chdSrc.HvmIP), mlpara.chdDst, mlpara.cldDst, mlpara.ccdDst, mlpara.MPDst, m_MMSInfo.SearchBladeInfo(mlpara.chdDst.HvmIP), mlpara.ProcGroupNo, mritem, out vErrInfo).isError())
                        {
                            // Codes on lstNonStopMigraErrCode are left out in the same way, so
                            // only other err-level entries block.
                            List<VirtErrInfo> vErrInfoNSM = vErrInfo.FindAll(delegate(VirtErrInfo x) { return (x.Level == eErrLevel.err) && (lstNonStopMigraErrCode.FindIndex(delegate(UInt64 y) { return y == x.ErrCode; }) == -1); });
                            if ((vErrInfoNSM != null) && (vErrInfoNSM.Count > 0))
                            {
                                strMsg = ERR_MSG_MIGRA_診断チェックでエラー;
                                VirtLog.OpeTrace(LogLevel.Info, "Error Exist - All Check Migration : ErrCnt={0}", vErrInfoNSM.Count);
                                return FormConfirm.WarningLevel.Error;
                            }
                        }
                        // No Error - All Check Migration
                        VirtLog.OpeTrace(LogLevel.Debug, "No Error - All Check Migration");
                    }
                }   // Concurrent MaintenanceでのCheckMigration()

                // The duplicate MAC/WWN detection matches the single path, with the shared ref
                // lists filled by paired calls.
                List<CLogHbaInfoData> cllist = null;
                List<CVNicMacAllData> mlsit = null;
                VirtResult cresSrc = VHvmCnfFnc.CheckRepeatedMacAddress(mlpara.chdDst.HvmIP, mlpara.cldDst.LparNo, ref mlsit, out errInfo);
                VirtResult cresDst = VHvmCnfFnc.CheckRepeatedMacAddress(mlpara.chdSrc.HvmIP, mlpara.cldSrc.LparNo, ref mlsit, out errInfo);
                VirtResult cresWWNSrc = VHvmCnfFnc.CheckRepeatedHbaWWN(mlpara.chdSrc.HvmIP, mlpara.cldSrc.LparNo, ref cllist, out errInfo);
                VirtResult cresWWNDst = VHvmCnfFnc.CheckRepeatedHbaWWNAll(mlpara.chdDst.HvmIP, ref cllist, out errInfo);
                if ((cresWWNSrc.isSuccess() && cllist.Count > 0) || (cresWWNDst.isSuccess() && cllist.Count > 0) || (cresSrc.isSuccess() && mlsit.Count > 0) || (cresDst.isSuccess() && mlsit.Count > 0))
                {
                    // The duplicate list window is owned by m_fmPolMain rather than by this form.
                    new FormConfigCheck(mlsit, cllist, this.m_fmPolMain)
                    {
                        ErrorMessage = "Any of WWNs or MAC addresses assigned to a source LPAR are duplicated.\r\nReset the duplicated WWNs or MAC addresses and retry.\r\n\r\nDuplicated items are shown below."
                    }.Show(this.m_fmPolMain);
                    strMsg = "Any of WWNs or MAC addresses assigned to a source LPAR are duplicated.\r\nReset the duplicated WWNs or MAC addresses and retry.";
                    return FormConfirm.WarningLevel.Error;
                }

                // 構成情報のIO状態をチェック
                if (mlpara.MigraType != TYPE_MIGRAMETHOD_ACTIVE)
                {
                    // The IO status check runs for every method except Concurrent Maintenance.
                    String strIoMsg = "";
                    if (fmConfig == null || fmConfig.IsDisposed)
                    {
                        fmConfig = new FormMigrationConfigView(m_MMSInfo);
                        fmConfig.Parent_Form = this;
                    }
                    // The view is refreshed with the source and destination LPAR IDs and the
                    // processor group taken from mlpara, not from the current screen selection.
                    fmConfig.Update(mlpara.cldSrc.ID, mlpara.cldDst.ID, mlpara.ProcGroupNo);

                    if (fmConfig.SrcIoStatusError == true)
                    {
                        strIoMsg = "  Source device is not available.";
                    }

                    if (fmConfig.DstIoStatusError == true)
                    {
                        if (string.IsNullOrEmpty(strIoMsg))
                        {
                            strIoMsg = "  Destination device is not available.";
                        }
                        else
                        {
                            strIoMsg = "  Source/Destination device is not available.";
                        }
                    }

                    if (!string.IsNullOrEmpty(strIoMsg))
                    {
                        // The warning prompt names the "Execute" button used on the policy screen.
                        strMsg = "There are following messages. Are you sure to continue?\r\n" + strIoMsg + "\r\n\r\nTo continue, click \"Execute\".";
                        ret = FormConfirm.WarningLevel.Warning;
                        // Returning here skips the final return; both lead to the same Warning
                        // result.
                        return ret;
                    }
                }
            }
            catch (Exception err)
            {
                // The exception and its stack trace are logged before being turned into a generic
                // error.
                VirtLog.ExceptionTrace(err, "FormMigrationMain::CheckParameterForPolicyMigration()");
                VirtLog.OpeTrace(LogLevel.Warning, "return Err=(Exception)" + err.Message + ", Source=" + err.Source + ", StackTrace=" + err.StackTrace);

                // The generic text replaces any message that was partly built when the exception
                // occurred.
                ret = FormConfirm.WarningLevel.Error;
                strMsg = "The exception error occurred";
            }

            // Information with an empty message means every check passed.
            return ret;
        }

        /// <summary>
        /// Connectivity Test専用のチェック処理
        /// </summary>
        FormConfirm.WarningLevel CheckParameterForConnectivityTest(MigraListPara mlpara, ref string strMsg)
        {
            // strErrMsg collects the missing port messages; the result stays Information unless
            // one is found.
            FormConfirm.WarningLevel ret = FormConfirm.WarningLevel.Information;
            String strErrMsg = "";
            strMsg = "Execute Connectivity Test !\r\n\r\nTo execute, click \"OK\".";
            // The ports are checked only when the type is the connectivity test; any other type
            // returns Information with the test prompt unchanged.
            if (mlpara.MigraType == TYPE_MIGRAMETHOD_CONNTEST)
            {
                if (mlpara.MPSrc == null)
                {
                    strErrMsg = ERR_MSG_MIGRA_NotSelectMP_Src;
                }
                // When both ports are missing, the destination message is added on a new line
                // after the source message.
                if (mlpara.MPDst == null)
                {
                    if (!string.IsNullOrEmpty(strErrMsg)) strErrMsg += "\r\n";
                    strErrMsg += ERR_MSG_MIGRA_NotSelectMP_Dst;
                }
                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    // The error text names the Connectivity Test and tells the user to go back
                    // with Cancel.
                    strMsg = strErrMsg + "\r\nUnable to perform \"Connectivity Test\".\r\n\r\nTo return to the previous page, click \"Cancel\".";
                    ret = FormConfirm.WarningLevel.Error;
                    return ret;
                }
            }
            return ret;
        }

        #endregion
    }
}
