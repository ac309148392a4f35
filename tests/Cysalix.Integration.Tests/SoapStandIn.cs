using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Cysalix.Integration.Tests
{
    /// <summary>
    /// A SOAP server on a free port of 127.0.0.1 for the tests: it hands the Body of each request
    /// to its answer and sends back the Body that answer makes, until it is disposed.
    /// </summary>
    internal sealed class SoapStandIn : IDisposable
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;

        public SoapStandIn(Func<XElement, XElement> answer)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(() => Serve(answer)) { IsBackground = true }.Start();
        }

        public string Url(string path)
        {
            return root + path;
        }

        private void Serve(Func<XElement, XElement> answer)
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                XElement request;
                using (var reader = new StreamReader(context.Request.InputStream))
                    request = XDocument.Parse(reader.ReadToEnd()).Root;
                // the request's namespace prefixes stay declared, for the encoded types the answer names by them
                var envelope = new XDocument(new XElement(Soap + "Envelope", request.Attributes().Where(a => a.IsNamespaceDeclaration),
                                                          answer(request.Element(Soap + "Body"))));
                var bytes = Encoding.UTF8.GetBytes(envelope.ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                // each call on its own connection, so that none is left open when the test ends
                context.Response.KeepAlive = false;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
