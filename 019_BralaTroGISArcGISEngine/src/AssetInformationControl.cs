/*
 * Shows the asset selected in the GIS map as a seven-row label and value table in a read-only
 * grid, with a button that asks listeners to jump to that asset. SetAssetInformation writes
 * incoming fields into the kept row references, or resets them to "N/A" for an empty dictionary,
 * and passes the category, name and ID on to SetButtonText. SetButtonText stores those as the
 * reverse-link values and words the button caption according to jumpButtonEnabled. Only
 * EnableReverseLinkButton and DisableReverseLinkButton change that flag. A click raises
 * ReverseLinkeButtonClicked with the stored category and ID.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace MyData.GIS.ArcGISEngine
{
    /// <summary>
    /// Displays asset information on a mapped asset which has been selected using the Asset
    /// Information widget.
    /// </summary>
    public partial class AssetInformationControl : UserControl
    {
        
        #region Private Members

        /// <summary>
        /// This flag alone decides the button's enabled state. The EnabledChanged handler copies it
        /// back onto the button, so setting btnJumpToAsset.Enabled directly elsewhere is undone.
        /// </summary>
        bool                    jumpButtonEnabled;
        DataTable assetInformationTable;
        /// <summary>
        /// Each DataRow field refers to a row already added to assetInformationTable. Writing its
        /// AssetInfo cell therefore updates the bound grid without searching the table.
        /// </summary>
        private DataRow lblValueCategory;
        private DataRow lblValueID;
        private DataRow lblValueLocality;
        private DataRow lblValueName;
        private DataRow lblValueSegment;
        private DataRow lblValueSuburb;
        private DataRow lblValueZone;
        /// <summary>
        /// SetButtonText sets these, and an empty selection resets them to null. The click handler
        /// reads only the category and ID.
        /// </summary>
        string reverseLinkAssetCategory;
        string reverseLinkAssetID;
        string reverseLinkAssetName;
        #endregion

        public ReverseLinkEventHandler ReverseLinkeButtonClicked;

        #region Initialise

        public AssetInformationControl()
        {
            // InitializeComponent must run first because SetupGridControl binds to
            // gridControlAssetInfo, which InitializeComponent creates.
            InitializeComponent();
            SetupGridControl();
            // The control starts in the disabled "Currently Viewing" mode until a host calls
            // EnableReverseLinkButton.
            DisableReverseLinkButton();
        }

        private void SetupGridControl()
        {
            
            // The order of rows added here is the display order: Category, Name, ID, Segment,
            // Suburb, Locality, Zone.
            assetInformationTable = new DataTable();

            assetInformationTable.Columns.Add("InformationType", typeof(string));
            assetInformationTable.Columns.Add("AssetInfo", typeof(string));

            lblValueCategory = assetInformationTable.NewRow();
            lblValueCategory["InformationType"] = "Category:";
            lblValueCategory["AssetInfo"] = "N/A";
            assetInformationTable.Rows.Add(lblValueCategory);

            lblValueName = assetInformationTable.NewRow();
            lblValueName["InformationType"] = "Name:";
            lblValueName["AssetInfo"] = "N/A";
            assetInformationTable.Rows.Add(lblValueName);

            lblValueID = assetInformationTable.NewRow();
            lblValueID["InformationType"] = "ID:";
            lblValueID["AssetInfo"] = "N/A";
            assetInformationTable.Rows.Add(lblValueID);

            lblValueSegment = assetInformationTable.NewRow();
            lblValueSegment["InformationType"] = "Segment:";
            lblValueSegment["AssetInfo"] = "N/A";
            assetInformationTable.Rows.Add(lblValueSegment);

            lblValueSuburb = assetInformationTable.NewRow();
            lblValueSuburb["InformationType"] = "Suburb:";
            lblValueSuburb["AssetInfo"] = "N/A";
            assetInformationTable.Rows.Add(lblValueSuburb);

            lblValueLocality = assetInformationTable.NewRow();
            lblValueLocality["InformationType"] = "Locality:";
            lblValueLocality["AssetInfo"] = "N/A";
            assetInformationTable.Rows.Add(lblValueLocality);

            lblValueZone = assetInformationTable.NewRow();
            lblValueZone["InformationType"] = "Zone:";
            lblValueZone["AssetInfo"] = "N/A";
            assetInformationTable.Rows.Add(lblValueZone);

            gridControlAssetInfo.DataSource = assetInformationTable;
        }

        /// <summary>
        /// A non-empty dictionary must hold all seven keys (assetClass, assetName, assetID,
        /// segmentID, suburb, locality and zone), because the Dictionary indexer throws
        /// KeyNotFoundException for a missing one.
        /// </summary>
        public void SetAssetInformation(Dictionary<string, string> fields)
        {
            // Pairing BeginUpdate with the EndUpdate at the end batches the seven cell writes into
            // one grid update.
            gridControlAssetInfo.BeginUpdate();

            if (fields.Count == 0)
            {
                lblValueCategory["AssetInfo"] = "N/A";
                lblValueName["AssetInfo"] = "N/A";
                lblValueID["AssetInfo"] = "N/A";
                lblValueSegment["AssetInfo"] = "N/A";
                lblValueSuburb["AssetInfo"] = "N/A";
                lblValueLocality["AssetInfo"] = "N/A";
                lblValueZone["AssetInfo"] = "N/A";
                // These are set to null rather than "N/A", so the click handler raises nothing
                // while no asset is selected.
                reverseLinkAssetCategory = null;
                reverseLinkAssetID = null;
                reverseLinkAssetName = null;
                ClearButtonText();
            }
            else
            {
                lblValueCategory["AssetInfo"] = fields["assetClass"];
                lblValueName["AssetInfo"] = fields["assetName"];
                lblValueID["AssetInfo"] = fields["assetID"];
                lblValueSegment["AssetInfo"] = fields["segmentID"];
                lblValueSuburb["AssetInfo"] = fields["suburb"];
                lblValueLocality["AssetInfo"] = fields["locality"];
                lblValueZone["AssetInfo"] = fields["zone"];

                // The caption in disabled mode reads the rows just written, so it shows the same
                // name and ID passed here.
                SetButtonText(fields["assetClass"], fields["assetName"], fields["assetID"]);
            }

            gridControlAssetInfo.RefreshDataSource();
            gridControlAssetInfo.EndUpdate();
        }
        #endregion

        #region Private Methods

        internal void EnableReverseLinkButton()
        {
            jumpButtonEnabled = true;
            btnJumpToAsset.Enabled = true;
        }

        /// <summary>
        /// Sets the text of the jump button based on the assets the user has selected in the map
        /// </summary>
        /// <param name="AssetCategoryName">Selected asset's category</param>
        /// <param name="AssetName">Selected asset's name</param>
        /// <param name="assetvalue">Selected asset's ID</param>
        internal void SetButtonText(string AssetCategoryName, string AssetName, string assetvalue)
        {
            // An empty category or ID replaces all three stored values with "N/A", even a
            // non-empty name. Unlike the null reset, this still lets a click raise the event,
            // carrying "N/A" values.
            if (string.IsNullOrEmpty(AssetCategoryName) || string.IsNullOrEmpty(assetvalue))
            {
                this.reverseLinkAssetID = "N/A";
                this.reverseLinkAssetName = "N/A";
                this.reverseLinkAssetCategory = "N/A";
            }
            else
            {
                this.reverseLinkAssetID = assetvalue;
                this.reverseLinkAssetName = AssetName;
                this.reverseLinkAssetCategory = AssetCategoryName;                
            }

            if (jumpButtonEnabled)
            {
                btnJumpToAsset.Enabled = true;
                // For example, the name "Pump 7" and the ID "A12" give "Jump To Asset Pump 7"
                // above "[A12]".
                this.btnJumpToAsset.Text = "Jump To Asset " + reverseLinkAssetName  + Environment.NewLine + "[" + reverseLinkAssetID + "]";
            }
            else
            {
                btnJumpToAsset.Enabled = false;
                // This branch reads the grid rows rather than the stored link values, so it shows
                // what SetAssetInformation last wrote there.
                this.btnJumpToAsset.Text = "Currently Viewing Asset " + lblValueName["AssetInfo"] + Environment.NewLine + "[" + lblValueID["AssetInfo"] + "]";
            }
           
        }

        void btnJumpToAsset_Click(object sender, EventArgs e)
        {
            // Both link values are null until SetButtonText runs and again after an empty
            // selection, so clicks then raise nothing.
            if (ReverseLinkeButtonClicked != null && reverseLinkAssetCategory != null && reverseLinkAssetID != null )
            {
                // Listeners receive the category and the ID. The name is used only in the caption.
                ReverseLinkeButtonClicked(this, new ReverseLinkEventHandlerArgs(reverseLinkAssetCategory, reverseLinkAssetID));
            }
        }

        internal void DisableReverseLinkButton()
        {
            jumpButtonEnabled = false;
            btnJumpToAsset.Enabled = false;

        }

        /// <summary>
        /// Only the caption changes here; the enabled state and the stored link values stay as they
        /// are.
        /// </summary>
        internal void ClearButtonText()
        {
            this.btnJumpToAsset.Text = "No Asset(s) Currently" + Environment.NewLine + "Selected Within GIS Map";
        }
        #endregion

        #region Event Handlers
        #endregion

        private void grpGISAssetInformation_Paint(object sender, PaintEventArgs e)
        {

        }

        private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
            
            // Cancelling every editor request keeps all cells read-only, while rows can still be
            // focused.
            e.Cancel = true;
        }

        private void btnJumpToAsset_EnabledChanged(object sender, EventArgs e)
        {
            // This puts the button back to jumpButtonEnabled. The assignment raises this event
            // again only if the value changed, and on that second pass the value already matches,
            // so it settles.
            btnJumpToAsset.Enabled = jumpButtonEnabled;
        }
    }
}
