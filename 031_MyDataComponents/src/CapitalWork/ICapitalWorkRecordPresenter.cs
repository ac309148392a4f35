using MyData.Components.TreatmentSelection;
using System;
using System.Windows.Forms;

namespace MyData.Components.CapitalWork
{
    /// <summary>
    /// Capital work control interface.
    /// </summary>
    public interface ICapitalWorkRecordPresenter {
        /// <summary>
        /// Show treatment selection from component tab of asset register form.
        /// </summary>
        /// <param name="parentCategoryIdentifier">The asset category of the component.</param>
        /// <param name="treatmentDate">The treatment date.</param>
        /// <param name="treatmentCost">The treatment cost.</param>
        ITreatmentSelectionRecord ShowTreatmentSelection(IWin32Window parentForm, string parentCategoryIdentifier, DateTime? treatmentDate, decimal treatmentCost);
    }
}
