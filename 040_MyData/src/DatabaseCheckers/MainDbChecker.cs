/*
 * Checks the main database. It relies on the base class for the system tables described by the
 * Database XML documents, then checks each asset category's live and archived tables. After that
 * it checks the XPO schemas of a fixed list of assemblies, the weighting data and the main patch
 * set, in that order. Every failure surfaces as an exception, so verifyCore itself only ever
 * returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
using DevExpress.Xpo;
using log4net;
using MyData.Admin.AutoPatches;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Patch;
using MyData.Components.Weighting;
using MyData.DatabaseCheckers.Exceptions;
using MyData.Metadata;
using MyData.MyWork.Terminology;
using MyData.Resource;

namespace MyData.DatabaseCheckers
{
    internal class MainDbChecker : DbChecker
    {
        /// <summary>
        /// Uses typeof(DbChecker), so these messages share the base class's logger name.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(DbChecker));

        public MainDbChecker(IXmlResourceService resourceService, IAssetIndexParser assetIndexParser, IDatabaseService databaseService) :
            base(resourceService, assetIndexParser, databaseService)
        {
        }

        /// <summary>
        /// System tables come from the Database-type XML documents.
        /// </summary>
        protected override IEnumerable<XmlDocument> dbXmlSystemPathList
        {
            get { return _resourceService.GetSystemDocuments(XmlType.Database); }
        }

        protected override IEnumerable<IAssetCategoryMetadata> dataMetadataList
        {
            get { return _assetIndexParser.GenerateAssetDictionary().Values; }
        }

        /// <summary>
        /// Each asset category contributes two tables under its Identifier: the live table and the
        /// one with the "_archived" suffix, each with its own field set.
        /// </summary>
        protected override bool verifyCore(DbConnection connection)
        {
            foreach (IAssetCategoryMetadata item in dataMetadataList)
            {
                String tableName = item.Identifier;
                var fieldItems = getRequiredAssetFields(item.DataMetadata.Fields, TableType.Asset);

                VerifyTable(connection, tableName, fieldItems, TableType.Asset);

                List<IFieldItem> fieldItems2 = getRequiredAssetFields(item.DataMetadata.Fields, TableType.Archived);

                VerifyTable(connection, tableName, fieldItems2, TableType.Archived);
            }

            // Each call loads the assembly by name and checks its XPO-mapped schema against the
            // connection; the first failure stops the remaining checks.
            checkXpoDatabaseSchemaByAssembly(connection, SMPTerminologyProvider.TerminologySource.StrategicMaintenancePlanning, "MyData.MyWork");
            checkXpoDatabaseSchemaByAssembly(connection, "Sustainability", "MyData.SustainabilityModule");
            checkXpoDatabaseSchemaByAssembly(connection, "Cysalix Controls", "Cysalix.Controls");
            checkXpoDatabaseSchemaByAssembly(connection, "Booking Management", "MyData.BookingManagement");
            checkXpoDatabaseSchemaByAssembly(connection, "Fleet Management", "MyData.FleetAndPlantManagement");
            checkXpoDatabaseSchemaByAssembly(connection, "Components", "MyData.Components");

            // Reading dataMetadataList again regenerates the asset dictionary.
            verifyDefaultData(dataMetadataList, connection);


            // Checks the required main patches against the database under a fixed identifier
            // string; the braces below only form a plain block.
            var patchRunner = new PatchRunner(connection, new RequiredPatches(null, null).Patches, "080B50BB-9BAB-40F0-8D72-F09268272108");
            {
                patchRunner.Check();
            }
            return true;
        }

        /// <summary>
        /// Catches any failure, including a failed Assembly.Load, logs only its message, and throws
        /// an exception that names the description without the cause.
        /// </summary>
        private static void checkXpoDatabaseSchemaByAssembly(IDbConnection testConnection, string description, string assemblyName)
        {
            try
            {
                XpoUtilities.CheckDatabaseSchema(testConnection, Assembly.Load(assemblyName));
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                throw new XPODatabaseCheckException(description);
            }
        }

        /// <summary>
        /// A persistent field is expected in both tables. A non-persistent field that is not
        /// internal is expected only in the archived table, and one that is internal is expected in
        /// neither.
        /// </summary>
        private static List<IFieldItem> getRequiredAssetFields(IEnumerable<IFieldItem> fields, TableType tableType)
        {
            List<IFieldItem> persistFields = new List<IFieldItem>();

            foreach (IFieldItem field in fields)
            {
                if (field.IsPersistent)
                {
                    persistFields.Add(field);
                }
                else if (tableType == TableType.Archived && !field.IsInternal)
                {
                    persistFields.Add(field);
                }
            }

            return persistFields;
        }

        /// <summary>
        /// Reloads the weighting state from the connection, then compares it only against the
        /// "Risks" list metadata of the first asset category. With no categories the comparison is
        /// skipped, and a stale result throws DatabaseDataException.
        /// </summary>
        private static void verifyDefaultData(IEnumerable<IAssetCategoryMetadata> assetCategoryMetadataList, DbConnection connection)
        {
            logger.Debug("Checking database data");

            logger.Debug("Checking weighting calculation");
            WeightingManager.Instance.Reload(connection);

            IAssetCategoryMetadata assetWithRiskFieldsMetadata = assetCategoryMetadataList.FirstOrDefault();
            if (assetWithRiskFieldsMetadata != null)
            {
                IDataMetadata riskDataMetadata = assetWithRiskFieldsMetadata.GetMDListMetadata("Risks").DataMetadata;
                if (!WeightingManager.Instance.IsDbUpdateToDate(riskDataMetadata))
                {
                    logger.Error("Weighting rules are incorrect");
                    throw new DatabaseDataException();
                }
            }

            logger.Debug("Database data verified successfully");
        }
    }
}
