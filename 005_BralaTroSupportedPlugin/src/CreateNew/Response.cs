using System.Collections.Generic;
using System.Linq;

namespace MyData.SupportedPlugin.CreateNew
{
    /// <summary>
    /// General response from a stage
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Every field is set once here and the setters are private, so a response cannot change
        /// after it is built.
        /// </summary>
        public Response(string systemName, AddStage addStage, bool successful, string errorMessage, bool showMessage = false)
        {
            this.SystemName = systemName;
            this.Successful = successful;
            this.ErrorMessage = errorMessage;
            this.ShowMessage = showMessage;
            this.AddStage = addStage;
        }

        /// <summary>
        /// Was the stage successful
        /// </summary>
        public bool Successful { get; private set; }
        /// <summary>
        /// error message if exists
        /// </summary>
        public string ErrorMessage { get; private set; }
        /// <summary>
        /// Which system the message relates to
        /// </summary>
        public string SystemName { get; private set; }
        /// <summary>
        /// Whether to display the message when response received
        /// </summary>
        public bool ShowMessage { get; private set; }
        /// <summary>
        /// Which stage the response came from
        /// </summary>
        public AddStage AddStage { get; private set; }
    }

    /// <summary>
    /// A response from the Add stage
    /// </summary>
    public class AddResponse : Response
    {
        /// <summary>
        /// ExternalID is an object, so each system can supply an identifier of its own type, and it
        /// may be null on a failed add.
        /// </summary>
        public AddResponse(
            string systemName,
            AddStage addStage,
            bool successful,
            string errorMessage,
            object externalId,
            Dictionary<string, object> addedRecord,
            bool showMessage = false)
            : base(systemName, addStage, successful, errorMessage, showMessage)
        {
            // The record dictionary is stored as passed in, so later changes to it through the
            // caller are seen here.
            this.ExternalID = externalId;
            this.AddedRecord = addedRecord;
        }
        /// <summary>
        /// The ExternalID assigned to the new record
        /// </summary>
        public object ExternalID { get; private set; }
        /// <summary>
        /// The whole dataset for the new record that has been added.
        /// This might include masked values.
        /// </summary>
        public Dictionary<string, object> AddedRecord { get; private set; }
    }
}
