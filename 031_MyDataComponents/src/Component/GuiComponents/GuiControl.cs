using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using MyData.Components.Services;
using MyData.Components.Treatment;
using MyData.Util;

namespace MyData.Components.Component.GuiComponents
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Base class for all IGuiControl implementations. Provides default attribute parsing for
    /// Text, Width, Height, Enabled, Visible and Dock.
    /// </summary>
    public abstract class GuiControl<T> : IGuiControl
        where T : Control, new()
    {
        /// <summary>
        /// The default attribute descriptor list to be parsed. Use this field when overriding
        /// and providing additional behaviour.
        /// </summary>
        protected System.Collections.Generic.List<IControlAttribute<T>> Attributes;

        #region Properties

        /// <summary>
        /// The tag identifies the control type in view definitions. A null or empty binding
        /// property skips data binding.
        /// </summary>
        public abstract string ComponentTag { get; }
        public abstract string DataBindingProperty { get; }

        #endregion
        /// <summary>
        /// Initializes a new instance of the GuiControl class.
        /// </summary>
        protected GuiControl()
        {
            // Defaults apply when the attribute is absent: empty text, 120 by 20 pixels, enabled,
            // visible, no docking.
            Attributes = new System.Collections.Generic.List<IControlAttribute<T>>();
            Attributes.Add(new ControlAttribute<T, string>("text", SetText, "", DefaultValueParser<string>.ParseValue));
            Attributes.Add(new ControlAttribute<T, int>("width", SetWidth, 120, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<T, int>("height", SetHeight, 20, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<T, bool>("enabled", SetEnabled, true, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<T, bool>("visible", SetVisible, true, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<T, DockStyle>("dock", SetDock, DockStyle.None, DefaultValueParser<DockStyle>.ParseValue));
        }

        #region Delegates
        /// <summary>
        /// Sets the text of the passed control.
        /// </summary>
        private static void SetText(T control, string text)
        {
            control.Text = text;
        }

        /// <summary>
        /// Sets the width of the passed control.
        /// </summary>
        private static void SetWidth(T control, int width)
        {
            // AutoSize is turned off so the explicit size is not overridden by autosizing.
            control.AutoSize = false;
            control.Width = width;
        }

        /// <summary>
        /// Sets the height of the passed control.
        /// </summary>
        private static void SetHeight(T control, int height)
        {
            control.AutoSize = false;
            control.Height = height;
        }

        /// <summary>
        /// Sets the enabled state of the passed control.
        /// </summary>
        private static void SetEnabled(T control, bool enabled)
        {
            control.Enabled = enabled;
        }

        /// <summary>
        /// Sets the visibility of the passed control.
        /// </summary>
        private static void SetVisible(T control, bool visible)
        {
            control.Visible = visible;
        }

        /// <summary>
        /// Sets the dock of the passed control.
        /// </summary>
        private static void SetDock(T control, DockStyle style)
        {
            control.Dock = style;
        }
        #endregion

        #region Protected Virtual Methods

        /// <summary>
        /// Creates the bare control. Override this to supply a control other than a new T.
        /// </summary>
        protected virtual Control PerformBuildComponent()
        {
            return new T();
        }

        #endregion
        #region Implementation of IGuiControl

        /// <summary>
        /// Parses the attribute list, creating a set of UI behaviours, and applies these behaviours to the
        /// provided control.
        /// </summary>
        /// <param name="component">The component to build this entry for.</param>
        /// <param name="control">The control to apply ui behaviours to.</param>
        public virtual void Decorate(IGuiComponent component, Control control, BindingSource bindingSource)
        {
            if (control == null)
            {
                return;
            }
            // The control name is set to the RefName so that lookups by name find the field.
            control.Name = component.RefName;
            // Defaults run first so that explicit attributes can override them. If the control is
            // not a T, the cast yields null.
            DecorateDefaults(component, control as T);
            // Fixup any residual attributes
            foreach (var attribute in Attributes)
            {
                attribute.InvokeAction(component.AttributeData, control as T);
            }
            // Binding only happens for fields that exist in the data metadata, so UI-only
            // components stay unbound.
            if (!string.IsNullOrEmpty(DataBindingProperty) && bindingSource != null && component.Metadata.DataMetadata.ContainsField(component.RefName))
            {
                control.AddBinding(DataBindingProperty, bindingSource, component.RefName);
            }
        }

        protected virtual void DecorateDefaults(IGuiComponent component, T control) { }

        public virtual Control BuildComponent(IGuiComponent component, IControlBuilderService builderService, BindingSource bindingSource)
        {
            var control = PerformBuildComponent();
            // A null component returns an undecorated control.
            if (component != null)
            {
                this.Decorate(component, control, bindingSource);
            }

            return control;
        }
        #endregion
    }
}
