/*
 * Stores source-to-target mapping pairs grouped under string keys, in a form meant for
 * serialization. The collection keeps a dictionary from group name to a list of pairs. The Add
 * methods skip pairs a group already holds, the Remove methods drop a whole group or the matching
 * pairs, and the indexers return de-duplicated views of a group, optionally filtered by source.
 * ReportMapping compares both strings for equality, and Contains and Distinct depend on that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Util;

namespace MyData.MyWork.Reports.ESC
{
    [Serializable]
    public class ReportMappingCollection 
    {
        /// <summary>
        /// A group's list can hold duplicates only when AddMappingRange creates the group from
        /// input that itself repeats a pair.
        /// </summary>
        private SerializableDictionary<string, List<ReportMapping>> reportMappings;

        /// <summary>
        /// The public setter lets serialization replace the whole dictionary at once.
        /// </summary>
        public SerializableDictionary<string, List<ReportMapping>> ReportMappings
        {
            get { return reportMappings; }
            set { reportMappings = value; }
        }

        public ReportMappingCollection()
        {
            reportMappings = new SerializableDictionary<string, List<ReportMapping>>();            
        }

        /// <summary>
        /// For a new group, the input is copied with ToList, so duplicates within the input are
        /// kept. For an existing group, each pair is appended only if no equal pair is present. For
        /// example, adding (A,X),(A,X) to a new group stores both; adding them to an existing group
        /// stores (A,X) once.
        /// </summary>
        public void AddMappingRange(string mappingGroup, IEnumerable<ReportMapping> mappings)
        {
            if (!reportMappings.ContainsKey(mappingGroup))
            {
                reportMappings.Add(mappingGroup, mappings.ToList());                
            }
            else
            {
                foreach (var mapping in mappings)
                {
                    if (!reportMappings[mappingGroup].Contains(mapping))
                    {
                        reportMappings[mappingGroup].Add(mapping);
                    }
                }
            }            
        }

        /// <summary>
        /// The group is created empty first, so the duplicate check below always has a list to
        /// search.
        /// </summary>
        public void AddMapping(string mappingGroup, ReportMapping mapping)
        {
            if (!reportMappings.ContainsKey(mappingGroup))
            {
                reportMappings.Add(mappingGroup, new List<ReportMapping>());
            }
            if (!reportMappings[mappingGroup].Contains(mapping))
                reportMappings[mappingGroup].Add(mapping);
            
        }

        /// <summary>
        /// Removing a missing group is a no-op.
        /// </summary>
        public void RemoveMapping(string mappingGroup)
        {
            if (reportMappings.ContainsKey(mappingGroup))
            {
                reportMappings.Remove(mappingGroup);
            }
        }

        /// <summary>
        /// Removes every pair matching both source and target. The group key stays even if its list
        /// becomes empty.
        /// </summary>
        public void RemoveMapping(string mappingGroup, string sourceName, string targetValue)
        {
            if(reportMappings.ContainsKey(mappingGroup))
            {
                reportMappings[mappingGroup].RemoveAll(m=>m.MappingSource == sourceName && m.MappingTarget == targetValue);                
            }
        }

        public bool ContainsMappingGroup(string mappingGroup)
        {
            return reportMappings.ContainsKey(mappingGroup);
        }

        /// <summary>
        /// Matches on source only, whatever the target.
        /// </summary>
        public bool ContainsMapping(string mappingGroup, string sourceName)
        {
            if (ContainsMappingGroup(mappingGroup))
            {
                return reportMappings[mappingGroup].Any(m => m.MappingSource == sourceName);
            }

            return false;
        }

        /// <summary>
        /// Returns the number of groups, not the total number of mappings.
        /// </summary>
        public int Count()
        {
            return reportMappings.Count;
        }

        /// <summary>
        /// XmlIgnore keeps the indexers out of XML output. An unknown group yields an empty list
        /// instead of throwing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IEnumerable<ReportMapping> this[string mappingGroup]
        {
            get
            {
                if (reportMappings.ContainsKey(mappingGroup))
                {
                    // Distinct relies on ReportMapping's Equals and GetHashCode overrides, so
                    // pairs with equal strings collapse to one.
                    return reportMappings[mappingGroup].Distinct();
                }
                else
                {
                    return new List<ReportMapping>();
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public IEnumerable<ReportMapping> this[string mappingGroup, string source]
        {
            get
            {
                var mappings = this[mappingGroup];
                // Filters by source and then de-duplicates again.
                return mappings.Where(m => m.MappingSource == source).Distinct();
            }
        }
    }

    /// <summary>
    /// A source/target string pair with value equality, so two instances holding the same strings
    /// count as the same mapping.
    /// </summary>
    [Serializable]
    public class ReportMapping : IEquatable<ReportMapping>
    {         
        public string MappingSource { get; set; }

        public string MappingTarget { get; set; }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to rebuild instances.
        /// </summary>
        public ReportMapping()
        {}

        public ReportMapping(string mappingSource, string mappingTarget)
        {
            MappingSource = mappingSource;
            MappingTarget = mappingTarget;
        }

        public override bool Equals(object obj)
        {
            return obj is ReportMapping && Equals(obj as ReportMapping);
        }

        public override int GetHashCode()
        {
            // XOR of both hashes gives equal pairs equal hashes, as Distinct requires. Swapped
            // pairs such as (A,B) and (B,A) share a hash but still compare unequal.
            return MappingSource.GetHashCode() ^ MappingTarget.GetHashCode();
        }

        public bool Equals(ReportMapping obj)
        {
            // Uses string ==, which compares ordinally and treats case as significant.
            if (obj.MappingSource == MappingSource && obj.MappingTarget == MappingTarget)
                return true;
            else
                return false;
        }
    }    
}
