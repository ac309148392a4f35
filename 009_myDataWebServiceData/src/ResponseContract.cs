/*
 * Models a service response: ResponseContract pairs a result code with a message and optional
 * details, and ResponseDetailsContract collects ResponseErrorContract entries and reports through
 * IsValid whether any were collected. The one-argument constructor derives the message from the
 * code through getMessage, while the two-argument one accepts any text. Neither constructor sets
 * Details, so it stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract]
    public class ResponseContract
    {
        #region Constructors

        /// <summary>
        /// Only Success, Failed and Unavailable have default text; any other code makes getMessage
        /// throw ArgumentOutOfRangeException during construction.
        /// </summary>
        public ResponseContract(ResponseCodeContract responseCode)
            : this(responseCode,getMessage(responseCode))
        {}

        public ResponseContract(ResponseCodeContract responseCode, string message)
        {
            ResponseCode = responseCode;
            Message = message;
        }

        #endregion

        #region Members

        [DataMember]
        public ResponseCodeContract ResponseCode { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public ResponseDetailsContract Details { get; set; }

        #endregion

        private static string getMessage(ResponseCodeContract responseCode)
        {
            switch (responseCode)
            {
                case ResponseCodeContract.Success:
                    return "Successful";
                case ResponseCodeContract.Failed:
                    return "Failed";
                case ResponseCodeContract.Unavailable:
                    return "Server unavailable";
                default:
                    throw new ArgumentOutOfRangeException("responseCode");
            }
        }
    }

    [DataContract]
    public class ResponseDetailsContract
    {
        #region Members

        [DataMember]
        public List<ResponseErrorContract> Errors { get; set; }

        #endregion

        public ResponseDetailsContract()
        {
            Errors = new List<ResponseErrorContract>();
        }

        /// <summary>
        /// AddRange throws if errors is null; the entries are copied into a new list.
        /// </summary>
        public ResponseDetailsContract(ResponseErrorContract[] errors )
        {
            Errors = new List<ResponseErrorContract>();
            Errors.AddRange(errors);
        }

        public void Add(ResponseErrorContract error)
        {
            Errors.Add(error);
        }
        #region Public Methods
        /// <summary>
        /// True when Errors is null or empty and false once any error is present; e.g. after one
        /// Add call it returns false.
        /// </summary>
        public bool IsValid
        {
            get
            {

                if (Errors != null && Errors.Any())
                {
                    return false;
                }
                return true;
            }

        } 
        #endregion

    }

    [DataContract]
    public class ResponseErrorContract
    {
        #region Constructors

        public ResponseErrorContract(string message, string key)
        {
            Message = message;
            Key = key;
        }

        /// <summary>
        /// Uses an empty string as the key, not null.
        /// </summary>
        public ResponseErrorContract(string message)
            : this(message, string.Empty)
        {

        }
        #endregion

        #region Members

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Key { get; set; }

        #endregion
    }

}
