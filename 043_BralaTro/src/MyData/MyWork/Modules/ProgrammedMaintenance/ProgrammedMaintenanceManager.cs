using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.ProgrammedMaintenance
{
    /// <summary>
    /// The programmed maintenance of the start page: one tab page an asset category, listing the
    /// category's maintenance programs (as ProgrammedMaintenanceConfigForm keeps them, filed under
    /// the category's table name) and, for the chosen program, the assets it has been carried out
    /// on (its trackers).
    /// </summary>
    public class ProgrammedMaintenanceManager
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IDatabaseService _databaseService;
        private readonly Dictionary<IAssetCategoryMetadata, XtraTabPage> _assetTabPageMappings =
            new Dictionary<IAssetCategoryMetadata, XtraTabPage>();
        private readonly List<CategoryPage> _pages = new List<CategoryPage>();

        public ProgrammedMaintenanceManager(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            if (assetRegisterService == null) throw new ArgumentNullException("assetRegisterService");
            _assetRegisterService = assetRegisterService;
            _databaseService = databaseService;

            foreach (var category in assetRegisterService.GetAllAssetCategories())
            {
                var page = new CategoryPage(category);
                _pages.Add(page);
                _assetTabPageMappings[category] = page.TabPage;
            }
        }

        public IDatabaseService DatabaseService
        {
            get { return _databaseService; }
        }

        /// <summary>
        /// The tab page of each asset category the asset register had when the manager was made.
        /// </summary>
        public Dictionary<IAssetCategoryMetadata, XtraTabPage> AssetTabPageMappings
        {
            get { return _assetTabPageMappings; }
        }

        /// <summary>
        /// Reads every category's programs again (after the configuration form saved).
        /// </summary>
        public void RefreshPrograms()
        {
            foreach (var page in _pages)
            {
                page.Reload();
            }
        }

        /// <summary>The maintenance programs of an asset category (by its table name).</summary>
        public static IList<MaintenanceProgram> GetPrograms(Session session, string assetCategory)
        {
            return new XPCollection<MaintenanceProgram>(session, CriteriaOperator.Parse("AssetCategory = ?", assetCategory))
                .Cast<MaintenanceProgram>()
                .OrderBy(p => p.Name)
                .ToList();
        }

        /// <summary>The assets a program has been carried out on.</summary>
        public static IList<MaintenanceProgramTracker> GetTrackers(Session session, MaintenanceProgram program)
        {
            if (program == null) return new List<MaintenanceProgramTracker>();
            return new XPCollection<MaintenanceProgramTracker>(session)
                .Cast<MaintenanceProgramTracker>()
                .Where(t => ReferenceEquals(t.Program, program))
                .OrderBy(t => t.AssetUniqueID)
                .ToList();
        }

        /// <summary>
        /// One category's tab: its programs above, the focused program's assets below.
        /// </summary>
        private class CategoryPage
        {
            private readonly IAssetCategoryMetadata _category;
            private readonly GridView _programsView;
            private readonly GridView _trackersView;
            private UnitOfWork _unitOfWork;

            internal CategoryPage(IAssetCategoryMetadata category)
            {
                _category = category;
                TabPage = new XtraTabPage { Text = category.ToString(), Name = category.Identifier + "TabPage" };

                var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "programsSplitContainer" };
                TabPage.Controls.Add(split);

                _programsView = ListGridHelper.AddGrid(split.Panel1, "programs", false, 0,
                    "Name", "Description", "ProgramMode", "FilterString", "WorkActivity.WorkActivityName");
                _trackersView = ListGridHelper.AddGrid(split.Panel2, "trackers", false, 0,
                    "AssetUniqueID", "ProgramName", "ProgramDescription");
                ListGridHelper.AddButtons(split.Panel1, ListGridHelper.Button("Refresh", delegate { Reload(); }));
                _programsView.FocusedRowChanged += delegate { ShowTrackers(); };

                Reload();
            }

            internal XtraTabPage TabPage { get; private set; }

            internal void Reload()
            {
                if (_unitOfWork != null) _unitOfWork.Dispose();
                _unitOfWork = new UnitOfWork();
                _programsView.GridControl.DataSource = GetPrograms(_unitOfWork, _category.DataMetadata.TableName);
                ShowTrackers();
            }

            private void ShowTrackers()
            {
                var program = _programsView.GetFocusedRow() as MaintenanceProgram;
                _trackersView.GridControl.DataSource = GetTrackers(_unitOfWork, program);
            }
        }
    }
}
