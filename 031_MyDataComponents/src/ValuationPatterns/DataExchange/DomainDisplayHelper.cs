/*
 * Tells the data-exchange framework how valuation patterns and their states are presented. It
 * supplies a wrapper object per item, the type shown for each interface, the columns to display
 * and a caption for each type. Each Define override fills a base-class collection keyed by the
 * same two interfaces that DomainDescriptor registers.
 */
using System;
using System.Collections.Generic;
using MyData.Components.ValuationPatterns.Data.Interfaces;
using Cysalix.DataExchange.Core.Util;
using MyData.Components.ValuationPatterns.Views.DataWrapper;
using Cysalix.DataExchange.Core;

namespace MyData.Components.ValuationPatterns.DataExchange
{
    public class DomainDisplayHelper : DomainDisplayHelperBase
    {
        public DomainDisplayHelper(IDomainDescriptorBase domainDescriptor) : base(domainDescriptor)
        {
        }

        protected override void DefineDisplayObjectGetters()
        {
            this.displayObjectGetter.Add(typeof (IValuationPattern), getPatternWrapper);
            this.displayObjectGetter.Add(typeof (IValuationPatternState), getPatternStateWrapper);
        }

        /// <summary>
        /// Each interface is displayed as itself rather than as a separate view type.
        /// </summary>
        protected override void DefineDisplayType()
        {
            this.displayType.Add(typeof (IValuationPattern), typeof (IValuationPattern));
            this.displayType.Add(typeof (IValuationPatternState), typeof (IValuationPatternState));
        }

        protected override void DefineDisplayDescriptors()
        {
            this.displayDescriptors.Add(typeof (IValuationPattern), getPatternDisplayDescriptor());
            this.displayDescriptors.Add(typeof (IValuationPatternState), getPatternStateDisplayDescriptor());
        }

        protected override void DefineTypeDescriptions()
        {
            this.typeDescriptions.Add(typeof (IValuationPattern), "Patterns");
            this.typeDescriptions.Add(typeof (IValuationPatternState), "Pattern States");
        }

        /// <summary>
        /// Wraps a domain object for display. Anything that is not an IValuationPattern, null
        /// included, makes the as cast yield null and throws ArgumentException.
        /// </summary>
        private static object getPatternWrapper(object pattern)
        {
            var zone = pattern as IValuationPattern;
            if (zone == null) throw new ArgumentException("Object must be IValuationPattern");

            return new PatternWrapper(zone);
        }

        /// <summary>
        /// Pattern states follow the same contract: a null argument or one that is not an
        /// IValuationPatternState throws ArgumentException.
        /// </summary>
        private static object getPatternStateWrapper(object patternState)
        {
            var zone = patternState as IValuationPatternState;
            if (zone == null) throw new ArgumentException("Object must be IValuationPatternState");

            return new PatternStateWrapper(zone);
        }

        /// <summary>
        /// Each descriptor pairs a column caption with a property name, so the caption "Matrix
        /// Code" shows PatternCode.
        /// </summary>
        private static IEnumerable<DisplayDescriptor> getPatternDisplayDescriptor()
        {
            var descriptors = new List<DisplayDescriptor>();
         
            descriptors.Add(new DisplayDescriptor("Matrix Code", "PatternCode", false));
            descriptors.Add(new DisplayDescriptor("Description", "Description", false));

            return descriptors;
        }

        /// <summary>
        /// States also show their pattern's code, plus the SPI, description and percentage values
        /// under the same properties that DomainDescriptor maps from the state table's columns.
        /// </summary>
        private static IEnumerable<DisplayDescriptor> getPatternStateDisplayDescriptor()
        {
            var descriptors = new List<DisplayDescriptor>();
          
            descriptors.Add(new DisplayDescriptor("Matrix Code", "PatternCode", false));
            descriptors.Add(new DisplayDescriptor("SPI", "ConditionScore", false));
            descriptors.Add(new DisplayDescriptor("Description", "Condition", false));
            descriptors.Add(new DisplayDescriptor("RUL Percentage", "RULResult", false));
            descriptors.Add(new DisplayDescriptor("WDV Percentage", "WDVResult", false));

            return descriptors;
        }
    }
}
