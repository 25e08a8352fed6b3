// Stand-in for HvmSh.exe, the HVM's command-line shell: the store of one HVM's state.
// One text file per HVM, named after the -host= address, in the folder named by the environment
// variable HVMSH_STATE_DIR (default: the folder HvmShState beside HvmSh.exe). The file holds the
// HVM's tables in the same "[SECTION]" + tab-separated header + rows form that "get ConfigAll"
// prints; a missing file is a new HVM (NewHvm.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;

namespace HvmShStandIn
{
    /// <summary>One section: a header of column names and rows of values.</summary>
    public class Table
    {
        public string Name;
        public List<string> Columns = new List<string>();
        public List<string[]> Rows = new List<string[]>();

        public Table(string name, params string[] columns)
        {
            Name = name;
            Columns.AddRange(columns);
        }

        public int Col(string column)
        {
            int i = Columns.IndexOf(column);
            if (i < 0) throw new InvalidOperationException("No column " + column + " in [" + Name + "]");
            return i;
        }

        public string Get(string[] row, string column) { return row[Col(column)]; }

        public void Set(string[] row, string column, string value) { row[Col(column)] = value; }

        public string[] Find(string column, string value)
        {
            int i = Col(column);
            return Rows.FirstOrDefault(r => r[i] == value);
        }

        public List<string[]> FindAll(string column, string value)
        {
            int i = Col(column);
            return Rows.Where(r => r[i] == value).ToList();
        }

        /// <summary>Adds a row given as values in column order.</summary>
        public string[] Add(params string[] values)
        {
            string[] row = new string[Columns.Count];
            for (int i = 0; i < row.Length; i++) row[i] = i < values.Length ? values[i] : "*";
            Rows.Add(row);
            return row;
        }

        /// <summary>A free text (a file line) kept in one cell: tabs and backslashes escaped.</summary>
        public static string Esc(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t"); }

        public static string Unesc(string s) { return s.Replace("\\t", "\t").Replace("\\\\", "\\"); }

        public void Write(StringBuilder sb)
        {
            sb.Append("[").Append(Name).Append("]\n");
            sb.Append(string.Join("\t", Columns)).Append("\n");
            foreach (string[] r in Rows) sb.Append(string.Join("\t", r)).Append("\n");
        }
    }

    /// <summary>The state of one HVM, loaded from and saved to its file.</summary>
    public class HvmState : IDisposable
    {
        public const string SETTINGS = "STANDIN_SETTINGS";

        public string Host;
        public List<Table> Tables = new List<Table>();
        private string path;
        private FileStream lockFile;

        public static string StateDir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("HVMSH_STATE_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HvmShState");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static string FileOf(string host)
        {
            return Path.Combine(StateDir, "hvm_" + host + ".txt");
        }

        /// <summary>Opens the HVM's state, holding its lock until Dispose (one command at a time per HVM).</summary>
        public static HvmState Open(string host, int timeoutSec)
        {
            HvmState s = new HvmState();
            s.Host = host;
            s.path = FileOf(host);
            DateTime end = DateTime.Now.AddSeconds(Math.Max(timeoutSec, 1));
            while (true)
            {
                s.lockFile = TryLock(s.path + ".lock");
                if (s.lockFile != null) break;
                if (DateTime.Now > end) throw new HvmShError(HvmShError.BUSY, "HVM is busy.");
                Thread.Sleep(20);
            }
            if (File.Exists(s.path))
                s.Parse(File.ReadAllText(s.path, Encoding.UTF8));
            else
            {
                NewHvm.Fill(s);
                s.Save();
            }
            return s;
        }

        /// <summary>Takes a lock file (created exclusively, deleted on close); a lock left by a killed process goes after a minute.</summary>
        public static FileStream TryLock(string file)
        {
            try
            {
                return new FileStream(file, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose);
            }
            catch (IOException)
            {
                try
                {
                    if (File.Exists(file) && File.GetLastWriteTime(file) < DateTime.Now.AddMinutes(-1)) File.Delete(file);
                }
                catch (IOException) { }
                return null;
            }
        }

        public void Parse(string text)
        {
            Table t = null;
            bool header = false;
            foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    t = new Table(line.Substring(1, line.Length - 2));
                    Tables.Add(t);
                    header = true;
                    continue;
                }
                if (t == null || line.Length == 0) continue;
                if (header) { t.Columns.AddRange(line.Split('\t')); header = false; continue; }
                t.Rows.Add(line.Split('\t'));
            }
        }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Table t in Tables) t.Write(sb);
            File.WriteAllText(path + ".new", sb.ToString(), Encoding.UTF8);
            if (File.Exists(path)) File.Delete(path);
            File.Move(path + ".new", path);
        }

        public void Dispose()
        {
            if (lockFile != null) { lockFile.Dispose(); lockFile = null; }
        }

        public Table this[string name]
        {
            get
            {
                Table t = Tables.FirstOrDefault(x => x.Name == name);
                if (t == null) throw new InvalidOperationException("No section [" + name + "]");
                return t;
            }
        }

        public Table Add(string name, params string[] columns)
        {
            Table t = new Table(name, columns);
            Tables.Add(t);
            return t;
        }

        /// <summary>A stand-in setting (NAME/VALUE rows of [STANDIN_SETTINGS]).</summary>
        public string Setting(string name, string def = "")
        {
            string[] r = this[SETTINGS].Find("NAME", name);
            return r == null ? def : r[1];
        }

        public void SetSetting(string name, string value)
        {
            Table t = this[SETTINGS];
            string[] r = t.Find("NAME", name);
            if (r == null) t.Add(name, value); else r[1] = value;
        }

        /// <summary>The value of one column of the single [HVM_CONFIGURATION] row.</summary>
        public string Hvm(string column) { Table t = this["HVM_CONFIGURATION"]; return t.Get(t.Rows[0], column); }

        public void SetHvm(string column, string value) { Table t = this["HVM_CONFIGURATION"]; t.Set(t.Rows[0], column, value); }

        /// <summary>The row of LPAR n in [LPAR_CONFIGURATION]; an undefined or unknown number is the HVM's error.</summary>
        public string[] Lpar(int n, bool mustBeDefined = true)
        {
            Table t = this["LPAR_CONFIGURATION"];
            string[] r = t.Find("L#", n.ToString());
            if (r == null) throw new HvmShError(HvmShError.INVALID_PARAM, "LPAR" + n + " is out of range.");
            if (mustBeDefined && t.Get(r, "NAME") == "*") throw new HvmShError(HvmShError.LPAR_UNDEFINED, "LPAR" + n + " is not defined.");
            return r;
        }

        public string LparValue(int n, string column) { return this["LPAR_CONFIGURATION"].Get(Lpar(n, false), column); }

        public void SetLparValue(int n, string column, string value) { this["LPAR_CONFIGURATION"].Set(Lpar(n), column, value); }

        public IEnumerable<string[]> DefinedLpars()
        {
            Table t = this["LPAR_CONFIGURATION"];
            return t.Rows.Where(r => t.Get(r, "NAME") != "*");
        }

        /// <summary>"yyyy/MM/dd HH:mm:ss +09:00" style time of the HVM clock (this machine's clock plus the set offset).</summary>
        public string Now()
        {
            double off;
            double.TryParse(Setting("CLOCK_OFFSET_SEC", "0"), out off);
            DateTime t = DateTime.Now.AddSeconds(off);
            return t.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + Setting("TIME_ZONE", "+09:00");
        }
    }
}
