/*
 * Applies the current financial year's indexation to each asset category's URR columns and zeroes
 * its capital expenditure columns, as a progress item whose Action is Process. Process first reads
 * indexation values into a dictionary on its own connection. Then, inside one transaction scope
 * and one connection, it runs two UPDATEs per category: one multiplies each URR column by (1 +
 * value / 100), and one sets the capex columns to 0. The scope is completed only after every
 * category is updated, so an exception in any category leaves none committed. The dictionary is
 * never cleared, so a second Process on the same instance would throw from Dictionary.Add on
 * repeated keys.
 */
namespace MyData.Components.AssetRegister.Archive
{
    using System;
    using System.Collections.Generic;

    using Cysalix.Controls.ProgressControl.Multiple;
    using Cysalix.Controls.ProgressControl.Multiple.DomainModels;
    using Cysalix.Controls.ProgressControl.Multiple.Interfaces;

    using MyData.Components.AssetRegister.Data.Metadata;
    using MyData.Components.ValuationPeriod.Close2.Indexation;

    using Cysalix.Data.Database;
    using System.Data.Common;
    using System.Transactions;
    using System.Data;
    using System.Text;

    public class Close2IndexationArchiveProcessItem : IProgressActionItem
    {

        private IDatabaseService _iDatabaseService = null;
        private IndexationDataSet _indexationDataSet = null;
        private int _currentFinancialYear;
        /// <summary>
        /// Keyed as category Identifier + "_" + the row's componentIdentifier, which FindRows
        /// matched to ComponentName, so the key equals Identifier_ComponentName; e.g. "ROAD" and
        /// "Seal" give "ROAD_Seal".
        /// </summary>
        Dictionary<string, double> indexationByComponentName;

        IAssetCategoryMetadata[] _metaDataList;

        public Func<bool> Action { get; set; }
        public MultipleProgressDomainModel DomainModel { get; set; }

        public Close2IndexationArchiveProcessItem(IDatabaseService databaseService, IAssetCategoryMetadata[] metadatas,
            IndexationDataSet indexationDataSet, int currentFinacialYear)
        {
            _iDatabaseService = databaseService;
            _indexationDataSet = indexationDataSet;
            _currentFinancialYear = currentFinacialYear;

            Action = Process;
            DomainModel = new MultipleProgressDomainModel("Applying Indexation...");
            _metaDataList = metadatas;
            indexationByComponentName = new Dictionary<string, double>();
        }


        private bool Process()
        {
            DomainModel.Status = ItemStatus.InProgress;
            DomainModel.Style = ProgressStyle.Marquee;
            
            BuildIndexationDictionary();

            // The connection is created and opened inside the scope so its commands join the
            // ambient transaction.
            using (TransactionScope transactionScope = _iDatabaseService.CreateTransactionScope())
            {

                using (DbConnection connection = _iDatabaseService.CreateConnection())
                {
                    connection.Open();

                    foreach (var item in _metaDataList)
                    {
                        DomainModel.Message = item.UIMetadata.DisplayName;
                        applyIndexationToCurrentURRs(item, connection);
                        ClearCapExp(item, connection);
                    }

                    // This is reached only if every UPDATE succeeded; an exception skips it, and
                    // disposing the scope then rolls everything back.
                    transactionScope.Complete();
                }

            }
            
            // This always returns true; failures surface as exceptions rather than false.
            return true;
        }


        private void BuildIndexationDictionary()
        {

            // This separate connection is opened and closed before Process creates its transaction
            // scope.
            using (DbConnection connection = _iDatabaseService.CreateConnection())
            {
                connection.Open();

                _indexationDataSet.UpdateDataSet(connection);

                DataTable indexationTable = _indexationDataSet.Tables[0];

                // FindRows searches on the view's sort keys, so the sort on categoryIdentifier
                // then componentIdentifier must match the two lookup values in that order
                // (a plain view of the table: LINQ's AsDataView is not there under Mono).
                using (DataView indexationTableView = new DataView(indexationTable, "financialYear = " + _currentFinancialYear,
                    "categoryIdentifier, componentIdentifier", DataViewRowState.CurrentRows))
                {
                    foreach (var item in _metaDataList)
                    {
                        foreach (ValuationComponentDescriptor component in item.ValuationOutputs)
                        {
                            DataRowView[] rows = indexationTableView.FindRows(new object[] { item.Identifier, component.ComponentName });

                            // Exactly one row per category and component is required for the
                            // current year; zero or duplicate rows throw before any UPDATE runs.
                            if (rows.Length != 1)
                                throw new Exception("A error has been occured while retrieving indexation record");
    
                            // Despite its name, this holds the row's componentIdentifier.
                            var categoryIdentifier = ((IndexationDataSet.IndexationRow)rows[0].Row).componentIdentifier;
                            var indexationValue = ((IndexationDataSet.IndexationRow)rows[0].Row).indexationValue;

                            var idx = item.Identifier + "_" + categoryIdentifier;

                            indexationByComponentName.Add(idx, indexationValue);
                        }
                    }
                }

            }

        }

        private void applyIndexationToCurrentURRs(IAssetCategoryMetadata assetCategoryMetadata, DbConnection connection)
        {
            StringBuilder updateStatement = new StringBuilder();
            var indexationParameters = new List<KeyValuePair<string, double>>();



            foreach (ValuationComponentDescriptor component in assetCategoryMetadata.ValuationOutputs)
            {
                
                // Components whose URR field is not in the category's table are skipped entirely.
                if (assetCategoryMetadata.DataMetadata.ContainsField(component.URR))
                {
                    // A missing key leaves 0, so the column is multiplied by 1 and stays
                    // unchanged; a value of 3 gives column * 1.03.
                    double indexationValue = 0;
                    var idx = assetCategoryMetadata.Identifier + "_" + component.ComponentName;

                    if (indexationByComponentName.ContainsKey(idx))
                        indexationValue = indexationByComponentName[idx];

                    // Parameters are named @indexation0, @indexation1 and so on in column order;
                    // the loop below binds each name to its value.
                    string parameterName = "@indexation" + indexationParameters.Count;
                    indexationParameters.Add(new KeyValuePair<string, double>(parameterName, indexationValue));

                    // Values go in as parameters, but the URR column name is inserted as text
                    // without brackets, unlike ClearCapExp.
                    updateStatement.AppendLine(string.Format(" {0} = {0} * (1 + {1} / 100.0),",
                        component.URR,
                        parameterName
                        ));
                }

            }

            // Trim only removes characters at the ends. With a "\r\n" newline, the trailing "\n"
            // goes first, then "\r", then the last comma, so the trim order matters.
            string c = updateStatement.ToString().Trim(new char[] { '\n' });
            c = c.Trim(new char[] { '\r' });
            c = c.Trim(new char[] { ',' });

            // No URR columns present means there is no statement to run.
            if (string.IsNullOrEmpty(c))
                return;

            string commandText = string.Format("UPDATE {0} SET {1}",
                       assetCategoryMetadata.DataMetadata.TableName,
                       c);

            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = commandText;
                AssetDatabaseRepository.NotDisposedWhere.ApplyTo(command);

                foreach (var indexationParameter in indexationParameters)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = indexationParameter.Key;
                    parameter.DbType = DbType.Double;
                    parameter.Value = indexationParameter.Value;
                    command.Parameters.Add(parameter);
                }

                command.ExecuteNonQuery();
            }

        }

        public void ClearCapExp(IAssetCategoryMetadata assetCategoryMetadata, DbConnection connection)
        {
            StringBuilder updateStatement = new StringBuilder();

            foreach (ValuationComponentDescriptor component in assetCategoryMetadata.ValuationOutputs)
            {
                if (assetCategoryMetadata.DataMetadata.ContainsField(component.CapitalExpenditure))
                {
                    // Capex column names are bracket-quoted here.
                    updateStatement.Append(string.Format("[{0}] = 0,", component.CapitalExpenditure));
                }

            }

            if (updateStatement.Length == 0)
                return;

            // Drops the trailing comma after the last "= 0".
            updateStatement.Remove(updateStatement.Length - 1, 1);

            string commandText = string.Format("UPDATE [{0}] SET {1}",
                assetCategoryMetadata.DataMetadata.TableName,
                updateStatement);

            // The statement has no WHERE clause, so capex is zeroed on every row of the table.
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = commandText;
                command.CommandType = CommandType.Text;

                command.ExecuteNonQuery();
            }

        }
    }
}
