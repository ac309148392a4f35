/*
 * Runs the category and record levels of an asset tree for a Windows Forms view, each through its
 * own child presenter exposed as a BindingSource. When a category is selected, its binding object
 * is handed to the record presenter, the record BindingSource is rebound to that presenter's
 * records, and the record-index event is raised. The index setters pass values to the child
 * presenters and raise their own event only if the value was accepted. Filtering keeps a shared
 * filter string and an invisible-assets flag, which FilterHelper.GenerateFilterString combines
 * before they are applied to all categories, to named categories or to the records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.TreeView.Presenters;

using MyData.Util;

namespace MyData.Components.TreeView
{
    public class TreePresenter
    {
        private readonly BindingSource assetCategoriesBS;
        private readonly AssetCategoryTreePresenter assetCategoryTreePresenter;
        private readonly AssetRecordTreePresenter assetRecordTreePresenter;

        private readonly BindingSource assetRecordsBS;
        private event EventHandler assetCategorySourceIndexChanged;
        private event EventHandler assetRecordSourceIndexChanged;

        private bool showInvislbeAssets;
        private string filterString;

        /// <summary>
        /// Each entry becomes one "like" clause in the quick search, and the clauses are joined
        /// with OR, so a row matches if any one of these fields contains the word.
        /// </summary>
        private readonly string[] quickSearchFields =
            new[]
                {
                    // Categories
                    "assetName", "assetID", "segmentID", "assetClass", "assetSubClass", "assetSubType", "assetType",
            
                    // Financials
                    "financialClass", "financialSubClass", 
            
                    // Locations
                    "locality", "suburb", "zone", "roadNumber", "roadName", 

                    // other
                    "originalAssetID", "GID"
                };

        /// <summary>
        /// The child presenters are built and their events hooked up before the binding sources.
        /// assetRecordsBS has no DataSource until a category is first selected.
        /// </summary>
        public TreePresenter(IAssetNavigationService navigationService)
        {
            assetCategoryTreePresenter = new AssetCategoryTreePresenter(navigationService);
            assetCategoryTreePresenter.CurrentSelectedIndexChanged += assetCategoryTreePresenter_CurrentSelectedIndexChanged;

            assetRecordTreePresenter = new AssetRecordTreePresenter(navigationService);
            assetRecordTreePresenter.CurrentSelectedIndexChanged += assetRecordTreePresenter_CurrentSelectedIndexChanged;

            assetCategoriesBS = new BindingSource();
            assetCategoriesBS.DataSource = assetCategoryTreePresenter.BindingObjects;
            assetRecordsBS = new BindingSource();
        }

        /// <summary>
        /// Writing the index back through the property also raises AssetCategorySourceIndexChanged.
        /// The handler treats int.MinValue as no selection, and in that case it leaves the records
        /// binding as it was.
        /// </summary>
        void assetCategoryTreePresenter_CurrentSelectedIndexChanged(object sender,
                                                                    EventArgs<AssetCategoryTreePresenter.BindingObject>
                                                                        e)
        {
            AssetCategorySourceIndex = assetCategoryTreePresenter.CurrentSelectedIndex;

            // We only  want to do this if the user has select an asset category
            if (AssetCategorySourceIndex != int.MinValue)
            {
                // Now we need to find the current selected asset 
                // Get the asset identifier
                assetRecordTreePresenter.AssetCategoryBindingObject = e.Data;

                // Rebinding swaps the record list for the new category. The record-index event is
                // then raised even if the record index itself did not change, so listeners can
                // resync.
                assetRecordsBS.DataSource = assetRecordTreePresenter.AsssetRecords;
                fireAssetRecordSourceIndex();
            }
        }

        void assetRecordTreePresenter_CurrentSelectedIndexChanged(object sender, EventArgs e)
        {
            AssetRecordSourceIndex = assetRecordTreePresenter.CurrentSelectedIndex;
        }

        public int AssetCategorySourceIndex
        {
            get { return assetCategoryTreePresenter.CurrentSelectedIndex; }
            set
            {
                // The child presenter may not keep the value it is given, so the event is raised
                // only if reading it back returns the same value. For example, if 5 is set and the
                // presenter holds 3 instead, no event is raised.
                assetCategoryTreePresenter.CurrentSelectedIndex = value;
                if (assetCategoryTreePresenter.CurrentSelectedIndex == value)
                {
                    fireAssetCategorySourceIndexChanged();
                }
            }
        }

        public event EventHandler AssetCategorySourceIndexChanged
        {
            add { assetCategorySourceIndexChanged += value; }
            remove { assetCategorySourceIndexChanged -= value; }
        }

        void fireAssetCategorySourceIndexChanged()
        {
            if (assetCategorySourceIndexChanged != null)
            {
                // The event args are null, so handlers must not use e.
                assetCategorySourceIndexChanged(this, null);
            }
        }

        public int AssetRecordSourceIndex
        {
            get { return assetRecordTreePresenter.CurrentSelectedIndex; }
            set
            {
                // Follows the same rule as the category setter: the event is raised only if the
                // record presenter accepted the value.
                assetRecordTreePresenter.CurrentSelectedIndex = value;
                if (assetRecordTreePresenter.CurrentSelectedIndex == value)
                {
                    fireAssetRecordSourceIndex();
                }
            }
        }

        public event EventHandler AssetRecordSourceIndexChanged
        {
            add { assetRecordSourceIndexChanged += value; }
            remove { assetRecordSourceIndexChanged -= value; }
        }

        void fireAssetRecordSourceIndex()
        {
            if (assetRecordSourceIndexChanged != null)
            {
                assetRecordSourceIndexChanged(this, null);
            }
        }

        public BindingSource AssetCategories
        {
            get { return assetCategoriesBS; }
        }

        public BindingSource AssetRecords
        {
            get { return assetRecordsBS; }
        }

        public void Refresh()
        {
            // Refreshes only the record presenter. Category counts and filters are left as they
            // are.
            assetRecordTreePresenter.Refresh();
        }

        public void RefreshAll()
        {
            // Recounts the categories first, then applies the combined filter again to every
            // category.
            assetCategoryTreePresenter.RefreshCount();
            applyFilter();
        }

        public string GetFieldCaption(string fieldName, IAssetCategoryMetadata category)
        {
            // Throws ArgumentException on fieldName when the category's metadata has no such
            // field.
            var field = category.DataMetadata.GetFieldItem(fieldName);
            if (field == null)
            {
                string message = string.Format("The field '{0}' does not exist in '{1}'. The tree should only use cross category fields.", fieldName, category.Identifier);
                throw new ArgumentException(message, "fieldName");
            }
            return field.Description;
        }

        #region Filtering

        public bool ShowInvisibleAsset
        {
            get { return showInvislbeAssets; }
            set
            {
                // Returning early when nothing changed avoids applying the filter again for
                // nothing.
                if (showInvislbeAssets == value) return;

                showInvislbeAssets = value;
                applyFilter();
            }
        }

        private void applyFilter()
        {
            assetCategoryTreePresenter.ApplyFilter(FilterHelper.GenerateFilterString(filterString, showInvislbeAssets));
        }

        /// <summary>
        /// An empty or null word clears the text filter, while the visibility flag still applies.
        /// For example, "a'b" becomes "(assetName like '%a''b%' OR … OR GID like '%a''b%')".
        /// </summary>
        internal void ApplyQuickSearchFilter(string filterWord)
        {
            // Check if it is null or empty, if then set it to null
            if (string.IsNullOrEmpty(filterWord))
            {
                filterString = null;
            }
            else
            {
                var escapedWord = escapeLikeValue(filterWord);
                var sb = new StringBuilder();
                sb.Append("(");

                foreach (var quickSearchField in quickSearchFields)
                {
                    sb.AppendFormat("{0} like '%{1}%' OR ", quickSearchField, escapedWord);
                }
                // Removes the trailing " OR " (4 characters) left after the last field. The field
                // list is fixed and never empty, so the removal always has a clause to trim.
                sb.Remove(sb.Length - 4, 4);

                sb.Append(")");

                filterString = sb.ToString();
            }



            applyFilter();
        }

        /// <summary>
        /// Doubling a quote keeps it inside the quoted literal. Wrapping [, ], * and % in brackets
        /// makes them match as plain characters in a LIKE pattern, so "50%" becomes "50[%]".
        /// </summary>
        private static string escapeLikeValue(string value)
        {
            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                switch (c)
                {
                    case '\'':
                        sb.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        internal void ResetFilter()
        {
            // Only the text filter is cleared. ShowInvisibleAsset keeps its setting.
            filterString = null;
            applyFilter();
        }

        internal void ResetFilter(IEnumerable<string> assetCategories)
        {
            foreach (var assetCategory in assetCategories)
            {
                // Each named category gets a filter built from visibility alone. The shared
                // filterString is not changed, so a later applyFilter brings it back.
                assetCategoryTreePresenter.ResetFilter(assetCategory,
                                                       FilterHelper.GenerateFilterString(null, showInvislbeAssets));
            }
        }

        internal void ApplyAssetRecordsFilter(string filter)
        {
            // Stores the filter in the shared field. A later RefreshAll or ShowInvisibleAsset
            // toggle then applies it to the category presenter as well.
            filterString = filter;
            assetRecordTreePresenter.ApplyFilter(FilterHelper.GenerateFilterString(filterString, showInvislbeAssets));
        }

        internal void ApplyAssetRecordsFilter(Dictionary<string, List<int>> searchResult)
        {
            string filter;
            foreach (var searchResultEntry in searchResult)
            {
                // Builds each category's filter from its list of integer IDs. Categories not in
                // the dictionary keep their current filter, and filterString is not touched.
                filter = searchResultEntry.Value.GetTreeViewFilterString();
                assetCategoryTreePresenter.ApplyFilter(searchResultEntry.Key,
                                                       FilterHelper.GenerateFilterString(filter, showInvislbeAssets));
            }
        }

        #endregion
    }
}
