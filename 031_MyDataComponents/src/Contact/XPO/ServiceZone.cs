/*
 * Defines a persistent zone entry: a free-text zone name attached to one TradeServiceInfo.
 */
using DevExpress.Xpo;
using MyData.Components.Contact.XPO;
using MyData.Components.Contact.XPO.TradeComboBoxItems;

namespace MyData.Components.Contact.XPO
{
    public class ServiceZone : MyContactBaseObject
    {
        #region Fields
        private string _zone;
        #endregion

        #region Defaults
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        #endregion

        #region Constructors
        public ServiceZone(UnitOfWork unitOfWork): base(unitOfWork)
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// The single end of the aggregated ServiceZones collection in TradeServiceInfo, so zones
        /// are deleted together with their owner.
        /// </summary>
        [Association("TradeServiceZones", typeof(TradeServiceInfo), UseAssociationNameAsIntermediateTableName = true)]
        public TradeServiceInfo TradeServiceInfo;

        /// <summary>
        /// Exposed under the name AvailableZone while the backing field is _zone; the setter
        /// notifies under the property name, not the field name.
        /// </summary>
        [DisplayName("Available Zone")]
        public string AvailableZone
        {
            get { return _zone; }
            set { SetPropertyValue("AvailableZone", ref _zone, value); }
        }

        #endregion
    }
}
