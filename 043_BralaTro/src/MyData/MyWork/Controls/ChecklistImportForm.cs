/*
 * Previews and imports checklists from a CSV file. OpenFile reads the file through ReadRows into
 * _rows and shows it. Import passes _rows to ImportRows, which finds or creates each row's
 * checklist, defect group and item in one unit of work and commits once. ReadRows and ImportRows
 * are static and use no form state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Imports checklists from a comma-separated file of asset category, checklist, defect group
    /// and defect item (a heading line first): the checklists, groups and items it names that do
    /// not exist yet are added.
    /// </summary>
    public class ChecklistImportForm : XtraForm
    {
        private static readonly string[] Columns = { "AssetCategory", "Checklist", "DefectGroup", "DefectItem" };
        private readonly GridView previewGridView;
        /// <summary>
        /// The last file read successfully; null until then, and kept when a later file fails to
        /// read.
        /// </summary>
        private DataTable _rows;

        public ChecklistImportForm()
        {
            Text = "Import Checklists";
            ClientSize = new System.Drawing.Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            previewGridView = ListGridHelper.AddGrid(this, "preview", false, 0, Columns);
            ListGridHelper.AddButtons(this, ListGridHelper.Button("Close", (sender, e) => Close()),
                ListGridHelper.Button("Import", (sender, e) => Import()), ListGridHelper.Button("Open File...", (sender, e) => OpenFile()));
        }

        private void OpenFile()
        {
            using (var dialog = new OpenFileDialog { Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    _rows = ReadRows(dialog.FileName);
                    previewGridView.GridControl.DataSource = _rows;
                }
                catch (Exception ex)
                {
                    // A refused file shows the message and leaves the previous preview and rows in
                    // place.
                    XtraMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The rows of the file after its heading line; a row without all four values is refused.
        /// </summary>
        internal static DataTable ReadRows(string path)
        {
            var table = new DataTable("Checklist");
            foreach (string column in Columns) table.Columns.Add(column, typeof(string));
            int lineNumber = 0;
            foreach (string line in File.ReadAllLines(path).Skip(1))
            {
                lineNumber++;
                if (string.IsNullOrWhiteSpace(line)) continue;
                // Splits on every comma, then trims spaces and quotes from each value's ends, so `
                // "Bridges" ` gives Bridges.
                string[] values = line.Split(',').Select(v => v.Trim().Trim('"').Trim()).ToArray();
                // The first bad row refuses the whole file; values beyond the fourth are ignored.
                if (values.Length < Columns.Length || values.Take(Columns.Length).Any(string.IsNullOrEmpty))
                {
                    throw new InvalidDataException(string.Format("Line {0} needs an asset category, checklist, defect group and defect item.", lineNumber + 1));
                }
                table.Rows.Add(values.Take(Columns.Length).Cast<object>().ToArray());
            }
            return table;
        }

        /// <summary>
        /// Adds what the rows name and does not exist yet; the number of defect items added.
        /// </summary>
        internal static int ImportRows(DataTable rows)
        {
            int added = 0;
            using (var unitOfWork = new UnitOfWork())
            {
                foreach (DataRow row in rows.Rows)
                {
                    string category = (string)row["AssetCategory"], checklistName = (string)row["Checklist"];
                    // InTransaction also finds checklists that earlier rows of this import created
                    // before the commit, so rows that repeat a category and checklist share one
                    // checklist.
                    var checklist = unitOfWork.FindObject<Checklist>(PersistentCriteriaEvaluationBehavior.InTransaction,
                        CriteriaOperator.Parse("AssetCategory = ? AND Name = ?", category, checklistName))
                        ?? new Checklist(unitOfWork, checklistName) { AssetCategory = category };
                    // Groups are matched by exact name within the checklist. A new group is always
                    // followed by a new item, so it is never left empty.
                    var group = checklist.DefectGroups.FirstOrDefault(g => g.Name == (string)row["DefectGroup"]);
                    if (group == null)
                    {
                        group = new DefectGroup(unitOfWork) { Name = (string)row["DefectGroup"] };
                        checklist.DefectGroups.Add(group);
                    }
                    // An item already in the group, or added by an earlier row, is skipped and not
                    // counted. For example, two rows with the same category, checklist and group
                    // but different items give one checklist, one group and a count of 2.
                    if (group.DefectItems.Any(i => i.Name == (string)row["DefectItem"])) continue;
                    group.DefectItems.Add(new ChecklistDefectItem(unitOfWork) { Name = (string)row["DefectItem"] });
                    added++;
                }
                // Nothing is saved before this single commit; an exception from any row leaves the
                // whole import unsaved.
                unitOfWork.CommitChanges();
            }
            return added;
        }

        private void Import()
        {
            // Does nothing until a file has been read. Importing the same rows again adds no items
            // and reports 0.
            if (_rows == null) return;
            int added = ImportRows(_rows);
            XtraMessageBox.Show(this, string.Format("{0} defect item(s) imported.", added), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
