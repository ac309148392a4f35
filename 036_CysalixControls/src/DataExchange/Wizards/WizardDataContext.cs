/*
 * Holds the state the wizard pages share and raises a change event from each of its two settable
 * properties, carrying both the old and the new value. Setters compare by reference, so assigning
 * the same object again raises nothing, while a distinct object raises the event even if it holds
 * equal data. SourceStrategy and TargetStrategy are read through the current transformation
 * details and are null whenever those details are null.
 */
using System;
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.DataExchange.Core;

namespace Cysalix.Controls.DataExchange.Wizards
{
    /// <summary>
    /// What the data exchange wizard pages share: the options, the transformation details built
    /// from the chosen source and target, the profile loaded into them and whether empty values
    /// are ignored. Each page listens to the changes it depends on.
    /// </summary>
    public class WizardDataContext
    {
        private TransformationDetails transformationDetails;
        private Cysalix.DataExchange.Core.Profile selectedProfile;

        public WizardDataContext(IWizardOptions options)
        {
            Options = options;
        }

        public IWizardOptions Options { get; private set; }

        /// <summary>
        /// A plain auto-property with no change event, so pages have to read it at the moment they
        /// need it.
        /// </summary>
        public bool IgnoreEmptyData { get; set; }

        public event EventHandler<SimplePropertyChangedEventArgs<TransformationDetails>> TransformationDetailsChanged;

        public event EventHandler<SimplePropertyChangedEventArgs<Cysalix.DataExchange.Core.Profile>> SelectedProfileChanged;

        public TransformationDetails TransformationDetails
        {
            get { return transformationDetails; }
            set
            {
                // A reference check, not Equals: reassigning the same instance is silently
                // ignored.
                if (ReferenceEquals(transformationDetails, value)) return;
                // The old value is kept before the field is overwritten so the event can report
                // both.
                var oldValue = transformationDetails;
                transformationDetails = value;
                // The field is already updated here, so a handler that reads TransformationDetails
                // sees the new value.
                if (TransformationDetailsChanged != null)
                    TransformationDetailsChanged(this, new SimplePropertyChangedEventArgs<TransformationDetails>("TransformationDetails", oldValue, value));
            }
        }

        public Cysalix.DataExchange.Core.Profile SelectedProfile
        {
            get { return selectedProfile; }
            set
            {
                // Same rule as for transformation details: only a different instance counts as a
                // change, and null to null does nothing.
                if (ReferenceEquals(selectedProfile, value)) return;
                var oldValue = selectedProfile;
                selectedProfile = value;
                if (SelectedProfileChanged != null)
                    SelectedProfileChanged(this, new SimplePropertyChangedEventArgs<Cysalix.DataExchange.Core.Profile>("SelectedProfile", oldValue, value));
            }
        }

        public IDataContainerExchangeStrategy SourceStrategy
        {
            // Returns null instead of throwing while no transformation details are set.
            get { return transformationDetails == null ? null : transformationDetails.SourceStrategy; }
        }

        public IDataContainerExchangeStrategy TargetStrategy
        {
            get { return transformationDetails == null ? null : transformationDetails.TargetStrategy; }
        }
    }
}
