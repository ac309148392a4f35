/*
 * Editor control for choosing a single asset, showing no text box but a Select and a Delete
 * button. Select opens the advanced search form built from the injected services and takes the
 * first asset assigned there, raising AssetSelected. Delete clears the choice and raises
 * AssetRemoved. AssignAsset sets a choice from code without events. The services must be set
 * before use, and neither button responds until the register service is set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Components.TreeView;

namespace MyData.Core.SelectAssetEditButton
{
    public class SelectAssetButtonEdit : ButtonEdit
    {
        /// <summary>
        /// Signals carry the asset category and unique ID; after a search that assigns no assets
        /// the values are null and -1.
        /// </summary>
        public delegate void AssetSelectedHandler(string assetCategory, int uniqueID);
        public delegate void AssetRemovedHandler();

        public event AssetSelectedHandler AssetSelected;
        public event AssetRemovedHandler AssetRemoved;

        private IContainer components;

        private string assetCategory;
        /// <summary>
        /// -1 marks that no asset is chosen; Delete and an empty search result both restore it.
        /// </summary>
        private int uniqueID = -1;

        public SelectAssetButtonEdit()
        {
            InitializeComponent();

            // The Close kind stands for Select and Right for Delete; the click handler dispatches
            // on these kinds, so changing one means changing both places.
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Close, "Select"));
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Right, "Delete"));

            Properties.ButtonClick += properties_ButtonClick;
            Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        }

        private IAssetRegisterService _assetRegisterService;
        public IAssetRegisterService AssetRegisterService
        {
            private get { return _assetRegisterService; }
            set { _assetRegisterService = value; }
        }

        private IAssetSearchService _assetSearchService;
        public IAssetSearchService AssetSearchService
        {
            private get { return _assetSearchService; }
            set { _assetSearchService = value; }
        }

        private IGisProductLocator _gisProductLocator;
        public IGisProductLocator GisProductLocator
        {
            private get { return _gisProductLocator; }
            set { _gisProductLocator = value; }
        }

        private void properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Clicks do nothing until AssetRegisterService has been set.
            if (AssetRegisterService == null || AssetRegisterService == null)
            {
                return;
            }

            if (e.Button.Kind == ButtonPredefines.Close)
            {
                using (SearchBaseForm searchForm =
                        new AdvancedSearchFormPresenter(_assetRegisterService, _gisProductLocator, _assetSearchService, null, null)
                           .CreateSearchForm(null,true,false))
                {
                    // The handler is attached to this form only, and the form is disposed when the
                    // using block ends.
                    searchForm.AssetsAssigned +=
                        AssignedAssetsUserControl_AssetsAssigned;

                    searchForm.ShowDialog(this);
                    searchForm.Close();
                }
            }

            else if (e.Button.Kind == ButtonPredefines.Right)
            {
                assetCategory = null;
                uniqueID = -1;

                if (AssetRemoved != null)
                {
                    AssetRemoved();
                }
            }
        }

        void AssignedAssetsUserControl_AssetsAssigned(IEnumerable<AssignedSearchAsset> assets, bool isArchiveDate)
        {
            // Only the first assigned asset is used; the displayed text is left as it is, and
            // AssetSelected fires even when the selection is cleared.
            var assetsArray = assets as AssignedSearchAsset[] ?? assets.ToArray();
            if (assetsArray != null && assetsArray.Length > 0)
            {
                assetCategory = assetsArray[0].AssetCategoryIdentifier;
                uniqueID = assetsArray[0].AssetUniqueID;
            }
            else
            {
                assetCategory = null;
                uniqueID = -1;
            }

            if (AssetSelected != null)
            {
                AssetSelected(assetCategory, uniqueID);
            }
        }

        /// <summary>
        /// Sets the selection and the displayed text directly without raising AssetSelected.
        /// </summary>
        public void AssignAsset(string assetCategory, int uniqueID, string assetID)
        {
            this.assetCategory = assetCategory;
            this.uniqueID = uniqueID;
            EditValue = assetID;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
