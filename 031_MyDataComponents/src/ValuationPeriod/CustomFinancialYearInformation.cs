/*
 * Lists the financial years for which a configured table holds data, computed once at
 * construction. The earliest value in the given date column is mapped to a financial year through
 * FinancialYearHelper, and every year from it up to the current financial year is returned in
 * ascending order. Table and column names must pass a character check before they are formatted
 * into the SQL text. Errors are logged, not thrown, so the list still holds at least the current
 * year.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Cysalix.Data.Database;
using System.Data.Common;
using log4net;

namespace MyData.Components.ValuationPeriod
{
    public class CustomFinancialYearInformation : IFinancialYearInformation
    {
        /// <summary>
        /// Sorted ascending, filled once by the constructor and never refreshed.
        /// </summary>
        private readonly int[] _allAvailableYears;
        private readonly string _tableName;
        private readonly string _dateColumnName;

        public CustomFinancialYearInformation(IDatabaseService databaseService, string tableName, string dateColumnName)
        {
            if (databaseService == null)
            {
                throw new ArgumentNullException("databaseService");
            }
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentException("tableName");
            }
            if (string.IsNullOrEmpty(dateColumnName))
            {
                throw new ArgumentNullException("dateColumnName");
            }

            // Both names must be set before GetAvailableYears runs, because it reads these fields
            // to build the query.
            _tableName = tableName;
            _dateColumnName = dateColumnName;
            //when intitializing.  needs to have a datbase service at that time, else fail here.
            _allAvailableYears = GetAvailableYears(databaseService);
        }

        public IEnumerable<int> AllFinancialYears
        {
            get
            {
                return (_allAvailableYears);
            }
        }

        private int[] GetAvailableYears(IDatabaseService databaseService)
        {
            List<int> years = new List<int>();
            //add current year as default
            years.Add(FinancialYearHelper.Instance.CurrentFinancialYear); 

            try
            {

                // MinValue means no usable date: a NULL minimum (DBNull gives an empty string) or
                // an unparsable value leaves it unchanged, so no earlier years are added.
                DateTime lowestDate = DateTime.MinValue;
                if (IsSafeIdentifier(_dateColumnName) && IsSafeIdentifier(_tableName))
                {
                    using (DbConnection conn = databaseService.CreateConnection())
                    {
                        conn.Open();
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = string.Format("SELECT MIN({0}) FROM {1}",_dateColumnName, _tableName);
                            var result = cmd.ExecuteScalar();
                            if (result != null)
                            {
                                DateTime.TryParse(result.ToString(), out lowestDate);
                            }
                        }
                        conn.Close();
                    }
                }
                else
                {
                    _logger.Error("Invalid table or column name for financial year lookup.");
                }
                if (lowestDate != DateTime.MinValue)
                {
                    int firstYear = FinancialYearHelper.Instance.GetFinancialYear(lowestDate);
                    // Stops before the current year, which is already in the list; e.g. earliest
                    // year 2019 and current 2022 adds 2019, 2020 and 2021.
                    for (int i = firstYear; i < FinancialYearHelper.Instance.CurrentFinancialYear; i++)
                    {
                        years.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            // Needed because the current year was added first.
            years.Sort();
            return years.ToArray();
        }

        private static bool IsSafeIdentifier(string name)
        {
            // Only word characters, dots and square brackets pass, so "dbo.[Trades]" is accepted
            // but names with spaces or semicolons are not.
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[\w\.\[\]]+$");
        }

        private static ILog _logger = LogManager.GetLogger(typeof(CustomFinancialYearInformation));
    }
}
