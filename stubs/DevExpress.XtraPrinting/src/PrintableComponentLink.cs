// Stand-in for DevExpress.XtraPrinting.PrintableComponentLink: prints or exports one component.
// Its document is the component's rows: a pivot grid's cells, or else the rows of the component's
// bound DataSource (and DataMember), under the page header lines and above the footer lines.
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting
{
    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink() : this(new PrintingSystem()) { }

        public PrintableComponentLink(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem ?? new PrintingSystem();
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.Letter;
        }

        public PrintingSystem PrintingSystem { get; set; }
        /// <summary>
        /// Takes any object here. One that is not an IExportTableSource is read through its
        /// DataSource and DataMember properties. The library's Component property instead takes an
        /// IPrintable that draws itself.
        /// </summary>
        public object Component { get; set; }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public PageHeaderFooter PageHeaderFooter { get; set; }

        public void CreateDocument()
        {
            var source = Component as IExportTableSource;
            ExportTable document;
            if (source != null)
            {
                document = source.CreateExportTable();
            }
            else
            {
                var properties = Component == null ? null : TypeDescriptor.GetProperties(Component);
                var dataSource = properties == null || properties["DataSource"] == null ? null : properties["DataSource"].GetValue(Component);
                var dataMember = properties == null || properties["DataMember"] == null ? null : properties["DataMember"].GetValue(Component) as string;
                document = ExportTable.FromDataSource(dataSource, dataMember ?? string.Empty);
            }
            document.Landscape = Landscape;
            if (PageHeaderFooter != null)
            {
                document.HeaderLines.InsertRange(0, PageHeaderFooter.Header.Content.Where(l => l != null));
                document.FooterLines.AddRange(PageHeaderFooter.Footer.Content.Where(l => l != null));
            }
            PrintingSystem.Document = document;
        }

        public void ClearDocument()
        {
            PrintingSystem.ClearContent();
        }

        private ExportTable Document
        {
            get
            {
                if (PrintingSystem.Document == null) CreateDocument();
                return PrintingSystem.Document;
            }
        }

        public void ExportToXls(string filePath, XlsExportOptions options)
        {
            Document.WriteXls(filePath, false, options == null ? TextExportMode.Value : options.TextExportMode);
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            Document.WriteXls(filePath, true, options == null ? TextExportMode.Value : options.TextExportMode);
        }

        public void ExportToCsv(string filePath)
        {
            Document.WriteCsv(filePath);
        }

        public void ExportToPdf(string filePath)
        {
            Document.WritePdf(filePath);
        }

        public void ExportToHtml(string filePath)
        {
            Document.WriteHtml(filePath);
        }

        public void ExportToMht(string filePath)
        {
            Document.WriteMht(filePath);
        }

        public void ExportToRtf(string filePath)
        {
            Document.WriteRtf(filePath);
        }

        public void ShowPreview()
        {
            Document.ShowPreview(null, false);
        }
    }
}
