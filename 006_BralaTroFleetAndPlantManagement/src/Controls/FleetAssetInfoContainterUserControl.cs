/*
 * Shows read-only details of one fleet asset, chosen through an asset selector, and lets the user
 * change its availability status. When the selector reports a selection or removal, AssignAsset
 * stores the category and ID, reads the matching row from the database and hands it to
 * RefreshAssetInfo, which copies each column into its editor; only then are this control's own
 * events raised. Setting the status editor's value recolours it by status text. Load restores a
 * saved layout and saves it again on every layout change. The service setters, above all
 * DatabaseService, must be called before an asset of the supported category is assigned.
 */
namespace MyData.FleetAndPlantManagement.Controls
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Cysalix.Controls.Utilities;
    using Cysalix.Data.Database;
    using Components.AssetRegister.Data.Metadata;
    using Components.FieldTracker;
    using Components.GIS;
    using Components.Layout;
    using Components.Search;
    using Components.Services;
    using static Data.MDDataTableHelper;
    using log4net;
    using Util;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout.Utils;
    using System.Text;
    using System.Drawing;

    /// <summary>
    /// Fleet Asset Info Container UserControl
    /// </summary>
    public partial class FleetAssetInfoContainterUserControl : XtraUserControl, IAssetInfoContainer
    {
        #region Constants

        /// <summary>
        /// Column names used both to build the SELECT and to read the returned row; the status name
        /// is also passed to the update dialog.
        /// </summary>
        private const string FIELD_AVAILABILITY_STATUS = "availabilityStatus";
        private const string FIELD_MAKE = "make";
        private const string FIELD_MODEL = "model";

        #endregion

        #region Private Variables

        /// <summary>
        /// One logger shared by all instances, used for unsupported categories and assets not
        /// found.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(FleetAssetInfoContainterUserControl));

        /// <summary>
        /// Created in the constructor and never reassigned, so the null check in Load always passes
        /// for it.
        /// </summary>
        private readonly LayoutControlLayoutManager layoutControlLayoutManager;
      
        private FleetAndPlantManager fleetAndPlantManager;
        private string assetCategory;

        /// <summary>
        /// Holds -1 after the selector removes its asset.
        /// </summary>
        private int uniqueID;
        private DataRow currentAssetDataRow;
        /// <summary>
        /// Filled only when the FleetAndPlantManager property first resolves the manager; the
        /// Update button relies on Load having done that.
        /// </summary>
        private IAssetCategoryMetadata fleetMetaData;
        private IDatabaseService _databaseService;
        private Color originalBackColor;

        #endregion
           
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public FleetAssetInfoContainterUserControl()
        {
            // The selector is created here, so handlers can only be attached after this call.
            InitializeComponent();

            // Attach event handler
            selectAssetButtonEdit.AssetSelected += selectAssetButtonEdit_AssetSelected;
            selectAssetButtonEdit.AssetRemoved += selectAssetButtonEdit_AssetRemoved;

            // Init the layout manager
            this.layoutControlLayoutManager = new LayoutControlLayoutManager();

        }

        #endregion

        #region ctrl Properties

        private FleetAndPlantManager FleetAndPlantManager
        {
            get
            {
                if (!UIHelper.IsDesignTime(this) && this.fleetAndPlantManager == null)
                {
                    // Resolved lazily from the shared toolkit and cached; at design time the field
                    // stays null and the property returns null.
                    this.fleetAndPlantManager = AppToolKit.GetInstance().GetComponent("MyData.FleetAndPlantManagement.FleetAndPlantManager"
                        ) as FleetAndPlantManager;

                    // Runs on a freshly found manager, so a failed cast would make this line
                    // throw.
                    fleetMetaData = fleetAndPlantManager.MetaData;
                }
                return this.fleetAndPlantManager;
            }
           
        }

        /// <summary>
        /// Setting The Asset Register Service
        /// </summary>
        public IAssetRegisterService AssetRegisterService
        {
            set
            {
                // Forwarded straight to the selector; this control keeps no copy.
                selectAssetButtonEdit.AssetRegisterService = value;
            }
        }

        /// <summary>
        /// Setting The Asset Search Service
        /// </summary>
        public IAssetSearchService AssetSearchService
        {
            set { selectAssetButtonEdit.AssetSearchService = value; }
        }

        /// <summary>
        /// Setting The Asset GIS Product Locator
        /// </summary>
        public IGisProductLocator GisProductLocator
        {
            set { selectAssetButtonEdit.GisProductLocator = value; }
        }

        /// <summary>
        /// Setting Database Service
        /// </summary>
        public IDatabaseService DatabaseService
        {
            // The only service this control uses itself, for the query in AssignAsset.
            set { _databaseService = value; }
        }

        #endregion

        #region Events

        // Raises when the go to asset button is clicked
        public event AssetSelectedHandler GoToAssetClicked;

        // Raise when an asset is been successfully assigned to the UI control
        public event AssetSelectedHandler AssetSelected;

        // Raise when the asset is been removed from the UI control
        public event AssetRemovedHandler AssetRemoved;

        /// <summary>
        /// Selecting An "Cysalix" Asset
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="uniqueID"></param>
        private void selectAssetButtonEdit_AssetSelected(string assetCategory, int uniqueID)
        {
            // Assigned before the event is raised so subscribers reading AssetCategory and
            // AssetUniqueID see the new asset.
            AssignAsset(assetCategory, uniqueID);

            // Raise the asset selected event
            if (AssetSelected != null)
            {
                AssetSelected(assetCategory, uniqueID);
            }
        }

        /// <summary>
        /// Removing An "Cysalix" Asset
        /// </summary>
        private void selectAssetButtonEdit_AssetRemoved()
        {
            // A null category takes the early branch in AssignAsset, which clears every editor.
            AssignAsset(null, -1);

            // Raise the asset removed event
            if (AssetRemoved != null)
            {
                AssetRemoved();
            }
        }

        private void goToAssetButton_Click(object sender, EventArgs e)
        {
            if (GoToAssetClicked != null)
            {
                // Sends the stored category and ID, so after a removal this is null and -1.
                GoToAssetClicked(this.assetCategory, uniqueID);
            }
        }
        #endregion
        
        #region IAssetInfoContainer Members

        /// <summary>
        /// The UI control
        /// </summary>
        public UserControl AssetInfoUserControl
        {
            // The container exposes itself as its own UI.
            get { return this; }
        }

        /// <summary>
        /// The asset category of the current asset
        /// </summary>
        public string AssetCategory
        {
            get { return this.assetCategory; }
        }

        /// <summary>
        /// The unique ID of the current asset
        /// </summary>
        public int AssetUniqueID
        {
            get { return this.uniqueID; }
        }

        /// <summary>
        /// Assigning The Current Asset With New Value(s)
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="uniqueID"></param>
        public void AssignAsset(string assetCategory, int uniqueID)
        {
            // Preset Fields
            this.assetCategory = assetCategory;
            // Stored before validation, so an unsupported category is still reported by
            // AssetCategory and passed by Go To.
            this.uniqueID = uniqueID;

            // To check whether ctrl supports assetCategory or not
            if ((String.IsNullOrEmpty(assetCategory)) ||
                (assetCategory != FleetAndPlantManager.MetaData.Identifier))
            {
                // Empty or foreign categories blank the editors without touching the database.
                this.currentAssetDataRow = null;
                this.RefreshAssetInfo();
              
                if (assetCategory != FleetAndPlantManager.MetaData.Identifier)
                {
                    // Also logged for a null category, since null never equals the identifier.
                    logger.Warn("This control does not support asset category " + assetCategory);
                }

                return;
            }

            // Reached only when the category equals the manager's identifier, so the FROM target
            // is that identifier. For ID 42 the text ends "From <identifier> Where uniqueID = 42".
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.Append("Select ");
            sqlStatement.Append("[").Append("uniqueID").Append("],");
            sqlStatement.Append("[").Append("assetID").Append("],");
            sqlStatement.Append("[").Append("assetName").Append("],");
            sqlStatement.Append("[").Append("zone").Append("],");
            sqlStatement.Append("[").Append("segmentID").Append("],");
            sqlStatement.Append("[").Append(FIELD_MAKE).Append("],");
            sqlStatement.Append("[").Append(FIELD_MODEL).Append("],");
            sqlStatement.Append("[").Append(FIELD_AVAILABILITY_STATUS).Append("]");
                
            // Values are formatted into the text, not passed as parameters.
            sqlStatement.AppendFormat(" From {0} ", assetCategory);
            sqlStatement.AppendFormat("Where {0} = {1}", "uniqueID", uniqueID);

            // Creating the Data table to store the associated asset
            DataTable dataTable = new DataTable(FleetAndPlantManager.MetaData.DataMetadata.TableName);
            // Throws if DatabaseService was never set.
            using (var connection = _databaseService.CreateConnection())
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sqlStatement.ToString();
                    // The adapter reuses the open command; Fill loads the result into the table
                    // named after the metadata's table name.
                    var apater = _databaseService.CreateDataAdapter();
                    apater.SelectCommand = command;
                    apater.Fill(dataTable);
                }
            }

            // Associating the row of the asset
            if (dataTable.Rows.Count == 1)
            {
                // Reached only when exactly one row came back; zero or several rows go to the else
                // branch.
                DefaultCreator.Instance.CreateDataTableHelper(dataTable, _databaseService);
                // The row is kept so RefreshAssetInfo can read its columns by name.
                this.currentAssetDataRow = dataTable.Rows[0];
                this.RefreshAssetInfo();
            }
            else
            {
                // Only the row is cleared here; the editors keep whatever RefreshAssetInfo last
                // wrote.
                this.currentAssetDataRow = null;
                logger.Warn("The asset " + uniqueID + " is not existed in the database");
            }
           
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Refreshing The UI Control Based On The Current Asset
        /// </summary>
        private void RefreshAssetInfo()
        {
            // A null row means no asset: every editor, including the selector, is emptied.
            if (currentAssetDataRow == null)
            {
                this.selectAssetButtonEdit.EditValue = null;
                this.assignedAssetCategoryTextEdit.EditValue = null;
                this.assetNameTextEdit.EditValue = null;
                this.amenityTextEdit.EditValue = null;
                this.zoneTextEdit.EditValue = null;
                this.makeTextEdit.EditValue = null;
                this.modelTextEdit.EditValue = null;
                this.availabilityStatusTextEdit.EditValue = null;
            }
            else
            {
                // Obtain all fields
                string assetID = MDUtilities.ConvertToString(currentAssetDataRow["assetID"]);
                string assetName = MDUtilities.ConvertToString(currentAssetDataRow["assetName"]);
                string zone = MDUtilities.ConvertToString(currentAssetDataRow["zone"]);
                // The Amenity editor shows the segmentID column.
                string amenity = MDUtilities.ConvertToString(currentAssetDataRow["segmentID"]);
                string make = MDUtilities.ConvertToString(currentAssetDataRow[FIELD_MAKE]);
                string model = MDUtilities.ConvertToString(currentAssetDataRow[FIELD_MODEL]);
                // The status is read as text; its exact spelling picks the colour in
                // availabilityStatusTextEdit_EditValueChanged.
                string availabilityStatus = MDUtilities.ConvertToString(currentAssetDataRow[FIELD_AVAILABILITY_STATUS]);
                

                // Assign the respective fields
                selectAssetButtonEdit.AssignAsset(assetCategory, uniqueID, assetID);
                // The selector is given the category, ID and asset ID, then shows the asset ID as
                // its value.
                this.selectAssetButtonEdit.EditValue = assetID;
                // The category box shows the metadata display name, not a column of the row.
                this.assignedAssetCategoryTextEdit.EditValue = FleetAndPlantManager.MetaData.UIMetadata.DisplayName;
                this.assetNameTextEdit.EditValue = assetName;
                this.amenityTextEdit.EditValue = amenity;
                this.zoneTextEdit.EditValue = zone;
                this.makeTextEdit.EditValue = make;
                this.modelTextEdit.EditValue = model;
                // Setting this raises EditValueChanged, which recolours the status box.
                this.availabilityStatusTextEdit.EditValue = availabilityStatus;
            }
        }

        /// <summary>
        /// Runs once the control is loaded, before any layout is restored.
        /// </summary>
        private void FleetAssetInfoContainterUserControl_Load(object sender, EventArgs e)
        {
            // Captured here so the default status case can go back to the look the editor had when
            // loaded.
            this.originalBackColor = this.availabilityStatusTextEdit.BackColor;

            // Load the layout control if and only if we are not on the design mode and the respective manager is not null
            if ((layoutControlLayoutManager != null) && (this.FleetAndPlantManager != null))
            {
                // Skipped at design time, where FleetAndPlantManager returns null; the layout is
                // keyed by the metadata table name plus this control and its parent form.
                this.layoutControlLayoutManager.LoadLayout(this.fleetAssetInfoLayoutControl, FleetAndPlantManager.MetaData.DataMetadata.TableName,
                             this, ParentForm);

                // Subscribed only after loading, so applying the stored layout does not trigger a
                // save.
                this.fleetAssetInfoLayoutControl.LayoutUpdate += fleetAssetInfoLayoutControl_LayoutUpdate;
            }
        }

        /// <summary>
        /// The layout of the custom fields have been changed, we save this layout to the layout manager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fleetAssetInfoLayoutControl_LayoutUpdate(object sender, EventArgs e)
        {
            // Have to unsubscribe to allow this layout to be loaded down correctly
            this.fleetAssetInfoLayoutControl.LayoutUpdate -= fleetAssetInfoLayoutControl_LayoutUpdate;

            // Removing the handler during the save keeps any LayoutUpdate raised by saving from
            // re-entering this method.
            this.layoutControlLayoutManager.SaveLayout(this.fleetAssetInfoLayoutControl, FleetAndPlantManager.MetaData.DataMetadata.TableName,
                this, ParentForm);

            // Re-attached so later user changes are saved again.
            this.fleetAssetInfoLayoutControl.LayoutUpdate += fleetAssetInfoLayoutControl_LayoutUpdate;
        }
        #endregion

        private void updateStatusButton_Click(object sender, EventArgs e)
        {

            // The dialog is built from the category metadata, current ID and status column name;
            // the using block disposes it after it closes.
            using (FieldValueUpdateForm fieldUpdateForm = new FieldValueUpdateForm(this.fleetMetaData, this.uniqueID, FleetAssetInfoContainterUserControl.FIELD_AVAILABILITY_STATUS))
            {
                // Modal, owned by this control, so the caller waits here until the user closes the
                // dialog.
                DialogResult dialogResult = fieldUpdateForm.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    // Only an OK result changes the box; writing NewValue raises EditValueChanged
                    // and recolours it.
                    this.availabilityStatusTextEdit.EditValue = fieldUpdateForm.NewValue;
                }
                fieldUpdateForm.Close();
            }
        }

        /// <summary>
        /// Maps the status text to a background colour; text matches case-sensitively.
        /// </summary>
        private void availabilityStatusTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A null value becomes a null status, which falls to the default case.
            string status = this.availabilityStatusTextEdit.EditValue == null ? null : this.availabilityStatusTextEdit.Text;

            
            // Reset first because only "Available" sets white text, so white does not stay after a
            // later status change.
            this.availabilityStatusTextEdit.ForeColor = Color.Black;
            switch (status)
            {
                case "Available":
                    this.availabilityStatusTextEdit.BackColor = Color.DarkGreen;
                    this.availabilityStatusTextEdit.ForeColor = Color.White;
                    break; 
     
                case "Available/Open Work Ticket":
                case "Available/Awaiting Parts":
                case "Available/Pending Disposal":
                    this.availabilityStatusTextEdit.BackColor = Color.YellowGreen;
                    break;

                // For example "Waiting For Parts" gives a red background with black text.
                case "Currently Being Repaired":
                case "Waiting For Parts":
                case "Waiting For Outside Vendor":
                    this.availabilityStatusTextEdit.BackColor = Color.Red;
                    break; 

                case "Whereabouts Unknown/Lost":
                    this.availabilityStatusTextEdit.BackColor = Color.Yellow;
                    break; 

                case "Out Of Service":
                    this.availabilityStatusTextEdit.BackColor = Color.Orange;
                    break;

                case "Waiting Delivery":
                    this.availabilityStatusTextEdit.BackColor = Color.Plum;
                    break;

                default:
                    // Any unlisted text, such as an empty or null status, restores the colour
                    // saved in Load.
                    this.availabilityStatusTextEdit.BackColor = this.originalBackColor;
                    break;
            }
        }

        /// <summary>
        /// Removes the selector's Select and Delete buttons and hides the Go To and Update items,
        /// so the user can neither change nor open the asset from here.
        /// </summary>
        internal void SetToReadOnlyMode()
        {
            this.selectAssetButtonEdit.Properties.Buttons.Clear();

            // Hiding the layout items hides their buttons with them; Never keeps them hidden
            // during layout customisation too.
            this.layoutControlItem4.Visibility = LayoutVisibility.Never;
            this.layoutControlItem10.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Only forwards the type to the layout manager; this control keeps no state of its own for
        /// it.
        /// </summary>
        internal void SetLayoutManagerType(LayoutManagerType layoutManagerType)
        {
            this.layoutControlLayoutManager.SetLayoutManagerType(layoutManagerType);
        }
    }
}
