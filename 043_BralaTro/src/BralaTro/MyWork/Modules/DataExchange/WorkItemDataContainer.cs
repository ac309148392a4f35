/*
 * Exposes work items to the data-exchange framework as one table and turns imported rows back into
 * work items. The constructor keeps only those ColumnNames whose dotted property path resolves on
 * WorkItem to a writable property of a simple type. It records their types in _columnTypes and
 * fills one row per given work item by reading each path. The table is wrapped in a DataContainer,
 * and the IDataContainer members forward to it. GetWorkItems walks the rows of a mapped target,
 * finds or creates each work item in one new unit of work, and writes the mapped values through
 * SetPathValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using Cysalix.DataExchange.Core;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.DataExchange
{
    /// <summary>
    /// The work items as one table ("WorkItem") for data exchange: a column for each work item
    /// value an import may set, named as the work item's property (WorkOrder.* for the work
    /// ticket's). Rows are filled from the work items given (an export); an import maps a source
    /// onto the table and GetWorkItems turns its rows into work items, new ones or, by WorkItemID,
    /// the stored ones.
    /// </summary>
    internal class WorkItemDataContainer : IDataContainer
    {
        public const string WorkItemTableName = "WorkItem";
        public const string KeyColumnName = "WorkItemID";

        /// <summary>
        /// The importable values in the order they are set: the work ticket first, then the
        /// asset category before the asset, both before what is looked up within them.
        /// </summary>
        internal static readonly string[] ColumnNames =
        {
            "WorkOrderID", "AssetCategoryLabel", "AssetID", "InspectionID", "DefectType", "DefectLocation",
            "StartChainage", "EndChainage", "EstimatedCost", "ActualLocation", "ActualStartChainage", "ActualEndChainage",
            "ActualCost", "InvoiceNumber", "InvoiceDate", "QuoteNumber", "PurchaseOrderID", "LocalPriorityFactor",
            "Cause", "InspectionDate", "ContactNameDataExchange", "WorkInstructions", "InspectionComments", "FieldComments",
            "PlannedWorkActivityName", "PlannedQuantity", "ActualWorkActivityName", "ActualQuantity", "ScheduledDate",
            "DueDate", "CompleteDate", "PersonHour", "GisCoordinateX", "GisCoordinateY", "ExternalUrlLink", "ExternalType",
            "ExternalID", "MeterReading", "Status", "FailureCode", "StartTimeOfJob", "EndTimeOfJob",
            "WorkOrder.AuthorizedOfficerDataExchange", "WorkOrder.GeneralLedgerCode", "WorkOrder.CreatedByDataExchange"
        };

        private readonly IDatabaseService _databaseService;
        private readonly DataContainer _dataContainer;
        /// <summary>
        /// Maps column name to declared property type, nullable kept, for the columns that passed
        /// GetPathType; only these columns are filled in exported rows.
        /// </summary>
        private readonly Dictionary<string, Type> _columnTypes = new Dictionary<string, Type>();

        public WorkItemDataContainer(IList<WorkItem> workItems, IDatabaseService databaseService)
        {
            _databaseService = databaseService;
            var dataSet = new DataSet("WorkItems");
            var table = dataSet.Tables.Add(WorkItemTableName);
            // The key column sits outside ColumnNames and is always present, so each row carries
            // its work item's ID for matching on import.
            table.Columns.Add(KeyColumnName, typeof(int));
            foreach (string name in ColumnNames)
            {
                Type type = GetPathType(name);
                if (type == null) continue;
                _columnTypes[name] = type;
                // DataColumn takes no Nullable types, so an int? property becomes an int column
                // and a missing value is stored as DBNull.
                table.Columns.Add(name, Nullable.GetUnderlyingType(type) ?? type);
            }
            // A null list gives an empty table with all the columns.
            foreach (var item in workItems ?? new List<WorkItem>())
            {
                var row = table.NewRow();
                row[KeyColumnName] = item.WorkItemID;
                foreach (var column in _columnTypes.Keys)
                {
                    // A null partway along the path, or a null value, is stored as DBNull.
                    row[column] = GetPathValue(item, column) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            _dataContainer = new DataContainer(dataSet, false, WorkItemTableName);
        }

        /// <summary>
        /// The work items of the mapped rows: the stored item of a row's WorkItemID (a new one when
        /// it has none or none is stored), with the row's mapped values set. All share one unit of
        /// work, committed by the import strategy.
        /// </summary>
        public IEnumerable<WorkItem> GetWorkItems(TableMapping mapping)
        {
            if (mapping == null) throw new ArgumentNullException("mapping");
            // Only target columns that a mapping writes are read; the work item keeps its own
            // values for the rest.
            var mapped = new HashSet<string>(mapping.Mappings.Select(m => m.TargetColumn.FieldName));
            var unitOfWork = new UnitOfWork();
            var items = new List<WorkItem>();
            ITable target = mapping.Target;
            // Counts from 1, so error messages name the first row as row 1.
            int rowNumber = 0;
            foreach (IRow row in target.Rows)
            {
                rowNumber++;
                WorkItem item = null;
                if (mapped.Contains(KeyColumnName))
                {
                    object key = row.GetValue(target[KeyColumnName]);
                    // A key that is unmapped, null, DBNull, zero or negative counts as no key, and
                    // the row makes a new work item.
                    if (key != null && !(key is DBNull) && Convert.ToInt32(key) > 0)
                    {
                        // A positive key that matches no stored ID also falls through to a new
                        // work item below.
                        item = unitOfWork.FindObject<WorkItem>(CriteriaOperator.Parse("ID = ?", Convert.ToInt32(key)));
                    }
                }
                if (item == null)
                {
                    item = new WorkItem(unitOfWork, _databaseService);
                }
                // Values are set in ColumnNames order, not the mapping's, so the work ticket and
                // asset category are set before the values that depend on them.
                foreach (string name in ColumnNames)
                {
                    if (!mapped.Contains(name) || !target.ContainsColumn(name)) continue;
                    object value = row.GetValue(target[name]);
                    if (value is DBNull) value = null;
                    // An empty cell leaves the item's value as it is, except WorkOrderID, where
                    // null is written.
                    if (value == null && name != "WorkOrderID") continue;
                    try
                    {
                        SetPathValue(item, name, value);
                    }
                    catch (Exception ex)
                    {
                        // Wraps any failure with its row and column, e.g. "Row 3, DueDate: ...".
                        // The inner exception's message is used when there is one, so the setter's
                        // own text shows rather than a reflection wrapper's. The first failure
                        // ends the whole call.
                        throw new FormatException(string.Format("Row {0}, {1}: {2}", rowNumber, name,
                            (ex.InnerException ?? ex).Message), ex);
                    }
                }
                items.Add(item);
            }
            // The list is fully built before it is returned, so enumerating it does not read the
            // rows again.
            return items;
        }

        private static PropertyDescriptor FindProperty(Type type, string name)
        {
            return TypeDescriptor.GetProperties(type).Find(name, false);
        }

        /// <summary>
        /// Resolves a dotted path from WorkItem one property at a time:
        /// "WorkOrder.GeneralLedgerCode" looks up WorkOrder on WorkItem, then GeneralLedgerCode on
        /// that property's type. It returns null, which drops the column, when a part is missing or
        /// the last property is read-only. It also returns null when the type is not a primitive,
        /// enum, string, DateTime, decimal or TimeSpan.
        /// </summary>
        private static Type GetPathType(string path)
        {
            Type type = typeof(WorkItem);
            PropertyDescriptor property = null;
            foreach (string part in path.Split('.'))
            {
                property = FindProperty(type, part);
                if (property == null) return null;
                type = property.PropertyType;
            }
            if (property == null || property.IsReadOnly) return null;
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            return plain.IsPrimitive || plain.IsEnum || plain == typeof(string) || plain == typeof(DateTime)
                   || plain == typeof(decimal) || plain == typeof(TimeSpan)
                ? type
                : null;
        }

        /// <summary>
        /// Reads along the path using each value's runtime type; a null partway gives null rather
        /// than an exception.
        /// </summary>
        private static object GetPathValue(object item, string path)
        {
            object value = item;
            foreach (string part in path.Split('.'))
            {
                if (value == null) return null;
                value = FindProperty(value.GetType(), part).GetValue(value);
            }
            return value;
        }

        /// <summary>
        /// Walks to the owner of the last property; if a ticket or other intermediate object is
        /// null, the value is dropped without error.
        /// </summary>
        private static void SetPathValue(object item, string path, object value)
        {
            string[] parts = path.Split('.');
            object owner = item;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                owner = FindProperty(owner.GetType(), parts[i]).GetValue(owner);
                if (owner == null) return;
            }
            var property = FindProperty(owner.GetType(), parts[parts.Length - 1]);
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            // Converts a value of another type. Strings become enums by name, ignoring case;
            // numbers become enums by value; everything else goes through Convert.ChangeType in
            // the current culture, so reading "1,5" as a decimal depends on the user's settings. A
            // nullable property is converted to its underlying type and accepts the boxed result.
            if (value != null && !type.IsInstanceOfType(value))
            {
                value = type.IsEnum
                    ? (value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value))
                    : Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
            }
            property.SetValue(owner, value);
        }

        #region IDataContainer

        public string DomainName
        {
            get { return WorkItemTableName; }
        }

        public string TableDescription
        {
            get { return "Work Item Tables"; }
        }

        public IEnumerable<ITable> Tables
        {
            get { return _dataContainer.Tables; }
        }

        public ITable this[string tableName]
        {
            get { return _dataContainer[tableName]; }
        }

        /// <summary>
        /// The table set is fixed to the one work item table, so the framework cannot add or remove
        /// tables.
        /// </summary>
        public bool AllowCreateTable
        {
            get { return false; }
        }

        public ITable AddNewTable(string tableName)
        {
            throw new NotSupportedException();
        }

        public void RemoveTable(ITable table)
        {
            throw new NotSupportedException();
        }

        public bool ContainsTable(ITable table)
        {
            return _dataContainer.ContainsTable(table);
        }

        public ValidationResults MetadataValidation()
        {
            return _dataContainer.MetadataValidation();
        }

        public ValidationResults Validate()
        {
            return _dataContainer.Validate();
        }

        /// <summary>
        /// Subscriptions are handed to the wrapped container, which raises the event.
        /// </summary>
        public event EventHandler<EventArgs<ITable>> TableAdded
        {
            add { _dataContainer.TableAdded += value; }
            remove { _dataContainer.TableAdded -= value; }
        }

        public event EventHandler<EventArgs<ITable>> TableRemoved
        {
            add { _dataContainer.TableRemoved += value; }
            remove { _dataContainer.TableRemoved -= value; }
        }

        #endregion
    }
}
