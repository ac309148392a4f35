/*
 * xUnit tests that run the asset register's screens and services against the XML index and DB XML
 * shipped beside the test binaries. Navigation builds the start-up chain over a new SQLite file.
 * ShippedTables turns each DB XML file into CREATE TABLE statements, plus an _archived twin for
 * category tables, and further shipped tables and seed rows are added. The control builders and
 * register are then made as the program's start makes them, an admin user is logged in and
 * registered, and the static managers are pointed at the new database. Each test drives a
 * presenter, view or data-exchange component. A modal dialog is answered from a background thread
 * that polls Application.OpenForms and acts through Invoke on the dialog's own thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using MyData.Components;
using MyData.Components.ApplicationCustomization;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.CategoryConfig;
using MyData.Components.Component;
using MyData.Components.Component.GuiComponents;
using MyData.Components.GIS;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetDisposal.View;
using MyData.Components.AssetRegister.DataExchange.Wizard;
using DevExpress.XtraEditors;
using MyData.Components.OpenAllCategories;
using MyData.Components.Search;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Components.Template;
using MyData.Components.TreeView;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPeriod;
using MyData.GIS;
using MyData.Tests.Shared;
using MyData.Util;
using Xunit;

namespace MyData.Tests
{
    public class AssetRecordTests
    {
        /// <summary>The shipped asset index (XML\ beside the programs) parsed as the program's start does.</summary>
        internal static IAssetRegisterService ShippedRegister(IControlBuilderService builders)
        {
            // The same XML service, rooted at the test binaries' folder, feeds both the first and
            // the second parser.
            var xml = new XmlResourceService(AppDomain.CurrentDomain.BaseDirectory);
            // The parsers wrap one another, each outer one receiving the inner. Only the middle
            // one is given the control builders, so the register's categories get their forms from
            // the XML.
            return new AssetRegisterService(new AssetIndexXmlCacheParser(new AssetIndexXmlPhase2Parser(new AssetIndexXmlPhase1Parser(xml), xml, builders)));
        }

        /// <summary>The builders of the forms' controls, as the program's start registers them (MyDataServiceHelper, past its database check).</summary>
        internal static IControlBuilderService Builders(DatabaseService database)
        {
            var start = new MyData.ServiceLoader.MyDataServiceHelper();
            // The database must be given to the helper before ValidateDatabase checks it.
            start.InitDatabaseService(database);
            // The assert stops the test here if the database is refused, since the builders are
            // only read from the container after this check.
            Assert.True(start.ValidateDatabase());
            return (IControlBuilderService)start.ServiceUnityContainer.Resolve(typeof(IControlBuilderService), null);
        }

        [Fact]
        public void ShippedCategoryFormRequiresTheAssetId()
        {
            IAssetRegisterService register;
            // The database holds only BR-7, with no extra bridges.
            Navigation(out register);
            var bridges = register.GetAssetCategoryByIdentifier("Bridges");
            // A new row of a table built from the category's metadata. It is not yet added to that
            // table.
            DataRow row = bridges.DataMetadata.ToDataTable().NewRow();
            row["assetName"] = "Mill Creek Bridge";

            // With only assetName set, assetID is the sole column in error, with the message
            // checked below.
            bridges.DataMetadata.ApplyAllValidations(row);
            Assert.Equal(new[] { "assetID" }, row.GetColumnsInError().Select(column => column.ColumnName));
            Assert.Equal("Can not be empty", row.GetColumnError("assetID"));

            row["assetID"] = "BR-7";
            // The first pass's errors are cleared, so HasErrors reflects the second pass alone.
            row.ClearErrors();
            bridges.DataMetadata.ApplyAllValidations(row);
            Assert.False(row.HasErrors);

            // a bridge acquired in a closed year and never valued (no financial period dates): its
            // recognition type is refused, not thrown on
            row["acquisitionDate"] = new DateTime(2010, 7, 1);
            row["acquisitionType"] = "Constructed";
            // The row is added and accepted as Constructed, so the later change to Donated is an
            // edit of an existing value.
            row.Table.Rows.Add(row);
            row.AcceptChanges();
            // The acquisition date lies before the only valuation period, and validation refuses
            // the change with a message.
            row["acquisitionType"] = "Donated";
            bridges.DataMetadata.ApplyAllValidations(row);
            Assert.StartsWith("The '", row.GetColumnError("acquisitionType"));
        }

        /// <summary>
        /// The asset register's navigation as the program's start makes it, over a SQLite database
        /// holding the shipped tables and one bridge.
        /// </summary>
        internal static AssetNavigationService Navigation(out IAssetRegisterService register, params string[] bridges)
        {
            // The same as the overload below, with the database dropped.
            DatabaseService database;
            return Navigation(out register, out database, bridges);
        }

        internal static AssetNavigationService Navigation(out IAssetRegisterService register, out DatabaseService database, params string[] bridges)
        {
            // Statements run in this order: the shipped tables, further shipped system tables, the
            // admin role and user with their link, the schema version row, and then bridge BR-7
            // (uniqueID 7). The caller's bridges statements run last, so they can add rows to any
            // of these tables.
            database = Database(ShippedTables().Concat(new[] {
                ShippedSchema.Table("ValuationPeriods"),
                "INSERT INTO ValuationPeriods VALUES (1, '2023-07-01 00:00:00', 0, NULL, NULL)",
                ShippedSchema.Table("SubAssets"),
                ShippedSchema.Table("AssetDisposal"),
                ShippedSchema.Table("Documents"),
                ShippedSchema.Table("Photos"),
                ShippedSchema.Table("Users"),
                ShippedSchema.Table("Roles"),
                ShippedSchema.Table("UserRole"),
                ShippedSchema.Table("Permission"),
                "INSERT INTO Roles VALUES ('admin', 'System Administrator', 0)",
                string.Format("INSERT INTO Users VALUES ('admin', '{0}', 'Administrator', NULL)", new Hasher().Hash("admin", "secret")),
                "INSERT INTO UserRole VALUES ('admin', 'admin')",
                ShippedSchema.Table("VariableManager"),
                ShippedSchema.Table("ComboBoxItems"),
                ShippedSchema.Table("CategoryConfig"),
                ShippedSchema.Table("CategoryMasterPlugin"),
                ShippedSchema.Table("Weightings"),
                ShippedSchema.Table("ParameterWeights"),
                ShippedSchema.Table("FieldTracker"),
                ShippedSchema.Table("ScalingRules"),
                ShippedSchema.Table("ScalingRanges"),
                ShippedSchema.Table("ScalingRaws"),
                "INSERT INTO VariableManager VALUES ('Core.Schema', '" + MyData.Core.Version.MyVersion.FullVersion + "')",
                "INSERT INTO Bridges (uniqueID, assetID, assetName, zone, deckArea) VALUES (7, 'BR-7', 'Mill Creek Bridge', 'North', 120.5)" }).Concat(bridges).ToArray());
            // Builders come first, because the register's parser needs them.
            var builders = Builders(database);
            register = ShippedRegister(builders);
            // the administrator logged in, as after the start's login
            var accessControl = new AccessControlManager(database);
            accessControl.Refresh();
            accessControl.AuthenticateUser("admin", "secret");
            // Any earlier registration under this name is removed, so the new manager takes its
            // place.
            AppToolKit.GetInstance().UnregisterComponent("MyData.Component.AccessControl");
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl", accessControl);
            var variables = new VariableManagerService(database, false);
            // The static managers below are replaced on every call and point at this test's
            // database. Initialise needs the register built above.
            ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(database);
            ValuationPatternManager.Manager = new ValuationPatternManager(database, variables);
            ValuationPeriodManager.Instance = new ValuationPeriodManager(database);
            ValuationPeriodManager.Instance.Initialise(register);
            FinancialYearHelper.Instance = new FinancialYearHelper(database);
            var xml = new XmlResourceService(AppDomain.CurrentDomain.BaseDirectory);
            var package = Defaults<IMyDataPackageDescriptor>.Create(true); // every feature on, as the program's own descriptor
            // an empty folder: no plug-ins, no templates
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // The template manager works over the empty folder, so no templates are offered.
            AppToolKit.GetInstance().UnregisterComponent("MyData.Component.Template.TemplateManager");
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.Template.TemplateManager", new TemplateManager(folder));
            var categories = new CategoryService(database);
            // The configurations are loaded before the category service is handed to the managers
            // below.
            categories.LoadConfigurations();
            var plugins = new PluginManager(folder, variables);
            var idPatterns = new AssetIDPatternService(xml, database);
            // The ID patterns are loaded before the pattern service goes into the plug-in manager
            // below.
            idPatterns.Load();
            // The ScriptedMessageService takes the messages the screens would show. Tests that
            // need to read them, such as OpenAllCategories, pass their own instance.
            return new AssetNavigationService(new GisProductLocator(null, package), Defaults<IAssetRegisterGisFacade>.Create(), register, package, Defaults<IApplicationResourceDescriptor>.Create(), xml, builders, null, accessControl, new ScriptedMessageService(), plugins, database,
                new CreateNewPluginManager(plugins, register, categories, idPatterns), new CategoryConfigurationManager(register, categories), null, null, null);
        }

        [Fact]
        public void ShippedCategorysValuationComponentIsReadFromItsExtensionAndFoundWithoutOpeningBalance()
        {
            IAssetRegisterService register;
            DatabaseService database;
            // BR-8 has acquisition and valuation dates, plus an archive row with rv 900,
            // timestamped just before the end of the year before its valuation.
            Navigation(out register, out database,
                "INSERT INTO Bridges (uniqueID, assetID, acquisitionDate, valuationDate) VALUES (8, 'BR-8', '2020-07-01 00:00:00', '2024-06-30 00:00:00')",
                "INSERT INTO Bridges_archived (uniqueID, assetID, rv, _Timestamp) VALUES (8, 'BR-8', 900, '2023-06-30 23:59:59.003')");
            var bridges = register.GetAssetCategoryByIdentifier("Bridges");

            // the GUI XML's valuationComponent names the fields of the category's table
            var structure = Assert.Single(bridges.ValuationOutputs);
            Assert.Equal(new[] { "Structure", "Bridge Structure", "rv", "wdv", "openWDV", "acquisitionDate", "valuationDate", "urr", "dateBuilt" },
                new[] { structure.ComponentName, structure.Description, structure.RV, structure.WDV, structure.OpenWDV, structure.AcqusitionDate, structure.ValuationDate, structure.URR, structure.ConstructionDate });
            // the year from 1 July 2024 has no valuation period yet: the valued bridge (BR-8) needs its
            // opening balance, the never valued one (BR-7) none
            using (var disposals = new AssetDisposalManager(database))
            {
                disposals.LoadData(new[] { "Bridges" });
                // Assert.Single means BR-7, never valued, gives no row, while BR-8 gives its
                // Structure component.
                var missing = Assert.Single(MissingOpeningBalance.Find(bridges, new DateTime(2025, 6, 30), disposals, database));
                Assert.Equal(new object[] { "BR-8", "Structure" }, new object[] { missing.AssetID, missing.Component });
            }
            // its close 2 archive of June 2023 opens the year from 1 July 2023 (period 1) and is filed under BR-8
            DataRow bridge = bridges.DataMetadata.ToDataTable().NewRow();
            bridge["uniqueID"] = 8;
            var opening = bridge.GetOpeningBalance(bridges, structure, new DateTime(2024, 6, 30));
            Assert.Equal(new object[] { 8, 900.0 }, new object[] { opening.AssetUniqueId, opening.openRV });
        }

        [Fact]
        public void TreeOpensTheShippedCategorysRecordThroughTheNavigationService()
        {
            IAssetRegisterService register;
            var navigation = Navigation(out register);
            AssetRecordView view = null;
            // The view is captured when the navigation switches category, because the presenter
            // builds the view itself.
            navigation.AssetCategorySwitched += (sender, e) => view = e.AssetRecordView;
            var presenter = new TreePresenter(navigation);
            using (var form = new Form())
            {
                form.Controls.Add(new SearchableTreeView { Dock = DockStyle.Fill, Presenter = presenter, AssetRegisterService = register });
                form.Show();
                // Lets the tree load its categories before they are read.
                Application.DoEvents();

                // the tree lists the categories with their counts of assets
                Assert.Equal(new[] { "Bridges  (1)", "Fleet  (0)" }, presenter.AssetCategories.Cast<AssetCategoryTreePresenter.BindingObject>().Select(category => category.DisplayNameWithCount));
                // picking it opens the category's record view and lists its assets; picking the asset shows it
                var shown = MessageBoxes.Capture(() =>
                {
                    presenter.AssetCategorySourceIndex = 0;
                    presenter.AssetRecordSourceIndex = 0;
                });
                // No message box came up while the category and its first asset were opened.
                Assert.Empty(shown);
                Assert.Equal("BR-7", Assert.Single(presenter.AssetRecords.Cast<DataRowView>())["assetID"]);
                view.Show();
                Application.DoEvents();
                // the form built from the category's XML shows the record's fields
                // the category's tabs are pages of the record view's tab control, each field shown
                // beside its label (one ref pairs them)
                var tabs = (MyData.Controls.MDTabControl)view.MainControl;
                // Finds the single control bound to a column, by name. Assert.Single fails if the
                // column is bound twice or not at all.
                Func<string, Control> field = name => Assert.Single(all(tabs).Where(c => c.DataBindings.Cast<Binding>().Any(b => b.BindingMemberInfo.BindingField == name)));
                foreach (var name in new[] { "assetName", "zone", "deckArea", "acquisitionDate", "urr" })
                {
                    var control = field(name);
                    var page = all(tabs).OfType<MyData.Controls.MDTabPage>().Single(p => all(p).Contains(control));
                    Assert.Contains(page, tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>());
                    // The field's page is selected first, because a control on a page that is not
                    // shown reports Visible as false.
                    tabs.SelectedTabPage = page;
                    Application.DoEvents();
                    Assert.True(control.Visible && control.Width > 1 && control.Height > 1, name);
                    // The reference stores the same control and the label paired with it.
                    Assert.Same(control, view.GetControlReference(name).Control);
                    Assert.NotNull(view.GetControlReference(name).LabelControl);
                }
                Assert.Equal(new object[] { "Mill Creek Bridge", "North" }, new[] { field("assetName").Text, ((BaseEdit)field("zone")).EditValue });
                // The first two tabs are Standard and Valuation, in that order.
                Assert.Equal(new[] { "Standard", "Valuation" }, tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Select(p => p.Text).Take(2));

                // no category: the record view is closed and disposed with its presenter
                navigation.GoToAsset(null, 0);
                Assert.True(view.IsDisposed);
            }
        }

        [Fact]
        public void TreeOffersTheSearchProfilesOfTheCategoryPicked()
        {
            IAssetRegisterService register;
            var presenter = new TreePresenter(Navigation(out register));
            // A new shared folder, so the profiles saved here are the only ones the tree finds.
            MDUtilities.MDPSharedDirPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            foreach (var category in new[] { "Bridges", "Fleet" })
            {
                // Each category gets one advanced-search profile, whose directory is created
                // first.
                Directory.CreateDirectory(SearchProfileHelper.GetProfileDirectoryPathName(category, SearchType.AdvancedSearch));
                SearchProfileHelper.SaveSearchProfile(new SearchProfile { ProfileName = category + " profile", SelectedAssetCategoryName = category, ReduceTree = true }, category + " profile", SearchType.AdvancedSearch);
            }
            using (var form = new Form())
            {
                var tree = new SearchableTreeView { Dock = DockStyle.Fill, Presenter = presenter, AssetRegisterService = register };
                form.Controls.Add(tree);
                form.Show();
                var combo = all(tree).OfType<ImageComboBoxEdit>().Single();
                // Selects a category by index. The combo then lists the three built-in searches
                // and only that category's profile.
                Action<int, string> pick = (index, category) =>
                {
                    presenter.AssetCategorySourceIndex = index;
                    Assert.Equal(new[] { "Quick Search", "Advanced Search", "Category Search", category + " profile" },
                        combo.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().Select(item => item.Description));
                };
                pick(0, "Bridges");
                pick(1, "Fleet");
                // a quick search leaves no category picked
                presenter.AssetCategorySourceIndex = int.MinValue;
                // Picking Bridges again after no category shows its profile once more.
                pick(0, "Bridges");
            }
        }

        [Fact]
        public void SearchProfileFindsTheAssetsItsFilterNames()
        {
            IAssetRegisterService register;
            DatabaseService database;
            // BR-8 is in the North, 300 m², and invisible. BR-9 is in the South, 15 m², and
            // visible.
            Navigation(out register, out database,
                "INSERT INTO Bridges (uniqueID, assetID, assetName, zone, deckArea, invisible) VALUES (8, 'BR-8', 'Old Ford Bridge', 'North', 300, 1)",
                "INSERT INTO Bridges (uniqueID, assetID, assetName, zone, deckArea, invisible) VALUES (9, 'BR-9', 'Weir Footbridge', 'South', 15, 0)");
            var profile = new SearchProfile
            {
                ProfileName = "Large northern bridges",
                SelectedAssetCategoryName = "Bridges",
                FilterString = "[zone] = 'North' And [deckArea] > 100.0",
                TabSelectedFieldsMappingList = new SerializableDictionary<string, string[]> { { "Standard", new[] { "assetName", "zone", "deckArea" } } },
                PostingDate = new DateTime(2024, 6, 30),
            };

            DataView found = new AssetSearchService(register, database).LoadSearchProfile(profile);

            // the profile's filter, and the disposed assets left out
            Assert.Equal("((([zone] = 'North') And ([deckArea] > 100)) And (([invisible] = False) Or ([invisible] Is Null)))", found.RowFilter);
            // BR-7 passes (North, 120.5 > 100, invisible null). BR-8 fails on invisible, and BR-9
            // fails on both zone and area.
            Assert.Equal(new[] { "BR-7" }, found.Cast<DataRowView>().Select(row => (string)row["assetID"]));

            profile.IsInvisibleAssetIncluded = true;
            found = new AssetSearchService(register, database).LoadSearchProfile(profile);
            // With invisible assets included, BR-8 joins BR-7. The rows are sorted because their
            // order is not fixed.
            Assert.Equal(new[] { "BR-7", "BR-8" }, found.Cast<DataRowView>().Select(row => (string)row["assetID"]).OrderBy(id => id));
        }

        [Fact]
        public void ExportWritesTheCategorysAssetsToAWorkbook()
        {
            IAssetRegisterService register;
            DatabaseService database;
            Navigation(out register, out database,
                "INSERT INTO Bridges (uniqueID, assetID, assetName, zone, deckArea, invisible) VALUES (8, 'BR-8', 'Old Ford Bridge', 'North', 300, 1)");
            var bridges = register.GetAssetCategoryByIdentifier("Bridges");
            // A new folder for each run, so the workbook is always written fresh.
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName, "bridges.xlsx");

            // the export wizard's exchange: the category's data container into an Excel workbook
            using (var component = new AssetComponent(bridges, ExchangeAction.Export, database, true, false))
            {
                // BeforeExchange fills the component's data container before the strategies read
                // it. AfterExchange runs once the transform is done.
                component.BeforeExchange();
                // The asset side's export strategy is the source, and the Excel toolkit's strategy
                // is the target that writes the file.
                var export = new TransformationDetails(new MyData.Components.AssetRegister.DataExchange.ExportStrategy(component.DataContainer), new Cysalix.ExcelToolkit.DataExchange.ImportStrategy { FilePath = path });
                // The Bridges table is mapped onto the workbook's Bridges, and MapSource pairs
                // their columns.
                new AutoMapper(export.MappingDetails.Map("Bridges", "Bridges")).MapSource();
                export.Transform();
                component.AfterExchange();
            }

            var sheet = SpreadsheetGear.Factory.GetWorkbook(path).Worksheets[0];
            // Reads the first 40 header cells, so columns are found by caption rather than by
            // position.
            var header = Enumerable.Range(0, 40).Select(column => sheet.Cells[0, column].Value as string).ToList();
            // the live asset, not the disposed one
            Assert.Equal("BR-7", sheet.Cells[1, header.IndexOf("Asset ID")].Value);
            Assert.Equal("Mill Creek Bridge", sheet.Cells[1, header.IndexOf("Asset Name")].Value);
            Assert.Equal(120.5, sheet.Cells[1, header.IndexOf("Deck Area (m2)")].Value);
            // Row 2 is empty, so exactly one data row was written.
            Assert.Null(sheet.Cells[2, 0].Value);
        }

        /// <summary>
        /// The record's Import Data of "Bridges Assets" from a CSV file and from an Excel sheet, mapped
        /// as the wizard's mapping page auto-maps them: the preview before the write lists the two
        /// new bridges and the changed one with its new deck area (the write is SQL Server's).
        /// </summary>
        [Fact]
        public void ImportPreviewListsTheNewBridgesAndTheChangedValue()
        {
            IAssetRegisterService register;
            DatabaseService database;
            Navigation(out register, out database);
            var bridges = register.GetAssetCategoryByIdentifier("Bridges");
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string csv = Path.Combine(folder, "bridges.csv"), xlsx = Path.Combine(folder, "bridges.xlsx");
            // BR-7's deck area changes from 120.5 to 130. BR-20 and BR-21 are new assets.
            File.WriteAllText(csv, "assetID,assetName,deckArea\r\nBR-7,Mill Creek Bridge,130\r\nBR-20,Station Road Bridge,40\r\nBR-21,Weir Footbridge,12.5\r\n");
            var book = SpreadsheetGear.Factory.GetWorkbook(csv);
            // The same three rows are saved as an xlsx, so both file formats are tested with
            // identical data.
            book.SaveAs(xlsx, SpreadsheetGear.FileFormat.OpenXMLWorkbook);

            // Sorted ordinally, "BR-20" and "BR-21" come before "BR-7", since the character 2
            // sorts before 7.
            var expected = new[] { "BR-20 Station Road Bridge 40 new", "BR-21 Weir Footbridge 12.5 new", "BR-7 Mill Creek Bridge 130 updated" };
            // The CSV provider is given the file and the table name bridges, and the Excel
            // strategy reads the xlsx.
            Assert.Equal(expected, ImportPreview(bridges, database, new Cysalix.DataExchange.Provider.Csv.ImportFromStrategy(new Dictionary<string, string> { { csv, "bridges" } })));
            Assert.Equal(expected, ImportPreview(bridges, database, new Cysalix.ExcelToolkit.DataExchange.ExportStrategy(xlsx, true)));
        }

        /// <summary>The rows of the import's domain preview (then cancelled), as Import Data's wizard runs the exchange.</summary>
        private static string[] ImportPreview(IAssetCategoryMetadata category, DatabaseService database, IDataContainerExchangeStrategy source)
        {
            // Filled by the watcher thread while Transform blocks on the preview.
            var rows = new List<string>();
            // the category's assets, as the record's Import Data offers them (the program's own asset IDs)
            using (var component = new AssetComponent(category, ExchangeAction.Import, database, true, false))
            using (var owner = new Form())
            {
                component.BeforeExchange();
                var target = new MyData.Components.AssetRegister.DataExchange.ImportStrategy(component.DataContainer, component.GetDomainDescriptor(), component.GetDataProvider(), database);
                // The preview form is owned by the hidden owner form and built by the asset
                // register's domain preview factory.
                target.PreviewProvider = new Cysalix.Controls.DataExchange.ImportPreviews.DefaultImportPreviewFormProvider(owner) { DomainPreviewFormFactory = new MyData.Components.AssetRegister.DataExchange.DomainPreviewFactory() };
                using (var wizard = (Cysalix.Controls.DataExchange.Wizards.DataExchangeWizardBase)component.GetImportWizard(target, new MyData.Util.DataExchange.MDWizardOptions()))
                {
                    wizard.DataContext.TransformationDetails = new TransformationDetails(source, target);
                    // The source's first table is mapped onto the category identifier, Bridges.
                    new AutoMapper(wizard.DataContext.TransformationDetails.MappingDetails.Map(source.DataContainer.Tables.First().TableName, category.Identifier)).MapSource();
                    // Transform blocks while the preview is shown modally. This thread polls up to
                    // 100 times, 100 ms apart (about 10 seconds), and stops once rows has entries.
                    var watcher = new System.Threading.Thread(() =>
                    {
                        for (int i = 0; i < 100 && rows.Count == 0; i++)
                        {
                            System.Threading.Thread.Sleep(100);
                            var preview = Application.OpenForms.OfType<MyData.Components.AssetRegister.DataExchange.DomainPreviewForm>().FirstOrDefault(form => form.IsHandleCreated && form.Visible);
                            if (preview == null) continue;
                            // The grid is read and Cancel pressed on the preview's own thread.
                            preview.Invoke((Action)(() =>
                            {
                                var view = (DevExpress.XtraGrid.Views.Grid.GridView)all(preview).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                                // The invariant culture makes 12.5 print with a dot in any locale.
                                Func<int, string, string> cell = (row, field) => Convert.ToString(view.GetRowCellValue(row, field), System.Globalization.CultureInfo.InvariantCulture);
                                for (int row = 0; row < view.DataRowCount; row++)
                                    rows.Add(string.Join(" ", cell(row, "assetID"), cell(row, "assetName"), cell(row, "deckArea")) + ((bool)view.GetRowCellValue(row, "isNew") ? " new" : " updated"));
                                ((SimpleButton)all(preview).Single(c => c.Name == "cancelButton")).PerformClick();
                            }));
                        }
                    }) { IsBackground = true };
                    watcher.Start();
                    wizard.DataContext.TransformationDetails.Transform();
                    // Waits for the watcher, so rows is complete before it is sorted.
                    watcher.Join();
                }
                component.AfterExchange();
            }
            // Sorting ordinally makes the order fixed for both sources.
            rows.Sort(StringComparer.Ordinal);
            return rows.ToArray();
        }

        [Fact]
        public void DisposeDialogOfTheRecordRefusesAMissingCommentAndCancelsToNothing()
        {
            IAssetRegisterService register;
            var navigation = Navigation(out register);
            // Opens BR-7, so the presenter's current record is that bridge.
            navigation.GoToAsset("Bridges", 7);
            var presenter = navigation.CurrentFormPresenter;
            string title = null, error = null;
            var watcher = new System.Threading.Thread(() =>
            {
                // Polls up to 100 times, 100 ms apart, and stops once the title has been read.
                for (int i = 0; i < 100 && title == null; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    var dialog = Application.OpenForms.OfType<DisposeAssetForm>().FirstOrDefault(form => form.IsHandleCreated && form.Visible);
                    if (dialog == null) continue;
                    dialog.Invoke((Action)(() =>
                    {
                        // Dispose without the required comment: the dialog stays and says why; then Cancel
                        ((SimpleButton)all(dialog).First(c => c.Name == "disposeButton")).PerformClick();
                        // All label texts are joined, so the error is found wherever the dialog
                        // shows it.
                        error = string.Join(" ", all(dialog).OfType<LabelControl>().Select(label => label.Text));
                        title = dialog.Text;
                        ((SimpleButton)all(dialog).First(c => c.Name == "cancelButton")).PerformClick();
                    }));
                }
            }) { IsBackground = true };
            watcher.Start();

            // Blocks in the dialog's modal loop until the watcher presses Cancel.
            presenter.DisposeCurrent();
            watcher.Join();

            Assert.Equal("Dispose BR-7 (Bridges)", title);
            Assert.Contains("comment", error, StringComparison.OrdinalIgnoreCase);
            // Cancel left BR-7 visible, which means it was not disposed.
            Assert.False(presenter.DataManager.CurrentRecord.Row.IsInvisible());
            // Closes the record view, as the tree test does.
            navigation.GoToAsset(null, 0);
        }

        [Fact]
        public void AddChildAssetPicksFromTheCategorysAssetsByIdAndName()
        {
            IAssetRegisterService register;
            // BR-8 is added, so the search has a second bridge to return.
            var navigation = Navigation(out register,
                "INSERT INTO Bridges (uniqueID, assetID, assetName) VALUES (8, 'BR-8', 'Old Ford Bridge')");
            AssetRecordView view = null;
            navigation.AssetCategorySwitched += (sender, e) => view = e.AssetRecordView;
            navigation.GoToAsset("Bridges", 7);
            string[] categories = null, assets = null;
            var watcher = new System.Threading.Thread(() =>
            {
                for (int i = 0; i < 100 && assets == null; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    var dialog = Application.OpenForms.OfType<MyData.Components.AssociatedAssets.AssociatedAssetsDialog>().FirstOrDefault(form => form.IsHandleCreated && form.Visible);
                    if (dialog == null) continue;
                    dialog.Invoke((Action)(() =>
                    {
                        var combo = all(dialog).OfType<ComboBox>().Single(c => c.Name == "categoryCombo");
                        // The items are read as the combo displays them.
                        categories = combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
                        // every asset ID starting with BR, the record's own left out
                        all(dialog).OfType<TextEdit>().Single(c => c.Name == "assetIdTB").Text = "BR";
                        ((SimpleButton)all(dialog).Single(c => c.Name == "searchButton")).PerformClick();
                        var list = all(dialog).OfType<ListBox>().Single(c => c.Name == "assetsList");
                        assets = list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                        ((SimpleButton)all(dialog).Single(c => c.Name == "cancelButton")).PerformClick();
                    }));
                }
            }) { IsBackground = true };
            watcher.Start();
            try
            {
                view.Show();
                // Picks the addButton whose great-grandparent is the associated-assets control,
                // because other controls on the view may share the name.
                var add = (SimpleButton)all(view).Single(c => c.Name == "addButton" && c.Parent.Parent.Parent is AssociatedAssetsUserControl);
                var tabs = (MyData.Controls.MDTabControl)view.MainControl;
                // Selects that button's tab before clicking.
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(page => all(page).Contains(add));
                Application.DoEvents();
                // Blocks while the dialog is shown modally. The watcher's Cancel ends it, and Join
                // then waits for the watcher.
                add.PerformClick();
                watcher.Join();
                Assert.Equal(new[] { "Bridges", "Fleet" }, categories);
                // BR-8 alone, shown as ID and name. BR-7 is the record itself.
                Assert.Equal(new[] { "BR-8 - Old Ford Bridge" }, assets);
            }
            finally
            {
                navigation.GoToAsset(null, 0);
            }
        }

        [Fact]
        public void OpenAllCategoriesOpensEachCategorysRecordView()
        {
            IAssetRegisterService register;
            var navigation = Navigation(out register);
            var messages = new ScriptedMessageService();
            // The view is shown without blocking, so it can be found straight after.
            new OpenAllCategoriesPresenter(register, messages, navigation).showForm(null);
            var view = Application.OpenForms.OfType<OpenAllCategoriesView>().Single();
            try
            {
                all(view).OfType<SimpleButton>().Single(button => button.Text == "Open All").PerformClick();

                var results = (DataTable)all(view).OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource;
                // Takes the first two columns of every row with a result, giving each category
                // with its result text as it stands.
                Assert.Equal(new object[] { "Bridges", "Successed", "Fleet", "Successed" }, results.Rows.Cast<DataRow>().Where(row => row["Result"] != DBNull.Value).SelectMany(row => row.ItemArray.Take(2)));
                Assert.Equal("2 categories opened.", messages.Shown.Last());
                // The last category opened, Fleet, becomes the current one.
                Assert.Equal("Fleet", navigation.CurrentAssetCategoryName);
            }
            finally
            {
                // Closes the record view before the Open All view.
                navigation.GoToAsset(null, 0);
                view.Close();
            }
        }

        [Fact]
        public void EditorsAreBuiltForAnSpiFieldWithNoControlAndAComboboxWithNoField()
        {
            IAssetRegisterService register;
            Navigation(out register);
            var bridges = register.GetAssetCategoryByIdentifier("Bridges");

            // an SPI lookup (a control no builder draws) on a double column: its grid row gets the SPI popup
            var xml = new System.Xml.XmlDocument();
            xml.LoadXml("<component ref=\"openWDV\" control=\"SPILookUpEdit\" label=\"Opening WDV:\" />");
            // Parses the component node into the Bridges category's metadata.
            new MyData.Components.Component.FieldDecorators.ComponentNodeParser("Bridges", bridges).ParseNode(xml.DocumentElement);
            var row = Assert.Single(FieldItemGuiHelper.GetAllEditorRows(bridges, bridges.DataMetadata.GetFieldItem("openWDV")));
            // The editor row for openWDV gets the SPI popup editor.
            Assert.IsType<MyData.Components.SPI.RepositoryItemSpiPopupEdit>(row.Properties.RowEdit);

            // a combobox of the form alone, naming no column of the table
            var combo = new MDComboBoxGuiControl().BuildComponent(new GuiComponent("mdCombobox") { RefName = "sketch", Metadata = bridges }, null, null);
            Assert.Equal("sketch", combo.Name);
        }

        /// <summary>The product's own hash of a password, as the user administration stores it.</summary>
        private class Hasher : AccessControlManager
        {
            /// <summary>
            /// Constructed with a null database. Only GenerateHash is used, through Hash.
            /// </summary>
            public Hasher() : base(null) { }
            public string Hash(string username, string password) { return GenerateHash(username, password); }
        }

        private static IEnumerable<Control> all(Control parent)
        {
            // Depth first, each child listed before its own children, as in
            // BookingModule.Descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
        }

        /// <summary>The tables of the shipped DB XML (the category's and the system tables), as SQLite sees them.</summary>
        internal static string[] ShippedTables()
        {
            // Every XML file in XML\DB beside the binaries becomes one or two statements.
            return Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", "DB"), "*.xml").SelectMany(file =>
            {
                var table = XDocument.Load(file).Root;
                // System.Byte[] columns become BLOB, and every other column is left untyped, which
                // SQLite allows.
                var columns = table.Elements("column").Select(c => (string)c.Attribute("name") + ((string)c.Attribute("type") == "System.Byte[]" ? " BLOB" : "")).ToList();
                // The first column becomes INTEGER PRIMARY KEY, which SQLite fills in
                // automatically when none is given. A table Bridges with columns uniqueID and
                // assetID gives "CREATE TABLE Bridges (uniqueID INTEGER PRIMARY KEY, assetID)".
                var create = string.Format("CREATE TABLE {0} ({1} INTEGER PRIMARY KEY, {2})", (string)table.Attribute("name"), columns[0], string.Join(", ", columns.Skip(1)));
                // a category's table has its archive beside it: the same columns and the archive's timestamp
                return Path.GetFileName(file).StartsWith("System.") ? new[] { create }
                    : new[] { create, string.Format("CREATE TABLE {0}_archived ({1}, _Timestamp DATETIME)", (string)table.Attribute("name"), string.Join(", ", columns)) };
            }).ToArray();
        }

        internal static DatabaseService Database(params string[] sql)
        {
            // A new GUID-named file keeps each test's data apart.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            // The static DatabaseService.TEMPHACK is pointed at each new database, so after
            // several calls it holds the last one.
            DatabaseService.TEMPHACK = database;
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                // Statements run in the order given, on one connection. A failing one throws
                // before the service is returned.
                foreach (string statement in sql)
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
            }
            return database;
        }
    }
}
