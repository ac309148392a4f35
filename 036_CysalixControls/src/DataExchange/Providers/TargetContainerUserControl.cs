/*
 * Lists the five kinds of export target, each with a factory for its input control, and hands the
 * list to the generic provider container, which shows the control for the chosen kind. The
 * container calls two overrides around a switch of control, and this class passes them on as
 * events typed to target controls. A handler can cancel the switch through the event argument or
 * respond to the control now shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Providers.Access;
using Cysalix.Controls.DataExchange.Providers.Csv;
using Cysalix.Controls.DataExchange.Providers.Excel;
using Cysalix.Controls.DataExchange.Providers.MapInfo;
using Cysalix.Controls.DataExchange.Providers.SqlServer;

namespace Cysalix.Controls.DataExchange.Providers
{
    /// <summary>
    /// The export wizard's first page: the kind of target to write and its details.
    /// </summary>
    public class TargetContainerUserControl : ProviderContainerUserControl<TargetUserControlBase>
    {
        /// <summary>
        /// Captions and lambdas mirror the source list, but each lambda builds a new target control
        /// when invoked, never a shared instance.
        /// </summary>
        public TargetContainerUserControl()
            : base(new[]
            {
                new KeyValuePair<string, Func<TargetUserControlBase>>("Microsoft Excel file", () => new ExcelTargetUserControl()),
                new KeyValuePair<string, Func<TargetUserControlBase>>("Microsoft Access Database file", () => new AccessTargetUserControl()),
                new KeyValuePair<string, Func<TargetUserControlBase>>("Microsoft SQL Server Database", () => new SqlServerTargetUserControl()),
                new KeyValuePair<string, Func<TargetUserControlBase>>("Microsoft CSV file", () => new CsvTargetUserControl()),
                new KeyValuePair<string, Func<TargetUserControlBase>>("MapInfo TAB file", () => new MapInfoTargetUserControl()),
            })
        {
        }

        public event CancelEventHandler CurrentTargetControlChanging;

        public event EventHandler<EventArgs<TargetUserControlBase>> CurrentTargetControlChanged;

        public TargetUserControlBase CurrentTargetControl
        {
            get { return CurrentControl; }
        }

        protected override void OnCurrentControlChanging(CancelEventArgs e)
        {
            // The same CancelEventArgs the base passed is handed on, so setting Cancel in a
            // handler is visible on that object afterwards.
            if (CurrentTargetControlChanging != null) CurrentTargetControlChanging(this, e);
        }

        protected override void OnCurrentControlChanged(TargetUserControlBase control)
        {
            // Nothing is raised when no handler is attached; otherwise the chosen control is
            // wrapped in an EventArgs.
            if (CurrentTargetControlChanged != null) CurrentTargetControlChanged(this, new EventArgs<TargetUserControlBase>(control));
        }
    }
}
