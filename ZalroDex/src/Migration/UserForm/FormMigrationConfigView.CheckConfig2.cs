/*
 * Runs the pre-migration configuration check for one source and destination pair, then shows the
 * results in three grids and three status icons. Check_dgvConfig2 calls a series of MChkFnc checks
 * in a fixed order. Each check returns a VirtErrInfo whose level is counted and which SetErrorInfo
 * writes into column 1 of a row in dgvConfig2, dgvHBA2 or dgvNIC2. SetErrorInfo passes one or more
 * results to SetErrorInfoByList. Server, location, LPAR, USB and migration-path results share one
 * pair of counters, and HBA and NIC port results each have their own pair. When every check is
 * done, each pair picks the icon for pbSrv, pbHBA or pbNIC, and a device-status warning also sets
 * the form's SrcIoStatusError and DstIoStatusError flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ZalroDex.Common;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration;
using ZalroDex.Migration.Common;
using Microsoft.Win32;
using Microsoft.VisualBasic;

namespace ZalroDex.Migration.UserForm
{
  public partial class FormMigrationConfigView : Form
  {
    #region private method ( ConfigCheckShow )

    /// <summary>
    /// Needs the chassis, HVM and LPAR data for both sides, while the MMS and path data may be
    /// null. MethodType and PrcGrpNo are passed through to the checks that take them. HBA and NIC
    /// rows are addressed in blocks, one block per port, so dgvHBA2 and dgvNIC2 must already hold a
    /// block of rows for each entry in SrcL's lists, in the same order, or the indexer fails.
    /// </summary>
    private void Check_dgvConfig2(
        CChassisData SrcC
      , CHvmData SrcH
      , CLparData SrcL
      , MmsManegedBladeInfo SrcM
      , CMigraPathData SrcP
      , CChassisData DstC
      , CHvmData DstH
      , CLparData DstL
      , MmsManegedBladeInfo DstM
      , CMigraPathData DstP
      , string PrcGrpNo)
    {
      // dgv is only a short name for dgvConfig2. Only the server-level rows use it; HBA and NIC
      // rows go straight to dgvHBA2 and dgvNIC2.
      DataGridView dgv            = dgvConfig2;
      // The _WWN pair counts HBA port results and the _NIC pair counts NIC port results. Keeping
      // them apart lets pbHBA and pbNIC show their own state.
      int          srcWarningCount_WWN = 0;
      int          srcWarningCount_NIC = 0;
      int          srcErrorCount_WWN = 0;
      int          srcErrorCount_NIC = 0;
      // warningNum and errorNum collect every other result, including the USB and migration-path
      // checks, and decide the pbSrv icon.
      int          warningNum  = 0;
      int          errorNum    = 0;

      VirtLog.MgcTrace(LogLevel.Debug, "===== Start Migration Config Check. ====>" );

      // If any of the six core objects is missing, the check ends after logging. No cell or icon
      // is touched, so the grids keep what they showed before.
      if ((SrcC == null) || (SrcH == null) || (SrcL == null) || (DstC == null) || (DstH == null) || (DstL == null))
      {
        VirtLog.MgcTrace(LogLevel.Error, "<==== End Migration Config Check (INVALID_PARAM). =====" );
        return;
      }

      // A missing path or MMS record is replaced by an empty local object, so the checks and log
      // lines below can read its members without a null test. Only the parameters are reassigned,
      // so the caller's references stay as they were.
      if (SrcP == null)
      {
        SrcP = new CMigraPathData() { isManagePath = false };
      }
      if (DstP == null)
      {
        DstP = new CMigraPathData() { isManagePath = false };
      }
      // The empty MMS record gets a new version info and an empty LPAR list, so the checks that
      // receive it are never given null for these members.
      if (SrcM == null)
      {
        SrcM = new MmsManegedBladeInfo()
        {
          MigraVerInfo = new MigrationVersionInfo(),
          LparList     = new List<MmsManegedLpInfo>()
        };
      }
      if (DstM == null)
      {
        DstM = new MmsManegedBladeInfo()
        {
          MigraVerInfo = new MigrationVersionInfo(),
          LparList     = new List<MmsManegedLpInfo>()
        };
      }

      // These lines are logged after the substitution above. When no MMS or path data was passed,
      // SrcM.IP and SrcP.Name come from the empty objects.
      VirtLog.MgcTrace(LogLevel.Debug, "   Source     : HVM={0}, LPAR#={1}, MMS={2}, MigrationPath={3}, Method={4}.", SrcH.HvmIP, SrcL.LparNo, SrcM.IP, SrcP.Name, MethodType.ToString());
      VirtLog.MgcTrace(LogLevel.Debug, "   Destination: HVM={0}, LPAR#={1}, MMS={2}, MigrationPath={3}, ProcGroup={4}.", DstH.HvmIP, DstL.LparNo, DstM.IP, DstP.Name, PrcGrpNo);

      // Info is reused for most checks. SrcInfo and DstInfo hold the extra results of checks whose
      // cell shows more than one result. Res keeps the last status, and only the scheduling-mode
      // checks in the port loops branch on it.
      VirtErrInfo Info          = null;
      VirtErrInfo SrcInfo       = null;
      VirtErrInfo DstInfo       = null;
      VirtResult  Res           = VirtResult.SUCCESS;

      //--------------------------------------
      // Check [Location : Chassis Type]
      //--------------------------------------
      Res = MChkFnc.CheckHvmChassisType(SrcC, DstC, MethodType, out Info);
      // Each result is counted at most once: level warn or err adds to the matching counter, and
      // any other level adds nothing. This pattern relies on every check setting its out info to a
      // non-null object.
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      // Column 1 of each row holds the check result. The RowIdx_ constants fix which row each
      // check fills.
      DataGridViewCell c = dgv[1, RowIdx_Loc_ChaType];
      SetErrorInfo(c, Info);

      //--------------------------------------
      // Check [Location : Blade Count]
      //--------------------------------------
      Res = MChkFnc.CheckHvmBladeCnt(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_Loc_BladeCnt], Info);

      //--------------------------------------
      // Check [Location : Blade Type]
      //--------------------------------------
      Res = MChkFnc.CheckHvmBladeType(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_Loc_BladeType], Info);

      //--------------------------------------
      // Check [Server : Migration Agent Version]
      //--------------------------------------
      Res = MChkFnc.CheckMigraVer(SrcM, DstM, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_HVM_MigraVer], Info);

      //--------------------------------------
      // Check [Server : EFI/BIOS Version]
      //--------------------------------------
      Res = MChkFnc.CheckHvmEfiBiosVer(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_HVM_EFIVer], Info);

      //--------------------------------------
      // Check [Server : License Type]
      //--------------------------------------
      Res = MChkFnc.CheckHvmLicense(SrcH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      // The license check looks at one side at a time, so it runs again for the destination, and
      // that result is counted too.
      MChkFnc.CheckHvmLicense(DstH, MethodType, out DstInfo);
      if (DstInfo.Level == eErrLevel.warn) warningNum++;
      if (DstInfo.Level == eErrLevel.err) errorNum++;
      // Passing both results lets one cell show the source and destination license outcomes
      // together.
      SetErrorInfo(dgv[1, RowIdx_HVM_LICTYPE], Info, DstInfo);

      //--------------------------------------
      // Check [Server : Num of LPARs Activated]
      //--------------------------------------
      Res = MChkFnc.CheckHvmActLpars(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_HVM_ACTLPCNT], Info);

      //--------------------------------------
      // Check [Server : Max Num of Standard LPARs]
      //--------------------------------------
      Res = MChkFnc.CheckHvmMaxDefLpars(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_HVM_MAXLPCNT], Info);

      //--------------------------------------
      // Check [Server : LPAR#]
      //--------------------------------------
      Res = MChkFnc.CheckHvmDefLpars(SrcH, DstH, SrcL, DstL, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_LPAR_No], Info);

      //--------------------------------------
      // Check [Server : Operation Mode]
      //--------------------------------------
      Res = MChkFnc.CheckHvmOpeMode(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_HVM_OpeMode], Info);

      //--------------------------------------
      // Check [Server : VNIC management No]
      //--------------------------------------
      Res = MChkFnc.CheckHvmVnicSysNo(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_HVM_VnicSysNo], Info);

      //--------------------------------------
      // Check [LPAR Basic(Name)]
      //--------------------------------------
      Res = MChkFnc.CheckLparName(SrcL, DstH, MethodType, out Info);
      // The LPAR name is checked against the destination HVM data, not the destination LPAR.
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_LPAR_Name], Info);

      //--------------------------------------
      // Check [LPAR Basic(Status)]
      //--------------------------------------
      Res = MChkFnc.CheckLparStatus(SrcL, DstL, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_LPAR_Stat], Info);

      //--------------------------------------
      // Check [LPAR Basic(Migration Sta)]
      //--------------------------------------
      Res = MChkFnc.CheckLparMigraStatus(SrcL, SrcH, SrcM, MethodType, out Info);
      // Migration status uses only source-side data plus the source MMS record, which may be the
      // empty record built above.
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_LPAR_MigraStat], Info);

      //--------------------------------------
      // Check [LPAR CPU(Assign Count)]
      //--------------------------------------
      Res = MChkFnc.CheckLparCpuAssign(SrcL, DstH, PrcGrpNo, MethodType, out Info);
      // PrcGrpNo is used only here, to judge the source LPAR's CPU assignment against the
      // destination HVM.
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_CPU_SrcCnt], Info);

      //--------------------------------------
      // Check [LPAR CPU(Physical CPU Count)]
      //--------------------------------------
      Res = MChkFnc.CheckCpuCount(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_CPU_PhyCpuCnt], Info);

      //--------------------------------------
      // Check [LPAR CPU(Frequency)]
      //--------------------------------------
      Res = MChkFnc.CheckCpuFreq(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_CPU_Frequency], Info);

      //--------------------------------------
      // Check [LPAR CPU(SMT)]
      //--------------------------------------
      Res = MChkFnc.CheckCpuSmt(SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_CPU_SMT], Info);

      //--------------------------------------
      // Check [LPAR CPU(Logical CPU(0x00000000))]
      //--------------------------------------
      Res = MChkFnc.CheckLparLogCpuID_part(SrcL, SrcH, DstH, DstL, 0x00000000, MethodType, out Info);
      // The four logical CPU rows call the same check, each with a different ID. The ID picks what
      // is compared and which row gets the result.
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_LPAR_LogCPUID_00000000], Info);

      //--------------------------------------
      // Check [LPAR CPU(Logical CPU(0x00000001))]
      //--------------------------------------
      Res = MChkFnc.CheckLparLogCpuID_part(SrcL, SrcH, DstH, DstL, 0x00000001, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_LPAR_LogCPUID_00000001], Info);

      //--------------------------------------
      // Check [LPAR CPU(Logical CPU(0x80000000))]
      //--------------------------------------
      Res = MChkFnc.CheckLparLogCpuID_part(SrcL, SrcH, DstH, DstL, 0x80000000, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_LPAR_LogCPUID_80000000], Info);

      //--------------------------------------
      // Check [LPAR CPU(Logical CPU(0x80000001))]
      //--------------------------------------
      Res = MChkFnc.CheckLparLogCpuID_part(SrcL, SrcH, DstH, DstL, 0x80000001, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_LPAR_LogCPUID_80000001], Info);

      //--------------------------------------
      // Check [LPAR MEM(Assign Size)]
      //--------------------------------------
      Res = MChkFnc.CheckLparMemAssign(SrcL, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_MEM_Size], Info);

      //--------------------------------------
      // Check [LPAR Device(VNIC Type)]
      //--------------------------------------
      Res = MChkFnc.CheckLparVNicType(SrcL, SrcH, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_DEV_VNicType], Info);

      //--------------------------------------
      // Check [LPAR Device(VCOM Assign)]
      //--------------------------------------
      Res = MChkFnc.CheckLparVComAssign(SrcL, DstH, MethodType, out Info);
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_DEV_VCom], Info);

      // USB rows are filled only when the source LPAR has a USB list. If the list is null, both
      // USB cells keep their earlier content. An empty list still passes two empty lists on.
      if (SrcL.ListLUsb != null)
      {
        // Results are gathered per device so that all USB devices share one attach cell and one
        // scheduling-mode cell. For example, two devices give two entries in each list and up to
        // four counter increments.
        List<VirtErrInfo> usbList = new List<VirtErrInfo>();
        List<VirtErrInfo> usbSchList = new List<VirtErrInfo>();
        foreach (CLogUSBData lparUSBData in SrcL.ListLUsb)
        {
          // Check LPAR Device(USB Assign)
          Res = MChkFnc.CheckLparUsb(lparUSBData, SrcH, DstH, MethodType, out Info);
          // USB results add to the server counters, not to a separate device counter.
          if (Info.Level == eErrLevel.warn) warningNum++;
          if (Info.Level == eErrLevel.err) errorNum++;
          usbList.Add(Info);

          // Check LPAR Device(USB Scheduling Mode)
          Res = MChkFnc.CheckUsbSchMode(lparUSBData, MethodType, out Info);
          if (Info.Level == eErrLevel.warn) warningNum++;
          if (Info.Level == eErrLevel.err) errorNum++;
          usbSchList.Add(Info);
        }
        SetErrorInfoByList(dgv[1, RowIdx_DEV_UsbAttach], usbList);
        SetErrorInfoByList(dgv[1, RowIdx_DEV_UsbSchMod], usbSchList);
      }

      //--------------------------------------
      // Check [Server : Safe Migration Mode]
      //--------------------------------------
      Res = MChkFnc.CheckSafeMode(SrcH, DstH, MethodType, out Info);
      // Safe migration mode is checked whether or not IsCMainteSupported is set.
      if (Info.Level == eErrLevel.warn) warningNum++;
      if (Info.Level == eErrLevel.err) errorNum++;
      SetErrorInfo(dgv[1, RowIdx_HVM_SafeMode], Info);

      // Migration path rows are filled only when IsCMainteSupported is true. Otherwise they keep
      // their earlier content, and none of their results are counted.
      if (IsCMainteSupported)
      {
        //--------------------------------------
        // Check [Migration Paths(Interface)]
        //--------------------------------------
        Res = MChkFnc.CheckMigraPathIF(SrcP, SrcH, MethodType, out SrcInfo);
        // The interface check runs once per side with that side's path and HVM data. Both results
        // share the interface cell.
        if (SrcInfo.Level == eErrLevel.warn) warningNum++;
        if (SrcInfo.Level == eErrLevel.err) errorNum++;

        Res = MChkFnc.CheckMigraPathIF(DstP, DstH, MethodType, out DstInfo);
        if (DstInfo.Level == eErrLevel.warn) warningNum++;
        if (DstInfo.Level == eErrLevel.err) errorNum++;

        SetErrorInfo(dgv[1, RowIdx_PATH_Interface], SrcInfo, DstInfo);

        //--------------------------------------
        // Check [Migration Paths(IP Address)]
        //--------------------------------------
        Res = MChkFnc.CheckMigraPathIP(SrcP, DstP, MethodType, out Info);
        // The IP, subnet and VLAN checks compare the two paths directly. When no path was given,
        // they see the empty path objects made above, with isManagePath false.
        if (Info.Level == eErrLevel.warn) warningNum++;
        if (Info.Level == eErrLevel.err) errorNum++;
        SetErrorInfo(dgv[1, RowIdx_PATH_IPAddress], Info);

        //--------------------------------------
        // Check [Migration Paths(Subnet Mask)]
        //--------------------------------------
        Res = MChkFnc.CheckMigraPathSubnet(SrcP, DstP, MethodType, out Info);
        if (Info.Level == eErrLevel.warn) warningNum++;
        if (Info.Level == eErrLevel.err) errorNum++;
        SetErrorInfo(dgv[1, RowIdx_PATH_SubMask], Info);

        //--------------------------------------
        // Check [Migration Paths(VLAN ID)]
        //--------------------------------------
        Res = MChkFnc.CheckMigraPathVlan(SrcP, DstP, MethodType, out Info);
        if (Info.Level == eErrLevel.warn) warningNum++;
        if (Info.Level == eErrLevel.err) errorNum++;
        SetErrorInfo(dgv[1, RowIdx_PATH_VLANID], Info);

        //--------------------------------------
        // Check [Migration Paths(Security Mode Level)]
        //--------------------------------------
        Res = MChkFnc.CheckMigraPathSecure(SrcH, DstH, MethodType, out Info);
        // The security level check compares HVM data rather than the path objects.
        if (Info.Level == eErrLevel.warn) warningNum++;
        if (Info.Level == eErrLevel.err) errorNum++;
        SetErrorInfo(dgv[1, RowIdx_PATH_SecModeLevel], Info);
      }

      //===============================================================================================

      if (SrcL.ListLHba != null)
      {
        // iRow is the first row of the current port's block, and offsets such as RowIdx_Hba_SchMod
        // pick a row inside it. The first block starts at row 1. For example, with a block size of
        // 9 the third port starts at row 19, and its PCI address row is 19 + RowIdx_Hba_PciAddr.
        int iRow = 1;
        foreach (CLogHBAPortData NowLHba_Src in SrcL.ListLHba)
        {
          //--------------------------------------
          // Check [HBA(Scheduling Mode)]
          //--------------------------------------
          Res = MChkFnc.CheckHbaSchMode(NowLHba_Src, MethodType, out Info);
          // HBA results go only to the _WWN counters, so they affect pbHBA and the final log
          // totals, not pbSrv.
          if (Info.Level == eErrLevel.warn) srcWarningCount_WWN++;
          if (Info.Level == eErrLevel.err) srcErrorCount_WWN++;
          SetErrorInfo(dgvHBA2[1, iRow + RowIdx_Hba_SchMod], Info);

          // The other checks for this port run only if the scheduling-mode check succeeds. If it
          // fails, those rows keep their old content and only the scheduling-mode result is
          // counted.
          if (Res.isSuccess())
          {
            //--------------------------------------
            // Check [HBA(PCI Address)]
            //--------------------------------------
            CPhyHBAPortData NowHW_Src;
            CPhyHBAPortData NowHW_Dst;

            // Besides its own result, CheckHbaAddr returns the physical HBA data matched on each
            // side. Either one may come back null.
            Res = MChkFnc.CheckHbaAddr(NowLHba_Src, SrcH, DstH, MethodType, out Info, out NowHW_Src, out NowHW_Dst);
            if (Info.Level == eErrLevel.warn) srcWarningCount_WWN++;
            if (Info.Level == eErrLevel.err) srcErrorCount_WWN++;
            SetErrorInfo(dgvHBA2[1, iRow + RowIdx_Hba_PciAddr], Info);

            // The device-level checks need both physical ports. If either side has no match they
            // are skipped, but the driver check below still runs.
            if ((NowHW_Src != null) && (NowHW_Dst != null))
            {
              //--------------------------------------
              // Check [HBA(Device ID)]
              //--------------------------------------
              Res = MChkFnc.CheckHbaPciID(NowLHba_Src, NowHW_Src, NowHW_Dst, MethodType, out Info);
              if (Info.Level == eErrLevel.warn) srcWarningCount_WWN++;
              if (Info.Level == eErrLevel.err) srcErrorCount_WWN++;
              SetErrorInfo(dgvHBA2[1, iRow + RowIdx_Hba_PciID], Info);

              //--------------------------------------
              // Check [HBA(Device Status)]
              //--------------------------------------
              Res = MChkFnc.CheckHbaStatus(NowLHba_Src, NowHW_Src, NowHW_Dst, MethodType, out Info);
              // A warn on device status also raises the form-level I/O status flags for both
              // sides. This method only ever sets them to true.
              if (Info.Level == eErrLevel.warn)
              {
                srcWarningCount_WWN++;
                SrcIoStatusError = true;
                DstIoStatusError = true;
              }
              if (Info.Level == eErrLevel.err) srcErrorCount_WWN++;
              SetErrorInfo(dgvHBA2[1, iRow + RowIdx_Hba_DevStat], Info);

              //--------------------------------------
              // Check [HBA(FW Version)]
              //--------------------------------------
              Res = MChkFnc.CheckHbaFwMinVer(SrcH, NowHW_Src, MethodType, out Info);
              if (Info.Level == eErrLevel.warn) srcWarningCount_WWN++;
              if (Info.Level == eErrLevel.err) srcErrorCount_WWN++;

              // The second minimum-version call checks the destination hardware, and its result
              // goes into SrcInfo. The third call compares source and destination firmware and
              // puts its result in DstInfo. All three results share the firmware cell.
              MChkFnc.CheckHbaFwMinVer(DstH, NowHW_Dst, MethodType, out SrcInfo);
              if (SrcInfo.Level == eErrLevel.warn) srcWarningCount_WWN++;
              if (SrcInfo.Level == eErrLevel.err) srcErrorCount_WWN++;

              MChkFnc.CheckHbaFwVer(NowLHba_Src, NowHW_Src, NowHW_Dst, MethodType, out DstInfo);
              if (DstInfo.Level == eErrLevel.warn) srcWarningCount_WWN++;
              if (DstInfo.Level == eErrLevel.err) srcErrorCount_WWN++;
              SetErrorInfo(dgvHBA2[1, iRow + RowIdx_Hba_FwVer], Info, SrcInfo, DstInfo);

              //--------------------------------------
              // Check [HBA(VFC ID)]
              //--------------------------------------
              Res = MChkFnc.CheckHbaVfcID(NowLHba_Src, NowHW_Src, NowHW_Dst, MethodType, out Info);
              if (Info.Level == eErrLevel.warn) srcWarningCount_WWN++;
              if (Info.Level == eErrLevel.err) srcErrorCount_WWN++;
              SetErrorInfo(dgvHBA2[1, iRow + RowIdx_Hba_VfcID], Info);

              //--------------------------------------
              // Check [HBA(HBA Type)]
              //--------------------------------------
              Res = MChkFnc.CheckHbaType(SrcH, SrcL, DstH, MethodType, out Info);
              // The HBA type check takes LPAR and HVM data, not the current port. So every port
              // with matched hardware repeats it with the same inputs.
              if (Info.Level == eErrLevel.warn) srcWarningCount_WWN++;
              if (Info.Level == eErrLevel.err) srcErrorCount_WWN++;
              SetErrorInfo(dgvHBA2[1, iRow + RowIdx_Hba_DevName], Info);
            }

            //--------------------------------------
            // Check [HBA(Driver)]
            //--------------------------------------
            if (VirtInitialValue.GetBoolInitialValue("HBA Support Check",true))
            {
              // The driver check runs only when GetBoolInitialValue returns true for "HBA Support
              // Check", called with true as its second argument.
              Res = MChkFnc.CheckHbaDriver(NowLHba_Src, MethodType, out Info);
              if (Info.Level == eErrLevel.warn) srcWarningCount_WWN++;
              if (Info.Level == eErrLevel.err) srcErrorCount_WWN++;
              SetErrorInfo(dgvHBA2[1, iRow + RowIdx_Hba_Drv], Info);

              // Column 3 of the driver row is set from the error code. 0 shows Enable, the one
              // listed nonzero code shows Disable, and any other code leaves that cell unchanged.
              switch (Info.ErrCode)
              {
                case 0ul:
                  dgvHBA2[3, iRow + RowIdx_Hba_Drv].Value = "Enable";
                  break;
                case 1610634753ul:
                  dgvHBA2[3, iRow + RowIdx_Hba_Drv].Value = "Disable";
                  break;
              }
            }
          }

          // The row moves on even when this port's checks were skipped, so the next port still
          // lands at the start of its own block.
          iRow += RowIdx_Hba_MAX;
        }
      }

      //===============================================================================================

      if (SrcL.ListLNic != null)
      {
        // NIC rows use the same block scheme: the first block starts at row 1 and each port moves
        // on by RowIdx_Nic_MAX.
        int iRow = 1;
        foreach (CLogNicPortData NowLNic_Src in SrcL.ListLNic)
        {
          //--------------------------------------
          // Check [NIC(Scheduling Mode)]
          //--------------------------------------
          Res = MChkFnc.CheckNicSchMode(NowLNic_Src, MethodType, out Info);
          // NIC results go only to the _NIC counters and so decide pbNIC.
          if (Info.Level == eErrLevel.warn) srcWarningCount_NIC++;
          if (Info.Level == eErrLevel.err) srcErrorCount_NIC++;
          SetErrorInfo(dgvNIC2[1, iRow + RowIdx_Nic_SchMod], Info);

          // As with HBA, a failed scheduling-mode check skips the rest of this port, leaving its
          // other rows as they were.
          if (Res.isSuccess())
          {
            //--------------------------------------
            // Check [NIC(VLan Segment)]
            //--------------------------------------
            CPhyNicPortData NowPN_Src;
            CPhyNicPortData NowPN_Dst;

            // Besides its own result, CheckVNicSegment returns the matched physical NIC on each
            // side. The status and filter checks below use them.
            Res = MChkFnc.CheckVNicSegment(NowLNic_Src, SrcH, DstH, MethodType, out Info, out NowPN_Src, out NowPN_Dst);
            if (Info.Level == eErrLevel.warn) srcWarningCount_NIC++;
            if (Info.Level == eErrLevel.err) srcErrorCount_NIC++;

            // The single-segment check, both multi-segment checks and the SR-IOV check are all
            // counted separately, but they are shown together in the VLAN segment cell.
            Res = MChkFnc.CheckVNicMultiSegment1(NowLNic_Src, SrcL, SrcH, DstH, MethodType, out SrcInfo);
            if (SrcInfo.Level == eErrLevel.warn) srcWarningCount_NIC++;
            if (SrcInfo.Level == eErrLevel.err) srcErrorCount_NIC++;

            Res = MChkFnc.CheckVNicMultiSegment2(NowLNic_Src, SrcL, SrcH, DstH, MethodType, out DstInfo);
            if (DstInfo.Level == eErrLevel.warn) srcWarningCount_NIC++;
            if (DstInfo.Level == eErrLevel.err) srcErrorCount_NIC++;

            VirtErrInfo tmpInfo = null;
            Res = MChkFnc.CheckSrIov(NowLNic_Src, SrcL, MethodType, out tmpInfo);
            if (tmpInfo.Level == eErrLevel.warn) srcWarningCount_NIC++;
            if (tmpInfo.Level == eErrLevel.err) srcErrorCount_NIC++;

            SetErrorInfo(dgvNIC2[1, iRow + RowIdx_Nic_VLanSeg], Info, SrcInfo, DstInfo, tmpInfo);


            // The status and filter checks need both physical ports. The VNIC number check after
            // this block runs either way.
            if ((NowPN_Src != null) && (NowPN_Dst != null))
            {

              //--------------------------------------
              // Check [NIC(Device Status)]
              //--------------------------------------
              Res = MChkFnc.CheckNicStatus(NowLNic_Src, NowPN_Src, NowPN_Dst, MethodType, out Info);
              // A warn here raises the same form-level I/O status flags as the HBA status check,
              // so either kind of port can set them.
              if (Info.Level == eErrLevel.warn)
              {
                srcWarningCount_NIC++;
                SrcIoStatusError = true;
                DstIoStatusError = true;
              }
              if (Info.Level == eErrLevel.err) srcErrorCount_NIC++;
              SetErrorInfo(dgvNIC2[1, iRow + RowIdx_Nic_DevStat], Info);

              //--------------------------------------
              //Check [NIC(Filter Setting)]
              //--------------------------------------
              Res = MChkFnc.CheckVNicFilter(NowLNic_Src, NowPN_Src, NowPN_Dst, MethodType, out Info);
              if (Info.Level == eErrLevel.warn) srcWarningCount_NIC++;
              if (Info.Level == eErrLevel.err) srcErrorCount_NIC++;
              SetErrorInfo(dgvNIC2[1, iRow + RowIdx_Nic_Filter], Info);

            }

            //--------------------------------------
            // Check [NIC(VNic Physical Switch)]
            //--------------------------------------
            Res = MChkFnc.CheckVNicNum(NowLNic_Src, SrcH, DstH, MethodType, out Info);
            if (Info.Level == eErrLevel.warn) srcWarningCount_NIC++;
            if (Info.Level == eErrLevel.err) srcErrorCount_NIC++;
            SetErrorInfo(dgvNIC2[1, iRow + RowIdx_Nic_VNicNo], Info);
          }

          // The row moves on whether or not the later checks ran, so each port keeps its own
          // block.
          iRow += RowIdx_Nic_MAX;
        }
      }

      //--------------------------------------
      // Check result Viordering
      //--------------------------------------
      if (errorNum > 0) pbSrv.Image = SystemIcons.Error.ToBitmap();
      else if (warningNum > 0) pbSrv.Image = SystemIcons.Warning.ToBitmap();
      else pbSrv.Image = ZalroDex.Properties.Resources.Complete11;

      // Each icon shows the worst result among its own counters: any error beats warnings, and
      // only zero errors and zero warnings show the Complete11 image. For example, no HBA errors
      // and two HBA warnings give pbHBA the warning icon.
      if (srcErrorCount_WWN > 0) pbHBA.Image = SystemIcons.Error.ToBitmap();
      else if (srcWarningCount_WWN > 0) pbHBA.Image = SystemIcons.Warning.ToBitmap();
      else pbHBA.Image = ZalroDex.Properties.Resources.Complete11;

      if (srcErrorCount_NIC > 0) pbNIC.Image = SystemIcons.Error.ToBitmap();
      else if (srcWarningCount_NIC > 0) pbNIC.Image = SystemIcons.Warning.ToBitmap();
      else pbNIC.Image = ZalroDex.Properties.Resources.Complete11;

      // The logged totals add all three counter pairs. For example, 1 server warning, 2 HBA
      // warnings and no NIC warnings log Warning:3.
      VirtLog.MgcTrace(LogLevel.Debug, "<==== End Migration Config Check (Warning:{0}, Error:{1}). =====", warningNum + srcWarningCount_WWN + srcWarningCount_NIC, errorNum + srcErrorCount_WWN + srcErrorCount_NIC);
    }

    /// <summary>
    /// Gathers any number of results for one cell into a list and hands it to SetErrorInfoByList,
    /// so single-result and multi-result cells share one display path. The list keeps the order in
    /// which the caller passed the results.
    /// </summary>
    private void SetErrorInfo(DataGridViewCell c, params VirtErrInfo[] args)
    {
      List<VirtErrInfo> list = null;

      // A caller can pass an explicit null array. In that case the list stays null and is passed
      // on as null.
      if (args != null)
      {
        list = args.ToList<VirtErrInfo>();
      }

      SetErrorInfoByList(c, list);
    }
    #endregion
  }
}
