/*
 * Supplies the combination data container given at construction as the export's DataContainer; all
 * other export behaviour is left to ExportStrategyBase.
 */
using Cysalix.DataExchange.Core;

namespace MyData.Components.Combinations.DataExchange
{
    public class ExportStrategy : ExportStrategyBase
    {
        private readonly MDCombinationDataContainer dataContainer;

        public ExportStrategy(MDCombinationDataContainer dataContainer)
        {
            this.dataContainer = dataContainer;
        }

        /// <summary>
        /// Initialises the DataContainer
        /// </summary>
        public override IDataContainer DataContainer
        {
            get { return dataContainer; }
        }
    }
}
