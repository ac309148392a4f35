/*
 * Imports address-book rows into contact records. Each incoming row's key column is matched
 * against the active contacts loaded at construction, and the row is then copied onto either a
 * freshly created contact or the matched existing one. GetRow does the matching and the surname
 * check, FillData copies every mapped column, and two dictionaries collect the new and updated
 * contacts. Those same dictionaries are handed to the base class as its object caches.
 * SaveImportedObjectsToDataStore later persists each entry through the contact manager, updated
 * ones first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.DataExchange.Core;
using log4net;
using MyData.Util;
using System.Data.Common;

namespace MyData.Components.Contact.DataExchange
{
    /// <summary>
    /// State is per instance: the index and result dictionaries fill up as rows are processed and
    /// are never cleared here.
    /// </summary>
    class ImportHelper: ImportHelperBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ImportHelper));

        /// <summary>
        /// Active contacts keyed by EntryID, built once in the constructor. Contacts created during
        /// import are not added, so lookups only match records that existed beforehand. Keys
        /// compare ordinally, so "A1" and "a1" are different keys.
        /// </summary>
        private readonly Dictionary<string, IContactRecord> _keyIndexedData = new Dictionary<string, IContactRecord>();
        private readonly IMyDataContactManager _manager;
        /// <summary>
        /// Holds the list returned by RetrieveActiveRecords; GetRow appends each new contact to it.
        /// </summary>
        private readonly List<IContactRecord> _contactList;

        /// <summary>
        /// New contacts keyed by their EntryID as it stands after FillData; this same instance is
        /// registered as the base class's new-object cache.
        /// </summary>
        private readonly Dictionary<string, IContactRecord> _newContacts = new Dictionary<string, IContactRecord>();
        /// <summary>
        /// Updated contacts keyed by the row's key value; a second row with the same key makes
        /// Dictionary.Add throw.
        /// </summary>
        private readonly Dictionary<string, IContactRecord> _updatedContacts = new Dictionary<string, IContactRecord>(); 

        /// <summary>
        /// Casts the base class's container field; the constructor only accepts an
        /// AddressBookDataContainer, so the cast holds.
        /// </summary>
        private AddressBookDataContainer DataContainer
        {
            get { return (AddressBookDataContainer)dataContainer; }
        }

        public ImportHelper(AddressBookDataContainer dataContainer, IDomainDescriptorBase descriptor, IMyDataContactManager manager)
            : base(dataContainer, descriptor)
        {
            _manager = manager;
            // Active records must be loaded before indexing, because InitialiseKeyIndexedData
            // reads _contactList.
            _contactList = _manager.RetrieveActiveRecords();
            
            InitialiseKeyIndexedData();
        }

        private void InitialiseKeyIndexedData()
        {
            // Cast throws if any active record is not a ContactRecord, and Add throws if two
            // records share an EntryID.
            foreach (ContactRecord contactRecord in _contactList.Cast<ContactRecord>())
            {
                _keyIndexedData.Add(contactRecord.EntryID, contactRecord);
            }
        }

        /// <summary>
        /// Resolves one import row to a contact. Example: if key "C42" is in the index, the
        /// existing contact is filled and stored under "C42" in _updatedContacts. If the key is
        /// absent, a new contact from _manager.Save() is filled and stored under its EntryID in
        /// _newContacts.
        /// </summary>
        private object GetRow(IRow row, IDisposable persistencemanager)
        {
            IColumn keycol = row.Owner[DataContainer.KeyColumnName];
            string Key = MDUtilities.ConvertToString(row.GetValue(keycol));
            // An empty key skips the lookup, so that row always becomes a new contact.
            IContactRecord contact = keycol.IsEmpty(Key) ? null : GetByKeyColumn(Key);

            IColumn surnameCol = row.Owner["surname"];
            try
            {
                // Forcing AllowEmpty off makes Validate treat an empty surname as invalid. If the
                // surname column is not mapped, surnameCol is null and the failure surfaces as the
                // generic message below.
                surnameCol.AllowEmpty = false;
                row.Validate(surnameCol);
            }
            catch (Exception)
            {
                throw new Exception("Surname field must have a value and surname column should always be mapped.");
            }
            // Validate may mark the row invalid instead of throwing, so IsValid is checked
            // separately.
            if (!row.IsValid)
            {
                throw new Exception("One or more rows containing empty surnames.");
            }
            if (contact == null)
            {
                // The manager supplies the new record; it is filled before being cached so that
                // its EntryID key reflects the imported value.
                contact = _manager.Save();
                FillData(row, contact);
                _contactList.Add(contact);
                _newContacts.Add(contact.EntryID, contact);
                return contact;
            }
            FillData(row, contact);
            // Keyed by the imported key rather than by EntryID; FillData writes that same key
            // column value into EntryID when the column is mapped.
            _updatedContacts.Add(Key, contact);
            return contact;
        }

        /// <summary>
        /// Returns the indexed contact for key, or null after logging a debug message when the key
        /// is not among the active records.
        /// </summary>
        private IContactRecord GetByKeyColumn(string key)
        {
            IContactRecord conact;
            if (_keyIndexedData.ContainsKey(key))
            {
                conact = _keyIndexedData[key];
            }
            else
            {
                conact = null;
                string message = string.Format("getByKeyColumn(): Row with '{0}' = '{1}' was not found.", DataContainer.KeyColumnName, key);
                Logger.Debug(message);
            }
            return conact;
        }

        /// <summary>
        /// Copies each column mapped on the row's owner onto the contact. An unmapped column (the
        /// indexer returns null) leaves that property unchanged, so updates only touch mapped
        /// fields. The key column is also written to EntryID.
        /// </summary>
        private void FillData(IRow row, IContactRecord contact)
        {
            if (row.Owner["businessAddressCity"] != null)
                contact.BusinessAddressCity = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessAddressCity"]));
            if (row.Owner["businessAddressCountry"] != null)
                contact.BusinessAddressCountry = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessAddressCountry"]));
            if (row.Owner["businessAddressPostalCode"] != null)
                contact.BusinessAddressPostalCode = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessAddressPostalCode"]));
            if (row.Owner["businessAddressStateOrProvince"] != null)
                contact.BusinessAddressStateOrProvince = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessAddressStateOrProvince"]));
            if (row.Owner["businessAddressStreet"] != null)
                contact.BusinessAddressStreet = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessAddressStreet"]));
            if (row.Owner["businessFax"] != null)
                contact.BusinessFax = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessFax"]));
            if (row.Owner["businessHomepage"] != null)
                contact.BusinessHomepage = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessHomepage"]));
            if (row.Owner["businessPager"] != null)
                contact.BusinessPager = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessPager"]));
            if (row.Owner["businessPhone"] != null)
                contact.BusinessPhone = MDUtilities.ConvertToString(row.GetValue(row.Owner["businessPhone"]));
            if(row.Owner["rate"]!=null)
                contact.Rate = Convert.ToDouble(MDUtilities.ConvertToDouble(row.GetValue(row.Owner["rate"])));
            if(row.Owner["rateType"]!=null)
                contact.RateType = MDUtilities.ConvertToString(row.GetValue(row.Owner["rateType"]));
            if (row.Owner["companyAbn"] != null)
                contact.CompanyAbn = MDUtilities.ConvertToString(row.GetValue(row.Owner["companyAbn"]));
            if (row.Owner["companyName"] != null)
                contact.CompanyName = MDUtilities.ConvertToString(row.GetValue(row.Owner["companyName"]));
            if (row.Owner["department"] != null)
                contact.Department = MDUtilities.ConvertToString(row.GetValue(row.Owner["department"]));
            if (row.Owner["emailAddress"] != null)
                contact.EmailAddress = MDUtilities.ConvertToString(row.GetValue(row.Owner["emailAddress"]));
            if (row.Owner["firstname"] != null)
                contact.Firstname = MDUtilities.ConvertToString(row.GetValue(row.Owner["firstname"]));
            if (row.Owner["homeAddressCity"] != null)
                contact.HomeAddressCity = MDUtilities.ConvertToString(row.GetValue(row.Owner["homeAddressCity"]));
            if (row.Owner["homeAddressCountry"] != null)
                contact.HomeAddressCountry = MDUtilities.ConvertToString(row.GetValue(row.Owner["homeAddressCountry"]));
            if (row.Owner["homeAddressPostalCode"] != null)
                contact.HomeAddressPostalCode = MDUtilities.ConvertToString(row.GetValue(row.Owner["homeAddressPostalCode"]));
            if (row.Owner["homeAddressStateOrProvince"] != null)
                contact.HomeAddressStateOrProvince = MDUtilities.ConvertToString(row.GetValue(row.Owner["homeAddressStateOrProvince"]));
            if (row.Owner["homeAddressStreet"] != null)
                contact.HomeAddressStreet = MDUtilities.ConvertToString(row.GetValue(row.Owner["homeAddressStreet"]));
            if (row.Owner["homeFax"] != null)
                contact.HomeFax = MDUtilities.ConvertToString(row.GetValue(row.Owner["homeFax"]));
            if (row.Owner["homeHomepage"] != null)
                contact.HomeHomepage = MDUtilities.ConvertToString(row.GetValue(row.Owner["homeHomepage"]));
            if (row.Owner["homePhone"] != null)
                contact.HomePhone = MDUtilities.ConvertToString(row.GetValue(row.Owner["homePhone"]));
            if (row.Owner["jobTitle"] != null)
                contact.JobTitle = MDUtilities.ConvertToString(row.GetValue(row.Owner["jobTitle"]));
            if (row.Owner["middlename"] != null)
                contact.Middlename = MDUtilities.ConvertToString(row.GetValue(row.Owner["middlename"]));
            if (row.Owner["mobile"] != null)
                contact.Mobile = MDUtilities.ConvertToString(row.GetValue(row.Owner["mobile"]));
            if (row.Owner["notes"] != null)
                contact.Notes = MDUtilities.ConvertToString(row.GetValue(row.Owner["notes"]));
            if (row.Owner["surname"] != null)
                contact.Surname = MDUtilities.ConvertToString(row.GetValue(row.Owner["surname"]));
            if (row.Owner["title"] != null)
                contact.Title = MDUtilities.ConvertToString(row.GetValue(row.Owner["title"]));
            if (row.Owner[DataContainer.KeyColumnName] != null)
                contact.EntryID = MDUtilities.ConvertToString(row.GetValue(row.Owner[DataContainer.KeyColumnName]));
            if (row.Owner["code"] != null)
                contact.Code = MDUtilities.ConvertToString(row.GetValue(row.Owner["code"]));
        }


        /// <summary>
        /// No persistence manager is supplied; saving goes through the contact manager instead.
        /// </summary>
        public override IDisposable GetPersistenceManager()
        {
            return null;
        }

        /// <summary>
        /// Persists updated contacts first, then new ones, with one _manager.Save call per contact.
        /// </summary>
        public override void SaveImportedObjectsToDataStore(DbConnection connection = null, MappingDetails mappings = null)
        {
            foreach (IContactRecord pdr in _updatedContacts.Values)
            {
                _manager.Save(pdr);
            }
            foreach (IContactRecord pdr in _newContacts.Values)
            {
                _manager.Save(pdr);
            }
        }

        protected override void DefineGetDelegates()
        {
            // Registers GetRow as the row handler for ContactRecord in the base class's delegate
            // table.
            getDelegates.Add(typeof(ContactRecord), new GetObjectDelegate(GetRow));
        }

        protected override void DefineNewObjectCache()
        {
            // Shares the live dictionary, so contacts that GetRow adds appear in the base class's
            // cache without copying.
            newObjects.Add(typeof(ContactRecord), _newContacts);
        }

        protected override void DefineUpdatedObjectCache()
        {
            updatedObjects.Add(typeof(ContactRecord), _updatedContacts);
        }
    }

}
