/*
 * Pre-migration checks that compare a logical partition's NIC and HBA assignments on a source HVM
 * with the physical ports on a destination HVM. Each public method first rejects null inputs or an
 * unsupported MigrationMethod with INVALID_PARAM. It then builds an error code inside a try block
 * as a per-check base plus a small offset, maps zero to SUCCESS and anything else to INVALID_DATA
 * with a VirtErrInfo holding the code and a level, and turns any exception into EXCEPTION. The
 * per-port checks work on physical NICs that CheckVNicSegment returns through its out parameters.
 * The partition-wide HBA and NIC status checks loop over the partition's ports, resolve each one
 * first and stop at the first port whose comparison fails.
 */
using System;
using System.Management;
using ZalroDex.Viewer.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Common;


namespace ZalroDex.Migration.Function
{
    public partial class VirtMigrationCheckFunction
    {
        /// <summary>
        /// Checks allocation type only for HBAs whose SchMod is "S". CheckHbaAddr resolves each one
        /// to source and destination physical ports, and the seven-argument CheckHbaType overload
        /// compares them. An HBA whose lookup fails or yields a null port is skipped, not reported,
        /// so a partition with no ListLHba, no "S" HBAs or only unresolvable ones passes. The first
        /// comparison failure ends the loop, and its ret and vErrInfo are returned unchanged.
        /// </summary>
        public VirtResult CheckHbaType(CHvmData SrcHvm, CLparData SrcLpar, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Becomes non-zero only after a comparison failure, and decides at the end whether the
            // last ret and vErrInfo are kept or reset to success.
            ulong ErrCode = 0;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Null inputs are tested before the method, so a null argument combined with an
            // unsupported method reports ErrCodeNullData.
            if (null == SrcHvm || null == SrcLpar || null == DstHvm)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                /// 必須割り当てHBAの割り当てタイプをチェック
                if (null != SrcLpar.ListLHba)
                {
                    CPhyHBAPortData SrcPHba;
                    CPhyHBAPortData DstPHba;

                    foreach (CLogHBAPortData SrcLHba in SrcLpar.ListLHba)
                    {
                        // 1. Skip an HBA that is not a necessary one.
                        if (SrcLHba.SchMod != "S")
                        {
                            continue;
                        }

                        // 2. Get CPhyHBAPortData for source and destination HBA
                        ret = CheckHbaAddr(SrcLHba, SrcHvm, DstHvm, method, out vErrInfo, out SrcPHba, out DstPHba);
                        // A failed lookup leaves its failure in ret and vErrInfo, but continuing
                        // here means address problems never fail this check on their own.
                        if (ret.isError() || (null == SrcPHba || null == DstPHba))
                        {
                            continue;
                        }

                        // 3. Compare HBA's AllocType
                        ret = CheckHbaType(SrcHvm, SrcPHba, DstHvm, DstPHba, SrcLHba, method, out vErrInfo);
                        if (ret.isError())
                        {
                            ErrCode = vErrInfo.ErrCode;
                            break;
                        }
                    }
                }

                // Resets both outputs because the last iteration may have left a skipped lookup's
                // failure in them, for example when the final "S" HBA had no destination port.
                if (0 == ErrCode) {
                    vErrInfo = VirtErrInfo.Success;
                    ret = VirtResult.SUCCESS;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from CheckHbaAddr or the overload, replaces a
                // failure already recorded in ErrCode.
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckHbaType()");
                ret = VirtResult.EXCEPTION;
            }
            return ret;
        }

        /// <summary>
        /// Accepts a logical NIC only when its SchMod is "S". "D" fails with base+1 at err level,
        /// and any other value fails with ErrCodeUndefinedValue at warn level; both are returned as
        /// INVALID_DATA.
        /// </summary>
        public VirtResult CheckNicSchMode(CLogNicPortData SrcLNic, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // Base code for this check: the "S" case zeroes it and the "D" case increments it, so
            // 0x60006000 becomes 0x60006001.
            ulong ErrCode = 0x60006000UL;
            eErrLevel ErrLevel = eErrLevel.info;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            if (null == SrcLNic)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                string SrcSchMode = SrcLNic.SchMod;

                // Check source NIC schedule mode is supported for migration.
                switch (SrcSchMode)
                {
                    case "S":
                        ErrCode = 0;
                        break;

                    case "D":
                        ErrCode++;
                        ErrLevel = eErrLevel.err;
                        break;

                    // Also taken when SchMod is null, since a C# string switch matches a null
                    // value to no case label.
                    default:
                        ErrCode = this.ErrCodeUndefinedValue;
                        ErrLevel = eErrLevel.warn;
                        break;
                }

                if (0 == ErrCode)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCode, ErrLevel, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, NIC={1}(Schedule Mode={2}).",
                        PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcSchMode);
                    return ret;
                }
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckNicSchMode()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Resolves a logical NIC to its source physical port through PhyPortID, checks that the
        /// port's segment matches the NIC's SegID, then looks up a destination physical port by
        /// that segment. The ports are handed back through out parameters so callers can run
        /// further comparisons. SrcPNic stays set once found, and DstPNic stays set whenever the
        /// destination lookup succeeds, even when the method returns a failure code.
        /// </summary>
        public VirtResult CheckVNicSegment(CLogNicPortData SrcLNic, CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo, out CPhyNicPortData SrcPNic, out CPhyNicPortData DstPNic)
        {
            // Offsets from this base: +1 when no destination port serves the segment, +2 when the
            // source port is missing, +3 when a destination is found but the NIC is a vNIC. For
            // example, a vNIC on a matched segment returns 0x60006103 at warn level with DstPNic
            // filled.
            ulong BaseErrCode = 0x60006100UL;
            ulong ErrCode = BaseErrCode;
            eErrLevel ErrLevel = eErrLevel.info;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            SrcPNic = null;
            DstPNic = null;

            if (null == SrcLNic || null == SrcHvm || null == DstHvm)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                // Get source PNic
                if (!SrcHvm.GetPhyNicPortDictionary().TryGetValue(SrcLNic.PhyPortID, out SrcPNic) || null == SrcPNic)
                {
                    // This failure is returned as INVALID_PARAM, not INVALID_DATA, and SrcPNic is
                    // nulled explicitly so callers see no port on this path.
                    ErrCode += 2;
                    ret = VirtResult.INVALID_PARAM;
                    vErrInfo = new VirtErrInfo(ErrCode, eErrLevel.err, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source NIC={1}(VNicNo={2}, SegmentID={3}).",
                        PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcLNic.VNicNum, SrcLNic.SegID);
                    SrcPNic = null;
                    return ret;
                }

                
                // Check SegmentID status to determine if the PNic support VLAN
                if (SrcPNic.SegId == "*"
                    || SrcPNic.SegId == "UnKnown"
                    || SrcPNic.SegId != SrcLNic.SegID){
                        // A "*" or "UnKnown" segment on the physical port, or any mismatch with
                        // the logical NIC's SegID, is reported with ErrCodeFailtoRetrieve at warn
                        // level, and the destination is never looked up.
                        ErrCode = ErrCodeFailtoRetrieve;
                        ErrLevel = eErrLevel.warn;
                }else 
                {
                    // Check destination PNic to determine if it's available for this NIC
                    if (null != (DstPNic = DstHvm.GetPhyNicPort(SrcPNic.SegId)))
                    {
                        // Because the lookup result is assigned inside the condition above,
                        // DstPNic keeps the destination port on this vNIC warning path as well.
                        if ((SrcLNic.isVNic()))
                        {
                            ErrCode +=3 ;
                            ErrLevel = eErrLevel.warn;
                        }
                        else
                        {
                            ErrCode = 0;
                        }
                    }
                    else
                    {
                        // After a segment match, a missing destination port is the only err-level
                        // outcome.
                        ErrCode++;
                        ErrLevel = eErrLevel.err;
                    }
                 }

                if (0 == ErrCode)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCode, ErrLevel, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source NIC={1}(VNicNo={2}, SegmentID={3}).",
                        PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcLNic.VNicNum, SrcLNic.SegID);
                    return ret;
                }
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckVNicSegment()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Compares the PCI IDs of the source and destination physical ports. For a vNIC, both IDs
        /// must be the literal "*.*.*.*", so any concrete ID fails with base+1 at err level. For
        /// other NICs, a null, empty or wildcard-containing ID on either side gives
        /// ErrCodeFailtoRetrieve at warn level. Equal IDs pass, and different IDs give base+1 at
        /// err level.
        /// </summary>
        public VirtResult CheckNicPciID(CLogNicPortData SrcLNic, CPhyNicPortData SrcPNic, CPhyNicPortData DstPNic, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            ulong BaseErrCode = 0x60006200UL;
            ulong ErrCode = BaseErrCode;
            eErrLevel ErrLevel = eErrLevel.info;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            if (null == SrcLNic || null == SrcPNic || null == DstPNic)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                string SrcPciID = SrcPNic.GetPciID();
                string DstPciID = DstPNic.GetPciID();

                // Compare
                if (SrcLNic.isVNic())
                {
                    // Equality alone is not enough here: two identical concrete IDs still fail for
                    // a vNIC.
                    if ((SrcPciID == DstPciID) && (SrcPciID == "*.*.*.*"))
                    {
                        ErrCode = 0;
                    }
                    else
                    {
                        ErrCode++;
                        ErrLevel = eErrLevel.err;
                    }
                }
                else
                {
                    // Each null-or-empty test runs before Contains on the same ID, so a null ID
                    // never reaches Contains.
                    if (String.IsNullOrEmpty(SrcPciID)
                        || SrcPciID.Contains("*")
                        || String.IsNullOrEmpty(DstPciID)
                        || DstPciID.Contains("*")
                        ) {
                            ErrCode = ErrCodeFailtoRetrieve;
                            ErrLevel = eErrLevel.warn;
                    }else{
                        if (SrcPciID == DstPciID)
                        {
                            ErrCode = 0;
                        }
                        else
                        {
                            ErrCode++;
                            ErrLevel = eErrLevel.err;
                        }
                    }
                }

                if (0 == ErrCode)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCode, ErrLevel, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source NIC={1}(HardwareID={2}), Destination NIC={3}(PciNo={4}, HardwareID{5}).",
                        PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcPciID, DstPNic.Name, DstPNic.PciNo, DstPciID);
                    return ret;
                }
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckNicPciID()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Decides from a decision table whether one NIC's device status and port status on source
        /// and destination allow migration. The table is keyed on DevStatus names and single-letter
        /// port statuses. Results are zero for success, base+1 at err level, base+2 to base+6 at
        /// warn level, and ErrCodeUndefinedValue at warn level for any combination the table leaves
        /// at the base.
        /// </summary>
        public VirtResult CheckNicStatus(CLogNicPortData SrcLNic, CPhyNicPortData SrcPNic, CPhyNicPortData DstPNic, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            ulong BaseErrCode = 0x60006300UL;
            ulong ErrCode = BaseErrCode;
            // Copy of the base that the result mapping at the end compares against.
            ulong BaseCode = ErrCode;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            if (null == SrcLNic || null == SrcPNic || null == DstPNic)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                string SrcDevStat = SrcPNic.DevStatus;
                string DstDevStat = DstPNic.DevStatus;
                string SrcPortStat = SrcPNic.SegPortStatus;
                string DstPortStat = DstPNic.SegPortStatus;

                // Re-assign PortStatus for comparison
                if ((SrcLNic.SchMod == "D") ||
                    (SrcLNic.isVNic())) {
                        // For a NIC with SchMod "D" or a vNIC, only device status decides. Two
                        // Normal devices then always pass, and the logged port statuses show these
                        // replaced values, not the stored ones.
                        SrcPortStat = "U";
                        DstPortStat = "U";
                }

                // Compare 
                if ((SrcDevStat == DevStatus.Removed.ToString()) || (DstDevStat == DevStatus.Removed.ToString())) {
                    // Removed on either side overrides every other status.
                    ErrCode += 3;
                } else if (SrcDevStat == DevStatus.Error.ToString()) {
                    // With a source in Error, a Normal destination passes with port "U", gives
                    // base+2 with "D", and gives base+4 with any other port. An Error destination
                    // also gives base+4. Any other destination device status leaves the base and
                    // ends as the unexpected case.
                    if (DstDevStat == DevStatus.Normal.ToString() &&
                        DstPortStat == "U") {
                            ErrCode = 0;
                    } else if (DstDevStat == DevStatus.Normal.ToString() &&
                               DstPortStat == "D") {
                            ErrCode += 2;
                    } else if (DstDevStat == DevStatus.Error.ToString() ||
                               DstDevStat == DevStatus.Normal.ToString()) {
                            ErrCode += 4;
                    }
                } else if (DstDevStat == DevStatus.Error.ToString()) {
                    // Reached only when the source is not in Error, so the Error half of the last
                    // test never matches here. A Normal source gives base+1 with port "U" or "D"
                    // and base+4 with any other port.
                    if (SrcDevStat == DevStatus.Normal.ToString() &&
                        SrcPortStat == "U") {
                            ErrCode += 1;
                    } else if (SrcDevStat == DevStatus.Normal.ToString() &&
                               SrcPortStat == "D") {
                            ErrCode += 1;
                    } else if (SrcDevStat == DevStatus.Error.ToString() ||
                               SrcDevStat == DevStatus.Normal.ToString()) {
                            ErrCode += 4;
                    }
                } else if ((SrcDevStat == DevStatus.Normal.ToString()) &&
                           (DstDevStat == DevStatus.Normal.ToString())) {
                    // A "*" or "-" on either port is tested before the letter pairs and gives
                    // base+5. The pairs list the source port first: "D" with "D" gives 0x60006302
                    // at warn level, and "U" with "D" gives 0x60006301 at err level. Pairs not
                    // listed, such as "C" with "C", leave the base.
                    if ((SrcPortStat == "*")
                        || (SrcPortStat == "-")
                        || (DstPortStat == "*")
                        || (DstPortStat == "-")
                        ) {
                            ErrCode += 5;
                    } else if (SrcPortStat == "U" &&
                               DstPortStat == "U") {
                            ErrCode = 0;
                    } else if (SrcPortStat == "U" &&
                               DstPortStat == "D") {
                            ErrCode += 1;
                    } else if (SrcPortStat == "U" &&
                               DstPortStat == "E") {
                            ErrCode += 1;
                    } else if (SrcPortStat == "D" &&
                               DstPortStat == "U") {
                            ErrCode = 0;
                    } else if (SrcPortStat == "D" &&
                               DstPortStat == "D") {
                            ErrCode += 2;
                    } else if (SrcPortStat == "D" &&
                               DstPortStat == "E") {
                            ErrCode += 1;
                    } else if (SrcPortStat == "E" &&
                               DstPortStat == "U") {
                            ErrCode = 0;
                    } else if (SrcPortStat == "E" &&
                               DstPortStat == "D") {
                            ErrCode += 2;
                    } else if (SrcPortStat == "E" &&
                               DstPortStat == "E") {
                            ErrCode += 6;
                    } else if (SrcPortStat == "C" &&
                               DstPortStat == "U") {
                            ErrCode = 0;
                    } else if (SrcPortStat == "C" &&
                               DstPortStat == "D") {
                            ErrCode += 2;
                    } else if (SrcPortStat == "C" &&
                               DstPortStat == "E") {
                            ErrCode += 6;
                    }
                }

                // Return
                if (ErrCode == 0) {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                } else if (ErrCode == (BaseCode+1)) {
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCode, eErrLevel.err, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source NIC={1}(Status={2}, PortStatus={3}), Destination NIC=#{4}(Status={5}, PortStatus={6}).",
                        PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcDevStat, SrcPortStat, DstPNic.PciNo, DstDevStat, DstPortStat);
                    return ret;
                } else if (ErrCode >= (BaseCode+2) && ErrCode <= (BaseCode+6)) {
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCode, eErrLevel.warn, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source NIC={1}(Status={2}, PortStatus={3}), Destination NIC=#{4}(Status={5}, PortStatus={6}).",
                        PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcDevStat, SrcPortStat, DstPNic.PciNo, DstDevStat, DstPortStat);
                    return ret;
                }

                // Unexpected case
                ret = VirtResult.INVALID_DATA;
                // Reached when no table row changed the code, for example when a source device
                // status other than Normal, Error or Removed meets a Normal destination.
                vErrInfo = new VirtErrInfo(ErrCodeUndefinedValue, eErrLevel.warn, new string[] { "" });
                VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source NIC={1}(Status={2}, PortStatus={3}), Destination NIC=#{4}(Status={5}, PortStatus={6}).",
                PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcDevStat, SrcPortStat, DstPNic.PciNo, DstDevStat, DstPortStat);
                return ret;
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckNicStatus()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Partition-wide status check over the logical NICs whose SchMod is "S", each resolved
        /// with CheckVNicSegment. A NIC whose lookup fails or yields a null port is skipped. Only a
        /// Normal source device is compared: source port "U" needs a Normal destination with port
        /// "U", source port "D" accepts a Normal destination with "U" or "D", and other source port
        /// statuses pass. Port statuses are used as stored, with no vNIC or "D" override as in the
        /// per-NIC overload.
        /// </summary>
        public VirtResult CheckNicStatus(CHvmData SrcHvm, CLparData SrcLpar, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            // ErrCode either stays at this base, which means success, or becomes base+1 at the
            // first failing NIC, because the loop stops right after the increment.
            ulong BaseErrCode = 0x60005900UL;
            ulong ErrCode = BaseErrCode;
            ulong BaseCode = ErrCode;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            // Filled only for the failing NIC and appended to the log line; it stays empty on
            // success.
            string failDetail = "";

            if (null == SrcHvm || null == SrcLpar || null == DstHvm)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                CPhyNicPortData SrcPNic;
                CPhyNicPortData DstPNic;

                /// 必須割り当てNICの接続状態をチェック
                if (null != SrcLpar.ListLNic)
                {
                    foreach (CLogNicPortData SrcLNic in SrcLpar.ListLNic)
                    {
                        // 1. Skip an NIC that is not a necessary one.
                        if (SrcLNic.SchMod != "S")
                        {
                            continue;
                        }

                        // 2. Get CPhyNicPortData for source and destination NIC
                        ret = CheckVNicSegment(SrcLNic, SrcHvm, DstHvm, method, out vErrInfo, out SrcPNic, out DstPNic);
                        // A skipped NIC leaves CheckVNicSegment's result in ret and vErrInfo, but
                        // the final mapping looks only at ErrCode and overwrites both.
                        if (ret.isError() || (null == SrcPNic || null == DstPNic))
                        {
                            continue;
                        }

                        // 3. Compare NIC's DevStatus and PortStatus
                        if (SrcPNic.DevStatus == DevStatus.Normal.ToString()) {
                            switch (SrcPNic.SegPortStatus) {
                                case "U":
                                    if (DstPNic.DevStatus == DevStatus.Normal.ToString() && DstPNic.SegPortStatus == "U") {
                                        // This break leaves only the switch, not the foreach, so a
                                        // matching pair reaches the ErrCode test below with the
                                        // code unchanged.
                                        break;
                                    }
                                    ErrCode++;
                                    break;
                                case "D":
                                    if (DstPNic.DevStatus == DevStatus.Normal.ToString() && DstPNic.SegPortStatus == "U") {
                                        break;
                                    }
                                    if (DstPNic.DevStatus == DevStatus.Normal.ToString() && DstPNic.SegPortStatus == "D") {
                                        break;
                                    }
                                    ErrCode++;
                                    break;
                                // Any other source port status, including null, is accepted
                                // without looking at the destination.
                                default:
                                    break;
                            }
                        }

                        // A failure is detected by comparing against the base, not zero, and the
                        // break stops the scan of the remaining NICs.
                        if (ErrCode != BaseErrCode) {
                            failDetail = string.Format("Source NIC={0}(Status={1}, PortStatus={2}), Destination NIC=#{3}(Status={4}, PortStatus={5}).",
                                         SrcLNic.Name, SrcPNic.DevStatus, SrcPNic.SegPortStatus, DstPNic.PciNo, DstPNic.DevStatus, DstPNic.SegPortStatus);
                            break;
                        }
                    }
                }

                // Return
                if (ErrCode == BaseCode) {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCode, eErrLevel.err, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(ret, vErrInfo) + " " + failDetail);
                    return ret;
                }
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckNicStatus()");
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// Checks that the logical NIC's VNicNum fits the destination HVM's vNIC range of MaxVNicNo
        /// plus one. A VNicNum that does not parse as an int, or parses to a negative number, gives
        /// ErrCodeFailtoRetrieve at warn level. A number at or above the range gives base+1 at err
        /// level. For example, a MaxVNicNo of 15 gives a range of 16, so "15" passes and "16" fails
        /// with 0x60006401.
        /// </summary>
        public VirtResult CheckVNicNum(CLogNicPortData SrcLNic, CHvmData SrcHvm, CHvmData DstHvm, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            ulong BaseErrCode = 0x60006400UL;
            ulong ErrCode = BaseErrCode;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            if (null == SrcLNic || null == SrcHvm || null == DstHvm)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                int srcVnicNum;
                if ( !int.TryParse(SrcLNic.VNicNum, out srcVnicNum) )
                {
                    // The value -1 routes an unparsable VNicNum, such as an empty or non-numeric
                    // string, into the same failure as a negative number.
                    srcVnicNum = -1;
                }
                // A MaxVNicNo of -1 or less makes this zero or negative and triggers the fallback
                // below.
                int dstVnicMax = DstHvm.MaxVNicNo + 1;
                if ( dstVnicMax <= 0 )
                {
                    // A count of zero or less falls back to 8, which allows numbers 0 to 7.
                    dstVnicMax = 8;
                }

                if ( srcVnicNum < 0 )
                {
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCodeFailtoRetrieve, eErrLevel.warn, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source NIC={1}(VNicNo={2}, SegmentID={3}).",
                        PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcLNic.VNicNum, SrcLNic.SegID);
                    return ret;
                }

                // Compare 
                    if (srcVnicNum < dstVnicMax)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    ErrCode++;
                    ret = VirtResult.INVALID_DATA;
                    // Unlike the other checks, the message parameter here is the computed range
                    // size, not an empty string.
                    vErrInfo = new VirtErrInfo(ErrCode, eErrLevel.err, new object[] { dstVnicMax });
                    VirtLog.MgcTrace(LogLevel.Warning, "{0}, Source NIC={1}(VNicNo={2}, SegmentID={3}), Destination HVM={4}(Max VNic#={5}).",
                        PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcLNic.VNicNum, SrcLNic.SegID, DstHvm.HvmIP, dstVnicMax);
                    return ret;
                }
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckVNicNum()");
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Compares the segment filters of the source and destination physical ports as plain
        /// strings. A null filter on either side gives ErrCodeFailtoRetrieve, different filters
        /// give base+1, and equal filters pass, including two empty strings. Both failures are warn
        /// level only, so apart from the parameter checks and exceptions this check never returns
        /// an err-level result.
        /// </summary>
        public VirtResult CheckVNicFilter(CLogNicPortData SrcLNic, CPhyNicPortData SrcPNic, CPhyNicPortData DstPNic, MigrationMethod method, out VirtErrInfo vErrInfo)
        {
            ulong BaseErrCode = 0x60006500UL;
            ulong ErrCode = BaseErrCode;
            eErrLevel ErrLevel = eErrLevel.info;
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;

            if (null == SrcLNic || null == SrcPNic || null == DstPNic)
            {
                vErrInfo = new VirtErrInfo(ErrCodeNullData, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }
            if (!isSupportedMethod(method))
            {
                vErrInfo = new VirtErrInfo(ErrCodeUnsupportMethod, eErrLevel.err);
                VirtLog.MgcTrace(LogLevel.Warning, PrintCheckLog(VirtResult.INVALID_PARAM, vErrInfo));
                return VirtResult.INVALID_PARAM;
            }

            try
            {
                string SrcFilter = SrcPNic.SegFilter;
                string DstFilter = DstPNic.SegFilter;

                // Compare
                if (null == SrcFilter || null == DstFilter)
                {
                    ErrCode = ErrCodeFailtoRetrieve;
                    ErrLevel = eErrLevel.warn;
                }
                else if (SrcFilter == DstFilter)
                {
                    ErrCode = 0;
                }
                else
                {
                    ErrCode++;
                    ErrLevel = eErrLevel.warn;
                }
                
                if (0 == ErrCode)
                {
                    vErrInfo = VirtErrInfo.Success;
                    return VirtResult.SUCCESS;
                }
                else
                {
                    ret = VirtResult.INVALID_DATA;
                    vErrInfo = new VirtErrInfo(ErrCode, ErrLevel, new string[] { "" });
                    VirtLog.MgcTrace(LogLevel.Warning, "Status={0}, Source NIC={1}(Filter={2}), Destination NIC={3}(PciNo={4}, Filter={5}).",
                            PrintCheckLog(ret, vErrInfo), SrcLNic.Name, SrcPNic.SegFilter, DstPNic.Name, DstPNic.PciNo, DstPNic.SegFilter);
                    return ret;
                }
            }
            catch (Exception e)
            {
                vErrInfo = new VirtErrInfo(ErrCodeException, eErrLevel.err);
                VirtLog.ExceptionTrace(e, "CheckVNicFilter()");
                return VirtResult.EXCEPTION;
            }
        }
    }
}
