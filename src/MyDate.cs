using System;

namespace iPrayer
{
    /// <summary>
    /// The day the prayer times are worked out for.
    /// </summary>
    class MyDate
    {
        DateTime _date;

        public MyDate(DateTime date)
        {
            _date = date;
        }

        /// <summary>
        /// Day of the year, 1 January being 1; leap years count 29 February.
        /// </summary>
        public int getYearDay()
        {
            return _date.DayOfYear;
        }
    }
}
