// Stand-in for the HTTP side of the devices, one small server on this machine's loopback:
//  - the SVP's XML-RPC service that SVPXmlRpc posts to (<scheme>://<svp>[:port]/service/rpc?request=<method>):
//    svp.login, svp.logout, partition.info.get, partition.kvm.info.get, svp.hvmsh.execute (XmlRpc.cs),
//    answered from the SVP stand-in's chassis state (stubs/SVPCLI) and, for svp.hvmsh.execute, by
//    the HvmSh stand-in's own handling (stubs/HvmSh) on the partition's HVM;
//  - the HVMs' web pages that VirtCloudFunction reads through HttpAdapter (/cgi-bin/login.cgi,
//    image.cgi?lpar=N, select.cgi, logout.cgi) and the SVP's KVM single sign-on page (HvmWeb.cs).
// The address a request was sent to (127.0.0.1 = the SVP, 127.0.0.x = that HVM) picks the device.
// Start: mono SvpHttp.exe [--port=N]   (default: environment SVPHTTP_PORT, else 18443); plain HTTP.
// It serves until it is killed.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace SvpHttpStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 18443;
            string env = Environment.GetEnvironmentVariable("SVPHTTP_PORT");
            if (!string.IsNullOrEmpty(env)) int.TryParse(env, out port);
            foreach (string a in args)
                if (a.StartsWith("--port=")) int.TryParse(a.Substring(7), out port);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Console.WriteLine("SvpHttp listening on port " + port);
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private static void Serve(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                string host = ctx.Request.Url.Host;
                if (path.StartsWith("/service/"))
                    XmlRpc.Handle(ctx, host);
                else
                    HvmWeb.Handle(ctx, host, path);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try { Reply(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { }
            }
        }

        public static string Body(HttpListenerContext ctx)
        {
            using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                return r.ReadToEnd();
        }

        public static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.OutputStream.Close();
        }
    }
}
