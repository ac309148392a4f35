/*
 * Preview settings with both preview flags switched on, and the domain descriptor, display helper
 * and object manager left null until assigned; TargetDomainPreviewPagePresenter reads those three.
 */
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.Wizards.Options
{
    public class DefaultPreviewOptions : IPreviewOptions
    {
        public DefaultPreviewOptions()
        {
            PreviewDataContainer = true;
            PreviewDomainObjects = true;
        }

        public bool PreviewDataContainer { get; set; }

        public bool PreviewDomainObjects { get; set; }

        public IDomainDescriptor DomainDescriptor { get; set; }

        public IDomainDisplayHelper DomainDisplayHelper { get; set; }

        public IDomainObjectManager DomainObjectManager { get; set; }
    }
}
