namespace MyData.BookingManagement {

  /// <summary>
  /// The booking manager.
  /// </summary>
  public class BookingManager : MyData.Components.Modularization.IMDModule, Cysalix.Common.Modularization.IModule {

    public delegate void CreateWorkTicketHandler(string assetCategory, int uniqueID);
    public event CreateWorkTicketHandler CreateWorkTicket;

    private readonly System.Windows.Forms.Form parentForm;
    public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.IDictionary<int, MyData.BookingManagement.Interface.IAssetResources>> AssetLookup;

    private System.Collections.Generic.Dictionary<BookingManagementModule, System.Windows.Forms.Form>
      shareComponentFormsMappings;

    private BookingManagementMainForm mainForm;
    private MyData.BookingManagement.Modules.Reports.BookingListReportXtraForm listReportForm;
    private static MyData.Components.Services.IAssetRegisterService _assetRegisterService;
    private readonly MyData.Components.Search.IAssetSearchService assetSearchService;
    private readonly MyData.Components.GIS.IGisProductLocator gisProductLocator;
    private static Cysalix.Data.Database.IDatabaseService IDatabaseService;

    private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof (BookingManager));

    /// <summary>
    /// Initializes a new instance of the <see cref="BookingManager"/> class.
    /// </summary>
    /// <param name="parentForm">
    /// The parent form.
    /// </param>
    /// <param name="gisProductLocator">
    /// The gis product locator.
    /// </param>
    /// <param name="assetRegisterService"> 
    /// The asset Register Service 
    /// </param>
    /// <param name="assetSearchService"> 
    /// The asset Search Service 
    /// </param>
    public BookingManager(
      System.Windows.Forms.Form parentForm,
      MyData.Components.GIS.IGisProductLocator gisProductLocator,
      MyData.Components.Services.IAssetRegisterService assetRegisterService,
      MyData.Components.Search.IAssetSearchService assetSearchService,
      Cysalix.Data.Database.IDatabaseService objectFactory) {

      this.parentForm = parentForm;
      this.gisProductLocator = gisProductLocator;
      shareComponentFormsMappings = new System.Collections.Generic.Dictionary<BookingManagementModule, System.Windows.Forms.Form>();
      _assetRegisterService = assetRegisterService;
      this.assetSearchService = assetSearchService;
      IDatabaseService = objectFactory;

      this.guard();
      this.InitAssetLookup();
      this.RegisterAllModules();
    }

    /// <summary>
    /// Registers all modules.
    /// </summary>
    public void RegisterAllModules() {
      // Both forms get the static service fields, so the constructor must assign them before this
      // call; a later BookingManager replaces them for every instance.
      this.mainForm = new BookingManagementMainForm(_assetRegisterService, IDatabaseService);
      this.listReportForm = new MyData.BookingManagement.Modules.Reports.BookingListReportXtraForm(_assetRegisterService, IDatabaseService);

      var testForms = new System.Windows.Forms.Form[] { this.mainForm, this.listReportForm };

      // Each form is made an MDI child of the parent at a fixed size, placed at (-10, -10) with no
      // control box, min, max or icon, so it fills the parent's client area as a page rather than
      // a free window.
      foreach (System.Windows.Forms.Form form in testForms) {
        form.MdiParent = this.parentForm;
        form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        form.Size = MyData.Util.MDUtilities.MdiChildClientSize;
        form.Location = new System.Drawing.Point(-10, -10);
        form.ControlBox = false;
        form.MaximizeBox = false;
        form.MinimizeBox = false;
        form.ShowIcon = false;
      }

      // This replaces the dictionary the constructor made, so calling this again rebuilds both
      // forms and drops the old mapping. Add throws on a duplicate key, which is why a fresh
      // dictionary is made first.
      this.shareComponentFormsMappings = new System.Collections.Generic.Dictionary<BookingManagementModule, System.Windows.Forms.Form>();

      this.shareComponentFormsMappings.Add(BookingManagementModule.StartPage, this.mainForm);
      this.shareComponentFormsMappings.Add(BookingManagementModule.ListReports, this.listReportForm);
    }

    /// <summary>
    /// Guards this instance.
    /// </summary>
    /// <exception cref="System.NullReferenceException">
    ///   Asset Register Service is not Initialized in booking module
    /// </exception>
    private void guard()
    {
      // The register service is checked only after the fields are set, and before InitAssetLookup
      // and RegisterAllModules, which both use it.
      if (_assetRegisterService == null) {
        var message = "Asset register service is not initialized in booking module";
        logger.Fatal(message);
        throw new System.NullReferenceException(message);
      }
    }

    /// <summary>
    /// Inits the asset lookup.
    /// </summary>
    private void InitAssetLookup()
    {
      // AssetLookup is static, so each new BookingManager resets the cache that GetAsset reads for
      // every caller.
      AssetLookup = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IDictionary<int, MyData.BookingManagement.Interface.IAssetResources>>();

      using (var cn = IDatabaseService.CreateConnection()) {
        cn.Open();
        // The first Format fills the column and table names and turns the doubled braces into {0},
        // leaving a template with the category table as the only slot. For a table named T it
        // reads: Select Distinct [T].[uniqueID], ... From [Booking] Inner Join [T] On
        // ([Booking].[AssetCategory] = 'T' AND [Booking].[AssetUniqueId] = [T].[uniqueID]).
        var query = string.Format(
          "Select Distinct [{{0}}].[{0}],[{{0}}].[{1}], [{{0}}].[{2}], [{{0}}].[{3}] From [{4}] Inner Join [{{0}}] On ([{4}].[{5}] = '{{0}}' AND [{4}].[{6}] = [{{0}}].[{0}])",
          "uniqueID", "assetID", "segmentID", "assetClass", "Booking", "AssetCategory", "AssetUniqueId"
          );

        // Every category gets an entry, even one with no bookings, so GetAsset can tell a known
        // but empty category apart from an unknown one. Add throws if two categories share a table
        // name.
        foreach (var assetCategoryMetadata in _assetRegisterService.GetAllAssetCategories()) {
          var dict = new System.Collections.Generic.Dictionary<int, MyData.BookingManagement.Interface.IAssetResources>();
          AssetLookup.Add(assetCategoryMetadata.DataMetadata.TableName, dict);

          using (var cmd = cn.CreateCommand()) {
            cmd.CommandText = string.Format(query, assetCategoryMetadata.DataMetadata.TableName);
            var ad = IDatabaseService.CreateDataAdapter();
            var bookingTable = new System.Data.DataTable(assetCategoryMetadata.DataMetadata.TableName);
            ad.SelectCommand = cmd;
            ad.Fill(bookingTable);

            // An empty result leaves that category's dictionary empty. Its assets are then loaded
            // one at a time by GetAsset.
            if (bookingTable.DefaultView.Count == 0) {
              continue;
            }

            for (var i = 0; i < bookingTable.DefaultView.Count; i++) {
              var drv = bookingTable.DefaultView[i];
              var uniqueID = MyData.Util.MDUtilities.ConvertToInt32(drv["uniqueID"]);
              var account = new MyData.BookingManagement.Entity.AssetResources(
                assetCategoryMetadata.UIMetadata.DisplayName,
                MyData.Components.Asset.Create(assetCategoryMetadata.Identifier, drv));
              // Distinct covers the selected columns, not uniqueID alone. If two rows share a
              // uniqueID but differ in another column, Add throws and stops the whole load.
              AssetLookup[assetCategoryMetadata.DataMetadata.TableName].Add(uniqueID, account);
            }
          }
        }
      }
    }

    /// <summary>
    /// Registers the data store.
    /// </summary>
    public void RegisterDataStore() {
    }

    /// <summary>
    /// Registers the main nav pane.
    /// </summary>
    /// <param name="mainNavBarControl">
    /// The main nav bar control.
    /// </param>
    public void RegisterMainNavPane(DevExpress.XtraNavBar.NavBarControl mainNavBarControl) {
      var bookingManagementGroup = new DevExpress.XtraNavBar.NavBarGroup {
        Caption = this.DisplayName,
        LargeImage = BookingManagementResources.Book_Management
      };

      mainNavBarControl.BeginUpdate();
      mainNavBarControl.Groups.Add(bookingManagementGroup);
      mainNavBarControl.EndUpdate();

      var bookingsNavBarItem = new DevExpress.XtraNavBar.NavBarItem("Bookings");
      bookingsNavBarItem.LargeImage = BookingManagementResources.Booking;
      bookingsNavBarItem.SmallImage = BookingManagementResources.Booking;
      bookingsNavBarItem.LinkClicked += this.bookingsNavBarItem_LinkClicked;

      var listReportsNavBarItem = new DevExpress.XtraNavBar.NavBarItem("List Reports");
      listReportsNavBarItem.LargeImage = BookingManagementResources.Book_Report_List;
      listReportsNavBarItem.SmallImage = BookingManagementResources.Book_Report_List;
      listReportsNavBarItem.LinkClicked += this.listReportsNavBarItem_LinkClicked;

      bookingManagementGroup.ItemLinks.Add(bookingsNavBarItem);
      bookingManagementGroup.ItemLinks.Add(listReportsNavBarItem);

      // Links[0] exists only after the item has been added to the group's ItemLinks above.
      bookingManagementGroup.SelectedLink = bookingsNavBarItem.Links[0];

      mainNavBarControl.ActiveGroupChanged += this.mainNavBarControl_ActiveGroupChanged;

      // mainForm already had its MdiParent set in RegisterAllModules. This sets it again only when
      // a parent form exists.
      if (this.parentForm != null) {
        this.mainForm.MdiParent = this.parentForm;
      }
    }

    /// <summary>
    /// The main nav bar control_ active group changed.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void mainNavBarControl_ActiveGroupChanged(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e) {
      // The group is matched by caption, so it must stay equal to DisplayName as set in
      // RegisterMainNavPane.
      if (e.Group.Caption == this.DisplayName) {
        e.Group.SelectedLinkIndex = 0;
        this.OpenModuleForm(BookingManagementModule.StartPage);
      }
    }

    /// <summary>
    /// Opens the module form.
    /// </summary>
    /// <param name="sharedComponent">
    /// The shared component.
    /// </param>
    private void OpenModuleForm(BookingManagementModule sharedComponent) {
      // The indexer throws KeyNotFoundException for a module with no mapping. Only StartPage and
      // ListReports are added.
      var form = this.shareComponentFormsMappings[sharedComponent];

      // The check compares the active MDI child with this BookingManager, which is not a Form.
      if (this.parentForm.ActiveMdiChild == null || !this.parentForm.ActiveMdiChild.Equals(this)) {
        if (!form.Visible) {
          form.Show();
        }

        // The form is shown before it is maximized and activated, so a hidden form is not
        // maximized while invisible.
        form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        MyData.Util.MDUtilities.ActivateForm(form);
      }
    }

    /// <summary>
    /// Registers the tools.
    /// </summary>
    public void RegisterTools() {
    }

    /// <summary>
    /// Registers the reports.
    /// </summary>
    /// <param name="menuItem">
    /// The menu item.
    /// </param>
    public void RegisterReports(System.Windows.Forms.ToolStripMenuItem menuItem) {
    }

    /// <summary>
    /// Gets the name.
    /// </summary>
    public string Name {
      get {
        return "Booking Management Module";
      }
    }

    /// <summary>
    /// Gets the form name.
    /// </summary>
    public string FormName {
      get {
        return "Booking Management Form";
      }
    }

    /// <summary>
    /// Gets the display name.
    /// </summary>
    public string DisplayName {
      get {
        return "Booking Management";
      }
    }

    /// <summary>
    /// Gets the data exchange name.
    /// </summary>
    public string DataExchangeName {
      get {
        return "Booking Management Data Exchange";
      }
    }

    /// <summary>
    /// Gets the alternative name.
    /// </summary>
    /// <exception cref="System.NotImplementedException">
    /// </exception>
    public string AlternativeName {
      get {
        throw new System.NotImplementedException();
      }
    }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    /// <exception cref="System.NotImplementedException">
    /// </exception>
    public void Init() {
      throw new System.NotImplementedException();
    }

    /// <summary>
    /// The bookings nav bar item_ link clicked.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void bookingsNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
      this.OpenModuleForm(BookingManagementModule.StartPage);
    }

    /// <summary>
    /// The list reports nav bar item_ link clicked.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void listReportsNavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e) {
      this.OpenModuleForm(BookingManagementModule.ListReports);
    }

    /// <summary>
    /// The get asset.
    /// </summary>
    /// <param name="assetCategory">
    /// The asset category.
    /// </param>
    /// <param name="uniqueID">
    /// The unique ID.
    /// </param>
    /// <returns>
    /// The <see cref="MyData.BookingManagement.Interface.IAssetResources"/>.
    /// </returns>
    internal static MyData.BookingManagement.Interface.IAssetResources GetAsset(string assetCategory, int uniqueID) {
      // Resolution order is the cache first, then the database for a known category, then an "N/A"
      // placeholder. An empty or unknown category, or a uniqueID with no row, always gets the
      // placeholder.
      MyData.BookingManagement.Interface.IAssetResources result;

      if ((!string.IsNullOrEmpty(assetCategory))) {
        if (AssetLookup.ContainsKey(assetCategory)) {

          if (AssetLookup[assetCategory].ContainsKey(uniqueID)) {
            result = AssetLookup[assetCategory][uniqueID];
          } else {
            // On a cache miss the category is found by its table name, the key of the cache.
            var assetCategoryMetadata = System.Linq.Enumerable.First(_assetRegisterService.GetAllAssetCategories(), c => c.DataMetadata.TableName == assetCategory);

            var repository = new MyData.Data.DatabaseRepository(assetCategoryMetadata.DataMetadata, IDatabaseService);
            var table = repository.GetRows(new Cysalix.Data.Database.WherePackage(string.Format("{0} = {1}", "uniqueID", uniqueID)), null);
            if (table.Rows.Count > 0) {
              result = new MyData.BookingManagement.Entity.AssetResources(
                assetCategoryMetadata.UIMetadata.DisplayName,
                MyData.Components.Asset.Create(assetCategory, table.Rows[0]));

              // Only rows that were found are cached. A miss is queried again on every call, and
              // the N/A placeholder is never stored.
              AssetLookup[assetCategory].Add(uniqueID, result);
            } else {
              result = new MyData.BookingManagement.Entity.AssetResources("N/A", MyData.Components.Asset.CreateNAAsset());
            }
          }
        } else {
          result = new MyData.BookingManagement.Entity.AssetResources("N/A", MyData.Components.Asset.CreateNAAsset());
        }
      } else {
        result = new MyData.BookingManagement.Entity.AssetResources("N/A", MyData.Components.Asset.CreateNAAsset());
      }

      return result;
    }

    /// <summary>
    /// The create work ticket for booking.
    /// </summary>
    /// <param name="currentAsset">
    /// The current asset.
    /// </param>
    internal void CreateWorkTicketForBooking(MyData.BookingManagement.Entity.DatabaseAsset currentAsset) {
      // Nothing is raised when there are no subscribers. A null asset is passed on as (null, -1)
      // rather than dropped.
      if (this.CreateWorkTicket != null) {
        if (currentAsset != null) {
          this.CreateWorkTicket(currentAsset.AssetCategory, currentAsset.UniqueId);
        } else {
          this.CreateWorkTicket(null, -1);
        }
      }
    }

    internal MyData.Components.Search.SearchBaseForm CreateAssetSearchForm(DevExpress.XtraScheduler.Appointment appointment) {
      var searchHandler = new MyData.BookingManagement.Search.BookingAdvancedSearchFormPresenter(this.gisProductLocator, this.assetSearchService, IDatabaseService);
      return searchHandler.CreateSearchForm(_assetRegisterService, appointment);
    }
  }
}
