using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cysalix.Common.WebService;
using Cysalix.Common.Xml;

namespace MyData.ServiceTool.GenerateFieldSchema
{
    /// <summary>
    /// Reads a field schema saved by the generator (the web service's Fields XML) back onto a
    /// category: its fields are offered to the web service with their read-only flag, the others
    /// are not; names the category does not have are reported.
    /// </summary>
    class MyDataFieldSchemaLoader : IFieldSchemaLoader
    {
        public string FileFilter
        {
            get { return "myData Field Schema|*.xml"; }
        }

        public string Preload(string filename, string categoryName)
        {
            return null;
        }

        public string Load(string filename, string categoryName, FieldSchemaViewModel viewModel)
        {
            Dictionary<string, Field> fields = XmlHelper.Deserialise<Fields>(filename).ToDictionary(field => field.Name);
            foreach (var row in viewModel.Field.Where(row => row.AssetCategoryName == categoryName))
            {
                Field field;
                row.EnableForWebService = fields.TryGetValue(row.FieldName, out field);
                row.ReadOnlyForWebService = field != null && field.ReadOnly;
                fields.Remove(row.FieldName);
            }
            if (fields.Count == 0) return null;

            var message = new StringBuilder("The following fields do not exist in metadata:").AppendLine();
            foreach (string name in fields.Keys)
            {
                message.AppendLine(name);
            }
            return message.AppendLine("They will be removed in the next save.").ToString();
        }
    }
}
