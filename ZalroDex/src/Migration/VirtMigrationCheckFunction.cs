/*
 * Checks whether a source HBA port can be moved to a destination HBA port during migration. They
 * cover card and port status, firmware versions, driver presence, free VFC IDs and HBA type. Each
 * public method first rejects null inputs and unsupported methods with INVALID_PARAM. The
 * firmware, driver and VFC ID checks also return SUCCESS at once for any method that
 * isCMainteMethod rejects. Inside a try block each method builds a code from its own base value:
 * zero becomes SUCCESS, and a nonzero code becomes INVALID_DATA with a VirtErrInfo and a MgcTrace
 * line. Any exception becomes EXCEPTION with ErrCodeException. The methods keep no state between
 * calls; all results go back through the return value and the out vErrInfo.
 */
using System;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration
{
    namespace Function
    {
        /// <summary>
        /// ﾏｲｸﾞﾚｰｼｮﾝのﾀｰｹﾞｯﾄ選択時の判定における共通Functionを定義します。
        /// </summary>
        public partial class VirtMigrationCheckFunction
        {
            #region methods for IOMigration

            /// <summary>
            /// 移動元ﾎﾟｰﾄと移動先ﾎﾟｰﾄのﾊｰﾄﾞｳｪｱ状態をﾁｪｯｸする。
            /// </summary>
            /// <param name="SrcLHba">移動元ﾎﾟｰﾄのLHBAﾎﾟｰﾄ情報</param>
            /// <param name="SrcPHba">移動元ﾎﾟｰﾄのPHBAﾎﾟｰﾄ情報</param>
            /// <param name="DstPHba">移動先ﾎﾟｰﾄのPHBAﾎﾟｰﾄ情報</param>
            /// <param name="method">指定するﾏｲｸﾞﾚｰｼｮﾝ方式</param>
            /// <param name="vErrInfo">ｴﾗｰ情報</param>
            /// <returns>ﾁｪｯｸ結果</returns>
            public VirtResult CheckHbaStatus(CLogHBAPortData SrcLHba, CPhyHBAPortData SrcPHba, CPhyHBAPortData DstPHba, MigrationMethod method, out VirtErrInfo vErrInfo)
            {
                // errCheck is this check's base code. errTemp starts equal to it. Each status rule
                // below either resets errTemp to 0 (OK) or adds an offset from 1 to 6. For
                // example, two Normal cards with source port "A" and destination port "D" give
                // base+1.
                UInt64 errCheck = 0x60005300ul;
                // Adding zero makes errTemp equal errCheck at the start. That lets the later
                // errTemp != errCheck test tell whether any rule matched at all.
                UInt64 errTemp = errCheck + 0ul;
                // vErrInfo gets a Success default so the out parameter has a value on every path;
                // the early returns and the final blocks then overwrite it.
                VirtResult Result = VirtResult.SUCCESS;
                vErrInfo = VirtErrInfo.Success;

                /// 入力ﾊﾟﾗﾒｰﾀがNULLの場合
                if (SrcLHba == null || SrcPHba == null || DstPHba == null)
                {
                    // A null in any of the three port objects is reported before the try block. It
                    // goes through PrintCheckLog with ErrCodeNullData, not through ExceptionTrace.
                    vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// ﾒｿｯﾄﾞ判定
                if (isSupportedMethod(method) == false)
                {
                    // This is tested after the null check, so null input takes precedence over an
                    // unsupported method when both apply.
                    vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }

                // Any exception from reading port properties or from logging inside this block
                // ends in the catch below and returns EXCEPTION.
                try
                {
                    String srcCard;
                    String dstCard;
                    String srcPortStatus;
                    String dstPortStatus;

                    // Card and port statuses both come from the physical port objects. The logical
                    // HBA supplies only SchMod and the Name used in the log lines.
                    srcCard = SrcPHba.DevStatus;
                    dstCard = DstPHba.DevStatus;
                    srcPortStatus = SrcPHba.PortStatus;
                    dstPortStatus = DstPHba.PortStatus;

                    /// EDIT #262560.Start
                    if (SrcLHba.SchMod == "D")
                    {
                        // DCE以外ﾎﾟｰﾄを接続継続ﾓｰﾄﾞで追加した場合、ﾎﾟｰﾄ情報が取れていないので、
                        // ﾎﾟｰﾄ情報が取れているように見せるため、Aをﾀﾞﾐｰでｾｯﾄする
                        srcPortStatus = "A";
                        // Only the port statuses are overridden here, not the card statuses. A
                        // Removed card still takes the +3 branch, and an Error card still takes
                        // its own branch. With two Normal cards the override always lands on the
                        // A/A row, which is OK.
                        dstPortStatus = "A";
                    }
                    /// EDIT #262560.End

                    if (srcCard == ZalroDex.Viewer.Common.DevStatus.Removed.ToString() ||
                        dstCard == ZalroDex.Viewer.Common.DevStatus.Removed.ToString())
                    {
                        ///移動元ｶｰﾄﾞが未実装の場合、または移動先ｶｰﾄﾞが未実装の場合はｴﾗｰ
                        errTemp += 3;
                    }
                    else if (srcCard == ZalroDex.Viewer.Common.DevStatus.Error.ToString())
                    {
                        // If the source card is Error, only a Normal destination with port "A"
                        // passes. Normal with "D" gives +2, and Normal with any other port status,
                        // or an Error destination, gives +4. A destination card value that is none
                        // of these leaves errTemp at base, which ends in ErrCodeUndefinedValue.
                        if (dstCard == ZalroDex.Viewer.Common.DevStatus.Normal.ToString() && dstPortStatus == "A")
                        {
                            //移動元ｶｰﾄﾞが異常の場合、移動先ｶｰﾄﾞが正常かつﾎﾟｰﾄが有効は状態ﾁｪｯｸOK
                            errTemp = 0;
                        }
                        else if (dstCard == ZalroDex.Viewer.Common.DevStatus.Normal.ToString() && dstPortStatus == "D")
                        {
                            //移動元ｶｰﾄﾞが異常の場合、移動先ｶｰﾄﾞが正常かつﾎﾟｰﾄが無効は状態ﾁｪｯｸOK
                            // but カード移動無効
                            errTemp += 2;
                        }
                        else if (dstCard == ZalroDex.Viewer.Common.DevStatus.Error.ToString() || dstCard == ZalroDex.Viewer.Common.DevStatus.Normal.ToString())
                        {
                            //移動元ｶｰﾄﾞが異常の場合、移動先ｶｰﾄﾞが異常または正常の場合はｴﾗｰ
                            errTemp += 4;
                        }
                    }
                    else if (dstCard == ZalroDex.Viewer.Common.DevStatus.Error.ToString())
                    {
                        // This mirrors the source-error branch, with one difference: a Normal
                        // source with port "A" adds 1, which is later reported at err level, not
                        // warn. Normal with "D" gives +2, and other Normal or Error source values
                        // give +4.
                        if (srcCard == ZalroDex.Viewer.Common.DevStatus.Normal.ToString() && srcPortStatus == "A")
                        {
                            //移動先ｶｰﾄﾞが異常の場合、移動元ｶｰﾄﾞが正常かつﾎﾟｰﾄが有効の場合ﾁｪｯｸOK
                            // but ﾊﾟｽ断が発生する
                            errTemp += 1;
                        }
                        else if (srcCard == ZalroDex.Viewer.Common.DevStatus.Normal.ToString() && srcPortStatus == "D")
                        {
                            //移動先ｶｰﾄﾞが異常の場合、移動元ｶｰﾄﾞが正常かつﾎﾟｰﾄが無効の場合ﾁｪｯｸOK
                            // but カード移動無効
                            errTemp += 2;
                        }
                        else if (srcCard == ZalroDex.Viewer.Common.DevStatus.Error.ToString() || srcCard == ZalroDex.Viewer.Common.DevStatus.Normal.ToString())
                        {
                            //移動先ｶｰﾄﾞが異常の場合、移動元ｶｰﾄﾞが異常または正常の場合はｴﾗｰ
                            errTemp += 4;
                        }
                    }
                    else if (srcCard == ZalroDex.Viewer.Common.DevStatus.Normal.ToString() && dstCard == ZalroDex.Viewer.Common.DevStatus.Normal.ToString())
                    {
                        // With two Normal cards, the "*" or "-" markers on either side win over
                        // every pairing below and give +5. After that, destination "A" is OK for
                        // any source status. Source "A" adds 1 for destination D, E or C. Source
                        // "D" adds 2 for D and 1 for E or C. Source "E" or "C" adds 2 for D and 6
                        // for E or C. Any other status string leaves errTemp at base.
                        if (srcPortStatus == "*" || srcPortStatus == "-" ||
                                dstPortStatus == "*" || dstPortStatus == "-")
                        {
                            //移動元ﾎﾟｰﾄが未接続 または 移動先ﾎﾟｰﾄ未接続の場合はｴﾗｰ
                            errTemp += 5;
                        }
                        else if (srcPortStatus == "A" && dstPortStatus == "A")
                        {
                            //移動元および移動先ﾎﾟｰﾄが有効状態場合はﾁｪｯｸOK
                            errTemp = 0;
                        }
                        else if (srcPortStatus == "A" && dstPortStatus == "D")
                        {
                            //移動元ﾎﾟｰﾄが有効、移動先ﾎﾟｰﾄが無効状態場合はﾁｪｯｸOK
                            //‘移動先ｶｰﾄﾞが未接続’Warning
                            errTemp += 1;
                        }
                        else if (srcPortStatus == "A" && dstPortStatus == "E")
                        {
                            //移動元ﾎﾟｰﾄが有効、移動先ﾎﾟｰﾄが隔離状態(※有効時でﾌﾗﾝｼﾞｿｹｯﾄ無ﾘﾝｸﾀﾞｳﾝ ともいうが現状同じで見てよい)場合はﾁｪｯｸOK
                            //‘移動先ｶｰﾄﾞが未接続’Warning
                            errTemp += 1;
                        }
                        else if (srcPortStatus == "A" && dstPortStatus == "C")
                        {
                            //移動元ﾎﾟｰﾄが有効、移動先ﾎﾟｰﾄが潜在障害状態場合はﾁｪｯｸOK
                            //‘移動先ｶｰﾄﾞが未接続’Warning
                            errTemp += 1;
                        }
                        else if (srcPortStatus == "D" && dstPortStatus == "A")
                        {
                            //ｶｰﾄﾞ移動無効で移動先ﾎﾟｰﾄが有効状態場合はﾁｪｯｸOK
                            errTemp = 0;
                        }
                        else if (srcPortStatus == "D" && dstPortStatus == "D")
                        {
                            //ｶｰﾄﾞ移動無効で移動先ﾎﾟｰﾄが無効状態場合はﾁｪｯｸOK
                            //・カード移動可能設定時   ‘移動先ｶｰﾄﾞが未接続’Warning
                            //・カード移動不可能設定時 ‘存在しないﾘﾝｸ障害’Error
                            errTemp += 2;
                        }
                        else if (srcPortStatus == "D" && dstPortStatus == "E")
                        {
                            //ｶｰﾄﾞ移動無効で移動先ﾎﾟｰﾄが隔離状態(※有効時でﾌﾗﾝｼﾞｿｹｯﾄ無ﾘﾝｸﾀﾞｳﾝ ともいうが現状同じで見てよい)場合はﾁｪｯｸOK
                            //‘移動先ｶｰﾄﾞが未接続’Warning
                            errTemp += 1;
                        }
                        else if (srcPortStatus == "D" && dstPortStatus == "C")
                        {
                            //ｶｰﾄﾞ移動無効で移動先ﾎﾟｰﾄが潜在障害状態場合はﾁｪｯｸOK
                            //‘移動先ｶｰﾄﾞが未接続’Warning
                            errTemp += 1;
                        }
                        else if (srcPortStatus == "E" && dstPortStatus == "A")
                        {
                            //移動元ﾎﾟｰﾄが隔離状態(※有効時でﾌﾗﾝｼﾞｿｹｯﾄ無ﾘﾝｸﾀﾞｳﾝ ともいうが現状同じで見てよい)、移動先ﾎﾟｰﾄが有効状態場合はﾁｪｯｸOK
                            errTemp = 0;
                        }
                        else if (srcPortStatus == "E" && dstPortStatus == "D")
                        {
                            //移動元ﾎﾟｰﾄが隔離状態(※有効時でﾌﾗﾝｼﾞｿｹｯﾄ無ﾘﾝｸﾀﾞｳﾝ ともいうが現状同じで見てよい)、移動先ﾎﾟｰﾄが無効状態場合はﾁｪｯｸOK
                            //・カード移動可能設定時   ‘移動先ｶｰﾄﾞが未接続’Warning
                            //・カード移動不可能設定時 ‘存在しないﾘﾝｸ障害’Error
                            errTemp += 2;
                        }
                        else if (srcPortStatus == "E" && dstPortStatus == "E")
                        {
                            //移動元ﾎﾟｰﾄが隔離状態(※有効時でﾌﾗﾝｼﾞｿｹｯﾄ無ﾘﾝｸﾀﾞｳﾝ ともいうが現状同じで見てよい)、移動先ﾎﾟｰﾄが隔離状態(※有効時でﾌﾗﾝｼﾞｿｹｯﾄ無ﾘﾝｸﾀﾞｳﾝ ともいうが現状同じで見てよい)はﾁｪｯｸOK
                            //‘フラｼﾞｿｹｯﾄ無ﾘﾝｸ故障’Warning
                            errTemp += 6;
                        }
                        else if (srcPortStatus == "E" && dstPortStatus == "C")
                        {
                            //移動元ﾎﾟｰﾄが隔離状態(※有効時でﾌﾗﾝｼﾞｿｹｯﾄ無ﾘﾝｸﾀﾞｳﾝ ともいうが現状同じで見てよい)、移動先ﾎﾟｰﾄが潜在障害状態場合はﾁｪｯｸOK
                            //‘フラｼﾞｿｹｯﾄ無ﾘﾝｸ故障’Warning
                            errTemp += 6;
                        }
                        else if (srcPortStatus == "C" && dstPortStatus == "A")
                        {
                            //移動元ﾎﾟｰﾄが潜在障害状態、移動先ﾎﾟｰﾄが有効状態場合はﾁｪｯｸOK
                            errTemp = 0;
                        }
                        else if (srcPortStatus == "C" && dstPortStatus == "D")
                        {
                            //移動元ﾎﾟｰﾄが潜在障害状態、移動先ﾎﾟｰﾄが無効状態場合はﾁｪｯｸOK
                            //・カード移動可能設定時   ‘移動先ｶｰﾄﾞが未接続’Warning
                            //・カード移動不可能設定時 ‘存在しないﾘﾝｸ障害’Error
                            errTemp += 2;
                        }
                        else if (srcPortStatus == "C" && dstPortStatus == "E")
                        {
                            //移動元ﾎﾟｰﾄが潜在障害状態、移動先ﾎﾟｰﾄが隔離状態(※有効時でﾌﾗﾝｼﾞｿｹｯﾄ無ﾘﾝｸﾀﾞｳﾝ ともいうが現状同じで見てよい)はﾁｪｯｸOK
                            //‘フラｼﾞｿｹｯﾄ無ﾘﾝｸ故障’Warning
                            errTemp += 6;
                        }
                        else if (srcPortStatus == "C" && dstPortStatus == "C")
                        {
                            //移動元ﾎﾟｰﾄが潜在障害状態、移動先ﾎﾟｰﾄが潜在障害状態はﾁｪｯｸOK
                            //‘フラｼﾞｿｹｯﾄ無ﾘﾝｸ故障’Warning
                            errTemp += 6;
                        }
                    }

                    // When errTemp still equals errCheck, no rule matched, so control skips this
                    // block and falls through to the undefined-value result below.
                    if (errTemp != errCheck)
                    {
                        // A zero code returns SUCCESS without writing a trace line.
                        if (errTemp == 0)
                        {
                            vErrInfo = VirtErrInfo.Success;
                            return VirtResult.SUCCESS;
                        }
                        else if (errTemp == errCheck + 1)
                        {
                            // Offset +1 is the only nonzero status result reported at err level.
                            // For example, a Normal source with "A" and an Error destination card
                            // give base+1 and err.
                            Result = VirtResult.INVALID_DATA;
                            vErrInfo = new VirtErrInfo(errTemp, eErrLevel.err, "");
                            VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HBA={1}(Status={2}, PortStatus={3}), Destination HBA=#{4}(Status={5}, PortStatus={6}).",
                                                        PrintCheckLog(Result, vErrInfo), SrcLHba.Name, srcCard, srcPortStatus, DstPHba.PciNo, dstCard, dstPortStatus);
                            return Result;
                        }
                        else if (errTemp >= errCheck + 2 && errTemp <= errCheck + 6)
                        {
                            // Offsets +2 through +6 carry warn level, yet the result is still
                            // INVALID_DATA. A caller must read the level in vErrInfo to tell a
                            // warning from an error. For example, Normal/D on both sides gives
                            // base+2 and warn.
                            Result = VirtResult.INVALID_DATA;
                            vErrInfo = new VirtErrInfo(errTemp, eErrLevel.warn, "");
                            VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HBA={1}(Status={2}, PortStatus={3}), Destination HBA=#{4}(Status={5}, PortStatus={6}).",
                                                        PrintCheckLog(Result, vErrInfo), SrcLHba.Name, srcCard, srcPortStatus, DstPHba.PciNo, dstCard, dstPortStatus);
                            return Result;
                        }
                    }

                    // Reached only when errTemp still equals errCheck, because every rule either
                    // resets to 0 or adds 1 to 6. The log prints the local port statuses, so with
                    // SchMod "D" it shows the overridden "A" values, not the port's own.
                    Result = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCodeUndefinedValue, eErrLevel.warn, "");
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HBA={1}(Status={2}, PortStatus={3}), Destination HBA=#{4}(Status={5}, PortStatus={6}).",
                                                        PrintCheckLog(Result, vErrInfo), SrcLHba.Name, srcCard, srcPortStatus, DstPHba.PciNo, dstCard, dstPortStatus);
                    return Result;
                }
                catch (Exception e)
                {

                    // Exceptions become EXCEPTION with ErrCodeException; the exception itself goes
                    // to ExceptionTrace, not to MgcTrace.
                    vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                    VirtLog.ExceptionTrace(e, "CheckHbaStatus()");
                    return VirtResult.EXCEPTION;
                }
            }

            /// <summary>
            /// 移動元ﾎﾟｰﾄと移動先ﾎﾟｰﾄのﾊｰﾄﾞｳｪｱ状態をﾁｪｯｸする。
            /// </summary>
            /// <param name="SrcHvm">移動元ｻｰﾊﾞのHVM情報</param>
            /// <param name="SrcLpar">移動元ｻｰﾊﾞのLPAR情報</param>
            /// <param name="DstHvm">移動先ｻｰﾊﾞのHVM情報</param>
            /// <param name="method">指定するﾏｲｸﾞﾚｰｼｮﾝ方式</param>
            /// <param name="vErrInfo">ｴﾗｰ情報</param>
            /// <returns>ﾁｪｯｸ結果</returns>
            public VirtResult CheckHbaStatus(CHvmData SrcHvm, CLparData SrcLpar, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
            {
                // In this overload errTemp grows by 1 on the first failing HBA only, because the
                // loop breaks right after that. The result is therefore either base or base+1.
                UInt64 errCheck = 0x60005800ul;
                UInt64 errTemp = errCheck + 0ul;
                VirtResult Result = VirtResult.SUCCESS;
                vErrInfo = VirtErrInfo.Success;
                // errInfo holds the description of the first failing HBA. It is appended to the
                // failure log and stays empty on success.
                String errInfo = String.Empty;

                /// 入力ﾊﾟﾗﾒｰﾀがNULLの場合
                if (SrcHvm == null || SrcLpar == null || DstHvm == null)
                {
                    // The same null guard as the other overload, here over the two HVM objects and
                    // the source LPAR.
                    vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// ﾒｿｯﾄﾞ判定
                if (isSupportedMethod(method) == false)
                {
                    // Unsupported methods are rejected before any HBA is examined.
                    vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }

                // Exceptions thrown by CheckHbaAddr or by property reads inside this block are
                // turned into EXCEPTION by the catch below.
                try
                {
                    // These are filled for each logical HBA through CheckHbaAddr's out parameters.
                    // They are not carried between iterations.
                    CPhyHBAPortData SrcPHba;
                    CPhyHBAPortData DstPHba;

                    /// LHBAﾃﾞｰﾀを確認
                    if (SrcLpar.ListLHba != null)
                    {
                        // A null or empty ListLHba runs no iterations and leaves errTemp at base,
                        // so the method returns SUCCESS.
                        foreach (CLogHBAPortData SrcLHba in SrcLpar.ListLHba)
                        {
                            /// SchModが"S"以外は確認対象外
                            if (SrcLHba.SchMod != "S")
                            {
                                // Only logical HBAs whose SchMod is "S" are examined. All other
                                // entries are skipped without affecting the result.
                                continue;
                            }
                            /// 移動元と移動先のｶｰﾄﾞ格納ｱﾄﾞﾚｽ取得
                            Result = CheckHbaAddr(SrcLHba, SrcHvm, DstHvm, method, out vErrInfo, out SrcPHba, out DstPHba);
                            // A CheckHbaAddr error, or a missing source or destination port, skips
                            // this HBA instead of failing the check. The vErrInfo that
                            // CheckHbaAddr wrote is replaced by the final block either way.
                            if (ZalroDex.Common.VirtResultExtension.isError(Result) || SrcPHba == null || DstPHba == null)
                            {
                                continue;
                            }
                            /// 移動元ﾎﾟｰﾄが正常の場合
                            if (SrcPHba.DevStatus == ZalroDex.Viewer.Common.DevStatus.Normal.ToString())
                            {
                                // Only a Normal source card is checked; other source card states
                                // pass. The source port status here is read from the logical HBA,
                                // while the destination status comes from the physical port.
                                if (SrcLHba.PortStatus == "A")
                                {
                                    /// 移動先ﾎﾟｰﾄが正常かつ有効以外の場合
                                    if (!(DstPHba.DevStatus == ZalroDex.Viewer.Common.DevStatus.Normal.ToString()
                                        && DstPHba.PortStatus == "A"))
                                    {
                                        // An enabled source port requires the destination to be
                                        // both Normal and "A". Anything else counts as a failure.
                                        errTemp += 1;
                                    }
                                }
                                else if (SrcLHba.PortStatus == "D")
                                {
                                    /// 移動先ﾎﾟｰﾄが正常かつ有効、正常かつ無効のどちらでもない場合
                                    if (!(DstPHba.DevStatus == ZalroDex.Viewer.Common.DevStatus.Normal.ToString()
                                        && DstPHba.PortStatus == "A")
                                        && !(DstPHba.DevStatus == ZalroDex.Viewer.Common.DevStatus.Normal.ToString()
                                        && DstPHba.PortStatus == "D"))
                                    {
                                        // A source port of "D" accepts a Normal destination with
                                        // either "A" or "D". Source port statuses other than "A"
                                        // or "D" are not checked.
                                        errTemp += 1;
                                    }
                                }
                            }
                            /// ｴﾗｰが有るなら、ﾙｰﾌﾟは抜ける
                            if (errTemp != errCheck)
                            {
                                // The message uses the physical statuses of both ports, while the
                                // pass/fail decision used the logical source port status. The
                                // break makes the first failing HBA the one reported.
                                errInfo = String.Format("Source HBA={0}(Status={1}, PortStatus={2}), Destination HBA=#{3}(Status={4}, PortStatus={5}).",
                                                SrcLHba.Name, SrcPHba.DevStatus, SrcPHba.PortStatus, DstPHba.PciNo, DstPHba.DevStatus, DstPHba.PortStatus);
                                break;
                            }
                        }
                    }

                    /// 最終戻り値ｾｯﾄ
                    if (errTemp == errCheck)
                    {
                        // No failing HBA was found, including the case where every entry was
                        // skipped.
                        vErrInfo = VirtErrInfo.Success;
                        Result = VirtResult.SUCCESS;
                    }
                    else
                    {
                        // A failure in this overload is always reported at err level with code
                        // base+1.
                        Result = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(errTemp, eErrLevel.err, "");
                        VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(Result, vErrInfo) + " " + errInfo);
                    }

                    return Result;
                }
                catch (Exception e)
                {
                    // As in the other overload, exceptions are reported through ExceptionTrace and
                    // return EXCEPTION.
                    vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                    VirtLog.ExceptionTrace(e, "CheckHbaStatus()");
                    return VirtResult.EXCEPTION;
                }
            }


            /// <summary>
            /// 移動先ﾎﾟｰﾄのﾌｧｰﾑｳｪｱﾊﾞｰｼﾞｮﾝﾁｪｯｸを行う。ｺｰﾙﾄﾞﾏｲｸﾞﾚｰｼｮﾝ専用。
            /// </summary>
            /// <param name="Hvm">移動先サーバのHVM情報</param>
            /// <param name="PHba">移動先ポートのPHBAポート情報</param>
            /// <param name="method">指定するﾏｲｸﾞﾚｰｼｮﾝ方式</param>
            /// <param name="vErrInfo">ｴﾗｰ情報</param>
            /// <returns>ﾁｪｯｸ結果</returns>
            public VirtResult CheckHbaFwMinVer(CHvmData Hvm, CPhyHBAPortData PHba, MigrationMethod method, out VirtErrInfo vErrInfo)
            {
                // Only base+1 (version below the minimum) is built from this base. Format problems
                // use ErrCodeFailtoRetrieve or ErrCodeUndefinedValue instead.
                UInt64 errCheck = 0x60005400ul;
                VirtResult Result = VirtResult.SUCCESS;
                vErrInfo = VirtErrInfo.Success;

                /// 入力ﾊﾟﾗﾒｰﾀがNULLの場合
                if (PHba == null)
                {
                    // Only the physical port is null-checked here; the HVM object is used only for
                    // its HvmIP in messages.
                    vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// ﾒｿｯﾄﾞ判定
                if (isSupportedMethod(method) == false)
                {
                    vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// ｺｰﾙﾄﾞﾏｲｸﾞﾚｰｼｮﾝでない場合
                if (isCMainteMethod(method) == false)
                {
                    /// ﾁｪｯｸNGは、ｺｰﾙﾄﾞﾏｲｸﾞﾚｰｼｮﾝ以外は有り得ないので、今回はﾁｪｯｸOK
                    vErrInfo = VirtErrInfo.Success;
                    // Non-cold methods return SUCCESS without reading the firmware string at all.
                    return VirtResult.SUCCESS;
                }

                // Exceptions from string handling or from logging below become EXCEPTION.
                try
                {
                    // minFwverAddr is the required minimum and fwverAddr the port's parsed value.
                    // Both start at 0 before parsing.
                    UInt32 minFwverAddr = 0u;
                    UInt32 fwverAddr = 0u;

                    /// 移動先ため、ﾌｧｰﾑｳｪｱ情報と移動先ﾌｧｰﾑｳｪｱｱﾄﾞﾚｽを取得
                    if (String.IsNullOrEmpty(PHba.FWVersion) || PHba.FWVersion.Length != 6
                        || UInt32.TryParse(PHba.FWVersion, System.Globalization.NumberStyles.HexNumber, null, out fwverAddr) == false)
                    {
                        // FWVersion must be exactly six hex characters. For example, "12345" fails
                        // on length and "ZZ1234" fails parsing; both give ErrCodeFailtoRetrieve at
                        // warn level.
                        Result = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(ErrCodeFailtoRetrieve, eErrLevel.warn, "HVM IP Address : " + Hvm.HvmIP);
                        VirtLog.MgcTrace(LogLevel.Warning, "{0}, HVM={1}, HBA={2}(PciNo={3}, FirmwareVer={4}).",
                                                            PrintCheckLog(Result, vErrInfo), Hvm.HvmIP, PHba.Name, PHba.PciNo, PHba.FWVersion);
                        return Result;
                    }

                    /// Migration対応のﾌｧｰﾑｳｪｱｱﾄﾞﾚｽを取得
                    String fwver = PHba.FWVersion.Substring(0, 1);
                    // The first character selects the minimum: "2" and "3" each parse their own
                    // named hex constant.
                    if (fwver == "2")
                    {
                        UInt32.TryParse(FIVE_FWVER_CMAINTE_SUPPORT, System.Globalization.NumberStyles.HexNumber, null, out minFwverAddr);
                    }
                    else if (fwver == "3")
                    {
                        UInt32.TryParse(FIVEEX_FWVER_CMAINTE_SUPPORT, System.Globalization.NumberStyles.HexNumber, null, out minFwverAddr);
                    }
                    else
                    {
                        // For any other leading character, the whole six-digit value is compared
                        // with 0x0400000. "400000" parses to 0x400000 and has no minimum, so it
                        // passes; "100000" is smaller and is rejected as an undefined value.
                        if (fwverAddr >= 0x0400000)
                        {
                            minFwverAddr = 0u;
                        }
                        else
                        {
                            // This case gets warn level with the HVM IP in the detail text, like
                            // the format failure above.
                            Result = VirtResult.INVALID_DATA;
                            vErrInfo = new VirtErrInfo(ErrCodeUndefinedValue, eErrLevel.warn, "HVM IP Address : " + Hvm.HvmIP);
                            VirtLog.MgcTrace(LogLevel.Warning, "{0}, HVM={1}, HBA={2}(PciNo={3}, FirmwareVer={4}).",
                                                                PrintCheckLog(Result, vErrInfo), Hvm.HvmIP, PHba.Name, PHba.PciNo, PHba.FWVersion);
                            return Result;
                        }
                    }

                    /// SELF-RENEWALのﾌｧｰﾑｳｪｱをMigration対応のﾌｧｰﾑｳｪｱｱﾄﾞﾚｽに変換
                    UInt32.TryParse(PHba.FWVersion.Substring(2, 4), System.Globalization.NumberStyles.HexNumber, null, out fwverAddr);

                    /// PCIｶｰﾄﾞのﾌｧｰﾑｳｪｱが2.yyEr以上であるか 
                    if (minFwverAddr <= fwverAddr)
                    {
                        // Before this comparison, fwverAddr was reparsed from characters 2 to 5
                        // only, so the character at index 1 plays no part. For example, "201A00"
                        // compares 0x1A00 with the minimum.
                        vErrInfo = VirtErrInfo.Success;
                        return VirtResult.SUCCESS;
                    }
                    else
                    {
                        /// 対応ﾌｧｰﾑｳｪｱﾊﾞｰｼﾞｮﾝ外
                        errCheck += 1;
                        // A version below the minimum gives base+1 at err level.
                        Result = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(errCheck, eErrLevel.err, "HVM IP Address : " + Hvm.HvmIP);
                        VirtLog.MgcTrace(LogLevel.Warning, "{0}, HVM={1}, HBA={2}(PciNo={3}, FirmwareVer={4}).",
                                                            PrintCheckLog(Result, vErrInfo), Hvm.HvmIP, PHba.Name, PHba.PciNo, PHba.FWVersion);
                        return Result;
                    }

                }
                catch (Exception e)
                {
                    // Exceptions become EXCEPTION and are traced under the method's name.
                    vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                    VirtLog.ExceptionTrace(e, "CheckHbaFwMinVer()");
                    return VirtResult.EXCEPTION;

                }
            }

            /// <summary>
            /// 移動元ﾎﾟｰﾄと移動先ﾎﾟｰﾄのﾌｧｰﾑｳｪｱﾊﾞｰｼﾞｮﾝﾁｪｯｸを行う。ｺｰﾙﾄﾞﾏｲｸﾞﾚｰｼｮﾝ専用。
            /// </summary>
            /// <param name="SrcLHba">移動元ﾎﾟｰﾄのLHBAﾎﾟｰﾄ情報</param>
            /// <param name="SrcPHba">移動元ﾎﾟｰﾄのPHBAﾎﾟｰﾄ情報</param>
            /// <param name="DstPHba">移動先ﾎﾟｰﾄのPHBAﾎﾟｰﾄ情報</param>
            /// <param name="method">指定するﾏｲｸﾞﾚｰｼｮﾝ方式</param>
            /// <param name="vErrInfo">ｴﾗｰ情報</param>
            /// <returns>ﾁｪｯｸ結果</returns>
            public VirtResult CheckHbaFwVer(CLogHBAPortData SrcLHba, CPhyHBAPortData SrcPHba, CPhyHBAPortData DstPHba, MigrationMethod method, out VirtErrInfo vErrInfo)
            {
                // errLevel starts at info and is changed only on a failure path. Success returns
                // the shared Success info instead.
                UInt64 errCheck = 0x60005500ul;
                eErrLevel errLevel = eErrLevel.info;
                VirtResult Result = VirtResult.SUCCESS;
                vErrInfo = VirtErrInfo.Success;

                /// 入力ﾊﾟﾗﾒｰﾀがNULLの場合
                if (SrcLHba == null || SrcPHba == null || DstPHba == null)
                {
                    // All three port objects must be present, even though the logical HBA is used
                    // only for its name in the log.
                    vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// ﾒｿｯﾄﾞ判定
                if (isSupportedMethod(method) == false)
                {
                    // The method check comes before the cold-migration shortcut, so an unsupported
                    // method still returns INVALID_PARAM.
                    vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// ｺｰﾙﾄﾞﾏｲｸﾞﾚｰｼｮﾝでない場合
                if (isCMainteMethod(method) == false)
                {
                    /// ﾁｪｯｸNGは、ｺｰﾙﾄﾞﾏｲｸﾞﾚｰｼｮﾝ以外は有り得ないので、今回はﾁｪｯｸOK
                    vErrInfo = VirtErrInfo.Success;
                    // Non-cold methods return SUCCESS without comparing firmware.
                    return VirtResult.SUCCESS;
                }

                // Exceptions inside this block become EXCEPTION.
                try
                {
                    // The raw strings are kept so the failure log can show them unchanged.
                    String fwVerSrc = SrcPHba.FWVersion;
                    String fwVerDst = DstPHba.FWVersion;
                    UInt32 fwAddrSrc;
                    UInt32 fwAddrDst;

                    /// ﾌｧｰﾑｳｪｱｱﾄﾞﾚｽ取得
                    if (String.IsNullOrEmpty(fwVerSrc) || (fwVerSrc.Length != 6)
                        || String.IsNullOrEmpty(fwVerDst) || (fwVerDst.Length != 6)
                        || UInt32.TryParse(fwVerSrc , System.Globalization.NumberStyles.HexNumber, null, out fwAddrSrc) == false
                        || UInt32.TryParse(fwVerDst, System.Globalization.NumberStyles.HexNumber, null, out fwAddrDst) == false)
                    {
                        // Both versions must be six hex characters. A fault in either one gives
                        // ErrCodeFailtoRetrieve at warn level before any comparison.
                        errCheck = ErrCodeFailtoRetrieve;
                        errLevel = eErrLevel.warn;
                    }
                    else
                    {
                        /// ﾌｧｰﾑｳｪｱﾊﾞｰｼﾞｮﾝﾁｪｯｸ
                        fwAddrSrc &= 0xffffu;
                        // Masking with 0xffff keeps only the last four hex digits, so the first
                        // two characters are never compared. For example, source "2A1234" and
                        // destination "3B1300" compare 0x1234 with 0x1300 and pass.
                        fwAddrDst &= 0xffffu;
                        if (fwAddrSrc <= fwAddrDst)
                        {
                            // An equal version passes; only a newer source fails.
                            errCheck = 0;
                        }
                        else
                        {
                            // A source newer than the destination gives base+1 at warn level, not
                            // err.
                            errCheck += 1;
                            errLevel = eErrLevel.warn;
                        }
                    }

                    /// 最終戻り値ｾｯﾄ
                    if (errCheck == 0)
                    {
                        // The zero code covers both a passing comparison and nothing else; every
                        // other path set a nonzero code.
                        vErrInfo = VirtErrInfo.Success;
                        return VirtResult.SUCCESS;
                    }
                    else
                    {
                        // The log names the source logical HBA and the destination port with its
                        // PCI number, plus both raw version strings.
                        Result = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(errCheck, errLevel, "");
                        VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HBA={1}(FirmwareVer={2}), Destination HBA={3}(PciNo={4}, FirmwareVer={5}).",
                                                            PrintCheckLog(Result, vErrInfo), SrcLHba.Name, fwVerSrc, DstPHba.Name, DstPHba.PciNo, fwVerDst);
                        return Result;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions become EXCEPTION with ErrCodeException.
                    vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                    VirtLog.ExceptionTrace(e, "CheckHbaFwVer()");
                    return VirtResult.EXCEPTION;
                }

            }

            /// <summary>
            /// 移動元のドライバの有無チェックを行う。コールドマイグレーション専用。
            /// </summary>
            /// <param name="SrcLHba">移動元ポートのLHBAポート情報</param>
            /// <param name="method">指定するマイグレーション方式</param>
            /// <param name="vErrInfo">エラー情報</param>
            /// <returns>チェック結果</returns>
            public VirtResult CheckHbaDriver(CLogHBAPortData SrcLHba, MigrationMethod method, out VirtErrInfo vErrInfo)
            {
                // Only base+1 (driver absent) is built from this base. Retrieval and format
                // problems use the shared codes.
                UInt64 errCheck = 0x60005600ul;
                eErrLevel errLevel = eErrLevel.info;
                VirtResult Result = VirtResult.SUCCESS;
                vErrInfo = VirtErrInfo.Success;

                /// 入力パラメータがNULLの場合
                if (SrcLHba == null)
                {
                    // Only the logical HBA is needed, since the support bits are read from it.
                    vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// メソッド判定
                if (isSupportedMethod(method) == false)
                {
                    // Unsupported methods are rejected before the cold-migration shortcut.
                    vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// コールドマイグレーションでない場合
                if (isCMainteMethod(method) == false)
                {
                    /// チェックNGは、コールドマイグレーション以外は有り得ないので、今回はチェックOK
                    vErrInfo = VirtErrInfo.Success;
                    // Non-cold methods pass without reading the support bits.
                    return VirtResult.SUCCESS;
                }

                // Exceptions inside this block become EXCEPTION.
                try
                {
                    // supportBit stays 0 unless the eight-character hex parse succeeds.
                    UInt32 supportBit = 0;

                    /// ドライバ対応ビット取得
                    /// 取得失敗の場合
                    if (String.IsNullOrEmpty(SrcLHba.DriverSupportBit) || SrcLHba.DriverSupportBit == "*")
                    {
                        // A null, empty or "*" value counts as not retrieved, at warn level.
                        errCheck = ErrCodeFailtoRetrieve;
                        errLevel = eErrLevel.warn;
                    }
                    /// Logical Agent未導入の場合
                    else if (SrcLHba.DriverSupportBit.Length != 8
                    || UInt32.TryParse(SrcLHba.DriverSupportBit, System.Globalization.NumberStyles.HexNumber, null, out supportBit) == false)
                    {
                        // Any other value must be exactly eight hex characters. "0000002" (seven
                        // characters) or a non-hex string gives ErrCodeUndefinedValue at warn
                        // level.
                        errCheck = ErrCodeUndefinedValue;
                        errLevel = eErrLevel.warn;
                    }
                    else
                    {
                        /// ドライバの有無チェック
                        UInt32 checkBit = supportBit & 0x00000002;
                        /// 「bit1=1」であれば、HVMにHBAドライバが存在する場合
                        if (checkBit != 0)
                        {
                            // Only bit 1 (mask 0x2) is tested. For example, "00000003" gives 3 & 2
                            // = 2 and passes, while "00000001" gives 0 and fails. All other bits
                            // are ignored.
                            errCheck = 0;
                        }
                        /// 「bit1=0」であれば、HVMにHBAドライバが存在しない場合
                        else
                        {
                            // A cleared bit 1 is reported at err level, unlike the two format
                            // cases, which are warn.
                            errCheck += 1;
                            errLevel = eErrLevel.err;
                        }
                    }

                    /// 最終戻り値セット
                    if (errCheck == 0)
                    {
                        // Success returns the shared Success info and writes no log line.
                        vErrInfo = VirtErrInfo.Success;
                        return VirtResult.SUCCESS;
                    }
                    else
                    {
                        // The log shows the raw DriverSupportBit string, not the parsed value.
                        Result = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(errCheck, errLevel, "");
                        VirtLog.MgcTrace(LogLevel.Warning, "{0}, HBA={1}(SupportBit={2}).",
                                                            PrintCheckLog(Result, vErrInfo), SrcLHba.Name, SrcLHba.DriverSupportBit);
                        return Result;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions become EXCEPTION with ErrCodeException.
                    vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                    VirtLog.ExceptionTrace(e, "CheckHbaDriver()");
                    return VirtResult.EXCEPTION;
                }
            }

            /// <summary>
            /// 移動先のポートのVFCIDの空きチェックを行う。コールドマイグレーション専用。
            /// </summary>
            /// <param name="SrcLHba">移動元ポートのLHBAポート情報</param>
            /// <param name="SrcPHba">移動元ポートのPHBAポート情報</param>
            /// <param name="DstPHba">移動先ポートのPHBAポート情報</param>
            /// <param name="method">指定するマイグレーション方式</param>
            /// <param name="vErrInfo">エラー情報</param>
            /// <returns>チェック結果</returns>
            public VirtResult CheckHbaVfcID(CLogHBAPortData SrcLHba, CPhyHBAPortData SrcPHba, CPhyHBAPortData DstPHba, MigrationMethod method, out VirtErrInfo vErrInfo)
            {
                // Only base+1 (no free VFC IDs) is built from this base.
                UInt64 errCheck = 0x60005700ul;
                eErrLevel errLevel = eErrLevel.info;
                VirtResult Result = VirtResult.SUCCESS;
                vErrInfo = VirtErrInfo.Success;

                /// 入力パラメータがNULLの場合
                if (SrcLHba == null || SrcPHba == null || DstPHba == null)
                {
                    // All three port objects are null-checked, though the decision reads only the
                    // destination port.
                    vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                /// メソッド判定
                if (isSupportedMethod(method) == false)
                {
                    // Unsupported methods are rejected with INVALID_PARAM.
                    vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }

                /// コールドマイグレーションでない場合
                if (isCMainteMethod(method) == false)
                {
                    /// チェックNGは、コールドマイグレーション以外は有り得ないので、今回はチェックOK
                    vErrInfo = VirtErrInfo.Success;
                    // Non-cold methods pass without reading the destination port's counter.
                    return VirtResult.SUCCESS;
                }

                // Like the other cold-only checks, this method checks only cold migration.
                try
                {
                    // The count of unallocated VFC IDs on the destination decides the result. Any
                    // positive value passes, for example 1. Zero gives base+1 at err level. A
                    // negative value such as -1 means the count was not retrieved and gives
                    // ErrCodeFailtoRetrieve at warn level.
                    Int32 allocCnt = DstPHba.UnAllocVfcIdCnt;
                    if (allocCnt > 0)
                    {
                        errCheck = 0;
                    }
                    else if (allocCnt == 0)
                    {
                        errCheck += 1;
                        errLevel = eErrLevel.err;
                    }
                    else
                    {
                        errCheck = ErrCodeFailtoRetrieve;
                        errLevel = eErrLevel.warn;
                    }

                    /// 最終戻り値セット
                    if (errCheck == 0)
                    {
                        vErrInfo = VirtErrInfo.Success;
                        return VirtResult.SUCCESS;
                    }
                    else
                    {
                        Result = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(errCheck, errLevel, "");
                        // The log pairs the source HBA's VfcId with the destination's remaining
                        // count, printed as a string.
                        VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source HBA={1}(VfcID={2}), Destination HBA={3}(PciNo={4}, Remain VfcIDs={5}).",
                                                            PrintCheckLog(Result, vErrInfo), SrcLHba.Name, SrcLHba.VfcId, DstPHba.Name, DstPHba.PciNo, allocCnt.ToString());
                        return Result;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions become EXCEPTION with ErrCodeException.
                    vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                    VirtLog.ExceptionTrace(e, "CheckHbaVfcID()");
                    return VirtResult.EXCEPTION;
                }
            }


            /// <summary>
            /// 移動元ﾎﾟｰﾄと移動先ﾎﾟｰﾄのHBA種別ﾁｪｯｸを行う。
            /// </summary>
            /// <param name="SrcHvm">移動元のHVM情報</param>
            /// <param name="SrcPHba">移動元ﾎﾟｰﾄのPHBAﾎﾟｰﾄ情報</param>
            /// <param name="DstHvm">移動先のHVM情報</param>
            /// <param name="DstPHba">移動先ﾎﾟｰﾄのPHBAﾎﾟｰﾄ情報</param>
            /// <param name="SrcLHba">移動元ﾎﾟｰﾄのLHBAﾎﾟｰﾄ情報</param>
            /// <param name="method">指定するﾏｲｸﾞﾚｰｼｮﾝ方式</param>
            /// <param name="vErrInfo">ｴﾗｰ情報</param>
            /// <returns>ﾁｪｯｸ結果</returns>
            public VirtResult CheckHbaType(CHvmData SrcHvm, CPhyHBAPortData SrcPHba, CHvmData DstHvm, CPhyHBAPortData DstPHba, CLogHBAPortData SrcLHba, MigrationMethod method, out VirtErrInfo vErrInfo)
            {
                // Offsets 1, 2 and 3 encode which side was flagged: source only, destination only,
                // or both.
                UInt64 errCheck = 0x60006D00ul;
                eErrLevel errLevel = eErrLevel.info;
                VirtResult Result = VirtResult.SUCCESS;
                vErrInfo = VirtErrInfo.Success;

                /// 入力ﾊﾟﾗﾒｰﾀがNULLの場合
                /// Logical Agent未導入のケースでは、LHBAが取れないので、SrcLHbaはチェックしない
                if (SrcHvm == null || SrcPHba == null || DstHvm == null || DstPHba == null)
                {
                    // The log below prints "-" in place of the logical HBA name when SrcLHba is
                    // null.
                    vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }

                /// 1) メソッド判定
                if (isSupportedMethod(method) == false)
                {
                    // There is no cold-migration shortcut here, so this check runs for every
                    // supported method.
                    vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }

                try
                {
                    // Each flag is set only when that side's HVM lacks the facility for the
                    // current method and the port reports IsFiveFx.
                    Boolean srcIfCheck = false;
                    Boolean dstIfCheck = false;

                    /// 2) マイグレーション方法によって、環境設定のチェック対象機能を確認し、FWVersionから判断
                    if (SrcHvm.isFacEnable(MigrationFacilityName.FC_16GBPS_CMNT) == false && isCMainteMethod(method) == true
                        || SrcHvm.isFacEnable(MigrationFacilityName.FC_16GBPS_SDWN) == false && isCMainteMethod(method) == false)
                    {
                        // Because && binds tighter than ||, each facility is paired with its
                        // method kind: FC_16GBPS_CMNT for cold methods and FC_16GBPS_SDWN for the
                        // rest. If the matching facility is enabled, IsFiveFx is never consulted.
                        if (SrcPHba.IsFiveFx() == true)
                        {
                            srcIfCheck = true;
                        }
                    }
                    /// 3) マイグレーション方法によって、環境設定のチェック対象機能を確認し、FWVersionから判断
                    if (DstHvm.isFacEnable(MigrationFacilityName.FC_16GBPS_CMNT) == false && isCMainteMethod(method) == true
                        || DstHvm.isFacEnable(MigrationFacilityName.FC_16GBPS_SDWN) == false && isCMainteMethod(method) == false)
                    {
                        // The destination test uses the destination HVM's facilities and the
                        // destination port, independently of the source result.
                        if (DstPHba.IsFiveFx() == true)
                        {
                            dstIfCheck = true;
                        }
                    }

                    /// 4) チェック
                    /// 4.1) 移動元が5.4yAr以下(5.Matrixは除く), 移動先が5.4yAr以下(5.Matrixは除く)
                    if (srcIfCheck == true)
                    {
                        if (dstIfCheck == true)
                        {
                            // Both sides flagged gives base+3.
                            errCheck = 0x60006D00ul + 3;
                            errLevel = eErrLevel.err;
                        }
                        /// 4.2) 移動元が5.4yAr以下(5.Matrixは除く), 移動先が5.4yAr以下(5.Matrixは除く)以外
                        else
                        {
                            // Only the source flagged gives base+1. For example, a cold method
                            // where the source HVM lacks FC_16GBPS_CMNT, the source port is
                            // IsFiveFx, and the destination facility is enabled.
                            errCheck = 0x60006D00ul + 1;
                            errLevel = eErrLevel.err;
                        }
                    }
                    /// 4.3) 移動元が5.4yAr以下(5.Matrixは除く)以外, 移動先が5.4yAr以下(5.Matrixは除く)
                    else if (dstIfCheck == true)
                    {
                        // Only the destination flagged gives base+2.
                        errCheck = 0x60006D00ul + 2;
                        errLevel = eErrLevel.err;
                    }
                    /// 4.4) それ以外   移動元、移動先ともに5.4yAr以下(5.Matrixは除く)以外の時
                    else
                    {
                        // Neither side flagged passes.
                        errCheck = 0;
                    }

                    /// 最終戻り値セット
                    if (errCheck == 0)
                    {
                        vErrInfo = VirtErrInfo.Success;
                        return VirtResult.SUCCESS;
                    }
                    else
                    {
                        // Every failure here is err level. The trace is written at LogLevel.Error
                        // with port locations and device names, but without the PrintCheckLog text
                        // used by the other checks.
                        Result = VirtResult.INVALID_DATA;
                        vErrInfo = new VirtErrInfo(errCheck, errLevel, "");
                        VirtLog.MgcTrace(ZalroDex.Common.LogLevel.Error, "Source HBA={0}(Location={1}, Device Name={2}), Destination HBA=#{3}(Location={4}, Device Name={5}).",
                                               ((SrcLHba != null) ? SrcLHba.Name : "-"), SrcPHba.Location, SrcPHba.DevName, DstPHba.PciNo, DstPHba.Location, DstPHba.DevName);
                        return Result;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions become EXCEPTION with ErrCodeException.
                    vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                    VirtLog.ExceptionTrace(e, "CheckHbaType()");
                    return VirtResult.EXCEPTION;
                }
            }
            #endregion
        }
    }
}
