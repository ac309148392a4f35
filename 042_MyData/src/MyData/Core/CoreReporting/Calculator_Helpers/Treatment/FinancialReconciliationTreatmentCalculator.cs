/*
 * Turns one treatment row into reconciliation movements for an asset's valuation component:
 * capital addition, disposal and adjustment amounts for RV and WDV, with accumulated depreciation
 * derived as RV minus WDV. The constructor reads every value once into read-only fields and sets
 * the acquired and disposed flags according to whether the RV addition and disposal amounts are
 * nonzero. The properties then gate the addition and disposal figures on those flags. Work in
 * progress and capital expenditure come from the asset row, not the treatment row.
 */
using System;
using System.Data;
using Cysalix.Common.Util;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;

namespace MyData.Core.CoreReporting.Calculator_Helpers.Treatment
{
    public class FinancialReconciliationTreatmentCalculator : ICalculator
    {
        private readonly double capitalAddition;
        private readonly double capitalAdjustment;
        private readonly double capitalDisposal;
        private readonly double capitalWDVAddition;
        private readonly double capitalWDVAdjustment;
        private readonly double capitalWDVDisposal;
        private readonly bool isAcquired;
        private readonly bool isDisposed;
        private readonly double wip;
        private readonly double capEx;
        private readonly DataRow assetRow;
        private readonly ValuationComponentDescriptor component;
        private readonly IAssetCategoryMetadata assetCategory;

        public DataRow TreatmentRow;

        /// <summary>
        /// Throws ArgumentException when no treatment row is given. assetRow and component are
        /// dereferenced below, so a null for either fails there.
        /// </summary>
        public FinancialReconciliationTreatmentCalculator(IAssetCategoryMetadata assetCategory, ValuationComponentDescriptor component, DateTime startDate, DateTime endDate, DataRow assetRow, DataRow treatmentRow)
        {
            if (treatmentRow == null)
            {
                throw new ArgumentException("Invalid treatment row");
            }

            TreatmentRow = treatmentRow;

            this.assetRow = assetRow;
            this.component = component;
            this.assetCategory = assetCategory;

            //treatments

            capitalAddition = treatmentRow.GetPropertyValue<double>("capitalAddition");
            capitalDisposal = treatmentRow.GetPropertyValue<double>("capitalDisposal");
            capitalAdjustment = treatmentRow.GetPropertyValue<double>("capitalAdjustment");

            // Only the RV amounts decide the flags; WDV amounts never set them.
            if (capitalAddition != (double)0) isAcquired = true;
            if (capitalDisposal != (double)0) isDisposed = true;

            capitalWDVAddition = treatmentRow.GetPropertyValue<double>("capitalWDVAddition");
            capitalWDVDisposal = treatmentRow.GetPropertyValue<double>("capitalWDVDisposal");
            capitalWDVAdjustment = treatmentRow.GetPropertyValue<double>("capitalWDVAdjustment");

            wip = assetRow.GetPropertyValue<double>(component.WorkInProgress);
            capEx = assetRow.GetPropertyValue<double>(component.CapitalExpenditure);

        }

        public double AcquiredRV
        {
            get
            {
                if (isAcquired)
                {
                    return capitalAddition;
                }
                return 0d;
            }
        }

        public double DisposedRV
        {
            get
            {
                if (isDisposed)
                {
                    return capitalDisposal;
                }
                return 0d;
            }
        }

        /// <summary>
        /// Adjustments are returned whatever the flags, so a row with no addition or disposal can
        /// still carry one.
        /// </summary>
        public double AdjustmentRV
        {
            get
            {
                return capitalAdjustment;
            }
        }

        /// <summary>
        /// Gated on the RV addition, so capitalAddition 0 with capitalWDVAddition 200 gives
        /// AcquiredWDV 0.
        /// </summary>
        public double AcquiredWDV
        {
            get
            {
                if (isAcquired)
                {
                    return capitalWDVAddition;
                }
                return 0d;
            }
        }

        public double DisposedWDV
        {
            get
            {
                if (isDisposed)
                {
                    return capitalWDVDisposal;
                }
                return 0d;
            }
        }

        public double AdjustmentWDV
        {
            get
            {
                return capitalWDVAdjustment;
            }
        }

        /// <summary>
        /// Example: an addition of RV 1000 and WDV 700 gives accumulated depreciation of 300.
        /// </summary>
        public double AcquiredAccDep
        {
            get
            {
                if (isAcquired)
                {
                    return AcquiredRV - AcquiredWDV;
                } 
                
                return 0d;
            }
        }

        /// <summary>
        /// Zero unless the RV disposal amount was nonzero; otherwise DisposedRV minus DisposedWDV.
        /// </summary>
        public double DisposedAccDep
        {
            get
            {
                if (isDisposed)
                {
                    return DisposedRV - DisposedWDV;
                }

                return 0d;
            }
        }

        public double AdjustmentAccDep
        {
            get
            {
                return AdjustmentRV - AdjustmentWDV;
            }
        }

        public double WIP
        {
            get
            {
                return wip;
            }
        }

        public double CapEx
        {
            get
            {
                return capEx;
            }
        }

        /// <summary>
        /// Every treatment row given to this calculator counts, so it reports itself valid in all
        /// cases.
        /// </summary>
        public bool IsValid
        {
            get { return true; }
        }

        public bool IsDisposed
        {
            get { return isDisposed; }
        }

        public bool IsAcquired
        {
            get { return isAcquired; }
        }
    }
}
