/*
 * Lists the five kinds of import source, each with a factory that builds its input control, and
 * hands the list to the generic provider container, which shows the control for the chosen kind.
 * The container calls two overrides around a switch of control, and this class passes them on as
 * its own events typed to source controls. A handler can veto the switch through Cancel, or react
 * to the new control once it is in place.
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
    /// The import wizard's first page: the kind of source to read and its details.
    /// </summary>
    public class SourceContainerUserControl : ProviderContainerUserControl<SourceUserControlBase>
    {
        /// <summary>
        /// Each entry pairs the caption for a kind with a lambda that builds a new control on every
        /// call, so no source control exists until the base invokes its factory.
        /// </summary>
        public SourceContainerUserControl()
            : base(new[]
            {
                new KeyValuePair<string, Func<SourceUserControlBase>>("Microsoft Excel file", () => new ExcelSourceUserControl()),
                new KeyValuePair<string, Func<SourceUserControlBase>>("Microsoft Access Database file", () => new AccessSourceUserControl()),
                new KeyValuePair<string, Func<SourceUserControlBase>>("Microsoft SQL Server Database", () => new SqlServerSourceUserControl()),
                new KeyValuePair<string, Func<SourceUserControlBase>>("Microsoft CSV file", () => new CsvSourceUserControl()),
                new KeyValuePair<string, Func<SourceUserControlBase>>("MapInfo TAB file", () => new MapInfoSourceUserControl()),
            })
        {
        }

        public event CancelEventHandler CurrentSourceControlChanging;

        public event EventHandler<EventArgs<SourceUserControlBase>> CurrentSourceControlChanged;

        public SourceUserControlBase CurrentSourceControl
        {
            get { return CurrentControl; }
        }

        protected override void OnCurrentControlChanging(CancelEventArgs e)
        {
            // Hands handlers the base's own CancelEventArgs, not a new one, so a handler that sets
            // Cancel changes the object the base passed in.
            if (CurrentSourceControlChanging != null) CurrentSourceControlChanging(this, e);
        }

        protected override void OnCurrentControlChanged(SourceUserControlBase control)
        {
            // Raised only when a handler is attached; the new control travels inside a fresh
            // EventArgs wrapper.
            if (CurrentSourceControlChanged != null) CurrentSourceControlChanged(this, new EventArgs<SourceUserControlBase>(control));
        }
    }
}
