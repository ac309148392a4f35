/*
 * Tracks which asset record is selected within the category currently bound from the tree, and
 * exposes that category's filtered DataView to the record grid. Setting CurrentSelectedIndex never
 * stores the index: it turns the view position into a unique id and asks the navigation service to
 * go there. The stored index changes only when the service raises AssetSwitched, or when the bound
 * category's DataUpdated event finds the selected record's position again after a filter change or
 * reload. Assigning AssetCategoryBindingObject moves the DataUpdated subscription to the new
 * category and restores that category's remembered record.
 */
using System;
using System.ComponentModel;
using System.Data;
using MyData.Components.AssetRegister;
using MyData.Components.Services;
using MyData.Util;

namespace MyData.Components.TreeView
{
    /// <summary>
    /// AssetRecordTreePresenter handles the presentation for the current asset categories asset records. The presenter
    /// applys the fitering for the display and also handles the selected index for the rows on the grid. If the records change 
    /// for the fitering by the record grid then this is reflected in the asset category tree view.
    /// </summary>
    public class AssetRecordTreePresenter : INotifyPropertyChanged
    {
        public AssetRecordTreePresenter(IAssetNavigationService navigationService)
        {
            this.navigationService = navigationService;
            navigationService.AssetSwitched += navigationService_AssetSwitched;
        }



        /// <summary>
        /// Writes the field directly, not the property, so that answering a switch does not trigger
        /// another GoToAsset.
        /// </summary>
        private void navigationService_AssetSwitched(AssetSwitchedEventArgs args)
        {
            if (AssetCategoryBindingObject != null)
            {
                currentSelectedIndex = AssetCategoryBindingObject.GetIndex(args.ToUniqueId);
                if (currentSelectedIndex == -1 && args.ToUniqueId > 0)
                {
                    currentSelectedIndex = AssetCategoryBindingObject.GetIndex(args.ToUniqueId);
                }
                // The remembered record id is updated only when the switch targets this category's
                // table.
                if (AssetCategoryBindingObject.Identifier == args.CategoryTableName)
                {
                    AssetCategoryBindingObject.SelectedUniqueId = args.ToUniqueId;
                }
                OnCurrentSelectedIndexed();
            }
        }
        private readonly IAssetNavigationService navigationService;
        private AssetCategoryTreePresenter.BindingObject _assetCategoryBindingObject;
        /// <summary>
        /// Same view as the bound category's AssetRecords, cached when the category is assigned and
        /// exposed as AsssetRecords.
        /// </summary>
        private DataView assetData;

        public event EventHandler CurrentSelectedIndexChanged;

        private int currentSelectedIndex = MDConstants.CONST_INVALID_INDEX;

        public int CurrentSelectedIndex
        {
            get { return currentSelectedIndex; }
            set
            {
                if (currentSelectedIndex == value)
                    return;

                int UniqueAssetID = getUniqueId(value);

                // Requires a bound category. The grid's selection follows only once the service
                // answers with AssetSwitched.
                NavigationResponse resp = navigationService.GoToAsset(AssetCategoryBindingObject.ListPresenter.Metadata.Identifier, UniqueAssetID);

                // After a failure the data is reloaded, and the DataUpdated handler recomputes the
                // index from SelectedUniqueId, so the grid goes back to the previous record.
                if (resp == NavigationResponse.Failed)
                    Refresh();
            }
        }

        private void OnCurrentSelectedIndexed()
        {
            if (CurrentSelectedIndexChanged != null)
                CurrentSelectedIndexChanged(this, null);

            firePropertyChanged("CurrentSelectedIndex");
        }

        private int getUniqueId(int sourceIndex)
        {
            // Negative positions, including the invalid index, map to unique id -1, which asks the
            // service to open the category with no record.
            if (isValidSourceIndex(sourceIndex))
            {
                DataRow row = AssetCategoryBindingObject.RecordAt(sourceIndex);

                return AssetDataRowHelper.GetUniqueID(row);
            }

            return -1;
        }

        private bool isValidSourceIndex(int sourceIndex)
        {
            return sourceIndex >= 0;
        }

        public AssetCategoryTreePresenter.BindingObject AssetCategoryBindingObject
        {
            get { return _assetCategoryBindingObject; }
            set
            {
                // The old category is unhooked first so its updates no longer reach this
                // presenter.
                if (_assetCategoryBindingObject != null)
                {
                    _assetCategoryBindingObject.DataUpdated -= _assetCategoryBindingObject_DataUpdated;
                }
                _assetCategoryBindingObject = value;
                // Runs before the new category is hooked, so restoring the selection raises no
                // DataUpdated handling here.
                OnAssetCategoryListPresenterChanged();
                if (_assetCategoryBindingObject != null)
                    _assetCategoryBindingObject.DataUpdated += _assetCategoryBindingObject_DataUpdated;
            }
        }

        void _assetCategoryBindingObject_DataUpdated(object sender, EventArgs e)
        {
            if (sender is AssetCategoryTreePresenter.BindingObject)
            {
                var b = sender as AssetCategoryTreePresenter.BindingObject;

                if (AssetCategoryBindingObject.Identifier == b.Identifier)
                {
                    // Filtering or reloading can move the record; for example, selected id 42 at
                    // position 3 moves to position 1 when a filter hides two earlier rows.
                    currentSelectedIndex = AssetCategoryBindingObject.GetIndex(AssetCategoryBindingObject.SelectedUniqueId);
                    // The remembered record is no longer in the view, so the category is opened
                    // with no record and this handler returns without raising selection events.
                    if (currentSelectedIndex == -1 && AssetCategoryBindingObject.SelectedUniqueId != -1)
                    {
                        navigationService.GoToAsset(AssetCategoryBindingObject.ListPresenter.Metadata.Identifier, -1);
                        return;
                    }
                    if (AssetCategoryBindingObject.SelectedUniqueId != -1)
                    {
                        // GetIndex has just found this id in the view, so FindRows returns at
                        // least one row.
                        DataRow selectedRow = AssetCategoryBindingObject.GetRecord(AssetCategoryBindingObject.SelectedUniqueId);
                        // A row marked invisible in its default version makes the presenter ask
                        // for navigation to the same record again.
                        if (AssetDataRowHelper.IsInvisible(selectedRow, DataRowVersion.Default))
                        {
                            navigationService.GoToAsset(AssetCategoryBindingObject.ListPresenter.Metadata.Identifier,
                                                        AssetCategoryBindingObject.SelectedUniqueId);
                        }
                    }
                    OnCurrentSelectedIndexed();
                }
            }
        }

        private void OnAssetCategoryListPresenterChanged()
        {
            assetData = AssetCategoryBindingObject != null ? AssetCategoryBindingObject.AssetRecords : null;
            // The index is reset before any restore, so the setter below does not see the new
            // value as unchanged.
            currentSelectedIndex = MDConstants.CONST_INVALID_INDEX;
            if (AssetCategoryBindingObject != null)
            {
                if (AssetCategoryBindingObject.SelectedUniqueId != -1)
                {
                    // Goes through the property setter, so the restore is made as a navigation
                    // request and the index is set when AssetSwitched arrives.
                    CurrentSelectedIndex = AssetCategoryBindingObject.GetIndex(AssetCategoryBindingObject.SelectedUniqueId);
                }
            }

            firePropertyChanged("AssetCategoryBindingObject");
            // The name matches the AsssetRecords property as it is spelled.
            firePropertyChanged("AsssetRecords");
        }

        /// <summary>
        /// Gets the asset records for the current asset category.
        /// </summary>
        public DataView AsssetRecords
        {
            get { return assetData; }
        }

        /// <summary>
        /// updates the current data in the presenter
        /// </summary>
        public void Refresh()
        {
            if (AssetCategoryBindingObject != null)
            {
                AssetCategoryBindingObject.Refresh();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void firePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only the bound category is filtered; its change notices update the record count shown in
        /// the category tree.
        /// </summary>
        internal void ApplyFilter(string filterString)
        {
            if (AssetCategoryBindingObject != null)
            {
                AssetCategoryBindingObject.ApplyFilter(filterString);
            }
        }
    }


}
