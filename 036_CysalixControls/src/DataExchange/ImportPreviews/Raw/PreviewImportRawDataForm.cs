/*
 * Wraps a PreviewImportRawDataUserControl in a PreviewForm, with validity and error focusing taken
 * from that control. Initialize hands the mapping details to it, and DefaultRawPreviewFormFactory
 * builds a new form on each call.
 */
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.ImportPreviews.Raw
{
    /// <summary>
    /// Shows the mapped target data before it becomes domain objects.
    /// </summary>
    public class PreviewImportRawDataForm : PreviewForm, IRawPreviewForm
    {
        private readonly PreviewImportRawDataUserControl preview;

        public PreviewImportRawDataForm() : this(new PreviewImportRawDataUserControl()) { }

        /// <summary>
        /// Chained from the public constructor, so one control instance is the base content, the
        /// validity source and the focus target.
        /// </summary>
        private PreviewImportRawDataForm(PreviewImportRawDataUserControl preview)
            : base(preview, () => preview.IsValid, preview.FocusError)
        {
            this.preview = preview;
            Text = "Preview the data to import";
        }

        public bool IsValid
        {
            get { return preview.IsValid; }
        }

        public void Initialize(MappingDetails details)
        {
            preview.MappingDetails = details;
        }
    }

    public class DefaultRawPreviewFormFactory : IRawPreviewFormFactory
    {
        public IRawPreviewForm CreateForm()
        {
            return new PreviewImportRawDataForm();
        }
    }
}
