/*
 * Unlike the dataset-filling delegates, this one takes a report XML node with a filter and a
 * statement date and returns an XmlNode.
 */
using MyData.Core.CoreReporting.Data;
using System;
using System.Xml;

namespace MyData.Core.CoreReporting.Generators
{
    public delegate XmlNode AssetFinancialReportGenerationDelegate(XmlNode reportNode, IReportFilter filter, DateTime statementDate);
}
