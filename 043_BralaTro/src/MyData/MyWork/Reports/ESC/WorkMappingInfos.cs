/*
 * Defines each concrete mapping kind that the configuration screen lists. Each constructor fills
 * the protected MappingInfo fields with a group key, display name, mapping type, field path,
 * optional splits and a hint. Work item kinds match defect type, cause or local priority factor;
 * customer request kinds match request type and also carry a public DateField. Hints and customer
 * request display names embed terminology values read when each instance is built. Kinds without
 * splits have their mappings saved by the presenter under an empty split.
 */
using MyData.MyWork.Terminology;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    #region Water Supply

    #region Bursts and Leaks-Defect Type
    /// <summary>
    /// This kind has no splits, so the presenter selects an empty split and all mapped values for
    /// this group sit under that one key.
    /// </summary>
    public class BurstsAndLeaksDefectTypeMappingInfo : MappingInfo
    {
        /// <summary>
        /// The group string keys the saved mappings in the collection and file, so changing it
        /// leaves mappings stored under the old key unmatched. It is a mutable static field, so
        /// instances built after a reassignment take the new value.
        /// </summary>
        public static string MAPPING_GROUP = "BurstsAndLeaksDefectType";
        public BurstsAndLeaksDefectTypeMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Bursts and Leaks Defect Type";
            mappingType = MappingType.DefectType;
            // A dotted path that reaches DefectName through the DefectItem reference. It is
            // exposed as MappingField.
            mappingField = "DefectItem.DefectName";
            mappinghint = string.Format("Map to {0} - Defect Type.", SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #region Water Supply Unplanned - Defect Type
    /// <summary>
    /// Both splits share one group key, and each split keeps its own mapped values. Selecting this
    /// kind in the presenter makes "Planned" the current split.
    /// </summary>
    public class WaterSupplyDefectTypeMappingInfo : MappingInfo
    {
        /// <summary>
        /// The key text says Planned even though it holds both the Planned and Unplanned splits.
        /// Mappings saved under it are found only by this exact text.
        /// </summary>
        public static string MAPPING_GROUP = "WaterSupplyPlannedDefectType";
        public WaterSupplyDefectTypeMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Water Supply Defect Type";
            mappingType = MappingType.DefectType;
            mappingField = "DefectItem.DefectName";
            splits.AddRange(new[] { "Planned", "Unplanned" });
            mappinghint = string.Format("Map to {0} - Defect Type.",  SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #region Sewerage Blockages - Defect Type
    /// <summary>
    /// The split names are matched case-sensitively after trimming, so stored splits must read
    /// exactly "Main" or "HCB".
    /// </summary>
    public class SewerageBlockagesDefectTypeMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "SewerageBlockagesDefectType";
        public SewerageBlockagesDefectTypeMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Sewerage Blockages Defect Type";
            mappingType = MappingType.DefectType;
            splits.AddRange(new[] { "Main", "HCB" });
            mappingField = "DefectItem.DefectName";
            mappinghint = string.Format("Map to {0} - Defect Type.",  SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #region Sewerage Spills - Cause
    /// <summary>
    /// This is the only kind here with MappingType.Cause. Its field is the top-level Cause
    /// property, not a path through DefectItem.
    /// </summary>
    public class SewerageSpillsCauseMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "SewerageSpillsCause";
        public SewerageSpillsCauseMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Sewerage Spills Cause";
            mappingType = MappingType.Cause;
            mappingField = "Cause";
            mappinghint = string.Format("Map to {0} - Cause.",  SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #region Sewerage Spills - Defect Type
    /// <summary>
    /// The within-hour spill indicator adds this kind's criterion to every monthly query.
    /// </summary>
    public class SewerageSpillsDefectTypeMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "SewerageSpillsDefectType";
        public SewerageSpillsDefectTypeMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Sewerage Spills Defect Type";
            mappingType = MappingType.DefectType;
            mappingField = "DefectItem.DefectName";
            mappinghint = string.Format("Map to {0} - Defect Type.", SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #region Sewerage Spills - Outside Customer Properties
    /// <summary>
    /// This kind has its own group key, separate from within-house, so the same defect type can be
    /// mapped in both groups independently.
    /// </summary>
    public class SewerageSpillsCustomerPropertiesMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "SewerageSpillsCustomerProperties";
        public SewerageSpillsCustomerPropertiesMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Sewerage Spills to Customer Properties Defect Type";
            mappingType = MappingType.DefectType;
            mappingField = "DefectItem.DefectName";
            mappinghint = string.Format("Map to {0} - Defect Type.",  SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #region Sewerage Spills - Within A House
    /// <summary>
    /// The within-hour indicator builds its base criterion from this kind. If that criterion is
    /// null, every month stays at 0.
    /// </summary>
    public class SewerageSpillsWithinHouseMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "SewerageSpillsWithinHouse";
        public SewerageSpillsWithinHouseMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Sewerage Spills Within a House Defect Type";
            mappingType = MappingType.DefectType;
            mappingField = "DefectItem.DefectName";
            mappinghint = string.Format("Map to {0} - Defect Type.",  SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #region Sewerage Spills - Local Priority Factor
    /// <summary>
    /// The group key and display name use blockages wording, so the screen shows "Sewerage
    /// Blockages Local Priority Factor" and saved mappings live under "SewerageBlockagesPriority".
    /// </summary>
    public class SewerageSpillsPriorityMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "SewerageBlockagesPriority";
        public SewerageSpillsPriorityMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Sewerage Blockages Local Priority Factor";
            mappingType = MappingType.LocalPirorityFactor;
            // There are two priority splits here, while the water mains kind has three. "Priority
            // 1" is selected first.
            splits.AddRange(new[] {"Priority 1", "Priority 2"});
            mappingField = "LocalPriorityFactor";
            mappinghint = string.Format("Map to {0} - Local Priority Factor.",  SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #region Water Mains - Local Priority Factor
    /// <summary>
    /// This kind has its own "BurstsAndLeaksPriority" key, so its priorities are stored apart from
    /// the spill priorities even though the split names are the same.
    /// </summary>
    public class WaterMainsPriorityMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "BurstsAndLeaksPriority";
        public WaterMainsPriorityMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = "Bursts and Leaks Local Priority Factor";
            mappingType = MappingType.LocalPirorityFactor;
            splits.AddRange(new[] { "Priority 1", "Priority 2", "Priority 3" });
            mappingField = "LocalPriorityFactor";
            mappinghint = string.Format("Map to {0} - Local Priority Factor.",  SMPTerminologyProvider.TerminologySource.WorkItem);
        }
    }
    #endregion

    #endregion

    #region 2 Other Customer complaints

    #region 2.2 Water Quality complaints per 1000 customer connections
    /// <summary>
    /// This is the only customer request kind with splits. Each of the four categories keeps its
    /// own mapped request types, and "Colour" is selected first.
    /// </summary>
    public class CustomerRequestWaterQualityMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "CustomerWaterQualityComplaints";
        /// <summary>
        /// DateField is not part of MappingInfo, so it is reachable only through the concrete type.
        /// Each customer request kind sets the same value.
        /// </summary>
        public string DateField = "TimeOfReceived";
        public CustomerRequestWaterQualityMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            // The display name is the terminology value followed by " : Water Quality Complaints
            // Request Type".
            displayName = string.Format("{0} : Water Quality Complaints Request Type",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
            mappingType = MappingType.RequestType;
            splits.AddRange(new string[] {"Colour", "Taste & odour", "Blue water", "Other"});
            mappingField = "RequestType";
            mappinghint = string.Format("Map to {0} - Request Type.",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
        }
    }
    #endregion

    #region 2.3 Water Supply Reliability complaints per 1000 customer connections
    /// <summary>
    /// This kind has no splits, so its mapped request types are stored under an empty split.
    /// </summary>
    public class CustomerRequestWaterReliabilityMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "CustomerWaterReliabilityComplaints";
        public string DateField = "TimeOfReceived";
        public CustomerRequestWaterReliabilityMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = string.Format("{0} : Water Supply Reliability Complaints Request Type",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
            mappingType = MappingType.RequestType;
            mappingField = "RequestType";
            mappinghint = string.Format("Map to {0} - Request Type.",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
        }
    }
    #endregion

    #region 2.4 Sewerage Service Quality and Reliability complaints per 1000 customer connections
    public class CustomerRequestSewergeServiceMappingInfo : MappingInfo
    {
        /// <summary>
        /// The key and the display name keep the spelling "Sewerge", and saved mappings are found
        /// by this exact key.
        /// </summary>
        public static string MAPPING_GROUP = "CustomerSewergeServiceComplaints";
        public string DateField = "TimeOfReceived";
        public CustomerRequestSewergeServiceMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = string.Format("{0} : Sewerge Service Quality & Reliability Complaints Request Type", SMPTerminologyProvider.TerminologySource.CustomerRequest);
            mappingType = MappingType.RequestType;
            mappingField = "RequestType";
            mappinghint = string.Format("Map to {0} - Request Type.", SMPTerminologyProvider.TerminologySource.CustomerRequest);
        }
    }
    #endregion

    #region 2.5 Affordability complaints per 1000 customer connections
    public class CustomerRequestAffordabilityMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "CustomerAffordabilityComplaints";
        public string DateField = "TimeOfReceived";
        public CustomerRequestAffordabilityMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = string.Format("{0} : Affordability Complaints Request Type",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
            mappingType = MappingType.RequestType;
            mappingField = "RequestType";
            mappinghint = string.Format("Map to {0} - Request Type.",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
        }
    }
    #endregion

    #region 2.6 Under Customer Service code
    /// <summary>
    /// The four kinds grouped under the 2.6 heading differ only in group key and display name, and
    /// each key keeps its request type list apart.
    /// </summary>
    public class CustomerRequestBillingMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "CustomerBillingComplaints";
        public string DateField = "TimeOfReceived";
        public CustomerRequestBillingMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = string.Format("{0} : Billing Complaints Request Type",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
            mappingType = MappingType.RequestType;
            mappingField = "RequestType";
            mappinghint = string.Format("Map to {0} - Request Type.",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
        }
    }
    #endregion

    #region 2.6 Under Customer Service code
    /// <summary>
    /// Its mappings are stored under "CustomerPressureComplaints" with an empty split.
    /// </summary>
    public class CustomerRequestPressureMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "CustomerPressureComplaints";
        public string DateField = "TimeOfReceived";
        public CustomerRequestPressureMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = string.Format("{0} : Pressure Complaints Request Type",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
            mappingType = MappingType.RequestType;
            mappingField = "RequestType";
            mappinghint = string.Format("Map to {0} - Request Type.",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
        }
    }
    #endregion

    #region 2.6 Under Customer Service code
    /// <summary>
    /// Its mappings are stored under "CustomerSewageOdourComplaints" with an empty split.
    /// </summary>
    public class CustomerRequestSewageOdourMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "CustomerSewageOdourComplaints";
        public string DateField = "TimeOfReceived";
        public CustomerRequestSewageOdourMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = string.Format("{0} : Sewage Odour Complaints Request Type",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
            mappingType = MappingType.RequestType;
            mappingField = "RequestType";
            mappinghint = string.Format("Map to {0} - Request Type.",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
        }
    }
    #endregion

    #region 2.6 Under Customer Service code
    /// <summary>
    /// This group is separate from the "Other" split of the water quality kind, so values mapped in
    /// one do not appear in the other.
    /// </summary>
    public class CustomerRequestOtherMappingInfo : MappingInfo
    {
        public static string MAPPING_GROUP = "CustomerOtherComplaints";
        public string DateField = "TimeOfReceived";
        public CustomerRequestOtherMappingInfo()
        {
            mappingGroup = MAPPING_GROUP;
            displayName = string.Format("{0} : Other Complaints Request Type",  SMPTerminologyProvider.TerminologySource.CustomerRequest);
            mappingType = MappingType.RequestType;
            mappingField = "RequestType";
            mappinghint = string.Format("Map to {0} - Request Type.", SMPTerminologyProvider.TerminologySource.CustomerRequest);
        }
    }
    #endregion

    #endregion
}
