/*
 * Keeps the category tree in step with the navigation service by building one BindingObject per
 * category list presenter, each wrapping a DataView over that presenter's table sorted by
 * uniqueID. Choosing a tree row asks the navigation service to open that category, and the choice
 * is kept only if navigation succeeds; otherwise the previous index is restored. When the service
 * switches category itself, a flag stops the presenter from calling back into navigation. Filters
 * are set as DataView RowFilter strings, and each BindingObject raises change notices for its
 * count and labels whenever its data is reloaded or refiltered.
 */
using System;
using System.ComponentModel;
using System.Linq;
using MyData.Util;
using System.Collections.Generic;
using System.Data;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.Services;
using MyData.Components.TreeView.Presenters;

namespace MyData.Components.TreeView
{
    /// <summary>
    /// AssetCategoryTreePresenter is used to bind the AssetCategoryTree on the left tree view. It is responsible
    /// for applying the filters to the categories shown in the tree.
    /// </summary>
    public class AssetCategoryTreePresenter : INotifyPropertyChanged
    {
        /// <summary>
        /// Filled in the same order as navigationService.AssetCategoryListPresenters, so a tree
        /// index and a category position are the same number.
        /// </summary>
        private readonly BindingList<BindingObject> bindingObjects;
        private readonly IAssetNavigationService navigationService;
        /// <summary>
        /// True only while the category-switch handler runs; OnCurrentSelectedIndexed reads it to
        /// skip GoToAsset, because the service is already navigating.
        /// </summary>
        private bool isNaviagtionServiceSwitch;

        public AssetCategoryTreePresenter(IAssetNavigationService navigationService)
        {
            this.navigationService = navigationService;
            bindingObjects = new BindingList<BindingObject>();
            foreach (AssetCategoryListPresenter listPresenter in navigationService.AssetCategoryListPresenters)
            {
                bindingObjects.Add(new BindingObject(listPresenter));
            }
            // Lets category switches made elsewhere move the tree selection too.
            this.navigationService.AssetCategorySwitched += navigationService_AssetCategorySwitched;
        }



        void navigationService_AssetCategorySwitched(object sender, CategorySwitchedEventArgs e)
        {
            // The flag is set before the property is assigned, so that the setter updates the
            // selection without starting a second navigation.
            isNaviagtionServiceSwitch = true;
            CurrentSelectedIndex = GetIndex(e.AssetRecordView.Presenter.Metadata.Identifier);

            isNaviagtionServiceSwitch = false;
        }

        public event EventHandler<Cysalix.Common.Util.EventArgs<BindingObject>> CurrentSelectedIndexChanged;


        private int currentSelectedIndex = MDConstants.CONST_INVALID_INDEX;

        public int CurrentSelectedIndex
        {
            get { return currentSelectedIndex; }
            set
            {
                // An unchanged value returns at once, with no navigation and no events.
                if (currentSelectedIndex == value)
                    return;

                // Kept so that a failed navigation can put the old selection back.
                int prevSelected = currentSelectedIndex;

                // Stored before navigation, so CurrentSelectedIndex already reads the new value
                // while GoToAsset and the handlers run.
                currentSelectedIndex = value;
                
                OnCurrentSelectedIndexed(prevSelected, value);

            }
        }

        private void OnCurrentSelectedIndexed(int previousIndex, int newIndex)
        {
            // Starts as Successed so that a switch coming from the navigation service, which skips
            // GoToAsset, still raises CurrentSelectedIndexChanged.
            NavigationResponse response = NavigationResponse.Successed;
            BindingObject listPresenter = null;
            // int.MinValue means no selection: it gives response None, which leaves the field at
            // int.MinValue and raises no selection event.
            if (newIndex != int.MinValue)
            {
                listPresenter = BindingObjects.ElementAt(newIndex);
                // Opening a category clears its remembered record, so GoToAsset is sent -1 and no
                // record is selected.
                listPresenter.SelectedUniqueId = -1;
                if (!isNaviagtionServiceSwitch)
                    response = navigationService.GoToAsset(listPresenter.Identifier, listPresenter.SelectedUniqueId);
            }
            else
                response = NavigationResponse.None;


            // if the navigation is success or is not going to occur then fire the event of the property changing 
            if (response == NavigationResponse.Successed)
                fireCurrentSelectedIndexChanged(listPresenter);
            else if (response == NavigationResponse.None)
                currentSelectedIndex = int.MinValue;
            else
                currentSelectedIndex = previousIndex;

            // Raised on every outcome so the bound tree reads the value again. For example, with
            // the previous index 2, a new index 5 and a Failed response, the field goes back to 2
            // and the tree shows row 2.
            firePropertyChanged("CurrentSelectedIndex");
        }

        private void fireCurrentSelectedIndexChanged(BindingObject listPresenter)
        {
            // The handler is copied to a local so it cannot change between the null check and the
            // call.
            EventHandler<Cysalix.Common.Util.EventArgs<BindingObject>> handler = CurrentSelectedIndexChanged;
            if (handler != null)
                handler(this, new Cysalix.Common.Util.EventArgs<BindingObject>(listPresenter));
        }

        public IEnumerable<BindingObject> BindingObjects
        {
            get { return bindingObjects; }
        }

        /// <summary>
        /// Each list presenter reloads its data, and the DataRefreshed events that follow make
        /// every BindingObject raise its count change notices.
        /// </summary>
        public void RefreshCount()
        {
            foreach (BindingObject listPresenter in BindingObjects)
            {
                listPresenter.Refresh();
            }
        }

        /// <summary>
        /// Only the category with a matching identifier is filtered; an unknown identifier changes
        /// nothing and raises no notice.
        /// </summary>
        internal void ApplyFilter(string identifier, string filterString)
        {
            var bindingObject = bindingObjects.FirstOrDefault(c => c.Identifier == identifier);
            if (bindingObject != null)
            {
                bindingObject.ApplyFilter(filterString);
                firePropertyChanged("BindingObjects");
            }
        }

        /// <summary>
        /// Takes the same path as the single-category ApplyFilter, using the default filter the
        /// caller passes.
        /// </summary>
        internal void ResetFilter(string identifier, string defaultFilter)
        {
            var bindingObject = bindingObjects.FirstOrDefault(c => c.Identifier == identifier);
            if (bindingObject != null)
            {
                bindingObject.ApplyFilter(defaultFilter);
                firePropertyChanged("BindingObjects");
            }
        }

        /// <summary>
        /// The same expression is applied to every category, with one BindingObjects notice raised
        /// after the loop.
        /// </summary>
        internal void ApplyFilter(string filterString)
        {
            //Apply the filter to all items in the tree
            foreach (BindingObject bindingObject in BindingObjects)
            {
                bindingObject.ApplyFilter(filterString);
            }
            firePropertyChanged("BindingObjects");
        }

        internal int GetIndex(string identifer)
        {
            var bindingObject = bindingObjects.FirstOrDefault(c => c.Identifier == identifer);
            if (bindingObject == null)
                return -1;

            // IndexOf compares by reference on a list copy and gives the tree position; an
            // identifier not found returns -1 above.
            return BindingObjects.ToList().IndexOf(bindingObject);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void firePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Adapts one AssetCategoryListPresenter for tree binding: it owns a filtered, sorted view
        /// of the presenter's table and remembers the selected record's unique id for that
        /// category.
        /// </summary>
        public class BindingObject : INotifyPropertyChanged
        {
            public BindingObject(AssetCategoryListPresenter listPresenter)
            {
                this.listPresenter = listPresenter;
                // Hooks reloads of the presenter's data so the count and labels are announced
                // again.
                listPresenter.DataRefreshed += listPresenter_DataRefreshed;
                SelectedUniqueId = -1;
                // A plain view of the table: LINQ's AsDataView is not there under Mono.
                assetData = new DataView(listPresenter.Data);
                // Sorting on uniqueID is required because DataView.Find and FindRows, used by
                // GetIndex and GetRecord, search the sort key.
                assetData.Sort = "uniqueID";
            }

            public Int32 SelectedUniqueId { get; set; }

            public DataView AssetRecords
            {
                get { return assetData; }
            }

            public AssetCategoryListPresenter ListPresenter
            {
                get { return listPresenter; }
            }

            /// <summary>
            /// Gets the name of the category that is displayed in the tree view.
            /// </summary>
            public string DisplayName
            {
                get { return listPresenter.Metadata.UIMetadata.DisplayName; }
            }

            /// <summary>
            /// Gets the identifier attribute on the metadata for the list presenter.
            /// </summary>
            public string Identifier
            {
                get { return listPresenter.Metadata.Identifier; }
            }

            /// <summary>
            /// Gets the values that are to be displayed for the category name.
            /// This is synonomous with the "DisplayName" appending a count of the 
            /// records that are in the category.
            /// </summary>
            public string DisplayNameWithCount
            {
                // For example, a display name Vehicles with 12 rows passing the filter gives
                // "Vehicles  (12)", with two spaces before the bracket.
                get { return listPresenter.Metadata.UIMetadata.DisplayName + "  (" + RecordCount + ")"; }
            }

            /// <summary>
            /// Gets the number of records in the list presenter.
            /// </summary>
            public int RecordCount
            {
                // Counts only the rows that pass the current RowFilter, not every row in the
                // table.
                get { return assetData.Count; }
            }

            /// <summary>
            /// Raised with null event args after reloads and filter changes.
            /// </summary>
            public event EventHandler<EventArgs> DataUpdated;
            private readonly AssetCategoryListPresenter listPresenter;
            private readonly DataView assetData;


            public void Refresh()
            {
                listPresenter.Refresh();
            }

            public void listPresenter_DataRefreshed(object sender, EventArgs e)
            {
                fireDataUpdatedEvent();
            }

            internal void ApplyFilter(String filterString)
            {
                assetData.RowFilter = filterString;
                // IsFiltered is false only when the filter equals the base string that hides
                // invisible assets; any extra condition, or showing invisible assets, makes it
                // true.
                IsFiltered = (filterString != FilterHelper.GenerateFilterString(null, false));
                fireDataUpdatedEvent();
            }

            private void fireDataUpdatedEvent()
            {
                // All three properties depend on the view's row count, so each is announced.
                firePropertyChanged("RecordCount");
                firePropertyChanged("DisplayName");
                firePropertyChanged("DisplayNameWithCount");

                if (DataUpdated != null)
                    DataUpdated(this, null);
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected void firePropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs(propertyName));
            }

            public DataRow RecordAt(int dataSourceIndex)
            {
                // dataSourceIndex is a position in the filtered, uniqueID-sorted view, not in the
                // underlying table.
                return AssetRecords[dataSourceIndex].Row;
            }

            public DataRow GetRecord(int uniqueId)
            {
                // The id must be present in the filtered view; FindRows returns an empty array
                // otherwise and the [0] index throws.
                return AssetRecords.FindRows(uniqueId)[0].Row;
            }

            //returns -1 if the record is not found
            public int GetIndex(Int32 uniqueId)
            {
                // DataView.Find gives the row's position in the sorted, filtered view, so a record
                // hidden by the filter also gives -1.
                return AssetRecords.Find(uniqueId);
            }

            public Boolean IsFiltered { get; set; }
        }

    }
}
