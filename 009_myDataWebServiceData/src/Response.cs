/*
 * Reports an outcome as an integer code and a message. The one-argument constructor derives the
 * message through getMessage and chains to the two-argument one, which stores the enum cast to
 * int.
 */
using System;
using System.Runtime.Serialization;

namespace myDataWebService.Data
{
    [DataContract]
    public class Response
    {
        public Response(myDataWebService.Data.ResponseCode responseCode): this(responseCode, getMessage(responseCode))
        {
        }

        public Response(myDataWebService.Data.ResponseCode responseCode, string message)
        {
            ResponseCode = (int) responseCode;
            Message = message;
        }

        [DataMember]
        public int ResponseCode { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Maps Success, Failed and Unavailable to fixed text, so Failed gives "Failed"; any other
        /// code throws ArgumentOutOfRangeException, so such codes need the two-argument
        /// constructor.
        /// </summary>
        private static string getMessage(myDataWebService.Data.ResponseCode responseCode)
        {
            switch (responseCode)
            {
                case myDataWebService.Data.ResponseCode.Success:
                    return "Successful";
               case myDataWebService.Data.ResponseCode.Failed:
                    return "Failed";
                case myDataWebService.Data.ResponseCode.Unavailable:
                    return "Server unavailable";
                default:
                    throw new ArgumentOutOfRangeException("responseCode");
            }
        }
    }
}
