/*
 * Persists one required trade service type label as a lookup entry linked to TradeServiceInfo
 * objects, reusing the key, dirty tracking and validation reporting of MyContactBaseObject.
 */
using DevExpress.Xpo;
using Cysalix.Data.Entity.Validation.VABValidators;

namespace MyData.Components.Contact.XPO.TradeComboBoxItems
{
    public class TradeServiceTypeItem : MyContactBaseObject
    {
        private string _tradeServiceType;

        public TradeServiceTypeItem(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [NotEmptyValidator]
        [DisplayName("Trade Service Type")]
        public string TradeServiceType
        {
            get { return _tradeServiceType; }
            // The "TradeServiceType" string must match the property name, because SetPropertyValue
            // raises the change notification under it.
            set { SetPropertyValue("TradeServiceType", ref _tradeServiceType, value); }
        }

        [Association("TradeServiceTypeItems", typeof(TradeServiceInfo), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<TradeServiceInfo> TradeServiceInfo
        {
            get { return GetCollection<TradeServiceInfo>("TradeServiceInfo"); }
        }
    }
}
