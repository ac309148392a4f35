/*
 * Assembles the contact import around one address-book container. The constructor builds a single
 * domain descriptor from it and shares that descriptor with both the import helper and the display
 * helper, and the overridden properties hand these instances to the base strategy. Every row is
 * accepted for exchange, and the container filters its import data before the domain
 * transformation.
 */
using Cysalix.DataExchange.Core;

namespace MyData.Components.Contact.DataExchange
{
    class ImportStrategy :ImportStrategyBase
    {
        private readonly AddressBookDataContainer dataContainer;
        private readonly IDomainDescriptorBase domainDescriptor;
        private readonly ImportHelper importHelper;
        private readonly DomainDisplayHelper domainDisplayHelper;

        /// <summary>
        /// The descriptor must exist before the two helpers that take it. Building ImportHelper
        /// loads the active contacts from manager right here.
        /// </summary>
        public ImportStrategy(AddressBookDataContainer dataContainer, IMyDataContactManager manager)
        {
            this.dataContainer = dataContainer;
            domainDescriptor = new DomainDescriptor(this.dataContainer); ;
            importHelper = new ImportHelper(this.dataContainer, domainDescriptor, manager);
            domainDisplayHelper = new DomainDisplayHelper(domainDescriptor);
        }

        protected override IDomainDescriptorBase DomainDescriptor
        {
            get
            {
                return domainDescriptor;
            }
        }

        protected override IImportHelper ImportHelper
        {
            get { return importHelper; }
        }

        protected override IDomainDisplayHelper DomainDisplayHelper
        {
            get { return domainDisplayHelper; }
        }

        public override IDataContainer DataContainer
        {
            get { return dataContainer; }
        }

        /// <summary>
        /// Returning true accepts every row, with no per-row filtering.
        /// </summary>
        protected override  bool ShouldExchange(IRow row)
        {
            return true;
        }

        protected override void PreDomainTransformation(MappingDetails mappingDetails)
        {
            dataContainer.FilterImportData(mappingDetails);
        }
    }
}
