/*
 * A DevExpress lookup editor whose dropdown lists the SPI states of a named valuation pattern, and
 * which also accepts typed values that are not in that list. Its static constructor registers the
 * paired repository item, whose settings are reached through Properties. The instance constructor
 * wires in a collection manager, adds two lookup columns and subscribes two handlers. Each time
 * the popup is requested, the pattern name is reassigned to the repository item, whose setter
 * reloads the list. A typed value is copied into EditValue and Text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Accessibility;
using MyData.Components.ValuationPatterns;

namespace MyData.Components.SPI
{
    public class EditableLookUpEdit : LookUpEdit
    {
        // Gets the repository item for this type of text editor.
        public override string EditorTypeName
        {
            // Must match the name passed to RepositoryItemEditableLookUpEdit.Register, since that
            // registered name links the editor to its repository item type.
            get { return "EditableLookUpEdit"; }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemEditableLookUpEdit Properties
        {
            // Uses 'as', so this yields null whenever the base created any other repository item
            // type.
            get { return base.Properties as RepositoryItemEditableLookUpEdit; }
        }


        // static constructor, if the class is reference, and before be used, instance initialized or its subclass initialized, 
        // this will be run.
        static EditableLookUpEdit()
        {
            RepositoryItemEditableLookUpEdit.Register();
        }

        /// <summary>
        /// Uses whatever manager the static LookUpEditCollectionManager.CollectionManager holds at
        /// construction time; that property stays null until something assigns it.
        /// </summary>
        public EditableLookUpEdit()
            : this(LookUpEditCollectionManager.CollectionManager)
        {

        }

        public EditableLookUpEdit(ILookUpEditCollectionManager manager)
        {
            Properties.CollectionManager = manager;
            Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SPIIndex", "SPI Index", 0));
            Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 0));
            this.QueryPopUp += new CancelEventHandler(LoadValuationPatternData);
            this.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(lookUpEdit_ProcessNewValue);
        }

        private void LoadValuationPatternData(object sender, EventArgs e)
        {
            // Reassigning the same name still runs the repository item's setter, which reloads the
            // dropdown list using the current EditValue.
            Properties.ValuationPattern = ValuationPattern;
        }

        private void lookUpEdit_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            this.EditValue = e.DisplayValue;
            this.Text = e.DisplayValue.ToString();
            // Marking the event handled makes the editor keep the typed text as its value instead
            // of rejecting it as absent from the list.
            e.Handled = true;

            double value;
            foreach (SPIValuationPatternState state in this.Properties.States)
            {
                double.TryParse(e.DisplayValue.ToString(), out value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.QueryPopUp -= new CancelEventHandler(LoadValuationPatternData);
                this.ProcessNewValue -= new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(lookUpEdit_ProcessNewValue);
            }
            base.Dispose(disposing);
        }

        #region properties
        /// <summary>
        /// gets the IValuationPattern for this EditableLookUpEdit, in RepositoryItemEditableLookUpEdit it is a string, 
        /// because we could not register a RepositoryItemEditableLookUpEdit when a "read only IValuationPattern pattern" has been
        /// in the parameter of the RepositoryItemEditableLookUpEdit constructor.
        /// </summary>
        [DefaultValue("")]
        public string ValuationPattern
        {
            get {
                if ( string.IsNullOrEmpty(Properties.ValuationPattern) )
                {
                    return string.Empty;
                }
                return Properties.ValuationPattern;
            }
            set
            {
                Properties.ValuationPattern = value;
            }
        }
        #endregion
        
    }
}
