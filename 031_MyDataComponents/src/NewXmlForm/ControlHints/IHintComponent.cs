using System.Windows.Forms;
using DevExpress.Utils;

namespace MyData.Components.NewXmlForm.ControlHints
{
    /// <summary>
    /// This interface defines an object which should be held by the parent form of a manual installation to work with the entire step-by-stepp
    /// tool tip manager provider.
    /// </summary>
    public interface IHintComponent
    {
        /// <summary>
        /// Gets or sets the parent form. GuiComponent should be injected to the collection PrivateInjectionControlPresenters of this form.
        /// </summary>
        Form Form { get; set; }

        /// <summary>
        /// Gets the Container instance for this control. This property should be injected into this GuiComponent.
        /// </summary>
        System.ComponentModel.IContainer Container { get; }

        /// <summary>
        /// Gets the ToolTipController instance for this control. This property should be assigned before the build event.
        /// </summary>
        ToolTipController ToolTipController { get; }
    }
}
