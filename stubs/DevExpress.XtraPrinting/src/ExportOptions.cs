// Stand-in for DevExpress.XtraPrinting's Excel export options: whether cells are written as their
// values or as the text shown.
namespace DevExpress.XtraPrinting
{
    public class XlsExportOptions
    {
        public XlsExportOptions() : this(TextExportMode.Value) { }

        public XlsExportOptions(TextExportMode textExportMode)
        {
            TextExportMode = textExportMode;
        }

        public TextExportMode TextExportMode { get; set; }
    }

    public class XlsxExportOptions : XlsExportOptions
    {
        public XlsxExportOptions() { }

        public XlsxExportOptions(TextExportMode textExportMode) : base(textExportMode) { }
    }
}
