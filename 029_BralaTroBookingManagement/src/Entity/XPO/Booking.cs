using System;
using System.Linq;
using DevExpress.Xpo;
using MyData.BookingManagement.Interface;
using MyData.BookingManagement.Entity;
using MyData.Components.Contact;

namespace MyData.BookingManagement.Entity.XPO
{
    /// <summary>
    /// Default implementation of the IBooking interface
    /// </summary>
    /// 
    public class Booking
        : BaseObjectWithID, IBooking, IRecurrence, IReminder
    {
        #region "Booking Variables"
        private bool allDay;
        private string description;
        private string location;
        private string subject;
        private DateTime start;
        private DateTime end;
        private int statusId;

        private string assetCategory;
        private int? assetUniqueId;
        private IAssetResources asset;

        private int? hirerDetail;
        private string hireType;
        private string jobNumber;

        private DateTime? outDetailDate;
        private string outDetailCondition;
        private string outDetailConditionDetails;
        private bool outDetailAppropriateQualificationsChecked;

        private DateTime? inDetailDate;
        private string inDetailCondition;
        private string inDetailConditionDetails;

        private string recurrenceInfo;
        private string reminderInfo;
        private int type;

        private string hirerContactNumber;

        #endregion

        public Booking(UnitOfWork uow) : base(uow)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // A new booking starts with the qualification check unset.
            outDetailAppropriateQualificationsChecked = false;
        }   

        #region Asset Resources

        /// <summary>
        /// Gets the Asset.
        /// </summary>
        [NonPersistent]
        public IAssetResources Asset
        {
            get { return asset; }
        }

        /// <summary>
        /// Gets the Asset Resource ID.
        /// </summary>
        [NonPersistent]
        public string AssetResourceID
        {
            // This is null until an asset has been loaded.
            get { return asset == null ? null : asset.ResourcesId; }
        }

        /// <summary>
        /// Gets or sets the Asset Category associated to the current booking.
        /// </summary>
        public string AssetCategory
        {
            get { return assetCategory; }
            set
            {
                SetPropertyValue<string>("AssetCategory", ref assetCategory, value);
            }
        }

        /// <summary>
        /// Gets the label to be assigned to the appointment
        /// </summary>
        [NonPersistent]
        [DisplayName("Asset Category")]
        public string AssetCategoryLabel
        {
            get
            {
                return asset == null ? null : asset.AssetCategoryLabel;
            }
        }

        /// <summary>
        /// Gets or sets the Asset Unique ID, this will store the road inventory asset id.
        /// </summary>
        public int? AssetUniqueId
        {
            get { return assetUniqueId; }
            set
            {
                SetPropertyValue<int?>("AssetUniqueId", ref assetUniqueId, value);
            }
        }

        /// <summary>
        /// Combines database level information for the assetCategory and the assetUniqueId.
        /// </summary>
        [NonPersistent]
        public DatabaseAsset DatabaseAsset
        {
            get
            {
                // An empty category or a missing id yields null. Every read returns a new
                // instance.
                if (!string.IsNullOrEmpty(assetCategory) && assetUniqueId.HasValue)
                    return new DatabaseAsset(assetCategory, assetUniqueId.Value);
                return null;
            }

            set
            {
                // A null value is ignored, so this setter never clears the asset. The same
                // category and id skip the reload.
                if ((value != null) && ((assetCategory != value.AssetCategory) || (assetUniqueId != value.UniqueId)))
                    AssignAsset(value.AssetCategory, value.UniqueId);
            }
        }

        /// <summary>
        /// Assigns the data to the asset category and asset unique ID properties and loads the corresponding data into the object.
        /// </summary>
        /// <param name="category">The given category to assign to the asset category</param>
        /// <param name="uniqueID">The given asset unique ID to assign</param>
        public void AssignAsset(string category, int uniqueID)
        {
            // When both values are unchanged nothing is set and the asset is not reloaded.
            if ((assetCategory != category) || (assetUniqueId != uniqueID))
            {
                // assign the category and the unique Id first as the CustomSortingField depend on this being set
            AssetCategory = category;
            // Between this line and LoadAsset, asset still refers to the previously loaded asset.
            AssetUniqueId = uniqueID;

            // then load the asset.
            LoadAsset();
            }
            }            

        /// <summary>
        /// Gets the Asset ID for the attached asset
        /// </summary>
        [DisplayName("Asset ID")]
        [NonPersistent]
        public string AssetID
        {
            get { return asset == null ? null : asset.AssetID; }
        }        

        /// <summary>
        /// After the object is loaded via the DataProvider, then load the asset which this booking is designating.
        /// </summary>
        protected override void OnLoaded()
        {
            // load the asset during the loading process.
            LoadAsset();

            // LoadAsset runs for every booking loaded, so a loaded list makes one
            // BookingManager.GetAsset call per booking.
            base.OnLoaded();
        }

        /// <summary>
        /// Loads the asset from the database which this asset refers to.
        /// </summary>
        private void LoadAsset()
        {
            // if the asset category has no value, then stop the load.
            // OR if the ID is null
            if ((assetCategory == null) || (assetUniqueId == null))
            {
                // Only null stops the load. An empty category string still goes to
                // BookingManager.GetAsset.
                asset = null;
                return;
            }

            // load the asset using the booking manager
            asset = BookingManager.GetAsset(assetCategory, assetUniqueId.Value);
        }

        #endregion

        /// <summary>
        /// Gets or sets the Hirer Detail ID
        /// </summary>
        public int? HirerDetailID
        {
            get { return hirerDetail; }
            set
            {
                SetPropertyValue<int?>("HirerDetail", ref hirerDetail, value);
            }
        }

        /// <summary>
        /// Gets the Hirer Detail.
        /// </summary>
        [DisplayName("Hirer Name")]
        [NonPersistent]
        [Delayed]
        public string HirerName
        {
            get
            {
                if (HirerDetailID.HasValue)
                {                    
                    // The contact is looked up by the id as a string, for example 42 becomes "42".
                    // The lookup runs again on every read of HirerName.
                    var result = MyDataContactLocator.Instance.FindRecordById(HirerDetailID.ToString());
                    if (result != null)
                    {
                        // Reading HirerName also refreshes the contact number, as a side effect.
                        hirerContactNumber = result.BusinessPhone;
                        return result.FullName;
                    }
                    else
                    {
                        hirerContactNumber = null;
                        return null;
                    }
                }
                return null;
            }
        }

        [NonPersistent]
        [Delayed]
        [DisplayName("Hirer Contact Number")]
        public string HirerContactNumber
        {
            // This is filled only as a side effect of reading HirerName. It stays null before
            // that, and also when no contact is found.
            get { return hirerContactNumber; }
        }

        /// <summary>
        /// Gets or sets the Hire type
        /// </summary>
        [DisplayName("Hire Type")]
        public string HireType
        {
            get { return hireType; }
            set
            {
                SetPropertyValue<string>("HireType", ref hireType, value);
            }
        }

        /// <summary>
        /// Gets or sets the Job Number
        /// </summary>
        [DisplayName("Job Number")]
        public string JobNumber
        {
            get { return jobNumber; }
            set
            {
                SetPropertyValue("JobNumber", ref jobNumber, value);
            }
        }

        /// <summary>
        /// Gets or sets the Date that the asset was booked out on.
        /// </summary>
        [DisplayName("Book Out Date")]
        public DateTime? OutDetailDate
        {
            get { return outDetailDate; }
            set
            {
                SetPropertyValue("OutDetailDate", ref outDetailDate, value);
            }
        }

        /// <summary>
        /// Gets or sets the book out condition of the asset (SERVICEABLE / UNSERVICEABLE)
        /// </summary>
        [DisplayName("Book Out Condition")]
        public string OutDetailCondition
        {
            get { return outDetailCondition; }
            set
            {
                SetPropertyValue<string>("OutDetailCondition", ref outDetailCondition, value);
            }
        }

        /// <summary>
        /// Gets or sets the book out condition details of the asset
        /// </summary>
        [DisplayName("Book Out Condition Details")]
        public string OutDetailConditionDetails
        {
            get { return outDetailConditionDetails; }
            set
            {
                SetPropertyValue<string>("OutDetailConditionDetails", ref outDetailConditionDetails, value);
            }
        }

        /// <summary>
        /// Gets or sets the book out qualification check.
        /// </summary>
        [DisplayName("Book Out Qualification Check")]
        public bool OutDetailAppropriateQualificationsChecked
        {
            get { return outDetailAppropriateQualificationsChecked; }
            set
            {
                SetPropertyValue<bool>("OutDetailAppropriateQualificationsChecked", ref outDetailAppropriateQualificationsChecked, value);
            }
        }

        /// <summary>
        /// Gets or sets the 'book in' date of the asset
        /// </summary>
        [DisplayName("Book In Date")]
        public DateTime? InDetailDate
        {
            get { return inDetailDate; }
            set
            {
                SetPropertyValue("InDetailDate", ref inDetailDate, value);
            }
        }

        /// <summary>
        /// Gets or sets the 'book in' condition of the asset (serviceable / unserviceable)
        /// </summary>
        [DisplayName("Book In Condition")]
        public string InDetailCondition
        {
            get { return inDetailCondition; }
            set
            {
                SetPropertyValue("InDetailCondition", ref inDetailCondition, value);
            }
        }

        /// <summary>
        /// Gets or sets the 'book in' condition details of the asset
        /// </summary>
        [DisplayName("Book In Condition Details")]
        public string InDetailConditionDetails
        {
            get { return inDetailConditionDetails; }
            set
            {
                SetPropertyValue("InDetailConditionDetails", ref inDetailConditionDetails, value);
            }
        }

        #region IAppointment Members
        /// <summary>
        /// Gets or sets whether the given appointment lasts the entire day.
        /// </summary>
        public bool AllDay
        {
            get { return allDay; }
            set
            {
                SetPropertyValue("AllDay", ref allDay, value);
            }
        }

        /// <summary>
        /// Gets or sets the text description of the given appointment.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get { return description; }
            set
            {
                SetPropertyValue("Description", ref description, value);
            }
        }

        /// <summary>
        /// Gets or sets the difference between the end and start date/time of the given appointment.
        /// </summary>
        [NonPersistent]
        public TimeSpan Duration
        {
            // For example, Start 09:00 and End 17:30 give 8 hours 30 minutes.
            get { return End - Start; }
            set
            {
                // End is computed from the current Start, so set Start before Duration. Setting
                // Duration never moves Start.
                End = Start + value;
            }
        }

        /// <summary>
        /// Gets or sets the end date
        /// </summary>
        public System.DateTime End
        {
            get { return end; }
            set
            {
                SetPropertyValue("End", ref end, value);
            }
        }

        /// <summary>
        /// Gets the numeric label that identifies the booking status of the given appointment.
        /// </summary>
        [NonPersistent]
        public int LabelId
        {
            // This is computed on every read from the dates and the current clock. It is not
            // stored and can change with no property change.
            get { return GetBookingStatus(); }
        }

        /// <summary>
        /// Gets or sets the location where the given appointment takes place.
        /// </summary>
        public string Location
        {
            get { return location; }
            set
            {
                SetPropertyValue<string>("Location", ref location, value);
            }
        }

        /// <summary>
        /// Gets or sets the start date
        /// </summary>
        public System.DateTime Start
        {
            get { return start; }
            set
            {
                SetPropertyValue("Start", ref start, value);
            }
        }

        /// <summary>
        /// Gets or sets the numeric index that identifies a status of the given appointment.
        /// </summary>
        public int StatusId
        {
            get { return statusId; }
            set
            {
                SetPropertyValue("StatusId", ref statusId, value);
            }
        }

        /// <summary>
        /// Gets or sets the title or brief description of the given appointment.
        /// </summary>
        public string Subject
        {
            get { return subject; }
            set
            {
                SetPropertyValue("Subject", ref subject,value);
            }
        }
        #endregion

        #region IRecurrence members
        /// <summary>
        /// Gets or sets information that specifies how the Appointment object is recurred in the Scheduler.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string RecurrenceInfo
        {
            get { return recurrenceInfo; }
            set
            {
                SetPropertyValue("RecurrenceInfo", ref recurrenceInfo, value);
            }
        }
        #endregion

        #region IReminder members
        /// <summary>
        /// Gets or sets information that specifies when the Appointment object has a reminder specified.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string ReminderInfo
        {
            get { return reminderInfo; }
            set
            {
                SetPropertyValue("ReminderInfo", ref reminderInfo, value);
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets the type of appointment
        /// </summary>
        public int Type
        {
            get { return type; }
            set
            {
                SetPropertyValue("Type", ref type, value);
            }
        }

        /// <summary>
        /// Get the status of the current appointment.
        /// </summary>
        /// <returns>The status of the current booking</returns>
        private int GetBookingStatus()
        {
            // 'normal' type is 'no status' (white)
            if (Asset == null)
                return 0;

            // The codes are 0 no status, 1 booked out, 2 starts today, 3 overdue and 4 returned.
            // This branch covers bookings that are booked out and not yet booked back in.
            if (outDetailDate != null && inDetailDate == null)
            {
                // Only the calendar day is compared, so any start time today gives 2.
                if (start.Date == DateTime.Now.Date)
                    //Today
                    return 2; //yellow

                // A start on a later day is after any time today and gives 1, and so does an
                // earlier start whose end is not yet past. An end before today falls through to 3.
                if (start.Date > DateTime.Now || end >= DateTime.Now.Date)
                    //Booked out, not yet due
                    return 1;//green

                //Overdue
                return 3; //red
            }

            // A book-in date gives 4 whether or not a book-out date was recorded.
            if (inDetailDate != null)
                //Returned
                return 4; //blue

            // A booking with neither a book-out nor a book-in date has no status.
            return 0;
        }


        #region "XPO Setters"

        protected override void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (propertyName != "LabelId")
            {
                int currentLabelId = LabelId;
            }
            
            base.OnChanged(propertyName, oldValue, newValue);
        }
        #endregion

    }
}
