/*
 * Keeps the in-memory run-time state of the remote LPAR control service: the service object and
 * its status, client sessions, a bounded history of service events, and web access status for each
 * HVM IP. Sessions are found by linear search on SessionID. History entries are converted to a
 * serializable record when added, trimmed to a configured maximum, and written to or read from an
 * XML file. isChangeServiceInfo records whether the in-memory history differs from what was last
 * saved or assigned. None of the methods take a lock themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using ZalroDex.Common;
using ZalroDex.Cloud.Common;
using ZalroDex.Cloud.Service;
using ZalroDex.Adapter.TCP;

namespace ZalroDex.Resource
{
    /// <summary>
    /// リモートLPAR制御サービスの稼働情報 (サービス本体、セッション、サービス履歴、HVM Webアクセス)
    /// 排他は呼び出し側 (CResource の Cloud ロック) で行う。
    /// </summary>
    public class CRscCloudService
    {
        /// <summary>サービス履歴の保存ファイル名</summary>
        public const string FileName = "CloudService.xml";

        // サービス本体 (TCP待ち受け)
        private VirtCloudService service = new VirtCloudService();
        /// <summary>
        /// The status goes Stopped to Starting to Started (or back to Stopped) in
        /// SetCloudServiceStart, and Stopping to Stopped in SetCloudServiceStop. It is read through
        /// isCloudServiceStarted.
        /// </summary>
        private eServiceStatus serviceStatus = eServiceStatus.Stopped;
        // セッション
        private List<CloudSessionInfo> sessions = new List<CloudSessionInfo>();
        /// <summary>
        /// Random.Next(1, int.MaxValue) excludes its upper bound, so the seed starts between 1 and
        /// int.MaxValue - 1.
        /// </summary>
        private uint sessionSeed = (uint)new Random().Next(1, int.MaxValue);
        // サービス履歴
        private List<CRscCloudServiceInfo> serviceInfo = new List<CRscCloudServiceInfo>();
        // HVM Webアクセス
        private Dictionary<string, CRscHvmWebAccessInfo> webAccess = new Dictionary<string, CRscHvmWebAccessInfo>();

        /// <summary>サービス履歴が保存後に変わったか</summary>
        public bool isChangeServiceInfo { get; private set; }

        public List<CRscCloudServiceInfo> ServiceInfo
        {
            get { return serviceInfo; }
            // Assigning null stores an empty list. Any assignment clears the unsaved flag, so the
            // replaced history counts as saved until the next add or clear.
            set { serviceInfo = value ?? new List<CRscCloudServiceInfo>(); isChangeServiceInfo = false; }
        }

        #region サービス

        public eServiceStatus isCloudServiceStarted()
        {
            return serviceStatus;
        }

        public VirtResult SetCloudAdpStatus(CloudServerAdapter.eAdpStatus sta)
        {
            return service.SetCloudAdpStatus(sta);
        }

        public VirtResult SetCloudServiceStart()
        {
            // Starting is set and replaced within the same call. Other code sees it only if it
            // reads the status while CloudServiceStart is still running.
            serviceStatus = eServiceStatus.Starting;
            VirtResult ret = service.CloudServiceStart();
            serviceStatus = (ret == VirtResult.SUCCESS) ? eServiceStatus.Started : eServiceStatus.Stopped;
            return ret;
        }

        public VirtResult SetCloudServiceStop()
        {
            serviceStatus = eServiceStatus.Stopping;
            VirtResult ret = service.CloudServiceStop();
            // The status becomes Stopped whatever CloudServiceStop returns, so a failed stop still
            // reports Stopped while the failure code goes back to the caller.
            serviceStatus = eServiceStatus.Stopped;
            return ret;
        }

        public VirtResult SetClientWorkerStop(uint MngNo)
        {
            return service.StopDicClientWorker(MngNo);
        }

        public VirtResult SetClientWorkerAllStop()
        {
            return service.StopDicClientWorkerAll();
        }

        #endregion

        #region セッション

        public uint GetSessionSeed()
        {
            unchecked
            {
                // This is a linear congruential step. unchecked makes the multiplication wrap
                // modulo 2^32 instead of throwing. For example, a seed of 1 becomes 1103515245 +
                // 12345 = 1103527590. Each call advances and returns the new value, and the same
                // seed always gives the same sequence.
                sessionSeed = sessionSeed * 1103515245 + 12345;
            }
            return sessionSeed;
        }

        private CloudSessionInfo FindSession(string SessionID)
        {
            return sessions.FirstOrDefault(s => s.SessionID == SessionID);
        }

        public VirtResult GetCloudSessionEnableInfo(string SessionID, out CloudSessionInfo info)
        {
            // Only sessions that are still enabled match. A disabled session with the same ID
            // gives NOT_FOUND here, while GetCloudSessionInfo would still find it.
            info = sessions.FirstOrDefault(s => s.SessionID == SessionID && s.isConnectEnable);
            if (info == null)
            {
                // 見つからない場合は空のセッション情報（SessionID=null）を返す（呼び出し側が参照する）
                info = new CloudSessionInfo();
                return VirtResult.NOT_FOUND;
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult GetCloudSessionInfo(string SessionID, out CloudSessionInfo info)
        {
            info = FindSession(SessionID);
            if (info == null)
            {
                info = new CloudSessionInfo();
                return VirtResult.NOT_FOUND;
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult GetCloudSessionEnableInfoAll(out List<CloudSessionInfo> all)
        {
            // ToList copies the list but not the session objects. Callers can enumerate it while
            // sessions are added or removed, but changes to an entry change the stored session.
            all = sessions.Where(s => s.isConnectEnable).ToList();
            return VirtResult.SUCCESS;
        }

        public VirtResult GetCloudSessionInfoAll(out List<CloudSessionInfo> all)
        {
            all = sessions.ToList();
            return VirtResult.SUCCESS;
        }

        public VirtResult SetSessionInfo(CloudSessionInfo Info)
        {
            if (Info == null || String.IsNullOrEmpty(Info.SessionID))
            {
                return VirtResult.INVALID_PARAM;
            }
            // Every session with the same ID is removed first, so at most one entry per ID comes
            // from this call, and the replacement moves to the end of the list.
            sessions.RemoveAll(s => s.SessionID == Info.SessionID);
            sessions.Add(Info);
            return VirtResult.SUCCESS;
        }

        public VirtResult UpdateAccessTime(string SessionID)
        {
            CloudSessionInfo info = FindSession(SessionID);
            if (info == null)
            {
                return VirtResult.NOT_FOUND;
            }
            // The time is local DateTime.Now, so comparisons against it must also use local time.
            info.LastAccessTime = DateTime.Now;
            return VirtResult.SUCCESS;
        }

        public VirtResult SetCleantThreadManageNo(string SessionID, uint MngNo)
        {
            CloudSessionInfo info = FindSession(SessionID);
            if (info == null)
            {
                return VirtResult.NOT_FOUND;
            }
            info.CleantThreadManageNo = MngNo;
            return VirtResult.SUCCESS;
        }

        public VirtResult RemoveSession(string SessionID)
        {
            // RemoveAll deletes every entry with this ID. NOT_FOUND means nothing at all was
            // removed.
            return (sessions.RemoveAll(s => s.SessionID == SessionID) == 0) ? VirtResult.NOT_FOUND : VirtResult.SUCCESS;
        }

        public VirtResult SetSessionDisable(string SessionID)
        {
            CloudSessionInfo info = FindSession(SessionID);
            if (info == null)
            {
                return VirtResult.NOT_FOUND;
            }
            info.isConnectEnable = false;
            return VirtResult.SUCCESS;
        }

        public VirtResult SetSessionDisableAll()
        {
            // Disabling keeps the entries. They still appear in GetCloudSessionInfoAll and can
            // still be found by ID.
            foreach (CloudSessionInfo info in sessions)
            {
                info.isConnectEnable = false;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 指定ユーザのいずれかがログイン中か
        /// </summary>
        public bool isUserLogin(List<string> UserList)
        {
            // Only enabled sessions count, so a user whose sessions are all disabled is treated as
            // not logged in.
            return sessions.Any(s => s.isConnectEnable && UserList.Contains(s.UserID));
        }

        #endregion

        #region サービス履歴

        public VirtResult SetCloudServiceInfo(CloudServiceInfo Info)
        {
            serviceInfo.Add(CRscCloudServiceInfo.ConvertData(Info));
            int max = VirtLib.GetTcpMaxEventLogCount();
            // For example, with max 100, adding the 101st entry removes the oldest one, at index
            // 0. A max of 0 or less leaves the history unbounded.
            while (max > 0 && serviceInfo.Count > max)
            {
                serviceInfo.RemoveAt(0);
            }
            isChangeServiceInfo = true;
            return VirtResult.SUCCESS;
        }

        public VirtResult GetCloudServiceInfoAll(out List<CloudServiceInfo> all)
        {
            // Each entry is converted into a new CloudServiceInfo, so callers cannot change the
            // stored history through the returned list.
            all = serviceInfo.Select(i => CRscCloudServiceInfo.ConvertData(i)).ToList();
            return VirtResult.SUCCESS;
        }

        public VirtResult RemoveCloudServiceInfoAll()
        {
            serviceInfo.Clear();
            isChangeServiceInfo = true;
            return VirtResult.SUCCESS;
        }

        private static string FilePath
        {
            // The file sits in the RscData folder that the path helper resolves from the
            // executable directory. The same path is used for both loading and saving.
            get { return Path.Combine(VirtLib.GetFullPathByExeDir("..\\RscData"), FileName); }
        }

        public static VirtResult LoadFromFile(out List<CRscCloudServiceInfo> info)
        {
            info = null;
            // A missing file returns NOT_FOUND with info still null, so callers must check the
            // result before using info.
            if (!File.Exists(FilePath))
            {
                return VirtResult.NOT_FOUND;
            }
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(List<CRscCloudServiceInfo>));
                using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                {
                    info = (List<CRscCloudServiceInfo>)xs.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "CRscCloudService.LoadFromFile");
                // Any read or parse error returns INVALID_DATA with info null. The exception is
                // only logged.
                return VirtResult.INVALID_DATA;
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult SaveToFile()
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists, so saving also
                // works the first time.
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                XmlSerializer xs = new XmlSerializer(typeof(List<CRscCloudServiceInfo>));
                // FileMode.Create truncates an existing file, so the file always holds exactly the
                // current history.
                using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
                {
                    xs.Serialize(fs, serviceInfo);
                }
                // The unsaved flag is cleared only after Serialize completes. A failed save leaves
                // it set, so the history still counts as changed.
                isChangeServiceInfo = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "CRscCloudService.SaveToFile");
                return VirtResult.FILE_SAVE_ERROR;
            }
            return VirtResult.SUCCESS;
        }

        #endregion

        #region HVM Webアクセス

        public VirtResult GetHvmWebAccessInfo(string Ip, out CRscHvmWebAccessInfo HvmWebInfo)
        {
            // For an unknown IP, a new record with only HvmIP set is returned. It is not stored,
            // so changing it has no effect unless it is passed to SetHvmWebAccessInfo.
            if (!webAccess.TryGetValue(Ip, out HvmWebInfo))
            {
                HvmWebInfo = new CRscHvmWebAccessInfo();
                HvmWebInfo.HvmIP = Ip;
                return VirtResult.NOT_FOUND;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 実行状況を更新する (待ち一覧は保持する)
        /// </summary>
        public VirtResult SetHvmWebAccessInfo(CRscHvmWebAccessInfo Info)
        {
            CRscHvmWebAccessInfo cur;
            if (webAccess.TryGetValue(Info.HvmIP, out cur))
            {
                // The stored wait list wins over the incoming one. If the incoming record is not
                // running and has no StartTime, the earlier StartTime is kept, so a completion
                // update does not erase when the run began.
                Info.WaitList = cur.WaitList;
                if (!Info.isRunning && Info.StartTime == default(DateTime))
                {
                    Info.StartTime = cur.StartTime;
                }
            }
            webAccess[Info.HvmIP] = Info;
            return VirtResult.SUCCESS;
        }

        public VirtResult SetHvmWebWaitList(string Ip, string Info)
        {
            CRscHvmWebAccessInfo cur;
            // The first wait request for an IP creates its record, so waits can be queued before
            // any status has been set.
            if (!webAccess.TryGetValue(Ip, out cur))
            {
                cur = new CRscHvmWebAccessInfo();
                cur.HvmIP = Ip;
                webAccess[Ip] = cur;
            }
            cur.WaitList.Add(Info);
            return VirtResult.SUCCESS;
        }

        public VirtResult RemoveHvmWebWaitInfo(string Ip, string Info)
        {
            CRscHvmWebAccessInfo cur;
            // List.Remove deletes only the first matching key. A key queued twice needs two
            // removals.
            if (!webAccess.TryGetValue(Ip, out cur) || !cur.WaitList.Remove(Info))
            {
                return VirtResult.NOT_FOUND;
            }
            return VirtResult.SUCCESS;
        }

        #endregion
    }

    /// <summary>
    /// 保存するサービス履歴1件
    /// </summary>
    public class CRscCloudServiceInfo
    {
        /// <summary>
        /// XmlSerializer writes and reads public fields, and it relies on this class's implicit
        /// parameterless constructor to load entries.
        /// </summary>
        public DateTime InfoTime;
        public eServiceInfoPoint InfoPoint;
        public string UserID = "";
        public int CommandId;
        public string LparName = "";
        // メッセージ (VirtErrInfo のままではXMLに残らないため、コード・レベル・引数で持つ)
        public ulong ErrCode;
        public eErrLevel Level;
        public string[] MsgArgs = new string[0];
        public string[] ActionArgs = new string[0];

        internal static CRscCloudServiceInfo ConvertData(CloudServiceInfo i)
        {
            // Message and action arguments are stored as Convert.ToString text, so their original
            // types are not restored on load.
            return new CRscCloudServiceInfo
            {
                InfoTime = i.InfoTime,
                InfoPoint = i.InfoPoint,
                UserID = i.UserID,
                CommandId = i.CommandId,
                LparName = i.LparName,
                ErrCode = i.Info.ErrCode,
                Level = i.Info.Level,
                MsgArgs = Array.ConvertAll(i.Info.MsgArgs, a => Convert.ToString(a)),
                ActionArgs = Array.ConvertAll(i.Info.ActionArgs, a => Convert.ToString(a)),
            };
        }

        internal static CloudServiceInfo ConvertData(CRscCloudServiceInfo i)
        {
            // The error info is rebuilt from the code, the level and the string arguments. A
            // loaded entry therefore carries strings where the live entry had other argument
            // types.
            return new CloudServiceInfo
            {
                InfoTime = i.InfoTime,
                InfoPoint = i.InfoPoint,
                UserID = i.UserID,
                CommandId = i.CommandId,
                LparName = i.LparName,
                Info = new VirtErrInfo(i.ErrCode, i.Level, i.MsgArgs, i.ActionArgs),
            };
        }
    }
}
