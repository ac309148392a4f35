/*
 * Wraps another control builder and, as controls are built, records them by RefName in a
 * caller-owned dictionary of ControlReference entries. Lookups and decoration pass straight to the
 * wrapped builder, and registering or removing builders is refused.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Component.GuiComponents;
using MyData.Components.Services;
using System.Windows.Forms;

namespace MyData.Components.Component
{
    using Control = System.Windows.Forms.Control;

	class TrackingControlBuilder : IControlBuilderService
	{
		private readonly IControlBuilderService _builderService;
		private readonly IDictionary<string, ControlReference> _controlReferences;

		public TrackingControlBuilder(IControlBuilderService builderService, IDictionary<string, ControlReference> controlReferences)
		{
			if (builderService == null || controlReferences == null)
			{
				throw new ArgumentNullException();
			}
			_builderService = builderService;
			_controlReferences = controlReferences;
		}

		#region Implementation of IControlBuilderService

		public void Register(IGuiControl builder)
		{
			throw new NotSupportedException();
		}

		public void Remove(IGuiControl builder)
		{
			throw new NotSupportedException();
		}

		public IGuiControl Get(string tag)
		{
			return _builderService.Get(tag);
		}

		public Control BuildControl(IGuiComponent component, IControlBuilderService builderService, BindingSource bindingSource)
		{
			// The caller's builderService goes on unchanged, so nested children are tracked only
			// when the caller passes this tracker.
			var control = _builderService.BuildControl(component, builderService, bindingSource);
			
			if (control != null)
			{
				var guiControl = Get(component.ComponentTag);
				if (guiControl != null)
				{
                    // Labels and data-bound controls sharing one RefName fill the same entry;
                    // controls with no binding property, such as layout containers, are not
                    // recorded.
                    if (guiControl is LabelGuiControl)
					{
						GetControlReference(component.RefName).LabelControl = control;
					}
                    else if (!string.IsNullOrEmpty(guiControl.DataBindingProperty))
					{
						GetControlReference(component.RefName).Control = control;
					}
				}
			}

			return control;
		}

		public Control DecorateControl(IGuiComponent component, Control control, BindingSource bindingSource)
		{
			return _builderService.DecorateControl(component, control, bindingSource);
		}

		#endregion

		private ControlReference GetControlReference(string refName)
		{
			// Entries are created on first use and reused afterwards, so a later control with the
			// same RefName replaces the earlier one in that slot.
			if (!_controlReferences.ContainsKey(refName))
			{
				_controlReferences.Add(refName, new ControlReference(refName));
			}

			return _controlReferences[refName];
		}
	}
}
