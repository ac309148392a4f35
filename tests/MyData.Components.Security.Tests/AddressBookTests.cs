/*
 * Drives the address book dialog and the contact viewer as shown forms, finding their controls by
 * name and clicking their buttons. The first test puts an XPO-backed contact manager in the static
 * MyDataContactLocator, saves two contacts and deletes one, then searches and selects in the
 * dialog. The second builds a SQLite database with the combo box and access control tables, logs
 * in the admin, and registers that manager with AppToolKit under the access control name. It then
 * checks two cases where OK leaves the viewer open. The finally block resets the static XPO data
 * layer and the registration so that later tests do not inherit them.
 */
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.ComboBox.Data;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using MyData.Components.Contact;
using MyData.Components.Contact.Contractor;
using MyData.Tests;
using MyData.Tests.Shared;
using MyData.Util;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>The address book (contacts in XPO) in select mode, shown under xvfb.</summary>
    public class AddressBookTests
    {
        [Fact]
        public void AContactFoundInTheAddressBookIsSelectedAndADeletedOneIsNotListed()
        {
            // Save with no argument gives a blank record, which is filled in and saved again. The
            // returned record is kept because its EntryID is compared at the end.
            MyDataContactLocator.Instance = new MyDataContactManager(new MydataContactXpoManager(new ContractorService()));
            IContactRecord carol = MyDataContactLocator.Instance.Save();
            carol.Firstname = "Carol";
            carol.Surname = "Baker";
            carol = MyDataContactLocator.Instance.Save(carol);
            IContactRecord dan = MyDataContactLocator.Instance.Save();
            dan.Firstname = "Dan";
            dan.Surname = "Baker";
            dan = MyDataContactLocator.Instance.Save(dan);
            // dan shares carol's surname, so the single match below shows that the deleted contact
            // is left out of the search.
            MyDataContactLocator.Instance.Delete(dan);

            using (var dialog = new ContactManagerDialog(true))
            {
                dialog.Show();
                // DoEvents lets the newly shown dialog process its pending messages before its
                // controls are touched.
                Application.DoEvents();
                dialog.Controls.Find("textSearch", true).Single().Text = "Baker";
                // LoadContacts is called directly, so the list reflects the search text that was
                // just set.
                dialog.LoadContacts();
                var list = (ListView)dialog.Controls.Find("listContacts", true).Single();
                ListViewItem found = Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.Equal(carol.FullName, found.Text);
                found.Selected = true;
                ((DevExpress.XtraEditors.SimpleButton)dialog.Controls.Find("buttonSelect", true).Single()).PerformClick();

                // Selecting the found item and clicking Select must close the dialog with OK and
                // hand back carol's record.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(carol.EntryID, dialog.SelectedContactRecord.EntryID);
            }
        }

        [Fact]
        public void TheContactViewerWithoutARecordClosesWithoutASaveAndStaysOpenWhenItsSaveFails()
        {
            // The same admin seed as the access control tests, plus ComboBoxItems for the combo
            // box manager set on the next line.
            var database = AccessControlTests.Database(
                ShippedSchema.Table("ComboBoxItems"),
                ShippedSchema.Table("Users"), ShippedSchema.Table("Roles"), ShippedSchema.Table("UserRole"), ShippedSchema.Table("Permission"),
                "INSERT INTO Roles VALUES ('admin', 'System Administrator', 0)",
                string.Format("INSERT INTO Users VALUES ('admin', '{0}', 'Administrator', NULL)", new AccessControlTests.Hasher().Hash("admin", "secret")),
                "INSERT INTO UserRole VALUES ('admin', 'admin')");
            ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(database);
            var access = AccessControlTests.Manager(database);
            Assert.True(access.AuthenticateUser("admin", "secret"));
            // Unregistering first clears any registration left by another test before this manager
            // is added.
            AppToolKit.GetInstance().UnregisterComponent("MyData.Component.AccessControl");
            AppToolKit.GetInstance().RegisterComponent("MyData.Component.AccessControl", access);
            try
            {
                // With no record, OK leaves DialogResult at None, so the viewer does not close
                // with OK.
                using (var viewer = new ContactViewer(null))
                {
                    viewer.Show();
                    Application.DoEvents();
                    ((DevExpress.XtraEditors.SimpleButton)viewer.Controls.Find("buttonOK", true).Single()).PerformClick();
                    Assert.Equal(DialogResult.None, viewer.DialogResult);
                }

                // a database without the contacts' table refuses the save
                MyDataContactLocator.Instance = new MyDataContactManager(new MydataContactXpoManager(new ContractorService()));
                // A new, empty SQLite file is opened with SchemaAlreadyExists, so XPO creates no
                // contacts table and the save fails.
                XpoDefault.DataLayer = XpoDefault.GetDataLayer("XpoProvider=SQLite;Data Source=" + System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".db"),
                    AutoCreateOption.SchemaAlreadyExists);
                using (var viewer = new ContactViewer(new MyDataContactRecord { Surname = "Baker" }))
                {
                    viewer.Show();
                    Application.DoEvents();
                    // Capture collects the message boxes that the click raises. Exactly one must
                    // be shown, with the value "Failed", and the viewer must stay open.
                    var shown = MessageBoxes.Capture(() => ((DevExpress.XtraEditors.SimpleButton)viewer.Controls.Find("buttonOK", true).Single()).PerformClick());
                    Assert.Equal("Failed", Assert.Single(shown).Value);
                    Assert.Equal(DialogResult.None, viewer.DialogResult);
                }
            }
            finally
            {
                // Clearing the static data layer keeps later tests from opening this empty
                // database.
                XpoDefault.DataLayer = null;
                AppToolKit.GetInstance().UnregisterComponent("MyData.Component.AccessControl");
            }
        }
    }
}
