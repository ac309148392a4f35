// Stand-in for DevExpress.XtraBars.BarManager, Bar and BarDockControl: each bar becomes a tool
// strip (the main menu a menu strip, the status bar a status strip) with an item per link, placed
// in the bar dock control of its side of the form (or docked on the form when there is none).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [Flags]
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    /// <summary>
    /// Build reads none of these options. A MultiLine or UseWholeRow bar is laid out like any other
    /// here, unlike in DevExpress.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public Bar()
        {
            LinksPersistInfo = new LinksInfo(() => { if (Manager != null) Manager.Build(); });
        }

        internal BarManager Manager { get; set; }
        internal ToolStrip Strip { get; set; }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; private set; }
    }

    /// <summary>The strip of a form's edge where the bars docked on that side are shown.</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Panel
    {
        internal void Fit()
        {
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int extent = 0;
            foreach (Control strip in Controls)
                extent += vertical ? strip.Width : strip.Height;
            if (vertical) Width = extent;
            else Height = extent;
        }
    }

    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        private int initCount;
        private Control form;

        public BarManager() { }

        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public BarCollection Bars { get; } = new BarCollection();
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
        public BarManagerItems Items { get; } = new BarManagerItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public Control Form
        {
            get { return form; }
            set { form = value; Build(); }
        }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0) initCount--;
            Build();
        }

        /// <summary>Builds every bar's strip from its links and docks it.</summary>
        internal void Build()
        {
            if (initCount > 0 || form == null) return;
            foreach (var item in Items) item.Manager = this;
            foreach (var bar in Bars)
            {
                bar.Manager = this;
                if (bar.Strip == null)
                {
                    bar.Strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                    bar.Strip.GripStyle = ToolStripGripStyle.Hidden;
                    bar.Strip.Text = bar.Text;
                }
                var strip = bar.Strip;
                strip.SuspendLayout();
                foreach (ToolStripItem old in new System.Collections.ArrayList(strip.Items)) old.Dispose();
                strip.Items.Clear();
                bar.LinksPersistInfo.Fill(strip.Items, strip is MenuStrip);
                // Only Bottom, Left and Right keep their side. None and Standalone bars are docked
                // at the top here, whereas DevExpress floats a None bar at FloatLocation and shows
                // a Standalone one in its own dock control. DockRow and DockCol play no part in
                // the order.
                strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                Control host = form;
                foreach (var dock in DockControls)
                    if (dock.Dock == strip.Dock) host = dock;
                if (strip.Parent != host) host.Controls.Add(strip);
                strip.ResumeLayout();
            }
            foreach (var dock in DockControls) dock.Fit();
        }
    }

    public class BarCollection : Collection<Bar>
    {
        public void AddRange(Bar[] bars)
        {
            foreach (var bar in bars) Add(bar);
        }
    }

    public class BarManagerItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items) Add(item);
        }
    }
}
