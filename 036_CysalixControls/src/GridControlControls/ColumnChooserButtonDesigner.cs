using System.Collections;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.GridControlControls
{
	public class ColumnChooserButtonDesigner : ControlDesigner
	{
		/// <summary>
		/// This a overridden method that initializes the designer and text.
		/// </summary>
		public override void InitializeNewComponent(IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);
			// Sets the caption only when a new component is dropped on a design surface; existing
			// components keep theirs. Throws if the component is not a SimpleButton.
			Button.Text = "Show Column Customisation";
		}

		protected SimpleButton Button
		{
			get
			{
				return Component as SimpleButton;
			}
		}
	}
}
