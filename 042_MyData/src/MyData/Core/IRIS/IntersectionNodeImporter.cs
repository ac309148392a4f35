/*
 * Reads a pipe-separated file of IRIS node ids keyed by asset id and writes each id into the
 * mrwaIntnum column of the matching intersection record. Import loads the current records,
 * validates and maps every line, and keeps the edited table in ChangedData. It returns the
 * accepted lines, plus the rejected ones with reasons, for preview. Nothing reaches the database
 * until Save writes ChangedData back, so Save depends on Import having run first, and a second
 * Import replaces the pending table.
 */
namespace MyData.Core.IRIS
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using Cysalix.Data.Database;
    using Data;
    using DevExpress.XtraPrinting.Native;
    using Cysalix.Common.Util;
    using log4net;
    using MyData.Components;
    using MyData.Components.AssetRegister.DataExchange;
    using MyData.Components.Graffiti.Implementation;
    using MyData.Util;

    public class IntersectionNodeImporter : IImporter
    {
        /// <summary>
        /// The system reference number columns
        /// </summary>
        private struct Column
        {
            /// <summary>
            /// IRIS Node Id
            /// </summary>
            internal readonly static KeyValuePair<string, int> IrisNodeId = new KeyValuePair<string, int>("mrwaIntnum", 0);

            /// <summary>
            /// The asset ID
            /// </summary>
            internal readonly static KeyValuePair<string, int> RammNodeId = new KeyValuePair<string, int>("assetID", 1);
        }

        /// <summary>
        /// The file path service
        /// </summary>
        private readonly FilePathService _filePathService;

        /// <summary>
        /// The database service
        /// </summary>
        private readonly IDatabaseService _databaseService;

        /// <summary>
        /// The database repository
        /// </summary>
        private readonly IDatabaseRepository _databaseRepository;

        /// <summary>
        /// The data provider
        /// </summary>
        private readonly IDataProvider _dataProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="IntersectionNodeImporter" /> class.
        /// </summary>
        /// <param name="databaseService">The database service.</param>
        /// <param name="databaseRepository">The database repository.</param>
        /// <param name="dataProvider">The data provider.</param>
        public IntersectionNodeImporter(IDatabaseService databaseService,
            IDatabaseRepository databaseRepository,
            IDataProvider dataProvider)
        {
            // All three dependencies are required; a null one fails construction instead of the
            // first Import or Save.
            if (databaseService == null)
            {
                throw new ArgumentNullException("databaseService");
            }

            if (databaseRepository == null)
            {
                throw new ArgumentNullException("databaseRepository");
            }

            if (dataProvider == null)
            {
                throw new ArgumentNullException("dataProvider");
            }

            // The file reader is created here, not injected.
            _filePathService = new FilePathService();

            _databaseService = databaseService;

            _databaseRepository = databaseRepository;

            _dataProvider = dataProvider;
        }

        /// <summary>
        /// Gets or sets the changed data.
        /// </summary>
        /// <value>
        /// The changed data.
        /// </value>
        private DataTable ChangedData { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get { return "IRIS Intersection Node Import"; }
        }

        /// <summary>
        /// Import the data from file specified with the file path and validates them.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public Tuple<IEnumerable<string>, IEnumerable<InvalidField>> Import(string filePath)
        {
            // Mapping treats each element of the returned array as one record line.
            string[] rawData = _filePathService.ReadFile(filePath);
            // Records are reloaded on every Import, so matching uses the current database values.
            DataTable savedData = LoadSavedData();

            Tuple<IEnumerable<string>, IEnumerable<InvalidField>> result = Mapping(rawData, savedData);

            // The table is kept even when no line matched. Mapping made its edits in place on
            // these rows, so Save writes them from here.
            ChangedData = savedData;

            return result;
        }

        /// <summary>
        /// Loads the saved data.
        /// </summary>
        /// <returns></returns>
        private DataTable LoadSavedData()
        {
            using (DbConnection connection = _databaseService.CreateConnection())
            {
                connection.Open();
                // Only the columns named in the predicate are loaded: uniqueID, assetID for
                // matching, mrwaIntnum for the update, and _Timestamp.
                var dataTable = _databaseRepository.GetAll(
                    (@dataColumn =>
                     @dataColumn.ColumnName == "uniqueID" ||
                     @dataColumn.ColumnName == Column.RammNodeId.Key ||
                     @dataColumn.ColumnName == Column.IrisNodeId.Key ||
                     @dataColumn.ColumnName == "_Timestamp"),
                    connection);
                return dataTable;
            }
        }

        /// <summary>
        /// Mappings the specified raw data.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <param name="savedData">The saved data.</param>
        /// <returns></returns>
        private Tuple<IEnumerable<string>, IEnumerable<InvalidField>> Mapping(IEnumerable<string> rawData,
            DataTable savedData)
        {
            var validDatum = new List<string>();
            var invalidFields = new List<InvalidField>();

            foreach (string rawDatum in rawData)
            {
                try
                {
                    // A line such as "1234|56" splits into field 0, the IRIS node id "1234", and
                    // field 1, the asset id "56", following the positions stored in Column.
                    string[] rawFieldData = rawDatum.Split('|');
                    // A line that fails any check is reported with all its failures and leaves the
                    // table untouched.
                    IEnumerable<InvalidField> invalidField = Validate(rawDatum, rawFieldData);
                    if (invalidField.Any())
                    {
                        invalidFields.AddRange(invalidField);
                        continue;
                    }

                    // The filter quotes the asset id as text; for "1234|56" it becomes assetID =
                    // '56'.
                    DataRow[] matchedRows = savedData.Select(string.Format("{0} = '{1}'",
                            Column.RammNodeId.Key, rawFieldData[Column.RammNodeId.Value]));
                    // An asset id with no loaded record is rejected; no new record is added.
                    if (matchedRows.IsEmpty())
                    {
                        invalidFields.Add(new InvalidField() { RawDatum = rawDatum, Reason = "No matching record found" });
                        continue;
                    }

                    Func<string, string>
                        emptyStringToNull = datum => string.IsNullOrEmpty(datum) ? null : datum;

                    // Only the first match is updated when several records share the asset id.
                    matchedRows[0].BeginEdit();

                    matchedRows[0].SetField(Column.IrisNodeId.Key, emptyStringToNull(rawFieldData[Column.IrisNodeId.Value]));

                    matchedRows[0].EndEdit();

                    // Only lines that reach this point count as accepted, and the presenter saves
                    // only when there is at least one.
                    validDatum.Add(rawDatum);
                }
                catch (Exception exception)
                {
                    // Any failure on one line, including one thrown by Select, is logged and
                    // recorded against that line, and the loop moves on to the next line.
                    LogManager.GetLogger(typeof(IntersectionNodeImporter)).Error(exception);
                    invalidFields.Add(new InvalidField() { RawDatum = rawDatum, Reason = exception.Message });
                }
            }

            return Tuple.Create<IEnumerable<string>, IEnumerable<InvalidField>>(validDatum, invalidFields);

        }

        /// <summary>
        /// The save.
        /// </summary>
        public void Save()
        {
            // Writes whatever the last Import left in ChangedData.
            Save(ChangedData);
        }

        /// <summary>
        /// Saves the specified changed data.
        /// </summary>
        /// <param name="changedData">The changed data.</param>
        private void Save(DataTable changedData)
        {
            // Before any Import, or when no records were loaded, there is nothing to write.
            if (changedData == null || changedData.Rows.IsEmpty())
            {
                return;
            }

            using (DbConnection connection = _databaseService.CreateConnection())
            {
                connection.Open();
                // assetID is not among the columns passed here, so only the IRIS node id is
                // written back, together with uniqueID and _Timestamp.
                _dataProvider.SaveToDataStore(changedData, connection,
                    (@dataColumn =>
                     @dataColumn.ColumnName == "uniqueID" ||
                     @dataColumn.ColumnName == Column.IrisNodeId.Key ||
                     @dataColumn.ColumnName == "_Timestamp"));
            }
        }

        /// <summary>
        /// Validates the specified raw datum.
        /// </summary>
        /// <param name="rawDatum">The raw datum.</param>
        /// <param name="rawFieldData">The raw field data.</param>
        /// <returns></returns>
        private IEnumerable<InvalidField> Validate(string rawDatum, string[] rawFieldData)
        {
            // Exactly two fields are required. A line like "1|2|3", or one with no pipe, is
            // rejected with a single entry and no further checks.
            if (rawFieldData.Length != 2)
            {
                return new List<InvalidField>
                       {
                           new InvalidField()
                           {
                               RawDatum = rawDatum, 
                               Reason = "Mismatch columns"
                           }
                       };
            }

            // Both fields must be non-empty and at most six characters long, and the asset id must
            // also convert to a non-negative integer; ConvertToInt32 is given -1 as its fallback.
            var validations = new[]
                              {
                // Validate [Iris Node Id]
                new Validation(
                    Column.IrisNodeId.Key,
                    rawFieldData[Column.IrisNodeId.Value],
                    datum => !string.IsNullOrEmpty(datum),
                    string.Format("No value to update for {0}", "[Iris Node Id]")),
                new Validation(
                    Column.IrisNodeId.Key,
                    rawFieldData[Column.IrisNodeId.Value],
                    datum => Enumerable.Count<char>(datum) <= 6,
                    string.Format("{0} should be less than or equal to {1} digits", "[Iris Node Id]", 6)),
                
                // Validate [RAMM Node Id]
                new Validation(
                    Column.RammNodeId.Key,
                    rawFieldData[Column.RammNodeId.Value],
                    datum => !string.IsNullOrEmpty(datum),
                    string.Format("Missing key field {0}", "[RAMM Node Id]")),
                new Validation(
                    Column.RammNodeId.Key,
                    rawFieldData[Column.RammNodeId.Value],
                    datum => Enumerable.Count<char>(datum) <= 6,
                    string.Format("{0} should be less than or equal to {1} digits", "[RAMM Node Id]", 6)),
                new Validation(
                    Column.RammNodeId.Key,
                    rawFieldData[Column.RammNodeId.Value],
                    datum => datum.ConvertToInt32(-1) >= 0,
                    string.Format("{0} has invalid data type", "[RAMM Node Id]"))
            };

            // Mapping treats any entry returned here as a failure; an empty result means the line
            // passed.
            return Validator.Validate(validations, rawDatum);
        }
    }

    /// <summary>
    /// One rejected line with its reason. A line can produce several entries, one for each failed
    /// check.
    /// </summary>
    public struct InvalidField
    {
        public string RawDatum { get; set; }
        public string Reason { get; set; }
    }
}
