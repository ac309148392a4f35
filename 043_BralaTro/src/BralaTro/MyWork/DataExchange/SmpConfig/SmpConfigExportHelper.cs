/*
 * Copies configuration records for one asset category out of the XPO database into serializable
 * store objects and writes them as one XML file. A caller first calls GenerateDataStore to seed a
 * false success flag for each selected option, then calls the Transform methods it needs. Each
 * Transform method opens its own UnitOfWork, queries the entities, converts them through the
 * recursive ConvertTo helpers into the shared _dataStore, and records success or failure under a
 * fixed key. OnComplete must come last: it serializes _dataStore to the given path, clears it, and
 * returns the accumulated result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.DataExchange.SmpConfig.DataStore.V1;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using log4net;

namespace MyData.MyWork.DataExchange.SmpConfig
{
    /// <summary>
    /// Implements ISmpConfigDataExchangeHelper for the export direction. One instance covers a
    /// single export, because OnComplete sets the data store to null and it is never recreated.
    /// </summary>
    public class SmpConfigExportHelper : ISmpConfigDataExchangeHelper
    {
        #region Fields
        /// <summary>
        /// Static logger shared by every instance; each catch block writes the exception here
        /// before recording its message on the result.
        /// </summary>
        private readonly static ILog _logger = LogManager.GetLogger(typeof(SmpConfigExportHelper));

        /// <summary>
        /// Accumulates the converted stores across Transform calls until OnComplete serializes it.
        /// After OnComplete it is null, so any later Transform call throws inside its try, and its
        /// option is marked false.
        /// </summary>
        private SmpConfigDataStore _dataStore;
        /// <summary>
        /// Holds a success flag per option key and an ErrorMessage. Every failure overwrites
        /// ErrorMessage, so only the most recent failure's text survives.
        /// </summary>
        private SmpConfigDataExchangeResult _dataExchangeResult;
        #endregion

        #region Constructor

        public SmpConfigExportHelper()
        {
            // Both objects are created up front, so the Transform methods can assign to or add
            // into the store without null checks before OnComplete runs.
            _dataStore = new SmpConfigDataStore();
            _dataExchangeResult = new SmpConfigDataExchangeResult();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the data store.
        /// </summary>
        public SmpConfigDataStore DataStore
        {
            // Returns the live store rather than a copy, so callers see every change made by the
            // Transform methods; it returns null after OnComplete.
            get { return _dataStore; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Generates the data store.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="selectedOptions">The selected options.</param>
        /// <returns>
        /// True if export is success otherwise false.
        /// </returns>
        public bool GenerateDataStore(string filePath, string[] selectedOptions)
        {
            // Only seeds the result and ignores filePath. Each selected option starts as false, so
            // any option whose Transform method is never called is reported as failed. For
            // example, {"BOQ","Checklist"} gives {BOQ:false, Checklist:false}; after a successful
            // TransformBOQ, only BOQ becomes true. Options must match the literal keys passed to
            // MarkProcessResult exactly. A null array throws from the foreach, and the method
            // otherwise always returns true.
            foreach (string datum in selectedOptions)
            {
                // Duplicate options are skipped here, and a key already set by an earlier
                // Transform call is not reset to false.
                if (!_dataExchangeResult.IsSuccessfulResult.ContainsKey(datum))
                {
                    _dataExchangeResult.IsSuccessfulResult.Add(datum, false);
                }
            }
            return true;
        }

        /// <summary>
        /// Called when [complete].
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public SmpConfigDataExchangeResult OnComplete(string filePath)
        {
            // WriteToXml catches its own exceptions, so a failed write still returns the result.
            // The per-option flags stay as they were, and only ErrorMessage shows the failure.
            WriteToXml(filePath);

            // Releases the converted graph after writing; this is also why the helper cannot be
            // reused for a second export.
            _dataStore = null;

            return _dataExchangeResult;
        }

        /// <summary>
        /// Transforms the work activity.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        public void TransformWorkActivity(string assetCategory)
        {
            try
            {
                // The ? placeholder is bound to assetCategory as a parameter, so the value is
                // matched by equality and never spliced into the criteria text.
                CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory=?", assetCategory);
                IList<WorkActivity> workActivities;
                // A parameterless UnitOfWork uses the default XPO data layer. Conversion runs
                // inside this block so that related objects such as Actions and ResourcesItems are
                // read while the session is still open.
                using (var uow = new UnitOfWork())
                {
                    // Count forces the collection to load, and the later conversion enumerates the
                    // loaded objects.
                    workActivities = new XPCollection<WorkActivity>(uow, filter);

                    // When nothing matches, WorkActivities is left as it was rather than set to an
                    // empty list, unlike the other Transform methods, which always assign.
                    if (workActivities.Count > 0)
                    {
                        _dataStore.WorkActivities = ConvertToWorkActivityStores(workActivities);
                    }
                }
                // The success flag is set only after conversion and assignment have both finished,
                // so any exception on the way leads to the false branch instead.
                MarkProcessResult("Work Activity", true);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // Keeps only the top-level message; the full exception with its stack trace goes
                // to the log on the line above.
                _dataExchangeResult.ErrorMessage = exception.Message;
                // The failure flag is set even when the option was not seeded by
                // GenerateDataStore, because MarkProcessResult adds missing keys.
                MarkProcessResult("Work Activity", false);
            }
        }

        /// <summary>
        /// Transforms the checklist.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        /// <param name="includeDefectItemWorkActivity">if set to <c>true</c> [include defect item work activity].</param>
        public void TransformChecklist(string assetCategory, bool includeDefectItemWorkActivity)
        {
            try
            {
                CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory=?", assetCategory);
                IList<Checklist> checklists;
                using (var uow = new UnitOfWork())
                {
                    checklists = new XPCollection<Checklist>(uow, filter);
                    // Conversion includes each defect item's planning and actual work activities
                    // in full; they are removed below when not requested.
                    var checklistStores  = ConvertToChecklistStores(checklists);
                    if (!includeDefectItemWorkActivity)
                    {
                        // Flattens checklists to groups and then to items. The arrays walked here
                        // are never null, because ConvertToChecklistStores and
                        // ConvertToDefectGroupStores always produce arrays, possibly empty. Only
                        // checklist stores are stripped; defect items exported through response
                        // times or work item templates keep their work activities.
                        foreach (var defectItemStore in checklistStores.SelectMany(c => c.DefectGroupStores).SelectMany(g => g.DefectItemStores))
                        {
                            defectItemStore.PlanningWorkActivites = null;
                            defectItemStore.ActualWorkActivites = null;
                        }
                    }
                    // Replaces any checklists from an earlier call rather than appending to them.
                    _dataStore.Checklists = checklistStores;
                }
                MarkProcessResult("Checklist", true);
                // Both keys always get the same flag. "Defect Type - Work Activity" is marked true
                // even when includeDefectItemWorkActivity is false and those activities were
                // removed.
                MarkProcessResult("Defect Type - Work Activity", true);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                _dataExchangeResult.ErrorMessage = exception.Message;
                MarkProcessResult("Checklist", false);
                MarkProcessResult("Defect Type - Work Activity", false);
            }
        }

        /// <summary>
        /// Transforms the Planned Maintenance Scheduler.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        public void TransformPmScheduler(string assetCategory)
        {
            try
            {
                CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory=?", assetCategory);
                IList<PreventativeMaintenanceProgram> programs;
                using (var uow = new UnitOfWork())
                {
                    programs = new XPCollection<PreventativeMaintenanceProgram>(uow, filter);
                    // The list of concrete programs is accepted as IEnumerable of the interface
                    // through generic covariance. The helper casts each element back to the
                    // concrete type.
                    IEnumerable<PreventativeMaintenanceProgramStore> converted = ConvertToPmProgramStore(programs);
                    // Materialized into a list and assigned, so a second call replaces the earlier
                    // programs.
                    _dataStore.PmPrograms = converted.ToList();
                }
                MarkProcessResult("PM Scheduler", true);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                _dataExchangeResult.ErrorMessage = exception.Message;
                MarkProcessResult("PM Scheduler", false);
            }
        }

        /// <summary>
        /// Transforms the work ticket templates.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        public void TransformWorkTicketTemplate(string assetCategory)
        {
            try
            {
                CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory=?", assetCategory);
                IList<WorkTicketTemplate> templates;
                using (var uow = new UnitOfWork())
                {
                    templates = new XPCollection<WorkTicketTemplate>(uow, filter);
                    var converted = ConvertToWorkTicketTemplateStores(templates);
                    // Replaces any earlier templates. Each template's checklist is converted with
                    // its defect item work activities, regardless of any TransformChecklist
                    // option.
                    _dataStore.WorkTicketTemplates = converted;
                }
                MarkProcessResult("Work Ticket Template", true);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                _dataExchangeResult.ErrorMessage = exception.Message;
                MarkProcessResult("Work Ticket Template", false);
            }
        }

        /// <summary>
        /// Transforms the response time configuration.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        public void TransformResponseTime(string assetCategory)
        {
            try
            {
                CriteriaOperator filter = CriteriaOperator.Parse("AssetCategory=?", assetCategory);
                IList<ServiceLevelResponseTime> responseTimes;
                using (var uow = new UnitOfWork())
                {
                    responseTimes = new XPCollection<ServiceLevelResponseTime>(uow, filter);
                    // Builds one response-time store per matching row, copying the scalar fields
                    // directly.
                    foreach (ServiceLevelResponseTime responseTime in responseTimes)
                    {
                        ServiceLevelResponseTimeStore store = new ServiceLevelResponseTimeStore
                        {
                            AssetCategory = responseTime.AssetCategory,
                            Days = responseTime.Days,
                            Hours = responseTime.Hours,
                            LocalPriorityFactor = responseTime.LocalPriorityFactor,
                            Hierarchy = responseTime.Hierarchy
                        };

                        if (responseTime.DefectItem != null)
                        {
                            // The single defect item is wrapped in an array to reuse the list
                            // converter, and FirstOrDefault takes its only result. The store then
                            // carries the item's checklist name and its nested work activities.
                            store.DefectItem = ConvertToChecklistDefectItemStores(
                                new ChecklistDefectItem[] { responseTime.DefectItem }).FirstOrDefault();
                        }

                        // Appends rather than replaces, so calling this method twice on one
                        // instance adds every response time twice.
                        _dataStore.ServiceLevelResponseTimes.Add(store);
                    }
                }
                MarkProcessResult("Response Time", true);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                _dataExchangeResult.ErrorMessage = exception.Message;
                MarkProcessResult("Response Time", false);
            }
        }

        /// <summary>
        /// Transforms the boq.
        /// </summary>
        public void TransformBOQ()
        {
            try
            {
                using (var uow = new UnitOfWork())
                {
                    // No asset category filter is applied: every BOQ financial item in the
                    // database is exported.
                    XPCollection<BOQFinancialItem> financialItems = new XPCollection<BOQFinancialItem>(uow);

                    foreach (BOQFinancialItem financialItem in financialItems)
                    {
                        BOQFinancialItemStore itemStore = new BOQFinancialItemStore
                        {
                            Code = financialItem.Code,
                            Description = financialItem.Description,
                            Invisible = financialItem.Invisible,
                            MeasurementUnit = financialItem.MeasurementUnit,
                            Type = financialItem.Type,
                            UnitRate = financialItem.UnitRate
                        };
                        // Appends like the response-time export, so repeated calls duplicate
                        // items.
                        _dataStore.BoqFinancialItems.Add(itemStore);
                    }
                }
                MarkProcessResult("BOQ", true);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                _dataExchangeResult.ErrorMessage = exception.Message;
                MarkProcessResult("BOQ", false);
            }
        }

        /// <summary>
        /// Writes to XML.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        private void WriteToXml(string filePath)
        {
            try
            {
                // This StreamWriter constructor creates the file or overwrites an existing one. It
                // does not append.
                using (StreamWriter sw = new StreamWriter(filePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmpConfigDataStore));
                    // Serializes the whole graph built by the Transform methods; XmlSerializer
                    // leaves out array members that are null.
                    serializer.Serialize(sw, _dataStore);
                    sw.Close();
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // The error is recorded without touching any success flag, so OnComplete's caller
                // must check ErrorMessage to detect a failed write.
                _dataExchangeResult.ErrorMessage = exception.Message;
            }
        }

        /// <summary>
        /// Marks the process result.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="isSuccessful">if set to <c>true</c> [is successful].</param>
        private void MarkProcessResult(string key, bool isSuccessful)
        {
            // Works as an upsert: the last call for a key wins, and keys not seeded by
            // GenerateDataStore are added.
            if (_dataExchangeResult.IsSuccessfulResult.ContainsKey(key))
            {
                _dataExchangeResult.IsSuccessfulResult[key] = isSuccessful;
            }
            else
            {
                _dataExchangeResult.IsSuccessfulResult.Add(key, isSuccessful);
            }
        }

        /// <summary>
        /// Converts to work activity collection.
        /// </summary>
        /// <param name="workActivityCollections">The work activity collections.</param>
        /// <returns></returns>
        private List<WorkActivityStore> ConvertToWorkActivityStores(IEnumerable<WorkActivity> workActivityCollections)
        {
            // These locals are declared once and reassigned on every iteration; each work activity
            // still gets its own fresh lists, so no stores are shared between activities.
            List<WorkActivityStore> mainWorkActivityStores = new List<WorkActivityStore>();
            List<WorkActivityActionsStore> actionsStores;
            XPCollection<WorkActivitiesActions> actions = null;
            WorkActivityActionStore actionStore;
            WorkActivityActionsStore actionsStore;
            List<WorkActivityResourceItemStore> resourceItemStores;
            XPCollection<WorkActivityResourceItem> resources;
            WorkActivityResourceItemStore resourceItemStore;
            WorkActivityStore mainStore;
            foreach (WorkActivity workActivityCollection in workActivityCollections)
            {
                actionsStores = new List<WorkActivityActionsStore>();
                // Each link entry pairs an Action with an Index. The index is kept as ActionIndex
                // alongside a flat copy of the action's fields.
                actions = workActivityCollection.Actions;
                foreach (WorkActivitiesActions actionCollection in actions)
                {
                    actionStore = new WorkActivityActionStore
                    {
                        AssetCategory = actionCollection.Action.AssetCategory,
                        Code = actionCollection.Action.Code,
                        Description = actionCollection.Action.Description,
                        Name = actionCollection.Action.Name,
                        Type = actionCollection.Action.Type
                    };
                    actionsStore = new WorkActivityActionsStore
                    {
                        ActionIndex = actionCollection.Index,
                        Action = actionStore
                    };
                    actionsStores.Add(actionsStore);
                }

                resourceItemStores = new List<WorkActivityResourceItemStore>();
                // Each resource item's fields are copied one for one, including its quantity, unit
                // rate and visibility date.
                resources = workActivityCollection.ResourcesItems;
                foreach (WorkActivityResourceItem resource in resources)
                {
                    resourceItemStore = new WorkActivityResourceItemStore
                    {
                        AssetCategory = resource.AssetCategory,
                        Code = resource.Code,
                        Invisible = resource.Invisible,
                        MeasurementUnit = resource.MeasurementUnit,
                        Name = resource.Name,
                        Quantity = resource.Quantity,
                        SetInvisibleDate = resource.SetInvisibleDate,
                        Type = resource.Type,
                        UnitRate = resource.UnitRate
                    };

                    resourceItemStores.Add(resourceItemStore);
                }

                // Actions and resources are stored as arrays that are never null but may be empty,
                // unlike the nullable arrays used for defect item work activities.
                mainStore = new WorkActivityStore
                {
                    AnnualLOE = workActivityCollection.AnnualLOE,
                    AssetCategory = workActivityCollection.AssetCategory,
                    AverageDailyProduction = workActivityCollection.AverageDailyProduction,
                    CostCode = workActivityCollection.CostCode,
                    CrewDays = workActivityCollection.CrewDays,
                    DataGroup = workActivityCollection.DataGroup,
                    GeneralLedger = workActivityCollection.GeneralLedger,
                    InventoryQuantity = workActivityCollection.InventoryQuantity,
                    MeasurementUnit = workActivityCollection.MeasurementUnit,
                    StandardUnitRate = workActivityCollection.StandardUnitRate,
                    WorkActivityName = workActivityCollection.WorkActivityName,
                    WorkActivityActionsStores = actionsStores.ToArray(),
                    WorkActivityResourceItemStores = resourceItemStores.ToArray()
                };
                mainWorkActivityStores.Add(mainStore);
            }
            // Returns one store per input entity in input order; callers that pass a
            // single-element array rely on this to take the result with FirstOrDefault.
            return mainWorkActivityStores;
        }

        /// <summary>
        /// Converts to checklist stores.
        /// </summary>
        /// <param name="checklists">The checklists.</param>
        /// <returns></returns>
        private List<ChecklistStore> ConvertToChecklistStores(IEnumerable<Checklist> checklists)
        {
            List<ChecklistStore> collection = new List<ChecklistStore>();
            foreach (Checklist checklist in checklists)
            {
                var defectGroups = checklist.DefectGroups;
                // Recurses from checklist to groups to defect items, and then to the work
                // activities of each item.
                var groupStores = ConvertToDefectGroupStores(defectGroups);
                ChecklistStore checklistStore = new ChecklistStore
                {
                    AssetCategory = checklist.AssetCategory,
                    Name = checklist.Name,
                    IsDefault = checklist.IsDefault,
                    DefectGroupStores = groupStores.ToArray()
                };

                collection.Add(checklistStore);
            }
            return collection;
        }

        /// <summary>
        /// Converts to defect group stores.
        /// </summary>
        /// <param name="defectGroups">The defect groups.</param>
        /// <returns></returns>
        private List<DefectGroupStore> ConvertToDefectGroupStores(IEnumerable<DefectGroup> defectGroups)
        {
            List<DefectGroupStore> stores = new List<DefectGroupStore>();
            foreach (DefectGroup defectGroup in defectGroups)
            {
                // Only the group name is copied; the group's link back to its checklist is carried
                // instead by each item's ChecklistName.
                DefectGroupStore store = new DefectGroupStore {Name = defectGroup.Name};

                var itemStores = ConvertToChecklistDefectItemStores(defectGroup.DefectItems);
                // Always a non-null array, possibly empty.
                store.DefectItemStores = itemStores.ToArray();
                stores.Add(store);
            }
            return stores;
        }

        /// <summary>
        /// Converts to checklist defect item stores.
        /// </summary>
        /// <param name="checklistDefectItems">The checklist defect items.</param>
        /// <returns></returns>
        private List<ChecklistDefectItemStore> ConvertToChecklistDefectItemStores(IEnumerable<ChecklistDefectItem> checklistDefectItems)
        {
            List<ChecklistDefectItemStore> stores = new List<ChecklistDefectItemStore>();
            foreach (ChecklistDefectItem defectItem in checklistDefectItems)
            {
                ChecklistDefectItemStore store = new ChecklistDefectItemStore();
                store.Name = defectItem.Name;
                // ChecklistName is filled only when both the group and its checklist exist;
                // otherwise it stays unset.
                if (defectItem.DefectGroup != null)
                {
                    if (defectItem.DefectGroup.Checklist != null)
                        store.ChecklistName = defectItem.DefectGroup.Checklist.Name;
                }
                // The array stays null when the source collection is null or empty, so the element
                // is left out of the XML rather than written as an empty list.
                if (defectItem.PlanningWorkActivites != null && defectItem.PlanningWorkActivites.Any())
                {
                    store.PlanningWorkActivites =
                        ConvertToWorkActivityStores(defectItem.PlanningWorkActivites).ToArray();
                }

                // Converted the same way as the planning activities, through the shared work
                // activity converter.
                if (defectItem.ActualWorkActivites != null && defectItem.ActualWorkActivites.Any())
                {
                    store.ActualWorkActivites =
                        ConvertToWorkActivityStores(defectItem.ActualWorkActivites).ToArray();
                }
                stores.Add(store);
            }
            return stores;
        }

        /// <summary>
        /// Converts to pm program store.
        /// </summary>
        /// <param name="pmPrograms">The pm programs.</param>
        /// <returns></returns>
        private IEnumerable<PreventativeMaintenanceProgramStore> ConvertToPmProgramStore(IEnumerable<IPreventativeMaintenanceProgram> pmPrograms)
        {
            List<PreventativeMaintenanceProgramStore> collection = new List<PreventativeMaintenanceProgramStore>();

            // Declaring the loop variable as the concrete class casts each interface element, so
            // an element of another implementation throws InvalidCastException, which the caller's
            // catch turns into a failed PM Scheduler flag.
            foreach (PreventativeMaintenanceProgram program in pmPrograms)
            {
                PreventativeMaintenanceProgramStore store = new PreventativeMaintenanceProgramStore
                {
                    AssetCategory = program.AssetCategory,
                    Code = program.Code,
                    DaysInterval = program.DaysInterval,
                    Description = program.Description,
                    EstimateQuantity = program.EstimateQuantity,
                    GroupType = program.GroupType,
                    MeterInterval = program.MeterInterval,
                    Name = program.Name,
                    PMType = program.PMType
                };

                if (program.DefaultWorkActivity != null)
                {
                    // Each related work activity is converted in full, with its actions and
                    // resources, and embedded in this program's store.
                    store.DefaultWorkActivity = ConvertToWorkActivityStores(new[] { program.DefaultWorkActivity })
                        .FirstOrDefault();
                }

                if (program.SafetyCheckWorkActivity != null)
                {
                    store.SafetyCheckWorkActivity =
                        ConvertToWorkActivityStores(new[] { program.SafetyCheckWorkActivity }).FirstOrDefault();
                }

                if (program.Template != null)
                {
                    // The template is converted with its checklist, types and work item templates,
                    // so a program's store can contain a deep copy of the template graph.
                    store.WorkTicketTemplate =
                        ConvertToWorkTicketTemplateStores(new[] { program.Template }).FirstOrDefault();
                }

                if (program.DependedPmProgram != null)
                {
                    // Recurses into the dependent program, so each store embeds the whole chain;
                    // recursion stops only at a program whose DependedPmProgram is null.
                    var dependedStore =
                        ConvertToPmProgramStore(new IPreventativeMaintenanceProgram[] { program.DependedPmProgram }).FirstOrDefault();
                    store.DependedPmProgram = dependedStore;
                }

                collection.Add(store);
            }

            return collection;
        }

        /// <summary>
        /// Converts to work ticket template stores.
        /// </summary>
        /// <param name="workTicketTemplates">The work ticket templates.</param>
        /// <returns></returns>
        private List<WorkTicketTemplateStore> ConvertToWorkTicketTemplateStores(IEnumerable<WorkTicketTemplate> workTicketTemplates)
        {
            List<WorkTicketTemplateStore> collection = new List<WorkTicketTemplateStore>();
            foreach (WorkTicketTemplate workTicketTemplate in workTicketTemplates)
            {
                var store = new WorkTicketTemplateStore();
                store.AssetCategory = workTicketTemplate.AssetCategory;
                store.Description = workTicketTemplate.Description;
                store.TemplateName = workTicketTemplate.TemplateName;
                store.WorkDetails = workTicketTemplate.WorkDetails;

                if (workTicketTemplate.Checklist != null)
                {
                    // The checklist is wrapped in a single-element array for the list converter,
                    // and its defect items keep their work activities.
                    store.ChecklistStore =
                        ConvertToChecklistStores(new[] { workTicketTemplate.Checklist }).FirstOrDefault();
                }

                if (workTicketTemplate.TemplateTypes != null && workTicketTemplate.TemplateTypes.Any())
                {
                    // Left null when there are no template types, so the element is left out of
                    // the XML.
                    store.TemplateTypeStores =
                        ConvertToWorkTicketTemplateTypeStores(workTicketTemplate.TemplateTypes).ToArray();
                }

                if (workTicketTemplate.WorkItemTemplates != null && workTicketTemplate.WorkItemTemplates.Any())
                {
                    // Left null when empty, as with the template types; each work item may embed a
                    // full work activity and a defect item.
                    store.WorkItemTemplateStores =
                        ConvertToWorkItemTemplateStores(workTicketTemplate.WorkItemTemplates).ToArray();
                }

                collection.Add(store);
            }

            return collection;
        }

        /// <summary>
        /// Converts to work ticket template type stores.
        /// </summary>
        /// <param name="templateTypes">The template types.</param>
        /// <returns></returns>
        private List<WorkTicketTemplateTypeStore> ConvertToWorkTicketTemplateTypeStores(IEnumerable<WorkTicketTemplateType> templateTypes)
        {
            List<WorkTicketTemplateTypeStore> stores = new List<WorkTicketTemplateTypeStore>();

            foreach (WorkTicketTemplateType templateType in templateTypes)
            {
                // Only the TemplateType value is copied for each entry.
                WorkTicketTemplateTypeStore store = new WorkTicketTemplateTypeStore
                {
                    TemplateType = templateType.TemplateType
                };
                stores.Add(store);
            }

            return stores;
        }

        /// <summary>
        /// Converts to work item template stores.
        /// </summary>
        /// <param name="workItemTemplates">The work item templates.</param>
        /// <returns></returns>
        private List<WorkItemTemplateStore> ConvertToWorkItemTemplateStores(IEnumerable<WorkItemTemplate> workItemTemplates)
        {
            List<WorkItemTemplateStore> stores = new List<WorkItemTemplateStore>();

            foreach (WorkItemTemplate workItemTemplate in workItemTemplates)
            {
                WorkItemTemplateStore store = new WorkItemTemplateStore();
                // The estimated quantity is always copied; the two references below are optional
                // and stay null when absent.
                store.EstimatedQuantity = workItemTemplate.EstimatedQuantity;

                if (workItemTemplate.WorkActivity != null)
                {
                    // A full copy of the work activity is embedded, so the same activity used by
                    // several items appears once per item in the XML.
                    store.WorkActivityStore =
                        ConvertToWorkActivityStores(new[] { workItemTemplate.WorkActivity }).FirstOrDefault();
                }

                if (workItemTemplate.ChecklistDefectItem != null)
                {
                    // The defect item converter also fills ChecklistName and the item's nested
                    // work activities.
                    store.ChecklistDefectItemStore =
                        ConvertToChecklistDefectItemStores(new[] { workItemTemplate.ChecklistDefectItem }).
                        FirstOrDefault();
                }

                stores.Add(store);
            }
            return stores;
        }
        #endregion
    }
}
