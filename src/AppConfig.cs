/*
 * Reads and writes the appSettings entries of a file named App.config, resolved as a relative
 * path, through one shared instance that Object() creates on first use. Get scans the keys for an
 * exact match. GetEx wraps Get and falls back to an empty string. Set replaces an entry and saves
 * the file at once.
 */
using System.Configuration;
using System.Web;

namespace LannoTia
{
    class AppConfig
    {
        static AppConfig single = null;
        /// <summary>
        /// Static, so every instance shares it, and each call to the public constructor reopens the
        /// file and replaces it.
        /// </summary>
        static Configuration config;
        public static AppConfig Object()
        {
            if (single == null) single = new AppConfig();
            return single;
        }

        // Get the current configuration file.
        public AppConfig()
        {
            ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();
            configFileMap.ExeConfigFilename = "App.config";
            config = ConfigurationManager.OpenMappedExeConfiguration(configFileMap,
              ConfigurationUserLevel.None);
        }

        public bool Get(string key, ref string value)
        {
            foreach (string k in config.AppSettings.Settings.AllKeys)
            {
                if (k == key)
                {
                    value = config.AppSettings.Settings[key].Value;
                    return true;
                }
            }
            return false;
        }

        public string GetEx(string key)
        {
            string value = string.Empty;
            Get(key, ref value);
            return value;
        }

        public void Set(string key, string value)
        {
            // Removing first makes the new value stand alone under the key.
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
            config.Save();
        }
    }
}
