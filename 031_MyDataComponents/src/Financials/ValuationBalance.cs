/*
 * Computes one asset row's valuation figures at a balance date. EvaluateBalance fixes the date and
 * has AssetDataRowHelper.EvaluateTo evaluate the row to that date. It then reads each figure from
 * the row column named by the ValuationComponentDescriptor. Until EvaluateBalance runs, the
 * figures keep their defaults and HasBeenValuated is false. Calling it again overwrites them for
 * the new date.
 */
using System;
using System.Data;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.Financials
{
    /// <summary>
    /// Represents one row of valuation in the Valuation Meta DB
    /// </summary>
    public class ValuationBalance : IValuationBalance
    {
        protected readonly DataRow assetData;

        protected readonly IAssetCategoryMetadata metadata;

        protected readonly ValuationComponentDescriptor valuationComponentDescriptor;

        public ValuationBalance(DataRow assetData, ValuationComponentDescriptor valuationComponentDescriptor, IAssetCategoryMetadata metadata)
        {
            this.assetData = assetData;
            this.metadata = metadata;
            this.valuationComponentDescriptor = valuationComponentDescriptor;
            this.HasBeenValuated = false;
        }

        public DateTime BalanceDate { get; private set; }

        public double Age { get; private set; }

        public double RUL { get; private set; }

        public double RV { get; private set; }

        public double WDV { get; private set; }

        public double DailyDep { get; private set; }

        public double ResidualValue { get; private set; }

        public double OpenWDV { get; private set; }

        /// <summary>
        /// With no date given, the balance date is read from the row's valuation-date column before
        /// evaluation. If that read fails, the date becomes getValue's fallback value.
        /// </summary>
        public void EvaluateBalance(DateTime? balanceDate = null)
        {
            if (balanceDate != null)
            {
                this.BalanceDate = balanceDate.Value;
            }
            else
            {
                this.BalanceDate = this.getValue<DateTime>(this.valuationComponentDescriptor.ValuationDate);
            }

            // Perform asset evaluation
            AssetDataRowHelper.EvaluateTo(assetData, this.metadata, this.BalanceDate);

            // These reads come after EvaluateTo, so they reflect the row as evaluated to
            // BalanceDate.
            Age = this.getValue<double>(valuationComponentDescriptor.Age);
            RUL = this.getValue<double>(valuationComponentDescriptor.RUL);
            RV = this.getValue<double>(valuationComponentDescriptor.RV);
            WDV = this.getValue<double>(valuationComponentDescriptor.WDV);
            DailyDep = this.getValue<double>(valuationComponentDescriptor.DailyDepreciation);
            ResidualValue = this.getValue<double>(valuationComponentDescriptor.ResidualValue);
            OpenWDV = this.getValue<double>(valuationComponentDescriptor.OpenWDV);

            this.HasBeenValuated = true;
        }

        public bool HasBeenValuated { get; private set; }

        /// <summary>
        /// Any exception while reading the column, such as a missing column or an unconvertible
        /// value, is caught. The fallback from GetDefaultValue for T is returned instead, so a
        /// failed read looks like that value rather than an error.
        /// </summary>
        private T getValue<T>(string property)
        {
            try
            {
                return Cysalix.Common.Util.DataSetHelper.GetPropertyValue<T>(assetData, property);
            }
            catch (Exception)
            {
                return (T)Cysalix.Common.Util.CysalixUtilities.GetDefaultValue(typeof(T));
            }
        }
    }
}
