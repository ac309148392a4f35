/*
 * Describes how the four combination domain interfaces, combinations, parameters and their states,
 * are shown for data exchange. Each override fills a collection held by the base class, keyed by
 * the same four interface types: the type each one is displayed as, its list of columns, and a
 * readable plural name. The column lists come from the private static builders at the end, one per
 * type.
 */
using System.Collections.Generic;
using Cysalix.Controls.Combinations.Interfaces;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.Controls.Combinations.DataExchange
{
    public class DomainDisplayHelper : DomainDisplayHelperBase
    {
        public DomainDisplayHelper(IDomainDescriptorBase domainDescriptor)
            : base(domainDescriptor)
        {
        }

        /// <summary>
        /// Left empty, so no display-object getters are added for any of these types.
        /// </summary>
        protected override void DefineDisplayObjectGetters()
        {
        }

        protected override void DefineDisplayType()
        {
            // Each interface maps to itself, so objects are displayed as the same interface they
            // are registered under.
            displayType.Add(typeof(ICombination), typeof(ICombination));
            displayType.Add(typeof(IParameter), typeof(IParameter));
            displayType.Add(typeof(ICombinationState), typeof(ICombinationState));
            displayType.Add(typeof(IParameterState), typeof(IParameterState));
        }

        protected override void DefineDisplayDescriptors()
        {
            // Each call builds a fresh column list, and the keys match the four used in
            // DefineDisplayType.
            displayDescriptors.Add(typeof(ICombination), getCombinationDisplayDescriptor());
            displayDescriptors.Add(typeof(IParameter), getParameterDisplayDescriptor());
            displayDescriptors.Add(typeof(ICombinationState), getCombinationStateDisplayDescriptor());
            displayDescriptors.Add(typeof(IParameterState), getParameterStateDisplayDescriptor());
        }

        protected override void DefineTypeDescriptions()
        {
            // These plural labels are the readable names for each registered type.
            typeDescriptions.Add(typeof(ICombination), "Combinations");
            typeDescriptions.Add(typeof(IParameter), "Parameters");
            typeDescriptions.Add(typeof(ICombinationState), "Combination States");
            typeDescriptions.Add(typeof(IParameterState), "Parameter States");
        }

        /// <summary>
        /// Each column pairs a header with a dotted property path read from the parameter state.
        /// For example, "CombinationState.Combination.Description" goes from the state to its
        /// combination state, then to that combination's description. The third argument is false
        /// in every column built in this class.
        /// </summary>
        private static IEnumerable<DisplayDescriptor> getParameterStateDisplayDescriptor()
        {
            return new List<DisplayDescriptor>
            {
                new DisplayDescriptor("Id", "UniqueId", false),
                new DisplayDescriptor("Combination Description", "CombinationState.Combination.Description", false),
                new DisplayDescriptor("Combination Result", "CombinationState.Result", false),
                new DisplayDescriptor("Parameter Name", "Parameter.Name", false),
                new DisplayDescriptor("Parameter Value", "Value", false)
            };
        }

        /// <summary>
        /// The combination's description is read through the state's Combination reference, next to
        /// the state's own Result.
        /// </summary>
        private static IEnumerable<DisplayDescriptor> getCombinationStateDisplayDescriptor()
        {
            return new List<DisplayDescriptor>
            {
                new DisplayDescriptor("Id", "UniqueId", false),
                new DisplayDescriptor("Combination Description", "Combination.Description", false),
                new DisplayDescriptor("Result", "Result", false),
            };
        }

        private static IEnumerable<DisplayDescriptor> getParameterDisplayDescriptor()
        {
            return new List<DisplayDescriptor>
            {
                new DisplayDescriptor("Id", "UniqueId", false),
                new DisplayDescriptor("Combination Description", "Combination.Description", false),
                new DisplayDescriptor("Parameter Name", "Name", false),
            };
        }

        /// <summary>
        /// A combination has just two columns: its id and its description.
        /// </summary>
        private static IEnumerable<DisplayDescriptor> getCombinationDisplayDescriptor()
        {
            return new List<DisplayDescriptor>
            {
                new DisplayDescriptor("Id", "UniqueId", false),
                new DisplayDescriptor("Description", "Description", false),
            };
        }
    }
}
