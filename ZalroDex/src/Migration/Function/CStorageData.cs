/*
 * Holds a storage unit's connection, security and port/host-group settings as plain public fields,
 * each class with a Clone of its own depth. CStorageData.Clone copies the security object and
 * every port, and each port copies its host groups. The WWN lists become new lists but keep the
 * same CWWNInfo entries, so editing a clone's lists leaves the source alone, while the entries
 * themselves are not cloned.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Adapter.SNM;

namespace ZalroDex.Migration.Function
{
    /// <summary>
    /// ストレージのセキュリティ情報(管理モード・パスワード保護・アカウント認証)
    /// </summary>
    public class CStorageSecurity
    {
        public StorageSecurityType SecurityType = StorageSecurityType.None;   // 保護情報
        public StorageSecurityType ManageMode = StorageSecurityType.None;     // 管理モード
        public String MangeModePassword = "";                                 // 管理モードパスワード
        public String UserID = "";                                            // ユーザID
        public String Password = "";                                          // パスワード

        public CStorageSecurity Clone()
        {
            // Every field is an enum or a string, so a memberwise copy already gives a copy that
            // changes independently of the source.
            return MemberwiseClone() as CStorageSecurity;
        }
    }

    /// <summary>
    /// ストレージのホストグループ情報
    /// </summary>
    public class CHostGroupData
    {
        public String GroupNo;                                                // ホストグループ No
        public String GroupName;                                              // ホストグループ名
        public List<CWWNInfo> ListAssignedWWN = new List<CWWNInfo>();         // 割り当て済みWWN

        public CHostGroupData Clone()
        {
            CHostGroupData obj = MemberwiseClone() as CHostGroupData;
            // The new list holds the same CWWNInfo entries; adding or removing items on the copy
            // does not affect the source, but the entries themselves are not cloned. A null
            // ListAssignedWWN throws here.
            obj.ListAssignedWWN = new List<CWWNInfo>(ListAssignedWWN);
            return obj;
        }
    }

    /// <summary>
    /// ストレージのポート情報
    /// </summary>
    public class CStragePortData
    {
        public String PortName;                                               // ポート名(例:0A)
        public String ControlNo;                                              // コントローラ番号
        public String PortNo;                                                 // ポート番号
        public List<CHostGroupData> ListHG = new List<CHostGroupData>();      // ホストグループ
        public List<CWWNInfo> ListAssignableWWN = new List<CWWNInfo>();       // 割り当て可能WWN

        public CStragePortData Clone()
        {
            CStragePortData obj = MemberwiseClone() as CStragePortData;
            // Each host group is cloned through CHostGroupData.Clone, so host groups are not
            // shared; unlike CStorageData.Clone there is no null check, so null lists throw.
            obj.ListHG = ListHG.ConvertAll(x => x.Clone());
            obj.ListAssignableWWN = new List<CWWNInfo>(ListAssignableWWN);
            return obj;
        }
    }

    /// <summary>
    /// マイグレーション(WWN登録)側のストレージ情報
    /// </summary>
    public class CStorageData
    {
        public String UnitName;                                               // ストレージ識別名
        public String Type;                                                   // 機種タイプ
        public String IPAddress0;                                             // IPアドレス0
        public String IPAddress1;                                             // IPアドレス1
        public String UserID;                                                 // ユーザID
        public String Password;                                               // パスワード
        public CStorageSecurity Security = new CStorageSecurity();            // セキュリティ情報
        public StorageStatus StorageStatus = StorageStatus.NORMAL;            // ストレージ状態
        public List<CStragePortData> ListStrgPort = new List<CStragePortData>(); // ポート情報

        public CStorageData Clone()
        {
            CStorageData obj = MemberwiseClone() as CStorageData;
            // Null Security and null ListStrgPort stay null in the copy instead of throwing; the
            // string fields, including the passwords, are copied as they are.
            obj.Security = (Security != null) ? Security.Clone() : null;
            obj.ListStrgPort = (ListStrgPort != null) ? ListStrgPort.ConvertAll(x => x.Clone()) : null;
            return obj;
        }
    }
}
