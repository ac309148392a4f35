/*
 * Presenter for bulk treatment processing: it holds a bindable list of TreatmentProcessRecord
 * rows, shows the selection view and returns its DialogResult, creates records, runs the bulk
 * process, and exposes errors as strings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MyData.Components.Services;

namespace MyData.Components.TreatmentBulkProcess
{
    public interface IBulkTreatmentProcessListPresenter
    {
        BindingList<TreatmentProcessRecord> Model { get; }

        IList<TreatmentProcessRecord> GeTreatmentSelectionRecords();

        DialogResult ShowTreatmentSelectionView(IWin32Window parentForm);

        void CreateTreatmentSelectionRecord();

        void BulkProcessTreatments();
        IMessageService MessageService { get; }


        List<string> Errors { get; }
    }
}
