using System;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.ComboBox;
using static Cysalix.Controls.ComboBox.EditableComboBox;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MyData.Components.FieldTracker;
using MyData.Resource;
using MyData.Metadata;

namespace MyData.Components.MDComboBoxNS
{
	/// <summary>
	/// A combo box to be used when track fields, allows the user to edit the track value.
	/// </summary>
	public class MDFieldTrackComboBox :MDComboBox
	{
		
		/// <summary>
		/// Gets and sets the field item
		/// </summary>
		public IFieldItem FieldItem
		{
			get;
			set;
		}

		/// <summary>
		/// Contructs a <see cref="MDFieldTrackComboBox"/>.
		/// </summary>
		public MDFieldTrackComboBox()
		{
			EditorButton editButton = new EditorButton(ButtonPredefines.Glyph);
			editButton.Caption = "Edit";
			editButton.Image = MyData.Components.Properties.Resources.Edit12;
			// The default dropdown button is hidden and drop-down is disabled, so values change
			// only through the Edit dialog.
			this.Properties.Buttons[0].Visible = false;
			this.Properties.Buttons.Add(editButton);
			Properties.ShowDropDown = ShowDropDown.Never;
			ButtonClick += new ButtonPressedEventHandler(MDFieldTrackComboBox_ButtonClick);
		}

		private void MDFieldTrackComboBox_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Buttons are recognised by caption, so the caption set in the constructor must stay
			// "Edit".
			if (e.Button.Caption == "Edit")
			{
				var args = new BeforeShowEditorArgs();
				// Raising BeforeShowEditor lets handlers cancel the edit before the dialog opens.
				OnBeforeShowEditor(args);
				if (!args.Cancel)
				{
					using (FieldValueUpdateForm editForm = new FieldValueUpdateForm(this))
					{
						editForm.Closed += editForm_Closed;
						editForm.ShowDialog(this);
						// The handler is detached before the form is disposed, so the form holds
						// no reference back to this combo.
						editForm.Closed -= editForm_Closed;
					}
				}
			}
		}

		void editForm_Closed(object sender, EventArgs e)
		{
			OnEditorClosed(e);
		}
	}
}
