/*
 * Drives the combination editor and checks what it saves and how a saved combination resolves
 * results. Each test gets its own empty SQLite file, set as both the combination store and the XPO
 * default, and stored reads every combination back. fillEditor enters one description, one
 * parameter named Condition and one state Good with a chosen result, so the two tests differ only
 * in whether that result is empty. The first test saves through the select form's Add and the
 * editor's OK; the second opens the editor alone and expects validation to keep it open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Combinations;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.Controls.Combinations.Views.EditCombination;
using Cysalix.Controls.Combinations.Views.SelectCombination;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
using DevExpress.XtraEditors;
using Xunit;

namespace MyData.Tests
{
    public class CombinationTests
    {
        public CombinationTests()
        {
            // SQLite (Mono's provider) where SQL Server would be
            var connection = new DatabaseService("Data Source=" + System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".db")) { ProviderType = "Mono.Data.Sqlite" }.CreateConnection();
            CombinationManager.ConfigDataStore(connection, true);
            XpoUtilities.SetDefaultConfig(connection);
        }

        private static List<ICombination> stored()
        {
            var manager = CombinationManager.CombinationEntityManager;
            using (var persistenceManager = manager.EntityFactory.CreatePersistenceManager())
            {
                // ToList runs inside the using block, so the objects are fetched before the
                // persistence manager is disposed.
                return manager.GetObjects<ICombination>(persistenceManager).ToList();
            }
        }

        /// <summary>In the open combination editor: a description, one parameter and one state.</summary>
        private static void fillEditor(string result)
        {
            // Single throws unless exactly one editor is open.
            var editor = Application.OpenForms.OfType<EditCombinationForm>().Single();
            Ui.Find<TextEdit>(editor, "descriptionTB").Text = "Road condition";
            // Typed before Add parameter is clicked; the state lookups later use this same name,
            // Condition.
            Ui.Find<TextEdit>(editor, "parameterNameTB").Text = "Condition";
            Ui.Button(editor, "Add parameter").PerformClick();
            Ui.Button(editor, "Add state").PerformClick();
            var grid = Ui.Find<DataGridView>(editor, "statesGrid");
            // Row 0 is the state row that Add state created; cell 0 holds the value Good that a
            // lookup matches against.
            grid.Rows[0].Cells[0].Value = "Good";
            grid.Rows[0].Cells["Result"].Value = result;
        }

        [Fact]
        public void CombinationSavedInTheEditorIsFoundAgain()
        {
            Ui.WhileShown(CombinationManager.EditCombinations, () =>
            {
                var select = Application.OpenForms.OfType<SelectCombinationForm>().Single();
                Ui.WhileShown(() => Ui.Button(select, "Add").PerformClick(), () =>
                {
                    fillEditor("1");
                    Ui.Button(Application.OpenForms.OfType<EditCombinationForm>().Single(), "OK").PerformClick();
                });
                var list = Ui.Find<ListBox>(select, "combinationsList");
                // The new combination is already listed in the select form once the editor has
                // closed.
                Assert.Equal("Road condition", ((ICombination)list.Items[0]).Description);
            });

            var combination = Assert.Single(stored());
            Assert.Equal("Road condition", combination.Description);
            // Condition = Good gives back the stored result "1"; an unlisted state such as Poor
            // gives null rather than throwing.
            Assert.Equal("1", combination.GetCombinationResult(new Dictionary<string, string> { { "Condition", "Good" } }));
            Assert.Null(combination.GetCombinationResult(new Dictionary<string, string> { { "Condition", "Poor" } }));
            // the states are looked up only with exactly the parameters of the combination
            Assert.Null(combination.GetCombinationResult(new Dictionary<string, string> { { "Condition", "Good" }, { "Age", "10" } }));
        }

        [Fact]
        public void EditorRefusesAStateWithoutResultAndSavesNothing()
        {
            using (var editor = new EditCombinationForm())
            {
                editor.DataObjectID = null;
                Ui.WhileShown(() => editor.ShowDialog(), () =>
                {
                    // The empty result is the only difference from the saving test, so it alone
                    // makes the form invalid.
                    fillEditor(string.Empty);
                    var boxes = MessageBoxes.Capture(() => Ui.Button(editor, "OK").PerformClick());
                    Assert.Equal("Please fix the errors", Assert.Single(boxes).Key);
                    // The editor is still visible after OK, so the invalid state was not accepted.
                    Assert.True(editor.Visible);
                });
            }
            // Checked after the dialog is disposed: nothing reached the database.
            Assert.Empty(stored());
        }
    }
}
