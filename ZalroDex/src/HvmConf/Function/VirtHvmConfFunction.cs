/*
 * Carries out HVM configuration operations for a management client and supplies the input and
 * display rules its forms rely on. Most instance methods build an HVMAdapter from the configured
 * shell timeout and source IP, attach the caller's stop request and the secure settings for the
 * target address, and send one or more shell commands. Each failure becomes a VirtResult plus a
 * VirtErrInfo that carries a message number and the shell error text. Commands that run as HVM
 * tasks return a task number, and the caller's result then depends on polling that task until it
 * finishes, through either the EasyLpar result poll or the private GetHvmResult loop at the end.
 * The static members are stateless checks on typed keys and names, plus DandG lookup tables that
 * translate status codes in both directions. The duplicate checks walk every chassis and HVM in
 * the "All configuration" view and collect MACs or WWNs that occur on more than one LPAR.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Adapter.HVM;
using ZalroDex.Resource;

namespace ZalroDex.HvmConf.Function
{
    /// <summary>
    /// Apart from HvmDumpInterval, the class keeps no instance state. Every operation builds its
    /// own adapter and locals, so one instance can serve many calls or a fresh one can be made per
    /// call, as CheckRepeatedAll does for its list reads. The validators, key filters and lookup
    /// tables are static and need no instance at all.
    /// </summary>
    public class VirtHvmConfFunction
    {
        /// <summary>
        /// 情報メッセージトレース
        /// </summary>
        /// <param name="msg1"></param>
        /// <param name="msg2"></param>
        private void InfoTrace(string msg1, string msg2)
        {
            // msg1 and msg2 are joined with no separator. Callers pass VirtLog._FncLine() as msg1,
            // so each entry starts with its source tag. All three trace helpers write to the Srv
            // log type and differ only in level.
            ZalroDex.Common.VirtLog.Trace(LogType.Srv, LogLevel.Info, msg1 + msg2);
        }
        /// <summary>
        /// エラーメッセージトレース
        /// </summary>
        /// <param name="msg1"></param>
        /// <param name="msg2"></param>
        private void ErrTrace(string msg1, string msg2)
        {
            // Every failure path in the instance methods calls this before it fills vErrInfo, so
            // the log records the raw adapter status even when the caller only sees a message
            // number.
            ZalroDex.Common.VirtLog.Trace(LogType.Srv, LogLevel.Error, msg1 + msg2);
        }
        /// <summary>
        /// 警告メッセージトレース
        /// </summary>
        /// <param name="msg1"></param>
        /// <param name="msg2"></param>
        private void WarnTrace(string msg1, string msg2)
        {
            // Used where a step fails but the operation still counts as done, as when the
            // remaining-password value cannot be stored after a good login.
            ZalroDex.Common.VirtLog.Trace(LogType.Srv, LogLevel.Warning, msg1 + msg2);
        }
        /// <summary>
        /// Hvm IPの取得
        /// </summary>
        /// <param name="HVM_ObjID_or_Ip"></param>
        /// <returns></returns>
        private string GetHvmIp(string HVM_ObjID_or_Ip)
        {
            // Null or empty input returns "" without a lookup; callers treat "" as an invalid ID
            // or address.
            if (String.IsNullOrEmpty(HVM_ObjID_or_Ip))   return "";

            // The lookup order matters. An object ID known to the resource manager wins, and the
            // argument is read as an address only when that lookup gives nothing, so any value
            // registered as an ID resolves through its stored IP.
            CResource objResource = CResource.GetInstance;
            string strIp = objResource.GetHvmIpFromObjId(HVM_ObjID_or_Ip);

            if (String.IsNullOrEmpty(strIp))
            {
                // Only well-formed addresses are accepted in the fallback. Anything else keeps the
                // null or empty lookup result, which the IsNullOrEmpty checks in HvmLogin and
                // HvmLogout turn into INVALID_PARAM.
                if (VirtLib.isValidIP(HVM_ObjID_or_Ip))
                {
                    // 0拡張IPの縮小を行う
                    strIp = VirtLib.TrimIpZeroExtend(HVM_ObjID_or_Ip);
                }
            }
            return strIp;
        }
        /// <summary>
        /// 論理パーティション個数削除操作処理
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="LparNo"></param>
        /// <param name="ExeFlg"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult OprLparAddDel(CHvmData hvm, object objLparNo, HvmCnfFuncID ExeFlg, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            // Receives the shell reply text from the adapter. It is turned into detail for the
            // user, through GetShErrMsg, only when a command fails.
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            // vErrInfo starts as Success, so every SUCCESS return leaves a defined value. Each
            // failure path overwrites it before it returns.
            vErrInfo = VirtErrInfo.Success;
            string strState = "";

            try
            {
                // Add and remove use only the HVM address from hvm. Unlike the state changes in
                // CngLparSta, no cached LPAR status is checked first, so the HVM alone decides
                // whether the number is acceptable.
                string strIp = hvm.HvmIP;
                // objLparNo must hold a boxed int; any other type throws at this cast and the
                // method returns EXCEPTION.
                int intLparNo = (int)objLparNo;
                // ログイン処理
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                // The caller's stop request is handed to the adapter. Every adapter-based method
                // in this class follows the same three steps: create, attach the stop request,
                // apply the secure settings for the address.
                hvmAdapter.StopReq = StopReq;
                // Secure settings are looked up per target address, so each HVM is reached with
                // the settings stored for its own IP.
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));

                // 論理パーティション個数操作
                if (ExeFlg == HvmCnfFuncID.LparAdd)
                {
                    /// LPAR追加 ///
                    strState = "Add";
                    // Unlike the state changes, add takes no task number and no result poll
                    // follows, so the adapter's own result is final here.
                    RESULT = hvmAdapter.OprLparAdd(strIp, CResource.option.HvmShSrcIp, intLparNo, out strRetMsg);
                    if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + strState + " LparNo:" + intLparNo + " Status:" + RESULT);
                        // The LPAR number fills the message parameter, and the shell reply,
                        // reduced by GetShErrMsg, becomes the detail text. Add failures use
                        // MsgNo_00000701 and remove failures use MsgNo_00000702.
                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000701, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                        return RESULT;
                    }
                }
                else if(ExeFlg == HvmCnfFuncID.LparRemove)
                {
                    /// LPAR削除 ///
                    RESULT = hvmAdapter.OprLparRemove(strIp, CResource.option.HvmShSrcIp, intLparNo, out strRetMsg);
                    // strState is set after the remove call but before the trace below reads it,
                    // so the failure log still names the operation.
                    strState = "Remove";
                    if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + strState + " LparNo:" + intLparNo + " Status:" + RESULT);
                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000702, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                        return RESULT;
                    }
                    // The stored LPAR directory is deleted only after the HVM confirms the
                    // removal. A failed removal leaves it in place.
                    ZalroDex.Viewer.Function.VirtViewerFunction vf = new ZalroDex.Viewer.Function.VirtViewerFunction();
                    // Nothing returned by DeleteLparInfoDir is checked. Only an exception from it
                    // changes the result, to EXCEPTION, even though the HVM has already removed
                    // the LPAR by then.
                    vf.DeleteLparInfoDir(strIp, intLparNo);
                }
                else
                {
                    // Only LparAdd and LparRemove are accepted; other IDs return EXCEPTION with
                    // InternalError.
                    vErrInfo = VirtErrInfo.InternalError;
                    return ZalroDex.Common.VirtResult.EXCEPTION;
                }

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // Any exception ends up here, including a failed cast of objLparNo or a null hvm.
                // It is logged and reported as EXCEPTION with InternalError, so the caller never
                // sees it thrown.
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// 論理パーティション状態変更
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="LparNo"></param>
        /// <param name="CngStatus"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult CngLparSta(CHvmData hvm, object objLparNo, HvmCnfFuncID CngStatus, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            // strState serves both as the status text compared with the cached LPAR status and as
            // the label written to the log. For REACT and the boot-option cases it is only a
            // label.
            string strState = "";
            // Each adapter call below sets iTaskNo through its out parameter, so the result poll
            // after the switch always gets the number of the command just sent.
            int iTaskNo = -1;

            try
            {
                string strIp = hvm.HvmIP;
                // objLparNo must be a boxed int, as in OprLparAddDel. GetBootOrder passes
                // lpar.LparNo, which boxes to int and casts back without trouble.
                int intLparNo = (int)objLparNo;
                // 拡張領域イメージ
                int iBOpTimeout = 0;
                // ログイン処理
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));

                // 論理パーティション状態操作
                switch (CngStatus)
                {
                    // ACT is refused only when the cached status reads exactly "ACT". Any other
                    // cached text lets the command through, and the HVM decides, including when
                    // the cache is out of date.
                    case HvmCnfFuncID.LparAct:
                        // ACT無効？
                        strState = "ACT";
                        // The status check reads hvm.ListLpar[intLparNo - 1], so LPAR numbers are
                        // taken as starting at 1 and the list must hold them in number order; a
                        // number outside the list throws and the method returns EXCEPTION with
                        // InternalError.
                        if (hvm.ListLpar[intLparNo - 1].Status == strState)
                        {
                            // Activating an LPAR that the cached data already shows as ACT sends
                            // nothing to the HVM and returns NOT_READY, with vErrInfo still
                            // Success.
                            return ZalroDex.Common.VirtResult.NOT_READY;
                        }

                        /// 論理パーティションACT ///
                        RESULT = hvmAdapter.OprLparAct(strIp, CResource.option.HvmShSrcIp, intLparNo, out strRetMsg, out iTaskNo);
                        // When the adapter reports the command as failed, the method returns at
                        // once with that result. The task poll after the switch is skipped.
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + strState + " LparNo:" + intLparNo + " Status:" + RESULT);
                            // MsgNo_00000703 reports a failed ACT. The LPAR number is the message
                            // parameter, and GetShErrMsg extracts the detail from the shell reply.
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000703, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                            return RESULT;
                        }
                        break;

                    // DEACT mirrors ACT. The cached-status rule is the same, and a failed command
                    // reports MsgNo_00000704.
                    case HvmCnfFuncID.LparDeact:
                        // DEACT無効？
                        strState = "DEACT";
                        // Same rule as for ACT: an LPAR already cached as DEACT is not sent the
                        // command, and NOT_READY comes back with no error info.
                        if (hvm.ListLpar[intLparNo - 1].Status == strState)
                        {
                            return ZalroDex.Common.VirtResult.NOT_READY;
                        }

                        /// 論理パーティションDEACT ///
                        RESULT = hvmAdapter.OprLparDeact(strIp, CResource.option.HvmShSrcIp, intLparNo, out strRetMsg, out iTaskNo);
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + strState + " LparNo:" + intLparNo + " Status:" + RESULT);
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000704, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                            return RESULT;
                        }
                        break;

                    // REACT has no state precheck and is sent whatever the cached status is.
                    case HvmCnfFuncID.LparReact:
                        /// 論理パーティションReACT ///
                        strState = "REACT";
                        // REACT reports MsgNo_00000705 on failure. Like every case that breaks out
                        // of the switch, it still needs the result poll to count as done.
                        RESULT = hvmAdapter.OprLparReact(strIp, CResource.option.HvmShSrcIp, intLparNo, out strRetMsg, out iTaskNo);
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + strState + " LparNo:" + intLparNo + " Status:" + RESULT);
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000705, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                            return RESULT;
                        }
                        break;

                    case HvmCnfFuncID.LparAct_GetBootDevice:
                        /// 論理パーティションACT ///
                        strState = "GET BOOT ACT";
                        // The boot-option activation gets its own wait budget and reports the part
                        // it used in iBOpTimeout. The later result poll subtracts that from 1200,
                        // so both steps share one budget. For example, if 300 is used here, 900 is
                        // left for GetHvmResult.
                        RESULT = hvmAdapter.OprLparAct_BootOpt(
                                    strIp, 
                                    CResource.option.HvmShSrcIp, 
                                    intLparNo, 
                                    "GetBootDevice", 
                                    1000, 
                                    1200, 
                                    out iBOpTimeout,
                                    out strRetMsg,
                                    out iTaskNo);
                        // Both boot-device variants report a failed command as MsgNo_00000714.
                        // GetBootOrder uses the same number when the later EFI or iSCSI refresh
                        // fails.
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + ((HvmCnfFuncID.LparAct_GetBootDevice).ToString()) + " LparNo:" + intLparNo + " Status:" + RESULT);
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000714, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                            return RESULT;
                        }
                        break;

                    // Differs from the case above only in the option keyword sent, which also asks
                    // for iSCSI data. GetBootOrder picks this case when both iSCSI facilities are
                    // enabled.
                    case HvmCnfFuncID.LparAct_GetBootDeviceAndiSCSI:
                        /// 論理パーティションACT(Boot Opt&iSCSIsbmopt指定) ///
                        strState = "GET BOOT ACT";
                        // Takes the same 1000 and 1200 arguments as the plain boot-device case, so
                        // the shared wait budget works the same way here.
                        RESULT = hvmAdapter.OprLparAct_BootOpt(
                                    strIp, 
                                    CResource.option.HvmShSrcIp, 
                                    intLparNo, 
                                    "GetBootDeviceAndiSCSIData", 
                                    1000, 
                                    1200, 
                                    out iBOpTimeout, 
                                    out strRetMsg,
                                    out iTaskNo);
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + ((HvmCnfFuncID.LparAct_GetBootDevice).ToString()) + " LparNo:" + intLparNo + " Status:" + RESULT);
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000714, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                            return RESULT;
                        }
                        break;

                    case HvmCnfFuncID.LparAct_SetBootOrder:
                        // DEACT無効？
                        strState = "DEACT";
                        // Setting the boot order is the reverse of the ACT case: it is only
                        // allowed while the LPAR is cached as DEACT, and any other status is
                        // reported as MsgNo_00000718.
                        if (hvm.ListLpar[intLparNo - 1].Status != strState)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + ((HvmCnfFuncID.LparAct_SetBootOrder).ToString()) + " LparNo:" + intLparNo + " Status:" + RESULT);
                            // This refusal carries no shell text, because no command was sent.
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000718, eErrLevel.err, new object[] { (intLparNo) });
                            return VirtResult.NOT_READY;
                        }

                        /// 論理パーティションACT ///
                        RESULT = hvmAdapter.OprLparAct_BootOpt(
                                    strIp, 
                                    CResource.option.HvmShSrcIp, 
                                    intLparNo, 
                                    "SetBootOrder", 
                                    1000, 
                                    1200, 
                                    out iBOpTimeout, 
                                    out strRetMsg,
                                    out iTaskNo);
                        // A failed boot-order command reports MsgNo_00000717. This is a different
                        // number from MsgNo_00000718, which is used above for the wrong cached
                        // state.
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + ((HvmCnfFuncID.LparAct_SetBootOrder).ToString()) + " LparNo:" + intLparNo + " Status:" + RESULT);
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000717, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                            return RESULT;
                        }
                        break;

                    // Only the five LPAR operations above are accepted; any other function ID
                    // returns INVALID_PARAM without contacting the HVM.
                    default:
                        return ZalroDex.Common.VirtResult.INVALID_PARAM;
                }

                // 結果確認（状態変更のみ有効）
                ZalroDex.EasyLpar.Function.VirtEasyLparFunction ExeEz = new ZalroDex.EasyLpar.Function.VirtEasyLparFunction();
                // Every branch that reaches this point has sent an asynchronous command, and
                // iTaskNo holds its task number. Success here means the HVM finished the task, not
                // just that it accepted it. For plain ACT, DEACT and REACT, iBOpTimeout stays 0,
                // so the full 1200 is available.
                RESULT = ExeEz.GetHvmResult(strIp, iTaskNo, 1000, 1200 - iBOpTimeout, out vErrInfo, StopReq);
                // The poll's own vErrInfo goes to the caller unchanged, on success and on failure
                // alike. This method adds only a log line.
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS )
                {
                    ErrTrace(VirtLog._FncLine(), "The LPAR Statas Check failed. ChgStatus:" + strState + " LparNo:" + intLparNo + " Status:" + RESULT);
                    return RESULT;
                }

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // Also reached when intLparNo lies outside hvm.ListLpar in one of the cases that
                // check the cached status first.
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Seven fixed labels, each mapped to an integer. The dictionary uses the default ordinal
        /// string comparer, so a lookup must use the exact label text, including case and spaces.
        /// An unknown label makes the indexer throw KeyNotFoundException. Because the field is
        /// public, static and not read-only, any change made to it is seen by every user in the
        /// process.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, int> CanEnableTime = new System.Collections.Generic.Dictionary<string, int>()
        {
              {"Get CancelEnable Time",   10}
            , {"Opr CancelEnable Time",   10}
            , {"Commit CancelEnable Time",60} 
            , {"Update CancelEnable Time",10} 
            , {"EFI CancelEnable Time",   60}
            , {"Recovery CancelEnable Time"  ,15} 
            , {"Save CancelEnable Time"  ,15} 
        };


        /// <summary>
        /// 論理パーティション時刻調整
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="LparNo"></param>
        /// <param name="CngStatus"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult AdjustLpar(CHvmData hvm, object objLparNo, HvmCnfFuncID CngStatus, string AdjustMode, string AdjustZone, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            // Set by OprLPARTimeAdjust and then handed to the result poll.
            int iTaskNo = -1;

            try
            {
                string strIp = hvm.HvmIP;
                // As in the other LPAR operations, objLparNo must hold a boxed int. Anything else
                // throws here and the method returns EXCEPTION.
                int intLparNo = (int)objLparNo;
                string strState = "";
                // 拡張領域イメージ
                int iBOpTimeout = 0;
                // strAdjust and strTimeZone are worked out before the adapter exists. A null
                // AdjustMode makes the first Equals call throw, so the method returns EXCEPTION
                // before any adapter is created.
                string strAdjust = "";
                string strTimeZone = "";

                // The display label chooses the keyword sent to the HVM. A label not matched here
                // leaves strAdjust empty, and that empty value is passed through unchanged.
                if (AdjustMode.Equals("HVM System Time"))
                {
                    // The labels are compared with exact, case-sensitive Equals, so "utc", or a
                    // label with a trailing space, matches none of the three modes.
                    strAdjust = "HVMSYS";
                }
                else if (AdjustMode.Equals("Specified Zone"))
                {
                    //LPAR ACT経過時間表示項目は、<Time Zone>が選択されていた場合、(GMT+8:00)から+8:00の能力値が他装置へ指定される仕様
                    strAdjust = "ZONE";
                    // The zone label is reduced to its offset, e.g. "(GMT+8:00)" becomes "+8:00".
                    // Other modes send an empty zone.
                    if (!String.IsNullOrEmpty(AdjustZone))
                    {
                        //下記の様に置換
                        strTimeZone = AdjustZone.Replace("(GMT", "");
                        // Only the text "(GMT" and every ")" are removed, and anything else in the
                        // label is kept. For example, "(GMT-5:00) East" would be sent as "-5:00
                        // East".
                        strTimeZone = strTimeZone.Replace(")", "");
                    }
                }
                else if (AdjustMode.Equals("UTC"))
                {
                    strAdjust = "UTC";
                }

                // ログイン処理
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));

                // LPARTimeAdjust
                switch (CngStatus)
                {
                    // LparAdjust is the only function ID accepted. Any other ID returns
                    // INVALID_PARAM before a command is sent.
                    case HvmCnfFuncID.LparAdjust:
                        // DEACT無効？
                        strState = "DEACT";
                        // Time adjustment is only allowed while the LPAR is cached as DEACT;
                        // otherwise nothing is sent and NOT_READY is returned with MsgNo_00000727.
                        if (hvm.ListLpar[intLparNo - 1].Status != strState)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + ((HvmCnfFuncID.LparAct_SetBootOrder).ToString()) + " LparNo:" + intLparNo + " Status:" + RESULT);
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000727, eErrLevel.err, new object[] { (intLparNo) });
                            return VirtResult.NOT_READY;
                        }

                        /// 論理パーティションTimeAdjust ///
                        RESULT = hvmAdapter.OprLPARTimeAdjust(
                                    strIp,
                                    CResource.option.HvmShSrcIp,
                                    intLparNo,
                                    strAdjust,
                                    strTimeZone, 
                                    out strRetMsg,
                                    out iTaskNo);
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR Statas change failed. ChgStatus:" + (HvmCnfFuncID.LparAct_SetBootOrder).ToString() + " LparNo:" + intLparNo + " Status:" + RESULT);
                            // MsgNo_00000727 covers both the wrong cached state and a failed
                            // command. Only this second case adds the shell text.
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000727, eErrLevel.err, new object[] { (intLparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                            return RESULT;
                        }
                        break;

                    default:
                        return ZalroDex.Common.VirtResult.INVALID_PARAM;
                }

                // 結果確認（状態変更のみ有効）
                ZalroDex.EasyLpar.Function.VirtEasyLparFunction ExeEz = new ZalroDex.EasyLpar.Function.VirtEasyLparFunction();
                // iBOpTimeout is never changed in this method, so the result poll always gets the
                // full 1200.
                RESULT = ExeEz.GetHvmResult(strIp, iTaskNo, 1000, 1200 - iBOpTimeout, out vErrInfo, StopReq);
                // As in CngLparSta, vErrInfo now comes from the poll and is passed on as it is.
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The LPAR Statas Check failed. ChgStatus:" + strState + " LparNo:" + intLparNo + " Status:" + RESULT);
                    return RESULT;
                }

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }
        
        /// <summary>
        /// ブート順序情報リフレッシュ実行
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="SelLpar"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetBootOrder(CHvmData hvm, Dictionary<int, string> SelLpar, out  ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Holds one entry per selected LPAR number. Each entry is a two-element array of EFI
            // boot path and update time, and the whole dictionary is sent to the cache on every
            // write.
            Dictionary<int, string[]> dicDBPathInfo = new Dictionary<int, string[]>();
            // Collects the iSCSI data paths of the LPARs processed so far in this call. It starts
            // empty and is never seeded from SelLpar.
            Dictionary<int, string> dicISCSIPath = new Dictionary<int, string>();

            try
            {
                // 論理パーティション情報リフレッシュ分ループ
                foreach (int intLpargetNo in SelLpar.Keys)
                {
                    // Because every selected number is seeded with empty strings, each cache write
                    // below also carries entries for LPARs not yet processed. For SelLpar {1, 3},
                    // the write after LPAR 1 sends LPAR 1 with its path and time, and LPAR 3 with
                    // two empty strings.
                    dicDBPathInfo.Add(intLpargetNo, new string[] { "", "" });
                }

                if ((hvm == null) || (SelLpar == null))
                {
                    vErrInfo = VirtErrInfo.InternalError;
                    return ZalroDex.Common.VirtResult.INVALID_PARAM;
                }

                // サーバHVMIP
                string strIp = hvm.HvmIP;
                // A viewer-function helper, not the EasyLpar class that other methods hold under
                // the same name. It serves the EFI and iSCSI refresh calls and the two cache
                // writes.
                ZalroDex.Viewer.Function.VirtViewerFunction ExeEz = new ZalroDex.Viewer.Function.VirtViewerFunction();
                // iSCSI設定機能有効かどうか
                bool iScsiBootEnable = hvm.isFacEnable(FacilityName.iScsiBootSetting);
                // iSCSI Boot機能有効かどうか
                bool iScsiBootFacEnable = hvm.isFacEnable(FacilityName.iScsiBoot);
                foreach (CLparData lpar in hvm.ListLpar)
                {
                    // LPARs are processed in hvm.ListLpar order, not in SelLpar order. A selected
                    // number with no matching LPAR in the list is skipped silently.
                    if (SelLpar.ContainsKey(lpar.LparNo))
                    {
                        // iSCSI Boot機能
                        if (!iScsiBootEnable || !iScsiBootFacEnable)
                        {
                            // Boot Order取得
                            RESULT = CngLparSta(hvm, lpar.LparNo, HvmCnfFuncID.LparAct_GetBootDevice, out vErrInfo, StopReq);
                        }
                        else
                        {
                            // Both iSCSI facilities must be enabled before iSCSI data is requested
                            // along with the boot device; if either is off, only the boot device
                            // is requested. These calls go through CngLparSta, which sends the
                            // activation and waits for its task to finish. Neither boot-device
                            // case checks the cached LPAR status first.
                            RESULT = CngLparSta(hvm, lpar.LparNo, HvmCnfFuncID.LparAct_GetBootDeviceAndiSCSI, out vErrInfo, StopReq);
                        }

                        // The first LPAR that fails ends the whole refresh. LPARs already handled
                        // keep their updated paths and cache entries.
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "LPAR Status Change failed. LparNo:" + lpar.LparNo + " Status:" + RESULT);
                            return RESULT;
                        }

                        #region EFIリフレッシュ
                        /// EFIブート情報(path)取得
                        string strEFIPath = "";
                        // The EFI path is read only after the activation for this LPAR has
                        // completed, including its task poll inside CngLparSta.
                        RESULT = ExeEz.LparEfiBootRefresh(strIp, lpar.LparNo, out strEFIPath, out strRetMsg, StopReq);
                        if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The Get EFI Boot Device failed. LparNo:" + lpar.LparNo + " Status:" + RESULT);
                            // An EXCEPTION result maps to InternalError. Any other failure reports
                            // MsgNo_00000714 with the shell text, the same number used for a
                            // failed boot-device activation.
                            if (RESULT == ZalroDex.Common.VirtResult.EXCEPTION)
                            {
                                vErrInfo = VirtErrInfo.InternalError;
                            }
                            else
                            {
                                vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000714, eErrLevel.err, new object[] { (lpar.LparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                            }
                            return RESULT;
                        }

                        /// 論理パーティション情報クラスにEFIブート情報格納
                        SelLpar[lpar.LparNo] = strEFIPath;
                        // The path is stored in three places: as the value in the caller's SelLpar
                        // just above, on the LPAR object, and with a timestamp in dicDBPathInfo
                        // for the cache write. The caller therefore gets each processed LPAR's
                        // path back in the dictionary it passed in.
                        lpar.EfiBootOrderPath = strEFIPath;
                        // Uses local time in a fixed pattern. In .NET custom formats, '/' and ':'
                        // stand for the current culture's date and time separators.
                        lpar.EfiPathUpdateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        dicDBPathInfo[lpar.LparNo] = new string[] { lpar.EfiBootOrderPath, lpar.EfiPathUpdateTime };

                        // rslt holds only the cache-write result. It is kept apart from RESULT, so
                        // the outcome of the earlier steps is replaced only if the write fails.
                        ZalroDex.Common.VirtResult rslt = new ZalroDex.Common.VirtResult();
                        rslt = ZalroDex.Common.VirtResult.SUCCESS ;

                        // Boot Path情報 -> 任意Hvmキャッシュへ格納
                        rslt = ExeEz.SetBootOrderPath(hvm.HvmIP, dicDBPathInfo, out strRetMsg);
                        // A failed cache write ends the refresh with MsgNo_00000715 and no shell
                        // text. By then the new path is already stored on the LPAR object and in
                        // SelLpar.
                        if ((RESULT == ZalroDex.Common.VirtResult.SUCCESS) && (rslt != ZalroDex.Common.VirtResult.SUCCESS))
                        {
                            RESULT = rslt;
                            ErrTrace(VirtLog._FncLine(), "The Get EFI Boot Device failed. Status:" + RESULT);
                            vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000715, eErrLevel.err);
                            return RESULT;
                        }
                        #endregion

                        // The iSCSI refresh runs only when both facilities are enabled, the same
                        // condition that chose the iSCSI activation above.
                        if (iScsiBootEnable)
                        {
                            // iSCSIを使用しているか
                            if (iScsiBootFacEnable)
                            {
                                /// iSCSIリフレッシュ
                                string strBootopt = "";
                                RESULT = ExeEz.LpariSCSIRefresh(strIp, lpar.LparNo, out strBootopt, out strRetMsg, StopReq);
                                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                                {
                                    ErrTrace(VirtLog._FncLine(), "The Get iSCSI Data failed. LparNo:" + lpar.LparNo + " Status:" + RESULT);
                                    if (RESULT == ZalroDex.Common.VirtResult.EXCEPTION)
                                    {
                                        vErrInfo = VirtErrInfo.InternalError;
                                    }
                                    else
                                    {
                                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000714, eErrLevel.err, new object[] { (lpar.LparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                                    }
                                    return RESULT;
                                }
                                /// 論理パーティション情報クラスにiSCSIブート情報格納
                                lpar.iSCSIDataPath = strBootopt;
                                // dicISCSIPath only gains LPARs as they are processed, so each
                                // write sends every iSCSI path gathered so far in this call.
                                dicISCSIPath.Add(lpar.LparNo, lpar.iSCSIDataPath);

                                // As with the EFI write, a failure here reports MsgNo_00000715,
                                // after the LPAR object already holds the new iSCSI path.
                                rslt = ExeEz.SetiSCSIDataPath(hvm.HvmIP, dicISCSIPath, out strRetMsg);
                                if (rslt != ZalroDex.Common.VirtResult.SUCCESS)
                                {
                                    RESULT = rslt;
                                    ErrTrace(VirtLog._FncLine(), "The Get iSCSI Data failed. Status:" + RESULT);
                                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000715, eErrLevel.err);
                                    return RESULT;
                                }
                            }
                        }
                    }
                }

                // Reaching here means every selected LPAR found in hvm.ListLpar was refreshed. A
                // selection that matches no LPAR also returns SUCCESS, and no command is sent.
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                RESULT = ZalroDex.Common.VirtResult.EXCEPTION;
                return RESULT;
            }
        }

        /// <summary>
        /// 日付／時刻情報リフレッシュ実行
        /// </summary>
        /// <param name="hvm"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult DateAndTimeRefresh(CHvmData hvm, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            try
            {
                // サーバHVMIP
                string strIp = hvm.HvmIP;
                // No adapter is created here. The viewer helper does the shell work, using hvm's
                // own address and the caller's stop request, and this method only maps the outcome
                // to an error code.
                ZalroDex.Viewer.Function.VirtViewerFunction ExeEz = new ZalroDex.Viewer.Function.VirtViewerFunction();
                
                #region DateTimeリフレッシュ
                // Refreshes the date and time settings of this HVM into hvm. Any failure other
                // than an exception is reported as MsgNo_00000670 with the shell error text.
                RESULT = ExeEz.DateAndTimeRefresh(hvm.HvmIP, hvm, out strRetMsg, false, StopReq);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get DateAndTime failed. Status:" + RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000670, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }


                #endregion
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // Unlike a shell failure, an exception gets no message number of its own and
                // becomes InternalError.
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                RESULT = ZalroDex.Common.VirtResult.EXCEPTION;
                return RESULT;
            }
        }

        /// <summary>
        /// CPUグループ個数削除操作処理
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="GrpNo"></param>
        /// <param name="ExeFlg"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult OprCpuGrpAddDel(CHvmData hvm, object objGrpNo, HvmCnfFuncID ExeFlg, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string strState = "";
            // Both add and remove return a task number, unlike LPAR add and remove in
            // OprLparAddDel.
            int iTaskNo = -1;

            try
            {
                string strIp = hvm.HvmIP;
                // objGrpNo must be a boxed int. The error messages below show the boxed value
                // itself, while the traces use the cast copy.
                int intGrpNo = (int)objGrpNo;

                // ログイン処理
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));

                // Only CpuGrpAdd and CpuGrpDel are accepted; any other ID returns EXCEPTION with
                // InternalError without contacting the HVM.
                if (ExeFlg == HvmCnfFuncID.CpuGrpAdd)
                {
                    /// CPUグループ追加 ///
                    strState = "Add";
                    RESULT = hvmAdapter.OprPrcGrpAdd(strIp, CResource.option.HvmShSrcIp, intGrpNo, out strRetMsg, out iTaskNo);
                    if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The CPU Group Statas change failed. ChgStatus:" + strState + " GrpNo:" + intGrpNo + " Status:" + RESULT);
                        // MsgNo_00000706 reports a failed add and MsgNo_00000707 a failed remove.
                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000706, eErrLevel.err, new object[] { (objGrpNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                        return RESULT;
                    }
                }
                else if (ExeFlg == HvmCnfFuncID.CpuGrpDel)
                {
                    /// CPUグループ削除 ///
                    RESULT = hvmAdapter.OprPrcGrpRemove(strIp, CResource.option.HvmShSrcIp, intGrpNo, out strRetMsg, out iTaskNo);
                    // As in OprLparAddDel, strState is set after the call but before the trace
                    // reads it.
                    strState = "Remove";
                    if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The CPU Group Statas change failed. ChgStatus:" + strState + " GrpNo:" + intGrpNo + " Status:" + RESULT);
                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000707, eErrLevel.err, new object[] { (objGrpNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                        return RESULT;
                    }
                }
                else
                {
                    vErrInfo = VirtErrInfo.InternalError;
                    return ZalroDex.Common.VirtResult.EXCEPTION;
                }

                ZalroDex.EasyLpar.Function.VirtEasyLparFunction ExeEz = new ZalroDex.EasyLpar.Function.VirtEasyLparFunction();
                // Add and remove both run as HVM tasks, so success requires the task result as
                // well as the command acceptance.
                RESULT = ExeEz.GetHvmResult(strIp, iTaskNo, 1000, 1200, out vErrInfo, StopReq);
                // The poll gets the full budget here, because no earlier step uses part of it.
                // vErrInfo comes back from the poll as it is.
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The CPU Group Statas Check failed. ChgStatus:" + strState + " GrpNo:" + intGrpNo + " Status:" + RESULT);
                    return RESULT;
                }


                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// USB割当変更
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="LparNo"></param>
        /// <param name="pPicNo"></param>
        /// <param name="AssignMode"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult CngUsbAssign(CHvmData hvm, int LparNo, string pPicNo, PciAssin AssignMode, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            try
            {
                // Only the USB assignment on the HVM changes. The cached LPAR and device data in
                // hvm are read for the scan below but never updated.
                string strIp = hvm.HvmIP;
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                // In the attach scan below, the physical USB dictionary is indexed by PhyPortID
                // only for logical devices in state R, because && stops at the first false test. A
                // missing port ID therefore throws only for those devices, and the call then
                // returns EXCEPTION.
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));

                // Before assigning, any defined LPAR whose logical USB is in state "R" on the same
                // physical PCI number is detached, so only one LPAR holds the device. Other
                // assignment states are not touched.
                if (AssignMode == PciAssin.Attach)
                {
                    /// PCIデバイスの排他のため全LPARのUSB(論理デバイス)の状態を確認し割り当て中のLPARがあればDetachを行う ///
                    /// 一時的な対応につき、只今割り当てステータスが R となっている場合のみの対応
                    ///
                    // 物理PCIのDictionary取得
                    Dictionary<string, CPhyUSBData> pDicPhyusb = hvm.GetPhyUsbDictionary();
                    // LPAR-Listループ
                    foreach (CLparData objLpar in hvm.ListLpar)
                    {
                        // LPAR定義あり？
                        if (objLpar.Defined == true)
                        {
                            // 論理デバイス-Listループ
                            foreach (CLogUSBData objLogical in objLpar.ListLUsb)
                            {
                                // 対象物理デバイスで割り当て中？
                                if ((objLogical.AssignStatus == "R") && (pDicPhyusb[objLogical.PhyPortID].PciNo == pPicNo))
                                {
                                    // 割り当てクリア
                                    RESULT = hvmAdapter.SetLparPci(strIp, CResource.option.HvmShSrcIp, objLpar.LparNo, pDicPhyusb[objLogical.PhyPortID].PciNo, "Detach", out strRetMsg);
                                    // The first failed detach stops the call. Detaches already
                                    // done are not undone, and the requested assignment is not
                                    // attempted.
                                    if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                                    {
                                        // A failed detach reports MsgNo_00000721 with the number
                                        // of the LPAR being detached, which need not be the target
                                        // LPAR.
                                        ErrTrace(VirtLog._FncLine(), "The LPAR USB Detach failed1. Status:" + RESULT);
                                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000721, eErrLevel.err, new object[] { (objLpar.LparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                                        return RESULT;
                                    }
                                }
                            }
                        }
                    }
                }

                /// 指定したLPARへ割り当て
                RESULT = hvmAdapter.SetLparPci(strIp, CResource.option.HvmShSrcIp, LparNo, pPicNo, AssignMode.ToString(), out strRetMsg);
                // The target LPAR is not left out of the scan. If it already holds the device in
                // state R, it is detached and then assigned again. The enum name of AssignMode is
                // the keyword sent, so Attach sends "Attach".
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The LPAR USB " + AssignMode.ToString() + " failed2. Status:" + RESULT);

                    // The message number depends on the mode: MsgNo_00000722 for a failed assign,
                    // MsgNo_00000721 for every other mode.
                    if (AssignMode == PciAssin.Attach)
                    {
                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000722, eErrLevel.err, new object[] { (LparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    }
                    else
                    {
                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000721, eErrLevel.err, new object[] { (LparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    }
                    return RESULT;
                }

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// USB論理ポートリセット指示
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="LparNo"></param>
        /// <param name="pPicNo"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult CngUsbSetReset(CHvmData hvm, int LparNo, string pPicNo, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            try
            {
                // Unlike CngUsbAssign, no other LPAR is inspected. The reset goes only to the
                // given LPAR and PCI number.
                string strIp = hvm.HvmIP;
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));

                /// USBのポートリセットを行う ///
                RESULT = hvmAdapter.SetLparPci(strIp, CResource.option.HvmShSrcIp, LparNo, pPicNo, "Specify", out strRetMsg);
                // A single command is sent and its result is final. There is no task poll, and the
                // cached assignment state is not checked first.
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The LPAR USB Specify failed. Status:" + RESULT);
                    // MsgNo_00000735 with the LPAR number reports a failed reset.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000735, eErrLevel.err, new object[] { (LparNo) }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// システムメモリ割り当て情報一覧取得
        /// </summary>
        /// <param name="SysMemAlloc"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetSystemMemAlloc(CHvmData hvm, List<CMemAllocInfo> SysMemAlloc, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            try
            {

                // サーバHVMIP
                string strIp = hvm.HvmIP;
                // The caller's list is passed straight to the adapter, which fills it. This method
                // neither creates nor clears the list, so if it is reused across calls, the caller
                // must empty it.
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));
                
                // 戻り値にステータスをセットする
                RESULT = hvmAdapter.GetSystemMemAlloc(strIp, CResource.option.HvmShSrcIp, SysMemAlloc, out strRetMsg);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get system memory allocation failed. Status:" + RESULT);
                    // MsgNo_00000640 with the shell text reports a failed read. It has no message
                    // parameters.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000640, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }
               
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// システムログ情報一覧取得
        /// </summary>
        /// <param name="SysLogs"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetSystemLogs(CHvmData hvm, GetSysLogType LogType, List<CHvmSysLog> SysLogs, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            try
            {

                // サーバHVMIP
                string strIp = hvm.HvmIP;
                // Follows the same pattern as GetSystemMemAlloc. LogType selects which logs the
                // adapter reads, and the results go into the caller's SysLogs list.
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));

                // 戻り値にステータスをセットする
                RESULT = hvmAdapter.GetSystemLogs(strIp, CResource.option.HvmShSrcIp, LogType, SysLogs, out strRetMsg);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get system logs failed. Status:" + RESULT);
                    // MsgNo_00000790 is shared with the overload that writes to a file, so the
                    // message number alone does not tell which one failed.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000790, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }
                
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// システムログ情報一覧取得（HVMよりファイルへ出力）
        /// また、SVPで使われているロケールが日本語以外でもログファイル出力を可能にするためにShift_Jis形式
        /// を使用して出力している。
        /// </summary>
        /// <param name="HvmIp">HVM IPアドレス</param>
        /// <param name="LogType">ログ取得タイプ</param>
        /// <param name="OutputFilename">保存ファイル名</param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetSystemLogs(string HvmIp, GetSysLogType LogType, string OutputFilename, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            try
            {
                // SVPからログ取得
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                // This overload takes an address, not a CHvmData. It passes an empty string where
                // the list overload passes the configured source IP.
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                // Receives the whole log as one string. Nothing is parsed or split here.
                string HvmSysLog;

                // 戻り値にステータスをセットする
                RESULT = hvmAdapter.GetSystemLogs(HvmIp, "", LogType, out HvmSysLog, out strRetMsg);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get system logs failed. Status:" + RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000790, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }

                // ファイル出力
                string DirName = System.IO.Path.GetDirectoryName(OutputFilename);
                // Path.GetDirectoryName gives an empty string for a bare file name and null for a
                // null path. CreateDirectory throws on either, so such names end in EXCEPTION
                // before anything is written.
                if (!System.IO.Directory.Exists(DirName))
                {
                    System.IO.Directory.CreateDirectory(DirName);
                }

                // 取得したログを一括でWriteLineにより保存する
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(OutputFilename, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    // With append set to false, StreamWriter replaces any existing file, and
                    // WriteLine adds one line break after the log text. The using block closes the
                    // file even when writing throws.
                    sw.WriteLine(HvmSysLog);
                }

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // The exception log names both the address and the target file, so a failed write
                // can be traced to its path.
                VirtLog.ExceptionTrace(ex, "VirtHvmConfFunction.GetSystemLogs() : HvmIp=" + HvmIp + ", Filename=" + OutputFilename);
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Hvmオプション情報取得
        /// </summary>
        /// <param name="hvm"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetHvmOption(CHvmData hvm, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            try
            {

                // サーバHVMIP
                string strIp = hvm.HvmIP;
                // hvm is passed to the viewer helper along with its address. This method reads
                // nothing back from it and only maps the outcome to MsgNo_00000650 or
                // InternalError.
                ZalroDex.Viewer.Function.VirtViewerFunction ExeEz = new ZalroDex.Viewer.Function.VirtViewerFunction();

                #region HvmOptionリフレッシュ
                RESULT = ExeEz.HvmOptionRefresh(hvm.HvmIP, hvm, out strRetMsg, false, StopReq);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get HvmOptions failed. Status:" + RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000650, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;                    
                }
                #endregion
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// HVM状態情報取得(リフレッシュ入力)
        /// </summary>
        /// <param name="hvm"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetHvmStatusData(CHvmData hvm, out ZalroDex.Common.VirtErrInfo vErrInfo)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            try
            {
                // サーバHVMIPから筐体IDを取得する
                string strIp = hvm.HvmIP;
                CResource objResource = CResource.GetInstance;
                // The refresh is keyed by the object ID looked up from the IP, not by the IP
                // itself.
                string hvmID = objResource.GetHvmObjID(strIp);

                // リフレッシュ入力
                RESULT = objResource.HvmSysStatusRefresh(hvmID, hvm, out strRetMsg, true);
                // ERROR_RESPONSE, a shell error, gets its own message with the shell text
                // (MsgNo_00000731). Every other failure maps to MsgNo_00000732 without it.
                if (RESULT == ZalroDex.Common.VirtResult.ERROR_RESPONSE)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get HvmStatus failed. Status:" + RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000731, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }
                else if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get HvmStatus failed. Status:" + RESULT);
                    // This branch has no shell text to show, so the message carries no detail
                    // strings.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000732, eErrLevel.err, new object[] { });
                    return RESULT;
                }

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// HVM状態チェック方式変更
        /// </summary>
        /// <param name="hvm"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult ChkHvmStatusData(CHvmData hvm, out ZalroDex.Common.VirtErrInfo vErrInfo)
        {
            string strRetMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            try
            {
                // HVM状態情報チェック方式設定
                string strIp = hvm.HvmIP;
                // Unlike GetHvmStatusData, this call is keyed by the IP itself and is given the
                // caller's hvm.ListHvmStatus. Whatever that list holds at call time is what the
                // resource manager receives.
                CResource objResource = CResource.GetInstance;
                RESULT = objResource.ChkHvmSysStatus(strIp, hvm.ListHvmStatus, out strRetMsg, true);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Change HvmStatus failed. Status:" + RESULT);
                    // MsgNo_00000732 is the number GetHvmStatusData uses for failures other than a
                    // shell error, but here it carries the shell text.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000732, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }
                
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// エラー状態取得
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="ErrSta"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetErrHvmStatus(CHvmData hvm, List<CHvmStatusData> ErrSta, out ZalroDex.Common.VirtErrInfo vErrInfo)
        {
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string strMsg = "";

            try
            {
                // チェック方式取得する
                string strIp = hvm.HvmIP;
                // ErrSta is only appended to, never cleared, so entries already in the caller's
                // list stay and come first.
                CResource objResource = CResource.GetInstance;
                string hvmID = objResource.GetHvmObjID(strIp);

                // リフレッシュ入力
                RESULT = objResource.GetHvmSysStatus(hvmID, hvm, out strMsg);
                // The loop below scans hvm.ListHvmStatus after this call, so it relies on this
                // read having filled that list.
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get HvmStatus failed. Status:" + RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000732, eErrLevel.err, new object[] { });
                    return RESULT;
                }
                // エラー状態を見る
                foreach (CHvmStatusData item in hvm.ListHvmStatus)
                {
                    // Items with IsCheck set are skipped, so only items with IsCheck false are
                    // classified.
                    if (item.IsCheck == true)  continue;

                    // All comparisons ignore case. Item names not listed here are never reported,
                    // whatever their status.
                    switch(item.Name)
                    {
                        case "InternalPathLink":
                            // String.Compare with ignoreCase set returns 0 only for matching text.
                            // A null Status sorts before any string, so a missing status counts as
                            // an error here and in every case below. A null Name matches no case
                            // and is skipped.
                            if (String.Compare(item.Status, "Yes", true) != 0)
                            {
                                ErrSta.Add(item);
                            }
                            break;

                        // These three items must read No. Anything else, including Yes or an empty
                        // status, is reported.
                        case "CoD License Shortage":
                        case "CoD Available Cores Shortage":
                        case "Error Event Detected":
                            if (String.Compare(item.Status, "No", true) != 0)
                            {
                                ErrSta.Add(item);
                            }
                            break;

                        // These access and monitoring items must read Run. Any other value, such
                        // as Stop, is reported.
                        case "SVPAccess":
                        case "BSMAccess":
                        case "HAMonitor":
                        case "BMC":
                            if (String.Compare(item.Status, "Run", true) != 0)
                            {
                                ErrSta.Add(item);
                            }
                            break;

                        case "InternalPathConnect":
                            if (String.Compare(item.Status, "Success", true) != 0)
                            {
                                ErrSta.Add(item);
                            }
                            break;

                        // NTP counts as an error only when its status is none of Run, *, -, Stop,
                        // Sync or NoSync, so a stopped or unsynchronised NTP is not reported.
                        case "NTP":
                            // An NTP status outside the six accepted values, for example Error or
                            // an empty string, is reported.
                            if ((String.Compare(item.Status, "Run", true) != 0)
                                && (String.Compare(item.Status, "*", true) != 0)
                                && (String.Compare(item.Status, "-", true) != 0)
                                && (String.Compare(item.Status, "Stop", true) != 0)
                                && (String.Compare(item.Status, "Sync", true) != 0)
                                && (String.Compare(item.Status, "NoSync", true) != 0))
                            {
                                ErrSta.Add(item);
                            }
                            break;

                    }
                }
                // SUCCESS means the scan ran, not that nothing is wrong. The caller has to look at
                // ErrSta for entries.
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                // An exception here reports the same message number as a failed read, not
                // InternalError.
                vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000732, eErrLevel.err, new object[] { });
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// [Utility] - [Repeat Check]用の論理NIC割り当て情報取得
        /// </summary>
        /// <param name="LogNicList"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetLogNicInfoList(string HvmIP, out List<CLogNicInfoData> LogNicList, out ZalroDex.Common.VirtErrInfo vErrInfo)
        {
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string strMsg = "";
            // Assigned before the try so that the out parameter has a value on every path. The
            // resource call then replaces it with its own list.
            LogNicList = new List<CLogNicInfoData>();

            try
            {
                CResource objResource = CResource.GetInstance;
                // The list comes from the resource manager, not from an adapter created here, so
                // no stop request or secure settings are involved at this level.
                RESULT = objResource.GetLogNicInfoList(HvmIP, out LogNicList, out strMsg);
                // 論理NIC割り当て状態一覧取得メソッド
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get LogNicAssignList failed. Status:" + RESULT);
                    // MsgNo_00000753 is shared by all three Repeat Check list readers, for both
                    // failures and exceptions.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000753, eErrLevel.err, new object[] { });
                    return RESULT;
                }
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000753, eErrLevel.err, new object[] { });
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// [Utility] - [Repeat Check]用の論理NIC情報取得
        /// </summary>
        /// <param name="LogNicList"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetVNicAllMacList(string HvmIP, out List<CVnicAllMac> LogNicList, out ZalroDex.Common.VirtErrInfo vErrInfo)
        {
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string strMsg = "";
            LogNicList = new List<CVnicAllMac>();

            try
            {
                CResource objResource = CResource.GetInstance;
                // Each entry carries the HVM address, LPAR number, vNIC number and MAC, the four
                // fields the MAC duplicate checks copy out.
                RESULT = objResource.GetVNicAllMacList(HvmIP, out LogNicList, out strMsg);
                // 論理NIC割り当て状態一覧取得メソッド
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get LogNicAssignList failed. Status:" + RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000753, eErrLevel.err, new object[] { });
                    return RESULT;
                }
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000753, eErrLevel.err, new object[] { });
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }
        
        /// <summary>
        /// システムレポートのFC情報を取得
        /// </summary>
        /// <param name="LogFcList"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetLogFcHBAPortList(string HvmIP, out List<CLogHbaInfoData> LogFcList, out ZalroDex.Common.VirtErrInfo vErrInfo)
        {
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string strMsg = "";
            LogFcList = new List<CLogHbaInfoData>();

            try
            {
                // 論理FC割り当て状態一覧情報取得メソッドを使用すると、仮想ポートしか取れないので
                // 論理ポート一覧情報取得メソッドで出力データを「論理FC割り当て状態一覧情報」形式で作成
                CResource objResource = CResource.GetInstance;
                // Each returned port carries its WWPN, WWNN and the two Mg names, the four values
                // the WWN duplicate checks compare.
                RESULT = objResource.GetLogHbaPortDataList(HvmIP, out LogFcList, out strMsg);
                // 論理ポート一覧取得メソッド
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Get LogNicAssignList failed. Status:" + RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000753, eErrLevel.err, new object[] { });
                    return RESULT;
                }
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "");
                vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000753, eErrLevel.err, new object[] { });
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// HVMユーザ名チェック
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static bool isValidHVMID(string ID)
        {
            // The pattern allows an empty string, so an empty ID passes; the length is limited to
            // 16 characters.
            if (ValidHVMID.IsMatch(ID) == false) return false;
            // Both checks apply. A 17-character ID fails on length even if every character is
            // allowed, and "user 01" fails the pattern because a space is not in the set.
            if (16 < ID.Length) return false;
            return true;
        }
        /// <summary>
        /// The allowed characters are ASCII letters, digits and ~ @ # $ % + = _ . - [ ] ^. A null
        /// ID makes IsMatch throw ArgumentNullException instead of returning false.
        /// </summary>
        public static Regex ValidHVMID = new Regex(@"^[0-9a-zA-Z\~@#$%+=_.\-\[\]\^]*$");

        /// <summary>
        /// LPAR名キー入力チェック
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool isLparNameKey(char c)
        {
            // The ranges cover ASCII only, so accented and full-width letters are refused, even
            // though char.IsLetter would accept them.
            if (('0' <= c) && (c <= '9')) return true;
            if (('a' <= c) && (c <= 'z')) return true;
            if (('A' <= c) && (c <= 'Z')) return true;
            switch (c)
            {
                case '-':
                case '_':
                // (char)Keys.Back is the backspace character. Allowing it lets the user delete
                // while typing; every key filter below includes it for this reason.
                case (char)Keys.Back:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// For example, "lpar-01" passes, "1lpar" fails because it starts with a digit, and an
        /// empty name fails because the pattern needs a first letter. A null name makes IsMatch
        /// throw.
        /// </summary>
        public static bool isValidLparName(string Name)
        {
            // The name must start with a letter, followed only by letters, digits, '-' or '_',
            // with at most 31 characters in total.
            if (ValidLparName.IsMatch(Name) == false) return false;
            if (31 < Name.Length) return false;
            return true;
        }
        public static Regex ValidLparName = new Regex(@"^[a-zA-Z][0-9a-zA-Z\-_]*$");

        /// <summary>
        /// LPAR名重複チェック
        /// </summary>
        /// <param name="hvm"></param>
        /// <param name="ChkName"></param>
        /// <returns></returns>
        public static bool isDuplicatLparName(CHvmData hvm, string ChkName, ref int LparNo)
        {
            // "NO_NAME" always counts as free, so several LPARs can share it.
            if (ChkName == "NO_NAME") return true;

            // Returns true when no other LPAR uses the name. On a clash it returns false and
            // overwrites LparNo with the clashing LPAR's number: checking "web" for LPAR 2 while
            // LPAR 5 is named "web" gives false, with LparNo set to 5. The comparison is exact and
            // case-sensitive, only the first clash in list order is reported, and a null hvm
            // throws.
            foreach (CLparData lpar in hvm.ListLpar)
            {
                // The LPAR being renamed is skipped, so keeping its current name never counts as a
                // clash.
                if (lpar.LparNo == LparNo) continue;

                if (lpar.Name == ChkName)
                {
                    LparNo = lpar.LparNo;
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// テキストボックスキー入力チェックメソッド
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool isNumKey(char c)
        {
            // Only ASCII digits and backspace pass. '-', '.' and whitespace are refused, so
            // negative or decimal numbers cannot be typed.
            if ((c < '0') || ('9' < c))
            {
                if (c != (char)Keys.Back)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Accepts hex digits in either case plus backspace, unlike isiSCSIBootLunKey, which takes
        /// upper case only.
        /// </summary>
        public static bool isHexKey(char c)
        {
            if ((c < '0') || ('9' < c))
            {
                if ((c < 'a') || ('f' < c))
                {
                    if ((c < 'A') || ('F' < c))
                    {
                        if (c != (char)Keys.Back)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Only digits, '.' and backspace are let through; the layout of the address is not checked
        /// here.
        /// </summary>
        public static bool isIPAddress(char c)
        {
            if ((c < '0') || ('9' < c))
            {
                switch (c)
                {
                    case (char)Keys.Back:
                    case '.':
                        return true;
                    default:
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Accepts exactly the set that isLparNameKey accepts, so a change to that filter changes
        /// this one too.
        /// </summary>
        public static bool isStrKey(char c)
        {
            return isLparNameKey(c);
        }
        /// <summary>
        /// Accepts letters, digits, '-', '.', ':' and backspace. '_' is refused here, although
        /// isLparNameKey allows it.
        /// </summary>
        public static bool isiSCSINameKey(char c)
        {
            if (('0' <= c) && (c <= '9')) return true;
            if (('a' <= c) && (c <= 'z')) return true;
            if (('A' <= c) && (c <= 'Z')) return true;
            switch (c)
            {
                case '-':
                case '.':
                case ':':
                case (char)Keys.Back:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Every printable ASCII character except the space passes, because the cases below cover
        /// all 32 ASCII punctuation marks. Non-ASCII characters and control keys other than
        /// backspace are refused.
        /// </summary>
        public static bool isSpaceNGKey(char c)
        {
            if (('0' <= c) && (c <= '9')) return true;
            if (('a' <= c) && (c <= 'z')) return true;
            if (('A' <= c) && (c <= 'Z')) return true;
            switch (c)
            {
                case (char)Keys.Back:
                case '!':
                case '\"':
                case '#':
                case '$':
                case '%':
                case '&':
                case '\'':
                case '(':
                case ')':
                case '=':
                case '~':
                case '|':
                case '{':
                case '}':
                case '_':

                case '?':
                case '*':
                case '`':
                case '+':
                case '>':
                case '<':
                case ',':
                case '.':
                case '/':
                case '\\':
                case ':':
                case '[':
                case ']':
                case ';':
                case '@':
                case '^':
                case '-':
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Hexadecimal is accepted in upper case only, plus '-'.
        /// </summary>
        public static bool isiSCSIBootLunKey(char c)
        {
            if (('0' <= c) && (c <= '9')) return true;
            if (('A' <= c) && (c <= 'F')) return true;
            switch (c)
            {
                case '-':
                case (char)Keys.Back:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// LPAR割当能力表示用CPUキー制御用
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool isLogCpuKey(char c)
        {
            // Only digits and the letter A in either case are accepted.
            if (('0' <= c) && (c <= '9')) return true;
            switch (c)
            {
                case 'A':
                case 'a':
                case (char)Keys.Back:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 論理パーティション状態名称変更(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgLparSta_DToG(string key)
        {
            // All the converters below share this shape: null and "" give "", a value found in the
            // table is translated, and any other value comes back unchanged. Calling ToString() on
            // a string returns the string itself.
            if (key == null)            return "";
            if (key.ToString() == "")   return "";

            // These lookups are exact and case-sensitive. A value not in the table comes back
            // unchanged, and null or empty returns "".
            DandG data = LparSta_DandG.Find(x => (x.D == key.ToString()));
            if (data == null)   return key.ToString();

            return data.G;
        }
        /// <summary>
        /// "ACT" becomes "Act" and "FAILURE" becomes "Failure", while an unlisted value such as
        /// "UNKNOWN" passes through as it is. The reverse direction matches on G and returns D, so
        /// "Deact" gives "DEACT".
        /// </summary>
        private static List<DandG> LparSta_DandG = new List<DandG>
        {
            new DandG { D="ACT",           G="Act"},
            new DandG { D="DEACT",         G="Deact"},
            new DandG { D="FAILURE",       G="Failure"}
        };

        /// <summary>
        /// 論理パーティション状態名称変更(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgLparSta_GtoD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = LparSta_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }

        /// <summary>
        /// 装置の状態変更(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgOnOff_DToG(string key)
        {
            if (key == null)            return "";
            if (key.ToString() == "")   return "";

            DandG data = OnOff_DandG.Find(x => (x.D == key.ToString()));
            if (data == null)   return key.ToString();

            return data.G;
        }
        /// <summary>
        /// "ON" and "OFF" become "Y" and "N", and "*" maps to itself in both directions.
        /// </summary>
        private static List<DandG> OnOff_DandG = new List<DandG>
        {
            new DandG { D="ON",   G="Y"},
            new DandG { D="OFF",  G="N"},
            new DandG { D="*",    G="*"}
        };

        /// <summary>
        /// 装置の状態変更(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgOnOff_GToD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = OnOff_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }
        /// <summary>
        /// 自動起動状態変更(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgAutoAct_DToG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = AutoAct_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// The table holds a single entry, so only "OFF" maps to "*" in one direction and "*" back
        /// to "OFF" in the other; every other value passes through unchanged.
        /// </summary>
        private static List<DandG> AutoAct_DandG = new List<DandG>
        {
            new DandG { D="OFF",    G="*"}
        };
        /// <summary>
        /// 自動起動状態変更(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgAutoAct_GToD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = AutoAct_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }

        /// <summary>
        /// 論理NICセグメント状態(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgVNicSegSta_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = VNicSegSta_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// Every entry maps a value to itself, so this converter returns its input unchanged,
        /// except that null becomes "".
        /// </summary>
        private static List<DandG> VNicSegSta_DandG = new List<DandG>
        {
            new DandG { D="S",    G="S"},
            new DandG { D="D",    G="D"},
            new DandG { D="A",    G="A"},
            new DandG { D="F",    G="F"},
            new DandG { D="*",    G="*"}
        };
        
        /// <summary>
        /// 論理NICポート状態状態(D->G)
        /// 対応リスト1.5.7.1.1 論理NICポート状態
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgVNicPortSta_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = VNicPortSta_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// Also an identity table: "U", "D", "E" and "-" come back as they are, and so does any
        /// unlisted value.
        /// </summary>
        private static List<DandG> VNicPortSta_DandG = new List<DandG>
        {
            new DandG { D="U",   G="U"},
            new DandG { D="D",   G="D"},
            new DandG { D="E",   G="E"},
            new DandG { D="-",   G="-"}
        };

        /// <summary>
        /// 論理FCポート状態状態(D->G)
        /// 対応リスト1.5.7.1.2 論理FCポート状態
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgVFCPortSta_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = VFCPortSta_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// Another identity table. The converter's only effect is to turn null into "".
        /// </summary>
        private static List<DandG> VFCPortSta_DandG = new List<DandG>
        {
            new DandG { D="A",    G="A"},
            new DandG { D="D",    G="D"},
            new DandG { D="C",    G="C"},
            new DandG { D="E",    G="E"}
        };

        /// <summary>
        /// VLANモード(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgVLANMode_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = VLANMode_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// VLANモード(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgVLANMode_GtoD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = VLANMode_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }
        /// <summary>
        /// "OFF" pairs with "Undefine", and "UnTagged" pairs with "Untagged", which differs from it
        /// only in case. "Tagged" and "*" map to themselves.
        /// </summary>
        private static List<DandG> VLANMode_DandG = new List<DandG>
        {
            new DandG { D="OFF",    G="Undefine"},
            new DandG { D="Tagged",    G="Tagged"},
            new DandG { D="UnTagged",    G="Untagged"},
            new DandG { D="*",    G="*"}
        };

        /// <summary>
        /// 無差別モード(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgPromiscuousMode_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = PromiscuousMode_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }

        /// <summary>
        /// 無差別モード(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgPromiscuousMode_GtoD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = PromiscuousMode_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }
        /// <summary>
        /// Every entry maps to itself, so both directions return their input, except that null
        /// becomes "".
        /// </summary>
        private static List<DandG> PromiscuousMode_DandG = new List<DandG>
        {
            new DandG { D="Restricted",    G="Restricted"},
            new DandG { D="Through",    G="Through"},
            new DandG { D="*",    G="*"}
        };

        /// <summary>
        /// LAN共用NIC状態NO(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgSharedNICNo_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = SharedNICNo_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// Only "V" changes, shown as "-"; the other numbers map to themselves.
        /// </summary>
        private static List<DandG> SharedNICNo_DandG = new List<DandG>
        {
            new DandG { D="*",    G="*"},
            new DandG { D="V",    G="-"},
            new DandG { D="1",    G="1"},
            new DandG { D="2",    G="2"},
            new DandG { D="3",    G="3"},
            new DandG { D="4",    G="4"},
            new DandG { D="5",    G="5"},
            new DandG { D="6",    G="6"}
        };

        /// <summary>
        /// LPAR間のパケット通過フィルタリング処理状態(D->G) 
        /// 値が１つの場合
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgInterLPARPacketFiltering_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = InterLPARPacketFiltering_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// LPAR間のパケット通過フィルタリング処理状態(G->D) 
        /// 値が１つの場合
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgInterLPARPacketFiltering_GtoD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = InterLPARPacketFiltering_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }
        /// <summary>
        /// Identity in both directions as well, including "Disable(ALL)" with its parentheses.
        /// </summary>
        private static List<DandG> InterLPARPacketFiltering_DandG = new List<DandG>
        {
            new DandG { D="Disable",    G="Disable"},
            new DandG { D="Enable",    G="Enable"},
            new DandG { D="Disable(ALL)",    G="Disable(ALL)"},
            new DandG { D="*",    G="*"}
        };

        /// <summary>
        /// PCIデバイススケジューリングモード状態(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgSchedulingMode_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = PCIDevSchedulingMode_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// Differs from the overload above only in appending "+" on request. A value missing from
        /// the table comes back without "+", even when bChange is set.
        /// </summary>
        public static string ChgSchedulingMode_DtoG(string key, bool bChange)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = PCIDevSchedulingMode_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            // With bChange set, a "+" is appended to the mapped value, e.g. "S" becomes "S+".
            if (bChange)    return data.G + "+";
            return data.G;
        }
        /// <summary>
        /// PCIデバイススケジューリングモード状態(G->D)
        /// 値が１つの場合
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgSchedulingMode_GtoD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            // The "+" entries map back to the plain letter, e.g. "D+" becomes "D". For the D->G
            // direction, Find returns the first match, so "D" always gives "D", never "D+".
            DandG data = PCIDevSchedulingMode_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }
        /// <summary>
        /// Each letter appears twice, plain and with "+". That is why the two directions differ: D
        /// to G finds the plain entry first, while G to D accepts both forms.
        /// </summary>
        private static List<DandG> PCIDevSchedulingMode_DandG = new List<DandG>
        {
            new DandG { D="E",   G="E"},
            new DandG { D="D",   G="D"},
            new DandG { D="S",   G="S"},
            new DandG { D="D",   G="D+"},
            new DandG { D="S",   G="S+"},
            new DandG { D="E",   G="E+"}
        };

        /// <summary>
        /// PCIデバイス状態(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgPciDevStatus_DtoG(string key)
        {
            // An empty key returns "" before the table is searched, which is the same text that
            // UnKnown and Normal map to.
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = PCIDevStatus_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// PCIデバイス状態(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgPciDevStatus_GtoD(string key)
        {
            if (key == null) return "";
            // Empty input returns "" here, before the table, so the two entries whose G is empty
            // are never reached through this method.
            if (key.ToString() == "") return "";

            DandG data = PCIDevStatus_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }

        /// <summary>
        /// Both UnKnown and Normal display as an empty string, so the G-&gt;D direction maps ""
        /// back to UnKnown, the first entry.
        /// </summary>
        private static List<DandG> PCIDevStatus_DandG = new List<DandG>
        {
            new DandG { D=DevStatus.UnKnown.ToString(),   G=""},
            new DandG { D=DevStatus.Normal.ToString(),   G=""},
            new DandG { D=DevStatus.Error.ToString(),   G="Isolated by failure"},
            new DandG { D=DevStatus.Removed.ToString(),   G="Physical Power Off"}
        };

        /// <summary>
        /// 論理パーティション/PCIデバイス状態(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgLparDevRemove_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = LparDevRemove_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// Error is not listed here, so its name passes through unchanged, unlike in
        /// PCIDevStatus_DandG, where it gets its own text.
        /// </summary>
        private static List<DandG> LparDevRemove_DandG = new List<DandG>
        {
            new DandG { D=DevStatus.UnKnown.ToString(),   G=""},
            new DandG { D=DevStatus.Normal.ToString(),   G=""},
            new DandG { D=DevStatus.Removed.ToString(),   G="Logical Power Off"}
        };

        /// <summary>
        /// NTP使用装置名称変更(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgNtpImport_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = NtpImport_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// "NONE" and "None" differ only in case. The other three entries map to themselves.
        /// </summary>
        private static List<DandG> NtpImport_DandG = new List<DandG>
        {
            new DandG() { D = "NONE",   G = "None" },
            new DandG() { D = "SVP",    G = "SVP"  },
            new DandG() { D = "BMC",    G = "BMC"  },
            new DandG() { D = "*",      G = "*"    }
        };

        /// <summary>
        /// NTP使用装置名称変更(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgNtpImport_GtoD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = NtpImport_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }

        /// <summary>
        /// NTPクライアント機能状態(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgNtpOption_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = NtpOption_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// "ON" and "OFF" become "Enable" and "Disable", while "SVP" and "*" are unchanged.
        /// </summary>
        private static List<DandG> NtpOption_DandG = new List<DandG>
        {
            new DandG() { D = "ON"  , G = "Enable"  },
            new DandG() { D = "OFF" , G = "Disable" },
            new DandG() { D = "SVP" , G = "SVP"     },
            new DandG() { D = "*"   , G = "*"       }
        };

        /// <summary>
        /// NTPクライアント機能状態(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgNtpOption_GtoD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = NtpOption_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }

        /// <summary>
        /// NTPサーバ状態(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgNtpServer_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = NtpServer_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// NONE is the only entry, so every other server name passes through unchanged in both
        /// directions.
        /// </summary>
        private static List<DandG> NtpServer_DandG = new List<DandG>
        {
            new DandG() { D = "NONE"  , G = "None" },

        };

        /// <summary>
        /// NTPサーバ状態(G->D)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgNtpServer_GtoD(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = NtpServer_DandG.Find(x => (x.G == key.ToString()));
            if (data == null) return key.ToString();

            return data.D;
        }

        /// <summary>
        /// 論理デバイス種別
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgDevType_DtoG(string key)
        {
            if (key == null) return "";
            if (key.ToString() == "") return "";

            DandG data = DevType_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// Single letters expand to device-kind names. There is no reverse converter, and an
        /// unlisted letter is returned as it is.
        /// </summary>
        private static List<DandG> DevType_DandG = new List<DandG>
        {
            new DandG() { D = "N",      G = "NIC"   },
            new DandG() { D = "U",      G = "USB"   },
            new DandG() { D = "F",      G = "FC"    },
            new DandG() { D = "S",      G = "SCSI"  }
        };

        /// <summary>
        /// PCIデバイス状態差異(D->G)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ChgPciDevDiff_DtoG(string key)
        {
            // Unlike the other converters, this one does not return early on empty input, so ""
            // reaches the table and becomes "Matched".
            if (key == null) return "";

            DandG data = PciDevDiff_DandG.Find(x => (x.D == key.ToString()));
            if (data == null) return key.ToString();

            return data.G;
        }
        /// <summary>
        /// "*" becomes "Unmatched". Any other non-empty value passes through unchanged.
        /// </summary>
        private static List<DandG> PciDevDiff_DandG = new List<DandG>
        {
            new DandG() { D = "",      G = "Matched"      },
            new DandG() { D = "*",     G = "Unmatched"    },
        };

        /// <summary>
        /// 指定MACアドレスが構成上の論理NICと重複していないかチェック
        /// </summary>
        /// <param name="MacAddress"></param>
        /// <param name="LogNicList"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult CheckRepeatedMacAddress(List<string> MacAddress, ref List<CVNicMacAllData> LogNicList, out VirtErrInfo Err)
        {
            // LogNicList is a ref parameter. Results are appended to whatever the caller passes,
            // and a null list is replaced by a new one that the caller then receives.
            if (LogNicList == null)
            {
                LogNicList = new List<CVNicMacAllData>();
            }

            // Err stays Success unless a list read fails. In that case it carries that read's
            // error info.
            Err = ZalroDex.Common.VirtErrInfo.Success;

            // Mac、WWN重複チェック基軸を使用しているかのフラグをVirtage.IniのKeyの値から取得する
            bool duplicateFlag = VirtInitialValue.GetBoolInitialValue("MAC or WWN Check Off", false);

            // チェックOFFの場合は何もしない
            if (duplicateFlag)
            {
                // When the key is absent the default false applies and the check runs.
                return VirtResult.SUCCESS;
            }

            // 検索時間計測仕込み
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            // 構成上の筐体一覧情報を取得する
            List<CChassisData> lstChassisData;
            // The duplicate checks have no try/catch. An exception from the viewer or list calls,
            // or a null list from them, reaches the caller instead of becoming EXCEPTION.
            VirtViewerFunction vf = new VirtViewerFunction();

            string viewName = "All configuration";
            // The view name "All configuration" selects every chassis and HVM under management. No
            // chassis at all returns INVALID_DATA, not SUCCESS.
            vf.GetChassisList(viewName, out lstChassisData);

            // 無かったらinvaliddata
            if (lstChassisData.Count == 0)
            {
                return VirtResult.INVALID_DATA;
            }

            // 筐体情報のループ
            foreach (ZalroDex.Viewer.Common.CChassisData objChassist in lstChassisData.OrderBy(c =>c.ID))
            {
                // 構成上のHVM一覧情報を取得する
                List<CHvmData> lstHvmData;
             
                // Chassis and HVMs are visited in ID order, so results are appended in that order.
                vf.GetHvmListAll(viewName, objChassist.ID, out lstHvmData);

                if (lstHvmData.Count == 0)
                {
                    continue;
                }

                foreach (CHvmData objHvmData in lstHvmData.OrderBy(h => h.ID))
                {
                    List<CVnicAllMac> notMatchList;

                   // Each HVM's list is read in turn, and the first failed read ends the whole
                   // check. Results from HVMs read earlier stay in LogNicList.
                   VirtResult res = GetVNicAllMacList(objHvmData.HvmIP, out notMatchList, out Err);

                    if (res != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        return res;
                    }

                    foreach (CVnicAllMac objNotMatch in notMatchList)
                    {

                        // Every MAC in the configuration is compared, including the LPARs that own
                        // the given addresses, so a caller checking addresses already in use will
                        // see their owners listed as well.
                        if (MacAddress.Contains(objNotMatch.MAC))
                        {
                            VirtLog.MmdTrace(LogLevel.Warning, "Check NG. IP: " + objNotMatch.HvmIP + " LPAR: " + objNotMatch.LparNo + " MAC: " + objNotMatch.MAC);

                            // A new entry is built rather than storing the list item, because the
                            // result type differs from the list type. Only these four fields are
                            // copied.
                            CVNicMacAllData addData = new CVNicMacAllData();
                            addData.HvmIP = objNotMatch.HvmIP;
                            addData.LparNo = objNotMatch.LparNo;
                            addData.VNicNum = objNotMatch.VNicNum;
                            addData.MAC = objNotMatch.MAC;
                            LogNicList.Add(addData);
                        }
                    }
                }
            }

            // SUCCESS is returned whether or not anything matched. Matches show up only as entries
            // in LogNicList.
            return VirtResult.SUCCESS;
        }
        /// <summary>
        /// 指定LPARのMACアドレスが他LPARと重複していないかチェック
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="LparNo"></param>
        /// <param name="LogNicList"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult CheckRepeatedMacAddress(string HvmIp, int LparNo, ref List<CVNicMacAllData> LogNicList, out VirtErrInfo Err)
        {
            if (LogNicList == null)
            {
                LogNicList = new List<CVNicMacAllData>();
            }

            Err = ZalroDex.Common.VirtErrInfo.Success;

            // Mac、WWN重複チェック基軸を使用しているかのフラグをVirtage.IniのKeyの値から取得する
            bool duplicateFlag = VirtInitialValue.GetBoolInitialValue("MAC or WWN Check Off", false);

            // チェックOFFの場合は何もしない
            if (duplicateFlag)
            {
                return VirtResult.SUCCESS;
            }

            // 検索時間計測仕込み
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            List<CVnicAllMac> LstReg;

            // This LPAR's own vNIC list is read from its HVM first. A failure here ends the check
            // before any other HVM is contacted.
            VirtResult res = GetVNicAllMacList(HvmIp, out LstReg, out Err);

            if (res != ZalroDex.Common.VirtResult.SUCCESS)
            {
                return res;
            }

            // If this LPAR has no set MACs, the list stays empty: every HVM is still read, but
            // nothing can match.
            List<string> lstMac = new List<string>();

            foreach (CVnicAllMac obj in LstReg)
            {
                // Only this LPAR's set MACs are collected; "*" marks an unset MAC and is never
                // compared.
                if (LparNo == obj.LparNo && obj.MAC != "*")
                {
					VirtLog.MmdTrace(LogLevel.Info, "Check moto. IP: " + obj.HvmIP + " LPAR: " + obj.LparNo + " MAC: " + obj.MAC);
                    lstMac.Add(obj.MAC);
                }
            }

            List<CChassisData> lstChassisData;
            VirtViewerFunction vf = new VirtViewerFunction();

            string viewName = "All configuration";
            vf.GetChassisList(viewName, out lstChassisData);

   

            // 無かったらinvaliddata
            if (lstChassisData.Count == 0)
            {
                return VirtResult.INVALID_DATA;
            }

            // 筐体情報のループ
            foreach (ZalroDex.Viewer.Common.CChassisData objChassist in lstChassisData.OrderBy(c => c.ID))
            {
                // 構成上のHVM一覧情報を取得する
                List<CHvmData> lstHvmData;
                
                vf.GetHvmListAll(viewName, objChassist.ID, out lstHvmData);

                if (lstHvmData.Count == 0)
                {
                    continue;
                }

                // HVMのループ
                foreach (CHvmData objHvmData in lstHvmData.OrderBy(h => h.ID))
                {

                    List<CVnicAllMac> notMatchList;

                    res = GetVNicAllMacList(objHvmData.HvmIP, out  notMatchList, out Err);

                    if (res != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        return res;
                    }

                    foreach (CVnicAllMac objNotMatch in notMatchList)
                    {
                        // 自分自身は除外
                        if (objNotMatch.HvmIP == HvmIp && objNotMatch.LparNo == LparNo)
                        {
                            // Only this one LPAR is left out, identified by HVM address and LPAR
                            // number together. Other LPARs on the same HVM are compared, and two
                            // vNICs of this LPAR that share a MAC are not reported.
                            continue;
                        }

                        // List<string>.Contains uses ordinal equality, so MAC text must match
                        // exactly, including letter case and separators.
                        if (lstMac.Contains(objNotMatch.MAC))
                        {
                            VirtLog.MmdTrace(LogLevel.Warning, "Check NG. IP: " + objNotMatch.HvmIP + " LPAR: " + objNotMatch.LparNo + " MAC: " + objNotMatch.MAC);
                            
                            CVNicMacAllData addData= new CVNicMacAllData();
                            addData.HvmIP = objNotMatch.HvmIP;
                            addData.LparNo = objNotMatch.LparNo;
                            addData.VNicNum = objNotMatch.VNicNum;
                            addData.MAC = objNotMatch.MAC;
                            LogNicList.Add(addData);
                        }
                    }
                }
            }

            sw.Stop();

            // Ticks divided by Stopwatch.Frequency gives seconds, e.g. 25,000,000 ticks at
            // 10,000,000 per second is 2.5 s.
            double time = (double)sw.ElapsedTicks / (double)System.Diagnostics.Stopwatch.Frequency;
            // The elapsed time is only logged and does not affect the result.
            VirtLog.Trace(LogType.Srv, LogLevel.Info, "No Loop sec: " + time);
            return ZalroDex.Common.VirtResult.SUCCESS;
        }
        /// <summary>
        /// 指定LPARのWWNが他LPARと重複していないかチェック
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="LparNo"></param>
        /// <param name="LogHbaList"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult CheckRepeatedHbaWWN(string HvmIp, int LparNo, ref List<CLogHbaInfoData> LogHbaList, out VirtErrInfo Err)
        {
            if (LogHbaList == null)
            {
                LogHbaList = new List<CLogHbaInfoData>();
            }

            Err = ZalroDex.Common.VirtErrInfo.Success;

            // Mac、WWN重複チェック基軸を使用しているかのフラグをVirtage.IniのKeyの値から取得する
            bool duplicateFlag = VirtInitialValue.GetBoolInitialValue("MAC or WWN Check Off", false);

            // チェックOFFの場合は何もしない
            if (duplicateFlag)
            {
                return VirtResult.SUCCESS;
            }

            // 検索時間計測仕込み
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            List<CLogHbaInfoData> LstReg;

            // Reads every logical FC port on this LPAR's HVM. Ports of other LPARs are filtered
            // out below.
            VirtResult res = GetLogFcHBAPortList(HvmIp, out LstReg, out Err);

            if (res != ZalroDex.Common.VirtResult.SUCCESS)
            {
                return res;
            }

            // dic is keyed by this LPAR's WWPNs, watchList will hold the WWPNs of foreign ports
            // that matched, and lstWWNName holds every set name of this LPAR's ports.
            Dictionary<string, CLogHbaInfoData> dic = new Dictionary<string, CLogHbaInfoData>();
            List<string> watchList = new List<string>();
            List<string> lstWWNName = new List<string>();

            // All four names of each port, WWPN, WWNN and the Mg pair, are collected unless set to
            // "*". dic keeps the first port seen for each WWPN, for use at the end.
            foreach (CLogHbaInfoData obj in LstReg)
            {
                if (LparNo == obj.LparNo)
                {
                    if (obj.WWPN != "*")
                    {
                        lstWWNName.Add(obj.WWPN);
                    }

                    if (obj.WWNN != "*")
                    {
                        lstWWNName.Add(obj.WWNN);
                    }
                    if (obj.MgWWPN != "*")
                    {
                        lstWWNName.Add(obj.MgWWPN);
                    }

                    if (obj.MgWWNN != "*")
                    {
                        lstWWNName.Add(obj.MgWWNN);
                    }

                    // Unlike the name list, dic has no "*" filter, so a port with an unset WWPN is
                    // stored under "*".
                    if (!dic.ContainsKey(obj.WWPN))
                    {
                        dic.Add(obj.WWPN, obj);
                    }
                }
            }

            List<CChassisData> lstChassisData;
            ZalroDex.Viewer.Function.VirtViewerFunction vf = new ZalroDex.Viewer.Function.VirtViewerFunction();

            string viewName = "All configuration";
            vf.GetChassisList(viewName, out lstChassisData);

            if (lstChassisData.Count == 0)
            {
                return VirtResult.INVALID_DATA;
            }


            // 筐体情報のループ
            foreach (ZalroDex.Viewer.Common.CChassisData objChassist in lstChassisData.OrderBy(c => c.ID))
            {
                // 構成上のHVM一覧情報を取得する
                List<CHvmData> lstHvmData;
                
                vf.GetHvmListAll(viewName, objChassist.ID, out lstHvmData);

                if (lstHvmData.Count == 0)
                {
                    continue;
                }

                // HVMのループ
                foreach (CHvmData objHvmData in lstHvmData.OrderBy(h => h.ID))
                {

                    List<CLogHbaInfoData> notMatchList;

                    // Every HVM in the view is read again, including this LPAR's own HVM, whose
                    // other LPARs are compared like any other.
                    res = GetLogFcHBAPortList(objHvmData.HvmIP, out  notMatchList, out Err);

                    if (res != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        return res;
                    }

                    foreach (CLogHbaInfoData objNotMatch in notMatchList)
                    {
                        // 自分自身は除外
                        if (objNotMatch.HvmIP == HvmIp && objNotMatch.LparNo == LparNo)
                        {
                            continue;
                        }

                        // A foreign port matches when any of its four names equals any name of
                        // this LPAR. The port is added once per matching port, and its WWPN is
                        // noted only once in watchList.
                        if (lstWWNName.Contains(objNotMatch.WWPN) || lstWWNName.Contains(objNotMatch.WWNN) || lstWWNName.Contains(objNotMatch.MgWWNN) || lstWWNName.Contains(objNotMatch.MgWWPN))
                        {
                            VirtLog.MmdTrace(LogLevel.Warning, "Repeated Error. HVM IP: " + HvmIp + "WWPN: " + objNotMatch.WWPN + "WWNN: " + objNotMatch.WWNN + "MgWWPN: " + objNotMatch.MgWWPN + "MgWWNN: " + objNotMatch.MgWWNN);

                            if (!watchList.Contains(objNotMatch.WWPN))
                            {
                                watchList.Add(objNotMatch.WWPN);
                            }
                            // Each match adds the list's port object itself, and a port is added
                            // once per match found.
                            LogHbaList.Add(objNotMatch);
                        }
                    }
                }
            }

            // After the scan, each noted WWPN is looked up in dic, the table of this LPAR's ports
            // keyed by WWPN, and any entry found is appended after the foreign ports.
            for (int i = 0; i < watchList.Count; i++)
            {
                // A port of this LPAR is appended only when a clash shares its WWPN. If this
                // LPAR's port has WWPN A and a foreign port with WWPN A matched, A is in dic and
                // that port follows. If the foreign port matched only through WWNN and has WWPN X,
                // X is not in dic and nothing is added.
                if (dic.ContainsKey(watchList[i]))
                {
                    LogHbaList.Add(dic[watchList[i]]);
                }
            }

            sw.Stop();

            double time = (double)sw.ElapsedTicks / (double)System.Diagnostics.Stopwatch.Frequency;
            VirtLog.Trace(LogType.Srv, LogLevel.Info, "No Loop sec: " + time);
            return ZalroDex.Common.VirtResult.SUCCESS;
        }

        /// <summary>
        /// 指定HVMのWWNが他HVMと重複していないかチェック
        /// </summary>
        /// <param name="HvmIp"></param>
        /// <param name="LogHbaList"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult CheckRepeatedHbaWWNAll(string HvmIp, ref List<CLogHbaInfoData> LogHbaList, out VirtErrInfo Err)
        {
            if (LogHbaList == null)
            {
                LogHbaList = new List<CLogHbaInfoData>();
            }

            Err = ZalroDex.Common.VirtErrInfo.Success;
            // Mac、WWN重複チェック基軸を使用しているかのフラグをVirtage.IniのKeyの値から取得する
            bool duplicateFlag = VirtInitialValue.GetBoolInitialValue("MAC or WWN Check Off", false);

            // チェックOFFの場合は何もしない
            if (duplicateFlag)
            {
                return VirtResult.SUCCESS;
            }

            // 検索時間計測仕込み
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            Dictionary<string, CLogHbaInfoData> dic = new Dictionary<string, CLogHbaInfoData>();
            List<string> watchList = new List<string>();

            List<CLogHbaInfoData> LstReg;

            // Reads all ports on the given HVM. Every one of them, whatever its LPAR, feeds the
            // name list and dic.
            VirtResult res = GetLogFcHBAPortList(HvmIp, out LstReg, out Err);

            if (res != ZalroDex.Common.VirtResult.SUCCESS)
            {
                return res;
            }

            List<string> lstWWNName = new List<string>();

            // Same as the single-LPAR check, but every port of the HVM is collected and only ports
            // on other HVMs are compared.
            foreach (CLogHbaInfoData obj in LstReg)
            {
                if (obj.WWPN != "*")
                {
                    lstWWNName.Add(obj.WWPN);
                }

                if (obj.WWNN != "*")
                {
                    lstWWNName.Add(obj.WWNN);
                }

                if (obj.MgWWPN != "*")
                {
                    lstWWNName.Add(obj.MgWWPN);
                }

                if (obj.MgWWNN != "*")
                {
                    lstWWNName.Add(obj.MgWWNN);
                }
                if (!dic.ContainsKey(obj.WWPN))
                {
                    dic.Add(obj.WWPN, obj);
                }
            }

            List<CChassisData> lstChassisData;
            ZalroDex.Viewer.Function.VirtViewerFunction vf = new ZalroDex.Viewer.Function.VirtViewerFunction();

            string viewName = "All configuration";
            vf.GetChassisList(viewName, out lstChassisData);

            if (lstChassisData.Count == 0)
            {
                return VirtResult.INVALID_DATA;
            }


            // 筐体情報のループ
            foreach (ZalroDex.Viewer.Common.CChassisData objChassist in lstChassisData.OrderBy(c => c.ID))
            {
                // 構成上のHVM一覧情報を取得する
                List<CHvmData> lstHvmData;
                
                vf.GetHvmListAll(viewName, objChassist.ID, out lstHvmData);

                if (lstHvmData.Count == 0)
                {
                    continue;
                }

                // HVMのループ
                foreach (CHvmData objHvmData in lstHvmData.OrderBy(h => h.ID))
                {

                    List<CLogHbaInfoData> notMatchList;

                    res = GetLogFcHBAPortList(objHvmData.HvmIP, out  notMatchList, out Err);

                    if (res != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        return res;
                    }

                    foreach (CLogHbaInfoData objNotMatch in notMatchList)
                    {
                        // 自分自身は除外
                        if (objNotMatch.HvmIP == HvmIp)
                        {
                            // Any port with the same HVM address is skipped, so clashes between
                            // LPARs of this HVM are not reported by this check.
                            continue;
                        }

                        if (lstWWNName.Contains(objNotMatch.WWPN) || lstWWNName.Contains(objNotMatch.WWNN) || lstWWNName.Contains(objNotMatch.MgWWNN) || lstWWNName.Contains(objNotMatch.MgWWPN))
                        {
                            if (!watchList.Contains(objNotMatch.WWPN))
                            {
                                watchList.Add(objNotMatch.WWPN);
                                
                            }
                            VirtLog.MmdTrace(LogLevel.Warning, "Repeated Error. HVM IP: " + HvmIp + "WWPN: " + objNotMatch.WWPN + "WWNN: " + objNotMatch.WWNN + "MgWWPN: " + objNotMatch.MgWWPN + "MgWWNN: " + objNotMatch.MgWWNN);

                            LogHbaList.Add(objNotMatch);
                        }
                    }
                }
            }

            // As in the single-LPAR check, a port of this HVM is appended only when some clash
            // shares its WWPN.
            for (int i = 0; i < watchList.Count; i++)
            {
                if (dic.ContainsKey(watchList[i]))
                {
                    LogHbaList.Add(dic[watchList[i]]);
                }
            }

            sw.Stop();

            double time = (double)sw.ElapsedTicks / (double)System.Diagnostics.Stopwatch.Frequency;
            VirtLog.Trace(LogType.Srv, LogLevel.Info, "No Loop sec: " + time);
            return ZalroDex.Common.VirtResult.SUCCESS;
        }
        /// <summary>
        /// Scans every HVM in the view once and reports each MAC and each WWN name that occurs more
        /// than once anywhere, with no target LPAR or HVM. Results are appended to the two ref
        /// lists, which are created if null.
        /// </summary>
        public ZalroDex.Common.VirtResult CheckRepeatedAll(ref List<CVNicMacAllData> LogNicList, ref List<CLogHbaInfoData> LogHbaList, out VirtErrInfo Err)
        {
            if (LogNicList == null)
            {
                LogNicList = new List<CVNicMacAllData>();
            }

            if (LogHbaList == null)
            {
                LogHbaList = new List<CLogHbaInfoData>();
            }

            Err = ZalroDex.Common.VirtErrInfo.Success;

            // Mac、WWN重複チェック基軸を使用しているかのフラグをVirtage.IniのKeyの値から取得する
            bool duplicateFlag = VirtInitialValue.GetBoolInitialValue("MAC or WWN Check Off", false);

            // チェックOFFの場合は何もしない
            if (duplicateFlag)
            {
                return VirtResult.SUCCESS;
            }

			System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
			sw.Start();

            List<CChassisData> lstChassisData;
            ZalroDex.Viewer.Function.VirtViewerFunction vf = new ZalroDex.Viewer.Function.VirtViewerFunction();
            // A separate instance serves the list reads; it behaves the same as calling them on
            // this one.
            VirtHvmConfFunction hf = new VirtHvmConfFunction();
            string viewName = "All configuration";
            vf.GetChassisList(viewName, out lstChassisData);

            // dic keeps the first LPAR seen for each MAC, in chassis and HVM ID order. A later
            // repeat adds that first owner once and then each repeat, so N users of one MAC give N
            // entries.
            Dictionary<string, CVNicMacAllData> dic = new Dictionary<string, CVNicMacAllData>();

            // Maps every set name of each registered port, whether WWPN, WWNN or either Mg name,
            // to that port, so one port can sit under up to four keys.
            Dictionary<string, CLogHbaInfoData> dicWWN = new Dictionary<string, CLogHbaInfoData>();

            // 無かったらinvaliddata
            if (lstChassisData.Count == 0)
            {
                return VirtResult.INVALID_DATA;
            }

            VirtErrInfo hfErr;


            // 筐体情報のループ
            foreach (ZalroDex.Viewer.Common.CChassisData objChassist in lstChassisData.OrderBy(c => c.ID))
            {

                // 構成上のHVM一覧情報を取得する
                List<CHvmData> lstHvmData;
                
                vf.GetHvmListAll(viewName, objChassist.ID, out lstHvmData);

                if (lstHvmData.Count == 0)
                {
                    continue;
                }

                // HVMのループ
                foreach (CHvmData objHvmData in lstHvmData.OrderBy(h => h.ID))
                {
                    List<CVnicAllMac> notMatchList;

                    // hfErr is discarded. If a list cannot be read, Err stays Success even though
                    // an error result is returned.
                    VirtResult res = hf.GetVNicAllMacList(objHvmData.HvmIP, out  notMatchList, out hfErr);

                    if (res != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        return res;
                    }

                    // Unlike the targeted checks, nothing is excluded here. Two vNICs of the same
                    // LPAR or HVM that carry one MAC are reported too.
                    foreach (CVnicAllMac objNotMatch in notMatchList)
                    {

                        if (objNotMatch.MAC == "*")
                        {
                            continue;
                        }

                        CVNicMacAllData addData = new CVNicMacAllData();
                        addData.HvmIP = objNotMatch.HvmIP;
                        addData.LparNo = objNotMatch.LparNo;
                        addData.VNicNum = objNotMatch.VNicNum;
                        addData.MAC = objNotMatch.MAC;

                        // For a MAC seen on LPAR 1, then LPAR 3, then LPAR 4, LPAR 1 is registered
                        // without a report. LPAR 3 then adds LPAR 1's entry and its own, and LPAR
                        // 4 adds only its own, giving three entries.
                        if (!dic.ContainsKey(objNotMatch.MAC))
                        {
                            dic.Add(addData.MAC, addData);
                        }
                        else
                        {
                            // まだ入ってないなら最初に登録されたものも追加
                            if (!LogNicList.Contains(dic[objNotMatch.MAC]))
                            {
                                LogNicList.Add(dic[objNotMatch.MAC]);
                            }
                            
                            LogNicList.Add(addData);

                            VirtLog.MmdTrace(LogLevel.Warning, "Check NG. IP: " + objNotMatch.HvmIP + " LPAR: " + objNotMatch.LparNo + " MAC: " + objNotMatch.MAC);

                        }
                    }

                    List<CLogHbaInfoData> notMatchListWWN;

                    // The WWN list for an HVM is read right after its MAC list. If the WWN read
                    // fails, the method returns after that HVM's MAC matches are already in
                    // LogNicList.
                    res = hf.GetLogFcHBAPortList(objHvmData.HvmIP, out  notMatchListWWN, out hfErr);

                    if (res != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        return res;
                    }

                    foreach (CLogHbaInfoData objNotMatch in notMatchListWWN)
                    {
                        // A port that shares any of its four names with a port seen earlier is
                        // reported without being registered, so its other names are not used for
                        // later matches.
                        if (dicWWN.ContainsKey(objNotMatch.WWPN) || dicWWN.ContainsKey(objNotMatch.WWNN) || 
                            dicWWN.ContainsKey(objNotMatch.MgWWNN) || dicWWN.ContainsKey(objNotMatch.MgWWPN))
                        {

                            // Each earlier port hit by one of the four names is added once, then
                            // the current port is added. Earlier ports may therefore appear before
                            // the port that repeats them.
                            if (dicWWN.ContainsKey(objNotMatch.WWPN) && !LogHbaList.Contains(dicWWN[objNotMatch.WWPN]))
                            {
                                LogHbaList.Add(dicWWN[objNotMatch.WWPN]);
                            }
                            
                            if (dicWWN.ContainsKey(objNotMatch.WWNN) && !LogHbaList.Contains(dicWWN[objNotMatch.WWNN]))
                            {
                                LogHbaList.Add(dicWWN[objNotMatch.WWNN]);
                            }

                            if (dicWWN.ContainsKey(objNotMatch.MgWWPN) && !LogHbaList.Contains(dicWWN[objNotMatch.MgWWPN]))
                            {
                                LogHbaList.Add(dicWWN[objNotMatch.MgWWPN]);
                            }

                            if (dicWWN.ContainsKey(objNotMatch.MgWWNN) && !LogHbaList.Contains(dicWWN[objNotMatch.MgWWNN]))
                            {
                                LogHbaList.Add(dicWWN[objNotMatch.MgWWNN]);
                            }

                            VirtLog.MmdTrace(LogLevel.Warning, "Repeated Error. WWPN: " + objNotMatch.WWPN + "WWNN: " + objNotMatch.WWNN + "MgWWPN: " + objNotMatch.MgWWPN + "MgWWNN: " + objNotMatch.MgWWNN);

                            LogHbaList.Add(objNotMatch);
                        }
                        else
                        {
                            // Only ports without any match register their names. "*" is never a
                            // key, so unset names cannot collide.
                            if (objNotMatch.WWPN != "*" && !dicWWN.ContainsKey(objNotMatch.WWPN))
                            {
                                // In this branch none of the port's names are keys yet, so the
                                // ContainsKey guards only matter within one port, for example when
                                // its WWPN and WWNN are equal. Without them the second Add would
                                // throw.
                                dicWWN.Add(objNotMatch.WWPN, objNotMatch);
                            }

                            // A port whose WWPN equals its WWNN does not match itself, because its
                            // names are registered only after its own check.
                            if (objNotMatch.WWNN != "*" && !dicWWN.ContainsKey(objNotMatch.WWNN))
                            {
                                dicWWN.Add(objNotMatch.WWNN, objNotMatch);
                            }

                            if (objNotMatch.MgWWPN != "*" && !dicWWN.ContainsKey(objNotMatch.MgWWPN))
                            {
                                dicWWN.Add(objNotMatch.MgWWPN, objNotMatch);
                            }

                            if (objNotMatch.MgWWNN != "*" && !dicWWN.ContainsKey(objNotMatch.MgWWNN))
                            {
                                dicWWN.Add(objNotMatch.MgWWNN, objNotMatch);
                            }
                        }
                    }
                }
            }
			sw.Stop();

			double time = (double)sw.ElapsedTicks / (double)System.Diagnostics.Stopwatch.Frequency;

			VirtLog.Trace(LogType.Srv, LogLevel.Info, "No Loop sec: " + time);
			// As in the other checks, SUCCESS only means the scan finished. Duplicates are
			// reported through the two lists.
			return ZalroDex.Common.VirtResult.SUCCESS;

		}

        /// <summary>
        /// HVMのログイン
        /// </summary>
        /// <param name="HVM_ObjID_or_Ip"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult HvmLogin(string HVM_ObjID_or_Ip, out string PassRemain, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            vErrInfo = ZalroDex.Common.VirtErrInfo.Success;
            string strRetMsg = "";
            // PassRemain is set to "" first, so it has a value on the early returns. Only a
            // successful login replaces it.
            PassRemain = "";

            try
            {
                // The argument is tried as an object ID first and then as an IP address. An
                // unknown value that is not a valid IP gives "" and INVALID_PARAM.
                string strIp = GetHvmIp(HVM_ObjID_or_Ip);
                if (String.IsNullOrEmpty(strIp))
                {
                    strRetMsg = "Invalid ID or IP Address: " + HVM_ObjID_or_Ip;
                    ErrTrace(VirtLog._FncLine(), strRetMsg);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000001, eErrLevel.err, new object[] { strRetMsg }, new string[] { });
                    return ZalroDex.Common.VirtResult.INVALID_PARAM;
                }

                //////// セキュリティ通信用の変数取得 ////////
                string[] Tmpvar = VirtLib.GetHvmAdpSecureSettings(strIp);

                // The secure settings are looked up for the resolved address and passed as the
                // params array. This overload and callers that supply their own settings therefore
                // share one login path.
                return HvmLogin(strIp, out PassRemain, out vErrInfo, StopReq, Tmpvar);
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "VirtHvmConfFunction.HvmLogin() : HVMIPorObjID=" + HVM_ObjID_or_Ip);
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// HVMのログイン
        /// </summary>
        /// <param name="HVM_IP"></param>
        /// <param name="SecureParams"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult HvmLogin(string HVM_IP, out string PassRemain, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq, params string[] SecureParams)
        {
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = ZalroDex.Common.VirtErrInfo.Success;

            string strRetMsg = "";
            PassRemain = "";

            try
            {
                // リソースマネージャ
                CResource objResMng = CResource.GetInstance;

                //////// ログインを行う ////////
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                // SecureParams is used exactly as given. Unlike most methods here, no lookup by
                // address is done.
                hvmAdapter.SetSecureProperties(SecureParams);

                // The remaining-password value returned by the login is passed back to the caller
                // and also stored for the adapter's user.
                RESULT = hvmAdapter.OprLogin(HVM_IP, "", out PassRemain, out strRetMsg);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Login failed. Status:" + RESULT);
                    // MsgNo_00000666 with the shell text reports a failed login.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000666, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }

                //////// CResourceの内部情報更新 ////////
                RESULT = objResMng.SetHvmUserRemain(HVM_IP, hvmAdapter.UserID, PassRemain, out strRetMsg);
                // hvmAdapter.UserID is read after the login call and stored against this address
                // together with the remaining-password value.
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    WarnTrace(VirtLog._FncLine(), "Failed CResource.SetHvmUserRemain() : HVM IP=" + HVM_IP + ", UserID=" + hvmAdapter.UserID + ", PassRemain=" + PassRemain + " : Status=" + RESULT + ", ErrMsg=" + strRetMsg);
                }

                // SUCCESS is returned even when storing fails, because the login itself worked.
                // The storing failure reaches only the log.
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "VirtHvmConfFunction.HvmLogin() : HVMIP=" + HVM_IP);
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }
        
        /// <summary>
        /// HVMのログアウト
        /// </summary>
        /// <param name="HVM_ObjID_or_Ip"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult HvmLogout(string HVM_ObjID_or_Ip, string FileUser, bool Verify, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = ZalroDex.Common.VirtErrInfo.Success;
            string strRetMsg = "";

            try
            {
                CResource objResMng = CResource.GetInstance;

                // The address is resolved as in HvmLogin: object ID first, then a valid IP
                // address.
                string strIp = GetHvmIp(HVM_ObjID_or_Ip);

                if (String.IsNullOrEmpty(strIp))
                {
                    strRetMsg = "Invalid ID or IP Address: " + HVM_ObjID_or_Ip;
                    ErrTrace(VirtLog._FncLine(), strRetMsg);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000001, eErrLevel.err, new object[] { strRetMsg }, new string[] { });
                    return ZalroDex.Common.VirtResult.INVALID_PARAM;
                }

                /// ログアウト ///
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(strIp));
                // FileUser and Verify are set only here and only affect the logout.
                hvmAdapter.FileUser = FileUser;
                hvmAdapter.Verify = Verify;
                // A failed logout reports MsgNo_00000665 with the shell text. Nothing in the
                // resource manager is updated, whatever the outcome.
                RESULT = hvmAdapter.OprLogout(strIp, "", out strRetMsg);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Logout failed. Status:" + RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000665, eErrLevel.err, new object[] { }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "VirtHvmConfFunction.HvmLogout");
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// HVM接続テスト
        /// |<<注意/>>
        /// 本メソッドは、CPU数・メモリ情報やLpar情報といった「情報取得処理」ではなく、「接続テスト」です。
        /// その為、通常の情報取得処理とは異なり、局所的なエラーなら後続処理を実行する事もあります。
        /// </summary>
        /// <param name="HVM_ObjID_or_Ip"></param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult HvmConnectionTest(string SystemName, string HVM_ObjID_or_Ip, out string PassRemain, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq, params string[] SecureParams)
        {
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = ZalroDex.Common.VirtErrInfo.Success;
            string strRetMsg = "";
            PassRemain = "";

            try
            {
                // ユーザ情報取得
                CHvmData hvm;
                CResource objResMng = CResource.GetInstance;
                // The HVM must already be known under SystemName. The test uses the address stored
                // there and never uses HVM_ObjID_or_Ip as an address directly.
                RESULT = objResMng.GetHvmDataAll(SystemName, HVM_ObjID_or_Ip, out hvm);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    //アドオンから呼ばれた場合、HVM情報を持っていないために接続テストできなかった場合の処理
                    ErrTrace(VirtLog._FncLine(), "The Hvm Connection Test failed. - Error CResource.GetHvmDataAll(), SystemName=" + SystemName + ", Hvm=" + HVM_ObjID_or_Ip + ", Status=" + RESULT);
                    // The failing result itself is the message parameter, since there is no shell
                    // reply at this point.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000673, eErrLevel.err, new object[] { RESULT }, new string[] { });
                    return RESULT;
                }

                ////// 0009994: ユーザ制限非対応対策 ////////
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                // SecureParams comes from the caller rather than from a lookup by address.
                hvmAdapter.SetSecureProperties(SecureParams);
                // Auto-login is turned off so that the logout below is sent on its own. This
                // clears any session still held before the real login is tried.
                hvmAdapter.ExecuteLogin = false;
                RESULT = hvmAdapter.OprLogout(hvm.HvmIP, "", out strRetMsg);
                // isError decides first. A result it does not count as an error goes straight on
                // to the login.
                if (ZalroDex.Common.VirtResultExtension.isError(RESULT))
                {
                    bool isErr = false;
                    // For the logout step, NOT_LOGIN and the two listed shell codes count as
                    // normal. Any other error ends the test with MsgNo_00000673.
                    switch (RESULT)
                    {
                        case ZalroDex.Common.VirtResult.ERROR_RESPONSE:
                            // The shell error code is taken out of the reply text and compared as
                            // a string, so only an exact match with one of the two codes is
                            // accepted.
                            string strShErrCode = VirtLib.GetErrorCode_HVMSH(strRetMsg);
                            switch (strShErrCode)
                            {
                                case "0x10590021": //管理者アカウントではないのに格納DB&RO_Backup起動になっています。(サーバ[%s])
                                case "0x10590025": //業務アカウントではなくFIL400で起動しています。(サーバ[%s])

                                    isErr = false;
                                    break;

                                default:
                                    isErr = true;
                                    break;
                            }
                            break;
                        case ZalroDex.Common.VirtResult.NOT_LOGIN:
                            isErr = false;
                            break;
                        default:
                            isErr = true;
                            break;
                    }

                    if (isErr)
                    {
                        ErrTrace(VirtLog._FncLine(), "The Hvm Connection Test failed. - Error HvmAdapter.OprLogout(), Status=" + RESULT + ", ErrMsg=" + strRetMsg);
                        // On failure the raw shell reply becomes the message parameter, unlike the
                        // other methods, which pass it through GetShErrMsg as detail.
                        vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000673, eErrLevel.err, new object[] { strRetMsg }, new string[] { });
                        return RESULT;
                    }
                }


                ////// 最終ログイン処理 ////////
                RESULT = hvmAdapter.OprLogin(hvm.HvmIP, "", out PassRemain, out strRetMsg);
                // A login that fails with a shell error is tolerated so that the configuration
                // read below still runs; every other login error ends the test.
                if (ZalroDex.Common.VirtResultExtension.isError(RESULT) && (RESULT != ZalroDex.Common.VirtResult.ERROR_RESPONSE))
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Connection Test failed. - Error HvmAdapter.OprLogin(), Status=" + RESULT + ", ErrMsg=" + strRetMsg);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000673, eErrLevel.err, new object[] { strRetMsg }, new string[] { });
                    return RESULT;
                }

                ////// 装置情報取得 ////////
                CHvmConfigData objHvmCnfBase;
                // The test only passes if the full configuration can be read. This is the step
                // that must succeed even when the login step reported a shell error.
                RESULT = hvmAdapter.GetHvmAllConfig(hvm.HvmIP, "", out objHvmCnfBase, out strRetMsg);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "The Hvm Connection Test failed. - Error HvmAdapter.GetHvmAllConfig(), Status=" + RESULT + ", ErrMsg=" + strRetMsg);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000673, eErrLevel.err, new object[] { strRetMsg }, new string[] { });
                    return RESULT;
                }


                // No logout is sent after a successful test, and ExecuteLogin stays false on this
                // adapter for the later calls too.
                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "VirtHvmConfFunction.HvmConnectionTest() : HVMIPorObjID=" + HVM_ObjID_or_Ip);
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// HVMダンプの取得
        /// </summary>
        /// <param name="HvmIp">取得対象HVMのIPアドレス</param>
        /// <param name="OutputFilename">格納するファイル名</param>
        /// <returns></returns>
        public ZalroDex.Common.VirtResult GetHvmDump(string HvmIp, string OutputFilename, int TotalTimeout, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
        {
            string strRetMsg = "";
            string HVMWorkFileName;
            int iTaskNo;
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;
            vErrInfo = ZalroDex.Common.VirtErrInfo.Success;

            try
            {
                #region 処理
                System.Diagnostics.Stopwatch SW = new System.Diagnostics.Stopwatch();
                // SW times the whole dump, so the time spent starting the dump is taken off
                // TotalTimeout before the wait.
                SW.Start();

                // ダンプファイルを格納するディレクトリが存在しない場合、作っておく
                string DirName = System.IO.Path.GetDirectoryName(OutputFilename);
                // As in the file-writing GetSystemLogs, a bare or null file name makes
                // CreateDirectory throw, and the method returns EXCEPTION before any command is
                // sent.
                if (!System.IO.Directory.Exists(DirName))
                {
                    System.IO.Directory.CreateDirectory(DirName);
                }

                /// HVMダンプの作成を開始 ///
                HVMAdapter hvmAdapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmAdapter.StopReq = StopReq;
                hvmAdapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
                // Starting the dump returns the task number that the wait below polls.
                RESULT = hvmAdapter.OprHvmDumpToSystemCompress(HvmIp, "", out HVMWorkFileName, out strRetMsg, out iTaskNo);
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, "Get HvmDump failed (HVMAdapter.OprHvmDumpToSystemCompress). Status={0}", RESULT);
                    // All three failing steps report MsgNo_00000675 with the name of the failing
                    // step as the message parameter, so the message alone shows which step failed.
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000675, eErrLevel.err, new object[] { "OprHvmDumpToSystemCompress" }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }

                /// HVMダンプの作成完了に時間がかかるので、作成完了まで待つ ///
                int TmpTimeout = (int)(TotalTimeout - SW.ElapsedMilliseconds);
                // isTimOutErr is true here, so a poll that returns TIMEOUT, UN_SUPPORTED or
                // UNKNOWN_DATA_RECEIVED ends the wait at once instead of polling again.
                RESULT = GetHvmResult(HvmIp, iTaskNo, TmpTimeout, HvmDumpInterval, true, out strRetMsg, StopReq);
                // The wait above was given what remained of TotalTimeout. With 60000 and 2500 ms
                // spent starting the dump, it gets 57500 ms. If starting took longer than
                // TotalTimeout, the value is negative, and GetHvmResult still polls once,
                // returning TIMEOUT if that poll shows the task still running.
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, "Get HvmDump failed (GetHvmResult). Status={0}", RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000675, eErrLevel.err, new object[] { "GetHvmResult" }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }

                /// 作成されたダンプを取得 ///
                RESULT = hvmAdapter.GetHvmDumDataCompress(HvmIp, "", OutputFilename, out HVMWorkFileName, out strRetMsg);
                // The fetch writes the dump to OutputFilename. Its time is not checked against
                // TotalTimeout, which only bounded the start and the wait.
                if (RESULT != ZalroDex.Common.VirtResult.SUCCESS)
                {
                    VirtLog.SrvTrace(LogLevel.Error, "Get HvmDump failed (HVMAdapter.GetHvmDumDataCompress). Status={0}", RESULT);
                    vErrInfo = new VirtErrInfo((uint)MsgNo.MsgNo_00000675, eErrLevel.err, new object[] { "GetHvmDumDataCompress" }, new string[] { ZalroDex.EasyLpar.Function.VirtEasyLparFunction.GetShErrMsg(strRetMsg) });
                    return RESULT;
                }
                #endregion

                return ZalroDex.Common.VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "VirtHvmConfFunction.GetHvmDump() : HvmIp=" + HvmIp + ", Filename=" + OutputFilename);
                vErrInfo = VirtErrInfo.InternalError;
                return ZalroDex.Common.VirtResult.EXCEPTION;
            }
        }
        /// <summary>
        /// The dump polling interval, in milliseconds, passed to Thread.Sleep.
        /// </summary>
        int HvmDumpInterval = 1000;

        /// <summary>
        /// Polls the task iAccept until it leaves PROCESSING, the user cancels, or more than
        /// TotalTimeout milliseconds pass. The total time is checked only after each sleep, so at
        /// least one poll is always made.
        /// </summary>
        private ZalroDex.Common.VirtResult GetHvmResult(string HVM_IP, int iAccept, long TotalTimeout, int Interval, bool isTimOutErr, out string ErrMsg, ZalroDex.Common.VirtStopReq StopReq)
        {
            ErrMsg = "";
            ZalroDex.Common.VirtResult RESULT = ZalroDex.Common.VirtResult.SUCCESS;

            HVMAdapter HvmAdp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            HvmAdp.StopReq = StopReq;
            // The poll uses its own adapter, separate from the one that started the task. Only the
            // address and the task number link the two.
            HvmAdp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

            System.Diagnostics.Stopwatch SW = new System.Diagnostics.Stopwatch();
            SW.Start();

            int ExecCount = 0;
            bool BoolIsTimeout = false;
            // With TotalTimeout 5000 and Interval 1000, the check after the fifth sleep sees a
            // little over 5000 ms once the poll time is added, so about five polls are made before
            // TIMEOUT.
            while(true != BoolIsTimeout)
            {
                // The cancel request is checked before each poll, so a cancel takes effect within
                // one Interval plus one poll.
                if(StopReq.DoStop)
                {
                    ErrMsg = "Process Exit UserCancel ";
                    return ZalroDex.Common.VirtResult.USER_CANCEL;
                }

                // ErrMsg is overwritten by each poll, so after the loop it holds the last reply,
                // unless the total-timeout message replaces it below.
                RESULT = HvmAdp.GetCmdResult(HVM_IP, "", iAccept, out ErrMsg);
                ExecCount++;

                if (ZalroDex.Common.VirtResult.PROCESSING == RESULT)
                {
                    // Progress is logged on every tenth poll, e.g. after 10, 20 and 30 polls, to
                    // keep long waits from filling the log.
                    if (0 == ExecCount % 10)
                    {
                        VirtLog.SrvTrace(LogLevel.Info, "hvmAdapter.GetCmdResult() : Exec Count={0}", ExecCount);
                    }
                }
                else if (((ZalroDex.Common.VirtResult.TIMEOUT == RESULT) || (ZalroDex.Common.VirtResult.UN_SUPPORTED == RESULT) || (ZalroDex.Common.VirtResult.UNKNOWN_DATA_RECEIVED == RESULT)) && (false == isTimOutErr))
                {
                    //////////////////////////////////////////////////////
                    //Timeout & UnSupported & UnknownDataReceived -> Continue
                    //////////////////////////////////////////////////////
                }
                else
                {
                    // Any other result, whether final success or an error, ends the loop at once
                    // without sleeping. With isTimOutErr set, the three transient results also end
                    // up here.
                    break;
                }   

                // The sleep follows every poll that does not end the loop, so each timeout check
                // is made after a full Interval.
                System.Threading.Thread.Sleep(Interval);
                BoolIsTimeout = (TotalTimeout < SW.ElapsedMilliseconds);
            }

            // BoolIsTimeout is only true when the loop ran out of time. A break leaves it false,
            // so the last poll result decides the return.
            if (BoolIsTimeout)
            {
                ErrMsg = String.Format("Total Timeout : Timeout={0}[ms], Elapsed={1}[ms]", TotalTimeout, SW.ElapsedMilliseconds);
                return ZalroDex.Common.VirtResult.TIMEOUT;
            }

            // Results that are not errors, including any non-error status other than PROCESSING,
            // are all returned as SUCCESS.
            if (ZalroDex.Common.VirtResultExtension.isError(RESULT))
            {
                // If the loop broke on TIMEOUT, UN_SUPPORTED or UNKNOWN_DATA_RECEIVED, that value
                // is returned only when isError counts it as an error; otherwise the method
                // reports SUCCESS.
                return RESULT;
            }


            return ZalroDex.Common.VirtResult.SUCCESS;
        }
    }
}
