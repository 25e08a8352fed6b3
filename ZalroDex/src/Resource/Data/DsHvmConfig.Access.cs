/*
 * Reads and writes HVM configuration rows held in this typed DataSet: chassis, HVM and LPAR rows,
 * plus many per-HVM lists such as firmware versions, virtual NIC/FC assignments, memory and
 * status. Most methods build a row predicate, either with ByHvm/ByHvmLpar or with a lambda on
 * column names, and pass it to the shared helpers RowsOf, GetRscList, SetRscRow, SetColumns and
 * RemoveRows, which turn rows into resource objects and back. The nested table partials add
 * per-table lookups and upserts through CopyFromRow/CopyToRow. The outer methods also convert
 * chassis and HVM records into viewer data objects. GetHvmDs, ClearWithOutHvmLpar, SetLPAR,
 * GetLPAR and GetLPARList take the reader or writer lock here and release it in finally; the two
 * writers save with SaveAuto before the lock is freed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZalroDex.Resource.Data
{
    using ZalroDex.Common;
    using ZalroDex.Viewer.Common;

    /// <summary>
    /// DsHvmConfig の表ごとの取得/設定 (リソースクラス単位)
    /// </summary>
    public partial class DsHvmConfig
    {
        #region 表ごとの変換

        public partial class DtHvmDataTable
        {
            /// <summary>
            /// Existence check on the HvmIP lookup; the outer isHvmExist forwards to it.
            /// </summary>
            public bool isHVMExist(string HVM_IP)
            {
                return FindByHvmIP(HVM_IP) != null;
            }

            /// <summary>
            /// LPAR番号が 1～最大LPAR数 の範囲か
            /// </summary>
            public bool isValidLparNum(string HVM_IP, int LparNo)
            {
                // An unknown HVM is treated as invalid rather than as "no limit".
                DtHvmRow row = FindByHvmIP(HVM_IP);
                if (row == null)
                {
                    return false;
                }
                // Lower bound is always 1. There is no upper bound when MaxLparCount is DBNull or
                // not positive. Example: Max 16 gives true for 16 and false for 17; Max 0 gives
                // true for 99; LparNo 0 is always false. IsNull is checked first so the typed
                // MaxLparCount getter is not read on a null cell.
                return (LparNo >= 1) && (row.IsNull(MaxLparCountColumn) || row.MaxLparCount <= 0 || LparNo <= row.MaxLparCount);
            }
        }

        public partial class DtPhyIoDeviceDataTable
        {
            /// <summary>
            /// Builds a new CRscPhyIoDevice from the given row through the shared CopyFromRow
            /// helper.
            /// </summary>
            public CRscPhyIoDevice GetData(DtPhyIoDeviceRow row)
            {
                return CopyFromRow<CRscPhyIoDevice>(row);
            }

            /// <summary>
            /// Copies the object's values onto an existing row; the caller supplies the row and is
            /// responsible for adding it to the table.
            /// </summary>
            public void SetData(CRscPhyIoDevice PIO, DtPhyIoDeviceRow row)
            {
                CopyToRow(PIO, row);
            }

            /// <summary>
            /// Keyed lookup on the three columns in the order HVM IP, PCI number, port number; true
            /// when a row exists.
            /// </summary>
            public bool isRegistrerd(string HVM_IP, string PciNo, string PortNo)
            {
                return FindByHvmIPPciNoPortNo(HVM_IP, PciNo, PortNo) != null;
            }
        }

        public partial class DtPhyIoAssignDataTable
        {
            /// <summary>
            /// Overwrites an existing assignment row from the object; no lookup or insert happens
            /// here.
            /// </summary>
            public void SetData(CRscPhyIoDevAssign IOA, DtPhyIoAssignRow row)
            {
                CopyToRow(IOA, row);
            }
        }

        public partial class DtVNicSegmentDataTable
        {
            public CRscVnicSegStatus GetData(DtVNicSegmentRow row)
            {
                return CopyFromRow<CRscVnicSegStatus>(row);
            }
        }

        public partial class DtLparIpDataTable
        {
            /// <summary>
            /// Returns every LPAR IP row of one HVM, each copied into a new CRscLparIP; an unknown
            /// HVM gives an empty list.
            /// </summary>
            public List<CRscLparIP> GetData(string HVM_IP)
            {
                return RowsOf(this, ByHvm(HVM_IP)).Select(r => CopyFromRow<CRscLparIP>(r)).ToList();
            }

            public void SetData(CRscLparIP IP)
            {
                // Upsert keyed by HvmIP + LparNo + MAC. Static Equals compares boxed values, so
                // the column type must match the object's field type, and a DBNull cell never
                // equals a null field. If several rows match, only the first is updated.
                DataRow row = RowsOf(this, r => Equals(r["HvmIP"], IP.HvmIP) && Equals(r["LparNo"], IP.LparNo) && Equals(r["MAC"], IP.MAC)).FirstOrDefault();
                if (row == null)
                {
                    // A new row is filled before Rows.Add so that constraints are checked against
                    // complete values when it joins the table.
                    row = NewRow();
                    CopyToRow(IP, row);
                    Rows.Add(row);
                }
                else
                {
                    CopyToRow(IP, row);
                }
            }
        }

        public partial class DtLogCpuConfigDataTable
        {
            /// <summary>
            /// All logical-CPU rows for one HVM, across all of its LPARs, copied into new objects.
            /// </summary>
            public List<CRscLogCpuConfig> GetData(string HVM_IP)
            {
                return RowsOf(this, ByHvm(HVM_IP)).Select(r => CopyFromRow<CRscLogCpuConfig>(r)).ToList();
            }

            public void SetData(CRscLogCpuConfig LCPU)
            {
                // Same upsert pattern as DtLparIp, keyed by HvmIP + LparNo + LCpuNo.
                DataRow row = RowsOf(this, r => Equals(r["HvmIP"], LCPU.HvmIP) && Equals(r["LparNo"], LCPU.LparNo) && Equals(r["LCpuNo"], LCPU.LCpuNo)).FirstOrDefault();
                if (row == null)
                {
                    row = NewRow();
                    CopyToRow(LCPU, row);
                    Rows.Add(row);
                }
                else
                {
                    CopyToRow(LCPU, row);
                }
            }
        }

        public partial class DtFcBootFuncDataTable
        {
            public CRscFcBootFunc GetData(string HVM_IP, string Location, string PortNo, string VfcID)
            {
                // The Location argument is matched against the "Slot" column; all four values must
                // match exactly, including type.
                DataRow row = RowsOf(this, r => Equals(r["HvmIP"], HVM_IP) && Equals(r["Slot"], Location)
                                             && Equals(r["PortNo"], PortNo) && Equals(r["VfcId"], VfcID)).FirstOrDefault();
                // Returns null instead of an empty object when nothing matches.
                return (row == null) ? null : CopyFromRow<CRscFcBootFunc>(row);
            }
        }

        public partial class DtLparRow
        {
            public DtPhyIoAssignRow[] GetDtPhyIoAssignRows()
            {
                // The relation is looked up by name; when the dataset has no such relation an
                // empty array is returned instead of calling GetChildRows with null.
                if (this.Table.ChildRelations["FK_DtLpar_DtPhyIoAssign"] == null)
                {
                    return new DtPhyIoAssignRow[0];
                }
                return (DtPhyIoAssignRow[])base.GetChildRows(this.Table.ChildRelations["FK_DtLpar_DtPhyIoAssign"]);
            }
        }

        #endregion

        #region シャーシ

        /// <summary>
        /// Filters DtChassis on the serial number column and tests whether the filtered row set is
        /// non-empty.
        /// </summary>
        public bool isChassisExist(string Chassis_SN)
        {
            return RowsOf(DtChassis, r => Equals(r["Chassis_SerialNumber"], Chassis_SN)).Count != 0;
        }

        /// <summary>
        /// Packs the arguments into a CRscChassis and hands it to SetRscRow with
        /// Chassis_SerialNumber as the only key column name.
        /// </summary>
        public VirtResult SetChassis(string Chassis_SN, string ChassisID, string Type, int MaxBladeCount, string SvpIpAddr, string PowerStatus)
        {
            CRscChassis c = new CRscChassis();
            c.Chassis_SerialNumber = Chassis_SN;
            c.ChassisID = ChassisID;
            c.Type = Type;
            c.MaxBladeCount = MaxBladeCount;
            c.SvpIpAddr = SvpIpAddr;
            c.PowerStatus = PowerStatus;
            return SetRscRow(DtChassis, c, "Chassis_SerialNumber");
        }

        /// <summary>
        /// Removes every DtChassis row whose serial matches; the result code comes from RemoveRows.
        /// </summary>
        public VirtResult RemoveChassis(string Chassis_SN)
        {
            return RemoveRows(DtChassis, r => Equals(r["Chassis_SerialNumber"], Chassis_SN));
        }

        /// <summary>
        /// Two-step lookup: HVM row first, then the chassis named by that row's
        /// Chassis_SerialNumber. Null when either step finds nothing.
        /// </summary>
        public CRscChassis GetRscChassisByHVM(string HVM_IP)
        {
            CRscHvm hvm = GetRscHvmData(HVM_IP);
            if (hvm == null)
            {
                return null;
            }
            return GetRscList<CRscChassis>(DtChassis, r => Equals(r["Chassis_SerialNumber"], hvm.Chassis_SerialNumber)).FirstOrDefault();
        }

        /// <summary>
        /// Name is filled from ChassisID as well as ChassisID itself, and the stored type text is
        /// converted through VirtLib.ChgChassieType.
        /// </summary>
        private CChassisData ToChassisData(CRscChassis c)
        {
            CChassisData d = new CChassisData();
            d.ID = MakeChassis_ObjID(c.Chassis_SerialNumber);
            d.ChassisID = c.ChassisID;
            d.Name = c.ChassisID;
            d.SerialNo = c.Chassis_SerialNumber;
            d.Type = VirtLib.ChgChassieType(c.Type);
            d.MaxBladeCnt = c.MaxBladeCount;
            d.SvpIP = c.SvpIpAddr;
            return d;
        }

        public List<CChassisData> GetChassisList()
        {
            // The always-true predicate selects every chassis row.
            return GetRscList<CRscChassis>(DtChassis, r => true).Select(c => ToChassisData(c)).ToList();
        }

        public VirtResult GetChassisDataBySN(string Chassis_SN, out CChassisData c)
        {
            c = null;
            // When serial numbers repeat, only the first matching row is converted.
            CRscChassis rc = GetRscList<CRscChassis>(DtChassis, r => Equals(r["Chassis_SerialNumber"], Chassis_SN)).FirstOrDefault();
            if (rc == null)
            {
                return VirtResult.NOT_FOUND;
            }
            c = ToChassisData(rc);
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Collects the chassis of each given HVM without duplicates. IPs with no HVM row or no
        /// chassis row are skipped, and the result is always SUCCESS. Example: three IPs where two
        /// sit on chassis A and one has no HVM row give a single entry for A.
        /// </summary>
        public VirtResult GetChassisByHvmIp(List<string> LstHvmIp, out List<CChassisData> list)
        {
            list = new List<CChassisData>();
            foreach (string ip in LstHvmIp)
            {
                CRscChassis c = GetRscChassisByHVM(ip);
                // Duplicates are detected by comparing SerialNo of the entries already built with
                // the chassis serial.
                if (c != null && !list.Any(x => x.SerialNo == c.Chassis_SerialNumber))
                {
                    list.Add(ToChassisData(c));
                }
            }
            return VirtResult.SUCCESS;
        }

        #endregion

        #region HVM

        /// <summary>
        /// Delegates to the table's keyed HvmIP lookup.
        /// </summary>
        public bool isHvmExist(string HVM_IP)
        {
            return DtHvm.isHVMExist(HVM_IP);
        }

        public VirtResult SetHVM(CRscHvm Hvm)
        {
            // HvmIP is the only key column name passed to SetRscRow.
            return SetRscRow(DtHvm, Hvm, "HvmIP");
        }

        public CRscHvm GetRscHvmData(string HVM_IP)
        {
            // First HVM row matching the IP, or null.
            return GetRscList<CRscHvm>(DtHvm, ByHvm(HVM_IP)).FirstOrDefault();
        }

        /// <summary>
        /// Converts an HVM record to a viewer object in two passes. Reflection first copies every
        /// public field that exists in both types under the same name and with the same type,
        /// skipping constants. Explicit assignments then fill the fields whose names differ.
        /// Because the explicit assignments come last, they win over anything the reflection pass
        /// set. Only fields are copied, not properties.
        /// </summary>
        private CHvmData ToHvmData(CRscHvm h)
        {
            CHvmData d = new CHvmData();
            foreach (System.Reflection.FieldInfo f in typeof(CRscHvm).GetFields())
            {
                System.Reflection.FieldInfo t = typeof(CHvmData).GetField(f.Name);
                if (t != null && t.FieldType == f.FieldType && !t.IsLiteral)
                {
                    t.SetValue(d, f.GetValue(h));
                }
            }
            // ID comes from MakeHVM_ObjID, and Name is the IP itself.
            d.ID = MakeHVM_ObjID(h.HvmIP);
            d.Name = h.HvmIP;
            d.SerialNo = h.Chassis_SerialNumber;
            d.BladeSerialNo = h.Blade_SerialNumber;
            d.BladeCnt = h.BladeCount;
            d.MaxLPARCnt = h.MaxLparCount;
            d.Timezone = h.TimeZone;
            return d;
        }

        public CHvmData GetHvmData(string HVM_IP)
        {
            CRscHvm h = GetRscHvmData(HVM_IP);
            return (h == null) ? null : ToHvmData(h);
        }

        public List<CHvmData> GetHVMList(string Chassis_SN)
        {
            // Every HVM whose Chassis_SerialNumber matches, converted; empty list when none match.
            return GetRscList<CRscHvm>(DtHvm, r => Equals(r["Chassis_SerialNumber"], Chassis_SN)).Select(h => ToHvmData(h)).ToList();
        }

        public VirtResult GetHVMList(out List<CHvmData> list)
        {
            // Converts every HVM row and always reports SUCCESS, even when the table is empty.
            list = GetRscList<CRscHvm>(DtHvm, r => true).Select(h => ToHvmData(h)).ToList();
            return VirtResult.SUCCESS;
        }

        public VirtResult GetHvmData(string Chassis_SN, int Location, out CHvmData hvm)
        {
            // Location is compared as a boxed int, so the column must hold int values for a match.
            // The first matching HVM wins.
            hvm = GetRscList<CRscHvm>(DtHvm, r => Equals(r["Chassis_SerialNumber"], Chassis_SN) && Equals(r["Location"], Location))
                  .Select(h => ToHvmData(h)).FirstOrDefault();
            return (hvm == null) ? VirtResult.NOT_FOUND : VirtResult.SUCCESS;
        }

        public VirtResult GetMaxLparCnt(string HVM_IP, out int LparCnt)
        {
            // LparCnt stays 0 when the HVM is not found, so callers should check the result code.
            LparCnt = 0;
            CRscHvm h = GetRscHvmData(HVM_IP);
            if (h == null)
            {
                return VirtResult.NOT_FOUND;
            }
            LparCnt = h.MaxLparCount;
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 指定HVMの情報だけを持つ DsHvmConfig の複製を作る
        /// </summary>
        public VirtResult GetHvmDs(string HVM_IP, out DsHvmConfig HvmDs)
        {
            // HvmDs stays null on lock timeout and on NOT_FOUND.
            HvmDs = null;
            if (!GetLock_R())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // Returning inside try still runs the finally block, so the reader lock is
                // released on every path.
                if (!isHvmExist(HVM_IP))
                {
                    return VirtResult.NOT_FOUND;
                }
                // Copy duplicates both schema and data, so removals below affect only the copy.
                HvmDs = (DsHvmConfig)this.Copy();
                // Constraints are off while rows are removed table by table, so foreign-key checks
                // do not fire against a half-pruned state; setting the flag back to true
                // re-validates the whole copy.
                HvmDs.EnforceConstraints = false;
                foreach (DataTable t in HvmDs.Tables)
                {
                    // Tables without an HvmIP column, such as chassis data, are kept in full in
                    // the copy.
                    if (t.Columns.Contains("HvmIP"))
                    {
                        foreach (DataRow r in RowsOf(t, r => !Equals(r["HvmIP"], HVM_IP)))
                        {
                            t.Rows.Remove(r);
                        }
                    }
                }
                HvmDs.EnforceConstraints = true;
            }
            finally
            {
                FreeLock_R();
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult RemoveHVM(string HVM_IP)
        {
            return RemoveRows(DtHvm, ByHvm(HVM_IP));
        }

        /// <summary>
        /// HVM・LPAR 以外の指定HVMの情報を消す (利用者が設定したマイグレーションパスは残す)
        /// </summary>
        public VirtResult ClearWithOutHvmLpar(string HVM_IP)
        {
            // Writer lock, because rows are deleted and then saved.
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                foreach (DataTable t in Tables)
                {
                    // HVM, LPAR, chassis and migration path rows survive; any other table that has
                    // an HvmIP column loses that HVM's rows.
                    if (t == DtHvm || t == DtLpar || t == DtChassis || t == DtMigraPath || !t.Columns.Contains("HvmIP"))
                    {
                        continue;
                    }
                    foreach (DataRow r in RowsOf(t, ByHvm(HVM_IP)))
                    {
                        t.Rows.Remove(r);
                    }
                }
                // Saves while the writer lock is still held; the save result becomes the method
                // result.
                return SaveAuto();
            }
            finally
            {
                FreeLock_W();
            }
        }

        /// <summary>
        /// LPAR番号が最大LPAR数を超えるLPARを消す
        /// </summary>
        public VirtResult TrimLparByNo(string HVM_IP, int MaxLparCount)
        {
            // Removes only DtLpar rows. The (int) cast unboxes the cell and throws if the cell is
            // not a boxed int. Example: MaxLparCount 8 removes LPARs 9 and above and keeps 1–8.
            return RemoveRows(DtLpar, r => Equals(r["HvmIP"], HVM_IP) && (int)r["LparNo"] > MaxLparCount);
        }

        public VirtResult ChangeHVMIP(string OldIP, string NewIP)
        {
            // Rewrites the HvmIP column of the DtHvm rows currently matching OldIP.
            return SetColumns(DtHvm, ByHvm(OldIP), "HvmIP", NewIP);
        }

        public VirtResult ChangeHVMSrcIP(string HVM_IP, string SrcIP)
        {
            return SetColumns(DtHvm, ByHvm(HVM_IP), "ConnectLocalIP", SrcIP);
        }

        public VirtResult SetHVMLaseRfreshFail(string HVM_IP, string ErrMsg)
        {
            // Records the refresh time as local-time text. In a .NET custom format "/" and ":" are
            // the current culture's date and time separators, so the text depends on the culture.
            return SetColumns(DtHvm, ByHvm(HVM_IP), "LastRefreshTime", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), "LastRefreshErrorMsg", ErrMsg);
        }

        public VirtResult SetFwUpAccount(CHvmData h)
        {
            // User and password are written together, taken from the given CHvmData and matched by
            // its HvmIP.
            return SetColumns(DtHvm, ByHvm(h.HvmIP), "FwUpdateUser", h.FwUpdateUser, "FwUpdatePass", h.FwUpdatePass);
        }

        public VirtResult SetFwUpdateTime(CHvmData h)
        {
            return SetColumns(DtHvm, ByHvm(h.HvmIP), "FwUpdateTime", h.FwUpdateTime);
        }

        public VirtResult SetRebootTime(CHvmData h)
        {
            return SetColumns(DtHvm, ByHvm(h.HvmIP), "RebootTime", h.RebootTime);
        }

        public VirtResult SetPasswdExpiry(string HVM_IP, string Expiry)
        {
            return SetColumns(DtHvm, ByHvm(HVM_IP), "PasswdExpiry", Expiry);
        }

        public VirtResult SetSystemTime(string HVM_IP, string SystemTime, string TimeZone)
        {
            return SetColumns(DtHvm, ByHvm(HVM_IP), "SystemTime", SystemTime, "TimeZone", TimeZone);
        }

        public VirtResult SetHvmDateAndTimeCheckTime(string HVM_IP, int Time)
        {
            // Stores the int as given in DateTimeCheckTime.
            return SetColumns(DtHvm, ByHvm(HVM_IP), "DateTimeCheckTime", Time);
        }

        public VirtResult SetHvmFirstMigraPath(string HVM_IP, string PathID)
        {
            // Stores the path ID in the HVM row's MigraPath column.
            return SetColumns(DtHvm, ByHvm(HVM_IP), "MigraPath", PathID);
        }

        #endregion

        #region LPAR

        public VirtResult SetLPAR(CRscLpar Lpar)
        {
            if (!GetLock_W())
            {
                // Lock timeout is returned before any data is touched.
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // Any exception from the table update or the save is logged and reported as
                // INVALID_DATA; the writer lock is still released in finally.
                DtLpar.SetLparData(Lpar);
                return SaveAuto();
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "DsHvmConfig.SetLPAR");
                return VirtResult.INVALID_DATA;
            }
            finally
            {
                FreeLock_W();
            }
        }

        /// <summary>
        /// Returns null both on lock timeout and when no row exists, so callers cannot tell the two
        /// apart.
        /// </summary>
        public CRscLpar GetLPAR(string HVM_IP, int LparNo)
        {
            if (!GetLock_R())
            {
                return null;
            }
            try
            {
                // The keyed lookup takes the LPAR number first, then the HVM IP.
                DtLparRow row = DtLpar.FindByLparNoHvmIP(LparNo, HVM_IP);
                return (row == null) ? null : DtLpar.GetData(row);
            }
            finally
            {
                FreeLock_R();
            }
        }

        public List<CRscLpar> GetLPARList(string HVM_IP)
        {
            List<CRscLpar> list = new List<CRscLpar>();
            // On lock timeout the empty list is returned, so an empty result can also mean the
            // lock was not obtained.
            if (!GetLock_R())
            {
                return list;
            }
            try
            {
                // Sorted by LPAR number ascending. Each row is cast to DtLparRow for the table's
                // GetData.
                foreach (DtLparRow row in RowsOf(DtLpar, ByHvm(HVM_IP)).OrderBy(r => (int)r["LparNo"]))
                {
                    list.Add(DtLpar.GetData(row));
                }
            }
            finally
            {
                FreeLock_R();
            }
            return list;
        }

        public VirtResult SetLparAccountData(CRscLpar Lpar)
        {
            // Updates five account-related columns of the one LPAR selected by HvmIP + LparNo;
            // other columns stay as they are.
            return SetColumns(DtLpar, ByHvmLpar(Lpar.HvmIP, Lpar.LparNo), "OsType", Lpar.OsType, "IPAddress", Lpar.IPAddress,
                              "UserID", Lpar.UserID, "Password", Lpar.Password, "FShutdown", Lpar.FShutdown);
        }

        public VirtResult SetLparEfiBootOrderPath(CRscLpar Lpar)
        {
            // Path and update time are written in the same call so they stay paired.
            return SetColumns(DtLpar, ByHvmLpar(Lpar.HvmIP, Lpar.LparNo), "EfiBootOrderPath", Lpar.EfiBootOrderPath, "EfiPathUpdateTime", Lpar.EfiPathUpdateTime);
        }

        public VirtResult SetLpariSCSIPath(CRscLpar Lpar)
        {
            return SetColumns(DtLpar, ByHvmLpar(Lpar.HvmIP, Lpar.LparNo), "iSCSIDataPath", Lpar.iSCSIDataPath);
        }

        public VirtResult SetLparTimezone(string HVM_IP, int LparNo, string Timezone)
        {
            return SetColumns(DtLpar, ByHvmLpar(HVM_IP, LparNo), "LparTimeZone", Timezone);
        }

        #endregion

        #region HVMごとの一覧

        /// <summary>
        /// Each Set/Get pair below follows one pattern: Set passes the record and its key column
        /// names to SetRscRow, and Get filters the table by HVM (or HVM + LPAR) into a list of
        /// records.
        /// </summary>
        public VirtResult SetFwVersion(CRscFwVer r) { return SetRscRow(DtFwVersion, r, "HvmIP", "FwName"); }
        public VirtResult GetFwVersion(string HVM_IP, out List<CRscFwVer> list) { return GetRscList(DtFwVersion, ByHvm(HVM_IP), out list); }

        public VirtResult SetHvmRelateIp(CRscHvmRelateIp r) { return SetRscRow(DtHvmRelationIp, r, "HvmIP", "Type", "Name"); }
        public VirtResult GetHvmRelateIp(string HVM_IP, out List<CRscHvmRelateIp> list) { return GetRscList(DtHvmRelationIp, ByHvm(HVM_IP), out list); }

        public VirtResult SetProcGroup(CRscProcGroup r) { return SetRscRow(DtProcGroup, r, "HvmIP", "GroupNo"); }
        public VirtResult GetProcGroup(string HVM_IP, out List<CRscProcGroup> list) { return GetRscList(DtProcGroup, ByHvm(HVM_IP), out list); }

        public VirtResult SetPhyCpuConfig(CRscPhyCpuConfig r) { return SetRscRow(DtPhyCpuConfig, r, "HvmIP", "PCpuNo"); }
        public VirtResult GetPhyCpuConfig(string HVM_IP, out List<CRscPhyCpuConfig> list) { return GetRscList(DtPhyCpuConfig, ByHvm(HVM_IP), out list); }

        /// <summary>
        /// There is no table-level getter here; DtVNicSegment rows are read through
        /// GetVirtualSegCnt and DtVNicSegmentDataTable.GetData.
        /// </summary>
        public VirtResult SetVSeg(CRscVnicSegStatus r) { return SetRscRow(DtVNicSegment, r, "HvmIP", "SegmentID"); }

        public VirtResult SetVNICAssign(CRscVnicDevAssign r) { return SetRscRow(DtVNicAssign, r, "HvmIP", "LparNo", "VNicNum"); }
        public List<CRscVnicDevAssign> GetVNICAssignList(string HVM_IP) { return GetRscList<CRscVnicDevAssign>(DtVNicAssign, ByHvm(HVM_IP)); }
        public List<CRscVnicDevAssign> GetVNICAssignList(string HVM_IP, int LparNo) { return GetRscList<CRscVnicDevAssign>(DtVNicAssign, ByHvmLpar(HVM_IP, LparNo)); }
        public List<CRscVnicDevAssign> GetVNICAssign(string HVM_IP, int LparNo, string SegmentID)
        {
            // ByHvmLpar returns a predicate; it is invoked on the row and then combined with the
            // SegmentID match.
            return GetRscList<CRscVnicDevAssign>(DtVNicAssign, r => ByHvmLpar(HVM_IP, LparNo)(r) && Equals(r["SegmentID"], SegmentID));
        }

        public VirtResult SetVNICAll(CRscVnicAllMac r) { return SetRscRow(DtVNicAll, r, "HvmIP", "LparNo", "VNicNum"); }
        public List<CRscVnicAllMac> GetVNICAllList(string HVM_IP) { return GetRscList<CRscVnicAllMac>(DtVNicAll, ByHvm(HVM_IP)); }

        public VirtResult SetVFCAssign(CRscVfcDevAssign r) { return SetRscRow(DtVfcAssign, r, "HvmIP", "PciNo", "PortNo", "VfcID"); }
        public List<CRscVfcDevAssign> GetVFCAssignList(string HVM_IP) { return GetRscList<CRscVfcDevAssign>(DtVfcAssign, ByHvm(HVM_IP)); }
        public List<CRscVfcDevAssign> GetVFCAssignList(string HVM_IP, int LparNo) { return GetRscList<CRscVfcDevAssign>(DtVfcAssign, ByHvmLpar(HVM_IP, LparNo)); }
        public List<CRscVfcDevAssign> GetVFCAssignList(string HVM_IP, string PciNo, string PortNo)
        {
            // Selects all assignments on one physical port of one HVM, across LPARs.
            return GetRscList<CRscVfcDevAssign>(DtVfcAssign, r => Equals(r["HvmIP"], HVM_IP) && Equals(r["PciNo"], PciNo) && Equals(r["PortNo"], PortNo));
        }
        public CRscVfcDevAssign GetVFCAssign(string HVM_IP, int LparNo, string PciNo, string PortNo)
        {
            // First assignment of that LPAR on that port, or null.
            return GetRscList<CRscVfcDevAssign>(DtVfcAssign, r => ByHvmLpar(HVM_IP, LparNo)(r) && Equals(r["PciNo"], PciNo) && Equals(r["PortNo"], PortNo)).FirstOrDefault();
        }

        public VirtResult SetMemAssign(CRscMemAssign r) { return SetRscRow(DtMemAssign, r, "HvmIP", "OrgAddress"); }
        public VirtResult GetMemAssignList(string HVM_IP, out List<CRscMemAssign> list) { return GetRscList(DtMemAssign, ByHvm(HVM_IP), out list); }
        /// <summary>
        /// Clears every memory assignment row of the HVM, typically before fresh rows are stored
        /// with SetMemAssign.
        /// </summary>
        public VirtResult ClrMemAssignList(string HVM_IP) { return RemoveRows(DtMemAssign, ByHvm(HVM_IP)); }

        public VirtResult SetVComAssign(CRscVComAssign r) { return SetRscRow(DtVComAssign, r, "HvmIP", "VComNo"); }
        public VirtResult GetVComAssignList(string HVM_IP, out List<CRscVComAssign> list) { return GetRscList(DtVComAssign, ByHvm(HVM_IP), out list); }

        public VirtResult SetMaxValue(CRscMaxValue r) { return SetRscRow(DtMaxValue, r, "HvmIP", "Name"); }
        public VirtResult GetMaxValueList(string HVM_IP, out List<CRscMaxValue> list) { return GetRscList(DtMaxValue, ByHvm(HVM_IP), out list); }

        public VirtResult SetHvmFacilityMap(CRscHvmFacilityMap r) { return SetRscRow(DtHvmFacilityMap, r, "HvmIP", "Name"); }
        public VirtResult GetHvmFacilityMapList(string HVM_IP, out List<CRscHvmFacilityMap> list) { return GetRscList(DtHvmFacilityMap, ByHvm(HVM_IP), out list); }

        public VirtResult SetAvailableList(CRscHvmAvailableList r) { return SetRscRow(DtAvailableList, r, "HvmIP", "Name"); }
        public VirtResult GetAvailableList(string HVM_IP, out List<CRscHvmAvailableList> list) { return GetRscList(DtAvailableList, ByHvm(HVM_IP), out list); }

        public VirtResult SetFcBootFunc(CRscFcBootFunc r) { return SetRscRow(DtFcBootFunc, r, "HvmIP", "Slot", "PortNo", "VfcId"); }

        public VirtResult SetDateAndTimeValue(CRscDateAndTime r) { return SetRscRow(DtDateAndTime, r, "HvmIP", "LparNo"); }
        public VirtResult GetDateAndTimeValue(string HVM_IP, out List<CRscDateAndTime> list) { return GetRscList(DtDateAndTime, ByHvm(HVM_IP), out list); }

        public VirtResult SetHvmOptionValue(CRscHvmOption r) { return SetRscRow(DtHvmOption, r, "HvmIP"); }
        public VirtResult GetHvmOptionValue(string HVM_IP, out CRscHvmOption Opt)
        {
            List<CRscHvmOption> list;
            // The result code comes from GetRscList and is passed through unchanged.
            VirtResult ret = GetRscList(DtHvmOption, ByHvm(HVM_IP), out list);
            // 行が無い (オプション未取得) ときは Opt = null のまま成功: ConvertData が null を受ける
            Opt = list.FirstOrDefault();
            return ret;
        }

        public VirtResult SetPciDevMap(CRscPciDevMap r) { return SetRscRow(DtPciDevMap, r, "HvmIP", "LparNo", "No"); }
        public VirtResult GetPciDevMapList(string HVM_IP, int LparNo, out List<CRscPciDevMap> list) { return GetRscList(DtPciDevMap, ByHvmLpar(HVM_IP, LparNo), out list); }

        public VirtResult SetMigraPath(CRscMigraPath r) { return SetRscRow(DtMigraPath, r, "HvmIP", "PathID"); }
        public VirtResult GetMigraPathList(string HVM_IP, out List<CRscMigraPath> list) { return GetRscList(DtMigraPath, ByHvm(HVM_IP), out list); }
        /// <summary>
        /// Removes all migration paths of the HVM; ClearWithOutHvmLpar deliberately skips this
        /// table.
        /// </summary>
        public VirtResult ClrMigraPathList(string HVM_IP) { return RemoveRows(DtMigraPath, ByHvm(HVM_IP)); }

        public VirtResult SetLogCpuID(CRscLogCpuID r) { return SetRscRow(DtLogCpuID, r, "HvmIP", "LparNo", "InitialEAX"); }
        public VirtResult GetLogCpuIDList(string HVM_IP, out List<CRscLogCpuID> list) { return GetRscList(DtLogCpuID, ByHvm(HVM_IP), out list); }

        public VirtResult SetLparMigStatusValue(CRscLparMigratoinStatus r) { return SetRscRow(DtLparMigrationStatus, r, "HvmIP", "LparNo"); }
        public VirtResult GetLparMigStatusValue(string HVM_IP, int LparNo, out CRscLparMigratoinStatus s)
        {
            List<CRscLparMigratoinStatus> list;
            VirtResult ret = GetRscList(DtLparMigrationStatus, ByHvmLpar(HVM_IP, LparNo), out list);
            // 行が無い (HVMがマイグレーション情報を持たない) ときは未報告の既定値 ("*", -1) で成功
            s = list.FirstOrDefault() ?? new CRscLparMigratoinStatus { HvmIP = HVM_IP, LparNo = LparNo };
            return ret;
        }

        public VirtResult SetLparWwnSwStatusValue(CRscLparWwnSwStatus r) { return SetRscRow(DtLparWwnSwStatus, r, "HvmIP", "LparNo"); }
        public VirtResult GetLparWwnSwStatusValue(string HVM_IP, int LparNo, out CRscLparWwnSwStatus s)
        {
            List<CRscLparWwnSwStatus> list;
            VirtResult ret = GetRscList(DtLparWwnSwStatus, ByHvmLpar(HVM_IP, LparNo), out list);
            // Unlike the migration status getter above, this leaves s null when no row exists.
            s = list.FirstOrDefault();
            return ret;
        }

        public VirtResult SetMigrationFacilityMapValue(CRscMigrationFacilityMap r) { return SetRscRow(DtMigrationFacilityMap, r, "HvmIP", "Name"); }
        public VirtResult GetMigrationFacilityMapValue(string HVM_IP, out List<CRscMigrationFacilityMap> list) { return GetRscList(DtMigrationFacilityMap, ByHvm(HVM_IP), out list); }

        public VirtResult SetLparNumaMemAssign(CRscLparNumaMemAssign r) { return SetRscRow(DtLparNumaMemAssign, r, "HvmIP", "LparNo", "NodeNo"); }
        public VirtResult GetLparNumaMemAssign(string HVM_IP, int LparNo, out List<CRscLparNumaMemAssign> list) { return GetRscList(DtLparNumaMemAssign, ByHvmLpar(HVM_IP, LparNo), out list); }

        public VirtResult SetSecModeList(CRscHvmSecMode r) { return SetRscRow(DtSecureMode, r, "HvmIP", "Name"); }
        public VirtResult GetSecModeList(string HVM_IP, out List<CRscHvmSecMode> list) { return GetRscList(DtSecureMode, ByHvm(HVM_IP), out list); }

        public VirtResult SetHvmCertificateList(CRscHvmCertificate r) { return SetRscRow(DtCertificate, r, "HvmIP", "No"); }
        public VirtResult GetHvmCertificateList(string HVM_IP, out List<CRscHvmCertificate> list) { return GetRscList(DtCertificate, ByHvm(HVM_IP), out list); }

        public VirtResult SetHvmSshHostKeyList(CRscHvmSshHostKey r) { return SetRscRow(DtSshHostKey, r, "HvmIP", "No"); }
        public VirtResult GetHvmSshHostKeyList(string HVM_IP, out List<CRscHvmSshHostKey> list) { return GetRscList(DtSshHostKey, ByHvm(HVM_IP), out list); }

        public VirtResult SetHvmUserList(CRscHvmUserList r) { return SetRscRow(DtUser, r, "HvmIP", "No"); }
        public VirtResult GetHvmUserList(string HVM_IP, out List<CRscHvmUserList> list) { return GetRscList(DtUser, ByHvm(HVM_IP), out list); }
        public VirtResult SetUserRemain(string HVM_IP, string Name, string Remain)
        {
            // Updates only the Remain column of the user rows matching both HVM IP and name.
            return SetColumns(DtUser, r => Equals(r["HvmIP"], HVM_IP) && Equals(r["Name"], Name), "Remain", Remain);
        }

        /// <summary>
        /// HVM状態を設定する。値が変わったときは UpdateFlg を true にする。
        /// </summary>
        public VirtResult SetHvmStaValue(CRscHvmStatus r, ref bool UpdateFlg, int Mode)
        {
            // The current row is read before SetRscRow overwrites it, so the comparison sees the
            // stored value.
            CRscHvmStatus old = GetRscList<CRscHvmStatus>(DtHvmStatus, x => Equals(x["HvmIP"], r.HvmIP) && Equals(x["Name"], r.Name)).FirstOrDefault();
            // A new row, or a change in Status or LastSysLogNo, marks an update. Changes in other
            // fields do not. UpdateFlg is only ever set to true and never reset here, so it
            // accumulates over many calls.
            if (old == null || old.Status != r.Status || old.LastSysLogNo != r.LastSysLogNo)
            {
                UpdateFlg = true;
            }
            return SetRscRow(DtHvmStatus, r, "HvmIP", "Name");
        }
        public VirtResult GetHvmStaValue(string HVM_IP, out List<CRscHvmStatus> list) { return GetRscList(DtHvmStatus, ByHvm(HVM_IP), out list); }

        /// <summary>
        /// 仮想セグメント(SegmentID が "v" で終わる)の数
        /// </summary>
        public int GetVirtualSegCnt(string HVM_IP)
        {
            // EndsWith is case-sensitive, so "12v" counts and "12V" does not. Null segment IDs are
            // skipped.
            return GetRscList<CRscVnicSegStatus>(DtVNicSegment, ByHvm(HVM_IP)).Count(s => s.SegmentID != null && s.SegmentID.EndsWith("v"));
        }

        /// <summary>
        /// 指定の仮想NICシステム番号を持つHVMがあるか
        /// </summary>
        public bool isSameVNicNoExist(string VNicNo)
        {
            // Searches every HVM row, not one HVM, for the given VNicSystemNo.
            return RowsOf(DtHvm, r => Equals(r["VNicSystemNo"], VNicNo)).Count != 0;
        }

        #endregion
    }
}
