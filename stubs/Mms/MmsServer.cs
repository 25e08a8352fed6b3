// Stand-in for the migration management service (hvm_mms.exe): the service side. One request per TCP
// connection: a line of tab-separated words ("ls|mg|recovery", then the script's options); the answer is
// the text the real scripts print: "Stage:0x....:<name>" progress lines, "(DST)HVM IP=<ip> LPAR#<n>" for
// a destination the service chose, the "HVM IP=..." blade lines with " LPARnn,NAME=..." lines, then
// "Success" - or an "EMG<code1><code2>--<code3> <text>" error line (three 16-digit hex codes).
// The HVMs are the HvmSh stand-in's state files (HvmShStandIn.HvmState); a migration moves the LPAR's
// row from the source HVM's [LPAR_CONFIGURATION] into a free slot of the destination HVM's; a failed move
// leaves the source LPAR's migration "Failure"/"DAMAGED" until a recovery. A path test (-m pathtest) checks
// each side's path NIC in that HVM's [PHYSICAL_IO_CONFIGURATION] and that an HVM holds the path address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using HvmShStandIn;

namespace MmsStandIn
{
    public class MmsServer
    {
        /// <summary>An error the service reports as an EMG line.</summary>
        public class MmsError : Exception
        {
            public ulong Code1, Code2, Code3;
            public MmsError(ulong c1, ulong c2, ulong c3, string msg) : base(msg) { Code1 = c1; Code2 = c2; Code3 = c3; }
        }

        // code1 values (the ones FormMigrationMain.GetErrorDetaile decodes and the LPAR-active pattern)
        public const ulong EC_CONNECTION = 0x101;
        public const ulong EC_BLADE_NOT_FOUND = 0x501;
        public const ulong EC_LPAR_ACTIVE = 0x00f00903;
        public const ulong EC_LPAR_NOT_FOUND = 0x701;
        public const ulong EC_NO_FREE_LPAR = 0x702;
        public const ulong EC_LPAR_STATE = 0x703;
        public const ulong EC_RECOVERY_NOT_NEEDED = 0x801;
        public const ulong EC_MIGRATION_FAILED = 0x3004;

        private static readonly string[] STAGES = { "0x1000:check", "0x2000:prepare", "0x3000:transfer", "0x4000:switch", "0x4050:memory transfer", "0x5000:finish" };

        private readonly MmsConfig conf;

        public MmsServer(MmsConfig conf)
        {
            this.conf = conf;
        }

        public static string Emg(ulong c1, ulong c2, ulong c3, string text)
        {
            return "EMG" + c1.ToString("x16") + c2.ToString("x16") + "--" + c3.ToString("x16") + " " + text;
        }

        public int Serve()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, conf.Port);
            l.Start();
            while (true)
            {
                TcpClient c = l.AcceptTcpClient();
                Thread t = new Thread(() => Handle(c));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void Handle(TcpClient c)
        {
            using (c)
            using (NetworkStream ns = c.GetStream())
            using (StreamReader r = new StreamReader(ns, Encoding.UTF8))
            using (StreamWriter w = new StreamWriter(ns, new UTF8Encoding(false)))
            {
                w.NewLine = "\n";
                try
                {
                    string line = r.ReadLine();
                    if (line == null) return;
                    string[] args = line.Split('\t');
                    Execute(args, s => { w.WriteLine(s); w.Flush(); });
                }
                catch (MmsError e)
                {
                    w.WriteLine(Emg(e.Code1, e.Code2, e.Code3, e.Message));
                }
                catch (HvmShError e)
                {
                    w.WriteLine(Emg(EC_MIGRATION_FAILED, 0, 3, e.Message));
                }
                catch (Exception e)
                {
                    w.WriteLine(Emg(0xffff, 0, 1, "Internal error: " + e.Message));
                }
                w.Flush();
            }
        }

        /// <summary>Runs one request, writing the answer lines through output.</summary>
        public void Execute(string[] args, Action<string> output)
        {
            Dictionary<string, string> opt = Options(args);
            switch (args[0])
            {
                case "ls": List(opt, output); break;
                case "mg": Migrate(opt, output); break;
                case "recovery": Recover(opt, output); break;
                default: throw new MmsError(0xffff, 0, 1, "Unknown request " + args[0]);
            }
        }

        /// <summary>"-x value" / "--xx value" options; a flag without a value maps to "".</summary>
        private static Dictionary<string, string> Options(string[] args)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                if (!args[i].StartsWith("-")) continue;
                bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("--") && !(args[i + 1].StartsWith("-") && args[i + 1].Length == 2);
                d[args[i]] = hasValue ? args[++i] : "";
            }
            return d;
        }

        private static string Need(Dictionary<string, string> opt, string key)
        {
            string v;
            if (!opt.TryGetValue(key, out v) || v.Length == 0) throw new MmsError(0xffff, 0, 2, "Option " + key + " is required.");
            return v;
        }

        /// <summary>Opens a managed HVM's state; an HVM not in mg_mng.conf or without a state is not found.</summary>
        private HvmState OpenHvm(string ip)
        {
            MmsConfig now = MmsConfig.Load(Program.MmsDir);
            if (!now.Hvms.Contains(ip) || !File.Exists(HvmState.FileOf(ip)))
                throw new MmsError(EC_BLADE_NOT_FOUND, 0, 1, "The specified blade is not found. HVM IP=" + ip);
            return HvmState.Open(ip, 30);
        }

        private static string[] MigRow(HvmState s, int lpar)
        {
            return s["LPAR_MIGRATION_INFORMATION"].Find("L#", lpar.ToString());
        }

        /// <summary>The given destination LPAR slot if free, or the first free one (0 = choose).</summary>
        private static int FreeLpar(HvmState dst, int dstLpar)
        {
            Table t = dst["LPAR_CONFIGURATION"];
            if (dstLpar != 0)
            {
                string[] r = t.Find("L#", dstLpar.ToString());
                if (r == null || t.Get(r, "NAME") != "*")
                    throw new MmsError(EC_NO_FREE_LPAR, 0, 1, "The destination LPAR" + dstLpar + " is not free.");
                return dstLpar;
            }
            string[] f = t.Rows.FirstOrDefault(r => t.Get(r, "NAME") == "*");
            if (f == null) throw new MmsError(EC_NO_FREE_LPAR, 0, 1, "The destination HVM has no free LPAR.");
            return int.Parse(t.Get(f, "L#"));
        }

        /// <summary>Sets the LPAR's migration main/sub status and saves the HVM.</summary>
        private static void SetMigStatus(HvmState s, int lpar, string main, string sub)
        {
            string[] m = MigRow(s, lpar);
            if (m == null) return;
            s["LPAR_MIGRATION_INFORMATION"].Set(m, "MG_MAIN_STATUS", main);
            s["LPAR_MIGRATION_INFORMATION"].Set(m, "MG_SUB_STATUS", sub);
            s.Save();
        }

        private static string LparStatus(HvmState s, string[] lparRow)
        {
            return s["LPAR_CONFIGURATION"].Get(lparRow, "STATUS");
        }

        #region ls
        private void List(Dictionary<string, string> opt, Action<string> output)
        {
            string hvm;
            opt.TryGetValue("-l", out hvm);
            List<string> hvms = string.IsNullOrEmpty(hvm) ? MmsConfig.Load(Program.MmsDir).Hvms : new List<string> { hvm };
            StringBuilder sb = new StringBuilder();
            foreach (string ip in hvms)
            {
                using (HvmState s = OpenHvm(ip))
                {
                    Table blade = s["BLADE_CONFIGURATION"];
                    sb.Append("HVM IP=" + ip + ",Chassis_ID=\"" + s["CHASSIS_CONFIGURATION"].Get(s["CHASSIS_CONFIGURATION"].Rows[0], "ID") + "\""
                        + ",Physical_Partition_No=" + blade.Get(blade.Rows[0], "LOCATION")
                        + ",Model=" + blade.Get(blade.Rows[0], "TYPE")
                        + ",MigrationVersion=" + Program.VERSION + "\n");
                    Table lpar = s["LPAR_CONFIGURATION"];
                    foreach (string[] r in s.DefinedLpars())
                    {
                        int no = int.Parse(lpar.Get(r, "L#"));
                        string[] m = MigRow(s, no);
                        string main = m == null ? "Ready" : s["LPAR_MIGRATION_INFORMATION"].Get(m, "MG_MAIN_STATUS");
                        sb.Append(" LPAR" + no.ToString("00") + ",NAME=" + lpar.Get(r, "NAME")
                            + (main == "Failure" ? ",MigrationFailed" : "")
                            + (main == "Migrating" ? ",MigrationProgress" : "") + "\n");
                    }
                }
            }
            output(sb.ToString().TrimEnd('\n'));
            output("Success");
        }
        #endregion

        #region mg
        private void Migrate(Dictionary<string, string> opt, Action<string> output)
        {
            string srcIp = Need(opt, "-s"), dstIp = Need(opt, "-d"), method = Need(opt, "-m");
            string action;
            if (!opt.TryGetValue("-a", out action)) action = "migration";
            bool force = opt.ContainsKey("--push-power-button");
            if (srcIp == dstIp) throw new MmsError(EC_LPAR_STATE, 0, 1, "The source and destination HVMs are the same.");

            if (method == "pathtest")
            {
                using (HvmState s = OpenHvm(srcIp)) TestPath(s, opt, "--spath-");
                using (HvmState d = OpenHvm(dstIp)) TestPath(d, opt, "--dpath-");
                output("Stage:" + STAGES[0]);
                output("Success");
                return;
            }

            int srcLpar = int.Parse(Need(opt, "-l"));
            string dl;
            int dstLpar = opt.TryGetValue("--dl", out dl) && dl.Length > 0 ? int.Parse(dl) : 0;
            bool rehearsal = action == "rehearsal" || action == "rehersal";
            bool live = method == "cmaintenance" || method == "standby";

            string status;
            int failAt, stageMs;
            using (HvmState src = OpenHvm(srcIp))
            using (HvmState dst = OpenHvm(dstIp))
            {
                Table srcT = src["LPAR_CONFIGURATION"], dstT = dst["LPAR_CONFIGURATION"];
                string[] sRow = srcT.Find("L#", srcLpar.ToString());
                if (sRow == null || srcT.Get(sRow, "NAME") == "*")
                    throw new MmsError(EC_LPAR_NOT_FOUND, 0, 1, "The source LPAR" + srcLpar + " is not defined.");
                status = LparStatus(src, sRow);
                if (status != "DEACT" && status != "ACT")
                    throw new MmsError(EC_LPAR_STATE, 0, 1, "The source LPAR" + srcLpar + " is " + status + ".");
                if (status == "ACT" && !live && !force)
                    throw new MmsError(EC_LPAR_ACTIVE, 0, 1, "could not accept a migration with activated LPAR.");
                dstLpar = FreeLpar(dst, dstLpar);
                if (dl == null || dl.Length == 0) output("(DST)HVM IP=" + dstIp + " LPAR#" + dstLpar);
                int.TryParse(dst.Setting("MigrationFailAtStage", "0"), out failAt);
                if (!int.TryParse(dst.Setting("MigrationStageMs", "200"), out stageMs)) stageMs = 200;
                if (!rehearsal) SetMigStatus(src, srcLpar, "Migrating", "*");
            }

            // The HVMs are not held between stages, so the source HVM can take a cancel (HvmSh
            // "opr LparMigrationCancel" marks the LPAR's migration "Canceled").
            for (int i = 0; i < STAGES.Length; i++)
            {
                if (rehearsal && i > 1) break;
                if (!rehearsal)
                {
                    using (HvmState src = OpenHvm(srcIp))
                    {
                        string[] m = MigRow(src, srcLpar);
                        if (m != null && src["LPAR_MIGRATION_INFORMATION"].Get(m, "MG_SUB_STATUS") == "Canceled")
                        {
                            // The source HVM's LPAR Mover reports the cancel (EMG...3504006:...2f:...30:).
                            SetMigStatus(src, srcLpar, "Ready", "NONE");
                            throw new MmsError(EC_MIGRATION_FAILED, 0, 32, "Terminated by user. EMG0000000003504006:000000000000002f:0000000000000030:");
                        }
                        if (failAt == i + 1)
                        {
                            // The LPAR stays in the source, marked failed: it needs a recovery.
                            SetMigStatus(src, srcLpar, "Failure", "DAMAGED");
                            throw new MmsError(EC_MIGRATION_FAILED, 0, 49, "Connection timeout (Source HVM - Destination HVM).");
                        }
                    }
                }
                output("Stage:" + STAGES[i]);
                Thread.Sleep(stageMs);
            }

            if (!rehearsal)
            {
                using (HvmState src = OpenHvm(srcIp))
                using (HvmState dst = OpenHvm(dstIp))
                {
                    // Move: the destination slot takes the LPAR's row; the source slot becomes undefined.
                    Table srcT = src["LPAR_CONFIGURATION"], dstT = dst["LPAR_CONFIGURATION"];
                    string[] sRow = srcT.Find("L#", srcLpar.ToString());
                    string[] dRow = dstT.Find("L#", dstLpar.ToString());
                    if (dstT.Get(dRow, "NAME") != "*")
                        throw new MmsError(EC_NO_FREE_LPAR, 0, 1, "The destination LPAR" + dstLpar + " is not free.");
                    for (int c = 1; c < sRow.Length && c < dRow.Length; c++) dRow[c] = sRow[c];
                    if (!live) dstT.Set(dRow, "STATUS", "DEACT");
                    SetMigStatus(src, srcLpar, "Ready", "NONE");
                    string[] dm = MigRow(dst, dstLpar);
                    if (dm != null)
                    {
                        Table mt = dst["LPAR_MIGRATION_INFORMATION"];
                        mt.Set(dm, "MG_MAIN_STATUS", "Ready");
                        mt.Set(dm, "MG_EXEC_METHOD", method);
                        mt.Set(dm, "MG_SRCDST", "DST");
                    }
                    NewHvm.UndefineLpar(src, srcLpar);
                    NewHvm.Log(src, "sys", "Info", "LPAR migrated", "LPAR" + srcLpar + " migrated to " + dstIp + " LPAR" + dstLpar + ".");
                    NewHvm.Log(dst, "sys", "Info", "LPAR migrated", "LPAR" + dstLpar + " migrated from " + srcIp + " LPAR" + srcLpar + ".");
                    src.Save();
                    dst.Save();
                }
            }
            output("Success");
        }

        /// <summary>
        /// The path test of one side: "management" and "mms_default" use the HVM's own address; a NIC path
        /// needs the NIC (SSSS.BB.DD.F) in the HVM's PHYSICAL_IO_CONFIGURATION and an address that an HVM holds.
        /// </summary>
        private static void TestPath(HvmState s, Dictionary<string, string> opt, string side)
        {
            string nic, addr;
            if (!opt.TryGetValue(side + "nic", out nic) || nic == "management" || nic == "mms_default") return;
            Table io = s["PHYSICAL_IO_CONFIGURATION"];
            if (!io.Rows.Any(r => string.Join(".", io.Get(r, "PCI_SEG"), io.Get(r, "PCI_BUS"), io.Get(r, "PCI_DEV"), io.Get(r, "PCI_FNC")) == nic))
                throw new MmsError(EC_CONNECTION, 0, 1, "The path NIC " + nic + " is not found.");
            if (!opt.TryGetValue(side + "addr", out addr) || !File.Exists(HvmState.FileOf(addr)))
                throw new MmsError(EC_CONNECTION, 0, 1, "Connection test failed. No answer from " + addr + ".");
        }
        #endregion

        #region recovery
        private void Recover(Dictionary<string, string> opt, Action<string> output)
        {
            string ip = Need(opt, "-m");
            int lpar = int.Parse(Need(opt, "-l"));
            using (HvmState s = OpenHvm(ip))
            {
                string[] m = MigRow(s, lpar);
                if (m == null || s["LPAR_MIGRATION_INFORMATION"].Get(m, "MG_MAIN_STATUS") != "Failure")
                    throw new MmsError(EC_RECOVERY_NOT_NEEDED, 0, 1, "LPAR" + lpar + " does not need a recovery.");
                s["LPAR_MIGRATION_INFORMATION"].Set(m, "MG_MAIN_STATUS", "Ready");
                s["LPAR_MIGRATION_INFORMATION"].Set(m, "MG_SUB_STATUS", "NONE");
                NewHvm.Log(s, "sys", "Info", "LPAR recovered", "LPAR" + lpar + " recovered.");
                s.Save();
            }
            output("This recovery effected in " + ip);
            output("Success");
        }
        #endregion
    }
}
