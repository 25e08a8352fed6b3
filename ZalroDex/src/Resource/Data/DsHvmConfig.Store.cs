using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace ZalroDex.Resource.Data
{
    using ZalroDex.Common;
    using ZalroDex.Viewer.Common;

    /// <summary>
    /// DsHvmConfig の保存(HVMGui.xml)、排他、リソースクラスとの変換と Get/Set 処理
    /// </summary>
    public partial class DsHvmConfig
    {
        #region 排他・ファイル

        /// <summary>保存ファイル名</summary>
        public const string FileName = "HVMGui.xml";
        /// <summary>ロック取得のタイムアウト(ms)</summary>
        private const int LockTimeOutMsec = 60000;

        // 読込/書込とも同じ再入可能ロック (同一スレッドでの入れ子を許す)
        private readonly object rwLock = new object();
        // 自動保存の停止要求数
        private int autoSaveStopCnt = 0;
        // 自動保存停止中に変更があったか
        private bool autoSavePending = false;

        /// <summary>
        /// Read and write share one Monitor, so they exclude each other as well as themselves. It
        /// is reentrant, which lets SetRscRow keep the lock while SaveAuto calls WriteFile or
        /// ReadFile.
        /// </summary>
        public bool GetLock_R()
        {
            return Monitor.TryEnter(rwLock, LockTimeOutMsec);
        }

        /// <summary>
        /// Call only after GetLock_R returned true on this thread. Otherwise Monitor.Exit throws
        /// SynchronizationLockException.
        /// </summary>
        public void FreeLock_R()
        {
            Monitor.Exit(rwLock);
        }

        public bool GetLock_W()
        {
            return Monitor.TryEnter(rwLock, LockTimeOutMsec);
        }

        public void FreeLock_W()
        {
            Monitor.Exit(rwLock);
        }

        /// <summary>
        /// 保存ファイルのフルパス
        /// </summary>
        private string FilePath
        {
            get
            {
                // When no resource path is set, the file goes in RscData beside the exe folder.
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
                // Cleared before the existence check, so NOT_FOUND always leaves the data empty.
                this.Clear();
                string path = FilePath;
                if (!File.Exists(path))
                {
                    return VirtResult.NOT_FOUND;
                }
                this.ReadXml(path, XmlReadMode.IgnoreSchema);
                // Loaded rows become Unchanged, so only later edits count as changes.
                this.AcceptChanges();
                autoSavePending = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "DsHvmConfig.ReadFile");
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
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // The XML goes to a side file first, so a failing WriteXml leaves the existing
                // file as it was.
                string tmp = path + ".tmp";
                this.WriteXml(tmp, XmlWriteMode.IgnoreSchema);
                // File.Move throws if the target already exists, so the old file is deleted first.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                File.Move(tmp, path);
                // Row states are reset only after the file is in place. A failed write keeps them
                // as changes.
                this.AcceptChanges();
                autoSavePending = false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "DsHvmConfig.WriteFile");
                return VirtResult.FILE_SAVE_ERROR;
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 自動保存: 自動保存停止中は書き込まず、再開時に書き込む
        /// </summary>
        public VirtResult WriteFileAuto()
        {
            // While stopped, the change is only flagged and AutoSaveStart writes it later.
            if (autoSaveStopCnt > 0)
            {
                autoSavePending = true;
                return VirtResult.SUCCESS;
            }
            return WriteFile();
        }

        /// <summary>
        /// 自動保存を停止する (AutoSaveStart と対で呼ぶ)
        /// </summary>
        public void AutoSaveStop()
        {
            Interlocked.Increment(ref autoSaveStopCnt);
        }

        /// <summary>
        /// 自動保存を再開する。停止中に変更があれば書き込む。
        /// </summary>
        public void AutoSaveStart()
        {
            // The count is clamped at 0. An extra Start cannot drive it negative, which would make
            // the next Stop fail to stop saving.
            if (Interlocked.Decrement(ref autoSaveStopCnt) <= 0)
            {
                autoSaveStopCnt = 0;
                if (autoSavePending)
                {
                    WriteFile();
                }
            }
        }

        #endregion

        #region リソースクラスと行の変換

        /// <summary>
        /// 項目名→列名の別名 (リソースクラスの項目名と列名が異なるもの)
        /// </summary>
        private static readonly Dictionary<string, string> ColumnAlias = new Dictionary<string, string>
        {
            { "DtProcGroup.ProcGroupNo", "GroupNo" },
            { "DtLogCpuID.InitEax", "InitialEAX" },
            { "DtHvmOption.SaveTimeConfig", "SaveTimeConf" },
            { "DtVNicAssign.Vf", "VfMode" },
            { "DtSecureMode.Sessto", "SessionTo" },
            { "DtCertificate.SerialNumber", "SN" },
            { "DtLparMigrationStatus.VramTransferEnable", "VramTransfer" },
        };

        internal static DataColumn FindColumn(DataTable table, string member)
        {
            string alias;
            // Keys have the form "TableName.member", for example "DtCertificate.SerialNumber" maps
            // to column "SN".
            if (ColumnAlias.TryGetValue(table.TableName + "." + member, out alias))
            {
                member = alias;
            }
            // Null means the member has no column, and callers skip it.
            return table.Columns.Contains(member) ? table.Columns[member] : null;
        }

        /// <summary>
        /// 写し替えの対象になるメンバ (公開フィールドと読み書きできる公開プロパティ)
        /// </summary>
        internal class DataMember
        {
            public string Name;
            public Type Type;
            public Func<object, object> Get;
            public Action<object, object> Set;
        }

        internal static IEnumerable<DataMember> DataFields(Type t)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Each lambda gets its own copy of the loop variable, so it keeps its own member.
                FieldInfo fi = f;
                yield return new DataMember { Name = fi.Name, Type = fi.FieldType, Get = o => fi.GetValue(o), Set = (o, v) => fi.SetValue(o, v) };
            }
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo pi = p;
                // Indexers are excluded because they are called here with no index arguments.
                if (pi.CanRead && pi.CanWrite && pi.GetIndexParameters().Length == 0)
                {
                    yield return new DataMember { Name = pi.Name, Type = pi.PropertyType, Get = o => pi.GetValue(o, null), Set = (o, v) => pi.SetValue(o, v, null) };
                }
            }
        }

        internal static object ConvertValue(object value, Type to)
        {
            // Both null and DBNull become null, which callers treat as "no value".
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            if (to.IsInstanceOfType(value))
            {
                return value;
            }
            if (to.IsEnum)
            {
                // A string is parsed by enum name. A number goes through Enum.ToObject.
                return (value is string) ? Enum.Parse(to, (string)value) : Enum.ToObject(to, value);
            }
            if (value.GetType().IsEnum)
            {
                // An enum is stored as its number. A value of 3 becomes "3" in a string column,
                // not the member name.
                value = Convert.ToInt32(value);
            }
            return Convert.ChangeType(value, to);
        }

        /// <summary>
        /// リソースクラスの同名項目を行に写す (null の項目は写さない)
        /// </summary>
        internal static void CopyToRow(object src, DataRow row)
        {
            foreach (DataMember f in DataFields(src.GetType()))
            {
                DataColumn col = FindColumn(row.Table, f.Name);
                if (col == null)
                {
                    continue;
                }
                // 値の無い(null)項目は行の現在値(新規行は既定値)のまま
                object v = ConvertValue(f.Get(src), col.DataType);
                if (v != null)
                {
                    row[col] = v;
                }
            }
        }

        /// <summary>
        /// 行の同名列をリソースクラスに写す (DBNull の列は既定値のまま)
        /// </summary>
        internal static T CopyFromRow<T>(DataRow row) where T : new()
        {
            T dst = new T();
            foreach (DataMember f in DataFields(typeof(T)))
            {
                DataColumn col = FindColumn(row.Table, f.Name);
                if (col == null || row.IsNull(col))
                {
                    continue;
                }
                // Conversion errors propagate to the caller.
                f.Set(dst, ConvertValue(row[col], f.Type));
            }
            return dst;
        }

        internal static object KeyValue(object src, DataTable table, string key)
        {
            foreach (DataMember f in DataFields(src.GetType()))
            {
                DataColumn col = FindColumn(table, f.Name);
                // The key is matched against the column name after aliasing, not against the
                // member name.
                if (col != null && col.ColumnName == key)
                {
                    return ConvertValue(f.Get(src), col.DataType);
                }
            }
            // With no member for the key, null is returned. Equals(DBNull or a value, null) is
            // false, so SetRscRow then always adds a new row.
            return null;
        }

        /// <summary>
        /// 条件に合う行
        /// </summary>
        internal static List<DataRow> RowsOf(DataTable table, Func<DataRow, bool> where)
        {
            // Deleted rows are skipped because reading their values throws. The result is a list,
            // so callers may remove rows while looping over it.
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && where(r)).ToList();
        }

        private static Func<DataRow, bool> ByHvm(string HvmIP)
        {
            // object.Equals compares boxed values, so the cell must hold exactly a string for
            // HvmIP.
            return r => Equals(r["HvmIP"], HvmIP);
        }

        private static Func<DataRow, bool> ByHvmLpar(string HvmIP, int LparNo)
        {
            // LparNo matches only if the column holds Int32. A cell of another numeric type never
            // equals the int.
            return r => Equals(r["HvmIP"], HvmIP) && Equals(r["LparNo"], LparNo);
        }

        /// <summary>
        /// キー列が一致する行を更新し、無ければ追加する
        /// </summary>
        private VirtResult SetRscRow(DataTable table, object src, params string[] keys)
        {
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
                // Key values are converted to the column type so they compare equal to stored
                // cells.
                object[] kv = keys.Select(k => KeyValue(src, table, k)).ToArray();
                DataRow row = RowsOf(table, r => keys.Select((k, i) => Equals(r[k], kv[i])).All(b => b)).FirstOrDefault();
                if (row == null)
                {
                    row = table.NewRow();
                    CopyToRow(src, row);
                    table.Rows.Add(row);
                }
                else
                {
                    CopyToRow(src, row);
                }
                return SaveAuto();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "DsHvmConfig.SetRscRow " + table.TableName);
                return VirtResult.INVALID_DATA;
            }
            finally
            {
                FreeLock_W();
            }
        }

        /// <summary>
        /// 条件に合う行をリソースクラスの一覧にする
        /// </summary>
        private VirtResult GetRscList<T>(DataTable table, Func<DataRow, bool> where, out List<T> list) where T : new()
        {
            list = new List<T>();
            if (!GetLock_R())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // Conversion exceptions are not caught here. They reach the caller, and the lock
                // is still released.
                foreach (DataRow r in RowsOf(table, where))
                {
                    list.Add(CopyFromRow<T>(r));
                }
            }
            finally
            {
                FreeLock_R();
            }
            return VirtResult.SUCCESS;
        }

        private List<T> GetRscList<T>(DataTable table, Func<DataRow, bool> where) where T : new()
        {
            // The result code is discarded. On lock timeout the caller just gets an empty list.
            List<T> list;
            GetRscList(table, where, out list);
            return list;
        }

        /// <summary>
        /// 条件に合う行を削除する
        /// </summary>
        private VirtResult RemoveRows(DataTable table, Func<DataRow, bool> where)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                foreach (DataRow r in RowsOf(table, where))
                {
                    // Rows.Remove detaches the row outright rather than marking it Deleted.
                    table.Rows.Remove(r);
                }
                return SaveAuto();
            }
            finally
            {
                FreeLock_W();
            }
        }

        /// <summary>
        /// 1つの行の列値を変更する
        /// </summary>
        private VirtResult SetColumns(DataTable table, Func<DataRow, bool> where, params object[] nameValues)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                List<DataRow> rows = RowsOf(table, where);
                if (rows.Count == 0)
                {
                    return VirtResult.NOT_FOUND;
                }
                foreach (DataRow r in rows)
                {
                    // Arguments are name/value pairs. A trailing odd argument is ignored.
                    for (int i = 0; i + 1 < nameValues.Length; i += 2)
                    {
                        // An unknown column name yields null here, and the lookup of DataType
                        // below then throws. The catch reports that as INVALID_DATA.
                        DataColumn col = table.Columns[(string)nameValues[i]];
                        object v = ConvertValue(nameValues[i + 1], col.DataType);
                        // Every matched row is changed, not only the first.
                        r[col] = (v == null) ? DBNull.Value : v;
                    }
                }
                return SaveAuto();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "DsHvmConfig.SetColumns " + table.TableName);
                return VirtResult.INVALID_DATA;
            }
            finally
            {
                FreeLock_W();
            }
        }

        /// <summary>
        /// 自動保存。保存に失敗したらファイルから読み直して変更を捨てる。
        /// </summary>
        private VirtResult SaveAuto()
        {
            VirtResult ret = WriteFileAuto();
            if (ret.isError())
            {
                // Reloading throws away every unsaved in-memory change, including ones deferred
                // while auto-save is stopped.
                VirtResult ret_r = ReadFile();
                // A reload failure is reported ahead of the write failure.
                if (ret_r.isError()) { return ret_r; }
            }
            return ret;
        }

        #endregion

        #region オブジェクトID

        public string MakeChassis_ObjID(string ChassisSN)
        {
            return ObjIDPrefix.Chassis + ChassisSN + ObjIDPrefix.ObjID_DELIM;
        }

        public string MakeHVM_ObjID(string HVM_IP)
        {
            // The lookup uses the trimmed IP form, while the ID embeds the zero-extended form.
            string HvmIp = AdapterLib.TrimIpZeroExtend(HVM_IP);
            // An HVM not in DtHvm still gets an ID, with chassis "UnKnown" and location -1.
            string ChaSn = "UnKnown";
            int Location = -1;
            DtHvmRow row = DtHvm.FindByHvmIP(HvmIp);
            if (row != null)
            {
                ChaSn = row.Chassis_SerialNumber;
                Location = row.Location;
            }
            return ObjIDPrefix.Chassis + ChaSn + ObjIDPrefix.ObjID_DELIM
                + ObjIDPrefix.Blade + Location + ObjIDPrefix.ObjID_DELIM
                + ObjIDPrefix.HVM + VirtLib.MakeIpZeroExtend(HvmIp) + ObjIDPrefix.ObjID_DELIM;
        }

        public string MakeLPAR_ObjID(string HVM_IP, int LparNo)
        {
            return MakeHVM_ObjID(HVM_IP) + ObjIDPrefix.LPAR + LparNo + ObjIDPrefix.ObjID_DELIM;
        }

        public string MakePhyIO_ObjID(string HVM_IP, string PciNo)
        {
            return MakeHVM_ObjID(HVM_IP) + ObjIDPrefix.PhyIO + PciNo + ObjIDPrefix.ObjID_DELIM;
        }

        public string MakePhyIOPort_ObjID(string HVM_IP, string PciNo, string PortNo)
        {
            return MakePhyIO_ObjID(HVM_IP, PciNo) + ObjIDPrefix.Port + PortNo + ObjIDPrefix.ObjID_DELIM;
        }

        public string MakePhyIOPort_ObjIDSrIov(string HVM_IP, string PciNo, string PortNo)
        {
            // The "v" after the port number marks an SR-IOV port, so it gets an ID distinct from
            // the plain port.
            return MakePhyIO_ObjID(HVM_IP, PciNo) + ObjIDPrefix.Port + PortNo + "v" + ObjIDPrefix.ObjID_DELIM;
        }

        public string MakeLogIOPort_ObjID(string HVM_IP, int LparNo, string PciNo, string PortNo, bool SrIov)
        {
            return MakeLPAR_ObjID(HVM_IP, LparNo) + ObjIDPrefix.LogIO + PciNo + ":" + PortNo + (SrIov ? "v" : "") + ObjIDPrefix.ObjID_DELIM;
        }

        #endregion
    }
}
