/*
 * Injection-control presenter that shows aggregate views for one asset and counts the open work
 * tied to it. CreateControl must run before RefreshData has any effect, because RefreshData only
 * forwards to the control built there. CheckNoofItemsinCollections works on its own and queries
 * the database directly. The injected services are held only to pass into each new list control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using MyData.Components.Services;
using MyData.Controls;
using MyData.Controls.InjectionControls;
using Cysalix.Data.Database;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;
using System.Linq;


namespace MyData.MyWork.Modules.AggregateView
{
    public class AssetRecordViewAggregateViewPresenter : IPrivateInjectionControlPresenter
    {               
        private AggregateViewListUserControl userControl;
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetSearchService _assetSearchService;
        private readonly IGisProductLocator _gisProductLocator;
        private readonly IDatabaseService _databaseService;
        private readonly IVariableManagerService _variableManagerService;
       

        public AssetRecordViewAggregateViewPresenter(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator, IDatabaseService IDatabaseService, IVariableManagerService variableManagerService)
        {
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _gisProductLocator = gisProductLocator;
            _databaseService = IDatabaseService;
            _variableManagerService = variableManagerService;
        }

        /// <summary>
        /// Fixed identifier of the container that hosts this control.
        /// </summary>
        public string ParentContainerIdentifier
        {
            get { return "smpContainer"; }
            
        }

        public Control CreateControl(INavigationTab navigationTab)
        {
            // Each call replaces the previous control and disposes the old one first, so a caller
            // must not keep using a control returned earlier.
            if (userControl != null) userControl.Dispose();
            
            userControl = new AggregateViewListUserControl(_assetRegisterService, _assetSearchService, _gisProductLocator, _databaseService, _variableManagerService);       
            
            // Switches the list control into its asset mode before it is handed back.
            userControl.AssetModeEnabled = true;        

            return userControl;
        }


        public void RefreshData(string assetCategory, int internalId)
        {
            // Does nothing until CreateControl has built a control.
            if (userControl != null) userControl.LoadAggregateViews(assetCategory, internalId);    
        }

        /// <summary>
        /// Returns counts keyed "CR" (customer requests not closed), "WO" (work orders not
        /// completed) and "INS" (inspections not closed) for the asset matched by category and
        /// UniqueID. Each count is read inside the using block, so the collections load before the
        /// unit of work is disposed.
        /// </summary>
        public Dictionary<string, int> CheckNoofItemsinCollections(string assetCategory, int internalId)
        {
            var noofItems = new Dictionary<string, int>();
            using (var unit = new UnitOfWork())
            {
                // Assets[...] is a collection condition that matches requests where any linked
                // asset has this category and id.
                var crCriteriaV4 = CriteriaOperator.Parse("Assets[AssetCategory=? AND UniqueID=?] AND IsClosed=?",assetCategory,internalId, false);
                var reportedCrs = new XPCollection<CustomerRequest>(unit, crCriteriaV4);
                noofItems.Add("CR", reportedCrs.Count);

                var woCriteria = CriteriaOperator.Parse("Asset.AssetCategory = ? AND Asset.UniqueID = ? AND IsCompleted=?", assetCategory, internalId, false);
                var workOrders = new XPCollection<WorkOrder>(unit, woCriteria);
                noofItems.Add("WO", workOrders.Count);

                var inspectionCriteria = CriteriaOperator.Parse("Assets[Assets.AssetCategory = ? AND Assets.UniqueID = ?] AND IsClosed=?", assetCategory, internalId, false);
                var inspections = new XPCollection<Inspection>(unit, inspectionCriteria);
                noofItems.Add("INS", inspections.Count);
            }
            return noofItems;
        }
    }
}
