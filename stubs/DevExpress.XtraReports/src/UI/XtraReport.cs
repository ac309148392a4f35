// Stand-in for DevExpress.XtraReports.UI.XtraReport. A report engine is not rebuilt: the report
// holds its bands, controls, page settings and data source; its document is its data rows (all
// columns of DataSource/DataMember) under the texts of its header bands and subreports. Preview
// shows that document in a plain window, ExportToPdf writes it as a PDF, and the layout file
// (.repx here is this stand-in's own XML) keeps the report's class, names, data member, data source
// (when it is a DataSet or DataTable; loading takes it only for a report that has none) and the
// texts of its controls.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Builds a report's output from its data rows and band texts, and saves and restores the
    /// report as XML. Both preview methods and ExportToPdf call CreateExportTable, which rebuilds
    /// the table from the current DataSource, DataMember and bands on every call. A subreport adds
    /// its header and footer lines, but its rows are added only when the outer table has no columns
    /// yet or has the same columns. LoadLayout gives a saved text back only to a control whose Name
    /// matches, so a saved text with no matching control is dropped. FromFile makes a plain
    /// XtraReport when the saved type cannot be found, is not a report or has no parameterless
    /// constructor.
    /// </summary>
    public class XtraReport : Band, ISupportInitialize
    {
        private string displayName;

        public XtraReport()
        {
            Bands = new BandCollection();
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.Letter;
            PageWidth = 850;
            PageHeight = 1100;
        }

        public BandCollection Bands { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public PaperKind PaperKind { get; set; }
        public string Version { get; set; }

        /// <summary>The report's name; a report not named by its code is named after its class.</summary>
        public override string Name
        {
            get { return string.IsNullOrEmpty(base.Name) ? GetType().Name : base.Name; }
            set { base.Name = value; }
        }

        public string DisplayName
        {
            get { return string.IsNullOrEmpty(displayName) ? Name : displayName; }
            set { displayName = value; }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>The report's document: its title, header texts, data rows and footer texts.</summary>
        internal ExportTable CreateExportTable()
        {
            var dataSource = DataSource;
            var dataMember = DataMember ?? string.Empty;
            var dataSet = dataSource as DataSet;
            if (dataSet != null && dataMember.Length == 0 && dataSet.Tables.Count > 0) dataSource = dataSet.Tables[0];
            var document = ExportTable.FromDataSource(dataSource, dataMember);
            document.Title = DisplayName;
            document.Landscape = Landscape;
            foreach (var band in Bands.OrderBy(b => b is ReportHeaderBand ? 0 : b is PageHeaderBand ? 1 : 2))
            {
                var lines = band is PageFooterBand ? document.FooterLines : document.HeaderLines;
                foreach (var control in band.Controls)
                {
                    var subreport = control as XRSubreport;
                    if (subreport != null && subreport.ReportSource != null)
                    {
                        var inner = subreport.ReportSource.CreateExportTable();
                        lines.AddRange(inner.HeaderLines);
                        if (document.Columns.Count == 0 && inner.Columns.Count > 0)
                        {
                            document.Columns.AddRange(inner.Columns);
                            document.Rows.AddRange(inner.Rows);
                        }
                        else if (inner.Columns.SequenceEqual(document.Columns))
                        {
                            document.Rows.AddRange(inner.Rows);
                        }
                        document.FooterLines.AddRange(inner.FooterLines);
                    }
                    else if (!(band is DetailBand) && !string.IsNullOrEmpty(control.Text))
                    {
                        lines.Add(control.Text);
                    }
                }
            }
            return document;
        }

        public void ShowPreview()
        {
            CreateExportTable().ShowPreview(null, false);
        }

        public void ShowPreviewDialog()
        {
            CreateExportTable().ShowPreview(null, true);
        }

        public void ExportToPdf(string path)
        {
            CreateExportTable().WritePdf(path);
        }

        public void SaveLayout(string fileName)
        {
            var root = new XElement("XtraReportsLayout",
                new XAttribute("type", GetType().AssemblyQualifiedName),
                new XAttribute("name", Name),
                new XAttribute("displayName", DisplayName),
                new XAttribute("dataMember", DataMember ?? string.Empty));
            var data = DataSource as DataSet;
            var table = DataSource as DataTable;
            if (table != null && table.DataSet == null)
            {
                data = new DataSet();
                data.Tables.Add(table.Copy());
            }
            if (data != null)
            {
                using (var writer = new StringWriter())
                {
                    data.WriteXml(writer, XmlWriteMode.WriteSchema);
                    root.Add(new XElement("DataSource", new XAttribute("kind", table != null ? "DataTable" : "DataSet"),
                        new XAttribute("table", table != null ? table.TableName : string.Empty), new XCData(writer.ToString())));
                }
            }
            foreach (var control in AllControls().Where(c => !string.IsNullOrEmpty(c.Name)))
                root.Add(new XElement("Control", new XAttribute("name", control.Name), new XAttribute("text", control.Text ?? string.Empty)));
            new XDocument(root).Save(fileName);
        }

        public void LoadLayout(string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            if (root == null || root.Name != "XtraReportsLayout") throw new InvalidDataException("Not a report layout: " + fileName);
            Name = (string)root.Attribute("name");
            DisplayName = (string)root.Attribute("displayName");
            DataMember = (string)root.Attribute("dataMember");
            var data = root.Element("DataSource");
            if (data != null && DataSource == null)
            {
                var dataSet = new DataSet();
                using (var reader = new StringReader(data.Value)) dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
                var tableName = (string)data.Attribute("table");
                DataSource = (string)data.Attribute("kind") == "DataTable" && dataSet.Tables.Contains(tableName) ? (object)dataSet.Tables[tableName] : dataSet;
            }
            var controls = AllControls().Where(c => !string.IsNullOrEmpty(c.Name)).ToList();
            foreach (var saved in root.Elements("Control"))
            {
                var control = controls.FirstOrDefault(c => c.Name == (string)saved.Attribute("name"));
                if (control != null) control.Text = (string)saved.Attribute("text");
            }
        }

        /// <summary>A report of the class named in the layout file (a plain report when that class
        /// is not at hand), with the layout loaded.</summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            var typeName = (string)XDocument.Load(path).Root.Attribute("type");
            var type = typeName == null ? null : Type.GetType(typeName, false);
            XtraReport report = null;
            if (type != null && typeof(XtraReport).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                report = (XtraReport)Activator.CreateInstance(type);
            report = report ?? new XtraReport();
            report.LoadLayout(path);
            return report;
        }

        internal System.Collections.Generic.IEnumerable<XRControl> AllControls()
        {
            foreach (var band in Bands)
            {
                yield return band;
                foreach (var control in band.Controls) yield return control;
            }
        }
    }
}
