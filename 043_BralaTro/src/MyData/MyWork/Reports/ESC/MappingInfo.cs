/*
 * Base for each kind of report mapping. Subclass constructors fill the protected fields, and the
 * public properties expose them read-only. The split list starts empty and is handed out as a
 * fresh array, so callers cannot change it. ToString returns the display name, which list controls
 * show.
 */
using System.Collections.Generic;

namespace MyData.MyWork.Reports.ESC
{
    public abstract class MappingInfo
    {
        protected string mappingGroup;
        protected string displayName;
        protected MappingType mappingType;
        protected List<string> splits;
        protected string mappingField;
        protected string mappinghint;

        protected MappingInfo()
        {
            splits = new List<string>();
        }

        public string MappingGroup
        {
            get { return mappingGroup; }
        }

        public string DisplayName
        {
            get { return displayName; }
        }

        public MappingType MappingType
        {
            get { return mappingType; }
        }

        public string MappingField
        {
            get { return mappingField; }
        }

        public string[] Splits
        {
            get { return splits.ToArray(); }
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public string MappingHint
        {
            get { return mappinghint; }
        }
    }
}
