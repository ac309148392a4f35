/*
 * Persists a lookup entry that pairs a qualification name with an asset category, both checked by
 * NotEmptyValidator, and links it to ServiceQualification objects. Its key, dirty tracking and
 * error reporting come from MyContactBaseObject.
 */
using DevExpress.Xpo;
using Cysalix.Data.Entity.Validation.VABValidators;

namespace MyData.Components.Contact.XPO.TradeComboBoxItems
{
    public class QualificationItem : MyContactBaseObject
    {
        private string _assetCategory;
        private string _qualificationName;

        public QualificationItem(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [NotEmptyValidator]
        [DisplayName("Qualification Name")]
        public string QualificationName
        {
            get { return _qualificationName; }
            // SetPropertyValue stores the value and raises the change notification under
            // "QualificationName", so that string must match the property name.
            set { SetPropertyValue("QualificationName", ref _qualificationName, value); }
        }

        [NotEmptyValidator]
        [DisplayName("Asset Category")]
        public string AssetCategory
        {
            get { return _assetCategory; }
            set { SetPropertyValue("AssetCategory", ref _assetCategory, value); }
        }

        /// <summary>
        /// Aggregated makes the linked ServiceQualification objects part of this item, so XPO
        /// deletes them along with it; the link table is named "QualificationItems".
        /// </summary>
        [Association("QualificationItems", typeof(ServiceQualification), UseAssociationNameAsIntermediateTableName = true), Aggregated]
        public XPCollection<ServiceQualification> Qualifications
        {
            get { return GetCollection<ServiceQualification>("Qualifications"); }
        }
    }
}
