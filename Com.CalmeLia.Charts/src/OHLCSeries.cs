/*
 * Hides the base Style and SelectedStyle with OHLCSeriesStyle versions; setters forward unchanged
 * and getters cast, so a base style of another type throws InvalidCastException on read.
 */
using Android.Runtime;
using Com.CalmeLia.Charts;

namespace Com.CalmeLia.Charts
{
	/// <summary>
	/// Part of the Xamarin bindings.
	/// </summary>
    public partial class OHLCSeries
    {
		public new OHLCSeriesStyle Style {
			get {
				return (OHLCSeriesStyle)base.Style;
			}
			set {
				base.Style = value;
			}
		}

        public new OHLCSeriesStyle SelectedStyle {
            get {
                return (OHLCSeriesStyle)base.SelectedStyle;
            }

            set {
                base.SelectedStyle = value;
            }
        }
    }
}
