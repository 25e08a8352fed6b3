/*
 * Pre-migration checks on a source LPAR against a destination HVM or LPAR: name clash, run state,
 * migration state, CPU, memory, virtual COM and VNIC device type. Each public check stands alone
 * and follows one shape. Null arguments, or a method isSupportedMethod refuses, return
 * INVALID_PARAM; then, inside a try, the check picks an error code and level. Code 0 means pass
 * and returns SUCCESS with VirtErrInfo.Success. A nonzero code returns INVALID_DATA with a new
 * VirtErrInfo and a PrintCheckLog warning trace, and an exception returns EXCEPTION.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Migration.Common;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.Function
{
    /// <summary>
    /// Hvmマイグレーションチェック共通処理クラス
    /// </summary>
    public partial class VirtMigrationCheckFunction
    {
        #region LPARクロスドメインチェック
        /// <summary>
        /// LPARカーネル名クロスドメイン間チェック
        /// </summary>
        /// <param name="SrcLpar"></param>
        /// <param name="DstHvm"></param>
        /// <param name="method"></param>
        /// <param name="vErrInfo"></param>
        /// <returns></returns>
        public VirtResult CheckLparName(CLparData SrcLpar, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the name check; failures add an offset, so a name already used on the
            // destination gives 0x60004101 and a source named NO_NAME gives 0x60004102.
            ulong errcode = 0x60004100UL;
            eErrLevel errlevel = eErrLevel.err;
            VirtResult result = VirtResult.SUCCESS;

            // Preset so the out parameter is assigned on every path, including the early returns
            // below.
            vErrInfo = VirtErrInfo.Success;

            // Both objects are dereferenced below, so a missing one is reported as invalid input
            // rather than as a data failure.
            if (SrcLpar == null || DstHvm == null)
            {
                // The VirtErrInfo carries error level while the trace itself is written at Warning
                // level.
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning,this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            // The method test runs after the null test, so null arguments are reported first even
            // when the method is also unsupported.
            if(!this.isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                string strLparName = SrcLpar.Name;
                // An empty name or "*" counts as a name that could not be read, reported with the
                // shared retrieval-failure code at warn level rather than as a clash.
                if (String.IsNullOrEmpty(strLparName) || strLparName == "*")
                {
                    errcode = this.ErrCodeFailtoRetrieve;
                    errlevel = eErrLevel.warn;
                }
                else if (strLparName == "NO_NAME")
                {
                    // NO_NAME is rejected as an error before any lookup on the destination is
                    // made.
                    errcode = errcode + 2;
                    errlevel = eErrLevel.err;
                }
                else
                {
                    // Lookup by name on the destination HVM; finding no LPAR there means the name
                    // is free and the check passes.
                    CLparData lparTemp = DstHvm.GetLparFromName(strLparName);
                    if (lparTemp == null)
                    {
                        errcode = 0;
                    }
                    else
                    {
                        errcode = errcode + 1;
                        errlevel = eErrLevel.err;
                    }
                }

                if (errcode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                // Every nonzero code, whether error or warn level, returns INVALID_DATA; only the
                // level stored in vErrInfo tells the caller which kind it is.
                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errcode, errlevel, "");
                // The trace adds the source LPAR number and name and the destination HVM address
                // to the PrintCheckLog text.
                VirtLog.MgcTrace(LogLevel.Warning, 
                    "{0}, Source LparNo={1}(Name={2}), Destination HVM={3}.", 
                    this.PrintCheckLog(result, vErrInfo), SrcLpar.LparNo, SrcLpar.Name, DstHvm.HvmIP);

                return result;
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup or from logging become a result code instead of
                // reaching the caller.
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(ex, "CheckLparName()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// LPAR稼動状態クロスドメイン間チェック
        /// </summary>
        /// <param name="SrcLpar"></param>
        /// <param name="DstLpar"></param>
        /// <param name="method"></param>
        /// <param name="vErrInfo"></param>
        /// <returns></returns>
        public VirtResult CheckLparStatus(CLparData SrcLpar, CLparData DstLpar, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the run-state check; offsets 1 to 5 mark the failing branch, e.g. a
            // deactivated source with a method other than shutdown or inactive gives 0x60004204.
            ulong errcode = 0x60004200UL;
            // Kept apart so each branch adds its offset to the untouched base.
            ulong errcode_origine = errcode;
            eErrLevel errlevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;

            if (SrcLpar == null || DstLpar == null)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            if (!this.isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                string strLparStatus = SrcLpar.Status;

                // Branch order matters: a destination LPAR that is already Defined fails first,
                // then a source that is not Defined, and only after that is the source status text
                // examined.
                if (DstLpar.Defined)
                {
                    errcode = errcode_origine + 1;
                    errlevel = eErrLevel.err;
                }
                else if (!SrcLpar.Defined)
                {
                    errcode = errcode_origine + 2;
                    errlevel = eErrLevel.err;
                }
                else if (String.IsNullOrEmpty(strLparStatus) || DstLpar.Status != "")
                {
                    // An empty source status, or any destination status other than the empty
                    // string, is treated as unreadable and reported at warn level.
                    errcode = this.ErrCodeFailtoRetrieve;
                    errlevel = eErrLevel.warn;
                }
                else if (strLparStatus.ToLower() == "failure")
                {
                    // Status text is compared through ToLower, so "FAILURE" and "failure" both
                    // match this branch.
                    errcode = errcode_origine + 3;
                    errlevel = eErrLevel.err;
                }
                else if (strLparStatus.ToLower() == "deact")
                {
                    // A deactivated source passes only for the shutdown or inactive methods; any
                    // other method makes it an error.
                    if ( method == MigrationMethod.shutdown 
                      || method == MigrationMethod.inactive )
                    {
                        errcode = 0;
                    }
                    else
                    {
                        errcode = errcode_origine + 4;
                        errlevel = eErrLevel.err;
                    }
                }
                else if (strLparStatus.ToLower() == "act")
                {
                    // A running source passes only for cmaintenance; for other methods it yields
                    // 0x60004205 at warn level, not error.
                    if( method == MigrationMethod.cmaintenance
                     || method == MigrationMethod.cmaintenance )
                    {
                        errcode = 0;
                    }
                    else
                    {
                        errcode = errcode_origine + 5;
                        errlevel = eErrLevel.warn;
                    }
                }
                else
                {
                    // Any status text other than failure, deact or act lands here with the
                    // undefined-value code at warn level.
                    errcode = this.ErrCodeUndefinedValue;
                    errlevel = eErrLevel.warn;
                }

                if (errcode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errcode, errlevel, "");
                // The logged status is the raw source text, not the lowered copy used in the
                // comparisons.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source LparNo={1}(Name={2}, Status={3}), Destination LparNo={4}.", 
                    this.PrintCheckLog(result, vErrInfo), SrcLpar.LparNo, SrcLpar.Name, strLparStatus, DstLpar.LparNo);
                return result;
            }
            catch (Exception ex)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(ex, "CheckLparStatus()");
                return VirtResult.EXCEPTION; 
            }
        }

        /// <summary>
        /// LPAR稼動状態マイグレーション状態チェック
        /// </summary>
        /// <param name="SrcLpar"></param>
        /// <param name="SrcHvm"></param>
        /// <param name="Mms"></param>
        /// <param name="method"></param>
        /// <param name="vErrInfo"></param>
        /// <returns></returns>
        public VirtResult CheckLparMigraStatus(CLparData SrcLpar, CHvmData SrcHvm, MmsManegedBladeInfo Mms, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the migration-state check; offsets run from 1 to 14, e.g. Progress
            // gives 0x60004256 and Recovery 0x60004255.
            ulong errcode = 0x60004250UL;
            ulong errcode_origine = errcode;
            eErrLevel errlevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;

            // The MMS blade information is required as well, since it is consulted when the source
            // has no migration state set.
            if (SrcLpar == null || SrcHvm == null || Mms == null)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            if (!this.isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                // Error is the default level for this check; only passing paths and the Activate
                // case outside cmaintenance change it.
                errlevel = eErrLevel.err;
                // For cmaintenance the stored MigraStatus is used as is, without the NotSet
                // derivation done for other methods, and Activate is the only state that can pass.
                if (method == MigrationMethod.cmaintenance)
                {
                    // cmaintenanceは例外処理。
                    switch (SrcLpar.MigraStatus)
                    {
                        case LparMigrationStatus.Activate:
                            //ポートID異常かつ、当該LPARにPortID拡張VNICHBAが追加されている場合NG
                            List<string> ListPortIdWwnAbnormalStatus;
                            // Collects the physical HBA port IDs whose WWN status is abnormal on
                            // the source HVM.
                            SrcHvm.GetListPhyHbaPortIDAbnormalWWNStatus(out ListPortIdWwnAbnormalStatus);
                            bool tmpFlg = false;
                            // The scan stops at the first abnormal port used by one of the LPAR's
                            // logical HBAs; an empty list or no match lets Activate pass.
                            foreach (string _portId in ListPortIdWwnAbnormalStatus)
                            {
                                // Find on ListLHba yields null when no logical HBA sits on that
                                // physical port.
                                if (SrcLpar.ListLHba.Find(x => x.PhyPortID == _portId) != null)
                                {
                                    tmpFlg = true;
                                    break;
                                }
                            }

                            if (!tmpFlg)
                            {
                                errcode = 0;
                                errlevel = eErrLevel.info;
                            }
                            else
                            {
                                // An active source that uses an abnormal port fails with
                                // 0x6000425C at the default error level.
                                errcode = errcode_origine + 12;
                            }

                            break;
                        case LparMigrationStatus.Deactivate:
                            errcode = errcode_origine + 2;
                            break;
                        case LparMigrationStatus.Failure:
                            errcode = errcode_origine + 3;
                            break;
                        case LparMigrationStatus.MigraFailure:
                            errcode = errcode_origine + 7;
                            break;
                        case LparMigrationStatus.MigraWWN:
                            errcode = errcode_origine + 8;
                            break;
                        case LparMigrationStatus.Progress:
                            errcode = errcode_origine + 6;
                            break;
                        case LparMigrationStatus.Recovery:
                            errcode = errcode_origine + 5;
                            break;
                        case LparMigrationStatus.Rollback:
                            errcode = errcode_origine + 10;
                            break;
                        case LparMigrationStatus.Rollforward:
                            errcode = errcode_origine + 11;
                            break;
                        case LparMigrationStatus.Undefine:
                            errcode = errcode_origine + 13;
                            break;
                        case LparMigrationStatus.UnknownWWN:
                            errcode = errcode_origine + 9;
                            break;
                        case LparMigrationStatus.Unsupport:
                            errcode = errcode_origine + 4;
                            break;
                        // States not listed, such as NotSet, get the catch-all offset 14.
                        default:
                            errcode = errcode_origine + 14;
                            break;
                    }
                }
                else
                {
                    // Other methods work on a local copy, so the state derived below never changes
                    // SrcLpar.MigraStatus.
                    LparMigrationStatus migraStatus = SrcLpar.MigraStatus;
                    // Only NotSet is derived; a state already set goes straight to the switch
                    // below.
                    if (migraStatus == LparMigrationStatus.NotSet)
                    {
                        // 移行状態が未設定の場合はLPAR稼動状態とMMS情報から判定する
                        MmsManegedLpInfo lpInfo = Mms.SearchLparInfo(SrcLpar.LparNo);
                        // The MMS entry is looked up by LPAR number before the Defined test so the
                        // ACT and DEACT cases can use it; an LPAR that is not Defined becomes
                        // Undefine whatever the entry holds.
                        if (SrcLpar.Defined)
                        {
                            // Status text here is matched exactly and with case, unlike in
                            // CheckLparStatus; any other text becomes Unknown, which then takes
                            // the catch-all offset 14.
                            switch (SrcLpar.Status)
                            {
                                case "ACT":
                                    // No MMS entry means Unsupport; with an entry, NeedRecovery
                                    // wins over MigrationProgress, so both flags set gives
                                    // Recovery and neither gives Activate.
                                    if (lpInfo == null)
                                    {
                                        migraStatus = LparMigrationStatus.Unsupport;
                                    }
                                    else if (!lpInfo.NeedRecovery && !lpInfo.MigrationProgress)
                                    {
                                        migraStatus = LparMigrationStatus.Activate;
                                    }
                                    else if (lpInfo.NeedRecovery)
                                    {
                                        migraStatus = LparMigrationStatus.Recovery;
                                    }
                                    else
                                    {
                                        migraStatus = LparMigrationStatus.Progress;
                                    }
                                    break;
                                case "DEACT":
                                    // Same mapping as ACT, except that an idle LPAR becomes
                                    // Deactivate.
                                    if (lpInfo == null)
                                    {
                                        migraStatus = LparMigrationStatus.Unsupport;
                                    }
                                    else if (!lpInfo.NeedRecovery && !lpInfo.MigrationProgress)
                                    {
                                        migraStatus = LparMigrationStatus.Deactivate;
                                    }
                                    else if (lpInfo.NeedRecovery)
                                    {
                                        migraStatus = LparMigrationStatus.Recovery;
                                    }
                                    else
                                    {
                                        migraStatus = LparMigrationStatus.Progress;
                                    }
                                    break;
                                case "FAILURE":
                                    migraStatus = LparMigrationStatus.Failure;
                                    break;
                                default:
                                    migraStatus = LparMigrationStatus.Unknown;
                                    break;
                            }
                        }
                        else
                        {
                            migraStatus = LparMigrationStatus.Undefine;
                        }
                    }

                    switch (migraStatus)
                    {
                        // Outside cmaintenance a running source is flagged with 0x60004251, but
                        // only at warn level.
                        case LparMigrationStatus.Activate:
                            errcode = errcode_origine + 1;
                            errlevel = eErrLevel.warn;
                            break;
                        case LparMigrationStatus.Deactivate:
                        case LparMigrationStatus.MigraWWN:
                        case LparMigrationStatus.UnknownWWN:
                            // Deactivate and both WWN states are the passing states for these
                            // methods.
                            errcode = 0;
                            errlevel = eErrLevel.info;
                            break;
                        case LparMigrationStatus.Failure:
                            errcode = errcode_origine + 3;
                            break;
                        case LparMigrationStatus.MigraFailure:
                            errcode = errcode_origine + 7;
                            break;
                        case LparMigrationStatus.Progress:
                            errcode = errcode_origine + 6;
                            break;
                        case LparMigrationStatus.Recovery:
                            errcode = errcode_origine + 5;
                            break;
                        case LparMigrationStatus.Rollback:
                            errcode = errcode_origine + 10;
                            break;
                        case LparMigrationStatus.Rollforward:
                            errcode = errcode_origine + 11;
                            break;
                        case LparMigrationStatus.Undefine:
                            errcode = errcode_origine + 13;
                            break;
                        case LparMigrationStatus.Unsupport:
                            errcode = errcode_origine + 4;
                            break;
                        default:
                            errcode = errcode_origine + 14;
                            break;
                    }
                }

                // All three branches meet here; only code 0 leaves with SUCCESS.
                if (errcode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errcode, errlevel, "");
                // The trace shows SrcLpar.MigraStatus as stored, so for a NotSet source it prints
                // NotSet rather than the state derived above.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source LparNo={1}(Name={2}, Status={3}), method={4}.",
                    this.PrintCheckLog(result, vErrInfo), SrcLpar.LparNo, SrcLpar.Name, SrcLpar.MigraStatus, method);
                return result;
            }
            catch (Exception ex)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(ex, "CheckLparMigraStatus()");
                return VirtResult.EXCEPTION;
            }
        }
        #endregion

        #region LPARリソース構成チェック
        /// <summary>
        /// LPARのCPUアサイン可否チェック
        /// </summary>
        /// <param name="SrcLpar"></param>
        /// <param name="DstHvm"></param>
        /// <param name="ProcGrpNo">PG設定-PG1(移行元LPAR)または、PG2(移行するCPU数)</param>
        /// <param name="method"></param>
        /// <param name="vErrInfo"></param>
        /// <returns></returns>
        public VirtResult CheckLparCpuAssign(CLparData SrcLpar, CHvmData DstHvm, string ProcGrpNo, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the CPU check; a capacity shortfall gives 0x60004301 at error level.
            ulong errcode = 0x60004300UL;
            eErrLevel errlevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;

            if (SrcLpar == null || DstHvm == null)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            if (!this.isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                // schMod stays null and iLparCpu stays -1 unless exactly one of DedCPU and ShrCPU
                // is positive and the other is zero.
                string schMod = null;
                int iLparCpu = -1;
                // Example: DedCPU 4 with ShrCPU 0 selects 4 dedicated CPUs; DedCPU 2 with ShrCPU
                // 2, or both zero, matches neither branch and ends as a retrieval failure.
                if (SrcLpar.DedCPU > 0 && SrcLpar.ShrCPU == 0)
                {
                    iLparCpu = SrcLpar.DedCPU;
                    schMod = "Ded";
                }
                if (SrcLpar.ShrCPU > 0 && SrcLpar.DedCPU == 0)
                {
                    iLparCpu = SrcLpar.ShrCPU;
                    schMod = "Shr";
                }
                // GetSharedCPUs is given ProcGrpNo, and a result of -1 is read as a failed
                // retrieval.
                int iRemainCpu = DstHvm.GetSharedCPUs(ProcGrpNo);

                // Either value missing gives the shared retrieval-failure code at warn level.
                if (iLparCpu == -1 || iRemainCpu == -1)
                {
                    errcode = this.ErrCodeFailtoRetrieve;
                    errlevel = eErrLevel.warn;
                }
                else if (schMod == "Ded" && iRemainCpu >= iLparCpu)
                {
                    // Dedicated mode needs at least as many remaining CPUs as the LPAR uses: with
                    // 4 dedicated CPUs, 6 remaining passes and 3 fails.
                    errcode = 0;
                }
                else if (schMod == "Shr" && iRemainCpu >= 1)//前提共Shr=増設不可
                {
                    // Shared mode needs only one remaining CPU, whatever ShrCPU is.
                    errcode = 0;
                }
                else
                {
                    errcode = errcode + 1;
                    errlevel = eErrLevel.err;
                }

                if (errcode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errcode, errlevel, "");
                // Both counts are logged as text, so -1 shows in the trace when a value could not
                // be read.
                VirtLog.MgcTrace(LogLevel.Warning,
                    "{0}, LparNo={1}(Name={2}, Cpu SchMod={3}, Cpu#={4}), Destination HVM={5}(Remain Cpu#={6}).",
                    this.PrintCheckLog(result, vErrInfo), SrcLpar.LparNo, SrcLpar.Name, 
                    schMod, iLparCpu.ToString(), DstHvm.HvmIP, iRemainCpu.ToString());
                return result;
            }
            catch (Exception ex)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(ex, "CheckLparCpuAssign()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// LPARのMEMアサイン可否チェック
        /// </summary>
        /// <param name="SrcLpar"></param>
        /// <param name="DstHvm"></param>
        /// <param name="method"></param>
        /// <param name="vErrInfo"></param>
        /// <returns></returns>
        public VirtResult CheckLparMemAssign(CLparData SrcLpar, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the memory check; a shortfall gives 0x60004401 at error level.
            ulong errcode = 0x60004400UL;
            eErrLevel errlevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;

            if (SrcLpar == null || DstHvm == null)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            if (!this.isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                int iLparMem = SrcLpar.MemSize;
                int iRemainMem = DstHvm.RemainMem;

                // A non-positive LPAR size or a negative remaining amount counts as unreadable;
                // zero remaining is still compared and then fails.
                if (iLparMem <= 0 || iRemainMem < 0)
                {
                    errcode = this.ErrCodeFailtoRetrieve;
                    errlevel = eErrLevel.warn;
                }
                else if (iLparMem <= iRemainMem)
                {
                    // Equal amounts pass: 2048 needed with 2048 remaining succeeds, while 2049
                    // needed fails as an error.
                    errcode = 0;
                }
                else
                {
                    errcode = errcode + 1;
                    errlevel = eErrLevel.err;
                }

                if (errcode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errcode, errlevel, "");
                VirtLog.MgcTrace(LogLevel.Warning,
                    "{0}, LparNo={1}(Name={2}, Mem={3}), Destination HVM={4}(Remain Mem={5}).",
                    this.PrintCheckLog(result, vErrInfo), SrcLpar.LparNo, SrcLpar.Name, iLparMem, 
                    DstHvm.HvmIP, iRemainMem);
                return result;
            }
            catch (Exception ex)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(ex, "CheckLparMemAssign()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// LPARのVComアサイン可否チェック
        /// </summary>
        /// <param name="SrcLpar"></param>
        /// <param name="DstHvm"></param>
        /// <param name="method"></param>
        /// <param name="vErrInfo"></param>
        /// <returns></returns>
        public VirtResult CheckLparVComAssign(CLparData SrcLpar, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the virtual COM check; no free port gives 0x60004501, at warn level.
            ulong errcode = 0x60004500UL;
            eErrLevel errlevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;

            if (SrcLpar == null || DstHvm == null)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            if (!this.isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                string strLparVcom = SrcLpar.VCom;
                uint uintLparVcom = 0;
                // Fetched before the OFF test, so GetRemainVCom is called even when the LPAR uses
                // no virtual COM.
                int iRemainVCom = DstHvm.GetRemainVCom();

                // Exactly "OFF" means no virtual COM is needed and the check passes.
                if (strLparVcom == "OFF")
                {
                    errcode = 0;
                }
                else if (!UInt32.TryParse(strLparVcom, out uintLparVcom) || uintLparVcom < 1 || iRemainVCom == -1)
                {
                    // A value that is not an unsigned integer, a value of 0, or -1 remaining is
                    // reported as unreadable; lower-case "off" also lands here.
                    errcode = this.ErrCodeFailtoRetrieve;
                    errlevel = eErrLevel.warn;
                }
                else if (iRemainVCom > 0)
                {
                    // Only one free port is required; the parsed number is not compared with
                    // iRemainVCom, so 3 requested with 1 remaining passes.
                    errcode = 0;
                }
                else
                {
                    errcode = errcode + 1;
                    // A shortage stays at warn level here, unlike the error level the CPU and
                    // memory checks use.
                    errlevel = eErrLevel.warn;
                }

                if (errcode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errcode, errlevel, "");
                VirtLog.MgcTrace(LogLevel.Warning,
                    "{0}, LparNo={1}(Name={2}, VCom={3}), Destination HVM={4}(Remain VCom={5}).",
                    this.PrintCheckLog(result, vErrInfo), SrcLpar.LparNo, SrcLpar.Name, strLparVcom, 
                    DstHvm.HvmIP, iRemainVCom);

                return result;
            }
            catch (Exception ex)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(ex, "CheckLparVComAssign()");
                return VirtResult.EXCEPTION;
            }
        }
        #endregion

        #region LPARオプション構成チェック
        /// <summary>
        /// LPARの NIC FCアサイン可否チェック
        /// </summary>
        /// <param name="SrcLpar"></param>
        /// <param name="SrcHvm"></param>
        /// <param name="DstHvm"></param>
        /// <param name="method"></param>
        /// <param name="vErrInfo"></param>
        /// <returns></returns>
        public VirtResult CheckLparVNicType(CLparData SrcLpar, CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the VNIC check; every mismatch below uses 0x60004601 at error level.
            ulong errcode = 0x60004600UL;
            eErrLevel errlevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;

            // Both HVMs are needed: the device type is read from the source HVM and checked
            // against the destination.
            if (SrcLpar == null || SrcHvm == null || DstHvm == null)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            if (!this.isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, this.PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                //移行元はオーナリング前のLPARの値を使用する
                string vnicDevTyp = SrcHvm.GetVnicDevType(SrcLpar.LparNo);

                // An empty or null device type from the source HVM is a retrieval failure at warn
                // level.
                if (string.IsNullOrEmpty(vnicDevTyp))
                {
                    errcode = this.ErrCodeFailtoRetrieve;
                    errlevel = eErrLevel.warn;
                }
                else
                {

                    // IsAvailable is read three ways: positive means the destination accepts the
                    // type, zero means it rejects it, and negative means no answer, which moves on
                    // to the fallbacks below.
                    int iRet = DstHvm.IsAvailable("VNIC_DEVTYP", vnicDevTyp);
                    if (iRet > 0)
                    {
                        errcode = 0;
                    }
                    else if (iRet == 0)
                    {
                        errcode = 0x60004601UL;
                        errlevel = eErrLevel.err;
                    }
                    else if (DstHvm.isFacEnable(FacilityName.VnicDeviceChange))
                    {
                        //EXデバイス装着不可DC対応前のファームでは取れていたが、対応後のファームではとれない＝FCでは移行不可
                        if (vnicDevTyp.ToLower() == "NIC1".ToLower() || vnicDevTyp.ToLower() == "NIC2".ToLower())
                        {
                            // With VnicDeviceChange enabled on the destination, only NIC1 and NIC2
                            // pass, compared without regard to case; any other type is an error.
                            errcode = 0;
                        }
                        else
                        {
                            errcode = 0x60004601UL;
                            errlevel = eErrLevel.err;
                        }
                    }
                    else
                    {
                        // Without that facility, the expected type follows from the destination
                        // blade kind.
                        VirtComConst.BladeKind dstBlade = VirtLib.GetBleadKind(DstHvm.BladeType);

                        string AutoSetVNICType = "";
                        switch (dstBlade)
                        {
                            // BS500 and BS2500 blades expect NIC2 and every other kind expects
                            // NIC1, so a NIC2 source moving to any other blade fails.
                            case VirtComConst.BladeKind.BS500:
                            case VirtComConst.BladeKind.BS2500:
                                AutoSetVNICType = "NIC2";
                                break;
                            default:
                                AutoSetVNICType = "NIC1";
                                break;
                        }

                        // Compared through ToLower, so "nic1" and "NIC1" are treated alike.
                        if (vnicDevTyp.ToLower() == AutoSetVNICType.ToLower())
                        {
                            errcode = 0;
                        }
                        else
                        {
                            errcode = 0x60004601UL;
                            errlevel = eErrLevel.err;
                        }
                    }
                }
                if (errcode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errcode, errlevel, "");
                // The trace takes the type from SrcLpar.VNicDevType, not from the vnicDevTyp value
                // the check used.
                VirtLog.MgcTrace(LogLevel.Warning,
                    "{0}, LparNo={1}(Name={2}, VNicType={3}).",
                    this.PrintCheckLog(result, vErrInfo), SrcLpar.LparNo, SrcLpar.Name, SrcLpar.VNicDevType);
                return result;
            }
            catch (Exception ex)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(ex, "CheckLparVNicType()");
                return VirtResult.EXCEPTION;
            }
        }
        #endregion
    }
}
