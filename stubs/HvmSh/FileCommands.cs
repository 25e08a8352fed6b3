// Stand-in for HvmSh.exe, the HVM's command-line shell: system logs, performance data, dumps,
// packet dumps and LPAR console logs. Everything is made from the HVM's state: the system log
// entries its commands wrote, the LPARs' configuration and how long they have been activated.
//
// "get HvmPerfMon filename=F ..." writes F as one block from "Return: 0x00000000" to "End" and prints the same block:
//   [MONITORING_INFORMATION]   HVM_ID HVM_IP CURR_DATE_TIME PCPU_COUNT LPAR_COUNT
//   [PHYSICAL_CPU_INFORMATION] CPU# GROUP# SYS_TIME LPAR_TIME TOTAL_TIME            (cumulative ms)
//   [GROUP_INFORMATION]        GROUP# GRP_NAME CORE_COUNT CAPACITY USED             (cumulative ms)
//   [LPAR_CPU_INFORMATION]     L# NAME STATUS GROUP# DED_CPU SHR_CPU SRV CPU_TIME HVM_TIME (cumulative ms)
//   [PHYSICAL_NIC_INFORMATION] SEG# CAPACITY RBYTE SBYTE RPACKET SPACKET            (cumulative)
//   [VIRTUAL_NIC_INFORMATION]  L# VNIC# SEG# RBYTE SBYTE RPACKET SPACKET
//   [PHYSICAL_HBA_INFORMATION] PCI# PORT# CAPACITY RBYTE WBYTE RFRAME TFRAME
//   [VIRTUAL_HBA_INFORMATION]  L# PCI# PORT# VFC# RBYTE WBYTE RFRAME TFRAME
// The counters grow with the seconds each LPAR has been activated, so two samples differ.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace HvmShStandIn
{
    public static class FileCommands
    {
        private const int DumpChunk = 14 * 1024;

        public static void Register(Dictionary<string, Action<Ctx>> map)
        {
            map["get HvmSystemLogs"] = SystemLogs;
            map["get HvmPerfMon"] = PerfMon;
            map["get HvmControlStatistics"] = ControlStatistics;
            map["opr HvmDumpToSvp"] = c => { MakeDump(c); c.Accept(); };
            map["opr HvmDumpToSystem"] = c => { MakeDump(c); c.Accept(); };
            map["opr HvmDumpToSystemCompress"] = c => { MakeDump(c); c.Accept(); };
            map["get HvmDumpData"] = c => DumpData(c, true);
            map["get HvmDumpDataCompress"] = c => DumpData(c, false);
            map["opr LparFrontPanelDump"] = c => { c.State.Lpar(c.Lpar()); NewHvm.Log(c.State, "opr", "Info", "LPAR Dump", "LPAR" + c.Lpar() + " front panel dump."); c.Accept(); };
            map["opr LPARFrontPanelDump"] = map["opr LparFrontPanelDump"];
            map["get LPARConsoleLog"] = ConsoleLog;
            map["opr LPARConsoleLogErase"] = c => { c.State.Lpar(c.Lpar()); c.State.SetSetting("CONSOLE_ERASED_" + c.Lpar(), c.State["SYSTEM_LOG"].Rows.Count.ToString()); c.Accept(); };
            map["get PacketDumpInfo"] = PacketDumpInfo;
            map["set PacketDumpStart"] = PacketDumpStart;
            map["set PacketDumpStop"] = c => { PacketRow(c)[6] = "STOP"; c.Ok(); };
            map["get PacketDumpData"] = PacketDumpData;
            map["set PacketDumpDataEnd"] = c => { PacketRow(c)[6] = "READ"; c.Ok(); };
            map["set PacketDumpRemove"] = c => { c.State["PACKET_DUMP"].Rows.Remove(PacketRow(c)); c.Ok(); };
        }

        private static readonly string[] LogTags = { "sys", "SysLog", "agn", "AgentEvent", "opr", "OperationHistory" };

        /// <summary>get HvmSystemLogs type=sys|agn|opr [notag]: the entries, tagged as ConvertSystemLogData reads them.</summary>
        private static void SystemLogs(Ctx c)
        {
            string type = c.Cmd.Need("type");
            int i = Array.IndexOf(LogTags, type);
            if (i < 0 || i % 2 != 0) throw new HvmShError(HvmShError.INVALID_PARAM, "Invalid type=" + type);
            string tag = LogTags[i + 1];
            Table log = c.State["SYSTEM_LOG"];
            c.Ok();
            foreach (string[] r in log.FindAll("TYPE", type))
            {
                if (c.Cmd.HasWord("notag"))
                {
                    c.Line(string.Join("\t", r.Skip(1)));
                    continue;
                }
                c.Line("<" + tag + ">");
                string[] fields = { "Number", "Time", "Level", "Title", "Contents" };
                for (int f = 0; f < fields.Length; f++)
                {
                    c.Line("<" + fields[f] + ">");
                    c.Line(r[f + 1]);
                    c.Line("</" + fields[f] + ">");
                }
                c.Line("</" + tag + ">");
            }
        }

        /// <summary>Seconds since the state began (the HVM's uptime), the base of all counters.</summary>
        private static long Uptime(HvmState s)
        {
            string start = s.Setting("STARTED_TICKS", "");
            if (start.Length == 0) { start = DateTime.Now.Ticks.ToString(); s.SetSetting("STARTED_TICKS", start); }
            return Math.Max(1, (DateTime.Now.Ticks - long.Parse(start)) / TimeSpan.TicksPerSecond);
        }

        /// <summary>Seconds LPAR l has been activated in all (kept up to its last activation, plus the running time).</summary>
        private static long ActiveSeconds(HvmState s, string[] lpar)
        {
            Table t = s["LPAR_CONFIGURATION"];
            Table time = s["LPAR_TIME"];
            string last = time.Get(time.Find("L#", lpar[0]), "LAST_ACTIVATED");
            if (t.Get(lpar, "STATUS") != "ACT" || last == "*") return 0;
            DateTime at;
            if (!DateTime.TryParseExact(last.Substring(0, 19), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out at)) return 0;
            return Math.Max(0, (long)(DateTime.Now - at).TotalSeconds);
        }

        private static void PerfMon(Ctx c)
        {
            HvmState s = c.State;
            long up = Uptime(s);
            Table lpar = s["LPAR_CONFIGURATION"];
            List<string[]> lpars = s.DefinedLpars().ToList();
            StringBuilder sb = new StringBuilder();
            sb.Append("Return: 0x00000000\n");
            Table mon = new Table("MONITORING_INFORMATION", "HVM_ID", "HVM_IP", "CURR_DATE_TIME", "PCPU_COUNT", "LPAR_COUNT");
            mon.Add(s["HVM_INFORMATION"].Rows[0][0], s.Host, s.Now(), NewHvm.CPU_COUNT.ToString(), lpars.Count.ToString());
            mon.Write(sb);

            // An activated LPAR uses 30% of each of its processors; the HVM itself 2% of every processor.
            Dictionary<string, long> lparMs = lpars.ToDictionary(r => r[0], r => ActiveSeconds(s, r) * 300 *
                (int.Parse(lpar.Get(r, "DED_CPU")) + int.Parse(lpar.Get(r, "SHR_CPU"))));
            long lparTotal = lparMs.Values.Sum();
            Table pcpu = s["PHYSICAL_CPU_CONFIGURATION"];
            Table pc = new Table("PHYSICAL_CPU_INFORMATION", "CPU#", "GROUP#", "SYS_TIME", "LPAR_TIME", "TOTAL_TIME");
            foreach (string[] r in pcpu.Rows)
                pc.Add(r[0], pcpu.Get(r, "GROUP"), (up * 20).ToString(), (lparTotal / NewHvm.CPU_COUNT).ToString(), (up * 1000).ToString());
            pc.Write(sb);

            Table grp = s["GROUP_CONFIGURATION"];
            Table g = new Table("GROUP_INFORMATION", "GROUP#", "GRP_NAME", "CORE_COUNT", "CAPACITY", "USED");
            foreach (string[] r in grp.Rows)
            {
                int cores = pcpu.FindAll("GROUP", r[0]).Count;
                long used = lpars.Where(l => lpar.Get(l, "GROUP") == r[0]).Sum(l => lparMs[l[0]]);
                g.Add(r[0], r[1], cores.ToString(), (up * 1000 * cores).ToString(), used.ToString());
            }
            g.Write(sb);

            Table lc = new Table("LPAR_CPU_INFORMATION", "L#", "NAME", "STATUS", "GROUP#", "DED_CPU", "SHR_CPU", "SRV", "CPU_TIME", "HVM_TIME");
            foreach (string[] r in lpars)
                lc.Add(r[0], lpar.Get(r, "NAME"), lpar.Get(r, "STATUS"), lpar.Get(r, "GROUP"), lpar.Get(r, "DED_CPU"), lpar.Get(r, "SHR_CPU"),
                    lpar.Get(r, "SRV"), lparMs[r[0]].ToString(), (lparMs[r[0]] / 50).ToString());
            lc.Write(sb);

            // Each activated LPAR's vNIC moves 100 KB/s each way in 1 KB packets; its vfc reads 200 KB/s and writes 100 KB/s in 2 KB frames.
            Table vnic = s["VNIC_ASSIGN_INFORMATION"];
            Table vn = new Table("VIRTUAL_NIC_INFORMATION", "L#", "VNIC#", "SEG#", "RBYTE", "SBYTE", "RPACKET", "SPACKET");
            foreach (string[] r in vnic.Rows)
            {
                string[] l = lpars.FirstOrDefault(x => x[0] == r[0]);
                long sec = l == null ? 0 : ActiveSeconds(s, l);
                vn.Add(r[0], vnic.Get(r, "VNIC#"), vnic.Get(r, "SEG#"), (sec * 102400).ToString(), (sec * 102400).ToString(), (sec * 100).ToString(), (sec * 100).ToString());
            }
            Table pn = new Table("PHYSICAL_NIC_INFORMATION", "SEG#", "CAPACITY", "RBYTE", "SBYTE", "RPACKET", "SPACKET");
            foreach (string[] seg in s["VNIC_SEGMENT_INFORMATION"].Rows)
            {
                List<string[]> on = vn.FindAll("SEG#", seg[0]);
                pn.Add(seg[0], "1000", on.Sum(x => long.Parse(x[3])).ToString(), on.Sum(x => long.Parse(x[4])).ToString(),
                    on.Sum(x => long.Parse(x[5])).ToString(), on.Sum(x => long.Parse(x[6])).ToString());
            }
            pn.Write(sb);
            vn.Write(sb);

            Table vfc = s["VFC_ASSIGN_INFORMATION"];
            Table vh = new Table("VIRTUAL_HBA_INFORMATION", "L#", "PCI#", "PORT#", "VFC#", "RBYTE", "WBYTE", "RFRAME", "TFRAME");
            foreach (string[] r in vfc.Rows.Where(x => vfc.Get(x, "L#") != "*"))
            {
                string[] l = lpars.FirstOrDefault(x => x[0] == vfc.Get(r, "L#"));
                long sec = l == null ? 0 : ActiveSeconds(s, l);
                vh.Add(vfc.Get(r, "L#"), r[0], vfc.Get(r, "PORT#"), vfc.Get(r, "VFC#"), (sec * 204800).ToString(), (sec * 102400).ToString(), (sec * 100).ToString(), (sec * 50).ToString());
            }
            Table ph = new Table("PHYSICAL_HBA_INFORMATION", "PCI#", "PORT#", "CAPACITY", "RBYTE", "WBYTE", "RFRAME", "TFRAME");
            Table io = s["PHYSICAL_IO_CONFIGURATION"];
            foreach (string[] d in io.FindAll("TYPE", "F"))
            {
                List<string[]> on = vh.Rows.Where(x => x[1] == d[0] && x[2] == io.Get(d, "PORT#")).ToList();
                ph.Add(d[0], io.Get(d, "PORT#"), "8000", on.Sum(x => long.Parse(x[4])).ToString(), on.Sum(x => long.Parse(x[5])).ToString(),
                    on.Sum(x => long.Parse(x[6])).ToString(), on.Sum(x => long.Parse(x[7])).ToString());
            }
            ph.Write(sb);
            vh.Write(sb);
            sb.Append("End\n");
            File.WriteAllText(c.Cmd.Need("filename"), sb.ToString(), new UTF8Encoding(false));
            c.Out.Write(sb.ToString());
        }

        private static void ControlStatistics(Ctx c)
        {
            HvmState s = c.State;
            long up = Uptime(s);
            Table t = new Table("HVM_CONTROL_STATISTICS", "NAME", "VALUE");
            t.Add("UPTIME_SEC", up.ToString());
            t.Add("COMMANDS_ACCEPTED", (int.Parse(s.Setting("NEXT_ACCEPT", "1")) - 1).ToString());
            t.Add("LPAR_ACTIVATED", s.DefinedLpars().Count(r => s["LPAR_CONFIGURATION"].Get(r, "STATUS") == "ACT").ToString());
            t.Add("MIGRATIONS", s["LPAR_MIGRATION_INFORMATION"].Rows.Count(r => r[2] != "Ready" && r[0] != "*").ToString());
            StringBuilder sb = new StringBuilder();
            t.Write(sb);
            sb.Append("End\n");
            string file = c.Cmd.Get("filename");
            if (!string.IsNullOrEmpty(file)) File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
            c.Ok();
            c.Out.Write(sb.ToString());
        }

        /// <summary>The dump is the HVM's state as it stood when the dump was taken.</summary>
        private static void MakeDump(Ctx c)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Table t in c.State.Tables.Where(x => x.Name != "DUMP")) t.Write(sb);
            string b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(sb.ToString()));
            Table d = c.State.Tables.FirstOrDefault(x => x.Name == "DUMP") ?? c.State.Add("DUMP", "TIME", "DATA");
            d.Rows.Clear();
            d.Add(c.State.Now(), b64);
            NewHvm.Log(c.State, "sys", "Info", "HVM Dump", "HVM dump created.");
        }

        /// <summary>get HvmDumpData filename=F [offset=N]: writes the dump (from offset N, 14 KB at a time) and prints offset/size/dumpsize.
        /// Without offset, get HvmDumpData writes the dump in its two parts, F_01 and F_02 (before F's extension).</summary>
        private static void DumpData(Ctx c, bool parts)
        {
            Table d = c.State.Tables.FirstOrDefault(x => x.Name == "DUMP");
            if (d == null || d.Rows.Count == 0) throw new HvmShError(HvmShError.NOT_FOUND, "No HVM dump exists.");
            byte[] dump = Convert.FromBase64String(d.Rows[0][1]);
            string file = c.Cmd.Need("filename");
            string off = c.Cmd.Get("offset");
            int offset = 0, size = dump.Length;
            if (!string.IsNullOrEmpty(off))
            {
                offset = Math.Min(int.Parse(off), dump.Length);
                size = Math.Min(DumpChunk, dump.Length - offset);
            }
            if (parts && string.IsNullOrEmpty(off))
            {
                int half = dump.Length / 2, dot = file.LastIndexOf('.');
                if (dot < Math.Max(file.LastIndexOf('/'), file.LastIndexOf('\\'))) dot = file.Length;   // the program's paths use either separator
                File.WriteAllBytes(file.Substring(0, dot) + "_01" + file.Substring(dot), dump.Take(half).ToArray());
                File.WriteAllBytes(file.Substring(0, dot) + "_02" + file.Substring(dot), dump.Skip(half).ToArray());
            }
            else using (FileStream fs = new FileStream(file, offset == 0 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
            {
                fs.Seek(offset, SeekOrigin.Begin);
                fs.Write(dump, offset, size);
            }
            c.Ok();
            c.Line("offset=" + offset);
            c.Line("size=" + size);
            c.Line("dumpsize=" + dump.Length);
        }

        /// <summary>An LPAR's console: its activation history from the system log since the last erase.</summary>
        private static void ConsoleLog(Ctx c)
        {
            int l = c.Lpar();
            c.State.Lpar(l);
            int from = int.Parse(c.State.Setting("CONSOLE_ERASED_" + l, "0"));
            StringBuilder sb = new StringBuilder();
            foreach (string[] r in c.State["SYSTEM_LOG"].Rows.Skip(from).Where(r => r[5].StartsWith("LPAR" + l + " ")))
                sb.Append(r[2]).Append(" ").Append(r[5]).Append("\n");
            string file = c.Cmd.Get("filename");
            c.Ok();
            if (!string.IsNullOrEmpty(file)) File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
            else c.Out.Write(sb.ToString());
        }

        private static string[] PacketRow(Ctx c)
        {
            string[] r = c.State["PACKET_DUMP"].Find("FILENO", c.Cmd.Need("fileno"));
            if (r == null) throw new HvmShError(HvmShError.NOT_FOUND, "No packet dump fileno=" + c.Cmd.Get("fileno"));
            return r;
        }

        private static void PacketDumpStart(Ctx c)
        {
            Table t = c.State["PACKET_DUMP"];
            if (t.FindAll("STATUS", "ACTIVE").Count > 0) throw new HvmShError(HvmShError.BUSY, "A packet dump is already running.");
            int no = t.Rows.Count == 0 ? 1 : t.Rows.Max(r => int.Parse(r[0])) + 1;
            t.Add(no.ToString(), c.Cmd.Get("segment") ?? "*", c.Cmd.Get("portid") ?? "*", c.Cmd.Get("lpar") ?? "*", c.Cmd.Get("vnicno") ?? "*",
                Table.Esc(c.Cmd.Get("filter") ?? "*"), "ACTIVE", DateTime.Now.Ticks.ToString());
            c.Ok();
            c.Line("fileno=" + no);
        }

        /// <summary>Captured size: a pcap header and, while active, one 64-byte frame record a second.</summary>
        private static long PacketBytes(string[] r)
        {
            long sec = (DateTime.Now.Ticks - long.Parse(r[7])) / TimeSpan.TicksPerSecond;
            return 24 + Math.Max(0, sec) * 80;
        }

        private static void PacketDumpInfo(Ctx c)
        {
            Table t = c.State["PACKET_DUMP"];
            c.Ok();
            c.Line("[PACKET_DUMP_INFORMATION]");
            c.Line("FILE_NO\tFILE_NAME\tFILE_SIZE\tFILE_STATUS\tTIME_ACTIVE\tTIME_STOP\tTIME_READING");
            foreach (string[] r in t.Rows)
            {
                long sec = (DateTime.Now.Ticks - long.Parse(r[7])) / TimeSpan.TicksPerSecond;
                c.Line(string.Join("\t", r[0], "pdump" + r[0] + ".pcap", PacketBytes(r).ToString(), r[6], sec.ToString(),
                    r[6] == "ACTIVE" ? "0" : "1", r[6] == "READ" ? "1" : "0"));
            }
            c.Line("End");
        }

        /// <summary>Writes the capture as a pcap file of Ethernet frames between the dumped vNIC and its segment.</summary>
        private static void PacketDumpData(Ctx c)
        {
            string[] r = PacketRow(c);
            long frames = (PacketBytes(r) - 24) / 80;
            using (BinaryWriter w = new BinaryWriter(File.Create(c.Cmd.Need("filename"))))
            {
                w.Write(0xa1b2c3d4); w.Write((ushort)2); w.Write((ushort)4); w.Write(0); w.Write(0); w.Write(65535); w.Write(1);
                long start = long.Parse(r[7]);
                for (long i = 0; i < frames; i++)
                {
                    DateTime t = new DateTime(start).AddSeconds(i).ToUniversalTime();
                    w.Write((uint)(t - new DateTime(1970, 1, 1)).TotalSeconds); w.Write(0); w.Write(64); w.Write(64);
                    byte[] frame = new byte[64];
                    for (int b = 0; b < 6; b++) { frame[b] = 0xff; frame[6 + b] = (byte)(b == 5 ? i : 0x87); }
                    frame[12] = 0x08; frame[13] = 0x06;
                    w.Write(frame);
                }
            }
            c.Ok();
        }
    }
}
