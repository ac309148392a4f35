/*
 * Declares the abstract contract for saving, deleting, finding and searching contacts, and
 * publishes the access-control descriptor and rights that secure the contact list.
 */
using System.Collections.Generic;
using MyData.Components.Security;

namespace MyData.Components.Contact
{
	/// <summary>
    /// An abstract contact manager
    /// </summary>
    public abstract class ContactManager : IMyDataContactManager
    {
        /// <summary>
        /// Reads the const ContactSupportedRights, whose value is fixed at compile time, so
        /// declaring it afterwards does not affect initialization.
        /// </summary>
        public static readonly AccessControlDescriptor ContactDescriptor = new AccessControlDescriptor("ContactManager", "Contact List", Security.ComponentType.System, ContactSupportedRights);
        public const ComponentType ContactComponentType = Security.ComponentType.System;
        /// <summary>
        /// Flag combination granting all four rights.
        /// </summary>
        public const AccessRight ContactSupportedRights = AccessRight.Read | AccessRight.Modify | AccessRight.Add | AccessRight.Delete;

        public abstract void Delete(IContactRecord record);

        public abstract IContactRecord Save(IContactRecord record);

        public abstract List<IContactRecord> Retrieve(string keywords);

        public abstract List<IContactRecord> RetrieveActiveRecords();

        public abstract IContactRecord Save();

        public abstract IContactRecord FindRecordById(string id);

        public abstract IContactRecord FindRecordByContactName(string contactName);     
    }
}
