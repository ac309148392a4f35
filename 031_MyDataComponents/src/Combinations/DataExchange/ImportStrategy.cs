/*
 * Supplies an import base class with one data container plus a descriptor and two helpers built
 * around it, and lets every row through.
 */
using Cysalix.DataExchange.Core;

namespace MyData.Components.Combinations.DataExchange
{
	public class ImportStrategy : ImportStrategyBase
	{
		readonly MDCombinationDataContainer dataContainer;
		readonly IDomainDescriptorBase domainDescriptor;
		readonly ImportHelper importHelper;
		readonly DomainDisplayHelper domainDisplayHelper;

		/// <summary>
		/// Order matters: the descriptor is built from the container and both helpers from the
		/// descriptor, so the descriptor and import helper share one container.
		/// </summary>
		public ImportStrategy()
		{
			dataContainer = new MDCombinationDataContainer();
			domainDescriptor = new DomainDescriptor(dataContainer);
			domainDisplayHelper = new DomainDisplayHelper(domainDescriptor);
			importHelper = new ImportHelper(dataContainer, domainDescriptor);
		}

		protected override IDomainDescriptorBase DomainDescriptor
		{
			get { return domainDescriptor; }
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
			get { return this.dataContainer; }
		}

		/// <summary>
		/// No filtering is applied, so every row is exchanged.
		/// </summary>
		protected override bool ShouldExchange(Cysalix.DataExchange.Core.IRow row)
		{
			return true;
		}
	}
}
