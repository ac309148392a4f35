/*
 * Opens the GIS configuration wizard as a modal dialog. It also supplies IAccessControllable with
 * the access manager, the message service and the access type "System".
 */
using System;
using System.Windows.Forms;
using MyData.GIS;
using MyData.Components.Services;
using MyData.Components.Security;
using PostSharp.Extensibility;
using MyData.Util;
using Cysalix.Data.Database;

namespace MyData.Components.GIS
{
       public class GISConfigurationService : IGISConfigurationService, IAccessControllable
    {
           private readonly IAssetRegisterService _assetRegisterService;
           private readonly IAccessControlManager _accessControlManager;
           private readonly IMessageService _messageService;
           private readonly IDatabaseService _databaseService; 
           

           /// <summary>
           /// The dependencies are stored for later use: the asset register and database services
           /// go into each wizard, while the manager and message service are returned through
           /// IAccessControllable.
           /// </summary>
           public GISConfigurationService(IAssetRegisterService assetRegisterService, IAccessControlManager accessControlManager, IMessageService messageService, IDatabaseService databaseService)
           {
               _assetRegisterService = assetRegisterService;
               _accessControlManager = accessControlManager;
               _messageService = messageService;     
               _databaseService = databaseService;
           }


        public void ShowWindow(IGisProductLocator gisProductLocator, EventHandler ConfigurationChanged)
            {
            
            // A new wizard is created for each call and disposed by the using block when the
            // dialog closes.
            using (var gisConfigurationWizard = new GISConfigurationWizard(_assetRegisterService, gisProductLocator,_databaseService))
                {
                    // The caller's handler is attached only while the dialog is open. ShowDialog
                    // blocks until the wizard closes, and the handler is detached before disposal.
                    gisConfigurationWizard.RefreshChangedObjects += ConfigurationChanged;
                    gisConfigurationWizard.ShowDialog();
                    gisConfigurationWizard.RefreshChangedObjects -= ConfigurationChanged;
                }
            }

        #region IAccessControllable implementation

        /// <summary>
        /// Explicit interface implementations, so these members are reachable only through an
        /// IAccessControllable reference.
        /// </summary>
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
            // A fixed access type, the same for every instance.
            get { return "System"; }
        }

        #endregion

    }
}
