/*
 * A persistent link joining one inspection to one asset, carrying that asset's inspection details.
 * These are the date, estimated and actual quantity and cost, weather, comments, a further-work
 * flag and a quality check. Each setter goes through SetPropertyValue, which raises a change
 * notification under the given name and marks the object modified in its unit of work. The
 * two-reference constructor fills both sides of the link at creation.
 */
using System; 
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// With deferred deletion turned off, deleting an object removes its row instead of marking it
    /// as deleted.
    /// </summary>
    [DeferredDeletion(false)]
    public class InspectionsAssets : MyWorkBaseObject
    {
        #region Constructors

        public InspectionsAssets(UnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// Sets both references through their setters, so they are tracked as changes like any
        /// later edit.
        /// </summary>
        public InspectionsAssets(UnitOfWork unitOfWork, Inspection inspection, WorkManagementAsset asset)
            : this(unitOfWork)
        {
            Assets = asset;
            Inspections = inspection;
        }
        #endregion

        #region Persistent Properties
        /// <summary>
        /// Only runs the base initialisation; no defaults are set here. Nullable values therefore
        /// start null and the further-work flag starts false.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        private Inspection _inspection;
        [Association]
        public Inspection Inspections
        {
            get { return _inspection; }
            set
            { 
                SetPropertyValue<Inspection>("Inspections", ref _inspection, value);
            }
        }

        private string _invoiceNumber;

        /// <summary>
        /// The label ties this value to the inspection item wherever the field is displayed.
        /// </summary>
        [DisplayName("Inspection Item - Invoice Number")]
        public string InvoiceNumber
        {
            get
            {
                return _invoiceNumber;
            }

            set
            {
                SetPropertyValue<string>("InvoiceNumber", ref _invoiceNumber, value);
            }
        }


        private WorkManagementAsset _asset;
        [Association]
        public WorkManagementAsset Assets
        {
            get { return _asset; }
            set { SetPropertyValue<WorkManagementAsset>("Assets", ref _asset, value); }
        }

        private DateTime? _inspectionDate;
        [DisplayName("Inspection Date")]
        public DateTime? InspectionDate
        {
            get { return _inspectionDate; }
            set
            {
                // The change is raised under the name "InspectionDate", so listeners keyed
                // on the property name see it as InspectionDate.
                SetPropertyValue<DateTime?>("InspectionDate", ref _inspectionDate, value);
            }
        }

        private double? _quantity;
        /// <summary>
        /// The property is named Quantity but labelled as the estimated quantity, matching
        /// EstimatedCost. ActualQuantity holds the actual value.
        /// </summary>
        [DisplayName("Estimated Quantity")]
        public double? Quantity
        {
            get { return _quantity; }
            set
            {
                SetPropertyValue<double?>("Quantity", ref _quantity, value);
            }
        }

        private double? _estimatedCost;
        [DisplayName("Estimated Cost")]
        public double? EstimatedCost
        {
            get { return _estimatedCost; }
            set
            {
                SetPropertyValue<double?>("EstimatedCost", ref _estimatedCost, value);
            }
        }

        private double? _actualQuantity;
        [DisplayName("Actual Quantity")]
        public double? ActualQuantity
        {
            get { return _actualQuantity; }
            set
            {
                SetPropertyValue<double?>("ActualQuantity", ref _actualQuantity, value);
            }
        }

        private double? _actualCost;
        [DisplayName("Actual Cost")]
        public double? ActualCost
        {
            get { return _actualCost; }
            set
            {
                SetPropertyValue<double?>("ActualCost", ref _actualCost, value);
            }
        }

        private string _weatherCondition;
        [DisplayName("Weather Condition")]
        public string WeatherCondition
        {
            get { return _weatherCondition; }
            set
            {
                // The change is raised under "WeatherCondition", matching the property name.
                SetPropertyValue<string>("WeatherCondition", ref _weatherCondition, value);
            }
        }

        private string _comments;
        /// <summary>
        /// Size(-1) stores the comments as unlimited-length text rather than in a fixed-size
        /// column.
        /// </summary>
        [DisplayName("Comments"), Size(-1)]
        public string Comments
        {
            get { return _comments; }
            set
            {
                SetPropertyValue<string>("Comments", ref _comments, value);
            }
        }

        /// <summary>
        /// A plain bool, so it is never null and starts false.
        /// </summary>
        private bool _isFurtherWorkRequired;
        [DisplayName("Further Work Required")]
        public bool IsFurtherWorkRequired
        {
            get { return _isFurtherWorkRequired; }
            set { SetPropertyValue<bool>("IsFurtherWorkRequired", ref _isFurtherWorkRequired, value); }
        }
         
        /// <summary>
        /// Stored as free text, not as a flag.
        /// </summary>
        private string _qualityCheck;
        [DisplayName("Quality Check")]
        public string QualityCheck
        {
            get { return _qualityCheck; }
            set
            {
                SetPropertyValue<string>("QualityCheck", ref _qualityCheck, value);
            }
        }

        #endregion
    }
}
