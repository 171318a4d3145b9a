// Short ASP.NET host for 002_GardenixWS under Mono: Debian's xsp4 (4.2) does not start on Mono 6.8,
// so this serves the folder (wsDongbo.asmx, Web.config, bin/) through System.Web's own pipeline.
// Usage: mono 002_GardenixWS/bin/AsmxHost.exe [port] [folder]   (listens on 127.0.0.1 only; port 8081 by default)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace GardenixWS.Host
{
    /// <summary>
    /// Serializable so that a Reply is copied by value from the ASP.NET application domain back to
    /// the listener's domain.
    /// </summary>
    [Serializable]
    public class Reply
    {
        /// <summary>
        /// Status and Description stay at 200 OK when SendStatus is never called.
        /// </summary>
        public int Status = 200;
        public string Description = "OK";
        public List<string[]> Headers = new List<string[]>();
        /// <summary>
        /// Body is left null by the Worker and is filled by Process only after the request has
        /// ended.
        /// </summary>
        public byte[] Body;
    }

    /// <summary>
    /// CreateApplicationHost creates AppHost inside the application's own domain, and the listener
    /// holds a proxy to it, so each Process call is marshalled across domains.
    /// </summary>
    public class AppHost : MarshalByRefObject
    {
        /// <summary>
        /// A null lease keeps the remote object alive for good, so the proxy still works after long
        /// idle gaps between requests.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        public Reply Process(string verb, string page, string query, string[][] headers, byte[] body)
        {
            var wr = new Worker(verb, page, query, headers, body);
            // ProcessRequest can finish on another thread, so the call blocks on Done until
            // EndOfRequest sets it; only then is Output complete and copied into the reply.
            HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            wr.Reply.Body = wr.Output.ToArray();
            return wr.Reply;
        }
    }

    /// <summary>
    /// The request data comes from the arrays handed in, and every response piece is collected into
    /// Reply and Output; the base class gets TextWriter.Null, so nothing is written there.
    /// </summary>
    class Worker : SimpleWorkerRequest
    {
        readonly string verb;
        readonly string[][] headers;
        readonly byte[] body;
        public readonly Reply Reply = new Reply();
        public readonly MemoryStream Output = new MemoryStream();
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public Worker(string verb, string page, string query, string[][] headers, byte[] body)
            : base(page, query, TextWriter.Null)
        {
            this.verb = verb; this.headers = headers; this.body = body;
        }

        public override string GetHttpVerbName() { return verb; }
        public override string GetRemoteAddress() { return "127.0.0.1"; }
        public override string GetLocalAddress() { return "127.0.0.1"; }

        public override string GetUnknownRequestHeader(string name)
        {
            // The lookup is linear and case-insensitive, and the first match wins, so with
            // duplicate names only the first value is seen; it returns null when the header is
            // missing.
            foreach (var h in headers) if (string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase)) return h[1];
            return null;
        }
        public override string GetKnownRequestHeader(int index) { return GetUnknownRequestHeader(GetKnownRequestHeaderName(index)); }
        public override string[][] GetUnknownRequestHeaders()
        {
            var rest = new List<string[]>();
            // Only names with no known index are returned here, so each header reaches ASP.NET
            // through exactly one of the two paths.
            foreach (var h in headers) if (GetKnownRequestHeaderIndex(h[0]) < 0) rest.Add(h);
            return rest.ToArray();
        }

        /// <summary>
        /// The whole body counts as preloaded, so ReadEntityBody has nothing left and returns 0.
        /// Serve always passes an array, which may be empty.
        /// </summary>
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription) { Reply.Status = statusCode; Reply.Description = statusDescription; }
        public override void SendKnownResponseHeader(int index, string value) { Reply.Headers.Add(new[] { GetKnownResponseHeaderName(index), value }); }
        public override void SendUnknownResponseHeader(string name, string value) { Reply.Headers.Add(new[] { name, value }); }
        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            // Up to length bytes are read from offset, and a short read writes only the n bytes it
            // got.
            using (var f = File.OpenRead(filename)) { f.Seek(offset, SeekOrigin.Begin); var b = new byte[length]; int n = f.Read(b, 0, b.Length); Output.Write(b, 0, n); }
        }
        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { Done.Set(); }
    }

    public static class Program
    {
        static void Main(string[] args)
        {
            // A port argument that is not a number makes int.Parse throw and ends the program. The
            // default folder is the parent of the executable's directory.
            int port = args.Length > 0 ? int.Parse(args[0]) : 8081;
            string dir = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            var app = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), "/", dir);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Serving " + dir + " on http://127.0.0.1:" + port + "/");
            // The loop never ends; each accepted context goes to the thread pool, so requests run
            // at the same time.
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(app, ctx));
            }
        }

        static void Serve(AppHost app, HttpListenerContext ctx)
        {
            try
            {
                var req = ctx.Request;
                var headers = new List<string[]>();
                foreach (string name in req.Headers.AllKeys) headers.Add(new[] { name, req.Headers[name] });
                var body = new MemoryStream();
                req.InputStream.CopyTo(body);
                // For example, /wsDongbo.asmx?wsdl gives page "wsDongbo.asmx" and query "wsdl".
                string query = req.Url.Query.Length > 0 ? req.Url.Query.Substring(1) : "";
                Reply r = app.Process(req.HttpMethod, req.Url.AbsolutePath.TrimStart('/'), query, headers.ToArray(), body.ToArray());
                ctx.Response.StatusCode = r.Status;
                ctx.Response.StatusDescription = r.Description;
                foreach (var h in r.Headers)
                {
                    // Content-Length is skipped because ContentLength64 is set from the buffered
                    // body. For any other repeated name, the indexer keeps only the last value.
                    if (string.Equals(h[0], "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                    if (string.Equals(h[0], "Content-Type", StringComparison.OrdinalIgnoreCase)) ctx.Response.ContentType = h[1];
                    else ctx.Response.Headers[h[0]] = h[1];
                }
                ctx.Response.ContentLength64 = r.Body.Length;
                ctx.Response.OutputStream.Write(r.Body, 0, r.Body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                // Setting the status can throw once the response has started, so the error is
                // swallowed; the finally block always closes the response.
                try { ctx.Response.StatusCode = 500; } catch { }
            }
            finally { ctx.Response.Close(); }
        }
    }
}
