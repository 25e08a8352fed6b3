// Stand-in for HvmSh.exe, the HVM's command-line shell: the parser of its command line.
// HVMAdapter._ExecuteHvmSh starts it as
//   HvmSh.exe -host=<ip> [-srcip=<ip>] [-timeout=<s>] <verb> <object> [key=value|word ...] [-prot=..] [-verify=..] [-fileuser="<u>"]
using System;
using System.Collections.Generic;

namespace HvmShStandIn
{
    /// <summary>One parsed HvmSh command line.</summary>
    public class CommandLine
    {
        public string Host = "";
        public string SrcIp = "";
        public string FileUser = "";
        public int Timeout = 30;
        /// <summary>get / set / opr / getResult</summary>
        public string Verb = "";
        /// <summary>ConfigAll, LparStatus, Activate, ...</summary>
        public string Object = "";
        /// <summary>key=value arguments in their order (a key may repeat, e.g. pcino=).</summary>
        public List<KeyValuePair<string, string>> Params = new List<KeyValuePair<string, string>>();
        /// <summary>Arguments without '=' after the object (VNavi, notag, excpu, ROLLBACK, ...).</summary>
        public List<string> Words = new List<string>();

        private static readonly string[] GlobalOptions = { "host", "srcip", "timeout", "prot", "verify", "fileuser" };

        public static CommandLine Parse(string[] args)
        {
            CommandLine c = new CommandLine();
            foreach (string raw in args)
            {
                string a = raw.Trim();
                if (a.Length == 0) continue;
                int eq = a.IndexOf('=');
                string key = eq < 0 ? a : a.Substring(0, eq);
                string val = eq < 0 ? "" : a.Substring(eq + 1).Trim('"');
                if (key.StartsWith("-") && Array.IndexOf(GlobalOptions, key.Substring(1).ToLower()) >= 0)
                {
                    switch (key.Substring(1).ToLower())
                    {
                        case "host": c.Host = val; break;
                        case "srcip": c.SrcIp = val; break;
                        case "fileuser": c.FileUser = val; break;
                        case "timeout":
                            int t;
                            if (int.TryParse(val, out t)) c.Timeout = t;
                            break;
                    }
                    continue;
                }
                if (c.Verb.Length == 0) { c.Verb = a; continue; }
                if (c.Object.Length == 0 && eq < 0 && c.Verb != "getResult") { c.Object = a; continue; }
                if (eq < 0) { c.Words.Add(a); continue; }
                // File paths come in Windows form from the program; on this machine they use '/'.
                if ((key == "filename" || key == "paramfile") && System.IO.Path.DirectorySeparatorChar == '/')
                    val = val.Replace('\\', '/');
                c.Params.Add(new KeyValuePair<string, string>(key.TrimStart('-'), val));
            }
            return c;
        }

        /// <summary>The value of key (case-insensitive), or null when absent.</summary>
        public string Get(string key)
        {
            foreach (var p in Params)
                if (string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)) return p.Value;
            return null;
        }

        public List<string> GetAll(string key)
        {
            List<string> l = new List<string>();
            foreach (var p in Params)
                if (string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)) l.Add(p.Value);
            return l;
        }

        /// <summary>The value of key; a missing or empty value is the HVM's "invalid parameter" error.</summary>
        public string Need(string key)
        {
            string v = Get(key);
            if (string.IsNullOrEmpty(v)) throw new HvmShError(HvmShError.INVALID_PARAM, "Parameter " + key + " is missing.");
            return v;
        }

        public int NeedInt(string key)
        {
            int i;
            if (!int.TryParse(Need(key), out i)) throw new HvmShError(HvmShError.INVALID_PARAM, "Parameter " + key + " is not a number.");
            return i;
        }

        public bool HasWord(string w)
        {
            foreach (string s in Words) if (string.Equals(s, w, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        /// <summary>The command name used to pick a handler, e.g. "get ConfigAll".</summary>
        public string Name { get { return Verb + " " + Object; } }
    }

    /// <summary>An HvmSh failure: printed on stderr as "Return: 0x######## Msg: text".</summary>
    public class HvmShError : Exception
    {
        public const uint UNSUPPORTED = 0x01000000;
        public const uint INVALID_PARAM = 0x01010002;
        public const uint LPAR_UNDEFINED = 0x04000000;
        public const uint LPAR_STATE = 0x04010001;
        public const uint LPAR_RESOURCE = 0x04010002;
        public const uint BUSY = 0x04000400;
        public const uint TIMEOUT = 0x10020001;
        public const uint NOT_LOGIN = 0x10590023;
        public const uint LOGIN_FAILED = 0x10590010;
        public const uint NOT_FOUND = 0x04020001;

        public readonly uint Code;

        public HvmShError(uint code, string msg) : base(msg)
        {
            Code = code;
        }
    }
}
