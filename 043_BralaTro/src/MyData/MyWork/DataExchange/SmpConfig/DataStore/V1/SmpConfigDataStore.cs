/*
 * Plain data holders for a version-1 configuration store, with no logic beyond two constructors.
 * SmpConfigDataStore is the root, holding one list each of work activities, checklists, defect
 * items, work ticket templates, service level response times, BOQ financial items and PM programs.
 * The other stores nest by object reference rather than by key: a checklist holds defect groups,
 * which hold defect items; a defect item holds planning and actual work activities; a template
 * holds a checklist and work item templates; and a PM program holds work activities, a template
 * and another program. SmpConfigDataExchangeResult pairs a store of ignored data with an error
 * message and a success dictionary.
 */
using System;
using System.Collections.Generic;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Entity;

namespace MyData.MyWork.DataExchange.SmpConfig.DataStore.V1
{
    public class SmpConfigDataStore : ISmpConfigDataStore
    {
        /// <summary>
        /// Every list starts empty, so callers can Add without a null check. The setters are
        /// public, so a list can still be replaced, even by null.
        /// </summary>
        public SmpConfigDataStore()
        {
            WorkActivities = new List<WorkActivityStore>();
            Checklists = new List<ChecklistStore>();
            DefectItemStores = new List<ChecklistDefectItemStore>();
            WorkTicketTemplates = new List<WorkTicketTemplateStore>();
            ServiceLevelResponseTimes = new List<ServiceLevelResponseTimeStore>();
            BoqFinancialItems = new List<BOQFinancialItemStore>();
            PmPrograms = new List<PreventativeMaintenanceProgramStore>();

            // The V2 store in the sibling namespace sets no version, so only this constructor
            // fills StoreVersion.
            StoreVersion = "1.0";
        }

        public string StoreVersion { set; get; }

        public List<WorkActivityStore> WorkActivities { set; get; }

        public List<ChecklistStore> Checklists { set; get; }

        public List<ChecklistDefectItemStore> DefectItemStores { set; get; }

        public List<WorkTicketTemplateStore> WorkTicketTemplates { set; get; }

        public List<ServiceLevelResponseTimeStore> ServiceLevelResponseTimes { set; get; }

        public List<BOQFinancialItemStore> BoqFinancialItems { set; get; }

        public List<PreventativeMaintenanceProgramStore> PmPrograms { set; get; }
    }

    /// <summary>
    /// The numeric fields are nullable, so a missing value stays distinct from 0.
    /// </summary>
    public class WorkActivityStore
    {
        public string AssetCategory { get; set; }

        public string CostCode { set; get; }

        public string GeneralLedger { set; get; }

        public string WorkActivityName { set; get; }

        public double? StandardUnitRate { set; get; }

        public string MeasurementUnit { set; get; }

        public double? AnnualLOE { set; get; }

        public double? InventoryQuantity { set; get; }

        public double? AverageDailyProduction { set; get; }

        public double? CrewDays { set; get; }

        public string DataGroup { set; get; }

        /// <summary>
        /// Unlike the root lists, these arrays are not created here and stay null until assigned.
        /// </summary>
        public WorkActivityResourceItemStore[] WorkActivityResourceItemStores { set; get; }

        /// <summary>
        /// Each element pairs an ActionIndex with an action; nothing here keeps the indexes unique
        /// or ordered.
        /// </summary>
        public WorkActivityActionsStore[] WorkActivityActionsStores
        {
            set;
            get;
        }
    }

    public class WorkActivityResourceItemStore
    {
        public string AssetCategory { get; set; }

        public string Type { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public double? UnitRate { get; set; }

        public string MeasurementUnit { get; set; }

        public double? Quantity { set; get; }

        /// <summary>
        /// Invisible and SetInvisibleDate are independent; nothing ties the date to the flag.
        /// </summary>
        public bool Invisible { set; get; }

        public DateTime? SetInvisibleDate { set; get; }
    }

    public class WorkActivityActionStore
    {
        public string AssetCategory { get; set; }

        public string Type { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }

    public class WorkActivityActionsStore
    {
        public int ActionIndex { set; get; }

        public WorkActivityActionStore Action { set; get; }
    }

    public class ChecklistStore
    {
        public string Name { set; get; }

        public string AssetCategory { get; set; }

        public bool IsDefault { set; get; }

        public DefectGroupStore[] DefectGroupStores { set; get; }
        
    }

    public class DefectGroupStore
    {
        public string Name { set; get; }

        public ChecklistDefectItemStore[] DefectItemStores { set; get; }
    }

    /// <summary>
    /// Defect items appear both in the root DefectItemStores list and nested in groups, work item
    /// templates and response times. ChecklistName is a plain string, not a link to a
    /// ChecklistStore.
    /// </summary>
    public class ChecklistDefectItemStore
    {
        public string Name { set; get; }

        public string ChecklistName { set; get; }

        public WorkActivityStore[] PlanningWorkActivites { get; set; }

        public WorkActivityStore[] ActualWorkActivites { get; set; }
    }

    public class WorkTicketTemplateStore
    {
        public string TemplateName { set; get; }

        public string Description { set; get; }

        public string AssetCategory { set; get; }

        public string WorkDetails { set; get; }

        /// <summary>
        /// Holds the whole checklist object rather than its name.
        /// </summary>
        public ChecklistStore ChecklistStore {  set; get; }

        public WorkTicketTemplateTypeStore[] TemplateTypeStores { get; set; }

        public WorkItemTemplateStore[] WorkItemTemplateStores { get; set; }
        
    }

    public class WorkTicketTemplateTypeStore
    {
        public TemplateType TemplateType { set; get; }
    }

    /// <summary>
    /// An item can refer to a work activity, a defect item or both, since neither is required.
    /// </summary>
    public class WorkItemTemplateStore
    {
        public double? EstimatedQuantity { set; get; }

        public WorkActivityStore WorkActivityStore { set; get; }

        public ChecklistDefectItemStore ChecklistDefectItemStore { set; get; }
    }

    public class PreventativeMaintenanceProgramStore
    {
        public string Name { set; get; }

        public string GroupType { set; get; }

        public string AssetCategory { set; get; }

        public string Code { set; get; }

        public string Description { set; get; }

        /// <summary>
        /// Both intervals are nullable and are stored without any rule linking them.
        /// </summary>
        public int? MeterInterval { set; get; }

        public int? DaysInterval { set; get; }

        public double? EstimateQuantity { set; get; }

        public PMType? PMType { set; get; }

        public WorkActivityStore DefaultWorkActivity { set; get; }

        public WorkActivityStore SafetyCheckWorkActivity { set; get; }

        public WorkTicketTemplateStore WorkTicketTemplate { get; set; }

        /// <summary>
        /// Links to another program object, so programs can chain by reference.
        /// </summary>
        public PreventativeMaintenanceProgramStore DependedPmProgram { set; get; }

    }

    public class BOQFinancialItemStore
    {
        public string Type { set; get; }

        public string Code { set; get; }

        public string Description { set; get; }

        /// <summary>
        /// Unlike the rates in WorkActivityStore, this rate is not nullable, so an unset rate reads
        /// as 0.
        /// </summary>
        public double UnitRate { set; get; }

        public string MeasurementUnit { set; get; }

        public bool Invisible { set; get; }
    }

    public class ServiceLevelResponseTimeStore
    {
        public string Hierarchy { set; get; }

        public string LocalPriorityFactor { set; get; }

        /// <summary>
        /// Days and Hours are kept apart, and nothing here combines them into one span.
        /// </summary>
        public int Days { set; get; }

        public double Hours { set; get; }

        public string AssetCategory { set; get; }

        public ChecklistDefectItemStore DefectItem { set; get; }
    }

    public class SmpConfigDataExchangeResult
    {
        /// <summary>
        /// IgnoredData starts as an empty store with version "1.0", and IsSuccessfulResult starts
        /// empty. ErrorMessage stays null until set.
        /// </summary>
        public SmpConfigDataExchangeResult()
        {
            IgnoredData = new SmpConfigDataStore();
            IsSuccessfulResult=new Dictionary<string, bool>();
        }

        public SmpConfigDataStore IgnoredData { get; set; }

        public string ErrorMessage { get; set; }

        public Dictionary<string,bool> IsSuccessfulResult { set; get; } 
    }
}
