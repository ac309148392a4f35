/*
 * Persistent checklist that names an asset category, can be flagged as the default, and owns a
 * collection of defect groups through the ChecklistDefectGroups association. Name is the only
 * validated field and is also the checklist's display text through ToString.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.MyWork.Entity.XPO
{
    /// <summary>
    /// Summary: Checklist Class. This class keeps the information about the user selected checklist.   
    ///    <para />
    /// Responsibilities: This class keeps the association between multiple defect groups and a checklist. 
    /// </summary>
    public partial class Checklist : MyWorkBaseObject
    {
        private string _name;
        private string _assetCategory;
        private bool _isDefault;

        public Checklist(UnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// Chains to the unit-of-work constructor first, so Name is assigned through its property
        /// setter on a session-bound object and the change is tracked.
        /// </summary>
        public Checklist(UnitOfWork unitOfWork, string name) : this(unitOfWork)
        {
            Name = name;
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }

        /// <summary>
        /// The Name ruleset requires at least one character and ignores the upper bound, so a name
        /// of any non-empty length passes.
        /// </summary>
        [DisplayName("Name")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 0, RangeBoundaryType.Ignore, MessageTemplate = "Can not be empty", Ruleset = "Name")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                SetPropertyValue<string>("Name", ref _name, value);
            }
        }

        [DisplayName("Asset Category")]
        public string AssetCategory
        {
            get
            {
                return this._assetCategory;
            }
            set
            {
                SetPropertyValue<string>("AssetCategory", ref _assetCategory, value);
            }
        }

        [DisplayName("Is Default?")]
        public bool IsDefault
        {
            get
            {
                return this._isDefault;
            }
            set
            {
                SetPropertyValue<bool>("IsDefault", ref _isDefault, value);
            }
        }

        /// <summary>
        /// Aggregated, so the defect groups are owned by the checklist and deleted with it. When
        /// XPO uses an intermediate table for this association, the table takes the association
        /// name.
        /// </summary>
        [Aggregated]
        [Association("ChecklistDefectGroups", typeof(DefectGroup), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<DefectGroup> DefectGroups
        {
            get
            {
                return this.GetCollection<DefectGroup>("DefectGroups");
            }
        }

        /// <summary>
        /// Returns Name unchanged, so a checklist whose name was never set gives null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
