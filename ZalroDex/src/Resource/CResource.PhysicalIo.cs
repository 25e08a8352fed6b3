/*
 * Builds lists of a hypervisor host's physical I/O devices (NIC ports, HBA adapters and ports, USB
 * and SCSI adapters) and hands them back through out lists as flat data records. Each public entry
 * point first checks that the system name exists and that the object id has the expected kind.
 * Unless the system name is null or empty, it also checks that the host is mapped into that
 * system. It then splits the id into a host address and, where present, a PCI number, and reads
 * device rows from the DsHvmConfig it is given. Overloads without that argument use the shared
 * Conf_HVM. The NIC and HBA port lists also collect connected logical port ids by asking each LPAR
 * slot from 1 to the host's maximum LPAR count in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Resource.Data;

namespace ZalroDex.Resource
{
    /// <summary>
    /// ItρΧ
    /// </summary>
    partial class CResource
    {
        #region PhyNic

        /// <summary>
        /// PhyNic|[gXg
        /// </summary>
        /// <param name="SysNameIVXem ab·p"></param>
        /// <param name="PNic_ObjIdΠΫPciNo IDw"></param>
        /// <param name="out listPhyNic |[gXgoΝpΜXgI</param>
        /// <returns>
        /// INVALID_PARAM						: NG ώΜψόΛ§Ώλ
        /// NOT_FOUND							: NG ΛoΜͺσn¬«
        /// SUCCESS								: OKXg¬«B 0Δ‘θΎδΰ.
        /// </returns>
        //#507
        public VirtResult GetPhyNicPortList(string SysName, string PNic_ObjId,
             out List<CPhyNicPortData> list, DsHvmConfig DsHvm)
        {
            //
            // Ln
            //
            list = new List<CPhyNicPortData>();	// XgϋΦΙNNA
            // Result is never reassigned, so any run that passes every check returns SUCCESS, even
            // when no port entries were added.
            VirtResult Result = VirtResult.SUCCESS; // ΟΤΤθ

            // System ¬±psρKvΦΙΟX.

            // SystemΆρΜ`FbN (ψόΛ§Ώλ`FbN)
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                // The out list is already a new empty list here, so callers get an empty list
                // rather than null on every early return.
                return VirtResult.INVALID_PARAM;		// Xg³κΙΆρͺΆέ΅Δ’Ά’ήΉρ. awWV§ρͺΔ[ΏλΙΗΑ.
            }

            // ObjIDΜ`FbN
            if (!isValidObjectId(ObjIdType.PhyIo, PNic_ObjId))
            {
                RscErrTrace("ObjId is Not PhyIo:" + PNic_ObjId);
                return VirtResult.INVALID_PARAM; // ObjIDͺXψΜ©.
            }

            // "hvm1:pio0001" -->"hvm1" 			ωPzρXgΜέ, έ‘³invalid param(Hvm_ObjIdͺΨρ)Ύ»€.
            string hvmIp = GetHvmIpFromObjId(PNic_ObjId);
            // The PCI part may be the literal "VNIC" instead of a physical PCI number; that value
            // later selects the virtual-segment branch instead of the physical-port branch.
            string pciNo = GetPciNoFromObjId(PNic_ObjId);  // "hvm1:pio0001" -->"pio0001"			//#507 pio->VNIC/anyΜObjIDξρͺ³‘€B

            // hvmipΜρΉIDπμ¬·ι
            string HVM_ID = DsHvm.MakeHVM_ObjID(hvmIp);
            // The HVM object id is rebuilt from the host address because the mapping check below
            // needs an HVM id, not the port-level id that was passed in.
            if (string.IsNullOrEmpty(HVM_ID))
            {
                RscErrTrace("HVM Not Found:" + hvmIp);
                return VirtResult.NOT_FOUND;			// hvm1 ͺΪυΥ«Ζ«ό???
            }

            // pioώΜΤυ!
            if (string.IsNullOrEmpty(pciNo))
            {
                RscErrTrace("PciNo Not Found:" + pciNo);
                // An empty PCI part means the object id named only a host, so there is no adapter
                // to list ports for.
                return VirtResult.NOT_FOUND;			// pio0001Aιs
            }

            // When SysName is null or empty, the mapping check is skipped, and ports of any known
            // host can be listed.
            if (!Conf_System.isMappedInSystem(SysName, HVM_ID) && !string.IsNullOrEmpty(SysName))
            {
                // V¬±HvmΪθ΅ΔάΉρ.
                return VirtResult.NOT_FOUND;			// HVMͺV±Η―ξΙ¬Ά·ι.(λVXΗe)
            }

            // Status is reused for every call below. It holds the result of the most recent call
            // and is not returned after the LPAR loops.
            VirtResult Status;
            int LparCnt;
            #region	--- NlbVXg --------------------------------------------------------------------

            // LparCnt sets the upper bound of every per-LPAR connection loop below, so it must be
            // read before any port entry is built.
            Status = DsHvm.GetMaxLparCnt(hvmIp, out LparCnt);
            if (Status.isError())
            {
                RscErrTrace(String.Format("Err GetMaxLparCnt \nStatus:{0} \nHvmIp:{1}",
                    Status, hvmIp));
                return Status;
            }

            // Any PCI part other than "VNIC" is treated as a physical adapter. Its rows give one
            // entry per port, and each port in VF mode "v" gets a second entry.
            if (pciNo != "VNIC")
            {
                // --- HVM --- 
                List<CRscPhyIoDevice> PNicList;
                // The rows are filtered to the requested PCI number, so with a PCI part like
                // "pio0001" only that adapter's ports come back.
                PNicList = DsHvm.GetPNicList(hvmIp, pciNo);     //bagπηΒιι ¦System ρΙη£

                // First pass: one entry per physical port row, whatever its VF mode.
                foreach (var DoList in PNicList)
                {
                    // The port-level object id combines host, PCI number and port number. The
                    // second pass uses the SrIov variant of this builder so that the VF entry gets
                    // a different id.
                    string ObjID = DsHvm.MakePhyIOPort_ObjID(hvmIp, DoList.PciNo, DoList.PortNo);

                    // PNLi[
                    var workStruct = new CPhyNicPortData();
                    workStruct.ID = ObjID;
                    workStruct.Name = DoList.DevName;
                    workStruct.PciNo = DoList.PciNo;
                    workStruct.PortNo = DoList.PortNo;
                    workStruct.SchMod = DoList.SchMode;

                    workStruct.MacAddr1 = DoList.PortID1;
                    workStruct.MacAddr2 = DoList.PortID2;
                    workStruct.SNicNo = DoList.SNicNo;
                    workStruct.Location = DoList.Location;
                    workStruct.PCI_Seg = DoList.PCI_Seg;
                    workStruct.PCI_Bus = DoList.PCI_Bus;
                    workStruct.PCI_Dev = DoList.PCI_Dev;
                    workStruct.PCI_Fnc = DoList.PCI_Fnc;
                    workStruct.VendorName = DoList.VendorName;
                    workStruct.DevName = DoList.DevName;
                    workStruct.FWVersion = DoList.FWVersion;
                    workStruct.DevStatus = DoList.DevStatus;
                    workStruct.VendorID = DoList.VendorID;
                    workStruct.DeviceID = DoList.DeviceID;
                    workStruct.RevisionID = DoList.RevisionID;
                    workStruct.SubsystemID = DoList.SubsystemID;
                    workStruct.VfMode = DoList.VfMode;
                    workStruct.VfVLanUndef = DoList.VfVLanUndef;
                    workStruct.VfVLanUntag = DoList.VfVLanUntag;
                    workStruct.VfVLanTag = DoList.VfVLanTag;
                    workStruct.VfPrmThrough = DoList.VfPrmThrough;
                    workStruct.VfPrmRestrict = DoList.VfPrmRestrict;
                    workStruct.VfMac = DoList.VfMac;
                    workStruct.VfTxRate = DoList.VfTxRate;
                    workStruct.VfTxRateMax = DoList.VfTxRateMax;
                    workStruct.VfTxRateMin = DoList.VfTxRateMin;
                    workStruct.VfTxRateStep = DoList.VfTxRateStep;

                    // Connected ids from all LPARs are collected into one flat list, with no
                    // marker showing which LPAR each id came from.
                    List<string> connectStr = new List<string>();

                    // LPAR numbers start at 1 and include LparCnt. With LparCnt 0 the loop does
                    // not run and ConnectID becomes an empty array.
                    for (int i = 1; i <= LparCnt; i++)
                    {
                        // A failed lookup for one LPAR is skipped silently, so an error there only
                        // leaves that LPAR's ids out and does not abort the listing.
                        Status = GetLogIoPortObjIdSrIov(hvmIp, i, pciNo, workStruct.PortNo,
                             DoList.SegmentID, out List<string> out_ObjId, DsHvm);
                        if (!Status.isError() && out_ObjId != null)
                        {
                            connectStr.AddRange(out_ObjId);
                        }
                    }
                    // ConnectID is a snapshot array. Later changes to connectStr would not reach
                    // the entry.
                    workStruct.ConnectID = connectStr.ToArray();

                    // }`ST[hϊXL[ζΎs£
                    if (DoList.SchMode == "S")
                    {
                        // }`ST[hϊXL
                        // SegmentIDͺΕΝΜκ
                        if (DoList.SegmentID != "*")
                        {
                            // In shared mode, an explicit segment id on the row is taken as is.
                            // The value "*" means it was not given and has to be derived.
                            workStruct.SegId = DoList.SegmentID;							// | ¨ ** ² ρίν.
                        }
                        else
                        {
                            // When the row's segment is "*", the segment id is derived from the
                            // PCI number, shared NIC number and port number of this entry.
                            ConvertVNicSegFromSNicNoPortNo(hvmIp, workStruct.PciNo, workStruct.SNicNo, workStruct.PortNo, out workStruct.SegId);
                        }
                        // UamSttϊߏξρ
                        CRscVnicSegStatus VSegStatus = DsHvm.GetVSegStatus(hvmIp, workStruct.SegId.Replace("v", ""));
                        // If no status record exists for the segment, SegStatus, SegFilter and
                        // SegPortStatus keep whatever CPhyNicPortData starts them with.
                        if (VSegStatus != null)
                        {
                            workStruct.SegStatus = VSegStatus.Status;							//2010/11/04
                            workStruct.SegFilter = VSegStatus.SegFilter;						//2010/11/04
                            workStruct.SegPortStatus = VSegStatus.SegPortStatus;       // WK@000940 20211020 Add
                        }
                    }
                    else
                    {
                        // ¨¦ΖΧθ  ΚνΖπ·η -> CPhyNic ΙύΙΗΑ΅?
                        workStruct.SegId = "";
                        // Ports not in shared mode get empty strings for all four segment fields,
                        // so consumers can test them for empty instead of null.
                        workStruct.SegStatus = "";									        	//2010/11/04
                        workStruct.SegFilter = "";									          //2010/11/04
                        workStruct.SegPortStatus = "";       // WK@000940 20211020 Add
                    }

                    // ||[gξρΧΚΙΗΑ
                    list.Add(workStruct);					// HVM
                }

                // --- VNIC ---
                foreach (var DoList in PNicList)
                {
                    // Second pass over the same rows: only ports with VF mode "v" get an extra
                    // entry, which is then appended after every first-pass entry.
                    if (DoList.VfMode.Equals("v"))
                    {
                        // The SrIov id builder keeps this entry's ID distinct from the first-pass
                        // entry for the same PCI and port numbers.
                        string ObjID = DsHvm.MakePhyIOPort_ObjIDSrIov(hvmIp, DoList.PciNo, DoList.PortNo);

                        // PNLi[
                        var workStruct = new CPhyNicPortData();
                        workStruct.ID = ObjID;
                        workStruct.Name = DoList.DevName;
                        workStruct.PciNo = DoList.PciNo;
                        workStruct.PortNo = DoList.PortNo;
                        workStruct.SchMod = DoList.SchMode;

                        workStruct.MacAddr1 = DoList.PortID1;
                        workStruct.MacAddr2 = DoList.PortID2;
                        workStruct.SNicNo = DoList.SNicNo;
                        workStruct.Location = DoList.Location;
                        workStruct.PCI_Seg = DoList.PCI_Seg;
                        workStruct.PCI_Bus = DoList.PCI_Bus;
                        workStruct.PCI_Dev = DoList.PCI_Dev;
                        workStruct.PCI_Fnc = DoList.PCI_Fnc;
                        workStruct.VendorName = DoList.VendorName;
                        workStruct.DevName = DoList.DevName;
                        workStruct.FWVersion = DoList.FWVersion;
                        workStruct.DevStatus = DoList.DevStatus;
                        workStruct.VendorID = DoList.VendorID;
                        workStruct.DeviceID = DoList.DeviceID;
                        workStruct.RevisionID = DoList.RevisionID;
                        workStruct.SubsystemID = DoList.SubsystemID;
                        workStruct.VfMode = DoList.VfMode;
                        workStruct.VfVLanUndef = DoList.VfVLanUndef;
                        workStruct.VfVLanUntag = DoList.VfVLanUntag;
                        workStruct.VfVLanTag = DoList.VfVLanTag;
                        workStruct.VfPrmThrough = DoList.VfPrmThrough;
                        workStruct.VfPrmRestrict = DoList.VfPrmRestrict;
                        workStruct.VfMac = DoList.VfMac;
                        workStruct.VfTxRate = DoList.VfTxRate;
                        workStruct.VfTxRateMax = DoList.VfTxRateMax;
                        workStruct.VfTxRateMin = DoList.VfTxRateMin;
                        workStruct.VfTxRateStep = DoList.VfTxRateStep;

                        List<string> connectStr = new List<string>();

                        for (int i = 1; i <= LparCnt; i++)
                        {
                            // For the VF entry, the connection lookup uses the row's segment id
                            // with "v" appended, so it only finds logical ports tied to that VF
                            // segment.
                            Status = GetLogIoPortObjIdSrIov(hvmIp, i, pciNo, workStruct.PortNo,
                                 DoList.SegmentID + "v", out List<string> out_ObjId, DsHvm);
                            if (!Status.isError() && out_ObjId != null)
                            {
                                connectStr.AddRange(out_ObjId);
                            }
                        }
                        // As in the first pass, per-LPAR failures are ignored and the collected
                        // ids become a fixed array.
                        workStruct.ConnectID = connectStr.ToArray();

                        // }`ST[hϊXL[ζΎs£
                        if (DoList.SchMode == "S")
                        {
                            // }`ST[hϊXL
                            // SegmentIDͺΕΝΜκ
                            if (DoList.SegmentID != "*")
                            {
                                // The "v" suffix marks the segment as the VF one. For example,
                                // segment "3" is stored as "3v".
                                workStruct.SegId = DoList.SegmentID + "v";							// | ¨ ** ² ρίν.
                            }
                            else
                            {
                                string out_SegId = "";
                                // A separate local is used because the derived id needs the "v"
                                // suffix added before it is stored in the entry.
                                ConvertVNicSegFromSNicNoPortNo(hvmIp, workStruct.PciNo, workStruct.SNicNo, workStruct.PortNo, out out_SegId);
                                // A derived segment such as "5" becomes "5v". The status lookup
                                // just below strips the suffix again to query segment "5".
                                workStruct.SegId = out_SegId + "v";                             // | ¨ ** ² ρίν.
                            }
                            // UamSttϊߏξρ
                            CRscVnicSegStatus VSegStatus = DsHvm.GetVSegStatus(hvmIp, workStruct.SegId.Replace("v", ""));
                            if (VSegStatus != null)
                            {
                                workStruct.SegStatus = VSegStatus.Status;							//2010/11/04
                                // The VF entry reports its filter as "Disable" whatever the
                                // segment's own filter value is; only the status fields come from
                                // the segment record.
                                workStruct.SegFilter = "Disable";									//2010/11/04
                                workStruct.SegPortStatus = VSegStatus.SegPortStatus;       // WK@000940 20211020 Add
                            }
                        }
                        else
                        {
                            // ¨¦ΖΧθ  ΚνΖπ·η -> CPhyNic ΙύΙΗΑ΅?
                            workStruct.SegId = "";
                            // Non-shared VF ports also get empty segment fields, the same as in
                            // the first pass.
                            workStruct.SegStatus = "";									        	//2010/11/04
                            workStruct.SegFilter = "";									          //2010/11/04
                            workStruct.SegPortStatus = "";       // WK@000940 20211020 Add
                        }

                        // ||[gξρΧΚΙΗΑ
                        list.Add(workStruct);					// HVM
                    }
                }

            } 
            else 
            {
                // --- VNIC ---
                // GetVirtualSegCnt -> VNic under(0 origin) 
                int SegCnt = DsHvm.GetVirtualSegCnt(hvmIp);
                // Virtual segments are numbered from 0, so a count of 4 yields port numbers "0" to
                // "3". A count of 0 leaves the list empty, and SUCCESS is still returned.
                for (int i = 0; i < SegCnt; i++)
                {
                    var workStruct = new CPhyNicPortData();
                    string port_no = i.ToString();
                    // The PCI part of each synthetic id is the literal "VNIC", so the ids follow
                    // the same host:PCI:port shape as physical ports.
                    string ObjID = DsHvm.MakePhyIOPort_ObjID(hvmIp, "VNIC", port_no);

                    // PNLi[
                    workStruct.ID = ObjID;
                    // Virtual segments have no hardware behind them, so every hardware field below
                    // is filled with a fixed value, mostly "*".
                    workStruct.Name = "VNIC";
                    workStruct.PciNo = "VNIC";												// pio ¨ "^n³η" VNICΜAονΔe.
                    workStruct.PortNo = port_no;											// i+1 -> I
                    workStruct.SchMod = "S";

                    workStruct.MacAddr1 = "*";
                    workStruct.MacAddr2 = "*";
                    // SNicNo "V" is passed into the segment conversion below together with "VNIC"
                    // and the port number, so it affects which segment id is derived.
                    workStruct.SNicNo = "V";												// ¨ƒΜSegΪ° ² ρίν.
                    workStruct.Location = "Virtual";
                    workStruct.PCI_Seg = "*";
                    workStruct.PCI_Bus = "*";
                    workStruct.PCI_Dev = "*";
                    workStruct.PCI_Fnc = "*";
                    workStruct.VendorName = "*";
                    workStruct.DevName = "*";
                    workStruct.FWVersion = "*";
                    // Device status is always reported as Normal for a virtual segment.
                    workStruct.DevStatus = DevStatus.Normal.ToString();		// ««Θ ρίν.
                    workStruct.VendorID = "*";
                    workStruct.DeviceID = "*";
                    workStruct.RevisionID = "*";
                    workStruct.SubsystemID = "*";
                    workStruct.VfMode = "*";
                    workStruct.VfVLanUndef = "*";
                    workStruct.VfVLanUntag = "*";
                    workStruct.VfVLanTag = "*";
                    workStruct.VfPrmThrough = "*";
                    workStruct.VfPrmRestrict = "*";
                    workStruct.VfMac = "*";
                    workStruct.VfTxRate = "*";
                    workStruct.VfTxRateMax = "*";
                    workStruct.VfTxRateMin = "*";
                    workStruct.VfTxRateStep = "*";

                    // The segment id here is always derived, because there is no device row that
                    // could carry an explicit one.
                    ConvertVNicSegFromSNicNoPortNo(hvmIp, workStruct.PciNo, workStruct.SNicNo, workStruct.PortNo, out workStruct.SegId);

                    List<string> connectStr = new List<string>();

                    // Virtual segments are looked up with the non-SrIov connection helper. The
                    // pciNo passed here is "VNIC", taken from the object id.
                    for (int j = 1; j <= LparCnt; j++)
                    {
                        Status = GetLogIoPortObjId(hvmIp, j, pciNo, workStruct.PortNo,
                             out List<string> out_ObjId, DsHvm);
                        if (!Status.isError() && out_ObjId != null)
                        {
                            connectStr.AddRange(out_ObjId);
                        }
                    }

                    // UamSttϊߏξρ
                    CRscVnicSegStatus VSegStatus = DsHvm.GetVSegStatus(hvmIp, workStruct.SegId.Replace("v", ""));
                    // If no status record is found, the three segment status fields are left unset
                    // on this entry.
                    if (VSegStatus != null)
                    {
                        workStruct.SegStatus = VSegStatus.Status;							//2010/11/04
                        workStruct.SegFilter = VSegStatus.SegFilter;						//2010/11/04
                        workStruct.SegPortStatus = VSegStatus.SegPortStatus;       // WK@000940 20211020 Add
                    }

                    // ConnectID is assigned after the status lookup here, unlike the physical
                    // branches, but both read only local data, so the order does not change the
                    // result.
                    workStruct.ConnectID = connectStr.ToArray();

                    // VNic ΆρXg ξρΦΗΑ΅
                    list.Add(workStruct);					// HVM
                }
            }

            // PciNo and PortNo Sort
            list = list.OrderBy(s => s.PciNo).ThenBy(s => s.PortNo).ToList();

            #endregion

            // The list was replaced above by a new list sorted by PciNo and then PortNo. Both are
            // strings, so port "10" sorts before port "2".
            return Result;
        }
        #endregion

        #region PhyHBA

        /// <summary>
        /// PhyHBA|[gXg
        /// </summary>
        /// <param name="SysNameIVXem ab·p"></param>
        /// <param name="HVM_ObjIdIIΫή½HVNΜIDw"></param>
        /// <param name="out listPcieHBA|[gXgoΝpΜXgI</param>
        /// <returns>
        /// INVALID_PARAM						: NG ώΜψόΛ§Ώλ
        /// NOT_FOUND							: NG ΛoΜͺσn¬«
        /// SUCCESS								: OKXg¬«B 0Δ‘θΎδΰ.
        /// </returns>
        public VirtResult GetPhyHBAList(string SysName, string Hvm_ObjId,
             out List<CPhyHBAData> list)
        {
            // The convenience overload reads from the shared Conf_HVM. The other overload lets a
            // caller supply another host configuration.
            return GetPhyHBAList(SysName, Hvm_ObjId, out list, Conf_HVM);
        }

        /// <summary>
        /// One entry is returned per PCI adapter, not per port. Port rows with the same PCI number
        /// are merged into a single entry, and PortCnt records how many ports that adapter has.
        /// </summary>
        public VirtResult GetPhyHBAList(string SysName, string Hvm_ObjId,
             out List<CPhyHBAData> list, DsHvmConfig DsHvm)
        {
            //
            // Ln
            //
            list = new List<CPhyHBAData>();			// XgϋΜNNAͺKvΜΉ½Κ
            // The host address is only derived after the checks below pass, so a malformed id
            // never reaches the data lookup.
            string hvmIp;							// IvVIDIάρIDΜίΤErroαξρ

            // --- VChIA System ¬± psρKvΦΙΟX.

            // SystemΆρΜ`FbN (ψόΛ§Ώλ`FbN)
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;		// Xg³κΙΆρͺΆέ΅Δ’Ά’ήΉρ. awWV§ρͺΔ[ΏλΙΗΑ.
            }

            // ObjIDΜ`FbN
            if (!isValidObjectId(ObjIdType.HVM, Hvm_ObjId))
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM; // ObjIDͺXψΜ©.
            }

            // Ώ?άXgΙHvm_ObjIdͺάάΡͺθ
            if (!Conf_System.isMappedInSystem(SysName, Hvm_ObjId) && !string.IsNullOrEmpty(SysName))
            {
                // The mapping check takes the HVM object id as passed, because this method
                // receives a host-level id, not a port id.
                return VirtResult.NOT_FOUND;			// HVMͺΏ?άXgΜrp·ι.
            }

            // --- IA Public method.

            hvmIp = GetHvmIpFromObjId(Hvm_ObjId);	// IvVID -> IPAhXIάΚΡ±ΙΚη.

            //#507
            List<CRscPhyIoDevice> PHBAList;
            // Each row returned here is port-level, so an adapter with two ports shows up twice
            // and is merged by the loop below.
            PHBAList = DsHvm.GetPHBAList(hvmIp);    //bagπηΒιι ¦System ρΙη£

            // For every port row, the loop finds or creates the adapter entry for its PCI number
            // and then overwrites its fields. After the loop, each adapter entry holds the values
            // of its last port row.
            foreach (var DoList in PHBAList)
            {

                // Set to null for each row so that an entry found for an earlier adapter is not
                // reused by mistake.
                CPhyHBAData workStruct_Tmpt = null;
                string workPciID = DsHvm.MakePhyIO_ObjID(hvmIp, DoList.PciNo);
                // The search scans the whole output list for each row, so the cost grows with the
                // square of the row count. The list is small, one entry per adapter.
                foreach (CPhyHBAData item in list)
                {
                    if (item.ID == workPciID)
                    {
                        // OBJ ID Ι―ΰΜΰΜaθ visible.
                        workStruct_Tmpt = item;
                    }
                }
                // Tmpt [Nͺta[AJnːΝNA	
                if (workStruct_Tmpt == null)
                {
                    // The new entry is added to the list before its fields are filled. Because it
                    // is a reference, filling it afterwards still updates the listed item.
                    workStruct_Tmpt = new CPhyHBAData();
                    list.Add(workStruct_Tmpt);
                }

                // KvTvAlg.

                workStruct_Tmpt.ID = workPciID;
                workStruct_Tmpt.Name = DoList.DevName;
                workStruct_Tmpt.PciNo = DoList.PciNo;
                // The port count comes from a separate count of rows with the same PCI number, not
                // from how many rows this loop has merged so far.
                workStruct_Tmpt.PortCnt = DsHvm.GetSamePcinoCnt(hvmIp, DoList.PciNo);           //116287pioΜηͺέθZbg
                workStruct_Tmpt.SchMod = DoList.SchMode;
                workStruct_Tmpt.Location = DoList.Location;
                // Only the exact marker "+" sets the flag. Any other value, including null or
                // empty, clears it.
                if (DoList.SchCngStatus == "+")
                {
                    workStruct_Tmpt.isChgSchMod = true;
                }
                else
                {
                    workStruct_Tmpt.isChgSchMod = false;
                }

            }

            // Sorting uses the string CompareTo of PciNo, which is culture-aware, so the order
            // follows string rules rather than numeric PCI order.
            list.Sort((A, B) => A.PciNo.CompareTo(B.PciNo));

            // SUCCESS is returned even when the host has no HBA rows and the list is empty.
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// PhyPHBA|[gXg
        /// </summary>
        /// <param name="SysNameIVXem ab·p"></param>
        /// <param name="PHBA_ObjIdΠΫPciNo IDw"></param>
        /// <param name="out listPciHBA |[gXgoΝpΜXgI</param>
        /// <returns>
        /// INVALID_PARAM						: NG ώΜψόΛ§Ώλ
        /// NOT_FOUND							: NG ΛoΜͺσn¬«
        /// SUCCESS								: OKXg¬«B 0Δ‘θΎδΰ.
        /// </returns>
        public VirtResult GetPhyHBAPortList(string SysName, string PHBA_ObjId,
             out List<CPhyHBAPortData> list)
        {
            // Delegates with the shared Conf_HVM as the data source.
            return GetPhyHBAPortList(SysName, PHBA_ObjId, out list, Conf_HVM);
        }

        /// <summary>
        /// Lists the ports of one HBA adapter. The object id names host and PCI number, and each
        /// entry carries WWNs, unassigned VFC ids, port status and connected logical ports.
        /// </summary>
        public VirtResult GetPhyHBAPortList(string SysName, string PHBA_ObjId,
             out List<CPhyHBAPortData> list, DsHvmConfig DsHvm)
        {
            //
            // Ln
            //
            list = new List<CPhyHBAPortData>();		// XgϋΜNNAͺKvΜΉ½Κ
            VirtResult Result = VirtResult.SUCCESS; // ΟΤΤθ

            // --- VChIA System ¬± psρKvΦΙΟX.

            // SystemΆρΜ`FbN (ψόΛ§Ώλ`FbN)
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;		// Xg³κΙΆρͺΆέ΅Δ’Ά’ήΉρ. awWV§ρͺΔ[ΏλΙΗΑ.
            }

            // ObjIDΜ`FbN
            if (!isValidObjectId(ObjIdType.PhyIo, PHBA_ObjId))
            {
                RscErrTrace("ObjId is Not PhyIoPort:" + PHBA_ObjId);
                return VirtResult.INVALID_PARAM; // ObjIDͺXψΜ©.
            }
            VirtResult Status;

            // --- IA Public method.
            string hvmIp = GetHvmIpFromObjId(PHBA_ObjId);	        // IvVID -> IPAhXIάΚΡ±ΙΚη.
            // The PCI number taken from the object id both filters the rows and is passed to every
            // connection lookup below.
            string pciNo = GetPciNoFromObjId(PHBA_ObjId);	        // pio0001 ¨ pioπΗoΙQΖ·ι.

            // HVM ObjͺΏ?άXgόΛ§Ώλ`FbN.
            string hvmObj = DsHvm.MakeHVM_ObjID(hvmIp);			// hvm1 Aqθ..
            // The HVM object id built here is used without an empty check, so an unknown host
            // surfaces as a failed mapping check or an empty row list rather than a separate
            // NOT_FOUND.
            if (!Conf_System.isMappedInSystem(SysName, hvmObj) && !string.IsNullOrEmpty(SysName))
            {
                return VirtResult.NOT_FOUND;			// HVMͺΏ?άXgΜrp·ι.
            }

            // pioπψpΙQΖ·ιι 
            List<CRscPhyIoDevice> PHBAList;
            // Only rows for the requested PCI number are returned, so each iteration is one port
            // of that adapter.
            PHBAList = DsHvm.GetPHBAList(hvmIp, pciNo);     //bagπηΒιι ¦System ρΙη£

            foreach (var DoList in PHBAList)
            {
                // PHBALi[ slot+port = pio = tMNς”
                string ObjID = DsHvm.MakePhyIOPort_ObjID(hvmIp, DoList.PciNo, DoList.PortNo);

                // PHBALi[
                var workStruct = new CPhyHBAPortData();
                // Each port gets its own object id made from host, PCI number and port number, in
                // the same form as NIC port ids.
                workStruct.ID = ObjID;
                workStruct.Name = DoList.DevName;
                workStruct.PciNo = DoList.PciNo;
                workStruct.PortNo = DoList.PortNo;
                workStruct.SchMod = DoList.SchMode;

                workStruct.Location = DoList.Location;
                workStruct.PCI_Seg = DoList.PCI_Seg;
                workStruct.PCI_Bus = DoList.PCI_Bus;
                workStruct.PCI_Dev = DoList.PCI_Dev;
                workStruct.PCI_Fnc = DoList.PCI_Fnc;
                workStruct.DevType = DoList.IoType;
                workStruct.VendorName = DoList.VendorName;
                workStruct.DevName = DoList.DevName;
                // PortID1 and PortID2 of the row hold the WWPN and WWNN for an HBA port, while the
                // NIC listing reads the same two fields as MAC addresses.
                workStruct.PhyWwpn = DoList.PortID1;
                workStruct.PhyWwnn = DoList.PortID2;
                workStruct.FWVersion = DoList.FWVersion;
                workStruct.DevStatus = DoList.DevStatus;
                workStruct.VendorID = DoList.VendorID;
                workStruct.DeviceID = DoList.DeviceID;
                workStruct.RevisionID = DoList.RevisionID;
                workStruct.SubsystemID = DoList.SubsystemID;

                // WWN βΜΗΑ ή­
                Status = DsHvm.GetWwpnList(hvmIp, DoList.PciNo, DoList.PortNo, DoList.Location, out workStruct.WwnList);
                // A WWN lookup failure aborts the whole call. The out list then keeps the ports
                // added so far, unsorted, and the caller gets the failing status.
                if (Status.isError())
                {
                    RscErrTrace("GetWwpnList Err :" + hvmIp + " : " + DoList.PciNo + " : " + DoList.PortNo);
                    return Status;
                }

                // ξρͺsΜΰΜΰε½Μ.
                workStruct.UnAllocVfcIds = "";
                // Both fields start empty so that the VFC loop can append ids and can tell whether
                // a port status has been set yet.
                workStruct.PortStatus    = "";

                // pcie->pio->port ΖIuWFNgͺγθΜΰͺon-board«ϊ―΅Δΰ
                // BjIDͺCuWFNgͺΫόΑ·ιΩ¬O·Android pciityphavg
                int out_UnAllocVfcIdCnt = 0;
                // The VFC assignment rows for this exact PCI and port supply the unassigned VFC
                // ids and the port status.
                List<CRscVfcDevAssign> VFCList = DsHvm.GetVFCAssignList(hvmIp, DoList.PciNo, DoList.PortNo);

                foreach (var wVFCList in VFCList)
                {
                    // LparNo 0 marks a VFC that no LPAR holds. Only these VFCs are added to the
                    // unassigned list and the count.
                    if (wVFCList.LparNo == 0)
                    {
                        // Every id is followed by ";". For example, unassigned VFCs 2 and 5 give
                        // "2;5;" and a count of 2.
                        workStruct.UnAllocVfcIds = workStruct.UnAllocVfcIds + wVFCList.VfcID + ";";
                        out_UnAllocVfcIdCnt++;
                    }
                    // The status is written only while it is still empty, so the first non-empty
                    // value met in the rows is kept.
                    if (string.IsNullOrEmpty(workStruct.PortStatus))
                    {
                        // #349
                        if (workStruct.SchMod == "S")
                        {
                            workStruct.PortStatus = wVFCList.PortStatus;
                        }
                        else
                        {
                            // In any scheduling mode other than "S", the status becomes "*" as
                            // soon as there is at least one VFC row. With no VFC rows it stays
                            // empty.
                            workStruct.PortStatus = "*";
                        }
                    }
                }

                // The count always equals the number of ids in UnAllocVfcIds, because both are
                // updated in the same branch.
                workStruct.UnAllocVfcIdCnt = out_UnAllocVfcIdCnt;

                // LPARΪσ«ζΎξρ…gNξρ
                List<string> connectStr = new List<string>();
                // The LPAR bound here comes from the host data record, while the NIC listing asks
                // GetMaxLparCnt for it.
                int LparCnt = DsHvm.GetHvmData(hvmIp).MaxLPARCnt;
                for (int i = 1; i <= LparCnt; i++)
                {
                    // Failed or empty lookups for single LPARs are skipped, the same as in the NIC
                    // listing.
                    Status = GetLogIoPortObjId(hvmIp, i, pciNo, workStruct.PortNo,
                         out List<string> out_ObjId, DsHvm);
                    if (!Status.isError() && out_ObjId != null)
                    {
                        connectStr.AddRange(out_ObjId);
                    }
                }
                // ConnectID is built after the VFC data and does not depend on it.
                workStruct.ConnectID = connectStr.ToArray();

                // || [J ξρ L[ζΎsΦΗΑ΅.
                list.Add(workStruct);
            }

            // PciNo and PortNo Sort
            list = list.OrderBy(s => s.PciNo).ThenBy(s => s.PortNo).ToList();

            // The list has been replaced by a copy sorted by PciNo, then PortNo, using string
            // order.
            return Result;
        }

        /// <summary>
        /// HVM-WWNXg©η"WWNΜXgζΎ"
        /// </summary>
        /// <param name="out WwpnListuamΩ‚ΠΙιCXηΜWWPN"></param>
        /// <param name="out WwnnListuamΩ‚ΠΙιCXηΜWWNN"></param>
        /// <returns></returns>
        public VirtResult GetMigrationWWNList(out List<string> WwpnList, out List<string> WwnnList)
        {
            // HVM[erθξρ ΎθέΈ ThenBy Phybagπύ.
            VirtResult Status = Conf_HVM.GetAllMigrationWwnList(out WwpnList, out WwnnList);
            // Only an error status is passed on. Any non-error status from the lookup is turned
            // into SUCCESS below.
            if (Status.isError())
            {
                RscErrTrace("GetWwpnList Err");
                return Status;
            }
            // The two out lists hold whatever the configuration lookup wrote into them. This
            // method does not filter or sort them.
            return VirtResult.SUCCESS;
        }

        #endregion

        #region PhyUSB
        /// <summary>
        /// PhyUSB|[gXg
        /// </summary>
        /// <param name="SysNameIVXem ab·p"></param>
        /// <param name="HVM_ObjIdIIΫή½HVNΜIDw"></param>
        /// <param name="out listPcieUSB|[gXgoΝpΜXgI</param>
        /// <returns>
        /// INVALID_PARAM						: NG ώΜψόΛ§Ώλ
        /// NOT_FOUND							: NG ΛoΜͺσn¬«
        /// SUCCESS								: OKXg¬«B 0Δ‘θΎδΰ.
        /// </returns>
        public VirtResult GetPhyUSBList(string SysName, string Hvm_ObjId,
             out List<CPhyUSBData> list)
        {
            // Delegates with the shared Conf_HVM as the data source.
            return GetPhyUSBList(SysName, Hvm_ObjId, out list, Conf_HVM);
        }
        /// <summary>
        /// The checks follow the HBA adapter listing, but the rows come from the full PIO list and
        /// are filtered by I/O type. Each row becomes its own entry, with no merging.
        /// </summary>
        public VirtResult GetPhyUSBList(string SysName, string Hvm_ObjId,
             out List<CPhyUSBData> list, DsHvmConfig DsHvm)
        {
            //
            // Ln
            //
            list = new List<CPhyUSBData>();			// XgϋΜNNAͺKvΜΉ½Κ
            string hvmIp;							// IvVIDIάρIDΜίΤErroαξρ

            // --- VChIA System ¬± psρKvΦΙΟX.

            // SystemΆρΜ`FbN (ψόΛ§Ώλ`FbN)
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;		// Xg³κΙΆρͺΆέ΅Δ’Ά’ήΉρ. awWV§ρͺΔ[ΏλΙΗΑ.
            }

            // ObjIDΜ`FbN
            if (!isValidObjectId(ObjIdType.HVM, Hvm_ObjId))
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM; // ObjIDͺXψΜ©.
            }

            // Ώ?άXgΙHvm_ObjIdͺάάΡͺθ
            if (!Conf_System.isMappedInSystem(SysName, Hvm_ObjId) && !string.IsNullOrEmpty(SysName))
            {
                return VirtResult.NOT_FOUND;			// HVMͺΏ?άXgΜrp·ι.
            }

            // --- IA Public method.

            hvmIp = GetHvmIpFromObjId(Hvm_ObjId);	// IvVID -> IPAhXIάΚΡ±ΙΚη.

            // ¦PIO.Do.DevKBN(U)Ικθ΅ΔACL[Ί¬«B(#2478)
            List<CRscPhyIoDevice> allpio = DsHvm.GetPIOList(hvmIp);
            // Only PIO rows with I/O type "U" are kept. The SCSI listing below uses "S" on the
            // same list.
            List<CRscPhyIoDevice> pioList = allpio.FindAll(delegate(CRscPhyIoDevice s) { return s.IoType == "U"; });

            // One entry is built for each matching PIO row. Adapter-level ids mean that two rows
            // with the same PCI number would give two entries with the same ID.
            foreach (var xPIO in pioList)
            {
                // FbPUSB HVM ccb   pioxxxϋ½θΙ·ιΛΗ³.
                CPhyUSBData workStruct = new CPhyUSBData();
                // The id is adapter-level (host and PCI number), because USB entries carry no port
                // number.
                string objId = DsHvm.MakePhyIO_ObjID(hvmIp, xPIO.PciNo);

                // PNLi[
                workStruct.ID = objId;
                workStruct.Name = xPIO.DevName;
                workStruct.PciNo = xPIO.PciNo;

                workStruct.SchMod = xPIO.SchMode;

                workStruct.Location = xPIO.Location;
                workStruct.PCI_Seg = xPIO.PCI_Seg;
                workStruct.PCI_Bus = xPIO.PCI_Bus;
                workStruct.PCI_Dev = xPIO.PCI_Dev;
                workStruct.PCI_Fnc = xPIO.PCI_Fnc;
                workStruct.VendorName = xPIO.VendorName;
                workStruct.DevName = xPIO.DevName;
                workStruct.FWVersion = xPIO.FWVersion;
                workStruct.DevStatus = xPIO.DevStatus;

                // As for HBAs, only "+" sets the change flag.
                if (xPIO.SchCngStatus == "+")
                {
                    workStruct.isChgSchMod = true;
                }
                else
                {
                    workStruct.isChgSchMod = false;
                }

                workStruct.VendorID = xPIO.VendorID;
                workStruct.DeviceID = xPIO.DeviceID;
                workStruct.RevisionID = xPIO.RevisionID;
                workStruct.SubsystemID = xPIO.SubsystemID;

                list.Add(workStruct);
            }

            // The sort is by PciNo only, using culture-aware string comparison.
            list.Sort((A, B) => A.PciNo.CompareTo(B.PciNo));

            // An empty list still returns SUCCESS.
            return VirtResult.SUCCESS;
        }
        #endregion

        #region PhySCSI

        /// <summary>
        /// PhySCSI|[gXg
        /// </summary>
        /// <param name="SysNameIVXem ab·p"></param>
        /// <param name="HVM_ObjIdIIΫή½HVNΜIDw"></param>
        /// <param name="out listPcieSCSI|[gXgoΝpΜXgI</param>
        /// <returns>
        /// INVALID_PARAM						: NG ώΜψόΛ§Ώλ
        /// NOT_FOUND							: NG ΛoΜͺσn¬«
        /// SUCCESS								: OKXg¬«B 0Δ‘θΎδΰ.
        /// </returns>
        public VirtResult GetPhySCSIList(string SysName, string Hvm_ObjId,
             out List<CPhySCSIData> list)
        {
            // Delegates with the shared Conf_HVM as the data source.
            return GetPhySCSIList(SysName, Hvm_ObjId, out list, Conf_HVM);
        }

        /// <summary>
        /// This mirrors the USB listing step by step; the only difference is the I/O type filter
        /// and the record type produced.
        /// </summary>
        public VirtResult GetPhySCSIList(string SysName, string Hvm_ObjId,
             out List<CPhySCSIData> list, DsHvmConfig DsHvm)
        {
            //
            // Ln
            //
            list = new List<CPhySCSIData>();		// XgϋΜNNAͺKvΜΉ½Κ
            string hvmIp;							// IvVIDIάρIDΜίΤErroαξρ

            // --- VChIA System ¬± psρKvΦΙΟX.

            // SystemΆρΜ`FbN (ψόΛ§Ώλ`FbN)
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;		// Xg³κΙΆρͺΆέ΅Δ’Ά’ήΉρ. awWV§ρͺΔ[ΏλΙΗΑ.
            }

            // ObjIDΜ`FbN
            if (!isValidObjectId(ObjIdType.HVM, Hvm_ObjId))
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM; // ObjIDͺXψΜ©.
            }

            // Ώ?άXgΙHvm_ObjIdͺάάΡͺθ
            if (!Conf_System.isMappedInSystem(SysName, Hvm_ObjId) && !string.IsNullOrEmpty(SysName))
            {
                return VirtResult.NOT_FOUND;			// HVMͺΏ?άXgΜrp·ι.
            }

            // --- IA Public method.

            hvmIp = GetHvmIpFromObjId(Hvm_ObjId);	// IvVID -> IPAhXIάΚΡ±ΙΚη.

            #region	--- NlbVXg --------------------------------------------------------------------

            // ¦PIO.Do.DevKBN(S)Ικθ΅ΔACL[Ί¬«B(#2478)
            List<CRscPhyIoDevice> allpio = DsHvm.GetPIOList(hvmIp);
            // PIO rows with I/O type "S" are taken as SCSI adapters.
            List<CRscPhyIoDevice> pioList = allpio.FindAll(delegate(CRscPhyIoDevice s) { return s.IoType == "S"; });

            foreach (var xPIO in pioList)
            {
                // FbPSCSI HVM ccb   pioxxxϋ½θΙ·ιΛΗ³.
                CPhySCSIData workStruct = new CPhySCSIData();
                // SCSI entries are adapter-level as well, identified by host and PCI number.
                string objId = DsHvm.MakePhyIO_ObjID(hvmIp, xPIO.PciNo);

                // PNLi[
                workStruct.ID = objId;
                workStruct.Name = xPIO.DevName;
                workStruct.PciNo = xPIO.PciNo;

                workStruct.SchMod = xPIO.SchMode;

                workStruct.Location = xPIO.Location;
                workStruct.PCI_Seg = xPIO.PCI_Seg;
                workStruct.PCI_Bus = xPIO.PCI_Bus;
                workStruct.PCI_Dev = xPIO.PCI_Dev;
                workStruct.PCI_Fnc = xPIO.PCI_Fnc;
                workStruct.VendorName = xPIO.VendorName;
                workStruct.DevName = xPIO.DevName;
                workStruct.FWVersion = xPIO.FWVersion;
                workStruct.DevStatus = xPIO.DevStatus;

                if (xPIO.SchCngStatus == "+")
                {
                    workStruct.isChgSchMod = true;
                }
                else
                {
                    workStruct.isChgSchMod = false;
                }

                workStruct.VendorID = xPIO.VendorID;
                workStruct.DeviceID = xPIO.DeviceID;
                workStruct.RevisionID = xPIO.RevisionID;
                workStruct.SubsystemID = xPIO.SubsystemID;

                list.Add(workStruct);
            }

            // The sort is by PciNo only, using string comparison.
            list.Sort((A, B) => A.PciNo.CompareTo(B.PciNo));

            #endregion
            return VirtResult.SUCCESS;
        }
        #endregion

        #region Connect

        /// <summary>
        /// Vpart|[gXg
        /// </summary>
        /// <param name="SysNameIVXem ab·p"></param>
        /// <param name="LPAR_ObjIdw³κ½HVMAIDρΐHVMVIDλpΎ»B nullΜ κA»CXeθθVIDλp
        /// <param name="Lpar_ObjIdw·ιVpartΜIDw"></param>
        /// <param name="out listVpart|[gXgoΝpΜXgI</param>
        /// <returns>
        /// INVALID_PARAM						: NG ώΜψόΛ§Ώλ
        /// NOT_FOUND							: NG ΛoΜͺσn¬«
        /// SUCCESS								: OKXg¬«B 0Δ‘θΎδΰ.
        /// </returns>
        //#507
        public VirtResult GetLogNicPortList(string SysName, string Hvm_ObjId, string Lpar_ObjId,
           out List<CLogNicPortData> list)
        {
            
            // Overwritten by the next call, so its starting value is never returned.
            VirtResult Status = VirtResult.SUCCESS;
            list = new List<CLogNicPortData>();			// XgϋΦΙNNA
            // The host address is taken from the HVM object id without checking the id first here,
            // so a malformed id reaches the configuration lookup as it is.
            string hvmIp = GetHvmIpFromObjId(Hvm_ObjId);	// IvVIDIάρIDΜίΤErroαξρ

            DsHvmConfig workHvm;
            // The per-host configuration is fetched so that the overload below reads from that
            // host's own data source instead of the shared Conf_HVM.
            Status = Conf_HVM.GetHvmDs(hvmIp, out workHvm);
            if (Status.isError())
            {
                // The out list is assigned before this return, so callers get an empty list
                // together with the error status.
                return Status;
            }

            if (workHvm == null)
            {
                // A non-error status with no configuration object is reported as INVALID_DATA
                // instead of going on with a null source.
                return VirtResult.INVALID_DATA;
            }
            // The overload taking a configuration replaces the out list with its own result, so
            // the empty list made above is only seen on the early returns.
            return GetLogNicPortList(SysName, Hvm_ObjId, Lpar_ObjId, out list, workHvm);
        }
        #endregion
    }
}
