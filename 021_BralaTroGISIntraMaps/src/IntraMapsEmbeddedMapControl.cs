/*
 * A DevExpress user control that hosts the browser-based map control above two buttons, Retrieve
 * Asset Details and Refresh. The host calls InitializeMap or SelectAsset, which store the
 * connection settings (application URL, project, module) and the current layer and asset ids.
 * Depending on the map control's ReadyState, SelectAsset either selects the feature directly or
 * calls Init, and the ready handler then applies the stored selection. IsAssetSelected is shared
 * between SelectAsset, the ready handler and Refresh, and decides whether the ready handler
 * selects again. Map selections update the stored ids, and the Retrieve Asset Details button
 * passes them out through reverseLinkeEventFired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using log4net;
using MyData.Util;

namespace MyData.GIS.IntraMaps
{
    public class IntraMapsEmbeddedMapControl : XtraUserControl
    {
        /// <summary>
        /// Raised only by ReverseLinkBtn_Click, with the current layer and asset ids; it is checked
        /// for null first, so having no subscriber is allowed.
        /// </summary>
        public ReverseLinkEventHandler reverseLinkeEventFired;

        private IContainer components;
        private DMS.IntraMaps.MapControl MapControl;
        ///<summary>
        /// Logger
        ///</summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(IntraMapsEmbeddedMapControl));
        /// <summary>
        /// Current layer and asset pair, written by SelectAsset and MapControl_SelectionChanged and
        /// read by the ready handler, Refresh and the reverse link button.
        /// </summary>
        private string currentLayerId;
        private string currentAssetId;
        /// <summary>
        /// Connection settings copied from a product instance; Refresh calls Init again only when
        /// all three are non-empty.
        /// </summary>
        private string applicationUrl;
        private string projectName;
        private string moduleName;

        /* If the asset has been specifically selected it is set to true
         * else a selection is being persisted across recordpages so optimize the call by not calling select*/
        private bool IsAssetSelected;

        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton simpleButtonRefresh;
        private LayoutControl layoutControl1;
        private SimpleButton ReverseLinkBtn;
        private LayoutControlItem layoutControlItem5;

        public IntraMapsEmbeddedMapControl()
        {
            InitializeComponent();
            // Both buttons stay disabled until a map is initialized or an asset is selected.
            this.simpleButtonRefresh.Enabled = false;
            this.ReverseLinkBtn.Enabled = false;
            MapControl.ScriptErrorsSuppressed = Util.MDConstants.EnableScriptErrorsSuppressed;
            this.MapControl.OnMapLoaded += MapControl_OnMapLoaded;
            this.MapControl.OnMapControlReady += MapControl_OnMapControlReady;
         
        }

        /// <summary>
        /// When SelectAsset has already selected the feature directly, IsAssetSelected is true and
        /// nothing more is done. Otherwise the selection stored before Init is applied now that the
        /// map is ready.
        /// </summary>
        void MapControl_OnMapControlReady()
        {
            if(IsAssetSelected)
            {
                return;
            }

            if (!string.IsNullOrEmpty(this.currentLayerId) && !string.IsNullOrEmpty(this.currentAssetId))
            {
                MapControl.Select(this.currentLayerId, this.currentAssetId);
            }
           
        }

        void MapControl_OnMapLoaded()
        {
            MapControl.ShowToolbar();
            MapControl.ShowSelectionLayerControl();

            // Unsubscribing makes the toolbar and selection layer control appear only on the first
            // load, not after each later Init.
            MapControl.OnMapLoaded -= MapControl_OnMapLoaded;


        }

        void MapControl_OnLayersLoaded()
        {

        }

        /// <summary>
        /// Returns early when the pair matches the stored one, so a second call with ("L1", "42")
        /// does nothing. If either id is null or empty, the map is not touched, but the ids are
        /// still stored at the end.
        /// </summary>
        internal void SelectAsset(string layerID, string assetID, IntraMapsEmbeddedProductInstance productInstance = null)
        {
       
            if(this.currentAssetId == assetID && this.currentLayerId == layerID)
            {
                return;
            }

            if (!string.IsNullOrEmpty(layerID) && !string.IsNullOrEmpty(assetID))
            {
                try
                {
                    logger.Debug(string.Format("Attemping to initialize map with feature selected having layerID = {0} and AssetID ={1}.", layerID, assetID));
                    if (productInstance != null)
                    {
                        this.applicationUrl = productInstance.ApplicationUrl;
                        this.projectName = productInstance.ProjectName;
                        this.moduleName = productInstance.ModuleName;
                    }
                    this.ReverseLinkBtn.Enabled = true;
                    this.simpleButtonRefresh.Enabled = true;
                    this.currentAssetId = assetID;
                    this.currentLayerId = layerID;

                    // Interactive and Complete select at once and mark the asset as selected.
                    // Uninitialized calls Init and leaves the selection to the ready handler.
                    // Loading has no case, so only the ids are stored.
                    switch (this.MapControl.ReadyState)
                    {

                        case WebBrowserReadyState.Interactive:
                            {
                                MapControl.Select(this.currentLayerId, this.currentAssetId);
                                IsAssetSelected = true;
                            }
                            break;



                        case WebBrowserReadyState.Complete:
                            {
                                MapControl.Select(this.currentLayerId, this.currentAssetId);
                                IsAssetSelected = true;
                            }
                            break;

                        case WebBrowserReadyState.Uninitialized:
                            {
                                MapControl.Init(this.applicationUrl, this.projectName, this.moduleName);
                                IsAssetSelected = false;
                            }
                            break;



                    }
                }
                catch (UriFormatException uriFormatException)
                {
                    logger.Error(string.Format("Uri format exception.{0}{1}", Environment.NewLine, uriFormatException));
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message);
                }
            }

            // The ids are stored even when an id was empty or an exception was logged, so
            // repeating the same call returns at the top check.
            this.currentLayerId = layerID;
            this.currentAssetId = assetID;
        }

        /// <summary>
        /// If any setting or id is missing, the map is only refreshed. Otherwise Init runs again
        /// and IsAssetSelected is cleared, so the ready handler selects the current asset once
        /// more.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.applicationUrl) || string.IsNullOrEmpty(this.projectName) || string.IsNullOrEmpty(this.moduleName)
                || string.IsNullOrEmpty(this.currentLayerId) || string.IsNullOrEmpty(this.currentAssetId))
            {
                MapControl.RefreshMap();
                return;
            }
            try
            {
                MapControl.Init(this.applicationUrl, this.projectName, this.moduleName);
                this.IsAssetSelected = false;
                this.ReverseLinkBtn.Enabled = true;
            }
            catch (Exception ex)
            {
              logger.Error(ex);
            }
        }


        /// <summary>
        /// Returns without changing anything if any of the three settings is empty. Refresh is
        /// enabled only after Init returns without throwing. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        internal void InitializeMap(IntraMapsEmbeddedProductInstance productInstance)
        {
            if (string.IsNullOrEmpty(productInstance.ApplicationUrl) || string.IsNullOrEmpty(productInstance.ProjectName)
                || string.IsNullOrEmpty(productInstance.ModuleName))
            {
                return;
            }

            this.applicationUrl = productInstance.ApplicationUrl;
            this.projectName = productInstance.ProjectName;
            this.moduleName = productInstance.ModuleName;

            try
            {
                MapControl.Init(this.applicationUrl, this.projectName, this.moduleName);
                this.simpleButtonRefresh.Enabled = true;
            }
            catch (UriFormatException uriFormatException)
            {
                logger.Error(string.Format("Uri format exception.{0}{1}", Environment.NewLine, uriFormatException));
            }
            catch (Exception ex)
            {
                logger.Debug(ex.Message);
            }
        }

        /// <summary>
        /// A selection with an empty asset id is ignored, so the last non-empty selection is kept
        /// for the reverse link.
        /// </summary>
        private void MapControl_SelectionChanged(string layer, string assetId)
        {
            if (!string.IsNullOrEmpty(assetId))
            {
                this.currentLayerId = layer;
                this.currentAssetId = assetId;
                this.ReverseLinkBtn.Enabled = true;
            }
        }

        private void ReverseLinkBtn_Click(object sender, EventArgs e)
        {          

            // Needs a subscriber and a non-empty layer id; the asset id is not checked here.
            if(this.reverseLinkeEventFired != null && !string.IsNullOrEmpty(this.currentLayerId))
            {
                this.reverseLinkeEventFired(this, new ReverseLinkEventHandlerArgs(this.currentLayerId, this.currentAssetId));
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MapControl = new DMS.IntraMaps.MapControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ReverseLinkBtn = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // MapControl
            // 
            this.MapControl.DocumentLoaded = false;
            this.MapControl.IsWebBrowserContextMenuEnabled = false;
            this.MapControl.Location = new System.Drawing.Point(7, 7);
            this.MapControl.Module = null;
            this.MapControl.Name = "MapControl";
            this.MapControl.Project = null;
            this.MapControl.SelectedLayer = null;
            this.MapControl.SelectedMapKey = null;
            this.MapControl.Size = new System.Drawing.Size(731, 453);
            this.MapControl.TabIndex = 6;
            this.MapControl.ToolbarXml = "XML/MapControlToolbar.xml";
            this.MapControl.SelectionChanged += new DMS.IntraMaps.SelectionChangedEventHandler(this.MapControl_SelectionChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(745, 493);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.MapControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(735, 457);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(121, 457);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(557, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonRefresh;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(678, 457);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(57, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Location = new System.Drawing.Point(685, 464);
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Size = new System.Drawing.Size(53, 22);
            this.simpleButtonRefresh.TabIndex = 10;
            this.simpleButtonRefresh.Text = "Refresh";
            this.simpleButtonRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.ReverseLinkBtn);
            this.layoutControl1.Controls.Add(this.MapControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(927, 245, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(745, 493);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ReverseLinkBtn
            // 
            this.ReverseLinkBtn.Location = new System.Drawing.Point(7, 464);
            this.ReverseLinkBtn.Name = "ReverseLinkBtn";
            this.ReverseLinkBtn.Size = new System.Drawing.Size(117, 22);
            this.ReverseLinkBtn.TabIndex = 9;
            this.ReverseLinkBtn.Text = "Retrieve Asset Details";
            this.ReverseLinkBtn.Click += new System.EventHandler(this.ReverseLinkBtn_Click);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ReverseLinkBtn;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 457);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // IntraMapsEmbeddedMapControl
            //             
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.layoutControl1);
            this.Name = "IntraMapsEmbeddedMapControl";
            this.Size = new System.Drawing.Size(745, 493);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

      

    }
}
