/*
 * Turns circular-dependency data into warning text, one line per asset. For each
 * CircularReferenceInfo it gets the category display name, reads the rows whose uniqueID is among
 * the info's ids, and adds a line with each row's assetID. One overload takes a list and looks up
 * each category through the asset register service; the other takes a single info and ready
 * metadata. Both log the text at Info level and return it. The database service comes from the
 * constructor and can later be swapped through the property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using static MyData.Components.AssociatedAssets.Helper.AssetInfo;
using MyData.Components.Services;

using log4net;

namespace MyData.Components.AssociatedAssets
{
  public class CircularReferenceMessageHelper : ICircularReferenceMessageHelper, IDBFactory
  {
    public CircularReferenceMessageHelper(IDatabaseService databaseService)
    {
      if (databaseService == null)
      {
        // A null service is rejected at construction so every later fill has a database to query.
        throw new ArgumentException("Database service can not null or empty", "databaseService");
      }
      _databaseService = databaseService;
    }

    /// <summary>
    /// Get message from circular reference infomation
    /// </summary>
    public string GetMessage(IList<CircularReferenceException.CircularReferenceInfo> circularReferenceInfo,
                             IAssetRegisterService assetRegisterService, DbConnection connection = null)
    {
      var message = new StringBuilder();
      foreach (CircularReferenceException.CircularReferenceInfo info in circularReferenceInfo)
      {
        //Get asset category metadata
        string categoryDisplayName =
          assetRegisterService.GetAssetCategoryByIdentifier(info.CategoryIdentifier).UIMetadata.DisplayName;

        // The typed asset-info table is renamed to the category identifier, so each category is
        // read with the same row layout.
        DataTable assetInfoData = new AssetInfoDataTable();
        assetInfoData.TableName = info.CategoryIdentifier;
        // Ids {3, 7} become "3,7", which gives the filter "[uniqueID] IN (3,7)".
        var uniqueIds = string.Join(",", info.AssetUniqueIds);
        using (var assetInfoHelper = new CysalixDataTableHelper(assetInfoData, _databaseService))
        {
          // The optional connection is passed through as given, null included.
          assetInfoHelper.FillDataTable(new WherePackage(string.Format("[{0}] IN ({1})", "uniqueID", uniqueIds)), connection);

          //Get assetId from datatable
          if (assetInfoHelper.DataTable.Rows.Count > 0)
          {
            // Each row can be cast to AssetInfoRow because the table was created as an
            // AssetInfoDataTable.
            foreach (DataRow dataRow in assetInfoHelper.DataTable.Rows)
            {
              //Get asset id
              var assetId = ((AssetInfoRow)dataRow).assetID;
              //Generate warning message
              message.AppendLine(string.Format("Category: {0} having Asset ID: {1} cannot be added due to circular dependency.",
                  categoryDisplayName, assetId));
            }
          }
        }
      }

      // With an empty list, or no matching rows, the text logged and returned is an empty string.
      Logger.Info(message.ToString());
      return message.ToString();
    }

    /// <summary>
    /// Get message form circular reference infomation
    /// </summary>
    public string GetMessage(CircularReferenceException.CircularReferenceInfo circularReferenceInfo,
                             IAssetCategoryMetadata categoryMetadata, DbConnection connection = null)
    {
      var message = new StringBuilder();

      //Get asset category metadata
      string categoryDisplayName = categoryMetadata.UIMetadata.DisplayName;

      DataTable assetInfoData = new AssetInfoDataTable();
      assetInfoData.TableName = circularReferenceInfo.CategoryIdentifier;
      var uniqueIds = string.Join(",", circularReferenceInfo.AssetUniqueIds);
      using (var assetInfoHelper = new CysalixDataTableHelper(assetInfoData, _databaseService))
      {
        // Unlike the list overload, the display name here comes from the metadata passed in, not
        // from a register lookup.
        assetInfoHelper.FillDataTable(new WherePackage(string.Format("[{0}] IN ({1})", "uniqueID", uniqueIds)), connection);

        //Get assetId from datatable
        if (assetInfoHelper.DataTable.Rows.Count > 0)
        {
          foreach (DataRow dataRow in assetInfoHelper.DataTable.Rows)
          {
            //Get asset id
            var assetId = ((AssetInfoRow)dataRow).assetID;
            //Generate warning message
            message.AppendLine(string.Format("Category: {0} having Asset ID: {1} cannot be added due to circular dependency.",
                categoryDisplayName, assetId));
          }
        }
      }

      Logger.Info(message.ToString());
      return message.ToString();
    }

    public IDatabaseService DatabaseService
    {
      get { return _databaseService; }
      // The setter has no null check.
      set { _databaseService = value; }
    }

    #region private fields

    private static readonly ILog Logger = LogManager.GetLogger(typeof(CircularReferenceMessageHelper));
    private IDatabaseService _databaseService;

    #endregion
  }
}
