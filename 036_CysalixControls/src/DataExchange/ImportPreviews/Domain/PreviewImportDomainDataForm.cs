/*
 * Wraps a DomainViewerUserControl in a PreviewForm so an import can show the objects it adds and
 * updates for review. The form passes each AddObject and RemoveObject call straight to that
 * viewer, and both its validity and its error focusing come from the viewer.
 * DefaultDomainPreviewFormFactory hands out a new form on each call.
 */
using System;
using System.Collections.Generic;
using Cysalix.Controls.DataExchange.DomainObjectViewer;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.Controls.DataExchange.ImportPreviews.Domain
{
    /// <summary>
    /// Shows the domain objects an import adds and updates, one tab a type, before they are
    /// saved.
    /// </summary>
    public class PreviewImportDomainDataForm : PreviewForm, IDomainPreviewForm
    {
        private readonly DomainViewerUserControl preview;

        public PreviewImportDomainDataForm() : this(new DomainViewerUserControl()) { }

        /// <summary>
        /// The public constructor creates the viewer first, so one instance can be the base
        /// content, the source the validity lambda reads, the FocusError target and the kept field.
        /// </summary>
        private PreviewImportDomainDataForm(DomainViewerUserControl preview)
            : base(preview, () => preview.IsValid, preview.FocusError)
        {
            this.preview = preview;
            Text = "Preview the records to save";
        }

        public bool IsValid
        {
            get { return preview.IsValid; }
        }

        public void AddObject(Type objectType, string title, Dictionary<object, bool> objects, IEnumerable<KeyValuePair<DisplayDescriptor, bool>> displayDescriptors)
        {
            preview.AddObject(objectType, title, objects, displayDescriptors);
        }

        public void RemoveObject(Type objectType)
        {
            preview.RemoveObject(objectType);
        }
    }

    public class DefaultDomainPreviewFormFactory : IDomainPreviewFormFactory
    {
        public IDomainPreviewForm CreateForm()
        {
            return new PreviewImportDomainDataForm();
        }
    }
}
