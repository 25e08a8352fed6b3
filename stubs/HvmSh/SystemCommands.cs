// Stand-in for HvmSh.exe, the HVM's command-line shell: the HVM-wide commands (options, system
// configuration, time, processor groups and physical processors, save/shutdown/restart, NVRAM).
// Each changes the HVM's state; "get ConfigAll" / "get HvmOptions" show the change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace HvmShStandIn
{
    public static class SystemCommands
    {
        /// <summary>Parameters of "set HvmOptions" / "opr SystemConfig" / "opr SystemTimeCtrl" kept in HVM_CONFIGURATION columns.</summary>
        private static readonly Dictionary<string, string> HvmColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { "prestate", "PRESTATE" }, { "autosd", "AUTOSHUTDOWN" }, { "errwatching", "ERROR_WATCHING" },
            { "pcpucstate", "PCPU_CSTATE" }, { "usbautoalloc", "USB_AUTO_ALLOC" }, { "savechangedconfig", "SAVE_CHANGED_CONFIG" },
            { "savetimeconfig", "SAVE_TIME_CONFIG" }, { "safemode", "SAFE_MODE" },
            { "hvmip", "HVM_IP" }, { "subnetmask", "SUB_MASK" }, { "defaultgateway", "DEF_GW" }, { "managepath", "MANG_PATH" },
            { "vnicsysno", "VNIC_SYSTEM_NO" }, { "language", "LANG" }, { "vcport", "VC_PORT" },
            { "ImportConfig", "IMPORT_CONFIG" }, { "TimeSync", "TIME_SYNC" }, { "NTPServer1", "NTP1SERVER" }, { "NTPServer2", "NTP2SERVER" },
        };

        public static void Register(Dictionary<string, Action<Ctx>> map)
        {
            map["set OptAutoSd"] = c => { SetHvm(c, "autosd", OnOff(c.Cmd.Need("autosd"))); c.Ok(); };
            map["set OptPreState"] = c => { SetHvm(c, "prestate", OnOff(c.Cmd.Need("prestate"))); c.Ok(); };
            map["set HvmOptions"] = c => { SetAll(c); c.Ok(); };
            map["opr SystemConfig"] = SystemConfig;
            map["opr SystemTimeCtrl"] = c => { SetAll(c); c.Accept(); };
            map["opr HvmOperatingMode"] = c => { c.State.SetHvm("HVM_OPERATING_MODE_NEXT", c.Cmd.Need("mode")); c.Accept(); };
            map["opr TimerCounterBase"] = c => { c.State.SetHvm("TC_BASE_NEXT", c.Cmd.Need("tcbase")); c.Accept(); };
            map["set SystemTime"] = SystemTime;
            map["set SystemPCI"] = SystemPci;
            map["set SystemSNICFilter"] = SnicFilter;
            map["opr SystemPproc"] = Pproc;
            map["opr ProcGroupAdd"] = GroupAdd;
            map["opr ProcGroupRemove"] = GroupRemove;
            map["opr ProcGroupPproc"] = GroupPproc;
            map["set ProcGroupName"] = c => { GroupRow(c)[1] = c.Cmd.Need("name"); c.Ok(); };
            map["opr SaveConfig"] = c => { c.State.SetSetting("SAVED_AT", c.State.Now()); NewHvm.Log(c.State, "opr", "Info", "Save Config", "Configuration saved."); c.Accept(); };
            map["opr HvmShutDown"] = c => { StopAll(c.State, "HVM shutdown"); c.State.SetSetting("RESPONDING", "No"); c.Accept(); };
            map["opr HvmRestart"] = c => { StopAll(c.State, "HVM restart"); c.Accept(); };
            map["opr ForceRecovery"] = c => { NewHvm.Log(c.State, "opr", "Info", "Force Recovery", "Forced recovery executed."); c.Accept(); };
            map["opr LparNvramClear"] = c => { c.State.Lpar(c.Lpar()); NewHvm.Log(c.State, "opr", "Info", "NVRAM Clear", "LPAR" + c.Lpar() + " NVRAM cleared."); c.Accept(); };
            map["opr LparNvramCopy"] = c => { c.State.Lpar(c.Cmd.NeedInt("from")); c.State.Lpar(c.Cmd.NeedInt("to"), false); NewHvm.Log(c.State, "opr", "Info", "NVRAM Copy", "LPAR" + c.Cmd.Get("from") + " NVRAM copied to LPAR" + c.Cmd.Get("to") + "."); c.Accept(); };
        }

        /// <summary>Yes/No of the command into the ON/OFF the configuration shows.</summary>
        private static string OnOff(string v)
        {
            return (v == "Yes" || v == "ON" || v == "Enable") ? "ON" : "OFF";
        }

        private static void SetHvm(Ctx c, string param, string value)
        {
            c.State.SetHvm(HvmColumns[param], value);
        }

        /// <summary>Every known parameter into its HVM_CONFIGURATION column, the rest into HVM_OPTIONS.</summary>
        private static void SetAll(Ctx c)
        {
            Table opt = c.State["HVM_OPTIONS"];
            foreach (var p in c.Cmd.Params)
            {
                string col;
                if (HvmColumns.TryGetValue(p.Key, out col))
                    c.State.SetHvm(col, (p.Key == "prestate" || p.Key == "autosd") ? OnOff(p.Value) : p.Value);
                else
                {
                    string[] r = opt.Find("NAME", p.Key);
                    if (r == null) throw new HvmShError(HvmShError.INVALID_PARAM, "Unknown parameter " + p.Key + ".");
                    r[1] = p.Value;
                }
            }
        }

        private static void SystemConfig(Ctx c)
        {
            Table bsm = c.State["BSM_CONFIGURATION"];
            foreach (var p in c.Cmd.Params)
            {
                string col;
                if (p.Key == "hvmid") { Table i = c.State["HVM_INFORMATION"]; i.Set(i.Rows[0], "HVM_ID", p.Value); }
                else if (HvmColumns.TryGetValue(p.Key, out col)) c.State.SetHvm(col, p.Value);
                else if (p.Key.StartsWith("bsm") && p.Key.EndsWith("ip"))
                {
                    string name = "BSM" + p.Key.Substring(3, p.Key.Length - 5);
                    string[] r = bsm.Find("Name", name) ?? bsm.Add(name, "0.0.0.0", "20079");
                    bsm.Set(r, "IP", p.Value);
                }
                else if (p.Key.StartsWith("bsm") || p.Key.StartsWith("cli"))
                    c.State.SetSetting(p.Key.ToUpper(), p.Value);
                else throw new HvmShError(HvmShError.INVALID_PARAM, "Unknown parameter " + p.Key + ".");
            }
            c.Accept();
        }

        /// <summary>set SystemTime time="yyyy/MM/dd HH:mm:ss" zone=+hh:mm: moves the HVM clock (kept as an offset to this machine's).</summary>
        private static void SystemTime(Ctx c)
        {
            string time = c.Cmd.Get("time");
            if (!string.IsNullOrEmpty(time))
            {
                string t = time.Replace("_", " ");
                if (t.Length == 10 && c.Cmd.Words.Count > 0) t += " " + c.Cmd.Words[0];
                DateTime d;
                if (!DateTime.TryParse(t, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    throw new HvmShError(HvmShError.INVALID_PARAM, "Invalid time=" + time);
                c.State.SetSetting("CLOCK_OFFSET_SEC", ((long)(d - DateTime.Now).TotalSeconds).ToString());
            }
            if (!string.IsNullOrEmpty(c.Cmd.Get("zone"))) c.State.SetSetting("TIME_ZONE", c.Cmd.Get("zone"));
            c.Ok();
        }

        /// <summary>set SystemPCI pcino=P [pcino=Q ...] pcischd=S | filename=F (lines "P&lt;tab&gt;S"): the devices' scheduling mode.</summary>
        private static void SystemPci(Ctx c)
        {
            Table io = c.State["PHYSICAL_IO_CONFIGURATION"];
            List<KeyValuePair<string, string>> changes = new List<KeyValuePair<string, string>>();
            string file = c.Cmd.Get("filename");
            if (file != null)
            {
                if (!File.Exists(file)) throw new HvmShError(HvmShError.INVALID_PARAM, "File not found: " + file);
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] p = line.Split('\t', ',', ' ');
                    if (p.Length >= 2 && p[0].Length > 0) changes.Add(new KeyValuePair<string, string>(p[0], p[1]));
                }
            }
            else
                foreach (string p in c.Cmd.GetAll("pcino")) changes.Add(new KeyValuePair<string, string>(p, c.Cmd.Need("pcischd")));
            foreach (var ch in changes)
            {
                List<string[]> rows = io.FindAll("PCI#", ch.Key);
                if (rows.Count == 0) throw new HvmShError(HvmShError.NOT_FOUND, "PCI device " + ch.Key + " does not exist.");
                string mode = ch.Value.StartsWith("D", StringComparison.OrdinalIgnoreCase) ? "D" : "S";
                foreach (string[] r in rows) { io.Set(r, "SCH_MOD", mode); io.Set(r, "SCH_CHG", "Changed"); }
            }
            c.Accept();
        }

        private static void SnicFilter(Ctx c)
        {
            Table seg = c.State["VNIC_SEGMENT_INFORMATION"];
            string[] r = seg.Find("SEG#", c.Cmd.Need("segment"));
            if (r == null) throw new HvmShError(HvmShError.NOT_FOUND, "Segment " + c.Cmd.Get("segment") + " does not exist.");
            seg.Set(r, "FILTER", c.Cmd.Need("snicfilter"));
            c.Ok();
        }

        private static string[] CpuRow(Ctx c)
        {
            string[] r = c.State["PHYSICAL_CPU_CONFIGURATION"].Find("CPU#", c.Cmd.Need("pprocno"));
            if (r == null) throw new HvmShError(HvmShError.NOT_FOUND, "Processor " + c.Cmd.Get("pprocno") + " does not exist.");
            return r;
        }

        private static void Pproc(Ctx c)
        {
            c.State["PHYSICAL_CPU_CONFIGURATION"].Set(CpuRow(c), "STATE", c.Cmd.Need("pprocstate"));
            c.Accept();
        }

        private static string[] GroupRow(Ctx c)
        {
            string[] r = c.State["GROUP_CONFIGURATION"].Find("GROUP#", c.Cmd.Need("group"));
            if (r == null) throw new HvmShError(HvmShError.NOT_FOUND, "Processor group " + c.Cmd.Get("group") + " is not defined.");
            return r;
        }

        private static void GroupAdd(Ctx c)
        {
            Table g = c.State["GROUP_CONFIGURATION"];
            string no = c.Cmd.Need("group");
            if (g.Find("GROUP#", no) != null) throw new HvmShError(HvmShError.LPAR_STATE, "Processor group " + no + " is already defined.");
            g.Add(no, "GROUP" + no, "0", "0");
            c.Accept();
        }

        private static void GroupRemove(Ctx c)
        {
            string[] r = GroupRow(c);
            if (r[0] == "0") throw new HvmShError(HvmShError.INVALID_PARAM, "The default group cannot be removed.");
            if (c.State.DefinedLpars().Any(l => c.State["LPAR_CONFIGURATION"].Get(l, "GROUP") == r[0]))
                throw new HvmShError(HvmShError.LPAR_STATE, "Processor group " + r[0] + " is in use.");
            Table cpu = c.State["PHYSICAL_CPU_CONFIGURATION"];
            foreach (string[] p in cpu.FindAll("GROUP", r[0])) cpu.Set(p, "GROUP", "0");
            c.State["GROUP_CONFIGURATION"].Rows.Remove(r);
            Recount(c.State);
            c.Accept();
        }

        /// <summary>opr ProcGroupPproc group=G pprocno=P: moves a physical processor into the group.</summary>
        private static void GroupPproc(Ctx c)
        {
            string[] g = GroupRow(c);
            c.State["PHYSICAL_CPU_CONFIGURATION"].Set(CpuRow(c), "GROUP", g[0]);
            Recount(c.State);
            c.Accept();
        }

        private static void Recount(HvmState s)
        {
            Table g = s["GROUP_CONFIGURATION"];
            Table cpu = s["PHYSICAL_CPU_CONFIGURATION"];
            foreach (string[] r in g.Rows)
                g.Set(r, "SHR_CORE", cpu.FindAll("GROUP", r[0]).Count.ToString());
        }

        /// <summary>Deactivates every LPAR (shutdown and restart of the HVM).</summary>
        private static void StopAll(HvmState s, string why)
        {
            Table t = s["LPAR_CONFIGURATION"];
            foreach (string[] r in s.DefinedLpars()) t.Set(r, "STATUS", "DEACT");
            NewHvm.Log(s, "sys", "Info", why, why + " executed.");
        }
    }
}
