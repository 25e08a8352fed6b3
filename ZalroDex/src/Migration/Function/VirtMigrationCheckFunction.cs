/*
 * Runs the pre-migration checks that decide whether a logical partition (LPAR) can move from a
 * source HVM to a destination HVM. CheckMigration is the entry point: it validates its arguments,
 * fills in defaults for the optional path and managed-blade data, then calls each individual check
 * in a fixed order and collects every reported problem into one list instead of stopping at the
 * first. The individual checks share a pattern: a null or unsupported-method guard that returns
 * INVALID_PARAM, SUCCESS with VirtErrInfo.Success, INVALID_DATA with a populated error whose Level
 * tells a warning from an error, and EXCEPTION when anything throws. Each check's base error code
 * is incremented by one for its specific failure, while shared codes cover missing, unreadable or
 * unrecognised values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalroDex.Migration.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Common;

namespace ZalroDex.Migration.Function
{
    public partial class VirtMigrationCheckFunction
    {
        #region 定数
        const string FIVE_FWVER_CMAINTE_SUPPORT   = "0790";

        const string FIVEEX_FWVER_CMAINTE_SUPPORT = "0454";

        const uint   MASK_HBA_DRIVER_CMAINTE_SUPPORT = 0x00000002;
        // 定義LPAR数上限値
        const int    MAX_ACTLPAR_BS1000          = 16;
        /// <summary>
        /// Ceilings on the number of defined LPARs. Where a name has an essential variant, the
        /// essential value is lower than the value for the other tier.
        /// </summary>
        const int    MAX_ACTLPAR_BS2000DP_ESSENTIAL = 2;
        const int    MAX_ACTLPAR_BS2000DP_ENTERPRISE = 16;
        const int    MAX_ACTLPAR_BS2000MP_ESSENTIAL = 2;
        const int    MAX_ACTLPAR_BS2000MP_ENTERPRISE = 60;
        const int    MAX_ACTLPAR_BS320_ESSENTIAL = 2;
        const int    MAX_ACTLPAR_BS320_ADVANCED  = 16;
        const int    MAX_ACTLPAR_BS500_ESSENTIAL = 4;
        const int    MAX_ACTLPAR_BS500_ADVANCED  = 30;

        #endregion

		#region ライセンスチェック
        /// <summary>
        /// Aggregates all migration checks. vErrList collects one entry per failing check, and the
        /// returned value summarises the run rather than repeating any single check's result. A
        /// null required argument or an unsupported method stops the run before any check executes.
        /// </summary>
        public VirtResult CheckMigration(CHvmData SrcHvm, CLparData SrcLpar, CChassisData SrcCha, CMigraPathData SrcPath, MmsManegedBladeInfo SrcMms, CHvmData DstHvm, CLparData DstLpar, CChassisData DstCha, CMigraPathData DstPath, MmsManegedBladeInfo DstMms, string ProcGrpNo, MigrationMethod method, out List<VirtErrInfo> vErrList)
        {
            // ret is overwritten by every check call and only feeds the isError test right after
            // that call. Its final value is set once all checks have run.
            VirtResult ret = VirtResult.SUCCESS;
            VirtErrInfo err = VirtErrInfo.Success;
            // Created before any early return, so callers always get a non-null list, even when
            // the result is INVALID_PARAM.
            vErrList = new List<VirtErrInfo>();

            VirtLog.MgcTrace(LogLevel.Info, "===== Start Migration All Check. ====>");

            // Check parameter
            if (SrcHvm == null || SrcLpar == null || SrcCha == null
             || DstHvm == null || DstLpar == null || DstCha == null
             || string.IsNullOrEmpty(ProcGrpNo)) {
                // Path and managed-blade data are not in this guard because they are optional and
                // replaced with defaults below.
                err = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                vErrList.Add(err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, err));
                VirtLog.MgcTrace(LogLevel.Warning, "<==== End Migration All Check (INVALID_PARAM). =====");
                return VirtResult.INVALID_PARAM;
            }
            // The same method test is repeated inside every individual check, but failing here
            // keeps the result to a single entry instead of one per check.
            if (!isSupportedMethod(method)) {
                err = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                vErrList.Add(err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, err));
                VirtLog.MgcTrace(LogLevel.Warning, "<==== End Migration All Check (INVALID_PARAM). =====");
                return VirtResult.INVALID_PARAM;
            }
            // A missing path becomes an empty path marked as not a management path, so the path
            // checks receive an object rather than null.
            if (SrcPath == null) {
                SrcPath = new CMigraPathData();
                SrcPath.isManagePath = false;
            }
            if (DstPath == null) {
                DstPath = new CMigraPathData();
                DstPath.isManagePath = false;
            }
            // A missing managed-blade record gets an empty version object and an empty LPAR list,
            // so CheckMigraVer passes its null guard and goes on to inspect the Version value
            // itself.
            if (SrcMms == null) {
                SrcMms = new MmsManegedBladeInfo();
                SrcMms.MigraVerInfo = new MigrationVersionInfo();
                SrcMms.LparList = new List<MmsManegedLpInfo>();
            }
            if (DstMms == null) {
                DstMms = new MmsManegedBladeInfo();
                DstMms.MigraVerInfo = new MigrationVersionInfo();
                DstMms.LparList = new List<MmsManegedLpInfo>();
            }

            // Every check runs even after earlier ones fail, so one call reports all problems at
            // once. A throw inside a check aborts the rest of the run through the catch below.
            try {
                // ライセンスチェック(コンソール保守)
                ret = CheckHvmLicense(SrcHvm, method, out err);
                // Each VirtErrInfo is appended only when isError reports ret as an error. A
                // check's own INVALID_PARAM result is appended this way like any other failure.
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // Source and destination licenses are checked separately, so both HVMs can
                // contribute an entry.
                ret = CheckHvmLicense(DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // ブレードVirtage移行バージョンチェック
                ret = CheckMigraVer(SrcMms, DstMms, method, out err);
                // The version comparison runs for every supported method, unlike the license
                // check, which only applies to methods accepted by isCMainteMethod.
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // VHVM動作モードチェック
                ret = CheckHvmOpeMode(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // VHVM VNIC管理番号チェック
                ret = CheckHvmVnicSysNo(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // VHVM定義済みLPAR数チェック
                ret = CheckHvmActLpars(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // VHVM定義LPAR数上限値チェック
                ret = CheckHvmMaxDefLpars(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // VHVM定義LPAR数チェック
                ret = CheckHvmDefLpars(SrcHvm, DstHvm, SrcLpar, DstLpar, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // VHVM構成(シャーシ種類)チェック
                ret = CheckHvmChassisType(SrcCha, DstCha, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // VHVM構成(シャーシ/ブレード)チェック
                ret = CheckHvmBladeType(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // Blade type and blade count are separate checks on the same pair of HVMs, and
                // each can add its own entry.
                ret = CheckHvmBladeCnt(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // VHVM構成(CPUコア数)チェック
                ret = CheckCpuCount(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // VHVM構成(CPU周波数)チェック
                ret = CheckCpuFreq(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // VHVM EFI BIOSバージョンチェック
                ret = CheckHvmEfiBiosVer(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // VHVM構成(CPU SMT)チェック
                ret = CheckCpuSmt(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // VHVM セーフモードチェック
                ret = CheckSafeMode(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // 定義LPAR名
                ret = CheckLparName(SrcLpar, DstHvm, method, out err);
                // The LPAR name is checked against the destination HVM, not the destination LPAR.
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // LPAR構成(ステータス)チェック
                ret = CheckLparStatus(SrcLpar, DstLpar, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // LPAR 共有
                ret = CheckLparMigraStatus(SrcLpar, SrcHvm, SrcMms, method, out err);
                // Uses the source MMS data, which may be the empty default created above when none
                // was supplied.
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // LPAR構成(CPU割り当て)チェック
                ret = CheckLparCpuAssign(SrcLpar, DstHvm, ProcGrpNo, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // LPAR構成(メモリ割り当て)チェック
                ret = CheckLparMemAssign(SrcLpar, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // LPAR構成(I/Oスロット割り当て)チェック
                ret =  CheckLparVComAssign(SrcLpar, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // LPAR 論理vNIC 種別チェック
                ret =  CheckLparVNicType(SrcLpar, SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // LPAR 論理USB
                if (SrcLpar.ListLUsb != null) {
                    // Each logical USB device is checked on its own, so a partition with several
                    // devices can produce several entries from these two checks.
                    foreach (CLogUSBData LUsb in SrcLpar.ListLUsb) {
                        ret = CheckLparUsb(LUsb, SrcHvm, DstHvm, method, out err);
                        if (VirtResultExtension.isError(ret)) {
                            vErrList.Add(err);
                        }
                        // USBスケジューリングモード
                        ret = CheckUsbSchMode(LUsb, method, out err);
                        if (VirtResultExtension.isError(ret)) {
                            vErrList.Add(err);
                        }
                    }
                }

                // LPAR 論理CPU-ID
                ret = CheckLparLogCpuID(SrcLpar, SrcHvm, DstHvm, DstLpar, method, out err);
                // This is the only check here that receives both LPARs and both HVMs.
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // 移行路(IF(VLAN ID))チェック
                ret = CheckMigraPathIF(SrcPath, SrcHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // The source path is checked against the source HVM and the destination path
                // against the destination HVM, so a problem on either side adds its own entry.
                ret = CheckMigraPathIF(DstPath, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // 移行路(アドレス)チェック
                ret = CheckMigraPathIP(SrcPath, DstPath, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // 移行路(サブネットマスク)チェック
                ret = CheckMigraPathSubnet(SrcPath, DstPath, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // 移行路(VLAN番号・タグ関連エラー)チェック
                ret = CheckMigraPathVlan(SrcPath, DstPath, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }
                // 移行路(セキュアモード)チェック
                ret = CheckMigraPathSecure(SrcHvm, DstHvm, method, out err);
                if (VirtResultExtension.isError(ret)) {
                    vErrList.Add(err);
                }

                // LPAR 論理線(ファイバーチャネル)
                if (SrcLpar.ListLHba != null) {
                    // Every logical Fibre Channel port is checked independently. The
                    // scheduling-mode result gates all further checks for that port.
                    foreach (CLogHBAPortData LHba in SrcLpar.ListLHba) {
                        // ファイバースケジューリングモード
                        ret = CheckHbaSchMode(LHba, method, out err);
                        if (VirtResultExtension.isError(ret)) {
                            vErrList.Add(err);
                        }
                        // スケジューリングモードがNORMALの場合にチェック
                        if (VirtResultExtension.isSuccess(ret)) {
                            // ファイバーWWPN
                            ret = CheckHbaAddr(LHba, SrcHvm, DstHvm, method, out err, out CPhyHBAPortData SPhy, out CPhyHBAPortData DPhy);
                            if (VirtResultExtension.isError(ret)) {
                                vErrList.Add(err);
                            }
                            // CheckHbaAddr returns the matching physical ports through SPhy and
                            // DPhy. The hardware checks below need both sides, so they are skipped
                            // when either port could not be resolved.
                            if (SPhy != null && DPhy != null) {
                                // 物理HBA Port PCI-ID
                                ret = CheckHbaPciID(LHba, SPhy, DPhy, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }

                                // 物理HBA ステータス
                                ret = CheckHbaStatus(LHba, SPhy, DPhy, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }

                                // HBAファームウェアバージョンチェック(最小サポート版数)
                                ret = CheckHbaFwMinVer(SrcHvm, SPhy, method, out err);
                                // The minimum firmware check runs once per side, each physical
                                // port paired with its own HVM.
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }
                                ret = CheckHbaFwMinVer(DstHvm, DPhy, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }

                                // HBAファームウェアバージョンチェック
                                ret = CheckHbaFwVer(LHba, SPhy, DPhy, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }

                                // VFC-ID
                                ret = CheckHbaVfcID(LHba, SPhy, DPhy, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }

                                // FCIパススルー/S-R-IOVチェック
                                ret = CheckHbaType(SrcHvm, SPhy, DstHvm, DPhy, LHba, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }
                            }
                            // The driver check is switched off only when the "HBA Support Check"
                            // initial value is false. The default of true keeps it on when nothing
                            // is configured.
                            if ( VirtInitialValue.GetBoolInitialValue("HBA Support Check", true) ) {
                                // FCIドライバサポートチェック
                                ret = CheckHbaDriver(LHba, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }
                            }
                        }
                    }
                }

                // LPAR 論理線(イーサネット)
                if (SrcLpar.ListLNic != null) {
                    // Logical NIC ports follow the same shape as the HBA loop: the scheduling mode
                    // gates the rest, and CheckVNicSegment supplies the physical ports.
                    foreach (CLogNicPortData LNic in SrcLpar.ListLNic) {
                        // イーサネットスケジューリングモード
                        ret = CheckNicSchMode(LNic, method, out err);
                        if (VirtResultExtension.isError(ret)) {
                            vErrList.Add(err);
                        }
                        // スケジューリングモードがNORMALの場合にチェック
                        if (VirtResultExtension.isSuccess(ret)) {
                            // 論理NIC-論理セグメント
                            ret = CheckVNicSegment(LNic, SrcHvm, DstHvm, method, out err, out CPhyNicPortData SPhy, out CPhyNicPortData DPhy);
                            if (VirtResultExtension.isError(ret)) {
                                vErrList.Add(err);
                            }
                            // Only the status and filter checks depend on both physical NIC ports
                            // being found. The count, multiplicity and S-R-IOV checks below still
                            // run when they were not.
                            if (SPhy != null && DPhy != null) {
                                // 物理NIC ステータス
                                ret = CheckNicStatus(LNic, SPhy, DPhy, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }

                                // 物理NIC フィルタリング
                                ret = CheckVNicFilter(LNic, SPhy, DPhy, method, out err);
                                if (VirtResultExtension.isError(ret)) {
                                    vErrList.Add(err);
                                }

                            }
                            // 論理vNICの数
                            ret = CheckVNicNum(LNic, SrcHvm, DstHvm, method, out err);
                            if (VirtResultExtension.isError(ret)) {
                                vErrList.Add(err);
                            }

                            // 論理vNIC多重度(srcチェック)
                            ret = CheckVNicMultiSegment1(LNic, SrcLpar, SrcHvm, DstHvm, method, out err);
                            if (VirtResultExtension.isError(ret)) {
                                vErrList.Add(err);
                            }

                            // 論理vNIC多重度(dstチェック)
                            ret = CheckVNicMultiSegment2(LNic, SrcLpar, SrcHvm, DstHvm, method, out err);
                            if (VirtResultExtension.isError(ret)) {
                                vErrList.Add(err);
                            }

                            // S-R-IOVチェック
                            ret = CheckSrIov(LNic, SrcLpar, method, out err);
                            if (VirtResultExtension.isError(ret)) {
                                vErrList.Add(err);
                            }
                        }
                    }
                }
				// The log splits the collected entries by level. Info-level entries, if any,
				// appear in neither count.
				VirtLog.MgcTrace(LogLevel.Info, "<==== End Migration All Check (Warning:{0}, Error:{1}). =====", vErrList.Count(x => x.Level == eErrLevel.warn), vErrList.Count(x => x.Level == eErrLevel.err));
                // Any entry at all, errors included, yields WARNING, so callers must read each
                // entry's Level to decide whether migration is blocked.
                ret = vErrList.Count > 0 ? VirtResult.WARNING : VirtResult.SUCCESS;
            } catch (Exception e) {
                // The exception entry is added after whatever was already collected, so earlier
                // findings are kept alongside it.
                err = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                vErrList.Add(err);
                VirtLog.ExceptionTrace(e, "CheckMigration()");
                VirtLog.MgcTrace(LogLevel.Warning, "<==== End Migration All Check (EXCEPTION). =====");
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }
        /// <summary>
        /// Checks whether one HVM's license allows migration. This only matters for methods
        /// accepted by isCMainteMethod; every other supported method passes immediately.
        /// </summary>
        public VirtResult CheckHvmLicense(CHvmData Hvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for this check. An "essential" license reports base + 1, which is
            // 0x60000201.
            UInt64 ErrCode = 0x60000200;
            eErrLevel Level = eErrLevel.info;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Check parameter
            if (Hvm == null) {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method)) {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // The check is skipped rather than failed, so non-matching methods never add a license
            // entry.
            if (!isCMainteMethod(method)) {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            try {
                string License = Hvm.LicenseType;   // Essential or Advanced or Enterprise
                // An empty value or "*" means the license could not be read, which is reported as
                // a warning rather than an error.
                if (string.IsNullOrEmpty(License) || License == "*") {
                    ErrCode = ErrCodeFailtoRetrieve;
                    Level = eErrLevel.warn;
                } else if (License.ToLower() == "advanced"
                    || License.ToLower() == "enterprise") {
                    ErrCode = 0;
                } else if (License.ToLower() == "essential") {
                    // Only this branch adds one to the base, and it is the only license outcome
                    // raised at error level.
                    ErrCode += 1;
                    // エラー
                    Level = eErrLevel.err;
                } else {
                    // Any other text is treated as an unknown license and reported as a warning,
                    // so unrecognised values do not block migration on their own.
                    ErrCode = ErrCodeUndefinedValue;
                    // 不明
                    Level = eErrLevel.warn;
                }

                // ErrCode is zero only in the advanced/enterprise branch. Every other branch falls
                // through to INVALID_DATA.
                if (ErrCode == 0) {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

				// INVALID_DATA is returned for both warn and err levels. The level inside vErrInfo
				// carries the severity.
				ret = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(ErrCode, Level, "HVM IP Address : " + Hvm.HvmIP);
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, HVM={1}(License={2}).", PrintCheckLog(ret, vErrInfo), Hvm.HvmIP, License);
            } catch (Exception e) {
                // Any exception becomes EXCEPTION with ErrCodeException, and the license text is
                // not logged on this path.
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmLicense()");
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }
        /// <summary>
        /// Compares the migration versions of the source and destination blades. Each version must
        /// have four dot-separated parts, and only the first two parts must match.
        /// </summary>
        public VirtResult CheckMigraVer(MmsManegedBladeInfo SrcMms, MmsManegedBladeInfo DstMms, MigrationMethod method, out VirtErrInfo vErrInfo) {
            UInt64 ErrCode = 0x60000300;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Check parameter
            if (SrcMms == null || SrcMms.MigraVerInfo == null || DstMms == null || DstMms.MigraVerInfo == null) {
                // Only null objects fail here. An empty or malformed Version string is handled
                // below as a retrieval warning instead.
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method)) {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try {
                string SrcVer = SrcMms.MigraVerInfo.Version;
                string DstVer = DstMms.MigraVerInfo.Version;

                // Get失敗
                if (string.IsNullOrEmpty(SrcVer) || SrcVer.Split(new char[] { '.' }).Length != 4
                 || string.IsNullOrEmpty(DstVer) || DstVer.Split(new char[] { '.' }).Length != 4) {
                    // A version that is empty or does not split into exactly four parts counts as
                    // unreadable. For example, "1.2.3" yields three parts and gets the warning.
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCodeFailtoRetrieve, eErrLevel.warn, "");   // 単にバージョンチェックに失敗しただけだからメッセージ無し
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(MigrationVersion={2}), Destination HVM={3}(MigrationVersion={4}).", PrintCheckLog(ret, vErrInfo), SrcMms.IP, SrcMms.MigraVerInfo.Version, DstMms.IP, DstMms.MigraVerInfo.Version);
                    return ret;
                }

                // diff is recorded inside the loop but acted on only after both components are
                // parsed. An unparsable second component therefore takes precedence over a
                // mismatch in the first.
                int SrcNum, DstNum;
                bool diff = false;
                // 1,2バイト目が異なる場合NG
                string[] SrcVers = SrcVer.Split(new char[] { '.' });
                string[] DstVers = DstVer.Split(new char[] { '.' });
                for( int i=0; i<2; i++) {
                    // A part that is not an integer or is negative fails parsing here. For
                    // example, "1..3.4" still splits into four parts, but its empty second part
                    // lands in this branch as a warning.
                    if (!int.TryParse(SrcVers[i], out SrcNum) || SrcNum < 0
                     || !int.TryParse(DstVers[i], out DstNum) || DstNum < 0) {
                        ret = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(ErrCodeFailtoRetrieve, eErrLevel.warn, "");   // 単にバージョンチェックに失敗しただけだからメッセージ無し
                        VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(MigrationVersion={2}), Destination HVM={3}(MigrationVersion={4}).", PrintCheckLog(ret, vErrInfo), SrcMms.IP, SrcMms.MigraVerInfo.Version, DstMms.IP, DstMms.MigraVerInfo.Version);
                        return ret;
                    }
                    // 差異があったらNG
                    if ( SrcNum != DstNum ) {
                        diff = true;
                    }
                }
                if (diff) {
                    // A mismatch gives base + 1, which is 0x60000301, at error level. Unreadable
                    // versions only ever produce a warning.
                    ErrCode += 1;
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCode, eErrLevel.err, "");   // 単にバージョン同一チェックでエラーになっただけだからメッセージ無し
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(MigrationVersion={2}), Destination HVM={3}(MigrationVersion={4}).", PrintCheckLog(ret, vErrInfo), SrcMms.IP, SrcMms.MigraVerInfo.Version, DstMms.IP, DstMms.MigraVerInfo.Version);
                    return ret;
                }

                // Reached only when both versions parsed and the first two components matched.
                vErrInfo = VirtErrInfo.Success;
            } catch (Exception e) {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckMigraVer()");
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }
        /// <summary>
        /// Compares the current operating modes of the two HVMs. Each must be "standard" or
        /// "expansion", ignoring case.
        /// </summary>
        public VirtResult CheckHvmOpeMode(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo) {
            UInt64 ErrCode = 0x60000400;
            eErrLevel Level = eErrLevel.info;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Check parameter
            if (SrcHvm == null || SrcHvm.OperatingModeNow == null || DstHvm == null || DstHvm.OperatingModeNow == null) {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method)) {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try {
                // 動作モード
                string Src = SrcHvm.OperatingModeNow.ToLower();
                string Dst = DstHvm.OperatingModeNow.ToLower();
                // Both modes must be recognised before the direction is considered. If either is
                // something else, the result is an undefined-value warning, whatever the other
                // side holds.
                if ((Src == "standard" || Src == "expansion")
                 && (Dst == "standard" || Dst == "expansion")) {
                    // expansionからstandardはwarn
                    if ( Src.ToLower() == "expansion" && Dst.ToLower() == "standard") {
                        // Moving from expansion to standard gives base + 1, which is 0x60000401,
                        // as a warning only, so it is reported but does not count as an
                        // error-level entry.
                        ErrCode += 1;
                        Level = eErrLevel.warn;
                    } else {    // standardからexpansion OK
                    // Same-mode pairs and standard to expansion all succeed.
                    ErrCode = 0;
                }
			} else {
				// An unrecognised mode is reported at warn level, not err.
				ErrCode = ErrCodeUndefinedValue;
				Level = eErrLevel.warn;
			}

				// As in the other checks, a zero ErrCode is the only success signal. Both warning
				// outcomes leave through INVALID_DATA.
				if (ErrCode == 0) {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                // The log prints the original mode strings, not the lowercased copies that were
                // compared.
                ret = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(ErrCode, Level, "");
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(Mode={2}), Destination HVM={3}(Mode={4}).", PrintCheckLog(ret, vErrInfo), SrcHvm.HvmIP, SrcHvm.OperatingModeNow, DstHvm.HvmIP, DstHvm.OperatingModeNow);

            } catch (Exception e) {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmOpeMode()");
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }
#endregion
    }
}
