// Stand-in for the SVP (the chassis management module) as its command-line interface answers:
// the SVPCLI class (ZalroDex/src/Adapter/SVP/SVPCLI.cs) logs in and sends the commands of
// SvpCliCmd.cs; each answer is the XML that the Adapter/SVP/XML/* classes deserialise ("show ...")
// or empty ("set ...", "poweron ...", ...), and a refused command answers the event XML of
// Adapter/SVP/XML/EVENT*. Every answer comes from the chassis' state (ChassisState.cs), and the
// set/power commands change it. Any 127.x address is an SVP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;

namespace SvpStandIn
{
    public static class SvpCliDevice
    {
        public const int OK = 0;
        public const int ERR_COMMAND = 1;
        public const int ERR_PARAM = 2;
        public const int ERR_STATE = 3;
        public const int ERR_UNREACHABLE = 9;
        public const int ERR_LOGIN = 10;
        public const int ERR_SESSION = 11;

        private static bool Reachable(string svp) { return svp != null && svp.StartsWith("127."); }

        /// <summary>Logs in; returns OK and a session id, or ERR_UNREACHABLE / ERR_LOGIN.</summary>
        public static int Login(string svp, string user, string pass, out string session)
        {
            session = null;
            if (!Reachable(svp)) return ERR_UNREACHABLE;
            string id = Guid.NewGuid().ToString("N");
            bool ok = ChassisState.Use(svp, c =>
            {
                if (!c.Authenticate(user, pass)) return false;
                c.Sessions.Add(id);
                return true;
            });
            if (!ok) return ERR_LOGIN;
            session = id;
            return OK;
        }

        public static int Exit(string svp, string session)
        {
            if (!Reachable(svp)) return ERR_UNREACHABLE;
            return ChassisState.Use(svp, c => c.Sessions.Remove(session) ? OK : ERR_SESSION);
        }

        /// <summary>Runs one CLI command; output is the answer's XML (or the event XML when refused).</summary>
        public static int Execute(string svp, string session, string command, out string output)
        {
            output = "";
            if (!Reachable(svp)) return ERR_UNREACHABLE;
            string o = "";
            int rc = ChassisState.Use(svp, c =>
            {
                if (!c.Sessions.Contains(session)) { o = EventXml(command, "", ERR_SESSION, "Not logged in."); return ERR_SESSION; }
                try
                {
                    o = Run(c, command);
                    return OK;
                }
                catch (CliError e)
                {
                    o = EventXml(command, e.Slot, e.Code, e.Message);
                    return e.Code;
                }
            });
            output = o;
            return rc;
        }

        private class CliError : Exception
        {
            public readonly int Code;
            public readonly string Slot;
            public CliError(int code, string slot, string msg) : base(msg) { Code = code; Slot = slot; }
        }

        private static string X(string s) { return SecurityElement.Escape(s ?? ""); }

        private static string Elem(string name, string value) { return "<" + name + ">" + X(value) + "</" + name + ">"; }

        /// <summary>The words of a command and its "-x value" options ("-F" has no value).</summary>
        private static Dictionary<string, string> Options(string[] w, int from)
        {
            Dictionary<string, string> o = new Dictionary<string, string>();
            for (int i = from; i < w.Length; i++)
            {
                if (!w[i].StartsWith("-")) continue;
                string key = w[i];
                o[key] = (i + 1 < w.Length && !w[i + 1].StartsWith("-")) ? w[++i] : "";
            }
            return o;
        }

        private static string Need(Dictionary<string, string> o, string key, string slot)
        {
            string v;
            if (!o.TryGetValue(key, out v) || v.Length == 0) throw new CliError(ERR_PARAM, slot, "Option " + key + " is missing.");
            return v;
        }

        private static Partition Part(ChassisState c, string[] w, int at)
        {
            string n = w.Length > at ? w[at] : "";
            Partition p = c.Find(n);
            if (p == null) throw new CliError(ERR_PARAM, n, "Partition " + n + " does not exist.");
            return p;
        }

        private static string Run(ChassisState c, string command)
        {
            string[] w = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string head = string.Join(" ", w.Take(3));
            string two = string.Join(" ", w.Take(2));
            Partition p;
            Dictionary<string, string> o;
            switch (head)
            {
                case "show version mgmt-module":
                    return "<Output><OutputArray>" + string.Concat(c.MgmtModules.Select(m =>
                        "<MgmtModule SlotNumber=\"" + m.Number + "\">" + Elem("Behavior", m.Behavior)
                        + "<Total>" + Elem("Version", m.Version) + "</Total><Dictionary>" + Elem("Version", m.Dictionary)
                        + "</Dictionary><EquipmentParameter>" + Elem("Version", m.EquipmentParameter) + "</EquipmentParameter></MgmtModule>"))
                        + "</OutputArray></Output>";
                case "show version blade":
                    p = Part(c, w, 3);
                    return "<Output><Blade SlotNumber=\"" + p.Number + "\"><BMC>" + Elem("Version", p.BmcVersion) + Elem("AlternateVersion", p.BmcVersion)
                        + "</BMC><BIOSEFI>" + Elem("Version", p.EfiVersion) + Elem("AlternateVersion", p.EfiVersion) + "</BIOSEFI></Blade></Output>";
                case "show info chassis":
                    return "<Output><Chassis>" + Elem("PartModelNumber", c.PartModelNumber) + Elem("SerialNumber", c.SerialNumber)
                        + Elem("ModelID", c.ModelID) + Elem("BackplaneID", c.BackplaneID) + Elem("ChassisID", c.ChassisID) + "</Chassis></Output>";
                case "show mgmt-lan partition":
                    p = Part(c, w, 3);
                    return "<Output><Partition SlotNumber=\"" + p.Number + "\"><MgmtLAN>" + Elem("IPAddress", p.BmcIp) + Elem("SubnetMask", p.BmcMask)
                        + Elem("DefaultGateway", p.BmcGateway) + "</MgmtLAN></Partition></Output>";
                case "show info blade":
                    p = Part(c, w, 3);
                    string board = Elem("Manufacturer", "StandIn") + Elem("ProductName", p.BladeProduct);
                    return "<Output><Blade SlotNumber=\"" + p.Number + "\"><Board>" + board + Elem("SerialNumber", p.BladeSerial) + "</Board><Product>"
                        + board + Elem("PartModelNumber", "GVX-BE2A") + Elem("ProductVersion", "01") + Elem("SerialNumber", p.BladeSerial) + "</Product></Blade></Output>";
                case "show info partition":
                    p = Part(c, w, 3);
                    return "<Output><Partition SlotNumber=\"" + p.Number + "\"><Status>" + Elem("Power", p.Power) + Elem("Condition", p.Condition)
                        + Elem("LIDLamp", p.LIDLamp) + Elem("Mode", p.Mode) + "</Status></Partition></Output>";
                case "show version hvm":
                    p = Part(c, w, 3);
                    return "<Output><HVM SlotNumber=\"" + p.Number + "\"><Total>" + Elem("Version", p.HvmVersion) + Elem("AlternateVersion", p.HvmVersion) + "</Total></HVM></Output>";
                case "show license hvm":
                    p = Part(c, w, 3);
                    return "<Output><HVM SlotNumber=\"" + p.Number + "\">" + Elem("License", p.HvmLicense) + "</HVM></Output>";
                case "show info bsm":
                    return "<Output><OutputArray>" + string.Concat(c.Bsms.Select(b => "<Manager SlotNumber=\"" + b.Number + "\">" + Elem("Name", b.Name)
                        + Elem("IPAddress", b.IPAddress) + Elem("PortNumber", b.PortNumber) + Elem("AlertLevel", b.AlertLevel)
                        + Elem("RetryInterval", b.RetryInterval) + Elem("RetryDuration", b.RetryDuration) + "</Manager>")) + "</OutputArray></Output>";
                case "show kvm partition":
                    p = Part(c, w, 3);
                    return "<Output><Partition SlotNumber=\"" + p.Number + "\"><KVM>" + Elem("IPAddress", c.SvpIp) + Elem("PortNumber", p.KvmPort) + "</KVM></Partition></Output>";
                case "set mgmt-lan hvm":
                    p = Part(c, w, 3); o = Options(w, 4);
                    p.HvmIp = Need(o, "-i", w[3]); p.HvmMask = Need(o, "-m", w[3]);
                    if (o.ContainsKey("-g")) p.HvmGateway = o["-g"];
                    return "";
                case "set info partition":
                    p = Part(c, w, 3); p.Mode = Need(Options(w, 4), "-m", w[3]);
                    return "";
                case "set info hvm":
                    p = Part(c, w, 3); o = Options(w, 4);
                    p.VnicSystemNo = Need(o, "-v", w[3]);
                    if (o.ContainsKey("-i")) p.HvmId = o["-i"];
                    return "";
                case "clear init-param hvm":
                    p = Part(c, w, 3);
                    if (p.Power == "On") throw new CliError(ERR_STATE, w[3], "Partition " + w[3] + " is powered on.");
                    p.HvmId = ""; p.VnicSystemNo = ""; p.CliIps.Clear(); p.LparAct = "";
                    return "";
                case "set cli-ip hvm":
                    p = Part(c, w, 3); o = Options(w, 4);
                    int id;
                    if (!int.TryParse(Need(o, "-n", w[3]), out id) || id < 1 || id > 8) throw new CliError(ERR_PARAM, w[3], "Invalid -n " + o["-n"] + ".");
                    while (p.CliIps.Count < id) p.CliIps.Add("");
                    p.CliIps[id - 1] = Need(o, "-i", w[3]);
                    return "";
                case "set lpar-act hvm":
                    p = Part(c, w, 3); p.LparAct = Need(Options(w, 4), "-i", w[3]);
                    return "";
                case "set biosefi-setup hvm":
                    p = Part(c, w, 3); p.BiosEfiSetup = Need(Options(w, 4), "-s", w[3]);
                    return "";
                case "set numa-aware hvm":
                    p = Part(c, w, 3); p.NumaAware = Need(Options(w, 4), "-s", w[3]);
                    return "";
                case "set hyper-thread hvm":
                    p = Part(c, w, 3); p.HyperThread = Need(Options(w, 4), "-s", w[3]);
                    return "";
                case "set output-mode xml":
                    return "";
            }
            switch (two)
            {
                case "poweron partition":
                    p = Part(c, w, 2);
                    if (p.Power == "On") throw new CliError(ERR_STATE, w[2], "Partition " + w[2] + " is already powered on.");
                    p.Power = "On"; p.PowerCycles++;
                    return "";
                case "poweroff partition":
                    p = Part(c, w, 2);
                    if (p.Power == "Off") throw new CliError(ERR_STATE, w[2], "Partition " + w[2] + " is already powered off.");
                    p.Power = "Off";
                    return "";
                case "reset partition":
                    p = Part(c, w, 2);
                    if (p.Power == "Off") throw new CliError(ERR_STATE, w[2], "Partition " + w[2] + " is powered off.");
                    p.PowerCycles++;
                    return "";
            }
            throw new CliError(ERR_COMMAND, "", "Invalid command: " + command);
        }

        /// <summary>The refusal of a command in the event XML: an array form for the mgmt-module and BSM lists.</summary>
        private static string EventXml(string command, string slot, int code, string message)
        {
            string ev = "<Event>" + Elem("Number", (0x1000 + code).ToString("X4")) + Elem("Code", code == ERR_STATE ? "Warning" : "Error") + Elem("Message", message) + "</Event>";
            if (command.StartsWith("show version mgmt-module"))
                return "<Events><MgmtModuleArray><MgmtModule SlotNumber=\"0\">" + ev + "</MgmtModule></MgmtModuleArray></Events>";
            if (command.StartsWith("show info bsm"))
                return "<Events><ManagerArray><Manager SlotNumber=\"0\">" + ev + "</Manager></ManagerArray></Events>";
            if (slot.Length > 0)
                return "<Events><Partition SlotNumber=\"" + X(slot) + "\">" + ev + "</Partition></Events>";
            return "<Events><System>" + ev + "</System></Events>";
        }
    }
}
