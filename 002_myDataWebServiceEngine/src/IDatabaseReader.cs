/*
 * Declares the read operations used by the engine. Each one takes a table name and returns a
 * DataTable, selecting rows by integer internal ids, string asset ids, field/value criteria,
 * keywords or a column list. It also declares combo box lookups that return item lists keyed by
 * string.
 */
using System.Collections.Generic;
using System.Data;
using Cysalix.Common;
using Cysalix.Common.Util;
using Cysalix.Data.ComboBox;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetRegister.Data;
using MyData.Components.Component;
using MyData.Data;
using myDataWebService.Data;
using myDataWebService.Engine.SelviLia;

namespace myDataWebService.Engine
{
    public interface IDatabaseReader
    {
        DataTable GetRecords(string tableName, int[] internalIds);

        /// <summary>
        /// Selects rows by string asset ids, unlike GetRecords, which takes integer internal ids.
        /// </summary>
        DataTable GetRecordsByAssetId(string tableName, string[] assetIds);

        DataTable GetAllRecords(string tableName);

        DataTable GetAllRecords(string tableName, string[] columnsToRetrieve);

        DataTable Search(string tableName, SearchTermsContract[] criteria);

        DataTable Search(string tableName, FieldValuePairContract[] criteria);

        DataTable SearchByKeywordsInFields(string tableName, IEnumerable<string> searchFields, IEnumerable<string> keywords);

        DataTable SearchLike(string tableName, FieldValuePairContract[] criteria);

        /// <summary>
        /// Combines the asset-id selection with additional field/value criteria.
        /// </summary>
        DataTable GetRecordsByAssetIdWithFilter(string tableName, string[] assetIds, FieldValuePairContract[] filter);

        /// <summary>
        /// One overload takes an asset category and field names, the other a form name and a combo
        /// box name.
        /// </summary>
        Dictionary<string,List<ComboBoxRowItem>> GetComboBoxItems(string assetCategory, IEnumerable<string> fieldNames);

        Dictionary<string, List<ComboBoxRowItem>> GetComboBoxItems(string parentFormName, string comboBoxName);
    }
}
