/*
 * Declares the abstract contact shape that concrete contact sources must implement. Every member
 * is abstract, so storage, lookup and any derived values live entirely in subclasses. The contacts
 * control reaches a record through AssetContactInfo.ContactRecord and passes its EntryID to the
 * presenter when adding or removing a link.
 */
namespace MyData.Components.Contact {
	public abstract class ContactRecord : IContactRecord {
		/// <summary>
		/// Entry ID in address book
		/// </summary>
		public abstract string EntryID { get; set; }

		/// <summary>
		/// Name of this contact displayed in grid view
		/// </summary>
		public abstract string Code { get; set; }

		public abstract string Title { get; set; }

		/// <summary>
		/// First Name of Contact
		/// </summary>
		public abstract string Firstname { get; set; }
		/// <summary>
		/// Only a getter is declared, unlike Firstname, so callers can read this value but never
		/// assign it; the subclass decides how it is produced.
		/// </summary>
		public abstract string DeletedFirstname { get; }

		/// <summary>
		/// Last Name of Contact
		/// </summary>
		public abstract string Surname { get; set; }
		/// <summary>
		/// Read-only, so it cannot drift from Firstname, Middlename and Surname through direct
		/// assignment; any combining of the name parts happens in the subclass.
		/// </summary>
		public abstract string FullName { get; }

		/// <summary>
		/// Middle Name
		/// </summary>
		public abstract string Middlename { get; set; }

		/// <summary>
		/// Comments for contact
		/// </summary>
		public abstract string Notes { get; set; }

        /// <summary>
        /// The business block from here on and the home block below are plain settable strings; no
        /// format is enforced at this level.
        /// </summary>
        public abstract string EmailAddress { get; set; }

        /// <summary>
        /// Mobile
        /// </summary>
        public abstract string Mobile { get; set; }

        public abstract string BusinessPager { get; set; }

        public abstract string CompanyName { get; set; }

        public abstract string CompanyAbn { get; set; }

        public abstract string Department { get; set; }

        public abstract string JobTitle { get; set; }

        public abstract string BusinessAddressCity { get; set; }

        public abstract string BusinessAddressCountry { get; set; }

        public abstract string BusinessAddressPostalCode { get; set; }

        public abstract string BusinessAddressStateOrProvince { get; set; }

        public abstract string BusinessAddressStreet { get; set; }

        public abstract string BusinessFax { get; set; }

        public abstract string BusinessPhone { get; set; }

        public abstract string BusinessHomepage { get; set; }

		/// <summary>
		/// Nullable, so a record with no rate is distinct from one whose rate is zero; RateType is
		/// a separate string and nothing here ties the two together.
		/// </summary>
		public abstract double? Rate { get; set; }

	public abstract string RateType { get; set; }
  
        #region Other Fields
        public abstract string HomeAddressCity { get; set; }

        public abstract string HomeAddressCountry { get; set; }

        public abstract string HomeAddressPostalCode { get; set; }

        public abstract string HomeAddressStateOrProvince { get; set; }

        public abstract string HomeAddressStreet { get; set; }

        public abstract string HomeFax { get; set; }

        public abstract string HomePhone { get; set; }

        public abstract string HomeHomepage { get; set; }
		#endregion
		
		/// <summary>
		/// isNew has only a getter, so a subclass alone decides when a record stops counting as
		/// new; IsDeleted can also be set by callers.
		/// </summary>
		public abstract bool isNew { get; }
		public abstract bool IsDeleted	{ get; set;	}
	}
}
