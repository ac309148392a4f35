/*
 * Round-trips a profile holding a SerializableDictionary through XmlSerializer. It checks that
 * string-array values come back, including an empty array. It also checks that reading the
 * dictionary stops at its own end, so the ReduceTree property after it is still read. The second
 * test repeats this with a dictionary that has no entries.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using MyData.Util;
using Xunit;

namespace MyData.Tests
{
    public class SerializableDictionaryTests
    {
        /// <summary>
        /// The dictionary sits between two plain properties, so a dictionary reader that reads past
        /// its own end shows up as a ReduceTree left at false.
        /// </summary>
        public class Profile
        {
            public string ProfileName { get; set; }
            public SerializableDictionary<string, string[]> TabSelectedFieldsMappingList { get; set; }
            public bool ReduceTree { get; set; }
        }

        [Fact]
        public void ProfileWithFieldMappingsRoundTripsThroughXml()
        {
            var profile = new Profile
            {
                ProfileName = "Roads",
                TabSelectedFieldsMappingList = new SerializableDictionary<string, string[]>
                {
                    { "General", new[] { "assetID", "Name" } },
                    { "Valuation", new string[0] },
                },
                ReduceTree = true,
            };
            var serializer = new XmlSerializer(typeof(Profile));
            var text = new StringWriter();
            serializer.Serialize(text, profile);

            var read = (Profile)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal("Roads", read.ProfileName);
            Assert.Equal(new[] { "assetID", "Name" }, read.TabSelectedFieldsMappingList["General"]);
            Assert.Empty(read.TabSelectedFieldsMappingList["Valuation"]);
            Assert.Equal(2, read.TabSelectedFieldsMappingList.Count);
            // the element after the dictionary is still read
            Assert.True(read.ReduceTree);
        }

        [Fact]
        public void EmptyDictionaryDoesNotSwallowTheNextElement()
        {
            // ReduceTree is set to true, unlike its default, so reading true back proves its
            // element was not skipped.
            var profile = new Profile { ProfileName = "Empty", TabSelectedFieldsMappingList = new SerializableDictionary<string, string[]>(), ReduceTree = true };
            var serializer = new XmlSerializer(typeof(Profile));
            var text = new StringWriter();
            serializer.Serialize(text, profile);

            var read = (Profile)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Empty(read.TabSelectedFieldsMappingList);
            Assert.True(read.ReduceTree);
        }
    }
}
