using System.Collections.Generic;
using System.Linq;

namespace MyData.Components.Contact
{
    /// <summary>
    /// MyData was the first interface, mimics the the Outlook contact model this will eventually replace the MyDataContractFacade.
    /// </summary>
    /// <remarks>
    /// http://msdn.microsoft.com/en-us/library/dcah4732.aspx
    /// IContact should extend this interface.
    /// </remarks>
    public interface IMyDataContactManager
    {
        /// <summary>
        /// Save a contact locally in the database
        /// </summary>
        /// <param name="contactRecord">The contact record to save</param>
        /// <returns>Thecontact record returned from the database</returns>
        IContactRecord Save(IContactRecord contactRecord);

        /// <summary>
        /// Delete a contact record.
        /// </summary>
        /// <remarks>
        /// Mark it as deleted.
        /// </remarks>
        void Delete(IContactRecord record);

        /// <summary>
        /// Find a record in the manager based on the record id.
        /// </summary>
        /// <param name="id">The id of record</param>
        /// <returns>The contact record if any</returns>
        IContactRecord FindRecordById(string id);

        /// <summary>
        /// Find a record in the manager based on the contact full name.
        /// </summary>
        /// <param name="contactName">The full name of contact</param>
        /// <returns>The contact record if any</returns>
        IContactRecord FindRecordByContactName(string contactName);

        /// <summary>
        /// Retrieve an ienumerable list of contacts based on a list of keywords
        /// </summary>
        /// <param name="keywords">Keyword used to search for the contacts</param>
        /// <returns>A list of contacts matching the search criteria</returns>
        List<IContactRecord> Retrieve(string keywords = null);

        /// <summary>
        /// Unlike Retrieve, this takes no keywords and returns only records that are not deleted.
        /// </summary>
        List<IContactRecord> RetrieveActiveRecords();

        /// <summary>
        /// For ManagerTypeOutlook and ManagerTypeOutlookRefresh. For ManagerTypeMyData returns the Save(null) method
        /// </summary>
        /// <returns>contact record as saved</returns>
        IContactRecord Save();
    }

    /// <summary>
    /// The given types of managers
    /// </summary>
    public enum ManagerType
    {
        /// <summary>
        /// Always empty, use a remote
        /// </summary>
        MyData,
    }
}
