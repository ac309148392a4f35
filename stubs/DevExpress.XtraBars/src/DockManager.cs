// Stand-in for DevExpress.XtraBars.Docking.DockManager: the owner of a form's dock panels. The
// callers create none, so it keeps only the settings they give it.
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }

        public DockManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public ContainerControl Form { get; set; }

        /// <summary>Type names of the controls kept above dock panels in the form's z-order.</summary>
        public StringCollection TopZIndexControls { get; } = new StringCollection();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
