/*
 * Builds one read-only, two-column grid for each table of an import strategy's data container and
 * stacks them in a fixed-width scrolling panel. Each row is a table column, and its second cell is
 * a drop-down of source column names. SetMappingData fills the shared drop-down and
 * SetTransformationDetails supplies the mapping store. GenerateMappingGridGui must run before
 * AutoMapAll or UnMapAll, because it sets importTable and _gridControl. Choosing or clearing a
 * value posts the editor at once, which raises the unbound-data event that maps or unmaps the row
 * in the TableMapping of the first table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.MyWork.Modules.DataExchange
{
    public partial class MappingGridsXtraScrollableUserControl : XtraScrollableControl
    {
        /// <summary>
        /// These widths are paired: the panel is pinned to 298 in the constructor, and each group
        /// box inside it is 265 wide.
        /// </summary>
        private const int USER_CONTROL_FIXED_WIDTH = 298;
        private const int GROUP_CONTROL_FIXED_WIDTH = 265;
        private const int MAX_SHOW_MAPPING_FIELDS_IN_GRID_VIEW = 18;
        private const int TWO_ROWS_HEIGHT_IN_GRID_VIEW = 44;
        private const int SINGLE_ROW_HEIGHT_IN_GRID_VIEW = 20;
        private const int BUTTON_OFFSET_Y_LOCATION = 6;
        
        private const int GROUP_CONTOL_OFFSET_Y = 20;

        private const int OFFSET_Y_BETWEEEN_GROUP_CONTROL = 5;

        private static readonly System.Drawing.Point FIRST_GROUP_CONTROL_LOCATION = new System.Drawing.Point(5, 3);
        /// <summary>
        /// Top-left corner for the next group box. It moves down by each box's height plus 5 and is
        /// reset after a build.
        /// </summary>
        private Point nextStartPoint;
        /// <summary>
        /// The cell event and both map-all methods read and write this without a null check, so it
        /// must be set before any grid asks for data.
        /// </summary>
        private TransformationDetails transformationDetails;
        private IEnumerable<IColumn> sourceColumnList;
        /// <summary>
        /// First table of the data container; the events of every grid and both map-all methods
        /// work on this table's mapping.
        /// </summary>
        private ITable importTable;
        /// <summary>
        /// After a build this holds only the grid of the last table, which is the one AutoMapAll
        /// and UnMapAll refresh.
        /// </summary>
        private DevExpress.XtraGrid.GridControl _gridControl;


        public MappingGridsXtraScrollableUserControl()
        {
            InitializeComponent();

            // Equal minimum and maximum widths fix the width, and a height of 0 in both leaves the
            // height unconstrained.
            Width = USER_CONTROL_FIXED_WIDTH;
            MinimumSize = new System.Drawing.Size(USER_CONTROL_FIXED_WIDTH, 0);
            MaximumSize = new System.Drawing.Size(USER_CONTROL_FIXED_WIDTH, 0);
            nextStartPoint = FIRST_GROUP_CONTROL_LOCATION;
        }

        internal void SetTransformationDetails(TransformationDetails details)
        {
            transformationDetails = details;
        }

        internal void GenerateMappingGridGui(WorkItemImportStrategy importStrategy)
        {
            importTable = EnumerableHelper.ElementAt<ITable>(importStrategy.DataContainer.Tables, 0); 
            // Layout of the rebuilt children waits until ResumeLayout(true), and clearing first
            // removes any grids from an earlier build.
            SuspendLayout();
            this.Controls.Clear();

            foreach (ITable table in importStrategy.DataContainer.Tables)
            {
                GroupControl groupControl = new GroupControl { Text = "Mapping Fields", Width = GROUP_CONTROL_FIXED_WIDTH, Location = nextStartPoint };
                

                _gridControl = new DevExpress.XtraGrid.GridControl();

                int totalColumn = EnumerableHelper.Count((System.Collections.IEnumerable)table.Columns);

                // With 5 columns the height is 44 + 3*20 = 104 pixels; 30 columns are capped at 44
                // + 16*20 = 364, the height for 18 rows, and further rows scroll inside the grid.
                if (totalColumn <= MAX_SHOW_MAPPING_FIELDS_IN_GRID_VIEW)
                {
                    _gridControl.Height = TWO_ROWS_HEIGHT_IN_GRID_VIEW +  ((totalColumn - 2) * SINGLE_ROW_HEIGHT_IN_GRID_VIEW);
                }
                else
                {
                    _gridControl.Height = TWO_ROWS_HEIGHT_IN_GRID_VIEW + ((MAX_SHOW_MAPPING_FIELDS_IN_GRID_VIEW - 2) * SINGLE_ROW_HEIGHT_IN_GRID_VIEW);
                    
                }



                // The external repository holds the combo item, so every grid's second column uses
                // the same editor instance and the same list of source names.
                _gridControl.ExternalRepository = persistentRepository;
                _gridControl.ShowOnlyPredefinedDetails = true;

                DevExpress.XtraGrid.Views.Grid.GridView gridView = new GridView(_gridControl);
                _gridControl.MainView = gridView;

                // The options below make the grid a fixed list with no headers, sorting, grouping,
                // filtering, column moving or resizing, or detail views.
                gridView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
                gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
                gridView.OptionsCustomization.AllowColumnMoving = false;
                gridView.OptionsCustomization.AllowColumnResizing = false;
                gridView.OptionsCustomization.AllowFilter = false;
                gridView.OptionsCustomization.AllowGroup = false;
                gridView.OptionsCustomization.AllowSort = false;
                gridView.OptionsDetail.EnableMasterViewMode = false;
                gridView.OptionsDetail.ShowDetailTabs = false;
                gridView.OptionsFilter.AllowColumnMRUFilterList = false;
                gridView.OptionsFilter.AllowMRUFilterList = false;
                gridView.OptionsView.RowAutoHeight = true;
                gridView.OptionsView.ShowChildrenInGroupPanel = false;
                gridView.OptionsView.ShowColumnHeaders = false;
                gridView.OptionsView.ShowDetailButtons = false;
                gridView.OptionsView.ShowGroupPanel = false;
                gridView.OptionsView.ShowIndicator = false;
                gridView.CustomUnboundColumnData += gridView_CustomUnboundColumnData;

                DevExpress.XtraGrid.Columns.GridColumn gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn1.Caption = "System Value";
                gridColumn1.FieldName = "DisplayName";
                gridColumn1.OptionsColumn.AllowEdit = false;
                gridColumn1.VisibleIndex = 0;
                gridView.Columns.Add(gridColumn1);




                // Unbound column: its value exists only through gridView_CustomUnboundColumnData,
                // which reads and writes the mapping.
                DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
                column.Caption = "External Column";
                column.FieldName = "ExternalColumn";
                column.UnboundType = DevExpress.Data.UnboundColumnType.String;
                column.ColumnEdit = generalMappingRepositoryItemComboBox;
                column.VisibleIndex = 1;
                 gridView.Columns.Add(column);

                 groupControl.Controls.Add(_gridControl);
                // Binds to the table's Columns member, so each row is one IColumn, which the event
                // handler relies on when it casts e.Row.
                BindingSource bindingSource = new BindingSource(table, "Columns");
                _gridControl.DataSource = bindingSource;

                _gridControl.Dock = DockStyle.Top;
                // The box adds 20 for its caption and 6 below the grid; a 104-pixel grid gives a
                // 130-pixel box, and the next box starts 135 lower.
                groupControl.Height = GROUP_CONTOL_OFFSET_Y + _gridControl.Height + BUTTON_OFFSET_Y_LOCATION;

                Controls.Add(groupControl);

                nextStartPoint.Y = nextStartPoint.Y +  groupControl.Height + OFFSET_Y_BETWEEEN_GROUP_CONTROL;
            }

            // A later build starts from (0,0), not from the constructor's (5,3).
            nextStartPoint = new Point(0,0);
            
            ResumeLayout(true);


        }

        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "ExternalColumn")
            {
                IColumn column = e.Row as IColumn;
                if (column == null)
                {
                    return;
                }
                // Set path: the same name does nothing, a different existing mapping is removed
                // first, and a non-null name is then mapped. If the row is mapped to "Town" and
                // "City" is picked, it unmaps and then calls Map("City", row FieldName).
                if (e.IsSetData)
                {
                    ColumnMapping existingCf = transformationDetails.MappingDetails.GetMapping(importTable).GetMapping(column);
                    // The comparison uses the source DisplayName because the combo items are
                    // display names.
                    if(existingCf != null && existingCf.SourceColumn.DisplayName==(string)e.Value)
                         return;
                    else if(existingCf != null && existingCf.SourceColumn.DisplayName!=(string)e.Value)
                    {
                        transformationDetails.MappingDetails.GetMapping(importTable).UnMap(column);
                    }
                    // A null value comes from Backspace or Delete in the KeyUp handler and leaves
                    // the row unmapped.
                    if (e.Value != null)
                    {
                        transformationDetails.MappingDetails.GetMapping(importTable).Map((string)e.Value, column.FieldName);
                      
                    }
                }
                else if (e.IsGetData)
                {
                   
                    // Get path: the cell shows the mapped source's DisplayName, or null if the row
                    // is unmapped. If no table mapping exists, e.Value is left as given.
                    TableMapping tableMapping = transformationDetails.MappingDetails.GetMapping(importTable);
                    if (tableMapping != null)
                    {
                        ColumnMapping mapping = tableMapping.GetMapping(column);
                        if (mapping == null)
                        {
                            e.Value = null;
                            return;
                        }
                        e.Value = mapping.SourceColumn.DisplayName;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the shared combo's items with source display names. The combo is Sorted, so
        /// they appear alphabetically whatever the input order, and the update calls redraw once.
        /// </summary>
        internal void SetMappingData(IEnumerable<IColumn> columnList)
        {
            sourceColumnList = columnList;
            generalMappingRepositoryItemComboBox.Items.BeginUpdate();
            generalMappingRepositoryItemComboBox.Items.Clear();
            foreach (IColumn column in columnList)
            {
                generalMappingRepositoryItemComboBox.Items.Add(column.DisplayName);
            }
            generalMappingRepositoryItemComboBox.Items.EndUpdate();
        }

        /// <summary>
        /// Compares every target column of importTable with every source column, ignoring case, and
        /// skips a pair whose source FieldName or target DisplayName is empty. If the source
        /// FieldName equals the target DisplayName, for example "city" and "City", it calls
        /// Map(source FieldName, target FieldName). Otherwise, only for a target that is already
        /// mapped and whose FieldName equals the source FieldName, it calls Map(source DisplayName,
        /// target FieldName).
        /// </summary>
        internal void AutoMapAll(IEnumerable<IColumn> columnList)
        {
            List<IColumn> listOfColumns = new List<IColumn>();
            listOfColumns.AddRange(importTable.Columns);
            TableMapping mapping = transformationDetails.MappingDetails.GetMapping(importTable);
            foreach (IColumn targetColumn in listOfColumns)
            {
                foreach (IColumn column in columnList)
                {
                    if (!string.IsNullOrEmpty(column.FieldName) && !string.IsNullOrEmpty(targetColumn.DisplayName))
                    {
                        if (string.Equals(column.FieldName, targetColumn.DisplayName, StringComparison.OrdinalIgnoreCase))
                        {
                           mapping.Map(column.FieldName, targetColumn.FieldName);
                        }
                        else if (!string.IsNullOrEmpty(targetColumn.FieldName))
                        {
                            if (!mapping.GetUnmappedTargetColumns().Contains(targetColumn))
                            {
                                if (string.Equals(column.FieldName, targetColumn.FieldName,
                                                  StringComparison.OrdinalIgnoreCase))
                                {
                                    mapping.Map(column.DisplayName, targetColumn.FieldName);
                                }
                            }
                        }
                    }
                }
            }
            // Refreshing makes the unbound column query the get path again, but only on the last
            // grid built.
            _gridControl.RefreshDataSource();
        }

        /// <summary>
        /// Unmaps every column of importTable whatever its current state, then refreshes the last
        /// grid.
        /// </summary>
        internal void UnMapAll()
        {
            List<IColumn> listOfColumns = new List<IColumn>();
            listOfColumns.AddRange(importTable.Columns);
            TableMapping mapping = transformationDetails.MappingDetails.GetMapping(importTable);
            foreach (IColumn targetColumn in listOfColumns)
            {
                mapping.UnMap(targetColumn);
            }
            _gridControl.RefreshDataSource();
        }

        /// <summary>
        /// The in-place editor's parent is the hosting GridControl. PostEditor commits the choice
        /// to the cell immediately, so the set path changes the mapping on selection, not when the
        /// cell loses focus.
        /// </summary>
        private void generalMappingRepositoryItemComboBox_EditValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit selectedComboBoxEdit = sender as ComboBoxEdit;
            if (selectedComboBoxEdit == null) return;
            DevExpress.XtraGrid.GridControl gridControl = selectedComboBoxEdit.Parent as DevExpress.XtraGrid.GridControl;
            if (gridControl != null)
            {
                gridControl.MainView.PostEditor();
            }
        }

        /// <summary>
        /// Text editing is disabled in the designer, so these keys are the way to clear the cell.
        /// Setting null raises EditValueChanged, which posts null and unmaps the row.
        /// </summary>
        private void generalMappingRepositoryItemComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            ComboBoxEdit selectedComboBoxEdit = sender as ComboBoxEdit;
            if (selectedComboBoxEdit == null) return;
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete )
            {
                selectedComboBoxEdit.EditValue = null;
            }
        }
    }
}
