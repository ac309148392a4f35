/*
 * Imports rows from an XML form data container into a DataTable loaded from a data provider, then
 * writes back only the rows the import touched. The constructor loads the table without its
 * KeyPhoto and KeyPhoto2 columns and indexes every row by its key value. getRow is registered as
 * the get delegate for DataRow: it either matches an existing row or creates a new one, and
 * records the row in newRows or updatedRows, which are also registered as the base's new and
 * updated object caches. Saving runs through an aspect, drops every row found in neither
 * dictionary, and passes the rest to the provider with a column filter built from optional
 * mappings.
 */
using System;


using System.Collections.Generic;

using System.Linq;

using System.Data;

using System.Data.Common;



using Cysalix.Data.Database;

using Cysalix.Common.Util;

using Cysalix.DataExchange.Core;



using log4net;



using PostSharp.Aspects;

using PostSharp.Aspects.Internals;

using PostSharp.ImplementationDetails_bc5a5c1f;



namespace MyData.Components.AssetRegister.DataExchange

{
    public class ImportHelper : ImportHelperBase, IDBFactory

    {

        private readonly IDataProvider dataProvider;

        /// <summary>
        /// Every row of data keyed by its key column value; filled once in the constructor, so rows
        /// later added by createNewImportRow are not in it.
        /// </summary>
        private readonly Dictionary<object, DataRow> keyIndexedData = new Dictionary<object, DataRow>();

        /// <summary>
        /// Rows created during import, keyed by their key converted to the imported key column's
        /// type.
        /// </summary>
        private readonly Dictionary<object, DataRow> newRows = new Dictionary<object, DataRow>();

        /// <summary>
        /// Existing rows matched during import, keyed by the imported key exactly as it was read.
        /// </summary>
        private readonly Dictionary<object, DataRow> updatedRows = new Dictionary<object, DataRow>();

        private static readonly ILog logger;

        private readonly DataTable data;

        /// <summary>
        /// Set only when saving with mappings; while it is null, ColumnChooser accepts every
        /// column.
        /// </summary>
        private TableMapping tableMapping;



        #region Properties



        private IXmlFormDataContainer DataContainer

        {

            get { return (IXmlFormDataContainer) dataContainer; }

        }



        internal DataTable DomainData

        {

            get { return data; }

        }



        public IDatabaseService DatabaseService

        {

            get;

            set;

        }



        #endregion



        #region C'tors



        /// <summary>
        /// Initializes the aspect objects that SaveImportedObjectsToDataStore hands its call to,
        /// then creates the shared logger.
        /// </summary>
        static ImportHelper()

        {

            ImportHelperAspects.Initialize();

            logger = LogManager.GetLogger(typeof (ImportHelper));

        }



        public ImportHelper(IXmlFormDataContainer dataContainer, IDataProvider dataProvider,

            IDomainDescriptor descriptor, IDatabaseService objectFactory)

            : base(dataContainer, descriptor)

        {



            this.dataProvider = dataProvider;

            // The predicate keeps every column except KeyPhoto and KeyPhoto2, so those two are
            // neither indexed nor saved.
            this.data = dataProvider.GetData(dataColumn => dataColumn.ColumnName != "KeyPhoto" &&  dataColumn.ColumnName != "KeyPhoto2");

            this.DatabaseService = objectFactory;

            // Must run after data is assigned; Dictionary.Add throws if two loaded rows share a
            // key value.
            initialiseKeyIndexedData();

        }



        #endregion



        #region Methods



        private void initialiseKeyIndexedData()

        {

            foreach(DataRow row in data.Rows)

            {

                keyIndexedData.Add(row[DataContainer.KeyColumnName], row);

            }

        }



        private object getRow(IRow row, IDisposable persistencemanager)

        {

            IColumn keyCol = row.Owner[DataContainer.KeyColumnName];

            object key = row.GetValue(keyCol);



            // An empty imported key skips the lookup, so it always leads to a new row.
            DataRow assetRow = keyCol.IsEmpty(key)

                                   ? null

                                   : getByKeyColumn(key);



            // new row

            if (assetRow == null)

            {

                assetRow = createNewImportRow(row, key, keyCol);

                // Reads the key back from the new DataRow, which may be a newly generated one, and
                // converts it to the imported column's type so that isModified, converting the
                // same way, finds it.
                var myKey = DataConverter.ConvertData(typeof (object), keyCol.DataType, assetRow[DataContainer.KeyColumnName]);

                newRows.Add(myKey, assetRow);

                return assetRow;

            }

                //existing row

            else

            {

                // Dictionary.Add throws if the same existing key is matched a second time.
                updatedRows.Add(key, assetRow);

                return assetRow;

            }

        }



        private DataRow createNewImportRow(IRow row, object key, IColumn keyColumn)

        {

            // A key is generated only when the imported one is empty; it is then written back into
            // the imported row, linking it to the new record, and set on a new DataRow that is
            // added to data.
            if (keyColumn.IsEmpty(key))

                key = DataContainer.GetNextKey();



            // backward link with the key in the imported data

            row.SetValue(keyColumn, key);



            //create a new row to add to the DataSource

            DataRow assetRow = data.NewRow();

            //Set the key column

            assetRow[keyColumn.FieldName] = key;

            data.Rows.Add(assetRow);

            return assetRow;

        }



        private DataRow getByKeyColumn(object key)

        {

            // Without the key column no row can be matched, so the lookup fails with an
            // ArgumentException instead of returning null.
            if (!data.Columns.Contains(DataContainer.KeyColumnName))

            {

                var error =

                    string.Format(

                        "Data set is malformed. Data set must contain '{0}' column.",

                        DataContainer.KeyColumnName);

                throw new ArgumentException(error);

            }



            DataRow assetRow;

            var assetKey = data.Columns[DataContainer.KeyColumnName];

            object convertedKey = null;

            if (key != null)

            {

                // A null key stays null and falls through to the "Key was empty" message.
                convertedKey = DataConverter.ConvertData(typeof(object), assetKey.DataType, key);

            }



            if (convertedKey != null && keyIndexedData.ContainsKey(convertedKey))

                assetRow = keyIndexedData[convertedKey];

            else

            {

                assetRow = null;



                // A miss returns null and is logged only at debug level; getRow treats null as a
                // request for a new row.
                var error = convertedKey != null

                            ? string.Format(

                                "getByKeyColumn(): Row with '{0}' = '{1}' was not found.",

                                DataContainer.KeyColumnName,

                                key)

                            : string.Format(

                                "getByKeyColumn(): Key was empty.");

                logger.Debug(error);

            }



            return assetRow;

        }



        #region Overrides of ImportHelperBase



        public override IDisposable GetPersistenceManager()

        {

        	// Always returns null; changes are held in the DataTable until
        	// SaveImportedObjectsToDataStore.
        	return null;

        }



        public override void BeginEdit(object importedObject)

        {

            // Rejects any object that is not a row of data before casting it.
            if (data.Rows.IndexOf(importedObject as DataRow) == -1)

            {

                throw new ArgumentException("Object is not part of the import process.", "importedObject");

            }



            var row = (DataRow) importedObject;

            row.BeginEdit();

        }



        public override void SaveImportedObjectsToDataStore(DbConnection connection = null, MappingDetails mappings = null)

        {

            // Packs both arguments into a typed Arguments object; the aspect's OnInvoke receives
            // them and can reach saveImportedObjects through SaveImportedObjectsBinding.
            var arguments = new Arguments<DbConnection, MappingDetails>

                {

                    Arg0 = connection,

                    Arg1 = mappings

                };

			var interceptionArgs = new MethodInterceptionArgsImpl(this, arguments)

				{

					Method = ImportHelperAspects.SaveImportedObjectsToDataStoreMethod,

					TypedBinding = SaveImportedObjectsBinding.singleton

				};

			ImportHelperAspects.SaveImportedObjectsToDataStoreAttribute.OnInvoke(interceptionArgs);

        }



		private void saveImportedObjects(DbConnection connection, MappingDetails mappings)

        {

            // The mapping is found through the target table with the same name as data; when
            // mappings is null, tableMapping is left as it is.
            if (mappings != null)

            {

                var dataTable = mappings.Target[data.TableName];

                tableMapping = mappings.GetMapping(dataTable);

            }



            // Runs before the save so that only rows recorded in newRows or updatedRows reach the
            // provider.
            removeUntouchDataRows();



            // Measures only the provider call, for the info log below.
            DateTime start = DateTime.Now;

            dataProvider.SaveToDataStore(data, connection, ColumnChooser);

            DateTime end = DateTime.Now;



            logger.InfoFormat("Total time spend in updating to database: {0}", end.Subtract(start));

        }





        private bool ColumnChooser(DataColumn column)

        {

            if (tableMapping == null)

                return true;



            // With a mapping, uniqueID and _Timestamp always pass; any other column, for example
            // one named Location, passes only if the target column of that name is mapped.
            if (column.ColumnName == "uniqueID")

                return true;

            if (column.ColumnName == "_Timestamp")

                return true;



            var targetTable = tableMapping.Target;

            var targetColumn = targetTable[column.ColumnName];



            return tableMapping.IsTargetMapped(targetColumn);

        }



        private void removeUntouchDataRows()

        {

            // ToArray collects the rows first because removing rows from the collection while
            // enumerating it would fail.
            var untouchRows = data.Rows.Cast<DataRow>().Where(row => !isModified(row)).ToArray();



            foreach (var row in untouchRows)

            {

                data.Rows.Remove(row);

            }

        }



        private bool isModified(DataRow row)

        {

            object rowKey = row[DataContainer.KeyColumnName];

            var xmlKey = DataContainer[DataContainer.TableName][DataContainer.KeyColumnName];



            // Converts from the table column's type to the imported key column's type, matching
            // how newRows keys were built.
            var convertedKey = DataConverter.ConvertData(row.Table.Columns[DataContainer.KeyColumnName].DataType, xmlKey.DataType, rowKey);

            return newRows.ContainsKey(convertedKey) || updatedRows.ContainsKey(convertedKey);

        }



        public override void EndEdit(object importedObject)

        {

            // Same membership check as BeginEdit, so only rows of data can be committed.
            if (data.Rows.IndexOf(importedObject as DataRow) == -1)

            {

                throw new ArgumentException("Object is not part of the import process.", "importedObject");

            }



            var row = (DataRow) importedObject;

            row.EndEdit();

        }



        #endregion



        #region Overrides of ImportHelperBase



        protected override void DefineGetDelegates()

        {

			// Lets the base resolve each imported row to a DataRow through getRow.
			getDelegates.Add(typeof(DataRow), getRow);

        }



        protected override void DefineNewObjectCache()

        {

            newObjects.Add(typeof (DataRow), newRows);

        }



        protected override void DefineUpdatedObjectCache()

        {

            updatedObjects.Add(typeof (DataRow), updatedRows);

        }



        #endregion



        #endregion



        /// <summary>
        /// Lets the aspect call the private saveImportedObjects on a given helper; it holds no
        /// state, so one shared instance is enough.
        /// </summary>
        private sealed class SaveImportedObjectsBinding : MethodBinding

        {

            public static SaveImportedObjectsBinding singleton = new SaveImportedObjectsBinding();



            private SaveImportedObjectsBinding()

            {

            }



            public override void Invoke(ref object instance, Arguments arguments, object aspectArgs)

            {

                var helper = (ImportHelper) instance;

                // The cast assumes the Arguments object built in SaveImportedObjectsToDataStore,
                // with the connection first and the mappings second.
                var typedArguments = (Arguments<DbConnection, MappingDetails>) arguments;

                helper.saveImportedObjects(typedArguments.Arg0, typedArguments.Arg1);

            }

        }

    }

}
