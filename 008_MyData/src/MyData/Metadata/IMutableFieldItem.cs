/*
 * Adds setters to a field item so its descriptive texts, default, combo box identifier and flags
 * can change. Each setter is paired with an EventHandler event named for that property. RefName,
 * FieldType, FieldSize, IsPrimary, IsUnique and IsAuto get no setter, so they stay fixed through
 * this interface.
 */
using System;
using Cysalix.Data.ComboBox.Data;

namespace MyData.Metadata
{
    public interface IMutableFieldItem : IFieldItem
    {
        void SetComboBoxCollectionIdentifier(ComboBoxCollectionIdentifier identifier);
        void SetDescription(string description);
        void SetHelpString(string helpString);
        void SetFieldSource(string fieldSource);
        void SetDefaultValue(object value);
        void SetIsInternal(bool isInternal);
        void SetIsPersistent(bool isPersistent);
        void SetIsReadOnly(bool isReadonly);
        void SetIsSpiField(bool value);
        void SetIsContactField(bool value);

        event EventHandler ComboBoxCollectionIdentifierChanged;
        event EventHandler DescriptionChanged;
        event EventHandler HelpStringChanged;
        event EventHandler FieldSourceChanged;
        event EventHandler DefaultValueChanged;
        event EventHandler IsInternalChanged;
        event EventHandler IsPersistentChanged;
        /// <summary>
        /// The event paired with SetIsReadOnly is named ReadOnlyChanged, without the Is prefix its
        /// siblings use.
        /// </summary>
        event EventHandler ReadOnlyChanged;
        event EventHandler IsSpiFieldChanged;
        event EventHandler IsContactFieldChanged;
    }
}
