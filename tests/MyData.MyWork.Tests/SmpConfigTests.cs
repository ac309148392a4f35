/*
 * Exports a category's work-management configuration to an XML file and imports it into another
 * store. The export test goes through the export form and reads the file back with XmlSerializer
 * to check that only the chosen category's activities and templates were written. The import test
 * builds linked objects, exports them with the helper, and switches XpoDefault.DataLayer to a new
 * empty in-memory store. It then imports through the form, checks that the links come back
 * pointing at single shared objects, and imports again to see everything ignored.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Cysalix.Data.ComboBox.Data;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors;
using MyData.MyWork.DataExchange.SmpConfig;
using MyData.MyWork.DataExchange.SmpConfig.DataStore.V1;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using MyData.MyWork.Template;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>The work-management configuration of a category exported to a file, and imported from it.</summary>
    public class SmpConfigTests
    {
        [Fact]
        public void TheExportWritesTheCategorysActivitiesAndTemplatesToTheFile()
        {
            using (var work = WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                new WorkActivity(unitOfWork) { AssetCategory = "Bridges", WorkActivityName = "Deck repair" }.Save();
                // The Roads activity must stay out of a Bridges export, which the assertion on the
                // file's activities checks.
                new WorkActivity(unitOfWork) { AssetCategory = "Roads", WorkActivityName = "Resealing" }.Save();
                unitOfWork.CommitChanges();
                var template = new MyData.MyWork.Template.ViewModel.Template { TemplateName = "Deck check", AssetCategoryIdentifier = "Bridges" };
                template.AddTemplateType(TemplateType.Standard);
                new TemplateService().CreateTemplate(template);

                // A GUID file name in the temp folder keeps runs from writing over each other's
                // files.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
                var bridges = new Bridges(work);
                using (var form = new SmpConfigExportForm(WorkManagement.Register(bridges)))
                {
                    form.Show();
                    ((ComboBoxEdit)form.Controls.Find("assetCategoryComboBoxEdit", true).Single()).SelectedItem = bridges;
                    form.Controls.Find("fileTextEdit", true).Single().Text = file;
                    WorkManagement.Click(form, "Export");
                    // The result memo reports each kind of data, and the template line shows the
                    // template export ran.
                    Assert.Contains("Work Ticket Template: exported", form.Controls.Find("resultMemoEdit", true).Single().Text);
                }

                SmpConfigDataStore store;
                // The file is read back with the same serialiser type the export uses, so these
                // checks see only what the file holds.
                using (var reader = File.OpenText(file)) store = (SmpConfigDataStore)new XmlSerializer(typeof(SmpConfigDataStore)).Deserialize(reader);
                Assert.Equal(new[] { "Deck repair" }, store.WorkActivities.Select(a => a.WorkActivityName));
                Assert.Equal(new[] { "Deck check" }, store.WorkTicketTemplates.Select(t => t.TemplateName));
            }
        }

        [Fact]
        public void TheImportCreatesWhatTheStoreLacksAndIgnoresWhatItHolds()
        {
            using (var work = WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                var activity = new WorkActivity(unitOfWork) { AssetCategory = "Bridges", WorkActivityName = "Deck repair" };
                var checklist = new Checklist(unitOfWork, "Deck inspection") { AssetCategory = "Bridges" };
                var group = new DefectGroup(unitOfWork) { Name = "Deck" };
                checklist.DefectGroups.Add(group);
                var crack = new ChecklistDefectItem(unitOfWork) { Name = "Crack" };
                group.DefectItems.Add(crack);
                // The crack's planning activity and the program's default activity below are the
                // same object, so the import must link both to one activity.
                crack.PlanningWorkActivites.Add(activity);
                // The response time ties the crack defect to the priority factor "Urgent" and 2
                // days.
                new ServiceLevelResponseTime(unitOfWork) { AssetCategory = "Bridges", DefectItem = crack, LocalPriorityFactor = "Urgent", Days = 2 };
                new PreventativeMaintenanceProgram(unitOfWork) { AssetCategory = "Bridges", Name = "Annual deck check", DefaultWorkActivity = activity };
                unitOfWork.CommitChanges();
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
                var export = new SmpConfigExportHelper();
                // Each Transform call adds one kind of Bridges data to the helper, and nothing is
                // written until OnComplete writes the file.
                export.TransformWorkActivity("Bridges");
                export.TransformChecklist("Bridges", true);
                export.TransformPmScheduler("Bridges");
                export.TransformResponseTime("Bridges");
                export.OnComplete(file);

                // Another database, empty.
                XpoDefault.DataLayer = XpoDefault.GetDataLayer("XpoProvider=InMemoryDataStore;Data Source=" + Guid.NewGuid().ToString("N"),
                    AutoCreateOption.DatabaseAndSchema);
                // A parameterless UnitOfWork uses XpoDefault.DataLayer, so from here on the form
                // and the reads below work against the new empty store.
                using (var form = new SmpConfigImportForm())
                {
                    form.Show();
                    form.Controls.Find("fileTextEdit", true).Single().Text = file;
                    WorkManagement.Click(form, "Import");
                    Assert.Contains("Response Time: 1 imported, 0 ignored", form.Controls.Find("resultMemoEdit", true).Single().Text);
                }
                var imported = new UnitOfWork();
                var responseTime = new XPCollection<ServiceLevelResponseTime>(imported).Single();
                Assert.Equal("Crack", responseTime.DefectItem.Name);
                // The defect item comes back with its name and its planning activity linked.
                Assert.Equal("Deck repair", responseTime.DefectItem.PlanningWorkActivites.Cast<WorkActivity>().Single().WorkActivityName);
                Assert.Equal("Deck repair", new XPCollection<PreventativeMaintenanceProgram>(imported).Single().DefaultWorkActivity.WorkActivityName);
                // Exactly one activity exists after the import, so the response time's defect and
                // the program share it.
                Assert.Single(new XPCollection<WorkActivity>(imported));
                // The import also adds "Urgent" to the work item priority factor list.
                Assert.NotNull(ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(
                    new ComboBoxCollectionIdentifier("WorkItem", "localPriorityFactorMDCB", true))["Urgent"]);

                // The second import of the same file finds every object already present and lists
                // each one under IgnoredData instead of creating it.
                var again = new SmpConfigImportHelper().Import(file);
                Assert.Equal(new[] { "Deck repair" }, again.IgnoredData.WorkActivities.Select(a => a.WorkActivityName));
                Assert.Equal(new[] { "Deck inspection" }, again.IgnoredData.Checklists.Select(c => c.Name));
                Assert.Equal(new[] { "Annual deck check" }, again.IgnoredData.PmPrograms.Select(p => p.Name));
                Assert.Single(again.IgnoredData.ServiceLevelResponseTimes);
                // The activity count stays at one, so the repeat import duplicated nothing.
                Assert.Single(new XPCollection<WorkActivity>(new UnitOfWork()));
            }
        }
    }
}
