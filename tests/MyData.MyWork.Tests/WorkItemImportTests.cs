/*
 * Drives the work item import end to end. A helper writes the given lines to a CSV file, pairs a
 * CSV source with the work item target and maps each header column onto the work item column of
 * the same name. Each test then transforms, validates or exchanges the data and checks what is
 * saved or flagged. Rows are looked for in the database only after DoObjectDataExchange, which
 * runs after Transform.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Cysalix.DataExchange.Core;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.DataExchange;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// Work items imported from a spreadsheet as the import wizard does it: the sheet's columns
    /// mapped onto the work item's, transformed, then saved.
    /// </summary>
    public class WorkItemImportTests
    {
        /// <summary>The sheet's lines mapped column by column onto the work items.</summary>
        private static TransformationDetails Map(WorkManagement work, params string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(file, lines);
            // The file's path keys the source, and Sheet1 is the name its rows are mapped under,
            // matching the table mapping below.
            var source = new Cysalix.DataExchange.Provider.Csv.ImportFromStrategy(new Dictionary<string, string> { { file, "Sheet1" } });
            var target = new WorkItemImportStrategy(work.Database);
            var transformation = new TransformationDetails(source, target);
            var mapping = transformation.MappingDetails.Map("Sheet1", WorkItemDataContainer.WorkItemTableName);
            // The first line is the header, so its names must match work item field names, since
            // each is mapped to itself.
            foreach (var column in lines[0].Split(',')) mapping.Map(column, column);
            return transformation;
        }

        [Fact]
        public void TheSheetsRowsBecomeNewWorkItems()
        {
            using (var work = WorkManagement.Start())
            {
                // Two rows give two new items; they are read back sorted by scheduled date, so the
                // check does not rest on the order they were inserted.
                var transformation = Map(work, "FieldComments,Cause,ScheduledDate", "Fix rail,Storm,2026-03-02", "Patch deck,Flood,2026-03-09");
                transformation.Transform();
                var import = (WorkItemImportStrategy)transformation.TargetStrategy;
                import.DoObjectDataExchange();

                Assert.Equal(2, import.NewRecordsCount);
                var stored = new XPCollection<WorkItem>(new UnitOfWork()).OrderBy(w => w.ScheduledDate).ToList();
                Assert.Equal(new[] { "Fix rail:Storm:2026-03-02", "Patch deck:Flood:2026-03-09" },
                    stored.Select(w => w.FieldComments + ":" + w.Cause + ":" + w.ScheduledDate.Value.ToString("yyyy-MM-dd")));
            }
        }

        [Fact]
        public void ABadValueIsReportedWithItsRowAndColumn()
        {
            using (var work = WorkManagement.Start())
            {
                var transformation = Map(work, "FieldComments,ScheduledDate", "Fix rail,2026-03-02", "Patch deck,next week");
                // Only the second row's date text fails to parse, so exactly one error is
                // expected; its row is picked out by its FieldComments cell.
                var error = transformation.MappingDetails.Validate().Single();
                Assert.Equal("ScheduledDate", error.Column.FieldName);
                Assert.Equal("Patch deck", error.Row[error.Row.Owner["FieldComments"]]);
                // The wizard transforms nothing while an error stands.
                Assert.Throws<ArgumentException>(() => transformation.Transform());
                Assert.Empty(new XPCollection<WorkItem>(new UnitOfWork()));
            }
        }

        [Fact]
        public void AnInspectionIdOnARowWithoutAWorkTicketIsReportedAsInvalid()
        {
            using (var work = WorkManagement.Start())
            {
                // The item carries the error on its InspectionID property after Transform alone,
                // with no exchange run.
                var transformation = Map(work, "FieldComments,InspectionID", "Fix rail,3");
                transformation.Transform();
                var item = ((WorkItemImportStrategy)transformation.TargetStrategy).ImportedWorkItems.Single();
                Assert.Equal("Invalid Inspection ID value", ((IDataErrorInfo)item)["InspectionID"]);
            }
        }
    }
}
