using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Cysalix.Integration.OpenSpatial;
using Xunit;

namespace Cysalix.Integration.Tests
{
    public class OpenSpatialTests
    {
        private static readonly XNamespace Tempuri = "http://tempuri.org/";

        [Fact]
        public void AttributeMappingFileIsReadPastItsHeader()
        {
            var file = Path.Combine(Path.GetTempPath(), "osa-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(file, new[]
            {
                "Id,AssetCategory,AssetAttribute,GisAttribute,MasterApplication,IsGisRoot,GisAttributeDataType",
                "1,Pipe,Diameter,DIA,GIS,N,number",
                "2,Pipe,Material,MAT,myData,N,text"
            });
            try
            {
                var items = new GisAssetAttributeFileLoader().Load(file);

                Assert.Equal(new[] { 1, 2 }, items.Select(i => i.Id));
                Assert.Equal(new[] { "Diameter", "Material" }, items.Select(i => i.AssetAttribute));
                Assert.Equal(new[] { "GIS", "myData" }, items.Select(i => i.MasterApplication));
                Assert.Equal("number", items[0].GisAttributeDataType);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Stand-in of the OpenSpatial asset service: MaterialiseData keeps the assets of the XML it
        /// is sent, by category, and answers how many it holds; GetSpatialIdentifiers answers the
        /// attributes of the asset asked for.
        /// </summary>
        private static XElement Answer(XElement call, Dictionary<string, XElement> materialised)
        {
            var category = (string)call.Element(Tempuri + "assetCategory");
            if (call.Name.LocalName == "MaterialiseData")
            {
                var xml = Encoding.UTF8.GetString(Convert.FromBase64String((string)call.Element(Tempuri + "xmlData")));
                materialised[category] = XElement.Parse(xml);
                return new XElement(Tempuri + "MaterialiseDataResponse", new XElement(Tempuri + "MaterialiseDataResult", materialised[category].Elements().Count()));
            }
            var asset = materialised[category].Elements().Single(a => (string)a.Attribute("id") == (string)call.Element(Tempuri + "assetID"));
            return new XElement(Tempuri + "GetSpatialIdentifiersResponse", new XElement(Tempuri + "GetSpatialIdentifiersResult",
                asset.Attributes().Select(a => new XElement(Tempuri + "FieldValuePair", new XElement(Tempuri + "Field", a.Name.LocalName), new XElement(Tempuri + "Value", a.Value)))));
        }

        [Fact]
        public void MaterialisedAssetsAreSentAndTheirSpatialIdentifiersRead()
        {
            var materialised = new Dictionary<string, XElement>();
            using (var openSpatial = new SoapStandIn(body => new XElement(SoapStandIn.Soap + "Body", Answer(body.Elements().First(), materialised))))
            {
                var manager = new WebServiceManager(openSpatial.Url("OSAssetIntWebService.svc"));

                var count = manager.CreateMaterialiseData("Pipe", Encoding.UTF8.GetBytes("<Assets><Asset id=\"A-17\" gisId=\"G-9\" /><Asset id=\"A-18\" gisId=\"G-10\" /></Assets>"));
                var identifiers = manager.GetSpatialIdentifiers("Pipe", "A-18");

                Assert.Equal("2", count);
                Assert.Equal(new[] { "id=A-18", "gisId=G-10" }, identifiers.Select(p => p.Field + "=" + p.Value));
                Assert.Throws<ArgumentNullException>(() => manager.GetSpatialIdentifiers("Pipe", null));
            }
        }
    }
}
