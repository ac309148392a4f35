using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.MyWork.DataExchange.SmpConfig;
using MyData.MyWork.DataExchange.SmpConfig.DataStore.V1;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Template;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>The work-management configuration of a category exported to a file.</summary>
    public class SmpConfigTests
    {
        [Fact]
        public void TheExportWritesTheCategorysActivitiesAndTemplatesToTheFile()
        {
            using (var work = WorkManagement.Start())
            {
                var unitOfWork = new UnitOfWork();
                new WorkActivity(unitOfWork) { AssetCategory = "Bridges", WorkActivityName = "Deck repair" }.Save();
                new WorkActivity(unitOfWork) { AssetCategory = "Roads", WorkActivityName = "Resealing" }.Save();
                unitOfWork.CommitChanges();
                var template = new MyData.MyWork.Template.ViewModel.Template { TemplateName = "Deck check", AssetCategoryIdentifier = "Bridges" };
                template.AddTemplateType(TemplateType.Standard);
                new TemplateService().CreateTemplate(template);

                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
                var bridges = new Bridges(work);
                using (var form = new SmpConfigExportForm(WorkManagement.Register(bridges)))
                {
                    form.Show();
                    ((ComboBoxEdit)form.Controls.Find("assetCategoryComboBoxEdit", true).Single()).SelectedItem = bridges;
                    form.Controls.Find("fileTextEdit", true).Single().Text = file;
                    WorkManagement.Click(form, "Export");
                    Assert.Contains("Work Ticket Template: exported", form.Controls.Find("resultMemoEdit", true).Single().Text);
                }

                SmpConfigDataStore store;
                using (var reader = File.OpenText(file)) store = (SmpConfigDataStore)new XmlSerializer(typeof(SmpConfigDataStore)).Deserialize(reader);
                Assert.Equal(new[] { "Deck repair" }, store.WorkActivities.Select(a => a.WorkActivityName));
                Assert.Equal(new[] { "Deck check" }, store.WorkTicketTemplates.Select(t => t.TemplateName));
            }
        }
    }
}
