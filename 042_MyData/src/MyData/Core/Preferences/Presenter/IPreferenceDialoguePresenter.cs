/*
 * Drives the preferences dialogue. It exposes the model, an SSAS service and two database
 * services, one for the MyData database and one for the SSAS data source. Each UI call takes an
 * owner window, and SetCouncilLogo also returns a string.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Core.Preferences.Model;

namespace MyData.Core.Preferences.Presenter
{
    public interface IPreferenceDialoguePresenter
    {
        IDatabaseService MyDataDatabaseService { get; }

        IDatabaseService SSAS_DS_DatabaseService { get; }

        ISSASService SsasService { get; }

        IPreferenceDialogueModel Model { get; }

        DialogResult LoadUIDialog(IWin32Window parentForm);

        void SetCatalog_DBFileName(IWin32Window parentForm);

        void SetSharedDirectory(IWin32Window parentForm);

        string SetCouncilLogo(IWin32Window parentForm);

        void LoadPreferences();
    }
}
