using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Data;

namespace MyData.Components.AssetRegister
{
    /// <summary>
    /// The list of one category's records that the navigation tree shows and filters: the
    /// category's fields of the given list (those the category has), read from the database on
    /// each Refresh into the same table, so views over Data stay bound.
    /// </summary>
    public class AssetCategoryListPresenter
    {
        private readonly IAssetCategoryMetadata metadata;
        private readonly IDatabaseService databaseService;
        private readonly string[] columnsWithData;
        private readonly DataTable data;

        public AssetCategoryListPresenter(IAssetCategoryMetadata metadata, IEnumerable<string> fieldNames, IDatabaseService databaseService)
        {
            this.metadata = metadata;
            this.databaseService = databaseService;
            columnsWithData = fieldNames.Where(metadata.DataMetadata.ContainsField).ToArray();
            data = metadata.DataMetadata.ToDataTable();
        }

        public IAssetCategoryMetadata Metadata
        {
            get { return metadata; }
        }

        /// <summary>The category's records: only the listed fields hold values.</summary>
        public DataTable Data
        {
            get { return data; }
        }

        /// <summary>The listed fields that the category has, and so that Data holds.</summary>
        public IEnumerable<string> ColumnsWithData
        {
            get { return columnsWithData; }
        }

        public event EventHandler DataRefreshed;

        /// <summary>Reads the category's records again.</summary>
        public void Refresh()
        {
            var repository = new DatabaseRepository(metadata.DataMetadata, databaseService);
            var rows = repository.GetAll(column => columnsWithData.Contains(column.ColumnName));

            data.BeginLoadData();
            data.Clear();
            foreach (DataRow row in rows.Rows)
                data.ImportRow(row);
            data.EndLoadData();
            data.AcceptChanges();

            if (DataRefreshed != null)
                DataRefreshed(this, EventArgs.Empty);
        }
    }
}
