/*
 * Checks how ProtocolHandler parses a mydata link given as command-line arguments into an action
 * and named parameters, and how it treats a different scheme, a missing action or extra arguments.
 */
using System;
using MyData.Core.WebProtocol;
using Xunit;

namespace MyData.Core.Tests
{
    public class ProtocolHandlerTests
    {
        [Fact]
        public void MyDataLinkGivesItsActionAndParameters()
        {
            // The scheme is upper case and the link ends in a slash, yet both are accepted, and
            // the slash does not end up in the last value.
            var handler = new ProtocolHandler(new[] { "MYDATA://action=goto&assetCategory=Bridges&assetID=BR1/" });

            Assert.Equal("goto", handler.ProtocolArguments.Action);
            Assert.Equal("Bridges", handler.ProtocolArguments["assetCategory"]);
            Assert.Equal("BR1", handler.ProtocolArguments["assetID"]);
            // ActionParameters holds the values in link order, without their names.
            Assert.Equal(new[] { "Bridges", "BR1" }, handler.ProtocolArguments.ActionParameters);
            // A parameter absent from the link reads as an empty string, not null.
            Assert.Equal(string.Empty, handler.ProtocolArguments["zone"]);
        }

        [Fact]
        public void MalformedLinksAreRefused()
        {
            // Not a mydata: link: nothing is read from it.
            Assert.Null(new ProtocolHandler(new[] { "http://action=goto&assetID=BR1" }).ProtocolArguments);
            // A mydata: link without an action.
            Assert.Throws<ArgumentException>(() => new ProtocolHandler(new[] { "mydata:assetCategory=Bridges&assetID=BR1" }));
            // More arguments than a link and its window.
            Assert.Null(new ProtocolHandler(new[] { "mydata:action=goto", "x", "y" }).ProtocolArguments);
        }
    }
}
