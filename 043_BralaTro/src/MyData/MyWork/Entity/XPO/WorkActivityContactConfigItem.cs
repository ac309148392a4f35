/*
 * One persistent item belonging to a WorkActivityContactConfig, pairing a TradeServiceTypeItem
 * with police check and insurance check settings, each with a hierarchy string, and an optional
 * minimum rating.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MyData.Components.Contact.XPO;
using MyData.Components.Contact.XPO.TradeComboBoxItems;

namespace MyData.MyWork.Entity.XPO
{
    public class WorkActivityContactConfigItem : MyWorkBaseObject
    {
        public WorkActivityContactConfigItem(UnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// Each property setter goes through SetPropertyValue, which records the change with XPO so
        /// the object is marked for saving and change notifications are raised. Assigning these
        /// fields directly would skip both.
        /// </summary>
        private WorkActivityContactConfig _workActivityContactConfig;
        private bool                      _policeCheck;
        private string                    _policeCheckHierarchy;
        private bool                      _insuranceCheck;
        private string                    _insuranceCheckHierarchy;
        private int?                      _minRating;
        private TradeServiceTypeItem      _serviceType;

        /// <summary>
        /// The other end of the WorkActivityContactConfigList association. Setting it keeps the
        /// owner's WorkActivityContactConfigItems collection in step.
        /// </summary>
        [Association("WorkActivityContactConfigList")]
        public WorkActivityContactConfig WorkActivityContactConfig
        {
            get { return _workActivityContactConfig; }
            set { SetPropertyValue(nameof(WorkActivityContactConfig), ref _workActivityContactConfig, value); }
        }

        [DisplayName("Service Type")]
        public TradeServiceTypeItem ServiceType
        {
            get { return _serviceType; }
            set { SetPropertyValue(nameof(ServiceType), ref _serviceType, value); }
        }

        [DisplayName("Police Check")]
        public bool PoliceCheck
        {
            get { return _policeCheck; }
            set { SetPropertyValue(nameof(PoliceCheck), ref _policeCheck, value); }
        }

        [DisplayName("Police Check Hierarchy")]
        public string PoliceCheckHierarchy
        {
            get { return _policeCheckHierarchy; }
            set { SetPropertyValue(nameof(PoliceCheckHierarchy), ref _policeCheckHierarchy, value); }
        }

        [DisplayName("Insurance Check")]
        public bool InsuranceCheck
        {
            get { return _insuranceCheck; }
            set { SetPropertyValue(nameof(InsuranceCheck), ref _insuranceCheck, value); }
        }

        [DisplayName("Insurance Check Hierarchy")]
        public string InsuranceCheckHierarchy
        {
            get { return _insuranceCheckHierarchy; }
            set { SetPropertyValue(nameof(InsuranceCheckHierarchy), ref _insuranceCheckHierarchy, value); }
        }

        /// <summary>
        /// Nullable, so an unset value is stored as null instead of 0.
        /// </summary>
        [DisplayName("Minimum Rating")]
        public int? MinimumRating
        {
            get { return _minRating; }
            set { SetPropertyValue(nameof(MinimumRating), ref _minRating, value); }
        }
    }
}
