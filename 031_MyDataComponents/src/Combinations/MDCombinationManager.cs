/*
 * Holds the session-wide combination controller. The constructor passes the connection method and
 * connection string of the given database service to CombinationManager.ConfigDataStore. The
 * static Manager property hands back the instance only once one has been assigned.
 * EditCombinations opens the combination selection dialog for a form's metadata, and the access
 * control constants and descriptor give this component's name, type and supported rights.
 */
using System;
using System.Windows.Forms;
using log4net;
using Cysalix.Data.Database;
using MyData.Components.Combinations.Data;
using MyData.Components.Combinations.Views.SelectMDCombination;
using MyData.Components.Security;
using MyData.Metadata;

using CombinationManager = Cysalix.Controls.Combinations.CombinationManager;

namespace MyData.Components.Combinations
{
    /// <summary>
    /// MyData.Components.Combinations.Combination controller.
    /// </summary>
    public class MDCombinationManager
    {
        public const ComponentType AccessControlComponentType = ComponentType.Matrix;
        public const AccessRight AccessControlSupportedRights = AccessRight.Full;

        /// <summary>
        /// Uses the same text for both descriptor names, together with the Matrix component type
        /// and Full rights declared above.
        /// </summary>
        public static readonly AccessControlDescriptor AccessControlDescriptor =
            new AccessControlDescriptor("MDCombinations",
                                        "MDCombinations",
                                        AccessControlComponentType,
                                        AccessControlSupportedRights);

        protected readonly ICysalixDataTableHelperCreator dataTableHelperCreator;

        public ICysalixDataTableHelperCreator DataTableHelperCreator
        {
            get { return dataTableHelperCreator; }
        }

        /// <summary>
        /// Used by the public constructor, which takes only a database service.
        /// </summary>
        protected static ICysalixDataTableHelperCreator defaultDataTableHelperCreator =
            MyData.Data.MDDataTableHelper.DefaultCreator.Instance;

        private static readonly ILog logger = LogManager.GetLogger(typeof(MDCombinationManager));

        /// <summary>
        /// Gets/Sets the <see cref="MDCombinationManager"/> instance.
        /// </summary>
        private static MDCombinationManager manager;

        /// <summary>
        /// Gets the <see cref="MDCombinationManager"/> instance for this session.
        /// </summary>
        public static MDCombinationManager Manager
        {
            get
            {
                // Reading Manager before an instance has been assigned throws instead of returning
                // null; the setter accepts any value, null included.
                if (manager == null)
                {
                    throw new Exception("MDCombination Manger is not initialised");
                }

                return manager;
            }
            set { manager = value; }
        }

        /// <summary>
        /// Passes the static default data table helper creator on to the private constructor.
        /// </summary>
        public MDCombinationManager(IDatabaseService objectFactory) : this(defaultDataTableHelperCreator, objectFactory)
        {
        }

        /// <summary>
        /// Initialises a new instance of the
        /// <see cref="MDCombinationManager"/> class.
        /// </summary>
        /// <param name="cysalixDataTableHelperCreator">The data table helper creator.</param>
        /// <param name="objectFactory">the entity factory.</param>
        private MDCombinationManager(ICysalixDataTableHelperCreator cysalixDataTableHelperCreator,
                                     IDatabaseService objectFactory)
        {
            dataTableHelperCreator = cysalixDataTableHelperCreator;
            var connectionMethod = objectFactory.ConnectionMethod;
            string connectionString = objectFactory.ConnectionString;

            // Reads the connection settings from the service and configures the combination data
            // store with them.
            CombinationManager.ConfigDataStore(connectionMethod, connectionString, false);
        }

        /// <summary>
        /// Edit combinations of the calling MyData form.
        /// </summary>
        /// <param name="dataMetadata"> </param>
        /// <param name="parentWindow"> </param>
        public void EditCombinations(IDataMetadata dataMetadata, IWin32Window parentWindow)
        {
            // ShowDialog is modal, so EditCombinations returns only after the user closes the
            // selection form.
            var combinationForm = new SelectMDCombinationForm();
            combinationForm.DataMetadata = dataMetadata;
            combinationForm.ShowDialog(parentWindow);
        }
    }
}
