/*
 * Holds the server performance data of one sizing action, with each table saved as its own XML
 * file in that action's folder. An import calls AddServerWithSrvGrp first, which reloads the files
 * and registers the server and its group. It then fills the server's details with the
 * SetSrvStatImp* setters and adds device and sample rows, each checked against its parent row.
 * SaveImportData stamps the OS type and writes every table. ReadAllFiles and WriteAllFiles take
 * one static lock shared by all instances. They reach each table through its ReadFile or WriteFile
 * method, and those methods call ReadTableFile or WriteTableFile.
 */
using System;
using System.Data;
using System.Linq;

using ZalroDex.Common;

namespace ZalroDex.Planning.DataAccess.VirtSrvPfmDataSet
{
    /// <summary>
    /// サーバ性能データ（試算アクション単位で ..\ServerData\&lt;アクション名&gt; の表ごとのファイルに保存）
    /// </summary>
    internal partial class VirtSrvPfmDataSet
    {
        /// <summary>ファイル操作の排他</summary>
        private static readonly object LockObj = new object();

        /// <summary>試算アクション名（保存フォルダ名）</summary>
        public string SizingActionName { get; set; }

        /// <summary>試算アクションの保存フォルダ（無ければ作る）</summary>
        internal static VirtResult GetActionPath(string ActionName, out string path)
        {
            // This is the same folder lookup that ReadTableFile and WriteTableFile use, offered to
            // callers that need only the path.
            return getLocalPath(ActionName, out path);
        }

        internal void InitVars()
        {
            // This calls the overload with true, the same argument Clone passes.
            this.InitVars(true);
        }

        #region ファイル

        /// <summary>表を試算アクションのフォルダのファイル（表名.xml）から読む（無ければ空のまま）</summary>
        internal static void ReadTableFile(DataTable table)
        {
            string path;
            // The table must belong to a VirtSrvPfmDataSet, whose SizingActionName selects the
            // folder. If the folder lookup fails, nothing is read.
            if (getLocalPath(((VirtSrvPfmDataSet)table.DataSet).SizingActionName, out path) != VirtResult.SUCCESS) return;
            // Each table has one file named after it, for example DtCpuPerform.xml.
            string file = System.IO.Path.Combine(path, table.TableName + ".xml");
            if (System.IO.File.Exists(file))
            {
                // ReadXml adds to the rows already present, so ReadAllFiles clears each table
                // before calling this.
                table.ReadXml(file);
            }
        }

        /// <summary>表を試算アクションのフォルダのファイル（表名.xml）へ書く</summary>
        internal static void WriteTableFile(DataTable table)
        {
            string path;
            if (getLocalPath(((VirtSrvPfmDataSet)table.DataSet).SizingActionName, out path) != VirtResult.SUCCESS) return;
            // The schema is written with the rows, so column types travel with the file.
            table.WriteXml(System.IO.Path.Combine(path, table.TableName + ".xml"), XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// 試算アクションの全表をファイルから読む
        /// </summary>
        public void ReadAllFiles()
        {
            // The lock is static, so all instances in the process share it and their reads and
            // writes never overlap.
            lock (LockObj)
            {
                bool enforce = this.EnforceConstraints;
                // Constraints are off while tables load one by one, so a child table can be read
                // before its parent. Setting the flag back in finally makes the DataSet check them
                // again, and that check throws if the loaded data breaks a key.
                this.EnforceConstraints = false;
                try
                {
                    foreach (DataTable t in this.Tables)
                    {
                        // Clearing first makes the file contents replace the table instead of
                        // adding to it. Unsaved in-memory rows are lost here.
                        t.Clear();
                        // The method is looked up by name. Every table class shown defines a
                        // public ReadFile.
                        t.GetType().GetMethod("ReadFile").Invoke(t, null);
                    }
                    // Loaded rows are marked unchanged, so later edits and deletes are tracked
                    // from the file state.
                    this.AcceptChanges();
                }
                finally
                {
                    this.EnforceConstraints = enforce;
                }
            }
        }

        /// <summary>
        /// 試算アクションの全表をファイルへ書く
        /// </summary>
        public void WriteAllFiles()
        {
            lock (LockObj)
            {
                // Pending edits are committed first, which removes rows marked deleted so they are
                // not written.
                this.AcceptChanges();
                foreach (DataTable t in this.Tables)
                {
                    t.GetType().GetMethod("WriteFile").Invoke(t, null);
                }
            }
        }

        #endregion

        #region サーバ登録

        /// <summary>
        /// サーバをサーバグループに登録する（登録済みのサーバは取込データを消して同じIDを使う）
        /// </summary>
        public VirtResult AddServerWithSrvGrp(string GrpName, string SrvName, out int IdServer)
        {
            // The caller gets -1 unless an id has been found or made.
            IdServer = -1;
            try
            {
                // The tables are reloaded so that servers and ids saved earlier are seen. Any
                // unsaved changes are discarded.
                ReadAllFiles();
                DtServerInfoRow srv = this.DtServerInfo.FirstOrDefault(r => r.ServerName == SrvName);
                if (srv != null)
                {
                    IdServer = srv.IdServer;
                    foreach (DataTable t in this.Tables)
                    {
                        // The server table and any table without an IdServer column are skipped.
                        // This leaves DtSrvGrp alone but clears the server's allocation,
                        // sizing-condition and statistics rows.
                        if (t == this.DtServerInfo || !t.Columns.Contains("IdServer")) continue;
                        foreach (DataRow r in t.Select("IdServer = " + IdServer))
                        {
                            // Delete only marks the rows; the AcceptChanges call below removes
                            // them.
                            r.Delete();
                        }
                    }
                }
                else
                {
                    // A new id is the highest id plus one. For ids 1, 2 and 5 that gives 6, and an
                    // empty table gives 1 without calling Max on nothing.
                    IdServer = (this.DtServerInfo.Count == 0) ? 1 : this.DtServerInfo.Max(r => r.IdServer) + 1;
                    // Placeholder values are stored here; the SetSrvStatImp* setters fill them in
                    // later.
                    srv = this.DtServerInfo.AddDtServerInfoRow(IdServer, SrvName, "", "", 0, 0, 0, 0, 0);
                }

                // A null or empty group name is stored as "-".
                string grp = string.IsNullOrEmpty(GrpName) ? "-" : GrpName;
                // An existing group with the same name keeps its id.
                int IdGrp = this.DtSrvGrp.AddSrvGrp(grp);
                this.DtSrvGrpAlloc.AddDtSrvGrpAllocRow(IdGrp, IdServer);
                this.DtSizingCond.AddDtSizingCondRow(IdServer, this.SizingActionName);
                // This commits the deletes and additions in memory only. The files change when
                // SaveImportData or WriteAllFiles runs.
                this.AcceptChanges();
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // On failure IdServer keeps whatever value it had reached before the exception.
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        private DtServerInfoRow FindServer(int IdServer)
        {
            // This looks up the primary key and returns null when no row has that id.
            return this.DtServerInfo.FindByIdServer(IdServer);
        }

        public VirtResult SetSrvStatImpCpuNum(int IdServer, int CpuNum)
        {
            DtServerInfoRow r = FindServer(IdServer);
            // Every setter returns NOT_FOUND for an unknown id and changes nothing.
            if (r == null) return VirtResult.NOT_FOUND;
            r.CpuNum = CpuNum;
            return VirtResult.SUCCESS;
        }

        public VirtResult SetSrvStatImpCpuType(int IdServer, string CpuName)
        {
            DtServerInfoRow r = FindServer(IdServer);
            if (r == null) return VirtResult.NOT_FOUND;
            // Null becomes an empty string, and surrounding whitespace is removed.
            r.CpuName = (CpuName ?? "").Trim();
            return VirtResult.SUCCESS;
        }

        public VirtResult SetSrvStatImpCpuGHz(int IdServer, float CpuGHz)
        {
            DtServerInfoRow r = FindServer(IdServer);
            if (r == null) return VirtResult.NOT_FOUND;
            r.CpuGHz = CpuGHz;
            return VirtResult.SUCCESS;
        }

        public VirtResult SetSrvStatImpMemMb(int IdServer, int MemMb)
        {
            DtServerInfoRow r = FindServer(IdServer);
            if (r == null) return VirtResult.NOT_FOUND;
            r.MemMb = MemMb;
            return VirtResult.SUCCESS;
        }

        public VirtResult SetSrvStatImpNicNum(int IdServer, int NicNum)
        {
            DtServerInfoRow r = FindServer(IdServer);
            if (r == null) return VirtResult.NOT_FOUND;
            r.NicNum = NicNum;
            return VirtResult.SUCCESS;
        }

        public VirtResult SetSrvStatImpFsNum(int IdServer, int FsNum)
        {
            DtServerInfoRow r = FindServer(IdServer);
            if (r == null) return VirtResult.NOT_FOUND;
            r.FsNum = FsNum;
            return VirtResult.SUCCESS;
        }

        #endregion

        #region 性能データ

        public VirtResult AddCpuPerform(int IdServer, DateTime SmpTime, float SysPercent, float UsrPercent)
        {
            // Sample rows have no key, so repeated calls with the same time add separate rows.
            if (FindServer(IdServer) == null) return VirtResult.NOT_FOUND;
            this.DtCpuPerform.AddDtCpuPerformRow(IdServer, SmpTime, SysPercent, UsrPercent);
            return VirtResult.SUCCESS;
        }

        public VirtResult AddMemPerformOfLinux(int IdServer, DateTime SmpTime, float MemTotalMB, float MemFreeMB, float SwapIn, float SwapOut, float BlockPageIn, float BlockPageOut)
        {
            if (FindServer(IdServer) == null) return VirtResult.NOT_FOUND;
            // The Linux form stores 0 for PageFilekB; the Windows form below stores 0 for SwapIn
            // and SwapOut.
            this.DtMemPerform.AddDtMemPerformRow(IdServer, SmpTime, MemTotalMB, MemFreeMB, SwapIn, SwapOut, BlockPageIn, BlockPageOut, 0);
            return VirtResult.SUCCESS;
        }

        public VirtResult AddMemPerformOfWindows(int IdServer, DateTime SmpTime, float MemTotalMB, float MemFreeMB, float BlockPageIn, float BlockPageOut, float PageFilekB)
        {
            if (FindServer(IdServer) == null) return VirtResult.NOT_FOUND;
            this.DtMemPerform.AddDtMemPerformRow(IdServer, SmpTime, MemTotalMB, MemFreeMB, 0, 0, BlockPageIn, BlockPageOut, PageFilekB);
            return VirtResult.SUCCESS;
        }

        /// <summary>NIC情報の登録（同名のNICは同じIDを返す）</summary>
        public VirtResult AddNicInfo(int IdServer, string IfName, out int IdNic)
        {
            IdNic = -1;
            if (FindServer(IdServer) == null) return VirtResult.NOT_FOUND;
            // A NIC matches only on the same server and the exact same name. The same name on
            // another server gets its own id.
            DtNicInfoRow r = this.DtNicInfo.FirstOrDefault(x => x.IdServer == IdServer && x.IfName == IfName);
            if (r == null)
            {
                // Ids are numbered per server. If server 3 already has NICs 1 and 2, the next one
                // is 3, and DefaultIfEmpty(0) makes the first NIC 1.
                int id = this.DtNicInfo.Where(x => x.IdServer == IdServer).Select(x => x.IdNic).DefaultIfEmpty(0).Max() + 1;
                r = this.DtNicInfo.AddDtNicInfoRow(IdServer, id, IfName);
                // The matching import-statistics row is added only when the NIC is new.
                this.DtNicStatiImprot.AddDtNicStatiImprotRow(IdServer, id, IfName);
            }
            IdNic = r.IdNic;
            return VirtResult.SUCCESS;
        }

        public VirtResult AddNicPerform(int IdServer, int IdNic, DateTime SmpTime, float RxPacket, float TxPacket, float RxkB, float TxkB, float BandWidth)
        {
            // A sample is rejected unless the pair (IdServer, IdNic) exists in DtNicInfo.
            if (this.DtNicInfo.FindByIdServerIdNic(IdServer, IdNic) == null) return VirtResult.NOT_FOUND;
            this.DtNicPerform.AddDtNicPerformRow(IdServer, IdNic, SmpTime, RxPacket, TxPacket, RxkB, TxkB, BandWidth);
            return VirtResult.SUCCESS;
        }

        /// <summary>ディスク情報の登録（同名のデバイスは同じIDを返す）</summary>
        public VirtResult AddDskInfo(int IdServer, string DevName, float DiskCapacity, out int IdDsk)
        {
            IdDsk = -1;
            if (FindServer(IdServer) == null) return VirtResult.NOT_FOUND;
            // An existing device keeps its first DiskCapacity; the value passed in this call is
            // ignored.
            DtDskInfoRow r = this.DtDskInfo.FirstOrDefault(x => x.IdServer == IdServer && x.DevName == DevName);
            if (r == null)
            {
                int id = this.DtDskInfo.Where(x => x.IdServer == IdServer).Select(x => x.IdDsk).DefaultIfEmpty(0).Max() + 1;
                r = this.DtDskInfo.AddDtDskInfoRow(IdServer, id, DevName, DiskCapacity);
                this.DtDskStatiImprot.AddDtDskStatiImprotRow(IdServer, id, DevName);
            }
            IdDsk = r.IdDsk;
            return VirtResult.SUCCESS;
        }

        public VirtResult AddDskPerformOfLinux(int IdServer, int IdDsk, DateTime SmpTime, float IopsRdPs, float IopsWtPs, float IopsRdkB, float IopsWtkB, float Avgqusz, float IoWaitTm, float Svctm, float IoBusyPc)
        {
            if (this.DtDskInfo.FindByIdServerIdDsk(IdServer, IdDsk) == null) return VirtResult.NOT_FOUND;
            // Linux samples store 0 for TransferTime and DskBPs; Windows samples below store 0 for
            // IoWaitTm and Svctm.
            this.DtDskPerform.AddDtDskPerformRow(IdServer, IdDsk, SmpTime, IopsRdPs, IopsWtPs, IopsRdkB, IopsWtkB, Avgqusz, IoWaitTm, Svctm, IoBusyPc, 0, 0);
            return VirtResult.SUCCESS;
        }

        public VirtResult AddDskPerformOfWindows(int IdServer, int IdDsk, DateTime SmpTime, float IopsRdPs, float IopsWtPs, float IopsRdkB, float IopsWtkB, float Avgqusz, float TransferTime, float DskBPs, float IoBusyPc)
        {
            if (this.DtDskInfo.FindByIdServerIdDsk(IdServer, IdDsk) == null) return VirtResult.NOT_FOUND;
            this.DtDskPerform.AddDtDskPerformRow(IdServer, IdDsk, SmpTime, IopsRdPs, IopsWtPs, IopsRdkB, IopsWtkB, Avgqusz, 0, 0, IoBusyPc, TransferTime, DskBPs);
            return VirtResult.SUCCESS;
        }

        public VirtResult AddFsInfoOfLinux(int IdServer, string FsName, float FsUsed, float FsAvailable, out int IdFs)
        {
            // Linux reports used and available space, so the total is their sum. For example, 30 +
            // 70 = 100.
            return AddFsInfo(IdServer, FsName, FsUsed + FsAvailable, FsUsed, FsAvailable, out IdFs);
        }

        public VirtResult AddFsInfoOfWindows(int IdServer, string FsName, float FsTotal, float FsAvailable, out int IdFs)
        {
            // Windows reports total and available space, so used is the difference. For example,
            // 100 - 70 = 30.
            return AddFsInfo(IdServer, FsName, FsTotal, FsTotal - FsAvailable, FsAvailable, out IdFs);
        }

        private VirtResult AddFsInfo(int IdServer, string FsName, float FsTotal, float FsUsed, float FsAvailable, out int IdFs)
        {
            IdFs = -1;
            if (FindServer(IdServer) == null) return VirtResult.NOT_FOUND;
            // Unlike NICs and disks, file systems are not matched by name. Each call adds a new
            // file system with the next per-server id, even for a name already present.
            IdFs = this.DtFsInfo.Where(x => x.IdServer == IdServer).Select(x => x.IdFs).DefaultIfEmpty(0).Max() + 1;
            this.DtFsInfo.AddDtFsInfoRow(IdServer, IdFs, FsName, FsTotal, FsUsed, FsAvailable);
            this.DtFsStatiImprot.AddDtFsStatiImprotRow(IdServer, IdFs, FsName);
            return VirtResult.SUCCESS;
        }

        #endregion

        /// <summary>
        /// 取込データの確定（OS種別と取込日時を記録してファイルへ保存）
        /// </summary>
        public VirtResult SaveImportData(OsTypeId OSType)
        {
            try
            {
                foreach (DtServerInfoRow r in this.DtServerInfo)
                {
                    // Servers that already have an import-statistics row are skipped, so only
                    // servers added since the last save get an OS type and an import time.
                    if (this.DtServerStatiImprot.Any(x => x.IdServer == r.IdServer)) continue;
                    r.OSType = OSType.ToString();
                    // The import time is taken from DateTime.Now, which is local time.
                    this.DtServerStatiImprot.AddDtServerStatiImprotRow(r.IdServer, OSType.ToString(), DateTime.Now);
                }
                // Errors from writing the files are caught below and returned as EXCEPTION.
                WriteAllFiles();
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        public partial class DtSrvGrpDataTable
        {
            /// <summary>サーバグループの登録（登録済みならそのID）</summary>
            public int AddSrvGrp(string GrpName)
            {
                DtSrvGrpRow r = this.FirstOrDefault(x => x.GrpName == GrpName);
                if (r == null)
                {
                    // Group ids start at 1 and go up from the highest id.
                    int id = (this.Count == 0) ? 1 : this.Max(x => x.IdGrp) + 1;
                    r = this.AddDtSrvGrpRow(id, GrpName);
                }
                return r.IdGrp;
            }
        }

        public partial class DtServerInfoDataTable
        {
            public DtServerInfoRow FindByIdServer(int IdServer)
            {
                // Rows.Find uses the primary key that the unique constraint on IdServer sets up.
                return (DtServerInfoRow)this.Rows.Find(new object[] { IdServer });
            }
        }

        public partial class DtNicInfoDataTable
        {
            public DtNicInfoRow FindByIdServerIdNic(int IdServer, int IdNic)
            {
                // The key values must be given in the order (IdServer, IdNic).
                return (DtNicInfoRow)this.Rows.Find(new object[] { IdServer, IdNic });
            }
        }

        public partial class DtDskInfoDataTable
        {
            public DtDskInfoRow FindByIdServerIdDsk(int IdServer, int IdDsk)
            {
                // The key values must be given in the order (IdServer, IdDsk).
                return (DtDskInfoRow)this.Rows.Find(new object[] { IdServer, IdDsk });
            }
        }
    }
}
