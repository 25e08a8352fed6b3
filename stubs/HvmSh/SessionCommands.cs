// Stand-in for HvmSh.exe, the HVM's command-line shell: login, logout and getResult.
// "opr login VNavi" prompts "user name:", "password:", "password(again):" on their own lines,
// reads the answers from stdin and prints PASSWD_REMAIN=<days>. Login is required when the
// HvmSh interface's AUTHENTICATION (SEC_MODE, set by "opr HvmIfAuthentication") is Enable.
using System;
using System.Collections.Generic;

namespace HvmShStandIn
{
    public static class SessionCommands
    {
        public static void Register(Dictionary<string, Action<Ctx>> map)
        {
            map["opr login"] = Login;
            map["opr logout"] = Logout;
            map["getResult"] = GetResult;
        }

        /// <summary>Commands the shell runs without an HVM (no -host).</summary>
        public static bool IsLocal(string name)
        {
            return name.Equals("opr CACertificateRegist", StringComparison.OrdinalIgnoreCase)
                || name.Equals("opr HvmShLoginValidTime", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsLoginFree(string name)
        {
            return name.StartsWith("opr login", StringComparison.OrdinalIgnoreCase)
                || name.StartsWith("opr logout", StringComparison.OrdinalIgnoreCase);
        }

        public static bool LoginRequired(HvmState s)
        {
            Table t = s["SEC_MODE"];
            string[] r = t.Find("IF_NAME", "HvmSh");
            return r != null && t.Get(r, "AUTHENTICATION") == "Enable";
        }

        private static string SessionKey(CommandLine c)
        {
            return string.IsNullOrEmpty(c.FileUser) ? "(default)" : c.FileUser;
        }

        public static bool HasSession(HvmState s, CommandLine c)
        {
            return s["SESSIONS"].Find("FILEUSER", SessionKey(c)) != null;
        }

        public static string Ask(Ctx c, string prompt)
        {
            c.Out.Write(prompt + "\r\n");
            c.Out.Flush();
            // An answer that does not come within -timeout seconds ends the command, as on the HVM.
            var read = System.Threading.Tasks.Task.Run(() => c.In.ReadLine());
            if (!read.Wait(TimeSpan.FromSeconds(Math.Max(c.Cmd.Timeout, 1))))
                throw new HvmShError(HvmShError.TIMEOUT, "Timeout waiting for " + prompt);
            return read.Result == null ? "" : read.Result.Trim();
        }

        private static void Login(Ctx c)
        {
            string user = Ask(c, "user name:");
            string pass = Ask(c, "password:");
            string again = Ask(c, "password(again):");
            Table users = c.State["HVM_USER_LIST"];
            string[] u = users.Find("NAME", user);
            if (u == null || users.Get(u, "PASSWORD") != pass || again != pass)
                throw new HvmShError(HvmShError.LOGIN_FAILED, "Login failed. Invalid user name or password.");
            Table ses = c.State["SESSIONS"];
            string[] old = ses.Find("FILEUSER", SessionKey(c.Cmd));
            if (old != null) ses.Rows.Remove(old);
            ses.Add(SessionKey(c.Cmd), user, c.State.Now());
            c.Line("PASSWD_REMAIN=" + users.Get(u, "REMAIN"));
            c.Ok();
        }

        private static void Logout(Ctx c)
        {
            Table ses = c.State["SESSIONS"];
            string[] old = ses.Find("FILEUSER", SessionKey(c.Cmd));
            if (old != null) ses.Rows.Remove(old);
            c.Ok();
        }

        /// <summary>getResult accept=n msg=yes: 0x00000001 while the accepted command runs, 0x00000000 when done.</summary>
        private static void GetResult(Ctx c)
        {
            string[] r = c.State["ACCEPTED"].Find("ACCEPT", c.Cmd.Need("accept"));
            if (r == null) throw new HvmShError(HvmShError.INVALID_PARAM, "No such accept number.");
            bool done = DateTime.Now.Ticks >= long.Parse(r[2]);
            c.Line(done ? "Return: 0x00000000" : "Return: 0x00000001");
            if (c.Cmd.Get("msg") == "yes")
                c.Line("Msg: " + r[1] + (done ? " completed." : " in progress."));
        }
    }
}
