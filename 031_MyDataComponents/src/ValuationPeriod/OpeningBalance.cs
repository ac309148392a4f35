/*
 * Gives a read-only view of one valuation component of an asset within a valuation period, drawing
 * its values from up to three rows: an opening row and two closing rows. Each value property picks
 * one of those rows and reads the column whose name the component descriptor supplies for RV, WDV,
 * daily depreciation or residual value. A missing row yields 0, so the IsValid/IsNull methods are
 * how callers tell an absent or null RV apart from a real one. The period row is required; the
 * asset id comes from the first row that is present.
 */
using System;
using System.Data;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Adds the component-specific opening and closing figures on top of the period data row it
    /// derives from.
    /// </summary>
    public class OpeningBalance : ValuationPeriodDataSet.ValuationPeriod_DataRow
    {
        #region fields


        private readonly string _tableName;
        private readonly ValuationComponentDescriptor _component;
        private readonly ValuationPeriodDataSet.ValuationPeriodsRow _valuationPeriodsRow;
        /// <summary>
        /// Any of the three rows may be null; each getter checks its own row before reading from
        /// it.
        /// </summary>
        private readonly DataRow _open;

        private readonly DataRow _close1;
        private readonly DataRow _close2;

        #endregion
        /// <summary>
        /// Only valuationPeriodsRow is checked for null; component is used at once for the table
        /// name, so it must be non-null as well.
        /// </summary>
        public OpeningBalance(string categoryIdentifier, ValuationComponentDescriptor component, ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriodsRow, DataRow open, DataRow close1, DataRow close2)
        {
            if (valuationPeriodsRow == null)
            {
                throw new ArgumentException("valuation period row is null");
            }
            
            // For example, category "Buildings" and component "Roof" give the table name
            // "Buildings_Roof".
            this._tableName = categoryIdentifier + "_" + component.ComponentName;
            this._component = component;
            this._valuationPeriodsRow = valuationPeriodsRow;
            this._open = open;
            this._close1 = close1;
            this._close2 = close2;



        }
     



        public string TableName
        {
            get
            {
                return this._tableName;
            }
        }

        public ValuationPeriodDataSet.ValuationPeriodsRow ValuationPeriodsRow
        {
            get
            {
                return this._valuationPeriodsRow;
            }
        }

        public int ValuationPeriodId
        {
            get
            {
                return this._valuationPeriodsRow.uniqueID;
            }
        }

        /// <summary>
        /// The asset's uniqueID, read from whichever of the opening and closing rows is present.
        /// </summary>
        public int AssetUniqueId
        {
            get
            {
                // The open row is preferred, then close1, then close2. At least one of them must
                // be non-null, or this dereferences null.
                return (this._open ?? this._close1 ?? this._close2).GetPropertyValue<int>("uniqueID");
            }
        }

      
        #region properties

        /// <summary>
        /// Returns 0 when there is no opening row, so a result of 0 cannot tell a missing row from
        /// a stored zero. Use IsopenRVNull for that.
        /// </summary>
        public double openRV
        {
            get
            {
                if (_open == null)
                {
                    return 0;
                }

                // The column name comes from the component descriptor, so the same getter serves
                // every component's table.
                var value = _open.GetPropertyValue<double>(_component.RV);
                return value;
            }
        }

        public double openWDV
        {
            get
            {
                if (_open == null)
                {
                    return 0;
                }

                var value = _open.GetPropertyValue<double>(_component.WDV);
                return value;
            }
        }

        public double openDailyDep
        {
            get
            {
                if (_open == null)
                {
                    return 0;
                }

                var value = _open.GetPropertyValue<double>(_component.DailyDepreciation);
                return value;
            }
        }

        public double openResidualValue
        {
            get
            {
                if (_open == null)
                {
                    return 0;
                }

                var value = _open.GetPropertyValue<double>(_component.ResidualValue);
                return value;
            }
        }

        /// <summary>
        /// Same pattern as the open getters, against the first closing row: no row gives 0,
        /// otherwise the component's column is read.
        /// </summary>
        public double close1RV
        {
            get
            {
                if (_close1 == null)
                {
                    return 0;
                }

                var value = _close1.GetPropertyValue<double>(_component.RV);
                return value;
            }
        }

        public double close1WDV
        {
            get
            {
                if (_close1 == null)
                {
                    return 0;
                }

                var value = _close1.GetPropertyValue<double>(_component.WDV);
                return value;
            }
        }

        public double close1DailyDep
        {
            get
            {
                if (_close1 == null)
                {
                    return 0;
                }

                var value = _close1.GetPropertyValue<double>(_component.DailyDepreciation);
                return value;
            }
        }

        public double close1ResidualValue
        {
            get
            {
                if (_close1 == null)
                {
                    return 0;
                }

                var value = _close1.GetPropertyValue<double>(_component.ResidualValue);
                return value;
            }
        }


        /// <summary>
        /// The same four readings again, taken from the second closing row.
        /// </summary>
        public double close2RV
        {
            get
            {
                if (_close2 == null)
                {
                    return 0;
                }

                var value = _close2.GetPropertyValue<double>(_component.RV);
                return value;
            }
        }

        public double close2WDV
        {
            get
            {
                if (_close2 == null)
                {
                    return 0;
                }

                var value = _close2.GetPropertyValue<double>(_component.WDV);
                return value;
            }
        }

        public double close2DailyDep
        {
            get
            {
                if (_close2 == null)
                {
                    return 0;
                }

                var value = _close2.GetPropertyValue<double>(_component.DailyDepreciation);
                return value;
            }
        }

        public double close2ResidualValue
        {
            get
            {
                if (_close2 == null)
                {
                    return 0;
                }

                var value = _close2.GetPropertyValue<double>(_component.ResidualValue);
                return value;
            }
        }
        #endregion

      

        #region functionality

        /// <summary>
        /// True only when the first closing row exists and its RV column holds a non-null value.
        /// The close1 getters alone return 0 for a missing row and cannot signal this.
        /// </summary>
        public bool IsValidClose1()
        {
            if (_close1 != null && _close1[_component.RV] != DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsValidClose2()
        {
            if (_close2 != null && _close2[_component.RV] != DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The sense is the reverse of the IsValid methods. It returns true when the opening row is
        /// missing or its RV column is DBNull.
        /// </summary>
        public bool IsopenRVNull()
        {
            if (_open != null && _open[_component.RV] != DBNull.Value)
            {

                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

       
       
    }
}
