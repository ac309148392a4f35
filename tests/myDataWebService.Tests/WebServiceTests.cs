using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace myDataWebService.Tests
{
    public class WebServiceTests
    {
        // a port no other test listens on
        private const string BaseAddress = "http://127.0.0.1:47319/myDataWebService/";

        [Fact]
        public void AnOperationWithoutAValidLicenceAnswersInvalidLicenseFault()
        {
            string host = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "bin", "Debug", "myDataWebService.Host.exe"));
            var start = new ProcessStartInfo("mono", "\"" + host + "\" " + BaseAddress)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                try
                {
                    var errors = process.StandardError.ReadToEndAsync();
                    string line;
                    do
                    {
                        Task<string> read = process.StandardOutput.ReadLineAsync();
                        Assert.True(read.Wait(TimeSpan.FromSeconds(90)), "the service did not start in time");
                        line = read.Result;
                        Assert.True(line != null, "the service stopped: " + (errors.Wait(5000) ? errors.Result : ""));
                    } while (!line.StartsWith("myData web service started"));

                    string response = Call("MyDataService.svc", "GetVersion");

                    Assert.Contains("<InvalidLicenseFault", response);
                    Assert.Contains("myData software licence could not be checked", response);
                }
                finally
                {
                    process.StandardInput.WriteLine();
                    if (!process.WaitForExit(20000)) process.Kill();
                }
            }
        }

        /// <summary>A SOAP call over HTTP; the body of the answer, fault or not.</summary>
        private static string Call(string service, string operation)
        {
            var request = (HttpWebRequest)WebRequest.Create(BaseAddress + service);
            request.Method = "POST";
            request.Timeout = 30000;
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"urn://webservices.cysalix.com/IMyDataService/" + operation + "\"";
            byte[] body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><"
                + operation + " xmlns=\"urn://webservices.cysalix.com\"/></s:Body></s:Envelope>");
            using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            try
            {
                using (var answer = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(answer.GetResponseStream())) return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream())) return reader.ReadToEnd();
            }
        }
    }
}
