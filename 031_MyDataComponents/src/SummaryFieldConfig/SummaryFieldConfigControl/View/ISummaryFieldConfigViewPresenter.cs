using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.Services;
using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.View
{
    /// <summary>
    /// Presenter for the dialog that edits summary field configurations.
    /// </summary>
    public interface ISummaryFieldConfigViewPresenter
    {
        IDatabaseService DatabaseService { get; }
        IMessageService MessageService { get; }

        /// <summary>
        /// Bound list shown in the grid, with validation state per row.
        /// </summary>
        BindingList<SummaryFieldConfigurationValidationModel> Model { get; }

        /// <summary>
        /// Loads the UI dialog.
        /// </summary>
        void LoadUIDialog(IWin32Window parentForm);

        /// <summary>
        /// Creates the summary field configuration.
        /// </summary>
        void CreateSummaryFieldConfiguration();

        /// <summary>
        /// Removes the selected summary field configuration.
        /// </summary>
        /// <param name="fieldUniqueID">The field unique identifier.</param>
        string RemoveSelectedSummaryFieldConfiguration(string fieldUniqueID);

        /// <summary>
        /// Saves all configurations.
        /// </summary>
        string SaveAllConfigurations();
    }
}
