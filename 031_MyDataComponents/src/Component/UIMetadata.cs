using System.Collections.Generic;
using System.Windows.Forms;
using MyData.Components.Component.GuiComponents;
using MyData.Metadata;
using MyData.Resource;
using MyData.Components.Services;

namespace MyData.Components.Component
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// UI metadata
    /// </summary>
    public class UIMetadata : IUIMetadata
    {

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the category parent
        /// </summary>
        public string CategoryParent { get; set; }

        /// <summary>
        /// Gets or sets the category modules
        /// </summary>
        public string CategoryModules { get; set; }

        /// <summary>
        /// Gets or sets the category type
        /// </summary>
        public string CategoryType { get; set; }

        /// <summary>
        /// Gets or sets the category help string
        /// </summary>
        public string CategoryHelpString { get; set; }

        /// <summary>
        /// Gets or sets the ASPEC mapping
        /// </summary>
        public string ASPECMapping { get; set; }

        /// <summary>
        /// Gets or sets the ADAC mapping
        /// </summary>
        public string ADACMapping { get; set; }

        /// <summary>
        /// Gets or sets the valuation type
        /// </summary>
        public string ValuationType { get; set; }

        /// <summary>
        /// Gets or sets the root component.
        /// </summary>
        /// <value>
        /// The root component.
        /// </value>
        public GuiComponent RootComponent { get; set; }

        /// <summary>
        /// Builds the form.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dataMetadata">The data metadata.</param>
        /// <param name="bindingSource">The binding source.</param>
        /// <param name="builderService">The builder service.</param>
        /// <returns></returns>
        public IEnumerable<ControlReference> BuildForm(Control container, IDataMetadata dataMetadata, BindingSource bindingSource, IControlBuilderService builderService)
        {
            // The builder fills this dictionary, keyed by string, while controls are built. A
            // duplicate key cannot yield two references.
            var controlDictionary = new Dictionary<string, ControlReference>();
            var builder = new TrackingControlBuilder(builderService, controlDictionary);
            // The form can be null when the container is not yet parented. The title is then
            // skipped, but a null form is still passed to DecorateControl.
            var form = container.FindForm();
            if (form != null)
            {
                form.Text = DisplayName;
            }
            // Only the root's direct children are added to the container. The builder is passed in
            // so nested children can be built recursively.
            builder.DecorateControl(RootComponent, form, bindingSource);
            foreach (var comp in RootComponent.Components)
            {                
                var control = builder.BuildControl(comp, builder, bindingSource);
                if (control != null)
                {
                    container.Controls.Add(control);
                }
            }
            return controlDictionary.Values;
        }

        /// <summary>
        /// Find a component by ref name.
        /// </summary>
        /// <param name="refName">Name of the component to search for.</param>
        /// <returns>The component.</returns>
        public IEnumerable<GuiComponent> Search(string refName)
        {
            IList<GuiComponent> results = new List<GuiComponent>();
            searchComponent(results, RootComponent, refName);
            return results;
        }

        private void searchComponent(IList<GuiComponent> results, GuiComponent guiComponent, string refName)
        {
            // This is an exact, case-sensitive match. Every match in the tree is collected, parent
            // before children.
            if (guiComponent.RefName == refName)
            {
                results.Add(guiComponent);
            }
            foreach (var childComponent in guiComponent.Components)
            {
                searchComponent(results, childComponent, refName);
            }
        }
    }
}
