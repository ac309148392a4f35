/*
 * Exposes one valuation component's impairment inputs by reading them from an asset row. The
 * component descriptor supplies the column names and the row supplies the values. Nothing is
 * cached, so each property read goes back to the row and returns whatever it holds at that moment.
 */
#region using declarations

using System.Data;

using MyData.Components.AssetRegister;
using MyData.Data;

using Cysalix.Common.Util;

#endregion

namespace MyData.Components.AssetImpair.Service
{
    public class ImpairData : IImpairData
    {
        #region private member fields
        /// <summary>
        /// The row holding the impairment values; the presenter wraps the same row in one instance
        /// per selected component.
        /// </summary>
        private readonly DataRow impairedRow;
        private readonly ValuationComponentDescriptor component;

        #endregion
        #region constructor

        public ImpairData(DataRow impairedRow, ValuationComponentDescriptor component)
        {
            this.impairedRow = impairedRow;
            this.component = component;
        }

        #endregion
        #region IComponentImpairData Members

        /// <summary>
        /// Gets the component name.
        /// </summary>
        public string ComponentName
        {
            get
            {
                return component.ComponentName;
            }
        }


        /// <summary>
        /// Gets the impairment date.
        /// </summary>
        /// <value>The impairment date.</value>
        public System.DateTime ImpairmentDate
        {
            get 
            {
                // The component's valuation-date column is read as the impairment date, and the
                // service writes the impairment date back into that same column.
                return DataSetHelper.GetPropertyValue<System.DateTime>(impairedRow, component.ValuationDate);
            }
        }

        /// <summary>
        /// Gets the condition.
        /// </summary>
        /// <value>The condition.</value>
        public string Condition
        {
            get 
            {
                // A DBNull in the condition column is reported as an empty string instead.
                if (DataSetHelper.GetPropertyValue(impairedRow, component.Spi) != System.DBNull.Value)
                {
                    return DataSetHelper.GetPropertyValue<string>(impairedRow, component.Spi);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the useful life.
        /// </summary>
        /// <value>The useful life.</value>
        public double UsefulLife
        {
            get
            {
                // Useful life and residual percentage are read as doubles with no DBNull check,
                // unlike the condition.
                return DataSetHelper.GetPropertyValue<double>(impairedRow, component.UL);
            }
        }

        /// <summary>
        /// Gets the residual percentage.
        /// </summary>
        /// <value>The residual percentage.</value>
        public double ResidualPercentage
        {
            get
            {
                return DataSetHelper.GetPropertyValue<double>(impairedRow, component.ResidualPercentage);
            }
        }

        #endregion
    }
}
