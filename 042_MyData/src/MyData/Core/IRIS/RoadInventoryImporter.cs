/*
 * Updates four coded attributes of existing road inventory records from a pipe-delimited text
 * file, in two steps. Import reads the file's lines and loads the key and attribute columns of the
 * stored records into a DataTable. For each line it checks the eight fields, finds stored rows on
 * the same road and carriageway whose chainage range lies inside the line's range, and writes the
 * translated codes into those rows in memory. The edited table is kept in ChangedData, which Save
 * later writes back over a new connection, so Import must run before Save for anything to be
 * stored.
 */
namespace MyData.Core.IRIS
{
    using Cysalix.Data.Database;
    using DevExpress.XtraPrinting.Native;
    using Cysalix.Common.Util;
    using MyData.Components.AssetRegister.DataExchange;
    using MyData.Components.Graffiti.Implementation;
    using MyData.Data;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using MyData.Util;

    public class RoadInventoryImporter : IImporter
    {
        /// <summary>
        /// Each entry pairs a database column name (Key) with the zero-based position of that field
        /// in a pipe-split input line (Value), so a line must carry exactly eight fields in this
        /// order.
        /// </summary>
        private struct Column
        {
            internal static readonly KeyValuePair<string, int> RoadNumber = new KeyValuePair<string, int>("roadNumber", 0);
            internal static readonly KeyValuePair<string, int> CarriageWay = new KeyValuePair<string, int>("IRIScarriagewayCode", 1);
            internal static readonly KeyValuePair<string, int> MetresStart = new KeyValuePair<string, int>("startChainage", 2);
            internal static readonly KeyValuePair<string, int> MetresEnd = new KeyValuePair<string, int>("endChainage", 3);
            internal static readonly KeyValuePair<string, int> BuaInd = new KeyValuePair<string, int>("builtUP", 4);
            internal static readonly KeyValuePair<string, int> Account = new KeyValuePair<string, int>("account", 5);
            internal static readonly KeyValuePair<string, int> FundWt = new KeyValuePair<string, int>("LGfund", 6);
            internal static readonly KeyValuePair<string, int> FunClass = new KeyValuePair<string, int>("functClass", 7);
        }

        private readonly FilePathService _filePathService;
        private readonly IDatabaseService _databaseService;
        private readonly IDatabaseRepository _databaseRepository;
        private readonly IDataProvider _dataProvider;
        /// <summary>
        /// Maps every accepted spelling of a carriageway, in lower case, to the stored value;
        /// callers lower-case the input first, so "L", "Left" and "LEFT CARRIAGEWAY" all become
        /// "Left".
        /// </summary>
        private readonly Dictionary<string, string> _carriageWayValues = new Dictionary<string, string>
                                                                     {
                                                                         {"s", "Single"},
                                                                         {"single", "Single"},
                                                                         {"single carriageway", "Single"},
                                                                         {"l", "Left"},
                                                                         {"left", "Left"},
                                                                         {"left carriageway", "Left"},
                                                                         {"r", "Right"},
                                                                         {"right", "Right"},
                                                                         {"right carriageway", "Right"}
                                                                     };

        /// <summary>
        /// Translates the one-digit code in the input to the full label text stored in the record;
        /// any other code fails validation.
        /// </summary>
        private readonly Dictionary<string, string> _buaIndValues = new Dictionary<string, string>
                                                                     {
                                                                         {"1", "1 - Central Business District" },
                                                                         {"2", "2 - Built Up"},
                                                                         {"3", "3 - Not Built Up"},
                                                                     };

        /// <summary>
        /// Code-to-label table for the account field, used the same way as the built-up table:
        /// validation rejects unknown codes, and Mapping stores the label.
        /// </summary>
        private readonly Dictionary<string, string> _accountValues = new Dictionary<string, string>
                                                                     {
                                                                         {"1", "1 - Federal Government"},
                                                                         {"2", "2 - Main Roads"},
                                                                         {"3", "3 - LG"},
                                                                         {"4", "4 - DEC Forest"},
                                                                         {"5", "5 - DEC National Park"},
                                                                         {"6", "6 - Private"},
                                                                     };

        /// <summary>
        /// Code-to-label table for the funding weight field; because the keys are digits, looking
        /// up the raw field without lower-casing gives the same result as the lower-cased check in
        /// Validate.
        /// </summary>
        private readonly Dictionary<string, string> _fundWTValues = new Dictionary<string, string>
                                                                     {
                                                                         {"1", "1 - Residential - Other"},
                                                                         {"2", "2 - Distributor - Industrial"},
                                                                         {"3", "3 - Ineligible For Funding"},
                                                                     };

        /// <summary>
        /// Code-to-label table for the functional class field, with nine codes from "1" to "9".
        /// </summary>
        private readonly Dictionary<string, string> _funClassValues = new Dictionary<string, string>
                                                                     {
                                                                         {"1", "1 - Inter Capital City Highway"},
                                                                         {"2", "2 - Rural Highway"},
                                                                         {"3", "3 - Main Road"},
                                                                         {"4", "4 - Rural Local Road"},
                                                                         {"5", "5 - Rural Special Purpose Road"},
                                                                         {"6", "6 - Urban Highway"},
                                                                         {"7", "7 - Significant Urban Local Road"},
                                                                         {"8", "8 - Urban Local Road"},
                                                                         {"9", "9 - Urban Special Purpose Road"},
                                                                     };


        public RoadInventoryImporter(IDatabaseService databaseService, IDatabaseRepository databaseRepository, IDataProvider dataProvider)
        {
            // Each dependency is checked up front so a missing one fails at construction rather
            // than partway through an import; the file reader is created here rather than passed
            // in.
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

            _filePathService = new FilePathService();
            _databaseService = databaseService;
            _databaseRepository = databaseRepository;
            _dataProvider = dataProvider;
        }

        /// <summary>
        /// Holds the DataTable loaded and edited by the last Import, with the changes still in
        /// memory; it stays null until Import runs, and Save reads it.
        /// </summary>
        private DataTable ChangedData { get; set; }

        public string Name
        {
            get { return "IRIS Road Inventory Import"; }
        }

        /// <summary>
        /// Nothing is written to the database here: the returned tuple lists the accepted raw lines
        /// first and the rejected lines with reasons second, and the edits wait in ChangedData
        /// until Save is called.
        /// </summary>
        public Tuple<IEnumerable<string>, IEnumerable<InvalidField>> Import(string filePath)
        {
            var rawData = _filePathService.ReadFile(filePath);
            var savedData = LoadSavedData();

            var result = Mapping(rawData, savedData);

            // The whole loaded table is kept, not just the rows that were edited.
            ChangedData = savedData;
            
            return result;
        }

        /// <summary>
        /// Loads only uniqueID, the eight import columns and _Timestamp from the stored records;
        /// the connection is opened for the call and disposed when the using block ends.
        /// </summary>
        private DataTable LoadSavedData()
        {
            using (var cn = _databaseService.CreateConnection())
            {
                cn.Open();
                var result = _databaseRepository.GetAll(
                    dataColumn =>
                        dataColumn.ColumnName == "uniqueID" ||
                        dataColumn.ColumnName == Column.RoadNumber.Key ||
                        dataColumn.ColumnName == Column.CarriageWay.Key ||
                        dataColumn.ColumnName == Column.MetresStart.Key ||
                        dataColumn.ColumnName == Column.MetresEnd.Key ||
                        dataColumn.ColumnName == Column.BuaInd.Key ||
                        dataColumn.ColumnName == Column.Account.Key ||
                        dataColumn.ColumnName == Column.FundWt.Key ||
                        dataColumn.ColumnName == Column.FunClass.Key ||
                        dataColumn.ColumnName == "_Timestamp",
                    cn);

                return result;
            }
        }

        /// <summary>
        /// Processes lines one at a time, so a bad line is recorded and skipped without stopping
        /// the rest. A line that matches several stored rows updates each of them and is added to
        /// the accepted list once per matched row.
        /// </summary>
        private Tuple<IEnumerable<string>, IEnumerable<InvalidField>> Mapping(IEnumerable<string> rawData, DataTable savedData)
        {
            var validImport = new List<string>();
            var invalidImport = new List<InvalidField>();

            foreach (var rawDatum in rawData)
            {
                try
                {
                    // Splitting on '|' keeps empty fields, so "A||0|10|1|2|1|3" still yields eight
                    // entries and the blank carriageway is reported by Validate rather than
                    // causing a field-count mismatch.
                    var rawFieldData = rawDatum.Split('|');

                    var validations = Validate(rawDatum, rawFieldData);
                    if (validations.Any())
                    {
                        invalidImport.AddRange(validations);
                        continue;
                    }

                    // The filter keeps stored rows whose start and end chainage both fall within
                    // the imported range, inclusive. For example, an input range of 100 to 500
                    // matches a stored segment from 120 to 300 but not one from 50 to 300. Quotes
                    // in the road number are doubled so they stay inside the quoted filter
                    // literal. The chainage values go in unquoted, which relies on Validate having
                    // accepted them as non-negative numbers.
                    var savedDataFound = savedData.Select(string.Format(
                                                "{0} = '{1}' " +
                                                "AND {2} = '{3}' " +
                                                "AND {4} >= {5} " +
                                                "AND {4} <= {7} " +
                                                "AND {6} >= {5} " +
                                                "AND {6} <={7} ",
                                                Column.RoadNumber.Key, rawFieldData[Column.RoadNumber.Value].Replace("'", "''"),
                                                Column.CarriageWay.Key, _carriageWayValues[rawFieldData[Column.CarriageWay.Value].ToLower()],
                                                Column.MetresStart.Key, rawFieldData[Column.MetresStart.Value],
                                                Column.MetresEnd.Key, rawFieldData[Column.MetresEnd.Value]));

                    // A line that passes validation but overlaps no stored segment is rejected
                    // instead of creating a new record.
                    if (savedDataFound.IsEmpty())
                    {
                        invalidImport.Add(new InvalidField { RawDatum = rawDatum, Reason = "No matching record found" });
                        continue;
                    }

                    foreach (var foundData in savedDataFound)
                    {
                        // Turns an empty translated value into null so that the field is cleared
                        // rather than set to an empty string.
                        Func<string, string> blankAsNull = (datum) =>
                        {
                            if (!string.IsNullOrEmpty(datum))
                            {
                                return datum;
                            }
                            return null;
                        };

                        // BeginEdit and EndEdit group the four SetField calls into one edit of the
                        // row, which ADO.NET then marks as modified in the table that Save writes
                        // back.
                        foundData.BeginEdit();
                        foundData.SetField(Column.BuaInd.Key, blankAsNull(_buaIndValues[rawFieldData[Column.BuaInd.Value]]));
                        foundData.SetField(Column.Account.Key, blankAsNull(_accountValues[rawFieldData[Column.Account.Value]]));
                        foundData.SetField(Column.FundWt.Key, blankAsNull(_fundWTValues[rawFieldData[Column.FundWt.Value]]));
                        foundData.SetField(Column.FunClass.Key, blankAsNull(_funClassValues[rawFieldData[Column.FunClass.Value]]));
                        foundData.EndEdit();

                        validImport.Add(rawDatum);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(typeof(RoadElementImporter)).Error(ex);
                    invalidImport.Add(new InvalidField { RawDatum = rawDatum, Reason = ex.Message });
                    continue;
                }
            }

            return new Tuple<IEnumerable<string>, IEnumerable<InvalidField>>(validImport, invalidImport);
        }

        /// <summary>
        /// Writes back the table from the last Import; calling it before any Import, or twice, does
        /// no harm beyond the repeated write.
        /// </summary>
        public void Save()
        {
            Save(ChangedData);
        }

        private void Save(DataTable changedData)
        {
            // An empty or missing table returns before any connection is opened.
            if (changedData == null || changedData.Rows.IsEmpty()) { return; }

            using (var cn = _databaseService.CreateConnection())
            {
                cn.Open();
                // Only uniqueID, the four attribute columns and _Timestamp are passed for writing,
                // so the road number, carriageway and chainage values used for matching are read
                // but never written back.
                _dataProvider.SaveToDataStore(changedData, cn,
                    dataColumn =>
                        dataColumn.ColumnName == "uniqueID" || 
                        dataColumn.ColumnName == Column.BuaInd.Key || 
                        dataColumn.ColumnName == Column.Account.Key ||
                        dataColumn.ColumnName == Column.FundWt.Key ||
                        dataColumn.ColumnName == Column.FunClass.Key ||
                        dataColumn.ColumnName == "_Timestamp"
                    );
            }
        }

        /// <summary>
        /// Returns a single "Mismatch columns" entry when the line does not have exactly eight
        /// fields; that check comes first because the list below indexes all eight positions
        /// directly.
        /// </summary>
        private IEnumerable<InvalidField> Validate(string rawDatum, string[] rawFieldData)
        {
            if (rawFieldData.Length != 8) { return new List<InvalidField> { new InvalidField { RawDatum = rawDatum, Reason = "Mismatch columns" } }; }

            // Each entry pairs a column, its raw value, a condition the value must meet and the
            // message used when it does not. The empty-value check for a field is listed before
            // its format or lookup checks, so a blank field gets the "missing" message instead of
            // an "undefined value" one.
            var definition = new List<Validation>
                                 {
                                     new Validation(Column.RoadNumber.Key, rawFieldData[Column.RoadNumber.Value], datum => !string.IsNullOrEmpty(datum), string.Format("Missing key field {0}", "[Road Number]")),

                                     new Validation(Column.CarriageWay.Key, rawFieldData[Column.CarriageWay.Value], datum => !string.IsNullOrEmpty(datum), string.Format("Missing key field {0}", "[Carriage Way]")),
                                     new Validation(Column.CarriageWay.Key, rawFieldData[Column.CarriageWay.Value], datum => _carriageWayValues.ContainsKey(datum.ToLower()), string.Format("Undefined value for {0}", "[Carriage Way]")),
                                                                
                                     new Validation(Column.MetresStart.Key, rawFieldData[Column.MetresStart.Value], datum => !string.IsNullOrEmpty(datum), string.Format("Missing key field {0}", "[Metres Start]")),
                                     new Validation(Column.MetresStart.Key, rawFieldData[Column.MetresStart.Value], datum => datum.Count() <= 6, string.Format("{0} should be less than or equal to {1} digits", "[Metres Start]", 6)),
                                     new Validation(Column.MetresStart.Key, rawFieldData[Column.MetresStart.Value], datum => MDUtilities.ConvertToInt32(datum, -1) >= 0, string.Format("{0} has invalid data type", "[Metres Start]")),
                        
                                     new Validation(Column.MetresEnd.Key, rawFieldData[Column.MetresEnd.Value], datum => !string.IsNullOrEmpty(datum), string.Format("Missing key field {0}", "[Metres End]")),
                                     new Validation(Column.MetresEnd.Key, rawFieldData[Column.MetresEnd.Value], datum => datum.Count() <= 6, string.Format("{0} should be less than or equal to {1} digits", "[Metres End]", 6)),
                                     new Validation(Column.MetresEnd.Key, rawFieldData[Column.MetresEnd.Value], datum => MDUtilities.ConvertToInt32(datum, -1) >= 0, string.Format("{0} has invalid data type", "[Metres End]")),
                        
                                     new Validation(Column.BuaInd.Key, rawFieldData[Column.BuaInd.Value], datum => !string.IsNullOrEmpty(datum), string.Format("No value to update for {0}", "[Element Sequence No]")),
                                     new Validation(Column.BuaInd.Key, rawFieldData[Column.BuaInd.Value], datum => _buaIndValues.ContainsKey(datum.ToLower()), string.Format("Undefined value for {0}", "[Element Sequence No]")),

                                     new Validation(Column.Account.Key, rawFieldData[Column.Account.Value], datum => !string.IsNullOrEmpty(datum), string.Format("No value to update for {0}", "[Well Known Text]")),
                                     new Validation(Column.Account.Key, rawFieldData[Column.Account.Value], datum => _accountValues.ContainsKey(datum.ToLower()), string.Format("Undefined value for {0}", "[Well Known Text]")),

                                     new Validation(Column.FundWt.Key, rawFieldData[Column.FundWt.Value], datum => !string.IsNullOrEmpty(datum), string.Format("No value to update for {0}", "[Fund WT]")),
                                     new Validation(Column.FundWt.Key, rawFieldData[Column.FundWt.Value], datum => _fundWTValues.ContainsKey(datum.ToLower()), string.Format("Undefined value for {0}", "[Fund WT]")),
                        
                                     new Validation(Column.FunClass.Key, rawFieldData[Column.FunClass.Value], datum => !string.IsNullOrEmpty(datum), string.Format("No value to update for {0}", "[Fun Class]")),
                                     new Validation(Column.FunClass.Key, rawFieldData[Column.FunClass.Value], datum => _funClassValues.ContainsKey(datum.ToLower()), string.Format("Undefined value for {0}", "[Fun Class]")),
                                 };

            
            // Mapping treats any entry returned from here as a reason to reject the whole line and
            // skip the database lookup.
            return Validator.Validate(definition, rawDatum);
        }
    }
}
