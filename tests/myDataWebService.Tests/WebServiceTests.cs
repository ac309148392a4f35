/*
 * Runs the built service host as a separate process and talks to it over HTTP, as a client would.
 * The Host fixture is created once for the class: it starts the host under mono on a fixed local
 * address and blocks until the host prints its start line, and its Dispose sends Enter to stop it.
 * Each test goes through Send, which returns the answer's body even for error statuses, so SOAP
 * faults and page alerts can be checked as text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace myDataWebService.Tests
{
    public class WebServiceTests : IClassFixture<WebServiceTests.Host>
    {
        // a port no other test listens on
        private const string BaseAddress = "http://127.0.0.1:47319/myDataWebService/";

        /// <summary>The host from the solution's output folder, as a user starts it, stopped with Enter.</summary>
        public sealed class Host : IDisposable
        {
            private readonly Process process;

            public Host()
            {
                // Five levels up from the test output folder to the solution's bin/Debug, where
                // the host is built.
                string host = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "bin", "Debug", "myDataWebService.Host.exe"));
                var start = new ProcessStartInfo("mono", "\"" + host + "\" " + BaseAddress)
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                // MONO_IOMAP=all makes mono match file paths regardless of case or slash
                // direction, so the host finds files named in Windows style.
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                process = Process.Start(start);
                // Standard error is drained in the background so the host cannot block on a full
                // pipe, and its text is ready to show if the host exits.
                var errors = process.StandardError.ReadToEndAsync();
                string line;
                do
                {
                    Task<string> read = process.StandardOutput.ReadLineAsync();
                    // On a 90-second timeout the host is stopped here, since a constructor that
                    // throws leaves xUnit no fixture to dispose; the assertion below then fails.
                    if (!read.Wait(TimeSpan.FromSeconds(90))) Dispose();
                    Assert.True(read.IsCompleted, "the service did not start in time");
                    line = read.Result;
                    // A null line means standard output closed, that is, the host ended before
                    // printing its start line.
                    Assert.True(line != null, "the service stopped: " + (errors.Wait(5000) ? errors.Result : ""));
                } while (!line.StartsWith("myData web service started"));
            }

            public void Dispose()
            {
                process.StandardInput.WriteLine();
                if (!process.WaitForExit(20000)) process.Kill();
            }
        }

        [Fact]
        public void AnOperationWithoutAValidLicenceAnswersInvalidLicenseFault()
        {
            string response = Send(BaseAddress + "MyDataService.svc", "text/xml; charset=utf-8",
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetVersion xmlns=\"urn://webservices.cysalix.com\"/></s:Body></s:Envelope>",
                "\"urn://webservices.cysalix.com/IMyDataService/GetVersion\"");

            // With no licence the host answers GetVersion with a fault instead of the version;
            // Send returns that body despite its error status.
            Assert.Contains("<InvalidLicenseFault", response);
            Assert.Contains("myData software licence could not be checked", response);
        }

        /// <summary>The configuration editor under the base address: the instance's global config path, and Test of a file that is not there.</summary>
        [Fact]
        public void TheConfigurationEditorShowsTheInstancesPathAndTestsTheFileGiven()
        {
            string editor = BaseAddress + "Configuration/Editor.aspx";
            string page = Send(editor, null, null, null);

            Assert.Contains("id=\"configFilePath\"", page);
            Assert.Contains("value=\"App_Data/Instances/Instance_1/myData.config\"", page);
            // the form as a browser posts it: the page's hidden state, the path typed and the button pressed
            string form = string.Join("&", Regex.Matches(page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"").Cast<Match>()
                .Select(m => m.Groups[1].Value + "=" + Uri.EscapeDataString(WebUtility.HtmlDecode(m.Groups[2].Value)))
                .Concat(new[] { "configFilePath=" + Uri.EscapeDataString("/no/such/folder/myData.config"), "Button2=Test" }));
            // Hidden field values are HTML-encoded in the page, so they are decoded before URL
            // escaping and sent back as a browser would send them.
            string answer = Send(editor, "application/x-www-form-urlencoded", form, null);

            Assert.Contains("alert('Configuration file  path ( /no/such/folder/myData.config ) does not exist.');", answer);
        }

        /// <summary>An HTTP request, GET or (with a body) POST; the body of the answer, error or not.</summary>
        private static string Send(string address, string contentType, string body, string soapAction)
        {
            var request = (HttpWebRequest)WebRequest.Create(address);
            request.Timeout = 60000;
            if (soapAction != null) request.Headers["SOAPAction"] = soapAction;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
            }
            try
            {
                using (var answer = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(answer.GetResponseStream())) return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // SOAP faults and server errors arrive with an error status, which throws here;
                // the body still carries the answer the tests check.
                using (var reader = new StreamReader(ex.Response.GetResponseStream())) return reader.ReadToEnd();
            }
        }
    }
}
