/*
 * Runs pre-migration checks on USB, HBA and logical CPUID data taken from a source and a
 * destination hypervisor. Every method follows the same steps: a null argument gives INVALID_PARAM
 * with ErrCodeNullData, and a method rejected by isSupportedMethod gives INVALID_PARAM with
 * ErrCodeUnsupportMethod. The method then computes errCode inside a try block from its own base
 * code, where zero means success. A nonzero code becomes a VirtErrInfo and a warning log entry,
 * and an exception gives EXCEPTION with ErrCodeException. CheckHbaAddr returns the source and
 * destination physical HBA ports through out parameters, which is the pair CheckHbaPciID takes and
 * requires to be non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Migration.Function
{
    public partial class VirtMigrationCheckFunction
    {
        /// <summary>
        /// (USBスケジュールモードチェック)
        /// </summary>
        /// <param name="SrcLUsb">移行論理USBデータインスタンス</param>
        /// <param name="method">移行種別</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>結果</returns>
        public VirtResult CheckUsbSchMode(CLogUSBData SrcLUsb, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for this check, changed by the switch below: "D" adds 0x1 to give
            // 0x60006A01, "E" sets it to 0 to mean success, and any other value replaces it with
            // ErrCodeUndefinedValue. errLv stays info only on the success path, where it is never
            // used.
            ulong errCode = 0x60006A00; // (戻り値=INVALID_PARAM、実行ログ=Err)
            eErrLevel errLv = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            // vErrInfo is an out parameter, so it gets a default before any return path can be
            // taken.
            vErrInfo = VirtErrInfo.Success;

            //(パラメータチェック)
            if (SrcLUsb == null)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // (移行方式確認)
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            //(USBスケジュールモードチェック)
            try
            {
                // The switch matches exact, case-sensitive strings, so "e", "E " or a null SchMod
                // all go to the default warning branch.
                string SchMod = SrcLUsb.SchMod;
                switch (SchMod)
                {
                    // (論理USBのスケジュールモードが「E」=Enableの場合エラー検出無し)
                    case "E":
                        errCode = 0;
                        break;

                    case "D":
                        // (論理USBのスケジュールモードが「D」=Disableの場合エラー)
                        errCode += 0x1;
                        errLv = eErrLevel.err;
                        break;

                    default:
                        // (論理USBのスケジュールモードが「E」「D」以外の場合警告)
                        errCode = ErrCodeUndefinedValue;
                        errLv = eErrLevel.warn;
                        break;
                }
                // Zero is the success value for every branch, so the error code doubles as the
                // result flag.
                if (0 == errCode)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode,errLv);
                // The log line appends the USB name and the raw schedule mode so an undefined
                // value can be seen as it was read.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, USB={1}(Schedule Mode={2}).", new object[] { PrintCheckLog(result, vErrInfo), SrcLUsb.Name, SchMod });
                return result;
            }
            catch (Exception e)
            {
                // (450602 Added Start_)
                vErrInfo = new VirtErrInfo(ErrCodeException,eErrLevel.err);
                // The exception path still sets vErrInfo before logging, so callers always get a
                // usable error object.
                VirtLog.ExceptionTrace(e,"CheckUsbSchMode()");
                // (450602 Added End_)
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// (Lpar USBデータチェック)
        /// </summary>
        /// <param name="SrcUsb">移行論理USBデータインスタンス</param>
        /// <param name="SrcHvm">移行元Hvmインスタンス</param>
        /// <param name="DstHvm">移行先Hvmインスタンス</param>
        /// <param name="method">移行方式</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>結果</returns>
        public VirtResult CheckLparUsb(CLogUSBData SrcUsb, CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the assignment status check: "R" gives 0x60004701, "A" passes, and
            // anything else, including null, becomes an ErrCodeUndefinedValue warning.
            ulong errCode = 0x60004700; // (戻り値=INVALID_PARAM、実行ログ=Err)
            eErrLevel errLv = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            //(パラメータチェック)
            if (SrcUsb == null || SrcHvm == null || DstHvm == null)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // (移行方式確認)
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            // For methods that isCMainteMethod rejects, the check succeeds without reading
            // AssignStatus. The status only matters for the other supported methods. SrcHvm and
            // DstHvm are null-checked above but not read anywhere in this method.
            if (!isCMainteMethod(method))
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            try
            {
                string Status = SrcUsb.AssignStatus;
                switch (Status)
                {
                    case "A":
                        errCode = 0;
                        break;

                    case "R":
                        // (Lpar USBデータが「R」の場合エラー検出)
                        errCode += 0x1;
                        errLv = eErrLevel.err;
                        break;

                    default:
                        // (Lpar USBデータが「A」「R」以外の場合警告)
                        errCode = ErrCodeUndefinedValue;
                        errLv = eErrLevel.warn;
                        break;
                }
                if (0 == errCode)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                result = VirtResult.INVALID_DATA;
                // The USB name goes into the error info as its message argument, which the
                // schedule mode check does not do.
                vErrInfo = new VirtErrInfo(errCode, errLv, new String[] { SrcUsb.Name });
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, USB Device={1}(Status={2}).", new object[] { PrintCheckLog(result, vErrInfo), SrcUsb.Name, Status });
                return result;
            }
            catch (Exception e)
            {
                // (450602 Added Start_)
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckLparUsb()");
                // (450602 Added End_)
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// (論理バスCPUIDチェック)
        /// </summary>
        /// <param name="SrcLpar">移行元論理バスインスタンス</param>
        /// <param name="SrcHvm">移行元Hvmインスタンス</param>
        /// <param name="DstHvm">移行先Hvmインスタンス</param>
        /// <param name="DstLpar">移行先論理バスインスタンス</param>
        /// <param name="method">移行方式</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>結果</returns>
        public VirtResult CheckLparLogCpuID(CLparData SrcLpar, CHvmData SrcHvm, CHvmData DstHvm, CLparData DstLpar, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the full CPUID comparison. A source leaf with no destination or mask
            // entry gives 0x60004802, and a register mismatch gives 0x60004801. Every failure here
            // has a fixed level, so no errLv variable is needed.
            ulong errCode = 0x60004800; // (戻り値=INVALID_PARAM、実行ログ=Err)
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            //(パラメータチェック)
            if (SrcLpar == null || SrcHvm == null || DstHvm == null || DstLpar == null)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // (移行方式確認)
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // (移行元論理CPUID情報一覧取得)
                bool IsCpuIDError = false;
                // Source entries are looked up by the source LPAR number and destination entries
                // by the destination LPAR number. The mask list comes from the destination
                // hypervisor as a whole, not from one LPAR.
                List<CLogCpuIDData> SrcLogCpuIDList = SrcHvm.GetLogCpuIDFromNo(SrcLpar.LparNo);
                List<CLogCpuIDReg> SrcRegList = new List<CLogCpuIDReg>();

                // (移行先論理CPUID情報一覧取得)
                List<CLogCpuIDData> DestLogCpuIDList = DstHvm.GetLogCpuIDFromNo(DstLpar.LparNo);
                List<CLogCpuIDReg> DestRegList = new List<CLogCpuIDReg>();

                // (移行先CPUID可変マスク情報一覧取得)
                List<CLogCpuIDData> LogCpuIDMaskList = DstHvm.GetLogCpuIDMask();
                List<CLogCpuIDReg> MaskList = new List<CLogCpuIDReg>();

                // The || chain stops at the first conversion that fails, and any failure returns a
                // warning-level ErrCodeFailtoRetrieve with INVALID_DATA. The log then dumps all
                // three raw lists.
                if (!TryConvertLogCpuIDList(SrcLogCpuIDList, out SrcRegList) ||
                    !TryConvertLogCpuIDList(DestLogCpuIDList, out DestRegList) ||
                    !TryConvertLogCpuIDList(LogCpuIDMaskList, out MaskList))
                {
                    result = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCodeFailtoRetrieve, eErrLevel.warn, new String[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(result, vErrInfo) + "\r\n" + PrintCpuIDReg("Source CPUID", SrcLogCpuIDList) + PrintCpuIDReg("Destination CPUID", DestLogCpuIDList) + PrintCpuIDReg("Destination Variable Mask", LogCpuIDMaskList)); 
                    return result;
                }

                // Only leaves present in the source are checked, so extra destination leaves are
                // ignored, and an empty source list passes. Find takes the first entry with a
                // matching InitEax, so later duplicates are never compared.
                foreach (CLogCpuIDReg SrcCpuID in SrcRegList)
                {
                    CLogCpuIDReg DestCpuID = DestRegList.Find(x => x.InitEax == SrcCpuID.InitEax);
                    CLogCpuIDReg MaskCpuID = MaskList.Find(y => y.InitEax == SrcCpuID.InitEax);
                    // A missing destination or mask leaf ends the check at once with 0x60004802,
                    // even if mismatches were already recorded on earlier leaves.
                    if (DestCpuID == null || MaskCpuID == null)
                    {
                        errCode += 0x2;
                        result = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(errCode, eErrLevel.err, new String[] { "" });
                        VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(result, vErrInfo) + "\r\n" + PrintCpuIDReg("Source CPUID", SrcLogCpuIDList) + PrintCpuIDReg("Destination CPUID", DestLogCpuIDList) + PrintCpuIDReg("Destination Variable Mask", LogCpuIDMaskList)); 
                        return result;
                    }
                    // Each of the four registers is passed to CompareCpuIDReg together with the
                    // matching destination mask register. The && chain stops at the first register
                    // that fails.
                    if (!(CompareCpuIDReg(SrcCpuID.EAX, DestCpuID.EAX, MaskCpuID.EAX) &&
                        CompareCpuIDReg(SrcCpuID.EBX, DestCpuID.EBX, MaskCpuID.EBX) &&
                        CompareCpuIDReg(SrcCpuID.ECX, DestCpuID.ECX, MaskCpuID.ECX) &&
                        CompareCpuIDReg(SrcCpuID.EDX, DestCpuID.EDX, MaskCpuID.EDX)))
                    {
                        // A mismatch only sets the flag and the loop goes on. A missing leaf on a
                        // later iteration can therefore still take priority over a mismatch
                        // already found.
                        IsCpuIDError = true;
                    }
                }

                if (IsCpuIDError)
                {
                    // All mismatching leaves together give a single code, 0x60004801. The logged
                    // lists are the only place that shows which leaves differed.
                    errCode += 0x1;
                    result = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(errCode, eErrLevel.err, new String[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(result, vErrInfo) + "\r\n" + PrintCpuIDReg("Source CPUID", SrcLogCpuIDList) + PrintCpuIDReg("Destination CPUID", DestLogCpuIDList) + PrintCpuIDReg("Destination Variable Mask", LogCpuIDMaskList));
                    return result;
                }
                // Reached only when every source leaf had both counterparts and all registers
                // passed the comparison.
                vErrInfo = VirtErrInfo.Success; // No Error
                result = VirtResult.SUCCESS;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckLparLogCpuID()");
                result = VirtResult.EXCEPTION;
            }
            // Single exit shared by the success path and the exception path.
            return result;
        }

        /// <summary>
        /// (論理バスCPUIDチェック)
        /// </summary>
        /// <param name="SrcLpar">移行元論理バスインスタンス</param>
        /// <param name="SrcHvm">移行元Hvmインスタンス</param>
        /// <param name="DstHvm">移行先Hvmインスタンス</param>
        /// <param name="DstLpar">移行先論理バスインスタンス</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>結果</returns>
        public VirtResult CheckLparLogCpuID_part(CLparData SrcLpar, CHvmData SrcHvm, CHvmData DstHvm, CLparData DstLpar, uint InitEAX, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Single-leaf version of the CPUID check, selected by InitEAX. Failure to retrieve
            // gives a warning with ErrCodeFailtoRetrieve, and a register mismatch gives 0x60004801
            // at error level.
            ulong errCode = 0x60004800; // (戻り値=INVALID_PARAM、実行ログ=Err)
            eErrLevel errLv = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            //(パラメータチェック)
            if (SrcLpar == null || SrcHvm == null || DstHvm == null || DstLpar == null)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // (移行方式確認)
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // (移行元論理CPUID情報取得)
                CLogCpuIDData SrcLogCpuID = SrcHvm.GetLogCpuIDFromNoFromEAX(SrcLpar.LparNo, InitEAX);
                // These new instances are replaced by the out parameters of TryConvertLogCpuID
                // below, so their initial contents are never read.
                CLogCpuIDReg SrcCpuID = new CLogCpuIDReg();


                // (移行先論理CPUID情報取得)

                CLogCpuIDData DestLogCpuID = DstHvm.GetLogCpuIDFromNoFromEAX(DstLpar.LparNo, InitEAX);
                CLogCpuIDReg DestCpuID = new CLogCpuIDReg();

                // (移行先CPUID可変マスク情報取得)
                CLogCpuIDData LogCpuIDMask = DstHvm.GetLogCpuIDFromNoFromEAX(0, InitEAX);
                // The mask entry is read through the same per-LPAR lookup, passing 0 as the LPAR
                // number, not through GetLogCpuIDMask as in the full check.
                CLogCpuIDReg MaskCpuID = new CLogCpuIDReg();

                // The || chain stops at the first conversion that fails. The raw entries that are
                // null get empty objects so the ToString calls in the log line below do not
                // dereference null.
                if (!TryConvertLogCpuID(SrcLogCpuID, out SrcCpuID) ||
                    !TryConvertLogCpuID(DestLogCpuID, out DestCpuID) ||
                    !TryConvertLogCpuID(LogCpuIDMask, out MaskCpuID))
                {
                    errCode = ErrCodeFailtoRetrieve;
                    errLv = eErrLevel.warn;
                    if (null == SrcLogCpuID) SrcLogCpuID = new CLogCpuIDData();
                    if (null == DestLogCpuID) DestLogCpuID = new CLogCpuIDData();
                    if (null == LogCpuIDMask) LogCpuIDMask = new CLogCpuIDData();
                }
                else if (!(CompareCpuIDReg(SrcCpuID.EAX, DestCpuID.EAX, MaskCpuID.EAX) &&
                        CompareCpuIDReg(SrcCpuID.EBX, DestCpuID.EBX, MaskCpuID.EBX) &&
                        CompareCpuIDReg(SrcCpuID.ECX, DestCpuID.ECX, MaskCpuID.ECX) &&
                        CompareCpuIDReg(SrcCpuID.EDX, DestCpuID.EDX, MaskCpuID.EDX)))
                {
                    errCode += 0x1; // (論理CPUID比較⇒0x60004801)
                    errLv = eErrLevel.err;
                }
                else
                {
                    // Every register matched under the mask, so zero marks success for the shared
                    // check below.
                    errCode = 0;
                }
                if (0 == errCode)
                {
                    vErrInfo = VirtErrInfo.Success; // No Error
                    return VirtResult.SUCCESS;
                }
                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLv, new String[] { "" });
                // The raw source, destination and mask entries are written out with ToString, one
                // per line, after the standard check text.
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(result, vErrInfo) + "\r\n    Source CPUID     :" + SrcLogCpuID.ToString() + "\r\n    Destination CPUID:" + DestLogCpuID.ToString() + "\r\n    Destination Mask :" + LogCpuIDMask.ToString() + "\r\n"); 
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckLparLogCpuID_part()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// (HBAスケジュールモードチェック)
        /// </summary>
        /// <param name="SrcLHba">移行元論理HBAデータインスタンス</param>
        /// <param name="method">移行種別</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>結果</returns>
        public VirtResult CheckHbaSchMode(CLogHBAPortData SrcLHba, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the HBA schedule mode check: "S" passes, "D" gives 0x60005001, and any
            // other value becomes an ErrCodeUndefinedValue warning. The passing value differs from
            // the USB check, which accepts "E".
            ulong errCode = 0x60005000; // (戻り値=INVALID_PARAM、実行ログ=Err)
            eErrLevel errLv = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            //(パラメータチェック)
            if (SrcLHba == null)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // (移行方式確認)
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            //(HBAスケジュールモードチェック)
            try
            {
                string SchMod = SrcLHba.SchMod;
                switch (SchMod)
                {
                    // (論理HBAのスケジュールモードが「S」の場合エラー検出無し)
                    case "S":
                        errCode = 0;
                        break;

                    case "D":
                        // (論理HBAのスケジュールモードが「D」=Disableの場合エラー)
                        errCode += 0x1;
                        errLv = eErrLevel.err;
                        break;

                    default:
                        // (論理HBAのスケジュールモードが「S」「D」以外の場合警告)
                        errCode = ErrCodeUndefinedValue;
                        errLv = eErrLevel.warn;
                        break;
                }
                // Zero errCode means the mode was "S", so the method returns SUCCESS without
                // logging.
                if (0 == errCode)
                {
                    vErrInfo = VirtErrInfo.Success; // No Error
                    return VirtResult.SUCCESS;
                }
                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLv, new String[] { "" });
                // Logs the HBA name together with the raw schedule mode that failed the check.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, HBA={1}(Schedule Mode={2}).", new object[] { PrintCheckLog(result, vErrInfo), SrcLHba.Name, SchMod });
                return result;
            }
            catch (Exception e)
            {
                // (450602 Added Start_)
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHbaSchMode()");
                // (450602 Added End_)
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// (HBAからPhyHBAへの変換およびPCIアドレス検査)
        /// </summary>
        /// <param name="SrcLHba">移行元論理HBAデータインスタンス</param>
        /// <param name="SrcHvm">移行元Hvmインスタンス</param>
        /// <param name="DstHvm">移行先Hvmインスタンス</param>
        /// <param name="method">移行方式</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <param name="SrcPHba">移行元東理HBAデータインスタンス</param>
        /// <param name="DstPHba">移行先東理HBAデータインスタンス</param>
        /// <returns>結果</returns>
        public VirtResult CheckHbaAddr(CLogHBAPortData SrcLHba, CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo, out CPhyHBAPortData SrcPHba, out CPhyHBAPortData DstPHba)
        {
            // Base code for the address check. A source port that cannot be found gives
            // 0x60005102, returned as INVALID_PARAM. A source port with no matching destination
            // port at the same PCI address gives 0x60005101.
            ulong errCode = 0x60005100; // (戻り値=INVALID_PARAM、実行ログ=Err)
            eErrLevel errLv = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            // Both out ports start as null, so every early return leaves them null unless a later
            // step assigns them.
            SrcPHba = null;
            DstPHba = null;

            //(パラメータチェック)
            if (SrcLHba == null || SrcHvm == null || DstHvm == null)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // (移行方式確認)
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // (移行元からPhysical HBA Port情報取得(「論理HBAポートNo」⇒「PCIアドレス」))
                if (!SrcHvm.GetPhyHbaPortDictionary().TryGetValue(SrcLHba.PhyPortID, out SrcPHba) || SrcPHba == null)
                {
                    // This branch is taken when the logical HBA's PhyPortID is not a key in the
                    // source dictionary or maps to a null port. Unlike the other data failures, it
                    // returns INVALID_PARAM.
                    errCode += 0x2; // (論理HBA⇒PhyiHBA変換 ⇒0x60005102)
                    result = VirtResult.INVALID_PARAM;
                    vErrInfo = new VirtErrInfo(errCode, eErrLevel.err, new String[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HBA={1}(vfcID={2})", new object[] { PrintCheckLog(result, vErrInfo), SrcLHba.Name, SrcLHba.VfcId });
                    SrcPHba = null;
                    return result;
                }
                //(PCIアドレス取得チェック)
                if (String.IsNullOrEmpty(SrcPHba.PCI_Seg) || SrcPHba.PCI_Seg == "UnKnown" ||
                    String.IsNullOrEmpty(SrcPHba.PCI_Bus) || SrcPHba.PCI_Bus == "UnKnown" ||
                    String.IsNullOrEmpty(SrcPHba.PCI_Dev) || SrcPHba.PCI_Dev == "UnKnown" ||
                    String.IsNullOrEmpty(SrcPHba.PCI_Fnc) || SrcPHba.PCI_Fnc == "UnKnown")
                {
                    // (Physical HBA Port情報にPCIアドレスが取得できない場合)
                    errCode = ErrCodeFailtoRetrieve;
                    // A PCI segment, bus, device or function that is empty or equals the exact
                    // string "UnKnown" counts as not retrieved. This warning path leaves SrcPHba
                    // set and DstPHba null.
                    errLv = eErrLevel.warn;
                }
                else
                {
                    // (移行先から移行対象論理HBAの物理HBA情報取得(「PCIアドレス②」⇒「物理HBAポート情報②」入手))
                    DstPHba = DstHvm.GetPhyHbaPort(SrcPHba.PCI_Seg, SrcPHba.PCI_Bus, SrcPHba.PCI_Dev, SrcPHba.PCI_Fnc);
                    // The destination port is found by the source port's four PCI address parts.
                    // On success both out ports are set, and CheckHbaPciID can use them as its
                    // inputs.
                    if (DstPHba != null)
                    {
                        errCode = 0;
                    }
                    else
                    {
                        errCode += 0x1; // (論理HBA PCI Address検索(⇒0x60005101))
                        errLv = eErrLevel.err;
                    }
                }
                if (0 == errCode)
                {
                    vErrInfo = VirtErrInfo.Success; // No Error
                    return VirtResult.SUCCESS;
                }
                // SrcPHba is non-null on every path that reaches here, because the failed lookup
                // returned earlier, so PciConfigAddr can be called for the log.
                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLv, new String[] { "" });
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HBA={1}(vfcID={2}, PCI Address={3}).", new object[] { PrintCheckLog(result, vErrInfo), SrcLHba.Name, SrcLHba.VfcId, SrcPHba.PciConfigAddr() });
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHbaAddr()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// (HBA Hardware ID比較)
        /// </summary>
        /// <param name="SrcLHba">移行元論理HBAデータインスタンス</param>
        /// <param name="SrcPHba">移行元Physical HBA情報インスタンス</param>
        /// <param name="DstPHba">移行先Physical HBA情報インスタンス</param>
        /// <param name="method">移行方式</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>結果</returns>
        public VirtResult CheckHbaPciID(CLogHBAPortData SrcLHba, CPhyHBAPortData SrcPHba, CPhyHBAPortData DstPHba, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for the hardware ID comparison: mismatched IDs give 0x60005201, and an ID
            // that cannot be read gives a warning with ErrCodeFailtoRetrieve.
            ulong errCode = 0x60005200; // (戻り値=INVALID_PARAM、実行ログ=Err)
            eErrLevel errLv = eErrLevel.info;
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            //(パラメータチェック)
            if (SrcLHba == null || SrcPHba == null || DstPHba == null)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err); //(CHBAインスタンスNG)
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // (移行方式確認)
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // (129630 Modified Start)
                // (移行元論理HBA物理HBA比較(「物理HBA Hardware ID」⇔「論理HBA内包物理HBA Hardware ID」))
                string SrcPciID = SrcPHba.GetPciID();
                // An ID that is empty or contains "*" on either side counts as not retrieved, so
                // no mismatch is reported. Otherwise the IDs must be equal with an exact,
                // case-sensitive string comparison; an ID differing only in letter case from the
                // other gives 0x60005201.
                string DestPciID = DstPHba.GetPciID();
                // (PCI IDが取得できない場合)
                if (String.IsNullOrEmpty(SrcPciID) || SrcPciID.Contains("*") || String.IsNullOrEmpty(DestPciID) || DestPciID.Contains("*"))
                {
                    // (Physical HBA Port情報に追加情報が取得できない場合 )
                    errCode = ErrCodeFailtoRetrieve;
                    errLv = eErrLevel.warn;
                }
                // (完全一致)
                else if (SrcPciID == DestPciID)
                {
                    errCode = 0;
                }
                // (不一致)
                else
                {
                    errCode += 0x1; // (PCI ID不一致 ⇒ 0x60005201)
                    errLv = eErrLevel.err;
                }
                if (0 == errCode)
                {
                    vErrInfo = VirtErrInfo.Success; // No Error
                    return VirtResult.SUCCESS;
                }
                result = VirtResult.INVALID_DATA;
                vErrInfo = new VirtErrInfo(errCode, errLv, new String[] { "" });
                // The log shows the source logical HBA's name with the source ID, plus the
                // destination port's name, PciNo and ID, so both ends of a mismatch can be traced.
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HBA={1}(HardwareID={2}), Destination HBA={3}(PciNo={4}, HardwareID={5}).", new object[] { PrintCheckLog(result, vErrInfo), SrcLHba.Name, SrcPciID, DstPHba.Name, DstPHba.PciNo, DestPciID });
                return result;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHbaPciID()");
                return VirtResult.EXCEPTION;
            }
        }

    }
}
