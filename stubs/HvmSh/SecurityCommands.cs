// Stand-in for HvmSh.exe, the HVM's command-line shell: users, interface security levels,
// authentication, certificates and the SSH host key. Each changes the HVM's state
// (HVM_USER_LIST, SEC_MODE, CERTIFICATE*, SSH_HOST_KEY); "get HvmUserList" and
// "get HvmSecureCmmConfig" show the change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace HvmShStandIn
{
    public static class SecurityCommands
    {
        public static void Register(Dictionary<string, Action<Ctx>> map)
        {
            map["get HvmUserList"] = UserList;
            map["get HvmSecureCmmConfig"] = SecureConfig;
            map["get HvmServerCertificate"] = ServerCertificate;
            map["opr HvmIfSecureLevel"] = c => { SetSecMode(c, "LEVEL"); c.Accept(); };
            map["opr HvmIfSecureVerify"] = c => { SetSecMode(c, "VERIFY"); c.Accept(); };
            map["opr HvmIfAuthentication"] = c => { SetSecMode(c, "AUTHENTICATION"); c.Accept(); };
            map["opr HvmPasswdExpiry"] = PasswdExpiry;
            map["opr HvmUserAdd"] = UserAdd;
            map["opr HvmUserRemove"] = UserRemove;
            map["opr HvmPasswd"] = Passwd;
            map["opr HvmCSR"] = Csr;
            map["opr HvmServerCertificate"] = c => { NewServerCertificate(c); c.Accept(); };
            map["opr HvmCACertificateRegist"] = c => { Approve(c); c.Accept(); };
            map["opr HvmClientCertificateRegist"] = c => { Approve(c); c.Accept(); };
            map["opr HvmClientCertificateRemove"] = ClientRemove;
            map["opr HvmSecureCmmConfigSave"] = c => { c.State.SetSetting("SECURE_SAVED_AT", c.State.Now()); c.Accept(); };
            map["opr VCConnectType"] = c => { c.State.SetSetting("VC_CONNECT_TYPE", c.Cmd.Need("ConnectType")); c.Accept(); };
            map["opr HvmSshHostKey"] = c => { c.State["SSH_HOST_KEY"].Rows[0][1] = "SHA256:" + Hash(c.State.Now() + c.State.Host); c.Accept(); };
            map["opr CACertificateRegist"] = c => { if (!File.Exists(c.Cmd.Need("filename"))) throw new HvmShError(HvmShError.INVALID_PARAM, "File not found."); c.Line("Completed."); };
            map["opr HvmShLoginValidTime"] = c => { c.Cmd.Need("LoginValidTime"); c.Line("Completed."); };
        }

        private static string Hash(string s)
        {
            using (SHA256 h = SHA256.Create())
                return Convert.ToBase64String(h.ComputeHash(Encoding.UTF8.GetBytes(s))).TrimEnd('=');
        }

        private static void UserList(Ctx c)
        {
            Table u = c.State["HVM_USER_LIST"];
            c.Ok();
            c.Line("[HVM_USER_LIST]");
            c.Line("NAME\tREMAIN\tLOGIN_VALID_TIME");
            foreach (string[] r in u.Rows) c.Line(r[0] + "\t" + r[1] + "\t" + r[2]);
            c.Line("End");
        }

        private static void SecureConfig(Ctx c)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string t in new[] { "SEC_MODE", "CERTIFICATE", "SSH_HOST_KEY", "CERTIFICATE_HVMSH_APPROVED" }) c.State[t].Write(sb);
            c.Ok();
            c.Out.Write(sb.ToString());
            c.Line("End");
        }

        /// <summary>The HVM's server certificate as a PEM-style file (filename=) made from its CERTIFICATE row.</summary>
        private static void ServerCertificate(Ctx c)
        {
            Table t = c.State["CERTIFICATE"];
            string body = string.Join("\t", t.Columns) + "\n" + string.Join("\t", t.Rows[0]);
            // The CERTIFICATE block holds base64 of this row's tab-separated text, not the
            // DER-encoded X.509 certificate that such a PEM block carries under RFC 7468, so a
            // real certificate parser will not accept this file.
            string pem = "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(Encoding.UTF8.GetBytes(body)) + "\n-----END CERTIFICATE-----\n";
            string file = c.Cmd.Get("filename");
            c.Ok();
            if (!string.IsNullOrEmpty(file)) File.WriteAllText(file, pem); else c.Out.Write(pem);
        }

        /// <summary>IF=value pairs (HvmSh=..., HVMWeb=...) into the SEC_MODE column.</summary>
        private static void SetSecMode(Ctx c, string column)
        {
            Table t = c.State["SEC_MODE"];
            if (c.Cmd.Params.Count == 0) throw new HvmShError(HvmShError.INVALID_PARAM, "No interface given.");
            foreach (var p in c.Cmd.Params)
            {
                string[] r = t.Rows.FirstOrDefault(x => string.Equals(x[0], p.Key, StringComparison.OrdinalIgnoreCase));
                if (r == null) throw new HvmShError(HvmShError.INVALID_PARAM, "Unknown interface " + p.Key + ".");
                t.Set(r, column, p.Value);
            }
        }

        private static void PasswdExpiry(Ctx c)
        {
            string days = c.Cmd.Get("PASSWD_EXPIRY") ?? c.Cmd.Words.FirstOrDefault();
            int d;
            if (!int.TryParse(days, out d) || d < 0) throw new HvmShError(HvmShError.INVALID_PARAM, "Invalid password expiry.");
            c.State.SetHvm("PASSWD_EXPIRY", days);
            foreach (string[] r in c.State["HVM_USER_LIST"].Rows) r[1] = d == 0 ? "*" : days;
            c.Accept();
        }

        private static void UserAdd(Ctx c)
        {
            Table u = c.State["HVM_USER_LIST"];
            string user = c.Cmd.Need("user");
            string pass = c.Cmd.Get("passwd") ?? c.Cmd.Get("passswd");
            if (string.IsNullOrEmpty(pass)) throw new HvmShError(HvmShError.INVALID_PARAM, "Parameter passwd is missing.");
            if (u.Find("NAME", user) != null) throw new HvmShError(HvmShError.INVALID_PARAM, "User " + user + " already exists.");
            string exp = c.State.Hvm("PASSWD_EXPIRY");
            u.Add(user, exp == "0" ? "*" : exp, c.Cmd.Get("LoginValidTime") ?? "0", pass);
            c.Accept();
        }

        private static string[] UserRow(Ctx c, string user)
        {
            string[] r = c.State["HVM_USER_LIST"].Find("NAME", user);
            if (r == null) throw new HvmShError(HvmShError.NOT_FOUND, "User " + user + " does not exist.");
            return r;
        }

        private static void UserRemove(Ctx c)
        {
            string user = c.Cmd.Need("user");
            if (c.State["HVM_USER_LIST"].Rows.Count == 1) throw new HvmShError(HvmShError.INVALID_PARAM, "The last user cannot be removed.");
            c.State["HVM_USER_LIST"].Rows.Remove(UserRow(c, user));
            c.Accept();
        }

        /// <summary>opr HvmPasswd [-user=U]: prompts "password:" and "password(again):" for the new password.</summary>
        private static void Passwd(Ctx c)
        {
            string user = c.Cmd.Get("user");
            if (string.IsNullOrEmpty(user))
            {
                string[] s = c.State["SESSIONS"].Rows.FirstOrDefault();
                user = s == null ? "admin" : s[1];
            }
            string[] r = UserRow(c, user);
            string p1 = SessionCommands.Ask(c, "password:");
            string p2 = SessionCommands.Ask(c, "password(again):");
            if (p1.Length == 0 || p1 != p2) throw new HvmShError(HvmShError.INVALID_PARAM, "Passwords do not match.");
            r[3] = p1;
            string exp = c.State.Hvm("PASSWD_EXPIRY");
            r[1] = exp == "0" ? "*" : exp;
            c.Accept();
        }

        private static void Csr(Ctx c)
        {
            string file = c.Cmd.Get("filename");
            string subject = "C=" + (c.Cmd.Get("Subject_Country") ?? "JP") + ",CN=" + c.State.Host;
            // The CERTIFICATE REQUEST block holds base64 of the plain subject text, not a
            // DER-encoded PKCS#10 request as a real PEM certificate request does, and no key pair
            // is made.
            string csr = "-----BEGIN CERTIFICATE REQUEST-----\n" + Convert.ToBase64String(Encoding.UTF8.GetBytes(subject)) + "\n-----END CERTIFICATE REQUEST-----\n";
            if (!string.IsNullOrEmpty(file)) File.WriteAllText(file, csr);
            c.State.SetSetting("CSR_SUBJECT", subject);
            c.Accept();
        }

        private static void NewServerCertificate(Ctx c)
        {
            Table t = c.State["CERTIFICATE"];
            string[] r = t.Rows[0];
            t.Set(r, "Serial_number", Hash(c.State.Now()).Substring(0, 8).ToLower());
            t.Set(r, "Validity_Not_before", c.State.Now().Substring(0, 19));
            if (c.Cmd.Get("Subject_Country") != null) t.Set(r, "Country", c.Cmd.Get("Subject_Country"));
        }

        /// <summary>Registers the certificate file (filename=) in CERTIFICATE_HVMSH_APPROVED.</summary>
        private static void Approve(Ctx c)
        {
            string file = c.Cmd.Need("filename");
            if (!File.Exists(file)) throw new HvmShError(HvmShError.INVALID_PARAM, "File not found: " + file);
            Table t = c.State["CERTIFICATE_HVMSH_APPROVED"];
            string name = Path.GetFileNameWithoutExtension(file);
            t.Add(Table.Esc(file), "3", Hash(File.ReadAllText(file)).Substring(0, 8).ToLower(), "sha256WithRSAEncryption", "rsaEncryption",
                c.State.Now().Substring(0, 19), "2036/01/01 00:00:00", name, name, "JP", "*", "*");
        }

        private static void ClientRemove(Ctx c)
        {
            Table t = c.State["CERTIFICATE_HVMSH_APPROVED"];
            string sn = c.Cmd.Get("SN"), cn = c.Cmd.Get("CN"), no = c.Cmd.Get("CertificateNo");
            int idx;
            List<string[]> hit = t.Rows.Where((r, i) => (sn != null && t.Get(r, "Serial_number") == sn) || (cn != null && t.Get(r, "Common_Name") == cn)
                || (no != null && int.TryParse(no, out idx) && idx == i + 1)).ToList();
            if (hit.Count == 0) throw new HvmShError(HvmShError.NOT_FOUND, "No such certificate.");
            foreach (string[] r in hit) t.Rows.Remove(r);
            c.Accept();
        }
    }
}
