/*
 * Shows two modal previews during an import: the raw mapped data, and the domain objects about to
 * be created or updated. Collaborators arrive through setters, and the forms come from factories
 * that callers can replace. Each Show method returns false early when its inputs are missing or
 * its preview is switched off. Otherwise it runs on the parent's UI thread, raises a Before event
 * and fills the form behind a progress indicator. It then shows the form modally, raises an After
 * event with the result, and returns true only when the user cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Cysalix.Controls.DataExchange.ImportPreviews.Domain;
using Cysalix.Controls.DataExchange.ImportPreviews.Raw;
using Cysalix.Common.Util;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.Controls.DataExchange.ImportPreviews
{
    /// <summary>
    /// Handles showing the import preview forms.
    /// </summary>
    public sealed class DefaultImportPreviewFormProvider : IImportPreviewProvider
    {
        /// <summary> The parent form that the raw preview form attached to.</summary>
        private readonly Form parent;

        /// <summary>
        /// Set through the explicit interface members below; none of them is checked until a
        /// preview is shown.
        /// </summary>
        private MappingDetails mappingDetails;
        private IDomainDescriptorBase domainDescriptor;
        private IImportHelper importHelper;
        private IDomainDisplayHelper domainDisplayHelper;

        private string previewRawDataFormTitle;
        private string previewDomainDataFormTitle;

        MappingDetails IImportPreviewProvider.MappingDetails
        {
            set { mappingDetails = value; }
        }

        IDomainDescriptorBase IImportPreviewProvider.DomainDescriptor
        {
            set { domainDescriptor = value; }
        }

        public IDomainDisplayHelper DomainDisplayHelper
        {
            set { domainDisplayHelper = value; }
        }

        IImportHelper IImportPreviewProvider.ImportHelper
        {
            set { importHelper = value; }
        }

        /// <summary>
        /// Both previews are enabled by default.
        /// </summary>
        private bool previewBeforeDomainTransformation = true;
        public bool PreviewBeforeDomainTransformation
        {
            get { return previewBeforeDomainTransformation; }
            set { previewBeforeDomainTransformation = value; }
        }

        private bool previewBeforeCommit = true;
        public bool PreviewBeforeCommit
        {
            get { return previewBeforeCommit; }
            set { previewBeforeCommit = value; }
        }

        public IRawPreviewFormFactory RawPreviewFormFactory { get; set; }

        public IDomainPreviewFormFactory DomainPreviewFormFactory { get; set; }

        public DefaultImportPreviewFormProvider(Form parent)
        {
            this.parent = parent;
            
            // Default factories; callers may replace them before a preview is shown.
            RawPreviewFormFactory = new DefaultRawPreviewFormFactory();
            DomainPreviewFormFactory = new DefaultDomainPreviewFormFactory();
        }

        /// <summary>
        /// Gets or sets the title text of PreviewRawDataForm.
        /// </summary>
        /// <value>The title text.</value>
        public string PreviewRawDataFormTitle
        {
            get { return previewRawDataFormTitle; }
            set { previewRawDataFormTitle = value; }
        }

        /// <summary>
        /// Gets or sets the title text of PreviewDomainDataForm.
        /// </summary>
        /// <value>The title text.</value>
        public string PreviewDomainDataFormTitle
        {
            get { return previewDomainDataFormTitle; }
            set { previewDomainDataFormTitle = value; }
        }

        public bool ShowRawData()
        {
            if (mappingDetails == null) return false;
            if (!PreviewBeforeDomainTransformation) return false;

            // When called from another thread, the same method is rerun on the parent's thread and
            // its result is returned, so the form is always created on the UI thread.
            if (parent.InvokeRequired)
            {
                return (bool)parent.Invoke(new Func<bool>(ShowRawData));
            }

            if (BeforeShowRawData != null)
                BeforeShowRawData(this, null);

            // The factory's form must derive from Form and implement IRawPreviewForm; otherwise f
            // or rawPreviewForm is null and a NullReferenceException follows.
            using (var f = RawPreviewFormFactory.CreateForm() as Form)
            {
                var rawPreviewForm = f as IRawPreviewForm;

                Controls.ProgressControl.UILoadProgressHelper.Show(f, "Preparing preview...");

                // The finally block closes the progress indicator even if initialization throws,
                // and does so before the dialog is shown.
                try
                {
                    rawPreviewForm.Initialize(mappingDetails);
                    f.StartPosition = FormStartPosition.CenterScreen;
                    if(!string.IsNullOrEmpty(PreviewRawDataFormTitle))
                        f.Text = PreviewRawDataFormTitle;
                }
                finally
                {
                    Controls.ProgressControl.UILoadProgressHelper.Close(f);
                }
                // True means the user cancelled; any other dialog result gives false.
                var result = f.ShowDialog(parent) == DialogResult.Cancel;

                if (AfterShowRawData != null)
                    AfterShowRawData(this, new EventArgs<bool>(result));

                return result;
            }
        }

        public bool ShowDomainData()
        {
            if (domainDescriptor == null) return false;
            // domainDisplayHelper is not checked here and must already be set, because the loop
            // below uses it.
            if (importHelper == null) return false;
            if (!PreviewBeforeCommit) return false;

            if (parent.InvokeRequired)
            {
                return (bool)parent.Invoke(new Func<bool>(ShowDomainData));
            }

            if (BeforeShowDomainData != null)
                BeforeShowDomainData(this, null);

            using (var form = DomainPreviewFormFactory.CreateForm() as Form)
            {
                var domainPreviewForm = form as IDomainPreviewForm;

                Controls.ProgressControl.UILoadProgressHelper.Show(form, "Preparing preview...");
                if (!string.IsNullOrEmpty(PreviewDomainDataFormTitle))
                    form.Text = PreviewDomainDataFormTitle;
                form.StartPosition = FormStartPosition.CenterScreen;

                try
                {
                    foreach (Type domainObject in domainDescriptor.DomainObjects)
                    {
                        var displayType = domainDisplayHelper.GetDisplayType(domainObject);
                        var newObjects = domainDisplayHelper.GetDisplayObjects(domainObject, importHelper.GetNewObjects(domainObject));
                        var updatedObjects = domainDisplayHelper.GetDisplayObjects(domainObject, importHelper.GetUpdatedObjects(domainObject));

                        // New and updated objects are merged into one dictionary whose value is
                        // true for new and false for updated; an object present in both lists
                        // makes Add throw an ArgumentException.
                        var objects = new Dictionary<object, bool>();

                        foreach (var newObject in newObjects)
                            objects.Add(newObject, true);

                        foreach (var updatedObject in updatedObjects)
                            objects.Add(updatedObject, false);

                        var objectTable = domainDescriptor.GetObjectTableMapping(domainObject);
                        // The target table is found through the table the descriptor maps the type
                        // to, and that table's mapping decides which columns are visible.
                        var table = mappingDetails.Target[objectTable];
                        var displayDescriptor = getDisplayDescriptor(table, domainObject);

                        domainPreviewForm.AddObject(displayType,
                                                    domainDisplayHelper.GetObjectDescription(domainObject),
                                                    objects,
                                                    displayDescriptor);
                    }
                }
                finally
                {
                    Controls.ProgressControl.UILoadProgressHelper.Close(form);
                }

                var result = form.ShowDialog(parent) == DialogResult.Cancel;
                if (AfterShowDomainData != null)
                    AfterShowDomainData(this, new EventArgs<bool>(result));

                // Release any data the preview might hold from domain
                foreach (var domainObject in domainDescriptor.DomainObjects)
                {
                    // Display types are resolved the same way as when they were added, so each one
                    // added above is removed again.
                    var displayType = domainDisplayHelper.GetDisplayType(domainObject);
                    domainPreviewForm.RemoveObject(displayType);
                }

                return result;
            }
        }

        public event EventHandler BeforeShowRawData;

        public event EventHandler<EventArgs<bool>> AfterShowRawData;

        public event EventHandler BeforeShowDomainData;

        public event EventHandler<EventArgs<bool>> AfterShowDomainData;

        /// <summary>
        /// Builds a visibility flag for each display column of a domain type. A descriptor's Field
        /// is read as a property name and translated to the mapped column key when the domain
        /// property mapping has it; otherwise the Field is used directly as the column name.
        /// </summary>
        private Dictionary<DisplayDescriptor, bool> getDisplayDescriptor(ITable table, Type objectType)
        {
            var result = new Dictionary<DisplayDescriptor, bool>();
            var displayDescriptors = domainDisplayHelper.GetDisplayDescriptors(objectType);

            // Keys are property names and values are the mapping keys; two entries with the same
            // property name make ToDictionary throw.
            var propertyFieldDictionary = (domainDescriptor.GetDomainPropertyMapping(objectType)
                .ToDictionary(value => value.Value.Property.Name, value => value.Key));

            var tableMapping = mappingDetails.GetMapping(table);

            foreach (var displayDescriptor in displayDescriptors)
            {
                var fieldName = displayDescriptor.Field;

                if (propertyFieldDictionary.ContainsKey(displayDescriptor.Field))
                    fieldName = propertyFieldDictionary[displayDescriptor.Field];

                var column = table[fieldName];
                // A column is visible when it is a mapped target or the display helper requires
                // it; for example, a column that nothing maps to shows only if MustShow returns
                // true.
                var isVisible = tableMapping.IsTargetMapped(column) || domainDisplayHelper.MustShow(objectType, displayDescriptor.Field);
                
                result.Add(displayDescriptor, isVisible);
            }

            return result;
        }
    }
}
