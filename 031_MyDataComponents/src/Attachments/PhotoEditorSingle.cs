using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// Adds a photo to a record or edits one: its file (previewed), category, sub-category and
    /// description.
    /// </summary>
    public class PhotoEditorSingle : AttachmentEditorSingle
    {
        private readonly PictureBox picPreview;

        public PhotoEditorSingle(DataRowView rowView, DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID, string hintPath)
            : base(rowView, dataColumns, attachmentsPath, assetCategoryName, assetID, hintPath)
        {
            Name = "PhotoEditorSingle";
            ClientSize = new Size(460, 440);
            picPreview = new PictureBox { Name = "picPreview", Dock = DockStyle.Fill, Height = 140, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            AddRow("Preview:", picPreview);
            OnFileChanged(FilePath);
        }

        protected override string KindName
        {
            get { return "Photo"; }
        }

        /// <summary>
        /// Shows the file's thumbnail; nothing when there is no file or it is not a picture.
        /// </summary>
        protected override void OnFileChanged(string path)
        {
            if (picPreview == null)
            {
                return;
            }
            Image previous = picPreview.Image;
            picPreview.Image = null;
            if (previous != null)
            {
                previous.Dispose();
            }
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            try
            {
                picPreview.Image = AttachmentUtilities.GetImageThumbnail(path, 240, 140);
            }
            catch (Exception)
            {
                // Not a picture the preview can read: the preview stays empty.
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && picPreview != null && picPreview.Image != null)
            {
                picPreview.Image.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
