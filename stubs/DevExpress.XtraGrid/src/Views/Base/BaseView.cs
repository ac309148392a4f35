// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView: a view of a grid control (its main view or a
// detail pattern), with its name and caption, data controller, update locking, input events
// (raised by the grid control for the view it shows), and the saving and restoring of its layout
// as XML in a file or a stream.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;

namespace DevExpress.XtraGrid.Views.Base
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseView : Component, ISupportInitialize, IDataControllerValidationSupport
    {
        private GridControl gridControl;
        private int updateCount;
        private int initCount;

        protected BaseView()
        {
            Name = string.Empty;
            ViewCaption = string.Empty;
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        /// <summary>A caption of the view, for the callers' own use.</summary>
        public string ViewCaption { get; set; }

        [Browsable(false)]
        public BaseGridController DataController { get; protected set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null) value.ViewCollection.Add(this);
            }
        }

        /// <summary>Ties a detail clone to its grid control, outside the control's views.</summary>
        internal void SetGridControlCore(GridControl grid)
        {
            gridControl = grid;
        }

        Control IDataControllerValidationSupport.BoundControl
        {
            get { return gridControl; }
        }

        /// <summary>The pattern view a detail clone was made from; null for patterns and main views.</summary>
        [Browsable(false)]
        public BaseView SourceView { get; internal set; }

        // ---- events the grid control raises for the view it shows ----

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Layout;
        public event EventHandler DataSourceChanged;

        protected internal virtual void RaiseClick(EventArgs e) { var h = Click; if (h != null) h(this, e); }
        protected internal virtual void RaiseDoubleClick(EventArgs e) { var h = DoubleClick; if (h != null) h(this, e); }
        protected internal virtual void RaiseMouseDown(MouseEventArgs e) { var h = MouseDown; if (h != null) h(this, e); }
        protected internal virtual void RaiseKeyDown(KeyEventArgs e) { var h = KeyDown; if (h != null) h(this, e); }
        protected internal virtual void RaiseKeyUp(KeyEventArgs e) { var h = KeyUp; if (h != null) h(this, e); }
        protected internal virtual void RaiseKeyPress(KeyPressEventArgs e) { var h = KeyPress; if (h != null) h(this, e); }
        protected void RaiseLayout() { if (endingInit) return; var h = Layout; if (h != null) h(this, EventArgs.Empty); }
        protected void RaiseDataSourceChanged() { var h = DataSourceChanged; if (h != null) h(this, EventArgs.Empty); }

        // ---- updates ----

        protected bool IsLockUpdate
        {
            get { return updateCount > 0 || initCount > 0; }
        }

        public virtual void BeginUpdate()
        {
            updateCount++;
        }

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && initCount == 0) OnUnlocked();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && updateCount == 0)
            {
                // What a designer set is not a layout change: Layout is not raised meanwhile.
                endingInit = true;
                try { OnUnlocked(); }
                finally { endingInit = false; }
            }
        }

        private bool endingInit;

        /// <summary>Applies what changed while updates were locked.</summary>
        protected virtual void OnUnlocked() { }

        /// <summary>The object of a row; null where the view has none.</summary>
        public virtual object GetRow(int rowHandle)
        {
            return null;
        }

        /// <summary>Writes the open editor's value to its cell.</summary>
        public virtual bool PostEditor()
        {
            return true;
        }

        /// <summary>Reads the rows of the data source again.</summary>
        public virtual void RefreshData() { }

        /// <summary>Shows the view's changed settings.</summary>
        internal virtual void LayoutChanged()
        {
            if (gridControl != null) gridControl.OnViewChanged(this);
        }

        /// <summary>Called by the grid control when its data source or main view changes.</summary>
        protected internal virtual void OnGridDataSourceChanged() { }

        // ---- layout ----

        public virtual void SaveLayoutToXml(string xmlFile)
        {
            using (var stream = new FileStream(xmlFile, FileMode.Create, FileAccess.Write))
                SaveLayoutToStream(stream);
        }

        /// <summary>
        /// The file is read whole and let go before the view changes: the view's Layout handlers may
        /// save the restored layout to the same file.
        /// </summary>
        public virtual void RestoreLayoutFromXml(string xmlFile)
        {
            RestoreLayoutFromStream(new MemoryStream(File.ReadAllBytes(xmlFile)));
        }

        public virtual void SaveLayoutToStream(Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("ViewLayout");
                writer.WriteAttributeString("View", Name ?? string.Empty);
                SaveLayoutCore(writer);
                writer.WriteEndElement();
            }
        }

        public virtual void RestoreLayoutFromStream(Stream stream)
        {
            var document = new XmlDocument();
            var settings = new XmlReaderSettings { CloseInput = false };
            using (var reader = XmlReader.Create(stream, settings))
                document.Load(reader);
            if (document.DocumentElement == null || document.DocumentElement.Name != "ViewLayout")
                throw new XmlException("The stream holds no view layout.");
            BeginUpdate();
            try
            {
                RestoreLayoutCore(document.DocumentElement);
            }
            finally { EndUpdate(); }
        }

        protected virtual void SaveLayoutCore(XmlWriter writer) { }

        protected virtual void RestoreLayoutCore(XmlElement layout) { }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? GetType().Name : Name;
        }
    }
}
