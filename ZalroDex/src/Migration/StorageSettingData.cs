using System;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.UserForm;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration
{
    /// <summary>
    /// ストレージ設定情報
    /// </summary>
    public class StorageSettingData
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID;
        /// <summary>
        /// Once set, CreateTime never changes, so it can serve as a stable creation stamp for this
        /// setting.
        /// </summary>
        public DateTime CreateTime
        {
            get { return createtime; }
            set
            {
                // CreateTime is write-once: the first assignment while it still holds
                // DateTime.MinValue sticks, and later sets are silently ignored. Assigning
                // DateTime.MinValue itself leaves it open for another set.
                if (createtime == DateTime.MinValue)
                {
                    createtime = value;
                }
            }
        }
        /// <summary>
        /// 最終更新日時
        /// </summary>
        public DateTime LastRefreshTime
        {
            get { return lastrefreshtime; }
            // Unlike CreateTime, LastRefreshTime may be overwritten any number of times.
            set { lastrefreshtime = value; }
        }
        /// <summary>
        /// 筐体名
        /// </summary>
        public string unitname;
        /// <summary>
        /// ポート名
        /// </summary>
        public string port_name;
        /// <summary>
        /// コントローラ番号
        /// </summary>
        public string ctrl_no;
        /// <summary>
        /// ポート番号
        /// </summary>
        public string port_no;
        /// <summary>
        /// ホストグループ番号
        /// </summary>
        public string hostgroup_no;
        /// <summary>
        /// ホストグループ名
        /// </summary>
        public string HostGroupName;
        /// <summary>
        /// ホストWWNのニックネーム
        /// </summary>
        public string WWNnickname;
        /// <summary>
        /// ホスト移動WWNのニックネーム
        /// </summary>
        public string MigraWWNNickname;
        /// <summary>
        /// コントローラ種別
        /// </summary>
        public string storage_type;
        /// <summary>
        /// コントローラ1IPアドレス
        /// </summary>
        public string IPAddress0;
        /// <summary>
        /// コントローラ2IPアドレス
        /// </summary>
        public string IPAddress1;
        /// <summary>
        /// ストレージ管理情報
        /// </summary>
        public ZalroDex.Migration.Function.CStorageSecurity Security;
        /// <summary>
        /// シャーシID
        /// </summary>
        public string ChassisID;
        /// <summary>
        /// HVM ID
        /// </summary>
        public string HvmId;
        /// <summary>
        /// HVM IPアドレス
        /// </summary>
        public string HvmIp;
        /// <summary>
        /// LPAR番号
        /// </summary>
        public string LparNo;
        /// <summary>
        /// HVMパーティション名
        /// </summary>
        public string HvmPartition;
        /// <summary>
        /// ポート情報
        /// </summary>
        public CLogHBAPortData CLHbaPort;
        /// <summary>
        /// ポート情報
        /// </summary>
        public CPhyHBAPortData CPHbaPort;
        /// <summary>
        /// vfc WWPN
        /// </summary>
        public string vfcWWPN;
        /// <summary>
        /// vfc WWNN
        /// </summary>
        public string vfcWWNN;
        /// <summary>
        /// 移動 WWPN
        /// </summary>
        public string migration_WWPN;
        /// <summary>
        /// 移動 WWNN
        /// </summary>
        public string migration_WWNN;
        /// <summary>
        /// 移動先にないニックネームが入力された WWPN
        /// </summary>
        public string otherWWN;
        /// <summary>
        /// 上記 WWPN に対応するニックネーム
        /// </summary>
        public string otherNickname;
        /// <summary>
        /// vfc WWN の登録状況
        /// </summary>
        public FormMigrationRegistWWN.RegisteredStatus vfcRgstStat;
        /// <summary>
        /// 移動 WWN の登録状況
        /// </summary>
        public FormMigrationRegistWWN.RegisteredStatus migRgstStat;
        /// <summary>
        /// 割り当て可能なポートかどうか
        /// </summary>
        public bool IsAssignable;
        /// <summary>
        /// ストレージ選択状態
        /// </summary>
        public bool Checked;
        /// <summary>
        /// 最後に実行したコマンド
        /// </summary>
        public string LastExeCmd;
        /// <summary>
        /// 最後に実行したコマンドの結果
        /// </summary>
        public FormMigrationMain.MigraProcessState LastExeStatus;
        /// <summary>
        /// 最後に実行したコマンドの実行エラー情報
        /// </summary>
        public VirtErrInfo LastError;

        /// <summary>
        /// DateTime.MinValue is the "not yet set" marker that the CreateTime setter checks.
        /// </summary>
        private DateTime createtime = DateTime.MinValue;
        private DateTime lastrefreshtime = DateTime.MinValue;

        /// <summary>
        /// ストレージ設定情報を初期化します。
        /// </summary>
        public StorageSettingData()
            : base()
        {
        }
        /// <summary>
        /// ストレージ設定情報に作成時間を指定して初期化します。
        /// </summary>
        /// <param name="Time"></param>
        public StorageSettingData(DateTime Time)
            : this()
        {
            // Goes through the property, so the write-once rule applies here too; since the field
            // starts at MinValue this first set always takes effect.
            this.CreateTime = Time;
        }
        /// <summary>
        /// ストレージ設定情報を複製して新しいストレージ設定情報のインスタンスを作成します。
        /// </summary>
        /// <returns>ストレージ設定情報のインスタンス</returns>
        public StorageSettingData Clone()
        {
            // MemberwiseClone copies every field shallowly, so strings, enums and LastError stay
            // shared with the source; only the three HBA and security references below get their
            // own copies.
            StorageSettingData data = this.MemberwiseClone() as StorageSettingData;

            // The as cast yields null only if MemberwiseClone returned another type, so callers
            // should still allow for a null result.
            if (data == null)
                return null;

            // Each reference is cloned only when set, so a null in the source stays null in the
            // copy instead of throwing.
            if (this.CLHbaPort != null)
                data.CLHbaPort = this.CLHbaPort.Clone();
            if (this.CPHbaPort != null)
                data.CPHbaPort = this.CPHbaPort.Clone();
            if (this.Security != null)
                data.Security = this.Security.Clone();

            return data;
        }
        /// <summary>
        /// ストレージ設定情報を比較して、同じかどうかの結果を戻り値に返します。
        /// </summary>
        /// <param name="cmp">比較したいストレージ設定情報</param>
        /// <returns>true:指定した筐体が同じ false:指定した筐体は異なる</returns>
        public bool ElementEquals(StorageSettingData cmp)
        {
            // Only ten key fields are compared: chassis, HVM address, LPAR, the three WWPNs, unit,
            // port and host group. Nicknames, WWNNs, registration states, selection and
            // last-command results are ignored, so two entries differing only in those still count
            // as equal.
            bool ret = false;
            // A null argument is never equal.
            if (null == cmp)
            {
                return ret;
            }

            // The != on strings compares by value and ordinal case, so "0a" and "0A" differ. Two
            // nulls are equal, but null and an empty string are not.
            if (this.ChassisID != cmp.ChassisID)
            {
                return ret;
            }

            if (this.HvmIp != cmp.HvmIp)
            {
                return ret;
            }
            
            if (this.LparNo != cmp.LparNo)
            {
                return ret;
            }
            
            if (this.vfcWWPN != cmp.vfcWWPN)
            {
                return ret;
            }

            if (this.migration_WWPN != cmp.migration_WWPN)
            {
                return ret;
            }

            if (this.otherWWN != cmp.otherWWN)
            {
                return ret;
            }

            if (this.unitname != cmp.unitname)
            {
                return ret;
            }

            if (this.port_name != cmp.port_name)
            {
                return ret;
            }

            if (this.hostgroup_no != cmp.hostgroup_no)
            {
                return ret;
            }

            // Reached only when every key field matched; any single difference returns false
            // early.
            ret = true;
            return ret;
        }
    }
}
