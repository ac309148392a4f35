/*
 * A DevExpress button that, when clicked, opens a PivotTableChartForm over the grid view of the
 * GridControl assigned to it and passes LayoutPrefixPath along to that form. The GridControl can
 * be set through the constructor or the property; without one, a click shows a message instead.
 * When the button sits on a form, the new window takes that form's icon, gets a title built from
 * the form's caption and is shown centred on it; otherwise it is shown without an owner.
 */
using System.ComponentModel;
using System.Windows.Forms.Design;
using Cysalix.Controls.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Cysalix.Controls.PivotTableChartIntegration
{
    /// <summary>
    /// A button which launches the pivot report form when clicked.
    /// </summary>
    [Designer(typeof(ChartGeneralOptionsButtonDesigner))]
    public class ChartGeneralOptionsButton : SimpleButton
    {
        private GridControl gridControl;
        private string layoutPrefixPath;


        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; }
        }

        /// <summary>
        /// Null when no grid is assigned or when the grid's main view is not a GridView.
        /// </summary>
        private GridView GridView
        {
            get
            {
                if (GridControl == null)
                {
                    return null;
                }

                if (GridControl.MainView is GridView)
                {
                    return (GridView)GridControl.MainView;
                }

                return null;
            }
        }

        public string LayoutPrefixPath
        {
            get { return layoutPrefixPath; }
            set { layoutPrefixPath = value; }
        }

        public ChartGeneralOptionsButton(GridControl control)
            : this()
        {
            this.GridControl = control;
        }

        public ChartGeneralOptionsButton()
        {
            Click += new System.EventHandler(GridControlColumnChooserButton_Click);
        }

        private void GridControlColumnChooserButton_Click(object sender, System.EventArgs e)
        {
            if (GridControl == null)
            {
                XtraMessageBox.Show(this, "No grid control has been assigned to this button");
                return;
            }

            var generalOptionsForm = new PivotTableChartForm(GridView, this.LayoutPrefixPath);

            var parentWindow = FindForm();
            if (parentWindow != null)
            {
                generalOptionsForm.Icon = parentWindow.Icon;
                // Example: a parent form titled Sales gives the caption Sales (Pivot Report).
                generalOptionsForm.Text = string.Format("{0} ({1})", parentWindow.Text, "Pivot Report");
                UIHelper.ShowInParentCentre(generalOptionsForm, parentWindow);
            }
            else
                generalOptionsForm.Show();
        }
    }
}
