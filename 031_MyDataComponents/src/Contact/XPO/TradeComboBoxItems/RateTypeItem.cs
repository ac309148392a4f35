/*
 * Persists one required rate-type label as a lookup entry and links it to ServiceRate objects; its
 * key, dirty tracking and validation reporting come from MyContactBaseObject.
 */
using DevExpress.Xpo;
using Cysalix.Data.Entity.Validation.VABValidators;

namespace MyData.Components.Contact.XPO.TradeComboBoxItems
{
    public class RateTypeItem : MyContactBaseObject
    {
        private string _rateType;


        public RateTypeItem(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [NotEmptyValidator]
        [DisplayName("Rate type")]
        public string RateType
        {
            get { return _rateType; }
            set { SetPropertyValue("RateType", ref _rateType, value); }
        }

        /// <summary>
        /// Aggregated ties the ServiceRate objects to this entry, so XPO deletes them with it; the
        /// link table is named "RateTypeItems".
        /// </summary>
        [Association("RateTypeItems", typeof(ServiceRate), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<ServiceRate> ServiceRates
        {
            get { return GetCollection<ServiceRate>("ServiceRates"); }
        }
    }
}
