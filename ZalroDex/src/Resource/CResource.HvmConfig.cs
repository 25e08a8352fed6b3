/*
 * Replaces the stored configuration of one HVM with a freshly gathered snapshot; it also updates
 * an HVM's password expiry, stores its sh certificates and checks the licensed HVM count. Each
 * writer follows one scheme. It takes a write lock on its configuration store, stops auto-save and
 * applies changes in memory. When asked, it writes the file; on any non-success status it reloads
 * the file so memory matches disk again. Nested finally blocks restart auto-save and release the
 * lock. SetHvmConfig applies the chassis, then the HVM record, then every subordinate table in a
 * fixed order, stopping at the first failing setter. Afterwards it reconciles object IDs, SVP data
 * and migration paths, and starts a background thread that registers the HVM with mms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Resource.Data;
using ZalroDex.HvmConf.Function;
using ZalroDex.Adapter.HVM;
using ZalroDex.Adapter.Migration;
using ZalroDex.Monitoring.Function;

using ZalroDex.Common.VirtLicense;


namespace ZalroDex.Resource
{
    partial class CResource
    {
		#region　個別処理ごとのメソッド
		/// <summary>
		/// Applies one HVM snapshot to Conf_HVM and, when SaveReq is true, writes it to file. It
		/// returns SUCCESS only if every step succeeded. Otherwise it returns the status of the
		/// first failing step. In that case the finally block fills ErrMsg with default text if it
		/// is still empty and reloads the file, which drops every in-memory change this call made.
		/// LOCK_TIMEOUT is returned before the try, so the store, auto-save and lock are left
		/// untouched.
		/// </summary>
		private VirtResult SetHvmConfig(CHvmConfigData hvm, out string ErrMsg, bool SaveReq)
        {
            // The finally block reads retStatus to decide whether to reload. Every failure path
            // must therefore leave the failing status here before it returns or falls out of a
            // catch.
            VirtResult retStatus = VirtResult.SUCCESS;
            ErrMsg = "";
            // A failed lock returns before the try block. The finally block, which would free a
            // lock this call never held, is therefore not reached.
            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                // Auto-save stays stopped for the whole update and is restarted by the inner
                // finally on every later exit path. The old object ID on the next line is read
                // before SetChassis and SetHVM change anything. The end of the method compares it
                // with the new ID.
                Conf_HVM.AutoSaveStop();

                // OldHvmObj-idの取得
                String oldHvmObjId = Conf_HVM.MakeHVM_ObjID(hvm.Hvm.HvmIP);

                //シャーシ設定
                {
                    // The chassis is registered before the HVM record so that SetHVM finds it. A
                    // failing SetChassis returns before any HVM data is touched.
                    CChassis chassis = hvm.Chassis;
                    retStatus = Conf_HVM.SetChassis(chassis.CHA_SN, chassis.ID, chassis.TYPE,
                        chassis.MAX_BLADE_CNT, chassis.SVP_IP, "UnKnown");
                    // This return leaves from inside the try, so the finally block still runs with
                    // the failing status and reloads the file.
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetChassis] Status:" + retStatus);
                        return retStatus;
                    }
                }

                //HVM　設定
                String hvmip = hvm.Hvm.HvmIP;
                // ConvertData merges chassis, blade and HVM data into one record. Its MaxLparCount
                // bounds the LPAR trimming below. The same object is reused later, with its HvmID
                // set, to compute the default migration path.
                CRscHvm rscHvm = CRscHvm.ConvertData(hvm.Chassis, hvm.Blade, hvm.Hvm);
                // For an HVM already in the store, everything but its LPARs is cleared, and LPARs
                // are trimmed by number against MaxLparCount. The tables below are then rebuilt on
                // this reduced state instead of being merged with the earlier rows.
                if (Conf_HVM.isHvmExist(hvmip))
                {
                    Conf_HVM.ClearWithOutHvmLpar(hvmip);
                    Conf_HVM.TrimLparByNo(hvmip, rscHvm.MaxLparCount);
                }
                // SetHVM runs after the clear and trim. The object ID read right after it is the
                // one later attached to the system object and used as the migration path key.
                retStatus = Conf_HVM.SetHVM(rscHvm);
                if (retStatus != VirtResult.SUCCESS)
                {
                    RscErrTrace("Error From [SetHVM] Status:" + retStatus);
                    return retStatus;
                }

                // HVMObjID取得
                String hvmObjID = Conf_HVM.MakeHVM_ObjID(hvmip);
                //システム情報設定
                Conf_System.SetSystem("All configuration", "Default");

                //FW情報（FW_VER.xml）
                foreach (CFwVer fwVer in hvm.FwVer)
                {
                    // Every table loop follows the same pattern. It converts one snapshot item
                    // keyed by the HVM, traces a null conversion, hands the result to the matching
                    // Conf_HVM setter, and returns that setter's status at the first failure. This
                    // loop and the other lists without a null check need a non-null collection. A
                    // null one throws and ends as EXCEPTION with a file reload.
                    CRscFwVer rscFw = CRscFwVer.ConvertData(hvm.Hvm, fwVer);
                    if (rscFw == null)
                    {
                        RscErrTrace("Error From [CRscFwVer.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetFwVersion(rscFw);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetHVM] Status:" + retStatus);
                        return retStatus;
                    }
                }

                //BSM情報（HVM_IP.xml）
                foreach (CBsmConfig bsmconfig in hvm.BsmConfig)
                {
                    // BSM entries are stored as HVM-related IP records through SetHvmRelateIp, one
                    // record per entry.
                    CRscHvmRelateIp rscIp = CRscHvmRelateIp.ConvertDataBsm(hvm.Hvm, bsmconfig);
                    if (rscIp == null)
                    {
                        RscErrTrace("Error From [CRscHvmRelateIp.ConvertDataBsm] ");
                    }
                    retStatus = Conf_HVM.SetHvmRelateIp(rscIp);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetHvmRelateIp] Status:" + retStatus);
                        return retStatus;
                    }
                }

                foreach (CProcGroup procGroup in hvm.ProcGroup)
                {
                    CRscProcGroup rscProc = CRscProcGroup.ConvertData(hvm.Hvm, procGroup);
                    if (rscProc == null)
                    {
                        RscErrTrace("Error From [CRscProcGroup.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetProcGroup(rscProc);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetProcGroup] Status:" + retStatus);
                        return retStatus;
                    }
                }

                //物理CPU情報（PCPU_IP_NO.xml）
                foreach (CPhyCpuConfig phyCpu in hvm.PCpu)
                {
                    CRscPhyCpuConfig rscCPU = CRscPhyCpuConfig.ConvertData(hvm.Hvm, phyCpu);
                    if (rscCPU == null)
                    {
                        RscErrTrace("Error From [CRscPhyCpuConfig.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetPhyCpuConfig(rscCPU);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetPhyCpuConfig] Status:" + retStatus);
                        return retStatus;
                    }
                }

                //LPAR情報（LPAR_IP_NO.xml）
                foreach (CLpar lpar in hvm.Lpar)
                {
                    // LPARs survived ClearWithOutHvmLpar above. These rows therefore reach a table
                    // that still holds this HVM's kept LPAR entries, not an empty one.
                    CRscLpar rscLpar = CRscLpar.ConvertData(hvm.Hvm, lpar);
                    if (rscLpar == null)
                    {
                        RscErrTrace("Error From [CRscLpar.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetLPAR(rscLpar);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetLPAR] Status:" + retStatus);
                        return retStatus;
                    }
                }

                //物理IO情報(InvalidBUS_CKNo.xml, I_O_DEV_IP_No.xml)
                foreach (CPhyIoDevice pio in hvm.PhyIoDevice)
                {
                    // Physical IO devices are applied as their own table before the per-LPAR
                    // physical IO assignments in the next loop.
                    CRscPhyIoDevice rscPio = CRscPhyIoDevice.ConvertData(hvm.Hvm, pio);
                    if (rscPio == null)
                    {
                        RscErrTrace("Error From [CRscPhyIoDevice.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetPIO(rscPio);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetPIO] Status:" + retStatus);
                        return retStatus;
                    }
                }


                //物理IOデバイス割り当て情報（LPAR_ONLINE_I_O_DEV_IP_NO.xml）
                foreach (CPhyIoDevAssign pioAssign in hvm.PhyIoDevAssign)
                {
                    CRscPhyIoDevAssign rscPioAssign = CRscPhyIoDevAssign.ConvertData(hvm.Hvm, pioAssign);
                    if (rscPioAssign == null)
                    {
                        RscErrTrace("Error From [CRscPhyIoDevAssign.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetPhyIoAssign(rscPioAssign);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetPhyIoAssign] Status:" + retStatus);
                        return retStatus;
                    }
                }

                // 仮想NICセグメント情報（VNIC_SEG_STATUS_IP_No.xml）
                foreach (CVnicSegStatus vnicSegStatus in hvm.VnicSegStatus)
                {
                    // The virtual NIC tables are applied in a fixed order: segment status, then
                    // per-device assignment, then the all-MAC list.
                    CRscVnicSegStatus rscVNicSeg = CRscVnicSegStatus.ConvertData(hvm.Hvm, vnicSegStatus);
                    if (rscVNicSeg == null)
                    {
                        RscErrTrace("Error From [CRscVnicSegStatus.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetVSeg(rscVNicSeg);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetVSeg] Status:" + retStatus);
                        return retStatus;
                    }
                }

                // 仮想NICデバイス割り当て情報（VNIC_ASSIGN_No.xml）
                foreach (CVnicDevAssign vnicDevAssign in hvm.VnicDevAssign)
                {
                    CRscVnicDevAssign rscVNicAssin = CRscVnicDevAssign.ConvertData(hvm.Hvm, vnicDevAssign);
                    if (rscVNicAssin == null)
                    {
                        RscErrTrace("Error From [CRscVnicDevAssign.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetVNICAssign(rscVNicAssin);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetVNICAssign] Status:" + retStatus);
                        return retStatus;
                    }
                }

                // 仮想NIC情報（VNicMac_HVM_NoHVM_No_BSM_NoBSM_No）
                foreach (CVnicAllMac vNicAll in hvm.VNicAllList)
                {
                    CRscVnicAllMac rscVNicAllMac = CRscVnicAllMac.ConvertData(hvm.Hvm, vNicAll);
                    if (rscVNicAllMac == null)
                    {
                        RscErrTrace("Error From [CRscVnicAll.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetVNICAll(rscVNicAllMac);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetVNICAll] Status:" + retStatus);
                        return retStatus;
                    }
                }


                // 仮想FCデバイス割り当て情報（VFC_ASSIGN_IP_No_no.xml）
                foreach (CVfcDevAssign vfcDevAssign in hvm.VfcDevAssign)
                {
                    CRscVfcDevAssign rscVFCAssign = CRscVfcDevAssign.ConvertData(hvm.Hvm, vfcDevAssign);
                    if (rscVFCAssign == null)
                    {
                        RscErrTrace("Error From [CRscVfcDevAssign.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetVFCAssign(rscVFCAssign);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetVFCAssign] Status:" + retStatus);
                        return retStatus;
                    }
                }

                // 論理CPU情報（LogCpuConfig.xml）
                foreach (CLogCpuConfig logCpuConfig in hvm.LogCpuConfig)
                {
                    // Logical CPU configuration is applied here. Logical CPU IDs are a separate
                    // table applied later, after the status and migration steps.
                    CRscLogCpuConfig rscLogCpu = CRscLogCpuConfig.ConvertData(hvm.Hvm, logCpuConfig);
                    if (rscLogCpu == null)
                    {
                        RscErrTrace("Error From [CRscLogCpuConfig.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetLogCpu(rscLogCpu);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetLogCpu] Status:" + retStatus);
                        return retStatus;
                    }
                }

                // メモリ割り当て情報（MemAssign.xml）
                {
                    // The memory assignment list of this HVM is cleared first and then refilled.
                    // Assignments missing from the snapshot therefore disappear, and a null
                    // MemAllocInfo leaves the list empty instead of keeping the old entries. A
                    // failing clear returns before any assignment is written.
                    retStatus = Conf_HVM.ClrMemAssignList(hvm.Hvm.HvmIP);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [ClrMemAssignList] Status:" + retStatus);
                        return retStatus;
                    }
                    if (hvm.MemAllocInfo != null)
                    {
                        foreach (CMemAllocInfo memAllocInfo in hvm.MemAllocInfo)
                        {
                            CRscMemAssign rscMemAssign = CRscMemAssign.ConvertData(hvm.Hvm, memAllocInfo);
                            if (rscMemAssign == null)
                            {
                                RscErrTrace("Error From [CRscMemAssign.ConvertData] ");
                            }
                            retStatus = Conf_HVM.SetMemAssign(rscMemAssign);
                            if (retStatus != VirtResult.SUCCESS)
                            {
                                RscErrTrace("Error From [SetMemAssign] Status:" + retStatus);
                                return retStatus;
                            }
                        }
                    }
                }

                // 仮想VCOMデバイス割り当て情報（VCOM_ASSIGN_IP_No_no.xml）
                if(hvm.VComAssign != null)
                {
                    // VComAssign, MaxValue, HvmFacMap, HvmAvaList, SecModeList, CertificateList,
                    // SshHostKeyList and HvmUserList are each checked for null. A null list is
                    // skipped and no setter for that table is called.
                    foreach (CVComAssign vcomAssign in hvm.VComAssign)
                    {
                        CRscVComAssign rscVComAssign = CRscVComAssign.ConvertData(hvm.Hvm, vcomAssign);
                        if (rscVComAssign == null)
                        {
                            RscErrTrace("Error From [CRscVComAssign.ConvertData] ");
                        }
                        retStatus = Conf_HVM.SetVComAssign(rscVComAssign);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetVComAssign] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }

                // 最大値情報（IP.MaxValue.xml）
                if (hvm.MaxValue != null)
                {
                    foreach (ZalroDex.Adapter.HVM.CMaxValue data in hvm.MaxValue)
                    {
                        CRscMaxValue rscMaxValue = CRscMaxValue.ConvertData(hvm.Hvm, data);
                        if (rscMaxValue == null)
                        {
                            RscErrTrace("Error From [CRscMaxValue.ConvertData] ");
                        }
                        retStatus = Conf_HVM.SetMaxValue(rscMaxValue);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetMaxValue] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }

				// ハードウェア機能割り当て情報（HVMFAC.xml）
				if (hvm.HvmFacMap != null)
                {
                    foreach (ZalroDex.Adapter.HVM.CHvmFacilityMap hvmFacility in hvm.HvmFacMap)
                    {
                        CRscHvmFacilityMap rsc = CRscHvmFacilityMap.ConvertData(hvm.Hvm, hvmFacility);
                        if (rsc == null)
                        {
                            RscErrTrace("Error From [CRscHvmFacilityMap.ConvertData] ");
                        }
                        retStatus = Conf_HVM.SetHvmFacilityMap(rsc);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetHvmFacilityMap] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }

                // HVM可用リソースリスト（HVMAVAILABLE.xml）
                if (hvm.HvmAvaList != null)
                {
                    foreach (ZalroDex.Adapter.HVM.CHvmAvailableList hvmAvaList in hvm.HvmAvaList)
                    {
                        CRscHvmAvailableList rsc = CRscHvmAvailableList.ConvertData(hvm.Hvm, hvmAvaList);
                        if (rsc == null)
                        {
                            RscErrTrace("Error From [CRscHvmAvailableList.ConvertData] ");
                        }
                        retStatus = Conf_HVM.SetAvailableList(rsc);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetAvailableList] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }

                // HVMHVM管理用IP情報（SecModeList.xml）       
                if (hvm.SecModeList != null)
                {
                    foreach (CHvmSecMode hvmSecMode in hvm.SecModeList)
                    {
                        // The security mode, certificate, SSH host key and user converters take
                        // the HVM IP string instead of the whole HVM object.
                        CRscHvmSecMode rsc = CRscHvmSecMode.ConvertData(hvm.Hvm.HvmIP, hvmSecMode);
                        if (rsc == null)
                        {
                            RscErrTrace("Error From [CRscHvmSecMode.ConvertData] ");
                        }
                        retStatus = Conf_HVM.SetSecModeList(rsc);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetSecModeList] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }


                // HVM証明書リスト（HVMCERT.xml）
                if (hvm.CertificateList != null)
                {
                    foreach (CHvmCertificate hvmCertificate in hvm.CertificateList)
                    {
                        CRscHvmCertificate rsc = CRscHvmCertificate.ConvertData(hvm.Hvm.HvmIP, hvmCertificate);
                        if (rsc == null)
                        {
                            RscErrTrace("Error From [CRscHvmCertificate.ConvertData] ");
                        }
                        retStatus = Conf_HVM.SetHvmCertificateList(rsc);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetHvmCertificateList] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }
                //SSH
                if (hvm.SshHostKeyList != null)
                {
                    foreach (CHvmSshHostKey hvmSshHostKey in hvm.SshHostKeyList)
                    {
                        CRscHvmSshHostKey rsc = CRscHvmSshHostKey.ConvertData(hvm.Hvm.HvmIP, hvmSshHostKey);
                        if (rsc == null)
                        {
                            RscErrTrace("Error From [CRscHvmSshHostKey.ConvertData] ");
                        }
                        retStatus = Conf_HVM.SetHvmSshHostKeyList(rsc);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetHvmCertificateList] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }


                // HVMユーザー情報（HVMUSER.xml）
                if (hvm.HvmUserList != null)
                {
                    foreach (CHvmUserList hvmUserList in hvm.HvmUserList)
                    {
                        CRscHvmUserList rsc = CRscHvmUserList.ConvertData(hvm.Hvm.HvmIP, hvmUserList);
                        if (rsc == null)
                        {
                            RscErrTrace("Error From [CRscHvmUserList.ConvertData] ");
                        }
                        retStatus = Conf_HVM.SetHvmUserList(rsc);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetHvmUserList] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }
                // FC boot情報（FcBootFunc.xml）
                if (hvm.FcBootFunc != null)
                {
                    // FC boot entries are built from both the virtual FC assignments and the boot
                    // function data. They come back as one list, not one record per input item,
                    // and are then stored entry by entry.
                    List<CRscFcBootFunc> fcBootFuncs = CRscFcBootFunc.ConvertData(hvm.VfcDevAssign, hvm.FcBootFunc);
                    // A null list is only traced here. The foreach below would then throw, and the
                    // general catch reports that as EXCEPTION with a reload.
                    if (fcBootFuncs == null)
                    {
                        RscErrTrace("Error From [CRscFcBootFunc.ConvertData] ");
                    }

                    foreach (CRscFcBootFunc fcBootFunc in fcBootFuncs)
                    {
                        retStatus = Conf_HVM.SetFcBootFunc(fcBootFunc);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetFcBootFunc] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }

                //実機デバイス情報（device_hvm_xxx.xml）
                if(hvm.PciDevMap != null)
                {
                    // PCI device maps are converted as one batch from PciDevMap alone, without the
                    // HVM object, and stored one by one.
                    List<CRscPciDevMap> pciDevMaps = CRscPciDevMap.ConvertData(hvm.PciDevMap);
                    if (pciDevMaps == null)
                    {
                        RscErrTrace("Error From [CRscPciDevMap.ConvertData] ");
                    }
                    foreach (CRscPciDevMap pciDevMap in pciDevMaps)
                    {
                        retStatus = Conf_HVM.SetPciDevMap(pciDevMap);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [SetPciDevMap] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                }

                //hvmInfo
                retStatus = SetHvmSysStatusHvmConfig(hvmip, hvm.HvmSta, out ErrMsg, false);
                // SetHvmSysStatusHvmConfig and SetLparMigStatus write their own message into
                // ErrMsg through the out argument. Their text replaces the empty initial message,
                // and the finally block keeps it rather than using its default.
                if (retStatus != VirtResult.SUCCESS)
                {
                    RscErrTrace("Error From [SetHvmSysStatus] Status:" + retStatus);
                    return retStatus;
                }

                //MigStatus
                retStatus = SetLparMigStatus(hvmip, hvm.MigInfo, out ErrMsg, false, false);
                if (retStatus != VirtResult.SUCCESS)
                {
                    RscErrTrace("Error From [SetLparMigStatus] Status:" + retStatus);
                    return retStatus;
                }

                //LogCPUID

                foreach (ZalroDex.Adapter.HVM.CLogCpuID cData in hvm.LogCpuID)
                {
                    // Logical CPU IDs are applied after the HVM status and LPAR migration status,
                    // using the same convert-then-set pattern as the earlier tables.
                    CRscLogCpuID rsc = CRscLogCpuID.ConvertData(hvm.Hvm, cData);
                    if (rsc == null)
                    {
                        RscErrTrace("Error From [CRscLogCpuID.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetLogCpuID(rsc);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetLogCpuID] Status:" + retStatus);
                        return retStatus;
                    }
                }
                //MigPath

                CHvmData hvmData2 = Conf_HVM.GetHvmData(hvmip);
                // A default migration path is computed only when the stored HVM has none or holds
                // "*". A concrete stored path is left unchanged. For example, a MigraPath of "*"
                // calls GetDefaultMigraPath, and a null default still leads to SetMigraPathList
                // with an empty list.
                if (String.IsNullOrEmpty(hvmData2.MigraPath) || hvmData2.MigraPath == "*")
                {
                    List<CMigraPathData> pData = new List<CMigraPathData>();
                    String strErrMsg = null;
                    // rscHvm receives the object ID read after SetHVM before GetDefaultMigraPath
                    // reads it.
                    rscHvm.HvmID = hvmObjID;
                    retStatus = GetDefaultMigraPath(rscHvm, out CMigraPathData cData, out strErrMsg);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [GetDefaultMigraPath] Status:" + retStatus);
                        return retStatus;
                    }
                    // A null default is not an error. The list, empty or holding one entry, is
                    // stored under hvmObjID together with the message GetDefaultMigraPath
                    // returned.
                    if (cData != null)
                    {
                        pData.Add(cData);
                    }
                    retStatus = SetMigraPathList(hvmObjID, pData, strErrMsg);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetMigraPathList] Status:" + retStatus);
                        return retStatus;
                    }
                }



                // NUMAノード情報（I_O_DEV_NUMA_ASSIGN.xml）
                foreach (CLparNumaMemAssign numaMem in hvm.NumaMemAssign)
                {
                    // NUMA memory assignments are the last table applied, after the migration path
                    // step.
                    CRscLparNumaMemAssign rscNuma = CRscLparNumaMemAssign.ConvertData(hvm.Hvm, numaMem);
                    if (rscNuma == null)
                    {
                        RscErrTrace("Error From [CRscLparNumaMemAssign.ConvertData] ");
                    }
                    retStatus = Conf_HVM.SetLparNumaMemAssign(rscNuma);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetLPAR] Status:" + retStatus);
                        return retStatus;
                    }
                }

                //仮想マシンが0台の場合は、Chassisデータの削除
                List<CChassisData> chassisList = Conf_HVM.GetChassisList();
                // Every chassis in the store is checked, not only this HVM's. Any chassis whose
                // HVM list is null or empty is removed. A failed removal returns and triggers the
                // reload in the finally block.
                foreach (CChassisData chassis in chassisList)
                {
                    List<CHvmData> hvmList = Conf_HVM.GetHVMList(chassis.SerialNo);
                    if (hvmList == null || hvmList.Count == 0)
                    {
                        RscInfoTrace("CleanUp Chassis SN:" + chassis.SerialNo);
                        retStatus = Conf_HVM.RemoveChassis(chassis.SerialNo);
                        if (retStatus != VirtResult.SUCCESS)
                        {
                            RscErrTrace("Error From [CleanUp Chassis] Status:" + retStatus);
                            return retStatus;
                        }
                    }
                   
                }

                //HVM OBJID
                String newHvmObjId = Conf_HVM.MakeHVM_ObjID(hvmip);
                // The ID is read again after all updates and compared with the one taken before
                // SetChassis. When they differ and the old one was not empty, ChangeObjectID moves
                // system references from the old ID to the new one. A failure returns and reloads
                // the file.
                if (!String.IsNullOrEmpty(oldHvmObjId) && !oldHvmObjId.Equals(newHvmObjId))
                {
                    retStatus = Conf_System.ChangeObjectID(oldHvmObjId, newHvmObjId);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [ChangeObjectID] Status:" + retStatus);
                        return retStatus;
                    }
                }
                // The HVM is attached to the "All configuration" system object set up earlier by
                // SetSystem. The ID used is the one read right after SetHVM.
                Conf_System.SetObjToSystem("All configuration", hvmObjID);

                //SVP

                if (VirtLib.GetBleadKind(hvm.Blade.TYPE) == VirtComConst.BladeKind.BS500 ||
                    VirtLib.GetBleadKind(hvm.Blade.TYPE) == VirtComConst.BladeKind.BS2500)
                {
                    // The SVP record is updated only for BS500 and BS2500 blade kinds. The record
                    // for the chassis serial gets the snapshot's SVP_IP. NOT_FOUND is tolerated
                    // and skips the update, while any other failure returns.
                    retStatus = Conf_SVP.GetSvpInfoSN(hvm.Chassis.CHA_SN, out CSvpData svpData);
                    if (retStatus == VirtResult.SUCCESS)
                    {
                        // Cloning keeps svpData unmodified, so ChangeSvpInfo receives distinct old
                        // and new objects that differ only in SvpIp.
                        CSvpData newsvpData = svpData.Clone();
                        newsvpData.SvpIp = hvm.Chassis.SVP_IP;
                        Conf_SVP.ChangeSvpInfo(svpData, newsvpData);
                    }
                    else if (retStatus != VirtResult.NOT_FOUND)
                    {
                        RscErrTrace("Error From [GetSvpInfoSN] Status:" + retStatus);
                        return retStatus;
                    }
                }

                // The licence check runs on the calling thread before the worker starts, and the
                // lambda captures its result.
                bool MigEnable = VirtLicense.isMigrationEnable();
                // Registration with mms runs on a separate thread that is never joined. Its
                // outcome never reaches retStatus or ErrMsg. It starts before the optional
                // WriteFile and may still be running after the lock is released and the method has
                // returned.
                Thread mmsConfigAddthread = new Thread(() => {
                    try
                    {
                        UInt32 retCode = mms.AddHvmToConfig(hvm.Hvm.HvmIP);
                        // 0x90000000 is accepted without a trace, and 0 may lead to an
                        // asynchronous mms restart. Any other code is traced as eight hex digits;
                        // for example, 5 is written as 00000005.
                        switch (retCode)
                        {
                            case 0x90000000u:
                                break;
                            case 0u:
                                // A restart is requested only when migration is licensed and the
                                // mms operation status is not stopped. Otherwise a successful add
                                // changes the configuration without a restart.
                                if (MigEnable && !VirtOpeStatus.isMmsOpeStatStop())
                                {
                                    mms.ReStartAsync();
                                }
                                break;
                            default:
                                RscErrTrace("Error AddHvmToConfig retCode:" + retCode.ToString("X8"));
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are caught inside the thread because an unhandled one there
                        // would not reach this method's catch blocks and would end the process.
                        VirtLog.ExceptionTrace(ex, "MMS Config Add:"+ hvm.Hvm.HvmIP);
                    }
                })
                { Name = "MMS Config Add:"+ hvm.Hvm.HvmIP };
                mmsConfigAddthread.Start();

                // With SaveReq false, nothing is written here and auto-save resumes in the finally
                // block. Any non-success status from WriteFile stays in retStatus, so the finally
                // block reloads the file. Only statuses for which isError holds get the
                // save-specific message; others get the default text.
                if (SaveReq)
                {
                    retStatus = Conf_HVM.WriteFile();
                    if (retStatus.isError())
                    {
                        RscErrTrace("WriteFile Error:" + retStatus);
                        ErrMsg = "Could not save the HVM configuration.";
                    }
                }
            }
            catch (ThreadAbortException e)
            {
                // ABORTED is recorded before rethrowing. The finally block, which still runs
                // during the abort, then reloads the file, and the abort continues out of this
                // method.
                retStatus = VirtResult.ABORTED;
                throw e;
            }
            catch (OutOfMemoryException oue)
            {
                // Both this catch and the general one append the exception message to ErrMsg, so a
                // message already set by a nested call stays in front. Both fall through to the
                // finally block with a non-success status, which triggers a reload.
                VirtLog.ExceptionTrace(oue, "");
                ErrMsg += "An attempt to set configuration information failed \n " + oue.Message;
                retStatus = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                ErrMsg += "An attempt to set configuration information failed \n " + ex.Message;
                retStatus = VirtResult.EXCEPTION;
            }
            finally
            {
                // The outer block reloads the file on every non-success status, which rolls the
                // in-memory store back to the saved state. The nested finally makes sure auto-save
                // restarts and the write lock is freed even if ReadFile throws.
                try
                {
                    if (retStatus == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (retStatus != VirtResult.SUCCESS)
                    {
                        // Early returns from setter failures leave ErrMsg empty. For example, a
                        // failing SetChassis gives "An attempt to set configuration information
                        // failed", a newline, and "Status:" followed by that status.
                        if (String.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set configuration information failed \n Status:" + retStatus;
                        }
                        Conf_HVM.ReadFile();
                    }
                }
                finally
                {

                    // This runs last on every path that got the lock, including aborts and a
                    // ReadFile that throws. Without it, later writers would time out and auto-save
                    // would stay stopped.
                    Conf_HVM.AutoSaveStart();
                    Conf_HVM.FreeLock_W();
                }
            }
            return retStatus;
        }

        #endregion

        /// <summary>
        /// The public entry for the password expiry update always asks for a save to file. It
        /// traces start and finish, with the returned status, around the private overload.
        /// </summary>
        public VirtResult SetHvmPasswdExpiry(String HvmIp, String Expiry, out String ErrMsg)
        {
            RscInfoTrace("Start SetHvmPasswdExpiry IP:"+ HvmIp);
            VirtResult retStatus = SetHvmPasswdExpiry(HvmIp, Expiry, out ErrMsg, true);
            RscInfoTrace("Finish SetHvmPasswdExpiry IP:"+HvmIp+" Status:"+ retStatus);
            return retStatus;
        }
        /// <summary>
        /// Uses the same lock, auto-save and rollback scheme as SetHvmConfig, for a single
        /// SetPasswdExpiry call on Conf_HVM. On failure, the whole HVM store is reloaded from file,
        /// not just the expiry value.
        /// </summary>
        private VirtResult SetHvmPasswdExpiry(String HvmIp ,  String  Expiry,out string ErrMsg, bool SaveReq)
        {
            VirtResult retStatus = VirtResult.SUCCESS;
            ErrMsg = "";
            // A busy lock returns LOCK_TIMEOUT with "System is Busy" before the try, so auto-save
            // and the lock are left as they were.
            if (!Conf_HVM.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                Conf_HVM.AutoSaveStop();

                retStatus = Conf_HVM.SetPasswdExpiry(HvmIp, Expiry);
                if (retStatus != VirtResult.SUCCESS)
                {
                    RscErrTrace("Error From [SetHvmShCertificateList] Status:" + retStatus);
                    return retStatus;
                }

                // A failed save keeps its status in retStatus, so the finally block reloads the
                // file and the new expiry is dropped from memory too.
                if (SaveReq)
                {
                    retStatus = Conf_HVM.WriteFile();
                    if (retStatus.isError())
                    {
                        RscErrTrace("WriteFile Error:" + retStatus);
                        ErrMsg = "Could not save the PasswdExpiry configuration.";
                    }
                }
            }
            catch (ThreadAbortException e)
            {
                retStatus = VirtResult.ABORTED;
                throw e;
            }
            catch (OutOfMemoryException oue)
            {
                VirtLog.ExceptionTrace(oue, "");
                ErrMsg += "An attempt to set configuration information failed \n " + oue.Message;
                retStatus = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                ErrMsg += "An attempt to set configuration information failed \n " + ex.Message;
                retStatus = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    // As in SetHvmConfig, aborts and other non-success results both reload the
                    // file. Only the non-abort path fills in a default ErrMsg.
                    if (retStatus == VirtResult.ABORTED)
                    {
                        Conf_HVM.ReadFile();
                    }
                    else if (retStatus != VirtResult.SUCCESS)
                    {
                        if (String.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set configuration information failed \n Status:" + retStatus;
                        }
                        Conf_HVM.ReadFile();
                    }
                }
                finally
                {

                    Conf_HVM.AutoSaveStart();
                    Conf_HVM.FreeLock_W();
                }
            }
            return retStatus;
        }

        /// <summary>
        /// Stores sh certificates for one HVM, locking, saving and reloading Conf_NaviSetting
        /// instead of Conf_HVM. Entries are added one by one. The first failing setter stops the
        /// loop, and the finally block reloads the NaviSetting file, so earlier entries of the same
        /// call are dropped from memory. A null shCer throws inside the try and ends as EXCEPTION
        /// with a reload.
        /// </summary>
        private VirtResult SetHvmshConfig(String HvmIp, List<CHvmShCertificate> shCer, out string ErrMsg,bool SaveReq)
        {
            VirtResult retStatus = VirtResult.SUCCESS;
            ErrMsg = "";
            if (!Conf_NaviSetting.GetLock_W())
            {
                ErrMsg = "System is Busy";
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                Conf_NaviSetting.AutoSaveStop();

                //shCertificate情報（HVMSH.xml）
                foreach (CHvmShCertificate cert in shCer)
                {
                    CRscHvmShCertificate rsc = CRscHvmShCertificate.ConvertData(HvmIp, cert);
                    if (rsc == null)
                    {
                        RscErrTrace("Error From [CRscHvmShCertificate.ConvertData] ");
                    }
                    retStatus = Conf_NaviSetting.SetHvmShCertificateList(rsc);
                    if (retStatus != VirtResult.SUCCESS)
                    {
                        RscErrTrace("Error From [SetHvmShCertificateList] Status:" + retStatus);
                        return retStatus;
                    }
                }

                // Without SaveReq the certificates stay in memory, and auto-save resumes in the
                // finally block.
                if (SaveReq)
                {
                    retStatus = Conf_NaviSetting.WriteFile();
                    if (retStatus.isError())
                    {
                        RscErrTrace("WriteFile Error:" + retStatus);
                        ErrMsg = "Could not save the HVMSH configuration.";
                    }
                }
            }
            catch (ThreadAbortException e)
            {
                retStatus = VirtResult.ABORTED;
                throw e;
            }
            catch (OutOfMemoryException oue)
            {
                VirtLog.ExceptionTrace(oue, "");
                ErrMsg += "An attempt to set configuration information failed \n " + oue.Message;
                retStatus = VirtResult.OUT_OF_MEMORY;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                ErrMsg += "An attempt to set configuration information failed \n " + ex.Message;
                retStatus = VirtResult.EXCEPTION;
            }
            finally
            {
                try
                {
                    // Aborts reload without setting ErrMsg; any other non-success status gets the
                    // default text when it is still empty.
                    if (retStatus == VirtResult.ABORTED)
                    {
                        Conf_NaviSetting.ReadFile();
                    }
                    else if (retStatus != VirtResult.SUCCESS)
                    {
                        if (String.IsNullOrEmpty(ErrMsg))
                        {
                            ErrMsg = "An attempt to set configuration information failed \n Status:" + retStatus;
                        }
                        Conf_NaviSetting.ReadFile();
                    }
                }
                finally
                {

                    Conf_NaviSetting.AutoSaveStart();
                    Conf_NaviSetting.FreeLock_W();
                }
            }
            return retStatus;
        }

        /// <summary>
        /// 重複位置情報の確認
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        private VirtResult CheckHvmLocationConflict(CHvmConfigData hvm, out string ErrMsg)
        {
            VirtResult reStatus = VirtResult.SUCCESS;
            ErrMsg = "";
            return reStatus;
        }


        /// <summary>
        /// 数量制限判定
        /// </summary>
        /// <param name="HvmIP"></param>
        /// <returns></returns>
        public VirtResult CheckAddHvmLimit(String HvmIP)
        {
            List<MonitorList> monitorList = null;
            VirtResult retStatus = ZalroDex.Monitoring.Function.VirtFunction.VirtMonitorFunction.GetMonitorList(out monitorList);
            // NOT_FOUND from GetMonitorList is not treated as an error here. Other error statuses
            // are returned unchanged.
            if (retStatus.isError() && retStatus != VirtResult.NOT_FOUND)
            {
                RscErrTrace("GetMonitorList Error:" + retStatus);
                return retStatus;
            }
            if(monitorList.Find(
                s => s.HvmIp == HvmIP)!=null)
            {//設定値変更のため、許可
                return VirtResult.SUCCESS;
            }

            int max = VirtLicense.GetLimitUse();
            if (max == -1)
            {
                return VirtResult.SUCCESS;
            }
            // The check uses <=, so reaching the limit already rejects. For example, with a limit
            // of 4, three monitored HVMs allow a new IP, and four give LICENSE_LIMIT_OVER.
            if (max <= monitorList.Count)
            {
                RscErrTrace("GetMonitorList Error:" + retStatus);
                return VirtResult.LICENSE_LIMIT_OVER;
            }
            return VirtResult.SUCCESS;
        }


    }
}
