// Stand-in for HvmSh.exe, the HVM's command-line shell: the LPAR commands (set LPAR*, opr LPARAdd,
// LPARRemove, LPARaddAndSet, Activate, Deactivate, Reactivate, ...). Each changes the LPAR's rows
// in the HVM's state; a later "get ConfigAll" shows the change. As on the HVM, the resources of an
// activated LPAR cannot be changed, an LPAR activates only when the free memory holds it, and
// every change raises the LPAR's generation number.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HvmShStandIn
{
    public static class LparCommands
    {
        /// <summary>set commands that write one parameter into one LPAR_CONFIGURATION column:
        /// object, parameter, column, whether the LPAR must be deactivated.</summary>
        private static readonly string[][] SimpleSets = {
            new[] { "LPARName", "lparname", "NAME", "" },
            new[] { "LPARShrProc", "shrproc", "SHR_CPU", "dea" },
            new[] { "LPARDedProc", "dedproc", "DED_CPU", "dea" },
            new[] { "LPARSrv", "lparsrv", "SRV", "" },
            new[] { "LPARMem", "lparmem", "MEM", "dea" },
            new[] { "LPARID", "lparid", "ID", "" },
            new[] { "LPARAA", "lparaa", "AA", "" },
            new[] { "LPARAC", "lparac", "AC", "" },
            new[] { "LPARPC", "lparpc", "PC", "" },
            new[] { "LPARPB", "lparpb", "PB", "" },
            new[] { "LPARVC", "lparvc", "VC", "" },
            new[] { "LPARMN", "lparmn", "MN_CONF", "dea" },
            new[] { "LPARGuestNUMA", "guestnuma", "GUEST_NUMA", "dea" },
            new[] { "LPARIdleMode", "idlemode", "IDLE_MODE", "" },
            new[] { "LPARVNICDev", "vnicdev", "VNIC_DEVTYP", "dea" },
        };

        public static void Register(Dictionary<string, Action<Ctx>> map)
        {
            foreach (string[] d in SimpleSets)
            {
                string[] def = d;
                map["set " + def[0]] = c => SimpleSet(c, def[1], def[2], def[3] == "dea");
            }
            map["set LPARLProc"] = LProc;
            map["set LPARVNICID"] = VnicAssign;
            map["set LPARVNICVlan"] = c => VnicSet(c, "vlanmode", "VLAN_MODE", "vlanid", "VLAN_IDS");
            map["set LPARVNICPrm"] = c => VnicSet(c, "vnicprm", "PRM", null, null);
            map["set LPARVfVNIC"] = c => VnicSet(c, "vnicpcp", "PCP", "txrate", "TX_RATE");
            map["set LPARVNICMac"] = c => VnicSet(c, "mac", "MAC", null, null);
            map["set autoVnicMac"] = AutoVnicMac;
            map["set LPARSFC"] = VfcAssign;
            map["set vfcWWN"] = VfcWwn;
            map["set LPARPCI"] = PciAssign;
            map["set LPARSelTime"] = c => TimeSet(c, new[] { "seltime", "SEL_TIME", "mode", "SEL_TIME_MODE", "zone", "SEL_TIME_ZONE" });
            map["set LPARRTCdiff"] = c => TimeSet(c, new[] { "RTCdiff", "RTC_DIFF" });
            map["set ActInhibit"] = c => TimeSet(c, new[] { "inhibit", "INHIBIT" });
            map["set vfcidChangeInhibit"] = c => TimeSet(c, new[] { "inhibit", "VFCID_INHIBIT" });
            map["set LPARNodeMem"] = NodeMem;
            map["opr LPARAdd"] = Add;
            map["opr LPARaddAndSet"] = AddAndSet;
            map["opr LPARRemove"] = Remove;
            map["opr Activate"] = Activate;
            map["opr Deactivate"] = Deactivate;
            map["opr Reactivate"] = Reactivate;
            map["opr LparActCheck"] = c => { CheckActivatable(c.State, c.Lpar()); c.Accept(); };
            map["opr LPARSchd"] = c => { Changing(c, true); c.State.SetLparValue(c.Lpar(), "PN_CONF", c.Cmd.Need("lparschd")); c.Accept(); };
            map["opr ProcGroupLpar"] = c => { Changing(c, true); c.State.SetLparValue(c.Lpar(), "GROUP", Group(c)); c.Accept(); };
            map["opr LPARTimeAdjust"] = TimeAdjust;
        }

        /// <summary>The LPAR of the command, checked defined (and deactivated if asked); raises its generation.</summary>
        private static string[] Changing(Ctx c, bool mustBeDeactivated)
        {
            int l = c.Lpar();
            string[] r = c.State.Lpar(l);
            Table t = c.State["LPAR_CONFIGURATION"];
            if (mustBeDeactivated && t.Get(r, "STATUS") == "ACT")
                throw new HvmShError(HvmShError.LPAR_STATE, "LPAR" + l + " is activated.");
            int gen;
            int.TryParse(t.Get(r, "GENERATION"), out gen);
            t.Set(r, "GENERATION", (gen + 1).ToString());
            return r;
        }

        private static void SimpleSet(Ctx c, string param, string column, bool mustBeDeactivated)
        {
            string v = c.Cmd.Need(param);
            if (column == "VC") v = v == "Yes" ? "Yes" : "No";
            // guestnuma= takes Yes/No; the HVM shows GUEST_NUMA as ON/OFF.
            if (column == "GUEST_NUMA") v = v == "Yes" ? "ON" : "OFF";
            if ((column == "MEM" || column == "SHR_CPU" || column == "DED_CPU" || column == "SRV") && !v.All(char.IsDigit))
                throw new HvmShError(HvmShError.INVALID_PARAM, "Invalid " + param + "=" + v);
            if (column == "SHR_CPU" || column == "DED_CPU")
            {
                int n = int.Parse(v);
                if (n < 1 || n > NewHvm.CPU_COUNT) throw new HvmShError(HvmShError.INVALID_PARAM, "Invalid " + param + "=" + v);
            }
            string[] r = Changing(c, mustBeDeactivated);
            Table t = c.State["LPAR_CONFIGURATION"];
            t.Set(r, column, v);
            // One LPAR runs either dedicated or shared processors.
            if (column == "SHR_CPU") t.Set(r, "DED_CPU", "0");
            if (column == "DED_CPU") t.Set(r, "SHR_CPU", "0");
            c.Ok();
        }

        private static void LProc(Ctx c)
        {
            Table t = c.State["LPAR_CONFIGURATION"];
            string[] r = Changing(c, true);
            string n = c.Cmd.Get("lproc");
            if (n != null)
                t.Set(r, t.Get(r, "DED_CPU") != "0" ? "DED_CPU" : "SHR_CPU", n);
            else
                t.Set(r, "PN_CONF", c.Cmd.Need("lprocno") + ":" + c.Cmd.Need("lproctype"));
            c.Ok();
        }

        private static string Group(Ctx c)
        {
            string g = c.Cmd.Need("group");
            if (c.State["GROUP_CONFIGURATION"].Find("GROUP#", g) == null)
                throw new HvmShError(HvmShError.NOT_FOUND, "Processor group " + g + " is not defined.");
            return g;
        }

        /// <summary>A vnicno value "n,seg" (the value may repeat the key, as in "vnicno=vnicno=1,*").</summary>
        private static string[] VnicNo(string value)
        {
            value = value.Substring(value.LastIndexOf('=') + 1);
            return value.Split(',');
        }

        /// <summary>set LPARVNICID lpar=N vnicno=n,seg ...: assigns vNIC n to segment seg ("*" removes it).</summary>
        private static void VnicAssign(Ctx c)
        {
            Changing(c, false);
            ApplyVnics(c.State, c.Lpar(), c.Cmd.GetAll("vnicno"));
            c.Ok();
        }

        private static void ApplyVnics(HvmState s, int lpar, List<string> values)
        {
            Table vnic = s["VNIC_ASSIGN_INFORMATION"];
            int hvm = NewHvm.LastOctet(s.Host);
            foreach (string val in values)
            {
                if (string.IsNullOrEmpty(val)) continue;
                string[] p = VnicNo(val);
                int no;
                if (!int.TryParse(p[0], out no) || no < 0 || no > 15) throw new HvmShError(HvmShError.INVALID_PARAM, "Invalid vnicno=" + val);
                string seg = p.Length > 1 ? p[1] : "*";
                string[] row = vnic.FindAll("L#", lpar.ToString()).FirstOrDefault(x => vnic.Get(x, "VNIC#") == no.ToString());
                if (seg == "*" || seg.Length == 0)
                {
                    if (row != null) vnic.Rows.Remove(row);
                    continue;
                }
                if (s["VNIC_SEGMENT_INFORMATION"].Find("SEG#", seg) == null)
                    throw new HvmShError(HvmShError.INVALID_PARAM, "Segment " + seg + " does not exist.");
                if (row == null)
                    row = vnic.Add(lpar.ToString(), no.ToString(), seg, NewHvm.Mac(hvm, lpar, no), "Undef", "*", "Restricted", "*", "*", "*", "*");
                vnic.Set(row, "SEG#", seg);
            }
        }

        /// <summary>The vNIC row named by vnicno=n[,seg] of the command's LPAR.</summary>
        private static string[] VnicRow(Ctx c)
        {
            Table vnic = c.State["VNIC_ASSIGN_INFORMATION"];
            string no = VnicNo(c.Cmd.Need("vnicno"))[0];
            string[] row = vnic.FindAll("L#", c.Lpar().ToString()).FirstOrDefault(x => vnic.Get(x, "VNIC#") == no);
            if (row == null) throw new HvmShError(HvmShError.NOT_FOUND, "vNIC " + no + " of LPAR" + c.Lpar() + " is not assigned.");
            return row;
        }

        private static void VnicSet(Ctx c, string p1, string c1, string p2, string c2)
        {
            Changing(c, false);
            Table vnic = c.State["VNIC_ASSIGN_INFORMATION"];
            string[] row = VnicRow(c);
            if (c.Cmd.Get(p1) != null) vnic.Set(row, c1, c.Cmd.Get(p1));
            if (p2 != null && c.Cmd.Get(p2) != null) vnic.Set(row, c2, c.Cmd.Get(p2));
            if (c1 == "VLAN_MODE" && c.Cmd.Get("vlanid") == null) vnic.Set(row, "VLAN_IDS", "*");
            c.Ok();
        }

        /// <summary>set autoVnicMac lpar=N vnicsysno=S seedlpar=M: regenerates the LPAR's vNIC MAC addresses from the seeds.</summary>
        private static void AutoVnicMac(Ctx c)
        {
            Changing(c, true);
            int sys = int.Parse(c.Cmd.Need("vnicsysno"));
            int seed = int.Parse(c.Cmd.Need("seedlpar"));
            Table vnic = c.State["VNIC_ASSIGN_INFORMATION"];
            foreach (string[] r in vnic.FindAll("L#", c.Lpar().ToString()))
                vnic.Set(r, "MAC", NewHvm.Mac(sys, seed, int.Parse(vnic.Get(r, "VNIC#"))));
            c.Ok();
        }

        private static string[] VfcRow(HvmState s, string slot, string port, string vfcid)
        {
            Table vfc = s["VFC_ASSIGN_INFORMATION"];
            string[] r = vfc.Rows.FirstOrDefault(x => vfc.Get(x, "LOCATION") == slot && vfc.Get(x, "PORT#") == port && vfc.Get(x, "VFC#") == vfcid);
            if (r == null) throw new HvmShError(HvmShError.NOT_FOUND, "vfc " + slot + "/" + port + "/" + vfcid + " does not exist.");
            return r;
        }

        /// <summary>set LPARSFC lpar=N slotno= portno= vfcid=: gives the shared FC's vfc to the LPAR.</summary>
        private static void VfcAssign(Ctx c)
        {
            Changing(c, true);
            Table vfc = c.State["VFC_ASSIGN_INFORMATION"];
            string[] r = VfcRow(c.State, c.Cmd.Need("slotno"), c.Cmd.Need("portno"), c.Cmd.Need("vfcid"));
            string owner = vfc.Get(r, "L#");
            if (owner != "*" && owner != c.Lpar().ToString())
                throw new HvmShError(HvmShError.INVALID_PARAM, "vfc is assigned to LPAR" + owner + ".");
            vfc.Set(r, "L#", c.Lpar().ToString());
            c.Ok();
        }

        private static void VfcWwn(Ctx c)
        {
            string[] r = VfcRow(c.State, c.Cmd.Need("relslot"), c.Cmd.Need("portno"), c.Cmd.Need("vfcid"));
            c.State["VFC_ASSIGN_INFORMATION"].Set(r, "WWPN", c.Cmd.Need("vfcWWN"));
            c.Ok();
        }

        /// <summary>set LPARPCI lpar=N pcino=P pciassign=Y|N: dedicates (or frees) a PCI device.</summary>
        private static void PciAssign(Ctx c)
        {
            Changing(c, true);
            Table a = c.State["PHYSICAL_IO_ASSIGN_INFORMATION"];
            string pci = c.Cmd.Need("pcino");
            if (c.State["PHYSICAL_IO_CONFIGURATION"].Find("PCI#", pci) == null)
                throw new HvmShError(HvmShError.NOT_FOUND, "PCI device " + pci + " does not exist.");
            string lpar = c.Lpar().ToString();
            a.Rows.RemoveAll(r => a.Get(r, "PCI#") == pci && a.Get(r, "L#") == lpar);
            if (c.Cmd.Need("pciassign").StartsWith("Y", StringComparison.OrdinalIgnoreCase))
                a.Add(pci, "*", lpar, "Assigned", "*", "*");
            c.Ok();
        }

        private static void TimeSet(Ctx c, string[] pairs)
        {
            Changing(c, false);
            Table t = c.State["LPAR_TIME"];
            string[] r = t.Find("L#", c.Lpar().ToString());
            for (int i = 0; i < pairs.Length; i += 2)
                if (c.Cmd.Get(pairs[i]) != null) t.Set(r, pairs[i + 1], c.Cmd.Get(pairs[i]));
            t.Set(r, "RTC_LAST_MODIFIED", c.State.Now());
            c.Ok();
        }

        private static void TimeAdjust(Ctx c)
        {
            Changing(c, false);
            Table t = c.State["LPAR_TIME"];
            string[] r = t.Find("L#", c.Lpar().ToString());
            t.Set(r, "RTC_DIFF", "0");
            if (c.Cmd.Get("zone") != null) t.Set(r, "SEL_TIME_ZONE", c.Cmd.Get("zone"));
            t.Set(r, "RTC_LAST_MODIFIED", c.State.Now());
            c.Accept();
        }

        /// <summary>set LPARNodeMem lpar= nodemem=node,size [nodemem=node,size ...]: the memory (MB) a Guest NUMA
        /// LPAR takes from each NUMA node; the LPAR's memory becomes their sum. "get ConfigAll" shows the sizes in
        /// [LPAR_NUMA_MEMORY_ASSIGN_INFORMATION].</summary>
        private static void NodeMem(Ctx c)
        {
            int l = c.Lpar();
            Table t = c.State["LPAR_CONFIGURATION"];
            if (t.Get(c.State.Lpar(l), "GUEST_NUMA") != "ON")
                throw new HvmShError(HvmShError.LPAR_STATE, "Guest NUMA of LPAR" + l + " is disabled.");
            List<string> nodes = Nodes(c.State);
            List<string[]> sizes = new List<string[]>();
            foreach (string v in c.Cmd.GetAll("nodemem"))
            {
                string[] ns = v.Split(',');
                int size;
                if (ns.Length != 2 || !nodes.Contains(ns[0]) || !int.TryParse(ns[1], out size) || size < 0)
                    throw new HvmShError(HvmShError.INVALID_PARAM, "Invalid nodemem=" + v);
                sizes.Add(new[] { l.ToString(), ns[0], size.ToString() });
            }
            if (sizes.Count == 0) throw new HvmShError(HvmShError.INVALID_PARAM, "Parameter nodemem is missing.");
            string[] r = Changing(c, true);
            Table nm = NodeMemory(c.State);
            nm.Rows.RemoveAll(x => x[0] == l.ToString());
            nm.Rows.AddRange(sizes);
            t.Set(r, "MEM", sizes.Sum(x => int.Parse(x[2])).ToString());
            c.Ok();
        }

        /// <summary>The NUMA nodes of the HVM (NODE# of its physical CPUs), lowest first.</summary>
        public static List<string> Nodes(HvmState s)
        {
            Table p = s["PHYSICAL_CPU_CONFIGURATION"];
            return p.Rows.Select(x => p.Get(x, "NODE#")).Distinct().OrderBy(x => int.Parse(x)).ToList();
        }

        /// <summary>The node sizes set by set LPARNodeMem (L#, NODE#, SIZE); kept in the state, not printed as is.</summary>
        public static Table NodeMemory(HvmState s)
        {
            return s.Tables.FirstOrDefault(x => x.Name == "LPAR_NODE_MEMORY") ?? s.Add("LPAR_NODE_MEMORY", "L#", "NODE#", "SIZE");
        }

        private static void Add(Ctx c)
        {
            int l = c.Lpar();
            if (c.State.LparValue(l, "NAME") != "*") throw new HvmShError(HvmShError.LPAR_STATE, "LPAR" + l + " is already defined.");
            NewHvm.DefineLpar(c.State, l, "NO_NAME", 1024, 1);
            c.Ok();
        }

        /// <summary>opr LPARaddAndSet lpar= [lparname=] [lparmem=] [dedproc=|shrproc= lparsrv=] [vnicno=n,seg ...] [slotno= portno= vfcid=]</summary>
        private static void AddAndSet(Ctx c)
        {
            int l = c.Lpar();
            if (c.State.LparValue(l, "NAME") != "*") throw new HvmShError(HvmShError.LPAR_STATE, "LPAR" + l + " is already defined.");
            CommandLine p = c.Cmd;
            string name = p.Get("lparname") ?? "NO_NAME";
            int mem = int.Parse(p.Get("lparmem") ?? "1024");
            NewHvm.DefineLpar(c.State, l, name, mem, int.Parse(p.Get("shrproc") ?? "1"));
            Table t = c.State["LPAR_CONFIGURATION"];
            string[] r = c.State.Lpar(l);
            if (p.Get("dedproc") != null) { t.Set(r, "DED_CPU", p.Get("dedproc")); t.Set(r, "SHR_CPU", "0"); }
            if (p.Get("lparsrv") != null) t.Set(r, "SRV", p.Get("lparsrv"));
            ApplyVnics(c.State, l, p.GetAll("vnicno"));
            if (p.Get("vfcid") != null)
                c.State["VFC_ASSIGN_INFORMATION"].Set(VfcRow(c.State, p.Need("slotno"), p.Need("portno"), p.Get("vfcid")), "L#", l.ToString());
            c.Ok();
        }

        private static void Remove(Ctx c)
        {
            int l = c.Lpar();
            Changing(c, true);
            HvmState s = c.State;
            s["VNIC_ASSIGN_INFORMATION"].Rows.RemoveAll(r => r[0] == l.ToString());
            Table vfc = s["VFC_ASSIGN_INFORMATION"];
            foreach (string[] r in vfc.FindAll("L#", l.ToString())) vfc.Set(r, "L#", "*");
            s["PHYSICAL_IO_ASSIGN_INFORMATION"].Rows.RemoveAll(r => r[2] == l.ToString());
            NodeMemory(s).Rows.RemoveAll(r => r[0] == l.ToString());
            NewHvm.UndefineLpar(s, l);
            c.Ok();
        }

        /// <summary>An LPAR activates when it is defined, deactivated, not inhibited and the free memory holds it.</summary>
        private static void CheckActivatable(HvmState s, int l)
        {
            Table t = s["LPAR_CONFIGURATION"];
            string[] r = s.Lpar(l);
            if (t.Get(r, "STATUS") == "ACT") throw new HvmShError(HvmShError.LPAR_STATE, "LPAR" + l + " is already activated.");
            if (ConfigCommands.LparTimeValue(s, l, "INHIBIT") == "Yes") throw new HvmShError(HvmShError.LPAR_STATE, "Activation of LPAR" + l + " is inhibited.");
            int used = s.DefinedLpars().Where(x => t.Get(x, "STATUS") == "ACT").Sum(x => int.Parse(t.Get(x, "MEM")));
            if (used + int.Parse(t.Get(r, "MEM")) > int.Parse(s.Hvm("USER_MEM")))
                throw new HvmShError(HvmShError.LPAR_RESOURCE, "Insufficient memory to activate LPAR" + l + ".");
            int ded = s.DefinedLpars().Where(x => t.Get(x, "STATUS") == "ACT").Sum(x => int.Parse(t.Get(x, "DED_CPU")));
            if (ded + int.Parse(t.Get(r, "DED_CPU")) > NewHvm.CPU_COUNT)
                throw new HvmShError(HvmShError.LPAR_RESOURCE, "Insufficient processors to activate LPAR" + l + ".");
        }

        /// <summary>
        /// Activation in this stub only rewrites STATUS, stamps LAST_ACTIVATED or LAST_DEACTIVATED
        /// and writes a log entry. No guest is started or stopped, unlike a real HVM, which boots
        /// or halts the LPAR.
        /// </summary>
        private static void SetStatus(HvmState s, int l, bool act)
        {
            s.SetLparValue(l, "STATUS", act ? "ACT" : "DEACT");
            Table time = s["LPAR_TIME"];
            time.Set(time.Find("L#", l.ToString()), act ? "LAST_ACTIVATED" : "LAST_DEACTIVATED", s.Now());
            NewHvm.Log(s, "opr", "Info", act ? "LPAR Activate" : "LPAR Deactivate", "LPAR" + l + " (" + s.LparValue(l, "NAME") + ") " + (act ? "activated." : "deactivated."));
        }

        private static void Activate(Ctx c)
        {
            int l = c.Lpar();
            CheckActivatable(c.State, l);
            // opt= (GetBootDevice, SetBootOrder, ...) runs the LPAR's EFI for that job only: the LPAR stays deactivated.
            if (c.Cmd.Get("opt") == null) SetStatus(c.State, l, true);
            c.Accept();
        }

        private static void Deactivate(Ctx c)
        {
            int l = c.Lpar();
            string[] r = c.State.Lpar(l);
            if (c.State["LPAR_CONFIGURATION"].Get(r, "STATUS") != "ACT") throw new HvmShError(HvmShError.LPAR_STATE, "LPAR" + l + " is not activated.");
            SetStatus(c.State, l, false);
            c.Accept();
        }

        private static void Reactivate(Ctx c)
        {
            int l = c.Lpar();
            string[] r = c.State.Lpar(l);
            if (c.State["LPAR_CONFIGURATION"].Get(r, "STATUS") != "ACT") throw new HvmShError(HvmShError.LPAR_STATE, "LPAR" + l + " is not activated.");
            // Reactivate here is a plain deactivate followed by an activate, so it leaves two log
            // entries and both time stamps. It does not check free memory again, because the
            // LPAR's own share is already counted as used.
            SetStatus(c.State, l, false);
            SetStatus(c.State, l, true);
            c.Accept();
        }
    }
}
