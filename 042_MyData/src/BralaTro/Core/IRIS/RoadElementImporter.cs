/*
 * Applies road-element geometry from a pipe-delimited text file to rows already held in the
 * database, in two steps. Import reads every line of the file, loads the stored rows, checks each
 * line and copies its third field into the clob column of the row whose road number and sequence
 * number match. It returns the accepted lines and the rejected lines with a reason. The edited
 * table is kept in ChangedData, and a later Save writes it back. Save must therefore follow
 * Import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections;

using log4net;
using Cysalix.Data.Database;
using System.Data.Common;
using DevExpress.XtraPrinting.Native;
using Cysalix.Common.Util;
using MyData.Components.Graffiti.Implementation;
using MyData.Data;
using MyData.Util;
using Cysalix.Data;
using MyData.Components.AssetRegister.DataExchange;

namespace MyData.Core.IRIS
{
    public class RoadElementImporter : IImporter
    {
        /// <summary>
        /// Built here rather than passed in; it is the only source of the lines that Import reads.
        /// </summary>
        private readonly FilePathService _filePathService;
        private readonly IDatabaseService _databaseService;
        private readonly IDatabaseRepository _databaseRepository;
		private readonly IDataProvider _dataProvider;


        public RoadElementImporter(IDatabaseService databaseService, IDatabaseRepository databaseRepository,
            IDataProvider dataProvider)
        {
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
        /// Each entry pairs a stored column name (Key) with that field's zero-based position in a
        /// split line (Value). One constant then serves both the row filter and the array index.
        /// </summary>
        private struct Column
        {
            internal static readonly KeyValuePair<string, int> RoadNumber = new KeyValuePair<string, int>("roadNumber", 0);
            internal static readonly KeyValuePair<string, int> ElementSequenceNo = new KeyValuePair<string, int>("irisNO", 1);
            internal static readonly KeyValuePair<string, int> WellKnownText = new KeyValuePair<string, int>("clob", 2);
        }

        /// <summary>
        /// Holds the table from the most recent Import, edits included. Save writes it back, so
        /// calling Save before any Import sees null and does nothing.
        /// </summary>
        private DataTable ChangedData { get; set; }

        public string Name
        {
            get { return "IRIS Road Element Import"; }
        }

	    public Tuple<IEnumerable<string>, IEnumerable<InvalidField>> Import(string filePath)
	    {
			// Both reads finish before any matching starts, so every line is compared against the
			// stored rows as they were when the import began.
			var rawData = _filePathService.ReadFile(filePath);
            var savedData = LoadSavedData();

		    var result = Mapping(rawData, savedData);

            ChangedData = savedData;

		    return result;
	    }

        private DataTable LoadSavedData()
        {
            using (var conn = _databaseService.CreateConnection())
            {
                conn.Open();

                // Only the three key and value columns are read, plus uniqueID and _Timestamp,
                // which Save sends back with the updated clob.
                var rawData = _databaseRepository.GetAll(dataColumn =>
                        (dataColumn.ColumnName == "uniqueID" ||
                        dataColumn.ColumnName == Column.RoadNumber.Key ||
                        dataColumn.ColumnName == Column.ElementSequenceNo.Key ||
                        dataColumn.ColumnName == Column.WellKnownText.Key ||
                        dataColumn.ColumnName == "_Timestamp"), conn);

                return rawData;
            }
        }

	    /// <summary>
	    /// Each line is handled on its own. A rejected line or a thrown exception adds an
	    /// InvalidField and moves on, so one bad line never stops the rest.
	    /// </summary>
	    private Tuple<IEnumerable<string>, IEnumerable<InvalidField>> Mapping(IEnumerable<string> rawData, DataTable savedData)
	    {
            var successfulData = new List<string>();
			var invalidData = new List<InvalidField>();

		    foreach (var rawDatum in rawData)
		    {
				try
				{
                    // For example, "H005|12|LINESTRING(0 0,1 1)" splits into three fields: road
                    // number, sequence number and geometry text.
                    var rawFieldData = rawDatum.Split('|');

					var validation = Validate(rawDatum, rawFieldData);

					if (validation.Any())
					{
						invalidData.AddRange(validation);
                        continue;
					}

					// Single quotes are doubled so that a value holding a quote stays a literal
					// inside the filter expression. The example above gives "roadNumber = 'H005'
					// AND irisNO = '12'".
					var matchedData = savedData.Select(
                        string.Format("{0} = '{1}' AND {2} = '{3}'", 
                                Column.RoadNumber.Key, rawFieldData[Column.RoadNumber.Value].Replace("'", "''"), 
                                Column.ElementSequenceNo.Key, rawFieldData[Column.ElementSequenceNo.Value].Replace("'", "''")));

					if (EnumerableHelper.IsEmpty(matchedData))
					{
						invalidData.Add(new InvalidField { RawDatum = rawDatum , Reason = "No matching record found"});
						continue;
					}

					Func<string, string> parseEmptyStringToNull =
						datum => !String.IsNullOrEmpty(datum) ? datum : null;

					// If several stored rows match, only the first is changed.
					matchedData[0].BeginEdit();
					matchedData[0].SetField(Column.WellKnownText.Key, parseEmptyStringToNull(rawFieldData[Column.WellKnownText.Value]));
					matchedData[0].EndEdit();

					successfulData.Add(rawDatum);
				}
				catch (Exception exception)
				{
					// The exception is logged and its message becomes the rejection reason for
					// that line.
					LogManager.GetLogger(typeof(RoadElementImporter)).Error(exception);
					invalidData.Add(new InvalidField { RawDatum = rawDatum, Reason = exception.Message });
				}
		    }

		    return new Tuple<IEnumerable<string>, IEnumerable<InvalidField>>(successfulData, invalidData);	
	    }

        public void Save()
        {
			Save(ChangedData);
        }

	    private void Save(DataTable changedData)
	    {
	        // A missing table or one with no rows returns before a connection is opened.
	        if (changedData == null || EnumerableHelper.IsEmpty(changedData.Rows))
	        {
	            return;
	        }
			
			using (var conn = _databaseService.CreateConnection())
			{
				conn.Open();

			    // Every loaded row is passed on, edited or not, but only uniqueID, clob and
			    // _Timestamp are selected for writing.
			    _dataProvider.SaveToDataStore(changedData, conn, dataColumn =>
			        (dataColumn.ColumnName == "uniqueID" ||
			         dataColumn.ColumnName == Column.WellKnownText.Key ||
			         dataColumn.ColumnName == "_Timestamp"));
			}    
	    }

        private IEnumerable<InvalidField> Validate(string rawDatum, string[] rawFieldData)
        {
            // Returning early here keeps the rules below from indexing past the end of a short
            // array. "A|B" is rejected as "Mismatch columns".
            if (rawFieldData.Length != 3)
            {
				return new List<InvalidField> { new InvalidField { RawDatum = rawDatum, Reason = "Mismatch columns"} };
            }

            var rules = new List<Validation>
            {
                new Validation(Column.RoadNumber.Key, rawFieldData[Column.RoadNumber.Value], datum => !String.IsNullOrEmpty(datum), "Missing key field [Road Number]"),
                new Validation(Column.ElementSequenceNo.Key, rawFieldData[Column.ElementSequenceNo.Value], datum => !String.IsNullOrEmpty(datum), "Missing key field [Element Sequence No]"),
				new Validation(Column.ElementSequenceNo.Key, rawFieldData[Column.ElementSequenceNo.Value], datum => datum.Count() <= 3, string.Format("{0} should be less than or equal to {1} digits", "[Element Sequence No]", 3)),
				new Validation(Column.ElementSequenceNo.Key, rawFieldData[Column.ElementSequenceNo.Value], datum => datum.ConvertToInt32(-1) >= 0, string.Format("{0} has invalid data type", "[Element Sequence No]")),
                new Validation(Column.WellKnownText.Key, rawFieldData[Column.WellKnownText.Value], datum => !String.IsNullOrEmpty(datum), "No value to update for [Well Known Text]")
            };

            return Validator.Validate(rules, rawDatum);
        }
    }
}
