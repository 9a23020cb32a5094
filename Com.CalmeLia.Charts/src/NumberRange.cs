/*
 * Builds a NumberRange from plain doubles by wrapping both bounds as Java Double objects, and
 * reads the bounds back as double.
 */
using Android.Runtime;

using Double = Java.Lang.Double;

namespace Com.CalmeLia.Charts
{
    public partial class NumberRange
    {
        public NumberRange(double minimum, double maximum) : this(new Double(minimum), new Double(maximum)) {}

        public double Minimum
        {
            get { return (double)MinimumInternal(); }
        }

        public double Maximum
        {
            get { return (double)MaximumInternal();}
        }
    }
}
