// Stand-in for DevExpress.XtraPrinting's Excel export options: whether cells are written as their
// values or as the text shown. The .xls and .xlsx options are separate classes.
namespace DevExpress.XtraPrinting
{
    public abstract class XlExportOptionsBase
    {
        protected XlExportOptionsBase(TextExportMode textExportMode)
        {
            TextExportMode = textExportMode;
        }

        public TextExportMode TextExportMode { get; set; }
    }

    public class XlsExportOptions : XlExportOptionsBase
    {
        public XlsExportOptions() : this(TextExportMode.Value) { }

        public XlsExportOptions(TextExportMode textExportMode) : base(textExportMode) { }
    }

    public class XlsxExportOptions : XlExportOptionsBase
    {
        public XlsxExportOptions() : this(TextExportMode.Value) { }

        public XlsxExportOptions(TextExportMode textExportMode) : base(textExportMode) { }
    }
}
