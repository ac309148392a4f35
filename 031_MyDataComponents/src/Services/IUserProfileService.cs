using System.Collections.Generic;

namespace MyData.Components.Services
{
    /// <summary>
    /// Interface defination for user profile service.
    /// </summary>
    public interface IUserProfileService
    {
        /// <summary>
        /// Stores a value under the key in the current user's profile, replacing any existing
        /// value.
        /// </summary>
        void WriteKey(string key, string value);

        /// <summary>
        /// Reads a value stored by WriteKey.
        /// </summary>
        string ReadKey(string key);

        /// <summary>
        /// Lists every key currently stored in the profile.
        /// </summary>
        IEnumerable<string> ListKeys();
    }
}
