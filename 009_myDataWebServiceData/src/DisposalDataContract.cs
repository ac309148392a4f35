/*
 * Receives an asset disposal request, checks it with IsValid and turns it into a DisposedAsset for
 * the disposal component. The two methods are independent: conversion does not run the validation,
 * so callers validate first when they need those checks. Problems are logged through one shared
 * logger and reported as false or null rather than thrown.
 */
using System;
using System.Runtime.Serialization;
using MyData.Components.AssetDisposal;
using log4net;

namespace myDataWebService.Data
{
    [DataContract(Namespace = Constants.WEBSERVICE_DATACONTRACT_NAMESPACE)]
    public class DisposalDataContract
    {
        /// <summary>
        /// Runs only when code creates the object; DataContractSerializer skips constructors, so a
        /// deserialized message without DisposalDate keeps DateTime's default value instead of the
        /// current time.
        /// </summary>
        public DisposalDataContract()
        {
            DisposalDate = DateTime.Now;
        }

        #region Fields

        private static readonly ILog log = LogManager.GetLogger(typeof(DisposalDataContract));

        #endregion

        #region Members

        [DataMember]
        public int InternalId { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember] 
        public DateTime DisposalDate { get; set; }

        [DataMember]
        public string Buyer { get; set; }

        [DataMember]
        public double SellValue { get; set; }
        #endregion Members

        #region Public Methods

        /// <summary>
        /// Checks the id, then the comments, then the date, and stops at the first failure, logging
        /// only that one; e.g. InternalId 0 with empty comments logs just the id warning.
        /// Whitespace-only comments count as empty.
        /// </summary>
        public bool IsValid()
        {
            if (InternalId <= 0)
            {
                log.WarnFormat("{0} is not a valid internal id.", InternalId);
                return false;
            }

            if (string.IsNullOrWhiteSpace(Comments))
            {
                log.Warn("Comments can not be empty");
                return false;
            }

            if (DisposalDate < Constants.MinSqlDate)
            {
                log.WarnFormat("DisposalDate must be greater than {0}", Constants.MinSqlDate);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for a blank username; categoryName is passed to DisposedAsset unchecked.
        /// </summary>
        public DisposedAsset ToDisposedAsset(string categoryName, string username)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                log.Warn("Username can not be empty.");
                return null;
            }

            var result = new DisposedAsset(username, categoryName, InternalId);

            result.Buyer = Buyer;
            result.Comments = Comments;
            result.DisposalDate = DisposalDate;
            result.SellValue = SellValue;

            return result;
        }

        #endregion Public Methods
    }
}
