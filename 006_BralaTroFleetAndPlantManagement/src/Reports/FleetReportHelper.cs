/*
 * Stores four fleet report parameters in an XML file under the shared directory, and builds
 * lookups of fleet rows keyed by asset ID. LoadParametersValue and SaveParametersValue build the
 * same path from the two constants, and they use the same element names, so a saved file is read
 * back field by field. The two public single-row lookups query the fleet table through
 * getFleetDataTable, which leaves out invisible rows. The grouped overload works on any table the
 * caller passes in and groups its rows by a column the caller names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cysalix.Common.Xml;
using Cysalix.Data.Database;
using MyData.Data;
using MyData.FleetAndPlantManagement.Modules;
using MyData.Metadata;
using MyData.Util;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml;

namespace MyData.FleetAndPlantManagement.Reports
{
    class FleetReportHelper
    {
        const string CONST_STR_NAME_FILE_CONF = "ReportParametersValue.xml";
        /// <summary>
        /// The full path is the shared directory, then this folder string, then the file name.
        /// </summary>
        const string CONST_STR_FOLDER_NAME = "\\\\Parameters\\\\Fleet\\\\";
        /// <summary>
        /// Fills the given parameters object in place. If the file is missing, fixed defaults are
        /// used. Otherwise each value is read from a child of the root element and converted to
        /// double.
        /// </summary>
        internal static void LoadParametersValue(ReportParameters parameters)
        {
            StringBuilder sb = new StringBuilder(MDUtilities.MDPSharedDirPath);
            sb.Append(CONST_STR_FOLDER_NAME).Append(CONST_STR_NAME_FILE_CONF);
            // On a first run no file exists yet, so the method sets the defaults and returns
            // without touching XML.
            if (!File.Exists(sb.ToString()))
            {
                parameters.AnnualInvestmentReturn = 0.04;
                parameters.LoanAnnualInterestRate = 0.05;
                parameters.CorporateLoan = 0.0;
                parameters.TotalCoporateOverhead = 0.0;
                return;
            }
            XmlDocument doc = XmlHelper.GetXmlDocument(sb.ToString());
            XmlNode rootNode = doc.DocumentElement;

            parameters.AnnualInvestmentReturn = MDUtilities.ConvertToDouble(XmlHelper.ReadSingleNodeValue(rootNode, "AnnualInvestmentReturn", "0.04", true));
            parameters.LoanAnnualInterestRate = MDUtilities.ConvertToDouble(XmlHelper.ReadSingleNodeValue(rootNode, "LoanAnnualInterestRate", "0.0", true));
            parameters.CorporateLoan = MDUtilities.ConvertToDouble(XmlHelper.ReadSingleNodeValue(rootNode, "CorporateLoan", "0", true));
            parameters.TotalCoporateOverhead = MDUtilities.ConvertToDouble(XmlHelper.ReadSingleNodeValue(rootNode, "TotalCoporateOverhead", "0", true));
        }

        /// <summary>
        /// Rebuilds the whole document from the four current values and writes it over any existing
        /// file, so elements not listed here are not kept.
        /// </summary>
        internal static void SaveParametersValue(ReportParameters parameters)
        {
            StringBuilder sb = new StringBuilder(MDUtilities.MDPSharedDirPath);
            sb.Append(CONST_STR_FOLDER_NAME).Append(CONST_STR_NAME_FILE_CONF);
            // XmlDocument.Save throws if the directory is missing, so the folder is created first.
            string folderPath = Path.GetDirectoryName(sb.ToString());
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            XmlDocument doc = new XmlDocument();

            XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmlDeclaration);

            // The root name is not checked by LoadParametersValue, which only looks up the child
            // element names.
            XmlNode elementFleet = doc.CreateElement("FleetReportParameters");
            doc.AppendChild(elementFleet);

            XmlNode elementAnnualInvestmentReturn = doc.CreateElement("AnnualInvestmentReturn");
            elementAnnualInvestmentReturn.InnerText = parameters.AnnualInvestmentReturn.ToString();
            elementFleet.AppendChild(elementAnnualInvestmentReturn);

            XmlNode elementLoanAnnualInterestRate = doc.CreateElement("LoanAnnualInterestRate");
            elementLoanAnnualInterestRate.InnerText = parameters.LoanAnnualInterestRate.ToString();
            elementFleet.AppendChild(elementLoanAnnualInterestRate);

            XmlNode elementCorporateLoan = doc.CreateElement("CorporateLoan");
            elementCorporateLoan.InnerText = parameters.CorporateLoan.ToString();
            elementFleet.AppendChild(elementCorporateLoan);

            XmlNode elementTotalCoporateOverhead = doc.CreateElement("TotalCoporateOverhead");
            elementTotalCoporateOverhead.InnerText = parameters.TotalCoporateOverhead.ToString();
            elementFleet.AppendChild(elementTotalCoporateOverhead);

            doc.Save(sb.ToString());
        }

        /// <summary>
        /// Runs the query and wraps each row in a FleetAsset under its assetID string. Rows with a
        /// null or DBNull assetID are skipped. Dictionary.Add throws ArgumentException if two rows
        /// share an asset ID.
        /// </summary>
        internal static IDictionary<string, FleetAsset> GenerateFleetBaseLookup(IDataMetadata dataMetadata, IDatabaseService objectFactory)
        {
            DataTable dt = getFleetDataTable(dataMetadata, objectFactory);
            Dictionary<string, FleetAsset> lookup = new Dictionary<string, FleetAsset>();
            foreach (DataRow row in dt.Rows)
            {
                object o = row["assetID"];
                if (o != null && o != DBNull.Value)
                {
                    lookup.Add(o.ToString(), new FleetAsset(row));
                }
            }
            return lookup;
        }

        /// <summary>
        /// Same query and keying as GenerateFleetBaseLookup, but the raw DataRow is stored instead
        /// of a FleetAsset.
        /// </summary>
        internal static IDictionary<string, DataRow> GenerateFleetDataRowLookup(IDataMetadata dataMetadata, IDatabaseService objectFactory)
        {
            DataTable dt = getFleetDataTable(dataMetadata, objectFactory);
            return GenerateFleetDataRowLookup(dt);
        }

        private static IDictionary<string, DataRow> GenerateFleetDataRowLookup(DataTable dt)
        {
            Dictionary<string, DataRow> lookup = new Dictionary<string, DataRow>();
            foreach (DataRow row in dt.Rows)
            {
                object o = row["assetID"];
                if (o != null && o != DBNull.Value)
                {
                    // A repeated asset ID makes Add throw, so the table must hold at most one row
                    // per asset.
                    lookup.Add(o.ToString(), row);
                }
            }
            return lookup;
        }


        /// <summary>
        /// Groups rows by the named column and allows duplicates. For example, rows with IDs A, A,
        /// B give {A: [row1, row2], B: [row3]}. A null table gives an empty dictionary.
        /// </summary>
        internal static IDictionary<string, List<DataRow>> GenerateFleetDataRowLookup(DataTable dt, string assetIdColumnName)
        {
            Dictionary<string, List<DataRow>> lookup = new Dictionary<string, List<DataRow>>();
            if (dt != null)
            {
                foreach (DataRow dataRow in dt.Rows)
                {
                    // Rows for which the conversion returns null are skipped.
                    string assetId = MDUtilities.ConvertToString(dataRow[assetIdColumnName], null);
                    if (assetId != null)
                    {
                        if (lookup.ContainsKey(assetId))
                        {
                            lookup[assetId].Add(dataRow);
                        }
                        else
                        {
                            lookup.Add(assetId, new List<DataRow> {dataRow});
                        }
                    }
                }
            }
            return lookup;
        }

        /// <summary>
        /// Builds a repository from the caller's metadata and factory, and keeps rows where
        /// invisible is 0 or NULL.
        /// </summary>
        private static DataTable getFleetDataTable(IDataMetadata dataMetadata, IDatabaseService objectFactory)
        {
            DatabaseRepository repository = new DatabaseRepository(dataMetadata, objectFactory);
            // The cast on null chooses the GetRows overload that takes a DbConnection.
            return repository.GetRows(new WherePackage("invisible = 0 OR invisible IS NULL"), (DbConnection)null);
        }
    }
}
