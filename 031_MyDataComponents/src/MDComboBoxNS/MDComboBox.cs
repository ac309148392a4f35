using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.ComboBox;
using Cysalix.Data.ComboBox.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using MyData.Components.MDComboBoxNS;
using MyData.Components.Services;
using MyData.Util;
using Cysalix.Plugin;

namespace MyData.Components.MDComboBoxNS
{
    /// <summary>
    /// ComboBox Control
    /// </summary>
    [RegisterKeyAttribute("Core.SuppressComboboxWarning", "Disable combo box missing item warning", false, false)]
    public class MDComboBox : EditableComboBox
    {
        /// <summary>
        /// Shared by every instance, so the setting is read at most once per process.
        /// </summary>
        private static bool _skipWarning = false;
        /// <summary>
        /// Set after the first check even when the variable manager service is unavailable, so the
        /// setting is never read again.
        /// </summary>
        private static bool _checked = false;

        /// <summary>
        /// Gets the name of type of editor.
        /// </summary>
        public override string EditorTypeName
        {
            get { return "MDComboBox"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMDComboBox Properties
        {
            get
            {
                return base.Properties as RepositoryItemMDComboBox;
            }
        }
        /// <summary>
        /// Registers the repository item once per type so the editor type name "MDComboBox" can be
        /// resolved.
        /// </summary>
        static MDComboBox()
        {
            RepositoryItemMDComboBox.Register();
        }

        /// <summary>
        /// Initializes a new instance of the MDComboBox class.
        /// </summary>
        public MDComboBox() : this(RepositoryItemMDComboBox.DefaultCollectionCreator, RepositoryItemEditableComboBox.DefaultCollectionManager)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MDComboBox class.
        /// </summary>
        public MDComboBox(IComboBoxItemCollectionManager manager) : this(RepositoryItemMDComboBox.DefaultCollectionCreator, manager)
        {
        }

        public MDComboBox(IComboBoxItemCollectionCreator creator)
            : this(creator, RepositoryItemEditableComboBox.DefaultCollectionManager)
        {
        }
        public MDComboBox(IComboBoxItemCollectionCreator creator, IComboBoxItemCollectionManager manager)
            : base(creator, manager)
        {
        }

        /// <summary>
        /// Work is done at control creation because the repository properties and services are
        /// expected to be in place by then.
        /// </summary>
        protected override void OnCreateControl()
        {
            // Without write access the list becomes non-editable, whatever the view definition
            // set.
            base.OnCreateControl(); updateIsEditable();
            CheckVariableManagerSkipWarning();
            SkipWarning = _skipWarning;
        }

        /// <summary>
        /// Raised after the editor of the value (such as the tracked field's edit dialog) closed.
        /// </summary>
        public event EventHandler AfterEditorClose;

        protected virtual void OnEditorClosed(EventArgs e)
        {
            if (AfterEditorClose != null)
                AfterEditorClose(this, e);
        }

        /// <summary>
        /// Gives the box the collection the form's own list of this field would have: named after
        /// the control, under the given category (form), kept in the database. The field's own
        /// collection, when the metadata names one, replaces it.
        /// </summary>
        public void SetDefaultCollectionIdentifier(string formIdentifier)
        {
            if (string.IsNullOrEmpty(Name))
                return;
            Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier(formIdentifier, Name, true);
        }

        private void updateIsEditable()
        { if (!Properties.WriteAccessEnabled)
               Properties.IsEditable = false; }

        private IVariableManagerService _variableManagerService
        {
            get
            {
                // Looked up on each access; null when the service is not registered, leaving
                // warnings enabled.
                return AppToolKit.GetInstance().GetComponent("MyData.Components.Services.VariableManagerService") as IVariableManagerService;
            }
        }

        private void CheckVariableManagerSkipWarning()
        {
            if (_checked)
            {
                return;
            }

            if (_variableManagerService != null)
            {
                string skipWarning = _variableManagerService.GetValue("Core.SuppressComboboxWarning");
                // Only "true" in any letter case suppresses warnings; any other value, empty or
                // missing, keeps them.
                if (!string.IsNullOrEmpty(skipWarning) && skipWarning.ToLower().Equals("true"))
                {
                    _skipWarning = true;
                }
                else
                {
                    _skipWarning = false;
                }
            }
            _checked = true;
        }
    }
}
