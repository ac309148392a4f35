/*
 * Extends the generic import wizard for asset categories. It swaps the final page for an
 * asset-specific completion page and fills that page with a summary when the wizard finishes. On
 * success the summary counts added, updated and ignored rows, and ignored rows are matched back to
 * their source rows by key column so the page can list them in a grid. On failure the ignored-row
 * controls are hidden and the exception message is shown instead. The completion page control is
 * created in the constructor and kept in a field that every later step writes to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.DataContainer.Entity;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.Controls.Wizard;
using Cysalix.DataExchange.Core;
using MyData.Components.AssetRegister.DataExchange.AssetParentForm;
using MyData.Components.AssetRegister.DataExchange.Wizard.Pages;

namespace MyData.Components.AssetRegister.DataExchange.Wizard
{
    public class AssetImportWizard: GenericImportWizard
    {
        /// <summary>
        /// Set once in ChangeCompletedWizardPage; BeforeFinish, getSuccessfulText and
        /// getIgnoredObjects all depend on it.
        /// </summary>
        private AssetCompletePageUserControl _assetCompletePageUserControl;
        /// <summary>
        /// Source rows wrapped for the ignored grid. The list is built on the first call that finds
        /// ignored rows and reused afterwards, so later calls do not rebuild it.
        /// </summary>
        private List<RowObjectWrapper> rowWrappers;

        public AssetImportWizard(IImportStrategyBase importStrategy, IWizardOptions options)
            : base(importStrategy, options)
        {
            ChangeCompletedWizardPage();
        }

        private void ChangeCompletedWizardPage()
        {
                // Assumes the base wizard's last page is a CompletePagePresenter. The cast throws
                // InvalidCastException otherwise, and an empty page list makes the index fail.
                var pageToReplace = (CompletePagePresenter)wizardPages[wizardPages.Count - 1];
                var context = (DataExchangeWizardBase)pageToReplace.Wizard;

                // The replacement is added at the end, so it keeps the last position the original
                // page held.
                wizardPages.Remove(pageToReplace);
                _assetCompletePageUserControl = new AssetCompletePageUserControl(context);
                wizardPages.Add(new CompletePagePresenter(_assetCompletePageUserControl, context));
       
        }
#region Properties
        
        private IAssetDataContainer assetDataContainer
        {
            get
            {
                // Both as-casts give null when the strategy or container is of another type, and
                // callers then fail with NullReferenceException.
                return importStrategy.DataContainer as IAssetDataContainer;
            }
        }

        private ImportStrategy importStrategy
        {
            get
            {
                return DataContext.TargetStrategy as ImportStrategy;
            }
        }

        private IEnumerable<ITable> sourceTables
        {
            get { return DataContext.SourceStrategy.DataContainer.Tables; }
        }

        private TableMapping TableMapping
        {
            // The asset import maps one table: the category's.
            get { return DataContext.TransformationDetails.MappingDetails.Mappings.First(); }
        }
 #endregion


        protected override void BeforeFinish()
        {
            base.BeforeFinish();
           
            if (exception == null)
            {
                // getSuccessfulText has already written Summary, so this assignment repeats the
                // same text.
                _assetCompletePageUserControl.Summary = getSuccessfulText();
                return;
            }

            // On failure no counts are computed, so the ignored-row grid and text are hidden.
            _assetCompletePageUserControl.HideIgnoredControls();

            const string message = @"Import failed for the following reason:

{0}";
            _assetCompletePageUserControl.Summary = string.Format(message, exception.Message);
        }

        protected override string getSuccessfulText()
        {
            int numAdded = getNumNewObjects();
            int numModified = getNumUpdatedObjects();
            // Also binds the ignored source rows to the completion page as a side effect.
            int numIgnored = getIgnoredObjects(assetDataContainer, sourceTables, getTargetKeyColumn(), getSourceKeyColumn());

            string suffixAdded = "";
            string suffixModified = "";
            string suffixIgnored = "";

            // Singular wording applies only to exactly one: 1 gives "1 row added.", while 0 or 2
            // give "0 rows added." and "2 rows added.".
            if (numAdded != 1)
            {
                suffixAdded = "s";
            }

            if (numModified != 1)
            {
                suffixModified = "s";
            }

            if (numIgnored != 1)
            {
                suffixIgnored = "s";
            }

            const string message = @"Summary:

{0} row{1} added.
{2} row{3} updated.
{4} row{5} ignored.";

            string end = _assetCompletePageUserControl.Summary = string.Format(message, numAdded, suffixAdded, numModified, suffixModified, numIgnored, suffixIgnored);

            return end;
        }

        private int getNumNewObjects()
        {
            int numAdded = 0;

            // Sums over every domain type the strategy lists; Cast<object>().Count() enumerates
            // the non-generic sequence to count it.
            foreach (Type domainObject in importStrategy.ObjectTypes)
            {
                var newRows = importStrategy.GetNewObjects(domainObject);
                numAdded += newRows.Cast<object>().Count();
            }
            return numAdded;
        }

        private int getNumUpdatedObjects()
        {
            int numModified = 0;

            foreach (Type domainObject in importStrategy.ObjectTypes)
            {
                var updatedRows = importStrategy.GetUpdatedObjects(domainObject);
                numModified += updatedRows.Cast<object>().Count();
            }

            return numModified;
        }

        internal string getTargetKeyColumn()
        {
            return assetDataContainer.GetKeyColumn();
        }

        /// <summary>
        /// Finds which source column feeds the target key column in the single table mapping.
        /// Returns null when none does, and if several mappings target the key, the last one wins.
        /// </summary>
        internal string getSourceKeyColumn()
        {
            string sourceKeyColumn = null;
            foreach (ColumnMapping mapping in TableMapping.Mappings)
            {
                if (mapping.TargetColumn.FieldName == getTargetKeyColumn())
                {
                    
                    sourceKeyColumn = mapping.SourceColumn.FieldName;
                }
            }

            return sourceKeyColumn;
        }

        /// <summary>
        /// Returns how many rows were ignored and passes the matching source rows to the complete
        /// page for display. Throws if sourceKeyColumn is null and some rows were ignored.
        /// </summary>
        internal int getIgnoredObjects(IAssetDataContainer assetDataContainer, IEnumerable<ITable> sourceTables,
            string targetKeyColumn, string sourceKeyColumn)
        {
            List<IRow> rows = assetDataContainer.GetIgnoredRows();
            if (sourceKeyColumn == null && rows != null && rows.Count != 0)
            {
                throw new ArgumentNullException("Source key column cannot be null");
            }

            var count = 0;
            if (rows != null)
            {
                count = rows.Count;
            }
            
            // Wrappers are built only once. If count is zero on a later call, the existing list is
            // still passed with a zero count, which makes the page hide its ignored controls.
            if (count != 0 && rowWrappers == null)
            {
                rowWrappers = new List<RowObjectWrapper>();

                foreach (ITable impTable in sourceTables)
                {
                    int rowNo = 0;
                    foreach (IRow sourceRow in impTable.Rows)
                    {
                        rowNo++;

                        if (rowNo <= 0)
                        {
                            continue;
                        }

                        var sourceProperties = new PropertyDescriptorCollection(TableToEntityHelper.GetProperties(impTable));

                        // Every source row is compared against every ignored row, and one wrapper
                        // is added per match, so a source row that matches two ignored rows
                        // appears twice. Example: an ignored row with key "A7" and a source row
                        // whose key column holds "A7" give one wrapper.
                        foreach (var ignoreRow in rows)
                        {
                            IColumn ignoreAssetId = ignoreRow.Owner[targetKeyColumn];
                            object oAssetId = ignoreRow.GetValue(ignoreAssetId);

                            IColumn impRow = sourceRow.Owner[sourceKeyColumn];
                            // When the source lacks the key column, a boxed -1 stands in for the
                            // key value.
                            object impAssetIdValue = impRow != null ? sourceRow.GetValue(impRow) : -1;
                           

                            // Values are compared with Equals, so equal boxed values count as a
                            // match.
                            if (!Equals(oAssetId, impAssetIdValue)) continue;
                            var wrapper = TableToEntityHelper.ConvertToBindableObject(sourceRow, sourceProperties);

                            // When a unique column of this ignored row changes, every wrapper in
                            // rowWrappers refreshes its errors; changes to non-unique columns do
                            // nothing. One handler is attached per match.
                            ignoreRow.PropertyChanged += (sender, args) =>
                                                             {
                                                                 var irow = (IRow) sender;
                                                                 var ocolumn = irow.Owner[args.PropertyName];

                                                                 if (!ocolumn.IsUnique)
                                                                 {
                                                                     return;
                                                                 }
                                                                 foreach (var row in rowWrappers)
                                                                 {
                                                                     row.RefreshErrors();
                                                                 }
                                                             };
                            rowWrappers.Add(wrapper);
                        }
                    }
                }
            }

            // Passes the wrappers with the total ignored count; the page hides its grid when the
            // count is zero.
            _assetCompletePageUserControl.GetIgnoredObjects(rowWrappers, count);
            return count;

        }

    }
}
