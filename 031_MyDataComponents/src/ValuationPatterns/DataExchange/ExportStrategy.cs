/*
 * Export configuration that exposes, through DataContainer, the valuation-pattern container passed
 * to its constructor.
 */
using Cysalix.DataExchange.Core;

namespace MyData.Components.ValuationPatterns.DataExchange
{
    public class ExportStrategy : ExportStrategyBase
    {
        private readonly ValuationPatternDataContainer dataContainer;

        public ExportStrategy(ValuationPatternDataContainer dataContainer)
        {
            this.dataContainer = dataContainer;
        }

        public override IDataContainer DataContainer
        {
            get { return this.dataContainer; }
        }
    }
}
