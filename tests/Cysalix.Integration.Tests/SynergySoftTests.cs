using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Cysalix.Integration.SynergySoft;
using Xunit;

namespace Cysalix.Integration.Tests
{
    public class SynergySoftTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "synergysoft-" + Guid.NewGuid().ToString("N"));

        public SynergySoftTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ExpenditureCsvIsParsedIntoRecordsPastItsHeader()
        {
            var file = Path.Combine(folder, "expenditure.csv");
            File.WriteAllLines(file, new[] { "Item,Type,Cost,Completed", "17,Reseal,1234.5,03/02/2020", ",Patch,,", "18,Kerb,99,31/12/2021" });

            var records = DataExchange.ImportExpenditure(file);

            Assert.Equal(new[] { 17, 0, 18 }, records.Select(r => r.ItemNumber));
            Assert.Equal(new[] { "Reseal", "Patch", "Kerb" }, records.Select(r => r.Type));
            Assert.Equal(new[] { 1234.5, 0.0, 99 }, records.Select(r => r.ActualCost));
            Assert.Equal(new DateTime?[] { new DateTime(2020, 2, 3), null, new DateTime(2021, 12, 31) }, records.Select(r => r.CompletedDate));
            Assert.Throws<ArgumentException>(() => DataExchange.ImportExpenditure(""));
        }

        [Fact]
        public void CapitalBudgetIsWrittenAsCsvUnderItsHeader()
        {
            var file = Path.Combine(folder, "budget.csv");

            DataExchange.ExportCapitalBudget(file, new[] { new CapitalBudget("A-17", "Main St, east", "S1", "P01", "Reseal program", "T1", "Reseal", 1500.25) });

            Assert.Equal(new[]
            {
                "Asset ID,Asset Name,Segment,Program Code,Program Name,Predicted Treatment,Treatment Name,Predicted Cost ($)",
                "A-17,\"Main St, east\",S1,P01,Reseal program,T1,Reseal,1500.25"
            }, File.ReadAllLines(file));
            Assert.Throws<ArgumentNullException>(() => DataExchange.ExportCapitalBudget(file, null));
        }

        [Fact]
        public void CapitalWorkIsWrittenAsTreatmentsXml()
        {
            var file = Path.Combine(folder, "capitalwork.xml");
            var treatment = new TreatmentsTreatment { AssetId = "A-17", TreatmentId = "3", AssetName = "Main St", TreatmentName = "Reseal", Type = "Seal", Date = new DateTime(2021, 7, 1), ProgramCode = "12", ProgramName = "Reseal program", PredictedCost = 1500.25 };

            DataExchange.ExportCapitalWork(file, new Treatments { Treatment = new[] { treatment } });

            XNamespace ns = "http://www.cysalix.com";
            var written = XDocument.Load(file).Root;
            Assert.Equal(ns + "Treatments", written.Name);
            var element = Assert.Single(written.Elements(ns + "Treatment"));
            Assert.Equal("A-17", (string)element.Attribute("AssetId"));
            Assert.Equal("3", (string)element.Attribute("TreatmentId"));
            Assert.Equal("2021-07-01", (string)element.Attribute("Date"));
            Assert.Equal("1500.25", (string)element.Attribute("PredictedCost"));
            Assert.Throws<ArgumentException>(() => DataExchange.ExportCapitalWork(null, new Treatments()));
        }

        [Fact]
        public void WorkOrderIsWrittenAsXmlWithItsItemsAndBillOfQuantities()
        {
            var file = Path.Combine(folder, "workorder.xml");
            var order = new WorkOrdersWorkOrder
            {
                AssetId = "A-17", WorkOrderNo = "42", AssetName = "Main St", DateRaised = new DateTime(2021, 7, 1),
                WorkItems = new[]
                {
                    new WorkOrdersWorkOrderWorkItem
                    {
                        WorkItemNo = "1", WorkInstructions = "Patch the seal", ScheduledDate = new DateTime(2021, 7, 5),
                        BoqItems = new[] { new WorkOrdersWorkOrderWorkItemBoqEntry { BoqItemCode = "PATCH", BillOfQuantityQuantity = 3, BillOfQuantityUnitRate = 25.5 } }
                    }
                }
            };

            DataExchange.ExportWorkOrder(file, new WorkOrders { WorkOrder = new[] { order } });

            XNamespace ns = "http://www.assetregister.example";
            var written = Assert.Single(XDocument.Load(file).Root.Elements(ns + "WorkOrder"));
            Assert.Equal("42", (string)written.Attribute("WorkOrderNo"));
            Assert.Equal("2021-07-01", (string)written.Attribute("DateRaised"));
            var item = written.Element(ns + "WorkItems").Element(ns + "WorkItem");
            Assert.Equal("Patch the seal", (string)item.Element(ns + "WorkInstructions"));
            Assert.Equal("2021-07-05", (string)item.Attribute("ScheduledDate"));
            var entry = item.Element(ns + "BoqItems").Element(ns + "BoqEntry");
            Assert.Equal("PATCH", (string)entry.Attribute("BoqItemCode"));
            Assert.Equal("25.5", (string)entry.Attribute("BillOfQuantityUnitRate"));
        }
    }
}
