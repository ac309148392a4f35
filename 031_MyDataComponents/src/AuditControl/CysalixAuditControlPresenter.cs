/*
 * Gathers what an audit control needs for one asset. The constructor rejects null metadata or a
 * null asset row with an ArgumentException, then builds an AuditViewModel over that row and the
 * given user name. The metadata and view model are set once and exposed through read-only
 * properties, so every caller gets the same view model instance.
 */
using System;
using Cysalix.Controls.AuditControl;
using System.Data;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
namespace MyData.Components.AuditControl
{
    public class CysalixAuditControlPresenter : ICysalixAuditControlPresenter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(CysalixAuditControlPresenter));

        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly IAuditViewModel _viewModel;


        public CysalixAuditControlPresenter(IAssetCategoryMetadata assetCategoryMetadata, DataRow currentAssetRow, string currentUser)
        {
            if (assetCategoryMetadata == null)
            {
                throw new ArgumentException("Asset category meta Data can not be null", "assetCategoryMetadata");
            }
            if (currentAssetRow == null)
            {
                throw new ArgumentException("Asset Row to Audit can not be null", "currentAssetRow");
            }
     
            _assetCategoryMetadata = assetCategoryMetadata;

            // The view model keeps this row and writes each audit field edit into it, so the
            // caller's row changes as the control is edited.
            _viewModel = new AuditViewModel(currentAssetRow, currentUser);
            
        }

        #region ICysalixAuditControlPresenter Members
        public IAuditViewModel AuditViewModel
        {
            get { return _viewModel; }
        }
 

        public IAssetCategoryMetadata AssetCategoryMetadata
        {
            get { return _assetCategoryMetadata; }
        }
        #endregion
    }
}
