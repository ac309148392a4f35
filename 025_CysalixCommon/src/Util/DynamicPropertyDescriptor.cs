/*
 * Describes a property whose value is read and written through supplied delegates rather than a
 * real member. TypeDescriptor-based consumers such as a property grid can then show computed
 * properties under the DisplayNameAttribute label given to the constructor.
 */
using System;
using System.ComponentModel;

namespace Cysalix.Common.Util
{
    public class DynamicPropertyDescriptor : PropertyDescriptor
    {
        private readonly Type componentType;
        private readonly GetDelegate getDelegate;
        private readonly Type propertyType;
        private readonly SetDelegate setDelegate;

        public DynamicPropertyDescriptor(Type componentType, string propertyName, string propertyDisplayName,
            Type propertyType, GetDelegate getDelegate, SetDelegate setDelegate)
            : base(propertyName, new Attribute[] { new DisplayNameAttribute(propertyDisplayName) })
        {
            this.componentType = componentType;
            this.propertyType = propertyType;
            this.getDelegate = getDelegate;
            this.setDelegate = setDelegate;
        }

        public override Type ComponentType
        {
            get { return componentType; }
        }

        public override bool IsReadOnly
        {
            // Passing no setter delegate makes the property read-only.
            get { return setDelegate == null; }
        }

        public override Type PropertyType
        {
            get { return propertyType; }
        }

        public override bool CanResetValue(object component)
        {
            // Values cannot be reset, and ResetValue does nothing. ShouldSerializeValue reports
            // every value as one to persist.
            return false;
        }

        public override object GetValue(object component)
        {
            // The component is passed to the delegate unchanged, so its type must be what the
            // delegate expects.
            return getDelegate(component);
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            setDelegate(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }
    }
}
