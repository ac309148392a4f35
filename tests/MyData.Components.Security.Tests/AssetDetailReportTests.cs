/*
 * Builds a report document for one data row through AssetDetailReportEngine, transforms it with
 * the XSLT stylesheet deployed beside the test assembly, and checks the resulting HTML. The
 * generator gets the row together with its fields grouped by tab name, and the engine gets the tab
 * names to report. The nested Engine subclass only exposes the protected GenerateReport, so the
 * document can be transformed outside the engine.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using MyData.Components.Reporting;
using MyData.Metadata;
using Xunit;

namespace MyData.Components.Tests
{
    public class AssetDetailReportTests
    {
        /// <summary>The report document the engine builds before it transforms it.</summary>
        private class Engine : AssetDetailReportEngine
        {
            public Engine(AssetDetailReportGenerator generator, string[] tabs) : base(generator, tabs) { }
            public XmlDocument Report() { return GenerateReport(); }
        }

        /// <summary>
        /// Makes a string-typed field whose description is what the page shows as the column
        /// header, as the Asset ID header assertion expects.
        /// </summary>
        private static FieldItem Field(string name, string description)
        {
            var field = new FieldItem(name, typeof(string));
            field.SetDescription(description);
            return field;
        }

        [Fact]
        public void TheShippedStylesheetTurnsARecordIntoHtmlWithItsFields()
        {
            var table = new DataTable("Bridges");
            table.Columns.Add("AssetID");
            table.Columns.Add("Name");
            table.Columns.Add("Material");
            table.Columns.Add("Internal");
            // The Internal value must not reach the page, because its field has an empty
            // description. The ampersand in Material checks that the output escapes it as &amp;.
            DataRow record = table.Rows.Add("BR119", "Mill Creek Bridge", "Timber & steel", "hidden");
            var tabs = new Dictionary<string, IEnumerable<IFieldItem>>
            {
                { "Standard", new[] { Field("AssetID", "Asset ID"), Field("Name", "Name"), Field("Internal", "") } },
                { "Construction", new[] { Field("Material", "Material") } }
            };

            XmlDocument report = new Engine(new AssetDetailReportGenerator(tabs, record), new[] { "Standard", "Construction" }).Report();
            var transform = new XslCompiledTransform();
            // The stylesheet is read from a Report folder next to the test assembly, so the build
            // has to copy it there for this test to load it.
            transform.Load(Path.Combine(Path.GetDirectoryName(typeof(Engine).Assembly.Location), "Report", "AssetDetailReport.xslt"));
            var html = new StringWriter();
            transform.Transform(report, null, html);

            string page = html.ToString();
            Assert.Contains("<h1>Bridges</h1>", page);
            Assert.Contains("<h2>Standard</h2>", page);
            Assert.Contains("<th>Asset ID</th>", page);
            Assert.Contains("<td>BR119</td>", page);
            Assert.Contains("<td>Mill Creek Bridge</td>", page);
            Assert.Contains("<h2>Construction</h2>", page);
            Assert.Contains("<td>Timber &amp; steel</td>", page);
            Assert.DoesNotContain("hidden", page);
            Assert.Contains("report.css", page);
        }
    }
}
