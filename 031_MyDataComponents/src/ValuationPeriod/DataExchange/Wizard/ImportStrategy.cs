using Cysalix.DataExchange.Core;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.Data;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard
{
    /// <summary>
    /// The closing balance wizard's target: the spreadsheet's rows go into the data container of
    /// the category's components, which the wizard then saves itself.
    /// </summary>
    internal class ImportStrategy : IDataContainerExchangeStrategy
    {
        private readonly DataExchangeContainer _dataContainer;

        public ImportStrategy(DataExchangeContainer dataContainer)
        {
            _dataContainer = dataContainer;
        }

        public IDataContainer DataContainer
        {
            get { return _dataContainer; }
        }

        public void PreExchange(MappingDetails mappingDetails)
        {
        }

        public void PostExchange(MappingDetails mappingDetails)
        {
        }
    }
}
