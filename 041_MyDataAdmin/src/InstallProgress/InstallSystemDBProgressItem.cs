/*
 * Installs one system table, described by an XML document, as a progress item. The constructor
 * titles the model with the table name and binds Action to InstallSystemDatabase. Running Action
 * builds data metadata from the XML, opens the shared connection if needed, and installs the table
 * with a TableInstaller of type Other, updating the model along the way.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Data.Database;
using MyData.Metadata;

namespace MyData.Admin.InstallProgress
{
    public class InstallSystemDBProgressItem : IProgressActionItem
    {
        private readonly XmlDocument _systemXMLDocument;
        private readonly string _systemTableName;
        private readonly DbConnection _connection;
        private readonly ConnectionMethod _connectionMethod;

        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }

        public InstallSystemDBProgressItem(XmlDocument systemXmlDocument, string systemTableName, DbConnection connection, ConnectionMethod connectionMethod)
        {
            _systemXMLDocument = systemXmlDocument;
            _systemTableName = systemTableName;
            _connection = connection;
            _connectionMethod = connectionMethod;
            DomainModel = new MultipleProgressDomainModel(_systemTableName);
            Action = InstallSystemDatabase;
        }

        /// <summary>
        /// Installs System tables.
        /// </summary>
        /// <returns></returns>
        private bool InstallSystemDatabase()
        {
            try
            {
                // When the document is null or the table name is empty, no message or status is
                // set. Only the style is reset at the end.
                if (_systemXMLDocument != null && !string.IsNullOrEmpty(_systemTableName))
                {
                    DomainModel.Status = ItemStatus.InProgress;
                    DomainModel.Style = ProgressStyle.Marquee;
                    DomainModel.Message = string.Format("Processing table.");
                    // The metadata is built before the connection is touched, so bad XML fails
                    // here and is reported by the catch block without any database work.
                    IDataMetadata metadata = TableInstaller.BuildSystemMetadata(_systemXMLDocument);
                    
                        // Opens only when not already open, and the connection is left open
                        // afterwards.
                        if (_connection.State != ConnectionState.Open)
                        {
                            _connection.Open();
                        }
                        
                    if(_connection.State == ConnectionState.Open)
                        {
                            var tableInstaller = new TableInstaller(_connection, _connectionMethod, TableType.Other);
                            DomainModel.Message = string.Format("Installing Table.");
                            DomainModel.Style = ProgressStyle.Marquee;
                            // Installs the table through the same normal-table path that asset
                            // tables use.
                            TableInstaller.InstallNormalTable(tableInstaller, metadata);
                            
                            DomainModel.Message = string.Format("Table Verified.");
                            DomainModel.Status = ItemStatus.Success;
                        }
                    else
                    {
                        DomainModel.Message = string.Format("Table XMLDocument is missing.");
                        DomainModel.Status = ItemStatus.Failed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building the metadata, opening the connection or installing the
                // table all end here.
                DomainModel.Message = string.Format("Error: {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            DomainModel.Style = ProgressStyle.ProgressBar;
            // The method returns true on every path, and the outcome is in DomainModel.Status.
            return true;
        }
    }
}
