/*
 * Lays out a panel's child controls so that each visible child is centred in the panel's display
 * area. Every CenteringPanel shares one lazily created CenteringLayout held in a static field. A
 * first pass over all children clears their margins and padding. It also sets the container's
 * minimum size to the largest child width and height. A second pass sizes auto-sized visible
 * children and positions them.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Cysalix.Common.ApplicationCustomization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using MyData.Util;

namespace MyData.Controls
{
    public class CenteringPanel : XtraPanel
    {
        /// <summary>
        /// Static, so it is shared by every CenteringPanel instance.
        /// </summary>
        private static CenteringLayout _layoutEngine;

        public override LayoutEngine LayoutEngine
        {
            get { return _layoutEngine ?? (_layoutEngine = new CenteringLayout()); }
        }
    }

    public class CenteringLayout : LayoutEngine
    {
        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            Control parentContainer = container as Control;

            int minWidth = 0;
            int minHeight = 0;
            // Invisible children count here too, so a hidden child can still raise the container's
            // minimum size.
            foreach (Control c in parentContainer.Controls)
            {
                c.Margin = new Padding(0);
                c.Padding = new Padding(0);

                if (c.DisplayRectangle.Width > minWidth)
                {
                    minWidth = c.DisplayRectangle.Width;
                }

                if (c.DisplayRectangle.Height > minHeight)
                                    minHeight = c.DisplayRectangle.Height;
                                
            }

            parentContainer.MinimumSize = new Size(minWidth, minHeight);

            Rectangle paddedArea = parentContainer.DisplayRectangle;
            Point drawingPoint = paddedArea.Location;
            // drawingPoint is not reset per child. A child that does not fit in one dimension
            // keeps the previous child's coordinate for it, or the area's edge for the first
            // child.
            foreach (Control c in parentContainer.Controls)
            {
                if (c.Visible)
                {
                    if (c.AutoSize)
                    {
                        c.Size = c.GetPreferredSize(paddedArea.Size);

                    }

                    int paddingWidth = paddedArea.Width - c.DisplayRectangle.Width;
                    if (paddingWidth > 0)
                    {
                        // Example: a 200 by 100 area at (0,0) holding a 50 by 20 child gives X =
                        // 75 and, below, Y = 40.
                        drawingPoint.X = paddedArea.X + paddingWidth / 2;
                    }

                    int paddingHeight = paddedArea.Height - c.DisplayRectangle.Height;
                    if (paddingHeight > 0)
                    {
                        drawingPoint.Y = paddedArea.Y + paddingHeight / 2;
                    }

                    c.Location = drawingPoint;
                }
            }

            // False tells the parent container that it does not need to perform layout again.
            return false;
        }
    }
}
