/*
 * Hosts a field grid for one record plus a button that opens the grid's configure dialog, and
 * plugs that pair into form building under the "informationGrid" tag. When a form is decorated,
 * the component's metadata and the form's BindingSource are handed to the inner grid, so the grid
 * follows whichever record the binding source is positioned on. ReadOnly is applied to the grid
 * and to the button together, so a read-only grid cannot be reconfigured.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.InformationGrid;

namespace MyData.Components.Component.GuiComponents
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// The record's information grid (a chosen set of its fields, one row each) with the button
    /// that chooses them.
    /// </summary>
    public class InformationGridControlAd : XtraUserControl
    {
        private readonly InformationGridControl informationGrid = new InformationGridControl { Dock = DockStyle.Fill };
        private readonly SimpleButton configureButton = new SimpleButton { Text = "Configure...", Dock = DockStyle.Bottom };

        public InformationGridControlAd()
        {
            // The button only forwards to the grid; what can be chosen is left to the grid's own
            // dialog.
            configureButton.Click += (sender, e) => informationGrid.ShowConfigureDialog();
            // The grid is added before the bottom-docked button, so the button is docked first and
            // the grid fills the space that remains above it.
            Controls.Add(informationGrid);
            Controls.Add(configureButton);
        }

        public InformationGridControl InformationGrid
        {
            get { return informationGrid; }
        }

        public bool ReadOnly
        {
            get { return informationGrid.ReadOnly; }
            set
            {
                informationGrid.ReadOnly = value;
                // Keeps the configure button in step with the grid, so a read-only grid also
                // cannot be reconfigured.
                configureButton.Enabled = !value;
            }
        }
    }

    /// <summary>Builds the "informationGrid" tag: the information grid over the form's record.</summary>
    public class InformationGridGuiControl : GuiControl<InformationGridControlAd>
    {
        public override string ComponentTag
        {
            get { return "informationGrid"; }
        }

        public override string DataBindingProperty
        {
            // No single property is bound; Decorate instead passes the whole BindingSource to the
            // grid.
            get { return string.Empty; }
        }

        public override void Decorate(IGuiComponent component, Control control, BindingSource bindingSource)
        {
            base.Decorate(component, control, bindingSource);
            var grid = control as InformationGridControlAd;
            // Controls of any other type get only the base decoration.
            if (grid == null)
                return;
            // Metadata is set before the binding source, and both come from the component and form
            // being decorated.
            grid.InformationGrid.Metadata = component.Metadata;
            grid.InformationGrid.BindingSource = bindingSource;
        }

        protected override void DecorateDefaults(IGuiComponent component, InformationGridControlAd control)
        {
            control.Dock = DockStyle.Fill;
        }
    }
}
