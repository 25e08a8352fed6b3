/*
 * Helpers for the WWN migration registration form. They check whether a setting's migration WWPN
 * or nickname appears in storage data, validate a nickname, group settings that share a virtual FC
 * WWPN, and rebuild the target tree while keeping the user's checked items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Properties;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationRegistWWN : Form, IFormPrgBar
    {
        /// <summary>
        /// 指定の場合
        /// </summary>
        /// <param name="cssd"></param>
        /// <param name="_lstStorage"></param>
        /// <returns></returns>
        private bool GetMigrationRegistStatus(StorageSettingData cssd, List<CStorageData> _lstStorage)
        {
            // True only when one path matches at every level: unit name, then a port of that
            // storage, then a host group on that port, then an assigned WWN equal to
            // migration_WWPN. A match on another port or group does not count.
            return _lstStorage.Exists(
                    strg => strg.UnitName == cssd.unitname &&
                strg.ListStrgPort.Exists(port => port.PortName == cssd.port_name &&
                    port.ListHG.Exists(hg => hg.GroupNo == cssd.hostgroup_no &&
                        hg.ListAssignedWWN.Exists(wwn => wwn.WWNName == cssd.migration_WWPN))));
        }
        private bool get_ChangeNickname_Result(StorageSettingData cssd, List<CStorageData> _lstStorage)
        {
            // Same nested search as the WWPN check, but it compares nicknames. A true result means
            // some WWN in that host group has the nickname, not that the migration WWPN has it.
            return _lstStorage.Exists(
                    strg => strg.UnitName == cssd.unitname &&
                strg.ListStrgPort.Exists(port => port.PortName == cssd.port_name &&
                    port.ListHG.Exists(hg => hg.GroupNo == cssd.hostgroup_no &&
                        hg.ListAssignedWWN.Exists(wwn => wwn.WWN_Nickname == cssd.MigraWWNNickname))));

        }
        #region ニックネーム
        /// <summary>
        /// ニックネームかどうかチェックする
        /// </summary>
        /// <returns></returns>
        private VirtErrInfo CheckNickname(string name)
        {
            VirtErrInfo err_info = VirtErrInfo.Success;
            // A null or empty name returns Success, so a blank nickname is accepted.
            if (!string.IsNullOrEmpty(name))
            {
                // Length is checked before characters. The error carries the actual length and the
                // limit.
                if (name.Length > MAXVALUE_NICKNAME)
                {
                    err_info = new VirtErrInfo((ulong)VirtErrCode.ERR_STRG_CMD_REGIST_WWPN_NICKNAME_INVALID_SIZE, eErrLevel.err, new object[] { name.Length }, new object[] { MAXVALUE_NICKNAME });
                    return err_info;

                }
                foreach (char item in name)
                {
                    // Each character must appear in lstValidCharNickname. The first character not
                    // found is reported and stops the scan.
                    if (!(lstValidCharNickname.FindIndex(x => x.CompareTo(item) == 0) >= 0))
                    {
                        err_info = new VirtErrInfo((ulong)VirtErrCode.ERR_STRG_CMD_REGIST_WWPN_NICKNAME_INVALID_CHAR, eErrLevel.err, new object[] { item });
                        return err_info;
                    }
                }
            }
            else return err_info;
            return err_info;
        }
        #endregion
        /// <summary>
        /// ログインするのかどうか
        /// </summary>
        private bool CheckLoginNeeds(string UnitName, CStorageSecurity Security)
        {
            // Returns true for any unit and security argument.
            return true;
        }
        /// <summary>
        /// ログアウトするのかどうか
        /// </summary>
        private bool CheckLogoutNeeds(string UnitName, CStorageSecurity Security)
        {
            return true;
        }
        /// <summary>
        /// 同じvfcwwpnの値があるか
        /// </summary>
        private List<StorageSettingData> GetSameVFcWWNSettingdata(StorageSettingData stg, List<StorageSettingData> settingData)
        {
            List<StorageSettingData> lstsetdata = new List<StorageSettingData>();
            // FindAll replaces the list created above. The result includes stg itself if it is in
            // settingData, and is empty if nothing matches.
            lstsetdata = settingData.FindAll(strg => strg.vfcWWPN == stg.vfcWWPN);
            return lstsetdata;
        }
        
        /// <summary>
        /// 現在のChassisDataを使用して、TreeViewの表示を更新する
        /// 他のFormで変更した情報を更新させたい時に呼ぶ
        /// </summary>
        public void ReflectHVMData()
        {
            List<CHvmData> checked_hvmdata;
            // Checked items are saved before the rebuild, because CreateTree replaces the nodes
            // that held the check state.
            TreeViewExtender.GetTagsOfCheckedNodes<CHvmData>(tvTarget, out checked_hvmdata);
            GetAllData(_SysName,out _lstChassis);
            CreateTree(tvTarget, _lstChassis);
            // Checks the new nodes again by matching their ID with the saved items.
            TreeViewExtender.CheckNodesByNodeName<CHvmData>(
                tvTarget, checked_hvmdata, "ID", true);
            TreeViewExtender.TreeCheckSync(tvTarget);
            updateData();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, not on a finalizer
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
