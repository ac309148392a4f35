/*
 * Options for the wizard's preview step: flags for previewing the data container and the domain
 * objects, plus the domain descriptor, display helper and object manager it carries.
 */
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.Wizards.Options
{
    public interface IPreviewOptions
    {
        bool PreviewDataContainer { get; set; }
        bool PreviewDomainObjects { get; set; }

        IDomainDescriptor DomainDescriptor { get; set; }
        IDomainDisplayHelper DomainDisplayHelper { get; set; }
        IDomainObjectManager DomainObjectManager { get; set; }
    }
}
