using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using log4net;
using MyData.Components.Contact.Contractor;
using MyData.Components.Contact.XPO;
using MyData.Util;

namespace MyData.Components.Contact
{
    /// <summary>
    ///     This XPO manager provides the methods that works with the Person database table stored in the main MyData
    ///     database.
    ///     This class handles:
    ///     (1) Save
    ///     (2) Retrieve
    ///     (3) Find
    ///     (4) Delete
    ///     (5) Adhoc public method to pursue specific objective
    /// </summary>
    public class MydataContactXpoManager : IMyDataContactManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (MydataContactXpoManager));
        private readonly IContractorService _contractorService;


        /// <summary>
        ///     No default constructor to implement
        /// </summary>
        /// <param name="contractorService"></param>
        public MydataContactXpoManager(IContractorService contractorService)
        {
            _contractorService = contractorService;
        }

        /// <summary>
        ///     Sets up the data.ContactRecord class for saving
        /// </summary>
        /// <param name="contactRecord"></param>
        /// <returns></returns>
        public IContactRecord Save(IContactRecord contactRecord)
        {
            return SaveContactList(contactRecord);
        }

        /// <summary>
        ///     De-registered contact. De-registered contact record will not be displayed on the List record dropdown.
        /// </summary>
        /// <param name="contactRecord"></param>
        public void Delete(IContactRecord contactRecord)
        {
            setContactToInvisible(contactRecord);
        }

        /// <summary>
        ///     Give the unique ID as input and search in the Person table. Return the data.ContactRecord structure if a match
        ///     is found otherwhise return nothing.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IContactRecord FindRecordById(string id)
        {
            ContactList contactList = findContactListByID(id);

            if (contactList == null)
            {
                return null;
            }

            return convertXPOToContactRecord(contactList);
        }


        /// <summary>
        ///     Give the contact name as input to search in the Person table. Return the data.ContactRecord structure if a
        ///     match is found otherwhise return nothing.
        ///     The input is either a surname alone, or a first name and a surname in either order, separated by a comma,
        ///     full stop, colon, tab or line break.
        ///     For example:
        ///     If you know the first name and the last name, you search for "FirstName, LastName".
        ///     If you only search for "LastName", only a contact without a first name is matched.
        ///     This both method: "FindRecordByContactName" and "FindRecordById" will return only first record
        /// </summary>
        /// <param name="contactName"></param>
        /// <returns></returns>
        public IContactRecord FindRecordByContactName(string contactName)
        {
            // A null name throws here, before the empty check further down. More than one
            // separator gives more than two parts, and that returns null. For example "A, B, C"
            // splits into three parts.
            string[] names = contactName.Split(',', '.', ':', '\t', '\r', '\n');
            if (names.Length > 2) return null;

            // The parts are trimmed, so "Smith , John" matches firstname "John" with surname
            // "Smith" in either order.
            string name1 = names[0].Trim();
            string name2 = null;
            if (names.Length == 2) name2 = names[1].Trim();

            // This check runs after the split, so an empty string only reaches here as a single
            // empty part and returns null.
            if (!string.IsNullOrEmpty(contactName))
            {
                // Every contact that is not deleted is loaded into memory and filtered here. The
                // comparison is exact and case-sensitive after trimming stored values.
                XPCollection<ContactList> personList = getContactXPO();
                List<ContactList> personListItems = personList.ToList();

                if (name2 == null)
                {
                    // With a single name, only contacts whose first name is null or empty can
                    // match. A surname on its own never matches a contact that has a first name.
                    IEnumerable<ContactList> mydataContacts =
                        personListItems.Where(
                            c => c.surname != null && c.surname.Trim() == name1 && string.IsNullOrEmpty(c.firstname));

                    if (mydataContacts.Any())
                    {
                        return convertXPOToContactRecord(mydataContacts.FirstOrDefault());
                    }

                    return null;
                }
                else
                {
                    // Either name may be the first name, so "A, B" and "B, A" find the same
                    // contact. Both stored names must be non-null.
                    IEnumerable<ContactList> mydataContacts = personListItems.Where(c => c.firstname != null &&
                                                                                         c.surname != null && (
                                                                                             (c.firstname.Trim() ==
                                                                                              name1 &&
                                                                                              c.surname.Trim() ==
                                                                                              name2) ||
                                                                                             (c.firstname.Trim() ==
                                                                                              name2 &&
                                                                                              c.surname.Trim() ==
                                                                                              name1)));

                    if (mydataContacts.Any())
                    {
                        return convertXPOToContactRecord(mydataContacts.FirstOrDefault());
                    }
                }
            }

            return null;
        }

        public List<IContactRecord> Retrieve(string keywords)
        {
            try
            {
                List<IContactRecord> retrievedList = new List<IContactRecord>();

                // A null or empty keyword yields an empty filter string, which is then parsed as
                // the criteria below.
                string filter = filterCriteria(getSearchableFields(), keywords);

                // Sorting by uniqueID keeps the result order stable across calls.
                var sortProperty = new SortProperty("uniqueID", DevExpress.Xpo.DB.SortingDirection.Ascending);

                var criteria = CriteriaOperator.Parse(filter);
                using (UnitOfWork uow = new UnitOfWork())
                {
                    // Each field is compared for equality with the whole keyword, so partial text
                    // does not match.
                    XPCollection persons = new XPCollection(uow, typeof (ContactList), criteria, sortProperty);
                    if (persons.Count > 0)
                    {
                        //convert into List record                
                        foreach (ContactList p in persons)
                        {
                            retrievedList.Add(convertXPOToContactRecord(p));
                        }
                    }
                }
                return retrievedList;
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Only the message is rethrown, so the original exception type and stack trace
                // reach the log but not the caller.
                throw new Exception(e.Message);
            }
        }

        public List<IContactRecord> RetrieveActiveRecords()
        {
            try
            {
                List<IContactRecord> retrievedList = new List<IContactRecord>();

                // A null invisible column counts as active, so rows stored before the flag was set
                // are still listed.
                CriteriaOperator criteria = CriteriaOperator.Or(CriteriaOperator.Parse("invisible=?", 0),
                                                                CriteriaOperator.Parse("invisible is null"));

                var sortProperty = new SortProperty("uniqueID", DevExpress.Xpo.DB.SortingDirection.Ascending);


                using (UnitOfWork uow = new UnitOfWork())
                {
                    XPCollection persons = new XPCollection(uow, typeof (ContactList), criteria, sortProperty);
                    if (persons.Count > 0)
                    {
                        //convert into List record                
                        foreach (ContactList p in persons)
                        {
                            retrievedList.Add(convertXPOToContactRecord(p));
                        }
                    }
                }
                return retrievedList;
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        ///     Creates a new contact record that holds the entry ID of a new, unsaved contact object.
        /// </summary>
        /// <returns></returns>
        public IContactRecord Save()
        {
            var recordToSave = new MyDataContactRecord();

            // This unit of work is never committed or disposed, so the new object is not saved.
            // Only its EntryID is read.
            var unitOfWork = new UnitOfWork();
            var newContactList = new ContactList(unitOfWork);
            recordToSave.EntryID = newContactList.EntryID.ToString();

            return recordToSave;
        }


        /// <summary>
        ///     This method is to get a container for the instances of ContactList class in PersonBase table. List records
        ///     will not be returned.
        /// </summary>
        /// <returns></returns>
        private XPCollection<ContactList> getContactXPO()
        {
            try
            {
                // The unit of work must stay open while the returned collection is enumerated, so
                // it is not disposed here.
                var unitOfWork = new UnitOfWork();
                // This filters on IsDeleted, not on the invisible flag that Delete sets. Name
                // lookups therefore depend on how those two map.
                return new XPCollection<ContactList>(unitOfWork, CriteriaOperator.Parse("IsDeleted=?", false));
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        ///     Insert new record and save new record to database if the same contact record does not exist, otherwise update the
        ///     same contact record.
        /// </summary>
        /// <param name="contactRecord"></param>
        private IContactRecord SaveContactList(IContactRecord contactRecord)
        {
            if (contactRecord == null)
            {
                throw new ArgumentNullException("contactRecord");
            }

            try
            {
                using (var uow = new UnitOfWork())
                {
                    ContactList mydataContact;
                    // An EntryID of null or "-1" means a new record. Any other id is looked up,
                    // and an unknown id also creates a new record.
                    if (contactRecord.EntryID == null || contactRecord.EntryID == "-1")
                    {
                        mydataContact = new ContactList(uow);
                    }
                    else
                    {
                        // findContactListByID loads the object in its own unit of work, not in
                        // uow. For an existing record the changes belong to that session, and
                        // CommitTransaction below is what saves them.
                        mydataContact = findContactListByID(contactRecord.EntryID);
                    }

                    if (mydataContact == null)
                    {
                        mydataContact = new ContactList(uow);
                    }
                    //take values from data.ContactRecord class and put them to the Data Access Layer ContactList class
                    mydataContact.code = contactRecord.Code;
                    mydataContact.title = contactRecord.Title;
                    mydataContact.firstname = contactRecord.Firstname;
                    mydataContact.surname = contactRecord.Surname;
                    mydataContact.middlename = contactRecord.Middlename;
                    mydataContact.notes = contactRecord.Notes;
                    mydataContact.emailAddress = contactRecord.EmailAddress;
                    mydataContact.mobile = contactRecord.Mobile;
                    mydataContact.companyAbn = contactRecord.CompanyAbn;
                    mydataContact.companyName = contactRecord.CompanyName;
                    mydataContact.department = contactRecord.Department;
                    mydataContact.jobTitle = contactRecord.JobTitle;
                    mydataContact.businessAddressCity = contactRecord.BusinessAddressCity;
                    mydataContact.businessAddressCountry = contactRecord.BusinessAddressCountry;
                    mydataContact.businessAddressPostalCode = contactRecord.BusinessAddressPostalCode;
                    mydataContact.businessAddressStateOrProvince = contactRecord.BusinessAddressStateOrProvince;
                    mydataContact.businessAddressStreet = contactRecord.BusinessAddressStreet;
                    mydataContact.businessFax = contactRecord.BusinessFax;
                    mydataContact.businessHomepage = contactRecord.BusinessHomepage;
                    mydataContact.businessPager = contactRecord.BusinessPager;
                    mydataContact.businessPhone = contactRecord.BusinessPhone;
                    mydataContact.rate = contactRecord.Rate;
                    mydataContact.rateType = contactRecord.RateType;
                    mydataContact.homeAddressCity = contactRecord.HomeAddressCity;
                    mydataContact.homeAddressCountry = contactRecord.HomeAddressCountry;
                    mydataContact.homeAddressPostalCode = contactRecord.HomeAddressPostalCode;
                    mydataContact.homeAddressStateOrProvince = contactRecord.HomeAddressStateOrProvince;
                    mydataContact.homeAddressStreet = contactRecord.HomeAddressStreet;
                    mydataContact.homeFax = contactRecord.HomeFax;
                    mydataContact.homeHomepage = contactRecord.HomeHomepage;
                    mydataContact.homePhone = contactRecord.HomePhone;

                    // IsDeleted on the record maps to the invisible flag, so saving a record can
                    // also hide or unhide a contact.
                    mydataContact.invisible = contactRecord.IsDeleted;


                    // This commit covers a contact loaded by findContactListByID in another
                    // session. The commit on uow that follows covers a newly created contact.
                    mydataContact.Session.CommitTransaction();
                    uow.CommitChanges();

                    //send back the entry ID to the data.ContactRecord class
                    contactRecord.EntryID = mydataContact.EntryID.ToString();
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new Exception(e.Message);
            }
            return contactRecord;
        }

        /// <summary>
        ///     Setting the delete flag of the contact to true (hidden contact) and save to database
        /// </summary>
        /// <param name="record"></param>
        private void setContactToInvisible(IContactRecord record)
        {
            if (record == null)
            {
                throw new ArgumentNullException("record");
            }

            try
            {
                using (var uow = new UnitOfWork())
                {
                    // The contact is loaded in a separate session, like in SaveContactList, which
                    // is why the object's own session is committed.
                    ContactList mydataContact = findContactListByID(record.EntryID);
                    if (mydataContact == null)
                    {
                        throw new Exception(
                            "Delete operation failed. Contact not found ,may had been deleted by other user or operation.");
                    }


                    mydataContact.invisible = true;

                    mydataContact.Session.CommitTransaction();
                    uow.CommitChanges();

                    // Contractor data is removed only after the hide is committed. If this call
                    // fails, the contact stays hidden and the exception is rethrown.
                    _contractorService.DeleteContractorByContactId(mydataContact.uniqueID);

                    record.IsDeleted = mydataContact.invisible;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        ///     Convert the Person class in DAL to the data.ContactRecord class in data.
        /// </summary>
        /// <param name="contactList"></param>
        /// <returns></returns>
        private IContactRecord convertXPOToContactRecord(ContactList contactList)
        {
            if (contactList == null) return null;
            var record = new MyDataContactRecord();

            record.EntryID = contactList.EntryID.ToString();
            record.Code = contactList.code;
            record.Title = contactList.title;
            record.Firstname = contactList.firstname;
            record.Surname = contactList.surname;
            record.Middlename = contactList.middlename;
            record.Notes = contactList.notes;
            record.EmailAddress = contactList.emailAddress;
            record.Mobile = contactList.mobile;
            record.CompanyAbn = contactList.companyAbn;
            record.CompanyName = contactList.companyName;
            record.Department = contactList.department;
            record.JobTitle = contactList.jobTitle;
            record.BusinessAddressCity = contactList.businessAddressCity;
            record.BusinessAddressCountry = contactList.businessAddressCountry;
            record.BusinessAddressPostalCode = contactList.businessAddressPostalCode;
            record.BusinessAddressStateOrProvince = contactList.businessAddressStateOrProvince;
            record.BusinessAddressStreet = contactList.businessAddressStreet;
            record.BusinessFax = contactList.businessFax;
            record.BusinessHomepage = contactList.businessHomepage;
            record.BusinessPager = contactList.businessPager;
            record.BusinessPhone = contactList.businessPhone;
            record.Rate = contactList.rate;
            record.RateType = contactList.rateType;
            record.HomeAddressCity = contactList.homeAddressCity;
            record.HomeAddressCountry = contactList.homeAddressCountry;
            record.HomeAddressPostalCode = contactList.homeAddressPostalCode;
            record.HomeAddressStateOrProvince = contactList.homeAddressStateOrProvince;
            record.HomeAddressStreet = contactList.homeAddressStreet;
            record.HomeFax = contactList.homeFax;
            record.HomeHomepage = contactList.homeHomepage;
            record.HomePhone = contactList.homePhone;
            record.IsDeleted = contactList.invisible;

            return record;
        }

        /// <summary>
        ///     This method replaces a parameter of criteria with a designated value. The result is a filter as a string which
        ///     can be fully readable.
        /// </summary>
        /// <param name="fields">a filter string generally comes from getSearchableFields</param>
        /// <param name="keyword">a desingated keyword to substitute a parameter</param>
        /// <returns></returns>
        private string filterCriteria(string fields, string keyword)
        {
            if (string.IsNullOrEmpty(fields) || string.IsNullOrEmpty(keyword))
            {
                return string.Empty;
            }
            OperandValue[] parameterValues;

            // Each "?" in the fields string becomes one parameter, and every one of them is given
            // the same keyword.
            var criteria = CriteriaOperator.Parse(fields, out parameterValues);

            foreach (OperandValue v in parameterValues)
            {
                v.Value = keyword;
            }

            // ToString renders the values inline as literals. Retrieve parses this text again.
            return criteria.ToString();
        }

        /// <summary>
        ///     perform find method by a given contact id
        /// </summary>
        /// <param name="contactId"></param>
        /// <returns></returns>
        private ContactList findContactListByID(string contactId)
        {
            try
            {
                int intContactId = MDUtilities.ConvertToInt32(contactId, 0);

                // Ids that cannot be converted fall back to 0, and any value that is not positive
                // returns null without a query. An EntryID of "-1" ends up here as well.
                if (intContactId <= 0) return null;

                var unitOfWork = new UnitOfWork();
                XPCollection persons = new XPCollection(unitOfWork, typeof (ContactList),
                                                        CriteriaOperator.Parse("uniqueID=?", intContactId));
                if (persons.Count > 0)
                {
                    // Only the first match is returned. uniqueID is the key, so at most one row is
                    // expected.
                    return (ContactList) persons[0];
                }
                return null;
            }
            catch (Exception e)
            {
                _logger.Error(e);
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        ///     a string of XPO field properties
        /// </summary>
        /// <returns></returns>
        private string getSearchableFields()
        {
            var searchableFields = new List<string>();
            searchableFields.Add("code");
            searchableFields.Add("title");
            searchableFields.Add("firstname");
            searchableFields.Add("surname");
            searchableFields.Add("middlename");
            searchableFields.Add("notes");
            searchableFields.Add("emailAddress");
            searchableFields.Add("mobile");
            searchableFields.Add("businessPager");
            searchableFields.Add("companyName");
            searchableFields.Add("companyAbn");
            searchableFields.Add("department");
            searchableFields.Add("jobTitle");
            searchableFields.Add("businessAddressCity");
            searchableFields.Add("businessAddressCountry");
            searchableFields.Add("businessAddressPostalCode");
            searchableFields.Add("businessAddressStateOrProvince");
            searchableFields.Add("businessAddressStreet");
            searchableFields.Add("businessFax");
            searchableFields.Add("businessPhone");
            searchableFields.Add("businessHomepage");
            searchableFields.Add("homeAddressCity");
            searchableFields.Add("homeAddressCountry");
            searchableFields.Add("homeAddressPostalCode");
            searchableFields.Add("homeAddressStateOrProvince");
            searchableFields.Add("homeAddressStreet");
            searchableFields.Add("homeFax");
            searchableFields.Add("homePhone");
            searchableFields.Add("homeHomepage");

            string fields = string.Empty;

            // Builds "code = ? OR title = ? OR ..." with one "?" for each field. Adding a field
            // here also makes it searchable in Retrieve.
            for (int i = 0; i < searchableFields.Count; i++)
            {
                if (i == 0)
                    fields = string.Format("{0} = ?",
                                           searchableFields[i]);
                else
                    fields = string.Format("{0} OR {1} = ?", fields,
                                           searchableFields[i]);
            }
            return fields;
        }
    }
}
