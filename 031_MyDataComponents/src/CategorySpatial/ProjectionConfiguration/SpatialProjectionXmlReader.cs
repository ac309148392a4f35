/*
 * Loads a list of projections from an XML string resource into a dictionary keyed by integer code,
 * once, in the constructor, and answers every lookup from that dictionary. Each P element supplies
 * the name from attribute N and the code from attribute C, and its parent element supplies the
 * group from attribute G. A lookup returns null for code 0 and throws for any other code that was
 * not loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MyData.Util;
using log4net;

namespace MyData.Components.CategorySpatial.ProjectionConfiguration
{
    public class SpatialProjectionXmlReader : ISpatialProjectionXmlReader
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SpatialProjectionXmlReader));

        /// <summary>
        /// The first projection read for a code is kept, and later duplicates are ignored.
        /// </summary>
        private readonly Dictionary<int, SpatialProjection> _projectionDictionary;

        public SpatialProjectionXmlReader()
        {
            _projectionDictionary = new Dictionary<int, SpatialProjection>();
            ReadProjectionResource();
        }

        public IEnumerable<SpatialProjection> GetAllProjection()
        {
            // Returns the dictionary's live value collection, not a copy.
            return _projectionDictionary.Values;
        }
        //from xml
        public SpatialProjection GetProjectionByCode(int projectionId)
        {
            // Code 0 returns null without consulting the dictionary.
            if (projectionId == 0)
            {
                return null;
            }
            if (!_projectionDictionary.ContainsKey(projectionId))
            {
                var msg = string.Format("Projection code : '{0}' is invalid / not supported.", projectionId);
                Logger.Error(msg);
                throw new Exception(msg);
            }

            return _projectionDictionary[projectionId];
        }

        private void ReadProjectionResource()
        {

            // Once anything is loaded, the count check makes a repeat call do nothing.
            if (_projectionDictionary.Count == 0)
            {
                try
                {
                    var xmlDocument = Resource.Properties.Resources.ESPG_Projection;
                    var xmldoc = new XmlDocument();
                    // With a null resolver, LoadXml does not fetch external DTDs or entities.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(xmlDocument);


                    var elements = xmldoc.DocumentElement;
                    if (elements == null)
                    {
                        return;
                    }

                    var nList = elements.SelectNodes("//P");

                    if (nList == null)
                    {
                        return;
                    }

                    for (var i = 0; i < nList.Count; i++)
                    {

                        var attributesCollection = nList[i].Attributes;

                        var name = attributesCollection["N"].Value;
                        var code = MDUtilities.ConvertToInt32(attributesCollection["C"].Value);

                        var node = nList[i].ParentNode;
                        var groupName = node.Attributes["G"].Value;

                        var projection = new SpatialProjection { Code = code, Group = groupName, Name = name };

                        if (!_projectionDictionary.ContainsKey(code))
                        {
                            _projectionDictionary.Add(code, projection);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure is logged and swallowed, and entries added before it stay. The
                    // reader then serves a partial or empty list, and a lookup of a missing
                    // non-zero code throws.
                    Logger.Error(e);
                }
            }
        }
    }
}
