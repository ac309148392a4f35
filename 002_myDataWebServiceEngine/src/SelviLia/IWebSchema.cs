/*
 * Declares a category's web schema: an identifier, field schemas in two forms, field names, and
 * adding or finding a field by name.
 */
using System.Collections.Generic;
using Cysalix.Common.WebService;
using myDataWebService.Data;

namespace myDataWebService.Engine.SelviLia
{
    
    public interface IWebSchema
    {
        string Identifier { get; }

        IEnumerable<FieldSchemaContract> Fields { get; }

        IEnumerable<FieldSchema> Fields_15 { get; }

        IEnumerable<string> FieldNames { get; }

        void AddFieldSchema(FieldSchemaContract fieldSchema);

        FieldSchemaContract GetField(string fieldName);
    }
}
