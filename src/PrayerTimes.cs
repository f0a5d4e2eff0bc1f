/*
 * Computes six daily prayer times (Fajr, sunrise, Thuhr, Asr, Magrib, Isha) as decimal hours from
 * the day of year, position, height and two twilight angles. The two overloads that take a
 * Location unpack it and forward to the numeric overload. That overload derives solar declination
 * and the equation of time, finds local solar noon, then shifts noon back or forward by hour
 * angles. Each call also overwrites the shared static fields, so they hold only the most recent
 * result.
 */
using System;

namespace iPrayer
{
    class PrayerTimes
    {

        public static String FajrTime, SunriseTime, ThuhrTime, AsrTime, MagribTime, IshaTime;
        public static MyTime[] ActivePrayerTimes;

        /// <summary>
        /// Returns -1 for zero as well as for negatives, so height * sign(height) in the sunrise
        /// step is never negative under the square root.
        /// </summary>
        public static int sign(double num)
        {
            return num > 0 ? 1 : -1;
        }

        //calculatePrayerTimes by taking the location, the calculation method and the date
        public static MyTime[] calculatePrayerTimes(Location location, CalculationMethod calcMethod, MyDate day)
        {
            return calculatePrayerTimes(location.Longitude, location.Latitude, location.TimeZone, location.Height, calcMethod.AngleFajr, calcMethod.AngleIsha, day);
        }

        public static MyTime[] calculatePrayerTimes(Location location, double gd,double gn, MyDate day)
        {
            return calculatePrayerTimes(location.Longitude, location.Latitude, location.TimeZone, location.Height, gd, gn, day);
        }

            //calculatePrayerTimes takes the longtiude & latitude of place, the time zone, the height and the fajr and isha angles and returns an array of Prayer times of type MyTime
        public static MyTime[] calculatePrayerTimes(double longitude, double latitude, double timeZone, double height, double gd, double gn, MyDate day)
        {
            MyTime[] retval = new MyTime[6];

            double declination, equation, gmtdiff, noon, angle_difference_asr, angle_difference_sunrise, angle_difference_fajr, angle_difference_isha;
            int method = 1;


            double dayCount = day.getYearDay();
            // Day of year as an angle in radians over a 365-day cycle.
            double siggma = ((2 * Math.PI * dayCount) / 365);

            // The series gives radians; multiplying by 180/π turns it into degrees.
            declination = 57.29577951308232 * (0.006918 - 0.399912 * Math.Cos(siggma) + 0.070257 * Math.Sin(siggma) - .006758 * Math.Cos(2 * siggma) + 0.000907 * Math.Sin(2 * siggma) - .002697 * Math.Cos(3 * siggma) + 0.00148 * Math.Sin(3 * siggma));
            // Equation of time in minutes; 229.18 is about 1440/(2π), which turns the radian
            // series into minutes.
            equation = 229.18 * (0.000075 + 0.001868 * Math.Cos(siggma) - 0.032077 * Math.Sin(siggma) - 0.014615 * Math.Cos(2 * siggma) - 0.040849 * Math.Sin(2 * siggma));

            gmtdiff = 15 * timeZone;

            // Solar noon in local decimal hours, with longitude positive to the east; e.g.
            // timeZone 3 and longitude 39 give 12 + (45 - 39)/15 = 12.4, before equation/60 is
            // subtracted.
            noon = ((12 + (gmtdiff - longitude) / 15) - equation / 60);

            // Each hour angle is turned into hours by 12/π. Sunrise uses a -0.833° altitude,
            // lowered by 0.0347·√height. If the Acos argument falls outside [-1, 1], as near the
            // poles, Math.Acos returns NaN.
            angle_difference_sunrise = 3.8197186342054885 * Math.Acos(((Math.Sin((-0.8330 - 0.0347 * sign(height) * Math.Sqrt((height * sign(height)))) * (Math.PI / 180)) - Math.Sin(((declination) * Math.PI) / 180) * Math.Sin((latitude * Math.PI) / 180)) / (Math.Cos(((declination) * Math.PI) / 180) * Math.Cos((latitude * Math.PI) / 180))));

            angle_difference_fajr = (3.8197186342054885 * Math.Acos(((-1 * Math.Sin(gd * (Math.PI / 180)) - Math.Sin(((declination) * Math.PI) / 180) * Math.Sin((latitude * Math.PI) / 180)) / (Math.Cos(((declination) * Math.PI) / 180) * Math.Cos((latitude * Math.PI) / 180)))));

            angle_difference_isha = 3.8197186342054885 * Math.Acos(((-1 * Math.Sin(gn * (Math.PI / 180)) - Math.Sin(((declination) * Math.PI) / 180) * Math.Sin((latitude * Math.PI) / 180)) / (Math.Cos(((declination) * Math.PI) / 180) * Math.Cos((latitude * Math.PI) / 180))));

            // Asr is when the shadow length equals method (1 here) plus the noon shadow,
            // tan(|latitude - declination|).
            angle_difference_asr = 3.8197186342054885 * Math.Acos(((Math.Sin(Math.Atan(1 / (method + Math.Tan((Math.Abs(latitude - declination) * Math.PI) / 180)))) - Math.Sin(((declination) * Math.PI) / 180) * Math.Sin((latitude * Math.PI) / 180)) / (Math.Cos(((declination) * Math.PI) / 180) * Math.Cos((latitude * Math.PI) / 180))));

            retval[0] = new MyTime(noon - angle_difference_fajr);
            retval[1] = new MyTime(noon - angle_difference_sunrise);
            retval[2] = new MyTime(noon );
            retval[3] = new MyTime(noon + angle_difference_asr);
            // Sunset uses the sunrise hour angle, added after noon.
            retval[4] = new MyTime(noon + angle_difference_sunrise);
            retval[5] = new MyTime(noon + angle_difference_isha);

            ActivePrayerTimes = retval;
            FajrTime = retval[0].toString();
            SunriseTime = retval[1].toString();
            ThuhrTime = retval[2].toString();
            AsrTime = retval[3].toString();
            MagribTime = retval[4].toString();
            IshaTime = retval[5].toString();


            return retval;
        }
    }
}
