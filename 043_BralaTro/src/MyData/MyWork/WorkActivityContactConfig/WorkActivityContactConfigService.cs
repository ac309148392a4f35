/*
 * Moves work activity contact configurations between XPO entities and view models, each call in
 * its own UnitOfWork disposed at the end. Reading copies stored rows into view models. Saving
 * checks the input, finds or creates the stored config, deletes its old rows, adds one row per
 * view model row and commits once. Errors are logged, then thrown.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using MyData.Components.Contact.Contractor.ViewModel;
using MyData.Components.Contact.XPO.TradeComboBoxItems;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.ViewModel;
using DevExpress.Data.Filtering;
using log4net;
using WorkActivity = MyData.MyWork.ViewModel.WorkActivity;


namespace MyData.MyWork.WorkActivityContactConfig
{
    using WorkActivityContactConfig = MyData.MyWork.ViewModel.WorkActivityContactConfig;
    using WorkActivityContactConfigItem = MyData.MyWork.ViewModel.WorkActivityContactConfigItem;

    public class WorkActivityContactConfigService : IWorkActivityContactConfigService
    {
        /// <summary>
        /// Each message is used both as the log entry and as the exception text;
        /// WorkActivityNotFound puts the ID in {0}, so 42 gives "WorkActivity with Id : 42 not
        /// found.".
        /// </summary>
        public static string ConfigurationObjectNull = "Configuration object is null.";
        public static string ConfigurationObjectWithInvalidWorkActivity = "Configuration does not have a valid WorkActivity.";
        public static string WorkActivityNotFound = "WorkActivity with Id : {0} not found.";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(WorkActivityContactConfigService));

        /// <summary>
        /// Never returns null: when nothing is stored for the ID, WorkActivity and the item list
        /// stay null. Only the activity ID is copied, and the rows are rebuilt as view models, so
        /// they stay usable after the unit of work is disposed.
        /// </summary>
        public WorkActivityContactConfig GetAllConfigsByWorkActivity(int workActivityId)
        {
            using (var uow = new UnitOfWork())
            {
                var config = new WorkActivityContactConfig();
                var wac =
                    uow.FindObject<Entity.XPO.WorkActivityContactConfig>(CriteriaOperator.Parse("WorkActivity.ID=?", workActivityId));
                if (wac != null)
                {
                    config.WorkActivity = new WorkActivity { ID = wac.WorkActivity.ID };
                    config.WorkActivityContactConfigItems = new List<WorkActivityContactConfigItem>();
                    foreach (Entity.XPO.WorkActivityContactConfigItem wacItem in wac.WorkActivityContactConfigItems)
                    {
                        // A row with no stored service type gets an empty view model, so
                        // ServiceType is never null in the result.
                        var configItem = new WorkActivityContactConfigItem
                        {
                            WorkActivityContactConfig = config,
                            ServiceType = wacItem.ServiceType == null ? new ServiceTypeItemViewModel() : new ServiceTypeItemViewModel
                            {
                                TypeId = wacItem.ServiceType.uniqueID,
                                TradeType = wacItem.ServiceType.TradeServiceType
                            },
                            PoliceCheck = wacItem.PoliceCheck,
                            PoliceCheckHierarchy = wacItem.PoliceCheckHierarchy,
                            InsuranceCheck = wacItem.InsuranceCheck,
                            InsuranceCheckHierarchy = wacItem.InsuranceCheckHierarchy,
                            MinimumRating = wacItem.MinimumRating
                        };
                        config.WorkActivityContactConfigItems.Add(configItem);
                    }
                }
                return config;
            }
        }

        /// <summary>
        /// Returns true whenever it returns, and every failure arrives as an exception. The item
        /// list must not be null, because the loop enumerates it.
        /// </summary>
        public bool SaveConfiguration(WorkActivityContactConfig configuration)
        {
            if (configuration == null)
            {
                Logger.Error(ConfigurationObjectNull);    
                throw new ArgumentException(ConfigurationObjectNull, "configuration");
            }
            
            // An ID of 0 counts as missing, the same as a null WorkActivity.
            if (configuration.WorkActivity == null || configuration.WorkActivity.ID == 0)
            {
                Logger.Error(ConfigurationObjectWithInvalidWorkActivity);
                throw new Exception(ConfigurationObjectWithInvalidWorkActivity);
            }

            using (var uow = new UnitOfWork())
            {
                var workActivity =
                    uow.FindObject<Entity.XPO.WorkActivity>(CriteriaOperator.Parse("ID=?",
                        configuration.WorkActivity.ID));
                if (workActivity == null)
                {
                    Logger.Error(string.Format(WorkActivityNotFound, configuration.WorkActivity.ID));
                    throw new Exception(string.Format(WorkActivityNotFound, configuration.WorkActivity.ID));
                }

                var workActivityContactConfig =
                    uow.FindObject<Entity.XPO.WorkActivityContactConfig>(CriteriaOperator.Parse(
                        "WorkActivity.ID=?", configuration.WorkActivity.ID));
                
                // Old rows are deleted instead of matched, so a save replaces every row, and an
                // empty item list removes them all.
                if(workActivityContactConfig == null)
                    workActivityContactConfig = new Entity.XPO.WorkActivityContactConfig(uow) { WorkActivity = workActivity };
                else
                    uow.Delete(workActivityContactConfig.WorkActivityContactConfigItems);
                    
                foreach (var configItem in configuration.WorkActivityContactConfigItems)
                {
                    // The service type is matched on uniqueID against the row's ItemID; when
                    // nothing matches, a null ServiceType is stored instead of failing.
                    var item = new Entity.XPO.WorkActivityContactConfigItem(uow)
                    {
                        WorkActivityContactConfig = workActivityContactConfig,
                        ServiceType = uow.FindObject<TradeServiceTypeItem>(CriteriaOperator.Parse("uniqueID=?", configItem.ServiceType.ItemID)), 
                        PoliceCheck = configItem.PoliceCheck,
                        PoliceCheckHierarchy = configItem.PoliceCheckHierarchy,
                        InsuranceCheck = configItem.InsuranceCheck,
                        InsuranceCheckHierarchy = configItem.InsuranceCheckHierarchy,
                        MinimumRating = configItem.MinimumRating
                    };

                    workActivityContactConfig.WorkActivityContactConfigItems.Add(item);
                }
                // Deletions and new rows are committed together; if anything earlier throws, the
                // unit of work is disposed uncommitted and nothing changes.
                uow.CommitChanges();
            }

            return true;
        }

        /// <summary>
        /// Finds the activity by its WorkActivityID property, not ID, and returns its
        /// StandardUnitRate, or null when nothing matches.
        /// </summary>
        public double? GetWorkActivityRate(int workActivityId)
        {
            using (var uow = new UnitOfWork())
            {
                var workActivity =
                    uow.FindObject<Entity.XPO.WorkActivity>(CriteriaOperator.Parse("WorkActivityID=?", workActivityId));
                if (workActivity != null)
                {
                    return workActivity.StandardUnitRate;
                }
            }
            return null;
        }
    }
}
