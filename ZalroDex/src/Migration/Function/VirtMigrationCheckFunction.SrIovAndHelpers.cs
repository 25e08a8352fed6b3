/*
 * Pre-migration checks for an LPAR moving between HVMs: virtual NIC multi-segment and SR-IOV
 * segment checks, plus helpers for IPv4 parsing, CPUID conversion and comparison, and log text.
 * Every public check follows the same sequence: reject null inputs, reject an unsupported
 * MigrationMethod, return SUCCESS early when the check does not apply, then evaluate inside a try
 * block. A detected problem returns INVALID_DATA with the check's base code plus one in the out
 * VirtErrInfo. Null input, an unsupported method and a caught exception use the shared code fields
 * below, so the checks share no other state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;

namespace ZalroDex.Migration.Function
{
    public partial class VirtMigrationCheckFunction
    {
        /// <summary>
        /// Public mutable fields, so a caller could change the codes that every check in this class
        /// reports for an unsupported method, null data or a caught exception.
        /// </summary>
        public ulong ErrCodeUnsupportMethod = 0x6000FF01;
        public ulong ErrCodeNullData = 0x6000FF02;
        public ulong ErrCodeException = 0x6000FF03;
        public ulong ErrCodeFailtoRetrieve = 0x6000FF04;
        public ulong ErrCodeUndefinedValue = 0x6000FF05;

        #region Function(Check Nic)

        #region VNICMultiSegment Check

        public VirtResult CheckVNicMultiSegment1(CLogNicPortData SrcLNic, CLparData SrcLpar, CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for this check; the only failure it reports is base plus one, 0x60006601.
            ulong uiBase = 0x60006600;
            VirtResult vRlt = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;
            // ListLNic is required because the duplicate-segment search below enumerates it.
            if (null == SrcLNic || null == SrcLpar || null == SrcLpar.ListLNic || null == SrcHvm || null == DstHvm)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            if (!(isSupportedMethod(method)))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                // The two facility flags decide whether the check applies at all; both are also
                // written to the failure log.
                bool bSrcHvmVNicMultiSegment = SrcHvm.isFacEnable(FacilityName.VnicMultiSegment);
                bool bDstHvmVNicMultiSegment = DstHvm.isFacEnable(FacilityName.VnicMultiSegment);
                // Only the case where the source has VnicMultiSegment enabled and the destination
                // does not is evaluated; source off, or both on, passes immediately.
                if (!(bSrcHvmVNicMultiSegment) || bDstHvmVNicMultiSegment)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                // A NIC for which isVNic() is true passes; only other NICs go on to the
                // shared-segment search.
                if (SrcLNic.isVNic())
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                // Looks for any other logical NIC in the same LPAR on the same segment, told apart
                // by VNicNum, so the NIC passed in never matches itself. For example, two entries
                // with SegID "1a" and VNicNum 0 and 1 find each other and fail the check.
                CLogNicPortData tmpPNic = SrcLpar.ListLNic.Find(x => x.SegID == SrcLNic.SegID && x.VNicNum != SrcLNic.VNicNum);
                if (null != tmpPNic)
                {
                    // 0x60006600 + 1 gives the reported code 0x60006601.
                    uiBase = uiBase + 1;
                    vRlt = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(uiBase, eErrLevel.err, "");
                    VirtLog.MgcTrace(LogLevel.Warning,
                                      "{0}, Source HVM={1}(VNicMultiSegment={2}), LparNo={3}(SegmentID={4}), Destination HVM={5}(VNicMultiSegment={6}).",
                                      PrintCheckLog(vRlt, vErrInfo),
                                      SrcHvm.HvmIP,
                                      bSrcHvmVNicMultiSegment.ToString(),
                                      SrcLpar.LparNo,
                                      SrcLNic.SegID,
                                      DstHvm.HvmIP,
                                      bDstHvmVNicMultiSegment.ToString());
                    return vRlt;
                }

                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }
            catch (Exception excep)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(excep, "CheckVNicMultiSegment1()");
                return VirtResult.EXCEPTION;
            }
        }

        public VirtResult CheckVNicMultiSegment2(CLogNicPortData SrcLNic, CLparData SrcLpar, CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Same gating as CheckVNicMultiSegment1 but a separate code range; failure reports
            // 0x60006701.
            ulong uiBase = 0x60006700;
            VirtResult vRlt = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;
            if (null == SrcLNic || null == SrcLpar || null == SrcLpar.ListLNic || null == SrcHvm || null == DstHvm)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            if (!(isSupportedMethod(method)))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                bool bSrcHvmVNicMultiSegment = SrcHvm.isFacEnable(FacilityName.VnicMultiSegment);
                bool bDstHvmVNicMultiSegment = DstHvm.isFacEnable(FacilityName.VnicMultiSegment);
                if (!(bSrcHvmVNicMultiSegment) || bDstHvmVNicMultiSegment)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }

                // Any exception thrown inside IsAssignEachPort is caught below and turned into
                // EXCEPTION with ErrCodeException.
                if (IsAssignEachPort(SrcLNic.SegID, SrcLpar, SrcHvm))
                {
                    uiBase = uiBase + 1;
                    vRlt = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(uiBase, eErrLevel.err, "");
                    VirtLog.MgcTrace(LogLevel.Warning,
                                      "{0}, Source HVM={1}(VNicMultiSegment={2}), LparNo={3}(SegmentID={4}), Destination HVM={5}(VNicMultiSegment={6}).",
                                      PrintCheckLog(vRlt, vErrInfo),
                                      SrcHvm.HvmIP,
                                      bSrcHvmVNicMultiSegment.ToString(),
                                      SrcLpar.LparNo,
                                      SrcLNic.SegID,
                                      DstHvm.HvmIP,
                                      bDstHvmVNicMultiSegment.ToString());
                    return vRlt;
                }

                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }
            catch (Exception excep)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(excep, "CheckVNicMultiSegment2()");
                return VirtResult.EXCEPTION;
            }
        }

        #endregion VNICMultiSegment Check

        #region SR-IOV Check

        /// <summary>
        /// LPAR-wide SR-IOV check: fails if any logical NIC of the LPAR, as the source HVM records
        /// it, has a segment ID ending in lowercase "v".
        /// </summary>
        public VirtResult CheckSrIov(CHvmData SrcHvm, CLparData SrcLpar, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            ulong uiBase = 0x60006900;
            // uiErrCode starts equal to uiBase; whether it was incremented is what decides pass or
            // fail further down.
            ulong uiErrCode = uiBase;
            VirtResult vRlt = VirtResult.SUCCESS;

            vErrInfo = VirtErrInfo.Success;
            string strErr = "";
            if (null == SrcHvm || null == SrcLpar)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!(isSupportedMethod(method)))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            // The check applies only to cmaintenance; every other supported method passes without
            // looking at the NICs.
            if (!(isCMainteMethod(method)))
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            try
            {
                // The NIC list is taken from the source HVM's copy of the LPAR, matched by LparNo,
                // not from the SrcLpar object passed in.
                CLparData LparInfo = SrcHvm.GetLparFromNo(SrcLpar.LparNo);
                if (LparInfo == null)
                {
                    vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                    return VirtResult.INVALID_PARAM;
                }
                // A null NIC list is treated as having no NICs, so the LPAR passes.
                if (LparInfo.ListLNic != null)
                {
                    foreach (CLogNicPortData Nic in LparInfo.ListLNic)
                    {
                        // EndsWith is case-sensitive here, so a segment ID ending in "V" does not
                        // count. A null SegID throws and becomes EXCEPTION.
                        if (Nic.SegID.EndsWith("v"))
                        {
                            uiErrCode++;
                            // break stops after the first match, so uiErrCode can only ever be
                            // uiBase or uiBase + 1 (0x60006901).
                            break;
                        }
                    }
                }
                if (uiErrCode == uiBase)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    vRlt = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(uiErrCode, eErrLevel.err, "");
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(vRlt, vErrInfo) + " " + strErr);
                    return vRlt;
                }
            }
            catch (Exception excep)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(excep, "CheckNicStatus()");
                return VirtResult.EXCEPTION;
            }
        }
        /// <summary>
        /// Per-NIC overload of the SR-IOV check, using the same base and the same failure code
        /// 0x60006901 as the LPAR-wide overload, so callers can't tell from the code which one
        /// failed.
        /// </summary>
        public VirtResult CheckSrIov(CLogNicPortData SrcLNic, CLparData SrcLpar, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            ulong uiBase = 0x60006900;
            VirtResult vRlt = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // SrcLpar.ListLNic must be non-null even though only SrcLpar.LparNo is used below, for
            // the log.
            if (null == SrcLNic || null == SrcLpar || null == SrcLpar.ListLNic)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!(isSupportedMethod(method)))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!(isCMainteMethod(method)))
            {
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }

            try
            {
                if (SrcLNic.SegID.EndsWith("v"))
                {
                    vRlt = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(uiBase + 1, eErrLevel.err, "");
                    // This overload logs the failure at Error level, while the LPAR-wide overload
                    // logs at Warning.
                    VirtLog.MgcTrace(LogLevel.Error,
                                                "{0}, LparNo={1}(SegmentID={2}).",
                                                PrintCheckLog(vRlt, vErrInfo),
                                                SrcLpar.LparNo,
                                                SrcLNic.SegID);
                    return vRlt;
                }

                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }
            catch (Exception excep)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(excep, "CheckVNicSRIOV()");
                return VirtResult.EXCEPTION;
            }
        }
        #endregion SR-IOV Check

        #region private(Check VMS)

        /// <summary>
        /// The methods accepted by every check: standby, shutdown, cmaintenance and inactive. Any
        /// other value makes a check return INVALID_PARAM with ErrCodeUnsupportMethod.
        /// </summary>
        private bool isSupportedMethod(MigrationMethod method)
        {
            bool ret = false;
            switch (method)
            {
                case MigrationMethod.standby:
                case MigrationMethod.shutdown:
                case MigrationMethod.cmaintenance:
                case MigrationMethod.inactive:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// True only for cmaintenance; the SR-IOV checks use it to skip every other method.
        /// </summary>
        private bool isCMainteMethod(MigrationMethod method)
        {
            bool ret = false;
            switch (method)
            {
                case MigrationMethod.cmaintenance:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        #endregion

        #endregion

        #region Helper Function
        /// <summary>
        /// Splits a dotted IPv4 string into its numeric parts in order, for example parts "10",
        /// "0", "0", "5" become 10, 0, 0, 5.
        /// </summary>
        public bool ConvertIPv4StrToList(String IPstr, out List<uint> IPlist)
        {
            bool ret = false;
            // IPlist is always a fresh list, so on invalid input the caller gets an empty list
            // together with false.
            IPlist = new List<uint>();

            if (VirtLib.isValidIP(IPstr))
            {
                String[] IParr = IPstr.Split('.');
                foreach (String s in IParr)
                {
                    IPlist.Add(uint.Parse(s));    //IPv4のチェックをしているので、例外が投げられることは無い
                }

                ret = true;
            }

            return ret;
        }

        #region NIC

        #region VNICMultiSegment Check

        /// <summary>
        /// Decides whether the logical NICs on the given segment are spread unevenly over the
        /// physical ports that share its leading character, which is the case
        /// CheckVNicMultiSegment2 reports as a failure.
        /// </summary>
        private bool IsAssignEachPort(String SegID, CLparData SrcLpar, CHvmData SrcHvm)
        {
            if (String.IsNullOrEmpty(SegID))
            {
                return false;
            }
            // At least two characters are needed because the first and last characters are taken
            // separately below.
            if (SegID.Length < 2)
            {
                return false;
            }
            String schMod = SegID.Substring(0, 1);
            String thrID = SegID.Substring(SegID.Length - 1, 1);
            // Everything but the last character has to parse as an Int32, so for "12a" segOnly is
            // "12" and schMod is "1"; when parsing fails the method returns false.
            String segOnly = SegID.Substring(0, SegID.Length - 1);
            int segNo;

            // A segment ID starting with uppercase "V" is never treated as per-port assignment.
            if (schMod == "V")
            {
                return false;
            }

            if (!(Int32.TryParse(segOnly, out segNo)))
            {
                return false;
            }

            if (null == SrcLpar || null == SrcLpar.ListLNic)
            {
                return false;
            }
            if (null == SrcHvm || null == SrcHvm.ListPNic)
            {
                return false;
            }

            // Collects ports with SchMod "S" whose own SegId starts with the same character as the
            // logical segment.
            List<CPhyNicPortData> phyList = new List<CPhyNicPortData>();
            foreach (CPhyNICData cpnd in SrcHvm.ListPNic)
            {
                if (cpnd.ListPNicPort != null)
                {
                    foreach (CPhyNicPortData cpnpd in cpnd.ListPNicPort)
                    {
                        //ログNICのスケジューラ種別が同じスケジューラ(SSチーム:S、DSチーム:D)の物理ポートのみ
                        if (cpnpd.SchMod == "S" && schMod == cpnpd.SegId.Substring(0, 1))
                        {
                            phyList.Add(cpnpd);
                        }
                    }
                }
            }
            // Sorting by SegId gives a stable port order for the positional comparison at the end.
            phyList.Sort(
                (x, y) =>
                {
                    return x.SegId.CompareTo(y.SegId);
                });

            foreach (CPhyNicPortData cpnpd in phyList)
            {
                // For every collected port, the number of logical NICs on that port's segment must
                // equal the number on SegID. For example, with SegID "1a", NICs on "1a","1a","1b"
                // and ports "1a","1b", port "1b" gives 1 against 2 and the method returns true.
                int logCount = SrcLpar.ListLNic.
                    FindAll(x => x.SegID == cpnpd.SegId).Count;
                // vnicCount doesn't depend on the port, so it is the same on every pass of the
                // loop.
                int vnicCount = SrcLpar.ListLNic.FindAll(x => x.SegID == SegID).Count;
                if (vnicCount != logCount)
                {
                    return true;
                }
            }

            // The positional check runs only with three or more collected ports; with fewer, equal
            // counts alone give false.
            if (3 <= phyList.Count)
            {
                //2ポート割り当てじゃない場合(2ポート割り当ての場合は
                //vNIC1と物理ポート1が対応しているはずなので、
                //ソートしても並びは変わらない)
                List<CLogNicPortData> logList = 
                    new List<CLogNicPortData>();
                // Gathers every logical NIC of the LPAR whose segment starts with the same
                // character as SegID, including the NIC being checked.
                foreach (CLogNicPortData clpd in SrcLpar.ListLNic)
                {
                    if (schMod == clpd.SegID.Substring(0, 1))
                    {
                        logList.Add(clpd);
                    }
                }
                // Ordering by VNicNum pairs the lowest-numbered NIC with the first port by SegId,
                // the next with the second, and so on.
                logList.Sort(
                    (x, y) =>
                    {
                        return x.VNicNum.CompareTo(y.VNicNum);
                    });
                for (int i = 0; i < logList.Count; ++i)
                {
                    // This indexes phyList by the size of logList. If there are more matching
                    // logical NICs than ports, they cannot sit one per port, which is reported as
                    // an unequal assignment.
                    if (i >= phyList.Count || logList[i].SegID != phyList[i].SegId)
                    {
                        // A NIC whose segment differs from the port in the same position also
                        // means an uneven assignment.
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion VNICMultiSegment Check
        #endregion

        #region CPUID

        #region Convert

        /// <summary>
        /// All-or-nothing conversion: a null or empty list, or any element that fails, gives false
        /// with an empty reglist, never a partial one.
        /// </summary>
        private bool TryConvertLogCpuIDList(List<CLogCpuIDData> list, out List<CLogCpuIDReg> reglist)
        {
            reglist = new List<CLogCpuIDReg>();
            if (null == list || list.Count < 1)
            {
                return false;
            }
            foreach (CLogCpuIDData data in list)
            {
                CLogCpuIDReg tmpreg = new CLogCpuIDReg();
                if (TryConvertLogCpuID(data, out tmpreg))
                {
                    reglist.Add(tmpreg);
                }
                else
                {
                    // The entries already converted are discarded so the caller never sees part of
                    // a list.
                    reglist = new List<CLogCpuIDReg>();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Parses the hex register strings of one CPUID record into numbers; a null record or
        /// negative LparNo is rejected before any parsing.
        /// </summary>
        private bool TryConvertLogCpuID(CLogCpuIDData cpuid, out CLogCpuIDReg reg)
        {
            reg = new CLogCpuIDReg();
            if (null == cpuid)
            {
                return false;
            }
            if (cpuid.LparNo < 0)
            {
                return false;
            }
            reg.LparNo = cpuid.LparNo;

            // NumberStyles.HexNumber takes bare hex digits with no "0x" prefix and allows
            // surrounding whitespace, so "0000000B" parses to 11. The || short-circuit stops at
            // the first string that fails.
            if (!(uint.TryParse(cpuid.InitEax, NumberStyles.HexNumber, null, out reg.InitEax))
                ||
                !(uint.TryParse(cpuid.EAX, NumberStyles.HexNumber, null, out reg.EAX))
                ||
                !(uint.TryParse(cpuid.EBX, NumberStyles.HexNumber, null, out reg.EBX))
                ||
                !(uint.TryParse(cpuid.ECX, NumberStyles.HexNumber, null, out reg.ECX))
                ||
                !(uint.TryParse(cpuid.EDX, NumberStyles.HexNumber, null, out reg.EDX))
                )
            {
                // On failure reg is replaced with a zeroed instance, so fields parsed before the
                // failure don't leak to the caller.
                reg = new CLogCpuIDReg();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Numeric form of a CPUID record: the LPAR number plus the initial EAX input and the four
        /// result registers, all zero until parsed.
        /// </summary>
        private class CLogCpuIDReg
        {
            public int LparNo = 0;
            public UInt32 InitEax = 0;
            public UInt32 EAX = 0;
            public UInt32 EBX = 0;
            public UInt32 ECX = 0;
            public UInt32 EDX = 0;
        }

        #endregion Convert

        #region Compare

        /// <summary>
        /// Compares one CPUID register from source and destination under a mask. Mask 0 needs exact
        /// equality, and mask 0xffffffff always passes.
        /// </summary>
        private bool CompareCpuIDReg(uint SrcCpuID, uint DstCpuID, uint Mask)
        {
            bool ret = true;
            if (SrcCpuID < 0 || DstCpuID < 0 || Mask < 0)
            {
                return false;
            }
            switch (Mask)
            {
                case 0x00000000:
                    ret = SrcCpuID == DstCpuID;
                    break;

                case 0xffffffff:
                    ret = true;
                    break;

                default:
                    // With any other mask, masked bits count as present on the destination, so
                    // each bit set in the source must be set in DstCpuID or Mask. For example Src
                    // 0110, Dst 0100 and Mask 0010 give Dst|Mask 0110, which passes.
                    DstCpuID = DstCpuID | Mask;

                    for (int i = 0; i < 32; i++)
                    {
                        UInt32 SrcBit = (UInt32)((SrcCpuID >> i) & 0x01);
                        UInt32 DstBit = (UInt32)((DstCpuID >> i) & 0x01);
                        // A source 0 against a destination 1 is accepted, but a source 1 against a
                        // destination 0 fails; once ret is false it stays false.
                        ret = ret && (SrcBit == DstBit || (SrcBit == 0 && DstBit == 1));
                    }

                    break;
            }
            return ret;
        }

        #endregion Compare

        #endregion CPUID

        #region Utility

        /// <summary>
        /// Builds an indented table for log output: a bracketed name line, a column header and one
        /// CRLF-terminated row per non-null record. A null list gives an empty string.
        /// </summary>
        string PrintCpuIDReg(string Name, List<CLogCpuIDData> CpuIDList)
        {
            string sRet = "";
            if (null == CpuIDList)
            {
                return sRet;
            }

            sRet = sRet + "        [" + Name + "]\r\n";
            sRet = sRet + "        InitialEAX  EAX         EBX         ECX         EDX\r\n";

            foreach (CLogCpuIDData cpuid in CpuIDList)
            {
                if (null != cpuid)
                {
                    sRet = sRet + "        " + cpuid.ToString() + "\r\n";
                }
            }

            return sRet;
        }

        /// <summary>
        /// Single-record variant: the name is padded to 17 characters inside brackets so names line
        /// up, and a null record leaves only the line break.
        /// </summary>
        string PrintCpuIDReg(string Name, CLogCpuIDData CpuID)
        {
            string sRet = "";

            sRet = sRet + "        [" + Name.PadRight(17) + "]";
            sRet = sRet + (null != CpuID ? CpuID.ToString() + "\r\n" : "\r\n");

            return sRet;
        }

        /// <summary>
        /// Builds the common log prefix every check uses, such as " [INVALID_DATA]
        /// ErrCode=...(Level=err)", with a leading space so it can follow other text.
        /// </summary>
        string PrintCheckLog(VirtResult vRlt, VirtErrInfo vErr)
        {
            // An undefined result value is shown as INVALID_PARAM and a null error info as
            // VirtErrInfo.InternalError, so the prefix can always be built.
            if (!(Enum.IsDefined(typeof(VirtResult), vRlt)))
            {
                vRlt = VirtResult.INVALID_PARAM;
            }
            if (null == vErr)
            {
                vErr = VirtErrInfo.InternalError;
            }
            return " [" + vRlt.ToString() + "] ErrCode=" + vErr.GetErrorCodeStr() + "(Level=" + vErr.Level.ToString() + ")";
        }
        #endregion
        #endregion

    }
}
