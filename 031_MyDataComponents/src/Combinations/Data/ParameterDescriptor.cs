/*
 * Wraps a field item so callers can read its Description as a parameter name, its RefName as a
 * control reference, and the wrapped item itself.
 */
using Cysalix.Common.Util;
using MyData.Metadata;

namespace MyData.Components.Combinations.Data
{
    public class ParameterDescriptor
    {
        private readonly IFieldItem _fieldItem;

        public ParameterDescriptor(IFieldItem fieldItem)
        {
            _fieldItem = fieldItem;
        }

        public string ParameterName
        {
            get { return _fieldItem.Description; }
        }

        public string ControlRef
        {
            get { return _fieldItem.RefName; }
        }

        public IFieldItem FieldItem
        {
            get { return _fieldItem; }
        }
    }
}
