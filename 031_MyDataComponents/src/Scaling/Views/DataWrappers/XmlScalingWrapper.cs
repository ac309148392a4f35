/*
 * Presents a scaling calculator as one grid row, resolving its result and raw references to field
 * descriptions through the data metadata each time a column is read.
 */
using System.ComponentModel;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;

namespace MyData.Components.Scaling.Views.DataWrappers
{
    public class XmlScalingWrapper
    {
        private readonly ScalingCalculator _calculator;
        private IDataMetadata dataMetadata;

        /// <summary>
        /// Hidden from data binding and property browsing, so the grid shows only the three text
        /// properties below.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public ScalingCalculator XmlCalculator
        {
            get { return _calculator; }
        }

        public XmlScalingWrapper(ScalingCalculator calculator, IDataMetadata dataMetadata)
        {
            _calculator = calculator;
            this.dataMetadata = dataMetadata;
        }

        /// <summary>
        /// Return index field
        /// </summary>
        public string IndexField
        {
            get
            {
            // Resolved on every read, so the column follows the metadata's current description for
            // the result reference.
            return dataMetadata.GetFieldItem(_calculator.ResultRef).Description;
            }
        }

        /// <summary>
        /// Return raw value
        /// </summary>
        public string RawField
        {
            get
            {
            // Looks up the raw reference the same way, so this column also follows the metadata's
            // current description.
            return dataMetadata.GetFieldItem(_calculator.RawRef).Description;
            }
        }

        /// <summary>
        /// Return description
        /// </summary>
        public string Description
        {
          get
          {
              return _calculator.Description;
          }
        }
    }
}
