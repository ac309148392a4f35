// The properties of a persistent object as XPO describes them to bound controls: its properties
// and its public fields (a class's persistent members may be fields), so that a control bound to
// one object (Binding, PropertyGrid) reaches a field as it reaches a property.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DevExpress.Xpo
{
    internal sealed class PersistentTypeDescriptionProvider : TypeDescriptionProvider
    {
        public PersistentTypeDescriptionProvider() : base(TypeDescriptor.GetProvider(typeof(object))) { }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new FieldsTypeDescriptor(base.GetTypeDescriptor(objectType, instance), objectType);
        }

        private sealed class FieldsTypeDescriptor : CustomTypeDescriptor
        {
            private readonly Type objectType;

            public FieldsTypeDescriptor(ICustomTypeDescriptor parent, Type objectType) : base(parent)
            {
                this.objectType = objectType;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return WithFields(base.GetProperties());
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return WithFields(base.GetProperties(attributes));
            }

            private PropertyDescriptorCollection WithFields(PropertyDescriptorCollection properties)
            {
                if (objectType == null) return properties;
                var fields = objectType.GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => properties.Find(f.Name, false) == null)
                    .Select(f => (PropertyDescriptor)new FieldDescriptor(f))
                    .ToArray();
                if (fields.Length == 0) return properties;
                return new PropertyDescriptorCollection(properties.Cast<PropertyDescriptor>().Concat(fields).ToArray());
            }
        }

        private sealed class FieldDescriptor : PropertyDescriptor
        {
            private readonly FieldInfo member;

            public FieldDescriptor(FieldInfo member)
                : base(member.Name, member.GetCustomAttributes(true).OfType<Attribute>().ToArray())
            {
                this.member = member;
            }

            public override Type ComponentType { get { return member.DeclaringType; } }
            public override Type PropertyType { get { return member.FieldType; } }
            public override bool IsReadOnly { get { return member.IsInitOnly; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            public override object GetValue(object component) { return member.GetValue(component); }

            public override void SetValue(object component, object value)
            {
                member.SetValue(component, value);
                OnValueChanged(component, EventArgs.Empty);
            }
        }
    }
}
