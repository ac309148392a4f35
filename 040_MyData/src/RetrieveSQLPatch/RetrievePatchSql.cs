/*
 * Lists patches from a PatchRunner in a read-only grid and shows the SQL of the focused patch in a
 * read-only rich text box, with SQL keywords colored blue. The constructor builds the runner from
 * a new database connection and the patch list of RequiredPatches. It then fills a data table with
 * one numbered row per entry of the runner's patch dictionary. Focusing a grid row looks the patch
 * up by its description, and setting the text box text fires the keyword-coloring handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Cysalix.Data.Database;
using Unity;
using MyData.Admin.AutoPatches;
using MyData.Components;
using MyData.Components.Component;
using MyData.Components.Patch;
using MyData.Components.Services;
using MyData.ServiceTool.ExportAssociation;
using Cysalix.Common.Util;
using MyData.Components.AssociatedAssets;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.RetrieveSQLPatch
{
    public partial class RetrievePatchSql : Form
    {
        /// <summary>
        /// Created once in the constructor; the focused-row handler needs it to find patches by
        /// description.
        /// </summary>
        private readonly PatchRunner _patchRunner;
        private PatchListViewModel.PatchListDataTable _patchListDataTable;

        public RetrievePatchSql(IDatabaseService databaseService)
        {
            InitializeComponent();

            var requiredPatches = new RequiredPatches(null, null);

            var dbConnection = databaseService.CreateConnection();
            _patchRunner = new PatchRunner(dbConnection, requiredPatches.Patches, "080B50BB-9BAB-40F0-8D72-F09268272108");

            InitDataTable();
        }

        /// <summary>
        /// Row numbers start at 1 and follow the dictionary's enumeration order, so the third entry
        /// becomes the row (3, key, value).
        /// </summary>
        private void InitDataTable()
        {
            int index = 1;
            _patchListDataTable = new PatchListViewModel.PatchListDataTable();

            foreach (var kvp in _patchRunner.ListofPatchesDictionary)
            {
                // Rows.Add fills the table's columns in their declared order, so the number, key
                // and value take the first three columns.
                _patchListDataTable.Rows.Add(index,
                    kvp.Key,
                    kvp.Value);

                index++;
            }

            // Binding the table directly replaces the designer's binding source as the grid's data
            // source.
            gridControlPatches.DataSource = _patchListDataTable;

        }


        /// <summary>
        /// Runs on every text change, including the text set by the focused-row handler, and
        /// recolors each keyword match in the whole text.
        /// </summary>
        private void richTextBoxPatchSql_TextChanged(object sender, EventArgs e)
        {
            //regular expression to find specfic SQL words
            var findWordsRegEx = new Regex("\\b(ALTER|INSERT|SELECT|CREATE|TABLE|USE|IDENTITY|BEGIN|END" +
                                         "|FROM|DECLARE|ELSE|CASE|WHEN|THEN|IF|EXISTS|WHERE|ADD)\\b",
                                         RegexOptions.IgnoreCase);

            

            MatchCollection matches = findWordsRegEx.Matches(richTextBoxPatchSql.Text);// get matches with collection
            // Kept so that the caret can go back to its old place after each match is selected.
            int startIndex = richTextBoxPatchSql.SelectionStart; //Start of selection

            foreach (Match match in matches)
            {
                // Set index and length of selected item 
                int index = match.Index;
                int length = match.Length;

                //Select words
                richTextBoxPatchSql.Select(index, length);

                //Color selected
                richTextBoxPatchSql.SelectionColor = Color.Blue;

                // Reset selection color 
                richTextBoxPatchSql.SelectionStart = startIndex;
                // Collapsing the selection before setting black keeps the blue from carrying on
                // past the match.
                richTextBoxPatchSql.SelectionLength = 0;
                richTextBoxPatchSql.SelectionColor = Color.Black;
            }
        }

        /// <summary>
        /// Negative handles belong to special rows such as the auto-filter row, which have no data
        /// row.
        /// </summary>
        private void gridViewPatches_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Check that the new focused row is valid.
            if (e.FocusedRowHandle < 0) return;

            // Get the selected row in the grid
            var selectedRow = gridViewPatches.GetDataRow(e.FocusedRowHandle);

            var description = selectedRow["desc"].ToString();

            // Find the patch based on its description.
            // This assumes that descriptions are unique
            var patch = _patchRunner.GetPatchByDescription(description);
            // A null lookup result also fails this type test, so a missing patch shows the
            // placeholder text.
            if (patch is SqlPatch)
            {
                // Get beautiful SQL
                richTextBoxPatchSql.Text = ((SqlPatch)patch).GetFormattedSql();
            }
            else
            {
                richTextBoxPatchSql.Text = "{Not a SQL patch}";
            }
        }
    }
}
