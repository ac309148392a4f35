/*
 * Tests the ESC monthly water and sewer indicators against work items held in a fresh in-memory
 * store for each test. Each test starts work management, builds completed items with
 * CompletedItem, commits them and maps defect names to a report split under a mapping group. It
 * then runs an indicator over a posting year's period range and checks each month's count and the
 * work items behind it. The last test saves mappings through the configuration form and reads them
 * back through a new presenter.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Reports.ESC;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// The ESC monthly water figures of a posting year: work items counted in the month they were
    /// completed, by the defect types mapped to water supply interruptions.
    /// </summary>
    public class EscMonthlyReportTests
    {
        /// <summary>
        /// Builds a work item whose defect name is also written to its field comments, with an
        /// interruption starting three hours before completion. The item is saved into the caller's
        /// unit of work, so the caller must commit it.
        /// </summary>
        private static WorkItem CompletedItem(UnitOfWork unitOfWork, string defectName, DateTime completed)
        {
            var item = new WorkItem(unitOfWork) { FieldComments = defectName };
            item.DefectItem = new InspectionDefectItem(unitOfWork) { DefectName = defectName };
            item.ServiceInterruptionStart = completed.AddHours(-3);
            item.CompleteDate = completed;
            item.Save();
            return item;
        }

        [Fact]
        public void WaterSupplyInterruptionsAreCountedInTheMonthTheirWorkWasCompleted()
        {
            using (WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                CompletedItem(unitOfWork, "Main break", new DateTime(2025, 8, 10));
                CompletedItem(unitOfWork, "Main break", new DateTime(2025, 8, 20));
                CompletedItem(unitOfWork, "Main break", new DateTime(2025, 9, 2));
                // Graffiti has no mapping, so it is left out: August counts 2, not 3.
                CompletedItem(unitOfWork, "Graffiti", new DateTime(2025, 8, 15));
                unitOfWork.CommitChanges();

                // Maps the Main break defect to the Unplanned split; a defect with no mapping is
                // never counted.
                var mappings = new ReportMappingCollection();
                mappings.AddMapping(WaterSupplyDefectTypeMappingInfo.MAPPING_GROUP, new ReportMapping("Unplanned", "Main break"));

                // Posting year 2026 runs from July 2025 (period 1) to June 2026 (period 12).
                var values = new WaterSupplyInterruptionNoIndicator(mappings).Calculate(2026, 1, 3)
                    .Where(v => v.Split == "Unplanned").ToList();
                // Periods 1 to 3 are July to September 2025: July has no item, August has the 10th
                // and 20th, and September has the 2nd.
                Assert.Equal(new[] { "Jul 2025:0", "Aug 2025:2", "Sep 2025:1" },
                    values.Select(v => v.MonthInfo.NameShort + " " + v.MonthInfo.Year + ":" + v.Value));
                // values[1] is August; its details are the items counted there.
                Assert.All(values[1].Details.Cast<WorkItem>(), w => Assert.Equal("Main break", w.DefectItem.DefectName));

                // Without a mapping nothing is counted.
                Assert.All(new WaterSupplyInterruptionNoIndicator(new ReportMappingCollection()).Calculate(2026, 1, 3), v => Assert.Equal(0, v.Value));
            }
        }
    
        [Fact]
        public void PlannedAndUnplannedWaterSupplyInterruptionsCountOnlyTheDefectTypesMappedToThem()
        {
            using (WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                foreach (string defect in new[] { "Main break", "Valve renewal" })
                {
                    var item = CompletedItem(unitOfWork, defect, new DateTime(2025, 8, 10));
                    // Ending the interruption at completion makes it exactly three hours long,
                    // since CompletedItem starts it three hours earlier. The commit below stores
                    // this end with the item.
                    item.ServiceInterruptionEnd = item.CompleteDate;
                }
                unitOfWork.CommitChanges();

                var mappings = new ReportMappingCollection();
                mappings.AddMapping(WaterSupplyDefectTypeMappingInfo.MAPPING_GROUP, new ReportMapping("Planned", "Valve renewal"));
                mappings.AddMapping(WaterSupplyDefectTypeMappingInfo.MAPPING_GROUP, new ReportMapping("Unplanned", "Main break"));

                // Joins the defect names of a value's detail items, so a wrongly included item
                // shows up in the compared string.
                Func<MonthlyPerformanceIndicatorValue, string> defects = v => string.Join(",", v.Details.Cast<WorkItem>().Select(w => w.DefectItem.DefectName));
                Assert.Equal(new[] { "Planned:Valve renewal", "Unplanned:Main break" },
                    new WaterSupplyInterruptionNoIndicator(mappings).Calculate(2026, 2, 2).Select(v => v.Split + ":" + defects(v)));
                // Only values whose indicator name contains " 3 hours" are checked; both
                // three-hour items fall in August.
                Assert.Equal(new[] { "Planned:Valve renewal", "Unplanned:Main break" },
                    new WaterSupplyInterruptionXHoursIndicator(mappings).Calculate(2026, 2, 2)
                        .Where(v => v.IndicatorName.Contains(" 3 hours")).Select(v => v.Split + ":" + defects(v)));
            }
        }

        [Fact]
        public void SewerSpillsCountTheirCustomersWithoutABlockageMapping()
        {
            using (WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                // The item affects four services, so the indicator's August value is 4 rather than
                // an item count of 1.
                CompletedItem(unitOfWork, "Overflow", new DateTime(2025, 8, 10)).NoOfAffectedServices = 4;
                unitOfWork.CommitChanges();

                var mappings = new ReportMappingCollection();
                // The mapping has an empty split, and the August period yields a single value.
                mappings.AddMapping(SewerageSpillsDefectTypeMappingInfo.MAPPING_GROUP, new ReportMapping(string.Empty, "Overflow"));

                var august = new SewerageSupplyCustomerInterruptionsIndicator(mappings).Calculate(2026, 2, 2).Single();
                Assert.Equal(4, august.Value);
                Assert.Equal("Overflow", august.Details.Cast<WorkItem>().Single().DefectItem.DefectName);
            }
        }

        [Fact]
        public void TheMappingConfigurationSavesTheValuesMappedToAReportSplit()
        {
            // The mapping configuration is saved under the shared directory, so each run uses its
            // own new temporary folder.
            string shared = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(shared);
            MyData.Util.MDUtilities.MDPSharedDirPath = shared;
            // Each call makes a new presenter, so it reads the saved configuration rather than the
            // form's state.
            Func<string[]> saved = () =>
            {
                var presenter = new MappingConfigurationPresenter();
                presenter.SelectedMappingInfo = presenter.MappingInfos.OfType<WaterSupplyDefectTypeMappingInfo>().Single();
                presenter.SelectedSplit = "Unplanned";
                return presenter.ExistingMappingValues.Select(m => m.MappingTarget).ToArray();
            };
            using (var form = new MappingConfigurationForm())
            {
                form.Show();
                var infos = (DevExpress.XtraEditors.ListBoxControl)form.Controls.Find("mappingInfoListBoxControl", true).Single();
                infos.SelectedItem = infos.Items.OfType<WaterSupplyDefectTypeMappingInfo>().Single();
                ((DevExpress.XtraEditors.ListBoxControl)form.Controls.Find("splitListBoxControl", true).Single()).SelectedIndex = 1; // Unplanned
                form.Controls.Find("targetValueTextEdit", true).Single().Text = "Main break";
                WorkManagement.Click(form, "Add");
                Assert.Equal(new[] { "Main break" }, saved());

                // After the removal the Unplanned split has no saved values left.
                WorkManagement.Click(form, "Remove");
                Assert.Empty(saved());
            }
        }
    }
}
