/*
 * Turns five hour values, the solar noon Z and four offsets around it, into the six daily prayer
 * times and exposes them as formatted strings. Subclasses override the offset properties and the
 * eight-argument performCalculation; the base versions return 0 and null. setPrayerTimes must run
 * after the offsets are computed and before the string properties are read.
 */
using System;

namespace iPrayer
{
    class Calculation
    {
        bool _dls;
        /// <summary>
        /// Index order is Fajr, Sunrise, Thohr, Aser, Magrib, Isha; setPrayerTimes and the string
        /// properties both rely on it.
        /// </summary>
        public MyTime[] _prayerTimes = new MyTime[6];

        public virtual double Z { get { return 0; } }
        public virtual double VD { get { return 0; } }
        public virtual double U { get { return 0; } }
        public virtual double W { get { return 0; } }
        public virtual double VN { get { return 0; } }
        public MyTime[] ActivePrayerTimes;

        public string Fajr
        {
            get { return _prayerTimes[0].toString(); }
        }

        public string Sunrise
        {
            get { return _prayerTimes[1].toString(); }
        }


        public string Thohr
        {
            get { return _prayerTimes[2].toString(); }
        }


        public string Aser
        {
            get { return _prayerTimes[3].toString(); }
        }


        public string Magrib
        {
            get { return _prayerTimes[4].toString(); }
        }
        public string Isha
        {
            get { return _prayerTimes[5].toString(); }
        }

        public void setPrayerTimes()
        {

            // Fajr is VD hours before noon, sunrise U before, Aser W after, Magrib U after and
            // Isha VN after. With Z = 12 and U = 6.5, sunrise is 5:30 A and Magrib 6:30 P.
            _prayerTimes[0] = new MyTime((Z - VD));
            _prayerTimes[1] = new MyTime((Z - U));
            _prayerTimes[2] = new MyTime(Z);
            _prayerTimes[3] = new MyTime((Z + W));
            _prayerTimes[4] = new MyTime((Z + U));
            _prayerTimes[5] = new MyTime(Z + VN);
            ActivePrayerTimes = _prayerTimes;
        }

        /// <summary>
        /// Zero counts as negative and returns -1.
        /// </summary>
        public int sign(double num)
        {
            if (num > 0)
                return (1);
            else
                return (-1);
        }



        /// <summary>
        /// Both overloads unpack their arguments into the eight-argument version, so a subclass
        /// only needs to override that one.
        /// </summary>
        public virtual MyTime[] performCalculation(Location location, CalculationMethod calcMethod, MyDate day)
        {
            return performCalculation(location.Longitude, location.Latitude, location.TimeZone, location.Height, calcMethod.AngleFajr, calcMethod.AngleIsha, day, location.DayLightSaving);
        }

        public virtual MyTime[] performCalculation(Location location, double gd, double gn, MyDate day)
        {
            return performCalculation(location.Longitude, location.Latitude, location.TimeZone, location.Height, gd, gn, day, location.DayLightSaving);
        }

        public virtual MyTime[] performCalculation(double longitude, double latitude, double timeZone, double height, double gd, double gn, MyDate day, bool dls)
        {
            _dls = dls;
            return null;
        }
    }
}
