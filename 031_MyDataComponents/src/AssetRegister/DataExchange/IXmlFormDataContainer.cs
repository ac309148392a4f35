/*
 * Extends IDataContainer with what an XML form exchange needs: the main table and its key, combo
 * box and pattern selector lookups, per-row exchange filtering and a data reload.
 */
using System.Collections.Generic;
using System.Data;
using Cysalix.DataExchange.Core;
using MyData.Components.Component;
using MyData.Metadata;

namespace MyData.Components.AssetRegister.DataExchange
{
  public interface IXmlFormDataContainer : IDataContainer
  {
    bool HasValuationPatternSelector { get; set; }
    bool HasComboBoxes { get; }
    string TableName { get; }
    DataTable MainTable { get; }
    IEnumerable<string> MustShowProperties { get; }
    IMetadata Metadata { get; }
    void UpdateComboBoxItems(List<string> comboBoxesToUpdate);
    void TrimPattern();
    bool ShouldExchange(IRow row);
    void RefreshData();
    object GetNextKey();
    string KeyColumnName { get; }
    /// <summary>
    /// Builds the combo box lookup from the mapped columns and returns a string.
    /// </summary>
    string PopulateComboBoxTable(IEnumerable<IColumn> mappedColumns);
    string PopulatePatternSelectorTable();

    Dictionary<string, IFieldItem> EditableComboBoxes { get; set; } // asset register comboboxes whose content is editable by the user

    Dictionary<string, IFieldItem> ContactFields { get; set; } //dictionary of contact fields

    void CommitComboBoxItems(List<string> comboBoxList);
  }
}
