using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MyData.Components.Services;
using MyData.Metadata;
using MyData.Controls;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Preferences;
using MyData.Components.Component.ViewParser;
using MyData.Components.Security;

namespace MyData.Components.Component.GuiComponents
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// A node in the tree of form components; a null ParentComponent marks the root.
    /// </summary>
    public interface IGuiComponent
    {
        /// <summary>
        /// Metadata for the component
        /// </summary>
        IMetadata Metadata { set; get; }

        /// <summary>
        /// String Identifier
        /// </summary>
        string ComponentTag { get; }

        /// <summary>
        /// Root Component if null is root
        /// </summary>
        GuiComponent ParentComponent { get; set; }

        /// <summary>
        /// UI Control description
        /// </summary>
        string Description { set; get; }

        /// <summary>
        /// Number of layout cells the control takes in each direction.
        /// </summary>
        int ColumnSpan { set; get; }
        int RowSpan { set; get; }

        /// <summary>
        /// ReadOnly and Enabled are kept as separate flags.
        /// </summary>
        bool ReadOnly { get; set; }
        bool Enabled { get; set; }

        /// <summary>
        /// Reference name
        /// </summary>
        string RefName { set; get; }

        /// <summary>
        /// Reference name of another component on which this
        /// component depends.
        /// </summary>
        string DependRefName { set; get; }

        /// <summary>
        /// Filter text as a raw string; how it is applied is left to the implementation.
        /// </summary>
        string Filter { set; get; }

        /// <summary>
        /// Get the list of component beneath.
        /// </summary>
        IList<GuiComponent> Components { get; }
        /// <summary>
        /// Raw attribute values keyed by attribute name, filled through AddAttributeData.
        /// </summary>
        IDictionary<string, string> AttributeData { get; }

        /// <summary>
        /// Stores a name and value pair in AttributeData.
        /// </summary>
        void AddAttributeData(string attribute, string value);
        /// <summary>
        /// Adds a child under Components.
        /// </summary>
        void AddChildComponent(GuiComponent component);
    }

    /// <summary>
    /// Builds and decorates a Windows Forms control for one component; ComponentTag is the key used
    /// to register the plugin.
    /// </summary>
    public interface IGuiControl
    {
        /// <summary>
        /// Building a control according to the definition.
        /// </summary>
        /// <param name="component">the GuiComponent instance</param>
        /// <param name="builderService">the control builder service</param>
        /// <returns>A control built according to the component attributes</returns>
        Control BuildComponent(IGuiComponent component, IControlBuilderService builderService, BindingSource bindingSource);

        /// <summary>
        /// Set other attributes of the Control object.
        /// </summary>
        /// <param name="component">the GuiComponent instance.</param>
        /// <param name="control">the control SHOULD be created by
        /// "BuildComponent(GuiComponent component, ControlBuilderService builderService)".</param>
        void Decorate(IGuiComponent component, Control control, BindingSource bindingSource);

        /// <summary>
        /// Common ComponentTag for all GUIControls. It is used to be a key to Plugin registration.
        /// </summary>
        string ComponentTag { get; }

        /// <summary>
        /// Data binding property. (It can be either Text or SelectedValue)
        /// <para>Developers should use “SelectedValue” if the datasource is a comboBox with list of possible values, 
        /// and their display name will be in “SelectedText” property. By using a SelectedValue 
        /// property you can create a code list and make sure only specific values are stored in the database.</para>
        /// </summary>
        /// <value>“SelectedValue” or “Text”</value>
        string DataBindingProperty { get; }

    }

}
