/*
 * Compares a source and a destination host, or two chassis, one property per method, to decide
 * whether a migration between them can proceed. Each method runs the same sequence: reject null
 * input with the null-data code, reject a method that isSupportedMethod refuses, then derive
 * errCode inside a try from the method's own base value and return SUCCESS when it ends at zero. A
 * nonzero errCode is returned as INVALID_DATA with a VirtErrInfo holding the code and a warn or
 * err level, and it is logged through MgcTrace with PrintCheckLog's text and the compared figures.
 * Any exception inside the try becomes EXCEPTION with the shared exception code. The methods write
 * no fields and call none of one another, so they can be run in any order.
 */
using System;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.Function
{
    public partial class VirtMigrationCheckFunction
    {
        #region VNIC_SYSTEM_NO check function

        /// <summary>
        /// Check the VNIC_SYSTEM_NO since MTV function.
        /// </summary>
        public VirtResult CheckHvmVnicSysNo(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610639360;
            // The level starts at info, but every branch below that leaves errCode nonzero
            // replaces it with warn or err, so info never travels with a failure code.
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            // The out parameter gets the success value before any branch to satisfy definite
            // assignment; each return path then sets it again to its own outcome.
            vErrInfo = VirtErrInfo.Success;

            // Null strings are caught here as invalid input at err level. int.TryParse accepts a
            // null string by returning false, so without this test the case would surface later as
            // a warn-level retrieve failure.
            if ((SrcHvm == null) || (SrcHvm.VNicSystemNo == null) || (DstHvm == null) || (DstHvm.VNicSystemNo == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // The method is checked only after the null tests, so a call with both a null host and
            // an unsupported method reports the null-data code.
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            // Everything from here on, including both GetMaxVal lookups, is inside the try, so an
            // exception thrown by the host objects becomes the EXCEPTION result and does not reach
            // the caller.
            try
            {
                string SrcVNicSysNo_Str = SrcHvm.VNicSystemNo;
                string DstVNicSysNo_Str = DstHvm.VNicSystemNo;
                // The parse results start at -1, but a failed TryParse still overwrites them with
                // 0; a failed parse is handled by the first branch below, so neither value is read
                // in that case.
                int SrcVNicSysNo_Int = -1;
                int DstVNicSysNo_Int = -1;
                // No default is substituted for GetMaxVal; -1 on only one host is reported as a
                // retrieve failure. If both hosts report the same value (including -1), the check
                // passes before the numbers are parsed for range.
                int SrcMax = SrcHvm.GetMaxVal("VNIC_SYSTEM_NO");
                int DstMax = DstHvm.GetMaxVal("VNIC_SYSTEM_NO");
                // These stay empty unless one of the two limit-exceeded branches fills them. They
                // are the two message parameters handed to VirtErrInfo, so the retrieve-failure
                // path passes them empty.
                string SrcMaxStr = "";
                string DstMaxStr = "";

                // Either string failing to parse as an int gives the retrieve-failure code at warn
                // level. Here, unlike the limit mismatches below, a result is produced without
                // comparing anything.
                if ((!int.TryParse(SrcVNicSysNo_Str, out SrcVNicSysNo_Int)) ||
                    (!int.TryParse(DstVNicSysNo_Str, out DstVNicSysNo_Int)))
                {
                    // The retrieve-failure code replaces the base value outright rather than
                    // adding to it, so it is outside the base+1 and base+2 numbering used by the
                    // limit branches.
                    errCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                // is correct HW?
                else if (SrcMax == DstMax)
                {
                    // Example: SrcMax = DstMax = 8 passes even when one parsed value is 20,
                    // because no range comparison happens in this branch.
                    errCode = 0;
                }
                // the max could not be read on one host only
                else if ((SrcMax == -1) || (DstMax == -1))
                {
                    // Because the equality test came first, reaching here means the maxima differ,
                    // and one of them is unreadable, e.g. SrcMax = -1 with DstMax = 16, which
                    // gives warn.
                    errCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                // Dst value exceeds the Src max
                else if (SrcMax < DstVNicSysNo_Int)
                {
                    // Example: SrcMax = 10, DstMax = 20, destination value 15. The equality and -1
                    // tests fail and 10 < 15 holds, so errCode becomes base+1 at err level with
                    // message parameters "15" and "10".
                    errCode++;
                    errLevel = eErrLevel.err;
                    // The argument pair is ordered as (offending value, limit it exceeds), which
                    // is not (source, destination) as the names suggest. In this branch the
                    // offending value comes from the destination.
                    SrcMaxStr = DstVNicSysNo_Int.ToString();
                    DstMaxStr = SrcMax.ToString();
                }
                // Src value exceeds the Dst max
                else if (DstMax < SrcVNicSysNo_Int)
                {
                    // Example: SrcMax = 20, DstMax = 10, source value 12, destination value 5. The
                    // previous test 20 < 5 fails and 10 < 12 holds, so errCode becomes base+2 with
                    // parameters "12" and "10". When both values exceed the opposite maxima, only
                    // the destination case above is reported.
                    errCode += 2;
                    errLevel = eErrLevel.err;
                    // The same (offending value, limit) order as above, with the offending value
                    // taken from the source this time.
                    SrcMaxStr = SrcVNicSysNo_Int.ToString();
                    DstMaxStr = DstMax.ToString();
                }
                else
                {
                    // Both values fit under the opposite host's maximum, e.g. SrcMax = 10 and
                    // DstMax = 20 with values 3 and 7, so the differing maxima do not block the
                    // migration.
                    errCode = 0;
                }

                // Every failing branch leaves errCode nonzero: it is either the base code plus 1
                // or 2, or a shared error code. So zero here means success only.
                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                // INVALID_DATA is returned for warn and err outcomes alike; callers tell them
                // apart only through the level stored in vErrInfo.
                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLevel, SrcMaxStr, DstMaxStr);
                // The log prints the raw strings and the unmodified maxima, so a -1 from GetMaxVal
                // appears as -1 here.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(VNicSysNo={2},Max={3}), Destination HVM={4}(VNicSysNo={5},Max={6}).",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcHvm.HvmIP, SrcHvm.VNicSystemNo, SrcMax,
                                   DstHvm.HvmIP, DstHvm.VNicSystemNo, DstMax);

                return result;
            }
            catch (Exception e)
            {
                // The exception path reports err level with the shared exception code, and any
                // partly computed errCode is discarded.
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmVnicSysNo()");
                return VirtResult.EXCEPTION;
            }
        }
        #endregion


        /// <summary>
        /// Check the Act Lpars limit of the destination HVM.
        /// </summary>
        public VirtResult CheckHvmActLpars(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610614016;
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Only the two host objects are required. A null LicenseType or BladeType is not an
            // input error here; it only skips the license-based override below. The source host is
            // used for nothing but this test and the log line.
            if ((SrcHvm == null) || (DstHvm == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                // -1 from either lookup means the value could not be read. The check below turns
                // that into a warn-level retrieve failure, not a pass.
                int DstActLparNum = DstHvm.GetLparNumFromStatus("ACT");
                // When the destination reports its LPAR_ACT limit, that value is used as it is,
                // and the blade and license table below is never consulted.
                int DstMaxActLpars = DstHvm.GetMaxVal("LPAR_ACT");
                
                // MaxActLpars check (LPAR_ACT)
                // Customize by license type
                if (DstMaxActLpars == -1 && DstHvm.LicenseType != null && DstHvm.BladeType != null)
                {
                    // Lowercasing makes the license match case-insensitive. Each literal below
                    // must stay lowercase or it will never match.
                    string sDstLicenseType = DstHvm.LicenseType.ToLower();

                    // The override runs only when the limit was unreadable and both strings are
                    // present. The blade string is reduced to an enum kind, and each case picks a
                    // limit from the lowercased license. For example, a BS2000-DP blade with
                    // license "Enterprise" gets 16.
                    switch (ZalroDex.Common.VirtLib.GetBleadTypeKind(DstHvm.BladeType))
                    {
                        // BS1000
                        case ZalroDex.Common.VirtComConst.Bladetype.BS1000:
                            {
                                // BS1000 gets 16 regardless of license. The lowercased string is
                                // not consulted for this blade type.
                                DstMaxActLpars = 16;
                            }
                            break;
                        // BS2000-DP
                        case ZalroDex.Common.VirtComConst.Bladetype.BS2000_DP:
                            {
                                // BS2000-DP is license necessity
                                if (sDstLicenseType == "essential") DstMaxActLpars = 2;
                                // A license string other than the ones listed leaves the limit at
                                // -1. That later becomes a retrieve failure, not a rejection.
                                if (sDstLicenseType == "enterprise") DstMaxActLpars = 16;
                            }
                            break;
                        // BS2000-MP
                        case ZalroDex.Common.VirtComConst.Bladetype.BS2000_MP:
                            {
                                // BS2000-MP is license necessity
                                if (sDstLicenseType == "essential") DstMaxActLpars = 2;
                                // The enterprise limit for this blade comes from a class constant
                                // instead of a literal, so changing that constant changes this
                                // check.
                                if (sDstLicenseType == "enterprise") DstMaxActLpars = MAX_ACTLPAR_BS2000MP_ENTERPRISE;
                            }
                            break;
                        // BS320
                        case ZalroDex.Common.VirtComConst.Bladetype.BS320:
                            {
                                // BS320 is license necessity
                                if (sDstLicenseType == "essential") DstMaxActLpars = 2;
                                // This blade type recognizes "advanced" rather than "enterprise",
                                // so an "enterprise" license leaves the limit at -1 here.
                                if (sDstLicenseType == "advanced") DstMaxActLpars = 16;
                            }
                            break;
                        // BS500
                        case ZalroDex.Common.VirtComConst.Bladetype.BS500:
                            {
                                // Essential gives 4 on this blade type, not the 2 used by the
                                // other license tables, and advanced takes its value from a class
                                // constant.
                                if (sDstLicenseType == "essential") DstMaxActLpars = 4;
                                if (sDstLicenseType == "advanced") DstMaxActLpars = MAX_ACTLPAR_BS500_ADVANCED;
                            }
                            break;

                        // Unlisted blade types keep -1, which ends in the warn-level retrieve
                        // failure.
                        default:
                            // The value entering the switch is already -1, because the override
                            // only runs in that case, so this assignment keeps it unchanged.
                            DstMaxActLpars = -1;
                            break;
                    }
                }

                // performs checking
                if ((DstActLparNum == -1) || (DstMaxActLpars == -1) || (DstActLparNum > DstMaxActLpars))
                {
                    // Counts above the limit land here too and are reported as a warn-level
                    // retrieve failure, not as an error: for example, 18 active against a limit of
                    // 16.
                    errCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                else if (DstActLparNum < DstMaxActLpars)
                {
                    // At least one free active slot remains, e.g. 15 active against 16, so the
                    // check passes.
                    errCode = 0;
                }
                else
                {
                    // Reaching here means active == max, so the destination has no free active
                    // slot. For example, 16 active against a limit of 16 gives base+1 at error
                    // level.
                    errCode++;
                    errLevel = eErrLevel.err;
                }

                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                // A single empty message parameter is passed, and the figures go only into the log
                // line below.
                vErrInfo = new VirtErrInfo(errCode, errLevel, "");
                // Only the destination figures are logged. The source HVM appears by address alone
                // because this check never reads its counts.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}, Destination HVM={2}(# of Act Lpars={3}, # of Max Act Lpars={4}).",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcHvm.HvmIP, DstHvm.HvmIP, DstActLparNum, DstMaxActLpars);

                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmActLpars()");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Check the Def Lpars limit of the destination HVM.
        /// </summary>
        public VirtResult CheckHvmDefLpars(CHvmData SrcHvm, CHvmData DstHvm, CLparData SrcLpar, CLparData DstLpar, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610614272;
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Unlike the other host checks, this one also needs both LPAR objects, because it
            // compares their LPAR numbers against each host's defined-LPAR limit.
            if ((SrcHvm == null) || (DstHvm == null) || (SrcLpar == null) || (DstLpar == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                // LPAR_DEF: 16 ( 1 to 16) or 32 ( 1 to 32) or 64 ( 1 to 64)
                int SrcMaxDefLpars = SrcHvm.GetMaxVal("LPAR_DEF");
                // Each host's limit is read separately, and the two may differ; the branches below
                // decide which differences matter for the given LPAR numbers.
                int DstMaxDefLpars = DstHvm.GetMaxVal("LPAR_DEF");

                // HW Spec(LPAR_DEF)
                if (SrcMaxDefLpars == -1) SrcMaxDefLpars = 16;
                // An unreadable limit (-1) is replaced by 16 on either side, so this check never
                // reports a retrieve failure. For example, a source reading -1 is treated as 16
                // when compared with a destination of 32.
                if (DstMaxDefLpars == -1) DstMaxDefLpars = 16;

                // performs checking
                if ((SrcLpar.LparNo < 1) || (SrcLpar.LparNo > SrcMaxDefLpars) ||
                    (DstLpar.LparNo < 1) || (DstLpar.LparNo > DstMaxDefLpars))
                {
                    // An LPAR number outside 1 to its own host's limit is reported as an undefined
                    // value at warn level, e.g. source LparNo 20 with a source limit of 16. This
                    // test comes first, so the later branches can assume both numbers are valid on
                    // their own host.
                    errCode = ErrCodeUndefinedValue;
                    errLevel = eErrLevel.warn;
                }
                // Src value is smaller than the Dst value
                else if ((SrcMaxDefLpars < DstMaxDefLpars))
                {
                    // Dst Lpar No. is undefined on the Src HVM
                    if (SrcMaxDefLpars < DstLpar.LparNo)
                    {
                        // Example: source limit 16, destination limit 32, destination LparNo 20.
                        // The number is valid on the destination but over 16, so errCode becomes
                        // base+1.
                        errCode++;
                        errLevel = eErrLevel.err;
                    }
                    else
                    {
                        // The destination number also fits the smaller source range, e.g. LparNo
                        // 10 with limits 16 and 32.
                        errCode = 0;
                    }
                }
                // Dst value is smaller than the Src value
                else if ((SrcMaxDefLpars > DstMaxDefLpars))
                {
                    // Src Lpar No. is undefined on the Dst HVM
                    if (DstMaxDefLpars < SrcLpar.LparNo)
                    {
                        // Example: source limit 32, destination limit 16, source LparNo 20. It
                        // exceeds the destination's 16, so errCode becomes base+2.
                        errCode += 2;
                        errLevel = eErrLevel.err;
                    }
                    else
                    {
                        errCode = 0;
                    }
                }
                else
                {
                    // Equal limits leave nothing more to compare, because the first test already
                    // placed both numbers in range.
                    errCode = 0;
                }

                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLevel, "");
                // The log reports the limits after the -1 to 16 substitution, not the raw values
                // from GetMaxVal.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(MaxDefLpars={2}), LparNo={3}, Destination HVM={4}(MaxDefLpars={5}), LparNo={6}.",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcHvm.HvmIP, SrcMaxDefLpars, SrcLpar.LparNo,
                                   DstHvm.HvmIP, DstMaxDefLpars, DstLpar.LparNo);
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmDefLpars()");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Check the Max Def Lpars limit of the destination HVM.
        /// </summary>
        public VirtResult CheckHvmMaxDefLpars(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610614528;
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            if ((SrcHvm == null) || (DstHvm == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // LPAR_DEF: 16 ( 1 to 16) or 32 ( 1 to 32) or 64 ( 1 to 64)
                int SrcMaxDefLpars = SrcHvm.GetMaxVal("LPAR_DEF");
                int DstMaxDefLpars = DstHvm.GetMaxVal("LPAR_DEF");

                // HW Spec(LPAR_DEF)
                if (SrcMaxDefLpars == -1) SrcMaxDefLpars = 16;
                // With the same default of 16 as the defined-LPAR check, an unreadable side
                // matches a host that reports 16 and fails against any other limit. For example,
                // -1 against 32 compares 16 with 32.
                if (DstMaxDefLpars == -1) DstMaxDefLpars = 16;

                // performs checking
                if (SrcMaxDefLpars != DstMaxDefLpars)
                {
                    // Any difference gives base+1 whichever side is larger; this check has no
                    // base+2 case and no warn-level outcome.
                    errCode++;
                    errLevel = eErrLevel.err;
                }
                else
                {
                    errCode = 0;
                }

                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLevel, "");
                // The logged limits are the substituted ones, so an unreadable host shows 16.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}, MaxDefLpars={2}, Destination HVM={3}, MaxDefLpars={4}.",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcHvm.HvmIP, SrcMaxDefLpars,
                                   DstHvm.HvmIP, DstMaxDefLpars);
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmMaxDefLpars()");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Check the Safe Mode limit of the destination HVM.
        /// </summary>
        public VirtResult CheckSafeMode(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610640384;
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // A null SafeMode string is treated as invalid input, not as off, because ToLower
            // below would otherwise throw.
            if ((SrcHvm == null) || (SrcHvm.SafeMode == null) || (DstHvm == null) || (DstHvm.SafeMode == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // Both strings are lowercased so that "ON", "On" and "on" all match; any other
                // value, including an empty string, counts as off.
                string SrcSafeMode = SrcHvm.SafeMode.ToLower();
                string DstSafeMode = DstHvm.SafeMode.ToLower();

                // performs checking
                // SafeMode on the Src HVM or Dst HVM is ON
                if ((SrcSafeMode == "ON".ToLower()) || (DstSafeMode == "ON".ToLower()))
                {
                    // This is an absolute code, not errCode++. Right now it equals base+1, so both
                    // must be changed together.
                    errCode = 1610640385;
                    // Safe mode on either host, or on both, fails at err level.
                    errLevel = eErrLevel.err;
                }
                else
                {
                    // The check passes only when neither host is on; this method has no warn-level
                    // outcome.
                    errCode = 0;
                }

                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLevel, "");
                // The log prints the original strings, not the lowercased copies, so the casing
                // shown is what the host reported.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(SafeMode={2}), Destination HVM={3}(SafeMode={4}).",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcHvm.HvmIP, SrcHvm.SafeMode,
                                   DstHvm.HvmIP, DstHvm.SafeMode);
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckSafeMode()");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Check the chassis type of the destination HVM.
        /// </summary>
        public VirtResult CheckHvmChassisType(CChassisData SrcCha, CChassisData DstCha, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610616832;
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Only the two chassis objects are tested here; their Type values go straight to
            // GetChassieTypeKind.
            if ((SrcCha == null) || (DstCha == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // Each chassis Type is turned into an enum kind, and the kinds, not the raw
                // values, are compared below.
                ZalroDex.Common.VirtComConst.Chassietype SrcChassisType
                    = ZalroDex.Common.VirtLib.GetChassieTypeKind(SrcCha.Type);
                ZalroDex.Common.VirtComConst.Chassietype DstChassisType
                    = ZalroDex.Common.VirtLib.GetChassieTypeKind(DstCha.Type);

                // performs checking
                if ((SrcChassisType == ZalroDex.Common.VirtComConst.Chassietype.Unknown) ||
                    (DstChassisType == ZalroDex.Common.VirtComConst.Chassietype.Unknown) ||
                    (!Enum.IsDefined(typeof(ZalroDex.Common.VirtComConst.Chassietype), SrcChassisType)) ||
                    (!Enum.IsDefined(typeof(ZalroDex.Common.VirtComConst.Chassietype), DstChassisType)))
                {
                    // An Unknown kind on either side, or a value outside the declared members as
                    // rejected by Enum.IsDefined, is a warn-level retrieve failure rather than a
                    // mismatch.
                    errCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                else if (SrcChassisType == DstChassisType)
                {
                    errCode = 0;
                }
                else
                {
                    // Two known but different kinds give base+1 at err level.
                    errCode++;
                    errLevel = eErrLevel.err;
                }

                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLevel, "");
                // Unlike the comparison, the log prints the raw Type values of both chassis and
                // identifies each chassis by its SvpIP.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source Chassis={1}(Type={2}), Destination Chassis={3}(Type={4}).",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcCha.SvpIP, SrcCha.Type.ToString(),
                                   DstCha.SvpIP, DstCha.Type.ToString());
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmChassisType()");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Check the blade type of the destination HVM.
        /// </summary>
        public VirtResult CheckHvmBladeType(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610617088;
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // The blade strings must be present because they are parsed below and, for BS500,
            // edited.
            if ((SrcHvm == null) || (SrcHvm.BladeType == null) || (DstHvm == null) || (DstHvm.BladeType == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // Kinds are compared first; for blade types other than BS500, equal kinds are
                // enough to pass.
                ZalroDex.Common.VirtComConst.Bladetype SrcBladeType
                    = ZalroDex.Common.VirtLib.GetBleadTypeKind(SrcHvm.BladeType);
                ZalroDex.Common.VirtComConst.Bladetype DstBladeType
                    = ZalroDex.Common.VirtLib.GetBleadTypeKind(DstHvm.BladeType);

                // performs checking
                if ((SrcBladeType == ZalroDex.Common.VirtComConst.Bladetype.Unknown) ||
                    (DstBladeType == ZalroDex.Common.VirtComConst.Bladetype.Unknown) ||
                    (!Enum.IsDefined(typeof(ZalroDex.Common.VirtComConst.Bladetype), SrcBladeType)) ||
                    (!Enum.IsDefined(typeof(ZalroDex.Common.VirtComConst.Bladetype), DstBladeType)))
                {
                    // Unlike the chassis check, an unreadable blade type reports the
                    // undefined-value code, not the retrieve-failure code.
                    errCode = this.ErrCodeUndefinedValue;
                    errLevel = eErrLevel.warn;
                }
                else if (SrcBladeType == DstBladeType)
                {
                    // BS500 blades must also match in their model suffix
                    if (SrcBladeType == ZalroDex.Common.VirtComConst.Bladetype.BS500)
                    {
                        // String.Replace removes every occurrence and matches case-sensitively, so
                        // only exact "BS500" and then "CB500" substrings are stripped before the
                        // leftovers are compared.
                        string sSrcTypeWoBladeType = SrcHvm.BladeType.Replace("BS500", "");
                        string sDstTypeWoBladeType = DstHvm.BladeType.Replace("BS500", "");

                        sSrcTypeWoBladeType = sSrcTypeWoBladeType.Replace("CB500", "");
                        sDstTypeWoBladeType = sDstTypeWoBladeType.Replace("CB500", "");

                        // Example, with both strings mapping to BS500: "BS500A" and "CB500A" both
                        // reduce to "A" and pass, while "BS500A" and "BS500B" reduce to "A" and
                        // "B" and fail with base+1.
                        if (sSrcTypeWoBladeType == sDstTypeWoBladeType)
                        {
                            errCode = 0;
                        }
                        else
                        {
                            errCode++;
                            errLevel = eErrLevel.err;
                        }
                    }
                    else
                    {
                        errCode = 0;
                    }
                }
                else
                {
                    // Different kinds give the same base+1 code as a BS500 suffix mismatch, so the
                    // code alone does not show which comparison failed.
                    errCode++;
                    errLevel = eErrLevel.err;
                }

                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLevel, "");
                // The parsed kinds are logged here. Two BS500 hosts that fail only on the suffix
                // will therefore show the same Type on both sides.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(Type={2}), Destination HVM={3}(Type={4}).",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcHvm.HvmIP, SrcBladeType.ToString(),
                                   DstHvm.HvmIP, DstBladeType.ToString());
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmBladeType()");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Check the blade count of the destination HVM.
        /// </summary>
        public VirtResult CheckHvmBladeCnt(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610617344;
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            if ((SrcHvm == null) || (DstHvm == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // Counts are read directly as integers with no default substituted; a value below
                // 1 is treated as unreadable below.
                int SrcBladeCnt = SrcHvm.BladeCnt;
                int DstBladeCnt = DstHvm.BladeCnt;

                // performs checking
                if ((SrcBladeCnt < 1) || (DstBladeCnt < 1))
                {
                    // Zero or a negative count on either side, e.g. 0 against 2, gives the
                    // warn-level retrieve failure instead of a mismatch.
                    errCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                else if (SrcBladeCnt == DstBladeCnt)
                {
                    errCode = 0;
                }
                else
                {
                    // Two valid but different counts, e.g. 2 against 4, give base+1 at err level.
                    errCode++;
                    errLevel = eErrLevel.err;
                }

                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLevel, "");
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(Blade Count={2}), Destination HVM={3}(Blade Count={4}).",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcHvm.HvmIP, SrcHvm.BladeCnt.ToString(),
                                   DstHvm.HvmIP, DstHvm.BladeCnt.ToString());
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHvmBladeCnt()");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Check the CPU Frequency of the destination HVM.
        /// </summary>
        public VirtResult CheckCpuFreq(CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // initialize
            ulong errCode = 1610617600;
            eErrLevel errLevel = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            if ((SrcHvm == null) || (DstHvm == null))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // Frequency is compared only for methods accepted by isCMainteMethod. Every other
            // supported method passes without reading the frequencies.
            if (!isCMainteMethod(method))
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }
            try
            {
                // The frequencies are doubles; zero or a negative value from either host is taken
                // as unreadable below.
                double SrcCpufreq = SrcHvm.GetCpuFreq();
                double DstCpufreq = DstHvm.GetCpuFreq();

                // performs checking
                if ((SrcCpufreq <= 0) || (DstCpufreq <= 0))
                {
                    errCode = this.ErrCodeFailtoRetrieve;
                    errLevel = eErrLevel.warn;
                }
                else if (SrcCpufreq == DstCpufreq)
                {
                    // Equality is exact on the double values, with no tolerance: 2.4 and 2.4000001
                    // differ and give base+1, even though the F2 formatting in the log prints both
                    // as 2.40.
                    errCode = 0;
                }
                else
                {
                    errCode++;
                    errLevel = eErrLevel.err;
                }

                if (errCode == 0)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLevel, "");
                // F2 rounds each frequency to two decimals in the message only; the comparison
                // above used the full values.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HVM={1}(CPU Frequency={2}), Destination HVM={3}(CPU Frequency={4}).",
                                   PrintCheckLog(result, vErrInfo),
                                   SrcHvm.HvmIP, SrcCpufreq.ToString("F2"),
                                   DstHvm.HvmIP, DstCpufreq.ToString("F2"));
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(this.ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckCpuFreq()");
                return VirtResult.EXCEPTION;
            }
        }
    }
}
