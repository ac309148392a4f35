using System.Drawing;
using System.Windows.Forms;
using MyData.Util;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// Shown in place of a photo that cannot be previewed (none, or not an image).
    /// </summary>
    public class PhotoPreviewUnavailable : UserControl
    {
        public PhotoPreviewUnavailable()
        {
            Controls.Add(new Label
            {
                Name = "labelUnavailable",
                Text = "Photo preview unavailable",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = SystemColors.GrayText
            });
        }

        /// <summary>
        /// Centres this control in a parent of the given size.
        /// </summary>
        public void SetCenteredLocation(Size parentSize)
        {
            MDUtilities.SetCenteredLocation(this, parentSize);
        }
    }
}
