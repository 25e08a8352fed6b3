// Stand-in for the storage array CLI (the au* programs SNMAdapter runs from the CLI install folder).
// One program copied under each command's name; it acts by the name it runs as:
//   auunitref                                    registered arrays: "Name Type IPAddress0 IPAddress1"
//   auunitadd [-unit N] -ctl0|-ctl1 <ip>          register the array answering at <ip>
//   auunitchg -unit N -ctl0|-ctl1 <ip>            change a registered array's address
//   auunitdel -unit N                             unregister
//   aulogin -unit N -uid U -passwd P / aulogout -unit N           password protection session
//   auaccountenv -set -unit N -uid U -passwd P / -rm -unit N       account authentication
//   auhgwwn -unit N -refer                        ports with assignable and assigned WWNs
//   auhgwwn -assign|-add|-rm|-chg -unit N -port <ctl> <port> -gno G -wwn W [-gname GN] [-wname NICK]
//   auconstitute -unit N -export -config <file>   write the array's configuration to a file
//   aupasswd -unit N -add|-chg -uid U -passwd P / -rm -uid U      password protection user (sets/clears it)
//   auhgout -unit N -file <file>                  write the array's host groups ("port gno name") to a file
// Each array (a device on the network) is a state file <name>.xml in the folder named by the environment
// variable STORAGECLI_STATE_DIR (default: StorageCliState beside the program): its addresses, security,
// registration, login state, ports, host groups and WWNs. Errors go to stderr as "DMxxxxxxxx : text"
// with exit code 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace StorageCliStandIn
{
    public class Wwn
    {
        public string Name = "";
        public string Nickname = "";
    }

    public class HostGroup
    {
        public string No = "";
        public string Name = "";
        public List<Wwn> Wwns = new List<Wwn>();
    }

    public class Port
    {
        public string Name = "";
        public List<Wwn> Assignable = new List<Wwn>();
        public List<HostGroup> Groups = new List<HostGroup>();
    }

    /// <summary>The state of one array.</summary>
    public class ArrayState
    {
        public string Name = "";
        public string Type = "";
        public string Ip0 = "";
        public string Ip1 = "";
        /// <summary>None, PasswordProtection or AccountAuthentication.</summary>
        public string Security = "None";
        public string UserId = "";
        public string Password = "";
        public bool Registered;
        public string UnitName = "";
        public bool LoggedIn;
        public bool AccountSet;
        public List<Port> Ports = new List<Port>();

        [XmlIgnore]
        public string File;

        public static string Dir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("STORAGECLI_STATE_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StorageCliState");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static List<ArrayState> LoadAll()
        {
            List<ArrayState> all = new List<ArrayState>();
            XmlSerializer xs = new XmlSerializer(typeof(ArrayState));
            foreach (string f in Directory.GetFiles(Dir, "*.xml").OrderBy(x => x))
            {
                using (StreamReader r = new StreamReader(f))
                {
                    ArrayState a = (ArrayState)xs.Deserialize(r);
                    a.File = f;
                    all.Add(a);
                }
            }
            return all;
        }

        public void Save()
        {
            string f = File ?? Path.Combine(Dir, Name + ".xml");
            using (StreamWriter w = new StreamWriter(f + ".new", false, new UTF8Encoding(false)))
                new XmlSerializer(typeof(ArrayState)).Serialize(w, this);
            if (System.IO.File.Exists(f)) System.IO.File.Delete(f);
            System.IO.File.Move(f + ".new", f);
        }
    }

    public class CliError : Exception
    {
        public CliError(string msg) : base(msg) { }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            string cmd = Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]).ToLowerInvariant();
            if (cmd == "storagecli" && args.Length > 0)
            {
                cmd = args[0];
                args = args.Skip(1).ToArray();
            }
            try
            {
                Dictionary<string, List<string>> opt = Options(args);
                List<ArrayState> all = ArrayState.LoadAll();
                switch (cmd)
                {
                    case "auunitref": UnitRef(all); break;
                    case "auunitadd": UnitAdd(all, opt); break;
                    case "auunitchg": UnitChg(all, opt); break;
                    case "auunitdel": UnitDel(all, opt); break;
                    case "aulogin": Login(all, opt); break;
                    case "aulogout": Logout(all, opt); break;
                    case "auaccountenv": AccountEnv(all, opt); break;
                    case "auhgwwn": HgWwn(all, opt); break;
                    case "auconstitute": Constitute(all, opt); break;
                    case "aupasswd": Passwd(all, opt); break;
                    case "auhgout": HgOut(all, opt); break;
                    default: throw new CliError("DMEC000001 : Unknown command " + cmd + ".");
                }
                return 0;
            }
            catch (CliError e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>"-x v1 v2 ..." options (values up to the next "-" word).</summary>
        private static Dictionary<string, List<string>> Options(string[] args)
        {
            Dictionary<string, List<string>> d = new Dictionary<string, List<string>>();
            List<string> cur = null;
            foreach (string a in args)
            {
                if (a.StartsWith("-") && a.Length > 1 && !char.IsDigit(a[1]))
                {
                    cur = new List<string>();
                    d[a] = cur;
                }
                else if (cur != null)
                {
                    cur.Add(a);
                }
            }
            return d;
        }

        private static string Get(Dictionary<string, List<string>> opt, string key, int i = 0)
        {
            List<string> v;
            if (!opt.TryGetValue(key, out v) || v.Count <= i) throw new CliError("DMEC000002 : Option " + key + " is missing.");
            return v[i];
        }

        private static string Opt(Dictionary<string, List<string>> opt, string key, string def)
        {
            List<string> v;
            return opt.TryGetValue(key, out v) && v.Count > 0 ? v[0] : def;
        }

        private static ArrayState Unit(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            string name = Get(opt, "-unit");
            ArrayState a = all.FirstOrDefault(x => x.Registered && x.UnitName == name);
            if (a == null) throw new CliError("DMEC002015 : The unit " + name + " is not registered.");
            return a;
        }

        /// <summary>The controller address given as -ctl0 or -ctl1: (ctl, ip).</summary>
        private static Tuple<int, string> Ctl(Dictionary<string, List<string>> opt)
        {
            if (opt.ContainsKey("-ctl0")) return Tuple.Create(0, Get(opt, "-ctl0"));
            if (opt.ContainsKey("-ctl1")) return Tuple.Create(1, Get(opt, "-ctl1"));
            throw new CliError("DMEC000002 : Option -ctl0 or -ctl1 is missing.");
        }

        private static ArrayState Answering(List<ArrayState> all, Tuple<int, string> ctl)
        {
            ArrayState a = all.FirstOrDefault(x => (ctl.Item1 == 0 ? x.Ip0 : x.Ip1) == ctl.Item2);
            if (a == null) throw new CliError("DMEA001026 : Cannot connect to the array at " + ctl.Item2 + " (controller " + ctl.Item1 + ").");
            return a;
        }

        private static void UnitRef(List<ArrayState> all)
        {
            Console.WriteLine("Name                Type            IPAddress0       IPAddress1");
            foreach (ArrayState a in all.Where(x => x.Registered))
                Console.WriteLine(string.Format("{0,-19} {1,-15} {2,-16} {3}", a.UnitName, a.Type,
                    string.IsNullOrEmpty(a.Ip0) ? "-" : a.Ip0, string.IsNullOrEmpty(a.Ip1) ? "-" : a.Ip1));
        }

        private static void UnitAdd(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Answering(all, Ctl(opt));
            string name = Opt(opt, "-unit", a.Name);
            if (all.Any(x => x != a && x.Registered && x.UnitName == name))
                throw new CliError("DMEC002016 : The unit name " + name + " is already used.");
            a.Registered = true;
            a.UnitName = name;
            a.Save();
            Console.WriteLine("Unit " + name + " has been registred.");
        }

        private static void UnitChg(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            Tuple<int, string> ctl = Ctl(opt);
            ArrayState at = Answering(all, ctl);
            if (at != a) throw new CliError("DMEA001027 : The array at " + ctl.Item2 + " is not unit " + a.UnitName + ".");
            a.Save();
            Console.WriteLine("Unit " + a.UnitName + " has been changed.");
        }

        private static void UnitDel(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            a.Registered = false;
            a.LoggedIn = false;
            a.AccountSet = false;
            a.Save();
            Console.WriteLine("Unit " + a.UnitName + " has been deleted.");
        }

        private static void CheckUser(ArrayState a, Dictionary<string, List<string>> opt)
        {
            if (Get(opt, "-uid") != a.UserId || Get(opt, "-passwd") != a.Password)
                throw new CliError("DMEC002147 : The user ID or password is incorrect.");
        }

        private static void Login(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            if (a.Security != "PasswordProtection") throw new CliError("DMEC002006 : Password protection is not set on unit " + a.UnitName + ".");
            CheckUser(a, opt);
            a.LoggedIn = true;
            a.Save();
            Console.WriteLine("Logged in to unit " + a.UnitName + ".");
        }

        private static void Logout(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            a.LoggedIn = false;
            a.Save();
            Console.WriteLine("Logged out of unit " + a.UnitName + ".");
        }

        private static void AccountEnv(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            if (opt.ContainsKey("-set"))
            {
                if (a.Security != "AccountAuthentication") throw new CliError("DMEC002006 : Account authentication is not set on unit " + a.UnitName + ".");
                CheckUser(a, opt);
                a.AccountSet = true;
                Console.WriteLine("The account of unit " + a.UnitName + " has been set.");
            }
            else
            {
                a.AccountSet = false;
                Console.WriteLine("The account of unit " + a.UnitName + " has been removed.");
            }
            a.Save();
        }

        /// <summary>A protected array answers only after aulogin / auaccountenv -set.</summary>
        private static void CheckAccess(ArrayState a)
        {
            if ((a.Security == "PasswordProtection" && !a.LoggedIn) || (a.Security == "AccountAuthentication" && !a.AccountSet))
                throw new CliError("DMEC002152 : Unit " + a.UnitName + " requires authentication.");
        }

        private static void HgWwn(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            CheckAccess(a);
            if (opt.ContainsKey("-refer"))
            {
                foreach (Port p in a.Ports)
                {
                    Console.WriteLine("Port " + p.Name);
                    Console.WriteLine("  Assignable WWN");
                    foreach (Wwn w in p.Assignable)
                        Console.WriteLine("    " + Nick(w) + " " + w.Name);
                    Console.WriteLine("  Assigned WWN");
                    foreach (HostGroup g in p.Groups)
                        foreach (Wwn w in g.Wwns)
                            Console.WriteLine("    " + Nick(w) + " " + w.Name + " " + g.No + ":" + g.Name);
                }
                return;
            }
            string portName = Get(opt, "-port", 0) + Get(opt, "-port", 1);
            Port port = a.Ports.FirstOrDefault(x => x.Name == portName);
            if (port == null) throw new CliError("DMED100001 : Port " + portName + " does not exist.");
            string gno = Get(opt, "-gno");
            string wwn = Get(opt, "-wwn").ToUpperInvariant();
            HostGroup g0 = port.Groups.FirstOrDefault(x => x.No == gno);
            if (opt.ContainsKey("-assign") || opt.ContainsKey("-add"))
            {
                Wwn free = port.Assignable.FirstOrDefault(x => x.Name.ToUpperInvariant() == wwn);
                if (opt.ContainsKey("-assign") && free == null) throw new CliError("DMED1F0024 : WWN " + wwn + " is not detected on port " + portName + ".");
                if (g0 == null)
                {
                    g0 = new HostGroup() { No = gno, Name = Opt(opt, "-gname", "G" + gno) };
                    port.Groups.Add(g0);
                }
                if (g0.Wwns.Any(x => x.Name.ToUpperInvariant() == wwn)) throw new CliError("DMED1F0023 : WWN " + wwn + " is already assigned to host group " + gno + ".");
                g0.Wwns.Add(new Wwn() { Name = wwn, Nickname = Opt(opt, "-wname", "") });
                if (free != null) port.Assignable.Remove(free);
                Console.WriteLine("WWN " + wwn + " has been assigned to host group " + gno + " of port " + portName + ".");
            }
            else if (opt.ContainsKey("-rm") || opt.ContainsKey("-chg"))
            {
                Wwn w = g0 == null ? null : g0.Wwns.FirstOrDefault(x => x.Name.ToUpperInvariant() == wwn);
                if (w == null) throw new CliError("DMED1F0025 : WWN " + wwn + " is not assigned to host group " + gno + " of port " + portName + ".");
                if (opt.ContainsKey("-rm"))
                {
                    g0.Wwns.Remove(w);
                    Console.WriteLine("WWN " + wwn + " has been removed from host group " + gno + " of port " + portName + ".");
                }
                else
                {
                    w.Nickname = Opt(opt, "-wname", "");
                    Console.WriteLine("The nickname of WWN " + wwn + " has been changed.");
                }
            }
            else
            {
                throw new CliError("DMEC000002 : One of -refer, -assign, -add, -rm, -chg is required.");
            }
            a.Save();
        }

        private static string Nick(Wwn w)
        {
            return string.IsNullOrEmpty(w.Nickname) ? "-" : w.Nickname.Replace(' ', '_');
        }

        private static void Passwd(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            string uid = Get(opt, "-uid");
            if (opt.ContainsKey("-add"))
            {
                if (a.Security == "PasswordProtection") throw new CliError("DMEC002148 : A password protection user is already registered on unit " + a.UnitName + ".");
                a.Security = "PasswordProtection";
                a.UserId = uid;
                a.Password = Get(opt, "-passwd");
            }
            else
            {
                if (a.Security != "PasswordProtection" || a.UserId != uid) throw new CliError("DMEC002147 : The user ID " + uid + " is not registered on unit " + a.UnitName + ".");
                if (opt.ContainsKey("-rm"))
                {
                    a.Security = "None";
                    a.UserId = a.Password = "";
                    a.LoggedIn = false;
                }
                else
                {
                    a.Password = Get(opt, "-passwd");
                }
            }
            a.Save();
            Console.WriteLine("The password protection user " + uid + " of unit " + a.UnitName + " has been " + (opt.ContainsKey("-rm") ? "removed." : "set."));
        }

        private static void HgOut(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            CheckAccess(a);
            string file = Get(opt, "-file");
            StringBuilder sb = new StringBuilder();
            foreach (Port p in a.Ports)
                foreach (HostGroup g in p.Groups)
                    sb.AppendLine(p.Name + " " + g.No + " " + g.Name);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllText(file, sb.ToString());
            Console.WriteLine("The host groups of unit " + a.UnitName + " have been output to " + file + ".");
        }

        private static void Constitute(List<ArrayState> all, Dictionary<string, List<string>> opt)
        {
            ArrayState a = Unit(all, opt);
            CheckAccess(a);
            if (!opt.ContainsKey("-export")) throw new CliError("DMEC000002 : Option -export is missing.");
            string file = Get(opt, "-config");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Unit " + a.UnitName + " Type " + a.Type);
            foreach (Port p in a.Ports)
            {
                sb.AppendLine("Port " + p.Name);
                foreach (HostGroup g in p.Groups)
                {
                    sb.AppendLine("  HostGroup " + g.No + " " + g.Name);
                    foreach (Wwn w in g.Wwns) sb.AppendLine("    WWN " + w.Name + " " + Nick(w));
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllText(file, sb.ToString());
            Console.WriteLine("The configuration of unit " + a.UnitName + " has been exported to " + file + ".");
        }
    }
}
