/*
 * Builds the logical I/O port views of a hypervisor and its LPARs for the viewer layer. The
 * per-LPAR list methods (NIC, HBA, USB, SCSI) first run the same checks on the system name and on
 * the HVM and LPAR object IDs. They then turn those IDs into an HVM IP and an LPAR number and read
 * assignment records from a DsHvmConfig source. Each record becomes a viewer object whose IDs come
 * from MakeLogIOPort_ObjID and MakePhyIOPort_ObjID. The info-list methods copy VNIC, VFC and MAC
 * records for a whole HVM IP from Conf_HVM, and the two ObjId methods resolve one PCI/port pair
 * back to the same logical port IDs the list methods build. Overloads without a DsHvmConfig
 * parameter pass Conf_HVM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Common;
using ZalroDex.Resource.Data;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer;
using Microsoft.SqlServer.Server;
using System.Runtime.CompilerServices;

namespace ZalroDex.Resource
{
    partial class CResource
    {
        #region GetLogicalPort
        //
        //LogicalPort
        //
        public VirtResult GetLogNicPortList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<CLogNicPortData> list, DsHvmConfig DsHvm)
        {
            // Collects the NIC logical ports of one LPAR in two passes: directly assigned physical
            // NIC ports first, then VNIC assignments. The list is created before any check, so
            // every return, including INVALID_PARAM and NOT_FOUND, leaves the caller an empty,
            // non-null list.
            list = new List<CLogNicPortData>();

            // The checks run in a fixed order: system name, HVM object ID, LPAR object ID, then
            // mapping. The first failure returns, and only the first three write a trace line.
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }

            if (!isValidObjectId(ObjIdType.HVM, Hvm_ObjId))
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM;
            }
            if (!isValidObjectId(ObjIdType.LPAR, Lpar_ObjId))
            {
                RscErrTrace("ObjId is Not LPAR:" + Lpar_ObjId);
                return VirtResult.INVALID_PARAM;
            }

            // NOT_FOUND is returned only for a non-empty SysName whose system does not map this
            // HVM. With a null or empty name the mapping is not required.
            if (!Conf_System.isMappedInSystem(SysName, Hvm_ObjId) && !string.IsNullOrEmpty(SysName))
            {
                return VirtResult.NOT_FOUND;
            }


            // The HVM IP and LPAR number taken from the object IDs are the keys for every DsHvm
            // lookup below.
            string HvmIp = GetHvmIpFromObjId(Hvm_ObjId);
            int LparNo = GetLpNumFromObjId(Lpar_ObjId);

            // First pass: physical I/O assignments of this LPAR.
            List<CRscPhyIoDevAssign> phyIoDevAssigns = DsHvm.GetPhyIoAssignList(HvmIp, LparNo);
            foreach (CRscPhyIoDevAssign assign in phyIoDevAssigns)
            {
                // Only assignments whose AssignStatus is "A", "R" or "M" become ports. Any other
                // status is skipped before the physical device is looked up.
                if (assign.AssignStatus == "A" ||
                    assign.AssignStatus == "R" ||
                    assign.AssignStatus == "M")
                {
                    CRscPhyIoDevice PhyIo = DsHvm.GetPIO(HvmIp, assign.PciNo, assign.PortNo);

                    //I/O = NIC
                    if (PhyIo.IoType != "N")
                    {
                        continue;
                    }
                    // A VfMode of "v" sets isSrIov. That flag selects the SR-IOV form of both the
                    // logical and the physical port ID, so the two IDs of one entry are always
                    // built in the same form.
                    bool isSrIov = false;
                    if (PhyIo.VfMode.Equals("v"))
                    {
                        isSrIov = true;
                    }

                    CLogNicPortData logNicPort = null;
                    string LogIoPortID = DsHvm.MakeLogIOPort_ObjID(HvmIp, assign.LparNo, assign.PciNo, assign.PortNo, isSrIov);
                    logNicPort = new CLogNicPortData();
                    logNicPort.ID = LogIoPortID;
                    // The display name joins the PCI and port numbers, for example PciNo "3" and
                    // PortNo "0" give "NIC:3:0".
                    logNicPort.Name = "NIC:" + assign.PciNo + ":" + assign.PortNo;
                    // For a direct port the MAC address is the physical device's PortID1, not a
                    // value from the assignment.
                    logNicPort.MacAddr = PhyIo.PortID1;
                    // Direct entries get SchMod "D" and empty segment and VLAN fields. Vf, Pcp and
                    // TxRate are set to "*" below, while the VNIC pass fills all of these from its
                    // assignment record.
                    logNicPort.SchMod = "D";
                    logNicPort.SegID = "";
                    logNicPort.SegStatus = "";
                    logNicPort.SegFilter = "";
                    logNicPort.SegPortStatus = "";
                    logNicPort.VLanIDs = "";
                    logNicPort.VLanMode = "";
                    logNicPort.Promiscuous = "";
                    if (!isSrIov)
                    {
                        logNicPort.PhyPortID = DsHvm.MakePhyIOPort_ObjID(HvmIp, assign.PciNo, assign.PortNo);
                    }
                    else
                    {
                        logNicPort.PhyPortID = DsHvm.MakePhyIOPort_ObjIDSrIov(HvmIp, assign.PciNo, assign.PortNo);
                    }
                    logNicPort.VNicNum = "";
                    logNicPort.AssignStatus = assign.AssignStatus;
                    logNicPort.RemoveStatus = assign.RemoveStatus;
                    logNicPort.Vf = "*";
                    logNicPort.Pcp = "*";
                    logNicPort.TxRate = "*";
                    list.Add(logNicPort);
                }
            }

            // Second pass: every VNIC assignment of the LPAR. These variables are reassigned on
            // each iteration.
            string VNic;
            CRscVnicSegStatus vsegStatus;
            string SNicNo; string PortNo;
            List<CRscPhyIoDevice> vNicPhyIoListFromVnic;
            List<CRscVnicDevAssign> vnicDevAssigns = DsHvm.GetVNICAssignList(HvmIp, LparNo);
            foreach (CRscVnicDevAssign vnicDevAssign in vnicDevAssigns)
            {
                VNic = vnicDevAssign.SegmentID;
                // The segment status is looked up with every "v" removed from the segment ID, so
                // for example "5v" is looked up as "5". vsegStatus may be null, which is checked
                // before use.
                vsegStatus = DsHvm.GetVSegStatus(HvmIp, VNic.Replace("v", ""));
                // The PortNo used in the IDs of this pass comes from this conversion of the
                // segment ID, not from a field of the assignment record.
                ConvertSNicNoPortNoFromVNicSeg(HvmIp, VNic, out SNicNo, out PortNo);

                // A segment ID starting with uppercase "V" goes to the else branch and needs no
                // physical device. Any other segment must resolve to at least one physical I/O
                // device, otherwise the assignment produces no entry.
                if (!VNic.StartsWith("V"))
                {
                    vNicPhyIoListFromVnic = DsHvm.GetPIOListFromVNicSeg(HvmIp, VNic);

                    if (vNicPhyIoListFromVnic == null || vNicPhyIoListFromVnic.Count() == 0)
                    {
                        continue;
                    }
                    // Only the first device returned for the segment is used.
                    CRscPhyIoDevice vNicPhyIo = vNicPhyIoListFromVnic.First();

                    if (vNicPhyIo != null)
                    {
                        bool isSrIov = false;
                        // In this pass the SR-IOV flag comes from the segment ID ending in "v",
                        // whereas the direct pass reads the device's VfMode.
                        if (vnicDevAssign.SegmentID.EndsWith("v"))
                        {
                            isSrIov = true;
                        }

                        // The PCI part of the ID is "PciNo:VNicNum", so several VNICs on the same
                        // device and port get distinct IDs. For example PciNo "3" with VNicNum "2"
                        // gives "3:2". GetLogIoPortObjId and GetLogIoPortObjIdSrIov build the same
                        // form.
                        string LogIoPortID = DsHvm.MakeLogIOPort_ObjID(HvmIp, vnicDevAssign.LparNo, vNicPhyIo.PciNo + ":" + vnicDevAssign.VNicNum, PortNo, isSrIov);

                        CLogNicPortData logNicPort = null;
                        logNicPort = new CLogNicPortData();
                        logNicPort.ID = LogIoPortID;
                        // The name uses the device's own PortNo, while both IDs use the PortNo
                        // converted from the segment.
                        logNicPort.Name = "NIC:" + vNicPhyIo.PciNo + ":" + vNicPhyIo.PortNo;
                        logNicPort.MacAddr = vnicDevAssign.MAC;
                        logNicPort.SchMod = "S";
                        logNicPort.SegID = vnicDevAssign.SegmentID;
                        // Without a segment status, SegStatus, SegFilter and SegPortStatus are
                        // left at the object's defaults. For SR-IOV segments SegStatus is "*", but
                        // the filter and port status are still copied.
                        if (vsegStatus != null)
                        {
                            if (isSrIov)
                            {
                                logNicPort.SegStatus = "*";
                            }
                            else
                            {
                                logNicPort.SegStatus = vsegStatus.Status;
                            }
                            logNicPort.SegFilter = vsegStatus.SegFilter;
                            logNicPort.SegPortStatus = vsegStatus.SegPortStatus;
                        }
                        logNicPort.VLanIDs = vnicDevAssign.VLanIDs;
                        logNicPort.VLanMode = vnicDevAssign.VLanMode;
                        logNicPort.Promiscuous = vnicDevAssign.Promiscuous;
                        logNicPort.RemoveStatus = vnicDevAssign.RemoveStatus;
                        if (!isSrIov)
                        {
                            logNicPort.PhyPortID = DsHvm.MakePhyIOPort_ObjID(HvmIp, vNicPhyIo.PciNo, PortNo);
                        }
                        else
                        {
                            logNicPort.PhyPortID = DsHvm.MakePhyIOPort_ObjIDSrIov(HvmIp, vNicPhyIo.PciNo, PortNo);
                        }
                        logNicPort.VNicNum = vnicDevAssign.VNicNum;
                        // AssignStatus is read from a record only in the direct pass; VNIC entries
                        // always carry "*".
                        logNicPort.AssignStatus = "*";
                        logNicPort.Vf = vnicDevAssign.Vf;
                        logNicPort.Pcp = vnicDevAssign.Pcp;
                        // The VNIC's TxRate is reported only when the physical device's VfTxRate
                        // is "ON"; otherwise it is "*".
                        if (vNicPhyIo.VfTxRate.Equals("ON"))
                        {
                            logNicPort.TxRate = vnicDevAssign.TxRate;
                        }
                        else
                        {
                            logNicPort.TxRate = "*";
                        }
                        list.Add(logNicPort);
                    }
                }
                else
                {
                    // Uppercase-"V" segments use "VNIC:" plus VNicNum as the PCI part, never the
                    // SR-IOV form, and "VNIC" as the PCI number of the physical ID. This matches
                    // the "VNIC" branch of GetLogIoPortObjId.
                    string LogIoPortID = DsHvm.MakeLogIOPort_ObjID(HvmIp, vnicDevAssign.LparNo, "VNIC:" + vnicDevAssign.VNicNum, PortNo, false);

                    CLogNicPortData logNicPort = null;
                    logNicPort = new CLogNicPortData();
                    logNicPort.ID = LogIoPortID;
                    // The name carries the converted PortNo, for example "NIC:VNIC:1" for PortNo
                    // "1".
                    logNicPort.Name = "NIC:VNIC:" + PortNo;
                    logNicPort.MacAddr = vnicDevAssign.MAC;
                    logNicPort.SchMod = "S";
                    logNicPort.SegID = vnicDevAssign.SegmentID;
                    if (vsegStatus != null)
                    {
                        logNicPort.SegStatus = vsegStatus.Status;
                        logNicPort.SegFilter = vsegStatus.SegFilter;
                        logNicPort.SegPortStatus = vsegStatus.SegPortStatus;
                    }
                    logNicPort.VLanIDs = vnicDevAssign.VLanIDs;
                    logNicPort.VLanMode = vnicDevAssign.VLanMode;
                    logNicPort.Promiscuous = vnicDevAssign.Promiscuous;
                    logNicPort.RemoveStatus = vnicDevAssign.RemoveStatus;
                    logNicPort.PhyPortID = DsHvm.MakePhyIOPort_ObjID(HvmIp, "VNIC", PortNo);
                    logNicPort.VNicNum = vnicDevAssign.VNicNum;
                    logNicPort.AssignStatus = "*";
                    logNicPort.Vf = "*";
                    logNicPort.Pcp = "*";
                    logNicPort.TxRate = "*";
                    list.Add(logNicPort);
                }
            }

            // SUCCESS is returned even when neither pass added an entry.
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Copies every VNIC assignment of the HVM, across all LPARs, field by field into
        /// CLogNicInfoData. ErrMsg starts empty and is only set on the NOT_FOUND branch.
        /// </summary>
        public VirtResult GetLogNicInfoList(string HVM_IP, out List<CLogNicInfoData> list, out string ErrMsg)
        {
            ErrMsg = "";

            list = new List<CLogNicInfoData>();
            // The HVM object ID is used only in the trace message.
            string HVM_ObjID = Conf_HVM.MakeHVM_ObjID(HVM_IP);

            //HVM - IP形式正規化
            string WorkHVM_IP = VirtLib.TrimIpZeroExtend(HVM_IP);

            // This method reads Conf_HVM directly rather than a passed-in DsHvmConfig.
            List<CRscVnicDevAssign> vNicDevAssigns = Conf_HVM.GetVNICAssignList(HVM_IP);

            if (list == null)
            {
                ErrMsg = "Error occurred GetHvmStatusList.\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return VirtResult.NOT_FOUND;
            }

            // One info record per assignment, with no filtering, in the order the source list
            // returns them.
            foreach (CRscVnicDevAssign VNic in vNicDevAssigns)
            {
                CLogNicInfoData LogicalNeInf = new CLogNicInfoData();

                LogicalNeInf.HvmIP = VNic.HvmIP;
                LogicalNeInf.LparNo = VNic.LparNo;
                LogicalNeInf.VNicNum = VNic.VNicNum;
                LogicalNeInf.SegmentID = VNic.SegmentID;
                LogicalNeInf.MAC = VNic.MAC;
                LogicalNeInf.VLanMode = VNic.VLanMode;
                LogicalNeInf.VLanIDs = VNic.VLanIDs;
                LogicalNeInf.Promiscuous = VNic.Promiscuous;
                LogicalNeInf.Vf = VNic.Vf;
                LogicalNeInf.Pcp = VNic.Pcp;
                LogicalNeInf.TxRate = VNic.TxRate;

                list.Add(LogicalNeInf);
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Copies HvmIP, LparNo, VNicNum and MAC of each record from Conf_HVM's VNIC list into the
        /// adapter-layer CVnicAllMac type. Other fields of the source records are not carried over.
        /// </summary>
        public VirtResult GetVNicAllMacList(string HVM_IP, out List<ZalroDex.Adapter.HVM.CVnicAllMac> list, out string ErrMsg)
        {
            ErrMsg = "";

            list = new List<Adapter.HVM.CVnicAllMac>();
            string HVM_ObjID = Conf_HVM.MakeHVM_ObjID(HVM_IP);

            //HVM - IP形式正規化
            string WorkHVM_IP = VirtLib.TrimIpZeroExtend(HVM_IP);

            List<CRscVnicAllMac> vNicDevLst = Conf_HVM.GetVNICAllList(HVM_IP);

            if (list == null)
            {
                ErrMsg = "Error occurred GetVNICAllList.\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return VirtResult.NOT_FOUND;
            }

            // One adapter record per source record, in source order.
            foreach (CRscVnicAllMac VNic in vNicDevLst)
            {
                ZalroDex.Adapter.HVM.CVnicAllMac rec = new Adapter.HVM.CVnicAllMac();

                rec.HvmIP = VNic.HvmIP;
                rec.LparNo = VNic.LparNo;
                rec.VNicNum = VNic.VNicNum;
                rec.MAC = VNic.MAC;

                list.Add(rec);
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Copies every VFC assignment of the HVM into CLogHbaInfoData, including the MgWWPN and
        /// MgWWNN values next to WWPN and WWNN.
        /// </summary>
        public VirtResult GetLogHbaPortDataList(string HVM_IP, out List<CLogHbaInfoData> list, out string ErrMsg)
        {
            ErrMsg = "";

            list = new List<CLogHbaInfoData>();
            string HVM_ObjID = Conf_HVM.MakeHVM_ObjID(HVM_IP);

            //HVM - IP形式正規化
            string WorkHVM_IP = VirtLib.TrimIpZeroExtend(HVM_IP);

            List<CRscVfcDevAssign> vfcDevAssigns = Conf_HVM.GetVFCAssignList(HVM_IP);

            if (list == null)
            {
                ErrMsg = "Error occurred GetHvmStatusList.\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return VirtResult.NOT_FOUND;
            }

            // Each VFC assignment yields exactly one info record; no status or LPAR filter is
            // applied here.
            foreach (CRscVfcDevAssign PortData in vfcDevAssigns)
            {
                CLogHbaInfoData LogicalHbaInf = null;
                string LogIoPortID = Conf_HVM.MakeLogIOPort_ObjID(HVM_IP, PortData.LparNo, PortData.PciNo, PortData.PortNo, false);
                {
                    LogicalHbaInf = new CLogHbaInfoData();
                    LogicalHbaInf.HvmIP = PortData.HvmIP;
                    LogicalHbaInf.LparNo = PortData.LparNo;
                    LogicalHbaInf.PciNo = PortData.PciNo;
                    LogicalHbaInf.PortNo = PortData.PortNo;
                    LogicalHbaInf.VfcId = PortData.VfcID;
                    LogicalHbaInf.WWPN = PortData.WWPN;
                    LogicalHbaInf.WWNN = PortData.WWNN;
                    LogicalHbaInf.MgWWPN = PortData.MgWWPN;
                    LogicalHbaInf.MgWWNN = PortData.MgWWNN;
                    list.Add(LogicalHbaInf);
                }
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// LPAR-filtered form of GetLogNicInfoList. The whole HVM list is fetched and filtered in
        /// memory, so with LparNo 2 only records whose LparNo equals 2 are kept, in source order.
        /// </summary>
        public VirtResult GetLogNicInfoList(string HVM_IP, int LparNo, out List<CLogNicInfoData> list, out string ErrMsg)
        {
            ErrMsg = "";

            list = new List<CLogNicInfoData>();
            string HVM_ObjID = Conf_HVM.MakeHVM_ObjID(HVM_IP);

            //HVM - IP形式正規化
            string WorkHVM_IP = VirtLib.TrimIpZeroExtend(HVM_IP);

            List<CRscVnicDevAssign> vNicDevAssigns = Conf_HVM.GetVNICAssignList(HVM_IP);

            if (list == null)
            {
                ErrMsg = "Error occurred GetHvmStatusList.\n";
                RscErrTrace(ErrMsg + " ObjId : " + HVM_ObjID);
                return VirtResult.NOT_FOUND;
            }

            foreach (CRscVnicDevAssign VNic in vNicDevAssigns)
            {
                if (VNic.LparNo == LparNo)
                {
                    CLogNicInfoData LogicalNeInf = new CLogNicInfoData();

                    LogicalNeInf.HvmIP = VNic.HvmIP;
                    LogicalNeInf.LparNo = VNic.LparNo;
                    LogicalNeInf.VNicNum = VNic.VNicNum;
                    LogicalNeInf.SegmentID = VNic.SegmentID;
                    LogicalNeInf.MAC = VNic.MAC;
                    LogicalNeInf.VLanMode = VNic.VLanMode;
                    LogicalNeInf.VLanIDs = VNic.VLanIDs;
                    LogicalNeInf.Promiscuous = VNic.Promiscuous;
                    LogicalNeInf.Vf = VNic.Vf;
                    LogicalNeInf.Pcp = VNic.Pcp;
                    LogicalNeInf.TxRate = VNic.TxRate;

                    list.Add(LogicalNeInf);
                }
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// Resolves a PCI/port pair assigned to one LPAR into the logical port IDs built for it.
        /// The result is zero, one or several IDs, and SUCCESS with an empty list means no matching
        /// assignment. Only an error from GetPhyIoAssign other than NOT_FOUND is returned as a
        /// failure.
        /// </summary>
        public VirtResult GetLogIoPortObjId(string HVM_IP, int LparNo, string PciNo, string PortNo, out List<string> ObjIdLst, DsHvmConfig DsHvm)
        {
            ObjIdLst = new List<string>();
            try
            {
                // A PciNo of "VNIC" takes the else branch. Any other value looks up the physical
                // device and dispatches on its IoType.
                if (PciNo != "VNIC")
                {
                    CRscPhyIoDevice outPio = DsHvm.GetPIO(HVM_IP, PciNo, PortNo);
                    switch (outPio.IoType)
                    {
                        //---------------------------------
                        //VFC
                        //---------------------------------
                        case "F":
                            {
                                // For IoType "F" (VFC) one ID is added when a VFC assignment
                                // exists for this LPAR, PCI and port, and none otherwise.
                                CRscVfcDevAssign outVFC = DsHvm.GetVFCAssign(HVM_IP, LparNo, PciNo, PortNo);
                                if (outVFC == null)
                                {
                                    return VirtResult.SUCCESS;
                                }

                                ObjIdLst.Add(DsHvm.MakeLogIOPort_ObjID(HVM_IP, LparNo, PciNo, PortNo, false));

                                return VirtResult.SUCCESS;
                            }
                        //---------------------------------
                        //DirectNIC
                        //---------------------------------
                        case "N":
                        {
                            // SchMode "D" is a direct NIC. NOT_FOUND from GetPhyIoAssign is not
                            // passed on; the null check that follows decides whether an ID is
                            // added.
                            if (outPio.SchMode == "D")
                            {
                                CRscPhyIoDevAssign outDirectNIC;
                                VirtResult ret = DsHvm.GetPhyIoAssign(HVM_IP, LparNo, PciNo, PortNo, out outDirectNIC);
                                if (ret.isError() && ret != VirtResult.NOT_FOUND)
                                {
                                    return ret;
                                }

                                if (outDirectNIC == null)
                        {
                            return VirtResult.SUCCESS;
                        }

                                bool isSrIov = false;
                                // As in GetLogNicPortList, VfMode "v" selects the SR-IOV form of
                                // the ID.
                                if (outPio.VfMode.Equals("v"))
                                {
                                    isSrIov = true;
                                }

                                ObjIdLst.Add(DsHvm.MakeLogIOPort_ObjID(HVM_IP, LparNo, PciNo, PortNo, isSrIov));
                                return VirtResult.SUCCESS;
                        }
                        //---------------------------------
                        //viNIC
                        //---------------------------------
                        else
                        {
                                // For the other NIC modes the segment ID is taken from the device.
                                // When the device holds "*", it is derived from SNicNo and PortNo
                                // instead.
                                string segmentId;

                                if (outPio.SegmentID != "*")
                                {
                                segmentId = outPio.SegmentID;
                            }
                                else
                                {
                                    ConvertVNicSegFromSNicNoPortNo(HVM_IP, PciNo, outPio.SNicNo, PortNo, out segmentId);
                                }

                                if (String.IsNullOrEmpty(segmentId))
                                {
                                    return VirtResult.SUCCESS;
                                }
                                
                                // Every VNIC assignment on this segment for the LPAR adds one ID.
                                // Each ID uses "PciNo:VNicNum" as in GetLogNicPortList, with the
                                // SR-IOV flag read from the assignment's Vf.
                                List<CRscVnicDevAssign> outvNIC = DsHvm.GetVNICAssign(HVM_IP, LparNo, segmentId);
                                if (outvNIC == null)
                                {
                                    return VirtResult.SUCCESS;
                                }

                                foreach (CRscVnicDevAssign workvnic in outvNIC)
                                {
                                    bool isSrIov = false;
                                if (workvnic.Vf.Equals("v"))
                                    {
                                        isSrIov = true;
                                }

                                    ObjIdLst.Add(DsHvm.MakeLogIOPort_ObjID(HVM_IP, LparNo, PciNo + ":" + workvnic.VNicNum, PortNo, isSrIov));
                                }

                                return VirtResult.SUCCESS;
                            }
                        }
                    }
                }
                else
                {
                    string segmentId;
                    // The "VNIC" branch derives the segment with SNicNo "V". Its IDs use "VNIC:"
                    // plus VNicNum without the SR-IOV form, as the uppercase-"V" entries of
                    // GetLogNicPortList do.
                    ConvertVNicSegFromSNicNoPortNo(HVM_IP, PciNo, "V", PortNo, out segmentId);

                    if (String.IsNullOrEmpty(segmentId))
                    {
                        return VirtResult.SUCCESS;
                    }
                    List<CRscVnicDevAssign> outvNIC = DsHvm.GetVNICAssign(HVM_IP, LparNo, segmentId);
                    if (outvNIC == null)
                    {
                        return VirtResult.SUCCESS;
                    }

                    foreach (CRscVnicDevAssign workvnic in outvNIC)
                    {
                        ObjIdLst.Add(DsHvm.MakeLogIOPort_ObjID(HVM_IP, LparNo, "VNIC:" + workvnic.VNicNum, PortNo, false));
                    }

                    return VirtResult.SUCCESS;
                    
                }
                //---------------------------------
                //PhysIoDevice - other I/O types
                //---------------------------------
                CRscPhyIoDevAssign outPhyIo;
                // Reached only when IoType is neither "F" nor "N", since every other path returns.
                // Such a port gives one non-SR-IOV ID when a physical assignment exists.
                VirtResult res = DsHvm.GetPhyIoAssign(HVM_IP, LparNo, PciNo, PortNo, out outPhyIo);
                if (res.isError() && res != VirtResult.NOT_FOUND)
                {
                    return res;
                }

                if (outPhyIo == null)
                {
                    return VirtResult.SUCCESS;
                }

                ObjIdLst.Add(DsHvm.MakeLogIOPort_ObjID(HVM_IP, LparNo, PciNo, PortNo, false));
                
                return VirtResult.SUCCESS;
            }
            finally
            {
                // Runs on every exit, including exceptions, and drops any null or empty ID the
                // builders returned.
                ObjIdLst.RemoveAll(str => String.IsNullOrEmpty(str));
            }
        }

        /// <summary>
        /// NIC-only form of GetLogIoPortObjId. For non-direct NICs it uses the caller's CheckSegId
        /// instead of deriving the segment from the device. Any IoType other than "N", including
        /// "F", returns SUCCESS with an empty list.
        /// </summary>
        public VirtResult GetLogIoPortObjIdSrIov(string HVM_IP, int LparNo, string PciNo, string PortNo, string CheckSegId, out List<string> ObjIdLst, DsHvmConfig DsHvm)
        {
            ObjIdLst = new List<string>();
            try
            {
                //---------------------------------
                //VF/PF
                //---------------------------------
                if (PciNo != "VNIC")
                {
                    CRscPhyIoDevice outPio = DsHvm.GetPIO(HVM_IP, PciNo, PortNo);
                    switch (outPio.IoType)
                    {
                        //---------------------------------
                        //DirectNIC
                        //---------------------------------
                        case "N":
                            if (outPio.SchMode == "D")
                            {
                                CRscPhyIoDevAssign outDirectNIC;
                                // As in GetLogIoPortObjId, only errors other than NOT_FOUND are
                                // returned; a missing assignment ends with SUCCESS and no ID.
                                VirtResult ret = DsHvm.GetPhyIoAssign(HVM_IP, LparNo, PciNo, PortNo, out outDirectNIC);
                                if (ret.isError() && ret != VirtResult.NOT_FOUND)
                                {
                                    return ret;
                                }

                                if (outDirectNIC == null)
                                {
                                    return VirtResult.SUCCESS;
                                }

                                bool isSrIov = false;
                                if (outPio.VfMode.Equals("v"))
                                {
                                    isSrIov = true;
                                }

                                ObjIdLst.Add(DsHvm.MakeLogIOPort_ObjID(HVM_IP, LparNo, PciNo, PortNo, isSrIov));
                                return VirtResult.SUCCESS;
                            }
                            else
                            {
                                // The lookup is keyed by CheckSegId, and each result must also
                                // match it exactly by SegmentID before its ID is added.
                                List<CRscVnicDevAssign> outvNIC = DsHvm.GetVNICAssign(HVM_IP, LparNo, CheckSegId);
                                if (outvNIC == null)
                                {
                                    return VirtResult.SUCCESS;
                                }

                                foreach (CRscVnicDevAssign workvnic in outvNIC)
                                {
                                    if (CheckSegId.Equals(workvnic.SegmentID))
                                    {
                                        bool isSrIov = false;
                                        // The SR-IOV form is chosen per assignment from its Vf
                                        // value.
                                        if (workvnic.Vf.Equals("v"))
                                        {
                                            isSrIov = true;
                                        }

                                        ObjIdLst.Add(DsHvm.MakeLogIOPort_ObjID(HVM_IP, LparNo, PciNo + ":" + workvnic.VNicNum, PortNo, isSrIov));
                                    }
                                }

                                return VirtResult.SUCCESS;
                            }
                        // Every IoType other than "N" ends here with an empty list.
                        default:
                            return VirtResult.SUCCESS;
                    }
                }
                else
                {
                    string segmentId;
                    // Same "VNIC" handling as GetLogIoPortObjId: the segment is derived with
                    // SNicNo "V", and CheckSegId is not used.
                    ConvertVNicSegFromSNicNoPortNo(HVM_IP, PciNo, "V", PortNo, out segmentId);

                    if (String.IsNullOrEmpty(segmentId))
                    {
                        return VirtResult.SUCCESS;
                    }
                    List<CRscVnicDevAssign> outvNIC = DsHvm.GetVNICAssign(HVM_IP, LparNo, segmentId);
                    if (outvNIC == null)
                    {
                        return VirtResult.SUCCESS;
                    }

                    foreach (CRscVnicDevAssign workvnic in outvNIC)
                    {
                        ObjIdLst.Add(DsHvm.MakeLogIOPort_ObjID(HVM_IP, LparNo, "VNIC:" + workvnic.VNicNum, PortNo, false));
                    }

                    return VirtResult.SUCCESS;
                    
                }
            }
            finally
            {
                // Removes null or empty IDs on every exit path.
                ObjIdLst.RemoveAll(str => String.IsNullOrEmpty(str));
            }
        }
        #endregion


        #region GetLogicalHBAPort

        public VirtResult GetLogHBAPortList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<ZalroDex.Viewer.Common.CLogHBAPortData> list)
        {
            // Uses Conf_HVM as the data source.
            return GetLogHBAPortList(SysName, Hvm_ObjId, Lpar_ObjId, out list, Conf_HVM);
        }

        public VirtResult GetLogHBAPortList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<ZalroDex.Viewer.Common.CLogHBAPortData> list, DsHvmConfig DsHvm)
        {
            // Runs the same checks as GetLogNicPortList, then adds one CLogHBAPortData for each
            // VFC assignment of the LPAR. Unlike the NIC, USB and SCSI lists, no AssignStatus
            // filter is applied.
            list = new List<ZalroDex.Viewer.Common.CLogHBAPortData>();

            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }
            if (!isValidObjectId(ObjIdType.HVM, Hvm_ObjId))
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM;
            }
            if (!isValidObjectId(ObjIdType.LPAR, Lpar_ObjId))
            {
                RscErrTrace("ObjId is Not LPAR:" + Lpar_ObjId);
                return VirtResult.INVALID_PARAM;
            }
            if (!Conf_System.isMappedInSystem(SysName, Hvm_ObjId) && !string.IsNullOrEmpty(SysName))
            {
                return VirtResult.NOT_FOUND;
            }


            string HvmIp = GetHvmIpFromObjId(Hvm_ObjId);
            int LparNo = GetLpNumFromObjId(Lpar_ObjId);

            List<CRscVfcDevAssign> vfcDevAssigns = DsHvm.GetVFCAssignList(HvmIp, LparNo);
            foreach (CRscVfcDevAssign assign in vfcDevAssigns)
            {
                ZalroDex.Viewer.Common.CLogHBAPortData logHbaPort = null;
                string LogIoPortID = DsHvm.MakeLogIOPort_ObjID(HvmIp, assign.LparNo, assign.PciNo, assign.PortNo, false);

                logHbaPort = new ZalroDex.Viewer.Common.CLogHBAPortData();
                logHbaPort.ID = LogIoPortID;
                // The name is "FC:" plus PCI and port, for example "FC:3:1".
                logHbaPort.Name = "FC:" + assign.PciNo + ":" + assign.PortNo;
                logHbaPort.PortStatus = assign.PortStatus;
                logHbaPort.SchMod = assign.SchMod;
                logHbaPort.VfcId = assign.VfcID;
                logHbaPort.WWPN = assign.WWPN;
                logHbaPort.WWNN = assign.WWNN;
                logHbaPort.RemoveStatus = assign.RemoveStatus;
                logHbaPort.MgWWPN = assign.MgWWPN;
                logHbaPort.MgWWNN = assign.MgWWNN;
                logHbaPort.DriverSupportBit = assign.DriverSupportBit;
                logHbaPort.WwnStatus = assign.WwnStatus;
                logHbaPort.WwnStatusCode = assign.WwnStatusCode;
                // AssignStatus defaults to "*" and RemoveStatus comes from the VFC record. For
                // SchMod "D" both are replaced from the physical assignment, or both become "*"
                // when that lookup is not SUCCESS or yields nothing.
                logHbaPort.AssignStatus = "*";
                if (logHbaPort.SchMod == "D")
                {
                    CRscPhyIoDevAssign outAssign;
                    VirtResult rc = DsHvm.GetPhyIoAssign(HvmIp, assign.LparNo, assign.PciNo, assign.PortNo, out outAssign);
                    if (rc == VirtResult.SUCCESS && outAssign != null)
                    {
                        logHbaPort.AssignStatus = outAssign.AssignStatus;
                        logHbaPort.RemoveStatus = outAssign.RemoveStatus;
                    }
                    else
                    {
                        logHbaPort.AssignStatus = "*";
                        logHbaPort.RemoveStatus = "*";
                    }
                }
                // HBA ports always use the plain physical port ID, never the SR-IOV form.
                logHbaPort.PhyPortID = DsHvm.MakePhyIOPort_ObjID(HvmIp, assign.PciNo, assign.PortNo);
                list.Add(logHbaPort);
            }

            return VirtResult.SUCCESS;
    }

        #region GetLogical_I/O_Port(USB/SCSI)

        public VirtResult GetLogUSBList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<CLogUSBData> list)
        {
            // Uses Conf_HVM as the data source.
            return GetLogUSBList(SysName, Hvm_ObjId, Lpar_ObjId, out list, Conf_HVM);
        }

        /// <summary>
        /// Runs the same checks as the NIC list, then keeps physical assignments with AssignStatus
        /// "A", "R" or "M" whose device IoType is "U".
        /// </summary>
        public VirtResult GetLogUSBList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<CLogUSBData> list, DsHvmConfig DsHvm)
        {
            list = new List<CLogUSBData>();

            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }

            if (!isValidObjectId(ObjIdType.HVM, Hvm_ObjId))
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM;
            }
            if (!isValidObjectId(ObjIdType.LPAR, Lpar_ObjId))
            {
                RscErrTrace("ObjId is Not LPAR:" + Lpar_ObjId);
                return VirtResult.INVALID_PARAM;
            }

            if (!Conf_System.isMappedInSystem(SysName, Hvm_ObjId) && !string.IsNullOrEmpty(SysName))
            {
                return VirtResult.NOT_FOUND;
            }


            string HvmIp = GetHvmIpFromObjId(Hvm_ObjId);
            int LparNo = GetLpNumFromObjId(Lpar_ObjId);

            List<CRscPhyIoDevAssign> phyIoDevAssigns = DsHvm.GetPhyIoAssignList(HvmIp, LparNo);
            foreach (CRscPhyIoDevAssign assign in phyIoDevAssigns)
            {
                if (assign.AssignStatus == "A" ||
                    assign.AssignStatus == "R" ||
                    assign.AssignStatus == "M")
                {
                    CRscPhyIoDevice PhyIo = DsHvm.GetPIO(HvmIp, assign.PciNo, assign.PortNo);

                    //I/O = USB
                    if (PhyIo.IoType != "U")
                    {
                        continue;
                    }

                    CLogUSBData logUSB = null;
                    string LogIoPortID = DsHvm.MakeLogIOPort_ObjID(HvmIp, assign.LparNo, assign.PciNo, assign.PortNo, false);
                    logUSB = new CLogUSBData();
                    logUSB.ID = LogIoPortID;
                    logUSB.Name = "USB:" + assign.PciNo + ":" + assign.PortNo;
                    // SchMod comes from the physical device rather than from the assignment.
                    logUSB.SchMod = PhyIo.SchMode;
                    logUSB.AssignStatus = assign.AssignStatus;
                    logUSB.StatusEx = assign.StatusEx;
                    // MakePhyIO_ObjID receives only the HVM IP and PCI number, unlike the
                    // port-level IDs built for NIC and HBA entries.
                    logUSB.PhyPortID = DsHvm.MakePhyIO_ObjID(HvmIp, assign.PciNo);
                    list.Add(logUSB);
                }
            }

            return VirtResult.SUCCESS;
        }

        public VirtResult GetLogSCSIList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<CLogSCSIData> list)
        {
            // Uses Conf_HVM as the data source.
            return GetLogSCSIList(SysName, Hvm_ObjId, Lpar_ObjId, out list, Conf_HVM);
        }

        /// <summary>
        /// Same flow as GetLogUSBList, but it keeps devices whose IoType is "S".
        /// </summary>
        public VirtResult GetLogSCSIList(string SysName, string Hvm_ObjId, string Lpar_ObjId, out List<CLogSCSIData> list, DsHvmConfig DsHvm)
        {
            list = new List<CLogSCSIData>();

            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }

            if (!isValidObjectId(ObjIdType.HVM, Hvm_ObjId))
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM;
            }
            if (!isValidObjectId(ObjIdType.LPAR, Lpar_ObjId))
            {
                RscErrTrace("ObjId is Not LPAR:" + Lpar_ObjId);
                return VirtResult.INVALID_PARAM;
            }

            if (!Conf_System.isMappedInSystem(SysName, Hvm_ObjId) && !string.IsNullOrEmpty(SysName))
            {
                return VirtResult.NOT_FOUND;
            }


            string HvmIp = GetHvmIpFromObjId(Hvm_ObjId);
            int LparNo = GetLpNumFromObjId(Lpar_ObjId);

            List<CRscPhyIoDevAssign> phyIoDevAssigns = DsHvm.GetPhyIoAssignList(HvmIp, LparNo);
            foreach (CRscPhyIoDevAssign assign in phyIoDevAssigns)
            {
                if (assign.AssignStatus == "A" ||
                    assign.AssignStatus == "R" ||
                    assign.AssignStatus == "M")
                {
                    CRscPhyIoDevice PhyIo = DsHvm.GetPIO(HvmIp, assign.PciNo, assign.PortNo);

                    //I/O = SCSI
                    if (PhyIo.IoType != "S")
                    {
                        continue;
                    }

                    CLogSCSIData logSCSI = null;
                    string LogIoPortID = DsHvm.MakeLogIOPort_ObjID(HvmIp, assign.LparNo, assign.PciNo, assign.PortNo, false);
                    logSCSI = new CLogSCSIData();
                    logSCSI.ID = LogIoPortID;
                    logSCSI.Name = "SCSI:" + assign.PciNo + ":" + assign.PortNo;
                    logSCSI.SchMod = PhyIo.SchMode;
                    logSCSI.AssignStatus = assign.AssignStatus;
                    logSCSI.StatusEx = assign.StatusEx;
                    // As for USB, the physical ID is built from the HVM IP and PCI number only.
                    logSCSI.PhyPortID = DsHvm.MakePhyIO_ObjID(HvmIp, assign.PciNo);
                    list.Add(logSCSI);
                }
            }

            // An LPAR without matching SCSI assignments yields SUCCESS with an empty list.
            return VirtResult.SUCCESS;
        }

        #endregion
        #endregion

    }
}
