/*
 * Adds write-access checks to an editable combo box repository item and registers it as the
 * "MDComboBox" editor. The static constructor calls Register, so the editor name is resolvable
 * before any instance is used. Write access comes from the data source's AllowNew, AllowEdit and
 * AllowDelete flags. The add, edit and delete overrides check it before calling the base, unless
 * IgnoreAccessControl is set. On refusal they show an access-denied message through MDUtilities
 * and return false. The IgnoreAccessControl setter passes its value on to the data source when
 * that source is an MDComboBoxItemCollection.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.ComboBox;
using Cysalix.Data.ComboBox.Data;
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using MyData.Components.MDComboBoxNS.Data;
using MyData.Util;

namespace MyData.Components.MDComboBoxNS
{
    /// <summary>
    /// The attribute names the static Register method, which DevExpress calls to register this
    /// repository item type.
    /// </summary>
    [UserRepositoryItem("Register")]
    public class RepositoryItemMDComboBox : RepositoryItemEditableComboBox
    {
        public override string EditorTypeName { get { return "MDComboBox"; } }
        private const bool DefaultIgnoreAccessControl = false;

        public static void Register()
        {
            // The string must match EditorTypeName, because that name is how the registry finds
            // this entry. The entry pairs MDComboBox with this repository item, with
            // LookUpEditViewInfo for layout and ButtonEditPainter for drawing.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("MDComboBox",
                                                               typeof(MDComboBox),
                                                               typeof(RepositoryItemMDComboBox),
                                                               typeof(LookUpEditViewInfo),
                                                               new ButtonEditPainter(), true, null,
                                                               typeof(PopupEditAccessible)));
        }

        /// <summary>
        /// Runs once per AppDomain before the type is first used, so creating an editor in code
        /// also registers it.
        /// </summary>
        static RepositoryItemMDComboBox()
        {
            Register();
        }

        public RepositoryItemMDComboBox()
        {
        }

        /// <summary>
        /// DefaultCollectionCreator supplies a ready-made creator for this overload.
        /// </summary>
        public RepositoryItemMDComboBox(IComboBoxItemCollectionCreator creator, IComboBoxItemCollectionManager manager) : base(creator, manager)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the owner is a different editor type; a null
        /// owner passes through as null.
        /// </summary>
        public MDComboBox OwnerEdit
        {
            get { return (MDComboBox)base.OwnerEdit; }
        }

        public override bool IsEditable
        {
            get { return base.IsEditable; }
            // Without write access, assigning true stores false, so the text box stays read-only
            // whatever the caller requests.
            set { base.IsEditable = (WriteAccessEnabled) ? value : false; }
        }

        protected override void ShowEditor()
        {
            // Unlike the item overrides, this check does not consult IgnoreAccessControl.
            if (!WriteAccessEnabled)
            {
                MDUtilities.DisplayAccessDenied(OwnerEdit, editPreviledgeMsg);
                return;
            }
            base.ShowEditor();
        }

        private string editPreviledgeMsg
        {
            get { return "You do not have sufficient privileges to edit the [" + ShortDescription + "] combo box."; }
        }

        public bool WriteAccessEnabled
        {
            get
            {
                // At design time this always returns true, so the designer can still edit the
                // control.
                if (CysalixUtilities.IsVisualStudioDesignTime) return true;

                // Any single permission is enough. For example, AllowNew true with AllowEdit and
                // AllowDelete false still lets deletes through every gate below.
                return (AllowNew || AllowDelete || AllowEdit);
            }
        }

        public bool AllowNew
        {
            get
            {
                // With no data source bound, the item is treated as unrestricted; the same applies
                // to the two properties below.
                if (DataSource == null) return true;
                return DataSource.AllowNew;
            }
        }

        public bool AllowEdit
        {
            get
            {
                if (DataSource == null) return true;
                return DataSource.AllowEdit;
            }
        }

        public bool AllowDelete
        {
            get
            {
                if (DataSource == null) return true;
                return DataSource.AllowDelete;
            }
        }

        private bool ignoreAccessControl;
        [DefaultValue(DefaultIgnoreAccessControl)]
        public bool IgnoreAccessControl
        {
            get { return this.ignoreAccessControl; }
            set
            {
                this.ignoreAccessControl = value;
                this.OnIgnoreAccessControlChanged();
            }
        }

        protected virtual void OnIgnoreAccessControlChanged()
        {
            // Skipped at design time. A data source of any other type does not receive the flag.
            if (CysalixUtilities.IsVisualStudioDesignTime) return;

            MDComboBoxItemCollection dataSource = this.DataSource as MDComboBoxItemCollection;
            if (dataSource == null) return;

            dataSource.IgnoreAccessControl = this.IgnoreAccessControl;
        }
        public static IComboBoxItemCollectionCreator DefaultCollectionCreator
        { get { return MDComboBoxItemCollection.DefaultCreator.Instance; } }

        public override bool AddItem(string value)
        {
            // The operation is refused only when write access is missing and IgnoreAccessControl
            // is false. The four overrides below use the same rule.
            if (!WriteAccessEnabled && !IgnoreAccessControl)
            {
                MDUtilities.DisplayAccessDenied(OwnerEdit, editPreviledgeMsg);
                return false;
            }
            return base.AddItem(value);
        }

        public override bool DeleteItem(string value)
        {
            if (!WriteAccessEnabled && !IgnoreAccessControl)
            {
                MDUtilities.DisplayAccessDenied(OwnerEdit, editPreviledgeMsg);
                return false;
            }
            return base.DeleteItem(value);
        }

        /// <summary>
        /// Overload that takes a row object instead of its display string; it applies the same
        /// gate.
        /// </summary>
        public override bool DeleteItem(ComboBoxRowItem row)
        {
            if (!WriteAccessEnabled && !IgnoreAccessControl)
            {
                MDUtilities.DisplayAccessDenied(OwnerEdit, editPreviledgeMsg);
                return false;
            }
            return base.DeleteItem(row);
        }

        public override bool EditItem(string oldValue, string newValue)
        {
            if (!WriteAccessEnabled && !IgnoreAccessControl)
            {
                MDUtilities.DisplayAccessDenied(OwnerEdit, editPreviledgeMsg);
                return false;
            }
            return base.EditItem(oldValue, newValue);
        }

        /// <summary>
        /// Row-based edit overload, gated the same way as the string version.
        /// </summary>
        public override bool EditItem(ComboBoxRowItem row, string newValue)
        {
            if (!WriteAccessEnabled && !IgnoreAccessControl)
            {
                MDUtilities.DisplayAccessDenied(OwnerEdit, editPreviledgeMsg);
                return false;
            }
            return base.EditItem(row, newValue);
        }
    }
}
