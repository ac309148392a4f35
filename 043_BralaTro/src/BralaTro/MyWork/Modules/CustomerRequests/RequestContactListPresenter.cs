using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MyData.Components.Contact;
using MyData.Util;

namespace MyData.MyWork.Modules.CustomerRequests
{
    /// <summary>
    /// This type is serialized by XmlSerializer, so it needs the public parameterless constructor
    /// and public settable properties.
    /// </summary>
    [Serializable]
    public class RequestContact
    {
        public string RequestType { get; set; }
        public string ContactID { get; set; }

        /// <summary>
        ///     Will load the contact record from database. This is just a helper
        ///     so we don't need to check for null everytime we work with this class.
        /// </summary>
        [XmlIgnore]
        public string ContactName
        {
            // Each read does a fresh lookup through the contact locator, so avoid calling it in
            // tight loops.
            get
            {
                if (!string.IsNullOrEmpty(ContactID))
                {
                    IContactRecord record = MyDataContactLocator.Instance.FindRecordById(ContactID);

                    // The result is null both when ContactID is empty and when no record matches
                    // it.
                    return record == null ? null : record.FullName;
                }
                return null;
            }
        }

        public RequestContact()
        {
        }

        public RequestContact(string requestType, string contactID)
        {
            RequestType = requestType;
            ContactID = contactID;
        }
    }

    /// <summary>
    ///     This class will store the request type and the user who will follow it up.
    /// </summary>
    public class RequestContactListPresenter
    {
        /// <summary>
        ///     Path of the configuration file
        /// </summary>
        string ConfigurationPath
        {
            get
            {
                // The path is built as the configuration directory, then CustomerRequest, then
                // ContactListConfig.config, joined by the platform separator, for example
                // "...\CustomerRequest\ContactListConfig.config" on Windows.
                return string.Format("{0}{1}{2}{1}{3}", MDUtilities.MDPConfigurationDirPath, System.IO.Path.DirectorySeparatorChar, "CustomerRequest",
                                     "ContactListConfig.config");
            }
        }

        /// <summary>
        ///     internal list that contains request type and the user id
        ///     <remarks>Marked ReadOnly so multiple methods can use its reference and still be in sync</remarks>
        /// </summary>
        readonly List<RequestContact> _contactList = new List<RequestContact>();

        /// <summary>
        ///     Public IEnumerable of <see cref="RequestContact" />
        /// </summary>
        public IEnumerable<RequestContact> RequestContactList
        {
            get { return _contactList; }
        }

        /// <summary>
        ///     Constructor, will load the xml configuration file. If the configuration is not found it will
        ///     create its directory
        /// </summary>
        public RequestContactListPresenter()
        {
            string configPath = ConfigurationPath;

            if (File.Exists(configPath))
            {
                // The serializer type must match the List<RequestContact> type used by
                // SaveContactList, or the file will not read back.
                XmlSerializer deserializer = new XmlSerializer(_contactList.GetType());

                var file = new FileStream(configPath, FileMode.Open, FileAccess.Read);
                try
                {
                    file.Position = 0;
                    // A readonly field may still be reassigned here because this is the
                    // constructor.
                    _contactList = deserializer.Deserialize(file) as List<RequestContact>;
                }
                finally
                {
                    // This runs even when Deserialize throws, so the list is never left null. The
                    // exception still propagates out of the constructor.
                    if (_contactList == null)
                    {
                        _contactList = new List<RequestContact>();
                    }
                    file.Close();
                }
            }
            else
            {
                // Check if directory exists 
                string dir = Path.GetDirectoryName(configPath);
                // The directory is created only when the file is missing. SaveContactList relies
                // on it existing.
                if (dir != null && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
        }


        /// <summary>
        ///     Contains
        /// </summary>
        public bool Contains(string requestType)
        {
            return _contactList != null && _contactList.Any(c => c.RequestType == requestType);
        }

        /// <summary>
        ///     Add a new request-contact to the internal list
        /// </summary>
        public void AddRequestContact(string request, string contactId)
        {
            // A duplicate request type is ignored and the existing contact is kept. To change a
            // contact, remove the entry first.
            if (!Contains(request))
            {
                _contactList.Add(new RequestContact(request, contactId));
            }
        }

        /// <summary>
        ///     Remove a request from the list
        /// </summary>
        public void RemoveRequestContact(string request)
        {
            // This removes every entry with the matching type, which also covers duplicates loaded
            // from a hand-edited file.
            _contactList.RemoveAll(c => c.RequestType == request);
        }

        /// <summary>
        ///     Serialize the internal contact list, this will overwrite the file.
        /// </summary>
        public void SaveContactList()
        {
            var serializer = new XmlSerializer(_contactList.GetType());
            // FileMode.Create truncates any existing file, so the whole list is rewritten each
            // time.
            var file = new FileStream(ConfigurationPath, FileMode.Create, FileAccess.ReadWrite);
            try
            {
                file.Position = 0;
                serializer.Serialize(file, _contactList);
            }
            finally
            {
                file.Close();
            }
        }

        /// <summary>
        /// Retrieve the RequestContact given its request type
        /// </summary>
        /// <param name="request">Request Type to search for</param>
        /// <returns>Null if not found</returns>
        internal RequestContact GetRequestContact(string request)
        {
            // Only the first match is returned when the file holds duplicates.
            return _contactList.FirstOrDefault(c => c.RequestType == request);
        }
    }
}
