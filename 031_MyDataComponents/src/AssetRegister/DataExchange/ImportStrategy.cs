/*
 * Adapts ImportStrategyBase to an XML form data container by overriding the hooks of its import
 * steps. Before raw data is shown, it validates the container and sends the preview to the
 * raw-data form when validation fails. It also records which mapped target columns have editable
 * combo boxes. Before domain data is shown, it marks primary key columns read-only and runs the
 * metadata calculations only when no domain row matches a target row by assetID. The combo-box
 * list is shared between steps: it is null until the raw-data step fills it, and it is read again
 * after the exchange.
 */
using System.Linq;
using MyData.Components.AssetRegister.Data.Metadata;
using System.Collections.Generic;
using System.Data;
using Cysalix.DataExchange.Core;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.ImportPreviews;

namespace MyData.Components.AssetRegister.DataExchange
{
  public class ImportStrategy : ImportStrategyBase
  {

    #region Constructors and Destructors

    public ImportStrategy(IXmlFormDataContainer dataContainer, IDomainDescriptor domainDescriptor, IDataProvider dataProvider, Cysalix.Data.Database.IDatabaseService IDatabaseService)
    {
      this.dataContainer = dataContainer;
      this.domainDescriptor = domainDescriptor;
      // The helper is built from the same container and descriptor stored here, so its DomainData
      // and this strategy's properties refer to the same objects.
      importHelper = new ImportHelper(this.dataContainer, dataProvider, domainDescriptor, IDatabaseService);
    }

    #endregion

    #region Methods

    #region Override Method

    #region Get Override Method

    protected override IDomainDisplayHelper DomainDisplayHelper
    {
      get
      {
        // Created on first read and cached, so later reads return the same instance.
        return domainDisplayHelper ?? (domainDisplayHelper = new DomainDisplayHelper(domainDescriptor, dataContainer));
      }
    }

    #endregion

    protected override void PreShowRawData(MappingDetails mappingDetails)
    {
      var validationResults = dataContainer.Validate();
      // A failed validation moves the preview ahead of domain transformation, so raw rows can be
      // corrected first; the cast on the next line requires PreviewProvider to be a
      // DefaultImportPreviewFormProvider.
      PreviewProvider.PreviewBeforeDomainTransformation = !validationResults.IsValid;
      ((DefaultImportPreviewFormProvider) PreviewProvider).PreviewRawDataFormTitle = "Fix import data";

      base.PreShowRawData(mappingDetails);
      // Runs after the base step and rebuilds _targetComboBoxItems, which PostExchange commits
      // later.
      UpdateComboBoxes(mappingDetails);
    }

    protected override void PreShowDomainData(MappingDetails mappingDetails)
    {
      base.PreShowDomainData(mappingDetails);

      // domainData holds only the domain rows whose assetID matches some target row, and only its
      // row count is used below.
      var domainData = GetExistingDomainData(mappingDetails,importHelper.DomainData);

      // This runs before the early return, so key columns are flagged through the IsReadOnly
      // extended property for both matched and new assets.
      foreach (DataColumn pk in importHelper.DomainData.PrimaryKey)
      {
        pk.ExtendedProperties["IsReadOnly"] = true;
      }

      // Only run the calculations for a new asset.
      if (domainData.Rows.Count > 0)
        return;

      var asset = dataContainer.Metadata.DataMetadata;
      // Calculations run on the imported domain data, and only when no stored asset matched.
      asset.ApplyAllCalculationsTo(importHelper.DomainData, null);
    }

    protected override void PostExchange(MappingDetails mappingDetails)
    {
      base.PostExchange(mappingDetails);
      // Commits the field names gathered by UpdateComboBoxes once the base exchange finishes.
      dataContainer.CommitComboBoxItems(_targetComboBoxItems);

      // Reloads the container after the commit.
      dataContainer.RefreshData();
    }
    
    protected override bool ShouldExchange(IRow row)
    {
      // Which rows take part is decided by the data container alone.
      return dataContainer.ShouldExchange(row);
    }

    #endregion

    #region Methods

    #region Internal Method

    internal DataTable GetExistingDomainData(MappingDetails mappingDetails, DataTable domainData)
    {
      // Clone copies the table schema without rows, so the result has domainData's columns and
      // starts empty.
      var newDomainData = domainData.Clone();

      // Pairs every domain row with every row of every target table and keeps the domain row when
      // its assetID equals the target row's value in its owner's assetID column. Example: domain
      // assetIDs A1 and A2 against one target table holding A2 and A3 yield only A2. A domain row
      // matching two target rows is yielded twice. The static Equals treats two nulls as equal and
      // compares boxed values by type.
      var dataRows = from DataRow dataRow in domainData.Rows
              from t in (mappingDetails.Target.Tables)
              from targetdataRow in t.Rows
              select new {dataRow, targetdataRow} into coll
              select new {coll, assetIdColumn = coll.targetdataRow.Owner["assetID"]}
              into @t
              where Equals(@t.coll.dataRow["assetID"], @t.coll.targetdataRow.GetValue(@t.assetIdColumn))
              select @t.coll.dataRow;

      foreach (DataRow dataRow in dataRows)
      {
        // ImportRow copies each row with its values and row state into the clone, leaving
        // domainData unchanged.
        newDomainData.ImportRow(dataRow);
      }

      return newDomainData;
    }

    internal void UpdateComboBoxes(MappingDetails mappingDetails)
    {
      // Only the first mapping set is read; ElementAt(0) throws if Mappings is empty.
      var importMappingBase = mappingDetails.Mappings.ElementAt(0);

      // A new list on each call, so names from an earlier preview do not reach the commit in
      // PostExchange.
      _targetComboBoxItems = new List<string>();

      // Declaring ColumnMapping makes foreach cast each element, which throws for any other
      // element type.
      foreach (ColumnMapping mapping in importMappingBase.Mappings)
      {
        // Keeps a target field name only when the container has an editable combo box under that
        // name; a field mapped twice is added twice.
        if (dataContainer.EditableComboBoxes.ContainsKey(mapping.TargetColumn.FieldName))
        {
          _targetComboBoxItems.Add(mapping.TargetColumn.FieldName);
        }
      }

      // The container receives the filtered names before TrimPattern runs.
      dataContainer.UpdateComboBoxItems(_targetComboBoxItems);
      dataContainer.TrimPattern();
    }

    #endregion

    #endregion

    #region Properties

    protected override IDomainDescriptorBase DomainDescriptor
    {
      get
      {
        // Hands the base class the descriptor given to the constructor.
        return domainDescriptor;
      }
    }

    protected override IImportHelper ImportHelper
    {
      get
      {
        // Returns the helper created in the constructor, so the base class and PreShowDomainData
        // share one DomainData table.
        return importHelper;
      }
    }

    public override IDataContainer DataContainer
    {
      get
      {
        return dataContainer;
      }
    }

    #endregion

    #endregion

    #region Fields

    private readonly IXmlFormDataContainer dataContainer;
    private readonly IDomainDescriptor domainDescriptor;
    private readonly ImportHelper importHelper;
    private IDomainDisplayHelper domainDisplayHelper;
    /// <summary>
    /// Null until UpdateComboBoxes runs; PostExchange passes whatever value it holds at that point.
    /// </summary>
    private List<string> _targetComboBoxItems;

    #endregion

  }
}
