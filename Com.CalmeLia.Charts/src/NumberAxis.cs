/*
 * Gives the Java-backed axis a typed .NET surface for numeric data. Range properties are cast to
 * NumberRange, double arguments are wrapped as Java objects before going to the base members, and
 * Java numbers coming back become double?, with null kept as null. Every member forwards to its
 * base counterpart and holds no state of its own.
 */
using Android.Runtime;
using Java.Text;
using Java.Lang;
using System.Collections.Generic;

using Double = Java.Lang.Double;

namespace Com.CalmeLia.Charts
{
    public partial class NumberAxis
    {
        /// <summary>
        /// This and the three range properties below cast the base value to NumberRange, so a base
        /// range of another type throws InvalidCastException, while a null base value comes back as
        /// null.
        /// </summary>
        public NumberRange CurrentDisplayedRange
        {
            get { return (NumberRange)base.CurrentDisplayedRange; }
        }

        public NumberRange DataRange
        {
            get { return (NumberRange)base.DataRange; }
        }

        public NumberRange VisibleRange
        {
            get { return (NumberRange)base.VisibleRange; }
        }

        public NumberRange DefaultRange
        {
            get
            {
                return (NumberRange)base.DefaultRange;
            }
            set
            {
                // The range is stored as given, with no check of its bounds.
                base.DefaultRange = value;
            }
        }

        public bool RequestCurrentDisplayedRange(double minimum, double maximum)
        {
            // Each bound is wrapped as a Java object before the call, and the bool is whatever the
            // base request returns.
            return base.RequestCurrentDisplayedRange((Java.Lang.Object)minimum, (Java.Lang.Object)maximum);
        }

        public bool RequestCurrentDisplayedRange(double minimum, double maximum, bool animation, bool bounceAtLimits)
        {
            return base.RequestCurrentDisplayedRange((Java.Lang.Object)minimum, (Java.Lang.Object)maximum, animation, bounceAtLimits);
        }

        public double? MajorTickFrequency
        {
            get
            {
                // Reading through Number.DoubleValue accepts any Java numeric type the base holds,
                // so an integer frequency of 5 reads back as 5.0, and no frequency gives null.
                return base.MajorTickFrequency == null ? (double?)null : ((Number)base.MajorTickFrequency).DoubleValue();
            }

            set
            {
                // Null clears the base frequency; any other value is unwrapped and stored as a
                // Java object, so 2.5 goes in as a boxed 2.5.
                base.MajorTickFrequency = value == null ? null : (Java.Lang.Object)(double)value;
            }
        }

        public double? MinorTickFrequency
        {
            get
            {
                return base.MinorTickFrequency == null ? (double?)null : ((Number)base.MinorTickFrequency).DoubleValue();
            }

            set
            {
                base.MinorTickFrequency = value == null ? null : (Java.Lang.Object)(double)value;
            }
        }

        public double? CurrentMajorTickFrequency
        {
            get
            {
                return base.CurrentMajorTickFrequency == null ? (double?)null : ((Number)base.CurrentMajorTickFrequency).DoubleValue();
            }
        }

        public double? CurrentMinorTickFrequency
        {
            get
            {
                return base.CurrentMinorTickFrequency == null ? (double?)null : ((Number)base.CurrentMinorTickFrequency).DoubleValue();
            }
        }

        public float GetPixelValueForUserValue(double userValue)
        {
            return base.GetPixelValueForUserValue(userValue);
        }

        public double? GetUserValueForPixelValue(float pixelValue)
        {
            Java.Lang.Object _result = base.GetUserValueForPixelValue(pixelValue);
            // A null result from the base becomes null rather than 0.
            return _result == null ? (double?)null : ((Number)_result).DoubleValue();
        }

        public void SpecifyBarColumnSpacing(double? frequency)
        {
            // Null is forwarded as a Java null instead of a number.
            base.SpecifyBarColumnSpacing(frequency == null ? null : (Java.Lang.Object)(double)frequency);
        }

        public double? RangePaddingHigh
        {
            get
            {
                return base.RangePaddingHigh == null ? (double?)null : ((Number)base.RangePaddingHigh).DoubleValue();
            }
            set
            {
                base.RangePaddingHigh = value == null ? null : (Java.Lang.Object)(double)value;
            }
        }

        public double? RangePaddingLow
        {
            get
            {
                return base.RangePaddingLow == null ? (double?)null : ((Number)base.RangePaddingLow).DoubleValue();
            }
            set
            {
                base.RangePaddingLow = value == null ? null : (Java.Lang.Object)(double)value;
            }
        }

        public void SetMajorTickMarkValues(IList<double> values)
        {
            // The cast needs a list that also implements the non-generic IList, as List<double>
            // and double[] do; any other IList<double> throws InvalidCastException here.
            base.SetMajorTickMarkValues((System.Collections.IList)values);
        }
    }
}
