using System.ComponentModel;
using System.Windows.Forms;
using MyData.Components.SummaryFieldConfig.SummaryFieldControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldControl.View
{
    /// <summary>
    /// Presenter showing calculated summary field values.
    /// </summary>
    public interface ISummaryFieldControlPresenter
    {
        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        BindingList<SummaryFieldModel> Model { get; }

        /// <summary>
        /// Gets or sets whether the model is being refreshed.
        /// </summary>
        bool IsModelInRefreshingState { get; set; }

        /// <summary>
        /// Edits the summary field configuration.
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        void EditSummaryFieldConfig(IWin32Window parentForm);

        /// <summary>
        /// Refreshes all.
        /// </summary>
        void RefreshAll();
    }
}
