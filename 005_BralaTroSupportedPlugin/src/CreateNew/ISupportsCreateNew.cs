using System;
using System.Collections.Generic;
using Cysalix.Plugin;

namespace MyData.SupportedPlugin.CreateNew
{
    /// <summary>
    /// The stage a Response came from, listed in the order an add passes through them.
    /// </summary>
    public enum AddStage
    {
        Validation,
        Add,
        PostAdd    
    }
    public interface ISupportsCreateNew : IPlugin
    {
        /// <summary>
        /// The display name shown to users
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// True if the plugin can operate independently of other plugins.
        /// False to use With other plugins.
        /// </summary>
        bool ContinueOnFail { get; }

        /// <summary>
        /// Determine if the data received is sufficient to add a record into the system.
        /// Return null if data is valid.
        /// Return a Dictionary with (FieldName, Failure reason) key values
        /// </summary>
        /// <param name="data"></param>
        /// <returns>Validation Message. Empty if no validation errors</returns>
        Dictionary<string, string> ValidateAddData(Dictionary<string, object> data, string categoryIdentifier, IEnumerable<ParentAssetForAdd> parentAssets);
        /// <summary>
        /// Add a record based on the received data.
        /// Returns the mask applied to the data if required.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        AddResponse Add(Dictionary<string, object> data, object token, string categoryIdentifier, IEnumerable<ParentAssetForAdd> parentAssets);

        /// <summary>
        /// Covers any additional reporting required after a plugin adds a record
        /// </summary>
        void Complete(Object token, bool successful);
    }
}
