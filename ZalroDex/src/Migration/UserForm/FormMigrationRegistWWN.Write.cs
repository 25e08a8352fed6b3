/*
 * Runs one Migration WWN command (add, delete or nickname change) over the grid rows the user has
 * checked, after a confirmation dialog. Checked rows are narrowed by the storages and LPARs
 * checked in the two trees and grouped so entries sharing a WWPN run together. They are then
 * marked Unexecute and the WWN list is refreshed. Each affected storage gets a before-backup
 * inside its own login and logout. Each row is then compared, written and compared again, and
 * writing stops at the first failure. Once writing starts, a finally block takes after-backups,
 * closes the progress bar, reloads the data and, on success, reports the count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Migration.Function;
using ZalroDex.Viewer.Common;
using System.Diagnostics;
using System;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationRegistWWN
    {
        // ################################################################################
        // #  ※ここから
        // #  Write
        // #
        // ################################################################################

        /// <summary>
        /// チェックされたWWN行に対してMigration WWNの登録／削除／ニックネーム変更を実行する
        /// </summary>
        private void WriteWWNInfoSingleLine(Cmd_type cmdtype)
        {
            // 状態セルの設定
            void SetStatusCell(DataGridViewCell cell, string status, Image image)
            {
                // Tooltip, image and Tag all carry the status, so a reader of any one of them sees
                // the same state.
                cell.ToolTipText = status;
                cell.Value = image;
                cell.Tag = status;
            }

            // 行の状態表示（非表示行の場合は同一WWPNの先頭行へ表示）
            void SetRowStatus(DataGridViewRow row, int startRow, string status, Image image)
            {
                // Rows hidden in the grid share a WWPN with a visible first row, so their status
                // is shown on that row, color_start_row, instead. -1 means no first row has been
                // found yet, so the row's own cell is used.
                if (!row.Visible && startRow != -1)
                {
                    // dgvWWNList[column, row] indexes by column name and then by row index. The
                    // status is therefore written into the status cell of the group's first row,
                    // and the hidden row's own cell is left as it was.
                    SetStatusCell(dgvWWNList[COL_NAME_LASTSTATUS, startRow], status, image);
                    // A Refresh is forced here because the status lands on a different row than
                    // the one being processed, and that row may not repaint on its own while the
                    // loop holds the UI thread.
                    dgvWWNList.Refresh();
                }
                else
                {
                    // Visible rows show their status on their own cell. So would a hidden row
                    // passed with -1. In the run loop, color_start_row is always set before
                    // SetRowStatus is called, so that case does not arise there.
                    SetStatusCell(row.Cells[COL_NAME_LASTSTATUS], status, image);
                }
            }

            // The outer try/finally always closes the progress bar and re-enables the form, even
            // on the early returns taken after the confirmation dialog.
            try
            {
                // An exception thrown before the write phase's own try lands in the catch below.
                // That covers queuing rows, the refresh, the logins and the before-backups. It is
                // logged and shown in a message box titled with the form text and the register
                // button text.
                try
                {
                    // cmdtype picks every command-dependent value below: the confirmation text,
                    // the error dialog title, the progress caption, and several error codes that
                    // differ per command.
                    VirtLog.OpeTrace(LogLevel.Debug, "{0}    call write_WWNInfo({1})", VirtLog._FncLine(), cmdtype.ToString());

                    // strErr is the out detail text of whichever storage call ran last. Each error
                    // message that includes it is built right after that call, before the next
                    // call overwrites it.
                    string strErr = "";
                    // Storages whose before-backup has been taken in this run, in the order taken.
                    // Contains compares against entries found in _lstStorage, so each storage is
                    // added at most once. DoCompareBefore and DoWrite later read this list.
                    List<CStorageData> lstBackupedStorage = new List<CStorageData>();
                    // Storages treated as affected by the after-compare and by DoWrite. This list
                    // is filled only in the before-backup loop and is not changed once the run
                    // loop starts.
                    List<CStorageData> lstAfterBackupedStorage = new List<CStorageData>();

                    // errCode holds the latest VirtResult from a storage call. It is reused for
                    // every login, read, backup and logout, so each check must follow its own call
                    // directly.
                    VirtResult errCode = VirtResult.SUCCESS;
                    // The time is taken once and passed to both the BFR and the AFT backup calls.
                    // All backups of one run therefore carry the same timestamp.
                    DateTime dateTimeNow = DateTime.Now;

                    // completeUnitCount first counts the queued entries that match a grid row. It
                    // then becomes the size of the progress bar.
                    int completeUnitCount = 0;
                    // errInfo is overwritten by nearly every step. Its value when the run ends
                    // decides whether the success dialog is shown.
                    VirtErrInfo errInfo = VirtErrInfo.Success;

                    // The cancel flag is cleared before the run starts, so a cancel left over from
                    // an earlier run cannot stop this one. It is checked before each storage and
                    // each row.
                    IsCancelUpdate = false;

                    // 確認メッセージ
                    switch (cmdtype)
                    {
                        case Cmd_type.Add:
                            // All three commands use the same confirmation message code with a
                            // different text. A cmdtype outside these three leaves errInfo as
                            // Success, and the dialog is built from that.
                            errInfo = new VirtErrInfo(268439557UL, eErrLevel.info, "WWNs will be added.");
                            break;
                        case Cmd_type.Deleate:
                            errInfo = new VirtErrInfo(268439557UL, eErrLevel.info, "WWNs will be deleted.");
                            break;
                        case Cmd_type.ChangeNickname:
                            errInfo = new VirtErrInfo(268439557UL, eErrLevel.info, "WWNs Nickname will be changed.");
                            break;
                    }
                    // Cancel ends the method at once. Nothing has been sent to the storage yet,
                    // and the finally block still restores the form.
                    DialogResult result = FormMessage.ShowDialog(this, "Confirm", errInfo, (Int16)1, MsgButtonType.Cancel);

                    // Only Cancel stops here. Any other dialog result goes on with the run.
                    if (result == DialogResult.Cancel)
                    {
                        VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click DialogResult.Cancel");
                        return;
                    }
                    VirtLog.Trace(LogType.Ope, LogLevel.Debug, VirtLog._FncLine() + "Click DialogResult.OK");

                    // エラーメッセージのタイトル
                    String strMsgScopy = "";
                    // strMsgScopy becomes the title of the dialogs shown when a before-compare or
                    // a write fails in the run loop.
                    switch (cmdtype)
                    {
                        case Cmd_type.Add:
                            strMsgScopy = "Error - Add Migration WWN";
                            break;
                        case Cmd_type.Deleate:
                            strMsgScopy = "Error - Delete Migration WWN";
                            break;
                        case Cmd_type.ChangeNickname:
                            strMsgScopy = "Error - Change Migration WWN Nickname";
                            break;
                    }

                    // プログレスバーのメッセージ
                    String strPrgMsgScopy = "";
                    // strPrgMsgScopy is passed to PrgBarStart both as the caption and, with a
                    // trailing period, as the first message of the progress bar.
                    switch (cmdtype)
                    {
                        case Cmd_type.Add:
                            strPrgMsgScopy = "Adding Migration WWNs";
                            break;
                        case Cmd_type.Deleate:
                            strPrgMsgScopy = "Deleting Migration WWNs";
                            break;
                        case Cmd_type.ChangeNickname:
                            strPrgMsgScopy = "Changing Migration WWNs Nickname";
                            break;
                    }

                    // executeSSD receives clones of the entries to run, in run order. The run loop
                    // relies on that order to find where one WWPN group ends and the next begins.
                    List<StorageSettingData> executeSSD = new List<StorageSettingData>();

                    List<CLparData> executeLparList = null;
                    // The LPARs checked in tvTarget and the storages checked in tvStorage together
                    // limit which checked grid rows can run.
                    TreeViewExtender.GetTagsOfCheckedNodes<CLparData>(tvTarget, out executeLparList);

                    // GetTagsOfCheckedNodes fills each list with the Tags of the checked nodes. If
                    // no storage node is checked, no row passes the unit-name filter below and
                    // nothing is queued.
                    List<CStorageData> executeStorageList = null;
                    TreeViewExtender.GetTagsOfCheckedNodes<CStorageData>(tvStorage, out executeStorageList);

                    // ssdidList collects the IDs of visible eligible rows, which seed the queue.
                    // ssdList collects every eligible entry, visible or hidden, and the grouping
                    // step consumes it.
                    List<string> ssdidList = new List<string>();
                    List<StorageSettingData> ssdList = new List<StorageSettingData>();
                    // Every grid row is read, hidden ones included, so that a hidden row sharing a
                    // WWPN with a visible one can still be queued through that WWPN.
                    foreach (DataGridViewRow row in dgvWWNList.Rows)
                    {
                        // チェックされている行のみ対象
                        if (!(bool)row.Cells[COL_NAME_SELECT].Value)
                        {
                            continue;
                        }
                        // Each row's Tag holds its StorageSettingData. The storage filter compares
                        // the Tag's unitname with the checked storages' UnitName, not the unit
                        // name shown in the grid cell.
                        StorageSettingData ssd = (StorageSettingData)row.Tag;

                        // 対象ストレージ以外を除去
                        if (executeStorageList.Find(x => x.UnitName == ssd.unitname) == null)
                        {
                            continue;
                        }

                        // A row is tested once against each checked LPAR and passes only for an
                        // LPAR whose HVM and LPAR number both match. A row whose LPAR is not
                        // checked in tvTarget is therefore never queued.
                        foreach (CLparData lpar in executeLparList)
                        {
                            // An LPAR ID needs at least three '/'-separated parts. The third part,
                            // with "HVM_" removed, is compared against the zero-extended HVM IP of
                            // the row. "*" in the row matches any HVM.
                            string[] arrayIds = lpar.ID.Split('/');
                            if (arrayIds.Length < 3)
                            {
                                continue;
                            }

                            string strKey = arrayIds[2].Replace("HVM_", "");
                            if ((strKey != VirtLib.MakeIpZeroExtend(ssd.HvmIp))
                                && (ssd.HvmIp != "*"))
                            {
                                continue;
                            }
                            // LparNo "*" on the row matches every LPAR. Otherwise the LPAR number
                            // must match exactly as a string.
                            if ((lpar.LparNo.ToString() != ssd.LparNo)
                                && (ssd.LparNo != "*"))
                            {
                                continue;
                            }

                            // One row can match several checked LPARs, so it can be added to
                            // ssdList more than once.
                            int intindex = row.Index;
                            Console.WriteLine(intindex.ToString());

                            // 項目を満たした場合だけ実行対象
                            if ((ssd.Security != null)
                                && (ssd.Security.SecurityType != StorageSecurityType.None)
                                && (ssd.vfcRgstStat != RegisteredStatus.Unknown)
                                && (ssd.vfcRgstStat != RegisteredStatus.NotRegistered)
                                && (ssd.unitname != "*")
                                && (!String.IsNullOrEmpty(ssd.unitname))
                                && (ssd.port_no != "*")
                                && (!String.IsNullOrEmpty(ssd.hostgroup_no))
                                && (ssd.hostgroup_no != "*")
                                && (!String.IsNullOrEmpty(ssd.hostgroup_no))
                                && (ssd.CPHbaPort != null)
                                && (ssd.CPHbaPort.PortNo != "*")
                                && (!String.IsNullOrEmpty(ssd.CPHbaPort.PortNo))
                                && (ssd.HvmId != "*")
                                && (!String.IsNullOrEmpty(ssd.HvmId)))
                            {
                                // A row reaches this point only if it has security that is not
                                // None and a virtual FC registration that is neither Unknown nor
                                // NotRegistered. It also needs no '*' in unit, port, host group,
                                // HBA port or HVM ID, and none of unit, host group, HBA port or
                                // HVM ID empty. Rows that fail are dropped silently and get no
                                // status icon.
                                ssdList.Add(ssd);
                                // Only visible rows seed the selection. Hidden rows are pulled in
                                // later through their shared WWPN.
                                if (row.Visible)
                                {
                                    ssdidList.Add(ssd.ID);
                                }
                            }
                        }
                    }

                    //ssdListをWWPN/HostIP/Port順にソート
                    ssdList.Sort((x, y) =>
                    x.vfcWWPN.CompareTo(y.vfcWWPN) != 0 ? x.vfcWWPN.CompareTo(y.vfcWWPN) :
                    x.HvmId.CompareTo(y.HvmId) != 0 ? x.HvmId.CompareTo(y.HvmId) :
                    x.LparNo.CompareTo(y.LparNo) != 0 ? x.LparNo.CompareTo(y.LparNo) :
                    x.CPHbaPort.PortNo.CompareTo(y.CPHbaPort.PortNo));

                    // Each visible selected ID pulls in itself and every remaining entry with the
                    // same WWPN, because entries sharing a WWPN must be set together. Each entry
                    // is removed from ssdList once taken, so no entry is queued twice.
                    foreach (string id in ssdidList)
                    {
                        // ssdList is sorted by WWPN, then HVM ID, LPAR number and HBA port, using
                        // string comparison, so LparNo "10" sorts before "9". Each group enters
                        // executeSSD as one contiguous run: first the seeding visible entry, then
                        // the rest in sorted order. The run loop depends on that contiguity to
                        // track a group's first row.
                        StorageSettingData sd = ssdList.Find(x => x.ID == id);
                        // sd is null when its ID was already taken with an earlier WWPN group. It
                        // is also null when the same visible row was listed twice because it
                        // matched two checked LPARs, since the first pass removed it.
                        if (sd != null)
                        {
                            //処理対象に追加してListから除去
                            executeSSD.Add(sd.Clone());
                            ssdList.Remove(sd);

                            List<StorageSettingData> list = ssdList.FindAll(x => x.vfcWWPN == sd.vfcWWPN);
                            // FindAll returns an empty list, never null, when nothing matches.
                            if (list != null)
                            {
                                //同一のVFC_WWPNを持つ物を処理対象に追加する（同一のWWPNは同時設定必須のため）
                                list.ForEach(x => { if (!executeSSD.Exists(e => e.ID == x.ID)) executeSSD.Add(x.Clone()); });
                            }
                            // Dropping the whole WWPN group here stops a later visible row with
                            // the same WWPN from seeding that group a second time.
                            ssdList.RemoveAll(x => x.vfcWWPN == sd.vfcWWPN);
                        }
                    }

                    // The two counts differ when hidden rows were pulled in through their WWPN, or
                    // when a visible ID was already covered by another visible row's group.
                    VirtLog.OpeTrace(LogLevel.Debug, "WriteWWNInfoSingleLine() : Target count(executeSSD) = {0} : Visible count(ssdidList) = {1}", executeSSD.Count, ssdidList.Count);

                    // 処理対象のWWN行へ未実施アイコンを表示
                    foreach (StorageSettingData executeSsd in executeSSD)
                    {
                        // Each queued entry is matched to its grid row by ID. Only matched rows
                        // get the Unexecute icon and add to the count, so an entry with no row
                        // adds nothing to the progress size.
                        foreach (DataGridViewRow row in dgvWWNList.Rows)
                        {
                            // Only rows whose select cell holds a value are compared against the
                            // queue.
                            if (row.Cells[COL_NAME_SELECT].Value != null)
                            {
                                StorageSettingData rowSsd = row.Tag as StorageSettingData;
                                if (rowSsd.ID == executeSsd.ID)
                                {
                                    completeUnitCount++;
                                    // Every matched row starts as Unexecute. A row that is never
                                    // reached because of an error, or that is skipped, keeps this
                                    // icon until the grid is reloaded, unless it is a group's
                                    // first row.
                                    SetStatusCell(row.Cells[COL_NAME_LASTSTATUS], "Unexecute", imgListProcState.Images[IMG_KEY_PROC_UNEXECUTE]);
                                }
                            }
                        }
                    }

                    // Two extra steps are added for the refresh and the before-backup phase. The
                    // post-increment makes the bar's maximum one more than the value passed to
                    // PrgBarStart. Example: 3 rows give PrgBarStart(5) and ProgressMax 6.
                    completeUnitCount = completeUnitCount + 2;
                    // Continuing the example: ProgressValue starts at 1 and gains one step after
                    // the before-backups. If all three rows succeed, the bar ends at 5 of 6.
                    PrgBarStart(completeUnitCount++, strPrgMsgScopy, strPrgMsgScopy + ".");
                    FmPrgBar.PrgBarTimerStart();
                    FmPrgBar.ProgressMin = 0;
                    FmPrgBar.ProgressMax = completeUnitCount;
                    FmPrgBar.ProgressValue = 1;

                    // ************************************************
                    // * ストレージ構成情報群の取得
                    // ************************************************
                    VirtResult refreshResult = VMigraRegistWWNFnc.RefleshMigrationWWNList();
                    // errCode is still Success here, so these dialogs are built from that value
                    // rather than from refreshResult.
                    if (refreshResult.isError())
                    {
                        // ストレージ未登録エラー
                        if (refreshResult == VirtResult.NOT_FOUND)
                        {
                            // NOT_FOUND from the refresh gets its own message, and every other
                            // refresh error uses the general one. Both paths return before any
                            // login, so no logout is owed, and the outer finally restores the
                            // form.
                            errInfo = new VirtErrInfo(1711276102UL, eErrLevel.info, errCode);
                            FormMessage.ShowDialog(this, "Error -  Get WWNInfo", errInfo, (Int16)0, MsgButtonType.None);
                            return;
                        }
                        errInfo = new VirtErrInfo(1711276103UL, eErrLevel.info, errCode);
                        FormMessage.ShowDialog(this, "Error -  Get WWNInfo", errInfo, (Int16)0, MsgButtonType.None);
                        return;
                    }

                    // ************************************
                    // * 作業前データ採取
                    // ************************************
                    foreach (StorageSettingData executeSsd in executeSSD)
                    {
                        // 対象処理外なら次へ
                        if (executeSsd.migRgstStat == RegisteredStatus.Unknown)
                        {
                            // An entry whose migration registration state is Unknown is never
                            // processed, neither in the before-backup here nor in the run loop.
                            continue;
                        }
                        // Entries already in the target state skip the backup. Add takes only
                        // entries that are not Registered; delete and nickname change take only
                        // entries that are not NotRegistered. The continue inside the switch moves
                        // on to the next queued entry.
                        switch (cmdtype)
                        {
                            case Cmd_type.Add:
                                if (executeSsd.migRgstStat == RegisteredStatus.Registered)
                                {
                                    continue;
                                }
                                break;
                            case Cmd_type.Deleate:
                                if (executeSsd.migRgstStat == RegisteredStatus.NotRegistered)
                                {
                                    continue;
                                }
                                break;
                            case Cmd_type.ChangeNickname:
                                if (executeSsd.migRgstStat == RegisteredStatus.NotRegistered)
                                {
                                    continue;
                                }
                                break;
                        }

                        String strUnitName = executeSsd.unitname;

                        // ストレージ情報の取得
                        CStorageData BackupStorageData = _lstStorage.Find(x => x.UnitName == strUnitName);

                        // An entry whose unit is not in _lstStorage gets no backup and is not
                        // added to the after-backup list.
                        if (BackupStorageData == null)
                        {
                            continue;
                        }

                        // バックアップ済みではない場合のみ実施
                        if (!lstBackupedStorage.Contains(BackupStorageData))
                        {
                            // Multiline is switched on before each progress message so the text
                            // with its trailing newline displays. This method only ever sets it to
                            // true.
                            if (!FmPrgBar.Multiline)
                            {
                                FmPrgBar.Multiline = true;
                            }
                            FmPrgBar.ProgressMassage = "Backup (Before):" + BackupStorageData.UnitName + "\r\n";

                            // DoCompareBefore and DoWrite read this list as the before-state, so
                            // it must hold the storage before the run loop starts.
                            lstBackupedStorage.Add(BackupStorageData);

                            // The security used for the before-backup comes from the first queued
                            // entry of this storage that reaches this point. Later entries of the
                            // same storage reuse that backup and are not logged in here.
                            CStorageSecurity inStrageSecurity = executeSsd.Security;

                            // 起動キャンセル
                            if (IsCancelUpdate == true)
                            {
                                errInfo = new VirtErrInfo(1711276079UL, eErrLevel.warn);
                                FormMessage.ShowDialog(this, "Warning -  Access Storage Navigator", errInfo, (Int16)0, MsgButtonType.None);
                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Access Storage Navigator - return Warning - {1}", this.Text, errInfo.GetMsgWithEC());
                                IsCancelUpdate = false;
                                return;
                            }

                            // Whatever is logged in here is logged out again on every path out of
                            // this block, whether it fails, is cancelled or succeeds.
                            if (CheckLoginNeeds(strUnitName, inStrageSecurity) == true)
                            {
                                // スクリプト・ログイン
                                if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                {
                                    // CheckLoginNeeds decides whether this storage needs a
                                    // session, and the security type picks the login call. A
                                    // security type other than the two handled here sends no
                                    // login, yet the read and backup still run.
                                    errCode = DoSetScriptAccount(
                                                strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                out strErr);
                                    // A failed login returns at once. No logout is attempted here,
                                    // and the outer finally restores the form.
                                    if (errCode != VirtResult.SUCCESS)
                                    {
                                        // ACCESS_DENIED maps to one shared message that carries
                                        // only the result code. Other failures show the unit name,
                                        // the code and the detail text. The same split recurs in
                                        // most login and logout checks below.
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                        }
                                        else
                                        {
                                            errInfo = new VirtErrInfo(1711276065UL, eErrLevel.info, strUnitName, errCode, strErr);
                                        }
                                        FormMessage.ShowDialog(this, "Error -  Set Script Account", errInfo, (Int16)0, MsgButtonType.None);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Set Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                        return;
                                    }
                                    VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoSetScriptAccount()", strUnitName);
                                }
                                // パスワードプロテクション・ログイン
                                else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                {
                                    // Password-protection login follows the same pattern, with its
                                    // own message code for failures other than ACCESS_DENIED.
                                    errCode = DoLoginPasswordProtection(
                                                strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                out strErr);
                                    if (errCode != VirtResult.SUCCESS)
                                    {
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                        }
                                        else
                                        {
                                            errInfo = new VirtErrInfo(1711276067UL, eErrLevel.info, strUnitName, errCode, strErr);
                                        }
                                        FormMessage.ShowDialog(this, "Error -  Login Password Protection", errInfo, (Int16)0, MsgButtonType.None);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Login Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                        return;
                                    }
                                    VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLoginPasswordProtection()", strUnitName);
                                }
                            }

                            // The retry count comes from settings, with 3 as the default, and is
                            // clamped to 0..INT_MAX_RETRY_COUNT_GETWWNINFO. A negative setting
                            // therefore means no retries.
                            int intGetWWNRetryNum = (int)VirtInitialValue.GetIntInitialValue("StoNavi GetWWN Retry Num", 3L);

                            if (intGetWWNRetryNum < 0)
                            {
                                intGetWWNRetryNum = 0;
                            }
                            if (intGetWWNRetryNum >= INT_MAX_RETRY_COUNT_GETWWNINFO)
                            {
                                intGetWWNRetryNum = INT_MAX_RETRY_COUNT_GETWWNINFO;
                            }

                            // getWWNInfo is called for this storage with the clamped retry count.
                            // Its result decides whether the backup goes ahead, and its out text
                            // goes into the error dialog.
                            errCode = getWWNInfo(BackupStorageData, intGetWWNRetryNum, out strErr);

                            if (errCode == VirtResult.SUCCESS)
                            {
                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded getWWNInfo() - Array Name ={0}", BackupStorageData.UnitName);
                            }
                            else
                            {
                                // ACCESS_CONFLICT picks a message that depends on the command, so
                                // the user sees which operation was blocked.
                                if (errCode == VirtResult.ACCESS_CONFLICT)
                                {
                                    switch (cmdtype)
                                    {
                                        case Cmd_type.Add:
                                            errInfo = new VirtErrInfo(1711276057UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                            break;
                                        case Cmd_type.Deleate:
                                            errInfo = new VirtErrInfo(1711276058UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                            break;
                                        case Cmd_type.ChangeNickname:
                                            errInfo = new VirtErrInfo(1711276059UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                            break;
                                    }
                                }
                                else if (errCode == VirtResult.ACCESS_CONFLICT)
                                {
                                    switch (cmdtype)
                                    {
                                        case Cmd_type.Add:
                                            errInfo = new VirtErrInfo(1711276054UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                            break;
                                        case Cmd_type.Deleate:
                                            errInfo = new VirtErrInfo(1711276055UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                            break;
                                        case Cmd_type.ChangeNickname:
                                            errInfo = new VirtErrInfo(1711276056UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                            break;
                                    }
                                }
                                else if (errCode == VirtResult.ACCESS_DENIED)
                                {
                                    errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                }
                                else
                                {
                                    // Any other read error uses one message that names the unit
                                    // and includes the code and the detail text.
                                    errInfo = new VirtErrInfo(1711276046UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                }
                                FormMessage.ShowDialog(this, "Error -  Get WWNInfo", errInfo, (Int16)0, MsgButtonType.None);
                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Get WWNInfo - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());

                                // When reading the WWN info fails, the method still logs out
                                // first, then returns. A failed logout here is only logged, not
                                // shown.
                                if (CheckLogoutNeeds(strUnitName, inStrageSecurity) == true)
                                {
                                    // スクリプト・ログアウト
                                    if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                    {
                                        errCode = DoRemoveScriptAccount(
                                                    strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                    out strErr);
                                        if (errCode != VirtResult.SUCCESS)
                                        {
                                            if (errCode == VirtResult.ACCESS_DENIED)
                                            {
                                                errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            }
                                            else
                                            {
                                                errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                            }
                                            VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            return;
                                        }
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                    }
                                    // パスワードプロテクション・ログアウト
                                    else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                    {
                                        errCode = DoLogoutPasswordProtection(
                                                    strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                    out strErr);
                                        if (errCode != VirtResult.SUCCESS)
                                        {
                                            // 他アプリケーションが起動中のため起動キャンセル
                                            if ((errCode == VirtResult.ACCESS_CONFLICT)
                                                && (String.IsNullOrEmpty(strErr) == false)
                                                && (strErr.StartsWith("DMES059537")))
                                            {
                                                // A password-protection logout that fails with
                                                // ACCESS_CONFLICT, and whose detail text starts with
                                                // that prefix, gets a command-specific message
                                                // instead of the generic logout message.
                                                switch (cmdtype)
                                                {
                                                    case Cmd_type.Add:
                                                        errInfo = new VirtErrInfo(1711276085UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                        break;
                                                    case Cmd_type.Deleate:
                                                        errInfo = new VirtErrInfo(1711276086UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                        break;
                                                    case Cmd_type.ChangeNickname:
                                                        errInfo = new VirtErrInfo(1711276087UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                        break;
                                                }
                                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Access Storage Navigator - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                return;
                                            }

                                            if (errCode == VirtResult.ACCESS_DENIED)
                                            {
                                                errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            }
                                            else
                                            {
                                                errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                            }
                                            VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            return;
                                        }
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                    }
                                }
                                // Every path through this failure branch ends the run, whether the
                                // logout succeeded, was not needed, or failed.
                                return;
                            }

                            // 起動キャンセル
                            if (IsCancelUpdate == true)
                            {
                                // Cancel is checked again after the read, which may include
                                // retries. A cancel pressed meanwhile stops the run before the
                                // backup, and the session is closed first.
                                errInfo = new VirtErrInfo(1711276079UL, eErrLevel.warn);
                                FormMessage.ShowDialog(this, "Warning -  Access Storage Navigator", errInfo, (Int16)0, MsgButtonType.None);
                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Access Storage Navigator - return Warning - {1}", this.Text, errInfo.GetMsgWithEC());
                                IsCancelUpdate = false;
                                if (CheckLogoutNeeds(strUnitName, inStrageSecurity) == true)
                                {
                                    // スクリプト・ログアウト
                                    if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                    {
                                        errCode = DoRemoveScriptAccount(
                                                    strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                    out strErr);
                                        if (errCode != VirtResult.SUCCESS)
                                        {
                                            if (errCode == VirtResult.ACCESS_DENIED)
                                            {
                                                errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            }
                                            else
                                            {
                                                errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                            }
                                            // Unlike the read-failure path, logout failures after
                                            // a cancel are shown in a dialog as well as logged.
                                            FormMessage.ShowDialog(this, "Error -  Remove Script Account", errInfo, (Int16)0, MsgButtonType.Cancel);
                                            VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            return;
                                        }
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                    }
                                    // パスワードプロテクション・ログアウト
                                    else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                    {
                                        errCode = DoLogoutPasswordProtection(
                                                    strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                    out strErr);
                                        if (errCode != VirtResult.SUCCESS)
                                        {
                                            if (errCode == VirtResult.ACCESS_DENIED)
                                            {
                                                errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            }
                                            else
                                            {
                                                errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                            }
                                            FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errInfo, (Int16)0, MsgButtonType.Cancel);
                                            VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            return;
                                        }
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                    }
                                }
                                // Cancel ends the run here whether or not a logout was needed.
                                return;
                            }

                            // ストレージ情報のバックアップ（作業前）
                            errCode = DoBackupStorageInfo(BackupStorageData, "BFR", dateTimeNow, out strErr);
                            // A failed before-backup ends the run before anything is written.
                            // ACCESS_DENIED, ACCESS_CONFLICT and other errors each get their own
                            // message, and the last two name the unit.
                            if (errCode == VirtResult.SUCCESS)
                            {
                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoBackupInfo() - Array Name ={0}", BackupStorageData.UnitName);
                            }
                            else
                            {
                                if (errCode == VirtResult.ACCESS_DENIED)
                                {
                                    errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                }
                                else if (errCode == VirtResult.ACCESS_CONFLICT)
                                {
                                    errInfo = new VirtErrInfo(1711276048UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                }
                                else
                                {
                                    errInfo = new VirtErrInfo(1711276049UL, eErrLevel.info, BackupStorageData.UnitName, errCode, strErr);
                                }
                                FormMessage.ShowDialog(this, "Error -  Backup Storage Info", errInfo, (Int16)0, MsgButtonType.None);
                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Backup Storage Info - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());

                                // The session is closed before returning. If that logout also
                                // fails, it is only logged, and the backup error dialog stays the
                                // one the user saw.
                                if (CheckLogoutNeeds(strUnitName, inStrageSecurity) == true)
                                {
                                    // スクリプト・ログアウト
                                    if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                    {
                                        errCode = DoRemoveScriptAccount(
                                                    strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                    out strErr);
                                        if (errCode != VirtResult.SUCCESS)
                                        {
                                            if (errCode == VirtResult.ACCESS_DENIED)
                                            {
                                                errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            }
                                            else
                                            {
                                                errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                            }
                                            VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            return;
                                        }
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                    }
                                    // パスワードプロテクション・ログアウト
                                    else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                    {
                                        errCode = DoLogoutPasswordProtection(
                                                    strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                    out strErr);
                                        if (errCode != VirtResult.SUCCESS)
                                        {
                                            if (errCode == VirtResult.ACCESS_DENIED)
                                            {
                                                errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            }
                                            // 他アプリケーションが起動中のため起動キャンセル
                                            else if ((errCode == VirtResult.ACCESS_CONFLICT)
                                                && (String.IsNullOrEmpty(strErr) == false)
                                                && (strErr.StartsWith("DMES059537")))
                                            {
                                                switch (cmdtype)
                                                {
                                                    case Cmd_type.Add:
                                                        errInfo = new VirtErrInfo(1711276085UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                        break;
                                                    case Cmd_type.Deleate:
                                                        errInfo = new VirtErrInfo(1711276086UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                        break;
                                                    case Cmd_type.ChangeNickname:
                                                        errInfo = new VirtErrInfo(1711276087UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                            }
                                            VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            return;
                                        }
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                    }
                                }
                                return;
                            }

                            // On success the session is closed again. Every row in the run loop
                            // logs in and out on its own.
                            if (CheckLogoutNeeds(strUnitName, inStrageSecurity) == true)
                            {
                                // スクリプト・ログアウト
                                if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                {
                                    errCode = DoRemoveScriptAccount(
                                                strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                out strErr);
                                    if (errCode != VirtResult.SUCCESS)
                                    {
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                        }
                                        else
                                        {
                                            errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                        }
                                        // A failed logout after a successful backup ends the whole
                                        // run with a dialog, before any row is written.
                                        FormMessage.ShowDialog(this, "Error -  Remove Script Account", errInfo, (Int16)0, MsgButtonType.Cancel);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                        return;
                                    }
                                    VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                }
                                // パスワードプロテクション・ログアウト
                                else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                {
                                    errCode = DoLogoutPasswordProtection(
                                                strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                out strErr);
                                    if (errCode != VirtResult.SUCCESS)
                                    {
                                        // 他アプリケーションが起動中のため起動キャンセル
                                        if ((errCode == VirtResult.ACCESS_CONFLICT)
                                            && (String.IsNullOrEmpty(strErr) == false)
                                            && (strErr.StartsWith("DMES059537")))
                                        {
                                            switch (cmdtype)
                                            {
                                                case Cmd_type.Add:
                                                    errInfo = new VirtErrInfo(1711276085UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    break;
                                                case Cmd_type.Deleate:
                                                    errInfo = new VirtErrInfo(1711276086UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    break;
                                                case Cmd_type.ChangeNickname:
                                                    errInfo = new VirtErrInfo(1711276087UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    break;
                                            }
                                            FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errInfo, (Int16)0, MsgButtonType.Cancel);
                                            VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            return;
                                        }
                                        // スクリプト・システム権限エラー
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            // ACCESS_DENIED on this logout gets a message naming
                                            // the unit and the detail text, unlike the shared
                                            // message used on other paths.
                                            errInfo = new VirtErrInfo(1711276073UL, eErrLevel.info, strUnitName, errCode, strErr);
                                            FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errInfo, (Int16)0, MsgButtonType.Cancel);
                                            VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            return;
                                        }
                                        // 権限エラー
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                        }
                                        else
                                        {
                                            errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                        }
                                        FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errInfo, (Int16)0, MsgButtonType.Cancel);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                        return;
                                    }
                                    VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                }
                            }
                        }
                        // Every storage that was backed up before is also a target for the
                        // after-compare. A storage without a before-backup this run is still
                        // added, but it could only have been skipped as already processed.
                        if (!lstAfterBackupedStorage.Contains(BackupStorageData))
                        {
                            lstAfterBackupedStorage.Add(BackupStorageData);
                        }
                    }
                    // One progress step covers the whole before-backup phase.
                    FmPrgBar.ProgressValue = FmPrgBar.ProgressValue + 1;

                    // ********************************
                    // * 実行処理
                    // ********************************
                    int okCount = 0;
                    // dskErrList gathers one string array per attempted entry: icon key, status,
                    // unit, port name, host group, migration WWPN and nickname.
                    List<string[]> dskErrList = new List<string[]>();
                    // isErrorOccurred turns true at the first failed compare or write. After that,
                    // every remaining row is skipped and the final Complete icon is withheld.
                    bool isErrorOccurred = false;

                    // A return inside this try still runs the finally below, whether it comes from
                    // a cancel, a failed login or a failed logout. So the after-backups, the
                    // progress bar close and the data reload happen on those paths too.
                    try
                    {
                        // The inner catch reports an exception raised during the writes. The
                        // finally block then still takes the after-backups and refreshes the list.
                        try
                        {
                            // color_start_row is the grid index of the first row of the WWPN group
                            // being written, or -1 when no group is open. work_vfcWWPN is that
                            // group's WWPN, and a change in it closes the group.
                            int color_start_row = -1;
                            string work_vfcWWPN = "";

                            // Entries are taken in executeSSD order, where each WWPN group is
                            // contiguous, so a change of WWPN reliably marks the end of the
                            // previous group.
                            foreach (StorageSettingData executeSsd in executeSSD)
                            {
                                // 対象処理外なら次へ
                                if (executeSsd.migRgstStat == RegisteredStatus.Unknown)
                                {
                                    continue;
                                }

                                // 選択行以外での実行が存在する為、行の確認
                                foreach (DataGridViewRow row in dgvWWNList.Rows)
                                {
                                    // For each entry, every grid row is scanned for the one whose
                                    // Tag ID matches. With n entries and m rows that is n times m
                                    // checks, and only one row per entry goes further.
                                    StorageSettingData ssd = row.Tag as StorageSettingData;
                                    // Once isErrorOccurred is set, every row is skipped here. The
                                    // outer loop still walks the rest of executeSSD but does
                                    // nothing more.
                                    if (ssd.ID != executeSsd.ID || isErrorOccurred)
                                    {
                                        continue;
                                    }

                                    // WWPNが切り替わったら前のWWPNの先頭行を完了表示
                                    if (work_vfcWWPN != executeSsd.vfcWWPN && color_start_row != -1)
                                    {
                                        // The finished group's first row gets Complete, and the
                                        // new group starts at the current row. Example: rows 4 and
                                        // 9 share WWPN A and row 2 has WWPN B. After A is written,
                                        // reaching row 2 marks row 4 Complete and sets
                                        // color_start_row to 2.
                                        SetStatusCell(dgvWWNList[COL_NAME_LASTSTATUS, color_start_row], "Complete", imgListProcState.Images[IMG_KEY_PROC_COMPLETE]);
                                        dgvWWNList.Refresh();
                                        color_start_row = -1;
                                    }
                                    if (color_start_row == -1)
                                    {
                                        color_start_row = row.Index;
                                    }
                                    work_vfcWWPN = ssd.vfcWWPN;

                                    // 処理済みの場合は次へ
                                    switch (cmdtype)
                                    {
                                        // An entry already in the target state is marked Complete
                                        // on its queued clone and skipped. The continue here moves
                                        // the scan to the next grid row, which cannot match the
                                        // same ID.
                                        case Cmd_type.Add:
                                            if (executeSsd.migRgstStat == RegisteredStatus.Registered)
                                            {
                                                executeSsd.LastExeStatus = FormMigrationMain.MigraProcessState.Complete;
                                                continue;
                                            }
                                            break;
                                        case Cmd_type.Deleate:
                                            if (executeSsd.migRgstStat == RegisteredStatus.NotRegistered)
                                            {
                                                executeSsd.LastExeStatus = FormMigrationMain.MigraProcessState.Complete;
                                                continue;
                                            }
                                            break;
                                        case Cmd_type.ChangeNickname:
                                            if (executeSsd.migRgstStat == RegisteredStatus.NotRegistered)
                                            {
                                                executeSsd.LastExeStatus = FormMigrationMain.MigraProcessState.Complete;
                                                continue;
                                            }
                                            break;
                                    }

                                    // 実施の行が表示されていなければ表示されるようスクロールする
                                    if (!row.Displayed && row.Visible)
                                    {
                                        // Setting FirstDisplayedScrollingRowIndex can throw, for
                                        // example when the grid is too small to show the row.
                                        // Scrolling is only cosmetic, so the exception is
                                        // swallowed.
                                        try
                                        {
                                            dgvWWNList.FirstDisplayedScrollingRowIndex = row.Index;
                                        }
                                        catch
                                        {
                                            // スクロールできない場合は無視する
                                        }
                                    }

                                    // Only rows whose select box is checked are written. A hidden
                                    // row queued through its WWPN but left unchecked stops here
                                    // and keeps its Unexecute icon.
                                    if (!(bool)row.Cells[COL_NAME_SELECT].Value)
                                    {
                                        continue;
                                    }

                                    // From here the values are read from the grid cells by column
                                    // name. A '*' in unit, migration WWPN, migration WWNN or host
                                    // group skips the row without changing its status icon.
                                    String strUnitName = (string)row.Cells[COL_NAME_UNITNAME].Value;
                                    if (strUnitName == "*")
                                    {
                                        continue;
                                    }

                                    String strPortName = (string)row.Cells[COL_NAME_PORTNAME].Value;
                                    // This "&&" lets through every name other than "*". The two
                                    // Substring calls below need at least two characters.
                                    if ((strPortName == "*") && (strPortName.Length != 2))
                                    {
                                        continue;
                                    }

                                    // The port name is split into a controller number (first
                                    // character) and a port number (second character). Example:
                                    // "1A" gives ctrl_no "1" and port_no "A".
                                    String strCLNo = strPortName.Substring(0, 1);
                                    // Characters after the second are ignored, so "1AB" would give
                                    // ctrl_no "1" and port_no "A".
                                    String strPortNo = strPortName.Substring(1, 1);

                                    String strMigWWPN = (string)row.Cells[COL_NAME_MIGWWPN].Value;
                                    if (strMigWWPN == "*")
                                    {
                                        continue;
                                    }

                                    String strMigWWNN = (string)row.Cells[COL_NAME_MIGWWNN].Value;
                                    if (strMigWWNN == "*")
                                    {
                                        continue;
                                    }

                                    String strHostGpNo = (string)row.Cells[COL_NAME_HOSTGROUPNO].Value;
                                    if (strHostGpNo == "*")
                                    {
                                        continue;
                                    }

                                    // Nickname and storage type are not checked for '*'. They are
                                    // copied as found, and each is null if its cell holds no
                                    // value.
                                    String strMigWWNNickname = (string)row.Cells[COL_NAME_MIGWWNNICKNAME].Value;
                                    String strStorageType = (string)row.Cells[COL_NAME_STORAGETYPE].Value;

                                    // The request is built from the grid's cell values, not from
                                    // the queued clone.
                                    StorageSettingData pWWNInfoData = new StorageSettingData();
                                    // pWWNInfoData carries only the fields set here. All its other
                                    // fields keep the defaults of a new StorageSettingData.
                                    pWWNInfoData.unitname = strUnitName;
                                    pWWNInfoData.port_name = strPortName;
                                    pWWNInfoData.ctrl_no = strCLNo;
                                    pWWNInfoData.port_no = strPortNo;
                                    pWWNInfoData.migration_WWPN = strMigWWPN;
                                    pWWNInfoData.migration_WWNN = strMigWWNN;
                                    pWWNInfoData.hostgroup_no = strHostGpNo;
                                    pWWNInfoData.MigraWWNNickname = strMigWWNNickname;
                                    pWWNInfoData.storage_type = strStorageType;

                                    // The security in the row's own Tag is used for this row's
                                    // login and logout, not the security used for the storage's
                                    // before-backup.
                                    CStorageSecurity inStrageSecurity = ssd.Security;

                                    // This branch is never reached, because rows are skipped
                                    // earlier once isErrorOccurred is set.
                                    if (isErrorOccurred)
                                    {
                                        dskErrList.Add(new String[] { "UnexecuteIcon", "Unexecute", pWWNInfoData.unitname, pWWNInfoData.port_name, pWWNInfoData.hostgroup_no, pWWNInfoData.migration_WWPN, pWWNInfoData.WWNnickname });
                                        continue;
                                    }

                                    // 起動キャンセル
                                    if (IsCancelUpdate == true)
                                    {
                                        // A cancel at this point returns without a logout, because
                                        // this row's session has not been opened yet and the
                                        // previous row closed its own. The finally block then runs
                                        // the after-backups.
                                        errInfo = new VirtErrInfo(1711276079UL, eErrLevel.warn);
                                        FormMessage.ShowDialog(this, "Warning -  Access Storage Navigator", errInfo, (Int16)0, MsgButtonType.None);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Access Storage Navigator - return Warning - {1}", this.Text, errInfo.GetMsgWithEC());
                                        IsCancelUpdate = false;
                                        return;
                                    }

                                    // 作業前データ比較
                                    if (!FmPrgBar.Multiline)
                                    {
                                        FmPrgBar.Multiline = true;
                                    }
                                    FmPrgBar.ProgressMassage = "Data Compare(Before):" + strUnitName + "\r\n";

                                    // Processing is shown before the login, so a slow login
                                    // already shows on the row, or on its group's first row if the
                                    // row is hidden.
                                    SetRowStatus(row, color_start_row, "Processing", imgListProcState.Images[IMG_KEY_PROC_PROCESSING]);

                                    // Each row opens its own session. A login failure returns at
                                    // once, and rows written earlier keep the results already
                                    // recorded for them.
                                    if (CheckLoginNeeds(pWWNInfoData.unitname, inStrageSecurity) == true)
                                    {
                                        // スクリプト・ログイン
                                        if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                        {
                                            errCode = DoSetScriptAccount(
                                                        strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                        out strErr);
                                            if (errCode != VirtResult.SUCCESS)
                                            {
                                                if (errCode == VirtResult.ACCESS_DENIED)
                                                {
                                                    errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                }
                                                else
                                                {
                                                    errInfo = new VirtErrInfo(1711276065UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                }
                                                FormMessage.ShowDialog(this, "Error -  Set Script Account", errInfo, (Int16)0, MsgButtonType.None);
                                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Set Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                return;
                                            }
                                            VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoSetScriptAccount()", strUnitName);
                                        }
                                        // パスワードプロテクション・ログイン
                                        else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                        {
                                            errCode = DoLoginPasswordProtection(
                                                        strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                        out strErr);
                                            if (errCode != VirtResult.SUCCESS)
                                            {
                                                if (errCode == VirtResult.ACCESS_DENIED)
                                                {
                                                    errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                }
                                                else
                                                {
                                                    errInfo = new VirtErrInfo(1711276067UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                }
                                                FormMessage.ShowDialog(this, "Error -  Login Password Protection", errInfo, (Int16)0, MsgButtonType.None);
                                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Login Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                return;
                                            }
                                            VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLoginPasswordProtection()", strUnitName);
                                        }
                                    }

                                    // 登録前データ比較
                                    errInfo = DoCompareBefore(cmdtype, lstBackupedStorage, pWWNInfoData);
                                    // A failed before-compare records the error on the row Tag and
                                    // in WWNList, shows it, and logs out. The break then leaves
                                    // the grid-row scan; the outer loop goes on, but
                                    // isErrorOccurred makes every later row skip.
                                    if (errInfo.isSuccess() == false)
                                    {
                                        dskErrList.Add(new String[] { "ErrorIcon", "Error", pWWNInfoData.unitname, pWWNInfoData.port_name, pWWNInfoData.hostgroup_no, pWWNInfoData.migration_WWPN, pWWNInfoData.WWNnickname });
                                        isErrorOccurred = true;
                                        SetRowStatus(row, color_start_row, "Error", imgListProcState.Images["imgKeyError"]);
                                        ssd.LastError = errInfo;
                                        ssd.LastExeCmd = cmdtype + ":CompareBefore";
                                        ssd.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                        // WWNList.SetLastExeData receives, under the row's ID, the
                                        // same command label, state and error that the Tag just
                                        // got.
                                        WWNList.SetLastExeData(ssd.ID, ssd.LastExeCmd, ssd.LastExeStatus, ssd.LastError);
                                        // This dialog uses the command-specific title from
                                        // strMsgScopy and is shown before the logout.
                                        FormMessage.ShowDialog(this, strMsgScopy, errInfo, (Int16)0);

                                        if (CheckLogoutNeeds(pWWNInfoData.unitname, inStrageSecurity) == true)
                                        {
                                            // スクリプト・ログアウト
                                            if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                            {
                                                errCode = DoRemoveScriptAccount(
                                                            strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                            out strErr);
                                                if (errCode != VirtResult.SUCCESS)
                                                {
                                                    if (errCode == VirtResult.ACCESS_DENIED)
                                                    {
                                                        errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                    }
                                                    else
                                                    {
                                                        errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    }
                                                    VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                    // A logout failure after a failed compare is only
                                                    // logged, and the method returns. The finally block
                                                    // still runs the after-backups.
                                                    return;
                                                }
                                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                            }
                                            // パスワードプロテクション・ログアウト
                                            else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                            {
                                                errCode = DoLogoutPasswordProtection(
                                                            strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                            out strErr);
                                                if (errCode != VirtResult.SUCCESS)
                                                {
                                                    if (errCode == VirtResult.ACCESS_DENIED)
                                                    {
                                                        errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                    }
                                                    else
                                                    {
                                                        errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    }
                                                    VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                    return;
                                                }
                                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                            }
                                        }
                                        break;
                                    }

                                    String sscopy = "";
                                    // The manage-mode password is passed to the write and the
                                    // after-compare only when the security settings are in manage
                                    // mode. Otherwise an empty string is passed.
                                    if (inStrageSecurity.ManageMode == StorageSecurityType.ManageMode)
                                    {
                                        sscopy = inStrageSecurity.MangeModePassword;
                                    }

                                    // 登録処理
                                    if (!FmPrgBar.Multiline)
                                    {
                                        FmPrgBar.Multiline = true;
                                    }
                                    switch (cmdtype)
                                    {
                                        case Cmd_type.Add:
                                            FmPrgBar.ProgressMassage = "Register:" + strUnitName + "\r\n";
                                            break;
                                        case Cmd_type.Deleate:
                                            FmPrgBar.ProgressMassage = "Unregister:" + strUnitName + "\r\n";
                                            break;
                                        case Cmd_type.ChangeNickname:
                                            FmPrgBar.ProgressMassage = "Change NickName:" + strUnitName + "\r\n";
                                            break;
                                    }
                                    // DoWrite receives both backup lists. The after-list holds
                                    // every storage that took part in the before-backup.
                                    errInfo = DoWrite(cmdtype, lstBackupedStorage, lstAfterBackupedStorage, pWWNInfoData, sscopy);

                                    // A failed write is handled like a failed before-compare but
                                    // labeled ExcuteWriteCommand. LastExeCmd therefore tells which
                                    // stage failed: CompareBefore, ExcuteWriteCommand or
                                    // CompareAfter.
                                    if (errInfo.isSuccess() == false)
                                    {
                                        dskErrList.Add(new String[] { "ErrorIcon", "Error", pWWNInfoData.unitname, pWWNInfoData.port_name, pWWNInfoData.hostgroup_no, pWWNInfoData.migration_WWPN, pWWNInfoData.WWNnickname });
                                        isErrorOccurred = true;
                                        SetRowStatus(row, color_start_row, "Error", imgListProcState.Images["imgKeyError"]);
                                        ssd.LastError = errInfo;
                                        ssd.LastExeCmd = cmdtype + ":ExcuteWriteCommand";
                                        ssd.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                        WWNList.SetLastExeData(ssd.ID, ssd.LastExeCmd, ssd.LastExeStatus, ssd.LastError);
                                        FormMessage.ShowDialog(this, strMsgScopy, errInfo, (Int16)0);

                                        if (CheckLogoutNeeds(pWWNInfoData.unitname, inStrageSecurity) == true)
                                        {
                                            // スクリプト・ログアウト
                                            if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                            {
                                                errCode = DoRemoveScriptAccount(
                                                            strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                            out strErr);
                                                if (errCode != VirtResult.SUCCESS)
                                                {
                                                    if (errCode == VirtResult.ACCESS_DENIED)
                                                    {
                                                        errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                    }
                                                    else
                                                    {
                                                        errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    }
                                                    VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                    return;
                                                }
                                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                            }
                                            // パスワードプロテクション・ログアウト
                                            else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                            {
                                                errCode = DoLogoutPasswordProtection(
                                                            strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                            out strErr);
                                                if (errCode != VirtResult.SUCCESS)
                                                {
                                                    if (errCode == VirtResult.ACCESS_DENIED)
                                                    {
                                                        errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                    }
                                                    else
                                                    {
                                                        errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    }
                                                    VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                    return;
                                                }
                                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                            }
                                        }
                                        break;
                                    }

                                    // 登録後データ比較
                                    if (!FmPrgBar.Multiline)
                                    {
                                        FmPrgBar.Multiline = true;
                                    }
                                    FmPrgBar.ProgressMassage = "Data Compare(After):" + strUnitName + "\r\n";

                                    // Only a successful after-compare counts as success. It
                                    // increments okCount, advances the bar, and records Complete
                                    // for the row. A failed after-compare shows no dialog here.
                                    errInfo = DoCompareAfter(cmdtype, lstAfterBackupedStorage, pWWNInfoData, sscopy);
                                    if (errInfo.isSuccess())
                                    {
                                        dskErrList.Add(new String[] { "SuccessIcon", "Success", pWWNInfoData.unitname, pWWNInfoData.port_name, pWWNInfoData.hostgroup_no, pWWNInfoData.migration_WWPN, pWWNInfoData.WWNnickname });
                                        // okCount and the progress value advance together, one
                                        // step for each row whose after-compare succeeds.
                                        okCount++;
                                        FmPrgBar.ProgressValue = FmPrgBar.ProgressValue + 1;
                                        ssd.LastError = errInfo;
                                        // On success LastExeCmd is the bare command name with no
                                        // stage suffix, and the state is Complete.
                                        ssd.LastExeCmd = cmdtype.ToString();
                                        ssd.LastExeStatus = FormMigrationMain.MigraProcessState.Complete;
                                        WWNList.SetLastExeData(ssd.ID, ssd.LastExeCmd, ssd.LastExeStatus, ssd.LastError);
                                    }
                                    else
                                    {
                                        dskErrList.Add(new String[] { "ErrorIcon", "Error", pWWNInfoData.unitname, pWWNInfoData.port_name, pWWNInfoData.hostgroup_no, pWWNInfoData.migration_WWPN, pWWNInfoData.WWNnickname });
                                        isErrorOccurred = true;
                                        SetRowStatus(row, color_start_row, "Error", imgListProcState.Images["imgKeyError"]);
                                        ssd.LastError = errInfo;
                                        ssd.LastExeCmd = cmdtype + ":CompareAfter";
                                        ssd.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                        WWNList.SetLastExeData(ssd.ID, ssd.LastExeCmd, ssd.LastExeStatus, ssd.LastError);

                                        // The session is closed before leaving the scan, as on the
                                        // other failure paths. A logout failure here is only
                                        // logged before returning.
                                        if (CheckLogoutNeeds(pWWNInfoData.unitname, inStrageSecurity) == true)
                                        {
                                            // スクリプト・ログアウト
                                            if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                            {
                                                errCode = DoRemoveScriptAccount(
                                                            strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                            out strErr);
                                                if (errCode != VirtResult.SUCCESS)
                                                {
                                                    if (errCode == VirtResult.ACCESS_DENIED)
                                                    {
                                                        errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                    }
                                                    else
                                                    {
                                                        errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    }
                                                    VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                    return;
                                                }
                                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                            }
                                            // パスワードプロテクション・ログアウト
                                            else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                            {
                                                errCode = DoLogoutPasswordProtection(
                                                            strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                            out strErr);
                                                if (errCode != VirtResult.SUCCESS)
                                                {
                                                    if (errCode == VirtResult.ACCESS_DENIED)
                                                    {
                                                        errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                    }
                                                    else
                                                    {
                                                        errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                    }
                                                    VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                    return;
                                                }
                                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                            }
                                        }
                                        break;
                                    }

                                    // ログアウト
                                    if (CheckLogoutNeeds(pWWNInfoData.unitname, inStrageSecurity) == true)
                                    {
                                        // スクリプト・ログアウト
                                        if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                        {
                                            errCode = DoRemoveScriptAccount(
                                                        strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                        out strErr);
                                            // When a logout fails after a successful write, the
                                            // row is marked as an error. It keeps the
                                            // "CompareAfter" label and the errInfo from the
                                            // compare, which was a success, even though it has
                                            // already been counted in okCount.
                                            if (errCode != VirtResult.SUCCESS)
                                            {
                                                SetRowStatus(row, color_start_row, "Error", imgListProcState.Images["imgKeyError"]);
                                                ssd.LastError = errInfo;
                                                ssd.LastExeCmd = cmdtype + ":CompareAfter";
                                                ssd.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                WWNList.SetLastExeData(ssd.ID, ssd.LastExeCmd, ssd.LastExeStatus, ssd.LastError);

                                                if (errCode == VirtResult.ACCESS_DENIED)
                                                {
                                                    errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                }
                                                else
                                                {
                                                    errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                }
                                                FormMessage.ShowDialog(this, "Error -  Remove Script Account", errInfo, (Int16)0, MsgButtonType.None);
                                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                return;
                                            }
                                            VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                        }
                                        // パスワードプロテクション・ログアウト
                                        else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                        {
                                            // A failed password-protection logout is handled the
                                            // same way as the script-account logout just above,
                                            // with its own message code.
                                            errCode = DoLogoutPasswordProtection(
                                                        strUnitName, inStrageSecurity,  // ストレージユニット名, ストレージ認証情報
                                                        out strErr);
                                            if (errCode != VirtResult.SUCCESS)
                                            {
                                                SetRowStatus(row, color_start_row, "Error", imgListProcState.Images["imgKeyError"]);
                                                ssd.LastError = errInfo;
                                                ssd.LastExeCmd = cmdtype + ":CompareAfter";
                                                ssd.LastExeStatus = FormMigrationMain.MigraProcessState.Error;
                                                WWNList.SetLastExeData(ssd.ID, ssd.LastExeCmd, ssd.LastExeStatus, ssd.LastError);

                                                if (errCode == VirtResult.ACCESS_DENIED)
                                                {
                                                    errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                                }
                                                else
                                                {
                                                    errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                }
                                                FormMessage.ShowDialog(this, "Error -  Logout Password Protection", errInfo, (Int16)0, MsgButtonType.None);
                                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                                return;
                                            }
                                            VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                        }
                                    }
                                }
                            }

                            // 最後のWWPNの先頭行を完了表示
                            if (color_start_row != -1 && !isErrorOccurred)
                            {
                                // The last group's first row is marked Complete only when no error
                                // occurred. In the example, row 2 is marked here because no later
                                // WWPN change arrives.
                                SetStatusCell(dgvWWNList[COL_NAME_LASTSTATUS, color_start_row], "Complete", imgListProcState.Images[IMG_KEY_PROC_COMPLETE]);
                                dgvWWNList.Refresh();
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception in the write phase is logged with its stack trace and
                            // shown in a message box. It is not rethrown, so the finally runs and
                            // the outer catch does not see it.
                            VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::write_WWNInfo()");
                            VirtLog.OpeTrace(LogLevel.Info, this.Text + " - return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                            MessageBox.Show(ex.Message, this.Text + " - " + btnRegister.Text
                                                           , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // ************************************
                        // * 作業後データ採取
                        // ************************************
                        List<CStorageData> lstAfterStorage = new List<CStorageData>();
                        // The after-backup runs even after an error or an exception. It covers
                        // each storage that has a visible checked row, once each, and reads the
                        // rows again rather than executeSSD.
                        foreach (DataGridViewRow row in dgvWWNList.Rows)
                        {
                            // Null is tested first, so the cast to bool never meets an empty
                            // select cell.
                            if (row.Cells[COL_NAME_SELECT].Value == null || !row.Visible || !(bool)row.Cells[COL_NAME_SELECT].Value)
                            {
                                continue;
                            }

                            string strUnitName = (string)row.Cells[COL_NAME_UNITNAME].Value;
                            CStorageData storage = _lstStorage.Find(x => x.UnitName == strUnitName);

                            // A unit name missing from _lstStorage is skipped without any message.
                            if (storage == null || lstAfterStorage.Contains(storage))
                            {
                                continue;
                            }

                            lstAfterStorage.Add(storage);
                            // The security comes from the first visible checked row of this
                            // storage in grid order.
                            StorageSettingData rowSsd = row.Tag as StorageSettingData;
                            CStorageSecurity inStrageSecurity = rowSsd.Security;

                            if (!FmPrgBar.Multiline)
                            {
                                FmPrgBar.Multiline = true;
                            }
                            FmPrgBar.ProgressMassage = "Backup (After):" + storage.UnitName + "\r\n";

                            if (CheckLoginNeeds(strUnitName, inStrageSecurity) == true)
                            {
                                // スクリプト・ログイン
                                if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                {
                                    // A login failure other than ACCESS_DENIED is only logged, and
                                    // the backup is still attempted. A failure is never shown in a
                                    // dialog here; it only replaces errInfo.
                                    errCode = DoSetScriptAccount(strUnitName, inStrageSecurity, out strErr);
                                    if (errCode == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoSetScriptAccount()", strUnitName);
                                    }
                                    else
                                    {
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            // This break leaves the row loop, so the remaining
                                            // storages get no after-backup. The final result then
                                            // shows no success message.
                                            break;
                                        }
                                        errInfo = new VirtErrInfo(1711276065UL, eErrLevel.info, strUnitName, errCode, strErr);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Set Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                    }
                                }
                                // パスワードプロテクション・ログイン
                                else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                {
                                    errCode = DoLoginPasswordProtection(strUnitName, inStrageSecurity, out strErr);
                                    if (errCode == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLoginPasswordProtection()", strUnitName);
                                    }
                                    else
                                    {
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            // As in the script case, ACCESS_DENIED on login ends
                                            // the after-backups for all remaining storages, and
                                            // nothing is logged.
                                            break;
                                        }
                                        errInfo = new VirtErrInfo(1711276067UL, eErrLevel.info, strUnitName, errCode, strErr);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Login Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                    }
                                }
                            }

                            // ストレージ情報のバックアップ（作業後）
                            errCode = DoBackupStorageInfo(storage, "AFT", dateTimeNow, out strErr);
                            // A failed after-backup replaces errInfo with its own error, and that
                            // error then decides the final result.
                            if (errCode == VirtResult.SUCCESS)
                            {
                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoBackupInfo() - Array Name ={0}", storage.UnitName);
                            }
                            else
                            {
                                if (errCode == VirtResult.ACCESS_CONFLICT)
                                {
                                    errInfo = new VirtErrInfo(1711276048UL, eErrLevel.info, storage.UnitName, errCode, strErr);
                                }
                                else if (errCode == VirtResult.ACCESS_DENIED)
                                {
                                    // ACCESS_DENIED on the backup closes the session first, then
                                    // stops the after-backups for every remaining storage.
                                    errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                    if (CheckLogoutNeeds(strUnitName, inStrageSecurity) == true)
                                    {
                                        // スクリプト・ログアウト
                                        if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                        {
                                            errCode = DoRemoveScriptAccount(strUnitName, inStrageSecurity, out strErr);
                                            if (errCode == VirtResult.SUCCESS)
                                            {
                                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                            }
                                            else if (errCode == VirtResult.ACCESS_DENIED)
                                            {
                                                errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            }
                                            else
                                            {
                                                errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            }
                                        }
                                        // パスワードプロテクション・ログアウト
                                        else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                        {
                                            errCode = DoLogoutPasswordProtection(strUnitName, inStrageSecurity, out strErr);
                                            if (errCode == VirtResult.SUCCESS)
                                            {
                                                VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                            }
                                            else if (errCode == VirtResult.ACCESS_DENIED)
                                            {
                                                errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            }
                                            else
                                            {
                                                errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                            }
                                        }
                                    }
                                    break;
                                }
                                else
                                {
                                    errInfo = new VirtErrInfo(1711276049UL, eErrLevel.info, storage.UnitName, errCode, strErr);
                                }
                                VirtLog.OpeTrace(LogLevel.Info, "{0} - Backup Storage Info - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                            }

                            // After each backup, failed or not, the session is closed.
                            // ACCESS_DENIED on logout stops the remaining after-backups; other
                            // failures are logged and the loop goes on.
                            if (CheckLogoutNeeds(strUnitName, inStrageSecurity) == true)
                            {
                                // スクリプト・ログアウト
                                if (inStrageSecurity.SecurityType == StorageSecurityType.AccountAuthentication)
                                {
                                    errCode = DoRemoveScriptAccount(strUnitName, inStrageSecurity, out strErr);
                                    if (errCode == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoRemoveScriptAccount()", strUnitName);
                                    }
                                    else
                                    {
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            break;
                                        }
                                        errInfo = new VirtErrInfo(1711276066UL, eErrLevel.info, strUnitName, errCode, strErr);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Remove Script Account - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                    }
                                }
                                // パスワードプロテクション・ログアウト
                                else if (inStrageSecurity.SecurityType == StorageSecurityType.PasswordProtection)
                                {
                                    errCode = DoLogoutPasswordProtection(strUnitName, inStrageSecurity, out strErr);
                                    if (errCode == VirtResult.SUCCESS)
                                    {
                                        VirtLog.OpeTrace(LogLevel.Debug, "succeeded DoLogoutPasswordProtection()", strUnitName);
                                    }
                                    else
                                    {
                                        if (errCode == VirtResult.ACCESS_DENIED)
                                        {
                                            errInfo = new VirtErrInfo(1711276100UL, eErrLevel.info, errCode);
                                            break;
                                        }
                                        errInfo = new VirtErrInfo(1711276068UL, eErrLevel.info, strUnitName, errCode, strErr);
                                        VirtLog.OpeTrace(LogLevel.Info, "{0} - Logout Password Protection - return Error - Err={1}", this.Text, errInfo.GetMsgWithEC());
                                    }
                                }
                            }
                        }

                        // プログレスバー
                        if (FmPrgBar != null)
                        {
                            // The bar is closed and set to null before the final dialog. The outer
                            // finally then finds null and does not close it a second time.
                            FmPrgBar.Close();
                            FmPrgBar.Dispose();
                            FmPrgBar = null;
                        }

                        // 最終結果の表示
                        if (errInfo.isSuccess() == true)
                        {
                            // The data is reloaded on both branches, and Update repaints the form
                            // before any dialog appears.
                            updateData();
                            this.Update();
                            // okCount is the number of rows whose after-compare succeeded. Entries
                            // skipped, or already in the target state, are not counted.
                            errInfo = new VirtErrInfo(1711276098UL, eErrLevel.info, okCount);
                            FormMessage.ShowDialog(this, "Success", errInfo, (Int16)0);
                        }
                        else
                        {
                            updateData();
                            this.Update();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Also reached for exceptions thrown by the after-backups or the reload in the
                    // inner finally. It logs and shows them the same way as the inner catch.
                    VirtLog.ExceptionTrace(ex, "FormMigrationRegistWWN::write_WWNInfo()");
                    VirtLog.OpeTrace(LogLevel.Info, this.Text + " - return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
                    MessageBox.Show(ex.Message, this.Text + " - " + btnRegister.Text
                                                   , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // プログレスバー
                if (FmPrgBar != null)
                {
                    // This closes the bar on early returns and exceptions that never reached the
                    // inner finally.
                    FmPrgBar.Close();
                    FmPrgBar.Dispose();
                    FmPrgBar = null;
                }

                // The cursor, the form's enabled state and its focus are restored on every exit,
                // including cancel and the early error returns.
                Cursor.Current = Cursors.Default;
                this.Enabled = true;
                // base.Select activates the form again, so focus comes back to it after the
                // dialogs and the progress bar are gone.
                base.Select();
            }
        }

        // ################################################################################
        // #  ※ここまで
        // #  Write
        // #
        // ################################################################################
    }
}
