/*
 * Defines a persistent link between one TradeServiceInfo and one QualificationItem. The link is
 * stored as two public reference fields, each the single end of an association.
 */
using DevExpress.Xpo;
using MyData.Components.Contact.XPO;
using MyData.Components.Contact.XPO.TradeComboBoxItems;

namespace MyData.Components.Contact.XPO
{
    /// <summary>
    /// A Class for Contact Service Qualication
    /// </summary>
    public class ServiceQualification : MyContactBaseObject
    {
        #region Defaults
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        #endregion

        #region Constructors
        public ServiceQualification(UnitOfWork unitOfWork): base(unitOfWork)
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Pairs with the aggregated Qualifications collection in TradeServiceInfo, so this row is
        /// deleted along with its owner. Because this is a plain field, assigning it raises no
        /// change notification.
        /// </summary>
        [Association("TradeServiceQualifications", typeof(TradeServiceInfo), UseAssociationNameAsIntermediateTableName = true)]
        public TradeServiceInfo TradeServiceInfo;

        [Association("QualificationItems", typeof(QualificationItem), UseAssociationNameAsIntermediateTableName = true)]
        public QualificationItem QualificationItem;


        #endregion
    }
}
