/*
 * Keeps one ServerInfo record per IP address in a dictionary guarded by a lock, and turns each
 * state update into an event for listeners. Every setter goes through Get, which creates the
 * record on first use and raises ServerAdd, so listeners hear of a server before any of its detail
 * events. GetServer and RemoveAdapterObj only look records up and never create one. RemoveServer
 * drops the record and raises ServerDel.
 */
using System.Collections.Generic;

using ZalroDex.Common;

namespace ZalroDex.Planning.Function.VirtFunction
{
    /// <summary>
    /// 性能情報収集の対象サーバ一覧（OSアダプタからの状態通知を画面へ伝える）
    /// </summary>
    public class VirtServerFunction
    {
        /// <summary>対象サーバの収集状態</summary>
        public class ServerInfo
        {
            public string IPAddr;
            public string HostName = "";
            public string Status = "";
            /// <summary>
            /// File size is kept as text and stays "0" until SetFileSize reports one.
            /// </summary>
            public string FileSize = "0";
            public string StartTime = "";
            public string EndTime = "";
            public string ErrorMsg = "";
            /// <summary>
            /// Set by SetAdapterObj; RemoveAdapterObj clears only this field and leaves the record
            /// in the list.
            /// </summary>
            public object Adapter;
        }

        /// <summary>
        /// Guards the dictionary, so every lookup, insert and removal takes this lock.
        /// </summary>
        private readonly object syncObj = new object();
        private readonly Dictionary<string, ServerInfo> servers = new Dictionary<string, ServerInfo>();

        public event del_ServerAddUpdate ServerAdd;
        public event del_ServerDelUpdate ServerDel;
        public event del_ServerNameUpdate ServerName;
        public event del_ServerSizeUpdate ServerSize;
        public event del_ServerStaUpdate ServerStatus;
        public event del_ServerTimeUpdate ServerTime;

        /// <summary>
        /// Get-or-create by IP. ServerAdd is raised while the lock is still held, whereas the
        /// setters raise their detail events after Get has returned and the lock is released.
        /// </summary>
        private ServerInfo Get(string Ip)
        {
            ServerInfo s;
            lock (syncObj)
            {
                if (!servers.TryGetValue(Ip, out s))
                {
                    s = new ServerInfo { IPAddr = Ip };
                    servers.Add(Ip, s);
                    if (ServerAdd != null) ServerAdd(Ip);
                }
            }
            return s;
        }

        /// <summary>対象サーバの情報（無ければ null）</summary>
        public ServerInfo GetServer(string Ip)
        {
            // Unlike Get, this never adds a record or raises ServerAdd.
            lock (syncObj)
            {
                ServerInfo s;
                return servers.TryGetValue(Ip, out s) ? s : null;
            }
        }

        /// <summary>収集中のアダプタを登録</summary>
        public void SetAdapterObj(string Ip, object adp)
        {
            Get(Ip).Adapter = adp;
        }

        public void SetHostName(string Ip, string HostName)
        {
            Get(Ip).HostName = HostName;
            if (ServerName != null) ServerName(Ip, HostName);
        }

        public void SetStatisticStatus(string Ip, string Status)
        {
            // Among the setters, only status changes are written to the operation log.
            Get(Ip).Status = Status;
            VirtLog.OpeTrace(LogLevel.Info, "Statistics status " + Ip + " : " + Status);
            if (ServerStatus != null) ServerStatus(Ip, Status);
        }

        public void SetErrorMsg(string Ip, string ErrMsg)
        {
            // The error text is stored without raising any event, so readers must fetch it through
            // GetServer.
            Get(Ip).ErrorMsg = ErrMsg;
        }

        public void SetFileSize(string Ip, string FileSize)
        {
            Get(Ip).FileSize = FileSize;
            if (ServerSize != null) ServerSize(Ip, FileSize);
        }

        public void SetStartEndTime(string Ip, string StartTime, string EndTime)
        {
            // Both times are stored before ServerTime fires, so a handler that reads the record
            // sees the new pair.
            ServerInfo s = Get(Ip);
            s.StartTime = StartTime;
            s.EndTime = EndTime;
            if (ServerTime != null) ServerTime(Ip, StartTime, EndTime);
        }

        /// <summary>収集を終えたアダプタの登録を外す</summary>
        public void RemoveAdapterObj(string Ip)
        {
            // Uses GetServer rather than Get, so clearing an unknown IP creates no record and
            // raises no ServerAdd.
            ServerInfo s = GetServer(Ip);
            if (s != null)
            {
                s.Adapter = null;
            }
        }

        /// <summary>対象サーバを一覧から外す</summary>
        public void RemoveServer(string Ip)
        {
            lock (syncObj)
            {
                // An IP that is not in the list returns here, so ServerDel fires only for a record
                // that was removed, and it fires after the lock is released.
                if (!servers.Remove(Ip)) return;
            }
            if (ServerDel != null) ServerDel(Ip);
        }
    }
}
