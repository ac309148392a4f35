/*
 * Defines a persistent rate entry that ties a numeric rate and a RateTypeItem to one
 * TradeServiceInfo.
 */
using DevExpress.Xpo;
using MyData.Components.Contact.XPO;
using MyData.Components.Contact.XPO.TradeComboBoxItems;

namespace MyData.Components.Contact.XPO
{
    public class ServiceRate :MyContactBaseObject
    {
        #region Defaults
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Not nullable, so an unset rate is stored as 0.
        /// </summary>
        private double _rate;

        #endregion

        #region Constructors
        public ServiceRate(UnitOfWork unitOfWork): base(unitOfWork)
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// The single end of the aggregated ServiceRates collection in TradeServiceInfo; the rate
        /// is removed when its owner is deleted.
        /// </summary>
        [Association("TradeServiceRates", typeof(TradeServiceInfo), UseAssociationNameAsIntermediateTableName = true)]
        public TradeServiceInfo TradeServiceInfo;

        [Association("RateTypeItems", typeof(RateTypeItem), UseAssociationNameAsIntermediateTableName = true)]
        public RateTypeItem ServiceRateType;

        public double Rate
        {
            get { return _rate; }
            set { SetPropertyValue("Rate", ref _rate, value); }
        }

        #endregion
    }
}
