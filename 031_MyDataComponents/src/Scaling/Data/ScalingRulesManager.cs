/*
 * Keeps an in-memory scaling data set of rule rows. Each rule row is linked by ruleID to a range
 * row holding min and max, or to a raw row holding one raw value. Every editing method saves at
 * once through UpdateDataSet. Rules are addressed by a combo box item (index value, parent form
 * name, collection name), and the read methods turn matching rows into rule objects through
 * ScaleRuleFactory. DeleteRules and CopyScalings work on whole forms, finding rows with
 * DataTable.Select filter strings whose quoted values are escaped first. A shared instance is
 * reached through the static Manager property, which throws until one has been assigned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using MyData.Components.Component;
using MyData.Components.Security;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;
using log4net;

namespace MyData.Components.Scaling.Data
{
    public class ScalingRulesManager
    {
        /// <summary>
        /// Describes access to scaling rules with the Matrix component type and full access right;
        /// the two constants below hold the same type and right.
        /// </summary>
        public static readonly AccessControlDescriptor ScalingsDescriptor = new AccessControlDescriptor(
            "Matrices",
            "Matrices",
            ComponentType.Matrix,
            AccessRight.Full);

        public const ComponentType ScalingComponentType = ComponentType.Matrix;
        public const AccessRight ScalingSupportedRights = AccessRight.Full;

        /// <summary>
        /// Passed to the data set at construction and exposed read-only through
        /// DataTableHelperCreator.
        /// </summary>
        protected readonly ICysalixDataTableHelperCreator dataTableHelperCreator;

        public ICysalixDataTableHelperCreator DataTableHelperCreator
        {
            get { return dataTableHelperCreator; }
        }

        /// <summary>
        /// Supplies the helper creator whenever an instance is built through the public
        /// constructor.
        /// </summary>
        protected static ICysalixDataTableHelperCreator defaultDataTableHelperCreator =
            CysalixDataTableHelper.DefaultCreator.Instance;

        /// <summary>
        /// Holds the rule, range and raw tables; loaded in the constructor and reloaded by
        /// RefreshRules.
        /// </summary>
        private ScalingDataSet dataSet;

        private static ScalingRulesManager manager;

        /// <summary>
        /// The getter throws until a caller assigns an instance; constructing a manager does not
        /// assign it here.
        /// </summary>
        public static ScalingRulesManager Manager
        {
            get
            {
                if (manager == null)
                {
                    throw new Exception("Scaling Rules Manger is null");
                }
                return manager;
            }
            set
            {
                manager = value;
            }
        }  
      
        /// <summary>
        /// Maps a source result reference (key) to a target result reference (value), and
        /// CopyScalings searches it by value. Only overallRiskIndex maps to a different name, ori;
        /// every other entry maps to itself.
        /// </summary>
        private Dictionary<string, string> MappedResultRefs { get; set; }

        public ScalingRulesManager(IDatabaseService IDatabaseService)
            : this(defaultDataTableHelperCreator, IDatabaseService)
        { }

        private ScalingRulesManager(ICysalixDataTableHelperCreator cysalixDataTableHelperCreator, IDatabaseService IDatabaseService)
        {
            dataTableHelperCreator = cysalixDataTableHelperCreator;
            dataSet = new ScalingDataSet(cysalixDataTableHelperCreator, IDatabaseService);
            // The data set must be initialised here, before any other method reads its tables.
            dataSet.InitDataSet();
            var mappedResultRefs = new Dictionary<string, string>();
            mappedResultRefs.Add("overallRiskIndex", "ori");
            mappedResultRefs.Add("typeOfCustomerCond", "typeOfCustomerCond");
            mappedResultRefs.Add("noOfCustomerCond", "noOfCustomerCond");
            mappedResultRefs.Add("assetLocationCond", "assetLocationCond");
            mappedResultRefs.Add("outageTimeCond", "outageTimeCond");
            mappedResultRefs.Add("noOfFailureCond", "noOfFailureCond");
            mappedResultRefs.Add("probabilityFailureCond", "probabilityFailureCond");
            mappedResultRefs.Add("likelihoodFailureCond", "likelihoodFailureCond");
            mappedResultRefs.Add("publicHSCriticalityCond", "publicHSCriticalityCond");
            mappedResultRefs.Add("environmentalCriticalityCond", "environmentalCriticalityCond");
            mappedResultRefs.Add("socialCriticalityCond", "socialCriticalityCond");
            mappedResultRefs.Add("economicCriticalityCond", "economicCriticalityCond");
            mappedResultRefs.Add("criticalityCond", "criticalityCond");
            mappedResultRefs.Add("hazardRatingCond", "hazardRatingCond");
            mappedResultRefs.Add("riskRatingCond", "riskRatingCond");
            mappedResultRefs.Add("difficultyOfRepairCond", "difficultyOfRepairCond");
            mappedResultRefs.Add("costOfRepairCond", "costOfRepairCond");
            MappedResultRefs = mappedResultRefs;
        }

        /// <summary>
        /// Adds a rule row keyed by the combo item, then a range row linked to it, saves, and
        /// returns the rule rebuilt from the new row. For example, AddRange(0, 10, item) stores min
        /// 0 and max 10 under the item's value, form and collection.
        /// </summary>
        public IScaleRule AddRange(double min, double max, ComboBoxRowItem index)
        {
            var newRuleRow = dataSet.ScalingRules.NewScalingRulesRow();
            newRuleRow.BeginEdit();
            newRuleRow.indexValue = index.Value;
            newRuleRow.parentFormName = index.ParentFormName;
            newRuleRow.collectionName = index.CollectionName;
            newRuleRow.EndEdit();
            // The rule row is added before the range row so that the range row's parent is already
            // in its table.
            dataSet.ScalingRules.AddScalingRulesRow(newRuleRow);

            var newRangeRow = dataSet.ScalingRanges.NewScalingRangesRow();
            newRangeRow.BeginEdit();
            newRangeRow.min = min;
            newRangeRow.max = max;
            // Setting the parent row fills the range row's ruleID foreign key from the new rule's
            // key.
            newRangeRow.ScalingRulesRow = newRuleRow;
            newRangeRow.EndEdit();
            dataSet.ScalingRanges.AddScalingRangesRow(newRangeRow);

            // Saves before the rule object is built, so the new rows reach storage even if
            // building fails.
            dataSet.UpdateDataSet();

            return ScaleRuleFactory.CreateScaleRule(newRuleRow);
        }

        /// <summary>
        /// Follows the same two steps as AddRange, but the child row stores one raw value string
        /// instead of a min and max.
        /// </summary>
        public IScaleRule AddRawValue(string rawValue, ComboBoxRowItem index)
        {
            var scalingRule = dataSet.ScalingRules.NewScalingRulesRow();
            scalingRule.BeginEdit();
            scalingRule.indexValue = index.Value;
            scalingRule.parentFormName = index.ParentFormName;
            scalingRule.collectionName = index.CollectionName;
            scalingRule.EndEdit();
            dataSet.ScalingRules.AddScalingRulesRow(scalingRule);

            var scalingRaw = dataSet.ScalingRaws.NewScalingRawsRow();
            scalingRaw.BeginEdit();
            scalingRaw.rawValue = rawValue;
            scalingRaw.ScalingRulesRow = scalingRule;
            scalingRaw.EndEdit();
            dataSet.ScalingRaws.AddScalingRawsRow(scalingRaw);

            dataSet.UpdateDataSet();

            return ScaleRuleFactory.CreateScaleRule(scalingRule);
        }

        /// <summary>
        /// Saves the rules' pending changes.
        /// </summary>
        public void SaveRules()
        {
            dataSet.UpdateDataSet();
        }

        /// <summary>
        /// Lets the rule object delete its own rows, then saves the data set so the deletion is
        /// persisted.
        /// </summary>
        public void DeleteRule(IScaleRule rule)
        {
            rule.Delete();
            dataSet.UpdateDataSet();
        }

        /// <summary>
        /// Deletes the rules of one form whose collection name appears in
        /// collectionNamesToBeRemoved, together with their range and raw child rows. The loop body
        /// runs once per scaling calculator in the metadata, so with no scaling calculators nothing
        /// is deleted, though the data set is still saved.
        /// </summary>
        public void DeleteRules(string formName, IMetadata metadata, IEnumerable<string> collectionNamesToBeRemoved)
        {
            var scalingCalculators =
                metadata.DataMetadata
                        .GetCalculationsByCalculatorType<ScalingCalculator>()
                        .Select(calculation => calculation.GetCalculator())
                        .Cast<ScalingCalculator>().ToList();
            scalingCalculators.ForEach(scalingCalculator =>
            {
                // EscapeFilterValue doubles any single quote in the form name so the value stays
                // inside the quoted filter literal.
                var findFormNameStatement = string.Format("parentFormName LIKE '{0}'", EscapeFilterValue(formName));
                var scalingRuleRowsOfForm =
                    dataSet.ScalingRules.Select(findFormNameStatement).Cast<ScalingDataSet.ScalingRulesRow>()
                        .Where(scalingRuleRow =>
                                collectionNamesToBeRemoved.Any(
                                    collectionName => (collectionName == scalingRuleRow.collectionName))
                                ).ToList();

                // Child rows are deleted before their rule row, so no range or raw row is left
                // pointing at a deleted rule.
                scalingRuleRowsOfForm.ForEach(scalingRuleRow =>
                {
                    // ruleID is written unquoted, as a number, into the filter.
                    var findRuleIdStatment = string.Format("ruleID = {0}", scalingRuleRow.ruleID);
                    var scalingRangeRows =
                        dataSet.ScalingRanges.Select(findRuleIdStatment).Cast<ScalingDataSet.ScalingRangesRow>().ToList();
                    scalingRangeRows.ForEach(scalingRangeRow => scalingRangeRow.Delete());
                    var scalingRawRows =
                        dataSet.ScalingRaws.Select(findRuleIdStatment).Cast<ScalingDataSet.ScalingRawsRow>().ToList();
                    scalingRawRows.ForEach(scalingRawRow => scalingRawRow.Delete());
                    scalingRuleRow.Delete();
                });
            });
            // One save covers every deletion made above.
            dataSet.UpdateDataSet();
        }

        /// <summary>
        /// For each scaling calculator of the target metadata, copies rule rows from fromFormName
        /// to toFormName. Source rows sit under the mapped source result ref plus MDCB, and copies
        /// go under the calculator's own ResultRef plus MDCB. For example, target ResultRef ori
        /// maps back to overallRiskIndex, so rules under overallRiskIndexMDCB in the source form
        /// are copied under oriMDCB in the target form.
        /// </summary>
        public void CopyScalings(string fromFormName, IMetadata toMetadata, string toFormName)
        {
            var toScalingCalculators =
                toMetadata.DataMetadata
                    .GetCalculationsByCalculatorType<ScalingCalculator>()
                    .Select(calculation => calculation.GetCalculator())
                    .Cast<ScalingCalculator>().ToList();
            toScalingCalculators.ForEach(toScalingCalculator =>
            {
                // ResultRef is passed as its own default, so a ref missing from the map is looked
                // up under the same name.
                string fromResultRef = GetMappedFromResultRefBy(toScalingCalculator.ResultRef, toScalingCalculator.ResultRef);
                string fromCollectioNameOfColumn = fromResultRef + "MDCB";
                var findStatement = string.Format("collectionName LIKE '{0}' AND parentFormName LIKE '{1}'",
                                                  EscapeFilterValue(fromCollectioNameOfColumn), EscapeFilterValue(fromFormName));
                var scalingRuleRowsFromForm =
                    dataSet.ScalingRules.Select(findStatement).Cast<ScalingDataSet.ScalingRulesRow>();
                // Groups source rules by collection name and index value; each group stands for
                // one index entry of the column.
                var scalingRuleRowsFromFormGroupedByKey =
                    scalingRuleRowsFromForm.GroupBy(
                        fromScalingRuleRow => new { fromScalingRuleRow.collectionName,
                                                    fromScalingRuleRow.indexValue })
                        .ToDictionary(
                            fromScalingRuleGroup => fromScalingRuleGroup.Key,
                            toScalingRuleRowGroup => toScalingRuleRowGroup.ToList());
                foreach (var key in scalingRuleRowsFromFormGroupedByKey.Keys)
                {
                    var fromScalingRuleRow = scalingRuleRowsFromFormGroupedByKey[key].FirstOrDefault();
                    if (fromScalingRuleRow == null) continue;
                    string toCollectioNameOfColumn = toScalingCalculator.ResultRef + "MDCB";
                    // Looks for any rule the target form already has for this index value in the
                    // target column.
                    var findStatement2 = string.Format(
                        "collectionName LIKE '{0}' AND parentFormName LIKE '{1}' AND indexValue LIKE '{2}'",
                        EscapeFilterValue(toCollectioNameOfColumn), EscapeFilterValue(toFormName), EscapeFilterValue(key.indexValue));
                    var existingScalingRuleRowsInForm =
                        dataSet.ScalingRules.Select(findStatement2).Cast<ScalingDataSet.ScalingRulesRow>().ToList();
                    // if Rules is not existed, add them
                    if (!existingScalingRuleRowsInForm.Any())
                    {
                        // A group is copied only when the target has no rule for that index, so
                        // existing target rules stay untouched and repeating the copy adds no
                        // duplicates. Range rules are copied in this pass and raw rules in the
                        // next; each copied rule row takes the group's index value with the target
                        // form and column.
                        foreach (var scalingRuleRow in scalingRuleRowsFromFormGroupedByKey[key])
                        {
                            var scalingRangeRows = dataSet.ScalingRanges.Select(string.Format("ruleID = {0}", scalingRuleRow.ruleID)).Cast<ScalingDataSet.ScalingRangesRow>().ToList();
                            // Only the first range row of each source rule is copied; a rule
                            // without one is skipped here and handled by the raw pass below.
                            var scalingRangeRow = scalingRangeRows.FirstOrDefault();
                            if (scalingRangeRow != null)
                            {
                                var rule = dataSet.ScalingRules.NewScalingRulesRow();
                                rule.BeginEdit();
                                rule.indexValue = fromScalingRuleRow.indexValue;
                                rule.parentFormName = toFormName;
                                rule.collectionName = toCollectioNameOfColumn;
                                rule.EndEdit();
                                dataSet.ScalingRules.AddScalingRulesRow(rule);
                                var scalingRange = dataSet.ScalingRanges.NewScalingRangesRow();
                                scalingRange.BeginEdit();
                                scalingRange.min = scalingRangeRow.min;
                                scalingRange.max = scalingRangeRow.max;
                                scalingRange.ScalingRulesRow = rule;
                                scalingRange.EndEdit();
                                dataSet.ScalingRanges.AddScalingRangesRow(scalingRange);
                            }
                        }
                        foreach (var scalingRuleRow in scalingRuleRowsFromFormGroupedByKey[key])
                        {
                            var scalingRawRows = dataSet.ScalingRaws.Select(string.Format("ruleID = {0}", scalingRuleRow.ruleID)).Cast<ScalingDataSet.ScalingRawsRow>().ToList();
                            // Only the first raw row of each source rule is copied; a rule with
                            // only a range row adds nothing in this pass.
                            var scalingRawRow = scalingRawRows.FirstOrDefault();
                            if (scalingRawRow != null)
                            {
                                var rule = dataSet.ScalingRules.NewScalingRulesRow();
                                rule.BeginEdit();
                                rule.indexValue = fromScalingRuleRow.indexValue;
                                rule.parentFormName = toFormName;
                                rule.collectionName = toCollectioNameOfColumn;
                                rule.EndEdit();
                                dataSet.ScalingRules.AddScalingRulesRow(rule);
                                var scalingRaw = dataSet.ScalingRaws.NewScalingRawsRow();
                                scalingRaw.BeginEdit();
                                scalingRaw.rawValue = scalingRawRow.rawValue;
                                scalingRaw.ScalingRulesRow = rule;
                                scalingRaw.EndEdit();
                                dataSet.ScalingRaws.AddScalingRawsRow(scalingRaw);
                            }
                        }
                    }
                }
            });

            // One save covers every calculator's copies.
            dataSet.UpdateDataSet();
        }

        /// <summary>
        /// Builds every rule object just to count them; returns true when at least one rule row
        /// matches the item.
        /// </summary>
        public bool HasRules(ComboBoxRowItem index)
        {
            if (GetRules(index).Length > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true as soon as any rule for the item accepts the input; returns false when the
        /// item has no rules.
        /// </summary>
        public bool Scalable(object input, ComboBoxRowItem index)
        {
            IScaleRule[] rules = GetRules(index);
            foreach (var rule in rules)
            {
                if (rule.Scalable(input))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps the order of the rows from GetRuleRows; an entry is null when the factory matches
        /// neither rule type.
        /// </summary>
        public IScaleRule[] GetRules(ComboBoxRowItem index)
        {
            ScalingDataSet.ScalingRulesRow[] ruleRows = dataSet.ScalingRules.GetRuleRows(index);
            // The ScaleRule array is returned as IScaleRule[] through array covariance.
            var scaleRules = new ScaleRule[ruleRows.Length];

            int i = 0;
            foreach (ScalingDataSet.ScalingRulesRow ruleRow in ruleRows)
            {
                scaleRules[i] = ScaleRuleFactory.CreateScaleRule(ruleRow);
                i++;
            }

            return scaleRules;
        }

        /// <summary>
        /// Filters on the child type before building, so the result holds only raw-value rules and
        /// never a null entry.
        /// </summary>
        public IScaleRule[] GetRawRules(ComboBoxRowItem index)
        {
            ScalingDataSet.ScalingRulesRow[] ruleRows = dataSet.ScalingRules.GetRuleRows(index);
            var scaleRuleList = new List<ScaleRule> { };

            foreach (ScalingDataSet.ScalingRulesRow ruleRow in ruleRows)
            {
                if (ruleRow.ChildRow.Type == ScaleRuleType.Raw)
                    scaleRuleList.Add(ScaleRuleFactory.CreateScaleRule(ruleRow));
            }

            return scaleRuleList.ToArray();
        }

        /// <summary>
        /// Filters on the child type before building, so the result holds only range rules.
        /// </summary>
        public IScaleRule[] GetRangeRules(ComboBoxRowItem index)
        {
            ScalingDataSet.ScalingRulesRow[] ruleRows = dataSet.ScalingRules.GetRuleRows(index);
            var scaleRuleList = new List<ScaleRule> { };

            foreach (ScalingDataSet.ScalingRulesRow ruleRow in ruleRows)
            {
                if (ruleRow.ChildRow.Type == ScaleRuleType.Range) scaleRuleList.Add(ScaleRuleFactory.CreateScaleRule(ruleRow));
            }

            return scaleRuleList.ToArray();
        }

        /// <summary>
        /// Delegates to the data set's reload; rule objects built earlier are not rebuilt here.
        /// </summary>
        public void RefreshRules()
        {
            dataSet.ReloadDataSet();
        }

        /// <summary>
        /// Shows Matrix Editing form, where the user can add/edit/delete scaling rules.
        /// </summary>
        public bool EditScalings(IDataMetadata dataMetadata, IWin32Window parent)
        {
            // Blocks until the modal dialog closes, then returns its change flag; the form is
            // disposed when the using block ends.
            using (var selectForm = new SelectScalingForm())
            {
                selectForm.DataMetadata = dataMetadata;
                selectForm.ShowDialog(parent);
                return selectForm.HasChanges;
            }
        }

        /// <summary>
        /// Reverse lookup that returns the key whose value equals toResultRef, else the default.
        /// For example, ori gives overallRiskIndex, riskRatingCond gives itself, and an unmapped
        /// ref gives defaultResultRef.
        /// </summary>
        private string GetMappedFromResultRefBy(string toResultRef, string defaultResultRef)
        {
            foreach (var item in MappedResultRefs)
            {
                if (item.Value == toResultRef) return item.Key;
            }
            return defaultResultRef;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted filter literal, for example a'b
        /// becomes a''b; null is returned unchanged.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
