/*
 * Opens the bulk delete wizard after an access check. BulkDelete passes the injected asset
 * register, database and delete validation services to a new wizard context, sets that context on
 * the form, and shows the form as a modal dialog. The explicit IAccessControllable members give
 * the access check its manager, its message service and the System access type.
 */
using System.Reflection;
using MyData.Components.Security;
using MyData.Components.Services;
using Cysalix.Data.Database;

namespace MyData.Core.BulkDelete
{
    public partial class BulkDeleteService : IBulkDeleteService, IAccessControllable
    {
        readonly IAssetRegisterService _assetRegisterService;
        readonly IAccessControlManager _accessControlManager;
        readonly IMessageService _messageService;
        readonly IDatabaseService IDatabaseService;
        readonly IAssetDeleteValidationService _assetDeleteValidationService;

        public BulkDeleteService(IAssetRegisterService assetRegisterService,
            IAccessControlManager accessControlManager,
            IMessageService messageService,
            IDatabaseService IDatabaseService,
            IAssetDeleteValidationService assetDeleteValidationService)
        {
            _assetRegisterService = assetRegisterService;
            _accessControlManager = accessControlManager;
            _messageService = messageService;
            this.IDatabaseService = IDatabaseService;
            _assetDeleteValidationService = assetDeleteValidationService;
        }

        public bool BulkDelete()
        {
            // When the access check refuses, the wizard never opens and the call returns false.
            if (!AccessControlCheck.Allows(this, MethodBase.GetCurrentMethod(), true)) return false;
            // The using block disposes the form after the modal dialog has returned and its result
            // has been read.
            using (var view = new BulkDeleteWizardForm())
            {
                view.dataContext = new BulkDeleteWizardContext(view, _assetRegisterService, IDatabaseService, _assetDeleteValidationService);
                view.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                view.ShowDialog();
                // Any dialog result other than Cancel gives true, so the value reflects only how
                // the dialog was closed.
                return !(view.DialogResult == System.Windows.Forms.DialogResult.Cancel);
            }
        }

        #region IAccessControllable Members

        IAccessControlManager IAccessControllable.Manager
        {
            get { return _accessControlManager; }
        }

        IMessageService IAccessControllable.MessageService
        {
            get { return _messageService; }
        }

        string IAccessControllable.AccessType
        {
            get { return "System"; }
        }
        #endregion
    }
}
