/*
 * Extension methods turn a DataRow into one of two asset record types. Each record carries the
 * category name, the row's internal id, one value per requested field and a disposed flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using myDataWebService.Data;
using myDataWebService.Engine;

namespace myDataWebService.Services
{
    static internal class DataHelper
    {
        /// <summary>
        /// Field pairs follow the order of fieldNames and are built once by ToList, so each row
        /// value is read a single time. HasKeyPhoto is only ever set to true; a missing KeyPhoto
        /// column or a DBNull value leaves the constructor's default.
        /// </summary>
        public static AssetRecordContract ToAssetRecord(this DataRow row, string categoryName,IEnumerable<string> fieldNames)
        {           
            IEnumerable<FieldValuePairContract> pairs = fieldNames.Select(
                fieldName => new {fieldName, value = row.GetValue(fieldName)}).Select(
                    a => new FieldValuePairContract(a.fieldName, a.value));
            
            int internalId = row.GetInternalId();
            
            var assetRecord = new AssetRecordContract(categoryName,  internalId, pairs.ToList());
            if (row.Table.Columns.Contains("KeyPhoto")&& row["KeyPhoto"]!=DBNull.Value)
            {
                assetRecord.HasKeyPhoto = true;
            }
            // Determine if this record is a Disposed record
            assetRecord.IsDisposed = row.IsDisposed();
            return assetRecord;
        }

        /// <summary>
        /// Applies the same mapping to the AssetRecord and FieldValuePair types, but makes no
        /// KeyPhoto check.
        /// </summary>
        public static AssetRecord To15AssetRecord(this DataRow row, string categoryName, IEnumerable<string> fieldNames)
        {
            IEnumerable<FieldValuePair> pairs = fieldNames.Select(
                fieldName => new { fieldName, value = row.GetValue(fieldName) }).Select(
                    a => new FieldValuePair(a.fieldName, a.value));

            int internalId = row.GetInternalId();

            var assetRecord = new AssetRecord(categoryName, internalId, pairs.ToList());
            assetRecord.IsDisposed = row.IsDisposed();
            return assetRecord;
        }
        
    }
}
