/*
 * Turns a layoutControl view element into an MDLayoutControl: view attributes set the layout
 * storage mode and default layout, decoration copies the metadata identifier into LayoutCategory,
 * and each child component is built through the builder service and placed in its own layout item.
 */
using System;
using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using MyData.Components.Layout;
using MyData.Components.Services;
using MyData.Util;

namespace MyData.Components.Component.GuiComponents
{
	public class LayoutControlGuiControl : GuiContainerControl<MDLayoutControl>
	{
		public LayoutControlGuiControl()
		{
			Attributes.Add(new ControlAttribute<MDLayoutControl, bool>("isLayoutGlobal", SetLayoutManagerType, true, DefaultValueParser<bool>.ParseValue));
			Attributes.Add(new ControlAttribute<MDLayoutControl, string>("defaultLayout", SetDefaultLayout, String.Empty, DefaultValueParser<string>.ParseValue));
		}

		#region Overrides of GuiControl

		public override string ComponentTag
		{
			get { return "layoutControl"; }
		}

		public override string DataBindingProperty
		{
			// An empty binding property means TrackingControlBuilder records no Control reference
			// for a layout control.
			get { return String.Empty; }
		}

		protected override void DecorateDefaults(IGuiComponent component, MDLayoutControl control)
		{
			if (component.Metadata != null)
			{
				// MDLayoutControl uses LayoutCategory to load and save its layout; without
				// metadata it stays unset.
				control.LayoutCategory = component.Metadata.Identifier;
			}

			control.Text = component.RefName;
		}

		#endregion

		#region Implementation of IContainerGuiControl

		private static void SetLayoutManagerType(MDLayoutControl layoutControl, bool isLayoutGlobal)
		{
			// The attribute defaults to true, so Global is used unless the view sets it to false.
			layoutControl.LayoutManagerType = isLayoutGlobal ? LayoutManagerType.Global : LayoutManagerType.Individual;
		}

		private static void SetDefaultLayout(MDLayoutControl layoutControl, string defaultLayoutFile)
		{
			layoutControl.DefaultLayout = defaultLayoutFile;
			layoutControl.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0,0,0,0);
		}

		protected override void BuildChildComponent(MDLayoutControl parentControl, IGuiComponent component, IControlBuilderService builderService, BindingSource bindingSource)
		{
			// BeginUpdate and EndUpdate are paired in try/finally so a child build that throws
			// still ends the update.
			try
			{
				parentControl.BeginUpdate();
				foreach (GuiComponent childComponent in component.Components)
				{
					// Passing builderService on lets nested children go through the same, possibly
					// tracking, builder; a null result skips the child.
					var control = builderService.BuildControl(childComponent, builderService, bindingSource);
					if (control != null)
					{
						// The item is created against parentControl to hold the child; e.g.
						// RefName "notes" gives "notesLayoutControlItem".
						var layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem(parentControl, control);
						layoutControlItem.Name = childComponent.RefName + "LayoutControlItem";
						layoutControlItem.Text = childComponent.Description;
						layoutControlItem.CustomizationFormText = childComponent.Description;
						layoutControlItem.TextVisible = false;
					}
				}
			}
			finally
			{
				parentControl.EndUpdate();
			}
		}

		#endregion
	}
}
