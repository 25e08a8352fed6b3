// Stand-in for the SVP (the chassis management module): the store of one chassis' state.
// One XML file per SVP address ("svp_<address>.xml") in the folder named by the environment
// variable SVP_STATE_DIR (else HVMSH_STATE_DIR, else the folder SvpState beside this assembly).
// A missing file is a new chassis: two management modules, four blade slots/partitions (0 and 1
// powered on, 2 and 3 off), each partition's HVM at 127.0.0.<slot+2> (the HvmSh stand-in's HVMs),
// one BSM, and the SVP user admin/password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace SvpStandIn
{
    public class Partition
    {
        public int Number;
        public string Power = "Off";
        public string Condition = "Normal";
        public string LIDLamp = "Off";
        public string Mode = "HVM";
        public string BladeSerial = "";
        public string BladeProduct = "StandIn Blade";
        public string BmcVersion = "10-12";
        public string EfiVersion = "10-34";
        public string BmcIp = "";
        public string BmcMask = "255.255.255.0";
        public string BmcGateway = "0.0.0.0";
        public string HvmIp = "";
        public string HvmMask = "255.255.255.0";
        public string HvmGateway = "";
        public string HvmId = "";
        public string VnicSystemNo = "";
        public string HvmVersion = "02-05";
        public string HvmLicense = "Essential";
        public string KvmPort = "";
        public List<string> CliIps = new List<string>();
        public string LparAct = "";
        public string BiosEfiSetup = "Disable";
        public string NumaAware = "Disable";
        public string HyperThread = "Disable";
        public int PowerCycles;
    }

    public class MgmtModule
    {
        public int Number;
        public string Behavior;
        public string Version = "A0123";
        public string Dictionary = "D0101";
        public string EquipmentParameter = "E0101";
    }

    public class Bsm
    {
        public int Number;
        public string Name;
        public string IPAddress;
        public string PortNumber = "20079";
        public string AlertLevel = "Error";
        public string RetryInterval = "5";
        public string RetryDuration = "60";
    }

    public class SvpUser
    {
        public string Name;
        public string Password;
    }

    /// <summary>One chassis as its SVP knows it.</summary>
    public class ChassisState
    {
        public string SvpIp;
        public string PartModelNumber = "GVX-BE2S";
        public string SerialNumber = "CHS0000001";
        public string ModelID = "BS-STANDIN";
        public string BackplaneID = "BP01";
        public string ChassisID = "CHASSIS1";
        public List<MgmtModule> MgmtModules = new List<MgmtModule>();
        public List<Partition> Partitions = new List<Partition>();
        public List<Bsm> Bsms = new List<Bsm>();
        public List<SvpUser> Users = new List<SvpUser>();
        /// <summary>Session ids handed out by svp.login (XML-RPC), live until svp.logout.</summary>
        public List<string> Sessions = new List<string>();

        public static string StateDir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("SVP_STATE_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Environment.GetEnvironmentVariable("HVMSH_STATE_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetDirectoryName(typeof(ChassisState).Assembly.Location), "SvpState");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        private static string FileOf(string svp) { return Path.Combine(StateDir, "svp_" + svp + ".xml"); }

        public static ChassisState New(string svp)
        {
            ChassisState c = new ChassisState { SvpIp = svp };
            c.MgmtModules.Add(new MgmtModule { Number = 0, Behavior = "Active" });
            c.MgmtModules.Add(new MgmtModule { Number = 1, Behavior = "Standby" });
            for (int p = 0; p < 4; p++)
            {
                c.Partitions.Add(new Partition {
                    Number = p, Power = p < 2 ? "On" : "Off", BladeSerial = "BLD" + (p + 2).ToString("D7"),
                    BmcIp = "127.0.1." + (p + 2), HvmIp = "127.0.0." + (p + 2), HvmGateway = "0.0.0.0",
                    HvmId = "HVM" + (p + 2), VnicSystemNo = (p + 2).ToString(), KvmPort = (5900 + p).ToString() });
            }
            c.Bsms.Add(new Bsm { Number = 0, Name = "BSM1", IPAddress = "0.0.0.0" });
            c.Users.Add(new SvpUser { Name = "admin", Password = "password" });
            return c;
        }

        private static readonly XmlSerializer Ser = new XmlSerializer(typeof(ChassisState));

        /// <summary>Runs change on the chassis of svp under its lock, saving what it changed.</summary>
        public static T Use<T>(string svp, Func<ChassisState, T> change)
        {
            string file = FileOf(svp);
            DateTime end = DateTime.Now.AddSeconds(30);
            FileStream lk;
            while (true)
            {
                try { lk = new FileStream(file + ".lock", FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose); break; }
                catch (IOException)
                {
                    // A lock left by a killed process goes after a minute.
                    try { if (File.GetLastWriteTime(file + ".lock") < DateTime.Now.AddMinutes(-1)) File.Delete(file + ".lock"); } catch (IOException) { }
                    if (DateTime.Now > end) throw;
                    Thread.Sleep(20);
                }
            }
            using (lk)
            {
                ChassisState c;
                if (File.Exists(file))
                    using (FileStream f = File.OpenRead(file)) c = (ChassisState)Ser.Deserialize(f);
                else
                    c = New(svp);
                T result = change(c);
                using (FileStream f = File.Create(file + ".new")) Ser.Serialize(f, c);
                if (File.Exists(file)) File.Delete(file);
                File.Move(file + ".new", file);
                return result;
            }
        }

        public Partition Find(string number)
        {
            int n;
            if (!int.TryParse(number, out n)) return null;
            return Partitions.FirstOrDefault(p => p.Number == n);
        }

        public bool Authenticate(string user, string pass)
        {
            return Users.Any(u => u.Name == user && u.Password == pass);
        }
    }
}
