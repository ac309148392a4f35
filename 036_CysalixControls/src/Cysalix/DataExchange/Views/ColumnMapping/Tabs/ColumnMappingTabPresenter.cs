/*
 * Drives the column-mapping tab by building the grid rows, the source option list and the target
 * option list from a TableMapping and handing them to the view. Assigning TableMapping rebuilds
 * everything, and DataFocus decides whether rows are laid out per source column or per writable
 * target column. Edits stay in the rows until PerformMapping pushes each row into the table
 * mapping. The auto-mapping and unmap-all commands call PerformMapping first and then rebuild the
 * grid from the result. Rows call back into the presenter for the focus and for the
 * duplicate-target check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.Common.Text;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.DataExchange.Views.ColumnMapping.Tabs
{
    internal class ColumnMappingTabPresenter : IDisposable
    {
        private ColumnMappingTabUserControl view;
        private Core.TableMapping tableMapping;
        private DataFocus dataFocus;

        /// <summary>
        /// These readonly lists are cleared and refilled in place rather than replaced, and
        /// BindingList raises list-change events as their contents change.
        /// </summary>
        private readonly BindingList<BindingObject> bindingObjects = new BindingList<BindingObject>();
        private readonly BindingList<IColumn> sourceOptions = new BindingList<IColumn>();
        private readonly BindingList<BindingObject.TargetBO> targetOptions = new BindingList<BindingObject.TargetBO>();

        public ColumnMappingTabPresenter(ColumnMappingTabUserControl view)
        {
            if (view == null)
                throw new ArgumentNullException("view");

            this.view = view;
        }

        public ColumnMappingTabUserControl View { get { return view; } }

        public Core.TableMapping TableMapping
        {
            get { return tableMapping; }
            set
            {
                tableMapping = value;
                OnTableMappingChanged();
            }
        }

        /// <summary>
        /// This setter only notifies the view; rows are rebuilt for the new focus by the next
        /// refreshAll.
        /// </summary>
        public DataFocus DataFocus
        {
            get { return dataFocus; }
            set
            {
                dataFocus = value;
                OnDataFocusChanged();
            }
        }

        /// <summary>
        /// Returns false as soon as any row is invalid; an empty grid counts as valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                foreach (var bindingObject in bindingObjects)
                    if (bindingObject.IsValid == false)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// Copied onto rows when they are created and again by PerformMapping; a change does not
        /// reach existing rows before then.
        /// </summary>
        public bool IgnoreEmptyData { get; set; }

        /// <summary>
        /// Options are filled before the rows so the view has them when the grid is initialised.
        /// The create-column buttons show only when the target table allows new columns and the
        /// focus is Source.
        /// </summary>
        private void refreshAll()
        {
            refreshSourceOptions();
            refreshTargetOptions();

            View.SetSourceOptions(sourceOptions);
            View.SetTargetOptions(targetOptions);

            ITable table = getTable();
            refreshBindingObjects(table);
            View.InitMappingGrid(bindingObjects);

            View.SetVisibleMappingControlButtons(this.TableMapping.Target.AllowCreateColumn && dataFocus == DataFocus.Source);
        }

        protected virtual void OnDataFocusChanged()
        {
            View.DataFocusChanged();
        }

        protected virtual void OnTableMappingChanged()
        {
            refreshAll();
        }

        private void refreshTargetOptions()
        {
            // Clearing also drops the typed options added by AddTargetOption, so they last only
            // until the next full refresh.
            targetOptions.Clear();
            
            IEnumerable<IColumn> copyTarget = getTargetColumns();
            foreach (var target in copyTarget)
            {
                var bo = new BindingObject.TargetBO();
                bo.Target = target;
                targetOptions.Add(bo);
            }
        }

        private void refreshSourceOptions()
        {
            sourceOptions.Clear();
            foreach (var target in TableMapping.Source.Columns)
                sourceOptions.Add(target);
        }

        private IEnumerable<IColumn> getTargetColumns()
        {
            List<IColumn> targets = new List<IColumn>();
            // Read-only target columns are excluded, which is the same filter
            // refreshBindingObjects applies to target rows.
            foreach (var target in TableMapping.Target.Columns)
            {
                if (target.IsReadOnly == false)
                    targets.Add(target);
            }

            return targets;
        }

        private ITable getTable()
        {
            if (dataFocus == DataFocus.Source)
                return TableMapping.Source;

            return TableMapping.Target;
        }

        private void refreshBindingObjects(ITable table)
        {
            // A null table returns before clearing, which leaves the previous rows in place.
            if (table == null)
                return;

            if (table != TableMapping.Source && table != TableMapping.Target)
                throw new ArgumentOutOfRangeException("table", "Table must be either source or target.");

            bindingObjects.Clear();            
            
            bool isSource = TableMapping.Source == table;

            // Existing mappings come first, one row each, and the tab's empty-data setting is
            // written into each mapping as TransformEmpty, the inverse of IgnoreEmptyData.
            foreach (Core.ColumnMapping mapping in TableMapping.Mappings)
            {
                BindingObject bindingObject = new BindingObject(tableMapping, mapping, this);
                bindingObjects.Add(bindingObject);

                mapping.TransformEmpty = !IgnoreEmptyData;
                bindingObject.IgnoreEmptyData = IgnoreEmptyData;
            }

            // Then one row is added per column of the focused table that no row already covers,
            // skipping read-only columns on the target side. For example, source columns A, B and
            // C with a mapping from A to X give the rows A to X, B, and C.
            foreach (var column in table.Columns)
            {
                if (isSource || column.IsReadOnly == false)
                {
                    if (GetBindingObject(column) == null)
                    {
                        BindingObject bindingObject = new BindingObject(tableMapping, null, this);
                        if (isSource)
                            bindingObject.Source = column;
                        else
                        {
                            bindingObject.Target = new BindingObject.TargetBO();
                            bindingObject.Target.Target = column;
                        }
                        bindingObjects.Add(bindingObject);

                        bindingObject.IgnoreEmptyData = IgnoreEmptyData;
                    }
                }
            }
        }

        /// <summary>
        /// A linear search that returns the first row holding the column by reference, or null if
        /// none does.
        /// </summary>
        internal BindingObject GetBindingObject(IColumn column)
        {
            foreach (var bindingObject in bindingObjects)
            {
                if (bindingObject.IsManaging(column))
                {    
                    return bindingObject;
                }
            }
            return null;
        }

        public void PerformMapping()
        {
            // RefreshMapping leaves rows that already match the table's mapping alone and remaps
            // the others.
            foreach (var bindingObject in bindingObjects)
            {
                bindingObject.IgnoreEmptyData = IgnoreEmptyData;
                bindingObject.RefreshMapping();
            }
        }

        /// <summary>
        /// Reports whether another row, found by reference, has an equal TargetBO; excluding the
        /// row itself means a single row never clashes with itself.
        /// </summary>
        public bool IsTargetMapped(BindingObject bindingObject)
        {
            if (bindingObject.Target == null)
                return false;

            foreach (BindingObject bindingObj in bindingObjects)
            {
                if (ReferenceEquals(bindingObj, bindingObject) == false && bindingObject.Target.Equals(bindingObj.Target))
                    return true;
            }

            return false;
        }

        public void AddMapping()
        {
            // A new row has neither a source nor a target, so it maps nothing until both are
            // filled in.
            BindingObject tmpMapping = new BindingObject(tableMapping, null, this);
            bindingObjects.Add(tmpMapping);
            tmpMapping.IgnoreEmptyData = IgnoreEmptyData;
        }

        public void UnMap(BindingObject bindingObject)
        {
            // Removed by reference, as two empty rows are equal by value.
            for (int i = 0; i < bindingObjects.Count; i++)
            {
                if (ReferenceEquals(bindingObjects[i], bindingObject))
                {
                    bindingObjects.RemoveAt(i);
                    break;
                }
            }
            // Releasing the mapping after removal means the table mapping no longer holds this
            // row's target column.
            bindingObject.UnMap();
        }

        public void ReloadMappings()
        {
            // Rebuilds the rows from the table mapping, discarding grid edits not yet pushed by
            // PerformMapping.
            OnTableMappingChanged();
        }

        internal void AddTargetOption(string targetText)
        {
            // Names that StringHelper.IsEqual judges equal to an existing option are ignored; the
            // new option has no column, so it displays and compares by its text.
            if (targetOptionsAlreadyExists(targetText))
                return;

            BindingObject.TargetBO bo = new BindingObject.TargetBO();
            bo.Target = null;
            bo.TargetText = targetText;
            targetOptions.Add(bo);
        }

        private bool targetOptionsAlreadyExists(string targetText)
        {
            foreach (BindingObject.TargetBO bo in targetOptions)
            {
                if (StringHelper.IsEqual(bo.TargetText, targetText))
                    return true;
            }

            return false;
        }

        public void AutoMapping()
        {
            // Pending edits are pushed first so the auto mapper works on the table mapping as the
            // grid shows it; refreshAll then rebuilds the rows from the result.
            PerformMapping();

            IAutoMapper autoMapper = new AutoMapper(TableMapping);

            if (DataFocus == DataFocus.Source)
                autoMapper.MapSource();
            else
                autoMapper.MapTarget();

            refreshAll();
        }

        public void AutoMap(IColumn column)
        {
            if (column == null) return;
            PerformMapping();

            IAutoMapper autoMapper = new AutoMapper(TableMapping);

            // The direction follows the table that owns the column, not the current focus; a
            // column belonging to neither table makes getDataFocus throw.
            if (getDataFocus(column.Owner) == DataFocus.Source)
                autoMapper.MapSource(column);
            else
                autoMapper.MapTarget(column);

            refreshAll();
        }
        public void AutoMapGroup(List<Object> childList)
        {
            // Each item is cast to BindingObject, so the list must hold only rows; null or empty
            // input does nothing.
            if (childList == null || childList.Count <= 0) return;
            PerformMapping();
            IAutoMapper autoMapper = new AutoMapper(TableMapping);
            foreach (var l in childList)
            {
                foreach (var b in bindingObjects)
                {
                    var l1 = (BindingObject)l;
                    if (l1.Source == null && l1.Target == null) continue;
                    // When both the row and the item have a source, they match by field name and
                    // the item's source is auto-mapped; otherwise the branch below compares
                    // targets by TargetText. A match is acted on once per matching row.
                    if (b.Source != null && l1.Source != null)
                    {
                        
                        if (b.Source.FieldName == l1.Source.FieldName)
                        {
                            if (getDataFocus(l1.Source.Owner) == DataFocus.Source)
                                autoMapper.MapSource(l1.Source);
                            else
                                autoMapper.MapTarget(l1.Source);
                        }
                    }
                    else 
                        if (b.Target != null && l1.Target != null && l1.Target != null && b.Target.TargetText == l1.Target.TargetText)
                    {
                        // The item's source is replaced by its target column, which is then
                        // auto-mapped in the direction of the table that owns it.
                        l1.Source = l1.Target.Target;
                        if (getDataFocus(l1.Source.Owner) == DataFocus.Source)
                            autoMapper.MapSource(l1.Source);
                        else
                            autoMapper.MapTarget(l1.Source);
                    }
                    
                   
                }
            }
            
            refreshAll();
        }
        private DataFocus getDataFocus(ITable table)
        {
            // Tables are matched by the references the table mapping holds.
            if (TableMapping.Source == table)
                return DataFocus.Source;

            if (TableMapping.Target == table)
                return DataFocus.Target;

            throw new ArgumentOutOfRangeException("table", "Table is not recognised.");
        }

        public void UnmapAll()
        {
            // Calling PerformMapping first makes each row hold its current mapping, so the loop
            // releases every mapping the rows know about before the grid is rebuilt.
            PerformMapping();

            foreach (var bindingObject in bindingObjects)
                bindingObject.UnMap();

            refreshAll();
        }

        public void Dispose()
        {
            // Only the lists and the view reference are cleared; the table mapping stays
            // referenced.
            bindingObjects.Clear();
            sourceOptions.Clear();
            targetOptions.Clear();
            view = null;
        }
    }
}
