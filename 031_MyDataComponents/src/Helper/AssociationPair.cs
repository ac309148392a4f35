using System;
using System.Data.SqlTypes;
using MyData.Components.AssociatedAssets.Helper;

namespace MyData.Components.Helper
{
    /// <summary>
    /// Contains data for associating one asset with another.
    /// Asset category name and its unique id of the other asset.
    /// </summary>
	public class AssociationPair
	{
        private readonly DateTime _associationDate;

	    private double _splitPercentage;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssociationPair"/> class.
        /// </summary>
        public AssociationPair() : this(DateTime.Now)
	    {
	    }

	    /// <summary>
        /// Initializes a new instance of the <see cref="AssociationPair"/> class.
        /// </summary>
        /// <param name="associationDate">The association date.</param>
        /// <exception cref="System.ArgumentException">Association Date must be greater than ''</exception>
	    public AssociationPair(DateTime associationDate)
	    {
            // Dates earlier than 1753-01-01, the SqlDateTime minimum, are refused.
            if (associationDate < SqlDateTime.MinValue.Value)
	        {
	            throw new ArgumentException(String.Format("Association Date must be greater than '{0}'", associationDate));
	        }
	        // The type defaults to ParentChild. Set Type before SplitPercentage, or the percentage
	        // is stored as 0.
	        Type = AssociationType.ParentChild;
            _associationDate = associationDate;
	    }

        /// <summary>
        /// Gets or sets the parent association.
        /// </summary>
        /// <value>
        /// The parent association.
        /// </value>
	    public AssociationInfo Parent { get; set; }

        /// <summary>
        /// Gets or sets the child association.
        /// </summary>
        /// <value>
        /// The child association.
        /// </value>
	    public AssociationInfo Child { get; set; }

        /// <summary>
        /// Gets or sets the type of association
        /// </summary>
        public AssociationType Type { get; set; }

        /// <summary>
        /// Gets the association date.
        /// </summary>
        /// <value>
        /// The association date.
        /// </value>
        public DateTime AssociationDate
        {
            get
            {
                return _associationDate;
            }
        }

        /// <summary>
        /// Gets or sets the split percentage.
        /// Generated only when association type is AssetSplit
        /// </summary>
        /// <value>
        /// The split percentage.
        /// </value>
        public double SplitPercentage
        {
            get { return _splitPercentage; }
            // For any type other than AssetSplit, the assigned value is replaced with 0.
            set { _splitPercentage = Type == AssociationType.AssetSplit ? value : 0; }
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid
        {
            get
            {
                return string.IsNullOrEmpty(Validate());
            }
        }

        /// <summary>
        /// Reports an error if the data is invalid.
        /// </summary>
        /// <returns></returns>
        public string Validate()
        {
            if (Parent == null)
            {
                return "Parent can not be empty.";
            }
            if (Child == null)
            {
                return "Child can not be empty";
            }
            // Self-association is checked before each side is validated, so two invalid but equal
            // sides are reported as self-association.
            if (Parent.Equals(Child))
            {
                return "Can not associate to self.";
            }
            string parentMsg = Parent.Validate();
            if (!string.IsNullOrEmpty(parentMsg))
            {
                return parentMsg;
            }
            string childMsg = Child.Validate();
            if (!string.IsNullOrEmpty(childMsg))
            {
                return childMsg;
            }
            return string.Empty;
        }
	}
}
