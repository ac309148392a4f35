/*
 * Presenter for the treatment list: a bindable list of TreatmentSelectionRecord, a settable
 * selected treatment, retrieval of the records, reverting a treatment, showing the selection view
 * and creating records.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MyData.Components.Services;
using MyData.Components.TreatmentSelection;

namespace MyData.Components.TreatmentList
{
    public interface ITreatmentListViewPresenter
    {
        BindingList<TreatmentSelectionRecord> Model { get; }

        ITreatmentSelectionRecord SelectedTreatment { get; set; }

        IMessageService MessageService { get; }

        IList<TreatmentSelectionRecord> GeTreatmentSelectionRecords();

        void RevertTreatment();

        DialogResult ShowTreatmentSelectionView(IWin32Window parentForm);
        void CreateTreatmentSelectionRecord();
    }
}
