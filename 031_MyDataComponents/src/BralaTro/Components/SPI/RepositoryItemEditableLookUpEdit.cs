/*
 * Holds the settings behind EditableLookUpEdit, and is the type that registration links to the
 * editor name. The bound list, States, starts empty and is replaced from the CollectionManager
 * whenever ValuationPattern is assigned while an owner editor is attached. Both display and value
 * members are set to the SPI property, so the chosen row's integer SPI becomes the edit value.
 * IsEditable switches between a typable, auto-completing text box and a pick-only one. Assign
 * copies the pattern and short description from another instance and hooks the owner's
 * ProcessNewValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Design;
using DevExpress.Accessibility;

namespace MyData.Components.SPI
{
    /// <summary>
    /// Repository item LookUpEdit that is Editable
    /// </summary>
    [UserRepositoryItem("Register")]
    public class RepositoryItemEditableLookUpEdit : RepositoryItemLookUpEdit
    {
        #region Constructors
        static RepositoryItemEditableLookUpEdit()
        {
            Register();
        }
        #endregion

        #region properties
        private const bool DEFAULT_IS_EDITABLE = true;
        public IEnumerable<SPIValuationPatternState> States;
        public static readonly string Value_PropertyName = "SPI";

        public override string EditorTypeName
        {
            get { return "EditableLookUpEdit"; }
        }

        [DefaultValue("")]
        public string NullText
        {
            get { return base.NullText; }

            set { base.NullText = value; }
        }
        #endregion

        #region Register methods
        /// <summary>
        /// Adds an EditorClassInfo mapping the name to the editor, this repository item, the lookup
        /// view info, a button painter and popup accessibility; the static constructor calls it
        /// before any instance exists.
        /// </summary>
        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("EditableLookUpEdit",
                    typeof(EditableLookUpEdit), typeof(RepositoryItemEditableLookUpEdit),
                    typeof(LookUpEditViewInfo), new ButtonEditPainter(), true, null,
                    typeof(PopupEditAccessible)));
        }
        #endregion
        
        bool isEditable = DEFAULT_IS_EDITABLE;
        public RepositoryItemEditableLookUpEdit()
            : base()
        {
            initProperties();
        }

        /// <summary>
        /// Binds the empty States list first so the editor starts bound to an empty list rather
        /// than to no source, then applies the default editable style.
        /// </summary>
        private void initProperties()
        {
            NullText = "";
            States = new List<SPIValuationPatternState>();
            this.DataSource = States;
            OnIsEditableChanged();

            DisplayMember = Value_PropertyName;
            ValueMember = Value_PropertyName;
        }


        #region replace base properties

        /// <summary>
        /// CollectionManager for getting LookUp collections
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ILookUpEditCollectionManager CollectionManager { get; internal set; }

        #endregion

        #region New Properties

        [DefaultValue(DEFAULT_IS_EDITABLE)]
        public bool IsEditable
        {
            get
            {
                return isEditable;
            }
            set
            {
                isEditable = value;
                OnIsEditableChanged();
            }
        }

        /// <summary>
        /// When editing is turned off only the text style changes, so SearchMode keeps whatever
        /// value it had, AutoComplete if the item was ever editable.
        /// </summary>
        private void OnIsEditableChanged()
        {
            if (isEditable)
            {
                TextEditStyle = TextEditStyles.Standard;
                SearchMode = SearchMode.AutoComplete;
            }
            else
            {
                TextEditStyle = TextEditStyles.DisableTextEditor;
            }
        }

        private string shortDescription;
        [DefaultValue("")]
        public string ShortDescription
        {
            get
            {
                // An empty value falls back to Name and is cached, so a later change of Name is
                // not picked up once this has been read.
                if (string.IsNullOrEmpty(shortDescription))
                {
                    shortDescription = Name;
                }
                return shortDescription;
            }
            set
            {
                shortDescription = value;
            }
        }

        // valuation pattern property was redeclared to be a string instead of a readonly interface, as IValuationPattern,
        // because we can not register RepositoryItemEditableLookUpEdit in XtraEditors once the 
        // "readonly IValuationPattern" has been in the parameter of the constructor.
        private string valuationPattern;
        /// <summary>
        /// gets the IValuationPattern instance for this RepositoryItemEditablepopupPattern
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string ValuationPattern
        {
            get
            {
                if (string.IsNullOrEmpty(valuationPattern))
                {
                    valuationPattern = string.Empty;
                }
                return valuationPattern;
            }
            set
            {
                valuationPattern = value;
                // Runs on every assignment, even of the same value; EditableLookUpEdit relies on
                // this to refresh the list before each popup.
                OnValuationPatternChanged();
            }
        }

        // when the valuationpattern of this RepositoryItemEditableLookUpEdit was changed, the LookUp dropdown is refreshed.
        private void OnValuationPatternChanged()
        {
            // Example: an EditValue of 12.5 parses to 12.5, while a value that does not parse, or
            // a null EditValue, leaves 0. This number is passed to the collection manager as its
            // spi argument.
            double value = 0;
            // Before an owner editor is attached nothing is loaded; the list is fetched on a later
            // assignment.
            if (OwnerEdit != null)
            {
                if (OwnerEdit.EditValue != null)
                {
                    double d;
                    bool success = double.TryParse(OwnerEdit.EditValue.ToString(), out d);
                    if (success)
                    {
                        value = d;
                    }
                }

                string pattern = ValuationPattern;

                if (!string.IsNullOrEmpty(pattern))
                {
                    // For a reserved or unknown pattern the manager returns null, and that null is
                    // bound as the data source unchanged.
                    States = CollectionManager.GetLoopUpCollection(pattern, value);
                    BestFitMode = BestFitMode.BestFitResizePopup;
                    DataSource = States;
                }
            }
        }
        #endregion

        public override void Assign(RepositoryItem item)
        {
            // BeginUpdate, with EndUpdate in finally, batches the changes so the editor refreshes
            // once, even when the copy returns early or throws.
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemEditableLookUpEdit source = item as RepositoryItemEditableLookUpEdit;
                if (source == null)
                {
                    return;
                }
                // Reads the source's field rather than its property, then assigns through the
                // setter, which reloads the list if an owner is attached.
                ValuationPattern = source.valuationPattern;
                ShortDescription = source.shortDescription;

                this.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SPIIndex", "SPI Index", 0));
                this.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 0));
                if (this.OwnerEdit != null)
                {
                    this.OwnerEdit.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(lookUpEdit_ProcessNewValue);
                }

            }
            finally
            {
                EndUpdate();
            }
        }

        private void lookUpEdit_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            // Copies the typed text into the owner's value and text; unlike the editor's own
            // handler, this one leaves the event unhandled.
            this.OwnerEdit.EditValue = e.DisplayValue;
            this.OwnerEdit.Text = e.DisplayValue.ToString();

            foreach (SPIValuationPatternState state in this.States)
            {
                double value;
                double.TryParse(e.DisplayValue.ToString(), out value);
            }
        }

        /// <summary>
        /// Gets the Owning EditableLookUpEdit control
        /// </summary>
        public new EditableLookUpEdit OwnerEdit { get { return (EditableLookUpEdit)base.OwnerEdit; } }
    }
}
