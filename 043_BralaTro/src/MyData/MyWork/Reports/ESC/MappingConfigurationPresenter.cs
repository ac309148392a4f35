/*
 * Holds the state for a mapping configuration screen: a fixed list of mapping kinds, the persisted
 * mapping collection, and bindable lists for the splits and mapped values of the current
 * selection. Setting SelectedMappingInfo refills the split list and sets SelectedSplit. Setting
 * SelectedSplit reloads ExistingMappingValues from the collection for the selected group and
 * split. Adding or removing a mapping changes the in-memory collection, refreshes the bound
 * values, and writes the whole collection to disk straight away.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MyData.MyWork.Reports.ESC
{
    public class MappingConfigurationPresenter
    {
        /// <summary>
        /// Load exising mapping configuration
        /// </summary>
        private readonly ReportMappingCollection mappingCollection;

        /// <summary>
        /// all available MappingInfo
        /// </summary>
        private readonly List<MappingInfo> mappingInfos;

        /// <summary>
        /// This will be bound to checked group box list
        /// </summary>
        public IEnumerable<MappingInfo> MappingInfos { get { return mappingInfos; } }

        private MappingInfo selectedMappingInfo;

        public MappingInfo SelectedMappingInfo
        {
            get { return selectedMappingInfo; }
            set
            {
                // If the same instance is assigned again, nothing happens, so the split and the
                // values are not reset. A null value clears only the split list and leaves
                // SelectedSplit and the values as they were.
                if (!ReferenceEquals(selectedMappingInfo, value))
                {
                    selectedMappingInfo = value;
                    currentSplitList.Clear();
                    if (value != null)
                    {
                        // Splits returns a new array on each access. With splits, the first one
                        // becomes current (for example "Planned" for water supply). Without
                        // splits, the empty string becomes the split, so those mappings are stored
                        // and read under "".
                        if (selectedMappingInfo.Splits.Length > 0)
                        {
                            // current seletioin contains some splits, show those without the fields
                            foreach (string split in selectedMappingInfo.Splits)
                            {
                                // populate to text boxb of spliting
                                currentSplitList.Add(split);
                            }
                            // Refresh split value
                            SelectedSplit = selectedMappingInfo.Splits[0];
                        }
                        else
                        {
                            // no split needed
                            SelectedSplit = string.Empty;
                        }
                    }
                }
            }
        }

        private readonly BindingList<string> currentSplitList = new BindingList<string>();
        /// <summary>
        /// This will be bound to splits data grid view
        /// </summary>
        public BindingList<string> CurrentSplitList { get { return currentSplitList; } }

        private string selectedSplit = string.Empty;
        /// <summary>
        /// Current selected split, Refresh mapped values if any.
        /// </summary>
        public string SelectedSplit
        {
            get { return selectedSplit; }
            // Null becomes empty and outer spaces are removed, so " Planned " matches "Planned"
            // while "planned" does not. The values reload even when the split is unchanged.
            set
            {
                // case-sensitive currently, trim the value
                selectedSplit = value == null? string.Empty : value.Trim();
                setExistingMappingValues();
            }
        }

        /// <summary>
        /// The bound list is cleared and refilled in place, so grids bound to ExistingMappingValues
        /// keep the same list instance. With no selection the list stays empty.
        /// </summary>
        private void setExistingMappingValues()
        {
            // clear the container first.
            existingMappingValues.Clear();
            if (SelectedMappingInfo != null)
            {
                foreach (ReportMapping mapping in mappingCollection[selectedMappingInfo.MappingGroup, selectedSplit])
                {
                    existingMappingValues.Add(mapping);
                }
            }
        }

        private readonly BindingList<ReportMapping> existingMappingValues = new BindingList<ReportMapping>();
        /// <summary>
        /// This will be bound to mapping values data grid view
        /// </summary>
        public BindingList<ReportMapping> ExistingMappingValues { get { return existingMappingValues; } }

        /// <summary>
        /// Kinds are registered before loading, and each new presenter reads the mapping file
        /// afresh.
        /// </summary>
        public MappingConfigurationPresenter()
        {
            mappingInfos = new List<MappingInfo>();
            RegisterMappingInfos();
            mappingCollection = MappingConfigurationHelper.LoadMappingCollection();
        }

        /// <summary>
        /// The order of these calls sets the order of MappingInfos, and therefore the order of the
        /// bound list.
        /// </summary>
        private void RegisterMappingInfos()
        {
            mappingInfos.Add(new BurstsAndLeaksDefectTypeMappingInfo());
            mappingInfos.Add(new WaterMainsPriorityMappingInfo());
            mappingInfos.Add(new WaterSupplyDefectTypeMappingInfo());
            mappingInfos.Add(new SewerageBlockagesDefectTypeMappingInfo());
            mappingInfos.Add(new SewerageSpillsCauseMappingInfo());
            mappingInfos.Add(new SewerageSpillsDefectTypeMappingInfo());
            mappingInfos.Add(new SewerageSpillsPriorityMappingInfo());
            mappingInfos.Add(new SewerageSpillsCustomerPropertiesMappingInfo());
            mappingInfos.Add(new SewerageSpillsWithinHouseMappingInfo());
            mappingInfos.Add(new CustomerRequestWaterQualityMappingInfo());
            mappingInfos.Add(new CustomerRequestWaterReliabilityMappingInfo());
            mappingInfos.Add(new CustomerRequestSewergeServiceMappingInfo());
            mappingInfos.Add(new CustomerRequestAffordabilityMappingInfo());
            mappingInfos.Add(new CustomerRequestBillingMappingInfo());
            mappingInfos.Add(new CustomerRequestPressureMappingInfo());
            mappingInfos.Add(new CustomerRequestSewageOdourMappingInfo());
            mappingInfos.Add(new CustomerRequestOtherMappingInfo());
        }

        /// <summary>
        /// The parameter hides the selectedMappingInfo field. An unknown group gives an empty
        /// array. A null or empty split returns every mapping of the group through the single-key
        /// indexer; otherwise only that split's mappings are returned.
        /// </summary>
        internal IEnumerable<ReportMapping> GetReportMapping(MappingInfo selectedMappingInfo, string splitName)
        {
            if (mappingCollection.ContainsMappingGroup(selectedMappingInfo.MappingGroup))
            {
                if (string.IsNullOrEmpty(splitName))
                {
                    return mappingCollection[selectedMappingInfo.MappingGroup];
                }
                return mappingCollection[selectedMappingInfo.MappingGroup, splitName];
            }
            return new ReportMapping[0];
        }

        /// <summary>
        /// The new mapping takes the current SelectedSplit as its split. The call is ignored when
        /// nothing is selected, and each add writes the file once.
        /// </summary>
        public void AddReportingMapping(string targetValue)
        {
            if (SelectedMappingInfo != null)
            {
                mappingCollection.AddMapping(selectedMappingInfo.MappingGroup, new ReportMapping(SelectedSplit, targetValue));
                setExistingMappingValues();
                MappingConfigurationHelper.SaveMappingCollection(mappingCollection);
            }
        }

        /// <summary>
        /// Removes by group, current split and target value, then refreshes the bound list and
        /// saves. It does nothing when no kind is selected.
        /// </summary>
        public void RemoveReportingMapping(string targetValue)
        {
            if (SelectedMappingInfo != null)
            {
                mappingCollection.RemoveMapping(SelectedMappingInfo.MappingGroup, SelectedSplit, targetValue);
                setExistingMappingValues();
                MappingConfigurationHelper.SaveMappingCollection(mappingCollection);
            }
        }
    }
}
