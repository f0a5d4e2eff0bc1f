/*
 * Computes a day's prayer times for a location from day-of-year approximations of the sun's
 * declination and the equation of time. It fills the five hour values that the base class turns
 * into times, then calls setPrayerTimes. When dls is set, it moves every hour forward by one.
 */
using System;

namespace iPrayer
{
    class CommonCalculation : Calculation
    {
        double _z;
        double _vd;
        double _u;
        double _w;
        double _vn;
        public override double Z { get { return _z; } }
        public override double VD { get { return _vd; } }
        public override double U { get { return _u; } }
        public override double W { get { return _w; } }
        public override double VN { get { return _vn; } }

        public override MyTime[] performCalculation(double longitude, double latitude, double timeZone, double height, double gd, double gn, MyDate day, bool dls)
        {
            double solarDeclinationDeg;

            int j; //number of the day
            double shadMod;
            double diff;
            double e; // equation of time
            double teta; //temporary value

            shadMod = 1;
            j = day.getYearDay();


            // The day of the year expressed as an angle in radians around a 365-day year.
            teta = (2 * Math.PI * j) / 365; //angle value temporary


            solarDeclinationDeg = (0.006918 - (0.399912 * Math.Cos(teta)) + (0.070257 * Math.Sin(teta)) - (0.006758 * Math.Cos(2 * teta)) + (0.000907 * Math.Sin(2 * teta)) - (0.002697 * Math.Cos(3 * teta)) + (0.00148 * Math.Sin(3 * teta))) * (180 / Math.PI);

            // Equation of time in minutes: the series gives radians, and 229.18 is minutes per
            // radian (1440 / 2π).
            e = (0.000075 + 0.001868 * Math.Cos(teta) - 0.032077 * Math.Sin(teta) - 0.014615 * Math.Cos(2 * teta) - 0.040849 * Math.Sin(2 * teta)) * 229.18;      //equation of time 

            diff = timeZone * 15;

            // Solar noon in local clock hours: 12, plus one hour per 15 degrees the zone meridian
            // lies east of the longitude, minus the equation of time. For timeZone 3 and longitude
            // 45 the middle term is 0, so e = 6 minutes gives Z = 11.9, or 11:54.
            _z = 12 + ((diff - longitude) / 15) - (e / 60);                                                            //calculating the complete time of zuhur

            // Hour angle, in hours, at which the sun's altitude is -0.833 degrees, lowered by
            // 0.0347 times the square root of the height. Height 100 gives -1.18 degrees, and
            // height 0 still gives -0.833. Math.Acos returns NaN when its argument leaves [-1, 1],
            // as when the sun never reaches that altitude that day.
            _u = ((180 / Math.PI) * Math.Acos((Math.Sin((-0.833 - 0.0347 * sign(height) * Math.Sqrt(height * sign(height))) * Math.PI / 180) - (Math.Sin(solarDeclinationDeg * Math.PI / 180) * Math.Sin(latitude * Math.PI / 180))) / (Math.Cos(solarDeclinationDeg * Math.PI / 180) * Math.Cos(latitude * Math.PI / 180)))) / 15;      //Magrib and sunrise

            // Same hour-angle formula with the sun gd degrees below the horizon; the Isha value
            // uses gn in the same way.
            _vd = ((180 / Math.PI) * Math.Acos(((-1) * Math.Sin((gd) * Math.PI / 180) - (Math.Sin(solarDeclinationDeg * Math.PI / 180) * Math.Sin(latitude * Math.PI / 180))) / (Math.Cos(solarDeclinationDeg * Math.PI / 180) * Math.Cos(latitude * Math.PI / 180)))) / 15;      //Vd

            _vn = ((180 / Math.PI) * Math.Acos(((-1) * Math.Sin((gn) * Math.PI / 180) - (Math.Sin(solarDeclinationDeg * Math.PI / 180) * Math.Sin(latitude * Math.PI / 180))) / (Math.Cos(solarDeclinationDeg * Math.PI / 180) * Math.Cos(latitude * Math.PI / 180)))) / 15;      //Isha

            // The Asr altitude is the angle whose cotangent is shadMod plus the tangent of the
            // noon zenith distance, |latitude - declination|.
            _w = ((180 / Math.PI) * Math.Acos(
                (Math.Sin(Math.Atan(1 / (shadMod + Math.Tan((Math.Abs(latitude - solarDeclinationDeg) * Math.PI / 180))))) - (Math.Sin(solarDeclinationDeg * Math.PI / 180) * Math.Sin(latitude * Math.PI / 180))) / (Math.Cos(solarDeclinationDeg * Math.PI / 180) * Math.Cos(latitude * Math.PI / 180)))) / 15;      //Asr

            setPrayerTimes();


            if (dls)
            {
                for (int i = 0; i < _prayerTimes.Length; i++)
                {
                    _prayerTimes[i].Hour = _prayerTimes[i].Hour + 1;
                }
            }



            // This is the instance's own array, so a later call on the same object replaces the
            // times an earlier caller holds.
            return (_prayerTimes);

        }
    }
}
