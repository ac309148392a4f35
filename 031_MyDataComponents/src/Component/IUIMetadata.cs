using System.Collections.Generic;
using System.Windows.Forms;
using MyData.Metadata;
using MyData.Components.Component.GuiComponents;
using MyData.Components.Services;

namespace MyData.Components.Component
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    ///  This interface provides methods to build a user interface using assetid and IMetadata 
    ///  
    /// </summary>
    public interface IUIMetadata
    {
        /// <summary>
        /// Category level display and mapping settings, all held as plain strings.
        /// </summary>
        string DisplayName { set;  get;}
        string CategoryParent { set; get; }
        string CategoryModules { set; get; }
        string CategoryType { set; get; }
        string CategoryHelpString { set; get; }
        string ASPECMapping { set; get; }
        string ADACMapping { set; get; }
        
        /// <summary>
        /// Held as a string, not as a typed value.
        /// </summary>
        string ValuationType { set; get; }

        /// <summary>
        /// Gets or sets the root component for the UIMetadata
        /// </summary>
        GuiComponent RootComponent { set; get; }

        /// <summary>
        /// Build ui form using the metadata for a given control container. 
        /// 
        /// Encapsulate the sub control locator for the container
        /// in realtime depending on the writable
        /// 
        /// </summary>
        IEnumerable<ControlReference> BuildForm(Control container, IDataMetadata dataMetadata, BindingSource bindingSource, IControlBuilderService builderService);

        /// <summary>
        /// Returns every component that matches refName, so more than one result is possible.
        /// </summary>
        IEnumerable<GuiComponent> Search(string refName);
    }
}
