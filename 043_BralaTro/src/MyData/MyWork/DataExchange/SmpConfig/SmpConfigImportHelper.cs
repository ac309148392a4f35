using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.DataExchange.SmpConfig.DataStore.V1;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using log4net;

namespace MyData.MyWork.DataExchange.SmpConfig
{
    /// <summary>
    /// Reads a file written by SmpConfigExportHelper back into a SmpConfigDataStore and creates, for
    /// each section, what the database does not hold yet (matched on the category and name, or the
    /// type and code of a BOQ item). What already exists, or cannot be created, goes to the result's
    /// IgnoredData; each section's outcome is kept under the export's keys in IsSuccessfulResult.
    /// </summary>
    public class SmpConfigImportHelper
    {
        #region Fields
        private readonly static ILog _logger = LogManager.GetLogger(typeof(SmpConfigImportHelper));

        private readonly IComboboxItemHelper _comboboxItemHelper = new ComboboxItemHelper();
        private readonly SmpConfigDataExchangeResult _dataExchangeResult = new SmpConfigDataExchangeResult();
        private SmpConfigDataStore _dataStore;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the data store read from the file (null until a file is read).
        /// </summary>
        public SmpConfigDataStore DataStore
        {
            get { return _dataStore; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Imports every section of the file, in the order their references need.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public SmpConfigDataExchangeResult Import(string filePath)
        {
            if (!ReadFromXml(filePath))
            {
                return _dataExchangeResult;
            }
            SmpConfigDataStore ignored = _dataExchangeResult.IgnoredData;
            ImportSection("Work Activity", _dataStore.WorkActivities, ignored.WorkActivities,
                (uow, store) => Find<WorkActivity>(uow, "AssetCategory", store.AssetCategory, "WorkActivityName", store.WorkActivityName) == null
                    && GetWorkActivity(uow, store) != null);
            ImportSection("Checklist", _dataStore.Checklists, ignored.Checklists,
                (uow, store) => FindChecklist(uow, store.AssetCategory, store.Name) == null && GetChecklist(uow, store) != null);
            ImportSection("Work Ticket Template", _dataStore.WorkTicketTemplates, ignored.WorkTicketTemplates,
                (uow, store) => Find<WorkTicketTemplate>(uow, "AssetCategory", store.AssetCategory, "TemplateName", store.TemplateName) == null
                    && GetWorkTicketTemplate(uow, store) != null);
            ImportSection("PM Scheduler", _dataStore.PmPrograms, ignored.PmPrograms,
                (uow, store) => Find<PreventativeMaintenanceProgram>(uow, "AssetCategory", store.AssetCategory, "Name", store.Name) == null
                    && GetPmProgram(uow, store) != null);
            ImportSection("Response Time", _dataStore.ServiceLevelResponseTimes, ignored.ServiceLevelResponseTimes, CreateResponseTime);
            ImportSection("BOQ", _dataStore.BoqFinancialItems, ignored.BoqFinancialItems, CreateBoqFinancialItem);
            return _dataExchangeResult;
        }

        /// <summary>
        /// Reads the file; a store of another version than this one's is refused.
        /// </summary>
        private bool ReadFromXml(string filePath)
        {
            try
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    _dataStore = (SmpConfigDataStore)new XmlSerializer(typeof(SmpConfigDataStore)).Deserialize(reader);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                _dataExchangeResult.ErrorMessage = "The file could not be read: " + (exception.InnerException ?? exception).Message;
                return false;
            }
            string version = new SmpConfigDataStore().StoreVersion;
            if (_dataStore.StoreVersion != version)
            {
                _dataExchangeResult.ErrorMessage = string.Format(
                    "The file holds SMP configurations of version {0}; only version {1} can be imported.", _dataStore.StoreVersion, version);
                _dataStore = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates one section in its own unit of work. The items create returns false for (they
        /// exist, or cannot be made) are ignored; when the section fails, all of it is.
        /// </summary>
        private void ImportSection<T>(string key, List<T> stores, List<T> ignored, Func<UnitOfWork, T, bool> create)
        {
            var notCreated = new List<T>();
            try
            {
                using (var uow = new UnitOfWork())
                {
                    foreach (T store in stores)
                    {
                        if (!create(uow, store)) notCreated.Add(store);
                    }
                    uow.CommitChanges();
                }
                ignored.AddRange(notCreated);
                _dataExchangeResult.IsSuccessfulResult[key] = true;
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                _dataExchangeResult.ErrorMessage = exception.Message;
                ignored.AddRange(stores);
                _dataExchangeResult.IsSuccessfulResult[key] = false;
            }
        }

        /// <summary>
        /// Finds an object of the session (its new ones included) whose properties equal the values,
        /// given as name, value pairs.
        /// </summary>
        private static T Find<T>(UnitOfWork uow, params object[] namesAndValues)
        {
            var operands = new List<CriteriaOperator>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                string name = (string)namesAndValues[i];
                object value = namesAndValues[i + 1];
                operands.Add(value == null ? (CriteriaOperator)new NullOperator(name) : new BinaryOperator(name, value));
            }
            return uow.FindObject<T>(PersistentCriteriaEvaluationBehavior.InTransaction, CriteriaOperator.And(operands));
        }

        private static Checklist FindChecklist(UnitOfWork uow, string assetCategory, string name)
        {
            return Find<Checklist>(uow, "AssetCategory", assetCategory, "Name", name);
        }

        /// <summary>
        /// The defect item of the category's checklist that the store names, or null.
        /// </summary>
        private static ChecklistDefectItem FindDefectItem(UnitOfWork uow, string assetCategory, ChecklistDefectItemStore store)
        {
            Checklist checklist = FindChecklist(uow, assetCategory, store.ChecklistName);
            if (checklist == null) return null;
            return checklist.DefectGroups.Cast<DefectGroup>().SelectMany(group => group.DefectItems.Cast<ChecklistDefectItem>())
                .FirstOrDefault(item => item.Name == store.Name);
        }

        /// <summary>
        /// The work activity of the store's category and name, created with its actions and
        /// resources when the database does not hold it.
        /// </summary>
        private static WorkActivity GetWorkActivity(UnitOfWork uow, WorkActivityStore store)
        {
            var activity = Find<WorkActivity>(uow, "AssetCategory", store.AssetCategory, "WorkActivityName", store.WorkActivityName);
            if (activity != null) return activity;
            activity = new WorkActivity(uow)
            {
                AnnualLOE = store.AnnualLOE,
                AssetCategory = store.AssetCategory,
                AverageDailyProduction = store.AverageDailyProduction,
                CostCode = store.CostCode,
                CrewDays = store.CrewDays,
                DataGroup = store.DataGroup,
                GeneralLedger = store.GeneralLedger,
                InventoryQuantity = store.InventoryQuantity,
                MeasurementUnit = store.MeasurementUnit,
                StandardUnitRate = store.StandardUnitRate,
                WorkActivityName = store.WorkActivityName
            };
            foreach (WorkActivityActionsStore actionsStore in store.WorkActivityActionsStores ?? new WorkActivityActionsStore[0])
            {
                WorkActivityActionStore actionStore = actionsStore.Action;
                var action = Find<WorkActivityAction>(uow, "AssetCategory", actionStore.AssetCategory, "Type", actionStore.Type,
                    "Code", actionStore.Code, "Name", actionStore.Name) ?? new WorkActivityAction(uow)
                {
                    AssetCategory = actionStore.AssetCategory,
                    Code = actionStore.Code,
                    Description = actionStore.Description,
                    Name = actionStore.Name,
                    Type = actionStore.Type
                };
                activity.Actions.Add(new WorkActivitiesActions(uow) { Action = action, Index = actionsStore.ActionIndex });
            }
            foreach (WorkActivityResourceItemStore resourceStore in store.WorkActivityResourceItemStores ?? new WorkActivityResourceItemStore[0])
            {
                var resource = Find<WorkActivityResourceItem>(uow, "AssetCategory", resourceStore.AssetCategory, "Type", resourceStore.Type,
                    "Code", resourceStore.Code, "Name", resourceStore.Name) ?? new WorkActivityResourceItem(uow)
                {
                    AssetCategory = resourceStore.AssetCategory,
                    Code = resourceStore.Code,
                    Invisible = resourceStore.Invisible,
                    MeasurementUnit = resourceStore.MeasurementUnit,
                    Name = resourceStore.Name,
                    Quantity = resourceStore.Quantity,
                    SetInvisibleDate = resourceStore.SetInvisibleDate,
                    Type = resourceStore.Type,
                    UnitRate = resourceStore.UnitRate
                };
                activity.ResourcesItems.Add(resource);
            }
            return activity;
        }

        /// <summary>
        /// The checklist of the store's category and name, created with its defect groups and items
        /// (and their work activities) when the database does not hold it.
        /// </summary>
        private static Checklist GetChecklist(UnitOfWork uow, ChecklistStore store)
        {
            Checklist checklist = FindChecklist(uow, store.AssetCategory, store.Name);
            if (checklist != null) return checklist;
            checklist = new Checklist(uow, store.Name) { AssetCategory = store.AssetCategory, IsDefault = store.IsDefault };
            foreach (DefectGroupStore groupStore in store.DefectGroupStores ?? new DefectGroupStore[0])
            {
                var group = new DefectGroup(uow) { Name = groupStore.Name };
                checklist.DefectGroups.Add(group);
                foreach (ChecklistDefectItemStore itemStore in groupStore.DefectItemStores ?? new ChecklistDefectItemStore[0])
                {
                    var item = new ChecklistDefectItem(uow) { Name = itemStore.Name };
                    group.DefectItems.Add(item);
                    foreach (WorkActivityStore activityStore in itemStore.PlanningWorkActivites ?? new WorkActivityStore[0])
                        item.PlanningWorkActivites.Add(GetWorkActivity(uow, activityStore));
                    foreach (WorkActivityStore activityStore in itemStore.ActualWorkActivites ?? new WorkActivityStore[0])
                        item.ActualWorkActivites.Add(GetWorkActivity(uow, activityStore));
                }
            }
            return checklist;
        }

        /// <summary>
        /// The work ticket template of the store's category and name, created with its checklist,
        /// types and work items when the database does not hold it.
        /// </summary>
        private static WorkTicketTemplate GetWorkTicketTemplate(UnitOfWork uow, WorkTicketTemplateStore store)
        {
            var template = Find<WorkTicketTemplate>(uow, "AssetCategory", store.AssetCategory, "TemplateName", store.TemplateName);
            if (template != null) return template;
            template = new WorkTicketTemplate(uow)
            {
                AssetCategory = store.AssetCategory,
                Description = store.Description,
                TemplateName = store.TemplateName,
                WorkDetails = store.WorkDetails
            };
            if (store.ChecklistStore != null) template.Checklist = GetChecklist(uow, store.ChecklistStore);
            foreach (WorkTicketTemplateTypeStore typeStore in store.TemplateTypeStores ?? new WorkTicketTemplateTypeStore[0])
            {
                template.TemplateTypes.Add(new WorkTicketTemplateType(uow) { TemplateType = typeStore.TemplateType });
            }
            foreach (WorkItemTemplateStore itemStore in store.WorkItemTemplateStores ?? new WorkItemTemplateStore[0])
            {
                var item = new WorkItemTemplate(uow) { EstimatedQuantity = itemStore.EstimatedQuantity };
                if (itemStore.WorkActivityStore != null) item.WorkActivity = GetWorkActivity(uow, itemStore.WorkActivityStore);
                if (itemStore.ChecklistDefectItemStore != null)
                    item.ChecklistDefectItem = FindDefectItem(uow, store.AssetCategory, itemStore.ChecklistDefectItemStore);
                template.WorkItemTemplates.Add(item);
            }
            return template;
        }

        /// <summary>
        /// The PM program of the store's category and name, created with its work activities,
        /// template and the program it depends on when the database does not hold it.
        /// </summary>
        private static PreventativeMaintenanceProgram GetPmProgram(UnitOfWork uow, PreventativeMaintenanceProgramStore store)
        {
            var program = Find<PreventativeMaintenanceProgram>(uow, "AssetCategory", store.AssetCategory, "Name", store.Name);
            if (program != null) return program;
            program = new PreventativeMaintenanceProgram(uow)
            {
                AssetCategory = store.AssetCategory,
                Code = store.Code,
                DaysInterval = store.DaysInterval,
                Description = store.Description,
                EstimateQuantity = store.EstimateQuantity,
                GroupType = store.GroupType,
                MeterInterval = store.MeterInterval,
                Name = store.Name,
                PMType = store.PMType
            };
            if (store.DefaultWorkActivity != null) program.DefaultWorkActivity = GetWorkActivity(uow, store.DefaultWorkActivity);
            if (store.SafetyCheckWorkActivity != null) program.SafetyCheckWorkActivity = GetWorkActivity(uow, store.SafetyCheckWorkActivity);
            if (store.WorkTicketTemplate != null) program.Template = GetWorkTicketTemplate(uow, store.WorkTicketTemplate);
            if (store.DependedPmProgram != null) program.DependedPmProgram = GetPmProgram(uow, store.DependedPmProgram);
            return program;
        }

        /// <summary>
        /// Creates the response time unless one of its category, defect item, hierarchy and priority
        /// factor exists or its defect item is not in the category's checklists; the priority factor
        /// joins the work items' list of priority factors.
        /// </summary>
        private bool CreateResponseTime(UnitOfWork uow, ServiceLevelResponseTimeStore store)
        {
            ChecklistDefectItem defectItem = null;
            if (store.DefectItem != null)
            {
                defectItem = FindDefectItem(uow, store.AssetCategory, store.DefectItem);
                if (defectItem == null) return false;
            }
            if (Find<ServiceLevelResponseTime>(uow, "AssetCategory", store.AssetCategory, "DefectItem", defectItem,
                "Hierarchy", store.Hierarchy, "LocalPriorityFactor", store.LocalPriorityFactor) != null)
            {
                return false;
            }
            new ServiceLevelResponseTime(uow)
            {
                AssetCategory = store.AssetCategory,
                Days = store.Days,
                DefectItem = defectItem,
                Hierarchy = store.Hierarchy,
                Hours = store.Hours,
                LocalPriorityFactor = store.LocalPriorityFactor
            };
            if (!string.IsNullOrEmpty(store.LocalPriorityFactor))
            {
                _comboboxItemHelper.AddItem("WorkItem", "localPriorityFactorMDCB", store.LocalPriorityFactor);
            }
            return true;
        }

        /// <summary>
        /// Creates the BOQ financial item unless one of its type and code exists.
        /// </summary>
        private static bool CreateBoqFinancialItem(UnitOfWork uow, BOQFinancialItemStore store)
        {
            if (Find<BOQFinancialItem>(uow, "Type", store.Type, "Code", store.Code) != null) return false;
            new BOQFinancialItem(uow)
            {
                Code = store.Code,
                Description = store.Description,
                Invisible = store.Invisible,
                MeasurementUnit = store.MeasurementUnit,
                Type = store.Type,
                UnitRate = store.UnitRate
            };
            return true;
        }

        #endregion
    }
}
