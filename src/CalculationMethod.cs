/*
 * Holds a pair of sun-depression angles in degrees, one for Fajr and one for Isha. It offers five
 * preset pairs and picks one of them from the CalcMethod setting.
 */
namespace iPrayer
{
    class CalculationMethod
    {
        private string _name;
        private double _angleFajr;
        private double _angleIsha;
        public double AngleFajr
        {
            get { return _angleFajr; }
            set { _angleFajr = value; }
        }

        public double AngleIsha
        {
            get { return _angleIsha; }
            set { _angleIsha = value; }
        }

        public CalculationMethod(double angleFajr, double angleIsha)
        {

            _angleFajr = angleFajr;
            _angleIsha = angleIsha;

        }

        /// <summary>
        /// Shared static instances with public setters, so changing an angle on one changes it for
        /// every caller that selects that preset.
        /// </summary>
        static public CalculationMethod ISNA_CM = new CalculationMethod(15, 15);
        static public CalculationMethod UIK_CM = new CalculationMethod(18, 18);
        static public CalculationMethod MWL_CM = new CalculationMethod(18, 17);
        static public CalculationMethod UMLQ_CM = new CalculationMethod(19, 19);
        static public CalculationMethod EGA_CM = new CalculationMethod(19.5, 17.5);
        public static CalculationMethod SelectedCalculationMethod
        {
            get
            {
                // Reads AppSettings.CalcMethod, which stays null until an AppSettings instance has
                // been constructed; calling this earlier throws a NullReferenceException. Matching
                // ignores case, and an empty or unrecognised value gets the same 19/19 pair as
                // "uaiq".
                switch (AppSettings.CalcMethod.ToLower())
                {
                    case "isna":
                        return ISNA_CM;

                    case "mwl":
                        return MWL_CM;

                    case "ega":
                        return EGA_CM;

                    case "iuk":
                        return UIK_CM;

                    case "uaiq":
                        return UMLQ_CM;
                    default:
                        return UMLQ_CM;
                }


            }
        }

    }

}
