/*
 * Pairs a display name with a factory for a data exchange source control. The name comes back from
 * ToString, so list controls show it directly.
 */
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using Cysalix.Controls.DataExchange.Providers;

namespace MyData.MyWork.Modules.DataExchange
{
    public abstract class DataExchangeSourcePresenter
    {
        private string name;

        public string Name { get { return name; } }

        public DataExchangeSourcePresenter(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return Name;
        }

        public abstract SourceUserControlBase GetUserControl();
    }

    public class DataExchangeSourcePresenter<T> : DataExchangeSourcePresenter where T : SourceUserControlBase, new()
    {
        public DataExchangeSourcePresenter(string name) : base(name) { }

        public override SourceUserControlBase GetUserControl()
        {
            // The new() constraint allows this call, and every call returns a fresh control
            // instance.
            return new T();
        }
    }
}
