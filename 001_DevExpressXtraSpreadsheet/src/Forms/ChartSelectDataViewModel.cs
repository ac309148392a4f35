/*
 * Two dialog view models that hold edited values and raise a property-change notification only
 * when a new value differs from the stored one. The chart model keeps a reference string, a chart,
 * a hidden-rows/columns flag and a worksheet. ApplyChanges hands the whole model to a command, and
 * RestoreActiveSheet makes the stored sheet active again. The password model holds only a password
 * string.
 */
namespace DevExpress.XtraSpreadsheet.Forms {
	#region DialogViewModels

	#region ChartSelectDataViewModel
	public class ChartSelectDataViewModel : ReferenceEditViewModel {
		DevExpress.XtraSpreadsheet.Model.Chart chart;
		bool showDataInHiddenRowsColumns;
		string reference = string.Empty;
		public ChartSelectDataViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		public string Reference { 
			get { return reference; } 
			set {
				// Setting the same string again returns early, so listeners get no event.
				if (Reference == value)
					return;
				this.reference = value;
				OnPropertyChanged("Reference");
			} 
		}
		public DevExpress.XtraSpreadsheet.Model.Chart Chart {
			get { return chart; }
			set {
				if (Chart == value)
					return;
				chart = value;
				OnPropertyChanged("Chart");
			}
		}
		protected internal DevExpress.XtraSpreadsheet.Model.Worksheet Sheet { get; set; }
		public bool ShowDataInHiddenRowsColumns {
			get { return showDataInHiddenRowsColumns; }
			set {
				if (ShowDataInHiddenRowsColumns == value)
					return;
				showDataInHiddenRowsColumns = value;
				OnPropertyChanged("ShowDataInHiddenRowsColumns");
			}
		}
		public bool ApplyChanges() {
			DevExpress.XtraSpreadsheet.Commands.ChartSelectDataCommand command = new DevExpress.XtraSpreadsheet.Commands.ChartSelectDataCommand(Control);
			// Each call builds a new command on the same control; its result is returned
			// unchanged.
			return command.ApplyViewModelParameters(this);
		}
		public void RestoreActiveSheet() {
			// Does nothing while Sheet is null.
			if (this.Sheet != null)
				this.Sheet.Workbook.ActiveSheet = this.Sheet;
		}
	}
	#endregion

	#region ConfirmPasswordViewModel
	public class ConfirmPasswordViewModel : ViewModelBase {
		string password = string.Empty;
		public string Password { 
			get { return password; } 
			set {
				if (Password == value)
					return;
				this.password = value;
				OnPropertyChanged("Password");
			} 
		}
		public ConfirmPasswordViewModel() {
		}
	}
	#endregion

	#endregion
}
