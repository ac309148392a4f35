/*
 * Builds a combination data container, then a domain descriptor, display helper and import helper
 * on top of it, and gives them to the import base class through overridden properties. Every row
 * is accepted for exchange.
 */
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.DataExchange.Core;
using Cysalix.ExcelToolkit.DataExchange;

namespace Cysalix.Controls.Combinations.DataExchange
{
    public class ImportStrategy : Cysalix.DataExchange.Core.ImportStrategyBase
    {
        private readonly CombinationDataContainer dataContainer;
        private readonly IDomainDescriptorBase domainDescriptor;
        private readonly DomainDisplayHelper domainDisplayHelper;
        private readonly ImportHelper importHelper;

        public ImportStrategy()
        {
            // The descriptor and import helper below are both built on this same container
            // instance, so it has to exist first.
            this.dataContainer = new CombinationDataContainer(null);
            this.domainDescriptor = new DomainDescriptor(dataContainer);
            // The display helper is built on the descriptor, so this line has to follow the
            // descriptor's creation.
            this.domainDisplayHelper = new DomainDisplayHelper(domainDescriptor);
            this.importHelper = new ImportHelper(dataContainer, domainDescriptor);
        }

        protected override IDomainDescriptorBase DomainDescriptor
        {
            get { return this.domainDescriptor; }
        }

        protected override IImportHelper ImportHelper
        {
            get { return this.importHelper; }
        }

        protected override IDomainDisplayHelper DomainDisplayHelper
        {
            get { return this.domainDisplayHelper; }
        }

        public override IDataContainer DataContainer
        {
            get { return this.dataContainer; }
        }

        /// <summary>
        /// Always returns true, so no row is skipped during import.
        /// </summary>
        protected override bool ShouldExchange(IRow row)
        {
            return true;
        }
    }
}
