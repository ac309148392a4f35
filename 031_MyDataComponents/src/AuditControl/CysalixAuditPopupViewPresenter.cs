/*
 * Entry point for the audit popup. The constructor validates the metadata and row, then creates
 * the control presenter with the current user's name from the access control manager.
 * LoadAuditDialog opens a new popup bound to this presenter modally over the parent window and
 * returns the button the user chose.
 */
using System;
using System.Data;
using Cysalix.Controls.AuditControl;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Security;
using System.Windows.Forms;

namespace MyData.Components.AuditControl
{
    public class CysalixAuditPopupViewPresenter : ICysalixAuditPopupViewPresenter
    {
        private readonly ICysalixAuditControlPresenter _controlPresenter;

        public CysalixAuditPopupViewPresenter(IAssetCategoryMetadata assetCategoryMetadata, DataRow currentAssetRow, IAccessControlManager accessControlManager)
        {
            if (assetCategoryMetadata == null)
            {
                throw new ArgumentException("Asset category meta Data can not be null", "assetCategoryMetadata");
            }
            if (currentAssetRow == null)
            {
                throw new ArgumentException("Asset Row to Audit can not be null", "currentAssetRow");
            }
            
            // The user name passed here is the one AuditViewModel later prefixes to the audit
            // comment.
            _controlPresenter = new CysalixAuditControlPresenter(assetCategoryMetadata, currentAssetRow, accessControlManager.CurrentUser.Username);
            
        }



        public DialogResult LoadAuditDialog(IWin32Window parentForm, OperationType operationType)
        {
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so the using
            // block disposes it after the result is returned.
            using (var auditPopupView = new CysalixAuditPopupView(this, operationType, parentForm))
            {
                return auditPopupView.ShowDialog(parentForm);
            }
        }

        public ICysalixAuditControlPresenter ControlPresenter
        {
            get { return _controlPresenter; }
        }
    }
}
