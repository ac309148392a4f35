/*
 * Wraps a combo box item collection so that adding, deleting and editing items is checked against
 * access rights, with an override for each collection. A nested creator builds these collections
 * through the item collection creator interface, so code holding only that interface gets this
 * subclass. On construction and whenever the override changes, the DataView's AllowNew, AllowEdit
 * and AllowDelete flags are reset, which governs what a bound grid offers. The Add, Delete and
 * Edit overrides refuse the change and show an access-denied message when the base right is off
 * and the override is not set; otherwise they hand off to the base class.
 */
using System.Windows.Forms;
using System.Data;

using Cysalix.Common;
using Cysalix.Data;
using Cysalix.Data.ComboBox.Data;
using MyData.Util;
using MyData.Data;
using MyData.Components.Security;

namespace MyData.Components.MDComboBoxNS.Data
{
    public class MDComboBoxItemCollection : Cysalix.Data.ComboBox.Data.ComboBoxItemCollection, IAccessControllable
    {
        #region Security
        public class DefaultCreator : Cysalix.Data.ComboBox.Data.IComboBoxItemCollectionCreator
        {
            private static Cysalix.Data.ComboBox.Data.IComboBoxItemCollectionCreator instance;

            public static Cysalix.Data.ComboBox.Data.IComboBoxItemCollectionCreator Instance
            {
                // The instance is built on first read and then reused, so every caller shares one
                // creator.
                get { return DefaultCreator.instance ?? (DefaultCreator.instance = new DefaultCreator()); }
            }

            #region IComboBoxItemCollectionCreator Members

            public Cysalix.Data.ComboBox.Data.IComboBoxItemCollection CreateCollection(Cysalix.Data.ComboBox.Data.ComboBoxCollectionIdentifier collectionIdentifier, Cysalix.Data.ComboBox.Data.IComboBoxItemTable dataTable)
            {
                // The constructor is protected, so this creator is how outside code obtains an
                // instance.
                return new MDComboBoxItemCollection(collectionIdentifier, dataTable);
            }

            #endregion
        }

        public const ComponentType AccessControlComponentType = ComponentType.Matrix;

        private const AccessRight AccessControlSupportedRights = AccessRight.Write;

        /// <summary>
        /// This descriptor repeats the component type and right of the two constants above as
        /// literal arguments, so if either constant changes these arguments must change with it.
        /// </summary>
        public static readonly AccessControlDescriptor MDComboBoxItemCollectionDescriptor
            = new AccessControlDescriptor("MDComboBoxItemCollection", "MyData Combo Box Item Collection", ComponentType.Matrix, AccessRight.Write);

        /// <summary>
        /// Overrides the security setting to allow any change to this individual collection
        /// </summary>
        private bool ignoreAccessControl;
        #endregion

        protected MDComboBoxItemCollection(ComboBoxCollectionIdentifier identifier, IComboBoxItemTable table)
            : base(identifier, table)
        {
            // The flag must be set before setDefaultAccessControl runs, since that method branches
            // on it, so new collections start with access control in force.
            this.ignoreAccessControl = false;
            this.setDefaultAccessControl();
        }

        private void setDefaultAccessControl()
        {
            // DEVNOTE:
            // this is done to avoid messy code -- we assume Matrix will not have any Deny Write -- otherwise
            // we don't have a nice way to cave for Deny Update and Deny Delete and account for the AllowNew, etc.
            // during each event -- this seems to be a permissible workaround, since the data view with the 
            // updated allow new/delete properties is the one talking to the data grid in the repository GUI and hence the 
            // grid's new/delete option reflects the access control.
            if (!this.IgnoreAccessControl)
            {
                // Matrix does not have a Read Permission and Execute is Accepted only from General
                this.DataView.AllowNew = this._AllowNew;
                this.DataView.AllowEdit = this._AllowEdit;
                this.DataView.AllowDelete = this._AllowDelete;
            }
            else
            {
                // With the override on, the view permits every change regardless of rights.
                this.DataView.AllowNew = true;
                this.DataView.AllowEdit = true;
                this.DataView.AllowDelete = true;
            }
        }


        #region Public Properties
        public bool _AllowNew
        {
            get
            {
                return (!this.IgnoreAccessControl) ? true : true;
            }
        }

        public bool _AllowEdit
        {
            get
            {
              return (!this.IgnoreAccessControl) ? true : true;
            }
        }

        public bool _AllowDelete
        {
            get
            {
                return (!this.IgnoreAccessControl) ? true : true;
            }
        }

        public bool IgnoreAccessControl
        {
            get { return this.ignoreAccessControl; }
            // The hook runs on every set, even when the value is unchanged, so the DataView flags
            // are applied again each time.
            set { this.ignoreAccessControl = value; this.OnIgnoreAccessControlChanged(); }
        }

        /// <summary>
        /// Overrides should call this base version, or the DataView flags will not follow the new
        /// override value.
        /// </summary>
        protected virtual void OnIgnoreAccessControlChanged()
        {
            this.setDefaultAccessControl();
        }

        #endregion

        #region Overridden Methods
        protected override bool Add(string value)
        {
            // The check reads the base class's AllowNew rather than _AllowNew. A denial returns
            // false before base.Add is reached, so nothing is added, and with the override on the
            // right is never consulted.
            if (!base.AllowNew && !this.IgnoreAccessControl)
            {
                MDUtilities.DisplayAccessDenied(null, "You do not have sufficient privileges to add new items.");
                return false;
            }

            return base.Add(value);
        }

        protected override bool Delete(string value)
        {
            if (!base.AllowDelete && !this.IgnoreAccessControl)
            {
                MDUtilities.DisplayAccessDenied(null, "You do not have sufficient privileges to delete items.");
                return false;
            }

            return base.Delete(value);
        }

        protected override bool Edit(string oldValue, string newValue)
        {
            // This follows the same pattern as Add: edits are gated on the base AllowEdit right
            // and pass straight through when the override is set.
            if (!base.AllowEdit && !this.IgnoreAccessControl)
            {
                MDUtilities.DisplayAccessDenied(null, "You do not have sufficient privileges to edit items.");
                return false;
            }

            return base.Edit(oldValue, newValue);
        }
        #endregion


        #region IAccessControllable Members

        IAccessControlManager IAccessControllable.Manager
        { get { return AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as IAccessControlManager; } }

        MyData.Components.Services.IMessageService IAccessControllable.MessageService
        { get { return AppToolKit.GetInstance().GetComponent("Message Service") as MyData.Components.Services.IMessageService; } }

        /// <summary>
        /// This matches the Matrix component type used for the descriptor.
        /// </summary>
        string IAccessControllable.AccessType
        { get { return "Matrix"; } }
        #endregion
    }
}
