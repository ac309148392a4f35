namespace MyData.Components.ComboBox.DataExchange
{
    using Cysalix.Controls.DataExchange.ImportPreviews;
    using Cysalix.DataExchange.Core;

    /// <summary>
    /// Supplies the Import Strategy for this assembly
    /// </summary>
    public class ImportStrategy : ImportStrategyBase
    {
        #region Fields

        /// <summary>
        /// The strategy owns a single container and descriptor, and hands them to the helper and
        /// the display helper so they all share the same imported data.
        /// </summary>
        private readonly ComboBoxItemDataContainer _dataContainer;
        private readonly IDomainDescriptorBase _domainDescriptor;
        private readonly ImportHelper _importHelper;
        private readonly DomainDisplayHelper _domainDisplayHelper;
        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the ImportStrategy class
        /// </summary>
        public ImportStrategy()
        {
            // The container is built with null and populated later from the file.
            _dataContainer = new ComboBoxItemDataContainer(null);
            _domainDescriptor = new DomainDescriptor(_dataContainer);
            _domainDisplayHelper = new DomainDisplayHelper(_domainDescriptor);
            _importHelper = new ImportHelper(_dataContainer, _domainDescriptor);
        }

        #endregion

        #region Overrides of ImportStrategyBase

        /// <summary>
        /// Gets the Domain Descriptor
        /// </summary>
        protected override IDomainDescriptorBase DomainDescriptor
        {
            get { return _domainDescriptor; }
        }

        /// <summary>
        /// Gets the Import Helper
        /// </summary>
        protected override IImportHelper ImportHelper
        {
            get { return _importHelper; }
        }

        /// <summary>
        /// Gets the Domain Display Helper
        /// </summary>
        protected override IDomainDisplayHelper DomainDisplayHelper
        {
            get { return _domainDisplayHelper; }
        }

        /// <summary>
        /// The data container where data read from the file will be placed.
        /// </summary>
        public override Cysalix.DataExchange.Core.IDataContainer DataContainer
        {
            get { return _dataContainer; }
        }

        #region Protected vistual method

        /// <summary>
        /// The container is validated before the raw data is shown. If validation fails, the
        /// preview opens before the domain transformation under a "Fix import data" title so the
        /// user can correct rows. This assumes the provider is a DefaultImportPreviewFormProvider,
        /// or the cast throws.
        /// </summary>
        protected override void PreShowRawData(MappingDetails mappingDetails)
        {
            var dataValidationResult = _dataContainer.Validate();

            PreviewProvider.PreviewBeforeDomainTransformation = !dataValidationResult.IsValid;

            ((DefaultImportPreviewFormProvider)PreviewProvider).PreviewRawDataFormTitle = "Fix import data";

            base.PreShowRawData(mappingDetails);
        }

        /// <summary>
        /// Every row is exchanged; no row is filtered out at this stage.
        /// </summary>
        protected override bool ShouldExchange(IRow row)
        {
            return true;
        }

        #endregion
        #endregion
    }
}
