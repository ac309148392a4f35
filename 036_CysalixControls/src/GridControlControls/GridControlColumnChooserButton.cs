using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Cysalix.Controls.GridControlControls
{
    /// <summary>
    /// A button that opens (or, when open, closes) the column customisation of its grid's main view.
    /// </summary>
    [Designer(typeof(ColumnChooserButtonDesigner))]
    public class GridControlColumnChooserButton : SimpleButton
    {
        public GridControl GridControl { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var view = GridControl == null ? null : GridControl.MainView as GridView;
            if (view == null) return;
            if (view.CustomizationForm == null)
                view.ShowCustomization();
            else
                view.HideCustomization();
        }
    }
}
