/*
 * Tests how AppSettings reads key lists and the app config, and how Location and CalculationMethod
 * take their values from it. The Settings helper builds a list of Makkah defaults, with optional
 * overrides, and loads it into the shared static state. This gives each test known values to start
 * from.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Xunit;

// AppSettings holds static state, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iPrayer.Tests
{
    static class Settings
    {
        /// <summary>
        /// Loads Makkah's settings from a key list; "key=value" overrides go first, since the
        /// first match wins.
        /// </summary>
        public static void Load(params string[] overrides)
        {
            List<ConfigItem> list = new List<ConfigItem>();
            foreach (string pair in overrides)
                list.Add(Item(pair));
            // Automatic zone and daylight-saving checks are off by default, so Location takes zone
            // 3 from the list and not from the machine.
            foreach (string pair in new string[] { "Long=39.8262", "Lat=21.4225", "TimeZone=3", "Height=277",
                "LocationName=Makkah", "DayLightSaving=0", "CalcMethod=uaiq", "AutoGetTimeZone=0", "AutoCheckDayLightSaving=0" })
                list.Add(Item(pair));
            new AppSettings(list);
        }

        /// <summary>
        /// Splits at the first '=', so a value may itself contain '=', and spaces around the key
        /// are kept. A pair without '=' makes Substring throw, because IndexOf returns -1.
        /// </summary>
        public static ConfigItem Item(string pair)
        {
            ConfigItem item = new ConfigItem();
            item.key = pair.Substring(0, pair.IndexOf('='));
            item.value = pair.Substring(pair.IndexOf('=') + 1);
            return item;
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void LoadsTheAppConfigWhenNoKeyIsHandedIn()
        {
            // An empty list falls back to the app config, which holds the same Makkah values.
            // ToString writes each pair as key=value followed by CRLF.
            AppSettings settings = new AppSettings(new List<ConfigItem>());
            Assert.Equal("Makkah", AppSettings.LocationName);
            Assert.Equal(21.4225, AppSettings.Lat);
            Assert.Contains("CalcMethod=uaiq\r\n", settings.ToString());

            // The app config writes its numbers with a dot, whatever the machine's culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture writes decimals with a comma, yet Lat must still read as 21.4225.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                new AppSettings(new List<ConfigItem>());
                Assert.Equal(21.4225, AppSettings.Lat);
            }
            finally
            {
                // The culture is restored so that later tests parse under the machine's own
                // culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LoadsAKeyList()
        {
            List<ConfigItem> list = new List<ConfigItem>();
            // Keys match after trimming and in any case, so " LONG " sets Long, and lat=2.5 comes
            // before Lat=9 and wins. AutoGetTimeZone=true is expected to leave the setting false,
            // and the absent AutoCheckDayLightSaving gives false and an empty string.
            foreach (string pair in new string[] { " LONG =1.5", "lat=2.5", "Lat=9", "TimeZone=-3.5", "Height=10",
                "LocationName=Here", "DayLightSaving=1", "CalcMethod=mwl", "AutoGetTimeZone=true" })
                list.Add(Settings.Item(pair));
            AppSettings settings = new AppSettings(list);
            // Loading the same list a second time must leave its nine items as they are and give
            // the same values.
            new AppSettings(list);

            Assert.Equal(9, list.Count);
            Assert.Equal(1.5, AppSettings.Long);
            Assert.Equal(2.5, AppSettings.Lat);
            Assert.Equal(-3.5, AppSettings.TimeZone);
            Assert.Equal(10, AppSettings.Height);
            Assert.Equal("Here", AppSettings.LocationName);
            Assert.True(AppSettings.DayLightSaving);
            Assert.Equal("mwl", AppSettings.CalcMethod);
            Assert.False(AppSettings.AutoGetTimeZone);
            Assert.False(AppSettings.AutoCheckDayLightSaving);
            Assert.Equal("", settings.getConfigSetting("AutoCheckDayLightSaving"));
            // ToString keeps the keys as written and in list order.
            Assert.StartsWith(" LONG =1.5\r\nlat=2.5\r\nLat=9\r\n", settings.ToString());
        }

        [Theory]
        [InlineData("ISNA", 15, 15)]
        [InlineData("Mwl", 18, 17)]
        [InlineData("ega", 19.5, 17.5)]
        [InlineData("iUK", 18, 18)]
        [InlineData("UAIQ", 19, 19)]
        [InlineData("other", 19, 19)]
        public void MethodNameGivesItsAngles(string name, double fajr, double isha)
        {
            // Method names match in any case, and an unknown name gives 19 and 19, the same as
            // uaiq.
            Settings.Load("CalcMethod=" + name);
            Assert.Equal(fajr, CalculationMethod.SelectedCalculationMethod.AngleFajr);
            Assert.Equal(isha, CalculationMethod.SelectedCalculationMethod.AngleIsha);
        }

        [Fact]
        public void PlaceTakesTheSettings()
        {
            Settings.Load("DayLightSaving=1");
            Location location = new Location();
            Assert.Equal(39.8262, location.Longitude);
            Assert.Equal(21.4225, location.Latitude);
            Assert.Equal(3, location.TimeZone);
            Assert.Equal(277, location.Height);
            Assert.True(location.DayLightSaving);
        }

        [Fact]
        public void PlaceTakesTheMachineZoneWhenAutomatic()
        {
            DateTime now = DateTime.Now;
            bool machineDst = TimeZoneInfo.Local.IsDaylightSavingTime(now);
            // The standard offset is the current offset minus the daylight hour, so a machine at
            // UTC+2 in summer time gives 1.
            double standardZone = TimeZoneInfo.Local.GetUtcOffset(now).TotalHours - (machineDst ? 1 : 0);
            // Zone 12 and a daylight-saving flag opposite to the machine's make the asserts fail
            // unless Location takes the machine's values.
            Settings.Load("AutoGetTimeZone=1", "AutoCheckDayLightSaving=1", "TimeZone=12", "DayLightSaving=" + (machineDst ? "0" : "1"));

            Location location = new Location();
            Assert.Equal(machineDst, location.DayLightSaving);
            Assert.Equal(standardZone, location.TimeZone);
        }
    }
}
