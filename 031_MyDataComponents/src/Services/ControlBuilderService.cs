using MyData.Components.Component.GuiComponents;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MyData.Components.Services
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Registry that maps component tags to IGuiControl builders, one builder per tag. BuildControl
    /// and DecorateControl look up the builder by the component's ComponentTag and delegate to it.
    /// A missing builder yields null from BuildControl and an untouched control from
    /// DecorateControl. A null component or empty tag throws ArgumentException.
    /// </summary>
    public class ControlBuilderService :IControlBuilderService
    {
        /// <summary>
        /// Keyed by each builder's ComponentTag, for example "injectionContainer" for
        /// InjectionContainerGuiControl.
        /// </summary>
        private readonly IDictionary<string,IGuiControl> _builderList;

        /// <summary>
        /// Construtor;
        /// </summary>
        public ControlBuilderService ()
	    {
            _builderList = new Dictionary<string,IGuiControl>();
	    }

        /// <summary>
        /// registers the IGuiControl.
        /// </summary>
        /// <param name="builder">an IGuiControl.</param>
        public void Register(IGuiControl builder)
        {
            // Registering a second builder with the same tag replaces the first instead of
            // throwing.
            if (_builderList.ContainsKey(builder.ComponentTag))
            {
                _builderList[builder.ComponentTag] = builder;
            }
            else
            {
                _builderList.Add(builder.ComponentTag,builder);
            }
        }

        /// <summary>
        /// Removes the IGuiControl from the service.
        /// </summary>
        /// <param name="builder">an IGuiControl</param>
        public void Remove(IGuiControl builder)
        {
            // Removes whatever builder is stored under this builder's tag, even if a different
            // instance was registered there.
            if (_builderList.ContainsKey(builder.ComponentTag))
            {
                _builderList.Remove(builder.ComponentTag);
            }
        }

        /// <summary>
        /// Returns null for a tag with no registered builder.
        /// </summary>
        public IGuiControl Get(string tag)
        {
            if (_builderList.ContainsKey(tag))
            {
                return _builderList[tag];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// builds the control,using the passed component.
        /// </summary>
        /// <param name="component">the instance of <see cref="IGuiComponent"/> that contains information to build the control.</param>
        /// <param name="builderService">the instance of <see cref="IControlBuilderService"/>which is responsible for building GUI Components.</param>
        /// <param name="bindingSource">the binding object to use when building the GUI controls.</param>
        /// <returns>an instance of a <see cref="Control"/>.</returns>
        public Control BuildControl(IGuiComponent component, IControlBuilderService builderService,BindingSource bindingSource)
        {
            // The tag is the only lookup key, so a null component or empty tag is rejected before
            // any lookup.
            if (component == null || string.IsNullOrEmpty(component.ComponentTag))
            {
                throw new ArgumentException();
            }

            IGuiControl builder = this.Get(component.ComponentTag);

            // builderService is passed through unchanged to the builder; an unknown tag gives
            // null, not an exception.
            return builder != null ? builder.BuildComponent(component, builderService, bindingSource) : null;
        }

        /// <summary>
        /// decorates the control with the provided information in the <see cref="IGuiComponent"/>.
        /// </summary>
        /// <param name="component">the instance of <see cref="IGuiComponent"/> that contains information to decorate the control.</param>
        /// <param name="control">the control that will be decorated.</param>
        /// <param name="bindingSource">the binding object to use when building the GUI controls.</param>
        /// <returns></returns>
        public Control DecorateControl(IGuiComponent component, Control control, BindingSource bindingSource)
        {
            if (component == null || string.IsNullOrEmpty(component.ComponentTag))
            {
                throw new ArgumentException();
            }

            IGuiControl builder = this.Get(component.ComponentTag);

            // With no builder or a null control the control is returned as it came in.
            if (builder != null && control != null)
            {
                builder.Decorate(component, control, bindingSource);
            }

            return control;
        }
    }
}
