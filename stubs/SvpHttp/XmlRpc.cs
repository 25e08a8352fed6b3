// Stand-in for the SVP's XML-RPC service (what SVPXmlRpc posts to). Each methodCall carries a
// struct { header { connectionType, sessionID, IFversion, commandVersion, sequenceNumber }, params {...} };
// each answer is a methodResponse with the same struct shape:
//   header { responseCode (int: 0 done, 1 refused login, 2 no such session, 3 invalid request), sequenceNumber }
//   params { ...the method's reply... }
// svp.login                 params{ID, password}            -> params{sessionID (base64)}
// svp.logout                                                -> params{}
// partition.info.get        params{partitionNumberList[]}   -> params{partitionInfoListCount, partitionInfoList[]{partitionNumber,
//                           powerStatus, condition, mode, parHwConfig{bladeSerialNumber, hvmIpAddress, capabilityInfo{remoteKvmSso}}}}
// partition.kvm.info.get    params{targetList[]}            -> params{targetListCount, targetList[]{partitionNumber, support,
//                           webRkvmSupport, ipAddress, portNumber}}
// svp.hvmsh.execute         params{partitionNum, timeoutSec, commandParam (base64), stdIn (base64)}
//                           -> params{returnCode, stdOut (base64), stdErr (base64)}: the HvmSh stand-in run on the partition's HVM.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using SvpStandIn;

namespace SvpHttpStandIn
{
    public static class XmlRpc
    {
        private static XmlNode Member(XmlNode value, string name)
        {
            if (value == null) return null;
            foreach (XmlNode m in value.SelectNodes("struct/member"))
                if (m.SelectSingleNode("name")?.InnerText == name) return m.SelectSingleNode("value");
            return null;
        }

        private static string Scalar(XmlNode value)
        {
            if (value == null) return "";
            return value.FirstChild == null ? value.InnerText : value.FirstChild.InnerText;
        }

        private static List<string> Array(XmlNode value)
        {
            List<string> l = new List<string>();
            if (value == null) return l;
            foreach (XmlNode v in value.SelectNodes("array/data/value")) l.Add(Scalar(v));
            return l;
        }

        private static string S(string v) { return "<value><string>" + SecurityElement.Escape(v ?? "") + "</string></value>"; }
        private static string I(int v) { return "<value><int>" + v + "</int></value>"; }
        private static string B(bool v) { return "<value><boolean>" + (v ? "1" : "0") + "</boolean></value>"; }
        private static string B64(string v) { return "<value><base64>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(v ?? "")) + "</base64></value>"; }
        private static string M(string name, string value) { return "<member><name>" + name + "</name>" + value + "</member>"; }
        private static string Struct(params string[] members) { return "<value><struct>" + string.Concat(members) + "</struct></value>"; }
        private static string Arr(IEnumerable<string> values) { return "<value><array><data>" + string.Concat(values) + "</data></array></value>"; }

        public static void Handle(HttpListenerContext ctx, string svp)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(Program.Body(ctx));
            string method = doc.SelectSingleNode("/methodCall/methodName")?.InnerText ?? ctx.Request.QueryString["request"];
            XmlNode top = doc.SelectSingleNode("/methodCall/params/param/value");
            XmlNode header = Member(top, "header");
            XmlNode prm = Member(top, "params");
            string seq = Scalar(Member(header, "sequenceNumber"));
            string session = Scalar(Member(header, "sessionID"));

            int code = 0;
            string reply;
            if (method == "svp.login")
            {
                string id;
                code = SvpCliDevice.Login(svp, Scalar(Member(prm, "ID")), Scalar(Member(prm, "password")), out id) == SvpCliDevice.OK ? 0 : 1;
                reply = code == 0 ? M("sessionID", "<value><base64>" + id + "</base64></value>") : "";
            }
            else if (!ChassisState.Use(svp, c => c.Sessions.Contains(session)))
            {
                code = 2;
                reply = "";
            }
            else
            {
                switch (method)
                {
                    case "svp.logout":
                        SvpCliDevice.Exit(svp, session);
                        reply = "";
                        break;
                    case "partition.info.get":
                        reply = PartitionInfo(svp, Array(Member(prm, "partitionNumberList")));
                        break;
                    case "partition.kvm.info.get":
                        reply = KvmInfo(svp, Array(Member(prm, "targetList")));
                        break;
                    case "svp.hvmsh.execute":
                        reply = HvmSh(svp, prm);
                        if (reply == null) { code = 3; reply = ""; }
                        break;
                    default:
                        code = 3;
                        reply = "";
                        break;
                }
            }
            string xml = "<?xml version=\"1.0\"?><methodResponse><params><param>"
                + Struct(M("header", Struct(M("responseCode", I(code)), M("sequenceNumber", "<value><int>" + SecurityElement.Escape(seq) + "</int></value>"))),
                         M("params", Struct(reply)))
                + "</param></params></methodResponse>";
            Program.Reply(ctx, 200, "application/xml", Encoding.UTF8.GetBytes(xml));
        }

        /// <summary>The partitions asked for (all when the list is empty).</summary>
        private static List<Partition> Partitions(ChassisState c, List<string> numbers)
        {
            return numbers.Count == 0 ? c.Partitions : numbers.Select(n => c.Find(n)).Where(p => p != null).ToList();
        }

        private static string PartitionInfo(string svp, List<string> numbers)
        {
            return ChassisState.Use(svp, c =>
            {
                List<Partition> ps = Partitions(c, numbers);
                return M("partitionInfoListCount", I(ps.Count)) + M("partitionInfoList", Arr(ps.Select(p => Struct(
                    M("partitionNumber", I(p.Number)), M("powerStatus", S(p.Power)), M("condition", S(p.Condition)), M("mode", S(p.Mode)),
                    M("parHwConfig", Struct(M("bladeSerialNumber", S(p.BladeSerial)), M("hvmIpAddress", S(p.HvmIp)),
                        M("capabilityInfo", Struct(M("remoteKvmSso", B(p.Power == "On"))))))))));
            });
        }

        private static string KvmInfo(string svp, List<string> numbers)
        {
            return ChassisState.Use(svp, c =>
            {
                List<Partition> ps = Partitions(c, numbers);
                return M("targetListCount", I(ps.Count)) + M("targetList", Arr(ps.Select(p => Struct(
                    M("partitionNumber", I(p.Number)), M("support", B(p.Power == "On")), M("webRkvmSupport", B(p.Power == "On")),
                    M("ipAddress", S(c.SvpIp)), M("portNumber", S(p.KvmPort))))));
            });
        }

        /// <summary>Runs the HvmSh stand-in on the partition's HVM with the given command and stdin.</summary>
        private static string HvmSh(string svp, XmlNode prm)
        {
            string num = Scalar(Member(prm, "partitionNum"));
            string hvm = ChassisState.Use(svp, c => { Partition p = c.Find(num); return p == null || p.Power != "On" ? null : p.HvmIp; });
            if (hvm == null) return null;
            string cmd = Encoding.UTF8.GetString(Convert.FromBase64String(Scalar(Member(prm, "commandParam"))));
            string stdin = Encoding.UTF8.GetString(Convert.FromBase64String(Scalar(Member(prm, "stdIn"))));
            List<string> args = Split(cmd);
            if (!args.Any(a => a.StartsWith("-host="))) args.Insert(0, "-host=" + hvm);
            string to = Scalar(Member(prm, "timeoutSec"));
            if (to.Length > 0 && !args.Any(a => a.StartsWith("-timeout="))) args.Insert(1, "-timeout=" + to);
            StringWriter o = new StringWriter(), e = new StringWriter();
            int rc = HvmShStandIn.Shell.Run(args.ToArray(), new StringReader(stdin), o, e);
            return M("returnCode", I(rc)) + M("stdOut", B64(o.ToString())) + M("stdErr", B64(e.ToString()));
        }

        /// <summary>A command line split at blanks, double quotes grouping.</summary>
        private static List<string> Split(string s)
        {
            List<string> l = new List<string>();
            StringBuilder cur = new StringBuilder();
            bool q = false;
            foreach (char ch in s)
            {
                if (ch == '"') { q = !q; continue; }
                if (ch == ' ' && !q) { if (cur.Length > 0) { l.Add(cur.ToString()); cur.Clear(); } continue; }
                cur.Append(ch);
            }
            if (cur.Length > 0) l.Add(cur.ToString());
            return l;
        }
    }
}
