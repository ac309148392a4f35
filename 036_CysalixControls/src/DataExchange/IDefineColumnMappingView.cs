/*
 * View contract for defining column mappings. It exposes a data container viewer, shows data or
 * closes the data and error forms, focuses a column's mapping, and holds a callback for saving the
 * profile.
 */
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange
{
    public interface IDefineColumnMappingView
    {
        Cysalix.Controls.DataExchange.IDataContainerViewer.IDataContainerViewer DataContainerViewer { get; }
        void ShowData();

        void CloseDataForm(); 
        void CloseErrorForm();

        void FocusMapping(IColumn column);

        System.Action SaveProfile { get; set; }
    }
}
