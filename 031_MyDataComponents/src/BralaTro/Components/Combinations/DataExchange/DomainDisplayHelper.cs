/*
 * Describes how combination states and parameter states appear in the data-exchange user
 * interface. Each exported type is shown as itself, with a list of captioned columns bound to
 * property paths, and four types get readable names. The base class calls the Define methods,
 * which fill the dictionaries it provides; no display object getters are registered.
 */
using System.Collections.Generic;
using Cysalix.Common.Util;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace MyData.Components.Combinations.DataExchange
{
    public class DomainDisplayHelper : DomainDisplayHelperBase
    {
        public DomainDisplayHelper(IDomainDescriptorBase domainDescriptor) : base(domainDescriptor)
        {
        }

        /// <summary>
        /// Defines the delegate functions in which the display object for each export object is retrieved
        /// </summary>
        protected override void DefineDisplayObjectGetters()
        {
        }

        /// <summary>
        /// The object type supplied to DisplayDescriptions retrieval functions
        /// may not be the same type as the export objects. Define those types here.
        /// </summary>
        protected override void DefineDisplayType()
        {
            displayType.Add(
                typeof (ICombinationState),
                typeof (ICombinationState));

            displayType.Add(
                typeof(IParameterState),
                typeof(IParameterState));
        }

        /// <summary>
        /// Maps display types to display descriptors.
        /// </summary>
        protected override void DefineDisplayDescriptors()
        {
            // Keys must match the display types defined above; each value lists the columns shown
            // for rows of that type.
            displayDescriptors.Add(
                typeof(ICombinationState),
                getCombinationStateDisplayDescriptor());

            displayDescriptors.Add(
                typeof(IParameterState),
                getParameterStateDisplayDescriptor());
        }

        /// <summary>
        /// The typename that appears to the user in the interface
        /// </summary>
        protected override void DefineTypeDescriptions()
        {
            // Covers the referenced ICombination and IParameter types as well as the two exported
            // state types.
            typeDescriptions.Add(typeof(ICombination), "Combinations");
            typeDescriptions.Add(typeof(IParameter), "Parameters");
            typeDescriptions.Add(typeof(ICombinationState), "Combination States");
            typeDescriptions.Add(typeof(IParameterState), "Parameter States");
        }

        /// <summary>
        /// Parameter-state columns reach through the combination state to its combination, so each
        /// row shows which combination and result it belongs to. The second argument is a dotted
        /// property path resolved from the state, such as CombinationState.Combination.Description;
        /// every column here passes false as the third argument.
        /// </summary>
        private static IEnumerable<DisplayDescriptor> getParameterStateDisplayDescriptor()
        {
            List<DisplayDescriptor> displayDescriptors = new List<DisplayDescriptor>();

            displayDescriptors.Add(new DisplayDescriptor("Id", "UniqueId", false));
            displayDescriptors.Add(new DisplayDescriptor("Combination Description", "CombinationState.Combination.Description", false));
            displayDescriptors.Add(new DisplayDescriptor("Combination Result", "CombinationState.Result", false));
            displayDescriptors.Add(new DisplayDescriptor("Parameter Name", "Parameter.Name", false));
            displayDescriptors.Add(new DisplayDescriptor("Parameter Value", "Value", false));

            return displayDescriptors;
        }

        /// <summary>
        /// Same pattern as for parameter states, one level shallower: the description is read from
        /// the state's own Combination.
        /// </summary>
        private static IEnumerable<DisplayDescriptor> getCombinationStateDisplayDescriptor()
        {
            List<DisplayDescriptor> displayDescriptors = new List<DisplayDescriptor>();

            displayDescriptors.Add(new DisplayDescriptor("Id", "UniqueId", false));
            displayDescriptors.Add(new DisplayDescriptor("Combination Description", "Combination.Description", false));
            displayDescriptors.Add(new DisplayDescriptor("Result", "Result", false));

            return displayDescriptors;
        }
    }
}
