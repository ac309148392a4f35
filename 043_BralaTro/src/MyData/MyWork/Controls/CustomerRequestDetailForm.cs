/*
 * Defines a dialog for viewing or editing one customer request inside a single docked
 * CustomerRequestDetailUserControl. The public constructor builds the layout, takes the title from
 * the terminology provider, makes the control read-only when the current user lacks Modify rights,
 * and passes the five services on to it. The internal constructors chain to it, open their own
 * UnitOfWork, and settle which request object the control edits before handing it over with
 * AssignCustomerRequest. At design time the services and data are not wired.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using MyData.Components.Control;
using MyData.MyWork.Terminology;

using MyData.MyWork.Entity.XPO;
using Cysalix.Data.Database;
using MyData.Components.ApplicationCustomization;
using DevExpress.Xpo;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.Search;
using MyData.Components.GIS;
using MyData.Util;


namespace MyData.MyWork.Controls
{
    public class CustomerRequestDetailForm : MyDataBaseForm
    {
        /// <summary>
        /// Created only by the internal constructors; the public constructor leaves it null, and no
        /// request is assigned then.
        /// </summary>
        private readonly UnitOfWork _unitOfWork;
        private readonly CustomerRequest _currentCustomerRequest;
        private System.ComponentModel.IContainer components;
        private CustomerRequestDetailUserControl customerRequestDetailUserControl;

        /// <summary>
        /// Base of the constructor chain, reached through this().
        /// </summary>
        protected CustomerRequestDetailForm()
        {
        }

        public CustomerRequestDetailForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, IDatabaseService databaseService, IVariableManagerService variableManagerService)
            : this()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so it replaces the fixed "Customer Request" title
            // set there.
            this.Text = SMPTerminologyProvider.TerminologySource.CustomerRequest;
            if (!UIHelper.IsDesignTime(this))
            {
                AccessControlManager accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
                // If the access control component is not registered, no read-only restriction is
                // applied. Users lacking Modify permission get a read-only editor.
                if(accessControlManager  != null && !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", ApplicationIdentities.CustomerRequestDescriptor.Identifier, AccessRight.Modify))
                {
                    customerRequestDetailUserControl.SetReadOnly();
                }
                // Services are set after SetReadOnly; the internal constructors assign the request
                // only after all of this has run.
                customerRequestDetailUserControl.AssetRegisterService = assetRegisterService;
                customerRequestDetailUserControl.AssetSearchService = assetSearchService;
                customerRequestDetailUserControl.GisProductLocator = gisProductLocator;
                customerRequestDetailUserControl.DatabaseService = databaseService;
                customerRequestDetailUserControl.VariableManagerService = variableManagerService;
            }
        }

        /// <summary>
        /// A null request yields a new one in this form's unit; an unsaved request is used as given
        /// and stays in its own session; a saved request is loaded again by Oid into this form's
        /// unit, so edits touch that copy and not the caller's instance.
        /// </summary>
        internal CustomerRequestDetailForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, CustomerRequest customerRequest, IDatabaseService databaseService, IVariableManagerService variableManagerService)
            : this(assetRegisterService, assetSearchService, gisProductLocator, databaseService, variableManagerService)
        {
            _unitOfWork = new UnitOfWork();

            if (customerRequest == null)
            {
                _currentCustomerRequest = new CustomerRequest(_unitOfWork);
            }
            else if (customerRequest.Session.IsNewObject(customerRequest))
            {
                _currentCustomerRequest = customerRequest;

            }
            else if (!customerRequest.Session.IsNewObject(customerRequest))
            {
                _currentCustomerRequest = _unitOfWork.GetObjectByKey<CustomerRequest>(customerRequest.Oid);
            }

            if (!UIHelper.IsDesignTime(this))
            {
                customerRequestDetailUserControl.AssignCustomerRequest(_currentCustomerRequest);
            }
        }

        /// <summary>
        /// Opens a new request already linked to the given asset.
        /// </summary>
        internal CustomerRequestDetailForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, WorkManagementAsset relatedAsset, IDatabaseService databaseService, IVariableManagerService variableManagerService)
            : this(assetRegisterService, assetSearchService, gisProductLocator, databaseService, variableManagerService)
        {
            _unitOfWork = new UnitOfWork();
            _currentCustomerRequest = new CustomerRequest(_unitOfWork);
            // The asset is reloaded by Oid into the same unit as the new request, so both objects
            // share one session.
            WorkManagementAsset asset = _unitOfWork.GetObjectByKey<WorkManagementAsset>(relatedAsset.Oid);
            _currentCustomerRequest.Assets.Add(asset);

            if (!UIHelper.IsDesignTime(this))
            {
                customerRequestDetailUserControl.AssignCustomerRequest(_currentCustomerRequest);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The control fills the client area, leaving the 647x725 client size to it; Dock overrides
        /// the set location and size.
        /// </summary>
        private void InitializeComponent()
        {
            customerRequestDetailUserControl = new CustomerRequestDetailUserControl();
            this.SuspendLayout();
            // 
            // customerRequestDetailUserControl
            // 
            customerRequestDetailUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerRequestDetailUserControl.Location = new System.Drawing.Point(0, 0);
            this.customerRequestDetailUserControl.Name = "customerRequestDetailUserControl";
            this.customerRequestDetailUserControl.Size = new System.Drawing.Size(647, 680);
            this.customerRequestDetailUserControl.TabIndex = 0;
                
            // 
            // CustomerRequestDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 725);
            this.Controls.Add(customerRequestDetailUserControl);
            this.Name = "CustomerRequestDetailForm";
            this.Text = "Customer Request";
            this.ResumeLayout(false);
        }
    }
}
