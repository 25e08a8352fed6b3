/*
 * Fills the value column (cell 3) of a DataGridView with details of one source server and one of
 * its logical partitions: chassis, HVM, CPU, memory, devices, migration status and migration path.
 * SrcSrvUpdate2 first turns the chassis, HVM, partition and path objects into display strings.
 * Missing values become the N/A marker, and present but empty values become the None marker. It
 * then writes each string into the row whose index is held in the matching RowIdx field. It also
 * reads MmsManInfo for the migration program version, and it sets SrcLparName.
 */
using System;
using System.Windows.Forms;

using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationConfigView : Form
    {
        // ZalroDex.Migration 側の
        // LogMsg.cs の内容に変更が加えられた場合、
        // この Viewer 側の内容についても併せて変更が必要です。
        private const string MSG_CELL_NONE = "- [None]";
        /// <summary>
        /// N/A is shown when a source value is absent or does not apply, for example for shared
        /// CPUs or an undefined partition. None is shown when the value exists but is empty.
        /// </summary>
        private const string MSG_CELL_NOTAVAIL = "- [N/A]";


        // 移行情報パラメータ管理領域
        private Migration.Common.MmsManegedInfo MmsManInfo;

        #region DataGridView行数インデックス番号

        /// <summary>
        /// Each RowIdx field is used directly as an index into dgv.Rows, so all of them must hold
        /// valid row numbers before SrcSrvUpdate2 runs. An unassigned field stays 0 and would
        /// target row 0. An index past the last row throws ArgumentOutOfRangeException.
        /// </summary>
        private int RowIdx_Loc_ChaID;
        private int RowIdx_Loc_ChaSN;
        private int RowIdx_Loc_ChaType;
        private int RowIdx_Loc_PNo;
        private int RowIdx_Loc_BladeCnt;
        private int RowIdx_Loc_BladeType;
        private int RowIdx_HVM_ID;
        private int RowIdx_HVM_IP;
        private int RowIdx_HVM_Prod;
        private int RowIdx_HVM_MigraVer;
        private int RowIdx_HVM_EFIVer;
        private int RowIdx_HVM_LICTYPE;
        private int RowIdx_HVM_ACTLPCNT;
        private int RowIdx_HVM_MAXLPCNT;
        private int RowIdx_HVM_Update;
        private int RowIdx_HVM_OpeMode;
        private int RowIdx_HVM_VnicSysNo;
        private int RowIdx_HVM_HbaLoginTO;
        private int RowIdx_HVM_HbaLoginDT;
        private int RowIdx_HVM_HbaLogoutDT;
        private int RowIdx_HVM_HbaCmdRetryCnt;
        private int RowIdx_HVM_HbaCmdRetryInterval;
        private int RowIdx_HVM_VramTransfer;
        private int RowIdx_HVM_SafeMode;
        private int RowIdx_CPU_SrcCnt;
        private int RowIdx_CPU_SrcSchMod;
        private int RowIdx_CPU_SrcFixNum;
        private int RowIdx_CPU_ProcGrpNo;
        private int RowIdx_CPU_ProcGrpName;
        private int RowIdx_CPU_PhyCpuCnt;
        private int RowIdx_CPU_Frequency;
        private int RowIdx_CPU_SMT;
        private int RowIdx_MEM_Size;
        private int RowIdx_LPAR_No;
        private int RowIdx_LPAR_Name;
        private int RowIdx_LPAR_Stat;
        private int RowIdx_LPAR_MigraStat;
        /// <summary>
        /// These four rows take the four CPUID results in the order of logcpuidno: leaves
        /// 0x00000000, 0x00000001, 0x80000000 and 0x80000001.
        /// </summary>
        private int RowIdx_LPAR_LogCPUID_00000000;
        private int RowIdx_LPAR_LogCPUID_00000001;
        private int RowIdx_LPAR_LogCPUID_80000000;
        private int RowIdx_LPAR_LogCPUID_80000001;
        private int RowIdx_DEV_VNicType;
        private int RowIdx_DEV_VCom;
        private int RowIdx_DEV_UsbAttach;
        private int RowIdx_DEV_UsbSchMod;
        private int RowIdx_MGSTS_MainStat;
        private int RowIdx_MGSTS_SubStat;
        private int RowIdx_MGSTS_Method;
        private int RowIdx_MGSTS_SrcDst;
        private int RowIdx_MGSTS_Stage;
        private int RowIdx_PATH_Name;
        private int RowIdx_PATH_Interface;
        private int RowIdx_PATH_IPAddress;
        private int RowIdx_PATH_SubMask;
        private int RowIdx_PATH_VLANID;
        private int RowIdx_PATH_SecModeLevel;

        #endregion


        /// <summary>
        /// l is dereferenced throughout and must not be null, while p may be null. Only column 3 of
        /// the grid is written, and rows outside the conditional blocks are always overwritten.
        /// </summary>
        private void SrcSrvUpdate2(string LparID, DataGridView dgv,
                                CChassisData c, CHvmData h, CLparData l, CMigraPathData p)
        {
            // LPARCnt ends up holding the partition's CPU allocation (DedCPU or ShrCPU) for the
            // CPU_SrcCnt row, not a count of partitions. It stays 0 when the partition is
            // undefined.
            int LPARCnt = 0,    // 論理パーティション数
                ActLPARCnt = 0; // アクティブ論理パーティション数
            string CPUMgt;       // CPU 管理方法
            string CPUFix = "";  // 固定割当 CPUID 番号
            string lpname,       // 論理パーティション名
                lpst;            // 論理パーティション状態
            string fw_ver = "-"; // ファームウェアバージョン
            string memSize;      // メモリ容量

            #region 内部実装

            // アクティブ論理パーティション数算出
            foreach (CLparData ltmp in h.ListLpar)
            {
                // The comparison is exact and case-sensitive. For example, partitions with
                // statuses ACT, other, ACT give ActLPARCnt = 2.
                if (ltmp.Status == "ACT")
                {
                    ActLPARCnt = ActLPARCnt + 1;
                }
            }
            // dmy only receives the TryParse result and is never read.
            int dmy;
            // 論理パーティション状態
            if (l.Defined)
            {
                // 論理パーティション名
                lpname = l.Name;
                // 論理パーティション状態
                lpst = l.Status;
                // メモリ容量
                memSize = l.MemSize.ToString();
                // A nonzero dedicated count means dedicated CPU mode. Otherwise the shared count
                // is shown and there is no fixed CPU list.
                if (l.DedCPU != 0)
                {
                    LPARCnt = l.DedCPU;  // CPU割当数
                    CPUMgt = "Ded"; // CPU管理方法
                    // CPU固定割当番号
                    foreach (CLogCpuData c2 in l.ListLCpu)
                    {
                        // Only logical CPUs whose Status parses as an integer are listed, each
                        // followed by ';'. For example, statuses "2", "x", "5" give "2;5;".
                        if (int.TryParse(c2.Status, out dmy))
                        {
                            CPUFix = CPUFix + c2.Status + ";";
                        }
                    }
                    // If no logical CPU has a numeric status, or ListLCpu is empty, the cell shows
                    // the None marker instead of a blank.
                    if (string.IsNullOrEmpty(CPUFix))
                    {
                        CPUFix = MSG_CELL_NONE; // ※field value is blank/NULL.
                    }
                }
                else
                {
                    LPARCnt = l.ShrCPU;  // CPU割当数
                    CPUMgt = "Shr"; // CPU管理方法
                    CPUFix = MSG_CELL_NOTAVAIL; // ※共有の場合は無し。
                }
            }
            else
            {
                // For an undefined partition every partition-specific value becomes N/A, and the
                // state reads "Undefined".
                lpname = MSG_CELL_NOTAVAIL;
                lpst = "Undefined";
                memSize = MSG_CELL_NOTAVAIL;
                CPUMgt = MSG_CELL_NOTAVAIL;
                CPUFix = MSG_CELL_NOTAVAIL;
            }

            // 接続マネージャから情報取得
            ZalroDex.Migration.Common.MmsManegedBladeInfo mbInfo =
                MmsManInfo.SearchBladeInfo(h.HvmIP);

            // プロセッサグループ
            CProcGroupData pg = new CProcGroupData();
            // These N/A defaults remain when no group in h.ListProcGrp matches l.ProcGroupNo.
            // Otherwise the first match replaces the whole object.
            pg.ProcGroupNo = MSG_CELL_NOTAVAIL;
            pg.GroupName = MSG_CELL_NOTAVAIL;
            foreach (CProcGroupData tmp in h.ListProcGrp)
            {
                if (tmp.ProcGroupNo == l.ProcGroupNo)
                {
                    pg = tmp;
                    break;
                }
            }

            // F/W バージョン情報
            CHvmFwVerData FirmwareInfo_EFI = h.ListFwVer.Find(chfvd => chfvd.FwName == "BIOS");
            // Only the first firmware entry named exactly "BIOS" is used, and its version fills
            // the EFIVer row. fw_ver keeps "-" if there is no such entry or its Version is null.
            if (FirmwareInfo_EFI != null && FirmwareInfo_EFI.Version != null)
            {
                fw_ver = FirmwareInfo_EFI.Version;
            }

            // 各項目情報

            // パスデータ
            string npName,
                   npUniqName,
                   npIPAddress,
                   npSubMask,
                   npVLANID;
            // Without a path object, all five path cells show N/A.
            if (null == p)
            {
                npName = MSG_CELL_NOTAVAIL;
                npUniqName = MSG_CELL_NOTAVAIL;
                npIPAddress = MSG_CELL_NOTAVAIL;
                npSubMask = MSG_CELL_NOTAVAIL;
                npVLANID = MSG_CELL_NOTAVAIL;
            }
            else
            {
                npName = p.Name == null ? MSG_CELL_NOTAVAIL : p.Name;
                npIPAddress = p.IPAddress == null ? MSG_CELL_NOTAVAIL : p.IPAddress;
                npSubMask = p.SubMask == null ? MSG_CELL_NOTAVAIL : p.SubMask;
                // VLAN ID has three cases: null gives N/A, an empty string gives None, and any
                // other value is shown as is.
                npVLANID = p.VLanID == null ? MSG_CELL_NOTAVAIL : (p.VLanID == "" ? MSG_CELL_NONE : p.VLanID);
                // A management path gets a fixed label. Any other path is matched to a physical
                // NIC port by PCI segment, bus, device and function, and that port's SegId is
                // shown, or N/A if no port matches.
                if (p.isManagePath)
                {
                    npUniqName = "Manage Path";
                }
                else
                {
                    CPhyNicPortData port = h.GetPhyNicPort(p.PCI_Seg, p.PCI_Bus, p.PCI_Dev, p.PCI_Fnc);
                    npUniqName = port == null ? MSG_CELL_NOTAVAIL : port.SegId;
                }
            }
            // USB:デバイス名
            string usbPciNo = "";
            // Every pairing of a logical USB entry with a physical port whose ID equals its
            // PhyPortID appends that port's PciNo and ';'. If two physical ports share an ID, both
            // are listed.
            if ((l.ListLUsb != null) && (h.ListPUsb != null))
            {
                foreach (CLogUSBData lusb in l.ListLUsb)
                {
                    foreach (CPhyUSBData pusb in h.ListPUsb)
                    {
                        if (lusb.PhyPortID == pusb.ID)
                        {
                            usbPciNo = usbPciNo + pusb.PciNo + ";";
                        }
                    }
                }
            }
            // Covers both null lists and no matches, so the cell never stays blank.
            if (string.IsNullOrEmpty(usbPciNo))
            {
                usbPciNo = MSG_CELL_NONE; // ※項目値が空か NULL の場合。
            }
            // USB:デバイス名(スケジュールモード=dedicate)
            string usbPciNoD = "";
            if ((l.ListLUsb != null) && (h.ListPUsb != null))
            {
                foreach (CLogUSBData lusb in l.ListLUsb)
                {
                    foreach (CPhyUSBData pusb in h.ListPUsb)
                    {
                        // Same matching as above, restricted to physical ports whose SchMod equals
                        // "D". Equals is called on SchMod, so a matched port's SchMod is expected
                        // to be non-null.
                        if ((lusb.PhyPortID == pusb.ID) &&
                            (pusb.SchMod.Equals("D")))
                        {
                            usbPciNoD = usbPciNoD + pusb.PciNo + ";";
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(usbPciNoD))
            {
                usbPciNoD = MSG_CELL_NONE; // ※項目値が空か NULL の場合。
            }
            // LogCPU ID情報
            string[] logcpuid = new string[4];
            // Each leaf number is looked up for this partition. A found entry is shown as its EAX,
            // EBX, ECX and EDX values joined by single spaces, and a missing entry as N/A.
            uint[] logcpuidno = new uint[] { 0x00000000, 0x00000001, 0x80000000, 0x80000001 };
            int i;
            CLogCpuIDData clcid;
            for (i = 0; i < 4; i++)
            {
                clcid = h.GetLogCpuIDFromNoFromEAX(l.LparNo, logcpuidno[i]);
                logcpuid[i] = clcid == null ? MSG_CELL_NOTAVAIL : clcid.EAX + " " + clcid.EBX + " " + clcid.ECX + " " + clcid.EDX;
            }
            string cpu_SmtConfig = h.GetCpuSmtConfig();
            // "ON" maps to Enable and "OFF" maps to Disable. Anything else, including null, maps
            // to N/A.
            cpu_SmtConfig = (cpu_SmtConfig == "ON" ? "Enable" :
                             cpu_SmtConfig == "OFF" ? "Disable" : MSG_CELL_NOTAVAIL);
            // A null, empty or "*" device type is shown as N/A.
            string lpVNicDevType = string.IsNullOrEmpty(l.VNicDevType) || l.VNicDevType == "*" ? MSG_CELL_NOTAVAIL : l.VNicDevType;
            // 仮想 COM
            string lpVCom = "";
            // "OFF" is shown as None, and every other value, including null, is passed through
            // unchanged.
            lpVCom = l.VCom == "OFF" ? MSG_CELL_NONE : l.VCom;
            // 移行状態
            bool isMethod_VM = (MethodType == Migration.Common.MigrationMethod.cmaintenance);
            // isMethod_VM is true only for the cmaintenance method. The displayed text is built
            // from the returned status together with the partition's own Status.
            FormMigrationMain.MigrationLPARStatus MigStatus =
                ZalroDex.Common.VirtGuiLib.GetMigrationLPARStatus("",/* 移行元のファーム情報を取得する場合、空で OK だった */ h, l, MmsManInfo, isMethod_VM);
            string dmyMigLparStat =
                ZalroDex.Common.VirtGuiLib.GetMigrationLPARStatusDiplayMessage(MigStatus, l.Status);

            // HBAログインタイムアウト時間
            string dspHbaLoginTO = "-";
            // A negative timeout, or a disabled status detail, leaves "-". For example, -1 shows
            // "-" and 30 shows "30".
            if (l.MigraStatusDetail.isEnabled && l.MigraStatusDetail.LparMigSta.HbaLoginTimeOut >= 0)
            {
                dspHbaLoginTO = l.MigraStatusDetail.LparMigSta.HbaLoginTimeOut.ToString();
            }
            // HBAログイン遅延時間
            string dspHbaLoginDT = "-";
            // HBAログアウト遅延時間
            string dspHbaLogoutDT = "-";
            // HBAコマンドリトライ回数
            string dspHbaCmdRetryCnt = "-";
            // HBAコマンドリトライ間隔 
            string dspHbaCmdRetryInterval = "-";
            // VRAM転送方式
            string dspVramTransfer = "-";
            // The four HBA values below follow the same rule: only non-negative values are shown,
            // and all stay "-" when the detail is disabled.
            if (l.MigraStatusDetail.isEnabled)
            {
                if (l.MigraStatusDetail.LparMigSta.HbaLoginDelayTime >= 0)
                {
                    dspHbaLoginDT = l.MigraStatusDetail.LparMigSta.HbaLoginDelayTime.ToString();
                }
                if (l.MigraStatusDetail.LparMigSta.HbaLogoutDelayTime >= 0)
                {
                    dspHbaLogoutDT = l.MigraStatusDetail.LparMigSta.HbaLogoutDelayTime.ToString();
                }
                if (l.MigraStatusDetail.LparMigSta.HbaCmdRetryCount >= 0)
                {
                    dspHbaCmdRetryCnt = l.MigraStatusDetail.LparMigSta.HbaCmdRetryCount.ToString();
                }
                if (l.MigraStatusDetail.LparMigSta.HbaCmdRetryInterval >= 0)
                {
                    dspHbaCmdRetryInterval = l.MigraStatusDetail.LparMigSta.HbaCmdRetryInterval.ToString();
                }
                // VRAM transfer is Yes or No only while the detail is enabled; otherwise it stays
                // "-".
                if (l.MigraStatusDetail.LparMigSta.VramTransferEnable)
                {
                    dspVramTransfer = "Yes";
                }
                else
                {
                    dspVramTransfer = "No";
                }
            }
            // 移行セキュアモード
            CSecureModeData s = h.GetSecMode("Migration");
            // The secure-mode entry is looked up under the key "Migration", and its level appears
            // in the path section.
            string secLevel = s != null ? s.Level : "-";   // 設定されていない場合は、「-」表示
            // SrcLparName takes the raw l.Name even for an undefined partition, whose name cell
            // shows N/A instead.
            SrcLparName = l.Name;
            dgv.Rows[RowIdx_Loc_ChaID].Cells[3].Value = c.ChassisID;
            dgv.Rows[RowIdx_Loc_ChaSN].Cells[3].Value = c.SerialNo;
            dgv.Rows[RowIdx_Loc_PNo].Cells[3].Value = h.Location;
            dgv.Rows[RowIdx_Loc_BladeCnt].Cells[3].Value = h.BladeCnt;
            dgv.Rows[RowIdx_Loc_BladeType].Cells[3].Value = h.BladeType;
            dgv.Rows[RowIdx_HVM_ID].Cells[3].Value = h.HvmID;
            dgv.Rows[RowIdx_HVM_IP].Cells[3].Value = h.HvmIP;
            dgv.Rows[RowIdx_HVM_Prod].Cells[3].Value = h.ProductName;

            #endregion

            // 接続マネージャの管理情報がある場合
            if (null != mbInfo)
            {
                // 移行プログラム バージョン
                dgv.Rows[RowIdx_HVM_MigraVer].Cells[3].Value = mbInfo.MigraVerInfo.Version;
            }
            // When mbInfo is null, the MigraVer row is not written and keeps whatever it held
            // before this call.
            dgv.Rows[RowIdx_HVM_EFIVer].Cells[3].Value = fw_ver;
            dgv.Rows[RowIdx_HVM_LICTYPE].Cells[3].Value = h.LicenseType;

            dgv.Rows[RowIdx_HVM_ACTLPCNT].Cells[3].Value = ActLPARCnt;
            // The maximum comes from GetMaxVal with the "LPAR_DEF" key, shown beside the active
            // count.
            dgv.Rows[RowIdx_HVM_MAXLPCNT].Cells[3].Value = h.GetMaxVal("LPAR_DEF");
            dgv.Rows[RowIdx_HVM_Update].Cells[3].Value = h.UpdateTime;

            dgv.Rows[RowIdx_LPAR_No].Cells[3].Value = l.LparNo;
            dgv.Rows[RowIdx_LPAR_Name].Cells[3].Value = lpname;
            dgv.Rows[RowIdx_LPAR_Stat].Cells[3].Value = lpst;
            dgv.Rows[RowIdx_LPAR_MigraStat].Cells[3].Value = dmyMigLparStat;
            dgv.Rows[RowIdx_MEM_Size].Cells[3].Value = memSize;
            dgv.Rows[RowIdx_CPU_ProcGrpNo].Cells[3].Value = pg.ProcGroupNo; ;
            dgv.Rows[RowIdx_CPU_ProcGrpName].Cells[3].Value = pg.GroupName;
            // CPU_SrcCnt shows the dedicated or shared CPU count chosen above.
            dgv.Rows[RowIdx_CPU_SrcCnt].Cells[3].Value = LPARCnt;
            dgv.Rows[RowIdx_CPU_SrcSchMod].Cells[3].Value = CPUMgt;
            dgv.Rows[RowIdx_CPU_SrcFixNum].Cells[3].Value = CPUFix;
            dgv.Rows[RowIdx_Loc_ChaType].Cells[3].Value = c.Type.ToString();
            dgv.Rows[RowIdx_HVM_OpeMode].Cells[3].Value = h.OperatingModeNow;
            // Shown as current number, then maximum. For example, VNicSystemNo 5 and a maximum of
            // 128 give "5 / 128(Max)".
            dgv.Rows[RowIdx_HVM_VnicSysNo].Cells[3].Value = h.VNicSystemNo + " / " + h.GetMaxVal("VNIC_SYSTEM_NO") + "(Max)";
            dgv.Rows[RowIdx_HVM_HbaLoginTO].Cells[3].Value = dspHbaLoginTO;
            dgv.Rows[RowIdx_HVM_HbaLoginDT].Cells[3].Value = dspHbaLoginDT;
            dgv.Rows[RowIdx_HVM_HbaLogoutDT].Cells[3].Value = dspHbaLogoutDT;
            dgv.Rows[RowIdx_HVM_HbaCmdRetryCnt].Cells[3].Value = dspHbaCmdRetryCnt;
            dgv.Rows[RowIdx_HVM_HbaCmdRetryInterval].Cells[3].Value = dspHbaCmdRetryInterval;
            dgv.Rows[RowIdx_HVM_VramTransfer].Cells[3].Value = dspVramTransfer;
            dgv.Rows[RowIdx_HVM_SafeMode].Cells[3].Value = h.SafeMode;
            dgv.Rows[RowIdx_CPU_PhyCpuCnt].Cells[3].Value = h.GetPhyCpuCount();
            dgv.Rows[RowIdx_CPU_Frequency].Cells[3].Value = h.GetCpuFreq().ToString();
            dgv.Rows[RowIdx_CPU_SMT].Cells[3].Value = cpu_SmtConfig;
            dgv.Rows[RowIdx_LPAR_LogCPUID_00000000].Cells[3].Value = logcpuid[0];
            dgv.Rows[RowIdx_LPAR_LogCPUID_00000001].Cells[3].Value = logcpuid[1];
            dgv.Rows[RowIdx_LPAR_LogCPUID_80000000].Cells[3].Value = logcpuid[2];
            dgv.Rows[RowIdx_LPAR_LogCPUID_80000001].Cells[3].Value = logcpuid[3];
            dgv.Rows[RowIdx_DEV_VNicType].Cells[3].Value = lpVNicDevType;
            dgv.Rows[RowIdx_DEV_VCom].Cells[3].Value = lpVCom;
            dgv.Rows[RowIdx_DEV_UsbAttach].Cells[3].Value = usbPciNo;
            dgv.Rows[RowIdx_DEV_UsbSchMod].Cells[3].Value = usbPciNoD;

            // 移行ステータス
            if (l.MigraStatusDetail.isEnabled)
            {
                // These five status rows are written only while the migration status detail is
                // enabled; otherwise they keep their previous values.
                dgv.Rows[RowIdx_MGSTS_MainStat].Cells[3].Value = l.MigraStatusDetail.LparMigSta.MigMainStatus;
                dgv.Rows[RowIdx_MGSTS_SubStat].Cells[3].Value = l.MigraStatusDetail.LparMigSta.MigSubStatus;
                dgv.Rows[RowIdx_MGSTS_Method].Cells[3].Value = l.MigraStatusDetail.LparMigSta.MigExecMethod;
                dgv.Rows[RowIdx_MGSTS_SrcDst].Cells[3].Value = l.MigraStatusDetail.LparMigSta.MigSrcDst;
                dgv.Rows[RowIdx_MGSTS_Stage].Cells[3].Value = l.MigraStatusDetail.LparMigSta.MigExecStage;
            }
            // パス情報
            if (IsCMainteSupported)
            {
                // The path strings are always computed, but the path rows and the secure-mode
                // level are written only when IsCMainteSupported is true.
                dgv.Rows[RowIdx_PATH_Name].Cells[3].Value = npName;
                dgv.Rows[RowIdx_PATH_Interface].Cells[3].Value = npUniqName;
                dgv.Rows[RowIdx_PATH_IPAddress].Cells[3].Value = npIPAddress;
                dgv.Rows[RowIdx_PATH_SubMask].Cells[3].Value = npSubMask;
                dgv.Rows[RowIdx_PATH_VLANID].Cells[3].Value = npVLANID;
                dgv.Rows[RowIdx_PATH_SecModeLevel].Cells[3].Value = secLevel;
            }
        }
    }
}
