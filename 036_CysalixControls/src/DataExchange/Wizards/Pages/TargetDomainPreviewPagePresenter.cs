/*
 * Presents a preview of the domain objects that the import adds or updates. It remembers the
 * MappingDetails from each non-null TransformationDetails change. The first time the page is
 * shown, it adds one entry per domain object type from the preview options' domain descriptor.
 * Each entry carries the display type and description, the display objects flagged as new or
 * updated, and the display fields flagged as shown or hidden. A field is shown when its column has
 * a target mapping or when the display helper says it must show.
 */
using System.Collections.Generic;

using Cysalix.Controls.DataExchange.DomainObjectViewer;
using Cysalix.Controls.Wizard;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.Controls.DataExchange.Wizards.Pages
{
    public class TargetDomainPreviewPagePresenter : BaseWizardPagePresenter
    {
        internal DomainViewerUserControl mainControl { get { return (DomainViewerUserControl)WizardPage.MainControl; } }
        /// <summary>
        /// Null until TransformationDetailsChanged fires with a non-null value;
        /// getDisplayDescriptor reads it.
        /// </summary>
        private MappingDetails mappingDetails;
        /// <summary>
        /// Lets init run only once, so later showings keep the objects added the first time.
        /// </summary>
        private bool isInit;

        private DataExchangeWizardBase wizard { get { return (DataExchangeWizardBase)Wizard; } }

        public TargetDomainPreviewPagePresenter(DataExchangeWizardBase wizard)
            : this(new DomainViewerUserControl(), wizard)
        { }

        public TargetDomainPreviewPagePresenter(DomainViewerUserControl mainControl, DataExchangeWizardBase wizardDataContext)
            : base(mainControl, wizardDataContext)
        {
            // The base constructor has already stored the wizard, so the wizard property can be
            // used here.
            wizard.DataContext.TransformationDetailsChanged += importWizard_TransformationDetailsChanged;
            isInit = false;
        }

        private void importWizard_TransformationDetailsChanged(object sender, Cysalix.Common.Util.SimplePropertyChangedEventArgs<Cysalix.DataExchange.Core.TransformationDetails> e)
        {
            if (e.NewValue != null)
            {
                mappingDetails = e.NewValue.MappingDetails;
            }
        }

        protected override string validatePage()
        {
            if (!mainControl.IsValid)
            {
                // Moves focus to the error before the base class rejects the step.
                mainControl.FocusError();
                return "Please fix the errors.";
            }

            return string.Empty;
        }

        protected override bool onNext()
        {
            return AllowNext;
        }

        protected override bool onBack()
        {
            return AllowBack;
        }

        protected override void beforeShown()
        {
            init();
        }

        /// <summary>
        /// These three come from the preview options, where DefaultPreviewOptions leaves them null
        /// until assigned.
        /// </summary>
        private IDomainDescriptor domainDescriptor { get { return wizard.DataContext.Options.PreviewOptions.DomainDescriptor; } }
        private IDomainDisplayHelper domainDisplayHelper { get { return wizard.DataContext.Options.PreviewOptions.DomainDisplayHelper; } }
        private IDomainObjectManager importHelper { get { return wizard.DataContext.Options.PreviewOptions.DomainObjectManager; } }

        private void init()
        {
            if (isInit)
            {
                return;
            }

            // For each type, the display helper supplies the label and description, and the two
            // helpers below build the object and field dictionaries.
            foreach (System.Type type in domainDescriptor.DomainObjects)
            {
                var objType = domainDisplayHelper.GetDisplayType(type);
                var objDescription = domainDisplayHelper.GetObjectDescription(type);
                var objs = getDisplayObjects(type);
                var fields = getDisplayDescriptor(type);

                mainControl.AddObject(objType, objDescription, objs, fields);
            }

            isInit = true;
        }

        /// <summary>
        /// Maps each display object to true when it comes from the new objects and to false when it
        /// comes from the updated ones; Dictionary.Add throws ArgumentException if the same object
        /// appears twice across both lists.
        /// </summary>
        private Dictionary<object, bool> getDisplayObjects(System.Type objectType)
        {
            Dictionary<object, bool> temp = new Dictionary<object, bool>();

            System.Collections.IEnumerable _new = domainDisplayHelper.GetDisplayObjects(objectType, importHelper.GetNewObjects(objectType));
            System.Collections.IEnumerable updated = domainDisplayHelper.GetDisplayObjects(objectType, importHelper.GetUpdatedObjects(objectType));

            foreach (object item in _new)
                temp.Add(item, true);

            foreach (object item in updated)
                temp.Add(item, false);

            return temp;
        }

        private Dictionary<DisplayDescriptor, bool> getDisplayDescriptor(System.Type objectType)
        {
            // The domain descriptor names the target table for the type, and that name selects the
            // table from the target side of the mapping details.
            string tableName = domainDescriptor.GetObjectTableMapping(objectType);
            ITable table = mappingDetails.Target[tableName];
            return getDisplayDescriptor(table, objectType);
        }

        private Dictionary<DisplayDescriptor, bool> getDisplayDescriptor(ITable table, System.Type objectType)
        {
            Dictionary<DisplayDescriptor, bool> temp = new Dictionary<DisplayDescriptor, bool>();

            IEnumerable<DisplayDescriptor> descriptors = domainDisplayHelper.GetDisplayDescriptors(objectType);
            TableMapping mapping = mappingDetails.GetMapping(table);

            IColumn column;
            bool show;
            foreach (DisplayDescriptor display in descriptors)
            {
                // Each display field names a column of the target table.
                column = table[display.Field];
                // For example, a field whose column has a target mapping is shown, and an unmapped
                // field is shown only when MustShow returns true for it; otherwise it is flagged
                // false.
                show = mapping.IsTargetMapped(column) || domainDisplayHelper.MustShow(objectType, display.Field);
                temp.Add(display, show);
            }

            return temp;
        }
    }
}
