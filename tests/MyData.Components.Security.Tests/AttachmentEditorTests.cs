/*
 * Exercises the document editor and the photo viewer as shown forms, with every file and folder
 * given a new GUID name in the temp directory. The first test opens a SQLite database with the
 * combo box and documents tables and adds a row through a DataTableManager. It fills in the editor
 * and accepts it, then saves the row. It checks both the copied file and the stored columns,
 * reading the columns back through a fresh manager. The second test writes a 1200 by 800 PNG into
 * a record's folder and opens it in the viewer.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using MyData.Components.Attachments;
using MyData.Components.Attachments.Data;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>
    /// A record's documents in a SQLite database, their files in a folder of the temporary
    /// directory, the editor shown under xvfb.
    /// </summary>
    public class AttachmentEditorTests
    {
        /// <summary>
        /// Find searches nested containers as well; Single throws if the name matches no control or
        /// more than one.
        /// </summary>
        private static System.Windows.Forms.Control find(System.Windows.Forms.Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ADocumentAddedThroughItsEditorIsCopiedIntoTheRecordsFolderAndStoredWithItsDetails()
        {
            DatabaseService database = AccessControlTests.Database(
                ShippedSchema.Table("ComboBoxItems"),
                ShippedSchema.Table("Documents"));
            ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(database);
            string attachments = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-inspection.pdf");
            File.WriteAllText(source, "the inspection report");

            var table = new AttachmentsDataSet.DocumentsDataTable();
            var documents = new DataTableManager(table, database);
            // The condition is never true, so only the table's schema is loaded and AddNew starts
            // from an empty list.
            documents.GetData(new WherePackage("1 = -1"));
            var row = (DataRowView)documents.BindingSource.AddNew();
            // attachments is the root folder and "Road" and "R-1" name the record. The path
            // checked below shows that the file lands in root/Road/R-1.
            using (var editor = new DocumentEditorSingle(row, table.Columns, attachments, "Road", "R-1", source))
            {
                editor.AttachmentFileFilter = new DocumentControlAction();
                editor.Show();
                Application.DoEvents();
                find(editor, "txtDescription").Text = "Annual inspection";
                ((CheckBox)find(editor, "chkRestrictAccess")).Checked = true;
                ((Button)find(editor, "btnOK")).PerformClick();
                Assert.Equal(DialogResult.OK, editor.DialogResult);
            }
            // The parent columns are set after the editor closes. parentID 7 is what the reread
            // filters on.
            row["parentName"] = "Road";
            row["parentID"] = 7;
            // EndEdit commits the row to the table before SaveChanges writes it.
            row.EndEdit();
            documents.SaveChanges();

            string stored = Path.Combine(attachments, "Road", "R-1", Path.GetFileName(source));
            Assert.Equal("the inspection report", File.ReadAllText(stored));
            // A new table and manager, so the asserted values come from the database and not from
            // the row in memory.
            var reread = new DataTableManager(new AttachmentsDataSet.DocumentsDataTable(), database);
            reread.GetData(new WherePackage("parentID = 7"));
            DataRowView saved = Assert.Single(reread.BindingSource.List.Cast<DataRowView>());
            Assert.Equal(Path.GetFileName(source), saved["filename"]);
            Assert.Equal("Annual inspection", saved["description"]);
            Assert.True((bool)saved["restrictaccess"]);
        }

        [Fact]
        public void APhotoOpenedInTheViewerKeepsItsOwnSize()
        {
            string attachments = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The photo is written where the viewer is given to look: the root folder, then
            // "Road", then "R-1".
            Directory.CreateDirectory(Path.Combine(attachments, "Road", "R-1"));
            using (var photo = new System.Drawing.Bitmap(1200, 800))
                photo.Save(Path.Combine(attachments, "Road", "R-1", "deck.png"), System.Drawing.Imaging.ImageFormat.Png);
            var photos = new AttachmentsDataSet.PhotosDataTable();
            // The values follow the photos table's column order. The file name must match the PNG
            // written above.
            photos.Rows.Add(null, "Road", 7, "deck.png", null, null, null, DateTime.Now);

            using (var viewer = new PhotoViewer(new BindingSource(photos, null), attachments, "Road", "R-1"))
            {
                viewer.Show();
                Application.DoEvents();
                // PhotoOriginal must hold the image at its full 1200 by 800, whatever size the
                // viewer displays it at.
                Assert.Equal(new System.Drawing.Size(1200, 800), viewer.PhotoOriginal.Size);
            }
        }
    }
}
