/*
 * Supplies a Windows Forms summary control for a fleet asset record and passes refresh requests on
 * to it. The constructor only stores the injected services. CreateControl disposes any control it
 * built earlier and builds a new AssetParentFormFleetUserControl from four of the services and the
 * navigation tab, so the presenter keeps only the newest instance. RefreshData first checks the
 * category against the metadata table name and then forwards to that instance, so a call made
 * before CreateControl does nothing beyond the check.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.Component;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Controls;
using MyData.Controls.InjectionControls;
using System;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.FleetAndPlantManagement.Controls
{
    public class AssetRecordViewSummaryPresenter : IPrivateInjectionControlPresenter   
    {
         private readonly IAssetRegisterService assetRegisterService;
         private readonly IAssetSearchService assetSearchService;
         private readonly IGisProductLocator gisProductLocator;
         private readonly IAssetCategoryMetadata metaData;
        private readonly IDatabaseService _databaseService;
        private readonly IVariableManagerService _variableManagerService;
        private AssetParentFormFleetUserControl userControl;

         public AssetRecordViewSummaryPresenter(
             IAssetRegisterService assetRegisterService,
             IAssetSearchService assetSearchService, 
             IGisProductLocator gisProductLocator,
             IAssetCategoryMetadata metaData,
             IDatabaseService databaseService,
             IVariableManagerService variableManagerService)
        {
            this.assetRegisterService = assetRegisterService;
            this.assetSearchService = assetSearchService;
            this.gisProductLocator = gisProductLocator;
            this.metaData = metaData;
            _databaseService = databaseService;
            _variableManagerService = variableManagerService;
        }

        public string ParentContainerIdentifier
        {
            // The same fixed identifier is returned on every call, whatever tab or record is
            // shown.
            get { return "summaryContainer"; }
        }

        public Control CreateControl(INavigationTab navigationTab)
        {
            // Only one control is live per presenter: a control returned by an earlier call is
            // disposed here, so it can no longer be used once CreateControl runs again.
            if (userControl != null)
            {
                userControl.Dispose();
            }
            userControl =  new AssetParentFormFleetUserControl(assetRegisterService,assetSearchService, gisProductLocator, navigationTab, _databaseService);
            return userControl;
        }

        public void RefreshData(string assetCategory, int internalId)
        {
            // The category must match the metadata table name exactly (ordinal string equality);
            // any other value, including null, throws ArgumentException before the control is
            // touched.
            if (metaData.DataMetadata.TableName != assetCategory)
            {
                throw new ArgumentException("Asset category should be Fleet", "assetCategory");
            }

            // When CreateControl has not run yet, the refresh is skipped without error.
            if (userControl != null)
            {
                userControl.RefreshData(assetCategory,internalId);
            }
        }


        public Dictionary<string, int> CheckNoofItemsinCollections(string assetCategory, int internalId)
        {
            // Always returns null whatever the arguments, so callers must handle a null dictionary
            // rather than an empty one.
            return null;
        }
    }
}
