using System.Collections.Generic;
using System.Linq;

namespace MyData.SupportedPlugin.CreateNew
{
    /// <summary>
    /// Class <c>AddNewResponse</c> is used to return the complete status of an
    /// Add New operation from a SupportsCreateNew plugin. It stores a list of
    /// successful responses, a list of failed responses, and a master response
    /// that will define the data that will be returned.
    /// 
    /// AddResponse objects are created and added to the class by the Add New plugins
    /// during the Add New operation. They are used to tell the plugin what to display
    /// when the operation is complete and if any operations have failed.
    /// 
    /// The MasterResponse is used to decide what integration reference information
    /// should be stored against the new record.
    /// </summary>
    public class AddNewResponse
    {
        public Response MasterResponse { get; private set; }
        private readonly IList<Response> failedResponses;
        private readonly IList<Response> successulResponses;

        /// <summary>
        /// Both lists are exposed as IEnumerable so callers can read the results but cannot add to
        /// them without going through AddResponse.
        /// </summary>
        public IEnumerable<Response> FailedResponses { get { return failedResponses; } }
        public IEnumerable<Response> SuccessfulResponses { get { return successulResponses; } }

        /// <summary>
        /// True if all reponses are successful
        /// </summary>
        public bool IsSuccessful { get { return !FailedResponses.Any(); } }

        public AddNewResponse()
        {
            failedResponses = new List<Response>();
            successulResponses = new List<Response>();
        }

        /// <summary>
        /// Add a new response to the AddResponse object
        /// </summary>
        /// <param name="response">The response to add</param>
        /// <param name="isMaster">Whether or not the response should be masked as the master response</param>
        public void AddResponse(Response response, bool isMaster = false)
        {
            // A response is filed by its own Successful flag, so the lists always agree with each
            // response's state.
            if (response.Successful)
            {
                successulResponses.Add(response);
            }
            else
            {
                failedResponses.Add(response);
            }
            // The master is set even when the response failed, and a later master call replaces an
            // earlier one.
            if (isMaster)
            {
                this.MasterResponse = response;
            }
        }

        /// <summary>
        /// Add a whole existing AddResponse to the new add data
        /// 
        /// WARNING: This method will overwrite the existing MasterResponse if new one exists!
        /// </summary>
        /// <param name="addNewResponse">Existing AddResponse</param>
        public void AddResponse(AddNewResponse addNewResponse)
        {
            // Each response is re-sorted by its own flag, so the incoming split between lists is
            // kept as it was.
            foreach (var response in addNewResponse.SuccessfulResponses)
            {
                AddResponse(response);
            }
            foreach (var response in addNewResponse.FailedResponses)
            {
                AddResponse(response);
            }
            // A null master in the merged response leaves the current master in place, and only a
            // non-null one replaces it.
            if (addNewResponse.MasterResponse != null)
            {
                this.MasterResponse = addNewResponse.MasterResponse;
            }
        }
    }
}
