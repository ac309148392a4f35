using System.Data;

namespace MyData.ServiceTool.GenerateFieldSchema
{
    /// <summary>
    /// The field schema generator's data: the categories and their fields, each field with whether
    /// the web service offers it and whether it may change it.
    /// </summary>
    public class FieldSchemaViewModel : CategoryFieldsViewModel<FieldSchemaViewModel.FieldDataTable, FieldSchemaViewModel.FieldRow>
    {
        public class FieldDataTable : FieldDataTableBase
        {
            public FieldDataTable() : base("EnableForWebService", "ReadOnlyForWebService") { }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FieldRow(builder);
            }
        }

        public class FieldRow : FieldRowBase
        {
            internal FieldRow(DataRowBuilder builder) : base(builder) { }

            public bool EnableForWebService { get { return (bool)this["EnableForWebService"]; } set { this["EnableForWebService"] = value; } }

            public bool ReadOnlyForWebService { get { return (bool)this["ReadOnlyForWebService"]; } set { this["ReadOnlyForWebService"] = value; } }
        }
    }
}
