using System.Data;

namespace MyData.ServiceTool.GenerateExtensionXml
{
    /// <summary>
    /// The extension XML generator's data: the categories and their fields, each field with whether
    /// the extension overrides its component and makes it read-only.
    /// </summary>
    public class ExtensionXmlViewModel : CategoryFieldsViewModel<ExtensionXmlViewModel.FieldDataTable, ExtensionXmlViewModel.FieldRow>
    {
        public class FieldDataTable : FieldDataTableBase
        {
            public FieldDataTable() : base("Override", "FieldReadOnly") { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FieldRow(builder);
            }
        }

        public class FieldRow : FieldRowBase
        {
            internal FieldRow(DataRowBuilder builder) : base(builder) { }

            public bool Override { get { return (bool)this["Override"]; } set { this["Override"] = value; } }

            public bool FieldReadOnly { get { return (bool)this["FieldReadOnly"]; } set { this["FieldReadOnly"] = value; } }
        }
    }
}
