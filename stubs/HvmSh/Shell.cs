// Stand-in for HvmSh.exe, the HVM's command-line shell: the dispatcher.
// Success: the command's output on stdout (synchronous commands start with "Return: 0x00000000";
// long-running opr commands print "Accepted. accept=<n>" and "getResult accept=<n> msg=yes"
// reports "Return: 0x00000001" while running and "Return: 0x00000000" when done), nothing on stderr.
// Failure: "Return: 0x######## Msg: <text>" on stderr.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace HvmShStandIn
{
    /// <summary>What one handler gets: the command, the HVM's state and the console.</summary>
    public class Ctx
    {
        public CommandLine Cmd;
        public HvmState State;
        public TextWriter Out;
        public TextReader In;

        /// <summary>The first line of a synchronous command's answer.</summary>
        public void Ok() { Out.Write("Return: 0x00000000\n"); }

        public void Line(string s) { Out.Write(s + "\n"); }

        /// <summary>A long-running command: registers it and prints its accept number.</summary>
        public void Accept()
        {
            int n = int.Parse(State.Setting("NEXT_ACCEPT", "1"));
            State.SetSetting("NEXT_ACCEPT", (n + 1).ToString());
            double sec;
            double.TryParse(State.Setting("OPR_SECONDS", "1"), out sec);
            State["ACCEPTED"].Add(n.ToString(), Cmd.Name, DateTime.Now.AddSeconds(sec).Ticks.ToString());
            Out.Write("Accepted. accept=" + n + "\n");
        }

        public int Lpar() { return Cmd.NeedInt("lpar"); }
    }

    public static class Shell
    {
        private static Dictionary<string, Action<Ctx>> handlers;

        private static Dictionary<string, Action<Ctx>> Handlers
        {
            get
            {
                if (handlers == null)
                {
                    var map = new Dictionary<string, Action<Ctx>>(StringComparer.OrdinalIgnoreCase);
                    SessionCommands.Register(map);
                    ConfigCommands.Register(map);
                    LparCommands.Register(map);
                    SystemCommands.Register(map);
                    MigrationCommands.Register(map);
                    BootCommands.Register(map);
                    FileCommands.Register(map);
                    SecurityCommands.Register(map);
                    handlers = map;
                }
                return handlers;
            }
        }

        /// <summary>Runs one HvmSh command line; returns the process exit code.</summary>
        public static int Run(string[] args, TextReader stdin, TextWriter stdout, TextWriter stderr)
        {
            CommandLine cmd = CommandLine.Parse(args);
            try
            {
                Action<Ctx> handler;
                string name = cmd.Verb == "getResult" ? "getResult" : cmd.Name;
                if (!Handlers.TryGetValue(name, out handler))
                    throw new HvmShError(HvmShError.UNSUPPORTED, "Unsupported command: " + cmd.Name);
                if (string.IsNullOrEmpty(cmd.Host))
                {
                    // Without -host the shell works on its own files only (certificates, login times).
                    if (!SessionCommands.IsLocal(name))
                        throw new HvmShError(HvmShError.INVALID_PARAM, "-host is missing.");
                    handler(new Ctx { Cmd = cmd, State = null, Out = stdout, In = stdin });
                    return 0;
                }
                // Only loopback addresses 127.0.0.x stand for an HVM; any other address never answers.
                if (!cmd.Host.StartsWith("127."))
                    throw new HvmShError(HvmShError.TIMEOUT, "Timeout. host=" + cmd.Host);
                using (HvmState state = HvmState.Open(cmd.Host, cmd.Timeout))
                {
                    if (state.Setting("RESPONDING", "Yes") != "Yes")
                        throw new HvmShError(HvmShError.TIMEOUT, "Timeout. host=" + cmd.Host);
                    if (SessionCommands.LoginRequired(state) && !SessionCommands.IsLoginFree(name)
                        && !SessionCommands.HasSession(state, cmd))
                        throw new HvmShError(HvmShError.NOT_LOGIN, "Not logged in.");
                    StringWriter buf = new StringWriter();
                    // Prompts of interactive commands go out at once; other output only when the command succeeded.
                    Ctx ctx = new Ctx { Cmd = cmd, State = state, Out = name.StartsWith("opr login", StringComparison.OrdinalIgnoreCase) || name.Equals("opr HvmPasswd", StringComparison.OrdinalIgnoreCase) ? stdout : (TextWriter)buf, In = stdin };
                    handler(ctx);
                    state.Save();
                    stdout.Write(buf.ToString());
                }
                return 0;
            }
            catch (HvmShError e)
            {
                stderr.Write(string.Format("Return: 0x{0:X8} Msg: {1}\n", e.Code, e.Message));
                return 1;
            }
        }
    }
}
