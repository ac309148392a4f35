/*
 * Drives two contact screens: the weekly availability roster, saved to a SQLite table created in
 * the test, and the contractor list and detail forms, saved through ContractorService. Contacts
 * are first created through a contact manager that the Contact helper installs as
 * MyDataContactLocator.Instance, and the roster presenter is built over that shared locator.
 * Refusals are checked by capturing message boxes, whose Value is the message text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Contact;
using MyData.Components.Contact.Contractor;
using MyData.Components.Contact.Contractor.View;
using MyData.Components.Contact.Contractor.View.Presenter;
using MyData.Components.Contact.TimeAvailability;
using MyData.Components.Services;
using MyData.Tests;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>
    /// The contacts' configuration screens under Xvfb: the time availability roster (SQLite) and
    /// the contractors (XPO), each contact taken from the address book.
    /// </summary>
    public class ContactConfigurationTests
    {
        /// <summary>
        /// Replaces the global locator with a new manager on every call. It creates an empty
        /// contact with the argumentless Save, fills in the names (company may be null) and saves
        /// that record again, returning the saved record.
        /// </summary>
        private static IContactRecord Contact(string firstname, string surname, string company = null)
        {
            MyDataContactLocator.Instance = new MyDataContactManager(new MydataContactXpoManager(new ContractorService()));
            IContactRecord contact = MyDataContactLocator.Instance.Save();
            contact.Firstname = firstname;
            contact.Surname = surname;
            contact.CompanyName = company;
            return MyDataContactLocator.Instance.Save(contact);
        }

        private static T Find<T>(System.Windows.Forms.Control form, string name) where T : System.Windows.Forms.Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ARosterOfTwoWeeksIsSavedOnlyWithValidHoursAndReadBackByDate()
        {
            IContactRecord carol = Contact("Carol", "Roster");
            // Builds one REAL column per weekday, sundayAvailability through saturdayAvailability.
            // The composite key on uniqueID and weekNo allows one row per contact per week.
            string days = string.Join(", ", new[] { "sunday", "monday", "tuesday", "wednesday", "thursday", "friday", "saturday" }.Select(d => d + "Availability REAL"));
            var database = AccessControlTests.Database(ShippedSchema.Table("VariableManager"),
                "CREATE TABLE ContactTimeAvailabilty (uniqueID INTEGER, weekNo INTEGER, " + days + ", PRIMARY KEY (uniqueID, weekNo))");
            var variables = new VariableManagerService(database);
            variables.RefreshCache();
            // Registers the presenter type's variable keys on the same service the presenter is
            // then built over.
            variables.RegisterKeyFromType(typeof(ContactTimeRecordListPresenter));

            using (var form = new ContactTimeRecordListForm(new ContactTimeRecordListPresenter(MyDataContactLocator.Instance, database, variables)))
            {
                form.Show();
                form.AddContact(carol);
                // After one Add Week press with one contact on the form, the records are weeks 1
                // and 2, as asserted below.
                Find<SimpleButton>(form, "buttonAddWeek").PerformClick();
                Find<DateEdit>(form, "dateFirstWeek").EditValue = new DateTime(2026, 12, 2); // a Wednesday
                Assert.Equal(new[] { 1, 2 }, form.Records.Select(r => r.WeekNo));
                form.Records[0].MondayAvailability = 7.5;
                // 30 hours lies outside 0 to 24, so Save returns false and one message box names
                // the contact and week 2.
                form.Records[1].TuesdayAvailability = 30;

                var refused = MessageBoxes.Capture(() => Assert.False(form.Save()));
                Assert.Equal(carol.FullName + ", week 2: Valuate should between 0 to 24 or RDO", refused.Single().Value);
                // RDO_VALUE is accepted in place of an hour count, so week 2 now validates and the
                // save goes through.
                form.Records[1].TuesdayAvailability = HourAvailabilityValidator.RDO_VALUE;
                form.Records[1].WednesdayAvailability = 4;
                Assert.True(form.Save());
            }

            var reread = new ContactTimeRecordListPresenter(MyDataContactLocator.Instance, database, variables);
            reread.LoadAll();
            // The chosen Wednesday comes back as the Sunday that starts its week. The two dates
            // read are 1 day after that Sunday (Monday of week 1) and 10 days after it (Wednesday
            // of week 2), matching the hours set above.
            Assert.Equal(new DateTime(2026, 11, 29), reread.FirstWeekSunday);
            Assert.Equal(7.5, reread.GetHour(carol.FullName, new DateTime(2026, 11, 30)).MondayAvailability);
            Assert.Equal(4, reread.GetHour(carol.FullName, new DateTime(2026, 12, 9)).WednesdayAvailability);
        }

        [Fact]
        public void AContractorIsCreatedForAContactListedAndEdited()
        {
            IContactRecord dan = Contact("Dan", "Contractor", "Cole Plumbing");
            // Both forms share this presenter and service, so the contractor saved in the detail
            // form appears when the list reloads.
            var presenter = new ContractorListPresenter(null, new ContractorService());
            using (var list = new ContractorListForm(presenter))
            using (var info = new ContractorInfoForm(presenter.AddNewContractor()))
            {
                list.Show();
                info.Show();
                // Saving before a contact is chosen is refused with exactly one message box.
                var refused = MessageBoxes.Capture(() => Find<SimpleButton>(info, "buttonSave").PerformClick());
                Assert.Equal("Contact can not be empty.", refused.Single().Value);

                info.SetContact(dan);
                Find<DateEdit>(info, "dateInsuranceExpire").EditValue = new DateTime(2027, 6, 30);
                Find<SimpleButton>(info, "buttonSave").PerformClick();
                Assert.Equal(DialogResult.OK, info.DialogResult);

                list.LoadContractors();
                // A list item's text is the contact's first name and surname, its second column is
                // the company, and its Tag holds the contractor view model that the edit form is
                // opened with.
                ListViewItem listed = Find<ListView>(list, "listContractors").Items.Cast<ListViewItem>().Single(i => i.Text == "Dan Contractor");
                Assert.Equal("Cole Plumbing", listed.SubItems[1].Text);

                var contractor = (Contact.Contractor.ViewModel.ContractorViewModel)listed.Tag;
                using (var edit = new ContractorInfoForm(presenter.EditContractor(contractor)))
                {
                    edit.Show();
                    // Editing an existing contractor disables the contact selector, so the contact
                    // chosen at creation stays.
                    Assert.False(Find<SimpleButton>(edit, "buttonSelectContact").Enabled);
                    Find<DateEdit>(edit, "datePoliceCheckExpire").EditValue = new DateTime(2028, 1, 31);
                    Find<SimpleButton>(edit, "buttonSave").PerformClick();
                }
                // A new service reads the stored contractor. It shows that the first save kept the
                // insurance date and the edit added the police-check date without losing it.
                var stored = new ContractorService().GetContractorById(contractor.ContractorId);
                Assert.Equal(new DateTime(2027, 6, 30), stored.InsuranceExpireDate);
                Assert.Equal(new DateTime(2028, 1, 31), stored.PoliceCheckExpireDate);
            }
        }
    }
}
