/*
 * Wraps the style's separate label-visibility getter and setter methods in one read-write
 * property.
 */
using Com.CalmeLia.Charts;
using Android.Runtime;
namespace Com.CalmeLia.Charts
{
	public abstract partial class PieDonutSeriesStyle
	{
		public bool LabelsShown { get { return this.AreLabelsShown (); } set { this.SetLabelsShown (value); } }
	}
}
