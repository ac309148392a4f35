using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using Cysalix.Integration.Focus;
using Xunit;

namespace Cysalix.Integration.Tests
{
    public class FocusTests
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Stand-in of the Focus createCase operation: it numbers the case it receives (and its tasks)
        /// and answers with the case as it now stands.
        /// </summary>
        private static string AnswerCreateCase(string request, double caseId)
        {
            var envelope = XDocument.Parse(request);
            var body = envelope.Root.Element(Soap + "Body");
            var call = body.Elements().First();
            var records = body.Elements().Skip(1).ToList();
            var caseRecord = records.Single(r => r.Name.LocalName == "CaseRecord");
            caseRecord.Element("ID").Value = caseId.ToString();
            foreach (var task in records.Where(r => r.Name.LocalName == "TaskRecord"))
                task.Element("caseID").Value = caseId.ToString();
            call.ReplaceWith(new XElement(call.Name.Namespace + "createCaseResponse",
                new XElement("createCaseReturn", new XAttribute("href", (string)call.Element("externalCase").Attribute("href")))));
            return envelope.ToString();
        }

        [Fact]
        public void CaseIsSentWithItsTasksAndBillOfQuantitiesAndComesBackNumbered()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                var answered = System.Threading.Tasks.Task.Run(() =>
                {
                    var context = server.GetContext();
                    string request;
                    using (var reader = new StreamReader(context.Request.InputStream)) request = reader.ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes(AnswerCreateCase(request, 5001));
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
                var task = new Cysalix.Integration.Focus.Task { ExtTaskID = "WT-1", TaskDesc = "Patch" };
                task.AddBillOfQuantities(new IBillOfQuantityItem[] { new BillOfQuantityItem { ProductID = 7, Quantity = 3, Rate = 25.5, Total = 76.5 } });
                var c = new Case("myData", "WO-42") { CaseDescription = "Pothole", Suburb = "Bay" };
                c.AddTasks(new ITask[] { task });

                var created = new WebServiceManager("http://127.0.0.1:" + port + "/focus/services/FocusInterfaceService").CreateCase(c);

                Assert.True(answered.Wait(TimeSpan.FromSeconds(30)), "the Focus stand-in was not called");
                Assert.Equal(5001, created.ID);
                Assert.Equal(new[] { "myData", "WO-42", "Pothole", "Bay" }, new[] { created.source, created.extCaseID, created.caseDesc, created.addressSuburb });
                var createdTask = Assert.Single(created.tasks);
                Assert.Equal(5001, createdTask.caseID);
                Assert.Equal("WT-1", createdTask.extTaskID);
                var invoiceItem = Assert.Single(createdTask.invoiceItems);
                Assert.Equal(new[] { 7, 3, 25.5, 76.5 }, new[] { invoiceItem.productID, invoiceItem.quantity, invoiceItem.rate, invoiceItem.total });
            }
        }
    }
}
