/*
 * Records one notification step of a customer request: when it was closed and by whom, and when
 * acknowledgement and resolution letters were sent and by whom. People are stored as integer
 * contact IDs, and read-only name properties turn each ID into a full name through the contact
 * locator on every read. HasNotified, derived from DateOfNotified, is what
 * CustomerRequest.IsClosed and CloseTime count to decide whether the parent request is finished.
 */
using System;
using log4net;
using MyData.Components.Contact;
using DevExpress.Xpo;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// With deferred deletion turned off, deleting a notification removes its row outright instead
    /// of only marking it as deleted.
    /// </summary>
    [DeferredDeletionAttribute(false)]
    public class CustomerNotification : MyWorkBaseObject
    {
        #region Fields
        private CustomerRequest customerRequest;
        private Customer customer;
        private DateTime? dateOfNotified = null;
        private int? notifiedBy;
        private DateTime? acknowledgementLetterSentDateTime = null;
        private int? acknowledgementLetterSentBy;
        private DateTime? resolutionLetterSentDateTime = null;
        private int? resolutionLetterSentBy;
        private bool contactBackRequired;
        #endregion
        #region Constructor

        public CustomerNotification(UnitOfWork unitOfWork) : base(unitOfWork) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion
        #region Properties

        /// <summary>
        /// Other end of CustomerRequest.Notifications, which is aggregated there, so the
        /// notification is deleted together with its request.
        /// </summary>
        [DisplayName("Customer Request ID"), Association]
        public CustomerRequest CustomerRequest
        {
            get { return customerRequest;}
            set { SetPropertyValue("CustomerRequest", ref customerRequest, value); }
        }


        [DisplayName("Customer ID"), Association]
        public Customer Customer
        {
            get { return customer; }
            set { SetPropertyValue("Customer", ref customer, value); }
        }

        /// <summary>
        /// A non-null value here is what marks the notification as done; the display label calls it
        /// the closing date.
        /// </summary>
        [DisplayName("Date Of Closed")]
        public DateTime? DateOfNotified
        {
            get { return dateOfNotified; }
            set { SetPropertyValue("DateOfNotified", ref dateOfNotified, value); }
        }

        [DisplayName("Feedback Required")]
        public bool ContactBackRequired
        {
            get { return contactBackRequired; }
            set { SetPropertyValue("ContactBackRequired", ref contactBackRequired, value); }
        }

        /// <summary>
        /// Computed on each read and never stored; setting DateOfNotified back to null makes it
        /// false again, which can reopen a closed request.
        /// </summary>
        [NonPersistent, DisplayName("Has Closed")]
        public bool HasNotified
        {
            get { return dateOfNotified.HasValue; }
        }

        /// <summary>
        /// Contact ID of the person who closed the notification; NotifiedByName resolves it to a
        /// name.
        /// </summary>
        public int? NotifiedBy
        {
            get
            {
                return notifiedBy;
            }
            set
            {
                SetPropertyValue("NotifiedBy", ref notifiedBy, value);
            }
        }

        [NonPersistent, Delayed("NotifiedBy"), DisplayName("Closed By")]
        public string NotifiedByName
        {
            get
            {
                // Without an ID there is no lookup at all, and the locator is only ever asked with
                // the ID's string form.
                if (NotifiedBy == null) 
                    return null;

                // A fresh lookup runs on every read and nothing is cached; an ID with no matching
                // contact record yields null rather than an error.
                var contactRecord = MyDataContactLocator.Instance.FindRecordById(NotifiedBy.ToString());
                return contactRecord == null ? null : contactRecord.FullName;
            }
        }

        [DisplayName("Acknowledgement Letter Sent Time")]
        public DateTime? AcknowledgementLetterSentDateTime
        {
            get { return acknowledgementLetterSentDateTime; }
            set { SetPropertyValue("AcknowledgementLetterSentDateTime", ref acknowledgementLetterSentDateTime, value); }
        }

        /// <summary>
        /// Contact ID paired with AcknowledgementLetterSentDateTime; the two are set independently,
        /// so either one can be present without the other.
        /// </summary>
        public int? AcknowledgementLetterSentBy
        {
            get
            {
                return acknowledgementLetterSentBy;
            }
            set
            {
                SetPropertyValue("AcknowledgementLetterSentBy", ref acknowledgementLetterSentBy, value);
            }
        }

        [DisplayName("Acknowledgement Letter Sent By")]
        [NonPersistent, Delayed("AcknowledgementLetterSentBy")]
        public string AcknowledgementLetterSentByName
        {
            get
            {
                if (AcknowledgementLetterSentBy == null)
                    return null;

                // Same lookup pattern as NotifiedByName: a null ID or an unknown contact gives
                // null.
                var contactRecord = MyDataContactLocator.Instance.FindRecordById(AcknowledgementLetterSentBy.ToString());
                return contactRecord == null ? null : contactRecord.FullName;
            }
        }

        [DisplayName("Resolution Letter Sent Time")]
        public DateTime? ResolutionLetterSentDateTime
        {
            get { return resolutionLetterSentDateTime; }
            set { SetPropertyValue("ResolutionLetterSentDateTime", ref resolutionLetterSentDateTime, value); }
        }

        /// <summary>
        /// Contact ID paired with ResolutionLetterSentDateTime and resolved by
        /// ResolutionLetterSentByName.
        /// </summary>
        public int? ResolutionLetterSentBy
        {
            get
            {
                return resolutionLetterSentBy;
            }
            set
            {
                SetPropertyValue("ResolutionLetterSentBy", ref resolutionLetterSentBy, value);
            }
        }

        [DisplayName("Resolution Letter Sent By")]
        [NonPersistent, Delayed("ResolutionLetterSentBy")]
        public string ResolutionLetterSentByName
        {
            get
            {
                if (ResolutionLetterSentBy == null)
                    return null;

                // Resolved through the contact locator on each read; a missing ID or a missing
                // record yields null.
                var contactRecord = MyDataContactLocator.Instance.FindRecordById(ResolutionLetterSentBy.ToString());
                return contactRecord == null ? null : contactRecord.FullName;
            }
        }

        #endregion
    }
}
