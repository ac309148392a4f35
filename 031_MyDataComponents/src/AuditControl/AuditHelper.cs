/*
 * Names the DataRow columns that hold audit data and copies an audit view model's values into
 * those columns of an asset row.
 */
using System;
using System.Linq;
using Cysalix.Controls.AuditControl;
using System.Data;
using Cysalix.Common.Util;

namespace MyData.Components.AuditControl
{
    public static class AuditHelper
    {
        /// <summary>
        /// Column names are matched exactly and case-sensitively by IsAuditFieldColumn.
        /// </summary>
        public static readonly string[] AUDIT_FIELDS = {"uniqueID", "changeReason", "changeType", "valuer", "valuerValuationDate", "valuerFirm", "impact", "auditComment", "originalAssetID"};

        /// <summary>
        /// Writes eight of the listed fields; uniqueID is in AUDIT_FIELDS but is not set here.
        /// </summary>
        public static void UpdateAuditValues(DataRow assetRow, IAuditViewModel auditViewModel)
        {
            IAuditViewModel auditFields = auditViewModel;

            DataSetHelper.SetPropertyValue(assetRow, "auditComment", auditFields.AuditComment);
            DataSetHelper.SetPropertyValue(assetRow, "originalAssetID", auditFields.OriginalAssetID);
            DataSetHelper.SetPropertyValue(assetRow, "changeReason", auditFields.ChangeReason);
            DataSetHelper.SetPropertyValue(assetRow, "changeType", auditFields.ChangeType);
            DataSetHelper.SetPropertyValue(assetRow, "impact", auditFields.Impact);
            DataSetHelper.SetPropertyValue(assetRow, "valuer", auditFields.Valuer);
            DataSetHelper.SetPropertyValue(assetRow, "valuerFirm", auditFields.ValuerFirm);
            DataSetHelper.SetPropertyValue(assetRow, "valuerValuationDate", auditFields.ValuerValuationDate);
        }
        public static bool IsAuditFieldColumn(DataColumn column)
        {
            // A column with an empty name is never an audit column.
            if (String.IsNullOrEmpty(column.ColumnName))
            {
                return false;
            }
            return AUDIT_FIELDS.Contains(column.ColumnName);
        }
    }
}
