/*
 * Finds a root control among a designer container's components: the first Form if one exists,
 * otherwise the first ContainerControl with no parent form. Each search returns the first match in
 * component order, or null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cysalix.Controls.Utilities
{
	public class DesignerHelper
	{


		public static ContainerControl GetRootContainerControl(IContainer container)
		{
			if (GetForm(container) != null)
			{
				return GetForm(container);
			}
			return GetTopLevelControl(container);
		}

		public static Form GetForm(IContainer container)
		{
			return GetComponentFromContainer(container, typeof(Form)) as Form;
		}

		protected static object GetComponentFromContainer(IContainer container, Type type)
		{
			if (container != null && type != null)
			{
				foreach (var obj in container.Components)
				{
					if (type.IsInstanceOfType(obj))
					{
						return obj;
					}
				}
			}
			return null;
		}

		public static ContainerControl GetTopLevelControl(IContainer container)
		{
			foreach (var component in container.Components)
			{
				var control = component as ContainerControl;
				// A ContainerControl whose ParentForm is null is not hosted on a form, such as a
				// UserControl being designed.
				if (control != null && control.ParentForm == null)
				{
					return control;
				}
			}
			return null;

		}
	}
}
