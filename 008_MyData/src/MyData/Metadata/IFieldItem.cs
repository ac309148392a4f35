/*
 * Read-only description of one table field. It gives the reference name, texts, source, CLR type,
 * default value and size. It also carries flags for persistence, primary, unique and auto keys,
 * internal and read-only state, combo box lookup, SPI and contact roles.
 */
using System;
using Cysalix.Data.ComboBox.Data;

namespace MyData.Metadata
{
    public interface IFieldItem
    {
        string RefName { get; }
        string Description { get; }
        string HelpString { get; }
        string FieldSource { get; }
        Type FieldType { get; }
        object DefaultValue { get; }
        int FieldSize { get; }
        bool IsPersistent { get; }
        bool IsPrimary { get; }
        bool IsUnique { get; }
        bool IsAuto { get; }
        bool IsInternal { get; }
        bool IsReadOnly { get; }
        ComboBoxCollectionIdentifier ComboBoxCollectionIdentifier { get; }
        bool IsComboBoxField { get; }
        bool IsSpiField { get; }
        bool IsContactField { get; }
    }
}
