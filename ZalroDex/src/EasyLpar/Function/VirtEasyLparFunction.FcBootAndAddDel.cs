/*
 * Pushes LPAR-related changes from an edited HVM configuration (ApplyHvm) to the HVM through
 * HVMAdapter, then copies what succeeded into the current-settings copy (ConfHvm). The FC boot and
 * iSCSI paths first compare the edited data with ConfHvm, pairing entries by IDs or MAC address,
 * and send commands only when something differs. LPAR and processor-group add/delete act on each
 * entry's ChangeFlg instead. Each method that talks to the HVM builds its own adapter with the
 * configured timeout, source IP, stop request and per-HVM secure settings, reports through a
 * VirtResult plus a VirtErrInfo out parameter, and turns any exception into EXCEPTION with
 * InternalError. Tracked operations are confirmed by polling GetHvmResult with the tracking ID the
 * adapter returns, and two helpers prepare files under a TmpData folder and return their paths.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalroDex.Resource;
using ZalroDex.Common;
using ZalroDex.Adapter;
using ZalroDex.Adapter.HVM;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

using System.IO;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace ZalroDex.EasyLpar.Function
{
    /// <summary>
    /// Provides: business logic class for the virt simplelpar function
    /// </summary>
    public partial class VirtEasyLparFunction
    {
        #region for FC Boot Function
        /// <summary>
        ///     Set the FC Boot Function parameters.
        /// </summary>
        /// <param name="ApplyHvm">The HVM configuration data that you created on the screen.</param>
        /// <param name="ConfHvm">HVM configuration data with the current settings.</param>
        /// <param name="LparNo">The LPAR No. that you want to set.</param>
        /// <param name="vErrInfo">Error information</param>
        /// <param name="StopReq">Stop notification for the processing</param>
        /// <returns>Judgment results</returns>
        private VirtResult SetFcBootFunction(CHvmData ApplyHvm, CHvmData ConfHvm, int LparNo, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            VirtResult Result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string shOutput = "";

            try
            {
                // One adapter serves every VFC change and the final commit in this call. StopReq
                // is handed to it so its calls can see the caller's stop notification.
                HVMAdapter adapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                adapter.StopReq = StopReq;
                adapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(ApplyHvm.HvmIP));

                // Walks every HBA, port and VFC of the edited data. Only VFCs whose FcBootFunc
                // exists and names LparNo are processed, so VFCs of other LPARs or without boot
                // settings are passed over.
                foreach (CPhyHBAData mHba in ApplyHvm.ListPHba)
                {
                    foreach (CPhyHBAPortData mPort in mHba.ListPHbaPort)
                    {
                        foreach (CVfcIdData vfc in mPort.WwnList)
                        {
                            if (vfc.FcBootFunc != null && vfc.FcBootFunc.LparNo == LparNo)
                            {
                                CFcBootFuncData src = vfc.FcBootFunc;
                                CFcBootFuncData dst = null;

                                #region Set the Fc Boot Function parameters.
                                // Finds the current-settings counterpart by matching HBA ID, then
                                // port ID, then VfcId. The break inside the VFC loop only leaves
                                // that loop; the dst checks at the top of the two outer loops
                                // carry the exit upward once a match is found.
                                foreach (CPhyHBAData h in ConfHvm.ListPHba)
                                {
                                    if (dst != null) break;
                                    if (mHba.ID == h.ID)
                                    {
                                        foreach (CPhyHBAPortData p in h.ListPHbaPort)
                                        {
                                            if (dst != null) break;
                                            if (mPort.ID == p.ID)
                                            {
                                                foreach (CVfcIdData w in p.WwnList)
                                                {
                                                    if (vfc.VfcId == w.VfcId)
                                                    {
                                                        dst = w.FcBootFunc;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // A missing counterpart, or one whose FcBootFunc is null, stops
                                // the whole call with InternalError before anything more is sent.
                                // Changes already applied for earlier VFCs stay applied, and their
                                // ConfHvm entries stay updated.
                                if (dst == null)
                                {
                                    vErrInfo = VirtErrInfo.InternalError;
                                    return VirtResult.EXCEPTION;
                                }

                                // prm holds only the fields that differ between src and dst. Null
                                // means this VFC needs no command, and its dst is left untouched.
                                CFcBootFunc prm = MakeSetFcBootPrm(src, dst);
                                #endregion

                                if (prm != null)
                                {
                                    #region Confirm F/W REV.
                                    // Without the EfiBootSettingVer2 facility the setting is
                                    // applied in a single call. With it, the change is sent as a
                                    // tracked operation, confirmed by polling, and a separate
                                    // commit is issued after the loop.
                                    if (!ApplyHvm.isFacEnable(FacilityName.EfiBootSettingVer2))
                                    {                                        
                                        Result = adapter.SetFcBootFunction(ApplyHvm.HvmIP, CResource.option.HvmShSrcIp, prm, out shOutput);
                                        if (Result != VirtResult.SUCCESS)
                                        {
                                            ErrTrace(VirtLog._FncLine(), "The FcBootFunction change failed. Status:" + Result + " SlotNo:" + src.Slot + " PortNo:" + src.PortNo + " LparNo:" + src.LparNo);
                                            // The error carries src.LparNo for the message and the
                                            // HVM shell output passed through GetShErrMsg as
                                            // detail.
                                            vErrInfo = new VirtErrInfo(805442360UL, eErrLevel.err, new Object[] { src.LparNo }, new Object[] { GetShErrMsg(shOutput) });
                                            return Result;
                                        }
                                    }
                                    else
                                    {                                        
                                        int trackingId = -1;
                                        // trackingId identifies the operation just sent so that
                                        // GetHvmResult below can wait for its outcome.
                                        Result = adapter.OprFcBootFunction(ApplyHvm.HvmIP, CResource.option.HvmShSrcIp, prm, out shOutput, out trackingId);
                                        if (Result != VirtResult.SUCCESS)
                                        {
                                            ErrTrace(VirtLog._FncLine(), "The FcBootFunction change failed. Status:" + Result + " SlotNo:" + src.Slot + " PortNo:" + src.PortNo + " LparNo:" + src.LparNo);
                                            vErrInfo = new VirtErrInfo(805442360UL, eErrLevel.err, new Object[] { src.LparNo }, new Object[] { GetShErrMsg(shOutput) });
                                            return Result;
                                        }

                                        // On failure, vErrInfo is whatever GetHvmResult filled in,
                                        // so no message is built here.
                                        Result = GetHvmResult(ApplyHvm.HvmIP, trackingId, 1000, 1200, out vErrInfo, false, StopReq);
                                        if (Result != VirtResult.SUCCESS)
                                        {
                                            ErrTrace(VirtLog._FncLine(), "The FcBootFunction Statas Check failed. Status:" + Result);
                                            return Result;
                                        }
                                    }
                                    #endregion

                                    #region Set ConfHvm
                                    // ConfHvm is updated only after the HVM accepted the change,
                                    // so it keeps matching the HVM. All fields are copied, not
                                    // just those present in prm. LoginDelay arrives here already
                                    // without "sec" because MakeSetFcBootPrm rewrote it on both
                                    // objects.
                                    dst.BootFunc = src.BootFunc;
                                    dst.WWN = src.WWN;
                                    dst.LuNo = src.LuNo;
                                    dst.ConType = src.ConType;
                                    dst.DataRate = src.DataRate;
                                    dst.SpinDelay = src.SpinDelay;
                                    dst.LoginDelay = src.LoginDelay;
                                    dst.PersBind = src.PersBind;
                                    dst.ForcePara = src.ForcePara;
                                    dst.SelBootDev = src.SelBootDev;
                                    dst.MultiplePortID = src.MultiplePortID;
                                    dst.BootDev1 = src.BootDev1;
                                    dst.BootDev2 = src.BootDev2;
                                    dst.BootDev3 = src.BootDev3;
                                    dst.BootDev4 = src.BootDev4;
                                    dst.BootDev5 = src.BootDev5;
                                    dst.BootDev6 = src.BootDev6;
                                    dst.BootDev7 = src.BootDev7;
                                    dst.BootDev8 = src.BootDev8;
                                    #endregion
                                }
                            }
                        }
                    }
                }

                #region Commit
                // The commit is sent whenever the facility is enabled, even if no VFC produced a
                // parameter set in the loop above. Its error names the LparNo argument, because no
                // single VFC is involved.
                if (ApplyHvm.isFacEnable(FacilityName.EfiBootSettingVer2))
                {
                    int trackingIdCommit = -1;
                    Result = adapter.OprFcBootFunctionCommit(ApplyHvm.HvmIP, CResource.option.HvmShSrcIp, out shOutput, out trackingIdCommit);
                    if (Result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The FcBootFunctionCommit failed. Status:" + Result);
                        vErrInfo = new VirtErrInfo(805442360UL, eErrLevel.err, new Object[] { LparNo }, new Object[] { GetShErrMsg(shOutput) });
                        return Result;
                    }

                    Result = GetHvmResult(ApplyHvm.HvmIP, trackingIdCommit, 1000, 1200, out vErrInfo, false, StopReq);
                    if (Result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The FcBootFunctionCommit Statas Check failed. Status:" + Result);
                        return Result;
                    }
                }
                #endregion

                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;

            }
            catch (Exception e)
            {
                // Any exception ends here as EXCEPTION with InternalError. This includes a null
                // LoginDelay met in MakeSetFcBootPrm. ConfHvm keeps any updates made before the
                // throw.
                shOutput = "The FC Boot Function failed. " + "\nMessage    : " + e.Message;
                VirtLog.ExceptionTrace(e, shOutput);

                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        ///     Only the items that had to change are set in the CFcBootFunc.
        /// </summary>
        /// <param name="src">The FC Boot Function parameter that you created on the screen.</param>
        /// <param name="dst">The FC Boot Function parameter in the current settings.</param>
        /// <returns>Parameters of the FC Boot Function</returns>
        private CFcBootFunc MakeSetFcBootPrm(CFcBootFuncData src, CFcBootFuncData dst)
        {
            // Slot, port, LPAR and VFC ID are always filled so the target can be addressed. Every
            // other field is set only when src and dst differ, so unchanged fields stay at
            // whatever a new CFcBootFunc starts with.
            CFcBootFunc PrmFcBoot = new CFcBootFunc();
            bool FcBootChg = false;

            PrmFcBoot.Slot = src.Slot;
            PrmFcBoot.PortNo = src.PortNo;
            PrmFcBoot.LparNo = src.LparNo;
            PrmFcBoot.VfcId = src.VfcId;
            PrmFcBoot.isClear = false;

            if (src.BootFunc != dst.BootFunc)
            {
                PrmFcBoot.BootFunc = src.BootFunc;
                FcBootChg = true;
            }

            if (src.WWN != dst.WWN)
            {
                PrmFcBoot.WWN = src.WWN;
                FcBootChg = true;
            }

            if (src.LuNo != dst.LuNo)
            {
                PrmFcBoot.LuNo = src.LuNo;
                FcBootChg = true;
            }
            if (src.ConType != dst.ConType)
            {
                PrmFcBoot.ConType = src.ConType;
                FcBootChg = true;
            }

            if (src.DataRate != dst.DataRate)
            {
                PrmFcBoot.DataRate = src.DataRate;
                FcBootChg = true;
            }

            if (src.SpinDelay != dst.SpinDelay)
            {
                PrmFcBoot.SpinDelay = src.SpinDelay;
                FcBootChg = true;
            }
            // Both sides drop every "sec" before the comparison, so "10sec" and "10" count as
            // equal and the value sent has no unit. This rewrites src and dst themselves, not
            // copies, and throws if either LoginDelay is null.
            src.LoginDelay = src.LoginDelay.Replace("sec", "");
            dst.LoginDelay = dst.LoginDelay.Replace("sec", "");
            if (src.LoginDelay != dst.LoginDelay)
            {
                PrmFcBoot.LoginDelay = src.LoginDelay;
                FcBootChg = true;
            }
            if (src.PersBind != dst.PersBind)
            {
                PrmFcBoot.PersBind = src.PersBind;
                FcBootChg = true;
            }
            if (src.ForcePara != dst.ForcePara)
            {
                PrmFcBoot.ForcePara = src.ForcePara;
                FcBootChg = true;
            }
            if (src.SelBootDev != dst.SelBootDev)
            {
                PrmFcBoot.SelBootDev = src.SelBootDev;
                FcBootChg = true;
            }
            if (src.MultiplePortID != dst.MultiplePortID)
            {
                PrmFcBoot.MultiplePortId = src.MultiplePortID;
                FcBootChg = true;
            }

            // The eight boot devices are compared as one joined string and, if any differs, all
            // eight are sent together so the boot order is replaced as a whole. A separator is
            // placed between the slots, so a shift between slots gives a different joined string.
            string src_BootDev_Value = src.BootDev1 + "\n" + src.BootDev2 + "\n" + src.BootDev3 + "\n" + src.BootDev4 + "\n" + src.BootDev5 + "\n" + src.BootDev6 + "\n" + src.BootDev7 + "\n" + src.BootDev8;
            string dst_BootDev_Value = dst.BootDev1 + "\n" + dst.BootDev2 + "\n" + dst.BootDev3 + "\n" + dst.BootDev4 + "\n" + dst.BootDev5 + "\n" + dst.BootDev6 + "\n" + dst.BootDev7 + "\n" + dst.BootDev8;

            // Even when only BootDev3 differs, all eight values are copied into the parameters.
            if (src_BootDev_Value != dst_BootDev_Value)
            {
                PrmFcBoot.BootDev1 = src.BootDev1;
                PrmFcBoot.BootDev2 = src.BootDev2;
                PrmFcBoot.BootDev3 = src.BootDev3;
                PrmFcBoot.BootDev4 = src.BootDev4;
                PrmFcBoot.BootDev5 = src.BootDev5;
                PrmFcBoot.BootDev6 = src.BootDev6;
                PrmFcBoot.BootDev7 = src.BootDev7;
                PrmFcBoot.BootDev8 = src.BootDev8;
                FcBootChg = true;
            }

            // Null tells SetFcBootFunction to send nothing for this VFC. A non-null result means
            // at least one field differed.
            if (FcBootChg == false)
                return null;

            return PrmFcBoot;
        }
        #endregion

        #region for iSCSI Data
        /// <summary>
        ///     Set the iSCSI parameters.
        /// </summary>
        /// <param name="HVM_IP">The HVM IP Address.</param>
        /// <param name="ApplyHvm">The HVM configuration data that you created on the screen.</param>
        /// <param name="ConfHvm">HVM configuration data with the current settings.</param>
        /// <param name="LparNo">The LPAR No. that you want to set.</param>
        /// <param name="vErrInfo">Error information</param>
        /// <param name="StopReq">Stop notification for the processing</param>
        /// <returns>Judgment results</returns>
        private VirtResult SetiSCSIData(string HVM_IP, CHvmData ApplyHvm, CHvmData ConfHvm, int LparNo, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            VirtResult Result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string shOutput = "";
            string FilePath = "";

            try
            {
                HVMAdapter adapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                adapter.StopReq = StopReq;
                adapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

                #region Check Change Information
                // DataiSCSIChange becomes true at the first edited iSCSI entry that differs from
                // its current counterpart, and the break checks at each loop level then end the
                // search. lpar keeps the edited LPAR numbered LparNo for the file step.
                bool DataiSCSIChange = false;
                CLparData lpar = null;

                foreach (var h_lpar in ApplyHvm.ListLpar)
                {
                    // Only the LPAR numbered LparNo is examined. The break after the skip check
                    // stops the loop once a change is known.
                    if (h_lpar.LparNo != LparNo) continue;
                    if (DataiSCSIChange) break;

                    lpar = h_lpar;

                    foreach (CiSCSIData mSCSIData in h_lpar.ListiSCSIData)
                    {
                        if (DataiSCSIChange) break;
                        // The current counterpart must have both the same LparNo and the same ID
                        // as the edited LPAR.
                        foreach (var c_lpar in ConfHvm.ListLpar)
                        {
                            if (c_lpar.LparNo != LparNo) continue;
                            if (h_lpar.ID == c_lpar.ID)
                            {
                                if (DataiSCSIChange) break;
                                foreach (CiSCSIData hSCSIData in c_lpar.ListiSCSIData)
                                {
                                    // Entries are paired by MAC address. An edited entry with no
                                    // current entry of the same MAC does not count as a change,
                                    // and neither does a current entry missing from the edited
                                    // list.
                                    if (mSCSIData.MacAddress == hSCSIData.MacAddress)
                                    {
                                        DataiSCSIChange = CheckSetiSCSIPrm(mSCSIData, hSCSIData);
                                        if (DataiSCSIChange) break;
                                    }
                                }
                            }
                        }
                    }
                }

                // When nothing differs, including when no edited LPAR has that number, this
                // returns SUCCESS without sending any command to the HVM.
                if (DataiSCSIChange == false)
                    return VirtResult.SUCCESS;
                if (lpar == null)
                    return VirtResult.EXCEPTION;
                #endregion

                adapter.StopReq = StopReq;
                adapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

                #region Make File
                FilePath = "";

                // Building the file and handing it to the adapter both run under
                // Lock_SetEfiBootOrder, so threads locking the same object cannot interleave these
                // steps.
                lock (Lock_SetEfiBootOrder)
                {
                    // MakeSetiSCSIDataFile is given the whole edited LPAR, not only the entry that
                    // differed. An empty path means no file was made, and the call ends before the
                    // HVM is contacted.
                    FilePath = MakeSetiSCSIDataFile(HVM_IP, lpar);
                    if (String.IsNullOrEmpty(FilePath))
                    {
                        Result = VirtResult.EXCEPTION;
                        ErrTrace(VirtLog._FncLine(), "SetBootOrderInfo failed. Status:" + Result);

                        vErrInfo = new VirtErrInfo(536873215UL, eErrLevel.err, new Object[] { LparNo }, new Object[] { });
                        return Result;
                    }

                    #region Do LPAR Set Bootorder
                    // The adapter takes the iSCSI data from the file at FilePath rather than from
                    // arguments.
                    Result = adapter.SetiSCSIData(HVM_IP, CResource.option.HvmShSrcIp, LparNo, FilePath, out shOutput);
                    if (Result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR Efi Boot Order change failed. Status:" + Result);
                        vErrInfo = new VirtErrInfo(805442357UL, eErrLevel.err, new Object[] { LparNo }, new Object[] { GetShErrMsg(shOutput) });
                        return Result;
                    }

                    // The file is deleted only after the adapter reported success for it.
                    System.IO.File.Delete(FilePath);
                    #endregion
                }
                #endregion

                #region LPAR Change To Maint mode
                int mTrackingId = -1;
                int exeTime = 0;
                // After the data is sent, the LPAR boot-option operation runs under the tag
                // "SetiSCSIData". It returns a tracking ID and exeTime, and both are used by the
                // poll below.
                Result = adapter.OprLparAct_BootOpt(HVM_IP, CResource.option.HvmShSrcIp, LparNo, "SetiSCSIData", 1000,
                    1200, out exeTime, out shOutput, out mTrackingId);
                if (Result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "SetEfiBootOrder LPAR Statas change failed. ChgStatus:SetBootOrder LparNo:" + LparNo + " Status:" + Result);
                    vErrInfo = new VirtErrInfo(805442357UL, eErrLevel.err, new Object[] { LparNo }, new Object[] { GetShErrMsg(shOutput) });
                    return Result;
                }

                // The poll gets 1200 reduced by exeTime from the previous call as its last limit
                // argument. For example, an exeTime of 200 leaves 1000.
                Result = GetHvmResult(HVM_IP, mTrackingId, 1000, 1200 - exeTime, out vErrInfo, StopReq);
                if (Result != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "SetEfiBootOrder LPAR Statas change Timeout. ChgStatus:SetBootOrder LparNo:" + LparNo + " Status:" + Result);
                    return Result;
                }
                #endregion

                #region File Valid Path Cashe
                Dictionary<int, string> ResolvedPathDics = new Dictionary<int, string>();
                ResolvedPathDics.Add(LparNo, FilePath);
                ZalroDex.Viewer.Function.VirtViewerFunction function = new ZalroDex.Viewer.Function.VirtViewerFunction();
                {
                    // Records through VirtViewerFunction the path FilePath + ".View" for this HVM
                    // and LPAR. A failure here returns its own error after the HVM has already
                    // been changed.
                    Result = function.SetiSCSIDataPath(HVM_IP, LparNo, FilePath + ".View", out shOutput);
                    if (Result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "SetBootOrderPath change failed. LparNo:" + LparNo + " Status:" + Result);
                        vErrInfo = new VirtErrInfo(805442361UL, eErrLevel.err, new Object[] { LparNo }, new Object[] { });
                        return Result;
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                shOutput = "The FC Boot Function failed. " + "\nMessage    : " + e.Message;
                VirtLog.ExceptionTrace(e, shOutput);

                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            // Reached only when every step above succeeded.
            return VirtResult.SUCCESS;
        }

        /// <summary>
        ///     Check the iSCSI parameters and determine if there were any changes.
        /// </summary>
        /// <param name="src">iSCSI parameter that you created on the screen</param>
        /// <param name="dst">The iSCSI parameter in the current settings</param>
        /// <returns>Judgment results</returns>
        private bool CheckSetiSCSIPrm(CiSCSIData src, CiSCSIData dst)
        {
            // Checks all fifteen fields without stopping early and returns true if at least one
            // differs. Values are compared as they stand, with no trimming or unit stripping, so a
            // difference in spelling alone counts as a change. Only the boolean is returned, and
            // SetiSCSIData sends the whole LPAR data whichever field changed.
            bool ret = false;

            /* iSCSI Information */
            if (src.InitiatorName != dst.InitiatorName) { ret = true; }
            if (src.EnableiSCSI != dst.EnableiSCSI) { ret = true; }
            if (src.EnableDHCP != dst.EnableDHCP) { ret = true; }
            if (src.InitiatorIPAddress != dst.InitiatorIPAddress) { ret = true; }
            if (src.InitiatorSubnetMask != dst.InitiatorSubnetMask) { ret = true; }
            if (src.Gateway != dst.Gateway) { ret = true; }
            if (src.TargetName != dst.TargetName) { ret = true; }
            if (src.TargetIPAddress != dst.TargetIPAddress) { ret = true; }
            if (src.TargetPort != dst.TargetPort) { ret = true; }
            if (src.BootLUN != dst.BootLUN) { ret = true; }
            if (src.CHAPType != dst.CHAPType) { ret = true; }
            if (src.CHAPName != dst.CHAPName) { ret = true; }
            if (src.CHAPSecret != dst.CHAPSecret) { ret = true; }
            if (src.ReverseName != dst.ReverseName) { ret = true; }
            if (src.ReverseSecret != dst.ReverseSecret) { ret = true; }

            return ret;
        }
        #endregion

        #region Check Generation
        /// <summary>
        /// Compare Gnegeration No.
        /// </summary>
        /// <param name="HvmIp">The HVM IP Address.</param>
        /// <param name="lpar">The LPAR information you want to compare.</param>
        /// <param name="vErrInfo">Error information</param>
        /// <param name="StopReq">Stop notification for the processing</param>
        /// <returns>Judgment results</returns>
        private VirtResult ChkLparGenNo(string HvmIp, CLparData lpar, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            vErrInfo = VirtErrInfo.Success;
            VirtResult res = VirtResult.SUCCESS;
            int genNo = -1;
            string shoutput = "";

            try
            {
                // The adapter is built for this single query and uses the secure settings of
                // HvmIp.
                HVMAdapter adapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                adapter.StopReq = StopReq;
                adapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                // Reads the generation number the HVM holds now for this LPAR and compares it with
                // lpar.Generation. For example, a Generation of 4 against an HVM value of 5
                // returns ACCESS_CONFLICT with the unmatched-generation message, and equal values
                // return SUCCESS. A failed read returns the adapter's result instead.
                res = adapter.GetLparGenNo(HvmIp, CResource.option.HvmShSrcIp, lpar.LparNo, out genNo, out shoutput);
                if (res != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "Get Generation No failed. LparNo:" + lpar.LparNo);
                    vErrInfo = new VirtErrInfo((ulong)MsgNo.LCM_MSG_GET_LPAR_INFO_ERR, eErrLevel.err, new Object[] { lpar.LparNo }, new Object[] { GetShErrMsg(shoutput) });
                    return res;
                }

                // Check Generation
                if (lpar.Generation != genNo)
                {
                    ErrTrace(VirtLog._FncLine(), "Generation No Check failed. LparNo:" + lpar.LparNo);
                    vErrInfo = new VirtErrInfo((ulong)MsgNo.LCM_MSG_GENERATION_UNMATCHED_ERR, eErrLevel.err, new Object[] { lpar.LparNo }, new Object[] { });
                    return VirtResult.ACCESS_CONFLICT;
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            return VirtResult.SUCCESS;
        }
        #endregion

        #region LPAR Add & Del
        /// <summary>
        ///    LPAR Add & Del
        /// </summary>
        /// <param name="ApplyHvm">The HVM configuration data that you created on the screen.</param>
        /// <param name="ConfHvm">HVM configuration data with the current settings.</param>
        /// <param name="vErrInfo">Error information</param>
        /// <param name="StopReq">Stop notification for the processing</param>
        /// <returns>Judgment results</returns>
        private VirtResult LPARAddDel(CHvmData ApplyHvm, CHvmData ConfHvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            VirtResult Result = VirtResult.SUCCESS;
            string shoutput = "";
            vErrInfo = VirtErrInfo.Success;

            try
            {

                string HvmIp = ApplyHvm.HvmIP;

                // Index i serves both lists: the edited LPAR at i is processed, and its current
                // counterpart is then looked up, first at the same index.
                for (int i = 0; i < ApplyHvm.ListLpar.Count; i++)
                {
                    CLparData lpar = ApplyHvm.ListLpar[i];
                    // A new adapter is made for every LPAR, including those the switch below
                    // skips.
                    HVMAdapter adapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                    adapter.StopReq = StopReq;
                    adapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                    // LPAR Add & Del 
                    switch (lpar.ChangeFlg)
                    {
                        // Only Add and Del LPARs send a command, and any other ChangeFlg moves on
                        // to the next LPAR through continue. No tracking ID is polled here, unlike
                        // for processor groups, so the adapter result alone decides success.
                        case LparMake.Add:
                            Result = adapter.OprLparAdd(HvmIp, CResource.option.HvmShSrcIp, lpar.LparNo, out shoutput);
                            break;
                        case LparMake.Del:
                            Result = adapter.OprLparRemove(HvmIp, CResource.option.HvmShSrcIp, lpar.LparNo, out shoutput);
                            break;
                        default:
                            continue;
                    }
                    // A cancel ends the loop with the generic cancel message. LPARs handled before
                    // it stay added or removed, and their ConfHvm flags are already set.
                    if (Result == VirtResult.USER_CANCEL || Result == VirtResult.PROCESS_USER_CANCEL)
                    {
                        ErrTrace(VirtLog._FncLine(), "LPARAddDel failed. Status:" + Result + " LparNo:" + lpar.LparNo);
                        vErrInfo = new VirtErrInfo((ulong)MsgNo.LCM_MSG_SYSTEM_CANCELED, eErrLevel.err, new Object[] { }, new Object[] { }); 
                        return Result;
                    }
                    // Other failures choose the message by operation, with LparNo and the shell
                    // output as detail, and stop the loop in the same way.
                    if (Result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "LPARAddDel failed. Status:" + Result + " LparNo:" + lpar.LparNo);
                        switch (lpar.ChangeFlg)
                        {
                            case LparMake.Add:
                                vErrInfo = new VirtErrInfo((ulong)MsgNo.LCM_MSG_CREATE_LPAR_INFO_ERR, eErrLevel.err, new Object[] { lpar.LparNo }, new Object[] { GetShErrMsg(shoutput) });
                                break;
                            case LparMake.Del:
                                vErrInfo = new VirtErrInfo((ulong)MsgNo.LCM_MSG_DELETE_GENERATED_LPAR_INFO_FAILED, eErrLevel.err, new Object[] { lpar.LparNo }, new Object[] { GetShErrMsg(shoutput) });
                                break;
                        }
                        return Result;
                    }
                    // After a successful removal, DeleteLparInfoDir is called for this HVM and
                    // LPAR. Its outcome is not checked.
                    if (lpar.ChangeFlg == LparMake.Del)
                    {
                        VirtViewerFunction function = new VirtViewerFunction();
                        function.DeleteLparInfoDir(HvmIp, lpar.LparNo);
                    }

                    // Set Config
                    CLparData hLpar = null;
                    // The fast path expects both lists to be in the same order. If the LPAR
                    // numbers at i differ, a linear search by LparNo finds the counterpart.
                    if (lpar.LparNo == ConfHvm.ListLpar[i].LparNo)
                    {
                        hLpar = ConfHvm.ListLpar[i];
                    }
                    else
                    {
                        for (int j = 0; j < ConfHvm.ListLpar.Count; j++)
                        {
                            if (ApplyHvm.ListLpar[i].LparNo == ConfHvm.ListLpar[j].LparNo)
                            {
                                hLpar = ConfHvm.ListLpar[j];
                                break;
                            }
                        }
                    }
                    // Copying ChangeFlg marks in ConfHvm which LPARs were added or deleted. An
                    // LPAR with no counterpart is left unrecorded.
                    if (hLpar != null)
                    {
                        hLpar.ChangeFlg = lpar.ChangeFlg;
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            return VirtResult.SUCCESS;
        }
        #endregion

        #region Processor Group Add & Del
        /// <summary>
        /// Processor Group Add & Del
        /// </summary>
        /// <param name="ApplyHvm">The HVM configuration data that you created on the screen.</param>
        /// <param name="ConfHvm">HVM configuration data with the current settings.</param>
        /// <param name="vErrInfo">Error information</param>
        /// <param name="StopReq">Stop notification for the processing</param>
        /// <returns>Judgment results</returns>
        private VirtResult CpuGrpAddDel(CHvmData ApplyHvm, CHvmData ConfHvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            VirtResult Result = VirtResult.SUCCESS;
            string shoutput = "";
            vErrInfo = VirtErrInfo.Success;

            try
            {
                string HvmIp = ApplyHvm.HvmIP;

                // The dictionary of current groups is built once, keyed by the ProcGroupNo string,
                // and is not refreshed inside the loop.
                Dictionary<string, CProcGroupData> ConfPrcGrpDic = ConfHvm.GetProcGroupDictionary();

                
                foreach (CProcGroupData h_grp in ApplyHvm.ListProcGrp)
                {
                    int trackingId = -1;

                    int GrpNo;
                    // Groups whose number does not parse as an int, such as "abc", are skipped
                    // without any error.
                    if (int.TryParse(h_grp.ProcGroupNo, out GrpNo))
                    {
                        HVMAdapter adapter = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                        adapter.StopReq = StopReq;
                        adapter.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

                        // Non groups move on before any command is sent, and the default branch
                        // below skips any other flag.
                        if (h_grp.ChangeFlg == ProGrpMake.Non)
                            continue;
                        switch (h_grp.ChangeFlg)
                        {
                            case ProGrpMake.Add:
                                // Add and remove both return a tracking ID, which is polled below
                                // before the group counts as done.
                                Result = adapter.OprPrcGrpAdd(HvmIp, CResource.option.HvmShSrcIp, GrpNo, out shoutput, out trackingId);
                                break;
                            case ProGrpMake.Del:
                                Result = adapter.OprPrcGrpRemove(HvmIp, CResource.option.HvmShSrcIp, GrpNo, out shoutput, out trackingId);
                                break;
                            default:
                                continue;
                        }
                        // A cancel ends the loop with the generic cancel message. Groups handled
                        // earlier keep their ConfHvm updates.
                        if (Result == VirtResult.USER_CANCEL || Result == VirtResult.PROCESS_USER_CANCEL)
                        {
                            ErrTrace(VirtLog._FncLine(), "CpuGrpAddDel failed. ChgStatus:" + h_grp.ChangeFlg.ToString() + " GrpNo:" + GrpNo.ToString() + " Status:" + Result);
                            vErrInfo = new VirtErrInfo((ulong)MsgNo.LCM_MSG_SYSTEM_CANCELED, eErrLevel.err, new Object[] { }, new Object[] { });
                            return Result;
                        }
                        if (Result != VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "CpuGrpAddDel failed. ChgStatus:" + h_grp.ChangeFlg.ToString() + " GrpNo:" + GrpNo.ToString() + " Status:" + Result);
                            switch (h_grp.ChangeFlg)
                            {
                                case ProGrpMake.Add:
                                    // The group number is passed as text for the message, and the
                                    // shell output is passed as detail.
                                    vErrInfo = new VirtErrInfo((ulong)MsgNo.LCM_MSG_CREATE_PROCESS_GROUP_ERR, eErrLevel.err, new Object[] { GrpNo.ToString() }, new Object[] { GetShErrMsg(shoutput) });
                                    break;
                                case ProGrpMake.Del:
                                    vErrInfo = new VirtErrInfo((ulong)MsgNo.LCM_MSG_DELETE_PROCESS_GROUP_FAILED, eErrLevel.err, new Object[] { GrpNo.ToString() }, new Object[] { GetShErrMsg(shoutput) });
                                    break;
                            }
                            return Result;
                        }

                        // Processor group change status confirm 
                        Result = GetHvmResult(HvmIp, trackingId, 1000, 1200, out vErrInfo, StopReq);
                        if (Result != VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "CpuGrpAddDel Statas Check failed. ChgStatus:" + h_grp.ChangeFlg.ToString() + " GrpNo:" + GrpNo.ToString() + " Status:" + Result);
                            return Result;
                        }

                        // Set Config
                        if (ConfPrcGrpDic.ContainsKey(h_grp.ProcGroupNo))
                        {
                            ConfPrcGrpDic[h_grp.ProcGroupNo].ChangeFlg = h_grp.ChangeFlg;
                        }
                        else
                        {
                            // A group not yet in ConfHvm is appended as the same object taken from
                            // ApplyHvm, so the two lists then share that entry. Because the
                            // dictionary is not refreshed, ContainsKey does not find this group
                            // later in the same call.
                            ConfHvm.ListProcGrp.Add(h_grp);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                VirtLog.ExceptionTrace(e, "");
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;
        }
        #endregion

        #region Make File
        /// <summary>
        ///  Set System PCI Slot and HDD Extension Unit Write File
        /// </summary>
        /// <param name="FileName">Write file name</param>
        /// <param name="Cmd">Write in character string</param>
        /// <returns>Path of file that makes</returns>
        private string MakeSetSystemPciFile(string FileName, string Cmd)
        {
            // Resolves the TmpData folder relative to the executable's directory through VirtLib
            // and creates the folder if it is missing.
            string pwd = VirtLib.GetFullPathByExeDir("\\..\\TmpData");

            /* file path*/
            DirectoryInfo folder = new DirectoryInfo(pwd);
            if (!folder.Exists)
            {
                folder.Create();
            }

            // An existing file of that name is deleted first, because FileMode.CreateNew throws if
            // the file already exists.
            FileInfo fi = new FileInfo(pwd + "\\" + FileName);
            if (fi.Exists)
            {
                fi.Delete();
            }
            /* Make file*/
            FileStream fs = new FileStream(pwd + "\\" + FileName, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write, System.IO.FileShare.None);
            // The text is written in Shift JIS ("sjis"). Closing the writer flushes the content
            // and also closes fs.
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("sjis"));
            sw.Write(Cmd);
            sw.Close();

            // Returns the full path. No error value is returned, so failures reach the caller as
            // exceptions.
            return pwd + "\\" + FileName;
        }

        /// <summary>
        /// Make : File to set Efi Boot Order parameter.
        /// </summary>
        /// <param name="HVM_IP">The HVM IP Address.</param>
        /// <param name="l">The LPAR information you want to set.</param>
        /// <returns>The file path</returns>
        private string MakeSetBootOrderFile(string HVM_IP, CLparData l)
        {
            ZalroDex.Common.VirtResult Result = ZalroDex.Common.VirtResult.SUCCESS;
            string FilePath = "\\..\\TmpData";
            // The file name joins the HVM address and the LPAR number, so each HVM and LPAR pair
            // gets its own file. For example, LPAR 3 on HVM X gives
            // HvmScreenUC_SetBootOrder_X_3.txt.
            string HvmBootOrderFile = "HvmScreenUC_SetBootOrder_" + HVM_IP + "_" + l.LparNo + ".txt";
            FilePath = VirtLib.GetFullPathByExeDir(FilePath);
            DirectoryInfo folder = new DirectoryInfo(FilePath);
            if (!folder.Exists)
            {
                folder.Create();
            }
            // A leftover file from an earlier run is deleted before SetBootOrderInfo writes the
            // LPAR's ListEfiBootOrder to that path.
            FileInfo fi = new FileInfo(FilePath + "\\" + HvmBootOrderFile);
            if (fi.Exists)
            {
                fi.Delete();
            }
            ZalroDex.Viewer.Function.VirtViewerFunction function = new ZalroDex.Viewer.Function.VirtViewerFunction();
            Result = function.SetBootOrderInfo(FilePath + "\\" + HvmBootOrderFile, l.ListEfiBootOrder);
            // An empty string, rather than an exception, signals that SetBootOrderInfo did not
            // succeed.
            if (Result != VirtResult.SUCCESS)
            {
                return "";
            }
            else
            {
                return FilePath + "\\" + HvmBootOrderFile;
            }
        }
        #endregion
    }
}
