/*
 * Tests the asset contacts manager. Link rows in a SQLite table point by EntryID at contacts saved
 * in the XPO address book, and Search joins the two so that each result carries the contact's name
 * and details. Two contacts are saved first so that their EntryIDs can go into the link rows.
 * Asset 7 gets an owner and an inspector, and asset 8 gets an owner. The manager is built on that
 * database and on XML resources read from the test assembly's folder.
 */
using System.IO;
using System.Linq;
using MyData.Components.Contact;
using MyData.Components.Contact.Contractor;
using MyData.Components.Services;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>
    /// The asset record's contacts tab: the links in a SQLite database, the contacts in the address
    /// book (XPO), the table's layout from the shipped System.Contacts.xml.
    /// </summary>
    public class AssetContactsTests
    {
        [Fact]
        public void AnAssetsLinkedContactsAreListedWithTheirAddressBookDetails()
        {
            // The static locator is set so that the manager resolves contact IDs against the store
            // written here.
            MyDataContactLocator.Instance = new MyDataContactManager(new MydataContactXpoManager(new ContractorService()));
            IContactRecord ann = MyDataContactLocator.Instance.Save();
            ann.Firstname = "Ann";
            ann.Surname = "Smith";
            ann.Mobile = "0400 111 222";
            ann = MyDataContactLocator.Instance.Save(ann);
            IContactRecord bob = MyDataContactLocator.Instance.Save();
            bob.Firstname = "Bob";
            bob.Surname = "Jones";
            bob = MyDataContactLocator.Instance.Save(bob);
            // parentName and parentID pick the asset, ContactType names the link's role, and
            // contactID holds the address book EntryID as text.
            var database = AccessControlTests.Database(
                "CREATE TABLE AssetContacts (uniqueID INTEGER PRIMARY KEY AUTOINCREMENT, parentName TEXT, parentID INTEGER, ContactType TEXT, contactSource TEXT, contactID TEXT)",
                string.Format("INSERT INTO AssetContacts (parentName, parentID, ContactType, contactSource, contactID) VALUES ('Bridges', 7, 'Owner', '', '{0}')", ann.EntryID),
                string.Format("INSERT INTO AssetContacts (parentName, parentID, ContactType, contactSource, contactID) VALUES ('Bridges', 7, 'Inspector', '', '{0}')", bob.EntryID),
                string.Format("INSERT INTO AssetContacts (parentName, parentID, ContactType, contactSource, contactID) VALUES ('Bridges', 8, 'Owner', '', '{0}')", bob.EntryID));

            // The resource folder is the test output directory, so the shipped System.Contacts.xml
            // has to be copied there.
            var manager = new AssetContactsManager(database, new XmlResourceService(Path.GetDirectoryName(typeof(AssetContactsTests).Assembly.Location)));

            // An empty type returns every link of asset 7, which gives both contacts. The names
            // are sorted because the result order isn't asserted.
            Assert.Equal(new[] { "Ann Smith", "Bob Jones" }, manager.Search("Bridges", 7, string.Empty).Select(c => c.Name).OrderBy(n => n));
            // The Owner filter leaves one link. Mobile comes from the address book record, because
            // the link row has no such column.
            AssetContactInfo owner = Assert.Single(manager.Search("Bridges", 7, "Owner"));
            Assert.Equal("0400 111 222", owner.Mobile);
            // A null type lists all links like the empty one. Only bob appears for asset 8, which
            // shows that rows are also filtered by parentID.
            Assert.Equal("Bob Jones", Assert.Single(manager.Search("Bridges", 8, null)).Name);
        }
    }
}
