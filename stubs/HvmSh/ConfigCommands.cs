// Stand-in for HvmSh.exe, the HVM's command-line shell: the "get" commands that read the HVM's
// configuration and status (get ConfigAll VNavi and the single-value gets), answered from the
// HVM's state in the forms HVMAdapter's parsers read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace HvmShStandIn
{
    /// <summary>
    /// Answers the shell's configuration and status get commands from the tables kept in HvmState.
    /// Sections such as logical CPUs, the memory map, virtual consoles and NUMA memory are worked
    /// out from LPAR settings, not read from a running hypervisor. HvmStatus always prints Normal,
    /// Connected and Up for the SVP, BSM, HA monitor, BMC and internal path, and HvmSh and
    /// HvmPerfMon come back as fixed strings, where a real HVM reports what it actually finds.
    /// </summary>
    public static class ConfigCommands
    {
        /// <summary>The sections "get ConfigAll VNavi" prints, in order ("End" follows).</summary>
        private static readonly string[] ConfigSections = {
            "HVM_INFORMATION", "CHASSIS_CONFIGURATION", "BLADE_CONFIGURATION", "HVM_CONFIGURATION", "GROUP_CONFIGURATION",
            "LPAR_CONFIGURATION", "BSM_CONFIGURATION", "FW_VERSION_INFORMATION", "PHYSICAL_CPU_CONFIGURATION",
            "VNIC_SEGMENT_INFORMATION", "PHYSICAL_IO_CONFIGURATION", "PHYSICAL_IO_ASSIGN_INFORMATION", "VFC_ASSIGN_INFORMATION",
            "VNIC_ASSIGN_INFORMATION", "LOGICAL_CPU_CONFIGURATION", "MEMORY_ASSIGN_INFORMATION", "VCOM_ASSIGN_INFORMATION",
            "MAX_VALUE_INFORMATION", "HVM_FACILITY_INFORMATION", "LOGICAL_CPUID_INFORMATION", "AVAILABLE_LIST",
            "LPAR_NUMA_MEMORY_ASSIGN_INFORMATION", "SEC_MODE", "CERTIFICATE", "SSH_HOST_KEY" };

        public static void Register(Dictionary<string, Action<Ctx>> map)
        {
            map["get ConfigAll"] = ConfigAll;
            map["get LparStatus"] = LparStatus;
            map["get LPARName"] = LparName;
            map["get LPARGeneration"] = LparGeneration;
            map["get HvmStatus"] = HvmStatus;
            map["get SystemMemAlloc"] = SystemMemAlloc;
            map["get LparTime"] = LparTime;
            map["get HvmOptions"] = HvmOptions;
            map["get PciDeviceMapping"] = PciDeviceMapping;
            map["get LPARVNICMac"] = VnicMac;
            map["get ActInhibit"] = c => { c.Ok(); c.Line("inhibit=" + LparTimeValue(c.State, c.Lpar(), "INHIBIT")); };
            map["get vfcidChangeInhibit"] = c => { c.Ok(); c.Line("inhibit=" + LparTimeValue(c.State, c.Lpar(), "VFCID_INHIBIT")); };
            map["get Versions"] = c => { c.Ok(); c.Line("HVM Version=" + c.State.Setting("VERSION")); c.Line("HvmSh Version=01-00"); c.Line("HvmPerfMon=Enable"); };
        }

        private static void ConfigAll(Ctx c)
        {
            HvmState s = c.State;
            Table info = s["HVM_INFORMATION"];
            info.Set(info.Rows[0], "CURR_DATE_TIME", s.Now());
            Dictionary<string, Table> derived = Derive(s);
            StringBuilder sb = new StringBuilder();
            foreach (string name in ConfigSections)
            {
                Table t;
                if (!derived.TryGetValue(name, out t)) t = s[name];
                t.Write(sb);
            }
            c.Ok();
            c.Out.Write(sb.ToString());
            c.Line("End");
        }

        /// <summary>The sections that follow from the LPARs: logical CPUs, memory map, virtual consoles, NUMA memory.</summary>
        public static Dictionary<string, Table> Derive(HvmState s)
        {
            Table lpar = s["LPAR_CONFIGURATION"];
            Table lcpu = new Table("LOGICAL_CPU_CONFIGURATION", "L#", "CPU#", "STATUS");
            Table mem = new Table("MEMORY_ASSIGN_INFORMATION", "ORG_ADDR", "SIZE", "L#", "NAME", "NODE#");
            Table vcom = new Table("VCOM_ASSIGN_INFORMATION", "VC#", "TCP_PORT", "L#", "NAME");
            Table numa = new Table("LPAR_NUMA_MEMORY_ASSIGN_INFORMATION", "L#", "NODE#", "SIZE");
            long addr = 0;
            int sys = int.Parse(s.Hvm("SYS_MEM"));
            mem.Add(addr.ToString("X16"), sys.ToString(), "*", "SYS", "0");
            addr += (long)sys << 20;
            int used = 0;
            List<string> nodes = LparCommands.Nodes(s);
            Table nodeMem = LparCommands.NodeMemory(s);
            foreach (string[] r in s.DefinedLpars())
            {
                string no = lpar.Get(r, "L#");
                bool act = lpar.Get(r, "STATUS") == "ACT";
                bool guestNuma = lpar.Get(r, "GUEST_NUMA") == "ON";
                int cpus = int.Parse(lpar.Get(r, "DED_CPU")) + int.Parse(lpar.Get(r, "SHR_CPU"));
                for (int i = 0; i < cpus; i++) lcpu.Add(no, i.ToString(), act ? "Run" : "Stop");
                vcom.Add(no, lpar.Get(r, "VC_PORT"), no, lpar.Get(r, "NAME"));
                // A Guest NUMA LPAR shows its size on every node, as set LPARNodeMem set it (all on the first node before).
                foreach (string node in guestNuma ? nodes : new List<string>())
                {
                    string[] m = nodeMem.Rows.FirstOrDefault(x => x[0] == no && x[1] == node);
                    numa.Add(no, node, m != null ? m[2] : (node == nodes[0] ? lpar.Get(r, "MEM") : "0"));
                }
                if (!act) continue;
                int size = int.Parse(lpar.Get(r, "MEM"));
                mem.Add(addr.ToString("X16"), size.ToString(), no, lpar.Get(r, "NAME"), "0");
                if (!guestNuma) numa.Add(no, "0", size.ToString());
                addr += (long)size << 20;
                used += size;
            }
            int free = int.Parse(s.Hvm("USER_MEM")) - used;
            if (free > 0) mem.Add(addr.ToString("X16"), free.ToString(), "*", "*", "0");
            return new Dictionary<string, Table> {
                { lcpu.Name, lcpu }, { mem.Name, mem }, { vcom.Name, vcom }, { numa.Name, numa } };
        }

        private static void LparStatus(Ctx c)
        {
            string[] r = c.State.Lpar(c.Lpar());
            c.Ok();
            c.Line("status=" + (c.State["LPAR_CONFIGURATION"].Get(r, "STATUS") == "ACT" ? "Activated" : "Deactivated"));
        }

        private static void LparName(Ctx c)
        {
            string[] r = c.State.Lpar(c.Lpar());
            c.Ok();
            c.Line("lparname=" + c.State["LPAR_CONFIGURATION"].Get(r, "NAME"));
        }

        private static void LparGeneration(Ctx c)
        {
            string[] r = c.State.Lpar(c.Lpar());
            c.Ok();
            c.Line("generation=" + c.State["LPAR_CONFIGURATION"].Get(r, "GENERATION"));
        }

        private static void HvmStatus(Ctx c)
        {
            HvmState s = c.State;
            Table log = s["SYSTEM_LOG"];
            string[] last = log.Rows.LastOrDefault();
            c.Ok();
            c.Line("CoDLiceShortage=No");
            c.Line("CoDLiceShortageCore=0");
            c.Line("CoDAvailCoresShortage=No");
            c.Line("NTP=" + (s.Hvm("TIME_SYNC") == "Enable" ? "Sync" : "Disable"));
            c.Line("ErrorEventDetected=" + (log.Rows.Any(r => r[3] == "Error") ? "Yes" : "No"));
            c.Line("SVPAccess=Normal");
            c.Line("BSMAccess=Normal");
            c.Line("HAMonitor=Normal");
            c.Line("BMC=Normal");
            c.Line("InternalPath Connect=Connected");
            c.Line("InternalPath Link=Up");
            c.Line("InternalPath Port=1");
            c.Line("LatestSysLogNo=" + (last == null ? "0" : last[1]));
            c.Line("LatestSysLogTime=" + (last == null ? "*" : last[2]));
        }

        private static void SystemMemAlloc(Ctx c)
        {
            Table mem = Derive(c.State)["MEMORY_ASSIGN_INFORMATION"];
            c.Ok();
            foreach (string[] r in mem.Rows)
                c.Line("memadr=" + r[0] + " memsize=" + r[1] + " name=" + r[3] + " node=" + r[4]);
        }

        public static string LparTimeValue(HvmState s, int lpar, string column)
        {
            s.Lpar(lpar);
            Table t = s["LPAR_TIME"];
            return t.Get(t.Find("L#", lpar.ToString()), column);
        }

        private static void LparTime(Ctx c)
        {
            HvmState s = c.State;
            Table lpar = s["LPAR_CONFIGURATION"];
            Table time = s["LPAR_TIME"];
            Table t = new Table("DATE_TIME_INFORMATION", "L#", "NAME", "STATUS", "RTC_TIME", "SEL_TIME", "SEL_TIME_MODE", "SEL_TIME_ZONE",
                "LAST_ACTIVATED", "LAST_DEACTIVATED", "RTC_LAST_MODIFIED", "INIT_RTC", "RTC_DIFF");
            foreach (string[] r in s.DefinedLpars())
            {
                string[] tr = time.Find("L#", r[0]);
                long diff;
                long.TryParse(time.Get(tr, "RTC_DIFF"), out diff);
                string rtc = DateTime.Now.AddSeconds(diff).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                t.Add(r[0], lpar.Get(r, "NAME"), lpar.Get(r, "STATUS"), rtc, time.Get(tr, "SEL_TIME"), time.Get(tr, "SEL_TIME_MODE"),
                    time.Get(tr, "SEL_TIME_ZONE"), time.Get(tr, "LAST_ACTIVATED"), time.Get(tr, "LAST_DEACTIVATED"),
                    time.Get(tr, "RTC_LAST_MODIFIED"), time.Get(tr, "INIT_RTC"), diff.ToString());
            }
            StringBuilder sb = new StringBuilder();
            t.Write(sb);
            c.Ok();
            c.Line("GetLparConfig Time: " + s.Now());
            c.Out.Write(sb.ToString());
        }

        private static void HvmOptions(Ctx c)
        {
            HvmState s = c.State;
            Table o = s["HVM_OPTIONS"];
            c.Ok();
            c.Line("prestate=" + s.Hvm("PRESTATE"));
            c.Line("autosd=" + s.Hvm("AUTOSHUTDOWN"));
            foreach (string[] r in o.Rows) c.Line(r[0] + "=" + r[1]);
            c.Line("errwatching=" + s.Hvm("ERROR_WATCHING"));
            c.Line("pcpucstate=" + s.Hvm("PCPU_CSTATE"));
            c.Line("usbautoalloc=" + s.Hvm("USB_AUTO_ALLOC"));
            c.Line("savechangedconfig=" + s.Hvm("SAVE_CHANGED_CONFIG"));
            c.Line("savetimeconfig=" + s.Hvm("SAVE_TIME_CONFIG"));
        }

        /// <summary>Per defined LPAR: "[Pci Device Mapping]", the LPAR line, the device header and its devices.</summary>
        private static void PciDeviceMapping(Ctx c)
        {
            HvmState s = c.State;
            Table io = s["PHYSICAL_IO_CONFIGURATION"];
            Table vnic = s["VNIC_ASSIGN_INFORMATION"];
            Table vfc = s["VFC_ASSIGN_INFORMATION"];
            c.Ok();
            foreach (string[] r in s.DefinedLpars())
            {
                string no = r[0];
                c.Line("[Pci Device Mapping]");
                c.Line(no + "\t" + s["LPAR_CONFIGURATION"].Get(r, "NAME"));
                c.Line("Type\tSchd\tID\tH_Slot\tH_Status\tH_Seg\tH_Bus\tH_Dev\tH_Fnc\tL_Slot\tL_Status\tL_Seg\tL_Bus\tL_Dev\tL_Fnc\tMig\tDiff");
                int lslot = 0;
                foreach (string[] d in io.Rows)
                {
                    bool nic = io.Get(d, "TYPE") == "N";
                    string id;
                    if (nic)
                    {
                        string[] v = vnic.FindAll("L#", no).FirstOrDefault(x => vnic.Get(x, "SEG#") == io.Get(d, "SEG#"));
                        if (v == null) continue;
                        id = vnic.Get(v, "VNIC#");
                    }
                    else
                    {
                        string[] v = vfc.FindAll("L#", no).FirstOrDefault(x => vfc.Get(x, "PORT#") == io.Get(d, "PORT#"));
                        if (v == null) continue;
                        id = vfc.Get(v, "VFC#");
                    }
                    c.Line(string.Join("\t", io.Get(d, "TYPE"), "S", id, io.Get(d, "Location"), io.Get(d, "Status"), io.Get(d, "PCI_SEG"),
                        io.Get(d, "PCI_BUS"), io.Get(d, "PCI_DEV"), io.Get(d, "PCI_FNC"), lslot.ToString(), "*", "0000",
                        (lslot + 1).ToString("x2"), "00", "0", "*", "*"));
                    lslot++;
                }
            }
        }

        private static void VnicMac(Ctx c)
        {
            Table vnic = c.State["VNIC_ASSIGN_INFORMATION"];
            c.Ok();
            c.Line("[LPAR_VNIC_MACADDRESS]");
            c.Line("L#\tVNIC#\tMAC");
            foreach (string[] r in vnic.Rows)
                c.Line(vnic.Get(r, "L#") + "\t" + vnic.Get(r, "VNIC#") + "\t" + vnic.Get(r, "MAC"));
        }
    }
}
