/*
 * Holds storage-adapter data: WWN table entries, storage entries that each carry two lists of
 * those entries, and settings that record where arguments sit in a command sent to AuthWWN. The
 * storage Clone gives a copy whose lists and items are separate from the source, so the copy can
 * be edited freely. The argument classes start with -1 positions and an empty key, meaning nothing
 * was found.
 */
using System;
using System.Collections.Generic;

namespace ZalroDex.Adapter.SNM
{
    #region 採番テーブル情報
    /// <summary>
    /// 採番テーブル情報
    /// </summary>
    public class CWWNInfoAdp
    {
        public String PortName;     // ポート名
        public String HostGroupNo;  // ホストグループ No
        public String HostGroupName; // ホストグループ名
        public String WWNName;   // WWN Name
        public String WWN_Nickname;
        
        /// <summary>
        /// A shallow MemberwiseClone is enough because every field is a string, and strings cannot
        /// be changed in place.
        /// </summary>
        public CWWNInfoAdp Clone()
        {
            CWWNInfoAdp obj = MemberwiseClone() as CWWNInfoAdp;
            return obj;
        }
	}
    #endregion

    #region ストレージ情報
    /// <summary>
    /// ストレージ情報
    /// </summary>
    public class CStorageDataAdp
    {
        public String Name;                    // ストレージ識別名
        public String Type;              // 機種タイプ
        public String IPAddress0;        // IPアドレス0
        public String IPAddress1;        // IPアドレス1
        public String Protection;              // cm保護の設定
        public String UserID;                  // ストレージユーザID
        public String Password;                // ストレージログインパスワード
        public List<CWWNInfoAdp> WWNInfoList;  // 採番テーブル情報     
        public List<CWWNInfoAdp> WWNInfoList_Assignable;  // 情報設定可能な採番テーブル情報

        public CStorageDataAdp Clone()
        {
            CStorageDataAdp obj = MemberwiseClone() as CStorageDataAdp;
            // MemberwiseClone returns this object's own runtime type, so the as-cast succeeds; the
            // check only returns null instead of going on.
            if (obj == null)
            {
                return null;
            }
            // The shallow copy still points at the source's lists, so each list is replaced with
            // new clones of its items. A null source list becomes an empty list, so a clone never
            // has null lists. A null item would throw when its Clone is called.
            obj.WWNInfoList = new List<CWWNInfoAdp>();
            if (this.WWNInfoList != null)
            {
                foreach (CWWNInfoAdp item in this.WWNInfoList)
                {
                    obj.WWNInfoList.Add(item.Clone());
                }
            }

            // Same rebuild for the assignable list, so neither list is shared with the source.
            obj.WWNInfoList_Assignable = new List<CWWNInfoAdp>();
            if (this.WWNInfoList_Assignable != null)
            {
                foreach (CWWNInfoAdp item in this.WWNInfoList_Assignable)
                {
                    obj.WWNInfoList_Assignable.Add(item.Clone());
                }
            }
            return obj;
        }
    }
    #endregion

    #region AuthWWNに送信するのコマンドの引数を分析するクラス
    /// <summary>
    /// AuthWWNに送信するのコマンドの引数を分析するクラス
    /// </summary>
    public class AnalizeAuhgWWNCommandInfo
    {
        /// <summary>
        /// 引数の分析を行うか
        /// </summary>
        public bool CheckNeeds;

        /// <summary>
        /// ポートWWPNの位置を表す整数
        /// 0始まり
        /// コマンドに"p "が入っていたら、その次の位置が入る
        /// </summary>
        public int MigWWPNPositionNum = -1;

        /// <summary>
        /// ポートWWNNの位置を表す整数
        /// 0始まり
        /// コマンドに"n "が入っていたら、その次の位置が入る
        /// </summary>
        public int MigWWNNPositionNum = -1;

        /// <summary>
        /// 検索対象の引数とその文字列がコマンド文字列に格納されている位置を保持するクラスのリスト
        /// </summary>
        public List<ArgmentsInfo> ChkArgmentsList = new List<ArgmentsInfo>();
    }
    #endregion

    #region 引数の位置と内容を格納するクラス
    /// <summary>
    /// 引数の位置と内容を格納するクラス
    /// </summary>
    public class ArgmentsInfo
    {
        /// <summary>
        /// 検索キー
        /// </summary>
        public String Argments = "";

        /// <summary>
        /// 検索対象の引数とみなす文字列部分がコマンド文字列に格納されている位置
        /// 0始まり
        /// </summary>
        public int ArgmentsPositionNum = -1;
    }
    #endregion
}
