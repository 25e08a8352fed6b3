// Stand-in for the HVMs' web pages (what VirtCloudFunction.GetLparSnapShot reads through HttpAdapter)
// and the SVP's remote-KVM single sign-on page (RKvmJavaSso):
//   POST /cgi-bin/login.cgi  form ID=..&PW=..  -> a page linking /redirect_select.html and a session cookie,
//                                                 or "Invalid User ID or Password." (the HVM's users, HvmSh stand-in state)
//   GET  /cgi-bin/select.cgi                   -> the HVM's LPARs and their status
//   GET  /cgi-bin/image.cgi?lpar=N+<time>      -> the LPAR's screen: a blank 640x480 bitmap (black while deactivated, grey while activated)
//   GET  /cgi-bin/logout.cgi                   -> ends the session
//   GET  /rproxy/BMC_N/ssocmd/login?target=BMC_N (on the SVP) -> a JNLP naming the partition's KVM address and port
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using HvmShStandIn;
using SvpStandIn;

namespace SvpHttpStandIn
{
    public static class HvmWeb
    {
        private const int Width = 640, Height = 480;
        /// <summary>Web sessions: cookie value -> HVM address.</summary>
        private static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();

        public static void Handle(HttpListenerContext ctx, string host, string path)
        {
            switch (path)
            {
                case "/cgi-bin/login.cgi": Login(ctx, host); return;
                case "/redirect_select.html":
                case "/cgi-bin/select.cgi": Select(ctx, host); return;
                case "/cgi-bin/image.cgi": Image(ctx, host); return;
                case "/cgi-bin/logout.cgi":
                    lock (Sessions) Sessions.Remove(Cookie(ctx));
                    Html(ctx, 200, "<html><body>Logged out.</body></html>");
                    return;
            }
            if (path.StartsWith("/rproxy/BMC_") && path.EndsWith("/ssocmd/login")) { Jnlp(ctx, host, path); return; }
            Html(ctx, 404, "<html><body>Not Found</body></html>");
        }

        private static void Html(HttpListenerContext ctx, int status, string html)
        {
            Program.Reply(ctx, status, "text/html; charset=UTF-8", Encoding.UTF8.GetBytes(html));
        }

        private static string Cookie(HttpListenerContext ctx)
        {
            Cookie c = ctx.Request.Cookies["HVMSESSION"];
            return c == null ? "" : c.Value;
        }

        /// <summary>The HVM's state (read only), or null when the address is no HVM.</summary>
        private static T WithHvm<T>(string host, Func<HvmState, T> read)
        {
            if (!host.StartsWith("127.")) return default(T);
            using (HvmState s = HvmState.Open(host, 30)) return read(s);
        }

        private static void Login(HttpListenerContext ctx, string host)
        {
            var form = HttpUtility.ParseQueryString(Program.Body(ctx));
            string id = form["ID"], pw = form["PW"];
            bool ok = WithHvm(host, s =>
            {
                Table u = s["HVM_USER_LIST"];
                string[] r = u.Find("NAME", id ?? "");
                return r != null && u.Get(r, "PASSWORD") == pw;
            });
            if (!ok)
            {
                Html(ctx, 200, "<html><body>Invalid User ID or Password.</body></html>");
                return;
            }
            string sid = Guid.NewGuid().ToString("N");
            lock (Sessions) Sessions[sid] = host;
            ctx.Response.AppendCookie(new Cookie("HVMSESSION", sid, "/"));
            Html(ctx, 200, "<html><head><meta http-equiv=\"refresh\" content=\"0;URL=/redirect_select.html\"></head><body><a href=\"/redirect_select.html\">continue</a></body></html>");
        }

        private static bool LoggedIn(HttpListenerContext ctx, string host)
        {
            string h;
            lock (Sessions) return Sessions.TryGetValue(Cookie(ctx), out h) && h == host;
        }

        private static void Select(HttpListenerContext ctx, string host)
        {
            if (!LoggedIn(ctx, host)) { Html(ctx, 403, "<html><body>Not logged in.</body></html>"); return; }
            string rows = WithHvm(host, s =>
            {
                Table t = s["LPAR_CONFIGURATION"];
                return string.Concat(s.DefinedLpars().Select(r => "<tr><td>" + r[0] + "</td><td>" + HttpUtility.HtmlEncode(t.Get(r, "NAME"))
                    + "</td><td>" + t.Get(r, "STATUS") + "</td></tr>"));
            });
            Html(ctx, 200, "<html><body><table><tr><th>LPAR</th><th>Name</th><th>Status</th></tr>" + rows + "</table></body></html>");
        }

        private static void Image(HttpListenerContext ctx, string host)
        {
            if (!LoggedIn(ctx, host)) { Html(ctx, 403, "<html><body>Not logged in.</body></html>"); return; }
            string q = ctx.Request.Url.Query.TrimStart('?');
            string lpar = q.StartsWith("lpar=") ? q.Substring(5).Split('+', ' ', '&')[0] : "";
            int n;
            string status = int.TryParse(lpar, out n) ? WithHvm(host, s =>
            {
                Table t = s["LPAR_CONFIGURATION"];
                string[] r = t.Find("L#", n.ToString());
                return r == null || t.Get(r, "NAME") == "*" ? null : t.Get(r, "STATUS");
            }) : null;
            if (status == null) { Html(ctx, 404, "<html><body>No such LPAR.</body></html>"); return; }
            Program.Reply(ctx, 200, "image/bmp", Bitmap(status == "ACT" ? (byte)0x40 : (byte)0x00));
        }

        /// <summary>A blank 24-bit BMP of Width x Height in one grey level.</summary>
        private static byte[] Bitmap(byte level)
        {
            int row = Width * 3;
            int size = 54 + row * Height;
            MemoryStream ms = new MemoryStream(size);
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((byte)'B'); w.Write((byte)'M'); w.Write(size); w.Write(0); w.Write(54);
            w.Write(40); w.Write(Width); w.Write(Height); w.Write((short)1); w.Write((short)24); w.Write(0); w.Write(row * Height);
            w.Write(2835); w.Write(2835); w.Write(0); w.Write(0);
            byte[] pixels = new byte[row * Height];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = level;
            w.Write(pixels);
            return ms.ToArray();
        }

        private static void Jnlp(HttpListenerContext ctx, string svp, string path)
        {
            string num = path.Substring("/rproxy/BMC_".Length).Split('/')[0];
            string port = ChassisState.Use(svp, c => { Partition p = c.Find(num); return p == null || p.Power != "On" ? null : p.KvmPort; });
            if (port == null) { Html(ctx, 404, "<html><body>No such partition.</body></html>"); return; }
            string jnlp = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><jnlp spec=\"1.0+\" codebase=\"http://" + svp + "/\"><information><title>Remote KVM BMC_" + num
                + "</title></information><application-desc main-class=\"RemoteKvm\"><argument>" + svp + "</argument><argument>" + port + "</argument></application-desc></jnlp>";
            Program.Reply(ctx, 200, "application/x-java-jnlp-file", Encoding.UTF8.GetBytes(jnlp));
        }
    }
}
