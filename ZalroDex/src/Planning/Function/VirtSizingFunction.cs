/*
 * Stores, reloads and deletes sizing actions as one XML file per action folder, imports per-server
 * performance text files into that folder, and runs the fitting step that assigns listed servers
 * to a destination blade. ActionFile turns an action name into <action folder>\SizingAction.xml.
 * The public action methods return INVALID_PARAM when that lookup fails, NOT_FOUND when the file
 * is missing, and EXCEPTION after logging any thrown error. RegisterImportFile reads the imported
 * data back through VirtSrvPfmDataSet, rebuilds one server-list row per server and, when asked,
 * passes everything to SaveSizingAction, whose NIC and disk tables LoadSizingAction turns back
 * into an IFDetailList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using ZalroDex.Common;
using ZalroDex.Planning.DataAccess.VirtSrvPfmDataSet;
using ZalroDex.Planning.Function.VirtInputData;
using ZalroDex.Planning.Function.VirtSizing;
using SzDs = ZalroDex.Planning.Function.VirtSizingDataSet.VirtSizingDataSet;

namespace ZalroDex.Planning.Function
{
    /// <summary>
    /// サイジング機能（サイジングアクションの保存・読込・削除、性能データの取込、適合化）
    /// アクションは ..\ServerData\&lt;アクション名&gt;\ に、取込データと一緒に保存する。
    /// </summary>
    public class VirtSizingFunction
    {
        /// <summary>アクションの保存ファイル名</summary>
        private const string ACTION_FILE = "SizingAction.xml";

        /// <summary>システム情報ファイルの名前の末尾（&lt;サーバ名&gt;_System.txt）</summary>
        private const string SYSTEM_FILE_SUFFIX = "_System.txt";

        #region アクション

        /// <summary>
        /// Returns null when VirtSrvPfmDataSet cannot resolve the action folder; callers treat null
        /// as an invalid action name. Otherwise the result is the folder joined with
        /// SizingAction.xml, so the action file sits beside the imported *.xml data.
        /// </summary>
        private static string ActionFile(string ActionName)
        {
            string path;
            if (VirtSrvPfmDataSet.GetActionPath(ActionName, out path) != VirtResult.SUCCESS)
            {
                return null;
            }
            return Path.Combine(path, ACTION_FILE);
        }

        /// <summary>
        /// サイジングアクションの読込（サーバ一覧・条件・結果）
        /// </summary>
        public VirtResult LoadSizingAction(string ActionName, out DataTable dtServerList, out SizingCondition Condition, out DataTable dtResult)
        {
            // The IF usage details are read but discarded, so this overload costs the same as the
            // full one.
            IFDetailList details;
            return LoadSizingAction(ActionName, out dtServerList, out Condition, out dtResult, out details);
        }

        /// <summary>
        /// サイジングアクションの読込（サーバ一覧・条件・結果・IF使用量）
        /// 保存されていないアクションは空の一覧と既定の条件を返す。
        /// </summary>
        public VirtResult LoadSizingAction(string ActionName, out DataTable dtServerList, out SizingCondition Condition, out DataTable dtResult, out IFDetailList details)
        {
            // All out values are assigned before the try, so on INVALID_PARAM, NOT_FOUND or
            // EXCEPTION the caller still gets empty tables from a fresh dataset, a default
            // condition carrying the requested name, and an empty detail list rather than nulls.
            SzDs ds = new SzDs();
            dtServerList = ds.DtServerList;
            dtResult = ds.DtSizingResult;
            Condition = new SizingCondition();
            Condition.SizingActionName = ActionName;
            details = new IFDetailList();
            details.DetailList = new List<IFDetail>();
            try
            {
                string file = ActionFile(ActionName);
                if (file == null)
                {
                    return VirtResult.INVALID_PARAM;
                }
                if (!File.Exists(file))
                {
                    return VirtResult.NOT_FOUND;
                }
                ds.ReadXml(file);
                // ConvertRowToStruct replaces the default condition built above with the stored
                // one.
                ds.DtSzCondCom.ConvertRowToStruct(out Condition);
                // Set again after reading so the returned condition carries the requested action
                // name whatever name the file holds.
                Condition.SizingActionName = ActionName;
                details = ToDetailList(ds);
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// サイジングアクションの保存内容（サーバ一覧・条件・結果・IF使用量の表）をそのまま読む
        /// </summary>
        public VirtResult LoadSizingResult(string ActionName, out DataSet dsResult)
        {
            // The returned dataset is the same object that ReadXml fills, so on failure the caller
            // receives an empty dataset with the full schema rather than null.
            SzDs ds = new SzDs();
            dsResult = ds;
            try
            {
                string file = ActionFile(ActionName);
                if (file == null)
                {
                    return VirtResult.INVALID_PARAM;
                }
                if (!File.Exists(file))
                {
                    return VirtResult.NOT_FOUND;
                }
                ds.ReadXml(file);
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// サイジングアクションの保存
        /// 名前を変えて保存する場合は、元のアクションの取込データも新しいアクションへ写す。
        /// </summary>
        public VirtResult SaveSizingAction(string ActionName, string OldActionName, ref DataTable dtServerList, SizingCondition Condition, DataTable dtResult, bool Save)
        {
            // Passing null details means the saved file gets empty NIC and disk tables.
            return SaveSizingAction(ActionName, OldActionName, ref dtServerList, Condition, dtResult, null, Save);
        }

        public VirtResult SaveSizingAction(string ActionName, string OldActionName, ref DataTable dtServerList, SizingCondition Condition, DataTable dtResult, IFDetailList details, bool Save)
        {
            try
            {
                string file = ActionFile(ActionName);
                if (file == null)
                {
                    return VirtResult.INVALID_PARAM;
                }
                // 別名保存：元アクションの取込データを写す
                if (!string.IsNullOrEmpty(OldActionName) && OldActionName != ActionName)
                {
                    // Copying takes every *.xml in the old folder except its SizingAction.xml,
                    // overwriting files of the same name in the new folder. A new action file is
                    // written only if Save is true.
                    string oldFile = ActionFile(OldActionName);
                    string oldDir = Path.GetDirectoryName(oldFile);
                    foreach (string f in Directory.GetFiles(oldDir, "*.xml"))
                    {
                        if (Path.GetFileName(f) == ACTION_FILE) continue;
                        File.Copy(f, Path.Combine(Path.GetDirectoryName(file), Path.GetFileName(f)), true);
                    }
                }
                // With Save false the call ends here, after any copy of import data; nothing is
                // written to the action file.
                if (!Save)
                {
                    return VirtResult.SUCCESS;
                }

                // A fresh dataset is filled on every save, so the file is always rewritten in full
                // rather than merged with its previous content.
                SzDs ds = new SzDs();
                // The caller's condition object is changed here, so after the call it carries the
                // new action name.
                Condition.SizingActionName = ActionName;
                SetCondition(ds, Condition);
                if (dtServerList != null)
                {
                    // preserveChanges false lets incoming values win; MissingSchemaAction.Ignore
                    // drops any caller column the schema lacks instead of adding it to the file.
                    ds.DtServerList.Merge(dtServerList, false, MissingSchemaAction.Ignore);
                }
                if (dtResult != null)
                {
                    ds.DtSizingResult.Merge(dtResult, false, MissingSchemaAction.Ignore);
                }
                if (details != null && details.DetailList != null)
                {
                    // Flattens the nested detail list into one NIC row or disk row per device,
                    // each keyed by server name; ToDetailList regroups them by that name on load.
                    foreach (IFDetail d in details.DetailList)
                    {
                        if (d.NICDetailList != null)
                            foreach (NICDetail n in d.NICDetailList)
                                ds.DtNicList.AddDtNicListRow(d.ServerName, n.NICName, n.NICBand, n.NICUsageAve, n.NICUsageMax);
                        if (d.DiskDetailList != null)
                            foreach (DiskDetail k in d.DiskDetailList)
                                ds.DtDiskList.AddDtDiskListRow(d.ServerName, k.DiskName, k.DiskCapacity, k.DiskUsageAve, k.DiskUsageMax);
                    }
                }
                // The schema is written into the file so ReadXml in the load methods restores the
                // typed columns.
                ds.WriteXml(file, XmlWriteMode.WriteSchema);
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// サイジングアクションの削除（取込データを含むフォルダごと）
        /// </summary>
        public VirtResult DeleteSizingAction(string ActionName)
        {
            try
            {
                string file = ActionFile(ActionName);
                if (file == null)
                {
                    return VirtResult.INVALID_PARAM;
                }
                // Removes the whole action folder recursively, so the imported performance files
                // go along with SizingAction.xml.
                Directory.Delete(Path.GetDirectoryName(file), true);
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        #endregion

        #region 性能データ取込

        /// <summary>
        /// 性能データファイルの取込
        /// FilePath はフォルダ（中の &lt;サーバ名&gt;_System.txt 毎に1サーバ）か、1サーバ分のファイルのどれか。
        /// 取込んだサーバはサーバ一覧に追加（同名は更新）し、Save なら保存する。
        /// </summary>
        public VirtResult RegisterImportFile(string FilePath, string ActionName, ref DataTable dtServerList, SizingCondition Condition, DataTable dtResult, bool Save)
        {
            try
            {
                if (string.IsNullOrEmpty(FilePath) || string.IsNullOrEmpty(ActionName))
                {
                    return VirtResult.INVALID_PARAM;
                }
                // 取込対象（フォルダ, サーバ名）
                List<string[]> targets = new List<string[]>();
                // A folder yields one target per <server>_System.txt in it, and the suffix is cut
                // to get the server name: web01_System.txt gives web01.
                if (Directory.Exists(FilePath))
                {
                    foreach (string f in Directory.GetFiles(FilePath, "*" + SYSTEM_FILE_SUFFIX))
                    {
                        string name = Path.GetFileName(f);
                        targets.Add(new string[] { FilePath, name.Substring(0, name.Length - SYSTEM_FILE_SUFFIX.Length) });
                    }
                }
                else if (File.Exists(FilePath))
                {
                    // For a single file the name is cut at the last underscore: db_srv_System.txt
                    // gives db_srv_System, then db_srv. With no underscore, or one only at
                    // position 0, the whole name without extension is used.
                    string name = Path.GetFileNameWithoutExtension(FilePath);
                    int idx = name.LastIndexOf('_');
                    targets.Add(new string[] { Path.GetDirectoryName(FilePath), (idx > 0) ? name.Substring(0, idx) : name });
                }
                // Also reached when FilePath is neither an existing folder nor an existing file,
                // or when the folder holds no *_System.txt.
                if (targets.Count == 0)
                {
                    return VirtResult.NOT_FOUND;
                }

                // A null list is replaced with an empty one of the dataset's schema; because the
                // parameter is ref, the caller receives the new table.
                if (dtServerList == null)
                {
                    dtServerList = new SzDs().DtServerList;
                }
                foreach (string[] t in targets)
                {
                    // Normalizes the folder to end in exactly one separator: C:\data\ and C:\data
                    // both become C:\data plus the separator, so folder + server name forms the
                    // file prefix.
                    string folder = t[0].TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                    string group = "-";
                    // Deleted rows are skipped because reading their fields throws; a server
                    // already listed keeps its Group value, a new one gets "-".
                    DataRow old = dtServerList.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && (string)r["SrvName"] == t[1]);
                    if (old != null && dtServerList.Columns.Contains("Group"))
                    {
                        group = old["Group"].ToString();
                    }
                    VirtInputDataFile input = new VirtInputDataFile(ActionName, group, t[1], folder);
                    VirtResult ret = input.InputDataFromFile();
                    // Processing stops at the first failing server; servers imported before it
                    // stay in the list, and nothing is saved.
                    if (ret != VirtResult.SUCCESS)
                    {
                        VirtLog.Trace(LogType.Ope, LogLevel.Error, VirtLog._FncLine() + "Import failed: " + folder + t[1] + " ret=" + ret);
                        return ret;
                    }
                    SetServerListRow(ActionName, t[1], dtServerList);
                }
                if (Save)
                {
                    // An empty old name prevents any copy. The details cover every server read
                    // from the action's data, not only those imported in this call.
                    return SaveSizingAction(ActionName, "", ref dtServerList, Condition, dtResult, ImportedDetails(ActionName), true);
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// 取込データからサーバ一覧の1行を作る（CPU・メモリ・NIC・ディスクの平均と最大）
        /// </summary>
        private void SetServerListRow(string ActionName, string SrvName, DataTable dtServerList)
        {
            // Re-reads all of the action's imported files on each call, so the row reflects
            // everything on disk, not only the last import.
            VirtSrvPfmDataSet pf = new VirtSrvPfmDataSet();
            pf.SizingActionName = ActionName;
            pf.ReadAllFiles();
            VirtSrvPfmDataSet.DtServerInfoRow info = pf.DtServerInfo.FirstOrDefault(r => r.ServerName == SrvName);
            // A server not found in the imported data leaves the list untouched.
            if (info == null)
            {
                return;
            }
            int id = info.IdServer;
            // One value per sample: CPU as system plus user percent, memory as total minus free
            // MB, NIC as received plus sent kB, disk as read plus write kB.
            float[] cpu = pf.DtCpuPerform.Where(r => r.IdServer == id).Select(r => r.SysPercent + r.UsrPercent).ToArray();
            float[] mem = pf.DtMemPerform.Where(r => r.IdServer == id).Select(r => r.MemTotalMB - r.MemFreeMB).ToArray();
            float[] nic = pf.DtNicPerform.Where(r => r.IdServer == id).Select(r => r.RxkB + r.TxkB).ToArray();
            float[] dsk = pf.DtDskPerform.Where(r => r.IdServer == id).Select(r => r.IopsRdkB + r.IopsWtkB).ToArray();
            // The largest bandwidth over all of the server's NIC samples goes into the NicGHz
            // column, and 0 when there are none.
            float band = pf.DtNicPerform.Where(r => r.IdServer == id).Select(r => r.BandWidth).DefaultIfEmpty(0).Max();

            // The lookup again skips deleted rows; a server name that is already listed is updated
            // in place instead of being added twice.
            DataRow row = dtServerList.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && (string)r["SrvName"] == SrvName);
            bool isNew = (row == null);
            if (isNew)
            {
                row = dtServerList.NewRow();
                row["SrvName"] = SrvName;
                row["IdServer"] = id;
            }
            row["CpuName"] = info.CpuName;
            row["CpuGHz"] = info.CpuGHz;
            row["CpuNum"] = info.CpuNum;
            row["CpuAvr"] = Avr(cpu);
            row["CpuMax"] = Max(cpu);
            row["MemMb"] = (float)info.MemMb;
            row["MemAvr"] = Avr(mem);
            row["MemMax"] = Max(mem);
            row["NicGHz"] = band;
            row["NicNum"] = info.NicNum;
            row["NicAvr"] = Avr(nic);
            row["NicMax"] = Max(nic);
            // HbaNum counts the server's disk information rows, not HBA adapters.
            row["HbaNum"] = pf.DtDskInfo.Count(r => r.IdServer == id);
            row["HbaAvr"] = Avr(dsk);
            // HbaMax may be a read-only column: a new row gets it before joining the table, while
            // an existing row needs ReadOnly lifted only for the assignment and then restored to
            // its previous setting.
            if (isNew)
            {
                row["HbaMax"] = Max(dsk);
                dtServerList.Rows.Add(row);
            }
            else
            {
                bool ro = dtServerList.Columns["HbaMax"].ReadOnly;
                dtServerList.Columns["HbaMax"].ReadOnly = false;
                row["HbaMax"] = Max(dsk);
                dtServerList.Columns["HbaMax"].ReadOnly = ro;
            }
        }

        /// <summary>
        /// Both helpers return 0 for an empty sample array, where Average and Max on an empty
        /// sequence would throw.
        /// </summary>
        private static float Avr(float[] v) { return (v.Length == 0) ? 0 : v.Average(); }
        private static float Max(float[] v) { return (v.Length == 0) ? 0 : v.Max(); }

        /// <summary>
        /// 取込データのNIC・ディスク毎の使用量
        /// </summary>
        private IFDetailList ImportedDetails(string ActionName)
        {
            // Builds the same server, NIC and disk nesting that SaveSizingAction flattens, taken
            // per device from the imported data.
            IFDetailList list = new IFDetailList();
            list.DetailList = new List<IFDetail>();
            VirtSrvPfmDataSet pf = new VirtSrvPfmDataSet();
            pf.SizingActionName = ActionName;
            pf.ReadAllFiles();
            foreach (VirtSrvPfmDataSet.DtServerInfoRow s in pf.DtServerInfo)
            {
                IFDetail d = new IFDetail();
                d.ServerName = s.ServerName;
                d.NICDetailList = new List<NICDetail>();
                d.DiskDetailList = new List<DiskDetail>();
                foreach (VirtSrvPfmDataSet.DtNicInfoRow n in pf.DtNicInfo.Where(x => x.IdServer == s.IdServer))
                {
                    // Samples are matched by both server id and NIC id so that each NIC gets its
                    // own average and maximum of received plus sent kB.
                    float[] v = pf.DtNicPerform.Where(x => x.IdServer == s.IdServer && x.IdNic == n.IdNic).Select(x => x.RxkB + x.TxkB).ToArray();
                    NICDetail nd = new NICDetail();
                    nd.NICName = n.IfName;
                    nd.NICBand = pf.DtNicPerform.Where(x => x.IdServer == s.IdServer && x.IdNic == n.IdNic).Select(x => x.BandWidth).DefaultIfEmpty(0).Max();
                    nd.NICUsageAve = Avr(v);
                    nd.NICUsageMax = Max(v);
                    d.NICDetailList.Add(nd);
                }
                foreach (VirtSrvPfmDataSet.DtDskInfoRow k in pf.DtDskInfo.Where(x => x.IdServer == s.IdServer))
                {
                    float[] v = pf.DtDskPerform.Where(x => x.IdServer == s.IdServer && x.IdDsk == k.IdDsk).Select(x => x.IopsRdkB + x.IopsWtkB).ToArray();
                    DiskDetail dd = new DiskDetail();
                    dd.DiskName = k.DevName;
                    dd.DiskCapacity = k.DiskCapacity;
                    dd.DiskUsageAve = Avr(v);
                    dd.DiskUsageMax = Max(v);
                    d.DiskDetailList.Add(dd);
                }
                list.DetailList.Add(d);
            }
            return list;
        }

        /// <summary>
        /// Server names come from NIC rows first, then disk rows, keeping first appearance with
        /// duplicates removed. A server with neither kind of row does not appear in the result.
        /// </summary>
        private static IFDetailList ToDetailList(SzDs ds)
        {
            IFDetailList list = new IFDetailList();
            list.DetailList = new List<IFDetail>();
            foreach (string srv in ds.DtNicList.Select(r => r.SrvName).Concat(ds.DtDiskList.Select(r => r.SrvName)).Distinct())
            {
                IFDetail d = new IFDetail();
                d.ServerName = srv;
                d.NICDetailList = ds.DtNicList.Where(r => r.SrvName == srv)
                    .Select(r => new NICDetail { NICName = r.NicName, NICBand = r.Band, NICUsageAve = r.Ave, NICUsageMax = r.Max }).ToList();
                d.DiskDetailList = ds.DtDiskList.Where(r => r.SrvName == srv)
                    .Select(r => new DiskDetail { DiskName = r.DiskName, DiskCapacity = r.CapaGb, DiskUsageAve = r.Ave, DiskUsageMax = r.Max }).ToList();
                list.DetailList.Add(d);
            }
            return list;
        }

        #endregion

        #region 適合化

        /// <summary>
        /// Clears the table first so the dataset always holds exactly one condition row. Null
        /// strings are stored as "", and the second column is always written as "".
        /// </summary>
        private static void SetCondition(SzDs ds, SizingCondition c)
        {
            ds.DtSzCondCom.Clear();
            ds.DtSzCondCom.AddDtSzCondComRow(c.SizingActionName ?? "", "", c.DestinationBladeName ?? "", c.CPUName ?? "", c.NumofCPU,
                c.EnableHT, c.MemorySizePerUnit, c.NumofMemoryUnit, c.FlgSmGrpSmBd, c.FlgDfGrpDfBd,
                c.NICName ?? "", c.NumofNIC, c.HBAName ?? "", c.NumofHBA, c.IsTrgtCPU, c.IsTrgtMemory, c.IsTrgtNIC, c.IsTrgtHBA,
                c.ThrshldUsgCPU, c.ThrshldUsgMemory, c.ThrshldUsgNIC, c.ThrshldUsgHBA);
        }

        /// <summary>
        /// 適合化（サーバ一覧の対象サーバを、条件の移行先ブレードのLPARへ割り付ける）
        /// </summary>
        public VirtResult DoSizing(SizingCondition Condition, DataTable dtServerList, out DataSet dsResult)
        {
            // Like the load methods, the result dataset is handed out before the try, so a failed
            // run still returns a dataset holding the condition and whatever was merged.
            SzDs ds = new SzDs();
            dsResult = ds;
            try
            {
                if (dtServerList == null)
                {
                    return VirtResult.INVALID_PARAM;
                }
                SetCondition(ds, Condition);
                ds.DtServerList.Merge(dtServerList, false, MissingSchemaAction.Ignore);
                // AcceptChanges marks all merged rows as Unchanged before VirtSizingFirst works on
                // the dataset.
                ds.AcceptChanges();
                VirtSizing.VirtSizing sz = new VirtSizing.VirtSizing();
                return sz.VirtSizingFirst(ref ds);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// 条件の選択肢
        /// </summary>
        public VirtResult GetSizingConditionChoices(out SizingConditionChoices Choices)
        {
            Choices = new SizingConditionChoices();
            Choices.GroupMark = VirtConst.GroupMark;
            Choices.RateSrc = VirtConst.RateSrc;
            Choices.RateDes = VirtConst.RateDes;
            Choices.SizType = VirtConst.SizType;
            Choices.ClusterGrpMark = VirtConst.ClusterGrpMark;
            // Highest BladeNum over all blade specs, or 1 when the list is empty.
            short chassis = VirtConst.BladeList.Select(b => b.BladeNum).DefaultIfEmpty((short)1).Max();
            // The chassis list is "-" followed by "0" to "7". The blade list is "-" followed by 0
            // up to chassis - 1: a highest BladeNum of 4 gives "-", "0", "1", "2", "3".
            Choices.ChassisNo = new[] { "-" }.Concat(Enumerable.Range(0, 8).Select(i => i.ToString())).ToArray();
            Choices.BladeNo = new[] { "-" }.Concat(Enumerable.Range(0, chassis).Select(i => i.ToString())).ToArray();
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 移行先ブレードの一覧
        /// </summary>
        public VirtResult GetDestinationBladeInfo(out List<DestinationBladeInfo> list)
        {
            list = new List<DestinationBladeInfo>();
            foreach (VirtConst.BladeSpec b in VirtConst.BladeList)
            {
                DestinationBladeInfo d = new DestinationBladeInfo();
                d.BladeName = b.Name;
                d.Cpulst = new List<CpuInfo>();
                // One row per CPU of the blade, in the blade's order: column 0 holds the CPU name
                // and column 1 its family, matching Cpulst entry by entry.
                d.CPUName = new string[b.Cpu.Length, 2];
                for (int i = 0; i < b.Cpu.Length; i++)
                {
                    VirtConst.CpuSpec c = VirtConst.CpuList.Find(x => x.Name == b.Cpu[i]);
                    d.Cpulst.Add(new CpuInfo { CPUName = c.Name, CPUFamName = c.Family, ThreadCnt = c.ThreadCnt });
                    d.CPUName[i, 0] = c.Name;
                    d.CPUName[i, 1] = c.Family;
                }
                d.MemorySizePerUnit = b.DimmGb;
                // Each socket count multiplies every DIMM unit count: DimmUnits {2, 4} with 2
                // sockets gives memory unit choices {4, 8}.
                d.CpuMemlst = b.CpuSockets.Select(n => new CpuMemInfo { NumofCPU = n, NumofMemoryUnit = b.DimmUnits.Select(u => (short)(u * n)).ToArray() }).ToList();
                // Every NIC offered gets a fixed count of 4, and every HBA a fixed count of 2.
                d.Niclst = b.Nic.Select(n => new NicInfo { NICName = n, NumofNIC = 4 }).ToList();
                d.Hbalst = b.Hba.Select(h => new HbaInfo { HBAName = h, NumofHBA = 2 }).ToList();
                list.Add(d);
            }
            return VirtResult.SUCCESS;
        }

        #endregion
    }
}
