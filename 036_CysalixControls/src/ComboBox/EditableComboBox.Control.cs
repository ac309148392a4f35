using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Cysalix.Data.ComboBox.Data;

namespace Cysalix.Controls.ComboBox
{
    /// <summary>
    /// A drop-down list of the values of a stored combo box collection. Its ellipsis button opens
    /// the editor of the collection (when the list is editable). A value that is not in the list
    /// is kept and shown; unless SkipWarning is set the editor then warns that it is not in the
    /// list, and the value is named in its tool tip.
    /// </summary>
    [ToolboxItem(true)]
    public class EditableComboBox : LookUpEdit
    {
        static EditableComboBox()
        {
            RepositoryItemEditableComboBox.Register();
        }

        public EditableComboBox()
            : this(RepositoryItemEditableComboBox.DefaultCollectionCreator, RepositoryItemEditableComboBox.DefaultCollectionManager)
        {
        }

        public EditableComboBox(IComboBoxItemCollectionCreator creator, IComboBoxItemCollectionManager manager)
        {
            Properties.CollectionCreator = creator;
            Properties.CollectionManager = manager;
            Properties.IsCurrValueUnknownChanged += delegate { updateWarning(); };
            ShowCurrentValueInSuperTip = true;
        }

        public override string EditorTypeName
        {
            get { return RepositoryItemEditableComboBox.EDITOR_NAME; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemEditableComboBox Properties
        {
            get { return (RepositoryItemEditableComboBox)base.Properties; }
        }

        /// <summary>
        /// No warning is shown for a value that is not in the list.
        /// </summary>
        [DefaultValue(false)]
        public bool SkipWarning { get; set; }

        /// <summary>
        /// A value that is not in the list is named in the tool tip.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowCurrentValueInSuperTip { get; set; }

        protected override void OnEditValueChanged()
        {
            Properties.UpdateIsCurrentValueUnknown(EditValue);
            base.OnEditValueChanged();
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (button == Properties.EditorButton && Properties.IsEditable)
            {
                var args = new BeforeShowEditorArgs();
                OnBeforeShowEditor(args);
                if (!args.Cancel)
                    Properties.ShowEditor();
                return;
            }
            base.OnClickButton(button);
        }

        /// <summary>The arguments of BeforeShowEditor: a handler may cancel opening the collection's editor.</summary>
        public class BeforeShowEditorArgs : CancelEventArgs
        {
        }

        /// <summary>Raised before the collection's editor opens.</summary>
        public event EventHandler<BeforeShowEditorArgs> BeforeShowEditor;

        protected virtual void OnBeforeShowEditor(BeforeShowEditorArgs args)
        {
            if (BeforeShowEditor != null)
                BeforeShowEditor(this, args);
        }

        private void updateWarning()
        {
            var unknown = Properties.IsCurrentValueUnknown;
            var value = Convert.ToString(EditValue);
            ErrorText = unknown && !SkipWarning ? string.Format("The value '{0}' is not in the list.", value) : string.Empty;
            ToolTip = unknown && ShowCurrentValueInSuperTip ? string.Format("Current value: {0}", value) : null;
        }
    }
}
