using System;

namespace Cysalix.DataExchange.Core
{
    /// <summary>
    /// Runs the optional previews of an import. The four set-only properties must be assigned
    /// before a preview is shown.
    /// </summary>
    public interface IImportPreviewProvider
    {
        MappingDetails MappingDetails { set; }
        IImportHelper ImportHelper { set; }
        IDomainDescriptorBase DomainDescriptor { set; }
        IDomainDisplayHelper DomainDisplayHelper { set; }

        /// <summary>
        /// Whether to show data mapping preview (raw data) before transformation? Default false.
        /// </summary>
        bool PreviewBeforeDomainTransformation { get; set; }

        /// <summary>
        /// Whether to show object preview (objects) before commit? Default true.
        /// </summary>
        bool PreviewBeforeCommit {get;set;}

        /// <summary>
        /// The factory used for creating data mapping preview (raw data) form.
        /// </summary>
        IRawPreviewFormFactory RawPreviewFormFactory
        {
            get; set;
        }

        /// <summary>
        /// The factory used for creating object preview form.
        /// </summary>
        IDomainPreviewFormFactory DomainPreviewFormFactory
        {
            get; set;
        }

        /// <summary>
        /// Show data mapping preview (raw data).
        /// </summary>
        bool ShowRawData();

        /// <summary>
        /// Show object preview.
        /// </summary>
        bool ShowDomainData();

        event EventHandler BeforeShowRawData;
        /// <summary>
        /// The flag carries the result that ShowRawData returned.
        /// </summary>
        event EventHandler<Cysalix.Common.Util.EventArgs<bool>> AfterShowRawData;
        event EventHandler BeforeShowDomainData;
        event EventHandler<Cysalix.Common.Util.EventArgs<bool>> AfterShowDomainData;
    }
}
