/*
 * Reads an XML file of grid views and their named filters once, at construction, and groups the
 * filters by grid view name. Each filter's criteria string is parsed into a DevExpress
 * CriteriaOperator while loading. Lookups go by a grid view's ViewCaption, so the name attribute
 * in the XML must match that caption exactly. Date-based filters get their date when the file is
 * loaded, not when the filter is applied, so a long-lived manager keeps using that first date.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Cysalix.Common.Xml;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.MyWork.Filtering
{
    public class GridViewPreDefineFilterManager
    {
        private Dictionary<string, List<PredefinedFilter>> gridFilterMapping;
        public Dictionary<string, List<PredefinedFilter> > GridFilterMapping
        {
            get { return gridFilterMapping; }
        }
        
        public GridViewPreDefineFilterManager(string path)
        {
            gridFilterMapping = new Dictionary<string, List<PredefinedFilter>>();                        
            LoadGridMRUFilters(path);
        }

        private void LoadGridMRUFilters(string path)
        {
            gridFilterMapping.Clear();
            XmlDocument xmlDocument = XmlHelper.GetXmlDocument(path);
            XmlNodeList gridviewNodeList = xmlDocument.GetElementsByTagName("gridview");

            foreach (XmlNode gridviewNode in gridviewNodeList)
            {
                string gridViewName = gridviewNode.Attributes["name"].InnerText;
                if (gridViewName != null)
                {
                    // Several gridview elements with the same name add their filters to one shared
                    // list.
                    if (!gridFilterMapping.ContainsKey(gridViewName))
                    {
                        gridFilterMapping.Add(gridViewName, new List<PredefinedFilter>());
                    }
                   
                    XmlNode filtersNode = gridviewNode.SelectSingleNode("Filters");

                    if(filtersNode != null)
                    {
                        foreach (XmlNode filterNode in filtersNode.SelectNodes("filter"))
                        {
                            PredefinedFilter filter = new PredefinedFilter();

                            // A filter element needs displayText, requireDateParameter and
                            // criteriaOperator attributes; a missing one makes the indexer return
                            // null, and reading InnerText then throws.
                            string predefinedDisplayText = filterNode.Attributes["displayText"].InnerText;
                            filter.DisplayText = predefinedDisplayText;

                            string requireParameter = filterNode.Attributes["requireDateParameter"].InnerText;
                            // Only the exact lowercase string "true" turns the date parameter on;
                            // "True" or "1" count as false.
                            filter.RequireDateParameter = requireParameter == "true";

                            string predefinedCriteriaOperator = filterNode.Attributes["criteriaOperator"].InnerText;

                            CriteriaOperator co;
                            if (filter.RequireDateParameter)
                            {
                                // timeOffset must parse as an integer or Convert throws. The
                                // offset is in days from the current time: -7 binds the moment
                                // seven days before loading as the first positional value of the
                                // criteria.
                                int offset = Convert.ToInt32(filterNode.Attributes["timeOffset"].InnerText);
                                co = CriteriaOperator.Parse(predefinedCriteriaOperator, new object[] { DateTime.Now.AddDays(offset) });
                            }
                            else
                            {
                                // Criteria that take no date are parsed with no positional values.
                                co = CriteriaOperator.Parse(predefinedCriteriaOperator, new object[] {  });
                            } 
                
                            filter.CriteriaOperator = co;

                            if (!gridFilterMapping[gridViewName].Contains(filter))
                            {
                                gridFilterMapping[gridViewName].Add(filter);
                            }
                        }
                    }
                }
            }
        }  
        
        /// <summary>
        /// Returns null when the view's caption has no entry. A gridview element without a Filters
        /// child still has an entry, so it gives an empty array instead. Otherwise the result is a
        /// new array of that view's filters in file order.
        /// </summary>
        internal PredefinedFilter[] GetFitlersByGridView(GridView gridView)
        {
            if (!GridFilterMapping.ContainsKey(gridView.ViewCaption)) return null;

            return GridFilterMapping[gridView.ViewCaption].ToArray();
        }
    }
}
