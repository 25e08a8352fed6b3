/*
 * Persists configuration resources as XML-backed DataSets, one file per data set under a shared
 * data directory. RscDataSet holds the common machinery: AddTable derives columns from a resource
 * type's data fields, one monitor guards access, ReadFile/WriteFile move the whole set to and from
 * disk, and SaveAuto writes after each change unless AutoSaveStop has deferred it. Each derived
 * class names its file, builds its tables in its constructor, and maps resource objects to rows
 * through SetRow, GetRows and RemoveRows, which copy values with DsHvmConfig. Linked tables
 * (positions, ports, blades, LPARs) refer to parent rows through string key columns, and
 * RemoveSystem, DeleteSvpInfo and RemoveCloudUser delete matching linked rows before the parent
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.HvmConf.Function;
using ZalroDex.Cloud.Common;

namespace ZalroDex.Resource.Data
{
    /// <summary>
    /// CResource が ..\RscData の XML ファイルに保存する DataSet の共通部分
    /// (排他、ファイルの読み書き、自動保存の停止/再開、リソースクラスと行の写し替え)
    /// </summary>
    public abstract class RscDataSet : DataSet
    {
        /// <summary>
        /// How long GetLock_R/GetLock_W wait for the monitor: 60000 ms, i.e. 60 seconds, before
        /// giving up with false.
        /// </summary>
        private const int LockTimeOutMsec = 60000;
        /// <summary>
        /// One monitor serves both the "read" and the "write" lock, so readers also exclude each
        /// other; Monitor is reentrant, so a thread holding it can call another locking method here
        /// (e.g. SetRow reaching WriteFile through SaveAuto).
        /// </summary>
        private readonly object rwLock = new object();
        /// <summary>
        /// Nesting depth of AutoSaveStop calls; while above zero SaveAuto only marks a write as
        /// pending.
        /// </summary>
        private int autoSaveStopCnt = 0;
        /// <summary>
        /// Set when SaveAuto skipped a write; cleared by every successful ReadFile or WriteFile so
        /// AutoSaveStart does not write again needlessly.
        /// </summary>
        private bool autoSavePending = false;

        /// <summary>保存ファイル名</summary>
        protected abstract string FileName { get; }

        protected RscDataSet(string name)
        {
            this.DataSetName = name;
        }

        /// <summary>
        /// 項目の型から表を作る (リストの項目は除く)
        /// </summary>
        protected DataTable AddTable(string name, Type rsc, params string[] extraColumns)
        {
            // Extra key columns go in first, as strings, so a data field with the same name is
            // skipped by the Contains check below and the key column wins.
            DataTable t = new DataTable(name);
            foreach (string c in extraColumns)
            {
                t.Columns.Add(c, typeof(string));
            }
            foreach (DsHvmConfig.DataMember m in DsHvmConfig.DataFields(rsc))
            {
                // Generic types (lists) and arrays are left out; list items live in their own
                // tables, linked by key columns.
                if (t.Columns.Contains(m.Name) || (m.Type.IsGenericType) || m.Type.IsArray && m.Type != typeof(byte[]))
                {
                    continue;
                }
                // Enums are stored as their int value; e.g. an enum field becomes an int column
                // and is otherwise treated like any primitive.
                Type ct = m.Type.IsEnum ? typeof(int) : m.Type;
                // Only string, primitive, DateTime and decimal columns are created, so the XML
                // holds scalar values only.
                if (ct != typeof(string) && !ct.IsPrimitive && ct != typeof(DateTime) && ct != typeof(decimal))
                {
                    continue;
                }
                t.Columns.Add(m.Name, ct);
            }
            Tables.Add(t);
            return t;
        }

        /// <summary>
        /// Every successful Get must be paired with Free on the same thread; Monitor.Exit throws
        /// SynchronizationLockException if the calling thread does not own the monitor.
        /// </summary>
        public bool GetLock_R() { return Monitor.TryEnter(rwLock, LockTimeOutMsec); }
        public void FreeLock_R() { Monitor.Exit(rwLock); }
        public bool GetLock_W() { return Monitor.TryEnter(rwLock, LockTimeOutMsec); }
        public void FreeLock_W() { Monitor.Exit(rwLock); }

        private string FilePath
        {
            get
            {
                // CResource.RscFilePath takes precedence; only when it is null or empty does the
                // path fall back to ..\RscData relative to the executable's directory.
                string dir = CResource.RscFilePath;
                if (String.IsNullOrEmpty(dir))
                {
                    dir = VirtLib.GetFullPathByExeDir("..\\RscData");
                }
                return Path.Combine(dir, FileName);
            }
        }

        /// <summary>
        /// ファイルから読み込む。ファイルが無い場合は NOT_FOUND (内容は空)。
        /// </summary>
        public VirtResult ReadFile()
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                foreach (DataTable t in Tables)
                {
                    // Tables are emptied before the existence check, so a missing file leaves the
                    // set empty and returns NOT_FOUND rather than keeping stale rows.
                    t.Clear();
                }
                string path = FilePath;
                if (!File.Exists(path))
                {
                    return VirtResult.NOT_FOUND;
                }
                // IgnoreSchema reads the data into the tables built by the constructor and ignores
                // any inline schema, so only columns the constructor created keep values.
                this.ReadXml(path, XmlReadMode.IgnoreSchema);
                // Marks the loaded rows as unchanged, so they count as the saved state.
                this.AcceptChanges();
                autoSavePending = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, DataSetName + ".ReadFile");
                // A parse or IO failure returns INVALID_DATA; tables may then hold whatever was
                // read before the failure.
                return VirtResult.INVALID_DATA;
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// ファイルに書き込む
        /// </summary>
        public VirtResult WriteFile()
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                string path = FilePath;
                // Creates the data directory on first save; it does nothing if it already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                string tmp = path + ".tmp";
                // Writes to a .tmp file first, so a failure while serialising leaves the previous
                // file untouched.
                this.WriteXml(tmp, XmlWriteMode.IgnoreSchema);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                // The finished temp file replaces the old one; File.Move cannot overwrite, hence
                // the Delete above.
                File.Move(tmp, path);
                this.AcceptChanges();
                autoSavePending = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, DataSetName + ".WriteFile");
                return VirtResult.FILE_SAVE_ERROR;
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        public void AutoSaveStop()
        {
            // Calls nest: each Stop must be matched by one AutoSaveStart before saving resumes.
            Interlocked.Increment(ref autoSaveStopCnt);
        }

        public void AutoSaveStart()
        {
            // Resetting to zero keeps an extra, unmatched Start from driving the count negative,
            // which would otherwise swallow a later Stop.
            if (Interlocked.Decrement(ref autoSaveStopCnt) <= 0)
            {
                autoSaveStopCnt = 0;
                if (autoSavePending)
                {
                    // Flushes once the outermost Start is reached; several deferred changes
                    // produce a single write, and the result of that write is not returned.
                    WriteFile();
                }
            }
        }

        /// <summary>
        /// 変更の保存 (自動保存停止中は再開時まで保留)
        /// </summary>
        protected VirtResult SaveAuto()
        {
            // Deferring returns SUCCESS immediately, so callers cannot tell a deferred save from a
            // written one.
            if (autoSaveStopCnt > 0)
            {
                autoSavePending = true;
                return VirtResult.SUCCESS;
            }
            return WriteFile();
        }

        /// <summary>
        /// Only delegates the row filter; it takes no lock itself, unlike GetRows, SetRow and
        /// RemoveRows.
        /// </summary>
        protected static List<DataRow> RowsOf(DataTable t, Func<DataRow, bool> where)
        {
            return DsHvmConfig.RowsOf(t, where);
        }

        /// <summary>
        /// キー列が一致する行を更新し、無ければ追加する
        /// </summary>
        protected VirtResult SetRow(DataTable table, object src, params string[] keys)
        {
            // Rejected before the lock is taken, so a null source never blocks other callers.
            if (src == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // Key values are read from the source object once, in the same order as keys, so
                // kv[i] pairs with keys[i] in the match below.
                object[] kv = keys.Select(k => DsHvmConfig.KeyValue(src, table, k)).ToArray();
                // A row matches only if every key column equals its value via object.Equals; e.g.
                // keys SvpIp and Location with the same SvpIp but another Location match no row,
                // so a new row is added.
                DataRow row = RowsOf(table, r => keys.Select((k, i) => Equals(r[k], kv[i])).All(b => b)).FirstOrDefault();
                if (row == null)
                {
                    row = table.NewRow();
                    DsHvmConfig.CopyToRow(src, row);
                    table.Rows.Add(row);
                }
                else
                {
                    DsHvmConfig.CopyToRow(src, row);
                }
                // Runs under the write lock already held; WriteFile re-enters the same monitor.
                return SaveAuto();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, DataSetName + ".SetRow " + table.TableName);
                return VirtResult.INVALID_DATA;
            }
            finally
            {
                FreeLock_W();
            }
        }

        protected List<T> GetRows<T>(DataTable table, Func<DataRow, bool> where) where T : new()
        {
            List<T> list = new List<T>();
            if (!GetLock_R())
            {
                // On lock timeout the result is an empty list, which callers cannot tell apart
                // from "no matching rows".
                return list;
            }
            try
            {
                foreach (DataRow r in RowsOf(table, where))
                {
                    // Each row becomes a new T, so changes to the returned objects do not touch
                    // the table until written back.
                    list.Add(DsHvmConfig.CopyFromRow<T>(r));
                }
            }
            finally
            {
                FreeLock_R();
            }
            return list;
        }

        protected VirtResult RemoveRows(DataTable table, Func<DataRow, bool> where)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // Matches are collected by RowsOf into a list before any row is removed, and the
                // removal loop runs over that list.
                foreach (DataRow r in RowsOf(table, where))
                {
                    table.Rows.Remove(r);
                }
                // Saves even when nothing matched, so each call may cause a file write.
                return SaveAuto();
            }
            finally
            {
                FreeLock_W();
            }
        }
    }

    /// <summary>
    /// 元リソース (psncfg.xml)
    /// </summary>
    public partial class DsResourceMng : RscDataSet
    {
        /// <summary>
        /// Stored as psncfg.xml in the directory chosen by FilePath.
        /// </summary>
        protected override string FileName { get { return "psncfg.xml"; } }
        public DsResourceMng() : base("DsResourceMng") { }
    }

    /// <summary>
    /// システム構成 (sysconf.xml): システム名、システムに割り当てたオブジェクト、表示位置
    /// </summary>
    public partial class DsSystem : RscDataSet
    {
        protected override string FileName { get { return "sysconf.xml"; } }
        private DataTable DtSystem;
        private DataTable DtSystemObject;
        private DataTable DtPosition;
        private DataTable DtLanSeg;

        public DsSystem() : base("DsSystem")
        {
            // DtSystem and DtSystemObject are built by hand; their column order is what the
            // positional Rows.Add calls below rely on.
            DtSystem = new DataTable("DtSystem");
            DtSystem.Columns.Add("SysName", typeof(string));
            DtSystem.Columns.Add("Note", typeof(string));
            Tables.Add(DtSystem);
            DtSystemObject = new DataTable("DtSystemObject");
            DtSystemObject.Columns.Add("SysName", typeof(string));
            DtSystemObject.Columns.Add("ObjID", typeof(string));
            Tables.Add(DtSystemObject);
            // Position rows are keyed by SysName, ObjID and IndexNo, all stored as strings, plus
            // the scalar fields of CPositionData.
            DtPosition = AddTable("DtPosition", typeof(CPositionData), "SysName", "ObjID", "IndexNo");
            DtLanSeg = AddTable("DtLanSeg", typeof(CRscLanSegment), "SysName");
        }

        /// <summary>
        /// A null or empty name is reported as existing regardless of the rows.
        /// </summary>
        public bool isSystemNameExist(string SysName)
        {
            // 空のシステム名は全システム (ポータルノードからの要求)
            return String.IsNullOrEmpty(SysName) || RowsOf(DtSystem, r => Equals(r["SysName"], SysName)).Count != 0;
        }

        public bool isMappedInSystem(string SysName, string ObjID)
        {
            return RowsOf(DtSystemObject, r => Equals(r["SysName"], SysName) && Equals(r["ObjID"], ObjID)).Count != 0;
        }

        public List<string[]> GetSystemList()
        {
            List<string[]> list = new List<string[]>();
            foreach (DataRow r in RowsOf(DtSystem, r => true))
            {
                list.Add(new string[] { r["SysName"] as string, r["Note"] as string });
            }
            return list;
        }

        public VirtResult SetSystem(string SysName, string Note)
        {
            DataRow row = RowsOf(DtSystem, r => Equals(r["SysName"], SysName)).FirstOrDefault();
            if (row == null)
            {
                // Values go in by column position: SysName first, then Note.
                DtSystem.Rows.Add(SysName, Note);
            }
            else
            {
                row["Note"] = Note;
            }
            return SaveAuto();
        }

        public VirtResult RemoveSystem(string SysName)
        {
            // Each RemoveRows saves on its own, so this makes up to three writes unless auto-save
            // is stopped; only the last result is returned.
            RemoveRows(DtSystemObject, r => Equals(r["SysName"], SysName));
            RemoveRows(DtPosition, r => Equals(r["SysName"], SysName));
            return RemoveRows(DtSystem, r => Equals(r["SysName"], SysName));
        }

        public VirtResult SetObjToSystem(string SysName, string ObjID)
        {
            if (!isMappedInSystem(SysName, ObjID))
            {
                // Checking first keeps each SysName/ObjID pair at most once.
                DtSystemObject.Rows.Add(SysName, ObjID);
            }
            return SaveAuto();
        }

        public VirtResult SetObjectToSystem(string SysName, string[] ObjID)
        {
            foreach (string id in ObjID)
            {
                // Rows added earlier in this loop are visible to the check, so an ID repeated in
                // the array is mapped only once.
                if (!isMappedInSystem(SysName, id))
                {
                    DtSystemObject.Rows.Add(SysName, id);
                }
            }
            return SaveAuto();
        }

        public VirtResult RemoveObjectFromSystem(string[] ObjID)
        {
            // Removes the IDs from every system, not just one.
            return RemoveRows(DtSystemObject, r => ObjID.Contains(r["ObjID"] as string));
        }

        public VirtResult RemoveAllObjectFromSystem(string SysName)
        {
            return RemoveRows(DtSystemObject, r => Equals(r["SysName"], SysName));
        }

        public VirtResult ChangeObjectID(string OldObjID, string NewObjID)
        {
            // The object ID is rewritten in both the mapping and the position table so its
            // positions stay linked.
            foreach (DataTable t in new DataTable[] { DtSystemObject, DtPosition })
            {
                foreach (DataRow r in RowsOf(t, r => Equals(r["ObjID"], OldObjID)))
                {
                    r["ObjID"] = NewObjID;
                }
            }
            return SaveAuto();
        }

        private Func<DataRow, bool> Pos(string SysName, string ObjID, string IndexNo)
        {
            // IndexNo is compared as stored, i.e. as a string, so callers must pass the same text
            // that SetPosition stored.
            return r => Equals(r["SysName"], SysName) && Equals(r["ObjID"], ObjID) && Equals(r["IndexNo"], IndexNo);
        }

        public VirtResult SetPosition(string SysName, string ObjID, string IndexNo, CPositionData p)
        {
            // Removing any existing row first keeps one position per SysName/ObjID/IndexNo key.
            RemoveRows(DtPosition, Pos(SysName, ObjID, IndexNo));
            DataRow row = DtPosition.NewRow();
            DsHvmConfig.CopyToRow(p, row);
            // Key columns are written after the copy, so the row holds the keys passed in.
            row["SysName"] = SysName;
            row["ObjID"] = ObjID;
            row["IndexNo"] = IndexNo;
            DtPosition.Rows.Add(row);
            return SaveAuto();
        }

        public VirtResult GetPosition(string SysName, string ObjID, string IndexNo, out CPositionData p)
        {
            // The first matching row wins; SetPosition keeps at most one per key.
            p = GetRows<CPositionData>(DtPosition, Pos(SysName, ObjID, IndexNo)).FirstOrDefault();
            return (p == null) ? VirtResult.NOT_FOUND : VirtResult.SUCCESS;
        }

        public VirtResult ClearPosition(string SysName)
        {
            // Clears every position of the system in one call.
            return RemoveRows(DtPosition, r => Equals(r["SysName"], SysName));
        }

        public VirtResult ClearPosition(string SysName, string ObjID, string IndexNo)
        {
            return RemoveRows(DtPosition, Pos(SysName, ObjID, IndexNo));
        }

        public VirtResult ClearPositionByObjID(string SysName, string ObjID)
        {
            return RemoveRows(DtPosition, r => Equals(r["SysName"], SysName) && Equals(r["ObjID"], ObjID));
        }

        public VirtResult ClearPositionByIndex(string SysName, string IndexNo)
        {
            return RemoveRows(DtPosition, r => Equals(r["SysName"], SysName) && Equals(r["IndexNo"], IndexNo));
        }

        /// <summary>
        /// Always SUCCESS; an unknown system yields an empty list.
        /// </summary>
        public VirtResult GetLanSegFromSystem(string SysName, out List<CRscLanSegment> list)
        {
            list = GetRows<CRscLanSegment>(DtLanSeg, r => Equals(r["SysName"], SysName));
            return VirtResult.SUCCESS;
        }
    }

    /// <summary>
    /// サーバ構成 (HVMconf.xml): 外部サーバ
    /// </summary>
    public partial class DsServer : RscDataSet
    {
        /// <summary>
        /// Ports are kept in a separate table linked to their server by the ServerID column.
        /// </summary>
        protected override string FileName { get { return "HVMconf.xml"; } }
        private DataTable DtExtServer;
        private DataTable DtExtServerPort;

        public DsServer() : base("DsServer")
        {
            DtExtServer = AddTable("DtExtServer", typeof(CRscExtServer));
            DtExtServerPort = AddTable("DtExtServerPort", typeof(CRscExtServerPort), "ServerID");
        }

        public List<CRscExtServer> GetExternalServerList()
        {
            List<CRscExtServer> list = GetRows<CRscExtServer>(DtExtServer, r => true);
            foreach (CRscExtServer s in list)
            {
                // Each server's port list is rebuilt from the port table on every call.
                s.Port = GetRows<CRscExtServerPort>(DtExtServerPort, r => Equals(r["ServerID"], s.ID));
            }
            return list;
        }

        public VirtResult SetExternalServer(CRscExtServer Server)
        {
            VirtResult ret = SetRow(DtExtServer, Server, "ID");
            // A null Port list leaves the stored ports as they are; an empty list removes them all
            // in the steps below.
            if (ret != VirtResult.SUCCESS || Server.Port == null)
            {
                return ret;
            }
            // The ports are replaced as a whole: old rows for this server go first, then one row
            // per port in Server.Port.
            RemoveRows(DtExtServerPort, r => Equals(r["ServerID"], Server.ID));
            foreach (CRscExtServerPort p in Server.Port)
            {
                DataRow row = DtExtServerPort.NewRow();
                DsHvmConfig.CopyToRow(p, row);
                row["ServerID"] = Server.ID;
                DtExtServerPort.Rows.Add(row);
            }
            return SaveAuto();
        }
    }

    /// <summary>
    /// LAN-SW構成 (EtherSW.xml)
    /// </summary>
    public partial class DsEtherSW : RscDataSet
    {
        /// <summary>
        /// Stored as EtherSW.xml in the directory chosen by FilePath.
        /// </summary>
        protected override string FileName { get { return "EtherSW.xml"; } }
        public DsEtherSW() : base("DsEtherSW") { }
    }

    /// <summary>
    /// FC-SW構成 (FCSW.xml)
    /// </summary>
    public partial class DsFCSW : RscDataSet
    {
        /// <summary>
        /// Stored as FCSW.xml in the directory chosen by FilePath.
        /// </summary>
        protected override string FileName { get { return "FCSW.xml"; } }
        public DsFCSW() : base("DsFCSW") { }
    }

    /// <summary>
    /// ストレージ構成 (SANRISE.xml)
    /// </summary>
    public partial class DsSanrise : RscDataSet
    {
        /// <summary>
        /// Stored as SANRISE.xml in the directory chosen by FilePath.
        /// </summary>
        protected override string FileName { get { return "SANRISE.xml"; } }
        public DsSanrise() : base("DsSanrise") { }
    }

    /// <summary>
    /// SVP構成 (SVP.xml): SVP(シャーシ)とブレード
    /// </summary>
    public partial class DsSvp : RscDataSet
    {
        protected override string FileName { get { return "SVP.xml"; } }
        private DataTable DtSvp;
        private DataTable DtBlade;

        public DsSvp() : base("DsSvp")
        {
            // SVP rows are keyed by SvpIp; blade rows link to their SVP through their own SvpIp
            // column.
            DtSvp = AddTable("DtSvp", typeof(CSvpData));
            DtBlade = AddTable("DtBlade", typeof(CSvpBladeData));
        }

        public bool isSvpExist(string SvpIp)
        {
            return RowsOf(DtSvp, r => Equals(r["SvpIp"], SvpIp)).Count != 0;
        }

        /// <summary>
        /// Always returns SUCCESS; the answer is in Exist.
        /// </summary>
        public VirtResult isBmcIpExist(string BmcIp, out bool Exist)
        {
            Exist = RowsOf(DtBlade, r => Equals(r["BmcIp"], BmcIp)).Count != 0;
            return VirtResult.SUCCESS;
        }

        public VirtResult GetSvpInfoList(out List<CSvpData> list)
        {
            list = GetRows<CSvpData>(DtSvp, r => true);
            return VirtResult.SUCCESS;
        }

        public VirtResult GetSvpInfo(string SvpIp, out CSvpData svp)
        {
            svp = GetRows<CSvpData>(DtSvp, r => Equals(r["SvpIp"], SvpIp)).FirstOrDefault();
            return (svp == null) ? VirtResult.NOT_FOUND : VirtResult.SUCCESS;
        }

        public VirtResult GetSvpInfoSN(string SerialNo, out CSvpData svp)
        {
            // Looks up the SVP by chassis serial number instead of IP; the first match wins.
            svp = GetRows<CSvpData>(DtSvp, r => Equals(r["Chassis_SerialNumber"], SerialNo)).FirstOrDefault();
            return (svp == null) ? VirtResult.NOT_FOUND : VirtResult.SUCCESS;
        }

        public VirtResult SetSvpInfo(CSvpData svp)
        {
            return SetRow(DtSvp, svp, "SvpIp");
        }

        public VirtResult ChangeSvpInfo(CSvpData svpOld, CSvpData svpNew)
        {
            // The old row is removed and the new one added, so changing SvpIp does not leave a
            // duplicate under the old key.
            RemoveRows(DtSvp, r => Equals(r["SvpIp"], svpOld.SvpIp));
            if (svpOld.SvpIp != svpNew.SvpIp)
            {
                // Blades are re-keyed to the new IP so they stay attached to the same chassis.
                foreach (DataRow r in RowsOf(DtBlade, r => Equals(r["SvpIp"], svpOld.SvpIp)))
                {
                    r["SvpIp"] = svpNew.SvpIp;
                }
            }
            return SetRow(DtSvp, svpNew, "SvpIp");
        }

        public VirtResult DeleteSvpInfo(string SvpIp)
        {
            // Blades go first, then the SVP row; each call saves separately.
            RemoveRows(DtBlade, r => Equals(r["SvpIp"], SvpIp));
            return RemoveRows(DtSvp, r => Equals(r["SvpIp"], SvpIp));
        }

        public VirtResult SetBladeInfo(CSvpBladeData blade)
        {
            // A blade is identified by SvpIp plus Location, so the same slot under another SVP is
            // a separate row.
            return SetRow(DtBlade, blade, "SvpIp", "Location");
        }

        public VirtResult SetBladeInfoManually(CSvpBladeData blade)
        {
            return SetRow(DtBlade, blade, "SvpIp", "Location");
        }

        public VirtResult GetBladeInfo_SN(string ChaSN, int PartNo, out CSvpBladeData blade)
        {
            blade = null;
            CSvpData svp;
            // Chassis serial number resolves to the SVP IP, which is then used to find the blade
            // in slot PartNo.
            if (GetSvpInfoSN(ChaSN, out svp) != VirtResult.SUCCESS)
            {
                return VirtResult.NOT_FOUND;
            }
            blade = GetRows<CSvpBladeData>(DtBlade, r => Equals(r["SvpIp"], svp.SvpIp) && Equals(r["Location"], PartNo)).FirstOrDefault();
            return (blade == null) ? VirtResult.NOT_FOUND : VirtResult.SUCCESS;
        }

        public VirtResult GetBladeInfo_BmcIp(string BmcIp, out CSvpData svp, out CSvpBladeData blade)
        {
            svp = null;
            blade = GetRows<CSvpBladeData>(DtBlade, r => Equals(r["BmcIp"], BmcIp)).FirstOrDefault();
            if (blade == null)
            {
                return VirtResult.NOT_FOUND;
            }
            // Result is that of the SVP lookup, so a blade whose SVP row is gone returns NOT_FOUND
            // with blade still set.
            return GetSvpInfo(blade.SvpIp, out svp);
        }
    }

    /// <summary>
    /// リモートLPAR制御のユーザ (CloudUser.xml)
    /// </summary>
    public partial class DsCloudUser : RscDataSet
    {
        protected override string FileName { get { return "CloudUser.xml"; } }
        private DataTable DtCloudUser;
        private DataTable DtCloudLpar;

        public DsCloudUser() : base("DsCloudUser")
        {
            DtCloudUser = AddTable("DtCloudUser", typeof(CCloudUserData));
            // LPAR rows link to their user through UserID.
            DtCloudLpar = AddTable("DtCloudLpar", typeof(CCloudLparData), "UserID");
        }

        /// <summary>
        /// Changes and returns the same object it is given, after filling its LPAR list from
        /// DtCloudLpar.
        /// </summary>
        private CCloudUserData ToUser(CCloudUserData u)
        {
            // 編集フラグ・ログイン状態は保存値でなく読み出し時点の状態
            u.ChangeFlg = CCloudUserData.CHGFLG_NONE;
            u.isLogin = false;
            u.ListLpar = GetRows<CCloudLparData>(DtCloudLpar, r => Equals(r["UserID"], u.UserID));
            return u;
        }

        public VirtResult GetCloudUser(string UserId, out CCloudUserData user)
        {
            user = GetRows<CCloudUserData>(DtCloudUser, r => Equals(r["UserID"], UserId)).FirstOrDefault();
            if (user == null)
            {
                return VirtResult.NOT_FOUND;
            }
            ToUser(user);
            return VirtResult.SUCCESS;
        }

        public VirtResult GetCloudUserAll(out CCloudUserDataAll all)
        {
            all = new CCloudUserDataAll();
            all.ListUser = GetRows<CCloudUserData>(DtCloudUser, r => true).Select(u => ToUser(u)).ToList();
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 登録されたLPAR(ホスト)の数
        /// </summary>
        public int GetCloudUserHostCnt()
        {
            // Counts distinct HvmIP/LparName pairs; e.g. two users both holding LPAR "L1" on the
            // same HVM add one to the count.
            return RowsOf(DtCloudLpar, r => true).Select(r => r["HvmIP"] + "/" + r["LparName"]).Distinct().Count();
        }

        public VirtResult SetCloudUserAll(CCloudUserDataAll all)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // Replaces all stored users and LPARs with the list passed in; LPARs are cleared
                // too so none are left without a user.
                DtCloudLpar.Clear();
                DtCloudUser.Clear();
                foreach (CCloudUserData u in all.ListUser)
                {
                    // 削除指定のユーザは保存しない
                    if (u.ChangeFlg == eChangeFlg.Del)
                    {
                        continue;
                    }
                    DataRow row = DtCloudUser.NewRow();
                    DsHvmConfig.CopyToRow(u, row);
                    DtCloudUser.Rows.Add(row);
                    foreach (CCloudLparData l in u.ListLpar)
                    {
                        DataRow lr = DtCloudLpar.NewRow();
                        DsHvmConfig.CopyToRow(l, lr);
                        lr["UserID"] = u.UserID;
                        DtCloudLpar.Rows.Add(lr);
                    }
                }
                // SaveAuto re-enters the write lock this method already holds.
                return SaveAuto();
            }
            finally
            {
                FreeLock_W();
            }
        }

        public VirtResult RemoveCloudUser(string UserId)
        {
            // LPARs are removed first, then the user; each call saves on its own.
            RemoveRows(DtCloudLpar, r => Equals(r["UserID"], UserId));
            return RemoveRows(DtCloudUser, r => Equals(r["UserID"], UserId));
        }

        public VirtResult SetAllCloudLparName(string FromName, string ToName)
        {
            // Renames the LPAR for every user that has it.
            foreach (DataRow r in RowsOf(DtCloudLpar, r => Equals(r["LparName"], FromName)))
            {
                r["LparName"] = ToName;
            }
            return SaveAuto();
        }
    }

    /// <summary>
    /// HvmSh接続設定 (NaviSetting.xml): 接続設定、ユーザ、HvmSh証明書
    /// </summary>
    public partial class DsNaviSetting : RscDataSet
    {
        protected override string FileName { get { return "NaviSetting.xml"; } }
        private DataTable DtNaviSetting;
        private DataTable DtNaviUser;
        private DataTable DtHvmShCertificate;

        public DsNaviSetting() : base("DsNaviSetting")
        {
            // Settings rows are keyed by HvmIp, users by HvmIp plus ID, certificates by FilePath
            // plus SN (see the SetRow calls below).
            DtNaviSetting = AddTable("DtNaviSetting", typeof(CRscNaviSettingList));
            DtNaviUser = AddTable("DtNaviUser", typeof(CRscNaviUserList));
            DtHvmShCertificate = AddTable("DtHvmShCertificate", typeof(CRscHvmShCertificate));
        }

        public VirtResult GetNaviSetting(string HvmIp, out CRscNaviSettingList NaviData)
        {
            // An HVM with no saved settings reads an empty row (InitiaizeResourceNsSecuritySettings gives it the defaults).
            NaviData = GetRows<CRscNaviSettingList>(DtNaviSetting, r => Equals(r["HvmIp"], HvmIp)).FirstOrDefault() ?? new CRscNaviSettingList();
            return VirtResult.SUCCESS;
        }

        public VirtResult SetNaviSetting(CRscNaviSettingList NaviData)
        {
            return SetRow(DtNaviSetting, NaviData, "HvmIp");
        }

        public VirtResult RemoveNaviSetting(string HvmIp)
        {
            return RemoveRows(DtNaviSetting, r => Equals(r["HvmIp"], HvmIp));
        }

        public VirtResult SetFileUserSh(string HvmIp, string FileUser)
        {
            // Only updates existing rows; for an HVM with no settings row nothing changes, but a
            // save still runs.
            foreach (DataRow r in RowsOf(DtNaviSetting, r => Equals(r["HvmIp"], HvmIp)))
            {
                r["FileUserSh"] = FileUser;
            }
            return SaveAuto();
        }

        public VirtResult GetNaviUser(string HvmIp, out List<CRscNaviUserList> ListUser)
        {
            ListUser = GetRows<CRscNaviUserList>(DtNaviUser, r => Equals(r["HvmIp"], HvmIp));
            return VirtResult.SUCCESS;
        }

        public VirtResult SetNaviUser(CRscNaviUserList User)
        {
            // One HVM can hold several users, told apart by ID.
            return SetRow(DtNaviUser, User, "HvmIp", "ID");
        }

        public VirtResult RemoveNaviUser(string HvmIp)
        {
            return RemoveRows(DtNaviUser, r => Equals(r["HvmIp"], HvmIp));
        }

        public VirtResult SetHvmShCertificateList(CRscHvmShCertificate Cer)
        {
            return SetRow(DtHvmShCertificate, Cer, "FilePath", "SN");
        }

        public VirtResult GetHvmShCertificateList(string FilePath, out List<CRscHvmShCertificate> list)
        {
            // A null or empty FilePath returns the certificates for every path.
            list = GetRows<CRscHvmShCertificate>(DtHvmShCertificate, r => String.IsNullOrEmpty(FilePath) || Equals(r["FilePath"], FilePath));
            return VirtResult.SUCCESS;
        }
    }
}
