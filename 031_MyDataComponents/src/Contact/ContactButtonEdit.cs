/*
 * A ButtonEdit that stores a contact ID in EditValue, shows the contact's full name and offers
 * Select and Remove buttons. The static constructor registers the repository item before any
 * instance exists. The instance constructor replaces the default buttons. OnCreateControl disables
 * typing and focus and attaches the format and click handlers. Names are looked up through
 * MyDataContactLocator.Instance each time the value is formatted, and selection goes through
 * ContactManagerDialog.
 */
using System;
using Cysalix.Controls.Utilities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MyData.Components.Contact;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace MyData.Components.Contact
{
    public class ContactButtonEdit : ButtonEdit
    {
        private IContainer components = null;

        /// <summary>
        /// Registration runs once, before the first instance, so Properties can resolve to
        /// RepositoryItemContactButtonEdit.
        /// </summary>
        static ContactButtonEdit()
        {
            RepositoryItemContactButtonEdit.Register();
        }

        public override string EditorTypeName
        {
            get
            {
                return "ContactButtonEdit";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemContactButtonEdit Properties
        {
            get
            {
                // The 'as' cast yields null if the base repository item is not a
                // RepositoryItemContactButtonEdit.
                return base.Properties as RepositoryItemContactButtonEdit;
            }
        }

        /// <summary>
        /// Contact Id list allowed for this control.
        /// </summary>
        public List<int> ValidContactIdList { get; set; }

        public ContactButtonEdit()
        {
            // The click handler dispatches on button kind, so Select must stay Glyph and Remove
            // must stay Delete.
            this.Properties.Buttons.Clear();
            EditorButton buttonSelect = new EditorButton(ButtonPredefines.Glyph);
            buttonSelect.Caption = "Select";
            EditorButton buttonRemove = new EditorButton(ButtonPredefines.Delete);
            buttonRemove.Caption = "Remove";

            this.Properties.Buttons.Add(buttonSelect);
            this.Properties.Buttons.Add(buttonRemove);
        }

        /// <summary>
        /// Runs each time the handle is created; the event handlers are removed before being
        /// added, so recreation leaves one subscription each.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            addButtons();
        }

        private void addButtons()
        {
            // With the text editor disabled, EditValue changes only through the buttons or code.
            this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            this.TabStop = false;
            this.Properties.AllowFocused = false;
            this.FormatEditValue -= new ConvertEditValueEventHandler(ContactButtonEdit_FormatEditValue);
            this.FormatEditValue += new ConvertEditValueEventHandler(ContactButtonEdit_FormatEditValue);

            this.ButtonClick -= new ButtonPressedEventHandler(ContactButtonEdit_ButtonClick);
            this.ButtonClick += new ButtonPressedEventHandler(ContactButtonEdit_ButtonClick);
        }

        /// <summary>
        /// A null or DBNull value, design time, or an ID the locator cannot find leaves e.Value as
        /// it was, so the raw value is shown.
        /// </summary>
        private void ContactButtonEdit_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (UIHelper.IsDesignTime(this))
                return;

            if (this.EditValue == null || this.EditValue == DBNull.Value)
                return;

            var record = MyDataContactLocator.Instance.FindRecordById(this.EditValue.ToString());

            if (record == null)
                return;

            e.Value = record.FullName;
        }

        private void ContactButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Glyph opens a selector. If the current contact is marked deleted, the dialog opens
            // with (true, true). Otherwise a non-null ValidContactIdList restricts the choices,
            // and otherwise the plain dialog opens.
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Glyph:

                    ContactManagerDialog frmSelector = null;
                    try
                    {
                        //if current contactId is marked as deleted - show "deleted" contacts
                        var currentRecord = EditValue == null ? null 
                                : MyDataContactLocator.Instance.FindRecordById(EditValue.ToString());
                        if (currentRecord != null && currentRecord.IsDeleted)
                        {
                            frmSelector = new ContactManagerDialog(true, true);
                        }
                        else if (ValidContactIdList != null)
                        {
                            frmSelector = new ContactManagerDialog(true, ValidContactIdList);
                        }
                        else
                        {
                            frmSelector = new ContactManagerDialog(true);
                        }

                        DialogResult result = frmSelector.ShowDialog(this);
                        if (result == DialogResult.OK)
                        {
                            ContactRecord record = frmSelector.SelectedContactRecord;
                            // Cancelling, or a selection without an EntryID, leaves EditValue
                            // unchanged.
                            if (record == null || record.EntryID == null)
                                break;

                            var recordId = Convert.ToInt32(record.EntryID);
                            // Equals compares boxed values by type, so a long 5 already in
                            // EditValue does not equal int 5 and is reassigned.
                            if (this.EditValue != null && this.EditValue != DBNull.Value
                                 && this.EditValue.Equals(recordId))
                                break;

                            this.EditValue = Convert.ToInt32(record.EntryID);
                            // Validation runs only after a real change. An unchanged selection
                            // breaks out before this.
                            this.DoValidate();
                        }
                    }
                    finally
                    {
                        // The dialog is disposed even if showing it or reading the selection
                        // throws.
                        if (frmSelector != null)
                            frmSelector.Dispose();
                    }
                    break;
                case ButtonPredefines.Delete:
                    // Remove clears the value without calling DoValidate.
                    this.EditValue = null;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
