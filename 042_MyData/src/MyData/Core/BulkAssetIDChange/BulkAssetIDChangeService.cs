/*
 * Serves as the entry point for the bulk asset ID change. After an access control check, it shows
 * the wizard modally, with a context built from the injected asset register and database services.
 * The explicit IAccessControllable members return the injected access control manager and message
 * service, and report the access type "System".
 */
using System.Reflection;
using MyData.Components.Security;
using MyData.Components.Services;
using PostSharp.Aspects;
using Cysalix.Data.Database;

namespace MyData.Core.BulkAssetIDChange
{
    public partial class BulkAssetIdChangeService : IBulkAssetIdChangeService, IAccessControllable
    {
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAccessControlManager _accessControlManager;
        private readonly IMessageService _messageService;
        private readonly IDatabaseService _databaseService;

        public BulkAssetIdChangeService(IAssetRegisterService assetRegisterService, IAccessControlManager accessControlManager, IMessageService messageService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            _accessControlManager = accessControlManager;
            _messageService = messageService;
            _databaseService = databaseService;
        }

        #region IBulkAssetIDChangeService Members

        /// <summary>
        /// Returns false when the access check fails or when the wizard closes with Cancel. The
        /// form is disposed when the using block ends.
        /// </summary>
        public bool BulkAssetIdChange()
        {
            if (!AccessControlCheck.Allows(this, MethodBase.GetCurrentMethod(), true)) return false;
            using (var dialog = new BulkAssetIdChangeWizardForm())
            {
                dialog.DataContext = new BulkAssetIdChangeWizardContext(dialog, _assetRegisterService, _databaseService);
                dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                dialog.ShowDialog();

                // Any dialog result other than Cancel counts as success, including None.
                var result = dialog.DialogResult == System.Windows.Forms.DialogResult.Cancel ? false : true;
                return result;
            }
        }

        #endregion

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
