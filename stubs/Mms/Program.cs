// Stand-in for the migration management service (..\mms\hvm_mms.exe, "MMS") and the client side of its
// hvm_ls_lpar / hvm_mg_lpar / hvm_recovery_lpar scripts, as Adapter/Migration runs them.
//   hvm_mms.exe start | stop | status   service control: "Success" / "Running" or "Stop" and "MMSVer:<v>"
//   hvm_mms.exe serve                   the service itself (started in the background by "start"): listens
//                                       on 127.0.0.1:<port of mg_mng.conf> and commands the HVMs
//   hvm_mms.exe ls|mg|recovery --mms <ip>:<port> <options>
//                                       a client: sends the request to the service and prints its answer
// The service changes the HVM stand-in's state files (HvmSh, one file per HVM in HVMSH_STATE_DIR, or the
// HvmShState folder beside bin\HvmSh.exe): a migration moves the LPAR from the source HVM's state to the
// destination's. mg_mng.conf (written by MigrationMMSAdapter) gives the port and the managed HVMs (ip:).
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace MmsStandIn
{
    public static class Program
    {
        public const string VERSION = "01-00";

        public static string MmsDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        private static string PidFile { get { return Path.Combine(MmsDir, "hvm_mms.pid"); } }

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: hvm_mms.exe start|stop|status|serve|ls|mg|recovery ...");
                return 1;
            }
            // The HVM stand-in's default state folder is beside bin\HvmSh.exe, one folder over from mms\.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("HVMSH_STATE_DIR")))
                Environment.SetEnvironmentVariable("HVMSH_STATE_DIR", Path.GetFullPath(Path.Combine(MmsDir, "..", "bin", "HvmShState")));
            switch (args[0])
            {
                case "start": return Start();
                case "stop": return Stop();
                case "status": return Status();
                case "serve": return new MmsServer(MmsConfig.Load(MmsDir)).Serve();
                case "ls":
                case "mg":
                case "recovery":
                    return Client(args);
                default:
                    Console.Error.WriteLine("Unknown command " + args[0]);
                    return 1;
            }
        }

        /// <summary>The pid of the running service, or 0.</summary>
        private static int RunningPid()
        {
            try
            {
                if (!File.Exists(PidFile)) return 0;
                int pid = int.Parse(File.ReadAllText(PidFile).Trim());
                Process p = Process.GetProcessById(pid);
                return p.HasExited ? 0 : pid;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static int Start()
        {
            if (RunningPid() != 0)
            {
                Console.WriteLine("Success : MMS is already running.");
                return 0;
            }
            ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(MmsDir, "hvm_mms.exe"), "serve");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.WorkingDirectory = MmsDir;
            Process p = Process.Start(psi);
            File.WriteAllText(PidFile, p.Id.ToString());
            // Wait until the service accepts connections.
            MmsConfig conf = MmsConfig.Load(MmsDir);
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient c = new TcpClient("127.0.0.1", conf.Port)) { }
                    Console.WriteLine("Success : MMS started.");
                    return 0;
                }
                catch (SocketException)
                {
                    if (p.HasExited) break;
                    System.Threading.Thread.Sleep(100);
                }
            }
            Console.WriteLine("<Fatal> MMS could not start on port " + conf.Port + ".");
            return 1;
        }

        private static int Stop()
        {
            int pid = RunningPid();
            if (pid != 0)
            {
                try { Process.GetProcessById(pid).Kill(); } catch (Exception) { }
            }
            if (File.Exists(PidFile)) File.Delete(PidFile);
            Console.WriteLine("Success : MMS stopped.");
            return 0;
        }

        private static int Status()
        {
            Console.WriteLine(RunningPid() != 0 ? "Running" : "Stop");
            Console.WriteLine("MMSVer:" + VERSION);
            return 0;
        }

        /// <summary>Sends "command arg arg ..." (tab separated) to the service and copies its answer.</summary>
        private static int Client(string[] args)
        {
            string host = "127.0.0.1";
            int port = MmsConfig.DEFAULT_PORT;
            for (int i = 1; i < args.Length - 1; i++)
            {
                if (args[i] == "--mms")
                {
                    string[] hp = args[i + 1].Split(':');
                    host = hp[0];
                    if (hp.Length > 1) int.TryParse(hp[1], out port);
                }
            }
            try
            {
                using (TcpClient c = new TcpClient(host, port))
                using (NetworkStream ns = c.GetStream())
                using (StreamWriter w = new StreamWriter(ns, new UTF8Encoding(false)))
                using (StreamReader r = new StreamReader(ns, Encoding.UTF8))
                {
                    w.Write(string.Join("\t", args) + "\n");
                    w.Flush();
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        Console.WriteLine(line);
                        Console.Out.Flush();
                    }
                }
                return 0;
            }
            catch (SocketException)
            {
                Console.WriteLine(MmsServer.Emg(0x101, 0, 1, "Connection refused (MMC-MMS) " + host + ":" + port));
                return 1;
            }
        }
    }

    /// <summary>mg_mng.conf: "port:" (or "acc_port:") and the managed HVMs ("ip:").</summary>
    public class MmsConfig
    {
        public const int DEFAULT_PORT = 23400;
        public int Port = DEFAULT_PORT;
        public System.Collections.Generic.List<string> Hvms = new System.Collections.Generic.List<string>();

        public static MmsConfig Load(string dir)
        {
            MmsConfig c = new MmsConfig();
            string file = Path.Combine(dir, "mg_mng.conf");
            if (!File.Exists(file)) return c;
            foreach (string raw in File.ReadAllLines(file))
            {
                string[] sp = raw.Split(new[] { ':' }, 2);
                if (sp.Length < 2) continue;
                string key = sp[0].Trim(), val = sp[1].Trim();
                if ((key == "port" || key == "acc_port") && int.TryParse(val, out int p)) c.Port = p;
                else if (key == "ip" && val.Length > 0) c.Hvms.Add(val);
            }
            return c;
        }
    }
}
