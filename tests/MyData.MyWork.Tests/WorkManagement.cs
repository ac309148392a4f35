using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraTab;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Contact;
using MyData.Components.Contact.Contractor;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Tests.Shared;
using MyData.Util;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// Work management started as the program starts it: the variable manager and the access
    /// control over the database (SQLite here), an administrator signed in, the asset register,
    /// MyWorkManager with its modules registered on the main window; the work-management entities
    /// in a fresh in-memory XPO store.
    /// </summary>
    internal sealed class WorkManagement : IDisposable
    {
        private class Categories : IAssetIndexParser
        {
            private readonly IAssetCategoryMetadata[] categories;
            public Categories(IAssetCategoryMetadata[] categories) { this.categories = categories; }
            public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                return categories.ToDictionary(category => category.Identifier);
            }
        }

        /// <summary>An asset register of the given categories.</summary>
        public static AssetRegisterService Register(params IAssetCategoryMetadata[] categories)
        {
            return new AssetRegisterService(new Categories(categories));
        }

        /// <summary>The product's own hash of a password, as the user administration stores it.</summary>
        private class Hasher : AccessControlManager
        {
            public Hasher() : base(null) { }
            public string Hash(string username, string password) { return GenerateHash(username, password); }
        }

        public DatabaseService Database { get; private set; }
        public VariableManagerService Variables { get; private set; }
        public AccessControlManager AccessControl { get; private set; }
        public AssetRegisterService AssetRegister { get; private set; }
        public Form MainWindow { get; private set; }
        public MyWorkManager Manager { get; private set; }

        public static WorkManagement Start()
        {
            XpoDefault.Session = null;
            XpoDefault.DataLayer = XpoDefault.GetDataLayer("XpoProvider=InMemoryDataStore;Data Source=" + Guid.NewGuid().ToString("N"),
                AutoCreateOption.DatabaseAndSchema);

            var work = new WorkManagement();
            work.Database = TestDatabase.Create(
                ShippedSchema.Table("VariableManager"),
                ShippedSchema.Table("Users"),
                ShippedSchema.Table("Roles"),
                ShippedSchema.Table("UserRole"),
                ShippedSchema.Table("Permission"),
                "INSERT INTO Roles VALUES ('admin', 'System Administrator', 0)",
                string.Format("INSERT INTO Users VALUES ('admin', '{0}', 'Administrator', NULL)", new Hasher().Hash("admin", "secret")),
                "INSERT INTO UserRole VALUES ('admin', 'admin')",
                ShippedSchema.Table("ComboBoxItems"));
            // The editable lists (causes, priority factors and the like) are read from the database.
            ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(work.Database);
            work.Variables = new VariableManagerService(work.Database);
            work.Variables.RefreshCache();
            work.AccessControl = new AccessControlManager(work.Database);
            work.AccessControl.Refresh();
            if (!work.AccessControl.AuthenticateUser("admin", "secret")) throw new InvalidOperationException("admin not signed in");
            // A test that failed part way may have left its components registered.
            AppToolKit.GetInstance().UnregisterComponent("MyData.Component.AccessControl");
            AppToolKit.GetInstance().UnregisterComponent("MyData.MyWork.MyWorkManager");
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl", work.AccessControl);
            work.AssetRegister = Register();
            // The contacts (officers, contractors) as the program's services set them up.
            MyDataContactLocator.Instance = new MyDataContactManager(new MydataContactXpoManager(new ContractorService()));

            work.MainWindow = new Form { IsMdiContainer = true, Width = 1200, Height = 900 };
            work.MainWindow.Show();
            // The asset register's navigation as the main window makes it, with no asset record open.
            var navigation = new AssetNavigationService(null, null, work.AssetRegister, null, null, null, null, null, work.AccessControl, null, null,
                work.Database, null, null, null, null, null);
            work.Manager = new MyWorkManager(null, work.AssetRegister, null, null, navigation, work.MainWindow, work.Database, work.Variables);
            MyWorkManager.Instance = work.Manager;
            AppToolKit.GetInstance().RegisterComponent("MyData.MyWork.MyWorkManager", work.Manager);
            work.Manager.RegisterAllModules();
            return work;
        }

        /// <summary>The first control of a type under a form or control.</summary>
        public static T Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                var found = child as T ?? Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Clicks the button of a screen as a user would, by its caption.</summary>
        public static void Click(Control root, string caption)
        {
            var button = All(root).OfType<Button>().FirstOrDefault(b => b.Text == caption);
            if (button == null) throw new InvalidOperationException("no button " + caption + " on " + root.Name);
            // A button on another tab is reached by choosing its tab first.
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
            {
                var page = parent as XtraTabPage;
                var tabs = page == null ? null : page.Parent as XtraTabControl;
                if (tabs != null) tabs.SelectedTabPage = page;
            }
            button.PerformClick();
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (var below in All(child)) yield return below;
            }
        }

        /// <summary>Acts on the first visible dialog of a type once it shows (a modal dialog holds its caller until it closes).</summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            var deadline = DateTime.Now.AddSeconds(30);
            timer.Tick += delegate
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible);
                if (dialog == null && DateTime.Now < deadline) return;
                timer.Dispose();
                if (dialog != null) act(dialog);
            };
            timer.Start();
        }

        public void Dispose()
        {
            foreach (Form child in MainWindow.MdiChildren) child.Dispose();
            MainWindow.Dispose();
            AppToolKit.GetInstance().UnregisterComponent("MyData.MyWork.MyWorkManager");
            AppToolKit.GetInstance().UnregisterComponent("MyData.Component.AccessControl");
            MyWorkManager.Instance = null;
            XpoDefault.DataLayer = null;
        }
    }

    /// <summary>The Bridges category: its table in the database with bridges 7 and 8 (8 disposed).</summary>
    internal class Bridges : MyData.Components.Metadata, IAssetCategoryMetadata
    {
        public Bridges(WorkManagement work)
        {
            var data = (MyData.Metadata.DataMetadata)DataMetadata;
            data.TableName = "Bridges";
            ((MyData.Components.Component.UIMetadata)UIMetadata).DisplayName = "Bridges";
            data.AddField(new MyData.Metadata.FieldItem("uniqueID", typeof(int), isPrimary: true));
            data.AddField(new MyData.Metadata.FieldItem("assetID", typeof(string), fieldSize: 50));
            data.AddField(new MyData.Metadata.FieldItem("assetName", typeof(string), fieldSize: 100));
            TestDatabase.Execute(work.Database,
                "CREATE TABLE Bridges (uniqueID INTEGER PRIMARY KEY, assetID TEXT, assetName TEXT)",
                "INSERT INTO Bridges VALUES (7, 'BR-7', 'Creek bridge'), (8, 'BR-8', 'Old bridge')",
                "CREATE TABLE Status (uniqueID INTEGER PRIMARY KEY, parentName TEXT, parentID INTEGER, meter INTEGER, date DATETIME)",
                ShippedSchema.Table("SubAssets"),
                ShippedSchema.Table("AssetDisposal"),
                "INSERT INTO AssetDisposal (parentName, parentID, username, disposalDate) VALUES ('Bridges', 8, 'admin', '2026-02-01')");
        }
        public IEnumerable<MyData.Components.AssetRegister.ValuationComponentDescriptor> ValuationOutputs { get { return new MyData.Components.AssetRegister.ValuationComponentDescriptor[0]; } }
        public bool IsEmptyValuationComponent(System.Data.DataRow original, MyData.Components.AssetRegister.ValuationComponentDescriptor descriptor) { return true; }
        public IEnumerable<MyData.Components.Component.ReportField> ReportFields { get { return new MyData.Components.Component.ReportField[0]; } }
        public bool IsPmMetreSupported { get { return true; } }
    }
}
