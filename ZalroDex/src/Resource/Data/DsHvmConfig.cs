/*
 * Reads and updates the HVM configuration held in this typed DataSet: LPAR rows, LPAR IP and
 * logical CPU settings, physical I/O devices and their LPAR assignments, virtual FC WWNs and
 * virtual NIC segments. Getters take the read lock with GetLock_R and setters take the write lock
 * with GetLock_W, and each releases its lock in a finally block so that early returns inside try
 * still unlock. Setters change rows in memory and then call WriteFileAuto while still holding the
 * write lock; most of them first check their keys against DtHvm or DtPhyIoDevice. If the write
 * fails, ReadFile is called before an error is returned. List getters return an empty list when
 * the lock is refused or the HVM row is missing, while most VirtResult methods report LOCK_TIMEOUT
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZalroDex.Resource.Data
{
    using ZalroDex.Common;
    using ZalroDex.Viewer.Common;

    public partial class DsHvmConfig : DataSet
    {
        /// <summary>
        /// LPARマイグレーション禁止をセットする
        /// </summary>
        public VirtResult SetLparMigraDeny(CRscLpar Lpar)
        {
            // Without the write lock nothing is read or changed and LOCK_TIMEOUT is returned, so a
            // caller can retry with no side effects.
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // The row key is LPAR number plus HVM IP, so the same LparNo on two HVMs gives two
                // separate rows; only MigrationDeny is copied from the argument and every other
                // field of Lpar is ignored.
                DtLparRow row = this.DtLpar.FindByLparNoHvmIP(Lpar.LparNo, Lpar.HvmIP);
                if (row == null) { return VirtResult.NOT_FOUND; }
                row.MigrationDeny = Lpar.MigrationDeny;

                // Persist while the write lock is still held; on failure ReadFile is called, and
                // the caller gets ReadFile's error if that also fails, otherwise the write error,
                // never SUCCESS.
                VirtResult ret = WriteFileAuto();
                if (ret.isError())
                {
                    VirtResult ret_r = ReadFile();
                    if (ret_r.isError()) { return ret_r; }
                    else { return ret; }
                }
            }
            finally
            {
                // Runs for every return inside try as well, so the lock is also released on
                // NOT_FOUND and on write errors.
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// LPAR名が重複しているLPAR情報リストを取得
        /// </summary>
        /// <returns>LPAR情報リスト</returns>
        public List<CRscLpar> GetLPARListOfRepeatedName()
        {
            // Stays empty when the read lock cannot be taken, which a caller cannot tell apart
            // from there being no duplicate names.
            List<CRscLpar> listLPAR = new List<CRscLpar>();
            if (GetLock_R())
            {
                try
                {
                    // LPAR名で昇順ソート

                    string lparName = null;
                    CRscLpar bfLpar = null;
                    // Only rows whose isDefine is true are taken, sorted ascending by LparName so
                    // equal names sit next to each other; this adjacency is what lets one pass
                    // with a single look-behind find every duplicate.
                    DataRow[] rows = DtLpar.Select("isDefine=true", "LparName");
                    foreach (DtLparRow row in rows)
                    {
                        // lparName starts null, so the first row always opens a new group; bfLpar
                        // holds the first row of the current group until a second row with the
                        // same name shows it is duplicated.
                        if (lparName != row.LparName)
                        {
                            // LPAR名が異なる場合は、次なので直前のLPARはチェックしない
                            bfLpar = DtLpar.GetData(row);
                            // Remembering the name here is what the next row is compared against;
                            // rows are never compared with anything but their direct predecessor
                            // in the sorted order.
                            lparName = row.LparName;
                        }
                        else
                        {
                            // LPARが重複していた場合は、直前のLPAR情報を格納し直前の情報をクリア
                            if ( bfLpar != null)
                            {
                                // bfLpar is added once and then cleared, so with sorted names A,
                                // B, B, B, C the result is the three B rows in order, and A and C,
                                // which occur once, are never added.
                                listLPAR.Add(bfLpar);
                                bfLpar = null;
                            }
                            
                            // 重複しているデータを格納
                            CRscLpar lpar = DtLpar.GetData(row);
                            listLPAR.Add(lpar);
                        }
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return listLPAR;
        }

        /// <summary>
        /// 指定されたLPAR名のLPAR情報を取得する
        /// </summary>
        /// <param name="LparName">LPAR名</param>
        /// <returns>LPAR情報リスト</returns>
        public List<CRscLpar> GetLparListFromLparName(string LparName)
        {
            List<CRscLpar> listLPAR = new List<CRscLpar>();
            // A null or empty name returns an empty list at once, without taking the lock.
            if (String.IsNullOrEmpty(LparName)) return listLPAR; // 引数が空なら処理を抜ける

            if (GetLock_R())
            {
                try
                {
                    // LPAR名で絞り込む
                    string filter = "LparName = '" + LparName.Replace("'", "''") + "'";
                    // 絞り込んだデータを取得する
                    DataRow[] rows = DtLpar.Select(filter);
                    // Single quotes in the name are doubled because DataTable expressions delimit
                    // strings with quotes, so O'Neil becomes 'O''Neil'. Expression comparison
                    // follows the table's CaseSensitive setting, which is off by default, so the
                    // ordinal check below drops rows that differ only in letter case.
                    foreach (DtLparRow row in rows)
                    {
                        // LPAR名が一致したら格納する
                        if (row.LparName == LparName)
                        {
                            CRscLpar lpar = DtLpar.GetData(row);
                            listLPAR.Add(lpar);
                        }
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return listLPAR;
        }

        /// <summary>
        /// IPアドレス情報リストリスト取得
        /// </summary>
        public List<CRscLparIP> GetLparIpList(string HVM_IP)
        {
            List<CRscLparIP> list = new List<CRscLparIP>();
            if (GetLock_R())
            {
                try
                {
                    // All IP entries for the HVM come from DtLparIp.GetData; if the read lock is
                    // refused, the empty list created above is returned.
                    list = DtLparIp.GetData(HVM_IP);
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return list;
        }

        /// <summary>
        /// Same lookup as the one-argument overload, then only entries whose LparNo matches are
        /// kept; the filtering runs after the read lock is released, on the list DtLparIp.GetData
        /// returned.
        /// </summary>
        public List<CRscLparIP> GetLparIpList(string HVM_IP, int LparNo)
        {
            List<CRscLparIP> Lparlist = new List<CRscLparIP>();
            List<CRscLparIP> list = new List<CRscLparIP>();
            if (GetLock_R())
            {
                try
                {
                    list = DtLparIp.GetData(HVM_IP);
                }
                finally
                {
                    FreeLock_R();
                }
            }
            foreach (CRscLparIP data in list)
            {
                if (data.LparNo == LparNo)
                {
                    Lparlist.Add(data);
                }
            }
            return Lparlist;
        }
        /// <summary>
        /// LPARのIP情報をセットする
        /// </summary>
        public VirtResult SetLparIpList(CRscLparIP IP)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                string HVM_IP = IP.HvmIP;
                int LparNo = IP.LparNo;
                // The HVM must exist and the LPAR number must pass DtHvm.isValidLparNum for that
                // HVM; each failure is logged at Error level and returns before any row is
                // changed.
                if (!DtHvm.isHVMExist(HVM_IP))
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "HVM Not Found:" + HVM_IP);
                    return VirtResult.NOT_FOUND;
                }
                if (!DtHvm.isValidLparNum(HVM_IP, LparNo))
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "PARAM Error:" + HVM_IP + " LparNo:" + LparNo);
                    return VirtResult.INVALID_PARAM;
                }

                // データ新規追加・更新
                DtLparIp.SetData(IP);

                // DtLparIp.SetData has already changed the table at this point, so on a write
                // failure ReadFile is called before an error is returned.
                VirtResult ret = WriteFileAuto();
                if (ret.isError())
                {
                    VirtResult ret_r = ReadFile();
                    if (ret_r.isError()) { return ret_r; }
                    else { return ret; }
                }
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Unlike the list getters above, a refused read lock is reported as LOCK_TIMEOUT, with
        /// list left as a new empty list.
        /// </summary>
        public VirtResult GetLogCpuList(string HVM_IP, out List<CRscLogCpuConfig> list)
        {
            list = new List<CRscLogCpuConfig>();
            if (GetLock_R())
            {
                try
                {
                    // The list for the HVM is taken as DtLogCpuConfig.GetData builds it; no LPAR
                    // filtering is done here.
                    list = DtLogCpuConfig.GetData(HVM_IP);
                }
                finally
                {
                    FreeLock_R();
                }
            }
            else
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Validation and persistence match SetLparIpList step for step; only the table that is
        /// updated differs.
        /// </summary>
        public VirtResult SetLogCpu(CRscLogCpuConfig LCPU)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                string HVM_IP = LCPU.HvmIP;
                int LparNo = LCPU.LparNo;
                if (!DtHvm.isHVMExist(HVM_IP))
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "HVM Not Found:" + HVM_IP);
                    return VirtResult.NOT_FOUND;
                }
                if (!DtHvm.isValidLparNum(HVM_IP, LparNo))
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "PARAM Error:" + HVM_IP + " LparNo:" + LparNo);
                    return VirtResult.INVALID_PARAM;
                }

                // データを新規追加・更新
                DtLogCpuConfig.SetData(LCPU);

                VirtResult ret = WriteFileAuto();
                if (ret.isError())
                {
                    VirtResult ret_r = ReadFile();
                    if (ret_r.isError()) { return ret_r; }
                    else { return ret; }
                }
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }


        /// <summary>
        /// 物理I/O装置取得
        /// </summary>
        public CRscPhyIoDevice GetPIO(string HVM_IP, string PciNo, string PortNo)
        {
            // Stays null both when the read lock is refused and when no device matches the HVM IP,
            // PCI number and port number key, so a caller cannot tell the two cases apart.
            CRscPhyIoDevice PIO = null;
            if (GetLock_R())
            {
                try
                {
                    DtPhyIoDeviceRow row = DtPhyIoDevice.FindByHvmIPPciNoPortNo(HVM_IP, PciNo, PortNo);
                    if (row != null)
                    {
                        // DevStatus is assigned from the row after GetData, and only this
                        // single-device getter does that; the list getters below return whatever
                        // GetData fills in.
                        PIO = DtPhyIoDevice.GetData(row);
                        PIO.DevStatus = row.DevStatus; // 物理I/Oデバイス表のみ
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return PIO;
        }

        /// <summary>
        /// Walks the child rows of the HVM row through the DataSet relation, so only devices linked
        /// to that HVM are returned, in the relation's row order.
        /// </summary>
        public List<CRscPhyIoDevice> GetPIOList(string HVM_IP)
        {
            List<CRscPhyIoDevice> PIOList = new List<CRscPhyIoDevice>();
            if (GetLock_R())
            {
                try
                {
                    // A missing HVM returns from inside try; the finally block still releases the
                    // read lock.
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return PIOList;
                    }
                    foreach (DtPhyIoDeviceRow dr in hr.GetDtPhyIoDeviceRows())
                    {
                        CRscPhyIoDevice PIO = DtPhyIoDevice.GetData(dr);
                        PIOList.Add(PIO);
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return PIOList;
        }

        /// <summary>
        /// I/Oスロット情報を取得する
        /// </summary>
        /// <param name="HVM_IP">HVMのIPアドレス</param>
        /// <param name="PciNo">PCI番号</param>
        /// <returns>CRsecPhyIoDevice型のリスト</returns>
        public List<CRscPhyIoDevice> GetPIOList(string HVM_IP, string PciNo)
        {
            List<CRscPhyIoDevice> PIOList = new List<CRscPhyIoDevice>();
            if (GetLock_R())
            {
                try
                {
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return PIOList;
                    }
                    // PCI numbers are compared as strings with exact equality, so two spellings of
                    // the same slot number do not match.
                    foreach (DtPhyIoDeviceRow dr in hr.GetDtPhyIoDeviceRows())
                    {
                        // 取得対象のPCI番号と異なる場合は、処理しない
                        if (dr.PciNo != PciNo) continue;
                        CRscPhyIoDevice PIO = DtPhyIoDevice.GetData(dr);
                        PIOList.Add(PIO);
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return PIOList;
        }

        /// <summary>
        /// PhIO情報リスト取得
        /// </summary>
        public List<CRscPhyIoDevice> GetPNICList(string HVM_IP)
        {
            List<CRscPhyIoDevice> ioList = new List<CRscPhyIoDevice>();
            if (GetLock_R())
            {
                try
                {
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return ioList;
                    }
                    // Only rows whose IoType is exactly "N" are returned; the comparison is
                    // ordinal and case-sensitive.
                    foreach (DtPhyIoDeviceRow dr in hr.GetDtPhyIoDeviceRows())
                    {
                        /* 取得対象の装置種別がネットワーク以外の場合は、処理しない */
                        if (dr.IoType != "N") continue;
                        CRscPhyIoDevice PIO = DtPhyIoDevice.GetData(dr);
                        ioList.Add(PIO);
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return ioList;
        }

        /// <summary>
        /// Ethernet NIC情報リスト取得
        /// </summary>
        public List<CRscPhyIoDevice> GetPNicList(string HVM_IP, string PciNo)
        {
            List<CRscPhyIoDevice> ioList = new List<CRscPhyIoDevice>();
            if (GetLock_R())
            {
                try
                {
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return ioList;
                    }
                    // Both filters must pass, IoType "N" and a PciNo equal to the argument, which
                    // gives the network ports of one PCI slot.
                    foreach (DtPhyIoDeviceRow dr in hr.GetDtPhyIoDeviceRows())
                    {
                        /* 取得対象の装置種別がネットワーク以外の場合は、処理しない */
                        if (dr.IoType != "N") continue;

                        /* 要求されたPCINOではない場合は、処理しない */
                        if (PciNo != dr.PciNo) continue;
                        CRscPhyIoDevice PIO = DtPhyIoDevice.GetData(dr);
                        ioList.Add(PIO);
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return ioList;
        }

        //FC-NIC情報リスト取得
        public List<CRscPhyIoDevice> GetPHBAList(string HVM_IP)
        {
            List<CRscPhyIoDevice> ioList = new List<CRscPhyIoDevice>();
            if (GetLock_R())
            {
                try
                {
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return ioList;
                    }
                    // Same walk as GetPNICList but keeping IoType "F" rows instead of "N".
                    foreach (DtPhyIoDeviceRow dr in hr.GetDtPhyIoDeviceRows())
                    {
                        /* 取得対象の装置種別が物理HBA以外の場合は、処理しない */
                        if (dr.IoType != "F") continue;
                        CRscPhyIoDevice PIO = DtPhyIoDevice.GetData(dr);
                        ioList.Add(PIO);
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return ioList;
        }


        /// <summary>
        /// FC-NIC情報リスト取得
        /// </summary>
        public List<CRscPhyIoDevice> GetPHBAList(string HVM_IP, string PciNo)
        {
            List<CRscPhyIoDevice> ioList = new List<CRscPhyIoDevice>();
            if (GetLock_R())
            {
                try
                {
                    GetPIOList(HVM_IP);
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return ioList;
                    }
                    // Both filters must pass, so the result is the "F" ports of one PCI slot; an
                    // unknown HVM gives an empty list.
                    foreach (DtPhyIoDeviceRow dr in hr.GetDtPhyIoDeviceRows())
                    {
                        /* 取得対象の装置種別が物理HBA以外の場合は、処理しない */
                        if (dr.IoType != "F") continue;

                        /* 要求されたPCINOではない場合は、処理しない */
                        if (dr.PciNo != PciNo) continue;
                        CRscPhyIoDevice PIO = DtPhyIoDevice.GetData(dr);
                        ioList.Add(PIO);
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return ioList;
        }

        /// <summary>
        /// 仮想ネットワーク情報から物理I/O情報取得
        /// </summary>
        /// <param name="SegID">仮想ネットワークＩＤ</param>
        public List<CRscPhyIoDevice> GetPIOListFromVNicSeg(string HVM_IP, string SegID)
        {
            // SegID is parsed before any lock is taken: its first character must equal a device's
            // SNicNo and its second, a to h, gives a zero-based port index.
            List<CRscPhyIoDevice> PIOList = new List<CRscPhyIoDevice>();
            // 仮想NWの識別
            string SNicNo = SegID.Substring(0, 1);
            // A null SegID or one shorter than two characters makes Substring throw. For example,
            // SegID "2c" gives SNicNo "2" and SPortNo 2, the third port of that NIC.
            int SPortNo;
            switch (SegID.Substring(1, 1))
            {
                case "a": SPortNo = 0; break;
                case "b": SPortNo = 1; break;
                case "c": SPortNo = 2; break;
                case "d": SPortNo = 3; break;
                case "e": SPortNo = 4; break;
                case "f": SPortNo = 5; break;
                case "g": SPortNo = 6; break;
                case "h": SPortNo = 7; break;
                // Any other second character, uppercase letters included, throws instead of
                // returning an empty list; since no lock is held yet, nothing needs releasing.
                default:
                    throw new Exception("Invalid VNic Seg ID");
            }

            if (GetLock_R())
            {
                try
                {
                    // 指定したブレードのPIO情報を取得
                    List<CRscPhyIoDevice> PIOTmpList = GetPIOList(HVM_IP);
                    // This HVM lookup only decides the early return; the device list itself
                    // already came from GetPIOList.
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return PIOList;
                    }
                    /* NICのみにする */
                    PIOTmpList.RemoveAll(new Predicate<CRscPhyIoDevice>(
                        delegate(CRscPhyIoDevice s) { return s.IoType != "N"; }
                    ));
                    /* 仮想NWの識別によって対象をしぼる */
                    PIOTmpList.RemoveAll(new Predicate<CRscPhyIoDevice>(
                        delegate(CRscPhyIoDevice s) { return s.SNicNo != SNicNo; }
                    ));

                    /* ポート番号順にしておく */
                    PIOTmpList.Sort(delegate(CRscPhyIoDevice A, CRscPhyIoDevice B)
                    {
                        // Ports are ordered by string CompareTo, a culture-aware text comparison,
                        // so "10" sorts before "2" and the index counts positions in that order.
                        return A.PortNo.CompareTo(B.PortNo);
                    });

                    /* 仮想NWで指定されたポートの数だけ前から格納していく */
                    int i = 0;
                    // The loop stops at index SPortNo, so the result holds at most one device, and
                    // it stays empty if the NIC has fewer than SPortNo + 1 ports; with SPortNo 2
                    // and ports "0" to "3", the device with PortNo "2" is returned.
                    foreach (CRscPhyIoDevice s in PIOTmpList)
                    {
                        if (i == SPortNo)
                        {
                            PIOList.Add(s);
                            break;
                        }
                        i++;
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return PIOList;
        }

        /// <summary>
        /// PCI番号が同じのデータ数を取得
        /// </summary>
        public Int32 GetSamePcinoCnt(String HVM_IP, String PciNo)
        {
            // Counts the HVM's device rows that carry the given PCI number; 0 is returned when the
            // HVM is missing or the lock is refused.
            Int32 cnt = 0;
            if (GetLock_R())
            {
                try
                {
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return cnt;
                    }
                    foreach (DtPhyIoDeviceRow dr in hr.GetDtPhyIoDeviceRows())
                    {
                        if (dr.PciNo == PciNo)
                        {
                            cnt++;
                            /* IONETのみ割り当てできるLAblet/LAbladeのInfinibandはIOTYPEが(N)になるので、ここでVFMODEも確認して、二重押さえする */
                            if (dr.IoType.Equals("N") && dr.VfMode.Equals("v"))
                            {
                                // A row with IoType "N" and VfMode "v" counts twice, so a slot
                                // with two rows, one of them such a row, yields 3.
                                cnt++;
                            }
                        }
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return cnt;
        }

        /// <summary>
        /// 物理IO情報をセット
        /// </summary>
        public VirtResult SetPIO(CRscPhyIoDevice PIO)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                if (!DtHvm.isHVMExist(PIO.HvmIP))
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "HVM Not Found:" + PIO.HvmIP);
                    return VirtResult.NOT_FOUND;
                }
                // PciNo and PortNo must be non-empty because, together with HvmIP, they form the
                // key searched next.
                if (String.IsNullOrEmpty(PIO.PciNo) || String.IsNullOrEmpty(PIO.PortNo))
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "PARAM Error:" + PIO.HvmIP + " PciNo:" + PIO.PciNo + " PortNo:" + PIO.PortNo);
                    return VirtResult.INVALID_PARAM;
                }

                // Upsert on the HvmIP, PciNo, PortNo key: a new row is filled by SetData before
                // AddDtPhyIoDeviceRow so it enters the table complete, while an existing row is
                // overwritten in place.
                DtPhyIoDeviceRow row = DtPhyIoDevice.FindByHvmIPPciNoPortNo(PIO.HvmIP, PIO.PciNo, PIO.PortNo);
                if (row == null)
                {
                    row = DtPhyIoDevice.NewDtPhyIoDeviceRow();
                    DtPhyIoDevice.SetData(PIO, row);
                    DtPhyIoDevice.AddDtPhyIoDeviceRow(row);
                }
                else
                {
                    DtPhyIoDevice.SetData(PIO, row);
                }

                VirtResult ret = WriteFileAuto();
                if (ret.isError())
                {
                    VirtResult ret_r = ReadFile();
                    if (ret_r.isError()) { return ret_r; }
                    else { return ret; }
                }
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// No HVM check is made, and a missing device is not an error: the file is written anyway
        /// and SUCCESS is returned if that write works.
        /// </summary>
        public VirtResult RemovePIO(string HVM_IP, string PciNo, string PortNo)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                DtPhyIoDeviceRow row = DtPhyIoDevice.FindByHvmIPPciNoPortNo(HVM_IP, PciNo, PortNo);
                if (row != null)
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Info, VirtLog._FncLine() + "IP:" +HVM_IP + " PciNo:" + PciNo +" PortNo:"+ PortNo);
                    // DataRow.Delete removes a row that was never accepted at once and otherwise
                    // marks it Deleted; WriteFileAuto below runs whether or not a row was found.
                    row.Delete();
                }

                VirtResult ret = WriteFileAuto();
                if (ret.isError())
                {
                    VirtResult ret_r = ReadFile();
                    if (ret_r.isError()) { return ret_r; }
                    else { return ret; }
                }
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// WWNリスト取得
        /// </summary>
        public VirtResult GetWwpnList(string HVM_IP, string PciNo, string PortNo, string Location, out List<CVfcIdData> WwnList)
        {
            // Scans every row of DtVfcAssign and keeps those matching HVM IP, PCI number and port
            // number; each VfcID is taken only once, from its first matching row, and later rows
            // with the same VfcID are skipped.
            WwnList = new List<CVfcIdData>();
            if (!GetLock_R())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                List<string> vfcIdList = new List<string>();
                foreach (DtVfcAssignRow row in this.DtVfcAssign.Rows)
                {
                    if (row.HvmIP != HVM_IP) continue;
                    if (row.PciNo != PciNo) continue;
                    if (row.PortNo != PortNo) continue;
                    if (!vfcIdList.Contains(row.VfcID))
                    {
                        vfcIdList.Add(row.VfcID);

                        // Both the normal and the migration WWPN and WWNN of the chosen row are
                        // copied into one entry.
                        CVfcIdData vfcIdData = new CVfcIdData();
                        vfcIdData.VfcId = row.VfcID;
                        vfcIdData.Wwpn = row.WWPN;
                        vfcIdData.Wwnn = row.WWNN;
                        vfcIdData.MgWwpn = row.MgWWPN;
                        vfcIdData.MgWwnn = row.MgWWNN;

                        // FCBootFunc設定
                        CRscFcBootFunc fcBootFunc = DtFcBootFunc.GetData(HVM_IP, Location, PortNo, row.VfcID);
                        // Location is used only for this boot-setting lookup, keyed together with
                        // HVM IP, port number and VfcID, not for the filtering above; the result
                        // passes through CRscFcBootFunc.ConvertData before it is stored.
                        vfcIdData.FcBootFunc = CRscFcBootFunc.ConvertData(fcBootFunc);

                        WwnList.Add(vfcIdData);
                    }
                }
            }
            finally
            {
                FreeLock_R();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Every row of DtVfcAssign adds one entry to each list, whatever its HVM, so the two lists
        /// stay index-aligned and may hold repeats.
        /// </summary>
        public VirtResult GetAllMigrationWwnList(out List<string> WwpnList, out List<string> WwnnList)
        {
            WwpnList = new List<string>();
            WwnnList = new List<string>();
            if (!GetLock_R())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                foreach (DtVfcAssignRow row in this.DtVfcAssign.Rows)
                {
                    WwpnList.Add(row.MgWWPN);
                    WwnnList.Add(row.MgWWNN);
                }
            }
            finally
            {
                FreeLock_R();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Mode stays an empty string when no device matches, and SUCCESS is still returned, so an
        /// empty Mode is the only sign that the device was not found.
        /// </summary>
        public VirtResult GetSchMod(string HVM_IP, string PciNo, string PortNo, out string Mode)
        {
            Mode = "";
            if (!GetLock_R())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                DtPhyIoDeviceRow row = DtPhyIoDevice.FindByHvmIPPciNoPortNo(HVM_IP, PciNo, PortNo);
                if (row != null)
                {
                    Mode = row.SchMode;
                }
            }
            finally
            {
                FreeLock_R();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// IO割当リスト取得
        /// </summary>
        public List<CRscPhyIoDevAssign> GetPhyIoAssignList(string HVM_IP, int LparNo)
        {
            // Empty when the read lock is refused or the LPAR does not exist; only the second case
            // is logged.
            List<CRscPhyIoDevAssign> list = new List<CRscPhyIoDevAssign>();
            if (GetLock_R())
            {
                try
                {
                    DtLparRow lr = DtLpar.FindByLparNoHvmIP(LparNo, HVM_IP);
                    if (lr == null) {
                        VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "LPAR Not Found  HVM_IP:" + HVM_IP + "LparNo:" + LparNo);
                        return list;
                    }
                    // Each assignment row of the LPAR is joined to its parent device row through
                    // the relation to fill HvmIP, PciNo and PortNo; LparNo comes from the argument
                    // and the three statuses come from the assignment row.
                    foreach (DtPhyIoAssignRow ir in lr.GetDtPhyIoAssignRows())
                    {
                        CRscPhyIoDevAssign IOA = new CRscPhyIoDevAssign();
                        DtPhyIoDeviceRow ior = ir.DtPhyIoDeviceRowParent;
                        IOA.HvmIP = ior.HvmIP;
                        IOA.PciNo = ior.PciNo;
                        IOA.PortNo = ior.PortNo;
                        IOA.LparNo = LparNo;
                        IOA.AssignStatus = ir.AssignStatus;
                        IOA.RemoveStatus = ir.RemoveStatus;
                        IOA.StatusEx = ir.StatusEx;
                        list.Add(IOA);
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return list;
        }

        public VirtResult GetPhyIoAssign(string HVM_IP, int LparNo, string PciNo, string PortNo, out CRscPhyIoDevAssign IOA)
        {
            IOA = null;
            if (GetLock_R())
            {
                try
                {
                    // NOT_FOUND is returned only when no assignment row exists for the four-part
                    // key of HVM IP, PCI number, port number and LPAR number.
                    DtPhyIoAssignRow row = DtPhyIoAssign.FindByHvmIPPciNoPortNoLparNo(HVM_IP, PciNo, PortNo, LparNo);
                    if (row == null)
                    {
                        return VirtResult.NOT_FOUND;
                    }
                    // Only AssignStatus A, R or M builds an object; any other status leaves IOA
                    // null while SUCCESS is still returned, so callers must check IOA as well as
                    // the result.
                    switch(row.AssignStatus)
                    {
                        case "A":
                        case "R":
                        case "M":
                            IOA = new CRscPhyIoDevAssign();
                            IOA.HvmIP = row.HvmIP;
                            IOA.PciNo = row.PciNo;
                            IOA.PortNo = row.PortNo;
                            IOA.LparNo = LparNo;
                            IOA.AssignStatus = row.AssignStatus;
                            IOA.RemoveStatus = row.RemoveStatus;
                            IOA.StatusEx = row.StatusEx;
                            break;
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult SetPhyIoAssign(CRscPhyIoDevAssign ioa)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                string HVM_IP = ioa.HvmIP;
                string PciNo = ioa.PciNo;
                string PortNo = ioa.PortNo;
                int LparNo = ioa.LparNo;
                String assignStatus = ioa.AssignStatus;
                // Before DtPhyIoAssign is touched, the HVM must exist and the device with this PCI
                // and port number must be registered in DtPhyIoDevice, so this method does not
                // create an assignment for an unregistered device.
                if (!DtHvm.isHVMExist(HVM_IP))
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "HVM Not Found:" + HVM_IP);
                    return VirtResult.NOT_FOUND;
                }
                if (!DtPhyIoDevice.isRegistrerd(HVM_IP, PciNo, PortNo))
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Error, VirtLog._FncLine() + "PARAM Error:" + HVM_IP + " PciNo:" + PciNo + " PortNo:" + PortNo);
                    return VirtResult.INVALID_PARAM;
                }
                // Upsert on HvmIP, PciNo, PortNo and LparNo: because LparNo is part of the key,
                // one device port assigned to two LPARs is held as two rows.
                DtPhyIoAssignRow row = DtPhyIoAssign.FindByHvmIPPciNoPortNoLparNo(HVM_IP, PciNo, PortNo, LparNo);
                if (row == null)
                {
                    row = DtPhyIoAssign.NewDtPhyIoAssignRow();
                    DtPhyIoAssign.SetData(ioa, row);
                    DtPhyIoAssign.AddDtPhyIoAssignRow(row);
                }
                else
                {
                    DtPhyIoAssign.SetData(ioa, row);
                }
                VirtResult ret = WriteFileAuto();
                if (ret.isError())
                {
                    VirtResult ret_r = ReadFile();
                    if (ret_r.isError()) { return ret_r; }
                    else { return ret; }
                }
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        public VirtResult RemovePhyIoAssign(string HVM_IP, string PciNo, string PortNo, int LparNo)
        {
            if (!GetLock_W())
            {
                return VirtResult.LOCK_TIMEOUT;
            }
            try
            {
                // Unlike RemovePIO, the file is written only when a row was actually deleted; a
                // missing assignment returns SUCCESS with no write.
                DtPhyIoAssignRow row = DtPhyIoAssign.FindByHvmIPPciNoPortNoLparNo(HVM_IP, PciNo, PortNo, LparNo);
                if (row != null)
                {
                    VirtLog.Trace(LogType.Srv, LogLevel.Info, VirtLog._FncLine() + "IP:" + HVM_IP + " PciNo:" + PciNo + " PortNo:" + PortNo +" LparNo:"+LparNo);
                    row.Delete();
                    VirtResult ret = WriteFileAuto();
                    if (ret.isError())
                    {
                        VirtResult ret_r = ReadFile();
                        if (ret_r.isError()) { return ret_r; }
                        else { return ret; }
                    }
                }
            }
            finally
            {
                FreeLock_W();
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 仮想ネットワーク情報リスト取得
        /// </summary>
        public List<CRscVnicSegStatus> GetVSegList(string HVM_IP)
        {
            List<CRscVnicSegStatus> segList = new List<CRscVnicSegStatus>();
            if (GetLock_R())
            {
                try
                {
                    // An unknown HVM returns the empty list; otherwise every virtual NIC segment
                    // row linked to the HVM row is converted by DtVNicSegment.GetData.
                    DtHvmRow hr = DtHvm.FindByHvmIP(HVM_IP);
                    if (hr == null)
                    {
                        return segList;
                    }
                    foreach (DtVNicSegmentRow sr in hr.GetDtVNicSegmentRows())
                    {
                        CRscVnicSegStatus vSeg = DtVNicSegment.GetData(sr);
                        segList.Add(vSeg);
                    }
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return segList;

        }

        public CRscVnicSegStatus GetVSegStatus(string HVM_IP, string SegID)
        {
            // When the read lock is refused, this freshly constructed default status is what the
            // caller receives.
            CRscVnicSegStatus status = new CRscVnicSegStatus();
            if (GetLock_R())
            {
                try
                {
                    // The row is found by HVM IP plus segment ID and converted while the read lock
                    // is held; the return inside try still runs finally.
                    DtVNicSegmentRow sr = this.DtVNicSegment.FindByHvmIPSegmentID(HVM_IP, SegID);
                    status = DtVNicSegment.GetData(sr);
                    return status;
                }
                finally
                {
                    FreeLock_R();
                }
            }
            return status;
        }
    }
}
