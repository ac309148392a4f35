
namespace MyData.Components.Contact
{
    /// <summary>
    /// Record details of a contact. There are two instances of IContactManager at any given point.
    /// (1) WorkOrderDataSet.ContactRow
    /// (2) OutlookContactDataSet.ContactRow
    /// Interface mimics the Outlook's contact record as Outlook ID is a RecordID in WorkOrder support index.
    /// http://msdn.microsoft.com/en-us/library/bb220947.aspx
    /// </summary>
    public interface IContactRecord
    {
        /// <summary>
        /// Record identifier; for Outlook contacts this holds the Outlook entry ID.
        /// </summary>
        string EntryID { get; set; }

        /// <summary>
        /// We can use this for anything we want. Maybe contact IDs in another system?
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Title e.g. Honourable, Dr, Mr
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// First Name
        /// </summary>
        string Firstname { get; set; }
        /// <summary>
        /// Read only; the first name as shown for a deleted contact.
        /// </summary>
        string DeletedFirstname { get; }

        /// <summary>
        /// Surname
        /// </summary>
        string Surname { get; set; }

        /// <summary>
        /// Read only; built from the name parts.
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// Middle name
        /// </summary>
        string Middlename { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        string Notes { get; set; }

        /// <summary>
        /// Email address
        /// </summary>
        string EmailAddress { get; set; }

        /// <summary>
        /// Mobile
        /// </summary>
        string Mobile { get; set; }

        /// <summary>
        /// Business pager
        /// </summary>
        string BusinessPager { get; set; }

        /// <summary>
        /// Business and contact details, all stored as plain strings.
        /// </summary>
        string CompanyName { get; set; }
        string CompanyAbn { get; set; }
        string Department { get; set; }
        string JobTitle { get; set; }
        string BusinessAddressCity { get; set; }
        string BusinessAddressCountry { get; set; }
        string BusinessAddressPostalCode { get; set; }
        string BusinessAddressStateOrProvince { get; set; }
        string BusinessAddressStreet { get; set; }
        string BusinessFax { get; set; }
        string BusinessPhone { get; set; }

        /// <summary>
        /// The number in whatever units 
        /// </summary>
        double? Rate { get; set; }

        /// <summary>
        /// The units e.g. hours, qty 
        /// </summary>
        string RateType { get; set; }

        /// <summary>
        /// Home and web details, also stored as plain strings.
        /// </summary>
        string BusinessHomepage { get; set; }
        string HomeAddressCity { get; set; }
        string HomeAddressCountry { get; set; }
        string HomeAddressPostalCode { get; set; }
        string HomeAddressStateOrProvince { get; set; }
        string HomeAddressStreet { get; set; }
        string HomeFax { get; set; }
        string HomePhone { get; set; }
        string HomeHomepage { get; set; }

        /// <summary>
        /// A flag for deleted items
        /// </summary>
        bool IsDeleted { get; set; }
        /// <summary>
        /// Read only; true for a record not yet saved. The lower case name must be kept, since
        /// implementers bind to it.
        /// </summary>
        bool isNew { get; }
    }
}
