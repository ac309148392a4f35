/*
 * Configures a numeric-masked popup editor whose dropdown is a read-only grid of
 * SPIValuationPatternState rows. Construction and Assign each build a fresh popup container
 * holding a grid, and hook the grid's Click and this item's QueryPopUp. When the popup is
 * requested, the states for ValuationPattern are fetched and bound, or the popup is cancelled if
 * none exist. Clicking a row writes its SPI into the owner's EditValue and closes the popup.
 * Unlike the lookup repository item, setting the pattern loads nothing; data is fetched on every
 * popup.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace MyData.Components.SPI
{
    /// <summary>
    /// Repository item popup pattern
    /// </summary>
    public class RepositoryItemSpiPopupEdit : RepositoryItemPopupContainerEdit
    {
        static RepositoryItemSpiPopupEdit()
        {
            Register();
        }

        /// <summary>
        /// Maps the name SpiPopupEdit to the editor, this repository item, the popup container view
        /// info and a button painter; the static constructor runs it.
        /// </summary>
        public static void Register()
        {

            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("SpiPopupEdit",
                typeof(SpiPopupEdit), typeof(RepositoryItemSpiPopupEdit),
                typeof(PopupContainerEditViewInfo), new ButtonEditPainter(), true));
        }

        public override string EditorTypeName
        {
            get { return "SpiPopupEdit"; }
        }


        public RepositoryItemSpiPopupEdit()
            : base()
        {
            initialisePopupContainer();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemSpiPopupEdit source = item as RepositoryItemSpiPopupEdit;
                if (source == null)
                {
                    return;
                }
                // Copies the source's raw field, so a pattern that was never set or read on the
                // source stays null here, which makes OnQueryPopUp skip loading.
                ValuationPattern = source.valuationPattern;
                ShortDescription = source.shortDescription;
                // Builds a new popup container and grid, subscribes the handlers again, and
                // replaces PopupControl with the new container.
                initialisePopupContainer();
            }
            finally
            {
                EndUpdate();
            }
        }


        private GridControl _spiLookupGridControl;
        private GridView _spiLookupGridView;
        private PopupContainerControl popupContainer;

        private void initialisePopupContainer()
        {
            // Init Maskbox
            this.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.Mask.EditMask = @",########################0.00#######";

            popupContainer = new PopupContainerControl();
            // Fixed popup size of 270 by 130; the grid docks to fill it.
            popupContainer.Height = 130;
            popupContainer.Width = 270;

            _spiLookupGridControl = new GridControl();
            _spiLookupGridView = new GridView();

            _spiLookupGridControl.Dock = DockStyle.Fill;
            _spiLookupGridView.OptionsView.ShowGroupPanel = false;
            _spiLookupGridView.OptionsView.ShowIndicator = false;
            _spiLookupGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            // The grid is display-only; picking a value happens through the Click handler below.
            _spiLookupGridView.OptionsBehavior.Editable = false;
            _spiLookupGridControl.MainView = _spiLookupGridView;
            popupContainer.Controls.Add(_spiLookupGridControl);
            PopupControl = popupContainer;
            TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            ReadOnly = false;

            this._spiLookupGridView.Click += new EventHandler(gridView1_Click);
            this.QueryPopUp += new CancelEventHandler(OnQueryPopUp);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ILookUpEditCollectionManager CollectionManager { get; internal set; }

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
            }
        }


        private void gridView1_Click(object sender, EventArgs e)
        {
            // GetFocusedRow gives the row focused by the click; anything that is not an
            // SPIValuationPatternState leaves EditValue unchanged.
            var spiModel = _spiLookupGridView.GetFocusedRow() as SPIValuationPatternState;
            if (spiModel != null)
            {
                // The integer SPI is stored as a double, e.g. 3 becomes 3.0.
                OwnerEdit.EditValue = Convert.ToDouble(spiModel.SPI);
            }
            // The popup closes whether or not a row was picked.
            popupContainer.OwnerEdit.ClosePopup();
        }

        void OnQueryPopUp(object sender, CancelEventArgs e)
        {
            // Checks the field, not the property, so a pattern never assigned skips loading and
            // the popup opens with whatever the grid last held.
            if (valuationPattern != null)
            {
                // Falls back to a new manager instance, created on first use and kept for later
                // popups.
                if (CollectionManager == null)
                    CollectionManager = new LookUpEditCollectionManager();

                var test = CollectionManager.GetLoopUpCollection(valuationPattern);
                if (test != null)
                {
                    _spiLookupGridControl.DataSource = test;
                }
                else
                {
                    // A reserved, null or unknown pattern yields null, so the popup is not shown.
                    e.Cancel = true;
                }
            }
        }

        private string shortDescription;
        [DefaultValue("")]
        public string ShortDescription
        {
            get
            {
                if (string.IsNullOrEmpty(shortDescription))
                {
                    // An empty value falls back to Name and is cached from then on.
                    shortDescription = Name;
                }
                return shortDescription;
            }
            set
            {
                shortDescription = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._spiLookupGridView.Click -= new EventHandler(gridView1_Click);
                this.QueryPopUp -= new CancelEventHandler(OnQueryPopUp);
            }
            base.Dispose(disposing);
        }
    }
}
