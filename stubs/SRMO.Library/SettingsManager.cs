// Replacement for SRMO.Library's SettingsManager, written from its callers: typed values in the phone's
// application settings, with a default for a key that holds none.
using System.IO.IsolatedStorage;

namespace SRMO.Library
{
    public class SettingsManager
    {
        /// <summary>
        /// The stored value of the key, else the default.
        /// </summary>
        protected T TryGetValue<T>(string key, T defaultValue)
        {
            T value;
            return IsolatedStorageSettings.ApplicationSettings.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Kept in memory until Save.
        /// </summary>
        protected void SaveValue<T>(string key, T value)
        {
            IsolatedStorageSettings.ApplicationSettings[key] = value;
        }

        public void Save()
        {
            IsolatedStorageSettings.ApplicationSettings.Save();
        }
    }
}
