/*
 * Keeps weighting rules, each tied to a form and a result reference, and the per-parameter weights
 * under them, in a WeightingDataSet loaded when the manager is built. The weighted-average
 * calculations found in metadata drive the work: checking that every rule and parameter exists,
 * creating missing ones with weight 0.0, and deleting rules whose result reference no calculation
 * uses. Edits stay in the dataset until SaveChanges writes them, and RevertChanges discards them.
 * Each deleted row is recorded in _logMessages together with the database name, and the records
 * are then written to a tab-separated text file under a shared PatchLog directory. Callers reach
 * the shared manager through the static Instance, which must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cysalix.Data.Database;
using log4net;
using Cysalix.Common.Util;
using MyData.Components.Security;
using Cysalix.Data;
using System.Windows.Forms;
using MyData.Metadata;
using MyData.Components.Weighting.Views.SelectWeightings;
using MyData.Components.Weighting.Data;
using MyData.Util;
using MyData.Components.XmlCalculations.Calculators;
using System.Data.Common;
using System.IO;

namespace MyData.Components.Weighting
{
	/// <summary>
	/// Serves as the database factory for its own dataset and as the shared weighting service.
	/// </summary>
	public class WeightingManager : IDBFactory, IWeightingManager
	{
		/// <summary>
		/// Weight given to every rule parameter created by CreateRule and UpdateDbRules.
		/// </summary>
		const double DEFAULT_WEIGHT = 0.0;

		public const ComponentType AccessControlComponentType = ComponentType.Matrix;
		public const AccessRight AccessControlSupportedRights = AccessRight.Full;

		static readonly ILog Logger = LogManager.GetLogger(typeof(WeightingManager));

		readonly WeightingDataSet _dataSet;

		public static readonly AccessControlDescriptor AccessControlDescriptor =
			new AccessControlDescriptor("ConditionWeightings", "Condition Weightings", AccessControlComponentType,
				AccessControlSupportedRights);

		/// <summary>
		/// Holds the shared manager, which is null until a caller assigns Instance.
		/// </summary>
		static IWeightingManager _instance;

		IDatabaseService IDBFactory.DatabaseService { get; set; }

		/// <summary>
		/// Created on first need in DeleteRedundantRules, and read by LogToFile after the save.
		/// </summary>
		List<string> _logMessages;

		/// <summary>
		/// Name of the database that the most recent deletion pass connected to, used in the log
		/// header.
		/// </summary>
		string _dbName;

		public WeightingManager(IDatabaseService databaseService)
		{
			((IDBFactory)this).DatabaseService = databaseService;
			// The dataset is loaded straight away, so every later lookup reads from memory rather
			// than querying.
			_dataSet = new WeightingDataSet(databaseService);
			_dataSet.InitDataSet();
		}

		public static IWeightingManager Instance
		{
			get
			{
				// Reading Instance before assigning it throws instead of returning null.
				if (_instance == null)
					throw new Exception("Weighting Manager is null");
				return _instance;
			}
			set
			{
				_instance = value;
			}

		}

		public void Reload(DbConnection connection = null)
		{
			_dataSet.ReloadDataSet(connection);
		}

		public bool EditWeightings(IDataMetadata metadata, IWin32Window parentWindow)
		{
			var form = new SelectWeightingForm(metadata);
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowDialog(parentWindow);
			return form.HasChanges;
		}

		public bool IsDbUpdateToDate(IDataMetadata metadata)
		{
			// Only calculations of the weighted-average type take part, and each is cast to read
			// its form, result and parameter references.
			var calculators = from calc in metadata.GetCalculationsByCalculatorType<WeigthedAverageCalculator>() select (WeigthedAverageCalculator)calc.GetCalculator();
			try
			{
				foreach (var calculator in calculators)
				{
					// Relies on the default handlers of GetParameterWeights throwing on a missing
					// rule or parameter, so the return value is discarded.
					GetParameterWeights(calculator.FormName, calculator.ResultRef, calculator.ParameterRefs.Keys);
				}
			}
			catch (Exception)
			{
				// Any exception counts as out of date, not only the missing-rule and
				// missing-parameter ones.
				return false;
			}
			return true;
		}

		public void UpdateDbRules(IDataMetadata metadata)
		{
			var calculators = from calc in metadata.GetCalculationsByCalculatorType<WeigthedAverageCalculator>() select (WeigthedAverageCalculator)calc.GetCalculator();
			foreach (var calculator in calculators)
			{
				// Unlike the public lookups, these handlers create what is missing instead of
				// throwing: a whole rule via CreateRule, or a single weight of 0.0.
				GetParameterWeightRows(formName:calculator.FormName, 
                                       resultRef:calculator.ResultRef, 
				                       parameterRefs:calculator.ParameterRefs.Keys, 
                                       missingRule:CreateRule,
                                       missingParameter:(row, parameterRef) => CreateParameterWeight(row, parameterRef, DEFAULT_WEIGHT));
            }
			// New rows exist only in the dataset until this save writes them.
			SaveChanges();
		}

        public void DeleteRedundantRules(IDataMetadata metadata, IEnumerable<string> formNames)
        {
            var calculators = from calc in metadata.GetCalculationsByCalculatorType<WeigthedAverageCalculator>() select (WeigthedAverageCalculator)calc.GetCalculator();
            var usedResultRefs = calculators.Select(calc => calc.ResultRef).ToList();
            // When no calculation exists, nothing is deleted, so an empty result list never wipes
            // every rule of a form.
            if (usedResultRefs.Count > 0)
            {
                foreach (var formName in formNames)
                {
                    DeleteRedundantRules(formName, usedResultRefs);
                }
            }
            SaveChanges();
            // Runs after the save, so the file lists rows already deleted from the database.
            LogToFile(_logMessages, _dbName);
        }

		public void SaveChanges()
		{
			// Skipping the update when nothing changed avoids touching the database for nothing.
			if (!_dataSet.HasChanges()) return;
			_dataSet.UpdateDataSet(null);
		}

		public void RevertChanges()
		{
			if (!_dataSet.HasChanges()) return;
			_dataSet.RejectChanges();
		}

		public Dictionary<string, double> GetParameterWeights(string formName, string resultRef, IEnumerable<string> parameterRefs)
		{
			var parameterWeights =
				GetParameterWeightRows(formName, resultRef, parameterRefs,
					(f, r, p) => {
						var error = string.Format("Missing weighting rule in {0} for field {1}", f, r);
						Logger.Error(error);
						throw new Exception("Invalid weighting rule. Please run admin utility.");
                    },
					(row, p) => {
						var error = string.Format("Missing weighting parameter {0} for weighting calculator with result {1}", p, resultRef);
						Logger.Error(error);
						throw new Exception("Invalid weighting rule. Please run admin utility."); });

			// Rows for parameters the caller did not ask for are dropped. For example, if the rule
			// stores A, B and C and the request is A and B, the result is {A: weight, B: weight}.
			return parameterWeights.Where(row => parameterRefs.Contains(row.ParameterRef)).ToDictionary(row => row.ParameterRef, row => row.Weight);
		}

		public IEnumerable<WeightingDataSet.ParameterWeightsRow> GetParameterWeightRows(string formName, string resultRef, IEnumerable<string> parameterRefs)
		{
			return GetParameterWeightRows(formName, resultRef, parameterRefs,
					(f, r, p) => {
						var error = string.Format("Missing weighting rule in {0} for field {1}", f, r);
						Logger.Error(error);
						throw new Exception("Invalid weighting rule. Please run admin utility.");
                    },
					(row, p) => {
						var error = string.Format("Missing weighting parameter {0} for weighting calculator with result {1}", p, resultRef);
						Logger.Error(error);
						throw new Exception("Invalid weighting rule. Please run admin utility."); });
       	}

		private IEnumerable<WeightingDataSet.ParameterWeightsRow> GetParameterWeightRows(string formName, string resultRef, IEnumerable<string> parameterRefs, Func<string, string, IEnumerable<string>, WeightingDataSet.WeightingsRow> missingRule, Func<WeightingDataSet.WeightingsRow, string, WeightingDataSet.ParameterWeightsRow> missingParameter)
		{
			// Reuses the sequence when it is already a list, so a lazy sequence is enumerated only
			// once across the handler call and the loop.
			var parameterList = (parameterRefs as IList<string>) ?? parameterRefs.ToList();

			// A null from FindRule passes control to the supplied handler, which must either
			// return a rule or throw.
			var weighting = _dataSet.Weightings.FindRule(formName, resultRef) ?? missingRule(formName, resultRef, parameterList);

			// Keyed by ParameterRef, so two stored rows with the same reference make ToDictionary
			// throw.
			var parameterWeightRows = weighting.GetParameterWeightsRows().ToList().ToDictionary(row => row.ParameterRef);

			foreach (var parameter in parameterList)
			{
				if (!parameterWeightRows.ContainsKey(parameter))
				{
					// The row returned by the handler is not added to the dictionary.
					missingParameter(weighting, parameter);
				}
			}

			// Holds only the rows that existed before the loop, including every row of a rule
			// CreateRule has just made.
			return parameterWeightRows.Values;
        }

        private void DeleteRedundantRules(string formName, ICollection<string> usedResultRefs)
        {
            // Rules with result reference "totalStatus" are always kept, as are rules whose
            // reference a calculation uses.
            var skipRulesDeletion = new List<string>{"totalStatus"};
            skipRulesDeletion.AddRange(usedResultRefs);
			// The query is deferred, so it runs again at each later enumeration: the SelectMany,
			// Any and the deletion loop.
			var weightings =	from rulerow in _dataSet.Weightings.FindRules(formName)
								where skipRulesDeletion.All(rule=>rule!=rulerow.ResultRef) select rulerow;

			var parameterWeightingRows = 
				weightings.SelectMany(weighting => weighting.GetParameterWeightsRows()).ToList();
			// Keeps the weights whose parent rule's result reference is unused.
			var redundantRows = parameterWeightingRows
				.Where(parameterWeightsRow => !usedResultRefs.Contains(parameterWeightsRow.WeightingsRow.ResultRef)).ToList();

            if (redundantRows.Count > 0)
            {
                // The connection is only opened to read its database name for the log. The
                // deletions themselves are applied later by SaveChanges.
                using (var dbConnection = ((IDBFactory)this).DatabaseService.CreateConnection())
                {
                    dbConnection.Open();
                    _dbName = dbConnection.Database;
                    if (_logMessages == null)
                    {
                        _logMessages = new List<string>();
                    }
                    foreach (var redundantRow in redundantRows)
                    {
                        // Columns follow the file header written by the writer: uniqueID,
                        // WeightingID, ParameterRef and Weight.
                        _logMessages.Add(string.Format("{0}\t{1}\t{2}\t{3}", redundantRow.uniqueID,
                                                       redundantRow.WeightingID,
                                                       redundantRow.ParameterRef, redundantRow.Weight));
                    	// Finds the row by its primary key in the loaded table, and Delete only
                    	// marks it for removal on the next save.
                    	var redundantRowLoaded = _dataSet.ParameterWeights.Rows.Find(redundantRow.uniqueID);
                    	if (redundantRowLoaded !=null)
                    		redundantRowLoaded.Delete();
                    }
                }
            }
			if (weightings.Any())
			{
				using (var dbConnection = ((IDBFactory)this).DatabaseService.CreateConnection())
				{
					dbConnection.Open();
					_dbName = dbConnection.Database;
					if (_logMessages == null)
					{
						_logMessages = new List<string>();
					}
					foreach (var weighting in weightings)
					{
						// Rule records have three columns: uniqueID, FormName and ResultRef.
						_logMessages.Add(string.Format("{0}\t{1}\t{2}", weighting.uniqueID, weighting.FormName,
													   weighting.ResultRef));
						// Looks the rule up with a DataTable filter expression built from its
						// numeric uniqueID.
						var rows = _dataSet.Weightings.Select("uniqueID = " + weighting.uniqueID);
						if (rows.Length > 0)
							rows[0].Delete();
					}
				}
			}
        }

		private WeightingDataSet.WeightingsRow CreateRule(string formName, string resultRef, IEnumerable<string> parameterRefs)
        {
			// The new rule gets one weight row per parameter reference, each set to
			// DEFAULT_WEIGHT.
			var weightingRow = _dataSet.Weightings.AddWeightingsRow(formName, resultRef);
			foreach (var parameter in parameterRefs)
			{
				_dataSet.ParameterWeights.AddParameterWeightsRow(weightingRow, parameter, DEFAULT_WEIGHT);
			}
			Logger.InfoFormat("New weighting created.\n Form: '{0}'\t Result Reference: '{1}'", weightingRow.FormName, weightingRow.ResultRef);
			return weightingRow;
		}

		private WeightingDataSet.ParameterWeightsRow CreateParameterWeight(WeightingDataSet.WeightingsRow weightingRow, string parameterReference, double weight)
		{
			// Adds a single weight under an existing rule, filling a gap that
			// GetParameterWeightRows found.
			var newRow = _dataSet.ParameterWeights.AddParameterWeightsRow(weightingRow, parameterReference, weight);
			Logger.InfoFormat("New parameter weighting created.\n Form: '{0}'\t Result Reference: '{1}'", weightingRow.FormName, weightingRow.ResultRef);
			return newRow;
		}

        private void LogToFile(IEnumerable<string> logMessages, string databaseName)
        {
            // Nothing is written when no rows were logged or no deletion pass recorded a database
            // name.
            if (logMessages != null && logMessages.Any() && !String.IsNullOrEmpty(databaseName))
            {
                WeightingParametersDeletionWriter writer = new WeightingParametersDeletionWriter();
                writer.Write(logMessages.ToList(), databaseName);
            }
            
        }

        public class WeightingParametersDeletionWriter
        {
            /// <summary>
            /// Built from the shared directory path, with a PatchLog subfolder added.
            /// </summary>
            private static readonly string MyDataSharedDirectoryLogFilePath = MyData.Util.MDUtilities.MDPSharedDirPath + "//PatchLog//";
            private static readonly string LogFilePath = MyDataSharedDirectoryLogFilePath + "WeightingParametersDeletionLog{0}.txt";

            public WeightingParametersDeletionWriter()
            {
                // The constructor makes sure the log directory exists before Write opens a file in
                // it.
                if (!Directory.Exists(MyDataSharedDirectoryLogFilePath))
                {
                    Directory.CreateDirectory(MyDataSharedDirectoryLogFilePath);
                }
            }

            public void Write(List<string> stringsToWrite, string database)
            {
                // The "s" format gives yyyy-MM-ddTHH:mm:ss, and its colons become spaces so the
                // timestamp can sit in a Windows file name.
                var date = new StringBuilder(DateTime.Now.ToString("s")).Replace(':', ' ');
                // Each call opens a new file named by that timestamp. Two calls within the same
                // second target the same name, and the second overwrites the first.
                var streamWriter = new StreamWriter(string.Format(LogFilePath, date));
                try
                {
                    streamWriter.WriteLine("Deleting weighting parameters in Database:{0} at {1}", database, DateTime.Now);
                    streamWriter.WriteLine(string.Format("UniqueID\tWeightingID\tParameterRef\tWeight"));
                    foreach (var strings in stringsToWrite)
                    {
                        streamWriter.WriteLine(strings);
                    }
                }
                finally { streamWriter.Close(); }
            }
        }
    }
}
