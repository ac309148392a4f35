using System.ComponentModel;

namespace MyData.Components.AssetRegister.Archive
{
    /// <summary>
    /// A long archiving run over categories (such as the archive before revaluation) with the
    /// progress dialog it reports to; the messages and progress go to the dialog when there is one.
    /// </summary>
    public class CategoryProcessPackage : ICategoryProgressPackage
    {
        public BackgroundWorker WorkerThread { get; set; }

        public CategoryProgressDialog CategoryProgressDialog { get; set; }

        public void UpdateCategoryMessage(string categoryName, string message)
        {
            if (CategoryProgressDialog != null)
                CategoryProgressDialog.SetCategoryMessage(categoryName, message, null);
        }

        public void UpdateCategoryMessage(string categoryName, string message, CategoryProgressStatus status)
        {
            if (CategoryProgressDialog != null)
                CategoryProgressDialog.SetCategoryMessage(categoryName, message, status);
        }

        public void UpdateProgressBarPostition(int posistion)
        {
            if (CategoryProgressDialog != null)
                CategoryProgressDialog.ProgressPosition = posistion;
        }

        public void SetProgressBarMax(int total)
        {
            if (CategoryProgressDialog != null)
                CategoryProgressDialog.ProgressMaximum = total;
        }

        public void ReleaseResources()
        {
            if (WorkerThread != null)
                WorkerThread.Dispose();
            if (CategoryProgressDialog != null)
                CategoryProgressDialog.Dispose();
            WorkerThread = null;
            CategoryProgressDialog = null;
        }
    }
}
