/*
 * Holds one saved report definition as public fields so XmlSerializer can round-trip it. Instances
 * sort by Category, then by Title, which is the order the menu builder needs.
 */
using System;

namespace MyData.Core.CoreReporting
{
    public class CustomReportProfile : IComparable<CustomReportProfile>
    {
        public string Title;
        public string XAxis;
        public string YAxis;
        public string Category;

        public string Function;
        public string XParameter;
        public string YParameter;

        public override string ToString()
        {
            return Title == null ? string.Empty : Title;
        }

        public int CompareTo(CustomReportProfile other)
        {
            if (this == other)
                return 0;

            // The title decides the order only when both profiles share a category.
            int catCompare = Category.CompareTo(other.Category);
            if (catCompare == 0)
            {
                return this.Title.CompareTo(other.Title);
            }

            return catCompare;
        }
    }
}
