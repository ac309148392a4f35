/*
 * For every contact not marked deleted, fills an empty surname with the contact's first name. It
 * works through XPO objects rather than SQL.
 */
using System;
using System.Data.Common;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using MyData.Components.Contact.XPO;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class UpdateBlankSurnamesinContacts : MyData.Components.Patch.Patch
    {
        public override Guid ID
        {
            get { return new Guid("B7573A9E-EAC2-43D8-8973-93BF5876A6D1"); }
        }

        public override string Description
        {
            get { return "Update blank surnames in Contacts."; }
        }

        public override bool Execute(DbConnection connection)
        {
            // The unit of work is created without the DbConnection argument, so it goes through
            // XPO's default data layer.
            using (var uow = new UnitOfWork())
            {
                CriteriaOperator nullOrEmptySurname;
                // Matches both an empty string and NULL, since a blank surname can be stored
                // either way.
                nullOrEmptySurname = CriteriaOperator.Or(
                    CriteriaOperator.Parse("surname=?", String.Empty),
                    CriteriaOperator.Parse("surname is null"));

                var contactListCriteria = CriteriaOperator.And(CriteriaOperator.Parse("IsDeleted=?", false), nullOrEmptySurname);
                
                var contactList = new XPCollection<ContactList>(uow, contactListCriteria);

                foreach (var c in contactList)
                {
                    // A contact whose firstname is also empty keeps a blank surname.
                    c.surname = c.firstname;
                    c.Save();
                }
                contactList.Session.CommitTransaction();
                uow.CommitChanges();
            }
            // Returns true whenever no exception is thrown.
            return true;
        }
    }
}
