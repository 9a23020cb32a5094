/*
 * Registers one Java package prefix with the interop type manager and supplies a converter that
 * turns a Java class name inside that package into a .NET Type. RegisterPackages must run before
 * the type manager can resolve these classes. After that, each lookup goes through
 * lookup_com_calmelia_charts_package, which builds the name table on its first call and passes it
 * to Lookup. Lookup first maps the Java name to a managed type name through the type manager, then
 * maps that name to a Type, and returns null when either step finds no match.
 */
using System;

namespace Java.Interop {
	/// <summary>
	/// Tells the Java interop type manager which .NET wrapper types stand for the Java classes
	/// under com/calmelia/charts.
	/// </summary>
	class __TypeRegistrations {

		/// <summary>
		/// Each package prefix is paired with the converter at the same index, so the two arrays
		/// must stay the same length and in the same order; here there is one prefix and one
		/// converter.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The converter is passed as a method group, so no table is built at registration; the
			// mapping array stays null until the first class in the package is looked up.
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[]{"com/calmelia/charts"},
					new Converter<string, Type>[]{lookup_com_calmelia_charts_package});
		}

		/// <summary>
		/// Resolves a Java class name to a managed Type in two steps, using the mappings table
		/// passed in, whose entries are "javaName:managedName" strings.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// The Java name before the colon selects the managed name after it, so
			// "com/calmelia/charts/Axis" corresponds to "Com.CalmeLia.Charts.Axis" in the table
			// below; a name with no entry gives null.
			string t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			// Returning here for an unmapped class means Type.GetType is never called with null,
			// which would throw ArgumentNullException instead of reporting a miss.
			if (t == null)
				return null;
			// The name carries no assembly, so Type.GetType searches only the calling assembly and
			// the core library. This overload returns null rather than throwing when no type of
			// that name is found there.
			return Type.GetType (t);
		}

		/// <summary>
		/// Cache of this package's mapping strings. It is null until the first lookup fills it and
		/// is then reused for every later lookup.
		/// </summary>
		static string[] package_com_calmelia_charts_mappings;

		/// <summary>
		/// Converter registered for the package. It receives a Java class name in slash form,
		/// matching the left-hand sides of the table, and returns the matching Type or null.
		/// </summary>
		static Type lookup_com_calmelia_charts_package (string klass)
		{
			// The array is built lazily, so these strings are only allocated once a class from
			// this package is first resolved; later calls skip this block.
			if (package_com_calmelia_charts_mappings == null) {
				// Each entry maps a Java name, where '$' marks a nested class such as
				// Axis$Position, to a managed name in which '/' marks the same nesting. Entries
				// are listed in case-insensitive alphabetical order by Java name, so
				// AnnotationsManager comes before AnnotationStyle; a new class needs its own entry
				// here or its lookup returns null.
				package_com_calmelia_charts_mappings = new string[] {
					"com/calmelia/charts/Animation:Com.CalmeLia.Charts.Animation",
					"com/calmelia/charts/AnimationCurve:Com.CalmeLia.Charts.AnimationCurve",
					"com/calmelia/charts/Annotation:Com.CalmeLia.Charts.Annotation",
					"com/calmelia/charts/Annotation$Position:Com.CalmeLia.Charts.Annotation/Position",
					"com/calmelia/charts/AnnotationsManager:Com.CalmeLia.Charts.AnnotationsManager",
					"com/calmelia/charts/AnnotationStyle:Com.CalmeLia.Charts.AnnotationStyle",
					"com/calmelia/charts/Axis:Com.CalmeLia.Charts.Axis",
					"com/calmelia/charts/Axis$DoubleTapBehavior:Com.CalmeLia.Charts.Axis/DoubleTapBehavior",
					"com/calmelia/charts/Axis$MotionState:Com.CalmeLia.Charts.Axis/MotionState",
					"com/calmelia/charts/Axis$Orientation:Com.CalmeLia.Charts.Axis/Orientation",
					"com/calmelia/charts/Axis$Position:Com.CalmeLia.Charts.Axis/Position",
					"com/calmelia/charts/AxisStyle:Com.CalmeLia.Charts.AxisStyle",
					"com/calmelia/charts/AxisTitleStyle:Com.CalmeLia.Charts.AxisTitleStyle",
					"com/calmelia/charts/BandSeries:Com.CalmeLia.Charts.BandSeries",
					"com/calmelia/charts/BandSeriesStyle:Com.CalmeLia.Charts.BandSeriesStyle",
					"com/calmelia/charts/BarColumnSeries:Com.CalmeLia.Charts.BarColumnSeries",
					"com/calmelia/charts/BarColumnSeriesStyle:Com.CalmeLia.Charts.BarColumnSeriesStyle",
					"com/calmelia/charts/BarSeries:Com.CalmeLia.Charts.BarSeries",
					"com/calmelia/charts/BarSeriesStyle:Com.CalmeLia.Charts.BarSeriesStyle",
					"com/calmelia/charts/BounceAnimationCurve:Com.CalmeLia.Charts.BounceAnimationCurve",
					"com/calmelia/charts/BounceDelayAnimationCurve:Com.CalmeLia.Charts.BounceDelayAnimationCurve",
					"com/calmelia/charts/BuildConfig:Com.CalmeLia.Charts.BuildConfig",
					"com/calmelia/charts/CandlestickSeries:Com.CalmeLia.Charts.CandlestickSeries",
					"com/calmelia/charts/CandlestickSeriesStyle:Com.CalmeLia.Charts.CandlestickSeriesStyle",
					"com/calmelia/charts/CartesianSeries:Com.CalmeLia.Charts.CartesianSeries",
					"com/calmelia/charts/CategoryAxis:Com.CalmeLia.Charts.CategoryAxis",
					"com/calmelia/charts/ChartFragment:Com.CalmeLia.Charts.ChartFragment",
					"com/calmelia/charts/ChartStyle:Com.CalmeLia.Charts.ChartStyle",
					"com/calmelia/charts/ChartUtils:Com.CalmeLia.Charts.ChartUtils",
					"com/calmelia/charts/ChartView:Com.CalmeLia.Charts.ChartView",
					"com/calmelia/charts/ColumnSeries:Com.CalmeLia.Charts.ColumnSeries",
					"com/calmelia/charts/ColumnSeriesStyle:Com.CalmeLia.Charts.ColumnSeriesStyle",
					"com/calmelia/charts/Crosshair:Com.CalmeLia.Charts.Crosshair",
					"com/calmelia/charts/Crosshair$DrawLinesBehavior:Com.CalmeLia.Charts.Crosshair/DrawLinesBehavior",
					"com/calmelia/charts/Crosshair$Mode:Com.CalmeLia.Charts.Crosshair/Mode",
					"com/calmelia/charts/Crosshair$OutOfRangeBehavior:Com.CalmeLia.Charts.Crosshair/OutOfRangeBehavior",
					"com/calmelia/charts/CrosshairStyle:Com.CalmeLia.Charts.CrosshairStyle",
					"com/calmelia/charts/DataAdapter:Com.CalmeLia.Charts.DataAdapter",
					"com/calmelia/charts/DataPoint:Com.CalmeLia.Charts.DataPoint",
					"com/calmelia/charts/DateFrequency:Com.CalmeLia.Charts.DateFrequency",
					"com/calmelia/charts/DateFrequency$Denomination:Com.CalmeLia.Charts.DateFrequency/Denomination",
					"com/calmelia/charts/DateRange:Com.CalmeLia.Charts.DateRange",
					"com/calmelia/charts/DateTimeAxis:Com.CalmeLia.Charts.DateTimeAxis",
					"com/calmelia/charts/DefaultTooltipView:Com.CalmeLia.Charts.DefaultTooltipView",
					"com/calmelia/charts/DelayBounceAnimationCurve:Com.CalmeLia.Charts.DelayBounceAnimationCurve",
					"com/calmelia/charts/DelayBounceWithMinimumAnimationCurve:Com.CalmeLia.Charts.DelayBounceWithMinimumAnimationCurve",
					"com/calmelia/charts/DonutSeries:Com.CalmeLia.Charts.DonutSeries",
					"com/calmelia/charts/DonutSeriesStyle:Com.CalmeLia.Charts.DonutSeriesStyle",
					"com/calmelia/charts/EaseInAnimationCurve:Com.CalmeLia.Charts.EaseInAnimationCurve",
					"com/calmelia/charts/EaseInOutAnimationCurve:Com.CalmeLia.Charts.EaseInOutAnimationCurve",
					"com/calmelia/charts/EaseOutAnimationCurve:Com.CalmeLia.Charts.EaseOutAnimationCurve",
					"com/calmelia/charts/FlatAnimationCurve:Com.CalmeLia.Charts.FlatAnimationCurve",
					"com/calmelia/charts/GridlineStyle:Com.CalmeLia.Charts.GridlineStyle",
					"com/calmelia/charts/GridStripeStyle:Com.CalmeLia.Charts.GridStripeStyle",
					"com/calmelia/charts/InternalDataPoint:Com.CalmeLia.Charts.InternalDataPoint",
					"com/calmelia/charts/InvalidLicenseException:Com.CalmeLia.Charts.InvalidLicenseException",
					"com/calmelia/charts/Legend:Com.CalmeLia.Charts.Legend",
					"com/calmelia/charts/Legend$Placement:Com.CalmeLia.Charts.Legend/Placement",
					"com/calmelia/charts/Legend$Position:Com.CalmeLia.Charts.Legend/Position",
					"com/calmelia/charts/Legend$SymbolAlignment:Com.CalmeLia.Charts.Legend/SymbolAlignment",
					"com/calmelia/charts/LegendStyle:Com.CalmeLia.Charts.LegendStyle",
					"com/calmelia/charts/LinearAnimationCurve:Com.CalmeLia.Charts.LinearAnimationCurve",
					"com/calmelia/charts/LineSeries:Com.CalmeLia.Charts.LineSeries",
					"com/calmelia/charts/LineSeriesStyle:Com.CalmeLia.Charts.LineSeriesStyle",
					"com/calmelia/charts/MainTitleStyle:Com.CalmeLia.Charts.MainTitleStyle",
					"com/calmelia/charts/MultiValueDataPoint:Com.CalmeLia.Charts.MultiValueDataPoint",
					"com/calmelia/charts/NumberAxis:Com.CalmeLia.Charts.NumberAxis",
					"com/calmelia/charts/NumberRange:Com.CalmeLia.Charts.NumberRange",
					"com/calmelia/charts/OHLCSeries:Com.CalmeLia.Charts.OHLCSeries",
					"com/calmelia/charts/OHLCSeriesStyle:Com.CalmeLia.Charts.OHLCSeriesStyle",
					"com/calmelia/charts/PieDonutSeries:Com.CalmeLia.Charts.PieDonutSeries",
					"com/calmelia/charts/PieDonutSeries$DrawDirection:Com.CalmeLia.Charts.PieDonutSeries/DrawDirection",
					"com/calmelia/charts/PieDonutSeries$RadialEffect:Com.CalmeLia.Charts.PieDonutSeries/RadialEffect",
					"com/calmelia/charts/PieDonutSeriesStyle:Com.CalmeLia.Charts.PieDonutSeriesStyle",
					"com/calmelia/charts/PieDonutSlice:Com.CalmeLia.Charts.PieDonutSlice",
					"com/calmelia/charts/PieSeries:Com.CalmeLia.Charts.PieSeries",
					"com/calmelia/charts/PieSeriesStyle:Com.CalmeLia.Charts.PieSeriesStyle",
					"com/calmelia/charts/PointStyle:Com.CalmeLia.Charts.PointStyle",
					"com/calmelia/charts/Range:Com.CalmeLia.Charts.Range",
					"com/calmelia/charts/RepeatedTimePeriod:Com.CalmeLia.Charts.RepeatedTimePeriod",
					"com/calmelia/charts/Series:Com.CalmeLia.Charts.Series",
					"com/calmelia/charts/Series$GestureSelectionMode:Com.CalmeLia.Charts.Series/GestureSelectionMode",
					"com/calmelia/charts/Series$Orientation:Com.CalmeLia.Charts.Series/Orientation",
					"com/calmelia/charts/Series$SelectionMode:Com.CalmeLia.Charts.Series/SelectionMode",
					"com/calmelia/charts/SeriesAnimation:Com.CalmeLia.Charts.SeriesAnimation",
					"com/calmelia/charts/SeriesStyle:Com.CalmeLia.Charts.SeriesStyle",
					"com/calmelia/charts/SeriesStyle$FillStyle:Com.CalmeLia.Charts.SeriesStyle/FillStyle",
					"com/calmelia/charts/SimpleDataAdapter:Com.CalmeLia.Charts.SimpleDataAdapter",
					"com/calmelia/charts/SupportChartFragment:Com.CalmeLia.Charts.SupportChartFragment",
					"com/calmelia/charts/TickMark:Com.CalmeLia.Charts.TickMark",
					"com/calmelia/charts/TickMark$ClippingMode:Com.CalmeLia.Charts.TickMark/ClippingMode",
					"com/calmelia/charts/TickMark$Orientation:Com.CalmeLia.Charts.TickMark/Orientation",
					"com/calmelia/charts/TickStyle:Com.CalmeLia.Charts.TickStyle",
					"com/calmelia/charts/Title:Com.CalmeLia.Charts.Title",
					"com/calmelia/charts/Title$CentersOn:Com.CalmeLia.Charts.Title/CentersOn",
					"com/calmelia/charts/Title$Orientation:Com.CalmeLia.Charts.Title/Orientation",
					"com/calmelia/charts/Title$Position:Com.CalmeLia.Charts.Title/Position",
					"com/calmelia/charts/TitleStyle:Com.CalmeLia.Charts.TitleStyle",
					"com/calmelia/charts/Tooltip:Com.CalmeLia.Charts.Tooltip",
				};
			}
			// Every call, including the first, goes through Lookup with the same cached array, so
			// a change to the table affects all later resolutions in this package.
			return Lookup (package_com_calmelia_charts_mappings, klass);
		}
	}
}
