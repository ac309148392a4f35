using System.Drawing;
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// The photo viewer's canvas: draws its photo centred when it fits, else from the scroll
    /// position (the viewer sizes the photo and the scroll area).
    /// </summary>
    public class PhotoViewerPanel : Panel
    {
        private Image photo;

        public PhotoViewerPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Image Photo
        {
            get { return photo; }
            set
            {
                photo = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Whether the photo has been fitted to the panel (so it is never scrolled).
        /// </summary>
        public bool IsPhotoFitBest { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (photo == null)
            {
                return;
            }
            int x = photo.Width < ClientSize.Width ? (ClientSize.Width - photo.Width) / 2 : AutoScrollPosition.X;
            int y = photo.Height < ClientSize.Height ? (ClientSize.Height - photo.Height) / 2 : AutoScrollPosition.Y;
            e.Graphics.DrawImage(photo, x, y, photo.Width, photo.Height);
        }
    }
}
