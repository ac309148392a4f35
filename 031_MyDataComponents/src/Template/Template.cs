using MyData.Util;

namespace MyData.Components.Template
{
    /// <summary>
    /// A record saved to start new records from: the values of its fields by reference name and
    /// the parent assets it was associated with.
    /// </summary>
    public class Template
    {
        public Template()
        {
            ReferenceValueTable = new SerializableDictionary<string, string>();
        }

        public string Name { get; set; }

        public SerializableDictionary<string, string> ReferenceValueTable { get; set; }

        public ImmediateParent[] ImmediateParents { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A parent asset of a template: its category and unique id.</summary>
    public class ImmediateParent
    {
        public string CategoryIdentifier { get; set; }

        public int UniqueID { get; set; }
    }
}
