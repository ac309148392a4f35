using System;
using System.Linq;
using System.Xml.Linq;
using Cysalix.Integration.Focus;
using Xunit;

namespace Cysalix.Integration.Tests
{
    public class FocusTests
    {
        /// <summary>
        /// Stand-in of the Focus createCase operation: it numbers the case it receives (and its tasks)
        /// and answers with the case as it now stands.
        /// </summary>
        private static XElement AnswerCreateCase(XElement body, double caseId)
        {
            var call = body.Elements().First();
            var records = body.Elements().Skip(1).ToList();
            records.Single(r => r.Name.LocalName == "CaseRecord").Element("ID").Value = caseId.ToString();
            foreach (var task in records.Where(r => r.Name.LocalName == "TaskRecord"))
                task.Element("caseID").Value = caseId.ToString();
            call.ReplaceWith(new XElement(call.Name.Namespace + "createCaseResponse",
                new XElement("createCaseReturn", new XAttribute("href", (string)call.Element("externalCase").Attribute("href")))));
            return body;
        }

        [Fact]
        public void CaseIsSentWithItsTasksAndBillOfQuantitiesAndComesBackNumbered()
        {
            var calls = 0;
            using (var focus = new SoapStandIn(body => { calls++; return AnswerCreateCase(body, 5001); }))
            {
                var task = new Cysalix.Integration.Focus.Task { ExtTaskID = "WT-1", TaskDesc = "Patch" };
                task.AddBillOfQuantities(new IBillOfQuantityItem[] { new BillOfQuantityItem { ProductID = 7, Quantity = 3, Rate = 25.5, Total = 76.5 } });
                var c = new Case("myData", "WO-42") { CaseDescription = "Pothole", Suburb = "Bay" };
                c.AddTasks(new ITask[] { task });

                var created = new WebServiceManager(focus.Url("focus/services/FocusInterfaceService")).CreateCase(c);

                Assert.Equal(1, calls);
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
