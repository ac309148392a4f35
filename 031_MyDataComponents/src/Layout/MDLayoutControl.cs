/*
 * Layout control that loads its saved layout the first time it becomes visible, using
 * LayoutCategory, the manager type, its parent and its form, and then saves the layout each time
 * the customization form closes.
 */
using System;

using DevExpress.XtraLayout;
using MyData.Util;

namespace MyData.Components.Layout
{
	public class MDLayoutControl : LayoutControl
	{
		public string LayoutCategory { get; set; }

		public LayoutManagerType LayoutManagerType { get; set; }

		public string DefaultLayout { get; set; }



		public MDLayoutControl()
		{
			VisibleChanged += MDLayoutControl_VisibleChanged;
		}

		private void MDLayoutControl_HideCustomization(object sender, EventArgs e)
		{
			LayoutControlLayoutManager lm = new LayoutControlLayoutManager(LayoutManagerType);
			lm.SaveLayout(this, LayoutCategory, this.Parent, this.FindForm());
		}

		private void MDLayoutControl_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				LayoutControlLayoutManager lm = new LayoutControlLayoutManager(LayoutManagerType);
				lm.LoadLayout(this, LayoutCategory, this.Parent, this.FindForm());

				// Unhooking makes the load run once; attaching the save handler only now keeps a
				// customization closed before loading from saving.
				this.VisibleChanged -= MDLayoutControl_VisibleChanged;
				HideCustomization += MDLayoutControl_HideCustomization;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				HideCustomization -= MDLayoutControl_HideCustomization;
			}

			base.Dispose(disposing);
		}
	}
}
