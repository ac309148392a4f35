/*
 * Saves a work ticket template through TemplateService for the Bridges category and a type of
 * work, then checks that it is listed only for that category and type. A preventive maintenance
 * item then raises a ticket from the template's data. The second test drives the template
 * configuration form, adding a template and renaming it through the editor dialog that opens from
 * the form. Each dialog handler is registered before the click that opens the dialog.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Template;
using MyData.MyWork.Template.ViewModel;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// A work ticket template saved for a category and kind of work, then a preventive
    /// maintenance ticket raised from it.
    /// </summary>
    public class TemplateTests
    {
        [Fact]
        public void APreventiveMaintenanceTicketIsRaisedFromItsCategorysTemplate()
        {
            using (WorkManagement.Start())
            {
                var service = new TemplateService();
                var template = new MyData.MyWork.Template.ViewModel.Template { TemplateName = "Deck check", AssetCategoryIdentifier = "Bridges" };
                template.WorkTicket.WorkDetails = "Inspect and clean the deck";
                template.AddTemplateType(TemplateType.PreventitiveMaintenance);
                Assert.True(service.CreateTemplate(template));

                // Listing filters on both type and category. The same template is missing for
                // Standard work on Bridges and for PM work on Roads.
                Assert.Empty(service.GetTemplatesByWorkOrderType(TemplateType.Standard, "Bridges"));
                Assert.Empty(service.GetTemplatesByWorkOrderType(TemplateType.PreventitiveMaintenance, "Roads"));
                var listed = service.GetTemplatesByWorkOrderType(TemplateType.PreventitiveMaintenance, "Bridges").Single();
                Assert.Equal("Deck check", listed.TemplateName);

                var manager = new PMProgramMananger();
                var program = manager.CreatePreventativeMaintenanceProgram("Bridges");
                program.Name = "Deck inspection";
                program.DaysInterval = 30;
                var item = manager.AddNewPmItem(program, "Bridges", 7);
                // The ticket is built from the template data fetched by the listed template's ID.
                var ticket = item.CreateNewWorkTicketFromTemplate(service.GetTemplateData(listed.ID));
                manager.Save();

                Assert.Equal("PM", ticket.WorkTicketType);
                Assert.Equal("Inspect and clean the deck", ticket.WorkDetails);
                // The ticket carries the PM type and the template's work details, is raised
                // against the item's asset (Bridges, 7), and becomes the item's current ticket.
                Assert.Equal("Bridges:7", ticket.Asset.AssetCategory + ":" + ticket.Asset.UniqueID);
                Assert.Same(ticket, item.CurrentWorkTicket);
            }
        }
    
        [Fact]
        public void TheTemplateConfigurationAddsAndEditsTemplates()
        {
            using (var work = WorkManagement.Start())
            {
                var service = new TemplateService();
                var bridges = new Bridges(work);
                using (var form = new TemplateConfigurationForm(service, WorkManagement.Register(bridges)))
                {
                    form.Show();
                    // The handler fills in the editor that Add opens and saves it. It runs when
                    // that dialog appears, so it must be registered before Add is clicked.
                    WorkManagement.OnDialog<WorkOrderTemplateForm>(editor =>
                    {
                        editor.Controls.Find("nameTextEdit", true).Single().Text = "Deck check";
                        ((ComboBoxEdit)editor.Controls.Find("assetCategoryComboBoxEdit", true).Single()).SelectedItem = bridges;
                        ((CheckedListBoxControl)editor.Controls.Find("typeCheckedListBoxControl", true).Single()).SetItemChecked((int)TemplateType.Standard, true);
                        WorkManagement.Click(editor, "Save");
                    });
                    WorkManagement.Click(form, "Add...");
                    // Single fails unless the save added exactly one Standard template for
                    // Bridges.
                    var added = service.GetTemplatesByWorkOrderType(TemplateType.Standard, "Bridges").Single();
                    Assert.Equal("Deck check", added.TemplateName);

                    // This handler changes only the name and saves.
                    WorkManagement.OnDialog<WorkOrderTemplateForm>(editor =>
                    {
                        editor.Controls.Find("nameTextEdit", true).Single().Text = "Deck and rail check";
                        WorkManagement.Click(editor, "Save");
                    });
                    WorkManagement.Click(form, "Edit...");
                    // The list still holds a single template, now under the new name, so Edit
                    // changed the existing template rather than adding one.
                    Assert.Equal("Deck and rail check", service.GetTemplateList().Single().TemplateName);
                }
            }
        }
    }
}
