/*
 * Holds the schema of one table as named field items, plus the calculations and validators bound
 * to those fields, and builds DataTables that carry a back-reference to it. Fields are registered
 * first. Calculations and validators are then checked against those field names and indexed by
 * result field and by parameter field, so a change to one column can find every calculation
 * downstream of it. ToDataTable stamps each table with this instance and subscribes a
 * ColumnChanged handler, which recalculates the affected columns in registration order and then
 * runs validations. ExtendedProperties keys on tables and columns hold the shared state: the
 * owning metadata, the handler flag, calculation suspension, and per-column persistence and
 * internal flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using log4net;
using Cysalix.Common.Collections;

namespace MyData.Metadata
{
    public class DataMetadata : IDataMetadata
    {
        #region fields
        /// <summary>
        /// Key under which ToDataTable stores this instance in a table's ExtendedProperties;
        /// GetMetadata and IsInstance read it back to tie a table to its metadata.
        /// </summary>
        private const string MetadataTablePropertyName = "Metadata";
        /// <summary>
        /// Column ExtendedProperties key for the persistence flag; IsPersistantColumn treats a
        /// missing entry as persistent.
        /// </summary>
        private const string PersistenceColumnPropertyName = "IsDB";
        /// <summary>
        /// Column ExtendedProperties key for the internal flag; IsInternal treats a missing entry
        /// as not internal.
        /// </summary>
        private const string InternalColumnPropertyName = "IsInternal";

        /// <summary>
        /// Field items keyed by RefName; every calculation result, calculation parameter marked
        /// required, and validator parameter must already be a key here when it is registered.
        /// </summary>
        private readonly Dictionary<string, IFieldItem> _fields = new Dictionary<string, IFieldItem>();
        /// <summary>
        /// At most one calculation per result field; AddCalculations rejects a second calculation
        /// for the same result.
        /// </summary>
        private readonly Dictionary<string, ICalculation> calculationsByResult = new Dictionary<string, ICalculation>();
        /// <summary>
        /// Reverse index from a parameter field to the calculations that read it, used to find what
        /// must be recomputed when that column changes.
        /// </summary>
        private readonly Dictionary<string, List<ICalculation>> calculationsByParameter = new Dictionary<string, List<ICalculation>>();
        /// <summary>
        /// Calculations in the order they were accepted; orderCalculators sorts by position in this
        /// list, so dependencies must be registered before their dependents.
        /// </summary>
        private readonly List<ICalculation> calculationsInExecutionOrder = new List<ICalculation>();

        /// <summary>
        /// Built in the constructor with this instance and run by ApplyAllValidations after every
        /// column change.
        /// </summary>
        private readonly ValidationInvokerInvoker _validationInvokerInvoker;

        /// <summary>
        /// Every registered validator, with or without an id.
        /// </summary>
        private readonly List<IValidator> allValidations = new List<IValidator>();
        /// <summary>
        /// Validators indexed by each field they read; the remove methods drop a key once its list
        /// becomes empty.
        /// </summary>
        private readonly Dictionary<string, List<IValidator>> validationsByParameter = new Dictionary<string, List<IValidator>>();

        /// <summary>
        /// Category tags for field items; the category methods further down read and write it.
        /// </summary>
        private readonly TagCollection<IFieldItem> _categoryTagCollection = new TagCollection<IFieldItem>();

        /// <summary>
        /// Tab tags for field items, kept apart from the category tags.
        /// </summary>
        private readonly TagCollection<IFieldItem> _tabTagCollection = new TagCollection<IFieldItem>();
        private static readonly ILog logger = LogManager.GetLogger(typeof(DataMetadata));
        #endregion fields

        #region properties

        public DataMetadata()
        {
            // Created here rather than in the field initializer because it needs a reference to
            // this instance.
            _validationInvokerInvoker = new ValidationInvokerInvoker(this);
        }

        public virtual string TableName { get; set; }

        public virtual string GisTableName
        {
            // Derived by suffix, so a TableName of "Roads" gives "Roads_GIS"; a null TableName
            // gives just "_GIS".
            get { return TableName + "_GIS"; }
        }

        public virtual string GisViewTableName
        {
            get { return TableName + "_GISV"; }
        }

        public Boolean IsScalingOn { get; set; }

        #endregion properties

        #region Calculations

        /// <summary>
        /// Registers a calculation after checking its result and parameters against the known
        /// fields. Any failed check is logged and the calculation is dropped without an exception.
        /// On success the result field is made read-only and non-persistent.
        /// </summary>
        public void AddCalculations(ICalculation calculation)
        {
            // validate 
            if (calculation == null) return;

            // An empty or null result reference is rejected before any dictionary lookup is tried.
            if (string.IsNullOrEmpty(calculation.GetResultRef()))
            {
                logger.Error(string.Format("Parameter cannot be null"));
                return;
            }

            if (_fields.ContainsKey(calculation.GetResultRef()) == false)
            {
                logger.Error(string.Format("Result ref: {0} can not be found in {1}.", calculation.GetResultRef(),
                                                   TableName));
                return;
            }

            var parameters = calculation.GetParameters();

            if (parameters != null)
            {
                foreach (var p in parameters)
                {
                    if (string.IsNullOrEmpty(p.Key))
                    {
                        logger.Error(string.Format("Parameter can not be null in {0} for Calculation function named: {1}"
                                         , TableName, calculation.GetResultRef()));
                        return;
                    }

                    // The boolean value of each parameter marks whether that field must exist: a
                    // parameter with false may name a field not in _fields and still be accepted.
                    if (_fields.ContainsKey(p.Key) == false && p.Value == true)
                    {
                        logger.Error(string.Format("Parameter ref: {0} can not be found in {1}.", p, TableName));
                        return;
                    }
                }
            }
  
            // The duplicate check runs before anything is added, so a rejected calculation leaves
            // all three calculation collections untouched.
            if (calculationsByResult.ContainsKey(calculation.GetResultRef()))
            {
              logger.Error(string.Format("Result field '{0}' is already being calculated by another calculator in '{1}'.", calculation.GetResultRef(), TableName));
              return;
            }

            // Add calculator to collections
            calculationsInExecutionOrder.Add(calculation);

            if (parameters != null)
            {
              // Every parameter is indexed, including optional ones that are not fields, so a
              // column with that name will still trigger this calculation.
              foreach (string parameterRef in parameters.Keys)
              {
                if (calculationsByParameter.ContainsKey(parameterRef))
                {
                  calculationsByParameter[parameterRef].Add(calculation);
                }
                else
                {
                  calculationsByParameter.Add(parameterRef, new List<ICalculation> { calculation });
                }
              }
            }

            calculationsByResult.Add(calculation.GetResultRef(), calculation);

            // Set result field properties
            var resultFieldItem = getMutableFieldItem(calculation.GetResultRef());
            // This cast lookup returns null when the field item is not an IMutableFieldItem, so
            // the result field must implement that interface for this call to work.
            resultFieldItem.SetIsReadOnly(true);
            resultFieldItem.SetIsPersistent(false);
        }

        /// <summary>
        /// Returns the live dictionary values, not a copy.
        /// </summary>
        public IEnumerable<ICalculation> GetCalculations()
        {
            return calculationsByResult.Values;
        }

        public IEnumerable<ICalculation> GetCalculationsByCalculatorType<T>() where T : MDCalculationBase
        {
            return calculationsByResult.Values.Where(c => c.GetCalculator() is T);
        }

        public ICalculation GetCalculation(string resultRef)
        {
            // Returns null for a field that no calculation produces.
            return calculationsByResult.ContainsKey(resultRef) ? calculationsByResult[resultRef] : null;
        }

        /// <summary>
        /// Returns the fields a user must enter to obtain resultRef, found by walking back through
        /// calculation parameters down to plain, non-internal fields; an unknown resultRef gives an
        /// empty array.
        /// </summary>
        public IEnumerable<string> GetUserInputParameters(string resultRef)
        {
            if (ContainsField(resultRef) == false) return new string[0];

            var userInputParameters = new List<string>();
            getUserInputParameters(resultRef, userInputParameters);
            return userInputParameters.ToArray();
        }

        /// <summary>
        /// Depth-first walk: a field without a calculation is a leaf and is added unless internal
        /// or unknown, while a calculated field recurses into each parameter. Example: C = f(B), B
        /// = f(A, X) with X internal yields ["A"]. A field reached through two paths is added once
        /// per path.
        /// </summary>
        private void getUserInputParameters(string resultRef, List<string> userInputParameters)
        {
            var calculation = GetCalculation(resultRef);

            if (calculation == null) // found field
            {
                var fieldItem = GetFieldItem(resultRef);
                if (fieldItem != null && !fieldItem.IsInternal)
                    userInputParameters.Add(resultRef);

                return;
            }

            // found calculation, look for its parameters
            var parameters = calculation.GetParameters();
            if (parameters == null) return;
            foreach (var p in parameters.Keys)
                getUserInputParameters(p, userInputParameters);
        }

        #endregion Calculations

        #region Calculations applied to data 


      /// <summary>
      /// Dispatches on the runtime type: a DataTable goes to the table overload, a DataRow goes to
      /// the full or the per-column overload, and anything else throws NotSupportedException.
      /// </summary>
      public void ApplyAllCalculationsTo(object dataObject, IEnumerable<string> fieldList = null)
        {
            var table = dataObject as DataTable;
            if (table != null)
            {
                ApplyAllCalculationsTo(table, fieldList);
                return;
            }

            var row = dataObject as DataRow;
            if (row != null)
            {
              // For a single row, a null or empty list means run every calculation.
              if (fieldList == null || !fieldList.Any())
              {
                ApplyAllCalculationsTo(row);
              }
              else
              {
                ApplyAllCalculationsTo(row, fieldList);                
              }
              return;
            }

            // A null dataObject fails here with a NullReferenceException from GetType rather than
            // the NotSupportedException.
            string errMsg = string.Format("Data object of type '{0}' is not supported by '{1}'", dataObject.GetType().Name,
                                          GetType().Name);
            throw new NotSupportedException(errMsg);
        }

        /// <summary>
        /// Runs over every row with the change handler detached, so that writing calculated values
        /// does not trigger further recalculation; the earlier handler state is restored at the
        /// end.
        /// </summary>
        public void ApplyAllCalculationsTo(DataTable dataTable, IEnumerable<string> fieldList = null)
        {
          // EnableColumnChanged throws ArgumentException unless the table was created by this
          // instance, so foreign tables are rejected here.
          bool isColumnChanged = IsColumnChangedEnabled(dataTable);
          EnableColumnChanged(dataTable, false);

            foreach (DataRow row in dataTable.Rows)
            {
              // Unlike the object overload, only null selects all calculations; a non-null empty
              // list runs nothing on each row.
              if (fieldList == null)
              {
                ApplyAllCalculationsTo(row);
              }
              else
              {
                ApplyAllCalculationsTo(row, fieldList);
                
              }
                
            }

            EnableColumnChanged(dataTable, isColumnChanged);
        }

        /// <summary>
        /// Applies all calculations to data row.
        /// </summary>
        /// <param name="dataRow"></param>
        public void ApplyAllCalculationsTo(DataRow dataRow)
        {
            // Saves the handler state and restores it afterwards, so this works the same whether
            // or not it is called from inside another detached section.
            bool isColumnChanged = IsColumnChangedEnabled(dataRow.Table);
            EnableColumnChanged(dataRow.Table, false);

            dataRow.BeginEdit();
            // Runs each calculation once in dictionary enumeration order, not the dependency-aware
            // order used by the per-column overload.
            foreach (var calculation in calculationsByResult.Values)
            {
                calculation.ApplyTo(dataRow);
            }
            dataRow.EndEdit();

            EnableColumnChanged(dataRow.Table, isColumnChanged);
        }


      /// <summary>
      /// Calculates only the listed columns and whatever calculated columns they depend on, sharing
      /// one calculatedList so that no calculation runs twice within this call.
      /// </summary>
      public void ApplyAllCalculationsTo(DataRow dataRow, IEnumerable<string> columnList)
      {
        bool isColumnChanged = IsColumnChangedEnabled(dataRow.Table);
        EnableColumnChanged(dataRow.Table, false);
        dataRow.BeginEdit();

        // Shared across all requested columns: a dependency computed for the first column is not
        // recomputed for a later one.
        var calculatedList = new List<string>();
        foreach (string column in columnList)
        {
          ApplyCalculationToColumn(dataRow, column, calculatedList); 
        }

        dataRow.EndEdit();
        EnableColumnChanged(dataRow.Table, isColumnChanged);
      }

        /// <summary>
        /// Applies all calculations necassary to populate identified column.
        /// </summary>
        /// <param name="dataRow">Active row.</param>
        /// <param name="column">Column to be calculated.</param>
        /// <param name="calculatedList">List of calculated fields so far.</param>
        private void ApplyCalculationToColumn(DataRow dataRow, string column, IList<string> calculatedList)
        {
          // Memoisation; only calculated columns are ever added, so plain input columns stop at
          // the next check instead.
          if (calculatedList.Contains(column)) return; // finished

          if (!calculationsByResult.ContainsKey(column)) return; // not calculated field

          // determine all parameters of calculation column 
          ICalculation calculation = calculationsByResult[column];
          var parameters = calculation.GetParameters();
          if (parameters != null)
          {
            // Dependencies are computed before this column. Example: C = f(B), B = f(A);
            // requesting C recurses to B, then to A (plain, returns), applies B, then applies C,
            // leaving ["B", "C"].
            foreach (var parameterColumn in parameters.Keys)
            {
              ApplyCalculationToColumn(dataRow, parameterColumn, calculatedList); // recursion
            }
          }

          // calculate now our calculation
          calculation.ApplyTo(dataRow);
          // Recorded only after ApplyTo returns, so an exception leaves the column unmarked.
          calculatedList.Add(column);
        }
        #endregion Calculation applied to data


        #region IsInstance
        /// <summary>
        /// Returns whether the data object is an instance of this table based on the name.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        public virtual bool IsInstance(object dataObject)
        {
            // Rows are judged by their owning table; any other object type gives false.
            if (dataObject is DataTable)
                return IsInstance((DataTable)dataObject);

            return dataObject is DataRow && IsInstance((DataRow) dataObject);
        }

        public bool IsInstance(DataTable table)
        {
            // A table without the metadata property yields null, which never equals this instance.
            var metadata = GetMetadata(table);
            // Uses Equals, so a table belongs to this metadata only if the stored object compares
            // equal, by default the same instance.
            return Equals(metadata);
        }

        /// <summary>
        /// Returns whether the data object is an instance of this table based on the name.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        bool IsInstance(DataRow row)
        {
            return IsInstance(row.Table);
        }
        #endregion IsInstance


        #region Validations

        /// <summary>
        /// Only validators added with a non-empty id can be found here; others return null.
        /// </summary>
        public IValidator GetValidatorById(string id)
        {
            return validationsByid.ContainsKey(id) ? validationsByid[id] : null;
        }

        /// <summary>
        /// Removes the validator from the id map, the full list and each per-parameter list,
        /// dropping a parameter key once its list is empty.
        /// </summary>
        public bool RemoveValidatorById(string id)
        {
            if (!validationsByid.Keys.Contains(id)) return false;
            var validator = validationsByid[id];
            validationsByid.Remove(id);
            
            allValidations.Remove(validator);
            foreach (var parameter in validator.Parameters)
            {
                validationsByParameter[parameter].Remove(validator);
                    if (validationsByParameter[parameter].Count == 0)
                    {
                    validationsByParameter.Remove(parameter);
                }
            }
            return true;
      }

        public bool RemoveValidator(IValidator validator)
        {
            // Finds id entries by value; a validator added without an id has none, so this returns
            // false for it and leaves it registered.
            var keysToRemove = validationsByid.Where(x => x.Value == validator).ToList();
            if (keysToRemove.Count > 0)
            {
                // Only the first matching id is removed.
                validationsByid.Remove(keysToRemove[0].Key);

                allValidations.Remove(validator);
                foreach (var parameter in validator.Parameters)
                {
                    validationsByParameter[parameter].Remove(validator);
                    if (validationsByParameter[parameter].Count == 0)
                    {
                        validationsByParameter.Remove(parameter);
                    }
                }
                return true;
            }

          return false;
        }

        /// <summary>
        /// Every parameter must be non-empty and a known field; otherwise the call logs and returns
        /// without registering anything. An omitted or empty id registers the validator without an
        /// id.
        /// </summary>
        public void AddValidation(IValidator validator, [Optional] string id)
        {
            if (validator == null) return;

            foreach (var parameter in validator.Parameters)
            {
              if (string.IsNullOrEmpty(parameter))
              {
                logger.Error(string.Format("Parameter cannot be null."));
                return;
              }

              if ((_fields.ContainsKey(parameter) == false) && (!string.IsNullOrEmpty(parameter)))
              {
                logger.Error(string.Format("{0} is not a valid value can be validated in {1}.",
                                                   parameter, TableName));
                return;
              }
          }
            allValidations.Add(validator);

            // The duplicate-id check runs after the validator has already been appended to
            // allValidations.
            if (!string.IsNullOrEmpty(id) && validationsByid.ContainsKey(id)) throw new ArgumentException(string.Format("Id {0} has already been defined to another validator", id));
            if(!string.IsNullOrEmpty(id))
                validationsByid.Add(id, validator);

            if (validator.Parameters != null)
            {
                foreach (var parameter in validator.Parameters)
                {
                    if (validationsByParameter.ContainsKey(parameter))
                    {
                        validationsByParameter[parameter].Add(validator);
                    }
                    else
                    {
                        validationsByParameter.Add(parameter, new List<IValidator>() {validator});
                    }
                }
            }
        }

        public IEnumerable<IValidator> GetValidators(string refName)
        {
            // Returns null, not an empty sequence, when no validator reads refName.
            return validationsByParameter.ContainsKey(refName) ? validationsByParameter[refName] : null;
        }

        public IEnumerable<IValidator> GetAllValidators()
        {
            return allValidations;
        }

        /// <summary>
        /// Stores the ignore list on the table under "IgnoreList"; nothing in this class reads it
        /// back. The table must have been built by this instance.
        /// </summary>
        public void SetIgnoredValidator(DataTable table, IValidator[] validators)
        {
            if (!IsInstance((object)table))
                throw new ArgumentException("DataTable must be created by this instance.", "table");

            // Copies the array into a new list, so later changes to the caller's array do not
            // affect the stored list.
            table.ExtendedProperties["IgnoreList"] = new List<IValidator>(validators);
        }

        public void ApplyAllValidations(DataRow dataRow)
        {
          // Delegates to the invoker built in the constructor; dataColumn_Changed calls this after
          // every column change.
          _validationInvokerInvoker.ApplyTo(dataRow);
        }

        private readonly Dictionary<string, IValidator> validationsByid = new Dictionary<string, IValidator>();

        #endregion Validations

        #region Fields
        #region Properties
        public bool HasTimestampField
        {
            // Matches the "_Timestamp" column name that GisDataColumns also creates.
            get { return _fields.ContainsKey("_Timestamp"); }
        }

        public IEnumerable<IFieldItem> Fields
        {
            // Live dictionary values; ToDataTable builds columns in this enumeration order.
            get { return _fields.Values; }
        }
        #endregion Properties
        
        #region Methods

        public IFieldItem GetFieldItem(string fieldName)
        {
            if (_fields.ContainsKey(fieldName))
            {
                return _fields[fieldName];
            }

            // A missing field is logged at debug level only, and callers receive null.
            logger.DebugFormat("Field {0} is not found is not found in collection", fieldName);
            return null;
        }

        public bool ContainsField(string fieldName)
        {
            // Guards against a null key, which Dictionary.ContainsKey would reject with
            // ArgumentNullException.
            if (String.IsNullOrEmpty(fieldName)) return false;
            return _fields.ContainsKey(fieldName);
        }

        /// <summary>
        /// Added field Item to operation metadata.
        /// </summary>
        /// <param name="fieldItem">Field to be added. </param>
        public void AddField(IFieldItem fieldItem)
        {
            // A duplicate RefName is logged as a warning and ignored, so the first registration
            // wins and gets no second default validator.
            if (_fields.ContainsKey(fieldItem.RefName))
            {
                logger.Warn(string.Format("[{0}]: {1} already been added.", "848C0BFA-FBE3-484d-8BFA-CA66B6E5A215",
                                           fieldItem.RefName));
                return;
            }
            // The field must be in _fields before onFieldAdded runs, because AddValidation rejects
            // parameters that are not yet known fields.
            _fields.Add(fieldItem.RefName, fieldItem);
            onFieldAdded(fieldItem);
        }

        private void onFieldAdded(IFieldItem fieldItem)
        {
            addDefaultValidators(fieldItem);
        }

        private void addDefaultValidators(IFieldItem fieldItem)
        {
            // Only string-typed fields get a default length validator; it is added with an empty
            // id, so it can be found only through the parameter index or the full list.
            if (typeof(String).IsAssignableFrom(fieldItem.FieldType))
            {
              AddValidation(new StringLengthRangeValidator(fieldItem), "");
            }
        }
        #endregion Methods
        #endregion Fields

        #region ToDataTable
        /// <summary>
        /// Gets a <see cref="DataTable"/> which can be used to represent a row of this operation.
        /// </summary>
        /// <returns></returns>
        public virtual DataTable ToDataTable()
        {
            // create data table based on this metedata
            var dataTable = new DataTable(TableName);
            
            // Fields flagged IsPrimary together form the primary key, so several flagged fields
            // make a composite key.
            var primaryColumns = new List<DataColumn>();
            foreach (var fieldItem in Fields)
            {
                var dataColumn = toDataColumn(fieldItem);
                dataTable.Columns.Add(dataColumn);

                // add primary column to the table
                if (fieldItem.IsPrimary) primaryColumns.Add(dataColumn);
            }

            // set primary key for the table
            dataTable.PrimaryKey = primaryColumns.ToArray();

            // suspension exist:  yes/no
            dataTable.ExtendedProperties["SuspendCalculations"] = false;        

            // set extended properties for the table
            dataTable.ExtendedProperties[MetadataTablePropertyName] = this;
            // Must come after the metadata property is set: EnableColumnChanged checks IsInstance
            // and would throw on a table not yet stamped with this instance.
            EnableColumnChanged(dataTable, true);  // enable calculation
            return dataTable;
        }

        /// <summary>
        /// Gets a <see cref="DataTable"/> which can be used to represent a GIS row of this operation.
        /// </summary>
        /// <returns></returns>
        /// <remarks>Gis tables are considered non-persistant.</remarks>
        public virtual DataTable ToGisDataTable()
        {
            // The GIS table gets no metadata property and no change handler, so
            // EnableColumnChanged and the calculation methods throw ArgumentException for it.
            var dataTable = new DataTable(GisTableName);
            dataTable.Columns.AddRange(GisDataColumns().ToArray());
            return dataTable;
        }

        /// <summary>
        /// Enables and disables calculations for a particular <see cref="DataTable"/> intance.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="enabled"></param>
        public void EnableColumnChanged(DataTable table, bool enabled)
        {
            // Throws for any table not stamped with this instance, which also covers GIS tables
            // and tables built by other metadata objects.
            if (!IsInstance((object)table))
                throw new ArgumentException("DataTable must be created by this instance.", "table");

            // The flag stored on the table keeps the handler subscribed at most once: enabling
            // twice does not add it twice, and disabling twice does not fail.
            bool isEnabled = IsColumnChangedEnabled(table);
            if (enabled)
            {
                if (!isEnabled)
                    table.ColumnChanged += dataColumn_Changed;
            }
            else
            {
                if (isEnabled)
                    table.ColumnChanged -= dataColumn_Changed;
            }

            // Written even when nothing changed, so the flag always reflects the last requested
            // state.
            table.ExtendedProperties["IsColumnChangedEnabled"] = enabled;
        }

        #region ColumnChanged

        /// <summary>
        /// Gets cached list of calculations affected by a change to a specific field.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private IEnumerable<ICalculation> getAffectedCalculations(string parameter)
        {
            // Returns the transitive set of calculations affected by a change to parameter.
            // Example: B = f(A), C = f(B); changing A gives calcB directly, then the recursive
            // call on B's result adds calcC, giving [calcB, calcC].
            if (!calculationsByParameter.ContainsKey(parameter))
            {
                return new ICalculation[0];
            }
            
            // Copies the cached list, so appending indirect calculations does not change
            // calculationsByParameter.
            var list = new List<ICalculation>();
            list.AddRange(calculationsByParameter[parameter]);

            // get joint list of all lists in cache with a key name matching the result
            var cache = new List<ICalculation>();
            // Each direct calculation's result is treated as a changed field in its own right, and
            // the Contains checks keep the merged result free of duplicates.
            foreach (ICalculation calc in list)
                foreach (var cachedCalculation in getAffectedCalculations(calc.GetResultRef()))
                    if (!cache.Contains(cachedCalculation))
                        cache.Add(cachedCalculation);

            // add to the list
            foreach (ICalculation calculation in cache)
                if (!list.Contains(calculation))
                    list.Add(calculation);

            return list;
        }

        /// <summary>
        /// Sorts a list of calculations to produce a sequence that results in a calculation resolving.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        IEnumerable<ICalculation> orderCalculators(IEnumerable<ICalculation> result)
        {
            // Sorts by registration position; OrderBy is stable. Every calculation here came from
            // calculationsByParameter, so each has a valid index.
            var calculations = result.OrderBy(calculation => calculationsInExecutionOrder.IndexOf(calculation));
            return calculations.ToArray();
        }

        /// <summary>
        /// Applies required calculations to a <see cref="DataRow"/> when column changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataColumn_Changed(object sender, DataColumnChangeEventArgs e)
        {
            // Detaches the handler first, so the values written by ApplyTo do not raise
            // ColumnChanged again and recurse.
            EnableColumnChanged(e.Row.Table, false);
            try
            {
                // do not call ApplyTo() to allow search to use same DataRow version of column
                e.Row.BeginEdit();
                // When the table's SuspendCalculations flag is true, the change is not
                // recalculated, but validations still run in the finally block.
                if (!isCalculationsSuspended(e.Row.Table))
                {
                    var list = getAffectedCalculations(e.Column.ColumnName);
                    var sortCalculations = orderCalculators(list);
                    foreach (ICalculation calc in sortCalculations)
                    {
                        calc.ApplyTo(e.Row);
                    }
                }
            }
            finally
            {
               // The finally block runs validations, ends the edit and reattaches the handler even
               // if a calculation throws, so the table is not left detached or mid-edit.
               ApplyAllValidations(e.Row);
                e.Row.EndEdit();
                EnableColumnChanged(e.Row.Table, true);
            }
        }

        private bool isCalculationsSuspended(DataTable table)
        {
            // A missing key counts as not suspended; a non-boolean value would fail the cast.
            var value = table.ExtendedProperties["SuspendCalculations"];
            return (value != null && (bool)value);
        }
        #endregion ColumnChanged

        #region Tag collection
        /// <summary>
        /// Field items tagged with the given tab name, as held by the tab tag collection.
        /// </summary>
        public IEnumerable<IFieldItem> GetTabFieldItem(string tabName)
        {
            return _tabTagCollection.GetItems(tabName);
        }

        public void AddFieldItemTabTag(string tabName,IFieldItem fieldItem)
        {
            _tabTagCollection.AddItem(tabName, fieldItem);
        }

        public IEnumerable<string> GetAllTabTags()
        {
            return _tabTagCollection.GetAllTags();
        }

        public string[] GetTabTags(IFieldItem item)
        {
            return _tabTagCollection.GetTags(item);
        }

        /// <summary>
        /// Passes the lookup result straight through, so an unknown ref name reaches GetTags as
        /// null.
        /// </summary>
        public string[] GetFieldTabNameByFieldItemRefName(string fieldItemRefName)
        {
            return _tabTagCollection.GetTags(GetFieldItem(fieldItemRefName));
        }

        /// <summary>
        /// Gets a collection of field item associated to this <see cref="categoryName"/>.
        /// </summary>
        /// <param name="tabName"></param>
        /// <returns><see cref="IEnumerable{IFieldItem}"/> If not found, it returns empty result.</returns>
        public IEnumerable<IFieldItem> GetCagetoryFieldItem(string tabName)
        {
            return _categoryTagCollection.GetItems(tabName);
        }

        public Boolean FieldRefHasTag(string refName, string tagName)
        {
          // Checks the category tags, not the tab tags; an unknown refName reaches HasTag as null.
          return _categoryTagCollection.HasTag(GetFieldItem(refName), tagName);
        }

        /// <summary>
        /// Adds field item to the field category.
        /// </summary>
        /// <param name="categoryName"></param>
        /// <param name="fieldItem"></param>
        public void AddFieldItemToCategory(string categoryName, IFieldItem fieldItem)
        {
            _categoryTagCollection.AddItem(categoryName, fieldItem);
        }

        /// <summary>
        /// Gets all field category.
        /// </summary>
        /// <returns><see cref="IEnumerable{string}"/>If not found, it returns empty result.</returns>
        public IEnumerable<string> GetAllCategoryTags()
        {
            return _categoryTagCollection.GetAllTags();
        }

        /// <summary>
        /// Gets all tags associated with this <see cref="item"/>.
        /// </summary>
        /// <param name="item"></param>
        /// <returns><see cref="string[]"/>Returns empty array if not found.</returns>
        public string[] GetCategoryTags(IFieldItem item)
        {
            return _categoryTagCollection.GetTags(item);
        }
        #endregion
        #endregion ToDataTable

        #region ToDataColumns
        static DataColumn toDataColumn(IFieldItem field)
        {
          // The column name is the field's RefName, so calculations and validators refer to
          // columns and fields by the same string.
          var dataColumn = new DataColumn(field.RefName);

          // assign column meta data
          dataColumn.DataType = field.FieldType;
          dataColumn.Caption = field.Description;

          // assign field properties
          dataColumn.DefaultValue = field.DefaultValue ?? DBNull.Value;
          // Primary fields get their uniqueness from the table's primary key, so in a composite key
          // only the combination must be unique.
          dataColumn.Unique = false;

          // set auto increment
          if (field.IsAuto)
          {
            // Seed and step of -1 give new rows the keys -1, -2, -3, and so on.
            dataColumn.AutoIncrement = true;
            dataColumn.AutoIncrementSeed = -1;
            dataColumn.AutoIncrementStep = -1;
          }

          // add extended properties
          dataColumn.ExtendedProperties[PersistenceColumnPropertyName] = field.IsPersistent;
          dataColumn.ExtendedProperties[InternalColumnPropertyName] = field.IsInternal;

          return dataColumn;
        }

        /// <summary>
        /// Gets a list of <see cref="DataColumn"/>s required for GIS data.
        /// </summary>
        /// <returns></returns>
        static IEnumerable<DataColumn> GisDataColumns()
        {
            // A fresh set of columns on every call, since a DataColumn can belong to only one
            // table.
            var AssetUniqueID = new DataColumn("AssetUniqueID", typeof(int));
            var GeoPointColumn = new DataColumn("GeoPoint", typeof(object));     // Point for spatial data 
            var GeoLineColumn = new DataColumn("GeoLine", typeof(object));       // LineString for spatial data
            var GeoPolygonColumn = new DataColumn("GeoPolygon", typeof(object)); // Polygon for spatial data
            var _TimestampColumn = new DataColumn("_Timestamp", typeof(DateTime));

            // All five GIS columns are marked persistent explicitly, though a missing flag would
            // read as persistent anyway.
            AssetUniqueID.ExtendedProperties[PersistenceColumnPropertyName] = true;
            GeoPointColumn.ExtendedProperties[PersistenceColumnPropertyName] = true;
            GeoLineColumn.ExtendedProperties[PersistenceColumnPropertyName] = true;
            GeoPolygonColumn.ExtendedProperties[PersistenceColumnPropertyName] = true;
            _TimestampColumn.ExtendedProperties[PersistenceColumnPropertyName] = true;

            return new[]{AssetUniqueID, GeoPointColumn, GeoLineColumn, GeoPolygonColumn, _TimestampColumn};
        }
        #endregion ToDataColumns

        #region Utility methods
        /// <summary>
        /// Defaults to true when the flag is absent, so columns not built by toDataColumn count as
        /// persistent.
        /// </summary>
        public static Boolean IsPersistantColumn(DataColumn column)
        {
            var value = column.ExtendedProperties[PersistenceColumnPropertyName];
            if (value == null) return true;
            return (bool)value;
        }

        public static Boolean IsInternal(DataColumn column)
        {
          var value = column.ExtendedProperties[InternalColumnPropertyName];
          if (value == null) return false;
          return (bool) value;
        }

        public static IDataMetadata GetMetadata(DataTable table)
        {
            // Returns null when the table has no metadata entry or it is not an IDataMetadata.
            return table.ExtendedProperties[MetadataTablePropertyName] as IDataMetadata;
        }

        public static bool IsColumnChangedEnabled(DataTable table)
        {
            // A table that never went through EnableColumnChanged reads as disabled.
            var value = table.ExtendedProperties["IsColumnChangedEnabled"];
            if (value == null) return false;
            return (bool) value;
        }

        /// <summary>
        /// Returns null if the field is unknown or its item is not mutable.
        /// </summary>
        IMutableFieldItem getMutableFieldItem(string refName)
        {
            return GetFieldItem(refName) as IMutableFieldItem;
        }
        #endregion Utility mthods
    }
}
