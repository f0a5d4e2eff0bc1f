/*
 * Checks every calculation entry point against one fixed set of Makkah times: the
 * CommonCalculation overloads and properties, the static PrayerTimes calls, the daylight-saving
 * shift, the twelve-hour text of MyTime and day-of-year counting in MyDate. Each test that depends
 * on settings reloads them first, because they are held in static state.
 */
using System;
using Xunit;

namespace iPrayer.Tests
{
    public class CalculationTests
    {
        // Makkah on 20 March 2026, 19/19 angles. Worked out apart from the NOAA solar formulas:
        // Fajr 5:06, sunrise 6:22, noon 12:28, Asr 15:52, sunset 18:34, Isha 19:49; the program's
        // shorter series lands within a minute of these.
        static readonly string[] Makkah = new string[] { "5:06 A", "6:22 A", "12:28 P", "3:53 P", "6:34 P", "7:50 P" };
        /// <summary>
        /// 20 March 2026 is day 79 of the year (31 + 28 + 20).
        /// </summary>
        static readonly MyDate Day = new MyDate(new DateTime(2026, 3, 20));

        /// <summary>
        /// Turns each time into its short text so that whole arrays can be compared with a single
        /// Equal.
        /// </summary>
        static string[] Texts(MyTime[] times)
        {
            return Array.ConvertAll(times, delegate(MyTime time) { return time.ToString(); });
        }

        [Fact]
        public void GivesTheSixTimes()
        {
            Settings.Load();
            CommonCalculation calculation = new CommonCalculation();
            Assert.Equal(Makkah, Texts(calculation.performCalculation(new Location(), CalculationMethod.SelectedCalculationMethod, Day)));
            Assert.Equal(Makkah, new string[] { calculation.Fajr, calculation.Sunrise, calculation.Thohr, calculation.Aser, calculation.Magrib, calculation.Isha });
            // Passing 19 and 19 directly must match the method chosen by CalcMethod=uaiq.
            Assert.Equal(Makkah, Texts(new CommonCalculation().performCalculation(new Location(), 19, 19, Day)));
            // The coordinates, zone 3 and height 277 given by hand mirror the loaded settings, so
            // the three overloads must agree.
            Assert.Equal(Makkah, Texts(new CommonCalculation().performCalculation(39.8262, 21.4225, 3, 277, 19, 19, Day, false)));
        }

        [Fact]
        public void DaylightSavingAddsAnHour()
        {
            Settings.Load("DayLightSaving=1");
            // Given the place by hand with false, this overload stays on standard time even though
            // the settings turn daylight saving on.
            MyTime[] standard = new CommonCalculation().performCalculation(39.8262, 21.4225, 3, 277, 19, 19, Day, false);
            MyTime[] summer = new CommonCalculation().performCalculation(new Location(), CalculationMethod.SelectedCalculationMethod, Day);
            for (int i = 0; i < 6; i++)
            {
                // The latest time, Isha at 7:50 P, is hour 19, so the added hour stays within the
                // same day.
                Assert.Equal(standard[i].Hour + 1, summer[i].Hour);
                Assert.Equal(standard[i].Minute, summer[i].Minute);
            }
        }

        [Fact]
        public void OlderCalculationGivesTheSameTimes()
        {
            Settings.Load();
            Assert.Equal(Makkah, Texts(PrayerTimes.calculatePrayerTimes(new Location(), CalculationMethod.SelectedCalculationMethod, Day)));
            Assert.Equal(Makkah, Texts(PrayerTimes.calculatePrayerTimes(new Location(), 19, 19, Day)));
            Assert.Equal(Makkah, Texts(PrayerTimes.calculatePrayerTimes(39.8262, 21.4225, 3, 277, 19, 19, Day)));
            Assert.Equal(Makkah, new string[] { PrayerTimes.FajrTime, PrayerTimes.SunriseTime, PrayerTimes.ThuhrTime, PrayerTimes.AsrTime, PrayerTimes.MagribTime, PrayerTimes.IshaTime });
            // ActivePrayerTimes and the named properties hold the results of the last
            // calculatePrayerTimes call, here the one with explicit values.
            Assert.Equal(Makkah, Texts(PrayerTimes.ActivePrayerTimes));

            // At half a metre, sunrise and Magrib come seconds before and after those at sea level.
            Assert.Equal(new string[] { "5:06 A", "6:24 A", "12:28 P", "3:53 P", "6:32 P", "7:50 P" }, Texts(PrayerTimes.calculatePrayerTimes(39.8262, 21.4225, 3, 0.5, 19, 19, Day)));
        }

        [Fact]
        public void TimeSplitsHoursAndShowsTwelveHourText()
        {
            // 5.755 hours gives 5 h; 0.755 × 60 = 45.3 gives 45 min; and 0.3 × 60 gives 18 s.
            MyTime time = new MyTime(5.755);
            Assert.Equal(new int[] { 5, 45, 18 }, new int[] { time.Hour, time.Minute, time.Second });
            Assert.Equal("5:45 A", time.ToString());
            // Hour 12 shows as 12 with P, and hour 0 shows as 12 with A, as on a twelve-hour
            // clock.
            Assert.Equal("12:06 P", new MyTime(12.1).ToString());
            Assert.Equal("1:30 P", new MyTime(13.5).ToString());
            Assert.Equal("12:15 A", new MyTime(0.25).ToString());
        }

        [Fact]
        public void DateGivesTheDayOfTheYear()
        {
            Assert.Equal(1, new MyDate(new DateTime(2026, 1, 1)).getYearDay());
            // 2024 is a leap year, so 31 December is day 366 and 1 March is day 61, one more than
            // in 2026.
            Assert.Equal(366, new MyDate(new DateTime(2024, 12, 31)).getYearDay());
            Assert.Equal(61, new MyDate(new DateTime(2024, 3, 1)).getYearDay());
            Assert.Equal(60, new MyDate(new DateTime(2026, 3, 1)).getYearDay());
        }
    }
}
