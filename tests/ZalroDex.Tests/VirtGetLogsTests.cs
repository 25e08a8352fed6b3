using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace ZalroDex.Tests
{
    /// <summary>VirtGetLogs as a user runs it: the exe in a bin folder below the product's data folders.</summary>
    public class VirtGetLogsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own root and so only one
        /// output folder for OutDir to find.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "vgl_" + Guid.NewGuid().ToString("N"));
        readonly string bin;
        static readonly string OutBin = Path.GetDirectoryName(typeof(VirtGetLogsTests).Assembly.Location);

        public VirtGetLogsTests()
        {
            bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            File.Copy(Path.Combine(OutBin, "VirtGetLogs.exe"), Path.Combine(bin, "VirtGetLogs.exe"));
            // These seeded files are what the tests expect copied; no Regist or HvmInfo folder is
            // made, which the "Could not find Directory" check relies on.
            Write("RscData/sysconf.xml", "<sys/>");
            Write("RscData/HVM/hvm1.xml", "<hvm/>");
            Write("Log/VNavi.log", "log line");
            Write("mms/hvm_ls_lpar.bat", "@echo off");
        }

        public void Dispose() { try { Directory.Delete(root, true); } catch (IOException) { } }

        void Write(string rel, string text)
        {
            string p = Path.Combine(root, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllText(p, text);
        }

        string Run(params string[] args)
        {
            var psi = new ProcessStartInfo(Path.Combine(bin, "VirtGetLogs.exe"), string.Join(" ", args))
            {
                UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = bin
            };
            psi.EnvironmentVariables["ComSpec"] = Path.Combine(OutBin, "stubs", "cmd", "cmd");
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                // Stdout is read to its end before waiting, so a full pipe cannot stall the child;
                // the assert fails the test after 120 s.
                string stdout = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(120000), "VirtGetLogs did not end");
                return stdout;
            }
        }

        string OutDir()
        {
            // Single throws unless exactly one VirtGetLog_ folder exists in bin.
            return Directory.GetDirectories(bin, "VirtGetLog_*").Single();
        }

        [Fact]
        public void CollectsDataFoldersFileListAndSystemFacts()
        {
            Run();
            string o = OutDir();
            Assert.Matches(@"VirtGetLog_\d{8}_\d{6}$", o);
            Assert.Equal("<hvm/>", File.ReadAllText(Path.Combine(o, "RscData", "HVM", "hvm1.xml")));
            Assert.Equal("log line", File.ReadAllText(Path.Combine(o, "Log", "VNavi.log")));
            // The .bat file is expected to be copied under the name .ba_t, with no .bat left in
            // the output.
            Assert.True(File.Exists(Path.Combine(o, "mms", "hvm_ls_lpar.ba_t")));
            Assert.False(File.Exists(Path.Combine(o, "mms", "hvm_ls_lpar.bat")));
            Assert.Contains(Path.Combine(root, "RscData", "sysconf.xml").Replace('\\', '/'),
                File.ReadAllText(Path.Combine(o, "FileInfo.txt")).Replace('\\', '/'));
            Assert.Contains("Host Name:", File.ReadAllText(Path.Combine(o, "systeminfo.txt")));
            Assert.StartsWith("Node,", File.ReadAllText(Path.Combine(o, "process.csv")));
            string log = File.ReadAllText(Path.Combine(o, "Log.txt"), Encoding.GetEncoding("shift_jis"));
            Assert.Contains("java -version", log);
            Assert.Contains("Could not find Directory", log);   // Regist, HvmInfo, ... are absent here
        }

        [Fact]
        public void MissingStorageCliFolderIsLoggedAndTheRestStillCollected()
        {
            // /S: names a folder that does not exist; the run must log it and still collect
            // everything else.
            Run("/S:" + Path.Combine(root, "nosuch"));
            string o = OutDir();
            string log = File.ReadAllText(Path.Combine(o, "Log.txt"), Encoding.GetEncoding("shift_jis"));
            Assert.Contains("Could not find File [" + Path.Combine(root, "nosuch"), log.Replace('\\', '/'));
            Assert.True(File.Exists(Path.Combine(o, "RscData", "sysconf.xml")));
            Assert.True(File.Exists(Path.Combine(o, "systeminfo.txt")));
        }
    }
}
