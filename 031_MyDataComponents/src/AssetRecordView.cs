/*
 * Shows and edits one asset record as a form with a header view, a tab control of fixed pages, GIS
 * map pages built at load time, and a menu and toolbar whose commands are passed to the
 * AssetRecordViewPresenter. The constructor wires the form to the presenter, its data manager, the
 * shared valuation pattern manager and the GIS product locator, and Dispose removes those
 * subscriptions again. OnLoad then runs a fixed sequence: it decorates the list views, binds
 * injection panels, adds pages to tab groups, adds the GIS tabs, fills the tab picker and selects
 * the first tab. Every read-only change from the presenter goes through ToReadOnly, which enables
 * or disables each command and tab page from presenter permissions and plugin checks. Tab order is
 * rebuilt from a saved layout for each asset category and saved back on Dispose when the user has
 * dragged tabs, while the chosen tab group for each category is kept in a static cache shared by
 * every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Text;
using Cysalix.Common.Util;
using Cysalix.Controls.ComboBox;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Validation;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.InformationGrid;
using MyData.Components.AssociatedAssets;
using MyData.Components.Attachments;
using MyData.Components.Component;
using MyData.Components.Component.GuiComponents;
using MyData.Components.GIS;
using MyData.Components.Layout;
using MyData.Components.MDList;
using MyData.Components.Properties;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.SummaryFieldConfig.SummaryFieldControl.View;
using MyData.Components.Template;
using MyData.Components.ValuationPatterns;
using MyData.Controls;
using MyData.Controls.InjectionControls;
using MyData.Resource;
using MyData.Util;

namespace MyData.Components
{
    using MyData.Components.ValuationPatterns.Selector;

    /// <summary>
    /// Record form built on XmlBasedForm; it meets IAccessControllable by casting the base
    /// Presenter to that interface for each of its three members.
    /// </summary>
    public class AssetRecordView: XmlBasedForm, IAccessControllable
    {
        /// <summary>
        /// Set by the constructor and read only in InitListViewControl, which loads the XML view
        /// document for each list view during OnLoad.
        /// </summary>
        private readonly IXmlResourceService _xmlResourceService;
        /// <summary>
        /// Static cache shared by every instance, keyed by asset category name (the metadata table
        /// name), holding the tab group last chosen for that category. Because it outlives the
        /// form, a new form for the same category reopens on that group.
        /// </summary>
        private static Dictionary<string, string> _cachedAssetCategoryTabGroups;       
        /// <summary>
        /// Computed once in OnLoad and combined again in ToReadOnly each time the read-only state
        /// changes, so the presenter is not asked on every toggle.
        /// </summary>
        private bool _isValidCapitalWork;
        /// <summary>
        /// Public static map that every constructor clears and refills through
        /// initStaticPageDictionary, so it always points at the pages of the most recently
        /// constructed form.
        /// </summary>
        public static readonly Dictionary<string, XtraTabPage> staticPages = new Dictionary<string, XtraTabPage>();
        /// <summary>
        /// This instance's own copy of the fixed pages. FixTabOrdering uses it to tell fixed pages
        /// from dynamic ones, and getTabPage uses it to find a page by key.
        /// </summary>
        private readonly Dictionary<string, XtraTabPage> _staticPages = new Dictionary<string, XtraTabPage>();
        /// <summary>
        /// Created on the first call to LoadVisibleTabPagesInSelectionControl and placed in the
        /// popup container only when the header drop-down button is clicked.
        /// </summary>
        private CustomDropDownTabSelectionControl _tabSelectionControl;
        /// <summary>
        /// The same object as the base Presenter, kept with its concrete type for the GIS
        /// controller and permission flags; Dispose sets it to null.
        /// </summary>
        private AssetRecordViewPresenter _presenter;
        
        #region Properties
        /// <summary>
        /// Direct cast of the base Presenter, so it returns null when there is no presenter and
        /// throws InvalidCastException if the presenter is of another type.
        /// </summary>
        public AssetRecordViewPresenter AssetRecordViewPresenter
        {
            get { return (AssetRecordViewPresenter) Presenter; }
        }

        /// <summary>
        /// The table name from the presenter metadata acts as the asset category name; it keys the
        /// tab group cache, the saved tab layout, GIS refreshes and the fair value permission
        /// check. Returns null when there is no presenter.
        /// </summary>
        public string AssetCategoryName
        {
            get
            {
                if(AssetRecordViewPresenter == null) return null;
                return AssetRecordViewPresenter.Metadata.DataMetadata.TableName;
            }
        }

        /// <summary>
        /// Returns -1 when there is no presenter. Presenter_ReadOnlyChanged and ToReadOnly treat
        /// any id of zero or less as a record that has not been saved yet.
        /// </summary>
        public int AssetInternalId
        {
            get
            {
                if (AssetRecordViewPresenter == null) return -1;
                return AssetRecordViewPresenter.DataManager.CurrentRecordUniqueId;   
            }                
        }

        public ToolStrip Toolbar { get { return toolStrip1; } }

        public MenuStrip Menubar { get { return menuStrip; } }
        #endregion

        /// <summary>
        /// Loads the saved tab order for each category in SetTabs and writes it in SaveTabs;
        /// created as the last step of the constructor.
        /// </summary>
        private readonly MyData.Components.Layout.LayoutControlLayoutManager _layoutControlLayoutManager;
        /// <summary>
        /// Names of the ten tab visibility properties; each name is both a bool property on this
        /// form and the presenter property it is bound to in applyTabVisibility.
        /// </summary>
        private static readonly string[] tabVisiblePropertyNames;

        /// <summary>
        /// Backing value for ShowGisTab; it is not part of tabVisiblePropertyNames, so no binding
        /// sets it.
        /// </summary>
        public bool GisTabsVisible = true;
        /// <summary>
        /// GIS pages created by InitializeGisTabs. ToReadOnly leaves them out of the per-page
        /// read-only loop, and a GIS configuration change removes and disposes them.
        /// </summary>
        private List<MDTabPage> gisPages = new List<MDTabPage>();

        /// <summary>
        /// Fills tabVisiblePropertyNames once per process, before any instance exists.
        /// </summary>
        static AssetRecordView()
        {
            tabVisiblePropertyNames = new[] {"ShowDocumentsTab",
                                             "ShowPhotosTab",
                                             "ShowTaxationTab",
                                             "ShowRisksTab",
                                             "ShowTreatmentsTab",
                                             "ShowAssociationsTab",
                                             "ShowContactsTab",
                                             "ShowWorkManagementTab",
                                             "ShowSustainabilityTab",
                                             "ShowAssessmentsTab"};
        }


        /// <summary>
        /// Parameterless constructor that calls the main constructor with both the presenter and
        /// the resource service null.
        /// </summary>
        protected AssetRecordView():this(null, null)
        {

        }

        /// <summary>
        /// Wiring order matters: InitializeComponent creates every designer field used afterwards,
        /// and MainControl and the tab control handlers are set before OnLoad adds any pages.
        /// </summary>
        public AssetRecordView(AssetRecordViewPresenter presenter, IXmlResourceService xmlResourceService): base(presenter)
        {
            InitializeComponent();
            // The popup stays hidden until tabControl_CustomHeaderButtonClick shows it under the
            // drop-down header button.
            popupControlContainerTabSelection.Visible = false;
            // The first instance in the process creates the shared cache; later instances reuse it
            // with every entry kept.
            if (_cachedAssetCategoryTabGroups == null)
            {
                _cachedAssetCategoryTabGroups = new Dictionary<string, string>();
            }
            // Runs once per instance, so Add on the instance dictionary never meets a key twice.
            initStaticPageDictionary();

            _presenter = presenter;
            // Removed again in Dispose; while attached, each GIS configuration change rebuilds the
            // GIS tabs through ProductLocator_ConfigurationChangedEvent.
            _presenter.GisController.ProductLocator.ConfigurationChangedEvent += ProductLocator_ConfigurationChangedEvent;
            hdrView.SetPresenter(presenter);
            // Hooks the header's combo boxes; Dispose detaches them again by wrapping each
            // EditableComboBox in a ControlReference.
            HookComboBoxEvent(hdrView.Controls);
            AssetRecordViewPresenter.ReadOnlyChanged += Presenter_ReadOnlyChanged;
            // Each change of current record refreshes the header and the disposal banner through
            // DataManager_CurrentRecordChanged.
            AssetRecordViewPresenter.DataManager.CurrentRecordChanged += DataManager_CurrentRecordChanged;
            // The associated assets and contacts sub-presenters are optional; when one is null its
            // control is left without a presenter.
            if (presenter.AssociatedAssetsPresenter != null)
                comAssociatedAssets.SetPresenter(presenter.AssociatedAssetsPresenter);

            if (presenter.AssetContactsPresenter != null)
                comContacts.SetPresenter(presenter.AssetContactsPresenter);
            _xmlResourceService = xmlResourceService;
            MainControl = tabControl;

            // These are events on a shared manager, so Dispose must remove both handlers or the
            // manager keeps a reference to this form after it closes.
            ValuationPatternManager.Manager.PatternCodeChanged += manager_PatternCodeChanged;
            ValuationPatternManager.Manager.PatternDeleted += manager_PatternDeleted;
            tabControl.DisplayGroupChanged += tabControl_DisplayGroupChanged;
            // Allows tabs to be dragged; SaveTabs writes the layout only when the control reports
            // IsTabPageMoved.
            tabControl.AllowTabPageMove = true;
            tabControl.AllowDrop = true;
            _layoutControlLayoutManager = new LayoutControlLayoutManager();
        }

        /// <summary>
        /// Runs on each record change so the header shows the category and the disposal details of
        /// the new record.
        /// </summary>
        void DataManager_CurrentRecordChanged(object sender, SimplePropertyChangedEventArgs<DataRowView> e)
        {
            hdrView.SetAssetInformation(AssetCategoryName);
            ShowDisposalInfo();
        }

        /// <summary>
        /// Selects the first page whose Name equals the picked name and closes the popup; if no
        /// page matches, nothing changes and the popup stays open.
        /// </summary>
        private void tabSelectionControl_TabSelected(string tabSelected)
        {
            foreach (XtraTabPage tabPage in this.tabControl.TabPages)
            {
                if (tabPage.Name == tabSelected)
                {
                    this.tabControl.TabPages.TabControl.SelectedTabPage = tabPage;
                    this.popupControlContainerTabSelection.HidePopup();
                    break;
                }
            }
        }

        /// <summary>
        /// Only the DropDown header button is handled, and only when the control draws through
        /// SkinTabControlViewInfo; with any other view info no popup appears. The popup opens under
        /// the button's bounds converted to screen coordinates: a button whose bounds have X = 900
        /// and Bottom = 20 in tab control space opens the popup at the screen point of (900, 20).
        /// </summary>
        private void tabControl_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)
            {
                XtraTabControl tabControl = (XtraTabControl)sender;
                if (tabControl != null)
                {
                    SkinTabControlViewInfo viewInfo = tabControl.ViewInfo as SkinTabControlViewInfo;
                    if (viewInfo != null)
                    {
                        Rectangle buttonRectangle = viewInfo.HeaderInfo.Buttons.GetButtonBounds(e.Button);
                        // The popup height is the picker height plus a 10 pixel margin; the width
                        // matches the picker.
                        int height = this._tabSelectionControl.Height + 10;

                        this.popupControlContainerTabSelection.ClientSize = new Size(this._tabSelectionControl.Width, height);
                        this.popupControlContainerTabSelection.Controls.Add(this._tabSelectionControl);

                        this.popupControlContainerTabSelection.ShowPopup(
                            tabControl.PointToScreen(new Point(buttonRectangle.X, buttonRectangle.Bottom)));
                    }
                }
            }
        }

        // called whenever the xTraTabControl Groups is changed.   which forces a re-arrange of the tab order.
        void tabControl_DisplayGroupChanged(DisplayGroupChangedEventArgs evtDGCEArgs)
        {
            // The tab order is fixed first so that the picker list, rebuilt next, follows the new
            // order.
            this.FixTabOrdering();
            this.LoadVisibleTabPagesInSelectionControl();
        }

        // When a pattern is deleted , this code will clear out the selected valuation pattern code on the record.
        // this is a safe guard because the owner of the pattern is the only component responible for managing its life cycle
        // in this scenario , we know that the pattern selector instance will raise the blank code prompt
        // hence , we are not going to asking the user again on asset itself.
        void manager_PatternDeleted(object sender, PatternCodeDeletedEventArgs e)
        {
            // For each selector, pending edits are pushed to the data source before the field is
            // changed. A selector that shows the deleted code is cleared, and ChangeFieldValue is
            // then called for every selector with the deleted code as the old value and an empty
            // string as the new one. Each selector must have at least one data binding, since only
            // DataBindings[0] is read.
            IEnumerable<ValuationPatternSelector> ctrls = UIHelper.GetControls<ValuationPatternSelector>(Controls);
            foreach (ValuationPatternSelector ctrl in ctrls)
            {
                string bindingMember = ctrl.DataBindings[0].BindingMemberInfo.BindingMember;
                ctrl.DataBindings[0].BindingManagerBase.EndCurrentEdit();

                if (StringHelper.IsEqual(ctrl.PatternCode,e.PatternCode))
                {
                    ctrl.EditValue = null;
                }

                //Clear out the value 
                Presenter.ChangeFieldValue(bindingMember, e.PatternCode, string.Empty);
            }

        }

        // there is a pattern code change , find all related control in the asset , and request a
        // change of the code.
        void manager_PatternCodeChanged(object sender, PatternCodeChangedEventArgs e)
        {

            // Asks the presenter to replace the old code with the new one in the field bound to
            // each selector; as above, each selector needs a first data binding.
            IEnumerable<ValuationPatternSelector> ctrls = UIHelper.GetControls<ValuationPatternSelector>(Controls);
            foreach (ValuationPatternSelector ctrl in ctrls)
            {
                string bindingMember = ctrl.DataBindings[0].BindingMemberInfo.BindingMember;          
                Presenter.ChangeFieldValue(bindingMember, e.OldPatternCode, e.NewPatternCode);
            }
        }

        /// <summary>
        /// Rebuilds the GIS tabs. It empties the picker list, removes each GIS page from the tab
        /// control, unhooks it, and takes every map control off the page before the page is
        /// disposed, so disposing the page does not also dispose the map controls, which belong to
        /// the GIS presenters. After the controller refreshes, the tabs and the picker are built
        /// again.
        /// </summary>
        private void ProductLocator_ConfigurationChangedEvent(object sender, EventArgs e)
        {
            if (_tabSelectionControl != null)
            {
                _tabSelectionControl.ReferencedTabControlPages.Clear();
            }

            foreach (var gisPage in gisPages)
            {
                this.tabControl.TabPages.Remove(gisPage);
                gisPage.VisibleChanged -= gisPage_VisibleChanged;

                foreach (var agisPresenter in _presenter.GisController.PresenterCollection)
                {
                    if (agisPresenter.MapControl != null)
                        gisPage.Controls.Remove(agisPresenter.MapControl);

                }
                gisPage.Dispose();
            }

            _presenter.GisController.RefreshGis();
            
            InitializeGisTabs();
            this.LoadVisibleTabPagesInSelectionControl();
        }

        /// <summary>
        /// Click event which saves the current active record as template 
        /// </summary>
        private void SaveCurrentRecordAsTemplateToolStripMenuItemClick(object objSender, EventArgs evtArgs)
        {
            // Asks the presenter to store the current record as a template.
            AssetRecordViewPresenter.SaveCurrentRecordAsTemplate();
        }

        /// <summary>
        /// Click event handler for the manage template menu item
        /// </summary>
        private void ManageToolStripMenuItemClick(object objSender, EventArgs evtArgs)
        {
            // Opens template management through the presenter.
            AssetRecordViewPresenter.ManageTemplate();
        }

        /// <summary>
        /// Selection change event handler for the template list toolstrip combo box
        /// </summary>
        private void ToolStripComboBoxTemplateSelectedIndexChanged(object objSender, EventArgs evtArgs)
        {
            // check to make sure the template selected is not null
            Template.Template selectedTemplate = toolStripComboBoxTemplate.SelectedItem as Template.Template;
            // Setting SelectedIndex to -1 below raises this handler again with no selected item,
            // and this null check makes that second call do nothing.
            if (selectedTemplate != null)
            {
                AssetRecordViewPresenter.AddNewFromTemplate(selectedTemplate);

                // re-set the selected index of the tool strip combo box to null
                toolStripComboBoxTemplate.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// process that populates the list of templates in the combobox
        /// </summary>
        /// <param name="template">array of templates to populate the combobox with</param>
        internal void AddTemplatestoToolStrip(Template.Template[] template)
        {
            // check to make sure the template array contains data
            if (template != null && template.Length > 0)
            {
                // populate the combobox
                toolStripComboBoxTemplate.Items.AddRange(template);
            }
        }

        /// <summary>
        /// process that clears the list of templates in the combobox
        /// </summary>
        internal void ClearTemplatesToolStrip()
        {
            // clear the items in the toolstrip combobox
            toolStripComboBoxTemplate.Items.Clear();
        }

        /// <summary>
        /// Teardown order matters: subscriptions to the shared manager, the GIS locator, the GIS
        /// pages and the presenter are removed first; SaveTabs runs while the tab control still
        /// holds its pages; the tab control and picker are then disposed and set to null, and
        /// designer components and the base form are disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ValuationPatternManager.Manager.PatternCodeChanged -= manager_PatternCodeChanged;
            ValuationPatternManager.Manager.PatternDeleted -= manager_PatternDeleted;

            if (Presenter != null)
            {
                if (_presenter != null)
                {
                    _presenter.GisController.ProductLocator.ConfigurationChangedEvent -= ProductLocator_ConfigurationChangedEvent;
                }    
                
                foreach (var gisPage in gisPages)
                {
                    gisPage.VisibleChanged -= gisPage_VisibleChanged;                    
                }
            }

            if (AssetRecordViewPresenter != null)
            {
                AssetRecordViewPresenter.ReadOnlyChanged -= Presenter_ReadOnlyChanged;
                // Removes the presenter's own handler from the locator's IntegrationFiredEvent
                // when the form closes.
                AssetRecordViewPresenter.GisController.ProductLocator.IntegrationFiredEvent -= AssetRecordViewPresenter.productLocator_IntegrationFiredEvent;
                AssetRecordViewPresenter.DataManager.CurrentRecordChanged -= DataManager_CurrentRecordChanged;
            }

            if (hdrView != null)
            {
                IEnumerable<EditableComboBox> comboboxControls = UIHelper.GetControls<EditableComboBox>(hdrView.Controls);
                // DetachEvent takes ControlReference objects, so each header combo box is wrapped
                // in a reference with an empty name.
                List<ControlReference> cboxRefs = comboboxControls
                    .Select(editableComboBox =>
                                {
                                    var cref = new ControlReference(string.Empty);
                                    cref.Control = editableComboBox;
                                    return cref;
                                })
                    .ToList();

                DetachEvent(cboxRefs);

            }

            if (tabControl != null)
            {
                // SaveTabs reads tabControl.TabPages, so it must run before the control is
                // disposed and set to null.
                this.SaveTabs();
                tabControl.DisplayGroupChanged -= tabControl_DisplayGroupChanged;
                this.tabControl.CustomHeaderButtonClick -= tabControl_CustomHeaderButtonClick;
                this.tabControl.Dispose();
                this.tabControl = null;
            }

            if (_tabSelectionControl != null)
            {
                this._tabSelectionControl.TabSelected -= tabSelectionControl_TabSelected;
                this._tabSelectionControl.Dispose();
                this._tabSelectionControl = null;
            }
         
            _presenter = null;

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// In the designer only the base load runs. At run time, the list views are decorated
        /// before base.OnLoad; injection panels, default tabs, GIS tabs and the picker follow it in
        /// that order, and each step relies on the pages added before it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (UIHelper.IsDesignTime(this))
            {
                base.OnLoad(e);
                return;
            }

            SetupListViewControls();
            base.OnLoad(e);
            SetPrivateInjectionControlPresenter();
            LoadDefaultUserControls();
            InitializeGisTabs();
            LoadVisibleTabPagesInSelectionControl();
            _isValidCapitalWork = AssetRecordViewPresenter.IsValidCapworkAssetCategory();
            // The capital work button needs both a valid capital work category and presenter
            // approval; ToReadOnly later also requires the form to be editable.
            capitalWorkToolStripButton.Enabled = _isValidCapitalWork && AssetRecordViewPresenter.CanDisplayCapwork();

            //Always focus to the first tab
            this.tabControl.TabPages.TabControl.SelectedTabPage = this.tabControl.TabPages[0];
        }

        /// <summary>
        /// When a GIS page becomes visible, the controller refreshes the selected asset for the map
        /// named by the page text (the GIS presenter's display name) in the current category;
        /// hiding a page does nothing.
        /// </summary>
        private void gisPage_VisibleChanged(object sender, EventArgs e)
        {
            var gisPageRaisingRefreshEvent = ((MDTabPage) sender);

            if (gisPageRaisingRefreshEvent.Visible)
            {
                _presenter.GisController.RefreshSelectedAsset(gisPageRaisingRefreshEvent.Text, AssetCategoryName);
            }
        }

        /// <summary>
        /// A record with id zero or less has not been saved, so printing and the valuation path are
        /// disabled; otherwise printing follows CanPrint. ToReadOnly then sets every other command.
        /// </summary>
        void Presenter_ReadOnlyChanged(object sender, SimplePropertyChangedEventArgs<bool> e)
        {
            if(AssetRecordViewPresenter.DataManager.CurrentRecordUniqueId <= 0)
            {
                tsbToolFileItemPrintAsset.Enabled = false;
                tsmMenuFileItemPrintAsset.Enabled = false;
                valuationPathStripButton.Enabled = false;
            }
            else
            {
                tsbToolFileItemPrintAsset.Enabled = _presenter.CanPrint;
                tsmMenuFileItemPrintAsset.Enabled=_presenter.CanPrint ;
                valuationPathStripButton.Enabled = true;
            }
            ToReadOnly(e.NewValue);
        }

        private void addToolStripButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.AddNew();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.SaveChanges();
        }

        private void deleteToolStripButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.DeleteOrDispose();
        }

        private void splitButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.Split();
        }

        private void mergeButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.Merge();
        }

        private void impairButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.Impair();
        }

        private void refreshCurrentToolStripButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.RefreshCurrent();
        }

        private void tabPageFilterCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(_cachedAssetCategoryTabGroups != null && _cachedAssetCategoryTabGroups.ContainsKey(AssetCategoryName))
                _cachedAssetCategoryTabGroups[AssetCategoryName] = tabPageFilterCB.SelectedItem.ToString();
            tabControl.DisplayGroup = tabPageFilterCB.SelectedItem.ToString();

            //Always focus to the first tab
            this.tabControl.TabPages.TabControl.SelectedTabPage = this.tabControl.TabPages[0];
        }

        private void importDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.ImportData();
        }

        private void exportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.ExportData();
        }       

        private void setupScalingsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.SetupScalings();
        }

        private void setupCombinationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.SetupCombinations();
        }

        private void setupValuationPatternsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.SetupValuationPatterns();
        }

        private void setupConditionWeightingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.SetupWeightings();
        }

        private void tsbToolFileItemPrintAsset_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.FileItemPrint();
        }

        private void tsmMenuFileItemPrintAsset_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.FileItemPrint();
        }

        private void tsCalculatorButton_Click(object sender, EventArgs e)
        {
            // Starts the Windows calculator through the shell; the form does not track the
            // process.
            Process.Start("calc.exe");
        }

        /// <summary>
        /// Explicit members of IAccessControllable read the presenter cast to that interface, so
        /// they throw InvalidCastException if the presenter does not implement it.
        /// </summary>
        IAccessControlManager IAccessControllable.Manager
        {
            get
            {
                return ((IAccessControllable) Presenter).Manager;
            }
        }

        IMessageService IAccessControllable.MessageService
        {
            get
            {
                return ((IAccessControllable) Presenter).MessageService;
            }
        }

        string IAccessControllable.AccessType
        {
            get
            {
                return ((IAccessControllable) Presenter).AccessType;
            }
        }

        private void capitalWorkToolStripButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.ApplyCaptialWork();
        }

        private void setupComboBoxItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.SetupComboBoxItems();
        }

        private void valuationPathStripButton_Click(object sender, EventArgs e)
        {
            AssetRecordViewPresenter.ShowValuationPathView(this);
        }

        /// <summary>
        /// Three cases. A disposed record takes its banner timestamp from the current row's
        /// "_Timestamp" column. A read-only record that is not disposed takes the timestamp from
        /// the presenter. Any other record hides the banner. In the first two cases, if no disposal
        /// entry is found for AssetInternalId, the header is left as it was.
        /// </summary>
        private void ShowDisposalInfo()
        {
            if (AssetRecordViewPresenter.IsRecordDisposed)
            {
                DisposedAsset disposedAsset = AssetRecordViewPresenter.GetDisposedAsset(AssetInternalId);
                if (disposedAsset != null)
                {
                    DateTime timestamp = DataSetHelper.GetPropertyValue<DateTime>(Presenter.DataManager.CurrentRecord.Row, "_Timestamp");
                    hdrView.ToggleAssetDisposalVisibility(disposedAsset, timestamp, _presenter.IsRecordDisposedDueToSplitMerge);
                }
            }
            else if (AssetRecordViewPresenter.IsRecordReadOnly)
            {
                DisposedAsset disposedAsset = AssetRecordViewPresenter.GetDisposedAsset(AssetInternalId);
                if (disposedAsset != null)
                {
                    DateTime timestamp = AssetRecordViewPresenter.GetDisposedAssetTimeStamp();
                    hdrView.ToggleAssetDisposalVisibility(disposedAsset, timestamp, _presenter.IsRecordDisposedDueToSplitMerge);
                }
            }
            else
            {
                hdrView.HideAssetDisposalInfo();
            }
        }

        /// <summary>
        /// Adds one Binding with formatting enabled from a form property to a presenter property.
        /// WinForms throws ArgumentException when a second binding targets the same form property,
        /// so each apply method may run only once per form, which OnLoad ensures.
        /// </summary>
        private void bindingAccessControlProperties(string formPropertyName, string presenterPropertyName)
        {
            DataBindings.Add(new Binding(formPropertyName, AssetRecordViewPresenter, presenterPropertyName, true));
        }

        private void applyDataExchangeMenuItemVisibility()
        {
            bindingAccessControlProperties("ShowImportMenuItem", "ShowImportMenuItem");
            bindingAccessControlProperties("ShowExportMenuItem", "ShowExportMenuItem");
            bindingAccessControlProperties("ShowDataExchangeSplitterMenuItem", "ShowDataExchangeSplitterMenuItem");            
        }

        /// <summary>
        /// The bound value turns into the menu item's Enabled state; ToReadOnly reads it back and
        /// adds the plugin import check.
        /// </summary>
        public bool ShowImportMenuItem
        {
            get
            {
                return this.importDataToolStripMenuItem.Enabled;
            }
            set
            {
                this.importDataToolStripMenuItem.Enabled = value;
            }
        }

        /// <summary>
        /// As with import, the bound value is Enabled, and ToReadOnly adds the plugin export check.
        /// </summary>
        public bool ShowExportMenuItem
        {
            get
            {
                return this.exportDataToolStripMenuItem.Enabled;
            }
            set
            {
                this.exportDataToolStripMenuItem.Enabled = value;
            }
        }

        /// <summary>
        /// Enables or disables the separator under the import and export items.
        /// </summary>
        public bool ShowDataExchangeSplitterMenuItem
        {
            get
            {
                return this.dataExchangeMenuItemSplitter.Enabled;
            }
            set
            {
                this.dataExchangeMenuItemSplitter.Enabled = value;
            }
        }

        /// <summary>
        /// One presenter property, AllowEditComboBoxCollections, drives both the visibility and the
        /// Enabled state of the combo box setup menu item.
        /// </summary>
        private void applyComboBoxMenuItemVisibility()
        {
            bindingAccessControlProperties("ShowEditComboBoxCollections", "AllowEditComboBoxCollections");
            bindingAccessControlProperties("CanEditComboBoxCollections", "AllowEditComboBoxCollections");
        }
        public bool ShowEditComboBoxCollections
        {
            get
            {
                return this.setupComboBoxItemsToolStripMenuItem.Visible;
            }
            set
            {
                this.setupComboBoxItemsToolStripMenuItem.Visible = value;
            }
        }
        public bool CanEditComboBoxCollections
        {
            get
            {
                return this.setupComboBoxItemsToolStripMenuItem.Enabled;
            }
            set
            {
                this.setupComboBoxItemsToolStripMenuItem.Enabled= value;
            }
        }
        /// <summary>
        /// Binds each of the ten tab properties to the presenter property of the same name, so
        /// presenter access rules show or hide the fixed pages.
        /// </summary>
        private void applyTabVisibility()
        {
            foreach (string propertyName in tabVisiblePropertyNames)
            {
                bindingAccessControlProperties(propertyName, propertyName);
            }
        }

        /// <summary>
        /// The tab properties below map to each page's PageVisible. LoadManagementTabs and
        /// LoadMaintenanceTabs read them to decide which pages join a tab group.
        /// </summary>
        public bool ShowDocumentsTab
        {
            get { return tabPageDocuments.PageVisible; }
            set { tabPageDocuments.PageVisible = value; }
        }

        public bool ShowPhotosTab
        {
            get { return tabPagePhotos.PageVisible; }
            set { tabPagePhotos.PageVisible = value; }
        }

        public bool ShowTaxationTab
        {
            get { return tabPageTaxation.PageVisible; }
            set { tabPageTaxation.PageVisible = value; }
        }

        public bool ShowRisksTab
        {
            get { return tabPageRisks.PageVisible; }
            set { tabPageRisks.PageVisible = value; }
        }

        public bool ShowTreatmentsTab
        {
            get { return tabPageTreatments.PageVisible; }
            set { tabPageTreatments.PageVisible = value; }
        }

        public bool ShowAssociationsTab
        {
            get { return tabPageAssociatedAssets.PageVisible; }
            set { tabPageAssociatedAssets.PageVisible = value; }
        }

        public bool ShowContactsTab
        {
            get { return tabPageContacts.PageVisible; }
            set { tabPageContacts.PageVisible = value; }
        }

        public bool ShowWorkManagementTab
        {
            get { return tabPageWorkOrders.PageVisible; }
            set { tabPageWorkOrders.PageVisible = value; }
        }

        public bool ShowSustainabilityTab
        {
            get { return tabPageSustainability.PageVisible; }
            set { tabPageSustainability.PageVisible = value; }
        }

        public bool ShowAssessmentsTab
        {
            get { return tabPageAssessments.PageVisible; }
            set { tabPageAssessments.PageVisible = value; }
        }

        /// <summary>
        /// Gets or sets only the GisTabsVisible field; no page visibility changes here.
        /// </summary>
        public bool ShowGisTab
        {
            get { return GisTabsVisible; }
            set { GisTabsVisible = value; }
        }
    
        /// <summary>
        /// Fills ten fixed keys. ShowStaticTab and getTabPage look pages up with exactly these
        /// strings, so callers must pass them exactly as written, including spacing.
        /// </summary>
        private void initStaticPageDictionary()
        {
            staticPages.Clear();
            staticPages.Add("Taxataion", this.tabPageTaxation);
            staticPages.Add("Documents ", this.tabPageDocuments);
            staticPages.Add("Photos", this.tabPagePhotos);
            staticPages.Add("RiskManagement", this.tabPageRisks);
            staticPages.Add("AssociatedAssets", this.tabPageAssociatedAssets);
            staticPages.Add("MaintenancePlanning", this.tabPageWorkOrders);
            staticPages.Add("Treatments", this.tabPageTreatments);
            staticPages.Add("Contacts", this.tabPageContacts);
            staticPages.Add("Sustainability", this.tabPageSustainability);
            staticPages.Add("Assessments", this.tabPageAssessments);
            foreach (var pair in staticPages)
                _staticPages.Add(pair.Key, pair.Value);
        }

        /// <summary>
        /// ensures all static pages and dynamic pages are in the expected order.
        /// </summary>
        private void FixTabOrdering()
        {
            // Dynamic pages are pages not in the fixed dictionary, for example the GIS pages and
            // any page added by the base form.
            List<XtraTabPage> dynamicPages = new List<XtraTabPage>();
            foreach (XtraTabPage page in this.tabControl.TabPages)
            {
                if (_staticPages.ContainsValue(page)==false)
                {
                    dynamicPages.Add(page);
                }
            }

            // Reversing before moving each page to index 0 keeps the original relative order:
            // dynamic pages A then B become B, A; B moves to the front, then A, which gives A, B
            // ahead of the fixed pages. Pages tagged "GIS" are moved to the last position instead.
            // SetTabs then applies any saved layout over this order.
            dynamicPages.Reverse();
            foreach (XtraTabPage page in dynamicPages)
            {
                if (page.Tag!=null && page.Tag=="GIS")
                {
                    this.tabControl.TabPages.Move(this.tabControl.TabPages.Count - 1, page);   
                }
                else
                {
                    this.tabControl.TabPages.Move(0, page); 
                }
            }
            SetTabs();
        }

        /// <summary>
        /// The picker is created once and keeps its handler; each call only replaces its page list.
        /// </summary>
        private void LoadVisibleTabPagesInSelectionControl()
        {
            if (this._tabSelectionControl == null)
            {
                this._tabSelectionControl = new CustomDropDownTabSelectionControl();
                this._tabSelectionControl.TabSelected += tabSelectionControl_TabSelected;
            }

            this._tabSelectionControl.ReferencedTabControlPages = this.GetAllVisibleTabPages();
        }

        /// <summary>
        /// Collects pages with PageVisible set, in tab order, and leaves out any page whose Name
        /// contains "Sustainability".
        /// </summary>
        private IList<XtraTabPage> GetAllVisibleTabPages()
        {
            IList<XtraTabPage> pages = new List<XtraTabPage>();
            foreach (XtraTabPage page in this.tabControl.TabPages)
            {
                if(page.PageVisible == true 
                    && !page.Name.Contains("Sustainability")) //exclude the Sustainability tab from the drop down control as there is no data displayed there
                {
                    pages.Add(page);
                }
            }

            return pages;
        }

        /// <summary>
        /// Adds the fixed pages to their groups, binds visibility and menu flags, loads templates
        /// for this category from the TemplateManager looked up by name, and fills the group
        /// filter. Setting the filter's SelectedItem raises tabPageFilterCB_SelectedIndexChanged,
        /// which sets DisplayGroup and so triggers FixTabOrdering. A category seen for the first
        /// time starts on "All" and is stored in the cache; a known category gets its cached group
        /// back.
        /// </summary>
        private void LoadDefaultUserControls()
        {
            LoadManagementTabs();
            LoadMaintenanceTabs();
            applyTabVisibility();
            applyDataExchangeMenuItemVisibility();
            applyComboBoxMenuItemVisibility();
            //Template
            var templateManager = (TemplateManager) AppToolKit.GetInstance().GetComponent("MyData.Component.Template.TemplateManager");
            toolStripComboBoxTemplate.Items.AddRange(templateManager.RetrieveTemplate(AssetRecordViewPresenter.Metadata.DataMetadata.TableName).ToArray());
            // Offers every group name the tab control holds; the combo box is sorted, so the order
            // shown is alphabetical.
            tabPageFilterCB.Items.AddRange(tabControl.GetGroups());
            if(!_cachedAssetCategoryTabGroups.ContainsKey(AssetCategoryName))
            {
                tabPageFilterCB.SelectedItem = "All";
                _cachedAssetCategoryTabGroups.Add(AssetCategoryName, tabPageFilterCB.SelectedItem.ToString());
            }
            else if(_cachedAssetCategoryTabGroups.ContainsKey(AssetCategoryName))
            {
                tabPageFilterCB.SelectedItem = _cachedAssetCategoryTabGroups[AssetCategoryName];         
            }
            else
            {
                tabPageFilterCB.SelectedItem = "All";
            }

            // Runs the ordering again even when the group selection has already done it, so saved
            // layout and GIS placement apply once loading ends.
            FixTabOrdering();
        }

        /// <summary>
        /// Puts each visible management page into its group; Treatments joins "Planning" rather
        /// than "Management". The document and photo controls are given the shared directory path
        /// and their controllers only when their page is shown.
        /// </summary>
        private void LoadManagementTabs()
        {
            if(ShowDocumentsTab)
            {
                comDocumentControl.Initialise(MDUtilities.MDPSharedDirPath, AssetRecordViewPresenter.DocumentController);
                tabControl.AddNewTabPage("Management", tabPageDocuments);
            }

            if(ShowPhotosTab)
            {
                comPhotoControl.Initialise(MDUtilities.MDPSharedDirPath, AssetRecordViewPresenter.PhotoController);
                tabControl.AddNewTabPage("Management", tabPagePhotos);
            }

            if(ShowRisksTab)
                tabControl.AddNewTabPage("Management", tabPageRisks);

            if (ShowAssociationsTab)
                tabControl.AddNewTabPage("Management", tabPageAssociatedAssets);

            if (ShowContactsTab)
                tabControl.AddNewTabPage("Management", tabPageContacts);

            if (ShowTreatmentsTab)
                tabControl.AddNewTabPage("Planning", tabPageTreatments);
        }

        /// <summary>
        /// Puts each visible maintenance page into the "Maintenance" group, which ToReadOnly later
        /// reads for permissions.
        /// </summary>
        private void LoadMaintenanceTabs()
        {
            if (ShowWorkManagementTab)

                tabControl.AddNewTabPage("Maintenance", tabPageWorkOrders);

            if (ShowSustainabilityTab)
                tabControl.AddNewTabPage("Maintenance", tabPageSustainability);

            if (ShowAssessmentsTab)
                tabControl.AddNewTabPage("Maintenance", tabPageAssessments);
        }

        /// <summary>
        /// Builds one page for each GIS presenter whose provider exists and is viewable. The "GIS"
        /// tag sends the page to the end in FixTabOrdering, and the gisPages list keeps it out of
        /// the read-only loop. Initialize runs before the presenter's MapControl is placed on the
        /// page and docked to fill it, and the page joins the "Planning" group.
        /// </summary>
        private void InitializeGisTabs()
        {
            if (_presenter.GisController == null)
                return;
            foreach (IGisPresenter gisPresenter in _presenter.GisController.PresenterCollection)
            {
                if (gisPresenter.Provider != null && gisPresenter.Provider.IsViewable)
                {
                    MDTabPage gisTab = new MDTabPage { Text = gisPresenter.DisplayName };
                    gisTab.Tag = "GIS";
                    gisTab.VisibleChanged += gisPage_VisibleChanged;
                    gisPresenter.Initialize();
                    gisTab.Controls.Add(gisPresenter.MapControl);
                    gisPages.Add(gisTab);
                    tabControl.AddNewTabPage("Planning", gisTab);

                    gisPresenter.MapControl.Dock = DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// Each InjectionPanelContainer's Tag holds the reference name used to look up its
        /// presenter ("smpContainer" and "sustainabilityContainer" in the designer). A panel
        /// without a name is logged and skipped; a name with no presenter leaves the panel unbound.
        /// The Tag is cast to string, so a Tag of another type throws.
        /// </summary>
        private void SetPrivateInjectionControlPresenter()
        {
            if (AssetRecordViewPresenter == null || 
                AssetRecordViewPresenter.ContainsInjectionControl == false) return;

            IEnumerable<InjectionPanelContainer> injectionControlParents = UIHelper.GetControls<InjectionPanelContainer>(Controls);
         
            string parentContainerReferenceName;
            IPrivateInjectionControlPresenter privateInjectionControlPresenter;
            foreach (InjectionPanelContainer panelItems in injectionControlParents)
            {
                //get the reference name of the panel
                parentContainerReferenceName = (string)panelItems.Tag;
                if (String.IsNullOrEmpty(parentContainerReferenceName))
                {
                    Logger.WarnFormat("parentContainer ref name is not set for {0} ",panelItems.Name);
                    continue;
                }
                //using the reference name of the panel. fetch the actual presenter bind it
                privateInjectionControlPresenter = AssetRecordViewPresenter.GetPrivateInjectionControlPresenter(parentContainerReferenceName);
                if (privateInjectionControlPresenter != null)
                    panelItems.SetPrivateControl(privateInjectionControlPresenter, AssetRecordViewPresenter);
            }
        }

        /// <summary>
        /// Add and the template list depend only on add permission and plugins. Save, delete,
        /// split, merge, impair, template saving, refresh and manage are also disabled while
        /// read-only. Split and merge further need presenter support, and capital work needs a
        /// valid category, presenter approval and split support.
        /// </summary>
        private void ToReadOnly(bool readOnly)
        {
            addToolStripButton.Enabled = _presenter.CanAdd && AssetRecordViewPresenter.CanPluginsAllowAddNew();
            addRecordToolStripMenuItem.Enabled = _presenter.CanAdd && AssetRecordViewPresenter.CanPluginsAllowAddNew();
            saveToolStripButton.Enabled = !readOnly && _presenter.CanEdit && AssetRecordViewPresenter.CanPluginsAllowUpdate();
            saveRecordToolStripMenuItem.Enabled = !readOnly && _presenter.CanEdit && AssetRecordViewPresenter.CanPluginsAllowUpdate();
            deleteToolStripButton.Enabled = !readOnly && _presenter.CanDelete && AssetRecordViewPresenter.CanPluginsAllowDelete();
            deleteRecordToolStripMenuItem.Enabled = !readOnly && _presenter.CanDelete && AssetRecordViewPresenter.CanPluginsAllowDelete();
            splitButton.Enabled = !readOnly && _presenter.CanEdit && _presenter.SupportSplit && AssetRecordViewPresenter.CanPluginsAllowUpdate(); 
            splitRecordToolStripMenuItem.Enabled = !readOnly && _presenter.CanEdit && _presenter.SupportSplit && AssetRecordViewPresenter.CanPluginsAllowUpdate();
            mergeButton.Enabled = !readOnly && _presenter.CanEdit && _presenter.SupportMerge && AssetRecordViewPresenter.CanPluginsAllowUpdate();
            mergeRecordToolStripMenuItem.Enabled = !readOnly && _presenter.CanEdit && _presenter.SupportMerge && AssetRecordViewPresenter.CanPluginsAllowUpdate();
            impairButton.Enabled = !readOnly && _presenter.CanImpair;
            impairRecordToolStripMenuItem.Enabled = !readOnly && _presenter.CanImpair;
            saveCurrentRecordAsTemplateToolStripMenuItem.Enabled = !readOnly;
            toolStripComboBoxTemplate.Enabled = _presenter.CanAdd && AssetRecordViewPresenter.CanPluginsAllowAddNew();
            // The single & evaluates the plugin check even when the menu item is already disabled;
            // the result is true only when both sides are true.
            importDataToolStripMenuItem.Enabled = this.ShowImportMenuItem  & AssetRecordViewPresenter.CanPluginsAllowDataExchangeImport();
            exportDataToolStripMenuItem.Enabled = this.ShowExportMenuItem & AssetRecordViewPresenter.CanPluginsAllowDataExchangeExport();
            refreshCurrentToolStripButton.Enabled = !readOnly;
            manageToolStripMenuItem.Enabled = !readOnly;
            capitalWorkToolStripButton.Enabled = _isValidCapitalWork && AssetRecordViewPresenter.CanDisplayCapwork() && !readOnly && _presenter.SupportSplit;
            
            //Toggle as Read-Only asset ID text box in the Header if:
            // - If record is new, show the Barcode textbox as editable
            // - If the record is not new but the dispose permission exists on the record
            // - If the asset is disposed
            if(Presenter.DataManager.CurrentRecord == null)
                hdrView.ToggleAssetIdForExternalPlugIn(false);
            else if (!AssetRecordViewPresenter.IsRecordReadOnly)//record is not new
                hdrView.ToggleAssetIdForExternalPlugIn(!AssetRecordViewPresenter.IsAssetIDReadonly);

            //Locate the Summary page as defined
            XtraTabPage summaryTabPage = this.tabControl.TabPages.FirstOrDefault(t => t.Name == "summaryTab");
            // The summary page is matched by Name and handled control by control in
            // SetSummaryPageReadOnly instead of through the page ReadOnly flag.
            if (summaryTabPage != null)
            {
                SetSummaryPageReadOnly(summaryTabPage as MDTabPage, readOnly);
            }

            //For each tab page excluding Summary page and GIS pages
            foreach (MDTabPage tabPage in this.tabControl.TabPages.Where(t => t.Name != "summaryTab" && !gisPages.Contains<XtraTabPage>(t)))
            {
                tabPage.ReadOnly = readOnly;
                if (AssetRecordViewPresenter.DataManager.CurrentRecordUniqueId > 0)
                {
                    if (readOnly)
                    {
                        tabPage.EnableGridControl();
                        tabPage.EnableSearchControl();
                    }
                }
            }

            //For each maintenance tab page within xTraTabControl parent
            foreach (XtraTabPage item in tabControl.GetTabPages("Maintenance"))
            {
                var tabPageItem = (MDTabPage) item;

                tabPageItem.CanAdd = _presenter.CanAddMaintanceTab;
                tabPageItem.CanEdit = _presenter.CanEditMaintanceTab;
                tabPageItem.CanDelete = _presenter.CanDeleteMaintanceTab;
            }

            //For each management tab page within xTraTabControl parent
            foreach (XtraTabPage item in tabControl.GetTabPages("Management"))
            {
                var tabPageItem = (MDTabPage) item;

                tabPageItem.CanAdd = _presenter.CanAddManagementTab;
                tabPageItem.CanEdit = _presenter.CanEditManagementTab;
                tabPageItem.CanDelete = _presenter.CanDeleteManagementTab;
            }

            //Quit if in read only mode
            if (readOnly)
                return;

            //Locate the Fair-Value tab page defined by text "Fair value"
            XtraTabPage fairValueTabPage = this.tabControl.TabPages.FirstOrDefault(t => t.Text == "Fair Value");
            if (fairValueTabPage == null)
                return;

            //Locate all the controls within the rows group and disable all those controls based on criteria check
            var fairValueControls = UIHelper.GetControls<System.Windows.Forms.Control>(fairValueTabPage.Controls);
            if (fairValueControls == null)
                return;

            //Get the App toolkit object to locate the main permission/access manager
            var permPresenter = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            if (permPresenter == null || permPresenter.CurrentUser == null)
                return;

            //Check to see if the said fair value permission has been applied to all assets within the current user
            bool readOnlyByUser = permPresenter.CurrentUser.CheckPermission("System", "FairValue", AccessRight.Write);
            // With system-wide FairValue write, the page is read-only only when the user lacks
            // write for this category. Without system-wide write, the expression gives true, so
            // the page is read-only whatever the category allows. For example, system write true
            // and category write false gives read-only true; system write false gives read-only
            // true.
            bool readOnlyByAsset = readOnlyByUser ? !permPresenter.CurrentUser.CheckPermission(this.AssetCategoryName, "FairValue", AccessRight.Write) : !readOnlyByUser;

            //Based on our calculation, set all the fair value controls to relative states
            UIHelper.SetToReadOnly(fairValueTabPage, readOnlyByAsset);
        }

        /// <summary>
        /// Finds the first control whose full type name contains each of four names, then sets
        /// ReadOnly only when the control really is of that type. A missing control is skipped.
        /// </summary>
        private void SetSummaryPageReadOnly(MDTabPage summaryTab, bool readOnly)
        {
            IEnumerable<System.Windows.Forms.Control> summaryControls = UIHelper.GetControls<System.Windows.Forms.Control>(summaryTab.Controls);
            if (summaryControls == null)
                return;

            System.Windows.Forms.Control mdThumbnailControl = summaryControls.FirstOrDefault(c => c.GetType().ToString().Contains("MDThumbnailControl"));
            System.Windows.Forms.Control informationGridControlAd = summaryControls.FirstOrDefault(c => c.GetType().ToString().Contains("InformationGridControlAd"));
            System.Windows.Forms.Control hierarchyTreeUserControl = summaryControls.FirstOrDefault(c => c.GetType().ToString().Contains("HierarchyTreeUserControl"));

            System.Windows.Forms.Control summaryFieldControl = summaryControls.FirstOrDefault(c => c.GetType().ToString().Contains("SummaryFieldControlUserControl"));

            if (mdThumbnailControl is MDThumbnailControl)
            {
                (mdThumbnailControl as MDThumbnailControl).ReadOnly = readOnly;
            }

            if (informationGridControlAd is InformationGridControlAd)
            {
                (informationGridControlAd as InformationGridControlAd).ReadOnly = readOnly;
            }

            if (hierarchyTreeUserControl is HierarchyTreeUserControl)
            {
                (hierarchyTreeUserControl as HierarchyTreeUserControl).ReadOnly = readOnly;
            }

            if (summaryFieldControl is SummaryFieldControlUserControl)
            {
                (summaryFieldControl as SummaryFieldControlUserControl).ReadOnly = readOnly;
            }
        }

        /// <summary>
        /// Each list view is tagged with its presenter identity and decorated from its XML view
        /// document; OnLoad runs this before base.OnLoad.
        /// </summary>
        private void SetupListViewControls()
        {
            InitListViewControl(taxationListViewControl, "GUITaxation.ListView.xml", "Taxation");           
            InitListViewControl(comRisks, "GUIRisks.ListView.xml", "Risks");
            InitListViewControl(comTreatments, "GUITreatments.ListView.xml", "Treatments");
            InitListViewControl(comAssessments, "GUIAssessments.ListView.xml", "Assessments");
        }

        /// <summary>
        /// The Tag is set before decoration; the decorator applies the view document read from the
        /// resource service.
        /// </summary>
        private void InitListViewControl(ListViewControl listView, string listViewXml, string presenterIdentity)
        {
            listView.Tag = presenterIdentity;  
            var doc = _xmlResourceService.GetDocument(XmlType.View, listViewXml);
            var decorator = new ListViewXmlDecorator();
            decorator.Decorate(listView, doc);
        }

        /// <summary>
        /// Selects a fixed page by its dictionary key; an unknown key leaves the selection
        /// unchanged.
        /// </summary>
        internal void ShowStaticTab(string tabIdentity)
        {
            XtraTabPage page = getTabPage(tabIdentity);

            if (page == null)
                return;
            
            this.tabControl.SelectedTabPage = page;
        }

        private XtraTabPage getTabPage(string tabIdentity)
        {
            if (_staticPages.ContainsKey(tabIdentity))
            {
                return _staticPages[tabIdentity];
            }
            return null;
        }

        /// <summary>
        /// Shows nothing when the dialog has been turned off for the session; otherwise shows it
        /// modally, centred on this form and disposed on close.
        /// </summary>
        internal void ShowMissingOBWarning(int fYear, ValuationComponentDescriptor[] componentsWithMissingOb)
        {
            if (MissingOBForm.EnabledForSession == false) return;
            using (var form = new MissingOBForm(componentsWithMissingOb, fYear))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Modal dialog centred on this form that lists why the record cannot be deleted or
        /// disposed; it is disposed when closed.
        /// </summary>
        internal void ShowCanNotDelete(bool disposing, IEnumerable<CanNotDeleteReason> reasons)
        {
            using (var dlg = new CanNotDeleteForm(disposing, reasons))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Takes a snapshot of the current pages, then, if a saved layout exists for the category,
        /// adds pages back in layout order matched by Name, followed by pages the layout does not
        /// name in their earlier order. With pages A, B, C and a layout of C, A, the result is C,
        /// A, B. Layout ids with no page are ignored, and with no saved layout the order stays as
        /// it is.
        /// </summary>
        private void SetTabs()
        {
            var config = _layoutControlLayoutManager.LoadAssetViewLayout(this.AssetCategoryName);
            var visibleTabs = new List<XtraTabPage>(this.tabControl.TabPages);

            if (config == null || config.Count <= 0)
            {
                return;
            }

            this.tabControl.TabPages.Clear();

            foreach (var tabToAdd in config)
            {
                foreach (var tab in visibleTabs.Where(xtraTabPage => xtraTabPage.Name == tabToAdd.TabId))
                {
                    this.tabControl.TabPages.Add(tab);
                }
            }

            foreach (var tab in visibleTabs.Where(xtraTabPage => !this.tabControl.TabPages.Contains(xtraTabPage)))
            {
                this.tabControl.TabPages.Add(tab);
            }
        }

        /// <summary>
        /// Records the current order by page Name and saves it for the category only when the user
        /// has moved a tab, so an untouched layout is never overwritten.
        /// </summary>
        private void SaveTabs()
        {
            var config = new List<AssetRecordTabPage>();

            foreach (XtraTabPage tab in this.tabControl.TabPages)
            {
                var tabPage = new AssetRecordTabPage(){TabId = tab.Name};
                config.Add(tabPage);
            }
                
            if (this.tabControl.IsTabPageMoved)
                _layoutControlLayoutManager.SaveAssetViewLayout(AssetCategoryName, config);
        }

        #region designer-related
        private IContainer components = null;
        private HeaderView hdrView;
        private MDTabControl tabControl;
        private MDTabPage tabPageDocuments;
        private MDTabPage tabPagePhotos;
        private MDTabPage tabPageRisks;
        private MDTabPage tabPageAssociatedAssets;
        private MDTabPage tabPageWorkOrders;
        private MDTabPage tabPageTreatments;
        private MDTabPage tabPageContacts;
        private MDTabPage tabPageAssessments;
        private MDTabPage tabPageSustainability;
        private DocumentControl comDocumentControl;
        private PhotoControl comPhotoControl;
        private ListViewControl comRisks;
        private AssociatedAssetsUserControl comAssociatedAssets;
        private ListViewControl comTreatments;
        private Contacts comContacts;
        private ListViewControl comAssessments;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem addRecordToolStripMenuItem;
        private ToolStripMenuItem saveRecordToolStripMenuItem;
        private ToolStripMenuItem deleteRecordToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem splitRecordToolStripMenuItem;
        private ToolStripMenuItem mergeRecordToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem setupCombinationsToolStripMenuItem;
        private ToolStripMenuItem setupScalingsToolStripMenuItem;
        private ToolStripMenuItem setupValuationPatternsToolStripMenuItem;
        private ToolStripMenuItem setupConditionWeightingsToolStripMenuItem;        
        private MenuStrip menuStrip;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton splitButton;
        private ToolStripButton mergeButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton toolStripDropDownButtonTemplate;
        private ToolStripMenuItem saveCurrentRecordAsTemplateToolStripMenuItem;
        private ToolStripMenuItem manageToolStripMenuItem;
        private ToolStripComboBox tabPageFilterCB;
        private ToolStripComboBox toolStripComboBoxTemplate;
        private ToolStrip toolStrip1;
        private ToolStripButton addToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton deleteToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        private InjectionPanelContainer smpInjectionContainer;
        private InjectionPanelContainer sustainabilityInjectionContainer;
        private ToolStripButton refreshCurrentToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ValidationErrorPanel validationErrorPanel;

        private ToolStripMenuItem dataIntegrationToolStripMenuItem;
        private ToolStripMenuItem importDataToolStripMenuItem;
        private ToolStripMenuItem exportDataToolStripMenuItem;
        private ToolStripSeparator dataExchangeMenuItemSplitter;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem filesToolStripMenuItem;
        private ToolStripButton tsbToolFileItemPrintAsset;
        private ToolStripMenuItem tsmMenuFileItemPrintAsset;
        private ToolStripSeparator toolStripSeparator8;
        private MDTabPage tabPageTaxation;
        private ListViewControl taxationListViewControl;
        private ToolStripButton capitalWorkToolStripButton;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem setupComboBoxItemsToolStripMenuItem;
        private BarManager barManager_ARV;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Popup that hosts the tab picker; its parent is the taxation page and it is positioned on
        /// screen when shown.
        /// </summary>
        private PopupControlContainer popupControlContainerTabSelection;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton impairButton;
        private ToolStripMenuItem impairRecordToolStripMenuItem;
        private ToolStripButton valuationPathStripButton;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tsCalculatorButton;
        private ToolStripSeparator toolStripSeparator11;

        /// <summary>
        /// Builds the header, the tab control with its ten fixed pages in group "All", and the
        /// menus and toolbar. Several menu items share the click handlers of the matching toolbar
        /// buttons. MergeAction and MergeIndex set how these menus merge into a parent menu strip.
        /// The tab control's custom DropDown header button is wired to
        /// tabControl_CustomHeaderButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetRecordView));
            this.hdrView = new MyData.Components.AssetRegister.HeaderView();
            this.tabControl = new MyData.Controls.MDTabControl();
            this.tabPageDocuments = new MyData.Controls.MDTabPage();
            this.comDocumentControl = new MyData.Components.Attachments.DocumentControl();
            this.tabPageTaxation = new MyData.Controls.MDTabPage();
            this.popupControlContainerTabSelection = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.barManager_ARV = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.taxationListViewControl = new MyData.Components.MDList.ListViewControl();
            this.tabPagePhotos = new MyData.Controls.MDTabPage();
            this.comPhotoControl = new MyData.Components.Attachments.PhotoControl();
            this.tabPageRisks = new MyData.Controls.MDTabPage();
            this.comRisks = new MyData.Components.MDList.ListViewControl();
            this.tabPageAssociatedAssets = new MyData.Controls.MDTabPage();
            this.comAssociatedAssets = new AssociatedAssetsUserControl();
            this.tabPageWorkOrders = new MyData.Controls.MDTabPage();
            this.smpInjectionContainer = new MyData.Controls.InjectionPanelContainer();
            this.tabPageTreatments = new MyData.Controls.MDTabPage();
            this.comTreatments = new MyData.Components.MDList.ListViewControl();
            this.tabPageContacts = new MyData.Controls.MDTabPage();
            this.comContacts = new Contacts();
            this.tabPageAssessments = new MyData.Controls.MDTabPage();
            this.comAssessments = new MyData.Components.MDList.ListViewControl();
            this.tabPageSustainability = new MyData.Controls.MDTabPage();
            this.sustainabilityInjectionContainer = new MyData.Controls.InjectionPanelContainer();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.splitRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.setupCombinationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupScalingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupValuationPatternsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupConditionWeightingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupComboBoxItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impairRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.dataIntegrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataExchangeMenuItemSplitter = new System.Windows.Forms.ToolStripSeparator();
            this.filesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmMenuFileItemPrintAsset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.splitButton = new System.Windows.Forms.ToolStripButton();
            this.mergeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonTemplate = new System.Windows.Forms.ToolStripDropDownButton();
            this.saveCurrentRecordAsTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageFilterCB = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBoxTemplate = new System.Windows.Forms.ToolStripComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbToolFileItemPrintAsset = new System.Windows.Forms.ToolStripButton();
            this.refreshCurrentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCalculatorButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.capitalWorkToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.impairButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.valuationPathStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.validationErrorPanel = new Cysalix.Controls.Validation.ValidationErrorPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageDocuments.SuspendLayout();
            this.tabPageTaxation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerTabSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_ARV)).BeginInit();
            this.tabPagePhotos.SuspendLayout();
            this.tabPageRisks.SuspendLayout();
            this.tabPageAssociatedAssets.SuspendLayout();
            this.tabPageWorkOrders.SuspendLayout();
            this.tabPageTreatments.SuspendLayout();
            this.tabPageContacts.SuspendLayout();
            this.tabPageAssessments.SuspendLayout();
            this.tabPageSustainability.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationErrorPanel
            //
            this.validationErrorPanel.ErrorManager = errorManager;
            // 
            // hdrView
            // 
            this.hdrView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.hdrView.Dock = System.Windows.Forms.DockStyle.Top;
            this.hdrView.Location = new System.Drawing.Point(0, 49);
            this.hdrView.MinimumSize = new System.Drawing.Size(715, 88);
            this.hdrView.Name = "hdrView";
            this.hdrView.Size = new System.Drawing.Size(1036, 108);
            this.hdrView.TabIndex = 7;
            // 
            // tabControl
            // 
            this.tabControl.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.tabControl.DisplayGroup = "All";
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 157);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageDocuments;
            this.tabControl.Size = new System.Drawing.Size(1036, 593);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageTaxation,
            this.tabPageDocuments,
            this.tabPagePhotos,
            this.tabPageRisks,
            this.tabPageAssociatedAssets,
            this.tabPageWorkOrders,
            this.tabPageTreatments,
            this.tabPageContacts,
            this.tabPageAssessments,
            this.tabPageSustainability});
            this.tabControl.Tag = "GisContainer";
            this.tabControl.CustomHeaderButtonClick += tabControl_CustomHeaderButtonClick;
            // 
            // tabPageDocuments
            // 
            this.tabPageDocuments.Controls.Add(this.comDocumentControl);
            this.tabPageDocuments.Group = "All";
            this.tabPageDocuments.Name = "tabPageDocuments";
            this.tabPageDocuments.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDocuments.Size = new System.Drawing.Size(1024, 559);
            this.tabPageDocuments.Text = "Documents";
            // 
            // comDocumentControl
            // 
            this.comDocumentControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comDocumentControl.Location = new System.Drawing.Point(3, 3);
            this.comDocumentControl.Name = "comDocumentControl";
            this.comDocumentControl.Size = new System.Drawing.Size(1018, 553);
            this.comDocumentControl.TabIndex = 0;
            // 
            // tabPageTaxation
            // 
            this.tabPageTaxation.Controls.Add(this.popupControlContainerTabSelection);
            this.tabPageTaxation.Controls.Add(this.taxationListViewControl);
            this.tabPageTaxation.Group = "All";
            this.tabPageTaxation.Name = "tabPageTaxation";
            this.tabPageTaxation.Size = new System.Drawing.Size(1024, 559);
            this.tabPageTaxation.Text = "Depr. Schedule";
            // 
            // popupControlContainerTabSelection
            // 
            this.popupControlContainerTabSelection.AutoSize = true;
            this.popupControlContainerTabSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.popupControlContainerTabSelection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainerTabSelection.Location = new System.Drawing.Point(189, 174);
            this.popupControlContainerTabSelection.Manager = this.barManager_ARV;
            this.popupControlContainerTabSelection.Name = "popupControlContainerTabSelection";
            this.popupControlContainerTabSelection.Size = new System.Drawing.Size(0, 0);
            this.popupControlContainerTabSelection.TabIndex = 0;
            this.popupControlContainerTabSelection.Visible = false;
            // 
            // barManager_ARV
            // 
            this.barManager_ARV.DockControls.Add(this.barDockControlTop);
            this.barManager_ARV.DockControls.Add(this.barDockControlBottom);
            this.barManager_ARV.DockControls.Add(this.barDockControlLeft);
            this.barManager_ARV.DockControls.Add(this.barDockControlRight);
            this.barManager_ARV.Form = this;
            this.barManager_ARV.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1036, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 750);
            this.barDockControlBottom.Size = new System.Drawing.Size(1036, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 750);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1036, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 750);
            // 
            // taxationListViewControl
            // 
            this.taxationListViewControl.DeleteButtonVisible = false;
            this.taxationListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taxationListViewControl.Location = new System.Drawing.Point(0, 0);
            this.taxationListViewControl.Name = "taxationListViewControl";
            this.taxationListViewControl.Padding = new System.Windows.Forms.Padding(5);
            this.taxationListViewControl.Size = new System.Drawing.Size(1024, 559);
            this.taxationListViewControl.TabIndex = 0;
            // 
            // tabPagePhotos
            // 
            this.tabPagePhotos.Appearance.PageClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPagePhotos.Appearance.PageClient.Options.UseForeColor = true;
            this.tabPagePhotos.Controls.Add(this.comPhotoControl);
            this.tabPagePhotos.Group = "All";
            this.tabPagePhotos.Name = "tabPagePhotos";
            this.tabPagePhotos.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePhotos.Size = new System.Drawing.Size(1024, 559);
            this.tabPagePhotos.Text = "Photos";
            // 
            // comPhotoControl
            // 
            this.comPhotoControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comPhotoControl.Location = new System.Drawing.Point(3, 3);
            this.comPhotoControl.Name = "comPhotoControl";
            this.comPhotoControl.Size = new System.Drawing.Size(1018, 553);
            this.comPhotoControl.TabIndex = 0;
            // 
            // tabPageRisks
            // 
            this.tabPageRisks.Controls.Add(this.comRisks);
            this.tabPageRisks.Group = "All";
            this.tabPageRisks.Name = "tabPageRisks";
            this.tabPageRisks.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRisks.Size = new System.Drawing.Size(1024, 559);
            this.tabPageRisks.Text = "Risk Management";
            // 
            // comRisks
            // 
            this.comRisks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comRisks.Location = new System.Drawing.Point(3, 3);
            this.comRisks.Name = "comRisks";
            this.comRisks.Padding = new System.Windows.Forms.Padding(5);
            this.comRisks.Size = new System.Drawing.Size(1018, 553);
            this.comRisks.TabIndex = 0;
            // 
            // tabPageAssociatedAssets
            // 
            this.tabPageAssociatedAssets.Controls.Add(this.comAssociatedAssets);
            this.tabPageAssociatedAssets.Group = "All";
            this.tabPageAssociatedAssets.Name = "tabPageAssociatedAssets";
            this.tabPageAssociatedAssets.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAssociatedAssets.Size = new System.Drawing.Size(1024, 559);
            this.tabPageAssociatedAssets.Text = "Associated Assets";
            // 
            // comAssociatedAssets
            // 
            this.comAssociatedAssets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comAssociatedAssets.Location = new System.Drawing.Point(3, 3);
            this.comAssociatedAssets.Name = "comAssociatedAssets";
            this.comAssociatedAssets.Size = new System.Drawing.Size(1018, 553);
            this.comAssociatedAssets.TabIndex = 0;
            // 
            // tabPageWorkOrders
            // 
            this.tabPageWorkOrders.Controls.Add(this.smpInjectionContainer);
            this.tabPageWorkOrders.Group = "All";
            this.tabPageWorkOrders.Name = "tabPageWorkOrders";
            this.tabPageWorkOrders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWorkOrders.Size = new System.Drawing.Size(1024, 559);
            this.tabPageWorkOrders.Text = "Maintenance Planning";
            // 
            // smpInjectionContainer
            // 
            this.smpInjectionContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smpInjectionContainer.Location = new System.Drawing.Point(3, 3);
            this.smpInjectionContainer.Name = "smpInjectionContainer";
            this.smpInjectionContainer.Size = new System.Drawing.Size(1018, 553);
            this.smpInjectionContainer.TabIndex = 0;
            this.smpInjectionContainer.Tag = "smpContainer";
            // 
            // tabPageTreatments
            // 
            this.tabPageTreatments.Controls.Add(this.comTreatments);
            this.tabPageTreatments.Group = "All";
            this.tabPageTreatments.Name = "tabPageTreatments";
            this.tabPageTreatments.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTreatments.Size = new System.Drawing.Size(1024, 559);
            this.tabPageTreatments.Text = "Treatments";
            // 
            // comTreatments
            // 
            this.comTreatments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comTreatments.Location = new System.Drawing.Point(3, 3);
            this.comTreatments.Name = "comTreatments";
            this.comTreatments.Padding = new System.Windows.Forms.Padding(5);
            this.comTreatments.Size = new System.Drawing.Size(1018, 553);
            this.comTreatments.TabIndex = 0;
            // 
            // tabPageContacts
            // 
            this.tabPageContacts.Controls.Add(this.comContacts);
            this.tabPageContacts.Group = "All";
            this.tabPageContacts.Name = "tabPageContacts";
            this.tabPageContacts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContacts.Size = new System.Drawing.Size(1024, 559);
            this.tabPageContacts.Text = "Contacts";
            // 
            // comContacts
            // 
            this.comContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comContacts.Location = new System.Drawing.Point(3, 3);
            this.comContacts.Name = "comContacts";
            this.comContacts.Size = new System.Drawing.Size(1018, 553);
            this.comContacts.TabIndex = 0;
            // 
            // tabPageAssessments
            // 
            this.tabPageAssessments.Controls.Add(this.comAssessments);
            this.tabPageAssessments.Group = "All";
            this.tabPageAssessments.Name = "tabPageAssessments";
            this.tabPageAssessments.Size = new System.Drawing.Size(1024, 559);
            this.tabPageAssessments.Text = "Assessments";
            // 
            // comAssessments
            // 
            this.comAssessments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comAssessments.Location = new System.Drawing.Point(0, 0);
            this.comAssessments.Name = "comAssessments";
            this.comAssessments.Padding = new System.Windows.Forms.Padding(5);
            this.comAssessments.Size = new System.Drawing.Size(1024, 559);
            this.comAssessments.TabIndex = 0;
            // 
            // tabPageSustainability
            // 
            this.tabPageSustainability.Controls.Add(this.sustainabilityInjectionContainer);
            this.tabPageSustainability.Group = "All";
            this.tabPageSustainability.Name = "tabPageSustainability";
            this.tabPageSustainability.Size = new System.Drawing.Size(1024, 559);
            this.tabPageSustainability.Text = "Sustainability";
            // 
            // sustainabilityInjectionContainer
            // 
            this.sustainabilityInjectionContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sustainabilityInjectionContainer.Location = new System.Drawing.Point(0, 0);
            this.sustainabilityInjectionContainer.Name = "sustainabilityInjectionContainer";
            this.sustainabilityInjectionContainer.Size = new System.Drawing.Size(1024, 559);
            this.sustainabilityInjectionContainer.TabIndex = 0;
            this.sustainabilityInjectionContainer.Tag = "sustainabilityContainer";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRecordToolStripMenuItem,
            this.saveRecordToolStripMenuItem,
            this.deleteRecordToolStripMenuItem,
            this.toolStripSeparator1,
            this.splitRecordToolStripMenuItem,
            this.mergeRecordToolStripMenuItem});
            this.editToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // addRecordToolStripMenuItem
            // 
            this.addRecordToolStripMenuItem.Name = "addRecordToolStripMenuItem";
            this.addRecordToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.addRecordToolStripMenuItem.Text = "&Add Record";
            this.addRecordToolStripMenuItem.Click += new System.EventHandler(this.addToolStripButton_Click);
            // 
            // saveRecordToolStripMenuItem
            // 
            this.saveRecordToolStripMenuItem.Name = "saveRecordToolStripMenuItem";
            this.saveRecordToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.saveRecordToolStripMenuItem.Text = "&Save Record";
            this.saveRecordToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // deleteRecordToolStripMenuItem
            // 
            this.deleteRecordToolStripMenuItem.Name = "deleteRecordToolStripMenuItem";
            this.deleteRecordToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.deleteRecordToolStripMenuItem.Text = "&Delete Record";
            this.deleteRecordToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // splitRecordToolStripMenuItem
            // 
            this.splitRecordToolStripMenuItem.Name = "splitRecordToolStripMenuItem";
            this.splitRecordToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.splitRecordToolStripMenuItem.Text = "Split Record";
            this.splitRecordToolStripMenuItem.Click += new System.EventHandler(this.splitButton_Click);
            // 
            // mergeRecordToolStripMenuItem
            // 
            this.mergeRecordToolStripMenuItem.Name = "mergeRecordToolStripMenuItem";
            this.mergeRecordToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.mergeRecordToolStripMenuItem.Text = "Merge Record";
            this.mergeRecordToolStripMenuItem.Click += new System.EventHandler(this.mergeButton_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator7,
            this.setupCombinationsToolStripMenuItem,
            this.setupScalingsToolStripMenuItem,
            this.setupValuationPatternsToolStripMenuItem,
            this.setupConditionWeightingsToolStripMenuItem,
            this.setupComboBoxItemsToolStripMenuItem,
            this.impairRecordToolStripMenuItem});
            this.toolsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.toolsToolStripMenuItem.Text = "&Asset Register";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(220, 6);
            // 
            // setupCombinationsToolStripMenuItem
            // 
            this.setupCombinationsToolStripMenuItem.Name = "setupCombinationsToolStripMenuItem";
            this.setupCombinationsToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.setupCombinationsToolStripMenuItem.Text = "&Setup Combinations";
            this.setupCombinationsToolStripMenuItem.Click += new System.EventHandler(this.setupCombinationsToolStripMenuItem_Click);
            // 
            // setupScalingsToolStripMenuItem
            // 
            this.setupScalingsToolStripMenuItem.Name = "setupScalingsToolStripMenuItem";
            this.setupScalingsToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.setupScalingsToolStripMenuItem.Text = "Setup Matrices";
            this.setupScalingsToolStripMenuItem.Click += new System.EventHandler(this.setupScalingsToolStripMenuItem_Click_1);
            // 
            // setupValuationPatternsToolStripMenuItem
            // 
            this.setupValuationPatternsToolStripMenuItem.Name = "setupValuationPatternsToolStripMenuItem";
            this.setupValuationPatternsToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.setupValuationPatternsToolStripMenuItem.Text = "Setup Valuation Matrices";
            this.setupValuationPatternsToolStripMenuItem.Click += new System.EventHandler(this.setupValuationPatternsToolStripMenuItem_Click);
            // 
            // setupConditionWeightingsToolStripMenuItem
            // 
            this.setupConditionWeightingsToolStripMenuItem.Name = "setupConditionWeightingsToolStripMenuItem";
            this.setupConditionWeightingsToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.setupConditionWeightingsToolStripMenuItem.Text = "Setup Condition Weightings";
            this.setupConditionWeightingsToolStripMenuItem.Click += new System.EventHandler(this.setupConditionWeightingsToolStripMenuItem_Click);
            // 
            // setupComboBoxItemsToolStripMenuItem
            // 
            this.setupComboBoxItemsToolStripMenuItem.Name = "setupComboBoxItemsToolStripMenuItem";
            this.setupComboBoxItemsToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.setupComboBoxItemsToolStripMenuItem.Text = "Setup Combo Box Items";
            this.setupComboBoxItemsToolStripMenuItem.Click += new System.EventHandler(this.setupComboBoxItemsToolStripMenuItem_Click);
            // 
            // impairRecordToolStripMenuItem
            // 
            this.impairRecordToolStripMenuItem.Name = "impairRecordToolStripMenuItem";
            this.impairRecordToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.impairRecordToolStripMenuItem.Text = "Impair Record";
            this.impairRecordToolStripMenuItem.Click += new System.EventHandler(this.impairButton_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.dataIntegrationToolStripMenuItem,
            this.filesToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1036, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // dataIntegrationToolStripMenuItem
            // 
            this.dataIntegrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importDataToolStripMenuItem,
            this.exportDataToolStripMenuItem,
            this.dataExchangeMenuItemSplitter});
            this.dataIntegrationToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.dataIntegrationToolStripMenuItem.Name = "dataIntegrationToolStripMenuItem";
            this.dataIntegrationToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.dataIntegrationToolStripMenuItem.Text = "&Data Integration";
            // 
            // importDataToolStripMenuItem
            // 
            this.importDataToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.importDataToolStripMenuItem.MergeIndex = 0;
            this.importDataToolStripMenuItem.Name = "importDataToolStripMenuItem";
            this.importDataToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.importDataToolStripMenuItem.Text = "Import Data";
            this.importDataToolStripMenuItem.Click += new System.EventHandler(this.importDataToolStripMenuItem_Click);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.exportDataToolStripMenuItem.MergeIndex = 1;
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.exportDataToolStripMenuItem.Text = "Export Data";
            this.exportDataToolStripMenuItem.Click += new System.EventHandler(this.exportDataToolStripMenuItem_Click);
            // 
            // dataExchangeMenuItemSplitter
            // 
            this.dataExchangeMenuItemSplitter.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.dataExchangeMenuItemSplitter.MergeIndex = 2;
            this.dataExchangeMenuItemSplitter.Name = "dataExchangeMenuItemSplitter";
            this.dataExchangeMenuItemSplitter.Size = new System.Drawing.Size(134, 6);
            // 
            // filesToolStripMenuItem
            // 
            this.filesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator8,
            this.tsmMenuFileItemPrintAsset});
            this.filesToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.filesToolStripMenuItem.Name = "filesToolStripMenuItem";
            this.filesToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.filesToolStripMenuItem.Text = "&File";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator8.MergeIndex = 1;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(168, 6);
            // 
            // tsmMenuFileItemPrintAsset
            // 
            this.tsmMenuFileItemPrintAsset.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenuFileItemPrintAsset.Image")));
            this.tsmMenuFileItemPrintAsset.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmMenuFileItemPrintAsset.MergeIndex = 2;
            this.tsmMenuFileItemPrintAsset.Name = "tsmMenuFileItemPrintAsset";
            this.tsmMenuFileItemPrintAsset.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
            this.tsmMenuFileItemPrintAsset.Size = new System.Drawing.Size(171, 22);
            this.tsmMenuFileItemPrintAsset.Text = "&Print Asset";
            this.tsmMenuFileItemPrintAsset.Click += new System.EventHandler(this.tsmMenuFileItemPrintAsset_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // splitButton
            // 
            this.splitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.splitButton.Image = global::MyData.Components.Properties.Resources.splitAsset;
            this.splitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.splitButton.Name = "splitButton";
            this.splitButton.Size = new System.Drawing.Size(23, 22);
            this.splitButton.Text = "Split";
            this.splitButton.Click += new System.EventHandler(this.splitButton_Click);
            // 
            // mergeButton
            // 
            this.mergeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mergeButton.Image = global::MyData.Components.Properties.Resources.mergeAsset;
            this.mergeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mergeButton.Name = "mergeButton";
            this.mergeButton.Size = new System.Drawing.Size(23, 22);
            this.mergeButton.Text = "Merge";
            this.mergeButton.Click += new System.EventHandler(this.mergeButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButtonTemplate
            // 
            this.toolStripDropDownButtonTemplate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonTemplate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCurrentRecordAsTemplateToolStripMenuItem,
            this.manageToolStripMenuItem});
            this.toolStripDropDownButtonTemplate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonTemplate.Image")));
            this.toolStripDropDownButtonTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonTemplate.Name = "toolStripDropDownButtonTemplate";
            this.toolStripDropDownButtonTemplate.Size = new System.Drawing.Size(69, 22);
            this.toolStripDropDownButtonTemplate.Text = "Template";
            // 
            // saveCurrentRecordAsTemplateToolStripMenuItem
            // 
            this.saveCurrentRecordAsTemplateToolStripMenuItem.Name = "saveCurrentRecordAsTemplateToolStripMenuItem";
            this.saveCurrentRecordAsTemplateToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.saveCurrentRecordAsTemplateToolStripMenuItem.Text = "Save Current as Template";
            this.saveCurrentRecordAsTemplateToolStripMenuItem.Click += new System.EventHandler(this.SaveCurrentRecordAsTemplateToolStripMenuItemClick);
            // 
            // manageToolStripMenuItem
            // 
            this.manageToolStripMenuItem.Name = "manageToolStripMenuItem";
            this.manageToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.manageToolStripMenuItem.Text = "Manage";
            this.manageToolStripMenuItem.Click += new System.EventHandler(this.ManageToolStripMenuItemClick);
            // 
            // tabPageFilterCB
            // 
            this.tabPageFilterCB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tabPageFilterCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tabPageFilterCB.Name = "tabPageFilterCB";
            this.tabPageFilterCB.Size = new System.Drawing.Size(161, 25);
            this.tabPageFilterCB.Sorted = true;
            this.tabPageFilterCB.SelectedIndexChanged += new System.EventHandler(this.tabPageFilterCB_SelectedIndexChanged);
            // 
            // toolStripComboBoxTemplate
            // 
            this.toolStripComboBoxTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxTemplate.Name = "toolStripComboBoxTemplate";
            this.toolStripComboBoxTemplate.Size = new System.Drawing.Size(150, 25);
            this.toolStripComboBoxTemplate.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxTemplateSelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToolFileItemPrintAsset,
            this.refreshCurrentToolStripButton,
            this.toolStripSeparator11,
            this.tsCalculatorButton,
            this.toolStripSeparator4,
            this.addToolStripButton,
            this.saveToolStripButton,
            this.deleteToolStripButton,
            this.toolStripSeparator5,
            this.splitButton,
            this.mergeButton,
            this.toolStripSeparator3,
            this.capitalWorkToolStripButton,
            this.toolStripSeparator6,
            this.impairButton,
            this.toolStripSeparator9,
            this.valuationPathStripButton,
            this.toolStripSeparator10,
            this.toolStripDropDownButtonTemplate,
            this.tabPageFilterCB,
            this.toolStripComboBoxTemplate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1036, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbToolFileItemPrintAsset
            // 
            this.tsbToolFileItemPrintAsset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolFileItemPrintAsset.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolFileItemPrintAsset.Image")));
            this.tsbToolFileItemPrintAsset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolFileItemPrintAsset.Name = "tsbToolFileItemPrintAsset";
            this.tsbToolFileItemPrintAsset.Size = new System.Drawing.Size(23, 22);
            this.tsbToolFileItemPrintAsset.Text = "Print Asset";
            this.tsbToolFileItemPrintAsset.Click += new System.EventHandler(this.tsbToolFileItemPrintAsset_Click);
            // 
            // refreshCurrentToolStripButton
            // 
            this.refreshCurrentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshCurrentToolStripButton.Image = global::MyData.Components.Properties.Resources._112_RefreshArrow_Blue_16x16_72;
            this.refreshCurrentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshCurrentToolStripButton.Name = "refreshCurrentToolStripButton";
            this.refreshCurrentToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.refreshCurrentToolStripButton.Text = "Refresh";
            this.refreshCurrentToolStripButton.Click += new System.EventHandler(this.refreshCurrentToolStripButton_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCalculatorButton
            // 
            this.tsCalculatorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCalculatorButton.Image = global::MyData.Components.Properties.Resources.calculator;
            this.tsCalculatorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCalculatorButton.Name = "tsCalculatorButton";
            this.tsCalculatorButton.Size = new System.Drawing.Size(23, 22);
            this.tsCalculatorButton.Text = "Calculator";
            this.tsCalculatorButton.Click += new System.EventHandler(this.tsCalculatorButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // addToolStripButton
            // 
            this.addToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addToolStripButton.Image = global::MyData.Components.Properties.Resources._077_AddFile_16x16_72;
            this.addToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addToolStripButton.Name = "addToolStripButton";
            this.addToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.addToolStripButton.Text = "Add New";
            this.addToolStripButton.Click += new System.EventHandler(this.addToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = global::MyData.Components.Properties.Resources.saveHS;
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Save Changes";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = global::MyData.Components.Properties.Resources.delete;
            this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.deleteToolStripButton.Text = "Dispose";
            this.deleteToolStripButton.Click += new System.EventHandler(this.deleteToolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // capitalWorkToolStripButton
            // 
            this.capitalWorkToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.capitalWorkToolStripButton.Image = global::MyData.Components.Properties.Resources.capital_works_16x16;
            this.capitalWorkToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.capitalWorkToolStripButton.Name = "capitalWorkToolStripButton";
            this.capitalWorkToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.capitalWorkToolStripButton.Text = "In-Year Treatments";
            this.capitalWorkToolStripButton.Click += new System.EventHandler(this.capitalWorkToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // impairButton
            // 
            this.impairButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.impairButton.Image = global::MyData.Components.Properties.Resources.impairment_16x16;
            this.impairButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.impairButton.Name = "impairButton";
            this.impairButton.Size = new System.Drawing.Size(23, 22);
            this.impairButton.Text = "Impair";
            this.impairButton.Click += new System.EventHandler(this.impairButton_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // valuationPathStripButton
            // 
            this.valuationPathStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.valuationPathStripButton.Image = global::MyData.Components.Properties.Resources.ValuationPath_32x32;
            this.valuationPathStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.valuationPathStripButton.Name = "valuationPathStripButton";
            this.valuationPathStripButton.Size = new System.Drawing.Size(23, 22);
            this.valuationPathStripButton.Text = "Valuation Path";
            this.valuationPathStripButton.Click += new System.EventHandler(this.valuationPathStripButton_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // AssetRecordView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 750);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.hdrView);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "AssetRecordView";
            this.Text = "AssetRecordView";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageDocuments.ResumeLayout(false);
            this.tabPageTaxation.ResumeLayout(false);
            this.tabPageTaxation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerTabSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_ARV)).EndInit();
            this.tabPagePhotos.ResumeLayout(false);
            this.tabPageRisks.ResumeLayout(false);
            this.tabPageAssociatedAssets.ResumeLayout(false);
            this.tabPageWorkOrders.ResumeLayout(false);
            this.tabPageTreatments.ResumeLayout(false);
            this.tabPageContacts.ResumeLayout(false);
            this.tabPageAssessments.ResumeLayout(false);
            this.tabPageSustainability.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Delegate for handlers that receive the asset form whose tabs are to be refreshed.
        /// </summary>
        public delegate void RefreshAssetParentFormTabHandler(AssetRecordView assetParentForm);
        /// <summary>
        /// log4net logger; SetPrivateInjectionControlPresenter writes a warning through it when an
        /// injection panel has no reference name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (AssetRecordView));
    }
}
