using System;

namespace MyData.Components.CapitalWork.Model
{
    /// <summary>
    /// Representing the impact of a capital work for a given component
    /// </summary>
    public interface ICapitalWorkRecord
    {
        /// <summary>
        /// The asset being treated
        /// </summary>
        string AssetID { get; }

        /// <summary>
        /// State of the component if is managed by network measure or not.
        /// </summary>
        bool ComponentUsesNetworkMeasure { get; }

        /// <summary>
        /// The cmponet being treated
        /// </summary>
        string ComponentName { get; }

        /// <summary>
        /// The current pattern for the targetted component e.g. sealed pavement
        /// </summary>
        string CurrentPatternName { get; }
        /// <summary>
        /// The new pattern for the targetted component e.g. asphalt pavement
        /// </summary>
        string NewPatternName { get; }

        /// <summary>
        /// Total amount charged for this treatment
        /// </summary>
        double TotalCapEx { get; set; }

        /// <summary>
        /// Total capital addition amount for this treatment
        /// </summary>
        double CapitalAddition { get; set; }

        /// <summary>
        /// Expense amount for this treatment = Total CapEx- Capital Addition
        /// </summary>
        double Expense { get; }

        /// <summary>
        /// Previous Condition of the component
        /// </summary>
        string CurrentCondition { get; }

        /// <summary>
        /// The condition of the component as a result of this treatment
        /// </summary>
        string NewCondition { get; set; }

        /// <summary>
        /// The new value of the component if managed by network measure
        /// </summary>
        double NewNetworkMeasure { get; set; }

        /// <summary>
        /// The treatment date
        /// </summary>
        DateTime TreatmentDate { get; set; }

        /// <summary>
        /// The job no
        /// </summary>
        string TreatmentJobNo { get; set; }

        /// <summary>
        /// The treatment's name
        /// </summary>
        string TreatmentName { get; set; }

        /// <summary>
        /// The treatment's type
        /// </summary>
        string TreatmentType { get; set; }

        /// <summary>
        /// The value of the component at the furthest back archive time stamp if managed by network measure.
        /// </summary>
        double CurrentNetworkMeasure { get; }

        /// <summary>
        /// The amount of disposal based on percentage which is selected by user.
        /// </summary>
        double Disposal { get; set; }

        /// <summary>
        /// The SOLV of the component at the treatment date
        /// </summary>
        double AsOfTreatmentDate_RV { get; }

        /// <summary>
        /// The WDV of the component at the treatment date.
        /// </summary>
        double AsOfTreatmentDate_WDV { get; }

        /// <summary>
        /// The URR of the component at the treatment date
        /// </summary>
        double AsOfTreatmentDate_URR { get; }

        /// <summary>
        /// The useful life of the component at the treatment date.
        /// </summary>
        double AsOfTreatmentDate_UL { get; }

        /// <summary>
        /// The Disposal overrun amount of the component at the treatment date.
        /// </summary>
        double AsOfTreatmentDate_DD { get; }

        /// <summary>
        /// The Residual Percentage of the component at the treatment date.
        /// </summary>
        double AsOfTreatmentDate_ResidualPercentage { get; }

        /// <summary>
        /// The residual value of the component at the treatment date.
        /// </summary>
        double AsOfTreatmentDate_Residual { get; }

        /// <summary>
        /// The SOLV of the new component based on the new pattern
        /// </summary>
        double ProposedRV { get; set; }

        /// <summary>
        /// The URR of the new component based on the new pattern
        /// </summary>
        double ProposedURR { get; set; }

        /// <summary>
        /// New WDV of the component after disposal
        /// </summary>
        double ProposedWDV { get; }

        /// <summary>
        /// New Disposal or overrun amount  of the component after disposal
        /// </summary>
        double ProposedDD { get; }

        /// <summary>
        /// The Revised SOLV of the new component after disposal
        /// </summary>
        double DisposalRV { get; }

        /// <summary>
        /// The Revised WDV of the component after disposal.
        /// </summary>
        double DisposalWDV { get; }

        /// <summary>
        /// The useful life of the component based on the new pattern
        /// </summary>
        double ProposedUL { get; set; }

        /// <summary>
        /// Proposed Residual Percentage of the component.
        /// </summary>
        double ProposedResidualPercentage { get; set; }

        /// <summary>
        /// Proposed Residual value of the component.
        /// </summary>
        double ProposedResidual { get; }

        /// <summary>
        /// Component's operational time stamp of the new pattern.
        /// </summary>
        DateTime OperationalTimeStamp { get; set; }

        /// <summary>
        /// Built Date = Timestamp- overrun
        /// </summary>
        DateTime DateBuilt { get; }

        /// <summary>
        /// Settable, unlike DateBuilt, so the user can override the built date of the proposed
        /// component.
        /// </summary>
        DateTime ProposedDateBuilt { get; set; }
    }
}
