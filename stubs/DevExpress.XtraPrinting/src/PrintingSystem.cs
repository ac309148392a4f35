// Stand-in for DevExpress.XtraPrinting.PrintingSystem: the document host of a link. There is no
// page renderer: a document is the table of rows its link's component gives.
using System.ComponentModel;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        /// <summary>The rows of the last document created, or null.</summary>
        public Native.ExportTable Document { get; internal set; }

        public void ClearContent()
        {
            Document = null;
        }
    }
}
