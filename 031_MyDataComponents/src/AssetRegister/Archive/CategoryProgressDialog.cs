/*
 * Shows the progress of an archiving run as a grid with one row per category, keyed by the
 * category name, and a progress bar along the bottom. Callers set ProgressMaximum before they move
 * ProgressPosition, and call SetCategoryMessage whenever a category's message or status changes.
 */
using System.Windows.Forms;

namespace MyData.Components.AssetRegister.Archive
{
    /// <summary>
    /// The dialog a long archiving run (see ICategoryProgressPackage) reports to: a line a category
    /// with its message and status, and a bar of the assets done out of all.
    /// </summary>
    public class CategoryProgressDialog : Form
    {
        private readonly ListView categoriesList;
        private readonly ProgressBar progressBar;

        public CategoryProgressDialog()
        {
            categoriesList = new ListView { Dock = DockStyle.Fill, View = View.Details, Name = "categoriesList" };
            categoriesList.Columns.Add("Category", 150);
            categoriesList.Columns.Add("Message", 250);
            categoriesList.Columns.Add("Status", 90);
            progressBar = new ProgressBar { Dock = DockStyle.Bottom, Name = "progressBar" };
            Controls.Add(categoriesList);
            Controls.Add(progressBar);
            Text = "Archiving";
            StartPosition = FormStartPosition.CenterParent;
        }

        public void SetCategoryMessage(string categoryName, string message, CategoryProgressStatus? status)
        {
            // The row's key is the category name, so a repeated name updates the existing row
            // rather than adding a second one. A new item starts with only its text cell, so blank
            // cells are padded in to make room for the message and status columns.
            var item = categoriesList.Items[categoryName] ?? categoriesList.Items.Add(categoryName, categoryName, -1);
            while (item.SubItems.Count < 3) item.SubItems.Add(string.Empty);
            item.SubItems[1].Text = message;
            // A null status leaves the last status shown unchanged.
            if (status.HasValue) item.SubItems[2].Text = status.Value.ToString();
        }

        public int ProgressMaximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public int ProgressPosition
        {
            get { return progressBar.Value; }
            // The bar throws if the value lies outside its minimum and ProgressMaximum, so set the
            // maximum first.
            set { progressBar.Value = value; }
        }
    }
}
