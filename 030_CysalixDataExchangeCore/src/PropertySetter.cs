/*
 * Assigns a value to one property of a domain object through its PropertyDescriptor. The value can
 * first pass through a Transformer that also sees the source row.
 */
using System.ComponentModel;

namespace Cysalix.DataExchange.Core
{
    public class PropertySetter
    {
        public delegate object TransformObject(object value, IRow row);
        
        private readonly PropertyDescriptor property;
        private TransformObject transformer;

        public PropertySetter(PropertyDescriptor property)
        {
            this.property = property;
        }

        public TransformObject Transformer
        {
            get { return transformer; }
            set { transformer = value; }
        }

        public PropertyDescriptor Property
        {
            get { return property; }
        }

        public void SetValue(object domainObject, object value, IRow row)
        {
            object transformedValue = value;
            if (Transformer != null)
            {
                // The transformer's result is assigned even when it is null; with no transformer
                // the value is assigned unchanged.
                transformedValue = Transformer(value, row);
            }
            Property.SetValue(domainObject, transformedValue);
        }        
    }
}
