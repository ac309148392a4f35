using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.Services;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid.Rows;
using MyData.Util;

namespace MyData.Components.GotoAssetDropDownControl
{
    /// <summary>
    /// Used by the DropDownButton
    /// </summary>
    
    internal abstract class GoToAssetAdapter
    {
        /// <summary>
        /// tabIdentity is the name of the tab to open. An empty string means the default tab.
        /// </summary>
        public abstract void NavigateToAsset(String tabIdentity);
    }

    /// <summary>
    /// Represents a drop-down button that contains the navigation controls to all the related asset of the current asset.
    /// </summary>
    public class GoToAssetDropDownButton : DropDownButton
    {
        GridControlGoToAssetAdapter _goToAssetAdapter;

        public GoToAssetDropDownButton(GridControl control)
            : this()
        {
            GridControl = control;
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GoToAssetDropDownButton()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Grid to be attach with the navigation button
        /// </summary>
        [DefaultValue(null)]
        public GridControl GridControl { get; set; }

        /// <summary>
        /// Initialises the drop-down. Has to be done outside of forms designer due to changes for IOC
        /// </summary>
        public void InitControl(Form parentForm)
        {
            // The adapter captures the property values as they are now. Set them before calling
            // this.
            this._goToAssetAdapter = new GridControlGoToAssetAdapter(parentForm, GridControl, GridView, AssetCategory, AssetIDColumn, AssetNavigationService, MinimizeParentForm);
            this.DropDownControl = new GoToAssetDXPopUpMenu(_goToAssetAdapter);
        }

        GridView GridView
        {
            get
            {
                if (GridControl == null)
                    return null;

                // Returns null when the main view is not a GridView, for example a card or layout
                // view.
                if (GridControl.MainView is GridView)
                    return (GridView)GridControl.MainView;

                return null;
            }
        }

        /// <summary>
        /// Gets or sets the column holding the asset id for the Go To Asset button.
        /// </summary>
        public GridColumn AssetIDColumn { get; set; }

        /// <summary>
        /// Gets or sets the asset category for the Go To Asset button.
        /// </summary>
        public String AssetCategory { get; set; }

        /// <summary>
        /// Gets or sets the tab name for the Go To Asset button.
        /// </summary>
        public String TabName { get; set; }

        /// <summary>
        /// Gets or sets whether the parent form is minimized after navigating.
        /// </summary>
        public bool MinimizeParentForm { get; set; }

        // Has to be done outside of forms designer due to changes for IOC
        public IAssetNavigationService AssetNavigationService { private get; set; }

        protected override void OnClick(EventArgs e)
        {
            // The adapter is rebuilt on every click, so property changes made after InitControl
            // take effect. FindForm is used here instead of the form passed to InitControl.
            _goToAssetAdapter = new GridControlGoToAssetAdapter(this.FindForm(), GridControl, GridView, AssetCategory, AssetIDColumn, AssetNavigationService, MinimizeParentForm);
            _goToAssetAdapter.NavigateToAsset(string.Empty);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GoToAssetDropDownButton
            // 
            this.Text = "Go To Asset Drop-down button";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Represents a drop-down button that contains the navigation controls to all the related asset of the current asset.
    /// </summary>
    internal class GoToAssetDXPopUpMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        private readonly GoToAssetAdapter _adapter;

        /// <summary>
        /// Default Constructor
        /// </summary>
        internal GoToAssetDXPopUpMenu(GoToAssetAdapter adapter)
        {
            _adapter = adapter;

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            // Display the popup menu. 
            this.Items.Add(new GoToAssetMenuItem(String.Empty, _adapter.NavigateToAsset));
            this.Items.Add(new GoToAssetMenuItem("AssociatedAssets", _adapter.NavigateToAsset));

            // Need to remove the tabs that cannot be viewed.
            if (_adapter == null)
            {
                foreach (DevExpress.Utils.Menu.DXMenuItem item in this.Items)
                {
                    item.Enabled = false;
                }
            }

        }
        
        /// <summary>
        /// Represents a GoToAssetMenuItem which is used by the drop-down button.
        /// </summary>
        private class GoToAssetMenuItem : DevExpress.Utils.Menu.DXMenuItem
        {
            internal delegate void GoToAssetAdapterMethod(String tabName);
            readonly GoToAssetAdapterMethod _goToAssetNavigationMethod;
            readonly string _tabName;

            internal GoToAssetMenuItem(string tabName, GoToAssetAdapterMethod navigationMethod)
            {
                Caption = String.Format("Go To {0}", tabName);
                _goToAssetNavigationMethod = navigationMethod; 
                _tabName = tabName;
            }

            protected override void OnClick()
            {
                // tabName is passed as given. An empty string opens the asset's default tab.
                _goToAssetNavigationMethod.Invoke(_tabName);
            }
        }
    }


    internal class GridControlGoToAssetAdapter: GoToAssetAdapter
    {
        readonly GridControl _control;
        readonly GridView _gridView;
        readonly String _assetCategory;
        readonly GridColumn _assetIdColumn;
        readonly IAssetNavigationService _assetnavigationService;
        readonly Boolean _minimizeParentForm;
        readonly Form _parentFormHandler;

        public GridControlGoToAssetAdapter(Form parentFormHandler, GridControl control, GridView gridView, string assetCategory, GridColumn assetIDColumn, IAssetNavigationService assetnavigationService,Boolean minimizeParentForm)
        {
            _parentFormHandler = parentFormHandler;
            _control = control;
            _gridView = gridView;
            _assetCategory = assetCategory;
            _assetIdColumn = assetIDColumn;
            _assetnavigationService = assetnavigationService;
            _minimizeParentForm = minimizeParentForm;
        }

        /// <summary>
        /// Navigates to an asset
        /// </summary>
        /// <param name="tabIdentity">The name of the tab to navigate to</param>
        public override void NavigateToAsset(String tabIdentity)
        {
            // Each missing setting is reported to the user instead of being thrown.
            if (_control == null)
            {
                XtraMessageBox.Show(_parentFormHandler, "No grid control has been assigned to this button");
                return;
            }

            if (_assetIdColumn== null)
            {
                XtraMessageBox.Show(_parentFormHandler, "The asset id column is not mapped for this Control");
                return;
            }

            if (_assetnavigationService == null)
            {
                XtraMessageBox.Show(_parentFormHandler, "The asset navigation service is not assigned for this Control");
                return;
            }

            if (_gridView == null)
            {
                XtraMessageBox.Show(_parentFormHandler, "The grid control's main view is not a grid view for this Control");
                return;
            }

            // Alternate ways to get the Asset ID, by referencing the grouped column and others, didn't prove 100% reliable
            object assetID = _gridView.GetRowCellValue(_gridView.FocusedRowHandle, _assetIdColumn); 
            

            // Null is returned when there is no focused data row. A value that is not a string
            // fails the cast below and is shown as an error message.
            if (assetID == null)
            {
                XtraMessageBox.Show(_parentFormHandler, "The asset id is invalid for this Control");
                return;
            }

            try
            {
                _assetnavigationService.GoToAsset(_assetCategory, (String)assetID, tabIdentity);
                // The parent form is minimized only after navigation succeeds.
                if (_parentFormHandler != null && _minimizeParentForm)
                    _parentFormHandler.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
