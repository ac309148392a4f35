/*
 * Wraps the DevExpress date editor under the "DateEdit" editor name, exposing its settings as the
 * project's RepositoryItemDateEdit and marking every spin request handled so spinning never steps
 * the date.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Cysalix.Controls.DateEdit
{
	public class DateEdit : DevExpress.XtraEditors.DateEdit
	{
		public override string EditorTypeName
		{
			get
			{
				return "DateEdit";
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemDateEdit Properties
		{
			get
			{
				return base.Properties as RepositoryItemDateEdit;
			}
		}

		/// <summary>
		/// Registers the editor name with its repository item type before the first instance is
		/// built.
		/// </summary>
		static DateEdit()
		{
			RepositoryItemDateEdit.Register();
		}

		public DateEdit()
		{
			Properties.Spin += Properties_Spin;
		}

		private void Properties_Spin(object sender, SpinEventArgs e)
		{
			e.Handled = true; // Prevent the default functionality of incrementing and decrementing the values.
		}
	}
}
