using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using ZalroDex.Common;
using System.Text.RegularExpressions;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Adapter.HVM
{
    public partial class HVMAdapter
    {
        #region Get


        /// <summary>
        /// Get VNIC_ASSIGN_INFORMATION section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_VNIC_ASSIGN_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads the VNIC_ASSIGN_INFORMATION section into config.VnicDevAssign and also tracks
            // the largest VNIC# seen in config.Hvm.MaxVNicNo. Returns StartLine unchanged when the
            // line at StartLine is not this section's title, so several readers can be tried in
            // turn on the same line.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");

            int max_index1 = -1;
            int lastcol_idx = -1;
            int LparNo_idx = -1, VNicNum_idx = -1, SegmentID_idx = -1, MAC_idx = -1;
            int VLanMode_idx = -1, VLanIDs_idx = -1, Promiscuous_idx = -1;
            int RemoveStatus_idx = -1;
            int Vf_idx = -1; // extended vf setting
            int Pcp_idx = -1;
            int TxRate_idx = -1;
            // Floor for MaxVNicNo. If every VNIC# in the section is 7 or less, the reported
            // maximum is still 7. If a row has VNIC# 10, it becomes 10.
            int maxnum_vnic = 7;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "VNIC_ASSIGN_INFORMATION"
            if (Lines[j].Contains("[VNIC_ASSIGN_INFORMATION]") == false)
            {
                return StartLine;
            }

            // The title line has been matched. The next line must be the column header, and the
            // columns are found by name, not by position.
            j++;    // bbypass column name

            // A title on the last line gives an empty section. j points past the end here, so the
            // caller's loop stops.
            if (j >= Lines.Count()) { return j; }


            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            // max count of columns
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "L#", out LparNo_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "VNIC#", out VNicNum_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "SEG#", out SegmentID_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "MAC", out MAC_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "VLAN_MODE", out VLanMode_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "VLAN_IDS", out VLanIDs_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "PRM", out Promiscuous_idx, ref max_index1);
            // REMOVE, VF, PCP and TX_RATE use the Safe lookup and may be missing from the header.
            // Each one that is absent keeps index -1 and gets the "*" default below.
            AdapterLib.GetColumnIdxSafe(ref Params, "REMOVE", out RemoveStatus_idx, ref max_index1);

            // extended vnic.vf setting
            AdapterLib.GetColumnIdxSafe(ref Params, "VF", out Vf_idx, ref max_index1);
            // pcp
            AdapterLib.GetColumnIdxSafe(ref Params, "PCP", out Pcp_idx, ref max_index1);
            // txrate
            AdapterLib.GetColumnIdxSafe(ref Params, "TX_RATE", out TxRate_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        // VNIC# is parsed before the "*" check, so rows marked "*" still count
                        // toward MaxVNicNo.
                        int vnic = AdapterLib.StrToInt32("VNIC#", Params[VNicNum_idx]);

                        if (maxnum_vnic < vnic)
                        {
                            maxnum_vnic = vnic;
                        }

                        // This is written on every accepted row, so the value the section leaves
                        // behind is the running maximum.
                        config.Hvm.MaxVNicNo = maxnum_vnic;

                        // check invalid setting. 
                        if ((Params[LparNo_idx] == "*") || (Params[VNicNum_idx] == "*"))
                        {
                            ;   // do nothing 
                        }
                        else
                        {
                            CVnicDevAssign vnicData = new CVnicDevAssign();

                            vnicData.LparNo = AdapterLib.StrToInt32("LparNo", Params[LparNo_idx]);
                            vnicData.VNicNum = Params[VNicNum_idx];
                            vnicData.SegmentID = Params[SegmentID_idx];
                            vnicData.MAC = Params[MAC_idx];
                            vnicData.VLanMode = Params[VLanMode_idx];
                            vnicData.VLanIDs = Params[VLanIDs_idx];
                            vnicData.Promiscuous = Params[Promiscuous_idx];
                            if (RemoveStatus_idx == -1)
                                vnicData.RemoveStatus = AdapterLib.ToRemoveStatus("*");
                            else
                                vnicData.RemoveStatus = AdapterLib.ToRemoveStatus(Params[RemoveStatus_idx]);

                            // extended vnic.vf setting
                            if (Vf_idx == -1)
                                vnicData.Vf = "*";
                            else
                                vnicData.Vf = Params[Vf_idx];

                            // pcp
                            if (Pcp_idx == -1)
                                vnicData.Pcp = "*";
                            else
                                vnicData.Pcp = Params[Pcp_idx];
                            // TxRate
                            if (TxRate_idx == -1)
                                vnicData.TxRate = "*";
                            else
                                vnicData.TxRate = Params[TxRate_idx];

                            // A "v" in VF is recorded by adding "v" to the segment ID, so a
                            // segment "3" becomes "3v". Anything that compares SegmentID has to
                            // allow for this suffix.
                            if (vnicData.Vf.Equals("v"))
                            {
                                vnicData.SegmentID = vnicData.SegmentID + "v"; //for sim support
                            }
                            config.VnicDevAssign.Add(vnicData);

                        }

                    }
                    j++;
                }
            }
            return j;
        }

        /// <summary>
        /// Get LOGICAL_CPU_CONFIGURATION section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_LOGICAL_CPU_CONFIGURATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads LOGICAL_CPU_CONFIGURATION rows (L#, CPU#, STATUS) into config.LogCpuConfig. L#
            // and CPU# must parse as integers; there is no "*" handling here, unlike the memory
            // and VCOM sections.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int LparNo_idx = -1, CpuNo_idx = -1, Status_idx = -1;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "Logical CPU Configuraiton
            if (Lines[j].Contains("[LOGICAL_CPU_CONFIGURATION]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            // The header's field count is the exact width every data row must have.
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "L#", out LparNo_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "CPU#", out CpuNo_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "STATUS", out Status_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CLogCpuConfig cpuData = new CLogCpuConfig();
                        cpuData.LparNo = AdapterLib.StrToInt32("LparNo", Params[LparNo_idx]);
                        cpuData.LCpuNo = AdapterLib.StrToInt32("LCpuNo", Params[CpuNo_idx]);
                        cpuData.Status = Params[Status_idx];
                        config.LogCpuConfig.Add(cpuData);
                    }
                    j++;
                }
            }
            return j;
        }
        /// <summary>
        /// Get MEMORY_ASSIGN_INFORMATION section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_MEMORY_ASSIGN_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads MEMORY_ASSIGN_INFORMATION rows into config.MemAllocInfo. ORG_ADDR and NAME are
            // kept as text, and SIZE is parsed as an integer.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int Addr_idx = -1, MemSize_idx = -1, LparNo_idx = -1, MemName_idx = -1;
            int NodeNo_idx = -1;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "MEMORY_ASSIGN_INFORMATION"
            if (Lines[j].Contains("[MEMORY_ASSIGN_INFORMATION]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "ORG_ADDR", out Addr_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "SIZE", out MemSize_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "L#", out LparNo_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "NAME", out MemName_idx, ref max_index1);

            //  NODE#
            AdapterLib.GetColumnIdxSafe(ref Params, "NODE#", out NodeNo_idx, ref max_index1);


            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CMemAllocInfo memInfo = new CMemAllocInfo();
                        memInfo.OrgAddress = Params[Addr_idx];
                        memInfo.MemSize = AdapterLib.StrToInt32("MemSize", Params[MemSize_idx]);

                        // in the case LPAR is "*", set -1(free memory)
                        if (Params[LparNo_idx] == "*")
                        {
                            // -1 marks a block that belongs to no LPAR. Readers of MemAllocInfo
                            // must not take it as an LPAR number.
                            memInfo.LparNo = -1;
                        }
                        else
                        {
                            memInfo.LparNo = AdapterLib.StrToInt32("Lpar No", Params[LparNo_idx]);
                        }
                        memInfo.Name = Params[MemName_idx];

                        if (NodeNo_idx == -1)
                        {
                            memInfo.NodeNo = "*";
                        }
                        else
                        {
                            memInfo.NodeNo = Params[NodeNo_idx];
                        }

                        config.MemAllocInfo.Add(memInfo);
                    }
                    j++;
                }
            }
            return j;
        }
        /// <summary>
        /// Get VCOM_ASSIGN_INFORMATION section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_VCOM_ASSIGN_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads VCOM_ASSIGN_INFORMATION rows into config.VComAssign. TCP_PORT is kept as text,
            // so a "*" or other non-numeric port does not throw.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int VComNo_idx = -1, VComPort_idx = -1, LparNo_idx = -1, LparName_idx = -1;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "VCOM_ASSIGN_INFORMATION"
            if (Lines[j].Contains("[VCOM_ASSIGN_INFORMATION]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "VC#", out VComNo_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "TCP_PORT", out VComPort_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "L#", out LparNo_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "NAME", out LparName_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CVComAssign VComAsgn = new CVComAssign();
                        VComAsgn.VComNo = AdapterLib.StrToInt32("VCom No", Params[VComNo_idx]);
                        VComAsgn.VComPort = Params[VComPort_idx];
                        // in the case LPAR is "*", set -1(Free)
                        if (Params[LparNo_idx] == "*")
                        {
                            // -1 marks a port with no LPAR, in the same way as free memory.
                            VComAsgn.LparNo = -1;
                        }
                        else
                        {
                            VComAsgn.LparNo = AdapterLib.StrToInt32("Lpar No", Params[LparNo_idx]);
                        }
                        VComAsgn.LparName = Params[LparName_idx];

                        config.VComAssign.Add(VComAsgn);
                    }
                    j++;
                }
            }
            return j;
        }

        /// <summary>
        /// Get MAX_VALUE_INFORMATION
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_MAX_VALUE_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads MAX_VALUE_INFORMATION name/limit pairs into config.MaxValue. MAX must parse as
            // an integer. Duplicate names are all added, in file order.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int MaxValNm_idx = -1, MaxVal_idx = -1;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "MAX_VALUE_INFORMATION"
            if (Lines[j].Contains("[MAX_VALUE_INFORMATION]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "NAME", out MaxValNm_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "MAX", out MaxVal_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CMaxValue vMaxValue = new CMaxValue();
                        vMaxValue.Name = Params[MaxValNm_idx];
                        vMaxValue.MaxValue = AdapterLib.StrToInt32("MaxValue", Params[MaxVal_idx]);

                        config.MaxValue.Add(vMaxValue);
                    }
                    j++;
                }
            }
            return j;
        }

        /// <summary>
        /// Get HVM_FACILITY_INFORMATION section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_FACILITYMAP_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads HVM_FACILITY_INFORMATION name/value pairs into config.HvmFacMap. The title
            // matched is HVM_FACILITY_INFORMATION, even though the method name says FACILITYMAP.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int Name_idx = -1, Value_idx = -1;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "HVM_FACILITY_INFORMATION"
            if (Lines[j].Contains("[HVM_FACILITY_INFORMATION]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "NAME", out Name_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "VALUE", out Value_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CHvmFacilityMap vHvmFacMap = new CHvmFacilityMap();
                        vHvmFacMap.Name = Params[Name_idx];
                        vHvmFacMap.Value = Params[Value_idx];
                        // When the "Concurrent Maintenance on ANY" initial value is set, the
                        // CMainteMigration facility is stored as "ON", whatever the report says.
                        // The lookup defaults to false, so without that setting the report's value
                        // is kept.
                        if ((vHvmFacMap.Name == FacilityName.CMainteMigration.ToString()) &&
                                (VirtInitialValue.GetBoolInitialValue("Concurrent Maintenance on ANY", false)))
                        {
                            vHvmFacMap.Value = "ON";
                        }

                        config.HvmFacMap.Add(vHvmFacMap);
                    }
                    j++;
                }
            }
            return j;
        }


        /// <summary>
        /// Get LOGICAL_CPUID_INFORMATION section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_LOGICAL_CPUID_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads LOGICAL_CPUID_INFORMATION rows into config.LogCpuID. The register columns are
            // kept as the report's text and not parsed.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int LparNo_idx = -1, InitEax_idx = -1, EAX_idx = -1, EBX_idx = -1, ECX_idx = -1, EDX_idx = -1;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "LOGICAL_CPUID_INFORMATION"
            if (Lines[j].Contains("[LOGICAL_CPUID_INFORMATION]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "L#", out LparNo_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "INITIAL_EAX", out InitEax_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "EAX", out EAX_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "EBX", out EBX_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "ECX", out ECX_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "EDX", out EDX_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CLogCpuID cpuData = new CLogCpuID();
                        // A "MASK" row is stored with LparNo 0, so it cannot be told apart from a
                        // row whose L# is really 0 except by its position in the list.
                        cpuData.LparNo = (Params[LparNo_idx] == "MASK") ? 0 : AdapterLib.StrToInt32("Lpar No", Params[LparNo_idx]);
                        cpuData.InitEax = Params[InitEax_idx];
                        cpuData.EAX = Params[EAX_idx];
                        cpuData.EBX = Params[EBX_idx];
                        cpuData.ECX = Params[ECX_idx];
                        cpuData.EDX = Params[EDX_idx];

                        config.LogCpuID.Add(cpuData);
                    }
                    j++;
                }
            }
            return j;
        }
        /// <summary>
        /// Get AVAILABLE_LIST section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_AVAILABLE_LIST(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads AVAILABLE_LIST rows into config.HvmAvaList. LIST is kept as one string, with
            // no splitting.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int Name_idx = -1, List_idx = -1;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "AVAILABLE_LIST"
            if (Lines[j].Contains("[AVAILABLE_LIST]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "NAME", out Name_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "LIST", out List_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CHvmAvailableList vHvmAvaList = new CHvmAvailableList();
                        vHvmAvaList.Name = Params[Name_idx];
                        vHvmAvaList.List = Params[List_idx];

                        config.HvmAvaList.Add(vHvmAvaList);
                    }
                    j++;
                }
            }
            return j;
        }
        /// <summary>
        /// original section
        /// Get LPAR_NUMA_MEMORY_ASSIGN_INFORMATION section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_LPAR_NUMA_MEMORY_ASSIGN_INFORMATION(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads LPAR_NUMA_MEMORY_ASSIGN_INFORMATION into config.NumaMemAssign.
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int MemSize_idx = -1, LparNo_idx = -1, NodeNo_idx = -1;

            if (StartLine >= Lines.Count())
            {

                return StartLine;
            }


            j = StartLine;

            // skip not "LPAR_NUMA_MEMORY_ASSIGN_INFORMATION"
            if (Lines[j].Contains("[LPAR_NUMA_MEMORY_ASSIGN_INFORMATION]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdxSafe(ref Params, "L#", out LparNo_idx, ref max_index1);
            AdapterLib.GetColumnIdxSafe(ref Params, "NODE#", out NodeNo_idx, ref max_index1);
            AdapterLib.GetColumnIdxSafe(ref Params, "SIZE", out MemSize_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CLparNumaMemAssign numaMemAssign = new CLparNumaMemAssign();
                        numaMemAssign.MemSize = AdapterLib.StrToInt32("MemSize", Params[MemSize_idx]);

                        // in the case LPAR is "*", set -1(free memory)
                        if (Params[LparNo_idx] == "*")
                        {
                            // -1 marks NUMA memory that belongs to no LPAR, as in
                            // MEMORY_ASSIGN_INFORMATION.
                            numaMemAssign.LparNo = -1;
                        }
                        else
                        {
                            numaMemAssign.LparNo = AdapterLib.StrToInt32("Lpar No", Params[LparNo_idx]);
                        }

                        if (NodeNo_idx == -1)
                        {
                            numaMemAssign.NodeNo = "*";
                        }
                        else
                        {
                            numaMemAssign.NodeNo = Params[NodeNo_idx];
                        }

                        config.NumaMemAssign.Add(numaMemAssign);
                    }
                    j++;
                }
            }
            return j;
        }

        /// <summary>
        /// Get SEC_MODE section
        /// </summary>
        /// <param name="Lines"></param>
        /// <param name="StartLine"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        private int Get_SECMODE_LIST(ref string[] Lines, int StartLine, CHvmConfigData config)
        {
            // Reads SEC_MODE rows into config.SecModeList. IF_NAME, LEVEL, VERIFY and SESSTO are
            // required. AUTHENTICATION may be missing, and then it is "*".
            int j;
            String[] Params;
            System.Text.RegularExpressions.Regex endSection = new System.Text.RegularExpressions.Regex(@"^\[.+\]");
            int max_index1 = -1;
            int lastcol_idx = -1;
            int Name_idx = -1, Level_idx = -1, Verify_idx = -1, Sessto_idx = -1, Authen_idx = -1;

            if (StartLine >= Lines.Count())
            {
                return StartLine;
            }

            j = StartLine;

            // skip not "SEC_MODE
            if (Lines[j].Contains("[SEC_MODE]") == false)
            {
                return StartLine;
            }

            j++;    // bbypass column name

            if (j >= Lines.Count()) { return j; }

            // get data to check is end of section
            Params = Lines[j].Split('\t');

            // returns in the case of unmatch with unexpected header 
            if (Params.Count() < 1)
            {
                return StartLine;
            }
            lastcol_idx = Params.Count();

            // get column indices
            AdapterLib.GetColumnIdx(ref Params, "IF_NAME", out Name_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "LEVEL", out Level_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "VERIFY", out Verify_idx, ref max_index1);
            AdapterLib.GetColumnIdx(ref Params, "SESSTO", out Sessto_idx, ref max_index1);
            AdapterLib.GetColumnIdxSafe(ref Params, "AUTHENTICATION", out Authen_idx, ref max_index1);

            j++;    // Go to next line
            while (j < Lines.Count())
            {
                {
                    // check is already next title (left side is start with [)
                    if (endSection.IsMatch(Lines[j]))
                    {
                        return j - 1;
                    }
                    // in normal case, then put data
                    Params = Lines[j].Split('\t');

                    // protect registoring broken line.
                    if ((Params.Count() == lastcol_idx) && (Params.Count() >= max_index1))
                    {
                        CHvmSecMode hvmSecMode = new CHvmSecMode();
                        hvmSecMode.Name = Params[Name_idx];
                        hvmSecMode.Verify = Params[Verify_idx];
                        hvmSecMode.Level = Params[Level_idx];

                        // in the case sessionTO is *
                        if (Params[Sessto_idx] == "*")
                        {
                            hvmSecMode.Sessto = -1;
                        }
                        else
                        {
                            hvmSecMode.Sessto = AdapterLib.StrToInt32("SessionTO", Params[Sessto_idx]);
                        }
                        // in the case AUTHENTICATION column is missing, set *
                        if (Authen_idx == -1)
                        {
                            hvmSecMode.Authentication = "*";
                        }
                        else
                        {
                            hvmSecMode.Authentication = Params[Authen_idx];
                        }
                        config.SecModeList.Add(hvmSecMode);
                    }
                    j++;
                }
            }
            return j;
        }

        #endregion

    }
}
