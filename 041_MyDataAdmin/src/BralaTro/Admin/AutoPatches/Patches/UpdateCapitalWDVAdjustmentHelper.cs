/*
 * Finds the valuation component a treatment row refers to, picks the pair of archived valuation
 * rows around that treatment, and computes the capital WDV adjustment from them. GetComponent
 * resolves the component from the treatment's name or comment. GetLastArchivedRow then chooses an
 * earlier and a later archived row for that component by comparing timestamps within a two-second
 * window, and explains its choice through the out comment. CalculateWdvAdjustment evaluates that
 * pair at the treatment date and derives the adjustment. A null pair means no update and must not
 * be passed on, since CalculateWdvAdjustment indexes the array directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod;

namespace MyData.Admin.AutoPatches.Patches
{
    public class UpdateCapitalWDVAdjustmentHelper
    {
        /// <summary>
        /// Tries the description first and then, for categories listed in
        /// ComponentDescriptionPairs, its mapped alternative. The out value stays the original
        /// description even when the alternative matched. Returns null when neither matches.
        /// </summary>
        public ValuationComponentDescriptor GetComponent(DataRow treatmentRow, IAssetCategoryMetadata metadata, out string componentDescription)
        {
            componentDescription = getTreatmentComponentDescription(treatmentRow);
            var component = getComponent(metadata, componentDescription);
            if (component == null)
            {
                string altDescription = null;
                // For a 'Buildings' category with description 'Envelope' the alternative is
                // 'Super-Structure'; any other category or description leaves altDescription null,
                // so the second lookup returns null.
                if (componentDescription != null && ComponentDescriptionPairs.ContainsKey(metadata.Identifier) && ComponentDescriptionPairs[metadata.Identifier].ContainsKey(componentDescription))
                {
                    altDescription = ComponentDescriptionPairs[metadata.Identifier][componentDescription];
                }
                component = getComponent(metadata, altDescription);
            }
            return component;
        }

        /// <summary>
        /// Upper-cases both sides so the comparison ignores case, and returns the first output
        /// whose name or description equals the text.
        /// </summary>
        private ValuationComponentDescriptor getComponent(IAssetCategoryMetadata metadata, string componentDescription)
        {
            if (componentDescription == null)
            {
                return null;
            }
            return metadata.ValuationOutputs.FirstOrDefault(
                component =>
                    component.ComponentName.ToUpper() == componentDescription.ToUpper() ||
                    component.Description.ToUpper() == componentDescription.ToUpper());
        }

        #region do the calculations

        /// <summary>
        /// archiveRows[0] must be the earlier archived row and archiveRows[1] the later one, in the
        /// order GetLastArchivedRow returns them; both are evaluated with the same start-of-day
        /// date and financial-year start before their WDVs are read.
        /// </summary>
        public double CalculateWdvAdjustment(DataRow[] archiveRows, DataRow treatmentRow,
            ValuationComponentDescriptor component, IAssetCategoryMetadata metadata, DbConnection connection)
        {
            //calculate the wdv of the selected component for the two archived rows
            var treatmentDate = treatmentRow.GetPropertyValue<DateTime>("treatmentDate").ToStartofDay();
            var financialYearStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(treatmentDate);
            archiveRows[0].EvaluateTo(metadata, treatmentDate, financialYearStartDate, connection);
            archiveRows[1].EvaluateTo(metadata, treatmentDate, financialYearStartDate, connection);

            var originalValue = archiveRows[0].GetPropertyValue<double>(component.WDV);
            var updatedValue = archiveRows[1].GetPropertyValue<double>(component.WDV);
            var capex = treatmentRow.GetPropertyValue<double>("capitalAddition");
            var disposal = treatmentRow.GetPropertyValue<double>("capitalWDVDisposal");

            // Example: original WDV 1000, updated 1300, capex 200, disposal 50 gives 1300 - 1000 -
            // 200 + 50 = 150.
            var wdvAdjustment = updatedValue - originalValue - capex + disposal;

            return wdvAdjustment;
        }

        /// <summary>
        /// Returns {earlier archived row, later archived row} or null when the treatment is to be
        /// ignored; comment always receives the reason, ending in 'Update', 'Ignore' or 'invalid
        /// data'.
        /// </summary>
        public DataRow[] GetLastArchivedRow(DataRow treatmentRow,
            ValuationComponentDescriptor component,
            DataTable treatmentTable, DataTable archiveTable,
            string description, out string comment)
        {
            var treatmentDate = treatmentRow.GetPropertyValue<DateTime>("treatmentDate");
            var treatmentId = treatmentRow.GetPropertyValue<int>("uniqueID");
            var parentName = treatmentRow.GetPropertyValue<string>("parentName");
            var parentId = treatmentRow.GetPropertyValue<int>("parentID");
            var timeStamp = treatmentRow.GetPropertyValue<DateTime>("_Timestamp");

            // Candidates share the treatment date in the component's valuation-date column and are
            // stamped no later than the treatment, compared to the millisecond.
            string query = string.Concat(component.ValuationDate, " = '", treatmentDate, "' AND [_TimeStamp] <='",
                timeStamp.ToString("yyyy-MM-dd HH:mm:ss.fff"), "'");

            DataRow[] dataRows = archiveTable.Select(query);

            var tolerance = new TimeSpan(0, 0, 0, 2);
            //cannot find matched row, most possibly the revaluation has failed.
            if (dataRows.Length == 0)
            {
                comment = "no archived row having valuation date equals to treatment date, Ignore";
                return null;
            }

            if (dataRows.Length == 1)
            {
                var archivedTimestamp = dataRows[0].GetPropertyValue<DateTime>("_Timestamp");
                // different sql object has different DateTime precision:
                //23:59:59.9999997, 23:59:59.9999998
                if (archivedTimestamp.TimeOfDay >= new TimeSpan(23, 59, 59) ||
                    archivedTimestamp.TimeOfDay == new TimeSpan(0, 23, 59, 59, 3))
                {
                    comment = "no archived row having valuation date equals to treatment date, Ignore";
                    return null;
                }
                comment = "one archived row having valuation date equals to treatment date && ";
                // Finds archived rows stamped less than two seconds before the candidate; the
                // newest of them becomes the original side of the pair.
                var matchedDataRows = getMatchedRows(archiveTable, dataRows[0], tolerance);
                if (matchedDataRows == null || !matchedDataRows.Any())
                {
                    //not need to fix
                    comment = comment + "no matched archived pair found, Ignore";
                    return null;
                }
                // Here the timestamp check and the number of pairs only change the comment; each
                // branch returns the same pair.
                if (matchTimeStamp(treatmentRow, dataRows[0], tolerance))
                {
                    comment = "treatment timestamp matches archived row timestamp && ";
                    if (matchedDataRows.Count() == 1)
                    {
                        comment = comment + "one matched archived pair found, Update";
                    }
                    if (matchedDataRows.Count() > 1)
                    {
                        comment = comment + "more than one matched archived pair found, Update";
                    }
                }
                else
                {
                    comment = "treatment timestamp does not match archived row timestamp && ";
                    if (matchedDataRows.Count() == 1)
                    {
                        comment = comment + "one matched archived pair found, Update";
                    }
                    if (matchedDataRows.Count() > 1)
                    {
                        comment = comment + "more than one matched archived pair found, Update";
                    }
                }

                // matchedDataRows is sorted newest first, so element 0 is the archived row closest
                // before the candidate.
                return new[] { matchedDataRows[0], dataRows[0] };
            }
            if (dataRows.Length > 1)
            {
                comment = "more than one archived rows having valuation date equal to treatment date && ";
                // Selects the sibling treatments on the same date, parent and component (by name
                // or by the description inside the comment), up to this treatment's timestamp.
                string query2 = string.Concat("[treatmentDate] = '", treatmentDate, "' AND ",
                    "[parentName] ='", escapeFilterValue(parentName), "' AND ",
                    "[parentID]='", parentId, "' AND ",
                    "([treatmentComponentName]='", escapeFilterValue(description), "' OR ",
                    "[treatmentComment] LIKE '%", escapeLikeValue(description), "%') AND ",
                    "[_TimeStamp] <='", timeStamp.ToString("yyyy-MM-dd HH:mm:ss.fff"), "'");

                // validRows[0] holds the earlier rows and validRows[1] the candidates,
                // index-aligned.
                var validRows = GetValidArchivedRows(archiveTable, dataRows, tolerance, component);

                //sort the treatment rows with unqiueid, archived rows are sorted with adding order
                var all = treatmentTable.Select(query2).OrderBy(x => x["uniqueID"]).ToArray().CopyToDataTable();
                var row = all.Select(string.Concat("[uniqueID] = '", treatmentId, "'")).FirstOrDefault();
                // Position of this treatment among its siblings ordered by uniqueID; IDs 7, 9, 12
                // with treatment 9 give index 1, which later picks the second valid pair.
                var expectedIndex = all.Rows.IndexOf(row);
                // When pair and treatment counts differ, the pair is chosen by timestamp instead
                // of by position.
                if (validRows[0].Any() && validRows[0].Count() != all.Rows.Count)
                {
                    comment = comment + "the number of archived pairs does not match with treatment rows && ";
                    var validArchiveTable = validRows[1].CopyToDataTable();
                    var matchRows = getMatchedRows(validArchiveTable, row, tolerance);
                    if (matchRows != null && matchRows.Any())
                    {
                        var latestRow = matchRows.OrderByDescending(x => x["_Timestamp"]).FirstOrDefault();
                        // validArchiveTable was copied from validRows[1] in order, so this row
                        // index also indexes both lists.
                        var index = validArchiveTable.Rows.IndexOf(latestRow);
                        comment = comment + "treatment timestamp matches archived row timestamp, Update";
                        return new[] { validRows[0][index], validRows[1][index] };
                    }
                    comment = comment + "treatment timestamp does not match archived row timestamp, Ignore";
                    return null;
                }
                comment = comment +
                          "the number of archived pairs matches with the number of treatment rows && ";
                // With equal counts the n-th treatment by uniqueID is paired with the n-th valid
                // pair; an out-of-range index falls through to 'invalid data'.
                if (validRows[0].Count() > expectedIndex && expectedIndex >= 0)
                {
                    var validArchivedRow = validRows[1][expectedIndex];
                    if (matchTimeStamp(treatmentRow, validArchivedRow, tolerance))
                    {
                        comment = comment + "treatment timestamp matches archived row timestamp, Update";
                    }
                    else
                    {
                        comment = comment + "treatment timestamp does not match archived row timestamp && ";
                        // If another treatment was stamped less than two seconds before this
                        // archived row, the row is left to that treatment and this one is ignored.
                        var matchRows = getMatchedRows(treatmentTable, validArchivedRow, tolerance);
                        if (matchRows != null && matchRows.Any())
                        {
                            comment = comment + "other treatment timestamp matches archivew row , Ignore";
                            return null;
                        }
                        comment = comment +
                                  "no other treatment timestamp matches archivew row, Update";
                    }

                    return new[] { validRows[0][expectedIndex], validArchivedRow };
                }
            }
            comment = "invalid data";
            return null;
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted DataTable filter literal, e.g.
        /// St Mary's becomes St Mary''s.
        /// </summary>
        private static string escapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Brackets LIKE wildcards and bracket characters so they match literally, and doubles
        /// quotes; e.g. 50%*' becomes 50[%][*]''.
        /// </summary>
        private static string escapeLikeValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            return string.Concat(value.Select(c => c == '[' || c == ']' || c == '*' || c == '%'
                ? "[" + c + "]"
                : c == '\'' ? "''" : c.ToString()));
        }

        /// <summary>
        /// Prefers treatmentComponentName; otherwise takes the text between ', ' and ' component'
        /// in the comment, so 'Revaluation, Envelope component' yields 'Envelope'.
        /// </summary>
        private static string getTreatmentComponentDescription(DataRow treatmentRow)
        {
            if (!string.IsNullOrEmpty(treatmentRow["treatmentComponentName"].ToString()))
            {
                return treatmentRow["treatmentComponentName"].ToString();
            }
            var comment = treatmentRow["treatmentComment"].ToString();
            if (!string.IsNullOrWhiteSpace(comment))
            {
                var match = Regex.Match(comment, "(?<=\\, ).+(?= component)");
                var matched = match.Groups;
                if (matched.Count > 0)
                {
                    return matched[0].Value;
                }
            }
            return null;
        }

        /// <summary>
        /// For each candidate, takes its newest predecessor within the interval and keeps the pair
        /// only if the candidate isn't stamped at or after 23:59:59 and the component's values
        /// differ. Returns two index-aligned lists in input order.
        /// </summary>
        private List<DataRow>[] GetValidArchivedRows(DataTable table, IEnumerable<DataRow> rows, TimeSpan interval, ValuationComponentDescriptor component)
        {
            var matchRows = new List<DataRow>();
            var treatmentRows = new List<DataRow>();

            foreach (var row in rows)
            {
                var timestamp = row.GetPropertyValue<DateTime>("_Timestamp");
                var dataRows = getMatchedRows(table, row, interval);
                if (dataRows != null && dataRows.Any() && !(timestamp.TimeOfDay >= new TimeSpan(23, 59, 59)) && !(timestamp.TimeOfDay == new TimeSpan(0, 23, 59, 59, 3)))
                {
                    var dataRow = dataRows.OrderByDescending(x => x["_Timestamp"]).FirstOrDefault();
                    var flag = valueChanged(component, dataRow, row);
                    if (flag)
                    {
                        matchRows.Add(dataRow);
                        treatmentRows.Add(row);
                    }
                }
            }

            return new[] { matchRows, treatmentRows };
        }

        /// <summary>
        /// Compares RV, WDV and daily depreciation exactly; any one difference counts as a change.
        /// </summary>
        private bool valueChanged(ValuationComponentDescriptor component, DataRow matchedRow, DataRow row)
        {
            var originalRv = matchedRow.GetPropertyValue<double>(component.RV);
            var originalWdv = matchedRow.GetPropertyValue<double>(component.WDV);
            var originalDailyDepreciation = matchedRow.GetPropertyValue<double>(component.DailyDepreciation);
            var updatedRv = row.GetPropertyValue<double>(component.RV);
            var updatedWdv = row.GetPropertyValue<double>(component.WDV);
            var updatedDailyDepreciation = row.GetPropertyValue<double>(component.DailyDepreciation);
            var flag = originalRv != updatedRv || originalWdv != updatedWdv ||
                       originalDailyDepreciation != updatedDailyDepreciation;
            return flag;
        }

        /// <summary>
        /// True when the treatment is stamped less than interval after the archived row;
        /// 10:00:01.500 against 10:00:00.000 is 1.5 s, a match for 2 s.
        /// </summary>
        private static bool matchTimeStamp(DataRow treatmentRow, DataRow dataRow, TimeSpan interval)
        {
            var treatmentTimestamp = treatmentRow.GetPropertyValue<DateTime>("_Timestamp");
            var archiveTimestamp = dataRow.GetPropertyValue<DateTime>("_Timestamp");
            return treatmentTimestamp - archiveTimestamp < interval;
        }

        /// <summary>
        /// Selects rows stamped strictly inside (timestamp - interval, timestamp), which excludes
        /// matchRow's own timestamp; 10:00:05.000 with 2 s covers 10:00:03.000 to 10:00:05.000.
        /// Returns them newest first, or null when none.
        /// </summary>
        private DataRow[] getMatchedRows(DataTable archiveTable, DataRow matchRow, TimeSpan interval)
        {
            var timeStamp = matchRow.GetPropertyValue<DateTime>("_Timestamp");
            var dateTime = timeStamp - interval;
            string from = timeStamp.ToString("yyyy-MM-dd HH:mm:ss.fff");
            string fromMinusInterval = dateTime.ToString("yyyy-MM-dd HH:mm:ss.fff");

            var query2 = "[_Timestamp] > #" + fromMinusInterval + "# AND #" + from + "# >[_Timestamp]";
            var dataRows = archiveTable.Select(query2);
            if (dataRows.Any())
            {
                return dataRows.OrderByDescending(x => x["_Timestamp"]).ToArray();
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Alternative component names by category identifier, then by treatment description; used
        /// only after the direct lookup fails.
        /// </summary>
        private static readonly IDictionary<string, IDictionary<string, string>> ComponentDescriptionPairs = new Dictionary<string, IDictionary<string, string>>
            {
                {"Buildings", new Dictionary<string, string>
                    {
                        {"Envelope", "Super-Structure"},
                        {"Fitouts (Internal Screens)", "Fitouts & Fittings"},
                        {"Floor", "Sub-Structure"}
                    }}
            };
    }
}
