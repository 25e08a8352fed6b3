/*
 * Runs one add, delete or nickname-change pass over the migration WWN rows that are ticked and
 * visible in dgvWWNList, once the user confirms it. Control walks the same selected rows four
 * times: to count them and reset their status, to read each storage's WWN data and take a "BFR"
 * backup, to compare, write and compare again row by row, and to take an "AFT" backup per storage.
 * Logins and matching logouts wrap the remote steps whenever CheckLoginNeeds and CheckLogoutNeeds
 * ask for them. lstBFRData, lstAFTData, errinfo, IsCancelUpdate and the progress form FmPrgBar
 * carry state between the passes.
 */
namespace ZalroDex.Migration.UserForm
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ZalroDex.Common;
    using ZalroDex.Common.UserForm;
    using ZalroDex.Migration.Function;

    public partial class FormMigrationRegistWWN : Form, IFormPrgBar
    {
        // For migration WWN list
        #region WriteWWNInfo

       private void WriteWWNInfo(Cmd_type cmdtype)
        {
            // The outer try covers the whole run. Its catch traces and shows any exception that
            // escapes. Its finally closes the progress form if it is still open, restores the
            // default cursor and re-enables the form. Because of that, the early returns further
            // up also leave the window usable: the cancelled confirmation, the failed list
            // refresh, and the failures in the per-storage pass.
            try
            {
                // Records the requested command in the operation trace before anything is shown. A
                // run that stops at the confirmation dialog therefore still leaves a line naming
                // the command it was asked to do.
                VirtLog.OpeTrace(LogLevel.Info, "{0}    call write_WWNInfo({1})",
                                                VirtLog._FncLine(), cmdtype.ToString());

                // Filled through the out parameter of every remote helper below and passed into
                // the next error message built. Each call overwrites it, so it only ever describes
                // the most recent login, read, backup or logout.
                string errUnitname = "";
                // Result rows for the dialog built at the end. Each entry is a seven-string array:
                // icon key, status text, unit name, port, host group, migration WWPN and nickname.
                // That order matches the seven column titles handed to the dialog.
                List<string[]> errWWNDataList = new List<string[]>();
                // Holds the storages whose WWN data has been read and whose "BFR" backup has been
                // taken. A storage is added the first time one of its rows is met, so later rows
                // of the same unit skip that work. The list is also handed to DoCompareBefore and
                // DoWrite.
                List<CStorageData> lstBFRData = new List<CStorageData>();   // for process before
                // Holds the storages whose rows got through the per-storage pass, with one entry
                // per storage. It is handed to DoWrite and DoCompareAfter.
                List<CStorageData> lstAFTData = new List<CStorageData>();   // for process after
                VirtResult result = VirtResult.SUCCESS;
                // Taken once for the whole run. The "BFR" backup and the "AFT" backup made in the
                // finally block therefore carry the same timestamp.
                DateTime now = DateTime.Now;
                // Counts the selected rows. It sets the progress range once the count loop has
                // run.
                int cnt = 0;
                // Shared by every step below and overwritten as the run goes on. The success check
                // near the end reads whatever value it holds last, so any new assignment to it
                // changes that check.
                VirtErrInfo errinfo = VirtErrInfo.Success;
                // Built in the finally block from errWWNDataList and the column titles.
                FormOkCancelDialog dialog = null;

                // Clears any cancel request left over from an earlier run. The flag is polled
                // between storages and between rows, and each place that honours it sets it back
                // to false before leaving.
                IsCancelUpdate = false;

                #region Notice message

                // Picks the confirmation text for the command. A value outside the three cases
                // leaves errinfo at VirtErrInfo.Success, and that value goes to the dialog as it
                // stands.
                switch (cmdtype)
                {
                    case Cmd_type.Add:
                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_DMES_USER_CONFIRMATION_BASE, eErrLevel.info,
                                            "WWNs will be added.");
                        break;
                    case Cmd_type.Deleate:
                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_DMES_USER_CONFIRMATION_BASE, eErrLevel.info,
                                            "WWNs will be deleted.");
                        break;
                    case Cmd_type.ChangeNickname:
                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_DMES_USER_CONFIRMATION_BASE, eErrLevel.info,
                                            "WWNs Nickname will be changed.");
                        break;
                }
                // Shows the confirmation with a Cancel button. Nothing in the grid or on any
                // storage has been touched yet, so declining changes nothing.
                var clickResult = FormMessage.ShowDialog(this, "Confirm", errinfo, 1, MsgButtonType.Cancel);
                // On Cancel the method returns at once. The outer finally still runs, which resets
                // the cursor and re-enables the form.
                if (clickResult == DialogResult.Cancel)
                {
                    // The user's choice goes to the migration-check log, not to the operation
                    // trace used elsewhere in the method.
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info,
                                  VirtLog._FncLine() + "Click DialogResult.Cancel");
                    return;
                }
                else
                {
                    VirtLog.Trace(LogType.MigChk, LogLevel.Info,
                                  VirtLog._FncLine() + "Click DialogResult.OK");
                }

                #endregion

                #region Error title name

                // Title for the dialogs raised when a row fails its before-compare or its write.
                // It stays empty for a command outside the three cases.
                string errTitle = "";
                switch (cmdtype)
                {
                    case Cmd_type.Add:
                        errTitle = "Error - Add Migration WWN";
                        break;
                    case Cmd_type.Deleate:
                        errTitle = "Error - Delete Migration WWN";
                        break;
                    case Cmd_type.ChangeNickname:
                        errTitle = "Error - Change Migration WWN Nickname";
                        break;
                }

                #endregion Error title name

                #region ProgressBar Title name

                // Text for the progress form's title and first message, chosen by command. Like
                // the other two switches, an unlisted command leaves it empty.
                string barTitle = "";
                switch (cmdtype)
                {
                    case Cmd_type.Add:
                        barTitle = "Adding Migration WWNs";
                        break;
                    case Cmd_type.Deleate:
                        barTitle = "Deleting Migration WWNs";
                        break;
                    case Cmd_type.ChangeNickname:
                        barTitle = "Changing Migration WWNs Nickname";
                        break;
                }

                #endregion ProgressBar Title name

                #region Get Count

                // Count the selected rows
                foreach (DataGridViewRow row in dgvWWNList.Rows)
                {
                    // A row counts as selected only when its checkbox cell holds a value, the row
                    // is visible, and that value is true. The null test must come first, because
                    // unboxing a null cell to bool would throw. Hidden rows are left out even when
                    // ticked. Every later pass repeats the same three-part test, so all passes
                    // walk the same set of rows.
                    if ((row.Cells[COL_NAME_SELECT].Value != null)
                     && (row.Visible)
                     && ((bool)row.Cells[COL_NAME_SELECT].Value == true))
                    {
                        // Example: five rows, three ticked, one of those hidden, gives a cnt of 2.
                        cnt++;
                        // Sets the text, image and tag of the status cell together to "Unexecute".
                        // A row the run never reaches keeps this state, not a status from an
                        // earlier run. The tag and tooltip repeat the state as a string, so it can
                        // be read without looking at the image.
                        row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Unexecute";
                        row.Cells[COL_NAME_LASTSTATUS].Value = imgListProcState.Images[IMG_KEY_PROC_UNEXECUTE];
                        row.Cells[COL_NAME_LASTSTATUS].Tag = "Unexecute";
                    }
                }

                #endregion

                #region update list

                // update the latest WWNInfo
                //----- Process start
                PrgBarStart(cnt++, barTitle, barTitle + ".");
                // Starts the progress form's timer right after PrgBarStart, so the form is already
                // counting before the first remote call below.
                FmPrgBar.PrgBarTimerStart();

                FmPrgBar.ProgressMin = 0;
                // cnt was passed to PrgBarStart before its post-increment, so the maximum is one
                // more than the number of selected rows. Three selected rows give PrgBarStart 3
                // and a ProgressMax of 4. ProgressValue is raised only for rows that pass the
                // after-compare.
                FmPrgBar.ProgressMax = cnt;

                // Refreshes the migration WWN list before any storage is contacted. If this fails,
                // nothing has been read or written yet, so the method just reports the error and
                // returns.
                result = VMigraRegistWWNFnc.RefleshMigrationWWNList();
                if (result.isError())
                {
                    // NOT_FOUND and every other failure map to two different messages under the
                    // same title. Both paths return, and the outer finally then closes the
                    // progress form.
                    if (result == VirtResult.NOT_FOUND)
                    {
                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_GETWWNINFO, eErrLevel.err,
                                                  result);
                        FormMessage.ShowDialog(this, "Error -  Get WWNInfo", errinfo, 0);
                        return;
                    }
                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_GETWWNINFO_AUTOSTS, eErrLevel.err,
                                              result);
                    FormMessage.ShowDialog(this, "Error -  Get WWNInfo", errinfo, 0);
                    return;
                }


                // Per-storage pass. For each selected row it finds the row's storage. On the first
                // row of each storage it logs in, reads the WWN data, takes the "BFR" backup and
                // logs out. Any failure or cancel here returns before the row loop, so neither the
                // inner finally nor the "AFT" backups run, only the outer finally.
                foreach (DataGridViewRow row in dgvWWNList.Rows)
                {
                    if ((row.Cells[COL_NAME_SELECT].Value != null)
                     && (row.Visible)
                     && ((bool)row.Cells[COL_NAME_SELECT].Value == true))
                    {
                        // The unit name read here ties the row to a CStorageData entry in
                        // _lstStorage, matched by plain string equality on UnitName.
                        string unitName = (string)row.Cells[COL_NAME_UNITNAME].Value;
                        string portName = (string)row.Cells[COL_NAME_PORTNAME].Value;
                        string hostGroupNo = (string)row.Cells[COL_NAME_HOSTGROUPNO].Value;
                        string migrationWWPN = (string)row.Cells[COL_NAME_MIGWWPN].Value;
                        string nickname = (string)row.Cells[COL_NAME_MIGWWNNICKNAME].Value;

                        // Get CStorageData
                        CStorageData storageData = _lstStorage.Find(
                            delegate(CStorageData x) { return (x.UnitName == unitName); });
                        // List.Find returns null when no storage matches. Such a row is skipped
                        // here and is never added to lstAFTData.
                        if (storageData == null) continue;                  // If storage not found, next array
                        // Runs the per-storage work only for the first row of each storage found.
                        // Several rows on one unit share a single read, a single "BFR" backup and
                        // a single login/logout round.
                        if (lstBFRData.Contains(storageData) == false)      // First time fetch process
                        {
                            // Switches the progress form to multi-line text before the message is
                            // set. The same guard appears before every progress message further
                            // down.
                            if (FmPrgBar.Multiline == false)
                                FmPrgBar.Multiline = true;

                            FmPrgBar.ProgressMassage = "Backup (Before):"
                                                        + storageData.UnitName
                                                        + "\r\n";
                            // The storage is recorded before its login. Any failure further down
                            // returns from the whole method anyway, so the list never has to be
                            // undone.
                            lstBFRData.Add(storageData);

                            //
                            // Login
                            //
                            StorageSettingData stsetdata = row.Tag as StorageSettingData;
                            // Security settings come from the StorageSettingData kept in the row's
                            // Tag. They decide both how the storage is logged in and which logout
                            // undoes it.
                            CStorageSecurity secdata = stsetdata.Security;

                            // Honours a cancel request before any login for this storage, so
                            // nothing is left logged in. The flag is cleared so the next run does
                            // not start out cancelled.
                            if (IsCancelUpdate == true)
                            {
                                // Cancel
                                errinfo = new VirtErrInfo(VirtErrMsg.WARN_PROC_CANCEL_CANCELED, eErrLevel.warn);
                                FormMessage.ShowDialog(this, "Warning -  Get WWNInfo", errinfo, 0);

                                VirtLog.OpeTrace(LogLevel.Warning, "{0} - Get WWNInfo - return Warning - {1}",
                                                                   this.Text, errinfo.GetMsgWithEC());

                                // The return leaves through the outer finally, which closes the
                                // progress form.
                                IsCancelUpdate = false;
                                return;
                            }

                            // Only the two security types tested below get a login. Any other type
                            // with CheckLoginNeeds true goes on without one.
                            if (CheckLoginNeeds(unitName, secdata) == true)
                            {
                                if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                {
                                    // Sets the script account for this unit. The result and
                                    // errUnitname both feed the message if it fails.
                                    result = DoSetScriptAccount(
                                                        unitName,                           // unit name
                                                        secdata,                            // Script Account
                                                        out errUnitname                     // error Array Name
                                                    );
                                    // Check login result
                                    if (result == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Info, "succeeded DoSetScriptAccount()", unitName);
                                    }
                                    else
                                    {
                                        // USER_CANCEL gets the generic login message with no unit
                                        // name. Any other failure names the unit and passes
                                        // errUnitname through.
                                        if (result == VirtResult.USER_CANCEL)
                                        {
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                            eErrLevel.err,
                                                                            result);
                                        }
                                        else
                                        {
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_SETSCRIPTACCOUNT,
                                                                        eErrLevel.err,
                                                                        unitName,
                                                                        result,
                                                                        errUnitname);
                                        }
                                        FormMessage.ShowDialog(this, "Error -  Set Script Account", errinfo, 0);

                                        VirtLog.OpeTrace(LogLevel.Error, "{0} - Set Script Account - return Error - Err={1}",
                                                                         this.Text, errinfo.GetMsgWithEC());
                                        // Returns without a logout, because the login for this
                                        // storage did not succeed.
                                        return;
                                    }
                                }
                                else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                {
                                    // Follows the same flow as the script-account branch, but uses
                                    // the password-protection login and its own message.
                                    result = DoLoginPasswordProtection(
                                                        unitName,                               // unit name
                                                        secdata,                                // Security Data
                                                        out errUnitname                         // error Array Name
                                                    );
                                    // Check login result
                                    if (result == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Info, "succeeded DoLoginPasswordProtection()",
                                                                         unitName);
                                    }
                                    else
                                    {
                                        if (result == VirtResult.USER_CANCEL)
                                        {
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                            eErrLevel.err,
                                                                            result);
                                        }
                                        else
                                        {
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGINPASSWDPROTECTION,
                                                                        eErrLevel.err,
                                                                        unitName,
                                                                        result,
                                                                        errUnitname);
                                        }

                                        FormMessage.ShowDialog(this, "Error -  Login Password Protection", errinfo, 0);

                                        VirtLog.OpeTrace(LogLevel.Error,
                                                                "{0} - Login Password Protection - return Error - Err={1}",
                                                                this.Text,
                                                                errinfo.GetMsgWithEC());
                                        return;
                                    }
                                }
                            }

                            //----- GetWWN Retry count
                            long retcnt = (int)VirtInitialValue.GetIntInitialValue("StoNavi GetWWN Retry Num", 3);
                            // Clamps the retry count into the range 0 to
                            // INT_MAX_RETRY_COUNT_GETWWNINFO. A negative setting such as -2
                            // becomes 0, and a setting at or above the cap becomes the cap. The
                            // value is read from the initial-value store under the key shown, with
                            // 3 passed alongside that key.
                            if (retcnt < 0)
                            {
                                retcnt = 0;
                            }
                            if (retcnt >= INT_MAX_RETRY_COUNT_GETWWNINFO)
                            {
                                retcnt = INT_MAX_RETRY_COUNT_GETWWNINFO;
                            }

                            // The clamped value goes to getWWNInfo as its retry limit.
                            int maxLoopRetryCntGetWWNInfo = (int)retcnt;
                            // Reads this storage's WWN data under the retry limit above. The
                            // result picks the message shown if the read fails.
                            result = getWWNInfo(storageData, maxLoopRetryCntGetWWNInfo, out errUnitname);

                            // Check update result
                            if (result == VirtResult.SUCCESS)
                            {
                                VirtLog.OpeTrace(LogLevel.Info, "succeeded getWWNInfo() - Array Name ={0}",
                                                                storageData.UnitName);
                            }
                            else
                            {
                                // NOT_FOUND from the read is reported with a per-command "WWN
                                // empty" message that carries the unit name, the result and
                                // errUnitname.
                                if (result == VirtResult.NOT_FOUND)
                                {
                                    switch (cmdtype)
                                    {
                                        case Cmd_type.Add:
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_MIGRATION_ADD_WWN_EMPTY,
                                                                        eErrLevel.err,
                                                                        storageData.UnitName,
                                                                        result,
                                                                        errUnitname);
                                            break;
                                        case Cmd_type.Deleate:
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_MIGRATION_DEL_WWN_EMPTY,
                                                                        eErrLevel.err,
                                                                        storageData.UnitName,
                                                                        result,
                                                                        errUnitname);
                                            break;
                                        case Cmd_type.ChangeNickname:
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_MIGRATION_CHG_WWNNICKNAME_EMPTY,
                                                                        eErrLevel.err,
                                                                        storageData.UnitName,
                                                                        result,
                                                                        errUnitname);
                                            break;
                                    }
                                }
                                else if (result == VirtResult.ACCESS_CONFLICT)
                                {
                                    switch (cmdtype)
                                    {
                                        case Cmd_type.Add:
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_MIGRATION_ADD_PORT_EMPTY,
                                                                        eErrLevel.err,
                                                                        storageData.UnitName,
                                                                        result,
                                                                        errUnitname);
                                            break;
                                        case Cmd_type.Deleate:
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_MIGRATION_DEL_PORT_EMPTY,
                                                                        eErrLevel.err,
                                                                        storageData.UnitName,
                                                                        result,
                                                                        errUnitname);
                                            break;
                                        case Cmd_type.ChangeNickname:
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_MIGRATION_CHG_PORT_EMPTY,
                                                                        eErrLevel.err,
                                                                        storageData.UnitName,
                                                                        result,
                                                                        errUnitname);
                                            break;
                                    }
                                }
                                else if (result == VirtResult.USER_CANCEL)
                                {
                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN, eErrLevel.err,
                                                                result);
                                }
                                else
                                {
                                    // Every other result falls here. This message code is written
                                    // as a literal number, not as a named VirtErrMsg constant.
                                    errinfo = new VirtErrInfo(1711276046UL,
                                                                eErrLevel.err,
                                                                storageData.UnitName,
                                                                result,
                                                                errUnitname);
                                }
                                // The read error is shown before the logout runs, so the dialog
                                // reports the read failure and not a later logout problem.
                                FormMessage.ShowDialog(this, "Error -  Get WWNInfo", errinfo, 0);

                                VirtLog.OpeTrace(LogLevel.Error, "{0} - Get WWNInfo - return Error - Err={1}",
                                                                 this.Text, errinfo.GetMsgWithEC());

                                // #de110 START
                                // In case end processing, there is a need to log out again.
                                if (CheckLogoutNeeds(unitName, secdata) == true)
                                {
                                    // Logs out after a failed read, with the logout type matched
                                    // to the login above. A logout failure here is only traced,
                                    // not shown, and returns at once. Otherwise the method returns
                                    // after the logout.
                                    if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                    {
                                        result = DoRemoveScriptAccount(
                                                            unitName,                   // unit name
                                                            secdata,                    // Security Data
                                                            out errUnitname             // error Array Name
                                                        );
                                        if (result == VirtResult.SUCCESS)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Info,
                                                             "succeeded DoRemoveScriptAccount()",
                                                             unitName);
                                        }
                                        else
                                        {
                                            if (result == VirtResult.USER_CANCEL)
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                            }
                                            else
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                            eErrLevel.err,
                                                                            unitName,
                                                                            result,
                                                                            errUnitname);
                                            }
                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                "{0} - Remove Script Account - return Error - Err={1}",
                                                                this.Text,
                                                                errinfo.GetMsgWithEC());
                                            // Returns early from a failed logout. On either path
                                            // the method ends here through the outer finally.
                                            return;
                                        }
                                    }
                                    else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                    {
                                        result = DoLogoutPasswordProtection(
                                                                unitName,                       // unit name
                                                                secdata,                        // Security Data
                                                                out errUnitname                 // error Array Name
                                                            );
                                        if (result == VirtResult.SUCCESS)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Info,
                                                              "succeeded DoLogoutPasswordProtection()",
                                                              unitName);
                                        }
                                        else
                                        {
                                            if (result == VirtResult.USER_CANCEL)
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                            }
                                            else if (result == VirtResult.ACCESS_CONFLICT
                                                  && errUnitname != null 
                                                  && errUnitname.StartsWith("DMES059537"))
                                            {
                                                // Checks errUnitname for null before StartsWith, so
                                                // the prefix test cannot throw. An access conflict
                                                // whose errUnitname begins with that literal prefix
                                                // gets a per-command message. Other logout failures
                                                // use the generic logout message.
                                                switch (cmdtype)
                                                {
                                                    case Cmd_type.Add:
                                                        errinfo = new VirtErrInfo(
                                                            VirtErrMsg.ERROR_PROC_STONAVI_ADD_WWN_USE_OTHER_USER,
                                                            eErrLevel.err, unitName, result, errUnitname);
                                                        break;
                                                    case Cmd_type.Deleate:
                                                        errinfo = new VirtErrInfo(
                                                            VirtErrMsg.ERROR_PROC_STONAVI_DEL_WWN_USE_OTHER_USER,
                                                            eErrLevel.err, unitName, result, errUnitname);
                                                        break;
                                                    case Cmd_type.ChangeNickname:
                                                        errinfo = new VirtErrInfo(
                                                            VirtErrMsg.ERROR_PROC_STONAVI_CHG_WWNNICKNAME_USE_OTHER_USER,
                                                            eErrLevel.err, unitName, result, errUnitname);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                            eErrLevel.err,
                                                                            unitName,
                                                                            result,
                                                                            errUnitname);
                                            }
                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                    "{0} - Logout Password Protection - return Error - Err={1}",
                                                                    this.Text,
                                                                    errinfo.GetMsgWithEC());
                                            return;
                                        }
                                    }
                                }
                                // #de110 END
                                return;
                            }
                            // Second cancel check, after the WWN read and before the backup. The
                            // storage may be logged in by now, so this path logs out before it
                            // returns.
                            if (IsCancelUpdate == true)
                            {
                                errinfo = new VirtErrInfo(VirtErrMsg.WARN_PROC_CANCEL_CANCELED, eErrLevel.warn);
                                FormMessage.ShowDialog(this, "Warning -  Get WWNInfo", errinfo, 0);

                                VirtLog.OpeTrace(LogLevel.Warning, "{0} - Get WWNInfo - return Warning - {1}",
                                                                   this.Text, errinfo.GetMsgWithEC());
                                // Cleared before the logout, so the flag is already reset however
                                // the logout turns out.
                                IsCancelUpdate = false;

                                // #de110 START
                                // In case end processing, there is a need to log out again.
                                if (CheckLogoutNeeds(unitName, secdata) == true)
                                {
                                    // Unlike the logout after a failed read, a failure here is
                                    // shown in a dialog as well as traced.
                                    if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                    {
                                        result = DoRemoveScriptAccount(
                                                            unitName,                   // unit name
                                                            secdata,                    // Security Data
                                                            out errUnitname             // error Array Name
                                                        );
                                        if (result == VirtResult.SUCCESS)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Info,
                                                              "succeeded DoRemoveScriptAccount()",
                                                              unitName);
                                        }
                                        else
                                        {
                                            if (result == VirtResult.USER_CANCEL)
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                            }
                                            else
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                            eErrLevel.err,
                                                                            unitName,
                                                                            result,
                                                                            errUnitname);
                                            }
                                            FormMessage.ShowDialog(this, "Error -  Remove Script Account", errinfo, 0);

                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                "{0} - Remove Script Account - return Error - Err={1}",
                                                                this.Text,
                                                                errinfo.GetMsgWithEC());
                                            return;
                                        }
                                    }
                                    else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                    {
                                        result = DoLogoutPasswordProtection(
                                                                unitName,                   // unit name
                                                                secdata,                    // Security Data
                                                                out errUnitname             // error Array Name
                                                            );
                                        if (result == VirtResult.SUCCESS)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Info,
                                                              "succeeded DoLogoutPasswordProtection()",
                                                              unitName);
                                        }
                                        else
                                        {
                                            if (result == VirtResult.USER_CANCEL)
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                            }
                                            else
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                            eErrLevel.err,
                                                                            unitName,
                                                                            result,
                                                                            errUnitname);
                                            }
                                            FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errinfo, 0);

                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                    "{0} - Logout Password Protection - return Error - Err={1}",
                                                                    this.Text,
                                                                    errinfo.GetMsgWithEC());
                                            return;
                                        }
                                    }
                                }
                                // #de110 END
                                return;
                            }

                            // BackupInfo
                            result = DoBackupStorageInfo(
                                                storageData,                    // Storage Data
                                                "BFR",                          // Command
                                                now,                            // DateTime
                                                out errUnitname                 // error Array Name
                                            );
                            // Check update result
                            if (result == VirtResult.SUCCESS)
                            {
                                // A successful backup only adds a trace line. The flow then goes
                                // on to the normal logout below.
                                VirtLog.OpeTrace(LogLevel.Info, "succeeded DoBackupInfo() - Array Name ={0}",
                                                                storageData.UnitName);
                            }
                            else
                            {
                                // Backup failures map to three messages: user cancel, access
                                // conflict, and any other result. The last two name the unit and
                                // pass errUnitname through.
                                if (result == VirtResult.USER_CANCEL)
                                {
                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN, eErrLevel.err,
                                                                result);
                                }
                                else if (result == VirtResult.ACCESS_CONFLICT)
                                {
                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_BACKUP_USE_OTHER_USER,
                                                                eErrLevel.err,
                                                                storageData.UnitName,
                                                                result,
                                                                errUnitname);
                                }
                                else
                                {
                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_BACKUP, eErrLevel.err,
                                                                storageData.UnitName, result, errUnitname);
                                }
                                // The backup error is shown first and the logout runs after it. A
                                // failed logout on this path is traced only.
                                FormMessage.ShowDialog(this, "Error -  Backup Storage Info", errinfo, 0);

                                VirtLog.OpeTrace(LogLevel.Error, "{0} - Backup Storage Info - return Error - Err={1}",
                                                                 this.Text, errinfo.GetMsgWithEC());

                                // #de110 START
                                // In case end processing, there is a need to log out again.
                                if (CheckLogoutNeeds(unitName, secdata) == true)
                                {
                                    if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                    {
                                        result = DoRemoveScriptAccount(
                                                            unitName,                   // unit name
                                                            secdata,                    // Security Data
                                                            out errUnitname             // error Array Name
                                                        );
                                        if (result == VirtResult.SUCCESS)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Info,
                                                              "succeeded DoRemoveScriptAccount()",
                                                              unitName);
                                        }
                                        else
                                        {
                                            if (result == VirtResult.USER_CANCEL)
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                            }
                                            else
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                            eErrLevel.err,
                                                                            unitName,
                                                                            result,
                                                                            errUnitname);
                                            }

                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                "{0} - Remove Script Account - return Error - Err={1}",
                                                                this.Text,
                                                                errinfo.GetMsgWithEC());
                                            return;
                                        }
                                    }
                                    else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                    {
                                        result = DoLogoutPasswordProtection(
                                                                unitName,                   // unit name
                                                                secdata,                    // Security Data
                                                                out errUnitname             // error Array Name
                                                            );
                                        if (result == VirtResult.SUCCESS)
                                        {
                                            VirtLog.OpeTrace(LogLevel.Info,
                                                              "succeeded DoLogoutPasswordProtection()",
                                                              unitName);
                                        }
                                        else
                                        {
                                            if (result == VirtResult.USER_CANCEL)
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                            }
                                            else if (result == VirtResult.ACCESS_CONFLICT
                                                  && errUnitname != null 
                                                  && errUnitname.StartsWith("DMES059537"))
                                            {
                                                switch (cmdtype)
                                                {
                                                    case Cmd_type.Add:
                                                        errinfo = new VirtErrInfo(
                                                            VirtErrMsg.ERROR_PROC_STONAVI_ADD_WWN_USE_OTHER_USER,
                                                            eErrLevel.err, unitName, result, errUnitname);
                                                        break;
                                                    case Cmd_type.Deleate:
                                                        errinfo = new VirtErrInfo(
                                                            VirtErrMsg.ERROR_PROC_STONAVI_DEL_WWN_USE_OTHER_USER,
                                                            eErrLevel.err, unitName, result, errUnitname);
                                                        break;
                                                    case Cmd_type.ChangeNickname:
                                                        errinfo = new VirtErrInfo(
                                                            VirtErrMsg.ERROR_PROC_STONAVI_CHG_WWNNICKNAME_USE_OTHER_USER,
                                                            eErrLevel.err, unitName, result, errUnitname);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                            eErrLevel.err,
                                                                            unitName,
                                                                            result,
                                                                            errUnitname);
                                            }

                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                    "{0} - Logout Password Protection - return Error - Err={1}",
                                                                    this.Text,
                                                                    errinfo.GetMsgWithEC());
                                            return;
                                        }
                                    }
                                }
                                // #de110 END
                                return;
                            }

                            // #de110 START
                            // In case end processing, there is a need to log out again.
                            if (CheckLogoutNeeds(unitName, secdata) == true)
                            {
                                // Normal logout once the read and backup for this storage have
                                // succeeded. A failure here stops the whole run before any row is
                                // written, and the "AFT" pass does not run.
                                if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                {
                                    result = DoRemoveScriptAccount(
                                                        unitName,                   // unit name
                                                        secdata,                    // Security Data
                                                        out errUnitname             // error Array Name
                                                    );
                                    if (result == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Info,
                                                          "succeeded DoRemoveScriptAccount()",
                                                          unitName);
                                    }
                                    else
                                    {
                                        if (result == VirtResult.USER_CANCEL)
                                        {
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                            eErrLevel.err,
                                                                            result);
                                        }
                                        else
                                        {
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                        eErrLevel.err,
                                                                        unitName,
                                                                        result,
                                                                        errUnitname);
                                        }
                                        // Shown with a Cancel button, unlike the earlier error
                                        // dialogs. The method returns whichever button the user
                                        // clicks.
                                        FormMessage.ShowDialog(this, "Error -  Remove Script Account", errinfo,
                                                                0, MsgButtonType.Cancel);

                                        VirtLog.OpeTrace(LogLevel.Error,
                                                            "{0} - Remove Script Account - return Error - Err={1}",
                                                            this.Text,
                                                            errinfo.GetMsgWithEC());
                                        return;
                                    }
                                }
                                else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                {
                                    result = DoLogoutPasswordProtection(
                                                            unitName,                   // unit name
                                                            secdata,                    // Security Data
                                                            out errUnitname             // error Array Name
                                                        );
                                    if (result == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Info,
                                                          "succeeded DoLogoutPasswordProtection()",
                                                          unitName);
                                    }
                                    else
                                    {
                                        if (result == VirtResult.USER_CANCEL)
                                        {
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                            eErrLevel.err,
                                                                            result);
                                        }
                                        else if (result == VirtResult.ACCESS_CONFLICT
                                              && errUnitname != null 
                                              && errUnitname.StartsWith("DMES059537"))
                                        {
                                            // Uses the same per-command messages as the other
                                            // logouts. This branch shows its own dialog and
                                            // returns, so it skips the shared dialog at the end of
                                            // the else block.
                                            switch (cmdtype)
                                            {
                                                case Cmd_type.Add:
                                                    errinfo = new VirtErrInfo(
                                                        VirtErrMsg.ERROR_PROC_STONAVI_ADD_WWN_USE_OTHER_USER,
                                                        eErrLevel.err, unitName, result, errUnitname);
                                                    break;
                                                case Cmd_type.Deleate:
                                                    errinfo = new VirtErrInfo(
                                                        VirtErrMsg.ERROR_PROC_STONAVI_DEL_WWN_USE_OTHER_USER,
                                                        eErrLevel.err, unitName, result, errUnitname);
                                                    break;
                                                case Cmd_type.ChangeNickname:
                                                    errinfo = new VirtErrInfo(
                                                        VirtErrMsg.ERROR_PROC_STONAVI_CHG_WWNNICKNAME_USE_OTHER_USER,
                                                        eErrLevel.err, unitName, result, errUnitname);
                                                    break;
                                            }
                                            FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errinfo,
                                                                    0, MsgButtonType.Cancel);

                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                    "{0} - Logout Password Protection - return Error - Err={1}",
                                                                    this.Text,
                                                                    errinfo.GetMsgWithEC());
                                            return;
                                        }
                                        else if (result == VirtResult.TIMEOUT)
                                        {
                                            // A timeout during this logout gets its own message,
                                            // given as a literal code, along with its own dialog
                                            // and return.
                                            errinfo = new VirtErrInfo(1711276073UL,
                                                            eErrLevel.err, unitName, result, errUnitname);

                                            FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errinfo,
                                                                    0, MsgButtonType.Cancel);

                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                "{0} - Logout Password Protection - return Error - Err={1}",
                                                                this.Text, errinfo.GetMsgWithEC());
                                            return;
                                        }
                                        else
                                        {
                                            errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                        eErrLevel.err,
                                                                        unitName,
                                                                        result,
                                                                        errUnitname);
                                        }
                                        // Only USER_CANCEL and the generic failure reach this
                                        // dialog. The conflict and timeout branches have already
                                        // returned.
                                        FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errinfo,
                                                                0, MsgButtonType.Cancel);

                                        VirtLog.OpeTrace(LogLevel.Error,
                                                                "{0} - Logout Password Protection - return Error - Err={1}",
                                                                this.Text,
                                                                errinfo.GetMsgWithEC());
                                        return;
                                    }
                                }
                            }
                            // #de110 END
                        }

                        // Reached by each selected row whose storage was found, once that
                        // storage's read and backup have succeeded in this or an earlier
                        // iteration. The Contains check keeps one entry per storage.
                        if (lstAFTData.Contains(storageData) == false)
                            lstAFTData.Add(storageData);
                    }
                }

                #endregion

                #region WWN data process

                // Raised only on rows that pass the after-compare, so it holds the number reported
                // in the completion message.
                int errcnt = 0;
                // Reset here so the closing dialog lists only rows from the row pass.
                errWWNDataList = new List<string[]>();
                bool errChkFlag = false;                                // This flag is ON when error occurs even once
                // The finally of this try runs on every exit from the row loop, including the
                // cancel and login returns and the catch below. The "AFT" backups and the grid
                // refresh therefore happen whenever the row pass has started.
                try
                {
                    try
                    {
                        // Row pass. For each selected row it logs in if needed, compares before,
                        // writes, compares after and logs out. The outcome is recorded in the
                        // status cell, in WWNList through the row's Tag, and in errWWNDataList.
                        foreach (DataGridViewRow row in dgvWWNList.Rows)
                        {
                            if ((row.Cells[COL_NAME_SELECT].Value != null)
                             && (row.Visible)
                             && ((bool)row.Cells[COL_NAME_SELECT].Value == true))
                            {
                                string storageName = (string)row.Cells[COL_NAME_UNITNAME].Value;
                                // Rows that hold "*" in the unit name, port, WWPN, WWNN or host
                                // group are skipped with no status change, so they keep
                                // "Unexecute".
                                if (storageName == "*")
                                {
                                    continue;
                                }
                                string portName = (string)row.Cells[COL_NAME_PORTNAME].Value;
                                // A port of "*" meets both parts of this test, so such rows are
                                // skipped. Any other value is split by its first two characters.
                                // The port name therefore needs at least two characters; a shorter
                                // one makes Substring throw into the catch below.
                                if (portName == "*" && portName.Length != 2)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Create StorageSetting
                                    string ctrlno = portName.Substring(0, 1);
                                    // For a port name such as "1A", ctrlno is "1" and portno is
                                    // "A".
                                    string portno = portName.Substring(1, 1);
                                    string migrationWWPN = (string)row.Cells[COL_NAME_MIGWWPN].Value;
                                    if (migrationWWPN == "*")
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        string migrationWWNN = (string)row.Cells[COL_NAME_MIGWWNN].Value;
                                        if (migrationWWNN == "*")
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            string hostGroupNo = (string)row.Cells[COL_NAME_HOSTGROUPNO].Value;
                                            if (hostGroupNo == "*")
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                string WWNnickname = (string)row.Cells[COL_NAME_MIGWWNNICKNAME].Value;
                                                string storageType = (string)row.Cells[COL_NAME_STORAGETYPE].Value;

                                                // A new StorageSettingData carries this row's values
                                                // to the compare and write helpers. The row's own
                                                // Tag object is kept apart as stData0 for the status
                                                // bookkeeping.
                                                StorageSettingData stData = new StorageSettingData();
                                                stData.unitname = storageName;
                                                stData.port_name = portName;
                                                stData.ctrl_no = ctrlno;
                                                stData.port_no = portno;
                                                stData.migration_WWPN = migrationWWPN;
                                                stData.migration_WWNN = migrationWWNN;
                                                stData.hostgroup_no = hostGroupNo;
                                                stData.MigraWWNNickname = WWNnickname;
                                                stData.storage_type = storageType;

                                                // Get StorageSecurityData
                                                StorageSettingData stSetData = row.Tag as StorageSettingData;
                                                // The security settings come from the Tag, because
                                                // stData is not given any here.
                                                CStorageSecurity secdata = stSetData.Security;

                                                // Once an earlier row has failed, a row reaching
                                                // this point is listed as "Unexecute" and is not
                                                // processed.
                                                if (errChkFlag)
                                                {
                                                    // The error occurs even once
                                                    errWWNDataList.Add(new string[] { "UnexecuteIcon", "Unexecute",
                                                                                stData.unitname, stData.port_name,
                                                                                stData.hostgroup_no,
                                                                                stData.migration_WWPN, stData.WWNnickname });
                                                    continue;
                                                }

                                                // Cancel between rows. Returning here still runs the
                                                // finally below, so this run's "AFT" backups and
                                                // grid refresh still happen.
                                                if (IsCancelUpdate == true)
                                                {
                                                    // Cancel
                                                    errinfo = new VirtErrInfo(VirtErrMsg.WARN_PROC_CANCEL_CANCELED,
                                                                                eErrLevel.warn);
                                                    FormMessage.ShowDialog(this, "Warning -  Access Storage Navigator",
                                                                           errinfo, 0);

                                                    VirtLog.OpeTrace(LogLevel.Warning,
                                                                     "{0} - Access Storage Navigator - return Warning - {1}",
                                                                     this.Text, errinfo.GetMsgWithEC());

                                                    IsCancelUpdate = false;
                                                    return;
                                                }

                                                // Display data
                                                if (FmPrgBar.Multiline == false)
                                                    FmPrgBar.Multiline = true;

                                                // Progress text for the current stage. It changes to
                                                // Register, Unregister or Change NickName, and then
                                                // to Data Compare(After), as the row moves on.
                                                FmPrgBar.ProgressMassage = "Data Compare(Before):"
                                                                        + storageName
                                                                        + "\r\n";

                                                // Scrolls the grid so the row about to be processed
                                                // is in view. Any exception from setting the scroll
                                                // index is swallowed, so a display problem cannot
                                                // stop the write.
                                                if (row.Displayed == false && row.Visible == true)
                                                {
                                                    try
                                                    {
                                                        dgvWWNList.FirstDisplayedScrollingRowIndex = row.Index;
                                                    }
                                                    catch
                                                    {
                                                        //do nothing
                                                    }
                                                }
                                                // Same Tag object as stSetData, fetched with a
                                                // direct cast. It collects LastError, LastExeCmd and
                                                // LastExeStatus, and its ID keys the WWNList update.
                                                StorageSettingData stData0 = (StorageSettingData)row.Tag;
                                                // Marks the row "Processing" in text, image and tag
                                                // before any remote call. An exception from here on
                                                // leaves the row visibly in that state.
                                                row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Processing";
                                                row.Cells[COL_NAME_LASTSTATUS].Value
                                                    = imgListProcState.Images[IMG_KEY_PROC_PROCESSING];
                                                row.Cells[COL_NAME_LASTSTATUS].Tag = "Processing";
                                                //
                                                // Login
                                                //
                                                if (CheckLoginNeeds(stData.unitname, secdata) == true)
                                                {
                                                    // Each row logs in again when CheckLoginNeeds says
                                                    // so, because the per-storage pass may have logged
                                                    // out after its backup.
                                                    if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                                    {
                                                        result = DoSetScriptAccount(
                                                                            storageName,                        // unit name
                                                                            secdata,                            // Script Account
                                                                            out errUnitname                     // error Array Name
                                                                        );
                                                        // Check login result
                                                        if (result == VirtResult.SUCCESS)
                                                        {
                                                            VirtLog.OpeTrace(LogLevel.Info, "succeeded DoSetScriptAccount()",
                                                                             storageName);
                                                        }
                                                        else
                                                        {
                                                            // On a login failure the row is marked "Error" and
                                                            // its last command is recorded with the
                                                            // ":CompareBefore" stage. The message is built and
                                                            // shown after that.
                                                            row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Error";
                                                            row.Cells[COL_NAME_LASTSTATUS].Value = imgListProcState.Images["imgKeyError"];
                                                            row.Cells[COL_NAME_LASTSTATUS].Tag = "Error";

                                                            stData0.LastError = errinfo;
                                                            stData0.LastExeCmd = cmdtype + ":CompareBefore";
                                                            stData0.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                            // WWNList.SetLastExeData stores the command, status
                                                            // and error under the row's ID, matching the values
                                                            // just set on stData0.
                                                            WWNList.SetLastExeData(stData0.ID, stData0.LastExeCmd,
                                                                                   stData0.LastExeStatus, stData0.LastError);

                                                            if (result == VirtResult.USER_CANCEL)
                                                            {
                                                                errinfo = new VirtErrInfo(
                                                                                VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                                            }
                                                            else
                                                            {
                                                                errinfo = new VirtErrInfo(
                                                                                VirtErrMsg.ERROR_PROC_STONAVI_SETSCRIPTACCOUNT,
                                                                                eErrLevel.err,
                                                                                storageName,
                                                                                result,
                                                                                errUnitname);
                                                            }
                                                            FormMessage.ShowDialog(this, "Error -  Set Script Account",
                                                                                   errinfo, 0);

                                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                             "{0} - Set Script Account - return Error - Err={1}", 
                                                                             this.Text,
                                                                             errinfo.GetMsgWithEC());
                                                            // Returns with no logout, because the login failed.
                                                            // The finally below still runs.
                                                            return;
                                                        }
                                                    }
                                                    else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                                    {
                                                        result = DoLoginPasswordProtection(
                                                                            storageName,                            // unit name
                                                                            secdata,                                // Security Data
                                                                            out errUnitname                         // error Array Name
                                                                        );
                                                        // Check login result
                                                        if (result == VirtResult.SUCCESS)
                                                        {
                                                            VirtLog.OpeTrace(LogLevel.Info,
                                                                             "succeeded DoLoginPasswordProtection()",
                                                                             storageName);
                                                        }
                                                        else
                                                        {
                                                            // Same error bookkeeping as the script-account
                                                            // branch, with the password-protection login
                                                            // message.
                                                            row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Error";
                                                            row.Cells[COL_NAME_LASTSTATUS].Value = imgListProcState.Images["imgKeyError"];
                                                            row.Cells[COL_NAME_LASTSTATUS].Tag = "Error";

                                                            stData0.LastError = errinfo;
                                                            stData0.LastExeCmd = cmdtype + ":CompareBefore";
                                                            stData0.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                            WWNList.SetLastExeData(stData0.ID, stData0.LastExeCmd,
                                                                                   stData0.LastExeStatus, stData0.LastError);

                                                            if (result == VirtResult.USER_CANCEL)
                                                            {
                                                                errinfo = new VirtErrInfo(
                                                                                VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                                            }
                                                            else
                                                            {
                                                                errinfo = new VirtErrInfo(
                                                                                VirtErrMsg.ERROR_PROC_STONAVI_LOGINPASSWDPROTECTION,
                                                                                eErrLevel.err,
                                                                                storageName,
                                                                                result,
                                                                                errUnitname);
                                                            }

                                                            FormMessage.ShowDialog(this, "Error -  Login Password Protection",
                                                                                   errinfo, 0);

                                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                             "{0} - Login Password Protection - return Error - Err={1}",
                                                                             this.Text, errinfo.GetMsgWithEC());
                                                            return;
                                                        }
                                                    }
                                                }

                                                //
                                                // Data compare (BFR)
                                                //
                                                errinfo = DoCompareBefore(cmdtype, lstBFRData, stData);

                                                // A failed before-compare lists the row as an error
                                                // and sets errChkFlag. It then records the
                                                // ":CompareBefore" stage, shows the error under the
                                                // per-command title, and logs out if needed.
                                                if (!errinfo.isSuccess())
                                                {
                                                    errWWNDataList.Add(new string[] { "ErrorIcon", "Error",
                                                                                        stData.unitname,
                                                                                        stData.port_name, stData.hostgroup_no,
                                                                                        stData.migration_WWPN, stData.WWNnickname });
                                                    errChkFlag = true;
                                                    row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Error";
                                                    row.Cells[COL_NAME_LASTSTATUS].Value
                                                        = imgListProcState.Images["imgKeyError"];
                                                    row.Cells[COL_NAME_LASTSTATUS].Tag = "Error";

                                                    stData0.LastError = errinfo;
                                                    stData0.LastExeCmd = cmdtype + ":CompareBefore";
                                                    stData0.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                    WWNList.SetLastExeData(stData0.ID, stData0.LastExeCmd,
                                                                           stData0.LastExeStatus, stData0.LastError);

                                                    FormMessage.ShowDialog(this, errTitle, errinfo, 0);

                                                    // In case end processing, there is a need to log out again.
                                                    if (CheckLogoutNeeds(stData.unitname, secdata) == true)
                                                    {
                                                        // Logs out after the failed compare. A logout
                                                        // failure is traced only and returns, which still
                                                        // runs the finally.
                                                        if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                                        {
                                                            result = DoRemoveScriptAccount(
                                                                                storageName,                    // unit name
                                                                                secdata,                        // Security Data
                                                                                out errUnitname                 // error Array Name
                                                                            );
                                                            if (result == VirtResult.SUCCESS)
                                                            {
                                                                VirtLog.OpeTrace(LogLevel.Info,
                                                                                  "succeeded DoRemoveScriptAccount()",
                                                                                  storageName);
                                                            }
                                                            else
                                                            {
                                                                if (result == VirtResult.USER_CANCEL)
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                                    eErrLevel.err,
                                                                                                    result);
                                                                }
                                                                else
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                                                eErrLevel.err,
                                                                                                storageName,
                                                                                                result,
                                                                                                errUnitname);
                                                                }

                                                                VirtLog.OpeTrace(LogLevel.Error,
                                                                                    "{0} - Remove Script Account - return Error - Err={1}",
                                                                                    this.Text,
                                                                                    errinfo.GetMsgWithEC());
                                                                return;
                                                            }
                                                        }
                                                        else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                                        {
                                                            result = DoLogoutPasswordProtection(
                                                                                    storageName,                    // unit name
                                                                                    secdata,                        // Security Data
                                                                                    out errUnitname                 // error Array Name
                                                                                );
                                                            if (result == VirtResult.SUCCESS)
                                                            {
                                                                VirtLog.OpeTrace(LogLevel.Info,
                                                                                  "succeeded DoLogoutPasswordProtection()",
                                                                                  storageName);
                                                            }
                                                            else
                                                            {
                                                                if (result == VirtResult.USER_CANCEL)
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                                    eErrLevel.err,
                                                                                                    result);
                                                                }
                                                                else
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                                                eErrLevel.err,
                                                                                                storageName,
                                                                                                result,
                                                                                                errUnitname);
                                                                }
                                                                VirtLog.OpeTrace(LogLevel.Error,
                                                                                        "{0} - Logout Password Protection - return Error - Err={1}",
                                                                                        this.Text,
                                                                                        errinfo.GetMsgWithEC());
                                                                return;
                                                            }
                                                        }
                                                    }
                                                    // Leaves the row loop, so later selected rows are
                                                    // not attempted. The finally then takes the "AFT"
                                                    // backups.
                                                    break;
                                                }

                                                //
                                                // ManageMode
                                                //
                                                string secPass = "";
                                                // A storage in manage mode passes its manage-mode
                                                // password to DoWrite and DoCompareAfter. Any other
                                                // storage passes an empty string.
                                                if (secdata.ManageMode == StorageSecurityType.ManageMode)
                                                {
                                                    secPass = secdata.MangeModePassword;
                                                }

                                                //
                                                // Execute Command
                                                //
                                                if (FmPrgBar.Multiline == false)
                                                    FmPrgBar.Multiline = true;

                                                // The progress text names the action and the unit. A
                                                // command outside the three cases leaves the
                                                // previous text in place.
                                                switch (cmdtype)
                                                {
                                                    case Cmd_type.Add:
                                                        FmPrgBar.ProgressMassage = "Register:"
                                                                                + storageName
                                                                                + "\r\n";
                                                        break;
                                                    case Cmd_type.Deleate:
                                                        FmPrgBar.ProgressMassage = "Unregister:"
                                                                                + storageName
                                                                                + "\r\n";
                                                        break;
                                                    case Cmd_type.ChangeNickname:
                                                        FmPrgBar.ProgressMassage = "Change NickName:"
                                                                                + storageName
                                                                                + "\r\n";
                                                        break;
                                                }

                                                // DoWrite receives both storage lists gathered by
                                                // the per-storage pass, the row's settings and the
                                                // manage-mode password. Its VirtErrInfo decides
                                                // whether the row goes on to the after-compare.
                                                errinfo = DoWrite(cmdtype, lstBFRData, lstAFTData, stData, secPass);

                                                if (!errinfo.isSuccess())
                                                {
                                                    errWWNDataList.Add(new string[] { "ErrorIcon", "Error",
                                                                                        stData.unitname,
                                                                                        stData.port_name, stData.hostgroup_no,
                                                                                        stData.migration_WWPN, stData.WWNnickname });
                                                    errChkFlag = true;
                                                    row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Error";
                                                    row.Cells[COL_NAME_LASTSTATUS].Value
                                                        = imgListProcState.Images["imgKeyError"];
                                                    row.Cells[COL_NAME_LASTSTATUS].Tag = "Error";

                                                    stData0.LastError = errinfo;
                                                    // The stage is recorded as ":ExcuteWriteCommand",
                                                    // spelled as shown. A failed write can therefore be
                                                    // told apart from a failed compare in WWNList.
                                                    stData0.LastExeCmd = cmdtype + ":ExcuteWriteCommand";
                                                    stData0.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                    WWNList.SetLastExeData(stData0.ID, stData0.LastExeCmd,
                                                                           stData0.LastExeStatus, stData0.LastError);

                                                    FormMessage.ShowDialog(this, errTitle, errinfo, 0);

                                                    // In case end processing, there is a need to log out again.
                                                    if (CheckLogoutNeeds(stData.unitname, secdata) == true)
                                                    {
                                                        if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                                        {
                                                            result = DoRemoveScriptAccount(
                                                                                storageName,                    // unit name
                                                                                secdata,                        // Security Data
                                                                                out errUnitname                 // error Array Name
                                                                            );
                                                            if (result == VirtResult.SUCCESS)
                                                            {
                                                                VirtLog.OpeTrace(LogLevel.Info,
                                                                                  "succeeded DoRemoveScriptAccount()",
                                                                                  storageName);
                                                            }
                                                            else
                                                            {
                                                                // A separate variable keeps errinfo holding the
                                                                // write error, so this logout failure does not
                                                                // replace it before the final success check. The
                                                                // other logout branches in the loop do overwrite
                                                                // errinfo.
                                                                VirtErrInfo removeErrinfo;
                                                                if (result == VirtResult.USER_CANCEL)
                                                                {
                                                                    removeErrinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                                    eErrLevel.err,
                                                                                                    result);
                                                                }
                                                                else
                                                                {
                                                                    removeErrinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                                                eErrLevel.err,
                                                                                                storageName,
                                                                                                result,
                                                                                                errUnitname);
                                                                }

                                                                VirtLog.OpeTrace(LogLevel.Error,
                                                                                    "{0} - Remove Script Account - return Error - Err={1}",
                                                                                    this.Text,
                                                                                    removeErrinfo.GetMsgWithEC());
                                                                return;
                                                            }
                                                        }
                                                        else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                                        {
                                                            result = DoLogoutPasswordProtection(
                                                                                    storageName,                    // unit name
                                                                                    secdata,                        // Security Data
                                                                                    out errUnitname                 // error Array Name
                                                                                );
                                                            if (result == VirtResult.SUCCESS)
                                                            {
                                                                VirtLog.OpeTrace(LogLevel.Info,
                                                                                  "succeeded DoLogoutPasswordProtection()",
                                                                                  storageName);
                                                            }
                                                            else
                                                            {
                                                                if (result == VirtResult.USER_CANCEL)
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                                    eErrLevel.err,
                                                                                                    result);
                                                                }
                                                                else
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                                                eErrLevel.err,
                                                                                                storageName,
                                                                                                result,
                                                                                                errUnitname);
                                                                }
                                                                VirtLog.OpeTrace(LogLevel.Error,
                                                                                        "{0} - Logout Password Protection - return Error - Err={1}",
                                                                                        this.Text,
                                                                                        errinfo.GetMsgWithEC());
                                                                return;
                                                            }
                                                        }
                                                    }
                                                    // Leaves the row loop after a failed write, just as
                                                    // after a failed before-compare.
                                                    break;
                                                }

                                                //
                                                // Step3 : Data compare (AFT)
                                                //
                                                if (FmPrgBar.Multiline == false)
                                                    FmPrgBar.Multiline = true;

                                                FmPrgBar.ProgressMassage = "Data Compare(After):"
                                                                        + storageName
                                                                        + "\r\n";

                                                // Checks the storage after the write. Only a success
                                                // here counts the row as done.
                                                errinfo = DoCompareAfter(cmdtype, lstAFTData, stData, secPass);

                                                if (errinfo.isSuccess())
                                                {
                                                    errWWNDataList.Add(new string[] { "SuccessIcon", "Success",
                                                                                        stData.unitname,
                                                                                        stData.port_name, stData.hostgroup_no,
                                                                                        stData.migration_WWPN, stData.WWNnickname });
                                                    // errcnt and the progress value move only here. With
                                                    // four selected rows where the third fails its
                                                    // write, both stop at 2 and the loop ends.
                                                    ++errcnt;
                                                    FmPrgBar.ProgressValue++;
                                                    row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Complete";
                                                    row.Cells[COL_NAME_LASTSTATUS].Value
                                                        = imgListProcState.Images[IMG_KEY_PROC_COMPLETE];
                                                    row.Cells[COL_NAME_LASTSTATUS].Tag = "Complete";

                                                    stData0.LastError = errinfo;
                                                    // A completed row records the bare command name,
                                                    // with no stage suffix.
                                                    stData0.LastExeCmd = "" + cmdtype;
                                                    stData0.LastExeStatus = FormMigrationMain.MigraProcessState.Complete;
                                                    WWNList.SetLastExeData(stData0.ID, stData0.LastExeCmd,
                                                                            stData0.LastExeStatus, stData0.LastError);
                                                }
                                                else
                                                {
                                                    errWWNDataList.Add(new string[] { "ErrorIcon", "Error",
                                                                                        stData.unitname,
                                                                                        stData.port_name, stData.hostgroup_no,
                                                                                        stData.migration_WWPN, stData.WWNnickname });
                                                    errChkFlag = true;
                                                    row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Error";
                                                    row.Cells[COL_NAME_LASTSTATUS].Value
                                                        = imgListProcState.Images["imgKeyError"];
                                                    row.Cells[COL_NAME_LASTSTATUS].Tag = "Error";

                                                    stData0.LastError = errinfo;
                                                    // A failed after-compare records the ":CompareAfter"
                                                    // stage. Unlike the earlier failures, no dialog is
                                                    // shown for it.
                                                    stData0.LastExeCmd = cmdtype + ":CompareAfter";
                                                    stData0.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                    WWNList.SetLastExeData(stData0.ID, stData0.LastExeCmd,
                                                                            stData0.LastExeStatus, stData0.LastError);

                                                    // In case end processing, there is a need to log out again.
                                                    if (CheckLogoutNeeds(stData.unitname, secdata) == true)
                                                    {
                                                        if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                                        {
                                                            result = DoRemoveScriptAccount(
                                                                                storageName,                    // unit name
                                                                                secdata,                        // Security Data
                                                                                out errUnitname                 // error Array Name
                                                                            );
                                                            if (result == VirtResult.SUCCESS)
                                                            {
                                                                VirtLog.OpeTrace(LogLevel.Info,
                                                                                  "succeeded DoRemoveScriptAccount()",
                                                                                  storageName);
                                                            }
                                                            else
                                                            {
                                                                if (result == VirtResult.USER_CANCEL)
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                                    eErrLevel.err,
                                                                                                    result);
                                                                }
                                                                else
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                                                eErrLevel.err,
                                                                                                storageName,
                                                                                                result,
                                                                                                errUnitname);
                                                                }

                                                                VirtLog.OpeTrace(LogLevel.Error,
                                                                                    "{0} - Remove Script Account - return Error - Err={1}",
                                                                                    this.Text,
                                                                                    errinfo.GetMsgWithEC());
                                                                return;
                                                            }
                                                        }
                                                        else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                                        {
                                                            result = DoLogoutPasswordProtection(
                                                                                    storageName,                    // unit name
                                                                                    secdata,                        // Security Data
                                                                                    out errUnitname                 // error Array Name
                                                                                );
                                                            if (result == VirtResult.SUCCESS)
                                                            {
                                                                VirtLog.OpeTrace(LogLevel.Info,
                                                                                  "succeeded DoLogoutPasswordProtection()",
                                                                                  storageName);
                                                            }
                                                            else
                                                            {
                                                                if (result == VirtResult.USER_CANCEL)
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                                    eErrLevel.err,
                                                                                                    result);
                                                                }
                                                                else
                                                                {
                                                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                                                eErrLevel.err,
                                                                                                storageName,
                                                                                                result,
                                                                                                errUnitname);
                                                                }

                                                                VirtLog.OpeTrace(LogLevel.Error,
                                                                                        "{0} - Logout Password Protection - return Error - Err={1}",
                                                                                        this.Text,
                                                                                        errinfo.GetMsgWithEC());
                                                                return;
                                                            }
                                                        }
                                                    }
                                                    // Leaves the row loop after a failed after-compare.
                                                    break;
                                                }

                                                // In case end processing, there is a need to log out again.
                                                if (CheckLogoutNeeds(stData.unitname, secdata) == true)
                                                {
                                                    // Logs out after a completed row. If the logout
                                                    // fails, the row is marked "Error" with the
                                                    // ":CompareAfter" stage even though its write
                                                    // succeeded, and a dialog is shown before the method
                                                    // returns.
                                                    if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                                    {
                                                        result = DoRemoveScriptAccount(
                                                                            storageName,                    // unit name
                                                                            secdata,                        // Security Data
                                                                            out errUnitname                 // error Array Name
                                                                        );
                                                        if (result == VirtResult.SUCCESS)
                                                        {
                                                            VirtLog.OpeTrace(LogLevel.Info,
                                                                              "succeeded DoRemoveScriptAccount()",
                                                                              storageName);
                                                        }
                                                        else
                                                        {
                                                            row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Error";
                                                            row.Cells[COL_NAME_LASTSTATUS].Value
                                                                = imgListProcState.Images["imgKeyError"];
                                                            row.Cells[COL_NAME_LASTSTATUS].Tag = "Error";

                                                            stData0.LastError = errinfo;
                                                            stData0.LastExeCmd = cmdtype + ":CompareAfter";
                                                            stData0.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                            WWNList.SetLastExeData(stData0.ID, stData0.LastExeCmd,
                                                                                    stData0.LastExeStatus, stData0.LastError);

                                                            if (result == VirtResult.USER_CANCEL)
                                                            {
                                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                                eErrLevel.err,
                                                                                                result);
                                                            }
                                                            else
                                                            {
                                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                                            eErrLevel.err,
                                                                                            storageName,
                                                                                            result,
                                                                                            errUnitname);
                                                            }
                                                            FormMessage.ShowDialog(this, "Error -  Remove Script Account", errinfo, 0);

                                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                                "{0} - Remove Script Account - return Error - Err={1}",
                                                                                this.Text,
                                                                                errinfo.GetMsgWithEC());
                                                            return;
                                                        }
                                                    }
                                                    else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                                    {
                                                        result = DoLogoutPasswordProtection(
                                                                                storageName,                    // unit name
                                                                                secdata,                        // Security Data
                                                                                out errUnitname                 // error Array Name
                                                                            );
                                                        if (result == VirtResult.SUCCESS)
                                                        {
                                                            VirtLog.OpeTrace(LogLevel.Info,
                                                                              "succeeded DoLogoutPasswordProtection()",
                                                                              storageName);
                                                        }
                                                        else
                                                        {
                                                            // Same marking for a failed password-protection
                                                            // logout. The row's success entry already in
                                                            // errWWNDataList stays as it is.
                                                            row.Cells[COL_NAME_LASTSTATUS].ToolTipText = "Error";
                                                            row.Cells[COL_NAME_LASTSTATUS].Value
                                                                = imgListProcState.Images["imgKeyError"];
                                                            row.Cells[COL_NAME_LASTSTATUS].Tag = "Error";

                                                            stData0.LastError = errinfo;
                                                            stData0.LastExeCmd = cmdtype + ":CompareAfter";
                                                            stData0.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                            WWNList.SetLastExeData(stData0.ID, stData0.LastExeCmd,
                                                                                    stData0.LastExeStatus, stData0.LastError);

                                                            if (result == VirtResult.USER_CANCEL)
                                                            {
                                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                                eErrLevel.err,
                                                                                                result);
                                                            }
                                                            else
                                                            {
                                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                                            eErrLevel.err,
                                                                                            storageName,
                                                                                            result,
                                                                                            errUnitname);
                                                            }
                                                            FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errinfo, 0);

                                                            VirtLog.OpeTrace(LogLevel.Error,
                                                                                    "{0} - Logout Password Protection - return Error - Err={1}",
                                                                                    this.Text,
                                                                                    errinfo.GetMsgWithEC());
                                                            return;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the row loop is traced with its source and stack trace
                        // and then shown in a message box. The return still runs the finally.
                        VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::write_WWNInfo()");

                        VirtLog.OpeTrace(LogLevel.Error, this.Text + " - return Err=(Exception)" + ex.Message
                                            + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);

                        // The message box title joins the form title and the Register button's
                        // text.
                        MessageBox.Show(ex.Message, this.Text + " - "
                                                    + this.btnRegister.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                finally
                {
                    #region Backup after

                    // Finally pass. It takes one "AFT" backup for each storage that has selected
                    // rows, using a local list so each storage is backed up only once. No dialogs
                    // appear here: errors are traced and errinfo is updated.
                    List<CStorageData> lstBackupAFTData = new List<CStorageData>();
                    foreach (DataGridViewRow row in dgvWWNList.Rows)
                    {
                        if ((row.Cells[COL_NAME_SELECT].Value != null)
                         && (row.Visible)
                         && ((bool)row.Cells[COL_NAME_SELECT].Value == true))
                        {
                            string unitName = (string)row.Cells[COL_NAME_UNITNAME].Value;
                            string portName = (string)row.Cells[COL_NAME_PORTNAME].Value;
                            string hostGroupNo = (string)row.Cells[COL_NAME_HOSTGROUPNO].Value;
                            string migrationWWPN = (string)row.Cells[COL_NAME_MIGWWPN].Value;
                            string nickname = (string)row.Cells[COL_NAME_MIGWWNNICKNAME].Value;

                            // Get CStorageData
                            CStorageData storageData = _lstStorage.Find(
                                delegate(CStorageData x) { return (x.UnitName == unitName); });
                            // Skips rows with an unknown unit or a storage already handled. This
                            // pass does not consult lstBFRData or lstAFTData, so it also covers
                            // storages whose rows the loop never reached.
                            if (storageData == null || lstBackupAFTData.Contains(storageData) == true) continue;

                            lstBackupAFTData.Add(storageData);
                            StorageSettingData stsetdata = row.Tag as StorageSettingData;
                            CStorageSecurity secdata = stsetdata.Security;

                            if (FmPrgBar.Multiline == false)
                                FmPrgBar.Multiline = true;

                            // Progress text for the after-backup.
                            FmPrgBar.ProgressMassage = "Backup (After):"
                                                        + storageData.UnitName
                                                        + "\r\n";

                            //
                            // Login
                            //
                            if (CheckLoginNeeds(unitName, secdata) == true)
                            {
                                // Logs in before the backup, as in the other passes.
                                if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                {
                                    result = DoSetScriptAccount(
                                                        unitName,                           // unit name
                                                        secdata,                            // Script Account
                                                        out errUnitname                     // error Array Name
                                                    );
                                    if (result == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Info, "succeeded DoSetScriptAccount()", unitName);
                                    }
                                    else if (result == VirtResult.USER_CANCEL)
                                    {
                                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                        eErrLevel.err,
                                                                        result);
                                        // A user cancel at login ends the whole pass, so the
                                        // remaining storages get no "AFT" backup.
                                        break;
                                    }
                                    else
                                    {
                                        // Any other login failure is traced, and the backup below
                                        // is still attempted.
                                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_SETSCRIPTACCOUNT,
                                                                    eErrLevel.err,
                                                                    unitName,
                                                                    result,
                                                                    errUnitname);

                                        VirtLog.OpeTrace(LogLevel.Error, "{0} - Set Script Account - return Error - Err={1}",
                                                                         this.Text, errinfo.GetMsgWithEC());
                                    }
                                }
                                else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                {
                                    result = DoLoginPasswordProtection(
                                                        unitName,                               // unit name
                                                        secdata,                                // Security Data
                                                        out errUnitname                         // error Array Name
                                                    );
                                    if (result == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Info, "succeeded DoLoginPasswordProtection()",
                                                                         unitName);
                                    }
                                    else if (result == VirtResult.USER_CANCEL)
                                    {
                                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                        eErrLevel.err,
                                                                        result);
                                        break;
                                    }
                                    else
                                    {
                                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGINPASSWDPROTECTION,
                                                                    eErrLevel.err,
                                                                    unitName,
                                                                    result,
                                                                    errUnitname);

                                        VirtLog.OpeTrace(LogLevel.Error,
                                                                "{0} - Login Password Protection - return Error - Err={1}",
                                                                this.Text,
                                                                errinfo.GetMsgWithEC());
                                    }
                                }
                            }

                            // BackupInfo
                            result = DoBackupStorageInfo(
                                                storageData,                    // Storage Data
                                                "AFT",                          // Command
                                                now,                            // DateTime
                                                out errUnitname                 // error Array Name
                                            );
                            // The "AFT" backup uses the same timestamp as the "BFR" one.
                            if (result == VirtResult.SUCCESS)
                            {
                                VirtLog.OpeTrace(LogLevel.Info, "succeeded DoBackupInfo() - Array Name ={0}",
                                                                storageData.UnitName);
                            }
                            else
                            {
                                if (result == VirtResult.ACCESS_CONFLICT)
                                {
                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_BACKUP_USE_OTHER_USER,
                                                                eErrLevel.err,
                                                                storageData.UnitName,
                                                                result,
                                                                errUnitname);
                                }
                                else if (result == VirtResult.USER_CANCEL)
                                {
                                    // On a user cancel during the backup the unit is logged out
                                    // first and then the pass ends. Logout errors on this path are
                                    // traced only.
                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN, eErrLevel.err,
                                                                result);

                                    // In case end processing, there is a need to log out again.
                                    if (CheckLogoutNeeds(unitName, secdata) == true)
                                    {
                                        if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                        {
                                            result = DoRemoveScriptAccount(
                                                                unitName,                   // unit name
                                                                secdata,                    // Security Data
                                                                out errUnitname             // error Array Name
                                                            );
                                            if (result == VirtResult.SUCCESS)
                                            {
                                                VirtLog.OpeTrace(LogLevel.Info,
                                                                  "succeeded DoRemoveScriptAccount()",
                                                                  unitName);
                                            }
                                            else if (result == VirtResult.USER_CANCEL)
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                            }
                                            else
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                            eErrLevel.err,
                                                                            unitName,
                                                                            result,
                                                                            errUnitname);

                                                VirtLog.OpeTrace(LogLevel.Error,
                                                                    "{0} - Remove Script Account - return Error - Err={1}",
                                                                    this.Text,
                                                                    errinfo.GetMsgWithEC());
                                            }
                                        }
                                        else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                        {
                                            result = DoLogoutPasswordProtection(
                                                                    unitName,                   // unit name
                                                                    secdata,                    // Security Data
                                                                    out errUnitname             // error Array Name
                                                                );
                                            if (result == VirtResult.SUCCESS)
                                            {
                                                VirtLog.OpeTrace(LogLevel.Info,
                                                                  "succeeded DoLogoutPasswordProtection()",
                                                                  unitName);
                                            }
                                            else if (result == VirtResult.USER_CANCEL)
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                                eErrLevel.err,
                                                                                result);
                                            }
                                            else
                                            {
                                                errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                            eErrLevel.err,
                                                                            unitName,
                                                                            result,
                                                                            errUnitname);

                                                VirtLog.OpeTrace(LogLevel.Error,
                                                                        "{0} - Logout Password Protection - return Error - Err={1}",
                                                                        this.Text,
                                                                        errinfo.GetMsgWithEC());
                                            }
                                        }
                                    }
                                    break;
                                }
                                else
                                {
                                    // Other backup failures are traced, and the pass goes on to
                                    // the logout and the next storage.
                                    errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_BACKUP, eErrLevel.err,
                                                                storageData.UnitName, result, errUnitname);
                                }

                                VirtLog.OpeTrace(LogLevel.Error, "{0} - Backup Storage Info - return Error - Err={1}",
                                                                 this.Text, errinfo.GetMsgWithEC());
                            }

                            // In case end processing, there is a need to log out again.
                            if (CheckLogoutNeeds(unitName, secdata) == true)
                            {
                                // Normal logout after the backup attempt. A user cancel here ends
                                // the pass; other failures are traced and the next storage
                                // follows.
                                if (secdata.SecurityType == StorageSecurityType.AccountAuthentication)
                                {
                                    result = DoRemoveScriptAccount(
                                                        unitName,                   // unit name
                                                        secdata,                    // Security Data
                                                        out errUnitname             // error Array Name
                                                    );
                                    if (result == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Info,
                                                          "succeeded DoRemoveScriptAccount()",
                                                          unitName);
                                    }
                                    else if (result == VirtResult.USER_CANCEL)
                                    {
                                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                        eErrLevel.err,
                                                                        result);
                                        break;
                                    }
                                    else
                                    {
                                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT,
                                                                    eErrLevel.err,
                                                                    unitName,
                                                                    result,
                                                                    errUnitname);

                                        VirtLog.OpeTrace(LogLevel.Error,
                                                            "{0} - Remove Script Account - return Error - Err={1}",
                                                            this.Text,
                                                            errinfo.GetMsgWithEC());
                                    }
                                }
                                else if (secdata.SecurityType == StorageSecurityType.PasswordProtection)
                                {
                                    result = DoLogoutPasswordProtection(
                                                            unitName,                   // unit name
                                                            secdata,                    // Security Data
                                                            out errUnitname             // error Array Name
                                                        );
                                    if (result == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Info,
                                                          "succeeded DoLogoutPasswordProtection()",
                                                          unitName);
                                    }
                                    else if (result == VirtResult.USER_CANCEL)
                                    {
                                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGIN,
                                                                        eErrLevel.err,
                                                                        result);
                                        break;
                                    }
                                    else
                                    {
                                        errinfo = new VirtErrInfo(VirtErrMsg.ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION,
                                                                    eErrLevel.err,
                                                                    unitName,
                                                                    result,
                                                                    errUnitname);

                                        VirtLog.OpeTrace(LogLevel.Error,
                                                                "{0} - Logout Password Protection - return Error - Err={1}",
                                                                this.Text,
                                                                errinfo.GetMsgWithEC());
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region Show result window
                    // A one-element list holding 0, passed together with -1 and the column titles
                    // to the result dialog.
                    List<int> errlist = new List<int>() { 0 };

                    // The seven column titles line up with the seven strings in each
                    // errWWNDataList entry: icon key, status, unit name, port, host group, WWPN
                    // and nickname.
                    dialog = new ZalroDex.Common.UserForm.FormOkCancelDialog(errWWNDataList,
                                                                                    errlist,
                                                                                    -1,
                                                                                    this,
                                                                                    MessageBoxButtons.OK,
                                                                                    new string[] {
                                                            "",
                                                            COL_TITLE_RESULT,
                                                            "Unit Name",
                                                            COL_TITLE_PORTNAME,
                                                            COL_TITLE_HOSTGROUPNO,
                                                            "Migration WWPN",
                                                            "Migration WWPN Nickname"
                                                        });

                    // A fixed border keeps the result dialog from being resized.
                    dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                    #endregion

                    // errinfo holds the last value assigned on the path taken. That can be a
                    // compare result, a login, logout or backup error from the pass above, or the
                    // confirmation notice if nothing replaced it. The success message appears only
                    // when that value reports success.
                    if (errinfo.isSuccess())
                    {
                        // Reloads the form's data and repaints it on both branches, so the grid
                        // reflects this run.
                        updateData();
                        this.Update();
                        // The completion message carries errcnt, the count of rows that passed the
                        // after-compare.
                        VirtErrInfo msgInfo = new VirtErrInfo(VirtErrMsg.ERROR_DMES_PROC_COMPLETED_PARAM,
                                                                eErrLevel.info, errcnt);

                        //Complete
                        FormMessage.ShowDialog(this, "Success", msgInfo, 0);
                    }
                    else
                    {
                        // Same refresh as the success branch, with no message.
                        updateData();
                        this.Update();
                    }
                }

                #endregion

                // Closes the progress form after a run that got through the finally. Setting
                // FmPrgBar to null stops the outer finally from closing it a second time.
                if (FmPrgBar != null)
                {
                    FmPrgBar.Close();
                    FmPrgBar.Dispose();
                    FmPrgBar = null;
                }
            }
            catch (Exception ex)
            {
                // Catches whatever escapes the passes above, including failures before the row
                // loop, and reports it the same way as the inner catch.
                VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::write_WWNInfo()");

                VirtLog.OpeTrace(LogLevel.Error, this.Text + " - return Err=(Exception)" + ex.Message
                                    + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);

                MessageBox.Show(ex.Message, this.Text + " - "
                                            + this.btnRegister.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // Closes the progress form when an early return or an exception left it open.
                if (FmPrgBar != null)
                {
                    FmPrgBar.Close();
                    FmPrgBar.Dispose();
                    FmPrgBar = null;
                }

                //----- Complete
                Cursor.Current = Cursors.Default;
                // Re-enables the form and gives it focus on every exit. The progress form is gone
                // by this point, so focus comes back to this window.
                this.Enabled = true;
                this.Select();      //Focus change to Form
            }
        }
        #endregion WriteWWNInfo
   }
}
