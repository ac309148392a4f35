/*
 * Hosts an embedded web browser that shows the map page, with one button to refresh the map and
 * one to read the selected asset back from it. The host first calls InitializeMap to navigate the
 * browser to the configured application URL, then SelectAsset to pass an asset and layer id into
 * the page's initMapControl script. The control keeps the last ids and the URL, project and module
 * so Refresh can replay the selection. The reverse link calls the page's retrieveAsset script,
 * reads the id and layer from the returned script object and raises reverseLinkeEventFired. Every
 * script call is skipped while the browser has no document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web;
using System.Windows.Forms;
using log4net;
using DevExpress.XtraEditors;


namespace MyData.GIS.IntraMaps8
{
    /// <summary>
    /// COM visibility is needed because the control is the browser's scripting object, which page
    /// script reaches through window.external.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class MapControl : DevExpress.XtraEditors.XtraUserControl
    {
		#region Private Fields

	    private static readonly ILog logger = LogManager.GetLogger(typeof(MapControl));
	    /// <summary>
	    /// Public delegate field that subscribers assign directly; it is invoked only from
	    /// ReverseLinkBtn_Click.
	    /// </summary>
	    public ReverseLinkEventHandler reverseLinkeEventFired;
	    /// <summary>
	    /// The last layer and asset ids, used to skip repeated selections and to replay the
	    /// selection on Refresh.
	    /// </summary>
	    private string currentLayerID;
	    private string currentAssetID;
	    /// <summary>
	    /// The URL is set by InitializeMap and by SelectAsset, while project and module are set
	    /// only by SelectAsset when it receives a product instance.
	    /// </summary>
	    private string applicationURL;
	    private string projectName;
	    private string moduleName;
	    public string _applicationPagePath;
	    private bool IsAssetSelected;

	    private System.ComponentModel.IContainer components;
	    private DevExpress.XtraLayout.LayoutControl layoutControl1;
	    public Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser MapWebBrowser;
	    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
	    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
	    private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
	    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
	    private DevExpress.XtraEditors.SimpleButton ReverseLinkBtn;
	    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Initializer to set some properties for the child web browser control.
        /// </summary>
	    public MapControl()
		{
			this.InitializeComponent();
            this.MapWebBrowser.ScriptErrorsSuppressed = Util.MDConstants.EnableScriptErrorsSuppressed;
			// Lets the page's script call the public members of this control.
			this.MapWebBrowser.ObjectForScripting = this;
		}
		#endregion  Constructor

		#region Internal Functions

	    internal void SelectAsset(string layerID, string assetID, IntraMaps8EmbeddedProductInstance productInstance = null)
	    {
		    // Selecting the same pair again, such as layer "A" and asset "7" twice, returns here
		    // without calling the page script a second time.
		    if (this.currentAssetID == assetID && this.currentLayerID == layerID)
		    {
			    return;
		    }
		    // If either id is empty, no script runs, but the ids are still recorded at the end of
		    // the method.
		    if (!String.IsNullOrEmpty(layerID) && !String.IsNullOrEmpty(assetID))
		    {
			    try
			    {
				    logger.Debug(String.Format("Attemping to initialize map with feature selected having layerID = {0} and AssetID ={1}.", layerID, assetID));
				    if (productInstance != null)
				    {
					    this.applicationURL = productInstance.ApplicationUrl;
					    this.projectName = productInstance.ProjectName;
					    this.moduleName = productInstance.ModuleName;
				    }
				    // The ids are stored before the script call, so they count as current even if
				    // the call throws, and the same selection next time returns early.
				    this.currentAssetID = assetID;
				    this.currentLayerID = layerID;
				    object[] arguments = new object[] { currentAssetID, currentLayerID };

				    // Before navigation finishes there is no document, so only the ids are kept;
				    // Refresh can apply them later.
				    if (this.MapWebBrowser.Document != null)
				    {
					    this.MapWebBrowser.Document.InvokeScript("initMapControl", arguments);
				    }
			    }
			    catch (UriFormatException ex)
			    {
				    logger.Error(String.Format("Uri format exception.{0}{1}", Environment.NewLine, ex));
			    }
			    catch (Exception ex)
			    {
				    logger.Error(ex.Message);
			    }
		    }
		    this.currentLayerID = layerID;
		    this.currentAssetID = assetID;
	    }

	    internal void InitializeMap(IntraMaps8EmbeddedProductInstance productInstance)
	    {
		    Uri uri = null;
		    if (String.IsNullOrEmpty(productInstance.ApplicationUrl) || String.IsNullOrEmpty(productInstance.ProjectName) || String.IsNullOrEmpty(productInstance.ModuleName))
		    {
			    return;
		    }
		    // The URL is stored before it is parsed, so it stays set even when parsing fails and
		    // the method returns.
		    this.applicationURL = productInstance.ApplicationUrl;
		    logger.Debug("Initializing web page document to embedded resource at: " + this.applicationURL);
		    try
		    {
			    uri = new Uri(this.applicationURL);
		    }
		    catch (UriFormatException)
		    {
			    logger.Info("Invalid URI format exception,the invalid URI is " + this.applicationURL);
			    return;
		    }
		    catch (Exception ex)
		    {
			    logger.Info(ex.Message);
			    return;
		    }
		    // Setting Url only starts the navigation; the document becomes available later, which
		    // is why the script calls check for null.
		    this.MapWebBrowser.Url = uri;
	    }

		#endregion

		#region Private Functions
	    private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
			// After InitializeMap alone, project and module are still empty, so Refresh calls
			// refreshMap with no arguments instead of replaying the stored selection.
			if (String.IsNullOrEmpty(applicationURL) || String.IsNullOrEmpty(projectName) || String.IsNullOrEmpty(moduleName) || String.IsNullOrEmpty(currentLayerID) || String.IsNullOrEmpty(currentAssetID))
			{
				if (this.MapWebBrowser.Document != null)
				{
					this.MapWebBrowser.Document.InvokeScript("refreshMap");
				}
				return;
			}
			try
			{
				// Same argument order as in SelectAsset, asset id first and layer id second.
				object[] arguments = new object[] { currentAssetID, currentLayerID };

				if(this.MapWebBrowser.Document != null)
				{
					this.MapWebBrowser.Document.InvokeScript("initMapControl", arguments);
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
		}

		private void ReverseLinkBtn_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.MapWebBrowser.Document == null)
				{
					return;
				}
                var result = this.MapWebBrowser.Document.InvokeScript("retrieveAsset");
                // A null result means the script returned nothing, and the stored ids stay as they
                // were.
                if(result == null)
                {
                    return;
                }
                // The result is a late-bound script object, so its getId and getLayer methods are
                // called by name; if they are missing, the exception is logged below.
                var resultType = result.GetType();
				this.currentAssetID = (string) resultType.InvokeMember("getId",
						                                       System.Reflection.BindingFlags.InvokeMethod, null, result, null);
				this.currentLayerID = (string) resultType.InvokeMember("getLayer",
					                                       System.Reflection.BindingFlags.InvokeMethod, null, result, null);

				// The ids are overwritten even when no event fires; it fires only if there is a
				// subscriber and the layer id is not empty.
				if (this.reverseLinkeEventFired != null && !String.IsNullOrEmpty(this.currentLayerID))
				{
					this.reverseLinkeEventFired(this, new ReverseLinkEventHandlerArgs(this.currentLayerID, this.currentAssetID));
				}
			}
			catch (System.Exception ex)
			{
				logger.Error(ex);
			}
		}

		#endregion

		#region Component Designer generated code

	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && components != null)
		    {
			    components.Dispose();
		    }
		    // Clearing ObjectForScripting before disposing the browser means the page no longer
		    // refers to this control.
		    if (this.MapWebBrowser != null)
		    {
			    this.MapWebBrowser.ObjectForScripting = null;
			    this.MapWebBrowser.Dispose();
		    }
		    this.MapWebBrowser = null;
		    base.Dispose(disposing);
	    }

	    /// <summary>
	    /// Lays out the browser across the top, the reverse-link button at bottom left and the
	    /// Refresh button at bottom right, with an empty space item between the two buttons.
	    /// </summary>
	    private void InitializeComponent()
	    {
		    this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
		    this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
		    this.MapWebBrowser = new Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser();
		    this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
		    this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		    this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
		    this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		    this.ReverseLinkBtn = new DevExpress.XtraEditors.SimpleButton();
		    this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
		    this.layoutControl1.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // layoutControl1
		    // 
		    this.layoutControl1.Controls.Add(this.ReverseLinkBtn);
		    this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
		    this.layoutControl1.Controls.Add(this.MapWebBrowser);
		    this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.layoutControl1.Location = new System.Drawing.Point(0, 0);
		    this.layoutControl1.Name = "layoutControl1";
		    this.layoutControl1.Root = this.layoutControlGroup1;
		    this.layoutControl1.Size = new System.Drawing.Size(755, 477);
		    this.layoutControl1.TabIndex = 0;
		    this.layoutControl1.Text = "layoutControl1";
		    // 
		    // simpleButtonRefresh
		    // 
		    this.simpleButtonRefresh.Location = new System.Drawing.Point(669, 443);
		    this.simpleButtonRefresh.Name = "simpleButtonRefresh";
		    this.simpleButtonRefresh.Size = new System.Drawing.Size(74, 22);
		    this.simpleButtonRefresh.StyleController = this.layoutControl1;
		    this.simpleButtonRefresh.TabIndex = 11;
		    this.simpleButtonRefresh.Text = "Refresh";
		    this.simpleButtonRefresh.Click += new System.EventHandler(this.simpleButtonRefresh_Click);
		    // 
		    // MapWebBrowser
		    // 
		    this.MapWebBrowser.Location = new System.Drawing.Point(12, 12);
		    this.MapWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
		    this.MapWebBrowser.Name = "MapWebBrowser";
		    this.MapWebBrowser.Size = new System.Drawing.Size(731, 427);
		    this.MapWebBrowser.TabIndex = 4;
		    // 
		    // layoutControlGroup1
		    // 
		    this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		    this.layoutControlGroup1.GroupBordersVisible = false;
		    this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			    this.layoutControlItem1,
			    this.emptySpaceItem1,
			    this.layoutControlItem2,
			    this.layoutControlItem3});
		    this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
		    this.layoutControlGroup1.Name = "layoutControlGroup1";
		    this.layoutControlGroup1.Size = new System.Drawing.Size(755, 477);
		    this.layoutControlGroup1.TextVisible = false;
		    // 
		    // layoutControlItem1
		    // 
		    this.layoutControlItem1.Control = this.MapWebBrowser;
		    this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
		    this.layoutControlItem1.Name = "layoutControlItem1";
		    this.layoutControlItem1.Size = new System.Drawing.Size(735, 431);
		    this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItem1.TextVisible = false;
		    // 
		    // emptySpaceItem1
		    // 
		    this.emptySpaceItem1.AllowHotTrack = false;
		    this.emptySpaceItem1.Location = new System.Drawing.Point(126, 431);
		    this.emptySpaceItem1.Name = "emptySpaceItem1";
		    this.emptySpaceItem1.Size = new System.Drawing.Size(531, 26);
		    this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
		    // 
		    // layoutControlItem2
		    // 
		    this.layoutControlItem2.Control = this.simpleButtonRefresh;
		    this.layoutControlItem2.Location = new System.Drawing.Point(657, 431);
		    this.layoutControlItem2.Name = "layoutControlItem2";
		    this.layoutControlItem2.Size = new System.Drawing.Size(78, 26);
		    this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItem2.TextVisible = false;
		    // 
		    // ReverseLinkBtn
		    // 
		    this.ReverseLinkBtn.Location = new System.Drawing.Point(12, 443);
		    this.ReverseLinkBtn.Name = "ReverseLinkBtn";
		    this.ReverseLinkBtn.Size = new System.Drawing.Size(122, 22);
		    this.ReverseLinkBtn.StyleController = this.layoutControl1;
		    this.ReverseLinkBtn.TabIndex = 10;
		    this.ReverseLinkBtn.Text = "Retrieve Asset Details";
		    this.ReverseLinkBtn.Click += new System.EventHandler(this.ReverseLinkBtn_Click);
		    // 
		    // layoutControlItem3
		    // 
		    this.layoutControlItem3.Control = this.ReverseLinkBtn;
		    this.layoutControlItem3.Location = new System.Drawing.Point(0, 431);
		    this.layoutControlItem3.Name = "layoutControlItem3";
		    this.layoutControlItem3.Size = new System.Drawing.Size(126, 26);
		    this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItem3.TextVisible = false;
		    // 
		    // MapControl
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.layoutControl1);
		    this.Name = "MapControl";
		    this.Size = new System.Drawing.Size(755, 477);
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
		    this.layoutControl1.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
		    this.ResumeLayout(false);
	    }

		#endregion
    }
}
