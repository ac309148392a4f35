// The self-hosted start's part of IIS for the web application's pages (Configuration/Editor.aspx):
// ASP.NET's own hosting (System.Web.Hosting.ApplicationHost) runs the web application in its own
// application domain over the host's folder (web.config, App_Data, and bin/, where the build copies
// the application's assemblies), under the base address' path as its virtual path; an HttpListener on
// the base address hands it each request that no service's address takes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace myDataWebService.Host
{
    /// <summary>A request of the pages' listener and its answer, carried into the application's domain and back.</summary>
    [Serializable]
    internal sealed class PageExchange
    {
        public string Verb, Page, Query, ServerName;
        public int Port;
        public string[][] Headers;
        public byte[] Body;
        public int Status = 200;
        public string StatusDescription = "OK";
        public readonly List<string[]> ResponseHeaders = new List<string[]>();
        public byte[] ResponseBody;
    }

    /// <summary>The web application's side: lives in ASP.NET's application domain, where HttpRuntime processes each request.</summary>
    internal sealed class PageHost : MarshalByRefObject
    {
        /// <summary>The worker request of one exchange; the page is its path under the application, sub-folders included.</summary>
        private sealed class PageWorkerRequest : SimpleWorkerRequest
        {
            private readonly PageExchange exchange;
            private readonly MemoryStream body = new MemoryStream();

            public PageWorkerRequest(PageExchange exchange) : base(exchange.Page, exchange.Query, TextWriter.Null)
            {
                this.exchange = exchange;
            }

            private string Header(string name)
            {
                string[] header = exchange.Headers.FirstOrDefault(h => string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase));
                return header == null ? null : header[1];
            }

            public override string GetUriPath() { return HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/') + "/" + exchange.Page; }
            public override string GetFilePath() { return GetUriPath(); }
            public override string GetPathInfo() { return string.Empty; }
            public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, exchange.Page.Replace('/', Path.DirectorySeparatorChar)); }
            public override string GetHttpVerbName() { return exchange.Verb; }
            public override string GetServerName() { return exchange.ServerName; }
            public override int GetLocalPort() { return exchange.Port; }
            public override string GetKnownRequestHeader(int index) { return Header(GetKnownRequestHeaderName(index)); }
            public override string GetUnknownRequestHeader(string name) { return Header(name); }
            public override byte[] GetPreloadedEntityBody() { return exchange.Body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override void SendStatus(int statusCode, string statusDescription) { exchange.Status = statusCode; exchange.StatusDescription = statusDescription; }
            public override void SendKnownResponseHeader(int index, string value) { exchange.ResponseHeaders.Add(new[] { GetKnownResponseHeaderName(index), value }); }
            public override void SendUnknownResponseHeader(string name, string value) { exchange.ResponseHeaders.Add(new[] { name, value }); }
            public override void SendResponseFromMemory(byte[] data, int length) { body.Write(data, 0, length); }
            public override void EndOfRequest() { exchange.ResponseBody = body.ToArray(); }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public PageExchange Process(PageExchange exchange)
        {
            HttpRuntime.ProcessRequest(new PageWorkerRequest(exchange));
            return exchange;
        }

        /// <summary>Starts the web application and answers its requests on a background thread.</summary>
        public static void Serve(string baseAddress)
        {
            var application = new Uri(baseAddress);
            var host = (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), application.AbsolutePath.TrimEnd('/'), AppDomain.CurrentDomain.BaseDirectory);
            var listener = new HttpListener();
            // Mono's WCF listens on every address of the port: the pages' prefix shares that listener
            // (any host), and the services' longer prefixes keep their requests.
            listener.Prefixes.Add(application.Scheme + "://*:" + application.Port + application.AbsolutePath);
            listener.Start();
            new Thread(() =>
            {
                while (true) Answer(host, application, listener.GetContext());
            }) { IsBackground = true }.Start();
        }

        private static void Answer(PageHost host, Uri application, HttpListenerContext context)
        {
            try
            {
                HttpListenerRequest request = context.Request;
                var body = new MemoryStream();
                request.InputStream.CopyTo(body);
                PageExchange exchange = host.Process(new PageExchange
                {
                    Verb = request.HttpMethod,
                    Page = request.Url.AbsolutePath.Substring(application.AbsolutePath.Length),
                    Query = request.Url.Query.TrimStart('?'),
                    ServerName = request.Url.Host,
                    Port = request.Url.Port,
                    Headers = request.Headers.AllKeys.Select(name => new[] { name, request.Headers[name] }).ToArray(),
                    Body = body.ToArray()
                });
                HttpListenerResponse response = context.Response;
                response.StatusCode = exchange.Status;
                response.StatusDescription = exchange.StatusDescription;
                // the listener writes the length of what it sends itself
                foreach (string[] header in exchange.ResponseHeaders.Where(h => h[0] != "Content-Length"))
                    response.AppendHeader(header[0], header[1]);
                if (exchange.ResponseBody != null) response.OutputStream.Write(exchange.ResponseBody, 0, exchange.ResponseBody.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("{0}: {1}", context.Request.Url, ex.Message);
                context.Response.Abort();
            }
        }
    }
}
