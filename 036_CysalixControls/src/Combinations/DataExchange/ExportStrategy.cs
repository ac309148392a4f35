/*
 * Supplies the combination data container to the shared export logic, which reads it through the
 * overridden DataContainer property.
 */
using Cysalix.ExcelToolkit.DataExchange;

namespace Cysalix.Controls.Combinations.DataExchange
{
    public class ExportStrategy : Cysalix.DataExchange.Core.ExportStrategyBase
    {
        private readonly CombinationDataContainer dataContainer;

        public ExportStrategy(CombinationDataContainer dataContainer)
        {
            this.dataContainer = dataContainer;
        }

        public override Cysalix.DataExchange.Core.IDataContainer DataContainer
        {
            get { return this.dataContainer; }
        }
    }
}
