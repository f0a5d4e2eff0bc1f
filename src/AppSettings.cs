/*
 * Loads key/value pairs either from the application's configuration file or from a list passed in,
 * and keeps them in a static list. It then parses the location and calculation options into static
 * fields, which Location and CalculationMethod read. Constructing an instance is what fills those
 * fields, so it has to happen before either of those classes is used.
 */
using System.Configuration;
using System.Collections.Generic;
using System.Globalization;
using System;
namespace iPrayer
{
    class AppSettings
    {
        /* these variable never let null */
        public static double Long;             //longitude
        public static double Lat;              //latitude
        public static double TimeZone;         //time zone
        public static double Height;           //heigh level
        public static string LocationName;     //City name
        public static bool DayLightSaving;     //if any city need it
        public static string CalcMethod;       //the selected calculation method
        public static bool AutoGetTimeZone;
        public static bool AutoCheckDayLightSaving;

        /// <summary>
        /// Cleared and rebuilt on every load, so getConfigSetting and ToString reflect the most
        /// recent constructor call.
        /// </summary>
        public static List<ConfigItem> configlist = new List<ConfigItem>();
        /// <summary>
        /// Static, so a list passed to one constructor stays in effect for later parameterless
        /// constructions. While it holds any items, the configuration file is not read.
        /// </summary>
        private static List<ConfigItem> _OpenConfiglist = new List<ConfigItem>();
        public AppSettings(List<ConfigItem> Inconfiglist)
        {
            _OpenConfiglist = Inconfiglist;
            // The new instance is discarded. It exists only to run the loading and parsing, which
            // write static state.
            new AppSettings();
        }
        public AppSettings() // constructor;
        {
            loadSettings();
            // A missing key yields string.Empty, which double.Parse rejects with a
            // FormatException. The four numeric keys must therefore be present and written with a
            // dot as the decimal separator.
            Long = double.Parse(getConfigSetting("Long"), CultureInfo.InvariantCulture);
            Lat = double.Parse(getConfigSetting("Lat"), CultureInfo.InvariantCulture);
            TimeZone = double.Parse(getConfigSetting("TimeZone"), CultureInfo.InvariantCulture);
            Height = double.Parse(getConfigSetting("Height"), CultureInfo.InvariantCulture);
            LocationName = getConfigSetting("LocationName");
            // A flag is true only for exactly "1"; any other value, or a missing key, gives false.
            DayLightSaving = getConfigSetting("DayLightSaving") == "1";
            CalcMethod = getConfigSetting("CalcMethod");
            AutoGetTimeZone = getConfigSetting("AutoGetTimeZone") == "1";
            AutoCheckDayLightSaving = getConfigSetting("AutoCheckDayLightSaving") == "1";
        }

        void loadSettings()
        {
            configlist.Clear();
            if (_OpenConfiglist.Count == 0)
            {
                for (int i = 0; i < ConfigurationManager.AppSettings.Count; i++)
                {
                    ConfigItem item = new ConfigItem();
                    try
                    {
                        // An entry whose read throws is skipped rather than stopping the load.
                        item.key = ConfigurationManager.AppSettings.GetKey(i);
                        item.value = ConfigurationManager.AppSettings[item.key];

                        configlist.Add(item);
                    }

                    catch (Exception)
                    { }

                }
            }
            else
                configlist = new List<ConfigItem>(_OpenConfiglist);
        }
        public override string ToString()
        {
            string retVal = string.Empty;
            foreach (ConfigItem item in configlist)
            {
                retVal += item.key + "=" + item.value + "\r\n";
            }
            return retVal;
        }
        public string getConfigSetting(string key)
        {
            string retVal = string.Empty;
            foreach (ConfigItem item in configlist)
            {
                // Only the stored key is trimmed, so a lookup key with surrounding spaces never
                // matches. If a key appears twice, the first match wins.
                if (item.key.Trim().ToLower() == key.ToLower())
                {
                    retVal = item.value;
                    break;
                }
            }
            return retVal;
        }

    }

    class ConfigItem
    {
        public string key;
        public string value;
    }
}
