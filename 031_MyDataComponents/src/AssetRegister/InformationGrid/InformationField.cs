/*
 * Captures one metadata field for an information grid: its reference name, its description and the
 * first tab tag the metadata gives it.
 */
using MyData.Components.Component;
using MyData.Metadata;

namespace MyData.Components.AssetRegister.InformationGrid
{
    public class InformationField
    {
        public string TagName { get; private set; }

        public string FieldName { get; private set; }

        public string FieldRef { get; private set; }

        public bool IsInvisible { get { return string.IsNullOrEmpty(TagName); } }

        public InformationField(IMetadata metadata, IFieldItem field)
        {
            FieldRef = field.RefName;
            FieldName = field.Description;
            string[] tabs = metadata.DataMetadata.GetTabTags(field);
            // A null tag list and an empty one both leave TagName empty, which IsInvisible reports
            // as true.
            if (tabs == null || tabs.Length == 0)
            {
                TagName = string.Empty;
                return;
            }

            TagName = tabs[0];
        }
    }
}
