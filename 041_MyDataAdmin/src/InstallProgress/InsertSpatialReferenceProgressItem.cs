/*
 * Runs as one step of a multiple-progress control: the constructor binds Action to
 * InsertSpatialReferences, and the control calls it. The method first builds the full list of
 * (view, column, type) rows in memory, then creates geometry_columns if it is missing, then runs
 * one parameterised insert per row on the given connection. The connection is never opened or
 * closed here, so it must already be open when Action runs. Results are reported only through
 * DomainModel: Action returns true even when the step fails.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using MyData.Components.Services;

namespace MyData.Admin.InstallProgress
{
    /// <summary>
    /// One progress step that gives every GIS view its spatial reference rows in geometry_columns:
    /// a POINT, LINESTRING and POLYGON row for each asset category's _GISV view and a POINT row for
    /// each SMP view, as the projection configuration and the web service read them. Missing rows
    /// are added with srid 0 (no projection chosen yet); rows already there keep their srid.
    /// </summary>
    public class InsertSpatialReferenceProgressItem : IProgressActionItem
    {
        /// <summary>
        /// Each of these ten views gets only a POINT row, unlike the category views, which get
        /// three.
        /// </summary>
        private static readonly string[] SmpViews =
        {
            "WorkItem_Overdue_GISV", "WorkItem_Outstanding_GISV", "WorkItem_Complete_GISV",
            "CustomerRequest_Inprogress_GISV", "CustomerRequest_Complete_GISV", "CustomerRequest_Created_GISV",
            "Inspection_Created_GISV", "Inspection_Complete_GISV", "Inspection_Inprogress_GISV", "Inspection_Scheduled_GISV"
        };

        /// <summary>
        /// Guarded by IF NOT EXISTS so the step can run again on a database that already has the
        /// table; the key is catalog, schema, table and geometry column.
        /// </summary>
        private const string CreateTableCommand = @"
            IF NOT EXISTS (SELECT * FROM sysobjects WHERE name = 'geometry_columns' and xtype='U')
            CREATE TABLE geometry_columns(
                f_table_catalog varchar(128) NOT NULL,
                f_table_schema varchar(128) NOT NULL,
                f_table_name varchar(256) NOT NULL,
                f_geometry_column varchar(256) NOT NULL,
                coord_dimension int NOT NULL,
                srid int NOT NULL,
                geometry_type varchar(30) NOT NULL,
                CONSTRAINT pk_geometry_columns PRIMARY KEY (f_table_catalog, f_table_schema, f_table_name, f_geometry_column))";

        /// <summary>
        /// The existence check looks only at table name and geometry type, so a view gets at most
        /// one row per type, and an existing row, srid included, is left as it is. New rows get the
        /// current database as catalog, schema dbo and coord_dimension 2.
        /// </summary>
        private const string InsertCommand = @"
            IF NOT EXISTS (SELECT * FROM geometry_columns WHERE f_table_name = @table AND geometry_type = @type)
            INSERT INTO geometry_columns (f_table_catalog, f_table_schema, f_table_name, f_geometry_column, coord_dimension, srid, geometry_type)
            VALUES (DB_NAME(), 'dbo', @table, @column, 2, 0, @type)";

        private readonly DbConnection _dbConnection;
        private readonly IAssetRegisterService _assetRegisterService;

        public InsertSpatialReferenceProgressItem(DbConnection connection, IAssetRegisterService assetRegisterService, string controlDescription)
        {
            _dbConnection = connection;
            _assetRegisterService = assetRegisterService;
            DomainModel = new MultipleProgressDomainModel(controlDescription);
            Action = InsertSpatialReferences;
        }

        private bool InsertSpatialReferences()
        {
            try
            {
                DomainModel.Status = ItemStatus.InProgress;
                DomainModel.Style = ProgressStyle.Marquee;
                DomainModel.Message = "Inserting spatial reference data.";

                // All rows are gathered before any SQL runs, so a failure while reading the asset
                // categories leaves the database untouched. With 5 categories the list holds 5 × 3
                // + 10 = 25 rows.
                var rows = new List<string[]>();
                foreach (var metadata in _assetRegisterService.GetAllAssetCategories())
                {
                    string view = metadata.DataMetadata.GisViewTableName;
                    rows.Add(new[] { view, "GeoPoint", "POINT" });
                    rows.Add(new[] { view, "GeoLine", "LINESTRING" });
                    rows.Add(new[] { view, "GeoPolygon", "POLYGON" });
                }
                foreach (string view in SmpViews)
                {
                    rows.Add(new[] { view, "GeoPoint", "POINT" });
                }

                // The table is created first so that the inserts always have a target.
                using (DbCommand command = _dbConnection.CreateCommand())
                {
                    command.CommandText = CreateTableCommand;
                    command.ExecuteNonQuery();
                }

                // No transaction: if one insert fails, earlier rows stay, and a rerun skips them
                // through the existence check.
                foreach (string[] row in rows)
                {
                    using (DbCommand command = _dbConnection.CreateCommand())
                    {
                        command.CommandText = InsertCommand;
                        AddParameter(command, "@table", row[0]);
                        AddParameter(command, "@column", row[1]);
                        AddParameter(command, "@type", row[2]);
                        command.ExecuteNonQuery();
                    }
                }

                DomainModel.Message = "Spatial reference data inserted.";
                DomainModel.Status = ItemStatus.Success;
            }
            catch (Exception ex)
            {
                // Any exception, from the service or from SQL, ends the step as Failed with its
                // message shown in the progress item.
                DomainModel.Message = string.Format("Error occurred while inserting spatial reference data: {0}", ex.Message);
                DomainModel.Status = ItemStatus.Failed;
            }
            // Runs on both paths, so the item leaves marquee mode whatever the outcome.
            DomainModel.Style = ProgressStyle.ProgressBar;
            // Always true; callers learn of a failure only from DomainModel.Status.
            return true;
        }

        /// <summary>
        /// Values go in as parameters rather than into the SQL text, so names of views are never
        /// parsed as SQL.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, string value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        public Func<bool> Action { get; set; }

        public MultipleProgressDomainModel DomainModel { get; set; }
    }
}
