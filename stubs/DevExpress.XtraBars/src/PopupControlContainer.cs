// Stand-in for DevExpress.XtraBars.PopupControlContainer: a panel of controls that pops up at a
// screen point (in a drop-down that closes when the user clicks elsewhere) and hides again.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public class PopupControlContainer : PanelControl, IDXDropDownControl
    {
        private ToolStripDropDown dropDown;
        private Control home;

        public PopupControlContainer() { }

        public PopupControlContainer(IContainer container) : this()
        {
            container.Add(this);
        }

        public BarManager Manager { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            home = Parent;
            var size = AutoSize ? GetPreferredSize(Size.Empty) : Size;
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            var host = new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = size };
            dropDown.Items.Add(host);
            dropDown.Closed += delegate { Restore(); };
            Visible = true;
            dropDown.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (dropDown != null) dropDown.Close();
        }

        /// <summary>Puts the container back where it was and hidden once its drop-down closes.</summary>
        private void Restore()
        {
            var closed = dropDown;
            dropDown = null;
            if (closed == null) return;
            closed.Items.Clear();
            Visible = false;
            if (home != null && !home.IsDisposed) home.Controls.Add(this);
            closed.Dispose();
        }

        void IDXDropDownControl.Show(IDXMenuManager manager, Control control, Point location)
        {
            ShowPopup(control.PointToScreen(location));
        }

        void IDXDropDownControl.Hide() { HidePopup(); }

        bool IDXDropDownControl.Visible { get { return dropDown != null && dropDown.Visible; } }
    }
}
