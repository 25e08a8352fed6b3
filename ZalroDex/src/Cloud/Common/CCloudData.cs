/*
 * Holds data for the remote LPAR control service: one login session, one service log entry, and
 * the user tree. In that tree, CCloudUserDataAll holds users and each user holds its assigned
 * LPARs. The classes only store values. Most string fields start as "" so readers need no null
 * check, and the lists start empty.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.Cloud.Service;

namespace ZalroDex.Cloud.Common
{
    /// <summary>
    /// リモートLPAR制御サービスのセッション情報（ログイン1件分）
    /// </summary>
    public class CloudSessionInfo
    {
        /// <summary>
        /// Unlike the other strings, SessionID has no initializer and stays null until it is
        /// assigned.
        /// </summary>
        public string SessionID;
        public string UserID = "";
        public string Password = "";
        /// <summary>接続中（ログアウト前）</summary>
        public bool isConnectEnable;
        /// <summary>要求処理中</summary>
        public bool isProcessing;
        /// <summary>要求を処理しているクライアントスレッドの管理番号</summary>
        public uint CleantThreadManageNo;
        /// <summary>最終アクセス時刻</summary>
        public DateTime LastAccessTime = DateTime.Now;
    }

    /// <summary>
    /// サービスの受信・操作履歴1件
    /// </summary>
    public class CloudServiceInfo
    {
        public DateTime InfoTime;
        public eServiceInfoPoint InfoPoint;
        public string UserID = "";
        public int CommandId;
        public string LparName = "";
        /// <summary>
        /// This can be null, and FormCloudStatus then shows an empty message for the entry.
        /// </summary>
        public VirtErrInfo Info;
    }

    /// <summary>
    /// ユーザに割り当てたLPAR
    /// </summary>
    public class CCloudLparData
    {
        public string LparName = "";
        public string HostName = "";
        public string HvmIP = "";
        public string HvmID = "";
        public string HvmObjID = "";
        /// <summary>
        /// Defaults to 0 until it is set.
        /// </summary>
        public int LparNo;
        public string LparObjID = "";
        /// <summary>LPAR名からLPARを特定できたか</summary>
        public eLparCheckStatus LparCheck;
    }

    /// <summary>
    /// リモートLPAR制御のユーザ1件
    /// </summary>
    public class CCloudUserData
    {
        /// <summary>
        /// New users start with this value in ChangeFlg.
        /// </summary>
        public const eChangeFlg CHGFLG_NONE = eChangeFlg.Non;

        public string UserID = "";
        public string Password = "";
        public eChangeFlg ChangeFlg = CHGFLG_NONE;
        /// <summary>ログイン中</summary>
        public bool isLogin;
        /// <summary>
        /// Starts empty, so a user with no LPARs has an empty list rather than null.
        /// </summary>
        public List<CCloudLparData> ListLpar = new List<CCloudLparData>();
    }

    /// <summary>
    /// リモートLPAR制御の全ユーザ
    /// </summary>
    public class CCloudUserDataAll
    {
        /// <summary>
        /// Starts empty, so an empty user set is an empty list.
        /// </summary>
        public List<CCloudUserData> ListUser = new List<CCloudUserData>();
    }
}
