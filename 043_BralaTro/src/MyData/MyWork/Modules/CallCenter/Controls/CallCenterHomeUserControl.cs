/*
 * Hosts the call centre's workflow in one control. A search panel at the top returns results into
 * an asset grid; the focused row picks a work-management asset, whose customer requests are loaded
 * below; and a button opens a detail form for a new request on that asset. InitializeData must be
 * called before use, because it hands the services to the search panel and the requests control
 * and keeps them for the detail form. The control reads through its own long-lived UnitOfWork,
 * while each new request is built in a fresh one, so objects are always re-fetched by Oid into the
 * session that uses them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.GIS;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;
using MyData.Util;

namespace MyData.MyWork.Modules.CallCenter.Controls
{
    /// <summary>
    /// The call centre's home: the asset search, the assets it finds, the customer requests of the
    /// chosen asset, and a new request for that asset (with the customer being served, when one
    /// was chosen, as its contact).
    /// </summary>
    public class CallCenterHomeUserControl : XtraUserControl
    {
        private readonly AggregateSearchPanel aggregateSearchPanel;
        private readonly GridControl assetGridControl;
        private readonly GridView assetGridView;
        private readonly AssetCustomerRequestsUserControl assetCustomerRequestsUserControl;
        private readonly SimpleButton newCustomerRequestButton;
        private readonly LabelControl customerLabelControl;

        private IAssetRegisterService _assetRegisterService;
        private IAssetSearchService _assetSearchService;
        private IGisProductLocator _gisProductLocator;
        private IDatabaseService _databaseService;
        private IVariableManagerService _variableManagerService;
        /// <summary>
        /// The session behind everything this control shows: the served customer and the selected
        /// asset. It lives as long as the control.
        /// </summary>
        private UnitOfWork _unitOfWork = new UnitOfWork();
        private WorkManagementAsset _selectedAsset;
        private Customer _customer;

        public CallCenterHomeUserControl()
        {
            aggregateSearchPanel = new AggregateSearchPanel { Dock = DockStyle.Top, Name = "aggregateSearchPanel" };
            aggregateSearchPanel.SearchResultReturn += aggregateSearchPanel_SearchResultReturn;

            assetGridControl = new GridControl { Dock = DockStyle.Fill, Name = "assetGridControl" };
            assetGridView = new GridView(assetGridControl);
            assetGridView.OptionsBehavior.Editable = false;
            assetGridControl.MainView = assetGridView;
            // Every move of the focused row re-reads the asset and its requests.
            assetGridView.FocusedRowChanged += (sender, e) => SelectAsset();

            assetCustomerRequestsUserControl = new AssetCustomerRequestsUserControl { Dock = DockStyle.Bottom, Height = 260, Name = "assetCustomerRequestsUserControl" };

            // Disabled until an asset is selected. SelectAsset keeps it in step with the
            // selection.
            newCustomerRequestButton = new SimpleButton { Dock = DockStyle.Right, Width = 180, Enabled = false, Name = "newCustomerRequestButton",
                Text = string.Format("New {0}", SMPTerminologyProvider.TerminologySource.CustomerRequest) };
            newCustomerRequestButton.Click += newCustomerRequestButton_Click;
            customerLabelControl = new LabelControl { Dock = DockStyle.Fill, Name = "customerLabelControl" };
            var buttonPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 30 };
            // The button, added last, is docked first at the right, and the customer label fills
            // the rest of the bar.
            buttonPanel.Controls.Add(customerLabelControl);
            buttonPanel.Controls.Add(newCustomerRequestButton);

            // Docking goes from the last control added to the first. The search panel takes the
            // top, the requests control takes the bottom with the button bar just above it, and
            // the asset grid, added first, fills what remains.
            Controls.Add(assetGridControl);
            Controls.Add(buttonPanel);
            Controls.Add(assetCustomerRequestsUserControl);
            Controls.Add(aggregateSearchPanel);
        }

        /// <summary>
        /// Must run before searching or creating a request. The services kept here are passed
        /// unchanged to the detail form.
        /// </summary>
        internal void InitializeData(IAssetRegisterService assetRegisterService, IAssetNavigationService assetNavigationService, IAssetSearchService assetSearchService,
            IGisProductLocator gisProductLocator, IAssetRegisterGisFacade assetRegisterGisFacade, IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _gisProductLocator = gisProductLocator;
            _databaseService = databaseService;
            _variableManagerService = variableManagerService;
            aggregateSearchPanel.InitializeData(assetRegisterService, databaseService);
            assetCustomerRequestsUserControl.AssetRegisterService = assetRegisterService;
            assetCustomerRequestsUserControl.AssetSearchService = assetSearchService;
            assetCustomerRequestsUserControl.GisProductLocator = gisProductLocator;
            assetCustomerRequestsUserControl.DatabaseService = databaseService;
            assetCustomerRequestsUserControl.VariableManagerService = variableManagerService;
        }

        /// <summary>
        /// Serves a customer: the search takes the customer's address, and a new request made next
        /// has the customer as its contact.
        /// </summary>
        internal void AssignCustomer(Customer customer)
        {
            // The customer is re-fetched by Oid into this control's UnitOfWork so it shares a
            // session with the selected asset. A null customer clears both the customer and the
            // label.
            _customer = customer == null ? null : _unitOfWork.GetObjectByKey<Customer>(customer.Oid);
            customerLabelControl.Text = _customer == null ? string.Empty : string.Format("Customer: {0} {1}", _customer.GivenName, _customer.Surname);
            // The search is reset before the customer's address is filled in, so no earlier
            // criteria mix with it.
            aggregateSearchPanel.ResetSearchPanel();
            aggregateSearchPanel.FillCustomerAddress(_customer);
        }

        private void aggregateSearchPanel_SearchResultReturn(DataSet resultDataSet, AggregateGenericAssetInfo searchInfo)
        {
            // Only the first table of the result set is shown.
            assetGridControl.DataSource = resultDataSet.Tables[0];
            assetGridView.BestFitColumns();
            // Called directly so that the selection and the requests follow the new rows even when
            // the focused row handle does not change.
            SelectAsset();
        }

        private void SelectAsset()
        {
            var row = assetGridView.GetDataRow(assetGridView.FocusedRowHandle);
            // No focused row, or a row with no unique ID, clears the selection and the requests
            // grid.
            if (row == null || row.IsNull(AggregateGenericAssetInfo.UNIQUE_ID_FIELD))
            {
                _selectedAsset = null;
                assetCustomerRequestsUserControl.ClearDrillDownGridControl();
            }
            else
            {
                // The asset is looked up by the category and unique ID taken from the row's
                // fields.
                _selectedAsset = MyWorkUtility.GetWorkManagementAsset(_unitOfWork, Convert.ToString(row[AggregateGenericAssetInfo.ASSET_CATEGORY_FIELD]),
                    MDUtilities.ConvertToInt32(row[AggregateGenericAssetInfo.UNIQUE_ID_FIELD]));
                assetCustomerRequestsUserControl.LoadWorkManagmenetProcessesByAsset(_selectedAsset);
            }
            newCustomerRequestButton.Enabled = _selectedAsset != null;
        }

        private void newCustomerRequestButton_Click(object sender, EventArgs e)
        {
            if (_selectedAsset == null) return;
            // A fresh UnitOfWork keeps the unsaved request out of this control's session. The
            // asset and the customer are loaded into it by Oid, because XPO objects cannot be
            // linked across sessions.
            var unitOfWork = new UnitOfWork();
            var customerRequest = new CustomerRequest(unitOfWork);
            customerRequest.Assets.Add(unitOfWork.GetObjectByKey<WorkManagementAsset>(_selectedAsset.Oid));
            if (_customer != null)
            {
                // The served customer, if there is one, becomes the request's contact through a
                // notification.
                customerRequest.Notifications.Add(new CustomerNotification(unitOfWork) { Customer = unitOfWork.GetObjectByKey<Customer>(_customer.Oid) });
            }
            var form = new CustomerRequestDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator, customerRequest, _databaseService, _variableManagerService);
            // When the detail form closes, the asset's request collection is reloaded and the
            // requests grid is refreshed, so a saved request appears.
            form.Closed += (s, args) =>
            {
                _selectedAsset.CustomerRequests.Reload();
                assetCustomerRequestsUserControl.LoadWorkManagmenetProcessesByAsset(_selectedAsset);
            };
            UIHelper.ShowInParentCentre(form, ParentForm);
        }
    }
}
