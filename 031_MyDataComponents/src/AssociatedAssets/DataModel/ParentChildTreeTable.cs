/*
 * Holds one parent-child association as four strings: the category identifier and unique id of the
 * parent, and the same two for the child. The values are set once in the constructor and exposed
 * only through read-only properties, so an instance cannot change after it is built.
 */
namespace MyData.Components.AssociatedAssets.DataModel
{
    public class ParentChildTreeTable
    {
        private readonly string _parentCategoryIdentifier;
        private readonly string _parentUniqueId;
        private readonly string _childCategoryIdentifier;
        private readonly string _childUniqueId;

        public string ParentCategoryIdentifier
        {
            get { return _parentCategoryIdentifier; }
        }

        public string ParentUniqueId
        {
            get { return _parentUniqueId; }
        }

        public string ChildCategoryIdentifier
        {
            get { return _childCategoryIdentifier; }
        }

        public string ChildUniqueId
        {
            get { return _childUniqueId; }
        }

        public ParentChildTreeTable(string parentCategoryIdentifier, string parentUniqueId, string childCategoryIdentifier,
                                     string childUniqueId)
        {
            _parentCategoryIdentifier = parentCategoryIdentifier;
            _parentUniqueId = parentUniqueId;
            _childCategoryIdentifier = childCategoryIdentifier;
            _childUniqueId = childUniqueId;
        }
    }
}
