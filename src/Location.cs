/*
 * Describes where times are calculated: coordinates, height, UTC offset in hours and a
 * daylight-saving flag. The parameterless constructor copies these from AppSettings. Every
 * constructor can then overwrite the flag and the offset from the machine's current time zone,
 * when the matching settings are on.
 */
using System;

namespace iPrayer
{
    class Location
    {

        string _name;
        double _latitude;
        double _longitude;
        double _timeZone;
        double _height;
        bool _dayLightSaving;
        public bool DayLightSaving { get { return _dayLightSaving; } set { _dayLightSaving = value; } }

        public double Height
        {
            get { return _height; }

            set { _height = value; }
        }

        public double Latitude
        {
            get { return _latitude; }

            set { _latitude = value; }
        }

        public double Longitude
        {
            get { return _longitude; }

            set { _longitude = value; }
        }

        public double TimeZone
        {
            get { return _timeZone; }

            set { _timeZone = value; }
        }
        public Location()
            : this(AppSettings.Long, AppSettings.Lat, AppSettings.TimeZone, AppSettings.Height, AppSettings.DayLightSaving)
        { }


        public Location(double longitude, double latitude, double timeZone, double height, bool dayLightSaving)
        {
            _longitude = longitude;
            _latitude = latitude;
            _timeZone = timeZone;
            _height = height;
            _dayLightSaving = dayLightSaving;
            // The flag is detected first because autoSetTimeZone uses it to decide whether to take
            // an hour off the offset.
            if (AppSettings.AutoCheckDayLightSaving)
            autoSetDLS();
            if (AppSettings.AutoGetTimeZone)
            autoSetTimeZone();
        }

        public Location(double longitude, double latitude, double timeZone, double height)
            : this(longitude, latitude, timeZone, height, false)
        { }

        public void autoSetTimeZone()
        {
            DateTime nowTime = DateTime.Now;
            // TimeSpan.ToString gives forms such as "05:30:00" or "-05:30:00"; the first two parts
            // are hours and minutes.
            string TZ = System.TimeZone.CurrentTimeZone.GetUtcOffset(nowTime).ToString();
            string[] splitRES = TZ.Split(':');
            double hourForTZ = double.Parse(splitRES[0]);
            double minuteForTZ = double.Parse(splitRES[1]) / 60;
            // The minutes have no sign of their own, so they follow the hours: "-05:30" gives -5 -
            // 0.5 = -5.5.
            if (splitRES[0].StartsWith("-"))
                minuteForTZ = -minuteForTZ;
            _timeZone = hourForTZ + minuteForTZ;
            // The current offset already includes daylight saving, and CommonCalculation adds that
            // hour when the flag is set, so it is taken off here: +03:00 in summer becomes 2.
            if (_dayLightSaving)
                _timeZone--;
        }
        public void autoSetDLS()
        {
            DateTime nowTime = DateTime.Now;
            _dayLightSaving = System.TimeZone.CurrentTimeZone.IsDaylightSavingTime(nowTime);
        }
    }
}
