/*
 * Covers checklist import and inspections of bridge 7. `Csv` writes a temp file with the import
 * header and the given rows. `ReadRows` parses and checks it, and `ImportRows` stores the rows and
 * returns how many defect items were new. An inspection copies the defect names of its checklist
 * when recorded. The checklist editor's rename keeps a group intact when the name is unchanged.
 */
using System.IO;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;
using MyData.Tests;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// Inspections of an asset against a checklist of defects imported in the checklist editor.
    /// </summary>
    public class InspectionTests
    {
        private static string Csv(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, new[] { "AssetCategory,Checklist,DefectGroup,DefectItem" }.Concat(lines));
            return path;
        }

        [Fact]
        public void AnInspectionRecordsTheDefectsOfItsChecklist()
        {
            using (var work = WorkManagement.Start())
            {
                var rows = ChecklistImportForm.ReadRows(Csv("Bridges,Bridge deck,Deck,Crack", "Bridges,Bridge deck,Deck,Pothole", "Bridges,Bridge deck,Rails,Loose rail"));
                // Three rows give three new defect items under one checklist and two groups.
                Assert.Equal(3, ChecklistImportForm.ImportRows(rows));

                var bridge = MyWorkUtility.GetWorkManagementAsset(new UnitOfWork(), "Bridges", 7);
                Inspection inspection;
                using (var form = MyWorkManager.CreateInspectionDetailForm(bridge))
                {
                    form.Show();
                    var checklists = (ComboBoxEdit)form.Controls.Find("checklistNameComboBoxEdit", true).Single();
                    // The detail form offers only the checklists of the asset's category.
                    Assert.Equal(new[] { "Bridge deck" }, checklists.Properties.Items.Cast<Checklist>().Select(c => c.Name));
                    checklists.SelectedIndex = 0;
                    // Set fills the inspection with every defect of the chosen checklist, and
                    // Apply saves it.
                    WorkManagement.Click(form, "Set");
                    WorkManagement.Click(form, "Apply");
                    // A null criteria returns the first stored inspection, which is the only one
                    // this test made.
                    inspection = new UnitOfWork().FindObject<Inspection>(null);
                }

                Assert.Equal("Bridge deck", inspection.Checklist.Name);
                Assert.Equal(new[] { "Bridges:7" }, inspection.Assets.Select(a => a.Assets.AssetCategory + ":" + a.Assets.UniqueID));
                Assert.Equal(new[] { "Deck/Crack", "Deck/Pothole", "Rails/Loose rail" },
                    inspection.DefectItems.Select(d => d.DefectGroupName + "/" + d.DefectName).OrderBy(n => n));
                Assert.All(inspection.DefectItems, d => Assert.Equal("Bridge deck", d.ChecklistName));
                Assert.False(inspection.IsClosed);
            }
        }

        [Fact]
        public void AnInspectionKeepsTheDefectNamesItWasRecordedWith()
        {
            using (WorkManagement.Start())
            {
                ChecklistImportForm.ImportRows(ChecklistImportForm.ReadRows(Csv("Bridges,Bridge deck,Deck,Crack")));
                var unitOfWork = new UnitOfWork();
                var crack = unitOfWork.FindObject<ChecklistDefectItem>(null);
                var inspection = new Inspection(unitOfWork) { AssetCategory = "Bridges", Checklist = crack.DefectGroup.Checklist };
                // The recorded defect item is created from the checklist item, taking its current
                // name.
                inspection.DefectItems.Add(new InspectionDefectItem(unitOfWork, crack));
                unitOfWork.CommitChanges();

                // Renaming the checklist item later leaves the recorded name unchanged, while
                // `SourceDefectItem` still points at the renamed item.
                crack.Name = "Deep crack";
                unitOfWork.CommitChanges();

                var recorded = new UnitOfWork().GetObjectByKey<Inspection>(inspection.Oid).DefectItems.Single();
                Assert.Equal("Crack", recorded.DefectName);
                Assert.Equal("Deep crack", recorded.SourceDefectItem.Name);
            }
        }

        [Fact]
        public void AChecklistRowWithoutItsDefectIsRefusedAndAnImportTwiceAddsNothingMore()
        {
            using (WorkManagement.Start())
            {
                var error = Assert.Throws<InvalidDataException>(() => ChecklistImportForm.ReadRows(Csv("Bridges,Bridge deck,Deck,Crack", "Bridges,Bridge deck,Deck,")));
                Assert.Contains("Line 3", error.Message);

                var rows = ChecklistImportForm.ReadRows(Csv("Bridges,Bridge deck,Deck,Crack"));
                Assert.Equal(1, ChecklistImportForm.ImportRows(rows));
                // Importing the same rows again finds every item already present and adds none.
                Assert.Equal(0, ChecklistImportForm.ImportRows(rows));
                Assert.Single(new XPCollection<ChecklistDefectItem>(new UnitOfWork()));
            }
        }

        [Fact]
        public void RenamingADefectGroupToItsOwnNameKeepsTheGroupAndItsDefects()
        {
            using (var work = WorkManagement.Start())
            {
                ChecklistImportForm.ImportRows(ChecklistImportForm.ReadRows(Csv("Bridges,Bridge deck,Deck,Crack", "Bridges,Bridge deck,Deck,Pothole")));
                using (var form = new CheckListForm(WorkManagement.Register(new Bridges(work))))
                {
                    form.Show();
                    // The registered handler clicks OK on the name editor when it opens, which
                    // keeps the group's current name.
                    WorkManagement.OnDialog<CheckListNameEditor>(editor => WorkManagement.Click(editor, "OK"));
                    var boxes = MessageBoxes.Capture(() => ((SimpleButton)form.Controls.Find("renameItemOrGroupButton", true).Single()).PerformClick());
                    // Renaming to the same name shows no message box and leaves both defects under
                    // the group.
                    Assert.Empty(boxes);
                }
                var deck = new UnitOfWork().FindObject<DefectGroup>(null);
                Assert.Equal(new[] { "Crack", "Pothole" }, deck.DefectItems.Select(d => d.Name).OrderBy(n => n));
            }
        }
    }
}
