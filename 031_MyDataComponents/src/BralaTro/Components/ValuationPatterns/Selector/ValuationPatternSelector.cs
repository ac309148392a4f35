/*
 * Drop-down editor that lists valuation pattern codes and returns the chosen code. The static
 * constructor registers its repository item type before any instance is built. Default properties
 * bind the list to the shared pattern manager's codes. Mouse wheel events are marked handled so
 * the editor does not act on them.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.ComponentModel;
using System.Windows.Forms;

namespace MyData.Components.ValuationPatterns.Selector
{
    public class ValuationPatternSelector : LookUpEdit
    {
        public override string EditorTypeName
        { 
            get { return "ValuationPatternSelector"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemValuationPatternSelector Properties
        {
            // Null if base.Properties holds some other repository item type.
            get { return base.Properties as RepositoryItemValuationPatternSelector; }
        }

        static ValuationPatternSelector()
        {
            RepositoryItemValuationPatternSelector.Register();
        }

        public ValuationPatternSelector()
        {
            MouseWheel += new MouseEventHandler(ValuationPatternSelector_MouseWheel);
        }

        protected override void InitializeDefaultProperties()
        {
            base.InitializeDefaultProperties();
            this.Properties.DataSource = ValuationPatternManager.Manager.PatternCodes;
        }

        private void ValuationPatternSelector_MouseWheel(object sender, MouseEventArgs e)
        {
            DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        [Browsable(false)]
        public string PatternCode
        {
            // Null when nothing is chosen or EditValue is not a string.
            get { return this.EditValue as string; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in the constructor.
                MouseWheel -= new MouseEventHandler(ValuationPatternSelector_MouseWheel);
            }
            base.Dispose(disposing);
        }
    }
}
