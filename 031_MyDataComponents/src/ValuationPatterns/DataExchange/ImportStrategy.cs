/*
 * Wires up the valuation-pattern import. It builds one container, one descriptor, one display
 * helper and one import helper, and exposes them to the framework through the overrides. It turns
 * on the raw-data preview only when the data fails validation, and it lets every row through.
 */
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.ImportPreviews;
using Cysalix.DataExchange.Core;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using Cysalix.Controls;

namespace MyData.Components.ValuationPatterns.DataExchange
{
    public class ImportStrategy : ImportStrategyBase
    {
        private readonly ValuationPatternDataContainer dataContainer;
        private readonly IDomainDescriptorBase domainDescriptor;
        private readonly ImportHelper importHelper;
        private readonly DomainDisplayHelper domainDisplayHelper;

        /// <summary>
        /// The construction order matters: the descriptor needs the container, and both helpers
        /// need the descriptor.
        /// </summary>
        public ImportStrategy()
        {
            this.dataContainer = new ValuationPatternDataContainer(null);
            this.domainDescriptor = new DomainDescriptor(this.dataContainer);
            this.domainDisplayHelper = new DomainDisplayHelper(this.domainDescriptor);
            this.importHelper = new ImportHelper(this.dataContainer,
                                                         this.domainDescriptor);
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

        protected override void PreShowRawData(MappingDetails mappingDetails)
        {
            //Only give a preview if there's an error in the preview
            var results = this.dataContainer.Validate();
            // A false IsValid turns the preview on, so the user sees the raw rows before they are
            // turned into patterns and states.
            PreviewProvider.PreviewBeforeDomainTransformation = !results.IsValid;

            ((DefaultImportPreviewFormProvider)PreviewProvider).PreviewRawDataFormTitle = "Fix import data";
            // The cast on the line above requires PreviewProvider to be a
            // DefaultImportPreviewFormProvider; any other provider type throws
            // InvalidCastException before this base call runs.
            base.PreShowRawData(mappingDetails);
        }

        protected override bool ShouldExchange(IRow row)
        {
            //pretty straightforward - anything goes
            return true;
        }
    }
}
