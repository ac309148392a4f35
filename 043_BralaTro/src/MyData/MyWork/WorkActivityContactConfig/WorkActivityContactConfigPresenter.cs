/*
 * Prepares the service-type rows (police check, insurance check, minimum rating) of one work
 * activity for editing, then sends edits to a config service. Load methods fill the public data
 * sources: categories and service types come from the injected services, activities of one
 * category come straight from XPO, and the rows of one activity come from the config service. Add
 * and Remove change only the in-memory list. SaveConfigurations copies the rows into a new config
 * for the service.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Contact.Contractor;
using MyData.Components.Contact.Contractor.ViewModel;
using MyData.Components.Services;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.ViewModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using WorkActivity = MyData.MyWork.Entity.XPO.WorkActivity;
using WorkActivityContactConfigItem = MyData.MyWork.ViewModel.WorkActivityContactConfigItem;

namespace MyData.MyWork.WorkActivityContactConfig
{
    using WorkActivityContactConfig = MyData.MyWork.ViewModel.WorkActivityContactConfig;

    public class WorkActivityContactConfigPresenter
    {
        private readonly IWorkActivityContactConfigService _configService;
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IContractorService _contractorService;

        /// <summary>
        /// Each data source stays null until its Load method assigns a new list, so calling a
        /// method that reads it first throws NullReferenceException.
        /// </summary>
        public List<ViewModel.WorkActivity> WorkActivityDataSource { get; set; }
        public BindingList<WorkActivityContactConfigItem> WorkActivityContactConfigDataSource { get; set; }
        public List<IAssetCategoryMetadata> AssetCategoryDataSource { get; set; }
        public List<ServiceTypeItemViewModel> ServiceTypeDataSource { get; set; }
        public System.Collections.IEnumerable HierarchyDataSource { get; set; }

        /// <summary>
        /// Stores the services without checking them; a null service fails only when its method is
        /// first used.
        /// </summary>
        public WorkActivityContactConfigPresenter(
            IAssetRegisterService assetRegisterService, 
            IWorkActivityContactConfigService configService, 
            IContractorService contractorService)
        {
            _assetRegisterService = assetRegisterService;
            _configService = configService;
            _contractorService = contractorService;
        }

        /// <summary>
        /// Builds a fresh config from the current rows instead of passing the bound rows on. If no
        /// activity has the given name, Find returns null and the config has no WorkActivity, which
        /// WorkActivityContactConfigService.SaveConfiguration rejects with an exception.
        /// </summary>
        public void SaveConfigurations(string workActivityName)
        {
            var workActivity = WorkActivityDataSource.Find(wd => wd.WorkActivityName == workActivityName);
            var config = new WorkActivityContactConfig { WorkActivity = workActivity};
            config.WorkActivityContactConfigItems = new List<WorkActivityContactConfigItem>();
            foreach (WorkActivityContactConfigItem item in WorkActivityContactConfigDataSource)
            {
                // Check flags are recomputed from the hierarchy text and the row's own flags are
                // ignored: null or "" gives false, and any non-empty text gives true.
                var configItem = new WorkActivityContactConfigItem
                {
                    WorkActivityContactConfig = config,
                    ServiceType = item.ServiceType,
                    PoliceCheck = !string.IsNullOrEmpty(item.PoliceCheckHierarchy),
                    PoliceCheckHierarchy = item.PoliceCheckHierarchy,
                    InsuranceCheck = !string.IsNullOrEmpty(item.InsuranceCheckHierarchy),
                    InsuranceCheckHierarchy = item.InsuranceCheckHierarchy,
                    MinimumRating = item.MinimumRating
                };
                config.WorkActivityContactConfigItems.Add(configItem);
            }

            _configService.SaveConfiguration(config);
        }

        /// <summary>
        /// Replaces the activity list with the activities whose AssetCategory equals the argument,
        /// sorted by name ascending, and copies only ID and name. When two activities share a name,
        /// later lookups by name find the first in this order.
        /// </summary>
        public void LoadWorkActivities(string assetCategory)
        {
            WorkActivityDataSource = new List<ViewModel.WorkActivity>();
            var criteria = CriteriaOperator.Parse("AssetCategory = ?", assetCategory);
            var sorting = new SortProperty("WorkActivityName", DevExpress.Xpo.DB.SortingDirection.Ascending);
            var uow = new UnitOfWork();
            var collection = new XPCollection<Entity.XPO.WorkActivity>(uow, criteria, sorting);
            foreach (WorkActivity item in collection)
            {
                var workActivity = new ViewModel.WorkActivity {ID = item.ID, WorkActivityName = item.WorkActivityName};
                WorkActivityDataSource.Add(workActivity);
            }
        }

        /// <summary>
        /// Builds a new list on each call, so calling it again replaces the list rather than
        /// appending to it.
        /// </summary>
        public void LoadAssetCategories()
        {
            AssetCategoryDataSource = new List<IAssetCategoryMetadata>();
            foreach (IAssetCategoryMetadata assetCategory in _assetRegisterService.GetAllAssetCategories())
            {
                AssetCategoryDataSource.Add(assetCategory);
            }
        }

        /// <summary>
        /// Rebuilds the service type list that AddWorkActivityContactConfig searches by ItemValue.
        /// </summary>
        public void LoadServiceTypes()
        {
            ServiceTypeDataSource = new List<ServiceTypeItemViewModel>();
            foreach (var serviceTypeItemViewModel in _contractorService.GetServiceTypeItems())
            {
                ServiceTypeDataSource.Add(serviceTypeItemViewModel);
            }
        }
        
        /// <summary>
        /// An unknown activity name throws NullReferenceException at .ID. The row list is always
        /// recreated, so when the service returns no items the list ends up empty.
        /// </summary>
        public void LoadWorkActivityContactConfig(string workActivity)
        {
            var workActivityId = WorkActivityDataSource.Find(wd => wd.WorkActivityName == workActivity).ID;
            WorkActivityContactConfigDataSource = new BindingList<WorkActivityContactConfigItem>();
            var configuration = _configService.GetAllConfigsByWorkActivity(workActivityId);
            
            if (configuration != null && configuration.WorkActivityContactConfigItems != null)
            {
                foreach (WorkActivityContactConfigItem item in configuration.WorkActivityContactConfigItems)
                {
                    WorkActivityContactConfigDataSource.Add(item);
                }
            }
        }

        /// <summary>
        /// Appends one unsaved row with both checks off and empty hierarchies. An unknown service
        /// type name leaves ServiceType null, and nothing is stored until SaveConfigurations.
        /// </summary>
        public void AddWorkActivityContactConfig(string workActivityName, string serviceTypeName)
        {
            var workActivity = WorkActivityDataSource.Find(wd => wd.WorkActivityName == workActivityName);
            var serviceType = ServiceTypeDataSource.Find(st => st.ItemValue == serviceTypeName);
            var config = new WorkActivityContactConfig
            {
                WorkActivity = workActivity
            };

            var configItem = new WorkActivityContactConfigItem
            {
                WorkActivityContactConfig = config,
                ServiceType = serviceType,
                PoliceCheck = false,
                PoliceCheckHierarchy = "",
                InsuranceCheck = false,
                InsuranceCheckHierarchy = "",
                MinimumRating = null
            };
            WorkActivityContactConfigDataSource.Add(configItem);
            
        }

        /// <summary>
        /// id is a position in the row list, not a database ID: 0 removes the first row, and a
        /// position outside the list makes the indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveWorkActivityContactConfig(int id)
        {
            var configItem = WorkActivityContactConfigDataSource[id];
            WorkActivityContactConfigDataSource.Remove(configItem);
        }
    }
}
