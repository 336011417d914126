/*
 * Reads and writes settings entries by key string, which other classes use to fetch URLs and
 * credentials.
 */
using System;
using System.Linq;
using Trite.Properties;

namespace Trite.Assembly
{
    public static class ConfigWrapper
    {
        // Fetch the specified setting from app.config/file
        public static String GetSetting(String item)
        {
            return Settings.Default[item].ToString();
        }

        /// <summary>
        /// Saves after each write; returns true whenever Save returns.
        /// </summary>
        public static Boolean WriteSetting(String setting, String value)
        {
            Settings.Default[setting] = value;
            Settings.Default.Save();
            return true;
        }
    }
}
