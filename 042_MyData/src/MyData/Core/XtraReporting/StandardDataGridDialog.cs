/*
 * Shows any bindable data in a read-only grid, with a filter panel and an export button tied to
 * that grid and an editor for the number of decimal places. SetDataSource rebuilds the columns
 * from the data, takes captions from a dictionary and hides every column without one.
 * OnDataSourceChanged then sets number formats and grouping and fits column widths. The editor and
 * NumDecimalPlaces are bound both ways, so a change to either reformats the double and decimal
 * columns. GroupByDisplayValue is read only while a data source is applied, so set it before
 * calling SetDataSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;

using MyData.Components.Control;

namespace MyData.Core.XtraReporting
{
    public class StandardDataGridDialog : MyDataBaseForm, INotifyPropertyChanged
    {
        private const int DEFAULT_NUM_DECIMAL_PLACES = 2;
        private const bool DEFAULT_GROUP_BY_DISPLAY_VALUE = true;

        /// <summary>
        /// Backing field for NumDecimalPlaces; the setter keeps it within 0 to 99.
        /// </summary>
        private int numDecimalPlaces;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Cysalix.Controls.GridControlExport.ExportToDropDownButton exportToDropDownButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Cysalix.Controls.FilterPanel.GridControlFilterPanel gridControlFilterPanel1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private Cysalix.Controls.NumericTextBox.NumericTextBox decimalPlacesTB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        public event PropertyChangedEventHandler PropertyChanged;

        public StandardDataGridDialog()
        {
            InitializeComponent();

            // The field is set before the binding below is added, because creating the binding
            // pushes the property value into the editor and replaces the designer's initial 0 with
            // 2.
            numDecimalPlaces = DEFAULT_NUM_DECIMAL_PLACES;
            GroupByDisplayValue = DEFAULT_GROUP_BY_DISPLAY_VALUE;

            // With auto width off, BestFitColumns widths stand and the grid scrolls sideways;
            // fitting measures at most 100 rows.
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.BestFitMaxRowCount = 100;

            // OnPropertyChanged writes each edit back at once, and this form's PropertyChanged
            // event lets the editor refresh when the value is set in code.
            decimalPlacesTB.DataBindings.Add(
                new Binding("EditValue", this, "NumDecimalPlaces",
                    formattingEnabled: true, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged));
            decimalPlacesTB.EditValueChanging += decimalPlacesTB_EditValueChanging;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Builds the grid's view at load even when no data source has been set.
            gridControl1.ForceInitialize();
        }

        protected override void Dispose(bool disposing)
        {
            // The grid is detached from the data before the components are disposed.
            gridControl1.DataSource = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void decimalPlacesTB_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Values outside 0 to 99 are rejected while typing, so typing 150 leaves the previous
            // value in place.
            double value = Convert.ToDouble(e.NewValue);
            if (!(0d <= value && value <= 99d)) e.Cancel = true;
        }

        #region Methods

        public object DataSource
        {
            get
            {
                return gridControl1.DataSource;
            }
        }

        public void SetDataSource(object data, Dictionary<string, string> fieldCaption)
        {
            // Reference check only: passing the same object again returns here, so new captions
            // passed with it are not applied.
            if (data == DataSource)
            {
                return;
            }

            gridControl1.DataSource = data;
            gridControl1.ForceInitialize();
            // Columns are recreated from the data's fields; with a caption map of {"Amount":
            // "Total"}, the Amount column is titled Total and all others are hidden but kept.
            gridView1.PopulateColumns();

            foreach (GridColumn col in gridView1.Columns)
            {
                if (fieldCaption.ContainsKey(col.FieldName))
                {
                    col.Caption = fieldCaption[col.FieldName];
                }
                else
                {
                    col.Visible = false;
                }
            }

            OnDataSourceChanged();
        }

        protected void OnDataSourceChanged()
        {
            // Formats are set before BestFitColumns so the widths are measured on the formatted
            // text.
            setDecimalPlaces();
            setColumnGroupings();

            gridView1.BestFitColumns();

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("DataSource"));
            }
        }

        private void setColumnGroupings()
        {
            foreach (GridColumn col in gridView1.Columns)
            {
                // DisplayText groups rows by the text shown in the cell, so values that format
                // alike fall into one group; Value groups by the raw value.
                col.GroupInterval = GroupByDisplayValue
                    ? DevExpress.XtraGrid.ColumnGroupInterval.DisplayText
                    : DevExpress.XtraGrid.ColumnGroupInterval.Value;
            }
        }

        /// <summary>
        /// The attribute only describes the default; the constructor assigns the actual starting
        /// value.
        /// </summary>
        [DefaultValue(DEFAULT_GROUP_BY_DISPLAY_VALUE)]
        public bool GroupByDisplayValue { get; set; }

        public int NumDecimalPlaces
        {
            get
            {
                return numDecimalPlaces;
            }
            set
            {
                // Returning on an equal value stops the editor binding and the change event from
                // feeding each other; out-of-range values are dropped without notice.
                if (value == numDecimalPlaces)
                {
                    return;
                }
                if (value < 0 || value > 99)
                {
                    return;
                }
                numDecimalPlaces = value;
                OnNumDecimalPlacesChanged();
            }
        }

        protected void OnNumDecimalPlacesChanged()
        {
            setDecimalPlaces();

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("NumDecimalPlaces"));
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void setDecimalPlaces()
        {
            foreach (GridColumn col in gridView1.Columns)
            {
                if (typeHasDecimal(col.ColumnType))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // With 3 places the format is "n3", so 1234.5 is shown with group separators
                    // and three decimals.
                    col.DisplayFormat.FormatString = string.Format("n{0}", NumDecimalPlaces);
                }
            }
        }

        /// <summary>
        /// Exact type match, so only double and decimal columns get the numeric format.
        /// </summary>
        private static bool typeHasDecimal(Type type)
        {
            if (type == typeof(double))
            {
                return true;
            }
            if (type == typeof(decimal))
            {
                return true;
            }
            return false;
        }

        #endregion Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the grid on top, the filter panel under it, and a bottom row with the
        /// decimal-places editor, a spacer, Export and Close.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            decimalPlacesTB = new Cysalix.Controls.NumericTextBox.NumericTextBox();
            exportToDropDownButton1 = new Cysalix.Controls.GridControlExport.ExportToDropDownButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            gridControlFilterPanel1 = new Cysalix.Controls.FilterPanel.GridControlFilterPanel();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)(decimalPlacesTB.Properties)).BeginInit();
            ((ISupportInitialize)(gridControl1)).BeginInit();
            ((ISupportInitialize)(gridView1)).BeginInit();
            ((ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(layoutControlItem5)).BeginInit();
            SuspendLayout();
            //
            // layoutControl1
            //
            layoutControl1.AllowCustomizationMenu = false;
            layoutControl1.Controls.Add(decimalPlacesTB);
            layoutControl1.Controls.Add(exportToDropDownButton1);
            layoutControl1.Controls.Add(simpleButton1);
            layoutControl1.Controls.Add(gridControl1);
            layoutControl1.Controls.Add(gridControlFilterPanel1);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(743, 186, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(742, 516);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            //
            // decimalPlacesTB
            //
            decimalPlacesTB.EditValue = 0;
            decimalPlacesTB.Location = new System.Drawing.Point(141, 482);
            decimalPlacesTB.Name = "decimalPlacesTB";
            decimalPlacesTB.Properties.DisplayFormat.FormatString = "t:0";
            decimalPlacesTB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            decimalPlacesTB.Properties.EditFormat.FormatString = "n0";
            decimalPlacesTB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            decimalPlacesTB.Properties.Mask.EditMask = ",########################0";
            decimalPlacesTB.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            decimalPlacesTB.Size = new System.Drawing.Size(67, 20);
            decimalPlacesTB.StyleController = layoutControl1;
            decimalPlacesTB.TabIndex = 8;
            //
            // exportToDropDownButton1
            //
            exportToDropDownButton1.GridControl = gridControl1;
            exportToDropDownButton1.Location = new System.Drawing.Point(538, 482);
            exportToDropDownButton1.Name = "exportToDropDownButton1";
            exportToDropDownButton1.Size = new System.Drawing.Size(94, 22);
            exportToDropDownButton1.StyleController = layoutControl1;
            exportToDropDownButton1.TabIndex = 7;
            exportToDropDownButton1.Text = "&Export";
            exportToDropDownButton1.UseNativeFormat = false;
            //
            // gridControl1
            //
            gridControl1.Location = new System.Drawing.Point(12, 12);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(718, 430);
            gridControl1.TabIndex = 4;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});
            //
            // gridView1
            //
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsMenu.ShowGroupSummaryEditorItem = true;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            //
            // simpleButton1
            //
            simpleButton1.Location = new System.Drawing.Point(636, 482);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(94, 22);
            simpleButton1.StyleController = layoutControl1;
            simpleButton1.TabIndex = 5;
            simpleButton1.Text = "&Close";
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            //
            // gridControlFilterPanel1
            //
            gridControlFilterPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            gridControlFilterPanel1.Appearance.Options.UseFont = true;
            gridControlFilterPanel1.GridControl = gridControl1;
            gridControlFilterPanel1.Location = new System.Drawing.Point(12, 446);
            gridControlFilterPanel1.Margin = new Padding(2, 3, 2, 3);
            gridControlFilterPanel1.Name = "gridControlFilterPanel1";
            gridControlFilterPanel1.Size = new System.Drawing.Size(718, 32);
            gridControlFilterPanel1.TabIndex = 6;
            //
            // layoutControlGroup1
            //
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem2,
            layoutControlItem3,
            layoutControlItem4,
            emptySpaceItem1,
            layoutControlItem5});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(742, 516);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            //
            // layoutControlItem1
            //
            layoutControlItem1.Control = gridControl1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(722, 434);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            //
            // layoutControlItem2
            //
            layoutControlItem2.Control = simpleButton1;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(624, 470);
            layoutControlItem2.MaxSize = new System.Drawing.Size(98, 26);
            layoutControlItem2.MinSize = new System.Drawing.Size(98, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(98, 26);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            //
            // layoutControlItem3
            //
            layoutControlItem3.Control = gridControlFilterPanel1;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(0, 434);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 36);
            layoutControlItem3.MinSize = new System.Drawing.Size(104, 36);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(722, 36);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            //
            // layoutControlItem4
            //
            layoutControlItem4.Control = exportToDropDownButton1;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new System.Drawing.Point(526, 470);
            layoutControlItem4.MaxSize = new System.Drawing.Size(98, 26);
            layoutControlItem4.MinSize = new System.Drawing.Size(98, 26);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(98, 26);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Export";
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            //
            // emptySpaceItem1
            //
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(200, 470);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 26);
            emptySpaceItem1.MinSize = new System.Drawing.Size(104, 26);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(326, 26);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.Text = "emptySpaceItem1";
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            //
            // layoutControlItem5
            //
            layoutControlItem5.Control = decimalPlacesTB;
            layoutControlItem5.CustomizationFormText = "Number of decimal places";
            layoutControlItem5.Location = new System.Drawing.Point(0, 470);
            layoutControlItem5.MaxSize = new System.Drawing.Size(200, 26);
            layoutControlItem5.MinSize = new System.Drawing.Size(200, 26);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(200, 26);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Number of decimal places:";
            layoutControlItem5.TextSize = new System.Drawing.Size(125, 13);
            //
            // StandardDataGridDialog
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(742, 516);
            Controls.Add(layoutControl1);
            Name = "StandardDataGridDialog";
            Text = "Data Viewer";
            ((ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(decimalPlacesTB.Properties)).EndInit();
            ((ISupportInitialize)(gridControl1)).EndInit();
            ((ISupportInitialize)(gridView1)).EndInit();
            ((ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(layoutControlItem1)).EndInit();
            ((ISupportInitialize)(layoutControlItem2)).EndInit();
            ((ISupportInitialize)(layoutControlItem3)).EndInit();
            ((ISupportInitialize)(layoutControlItem4)).EndInit();
            ((ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(layoutControlItem5)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
