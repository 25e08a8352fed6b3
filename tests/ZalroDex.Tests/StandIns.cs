using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZalroDex.Common;

namespace ZalroDex.Tests
{
    /// <summary>Tests that use StandIns share process-wide settings (environment, SVP XML-RPC port): run them one at a time.</summary>
    [CollectionDefinition("StandIns", DisableParallelization = true)]
    public class StandInsCollection { }

    /// <summary>
    /// Points ZalroDex at the device stand-ins of stubs/ for one test: a fresh state folder for the
    /// HvmSh and SVP stand-ins (HVMSH_STATE_DIR, SVP_STATE_DIR), HVMs at 127.0.0.x, the SVP at
    /// 127.0.0.1, and on request the HTTP stand-in (SvpHttp.exe) with the "SVP XMLRPC Scheme"/"Port"
    /// settings pointing at it. Dispose stops it and deletes the state.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public const string SvpIp = "127.0.0.1";
        public const string SvpUser = "admin";
        public const string SvpPass = "password";
        public static readonly string Bin = Path.GetDirectoryName(typeof(StandIns).Assembly.Location);

        public readonly string StateDir = Path.Combine(Path.GetTempPath(), "zdx_standin_" + Guid.NewGuid().ToString("N"));
        public int HttpPort { get; private set; }
        private Process http;
        private readonly string oldHvmDir = Environment.GetEnvironmentVariable("HVMSH_STATE_DIR");
        private readonly string oldSvpDir = Environment.GetEnvironmentVariable("SVP_STATE_DIR");

        /// <summary>The address of HVM n (n = 2..254); HVM n is blade slot n-2 of the SVP's chassis.</summary>
        public static string Hvm(int n) { return "127.0.0." + n; }

        public StandIns()
        {
            Directory.CreateDirectory(StateDir);
            Environment.SetEnvironmentVariable("HVMSH_STATE_DIR", StateDir);
            Environment.SetEnvironmentVariable("SVP_STATE_DIR", StateDir);
        }

        /// <summary>Runs the HvmSh stand-in on HVM ip (to arrange or look at an HVM's state); returns its stdout.</summary>
        public string HvmSh(string ip, string command)
        {
            var psi = new ProcessStartInfo(Path.Combine(Bin, "HvmSh.exe"), "-host=" + ip + " " + command)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (var p = Process.Start(psi))
            {
                string o = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return o;
            }
        }

        /// <summary>Starts SvpHttp.exe on a free port and points the SVP XML-RPC settings at it (http).</summary>
        public void StartHttp()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            HttpPort = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var psi = new ProcessStartInfo(Path.Combine(Bin, "SvpHttp.exe"), "--port=" + HttpPort)
            {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            http = Process.Start(psi);
            string first = http.StandardOutput.ReadLine();
            if (first == null || !first.Contains("listening"))
                throw new InvalidOperationException("SvpHttp did not start: " + first);
            VirtInitialValue.SetInitialValue("SVP XMLRPC Scheme", "http");
            VirtInitialValue.SetInitialValue("SVP XMLRPC Port", HttpPort.ToString());
        }

        public void Dispose()
        {
            if (http != null)
            {
                try { http.Kill(); http.WaitForExit(5000); } catch (InvalidOperationException) { }
                http.Dispose();
                http = null;
            }
            Environment.SetEnvironmentVariable("HVMSH_STATE_DIR", oldHvmDir);
            Environment.SetEnvironmentVariable("SVP_STATE_DIR", oldSvpDir);
            try { Directory.Delete(StateDir, true); } catch (IOException) { }
        }
    }
}
