using System.ComponentModel;
using DevExpress.XtraEditors;

namespace MyData.Components.SPI
{
    /// <summary>
    /// An editor of a condition (SPI) value, typed or picked from the states of the valuation
    /// pattern its properties name (see RepositoryItemSpiPopupEdit).
    /// </summary>
    public class SpiPopupEdit : PopupContainerEdit
    {
        static SpiPopupEdit()
        {
            RepositoryItemSpiPopupEdit.Register();
        }

        public override string EditorTypeName
        {
            get { return "SpiPopupEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSpiPopupEdit Properties
        {
            get { return (RepositoryItemSpiPopupEdit)base.Properties; }
        }

        /// <summary>
        /// The valuation pattern whose states the popup lists (bound by the screens that show it).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ValuationPattern
        {
            get { return Properties.ValuationPattern; }
            set { Properties.ValuationPattern = value; }
        }
    }
}
