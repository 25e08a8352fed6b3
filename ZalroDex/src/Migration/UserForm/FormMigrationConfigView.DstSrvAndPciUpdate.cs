/*
 * Fills one side of a migration comparison form for logical partitions (LPARs). DstSrvUpdate
 * formats destination chassis, hypervisor (HVM), LPAR and migration-path data into text and writes
 * it to column 4 of the comparison grid. SrcDstSrvUpdate then compares the source cells (column 2)
 * with the destination cells (column 4) and sets or clears error text on them. It reads the LPAR
 * number back from the grid, so the grid must be filled before it runs. PciUpdate rebuilds the HBA
 * and NIC grids, adding one column for each source physical port used by the source LPAR and
 * pairing it with a destination port where one is found. All three methods share the form's
 * row-index constants, the MSG_ cell texts and the dgvHBA and dgvNic grids.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationConfigView : Form
    {

        #region Private Method (Left Side)

        /// <summary>
        /// Writes destination values into column 4 of dgv. It dereferences c, h and l without
        /// checks, so callers must pass non-null objects; p may be null. It uses ProcGrpNo to pick
        /// the processor group and the CPUs that are counted.
        /// </summary>
        private void DstSrvUpdate(string LparID, DataGridView dgv,
            CChassisData c, CHvmData h, CLparData l, 
            CMigraPathData p,
            string ProcGrpNo)
        {
            int AllocLparCnt = 0;
            int DstSCnt = 0;       // Physical CPU (Share) 
            int DstDCnt = 0;       // Physical CPU (Dedicate) 
            int UndefCnt = 0;       // Num. of Undefined LPAR
            bool fExist = false;       // "Exist", "None"
            string strDstName;
            string strDstStat;
            string strDstRemain = "";

            string CpuFPath = "-";
            string strDstMPathName;          // Migration Path 
            string strDstMPathIf;
            string strDstMPathIP;
            string strDstMPathMask;
            string strDstMPathVlan;
            // Starts as a placeholder whose number and name both show MSG_CELL_NOTAVAIL; the loop
            // below replaces it with the first group in h.ListProcGrp whose number equals
            // ProcGrpNo.
            CProcGroupData PrcGrp = new CProcGroupData();
            PrcGrp.ProcGroupNo = MSG_CELL_NOTAVAIL;
            PrcGrp.GroupName = MSG_CELL_NOTAVAIL;

            // Get Processor Group
            foreach (CProcGroupData G in h.ListProcGrp)
            {
                if (G.ProcGroupNo == ProcGrpNo)
                {
                    PrcGrp = G;
                    break;
                }
            }

            // Get Physical CPU count
            foreach (CPhyCpuData pCpu in h.ListPCpu)
            {
                // A CPU whose Group is "*" is counted for every processor group; any other CPU is
                // counted only when its Group equals ProcGrpNo exactly.
                if (pCpu.Group != "*" && ProcGrpNo != pCpu.Group)
                    continue;

                // Only CPUs in "RUN" status are counted. Example with ProcGrpNo "1": CPU 0 (Group
                // "1", "S", "RUN"), CPU 1 (Group "*", "D", "RUN") and CPU 2 (Group "1", "S",
                // another status) give DstSCnt 1, DstDCnt 1 and strDstRemain "0;".
                if (pCpu.Schedule == "S" && pCpu.Status == "RUN")
                {
                    ++DstSCnt;
                    // The list collects only shared CPUs. Each number is followed by ";", so the
                    // text keeps a trailing separator.
                    strDstRemain += pCpu.PCpuNo + ";";
                }
                if (pCpu.Schedule == "D" && pCpu.Status == "RUN")
                {
                    ++DstDCnt;
                }
            }
            // The remaining-CPU cell shows MSG_CELL_NONE instead of an empty string when no shared
            // CPU is running.
            if (String.IsNullOrEmpty(strDstRemain))
            {
                strDstRemain = MSG_CELL_NONE;
            }

            // A single pass over the destination HVM's LPARs finds whether one has the same name
            // as the source LPAR (the form field SrcLparName) and counts the LPARs in "ACT"
            // status. A null or empty SrcLparName never counts as a match.
            foreach (CLparData L in h.ListLpar)
            {
                if (!L.Defined) ++UndefCnt;
                // Search LPAR Name exist in destination
                if (!String.IsNullOrEmpty( SrcLparName ) &&
                         L.Name == SrcLparName ) fExist = true;
                // Get Count LPAR running.
                if (L.Status == "ACT") 
                    ++AllocLparCnt;
            }
            // The match result is shown as the literal text "Exist" or "None" in the same-name
            // row.
            if (fExist == true){
                strDstName = "Exist";
            } else {
                strDstName = "None";
            }

            // An undefined destination LPAR shows "Undefined" in place of its status.
            if (l.Defined) {
                strDstStat = l.Status;
            } else {
                strDstStat = "Undefined";
            }

            // Migration Module version and FW version
            MmsManegedBladeInfo bi = MmsManInfo.SearchBladeInfo(h.HvmIP);

            // FW Version
            CHvmFwVerData ffv = h.ListFwVer.Find(chfvd => chfvd.FwName == "BIOS");
            // The EFI version row shows the version of the "BIOS" firmware entry. It stays "-"
            // when no such entry exists or its Version is null.
            if (ffv != null)
            {
                if (ffv.Version != null)
                {
                    CpuFPath = ffv.Version;
                }
            }

            // Migration Path according to Manage LAN mapping list
            if (p == null)
            {
                // Without a migration path, all five path cells show MSG_CELL_NOTAVAIL.
                strDstMPathName = MSG_CELL_NOTAVAIL;
                strDstMPathIf = MSG_CELL_NOTAVAIL;
                strDstMPathIP = MSG_CELL_NOTAVAIL;
                strDstMPathMask = MSG_CELL_NOTAVAIL;
                strDstMPathVlan = MSG_CELL_NOTAVAIL;
            }
            else
            {
                // Each null path field becomes MSG_CELL_NOTAVAIL, so the grid never receives a
                // null for these rows.
                strDstMPathName = (p.Name == null) ? MSG_CELL_NOTAVAIL : p.Name;
                strDstMPathIP = (p.IPAddress == null) ? MSG_CELL_NOTAVAIL : p.IPAddress;
                strDstMPathMask = (p.SubMask == null) ? MSG_CELL_NOTAVAIL : p.SubMask;
                // The VLAN field has three cases: null shows MSG_CELL_NOTAVAIL, "" shows
                // MSG_CELL_NONE, and any other value such as "100" is shown as is.
                strDstMPathVlan = (p.VLanID == null) ? MSG_CELL_NOTAVAIL :
                                  (p.VLanID == "") ? MSG_CELL_NONE : p.VLanID;

                // A management path is labelled "Manage Path". Any other path is resolved to a
                // physical NIC port on the destination HVM by its PCI segment, bus, device and
                // function numbers.
                if (p.isManagePath)
                {
                    strDstMPathIf = "Manage Path";
                }
                else
                {
                    // The interface cell shows the SegId of the matching port, or
                    // MSG_CELL_NOTAVAIL when no port has that PCI address.
                    CPhyNicPortData pnpd = h.GetPhyNicPort(p.PCI_Seg, p.PCI_Bus, p.PCI_Dev, p.PCI_Fnc);
                    if (pnpd == null)
                    {
                        strDstMPathIf = MSG_CELL_NOTAVAIL;
                    }
                    else
                    {
                        strDstMPathIf = pnpd.SegId;
                    }
                }
            }

            // USB Card config
            string wstrDstUsbPci = "";
            if(h.ListPUsb != null)
            {
                // Every physical USB device on the destination adds its PCI number followed by
                // ";". A null or empty list shows MSG_CELL_NONE.
                foreach (CPhyUSBData PhyUsb in h.ListPUsb)
                {
                    wstrDstUsbPci += PhyUsb.PciNo + ";";
                }
            }
            if (String.IsNullOrEmpty(wstrDstUsbPci))
            {
                wstrDstUsbPci = MSG_CELL_NONE;
            }

            // VCOM config
            string strDstVComAssign = "";
            if(h.ListVComAss != null)
            {
                foreach (CVComAssignData aip in h.ListVComAss)
                {
                    // Only VCOM entries whose LparNo is -1 are listed, so the cell shows the VCOM
                    // numbers that have no LPAR assigned.
                    if (aip.LparNo == -1 /* Enforce to set no LPAR */ )
                        strDstVComAssign += aip.VComNo + ";";
                }
            }
            if (String.IsNullOrEmpty(strDstVComAssign))
            {
                strDstVComAssign = MSG_CELL_NONE;
            }

            // Logical CPUID
            string[] wstrDstLcpuid = new string[4];
            // The four EAX input values follow the order of the four LogCPUID rows, so index 0 to
            // 3 of wstrDstLcpuid lands in rows 00000000, 00000001, 80000000 and 80000001.
            uint[] wuLfunc = new uint[]{
                        0x00000000,
                        0x00000001,
                        0x80000000,
                        0x80000001};
            for (int wi = 0; wi < 4; wi++)
            {
                // Looks up the logical CPUID entry for the destination LPAR number and the current
                // EAX value. A found entry is shown as its four registers joined by single spaces,
                // and a missing one shows MSG_CELL_NOTAVAIL.
                CLogCpuIDData Lcpuid = h.GetLogCpuIDFromNoFromEAX(l.LparNo, wuLfunc[wi]);
                wstrDstLcpuid[wi] = (Lcpuid == null) ? MSG_CELL_NOTAVAIL :
                    Lcpuid.EAX + " " + Lcpuid.EBX + " " + Lcpuid.ECX + " " + Lcpuid.EDX;
            }

            // SMT
            string strCpuDstSMT = h.GetCpuSmtConfig();
            // Only "ON" and "OFF" are recognised and shown as "Enable" and "Disable". Any other
            // result, including null, shows MSG_CELL_NOTAVAIL.
            strCpuDstSMT = (strCpuDstSMT == "ON") ? "Enable" :
                           (strCpuDstSMT == "OFF") ? "Disable" :
                           MSG_CELL_NOTAVAIL;

            //  Server Security mode
            CSecureModeData wdssmd = h.GetSecMode("Migration");
            // Shows the level of the "Migration" security mode entry, or "-" when the HVM has
            // none.
            string strSecMod = (wdssmd != null) ? wdssmd.Level : "-";


            //row name
            dgv.Rows[RowIdx_Loc_ChaID].Cells[4].Value = c.ChassisID;
            // Column 4 holds the destination values; SrcDstSrvUpdate reads the matching source
            // values from column 2 of the same rows.
            dgv.Rows[RowIdx_Loc_ChaSN].Cells[4].Value = c.SerialNo;
            dgv.Rows[RowIdx_Loc_PNo].Cells[4].Value = h.Location;
            dgv.Rows[RowIdx_Loc_BladeCnt].Cells[4].Value = h.BladeCnt;
            dgv.Rows[RowIdx_Loc_BladeType].Cells[4].Value = h.BladeType;
            dgv.Rows[RowIdx_HVM_ID].Cells[4].Value = h.HvmID;
            dgv.Rows[RowIdx_HVM_IP].Cells[4].Value = h.HvmIP;
            dgv.Rows[RowIdx_HVM_Prod].Cells[4].Value = h.ProductName;
            // The migration module version is written only when blade information was found for
            // the HVM IP; otherwise the cell keeps whatever it already held.
            if (bi != null)
            {
                dgv.Rows[RowIdx_HVM_MigraVer].Cells[4].Value = bi.MigraVerInfo.Version;
            }

            dgv.Rows[RowIdx_HVM_EFIVer].Cells[4].Value = CpuFPath;
            dgv.Rows[RowIdx_HVM_LICTYPE].Cells[4].Value = h.LicenseType;
            // This is the number of destination LPARs in "ACT" status, shown next to the limit
            // that GetMaxVal returns for "LPAR_DEF".
            dgv.Rows[RowIdx_HVM_ACTLPCNT].Cells[4].Value = AllocLparCnt;
            dgv.Rows[RowIdx_HVM_MAXLPCNT].Cells[4].Value = h.GetMaxVal("LPAR_DEF");

            dgv.Rows[RowIdx_HVM_Update].Cells[4].Value = h.UpdateTime;

            dgv.Rows[RowIdx_CPU_ProcGrpNo].Cells[4].Value = PrcGrp.ProcGroupNo;
            dgv.Rows[RowIdx_CPU_ProcGrpName].Cells[4].Value = PrcGrp.GroupName;
            dgv.Rows[RowIdx_CPU_DstSCnt].Cells[4].Value = DstSCnt;
            dgv.Rows[RowIdx_CPU_DstDCnt].Cells[4].Value = DstDCnt;
            dgv.Rows[RowIdx_CPU_DstRem].Cells[4].Value = strDstRemain;

            dgv.Rows[RowIdx_MEM_Size].Cells[4].Value = h.RemainMem;

            // SrcDstSrvUpdate parses this cell as an integer for the LPAR-number limit check.
            dgv.Rows[RowIdx_LPAR_No].Cells[4].Value = l.LparNo;
            dgv.Rows[RowIdx_LPAR_DstSameName].Cells[4].Value = strDstName;
            // The same status text goes into both the status row and the migration status row.
            dgv.Rows[RowIdx_LPAR_Stat].Cells[4].Value = strDstStat;
            dgv.Rows[RowIdx_LPAR_MigraStat].Cells[4].Value = strDstStat;

            dgv.Rows[RowIdx_Loc_ChaType].Cells[4].Value = c.Type.ToString();
            dgv.Rows[RowIdx_HVM_OpeMode].Cells[4].Value = h.OperatingModeNow;
            // Joins the current VNIC system number with its limit; for example 3 and 8 give "3 /
            // 8(Max)".
            dgv.Rows[RowIdx_HVM_VnicSysNo].Cells[4].Value = h.VNicSystemNo + " / " + h.GetMaxVal("VNIC_SYSTEM_NO") + "(Max)";
            dgv.Rows[RowIdx_CPU_PhyCpuCnt].Cells[4].Value = h.GetPhyCpuCount();
            dgv.Rows[RowIdx_CPU_Frequency].Cells[4].Value = h.GetCpuFreq().ToString ();
            dgv.Rows[RowIdx_CPU_SMT].Cells[4].Value = strCpuDstSMT;
            dgv.Rows[RowIdx_LPAR_LogCPUID_00000000].Cells[4].Value = wstrDstLcpuid[0];
            dgv.Rows[RowIdx_LPAR_LogCPUID_00000001].Cells[4].Value = wstrDstLcpuid[1];
            dgv.Rows[RowIdx_LPAR_LogCPUID_80000000].Cells[4].Value = wstrDstLcpuid[2];
            dgv.Rows[RowIdx_LPAR_LogCPUID_80000001].Cells[4].Value = wstrDstLcpuid[3];
            // VNicType and UsbSchMod show "-" on this side. The VNicType check in SrcDstSrvUpdate
            // works on the LPAR and HVM objects, not on this cell text.
            dgv.Rows[RowIdx_DEV_VNicType].Cells[4].Value = "-";
            dgv.Rows[RowIdx_DEV_VCom].Cells[4].Value = strDstVComAssign;
            dgv.Rows[RowIdx_DEV_UsbAttach].Cells[4].Value = wstrDstUsbPci;
            dgv.Rows[RowIdx_DEV_UsbSchMod].Cells[4].Value = "-";

            // The migration-path rows and the security-mode row are written only when
            // IsCMainteSupported is set; otherwise those cells are left unchanged.
            if (IsCMainteSupported)
            {
                dgv.Rows[RowIdx_PATH_Name].Cells[4].Value = strDstMPathName;
                dgv.Rows[RowIdx_PATH_Interface].Cells[4].Value = strDstMPathIf;
                dgv.Rows[RowIdx_PATH_IPAddress].Cells[4].Value = strDstMPathIP;
                dgv.Rows[RowIdx_PATH_SubMask].Cells[4].Value = strDstMPathMask;
                dgv.Rows[RowIdx_PATH_VLANID].Cells[4].Value = strDstMPathVlan;
                dgv.Rows[RowIdx_PATH_SecModeLevel].Cells[4].Value = strSecMod;
            }
        }

        /// <summary>
        /// Sets or clears error text on pairs of source (column 2) and destination (column 4)
        /// cells. It returns without changes if the grid, the pair object or any of its six
        /// chassis, HVM and LPAR members is null. The two LPAR IDs are not read here.
        /// </summary>
        private void SrcDstSrvUpdate(string SLparID, string DLparID, DataGridView dgv,
                                            SrcDstCHL SrcDst)
        {
            if (dgv == null) return;
            if (SrcDst == null) return;
            if (SrcDst.sc == null) return;
            if (SrcDst.sh == null) return;
            if (SrcDst.sl == null) return;
            if (SrcDst.dc == null) return;
            if (SrcDst.dh == null) return;
            if (SrcDst.dl == null) return;


            // The DataGridView indexer takes the column first and the row second, so these are the
            // source and destination LPAR-number cells.
            DataGridViewCell cellSrcVal = dgv[2, RowIdx_LPAR_No];
            DataGridViewCell cellDstVal = dgv[4, RowIdx_LPAR_No];
            string strSrcVal, strDstVal;

            // getVal returns the text of both cells through the out parameters. Only the
            // LPAR-number check parses that text; the later checks use the data objects.
            getVal(cellSrcVal, cellDstVal, out strSrcVal, out strDstVal);

            //Check  Max LPAR No
            int SrcLMNo, DstLMNo, SrcLNo, DstLNo;
            // If either LPAR number does not parse as an integer, the whole limit check is skipped
            // and both cells keep their previous error text.
            if ((int.TryParse(strSrcVal, out SrcLNo))
                && (int.TryParse(strDstVal, out DstLNo)))
            {
                SrcLMNo = SrcDst.sh.GetMaxVal("LPAR_DEF");
                DstLMNo = SrcDst.dh.GetMaxVal("LPAR_DEF");
                // A negative LPAR_DEF limit on either HVM clears both cells instead of comparing.
                if (SrcLMNo < 0 || DstLMNo < 0)
                {
                    SetErroeText(cellSrcVal, cellDstVal, "");
                }
                else if (SrcLMNo < DstLMNo)
                {
                    // When the destination allows more LPAR numbers, only the destination LPAR
                    // number is checked against the source limit. For example, source limit 16,
                    // destination limit 30 and destination LPAR 20 give 16 < 20, so only the
                    // destination cell is passed with the error.
                    if (SrcLMNo < DstLNo)
                    {
                        SetErroeText(null, cellDstVal, MSG_ERR_TXT_EXTENDED_LPARNO);
                    }
                    else
                    {
                        SetErroeText(cellSrcVal, cellDstVal, "");
                    }
                }
                else if (SrcLMNo > DstLMNo)
                {
                    // When the source allows more LPAR numbers, the source LPAR number is checked
                    // against the destination limit. For example, destination limit 16 and source
                    // LPAR 20 put the error only on the source cell.
                    if (DstLMNo < SrcLNo)
                    {
                        SetErroeText(cellSrcVal, null, MSG_ERR_TXT_EXTENDED_LPARNO);
                    }
                    else
                    {
                        SetErroeText(cellSrcVal, cellDstVal, "");
                    }
                }
                else
                {
                    // Equal limits need no check, so both cells are cleared.
                    SetErroeText(cellSrcVal, cellDstVal, "");
                }
            }

            // Cell "VNicType"
            cellSrcVal = dgv[2, RowIdx_DEV_VNicType];
            cellDstVal = dgv[4, RowIdx_DEV_VNicType];
            getVal(cellSrcVal, cellDstVal, out strSrcVal, out strDstVal);
            VirtErrInfo err;
            // Only errors at level eErrLevel.err are shown. Lower levels clear the cell pair, and
            // the error text is set on both cells.
            MChkFnc.CheckLparVNicType(SrcDst.sl, SrcDst.sh, SrcDst.dh,
                                    MigrationMethod.cmaintenance, out err);
            if (err.Level != eErrLevel.err)
            {
                SetErroeText(cellSrcVal, cellDstVal, "");
            }
            else
            {
                SetErroeText(cellSrcVal, cellDstVal, err.GetErrorMsg());
            }


            //Cell " LogCPUID EAX=00000000h"
            cellSrcVal = dgv[2, RowIdx_LPAR_LogCPUID_00000000];
            cellDstVal = dgv[4, RowIdx_LPAR_LogCPUID_00000000];
            getVal(cellSrcVal, cellDstVal, out strSrcVal, out strDstVal);
            // The same check runs for each of the four logical CPUID rows in turn, passing that
            // row's EAX value and the destination LPAR.
            MChkFnc.CheckLparLogCpuID_part(SrcDst.sl, SrcDst.sh, SrcDst.dh, SrcDst.dl, 0x00000000,
                                            MigrationMethod.cmaintenance, out err);
            if (err.Level != eErrLevel.err)
            {
                SetErroeText(cellSrcVal, cellDstVal, "");
            }
            else
            {
                SetErroeText(cellSrcVal, cellDstVal, err.GetErrorMsg());
            }

            //Cell " LogCPUID EAX=00000001h "
            cellSrcVal = dgv[2, RowIdx_LPAR_LogCPUID_00000001];
            cellDstVal = dgv[4, RowIdx_LPAR_LogCPUID_00000001];
            getVal(cellSrcVal, cellDstVal, out strSrcVal, out strDstVal);
            MChkFnc.CheckLparLogCpuID_part(SrcDst.sl, SrcDst.sh, SrcDst.dh, SrcDst.dl, 0x00000001,
                                            MigrationMethod.cmaintenance, out err);
            if (err.Level != eErrLevel.err)
            {
                SetErroeText(cellSrcVal, cellDstVal, "");
            }
            else
            {
                SetErroeText(cellSrcVal, cellDstVal, err.GetErrorMsg());
            }

            //Cell " LogCPUID EAX=80000000h "
            cellSrcVal = dgv[2, RowIdx_LPAR_LogCPUID_80000000];
            cellDstVal = dgv[4, RowIdx_LPAR_LogCPUID_80000000];
            getVal(cellSrcVal, cellDstVal, out strSrcVal, out strDstVal);
            MChkFnc.CheckLparLogCpuID_part(SrcDst.sl, SrcDst.sh, SrcDst.dh, SrcDst.dl, 0x80000000,
                                            MigrationMethod.cmaintenance, out err);
            if (err.Level != eErrLevel.err)
            {
                SetErroeText(cellSrcVal, cellDstVal, "");
            }
            else
            {
                SetErroeText(cellSrcVal, cellDstVal, err.GetErrorMsg());
            }

            //Cell " LogCPUID EAX=80000001h"
            cellSrcVal = dgv[2, RowIdx_LPAR_LogCPUID_80000001];
            cellDstVal = dgv[4, RowIdx_LPAR_LogCPUID_80000001];
            getVal(cellSrcVal, cellDstVal, out strSrcVal, out strDstVal);
            MChkFnc.CheckLparLogCpuID_part(SrcDst.sl, SrcDst.sh, SrcDst.dh, SrcDst.dl, 0x80000001,
                                            MigrationMethod.cmaintenance, out err);
            // In this last CPUID check, the return ends the method after clearing; otherwise the
            // error message falls through to both cells.
            if (err.Level != eErrLevel.err)
            {
                SetErroeText(cellSrcVal, cellDstVal, "");
                return;
            }

            SetErroeText(cellSrcVal, cellDstVal, err.GetErrorMsg());

        }


        /// <summary>
        /// Rebuilds the HBA and NIC port grids for the source LPAR. For each source logical port it
        /// finds the backing physical port on the source HVM and appends one column. In that
        /// column, each field's source value goes in row RowIdx_X and the paired destination value
        /// in row RowIdx_X + 1. DLparID is passed to the pairing helpers.
        /// </summary>
        private void PciUpdate(string SLparID, string DLparID, SrcDstCHL SrcDst)
        {
            // dgvHbaInit
            RowDefault_dgvIo(); //init

            //HBA init
            if (dgvHBA.Rows.Count < RowIdx_HBA_MAX)
            {
                // The grids are reset before this check, so with too few HBA rows, or with missing
                // data below, the method returns leaving only the reset grids.
                return ;
            }

            // The destination LPAR object is not checked or read here; the destination side is
            // reached through GetPhyHbaPair and GetPhyVNicPair.
            if (SrcDst.sc == null) return;
            if (SrcDst.sh == null) return;
            if (SrcDst.sl == null) return;
            if (SrcDst.dc == null) return;
            if (SrcDst.dh == null) return;

            // RowTemplate height applies only to rows created after this point.
            dgvHBA.RowTemplate.Height = IO_HBA_ROW_HEIGHT;
            dgvNic.RowTemplate.Height = IO_NIC_ROW_HEIGHT;

            //HBA 
            foreach (CLogHBAPortData SrcLhba in SrcDst.sl.ListLHba )
            {
                // Each source logical HBA port is matched by PhyPortID against every port of every
                // physical HBA on the source HVM. Each match adds one column, so a logical port
                // with no match adds none.
                string phy = SrcLhba.PhyPortID;
                foreach (CPhyHBAData phba in SrcDst.sh.ListPHba)
                {
                    foreach (CPhyHBAPortData pp in phba.ListPHbaPort)
                    {
                        if (pp.ID != phy) continue;

                        // pdp is the destination HBA port paired with this source port, or null
                        // when none is found.
                        CPhyHBAPortData pdp = GetPhyHbaPair(pp, DLparID, SrcDst);

                        DataGridViewColumn column = new DataGridViewTextBoxColumn();
                        column.Resizable = DataGridViewTriState.True;
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.DividerWidth = 0;
                        column.Width = IO_HBA_COL_WIDTH;

                        // Columns.Add returns the index of the new column, which is used for every
                        // cell written for this port.
                        int ZeroColIdx = dgvHBA.Columns.Add(column);

                        string strVfcID = "";
                        //1件以上ある場合に限りVfcIDの表示に成る。
                        if (pdp != null)
                        {
                            // With a pair, the destination VFC ID row shows the unallocated VFC
                            // IDs when at least one exists, and MSG_CELL_NONE otherwise.
                            if (pdp.UnAllocVfcIdCnt > 0)
                            {
                                strVfcID = pdp.UnAllocVfcIds;
                            }
                            else
                            {
                                strVfcID = MSG_CELL_NONE;
                            }
                        }

                        // Without a pair, the destination rows (the + 1 rows) are all filled with
                        // IoSrcDstString(null).
                        if (pdp == null)
                        {
                            dgvHBA.Rows[RowIdx_HBA_Location].Cells[ZeroColIdx].Value = IoSrcDstString(pp.Location);
                            dgvHBA.Rows[RowIdx_HBA_PortNo].Cells[ZeroColIdx].Value = IoSrcDstString(pp.PortNo);
                            dgvHBA.Rows[RowIdx_HBA_DevName].Cells[ZeroColIdx].Value = IoSrcDstString(pp.DevName);
                            dgvHBA.Rows[RowIdx_HBA_PciAddr].Cells[ZeroColIdx].Value = IoSrcDstString(pp.PciConfigAddr());
                            dgvHBA.Rows[RowIdx_HBA_DevStat].Cells[ZeroColIdx].Value = IoSrcDstString(pp.DevStatus);
                            dgvHBA.Rows[RowIdx_HBA_SchMod].Cells[ZeroColIdx].Value = IoSrcDstString(pp.SchMod);
                            // The source VFC ID comes from the logical port, not from the physical
                            // port.
                            dgvHBA.Rows[RowIdx_HBA_VfcID].Cells[ZeroColIdx].Value = IoSrcDstString(SrcLhba.VfcId);
                            
                            dgvHBA.Rows[RowIdx_HBA_Location + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvHBA.Rows[RowIdx_HBA_PortNo + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvHBA.Rows[RowIdx_HBA_DevName + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvHBA.Rows[RowIdx_HBA_PciAddr + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvHBA.Rows[RowIdx_HBA_DevStat + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvHBA.Rows[RowIdx_HBA_SchMod + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvHBA.Rows[RowIdx_HBA_VfcID + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                        }
                        else
                        {
                            dgvHBA.Rows[RowIdx_HBA_Location].Cells[ZeroColIdx].Value = IoSrcDstString(pp.Location);
                            dgvHBA.Rows[RowIdx_HBA_PortNo].Cells[ZeroColIdx].Value = IoSrcDstString(pp.PortNo);
                            dgvHBA.Rows[RowIdx_HBA_DevName].Cells[ZeroColIdx].Value = IoSrcDstString(pp.DevName);
                            dgvHBA.Rows[RowIdx_HBA_PciAddr].Cells[ZeroColIdx].Value = IoSrcDstString(pp.PciConfigAddr());
                            dgvHBA.Rows[RowIdx_HBA_DevStat].Cells[ZeroColIdx].Value = IoSrcDstString(pp.DevStatus);
                            dgvHBA.Rows[RowIdx_HBA_SchMod].Cells[ZeroColIdx].Value = IoSrcDstString(pp.SchMod);
                            dgvHBA.Rows[RowIdx_HBA_VfcID].Cells[ZeroColIdx].Value = IoSrcDstString(SrcLhba.VfcId);

                            // With a pair, the destination rows come from the paired port, and the
                            // VFC row uses the text chosen above.
                            dgvHBA.Rows[RowIdx_HBA_Location + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.Location);
                            dgvHBA.Rows[RowIdx_HBA_PortNo + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.PortNo);
                            dgvHBA.Rows[RowIdx_HBA_DevName + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.DevName);
                            dgvHBA.Rows[RowIdx_HBA_PciAddr + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.PciConfigAddr());
                            dgvHBA.Rows[RowIdx_HBA_DevStat + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.DevStatus);
                            dgvHBA.Rows[RowIdx_HBA_SchMod + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.SchMod);
                            dgvHBA.Rows[RowIdx_HBA_VfcID + 1].Cells[ZeroColIdx].Value = IoSrcDstString(strVfcID);
                        }
                    }
                }
            }

            // Matches source logical NIC ports to physical NIC ports in the same way as the HBA
            // loop, with extra checks that can drop the pairing and set error text.
            foreach (CLogNicPortData SrcLnic in SrcDst.sl.ListLNic)
            {
                string wsPhy = SrcLnic.PhyPortID;
                foreach (CPhyNICData phnic in SrcDst.sh.ListPNic)
                {
                    foreach (CPhyNicPortData pnp in phnic.ListPNicPort)
                    {
                        if (pnp.ID != wsPhy) continue;

                        CPhyNicPortData pdp = null;

                        //Default assign
                        string ref_if = null;
                        string ref_ip = null;
                        // The destination VNIC-number cell starts as the source VNIC number and is
                        // blanked when that number exceeds the destination limit.
                        string dst_ip = SrcLnic.VNicNum;
                        string val_vlan = null;
                        string err_vlan = "";
                        string err_ip = "";

                        //Out of number range
                        int dst_vnic;
                        // A VNIC number that does not parse becomes Int32.MaxValue, so any
                        // destination MaxVNicNo below that value treats it as out of range.
                        if (!int.TryParse(dst_ip, out dst_vnic))
                        {
                            dst_vnic = Int32.MaxValue;
                        }

                        // For a VNIC, the source location is "VNIC:" plus the segment ID. A
                        // missing pair marks the VLAN/segment rows "Configuration unmatched".
                        if (phnic.isVNic)
                        {
                            ref_if = "VNIC:" + pnp.SegId;
                            pdp = GetPhyVNicPair(pnp, DLparID, SrcDst);
                            if (pdp != null)
                            {
                                ref_ip = "VNIC:" + pdp.SegId;
                            }
                            else
                            {
                                err_vlan = "Configuration unmatched";
                            }

                            val_vlan = pnp.SegId;

                            // Example: destination MaxVNicNo 8 and source VNIC number "12" give 8
                            // < 12, so the number is blanked, err_ip is set and the pair is
                            // dropped.
                            if (SrcDst.dh.MaxVNicNo < dst_vnic)
                            {
                                dst_ip = "";
                                err_ip = MSG_ERR_TXT_VNICNO_NONE;
                                pdp = null;
                            }
                        }
                        else
                        {
                            // Shared ("S") ports are paired like VNICs but show physical
                            // locations. Dedicated ("D") ports are never paired.
                            if (pnp.SchMod == "S")
                            {
                                ref_if = pnp.Location;
                                pdp = GetPhyVNicPair(pnp, DLparID, SrcDst);
                                if (pdp != null)
                                {
                                    ref_ip = pdp.Location;
                                    val_vlan = pnp.SegId;

                                    //Check SEG Overlap
                                    if (SrcDst.sh.isFacEnable(FacilityName.VnicMultiSegment) &&
                                        !SrcDst.dh.isFacEnable(FacilityName.VnicMultiSegment))
                                    {
                                        // When only the source HVM has VnicMultiSegment enabled,
                                        // another source logical NIC on the same segment with a
                                        // different VNIC number is an overlap error and drops the
                                        // pair.
                                        CLogNicPortData chk_segid = SrcDst.sl.ListLNic.Find(
                                                        x => x.SegID == pnp.SegId &&
                                                        x.VNicNum != SrcLnic.VNicNum );
                                        if (chk_segid != null)
                                        {
                                            val_vlan = "";
                                            err_vlan = MSG_ERR_TXT_SEGID_OVERLAP;
                                            pdp = null;
                                        }
                                        //Check SEG assign each physical port
                                        else if (IsAssignEachPort(pnp.SegId, SrcDst.sl, SrcDst.sh))
                                        {
                                            // If there is no overlap, IsAssignEachPort can still
                                            // reject the segment; that also blanks the VLAN value
                                            // and drops the pair.
                                            val_vlan = "";
                                            err_vlan = MSG_ERR_TXT_ASSIGNE_EACHPORT;
                                            pdp = null;
                                        }
                                    }
                                }
                                else
                                {
                                    err_vlan = "Configuration unmatched";
                                }

                                //vnic overflow
                                if (SrcDst.dh.MaxVNicNo < dst_vnic)
                                {
                                    dst_ip = "";
                                    err_ip = MSG_ERR_TXT_VNICNO_NONE;
                                    pdp = null;
                                }
                            }
                            // Dedicated ports always get pdp null, so their destination rows are
                            // filled with IoSrcDstString(null).
                            if (pnp.SchMod == "D")
                            {
                                ref_if = pnp.Location;
                                pdp = null;
                            }
                        }

                        DataGridViewColumn column = new DataGridViewTextBoxColumn();
                        column.Resizable = DataGridViewTriState.True;
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.DividerWidth = 0;
                        column.Width = IO_NIC_COL_WIDTH;

                        int ZeroColIdx = dgvNic.Columns.Add(column);

                        // A null pdp here covers a missing pair, a dropped pair (overlap, per-port
                        // assignment or VNIC overflow) and dedicated ports.
                        if (pdp == null)
                        {
                            dgvNic.Rows[RowIdx_NIC_Location].Cells[ZeroColIdx].Value = IoSrcDstString(ref_if);
                            dgvNic.Rows[RowIdx_NIC_PortNo].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.PortNo);
                            dgvNic.Rows[RowIdx_NIC_DevName].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.DevName);
                            dgvNic.Rows[RowIdx_NIC_PciAddr].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.PciConfigAddr());
                            dgvNic.Rows[RowIdx_NIC_DevStat].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.DevStatus);
                            dgvNic.Rows[RowIdx_NIC_SchMod].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.SchMod);
                            dgvNic.Rows[RowIdx_NIC_VLanSeg].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.SegId);
                            dgvNic.Rows[RowIdx_NIC_VNicNo].Cells[ZeroColIdx].Value = IoSrcDstString(SrcLnic.VNicNum);
                            dgvNic.Rows[RowIdx_NIC_Location + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvNic.Rows[RowIdx_NIC_PortNo + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvNic.Rows[RowIdx_NIC_DevName + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvNic.Rows[RowIdx_NIC_PciAddr + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvNic.Rows[RowIdx_NIC_DevStat + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvNic.Rows[RowIdx_NIC_SchMod + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvNic.Rows[RowIdx_NIC_VLanSeg + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                            dgvNic.Rows[RowIdx_NIC_VNicNo + 1].Cells[ZeroColIdx].Value = IoSrcDstString(null);
                        }
                        else
                        {
                            dgvNic.Rows[RowIdx_NIC_Location].Cells[ZeroColIdx].Value = IoSrcDstString(ref_if);
                            dgvNic.Rows[RowIdx_NIC_PortNo].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.PortNo);
                            dgvNic.Rows[RowIdx_NIC_DevName].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.DevName);
                            dgvNic.Rows[RowIdx_NIC_PciAddr].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.PciConfigAddr());
                            dgvNic.Rows[RowIdx_NIC_DevStat].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.DevStatus);
                            dgvNic.Rows[RowIdx_NIC_SchMod].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.SchMod);
                            dgvNic.Rows[RowIdx_NIC_VLanSeg].Cells[ZeroColIdx].Value = IoSrcDstString(pnp.SegId);
                            dgvNic.Rows[RowIdx_NIC_VNicNo].Cells[ZeroColIdx].Value = IoSrcDstString(SrcLnic.VNicNum);

                            dgvNic.Rows[RowIdx_NIC_Location + 1].Cells[ZeroColIdx].Value = IoSrcDstString(ref_ip);
                            dgvNic.Rows[RowIdx_NIC_PortNo + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.PortNo);
                            dgvNic.Rows[RowIdx_NIC_DevName + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.DevName);
                            dgvNic.Rows[RowIdx_NIC_PciAddr + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.PciConfigAddr());
                            dgvNic.Rows[RowIdx_NIC_DevStat + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.DevStatus);
                            dgvNic.Rows[RowIdx_NIC_SchMod + 1].Cells[ZeroColIdx].Value = IoSrcDstString(pdp.SchMod);
                            dgvNic.Rows[RowIdx_NIC_VLanSeg + 1].Cells[ZeroColIdx].Value = IoSrcDstString(val_vlan);
                            dgvNic.Rows[RowIdx_NIC_VNicNo + 1].Cells[ZeroColIdx].Value = IoSrcDstString(dst_ip);
                        }

                        // Error text is set on the source and destination rows of every column, so
                        // an empty string clears any earlier marker on that cell.
                        dgvNic.Rows[RowIdx_NIC_VLanSeg].Cells[ZeroColIdx].ErrorText = err_vlan;
                        dgvNic.Rows[RowIdx_NIC_VLanSeg + 1].Cells[ZeroColIdx].ErrorText = err_vlan;
                        dgvNic.Rows[RowIdx_NIC_VNicNo].Cells[ZeroColIdx].ErrorText = err_ip;
                        dgvNic.Rows[RowIdx_NIC_VNicNo + 1].Cells[ZeroColIdx].ErrorText = err_ip;
                    }
                }
            }

            // Once at least one port column sits beside column 0, column 0 is frozen so it stays
            // in view while the grid scrolls horizontally.
            if (2 <= dgvHBA.Columns.Count)
            {
                dgvHBA.Columns[0].Frozen = true;
            }
            if (2 <= dgvNic.Columns.Count)
            {
                dgvNic.Columns[0].Frozen = true;
            }

            // Runs after every port column has been added, so it sees the complete HBA and NIC
            // grids.
            dgvHBA_ShowVal_Control();
            dgvNIC_ShowVal_Control();
        }
        #endregion
    }
}
