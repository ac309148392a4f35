/*
 * Holds one asset's valuation balances for a period in memory: an opening group and two closing
 * groups, each with RV, WDV, daily depreciation and residual value. Every value starts at zero and
 * is filled either by copying an existing ValuationPeriod_DataRow or through the AssignClose
 * methods, which also mark a closing group as valid. The validity and open-null flags are captured
 * at construction and reported through methods named like those read from the source row. The
 * generator builds these objects and hands them back under the base row type.
 */
using System;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Data;

namespace MyData.Core.CoreReporting.Calculator_Helpers
{
    public class AFROpeningBalance : ValuationPeriodDataSet.ValuationPeriod_DataRow
    {
        /// <summary>
        /// False by default, so a balance built from a table name and id alone has no valid first
        /// close until AssignClose1Values runs.
        /// </summary>
        private bool isValidClose1;
        private bool isValidClose2;
        /// <summary>
        /// Set only by the copying constructor; a balance built from a table name and id reports
        /// false here while its open values stay at zero.
        /// </summary>
        private bool isOpenRVNull;

        /// <summary>
        /// Zeroes all twelve values so any group that is never copied or assigned reads as 0.
        /// </summary>
        public AFROpeningBalance()
        {
            this.openRV = 0;
            this.openWDV = 0;
            this.openDailyDep = 0;
            this.openResidualValue = 0;

            close1RV = 0;
            close1WDV = 0;
            close1DailyDep = 0;
            close1ResidualValue = 0;

            close2RV = 0;
            close2WDV = 0;
            close2DailyDep = 0;
            close2ResidualValue = 0;
        }


        /// <summary>
        /// Takes name, flags and asset id from the source but the period from periodsRow, so the
        /// copy can belong to a different period than the source. Each value group is copied only
        /// when the source says it is present; for example, a source with an invalid first close
        /// leaves close1RV at 0 and IsValidClose1 false.
        /// </summary>
        public AFROpeningBalance(ValuationPeriodDataSet.ValuationPeriod_DataRow currentOpeningBalance, ValuationPeriodDataSet.ValuationPeriodsRow periodsRow)
            : this()
        {
            this.TableName = currentOpeningBalance.TableName;
            this.isValidClose1 = currentOpeningBalance.IsValidClose1();
            this.isValidClose2 = currentOpeningBalance.IsValidClose2();
            this.isOpenRVNull = currentOpeningBalance.IsopenRVNull();

            this.ValuationPeriodsRow = periodsRow;
            this.AssetUniqueId = currentOpeningBalance.AssetUniqueId;
            if (!currentOpeningBalance.IsopenRVNull())
            {
                openRV = currentOpeningBalance.openRV;
                openWDV = currentOpeningBalance.openWDV;
                openDailyDep = currentOpeningBalance.openDailyDep;
                openResidualValue = currentOpeningBalance.openResidualValue;
            }
            if (currentOpeningBalance.IsValidClose1())
            {
                close1RV = currentOpeningBalance.close1RV;
                close1WDV = currentOpeningBalance.close1WDV;
                close1DailyDep = currentOpeningBalance.close1DailyDep;
                close1ResidualValue = currentOpeningBalance.close1ResidualValue;
            }
            if (currentOpeningBalance.IsValidClose2())
            {
                close2RV = currentOpeningBalance.close2RV;
                close2WDV = currentOpeningBalance.close2WDV;
                close2DailyDep = currentOpeningBalance.close2DailyDep;
                close2ResidualValue = currentOpeningBalance.close2ResidualValue;
            }
        }
        /// <summary>
        /// Builds an empty balance for an asset that has none yet; the name is stored exactly as
        /// passed in.
        /// </summary>
        public AFROpeningBalance(string categoryComponentIdentfier, int assetUniqueId, ValuationPeriodDataSet.ValuationPeriodsRow periodsRow)
            : this()
        {
            this.TableName = categoryComponentIdentfier;
            this.ValuationPeriodsRow = periodsRow;
            this.AssetUniqueId = assetUniqueId;
        }

        public String TableName
        {
            get;
            private set;
        }

        public ValuationPeriodDataSet.ValuationPeriodsRow ValuationPeriodsRow
        {
            get;
            private set;
        }

        /// <summary>
        /// Read through ValuationPeriodsRow, so it needs the periods row given at construction to
        /// be non-null.
        /// </summary>
        public Int32 ValuationPeriodId
        {
            get { return this.ValuationPeriodsRow.uniqueID; }
        }

        public Int32 AssetUniqueId
        {
            get;
            private set;
        }

        public Double openRV
        {
            get;
            private set;
        }

        public Double openWDV
        {
            get;
            private set;
        }

        public Double openDailyDep
        {
            get;
            private set;
        }

        public Double openResidualValue
        {
            get;
            private set;
        }

        public Double close1RV
        {
            get;
            private set;
        }

        public Double close1WDV
        {
            get;
            private set;
        }

        public Double close1DailyDep
        {
            get;
            private set;
        }

        public Double close1ResidualValue
        {
            get;
            private set;
        }

        
        public Double close2RV
        {
            get;
            private set;
        }

        public Double close2WDV
        {
            get;
            private set;
        }

        public Double close2DailyDep
        {
            get;
            private set;
        }

        public Double close2ResidualValue
        {
            get;
            private set;
        }

        public Boolean IsValidClose1()
        {
            return isValidClose1;
        }

        public Boolean IsValidClose2()
        {
            return isValidClose2;
        }

        public Boolean IsopenRVNull()
        {
            return isOpenRVNull;
        }


        /// <summary>
        /// Marks the first close valid and overwrites all four of its values; a second call simply
        /// replaces them.
        /// </summary>
        public void AssignClose1Values(Double rv, Double wdv, Double dailyDep, Double residualValue)
        {
            isValidClose1 = true;
            close1RV = rv;
            close1WDV = wdv;
            close1DailyDep = dailyDep;
            close1ResidualValue = residualValue;
        }
        /// <summary>
        /// Same as AssignClose1Values but for the second close; the opening values and first close
        /// are left as they are.
        /// </summary>
        public void AssignClose2Values(Double rv, Double wdv, Double dailyDep, Double residualValue)
        {
            isValidClose2 = true;
            close2RV = rv;
            close2WDV = wdv;
            close2DailyDep = dailyDep;
            close2ResidualValue = residualValue;
        }
    }
}
