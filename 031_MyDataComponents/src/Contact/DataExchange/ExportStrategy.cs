/*
 * Binds the export base strategy to an address book container by exposing it through
 * DataContainer; all export behaviour comes from ExportStrategyBase.
 */
using Cysalix.DataExchange.Core;

namespace MyData.Components.Contact.DataExchange
{
    /// <summary>
    /// Concrete flavour of ExportStrategyBase for address book data.
    /// </summary>
    public class ExportStrategy : ExportStrategyBase
    {
        private readonly AddressBookDataContainer dataContainer;

        public ExportStrategy(AddressBookDataContainer dataContainer)
        {
            this.dataContainer = dataContainer;
        }

        public override IDataContainer DataContainer
        {
            get { return dataContainer; }
        }
    }
}
