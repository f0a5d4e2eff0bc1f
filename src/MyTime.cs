/*
 * Stores a time of day as hour, minute and second and formats it as 12-hour text with an A or P
 * marker. The base calculation builds its prayer times from fractional hours through the double
 * constructor.
 */
namespace iPrayer
{
    class MyTime
    {
        int _hour;
        int _minute;
        int _second;
        public int Hour
        {
            get { return _hour; }
            set { _hour = value; }
        }



        public int Minute
        {
            get { return _minute; }
            set { _minute = value; }
        }



        public int Second
        {
            get { return _second; }
            set { _second = value; }
        }

        public MyTime()
        { }
        /// <summary>
        /// For example, 13.5 becomes 48600 seconds, which is 13:30:00; any fraction of a second is
        /// dropped.
        /// </summary>
        public MyTime(double hour)
        {
            // Truncated once, in whole seconds, so that 12.1 is not cut down to 12:05:59.
            int seconds = (int)(hour * 3600);
            _hour = seconds / 3600;
            _minute = seconds / 60 % 60;
            _second = seconds % 60;
        }

        public MyTime(int second, int minute, int hour)
        {
            _second = second;
            _minute = minute;
            _hour = hour;
        }

        string addZero(int input)
        {
            if (input < 10)
            {
                return "0" + input.ToString().Trim();
            }
            return input.ToString().Trim();
        }

        /// <summary>
        /// Hour 0 shows as 12 A, hour 12 as 12 P, and 13 to 23 as 1 to 11 P. Seconds are not shown
        /// and only the minutes are zero-padded, so 9:05 in the morning prints as "9:05 A".
        /// </summary>
        public override string ToString()
        {
            string retVal = string.Empty;
            bool flag = true;

            if (_hour > 12)
                retVal = (_hour - 12).ToString();
            else if (_hour == 0)
            {
                retVal = "12";
                flag = false;
            }
            else if (_hour == 12)
                retVal = _hour.ToString();
            else
            {
                retVal = _hour.ToString();
                flag = false;
            }
            retVal = retVal + ":" + addZero(_minute) + " " + (flag ? "P" : "A");

            return retVal;
        }

        /// <summary>
        /// Lower-case alias that the Calculation string properties call.
        /// </summary>
        public string toString()
        {
            return ToString();
        }
    }

}
