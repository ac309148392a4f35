using System.ComponentModel;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;

namespace Cysalix.Controls.DateEdit
{
	public class RepositoryItemDateEdit : DevExpress.XtraEditors.Repository.RepositoryItemDateEdit
	{
		// Summary:
		//     The editor's name.
		internal const string EditorName = "DateEdit";

		// Default value of the
		//     RepositoryItemDateEdit.NullDate property.
		private const object DEFAULT_NULL_DATE = null;

		// Summary:
		//     Provides the default value for the DateEditBase.ShowClear property.
		private const bool DEFAULT_SHOW_CLEAR = true;

		// Summary:
		//     Provides the default value for the RepositoryItemDateEdit.VistaDisplayMode
		//     property.
		private const DefaultBoolean DEFAULT_Vista_Display_Mode = DefaultBoolean.True;

		// Summary:
		//     Provides the default value for the RepositoryItemDateEdit.EditValueChangedFiringMode
		//     property.
		private const EditValueChangedFiringMode DEFAULT_EDIT_VALUE_CHANGED_MODE = EditValueChangedFiringMode.Default;

		/// <summary>
		///   Initialises the <see cref = "RepositoryItemDateEdit" /> class.
		/// </summary>
		static RepositoryItemDateEdit()
		{
			Register();
		}

		/// <summary>
		///   Gets the name of the editor represented by the current repository item.
		/// </summary>
		/// <value>An editor type name.</value>
		public override string EditorTypeName
		{
			get { return EditorName; }
		}

		/// <summary>
		///   Registers the <see cref = "RepositoryItemDateEdit" />.
		/// </summary>
		public static void Register()
		{
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(DateEdit), typeof(RepositoryItemDateEdit),
																			typeof(DateEditViewInfo), new ButtonEditPainter(),
																			true, null, typeof(PopupEditAccessible)));
		}

		public override bool ReadOnly
		{
			get { return base.ReadOnly; }
			set
			{
				// Returns early when unchanged, so OnReadOnlyChanged runs only on an actual
				// change.
				if (base.ReadOnly == value) return;
				base.ReadOnly = value;
				OnReadOnlyChanged();
			}
		}

		protected void OnReadOnlyChanged()
		{
			// The bounds check covers the case where the buttons have not been created yet. Only
			// the drop-down button is disabled while read-only.
			if (Buttons.Count > ActionButtonIndex) Buttons[ActionButtonIndex].Enabled = !ReadOnly;
		}

		[DefaultValue(DEFAULT_NULL_DATE)]
		public new object NullDate
		{
			get { return base.NullDate; }
			set { base.NullDate = value; }
		}

		[DefaultValue(DEFAULT_SHOW_CLEAR)]
		public new bool ShowClear
		{
			get { return base.ShowClear; }
			set { base.ShowClear = value; }
		}

		[DefaultValue(DEFAULT_Vista_Display_Mode)]
		public new DefaultBoolean VistaDisplayMode
		{
			get { return base.VistaDisplayMode; }
			set { base.VistaDisplayMode = value; }
		}

		[DefaultValue(DEFAULT_EDIT_VALUE_CHANGED_MODE)]
		public new EditValueChangedFiringMode EditValueChangedFiringMode
		{
			get { return base.EditValueChangedFiringMode; }
			set { base.EditValueChangedFiringMode = value; }
		}

		/// <summary>
		///   Initialises the <see cref = "RepositoryItemDateEdit" /> class.
		/// </summary>
		public RepositoryItemDateEdit()
		{
			// The constructor sets the same values named in DefaultValue, so the designer does not
			// serialize untouched properties.
			ShowClear = DEFAULT_SHOW_CLEAR;
			NullDate = DEFAULT_NULL_DATE;
			VistaDisplayMode = DEFAULT_Vista_Display_Mode;
			EditValueChangedFiringMode = DEFAULT_EDIT_VALUE_CHANGED_MODE;
		}
	}
}
