/*
 * Hooks for a two-stage data exchange. The load stage has UI hooks around it and a Loading call
 * that returns a DataTable. The process stage has its own UI hooks and calls Processing once per
 * DataRow. Both pre-stage UI hooks return a bool.
 */
using System.Data;
using System.Windows.Forms;

namespace MyData.Core.SimpleExchange
{
    public interface ISimpleExchangeHandler
    {
        string Title { get; }

        string Overview { get; }

        string ProcessButtonText { get; }

        bool AllowEdit { get; }

        bool PreLoadingUI(IWin32Window parent);

        void PostLoadingUI(IWin32Window parent);

        DataTable Loading();

        void PostLoading();

        bool PreProcessingUI(IWin32Window parent);

        void PostProcessingUI(IWin32Window parent);

        void PreProcessing();

        void Processing(DataRow dataRow);

        void PostProcessing();
    }
}
