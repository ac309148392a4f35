/*
 * Exercises the address book dialog in select mode end to end. Two contacts with the same surname
 * are saved through the contact locator and one of them is deleted. The dialog is then shown, its
 * search box is filled and LoadContacts is run. The single listed row is selected and confirmed
 * with the select button. Controls are reached by name through Controls.Find, so renaming
 * textSearch, listContacts or buttonSelect breaks the test.
 */
using System.Linq;
using System.Windows.Forms;
using MyData.Components.Contact;
using MyData.Components.Contact.Contractor;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>The address book (contacts in XPO) in select mode, shown under xvfb.</summary>
    public class AddressBookTests
    {
        [Fact]
        public void AContactFoundInTheAddressBookIsSelectedAndADeletedOneIsNotListed()
        {
            // The locator is static, and setting it here makes the dialog read the same XPO store
            // that the test writes to.
            MyDataContactLocator.Instance = new MyDataContactManager(new MydataContactXpoManager(new ContractorService()));
            // Save with no argument yields a new record. Saving the filled record returns the
            // stored one, whose EntryID is compared at the end.
            IContactRecord carol = MyDataContactLocator.Instance.Save();
            carol.Firstname = "Carol";
            carol.Surname = "Baker";
            carol = MyDataContactLocator.Instance.Save(carol);
            IContactRecord dan = MyDataContactLocator.Instance.Save();
            dan.Firstname = "Dan";
            dan.Surname = "Baker";
            dan = MyDataContactLocator.Instance.Save(dan);
            MyDataContactLocator.Instance.Delete(dan);

            using (var dialog = new ContactManagerDialog(true))
            {
                dialog.Show();
                // Pumps pending messages so that the shown form has loaded before its controls are
                // used.
                Application.DoEvents();
                dialog.Controls.Find("textSearch", true).Single().Text = "Baker";
                dialog.LoadContacts();
                var list = (ListView)dialog.Controls.Find("listContacts", true).Single();
                // Only Carol is listed, because Dan was deleted even though his surname matches
                // the search.
                ListViewItem found = Assert.Single(list.Items.Cast<ListViewItem>());
                Assert.Equal(carol.FullName, found.Text);
                found.Selected = true;
                ((DevExpress.XtraEditors.SimpleButton)dialog.Controls.Find("buttonSelect", true).Single()).PerformClick();

                // The select button closes with OK, and the chosen record is exposed through
                // SelectedContactRecord.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(carol.EntryID, dialog.SelectedContactRecord.EntryID);
            }
        }
    }
}
