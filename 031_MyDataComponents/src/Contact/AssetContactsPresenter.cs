/*
 * Presents the contacts linked to one asset: UpdateRelationship sets the asset category and id,
 * and every refresh, add or remove reloads the manager's dataset and puts the search result into
 * one BindingSource that views keep across refreshes. Add and delete rights are checked against
 * the asset category.
 */
using System;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.Security;
using MyData.Resource;
using MyData.Util;

namespace MyData.Components.Contact
{
	public class AssetContactsPresenter
	{
		private AssetContactsManager assetContactsManager;
		private AccessControlManager accessManager;
		private BindingSource dataSource;
		private string assetCategory;
		/// <summary>
		/// Until UpdateRelationship runs, the category is null and the id 0, and every search and
		/// permission check uses those.
		/// </summary>
		private int assetUniqueId;

		public BindingSource DataSource
		{
			get { return dataSource; }
		}

		private bool _isViewingDeletedRecord = false;
		public bool IsViewingDeletedRecord
		{
			get { return _isViewingDeletedRecord; }
			set { _isViewingDeletedRecord = value; }
		}

		private IDatabaseService IDatabaseService;

		public AssetContactsPresenter(IDatabaseService objectFactory, IXmlResourceService xmlResourceService)
		{
			IDatabaseService = objectFactory;
			// The as cast leaves accessManager null when the component is missing or of another
			// type, which makes AllowAdd and AllowDelete false.
			accessManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
			dataSource = new BindingSource();
			assetContactsManager = new AssetContactsManager(IDatabaseService, xmlResourceService);
		}

		internal void UpdateRelationship(string assetCategory, int assetUniqueId)
		{
			this.assetCategory = assetCategory;
			this.assetUniqueId = assetUniqueId;
			RefreshDataSource();
		}

		public void RefreshDataSource()
		{
			assetContactsManager.UpdateDataset();
			// Replacing DataSource on the same BindingSource lets bound views see the new rows
			// without rebinding.
			dataSource.DataSource = assetContactsManager.Search(assetCategory, assetUniqueId, String.Empty);
		}

		internal void Add(string contactType, string contactSource, string contactID)
		{
			assetContactsManager.Add(assetCategory, assetUniqueId, contactType, contactSource, contactID);
			// Add and Remove refresh right away so the list shows the change.
			RefreshDataSource();
		}

		public void Remove(string contactType, string contactSource, string contactID)
		{
			assetContactsManager.Remove(assetCategory, assetUniqueId, contactType, contactSource, contactID);
			RefreshDataSource();
		}

		public bool AllowAdd
		{
            get
            {
                return (accessManager != null && accessManager.CurrentUser != null && accessManager.CurrentUser.CheckPermission(assetCategory, AssetCategoryAccessControlDescriptors.ManagementDescriptor.Identifier, AccessRight.Add));
            }
		}

		public bool AllowDelete
		{
            get
            {
                return (accessManager != null && accessManager.CurrentUser != null && accessManager.CurrentUser.CheckPermission(assetCategory, AssetCategoryAccessControlDescriptors.ManagementDescriptor.Identifier, AccessRight.Delete));
            }
		}
	}
}
