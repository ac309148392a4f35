/*
 * A DevExpress button that opens the asset in the focused row of a linked grid through a
 * navigation service. The grid, the asset id column, the category and the service are all set
 * through properties, and the service can only be written. On click it checks the grid, the column
 * and the service in that order, showing a message box and stopping at the first one missing. It
 * then reads the focused row's id, calls GoToAsset, and minimizes the containing form afterwards
 * if MinimizeParentForm is set. Exceptions from navigation are shown as a message, not thrown.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.Services;

namespace MyData.FleetAndPlantManagement.Controls
{
    /// <summary>
    /// The designer sets the default caption when a new button is placed on a design surface.
    /// </summary>
    [Designer(typeof(GoToAssetButtonDesigner))]
    public class GoToAssetButton : SimpleButton
    {
        private GridControl gridControl;
        private GridColumn assetIDColumn;
        private string assetCategory;
        private string tabName;
        private bool minimizeParentForm;

        private IAssetNavigationService assetNavigationService;

        #region Public properties
        public GridControl GridControl
        {
            get
            {
                return gridControl;
            }
            set
            {
                gridControl = value;
            }
        }

        /// <summary>
        /// Null when no grid is assigned or when the grid's main view is not a GridView.
        /// </summary>
        private GridView GridView
        {
            get
            {
                return GridControl == null ? null : GridControl.MainView as GridView;
            }
        }


        public GridColumn AssetIDColumn
        {
            get
            {
                return assetIDColumn;
            }
            set
            {
                assetIDColumn = value;
            }
        }
        public string AssetCategory
        {
            get
            {
                return assetCategory;
            }
            set
            {
                assetCategory = value;
            }
        }

        public string TabName
        {
            get
            {
                return tabName;
            }
            set
            {
                tabName = value;
            }
        }

        public bool MinimizeParentForm
        {
            get
            {
                return minimizeParentForm;
            }
            set
            {
                minimizeParentForm = value;
            }
        }

        /// <summary>
        /// Write-only: the service can be assigned but not read back through this property.
        /// </summary>
        public IAssetNavigationService AssetNavigationService
        {
            set { assetNavigationService = value; }
        }

        #endregion

        /// <summary>
        /// Chains to the parameterless constructor, so InitializeComponent runs before the grid is
        /// assigned.
        /// </summary>
        public GoToAssetButton(GridControl control)
            : this()
        {
            GridControl = control;
        }

        public GoToAssetButton()
        {
            InitializeComponent();
        }

        protected override void OnClick(EventArgs e)
        {
            // The base call comes first, so Click handlers fire even when a check below stops the
            // navigation.
            base.OnClick(e);

            if (GridControl == null)
            {
                XtraMessageBox.Show(this, "No grid control has been assigned to this button");
                return;
            }

            if (AssetIDColumn == null)
            {
                XtraMessageBox.Show(this, "The asset id column is not mapped");
                return;
            }

            if (assetNavigationService == null)
            {
                XtraMessageBox.Show(this, "The asset navigation service is not assigned");  
                return;
            }
            

            // Reads the id column at the focused row; a null value stops the click with a message.
            var assetId = GridView.GetRowCellValue(GridView.FocusedRowHandle, AssetIDColumn);
            if (assetId == null)
            {
                XtraMessageBox.Show(this, "The asset id is invalid ");
                return;
            }

            try
            {
                // The value is cast straight to string, so an id column of another type, such as
                // an integer, throws InvalidCastException, which the catch below shows as a
                // message.
                assetNavigationService.GoToAsset(assetCategory, (string)assetId, null);
                var parentForm = FindForm();
                // Reached only when GoToAsset returned without throwing, so a failed navigation
                // leaves the form as it was.
                if (parentForm != null && MinimizeParentForm)
                {
                    parentForm.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown; nothing is rethrown to the caller.
                XtraMessageBox.Show(ex.Message);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Text = "Edit Expression Conditions";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
