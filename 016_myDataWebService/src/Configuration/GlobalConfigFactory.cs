/*
 * Builds the preference object for a global configuration path; being virtual, a subclass can
 * return another IPreference.
 */
using MyData.Components.Preferences;
using MyData.Core.Preferences;

namespace myDataWebService.Configuration
{
    public class GlobalConfigFactory
    {
        public virtual IPreference CreatePreferenceUser(string globalConfigPath)
        {
            return new PreferenceUser(globalConfigPath);
        }
    }
}
