namespace MyData.Components.AssetImpair
{
    using System;
    using System.Data.Common;
    using MyData.Data;
    using MyData.Components.AssetImpair.DataModel;

    /// <summary>
    /// Asset Impairment Manager Interface
    /// </summary>
    public interface IImpairmentManager
    {
        /// <summary>
        /// Get the Impairment Record for the UniqueId passed, also requires in the date range
        /// </summary>
        /// <param name="categoryIdentifier">Asset Category Identifier</param>
        /// <param name="assetUniqueID">Asset Unique ID</param>
        /// <param name="impairmentStartDate">Impairment Start Date</param>
        /// <param name="impairmentEndDate">Impairment End Date</param>
        /// <param name="impairmentCreatedStartDate">Impairment created Start Date</param>
        /// <param name="impairmentCreatedEndDate">Impairment created End Date</param>
        /// <param name="inclusiveRevaluationPhaseData">Include Revaluation data if exist</param>
        /// <returns>Array of Impairment Records</returns>
        IImpairmentRecord[] GetImpairmentRecord(string categoryIdentifier, int assetUniqueID, DateTime impairmentStartDate,
            DateTime impairmentEndDate, DateTime impairmentCreatedStartDate, DateTime impairmentCreatedEndDate, bool inclusiveRevaluationPhaseData = false);

        /// <summary>
        /// To Get All Impairment Records
        /// </summary>
        /// <param name="categoryIdentifier">Category</param>
        /// <param name="impairmentStartDate">Start Date</param>
        /// <param name="impairmentEndDate"></param>
        /// <param name="impairmentCreatedStartDate"></param>
        /// <param name="impairmentCreatedEndDate"></param>
        /// <param name="inclusiveRevaluationPhaseData"></param>
        /// <returns>Array of Impairment Records</returns>
        IImpairmentRecord[] GetAllImpairmentRecords(string categoryIdentifier, DateTime impairmentStartDate,
            DateTime impairmentEndDate, DateTime impairmentCreatedStartDate, DateTime impairmentCreatedEndDate, bool inclusiveRevaluationPhaseData = false);

        /// <summary>
        /// To Get All Impairment Records using impairmentDate range
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <param name="impairmentStartDate"></param>
        /// <param name="impairmentEndDate"></param>
        /// <param name="inclusiveRevaluationPhaseData"></param>
        /// <returns>Array of Impairment Records</returns>
        IImpairmentRecord[] GetAllImpairmentRecordsByImpairmentDate(string categoryIdentifier, DateTime impairmentStartDate,
            DateTime impairmentEndDate, bool inclusiveRevaluationPhaseData = false);

        /// <summary>
        /// To Get All Impairment Records using timestamp
        /// </summary>
        /// <param name="categoryIdentifier"></param>
        /// <param name="impairmentCreatedStartDate"></param>
        /// <param name="impairmentCreatedEndDate"></param>
        /// <param name="inclusiveRevaluationPhaseData"></param>
        /// <returns>Array of Impairment Records</returns>
        IImpairmentRecord[] GetAllImpairmentRecordsByTimeStamp(string categoryIdentifier, DateTime impairmentCreatedStartDate,
            DateTime impairmentCreatedEndDate, bool inclusiveRevaluationPhaseData = false);

        /// <summary>
        /// To Save the impairment record
        /// </summary>
        /// <param name="impairmentRecord">Impairment Record</param>
        /// <returns>Success</returns>
        bool SaveImpairment(IImpairmentRecord impairmentRecord);

        /// <summary>
        /// Delete impairment record
        /// </summary>
        /// <param name="impairmentUniqueId">Impairment Record Id</param>
        void RemoveImpairment(int impairmentUniqueId);

    }
}
