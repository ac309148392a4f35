/*
 * Checks the XML resources the program ships: the category table files, read both from the
 * resource assembly and from the copy beside the programs, the asset index's categories with their
 * form and table files, the refusal of bad index entries, and the projection list. Parser error
 * paths are driven by IndexOnly, which serves a given index text and nothing else.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Cysalix.Licence;
using MyData.Resource;
using MyData.Resource.AssetIndexParser;
using MyData.Resource.XmlResource;
using Xunit;

namespace MyData.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// One reader over the resource assembly, shared by the tests that only read.
        /// </summary>
        static readonly IXmlResourceService Shipped = new LicenseXmlResourceService("MyData.Resource");

        [Fact]
        public void ShippedCategoryIsReadFromTheResourceAssemblyAndBesideIt()
        {
            // The reader and its path mapper both name the resource assembly. Enumerate takes a
            // wildcard pattern, so System.*.xml is removed from *.xml to leave only category
            // tables.
            var reader = new EmbeddedResourceReader("MyData.Resource", new EmbeddedXmlResourcePathMapper("MyData.Resource"));

            // the categories' tables beside the system tables (System.*.xml) of the asset sub-lists
            Assert.Equal(new[] { "Bridges.xml", "Fleet.xml" }, reader.Enumerate(XmlType.Database, "*.xml").Except(reader.Enumerate(XmlType.Database, "System.*.xml")).OrderBy(name => name));
            var table = reader.Read(XmlType.Database, "Bridges.xml").DocumentElement;
            Assert.Equal("Bridges", table.GetAttribute("name"));
            Assert.Contains("assetID", table.ChildNodes.OfType<XmlElement>().Select(c => c.GetAttribute("name")));
            // the same files are copied to XML\ beside the programs for the file readers
            var copy = new XmlDocument();
            // The file loaded from XML\DB under the base directory must match the embedded copy in
            // full, since OuterXml compares every element and attribute.
            copy.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", "DB", "Bridges.xml"));
            Assert.Equal(table.OuterXml, copy.DocumentElement.OuterXml);
        }

        [Fact]
        public void AssetIndexGivesTheCategoryWithItsFormOverItsFields()
        {
            var categories = new AssetCategoryList(Shipped);
            // The index lists its categories in this order, and each is checked against its own
            // files below.
            Assert.Equal(new[] { "Bridges", "Fleet" }, categories.Select(category => category.CategoryIdentifier));
            foreach (var category in categories)
            {
                Assert.Equal(category.CategoryIdentifier + ".xml", category.DB_File);
                // No shipped category has a valuation type.
                Assert.Equal("", category.ValuationType);
                var columns = Shipped.GetDocument(XmlType.Database, category.DB_File).GetElementsByTagName("column").OfType<XmlElement>().Select(c => c.GetAttribute("name"));
                // The form file is found through the category's GUI_File, and its form element is
                // named after the category.
                var form = Shipped.GetDocument(XmlType.View, category.GUI_File);
                Assert.Equal(category.CategoryIdentifier, ((XmlElement)form.GetElementsByTagName("form")[0]).GetAttribute("name"));
                // every field the form shows is a column of the category's table
                Assert.Subset(new HashSet<string>(columns), new HashSet<string>(form.GetElementsByTagName("component").OfType<XmlElement>().Select(c => c.GetAttribute("ref"))));
            }
        }

        [Fact]
        public void MissingResourceReadsAsNull()
        {
            // An absent file yields null rather than an exception.
            Assert.Null(Shipped.GetDocument(XmlType.View, "GUINoSuchCategory.xml"));
        }

        [Theory]
        [InlineData("<asset name='A' label='A' gui='g' db='d' module='' categoryType='' parent='' /><asset name='A' label='B' gui='g' db='d' module='' categoryType='' parent='' />", "Duplicate asset name")]
        [InlineData("<asset name='A' label='' gui='g' db='d' module='' categoryType='' parent='' />", "Invalid xml name: A, label: ,")]
        public void IndexWithABadEntryIsRefused(string assets, string message)
        {
            // The index text is wrapped in its root element. The first case repeats a name and the
            // second leaves a label empty; each message must appear in the thrown exception's
            // text.
            var parser = new AssetIndexXmlParser(new IndexOnly("<assetIndex>" + assets + "</assetIndex>"));

            Assert.Contains(message, Assert.ThrowsAny<Exception>(() => parser.GenerateAssetDictionary()).Message);
        }

        [Fact]
        public void IndexEntryWithoutARequiredAttributeStopsTheParse()
        {
            var parser = new AssetIndexXmlParser(new IndexOnly("<assetIndex><asset name='A' label='A' gui='g' db='d' categoryType='' parent='' /></assetIndex>"));

            // This entry lacks the module attribute, and reading it ends the parse with a
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => parser.GenerateAssetDictionary());
        }

        [Fact]
        public void ProjectionListGroupsTheProjectionsByCode()
        {
            var projections = new XmlDocument();
            projections.LoadXml(MyData.Resource.Properties.Resources.ESPG_Projection);

            // Entries are P elements keyed by their C code attribute, with the name in N and the
            // group in the parent's G attribute.
            var zone56 = (XmlElement)projections.SelectSingleNode("//P[@C='28356']");
            Assert.Equal("GDA94 / MGA zone 56", zone56.GetAttribute("N"));
            Assert.Equal("Projected", ((XmlElement)zone56.ParentNode).GetAttribute("G"));
        }

        /// <summary>An asset index given as text, for the parser's error paths.</summary>
        class IndexOnly : IXmlResourceService
        {
            /// <summary>
            /// Only the asset index is served. Every other member throws NotSupportedException, so
            /// a parser that reached for more would fail the test at once.
            /// </summary>
            readonly XmlDocument _index = new XmlDocument();
            public IndexOnly(string xml) { _index.LoadXml(xml); }
            public XmlDocument GetAssetIndex() { return _index; }
            public XmlDocument GetDocument(XmlType type, string filename) { throw new NotSupportedException(); }
            public IEnumerable<XmlDocument> GetDocuments(XmlType type) { throw new NotSupportedException(); }
            public IEnumerable<XmlDocument> GetAssetDocuments(XmlType type) { throw new NotSupportedException(); }
            public IEnumerable<XmlDocument> GetSystemDocuments(XmlType type) { throw new NotSupportedException(); }
            public IEnumerable<string> GetCouncilAssetCategories() { throw new NotSupportedException(); }
            public void Dispose() { }
        }
    }
}
