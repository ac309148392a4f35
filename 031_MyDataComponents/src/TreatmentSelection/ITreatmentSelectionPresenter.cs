using System;
using System.ComponentModel;
using System.Windows.Forms;
using MyData.Components.Services;

namespace MyData.Components.TreatmentSelection
{
    /// <summary>
    /// Defines the functions of the treatment selection presenter.
    /// </summary>
    public interface ITreatmentSelectionPresenter
    {
        /// <summary>
        /// Gets the model for this presenter.
        /// </summary>
        /// <value>The model.</value>
        BindingList<TreatmentSelectionRecord> Model { get; }
		
		/// <summary>
		/// Treatment chosen by the user in the selection view.
		/// </summary>
		ITreatmentSelectionRecord SelectedTreatment { get; set; }
		
		/// <summary>
		/// Date entered by the user; null if none was entered.
		/// </summary>
		DateTime? UserTreatmentDate { get; }
		
		/// <summary>
		/// Cost entered by the user for the treatment.
		/// </summary>
		decimal UserTreatmentCost { get; }

        IMessageService MessageService { get; }
		
        /// <summary>
        /// Shows the selection view modally and returns how it closed.
        /// </summary>
        DialogResult ShowTreatmentSelectionView(IWin32Window parentForm);
        void CreateTreatmentSelectionRecord();
    }
}
