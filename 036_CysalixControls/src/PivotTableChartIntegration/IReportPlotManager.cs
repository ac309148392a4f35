/*
 * Contract for a plot manager with a type and a name. It lists report profiles, loads one with a
 * prefilter string, selects or removes plot profiles, and raises ResultReturned with pivot report
 * results.
 */
using System;
using System.Collections.Generic;

namespace Cysalix.Controls.PivotTableChartIntegration
{  
    public interface IReportPlotManager
    {
        String Type { get; }
        String ManagerName { get; }
        IEnumerable<IReportProfile> GetProfiles();
        void LoadProfile(IReportProfile reportProfile, string prefilter);
        void SelectPlotProfile(IReportProfile reportProfile);
        void RemovePlotProfile(IReportProfile reportProfile);
        event EventHandler<PivotReportResultEventArgs> ResultReturned;
    }
}
