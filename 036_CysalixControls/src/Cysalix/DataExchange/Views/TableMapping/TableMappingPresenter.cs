/*
 * Drives the table-mapping view: it builds a list of BindingObject rows from a MappingDetails,
 * hands that list to the view, and later writes the rows back into the mapping. Setting
 * MappingDetails rebuilds everything: source and target options go to the view, then rows are
 * created for existing mappings and for each unmapped table of the container chosen by DataFocus.
 * The rows call back into IsTargetMapped while validating, so the list is state shared between the
 * presenter and its rows. PerformMapping commits the rows, and IgnoreEmptyData needs
 * MappingDetails to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.DataExchange.Views.TableMapping
{
    /// <summary>
    /// Sets up and manages mapping between sources and targets.
    /// </summary>
    class TableMappingPresenter
    {
        /// <summary> The view this presenter is managing.</summary>
        private readonly TableMappingUserControl view;

        /// <summary> The mapping details the mapping will be performed on.</summary>
        private MappingDetails mappingDetails;

        /// <summary> Determines which data container to display.</summary>
        private DataFocus dataFocus;

        /// <summary>
        /// True by default; its inverse is written to each column mapping's TransformEmpty.
        /// </summary>
        private bool ignoreEmptyData;

        /// <summary>
        /// Set while the source tables are read, and used to choose the validation message.
        /// </summary>
        private bool hasRows;

        /// <summary> The different bindings of source to target.</summary>
        private List<BindingObject> bindingObjects = new List<BindingObject>();

        public TableMappingPresenter(TableMappingUserControl view)
        {
            if (view == null) throw new ArgumentNullException("view");

            this.view = view;

            ignoreEmptyData = true;
        }

        public bool IgnoreEmptyData
        {
            get { return ignoreEmptyData; }
            set
            {
                // An unchanged value returns early, so column mappings are only rewritten on a
                // real change.
                if (value.Equals(ignoreEmptyData)) return;

                ignoreEmptyData = value;
                onIgnoreEmptyDataChanged();
            }
        }

        private void onIgnoreEmptyDataChanged()
        {
            // Requires MappingDetails to be set, and only updates the mappings present at the time
            // of the change.
            foreach(var mapping in mappingDetails.Mappings)
                foreach (var columnMapping in mapping.Mappings)
                {
                    columnMapping.TransformEmpty = !ignoreEmptyData;
                }
        }

        public TableMappingUserControl View
        {
            get { return view; }
        }

        public MappingDetails MappingDetails
        {
            get { return mappingDetails; }
            set
            {
                if (value == mappingDetails) return;

                mappingDetails = value;
                OnMappingDetailsChanged();
            }
        }

        public DataFocus DataFocus
        {
            get { return dataFocus; }
            set
            {
                // There is no equality check, so assigning the same value still notifies the view.
                dataFocus = value;
                OnDataFocusChanged();
            }
        }

        public string GetIsValidErrorMessage
        {
            get
            {
                // For example, with the source in focus and no rows, the no-rows message is
                // returned even when mappings exist.
                if(DataFocus == DataFocus.Source && hasRows == false)
                    return "There are no rows to import.";
                return "There are either needs to be at least 1 mapping.";
            }
        }

        public bool IsValid
        {
            get
            {
                var hasValidEntry = false;

                // Any invalid row fails the whole grid, and at least one row must have a source
                // and a non-empty target; for example, a complete Customers row plus one blank row
                // gives true when both pass their own validation.
                foreach (var binding in bindingObjects)
                {
                    if (!binding.IsValid)
                        return false;

                    if (hasValidEntry) continue;

                    // There must be at least one mapping in the list.
                    if (binding.Source != null && binding.Target != null
                        && !string.IsNullOrEmpty(binding.Target.TargetText))
                    {
                        hasValidEntry = true;
                    }
                }

                if (!hasValidEntry) return false;

                return true;
            }
        }

        protected virtual void OnDataFocusChanged()
        {
            View.DataFocusChanged();
        }

        protected virtual void OnMappingDetailsChanged()
        {
            var buffer = new List<ITable>();
            foreach (var table in MappingDetails.Source.Tables)
            {
                // Overwritten on each pass, so hasRows reflects the last source table enumerated;
                // with no source tables it keeps its previous value.
                hasRows = table.Rows.Any();
                buffer.Add(table);
            }

            IEnumerable<ITable> sourceOptions = buffer;
            View.SetSourceOptions(sourceOptions);
            View.SetTargetOptions(MappingDetails.Target.Tables, MappingDetails.Target.AllowCreateTable);

            // The rows must be rebuilt before InitMappingGrid, which receives this same list
            // instance.
            var dataContainer = getDataContainer();
            refreshBindingObjects(dataContainer);
            View.InitMappingGrid(bindingObjects);
            View.SetVisibleMappingControlButtons(MappingDetails.Target.AllowCreateTable);
        }

        private IDataContainer getDataContainer()
        {
            // Returns the container opposite the focus: with the source in focus the target tables
            // become rows, and the other way round.
            if (dataFocus == DataFocus.Source) return MappingDetails.Target;
            return MappingDetails.Source;
        }

        /// <summary>
        /// Populates the BindingObjects from data container.
        /// </summary>
        /// <param name="dataContainer">Data container to refresh from</param>
        private void refreshBindingObjects(IDataContainer dataContainer)
        {
            if (dataContainer == null) return;
            // Only the two containers of the current MappingDetails are accepted.
            if(dataContainer != MappingDetails.Source && dataContainer != MappingDetails.Target)
                throw new ArgumentOutOfRangeException("dataContainer", "Data container must be either source or target.");

            bindingObjects.Clear();

            var isDataSource = (MappingDetails.Source == dataContainer);

            // get existing mappings
            foreach (var tableMapping in MappingDetails.Mappings)
            {
                // Existing mappings are added first so the loop below can skip any table they
                // already cover.
                var bo = new BindingObject(MappingDetails, tableMapping, this);
                bindingObjects.Add(bo);
            }

            // where data container is master
            // get unmapped tables
            foreach (var dataTable in dataContainer.Tables)
            {
                // IsManaging compares by reference, so a table already used as the source or
                // target of an earlier row gets no second row.
                if (getBindingObject(dataTable) != null) continue;

                var bo = new BindingObject(MappingDetails, null, this);

                if (isDataSource)
                    bo.Source = dataTable;
                else
                {
                    bo.Target = new BindingObject.TargetBO();
                    bo.Target.Target = dataTable;
                }

                // With a single source table there is only one choice, so every new row is
                // pre-filled with it; when the source is the master this is the same table set
                // above.
                if (MappingDetails.Source.Tables.Count() == 1)
                {
                    bo.Source = MappingDetails.Source.Tables.ElementAt(0);
                }

                bindingObjects.Add(bo);
            }
        }

        private BindingObject getBindingObject(ITable table)
        {
            foreach (var bo in bindingObjects)
            {
                if (bo.IsManaging(table))
                    return bo;
            }
            return null;
        }

        public void PerformMapping()
        {

            foreach (var bindingObject in bindingObjects)
            {
                // Each row either keeps an identical existing mapping or unmaps and remaps itself.
                bindingObject.RefreshMapping();
            }
        }

        public bool IsTargetMapped(BindingObject bindingObject)
        {
            if (bindingObject.Target == null)
                return false;

            foreach (var bo in bindingObjects)
            {
                if (ReferenceEquals(bo, bindingObject)) continue;

                // Uses TargetBO.Equals, which compares both the resolved table and the typed text
                // field.
                if (bindingObject.Target.Equals(bo.Target))
                    return true;
            }
            return false;
        }

        public void AddMapping()
        {
            var newBinding = new BindingObject(mappingDetails, null, this);
            bindingObjects.Add(newBinding);
            View.AddMapping(newBinding);
        }

        public void RemoveMap(BindingObject bindingObject)
        {
            // Removes by reference, because value equality could also match another row with the
            // same source and target; the row's own mapping is then removed before the view drops
            // it.
            bindingObjects.RemoveAll(bo => ReferenceEquals(bo, bindingObject));
            bindingObject.UnMap();
            View.RemoveMapping(bindingObject);
        }

        public void UnMapAll()
        {
            // Only clears each row's source; the entries stay in MappingDetails until
            // PerformMapping, which then unmaps them because the source is empty.
            foreach (var bo in bindingObjects)
                bo.Source = null;
        }

        public void ReloadMappingDetails()
        {
            // Rebuilds the options and rows even when the MappingDetails instance has not changed,
            // a case the property setter skips.
            OnMappingDetailsChanged();
        }
    }
}
