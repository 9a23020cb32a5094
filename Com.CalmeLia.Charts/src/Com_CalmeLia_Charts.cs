/*
 * Declares the managed interface for a Java chart view, com.calmelia.charts.PelroriaChart, and for
 * the listener interfaces nested inside that Java class. Every member has a Register attribute
 * with three strings: the Java member name, its JNI type descriptor, and a connector of the form
 * HandlerMethod:InvokerType, Assembly. The connector names the static method that supplies the
 * marshaling delegate for that member. C# code calls the chart interface to reach the Java object.
 * Listener interfaces implemented in C# are passed to the chart's setter methods, and Java calls
 * them back with the chart typed as IPelroriaChart.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.OS;

using System.Runtime.CompilerServices;

namespace Com.CalmeLia.Charts {
	/// <summary>
	/// Binding contract for the Java type com.calmelia.charts.PelroriaChart. The third Register
	/// argument names the invoker class that wraps a Java instance, so renaming that class or its
	/// assembly breaks every lookup that resolves through this attribute.
	/// </summary>
	[Register ("com/calmelia/charts/PelroriaChart", "", "Com.CalmeLia.Charts.IPelroriaChartInvoker")]
	public interface IPelroriaChart : IJavaObject, IDisposable {

		/// <summary>
		/// The Java getter returns a raw java.util.List, as the descriptor ()Ljava/util/List;
		/// shows, and the binding exposes it as IList&lt;Axis&gt;. JNI descriptors carry no generic
		/// element type, so the Axis element type comes only from this managed declaration.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Axis> AllXAxes {
			// The text before the colon, GetGetAllXAxesHandler, is the static method looked up on
			// IPelroriaChartInvoker, and the text after the comma is the assembly name. Both parts
			// must match where the invoker actually lives.
			[Register ("getAllXAxes", "()Ljava/util/List;", "GetGetAllXAxesHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		/// <summary>
		/// Same descriptor as AllXAxes, so the two differ only in the Java method name getAllYAxes
		/// and the handler name.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Axis> AllYAxes {
			[Register ("getAllYAxes", "()Ljava/util/List;", "GetGetAllYAxesHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		/// <summary>
		/// The L...; form of the descriptor marks an object return of the bound Java class
		/// com.calmelia.charts.AnnotationsManager rather than a primitive.
		/// </summary>
		global::Com.CalmeLia.Charts.AnnotationsManager AnnotationsManager {
			[Register ("getAnnotationsManager", "()Lcom/calmelia/charts/AnnotationsManager;", "GetGetAnnotationsManagerHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		/// <summary>
		/// The descriptor ()Landroid/graphics/Rect; ties this property to android.graphics.Rect,
		/// which the platform binding exposes as Android.Graphics.Rect.
		/// </summary>
		global::Android.Graphics.Rect CanvasRect {
			[Register ("getCanvasRect", "()Landroid/graphics/Rect;", "GetGetCanvasRectHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		global::Com.CalmeLia.Charts.Crosshair Crosshair {
			[Register ("getCrosshair", "()Lcom/calmelia/charts/Crosshair;", "GetGetCrosshairHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		/// <summary>
		/// java.lang.String maps to a C# string, which is why the managed type here is string
		/// rather than a bound Java object type.
		/// </summary>
		string Info {
			[Register ("getInfo", "()Ljava/lang/String;", "GetGetInfoHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		global::Com.CalmeLia.Charts.Legend Legend {
			[Register ("getLegend", "()Lcom/calmelia/charts/Legend;", "GetGetLegendHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		int LongTouchTimeout {
			[Register ("getLongTouchTimeout", "()I", "GetGetLongTouchTimeoutHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
			// The setter descriptor (I)V takes one int and returns void. The handler name appends
			// _I, the JNI code of that parameter, to GetSetLongTouchTimeout, which is how each
			// handler name encodes its parameter list.
			[Register ("setLongTouchTimeout", "(I)V", "GetSetLongTouchTimeout_IHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			set;
		}

		global::Android.Graphics.Rect PlotAreaRect {
			[Register ("getPlotAreaRect", "()Landroid/graphics/Rect;", "GetGetPlotAreaRectHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Series> Series {
			[Register ("getSeries", "()Ljava/util/List;", "GetGetSeriesHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
		}

		bool SeriesSelectionSingle {
			// A Java boolean getter named isX still binds to a plain C# property getter; the ()Z
			// descriptor marks the boolean return.
			[Register ("isSeriesSelectionSingle", "()Z", "GetIsSeriesSelectionSingleHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
			// (Z)V takes one boolean, so the handler name gains the suffix _Z taken from the
			// descriptor.
			[Register ("setSeriesSelectionSingle", "(Z)V", "GetSetSeriesSelectionSingle_ZHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			set;
		}

		/// <summary>
		/// getStyle and setStyle form one read-write property because each is registered on one of
		/// this property's two accessors.
		/// </summary>
		global::Com.CalmeLia.Charts.ChartStyle Style {
			[Register ("getStyle", "()Lcom/calmelia/charts/ChartStyle;", "GetGetStyleHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
			// Object parameters are encoded in handler names by turning each slash and the closing
			// semicolon into underscores. For example, Lcom/calmelia/charts/ChartStyle; becomes
			// _Lcom_calmelia_charts_ChartStyle_, and Handler is appended after it.
			[Register ("setStyle", "(Lcom/calmelia/charts/ChartStyle;)V", "GetSetStyle_Lcom_calmelia_charts_ChartStyle_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			set;
		}

		string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
			// Following the same encoding, (Ljava/lang/String;)V yields the suffix
			// _Ljava_lang_String_ in GetSetTitle_Ljava_lang_String_Handler.
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			set;
		}

		/// <summary>
		/// Uses MainTitleStyle, a different type from the ChartStyle used by Style, so values of
		/// the two properties cannot be swapped.
		/// </summary>
		global::Com.CalmeLia.Charts.MainTitleStyle TitleStyle {
			[Register ("getTitleStyle", "()Lcom/calmelia/charts/MainTitleStyle;", "GetGetTitleStyleHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
			[Register ("setTitleStyle", "(Lcom/calmelia/charts/MainTitleStyle;)V", "GetSetTitleStyle_Lcom_calmelia_charts_MainTitleStyle_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			set;
		}

		/// <summary>
		/// Reads and writes a single Axis through getXAxis and setXAxis. These are separate Java
		/// methods from getAllXAxes, which returns a list.
		/// </summary>
		global::Com.CalmeLia.Charts.Axis XAxis {
			[Register ("getXAxis", "()Lcom/calmelia/charts/Axis;", "GetGetXAxisHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
			[Register ("setXAxis", "(Lcom/calmelia/charts/Axis;)V", "GetSetXAxis_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			set;
		}

		global::Com.CalmeLia.Charts.Axis YAxis {
			[Register ("getYAxis", "()Lcom/calmelia/charts/Axis;", "GetGetYAxisHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			get;
			// Mirrors the XAxis setter with the same (Lcom/calmelia/charts/Axis;)V descriptor;
			// only the Java name setYAxis and the handler name differ.
			[Register ("setYAxis", "(Lcom/calmelia/charts/Axis;)V", "GetSetYAxis_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
			set;
		}

		/// <summary>
		/// AddSeries is overloaded. Both Register attributes name the Java method addSeries, but
		/// their descriptors differ, and JNI resolves a method by name plus descriptor, so each
		/// overload reaches its own Java method.
		/// </summary>
		[Register ("addSeries", "(Lcom/calmelia/charts/Series;)V", "GetAddSeries_Lcom_calmelia_charts_Series_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void AddSeries (global::Com.CalmeLia.Charts.Series p0);

		/// <summary>
		/// The handler name encodes all three parameter types (Series, Axis, Axis), which keeps it
		/// distinct from the one-parameter handler. p1 and p2 are passed in the order the
		/// descriptor lists them.
		/// </summary>
		[Register ("addSeries", "(Lcom/calmelia/charts/Series;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)V", "GetAddSeries_Lcom_calmelia_charts_Series_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void AddSeries (global::Com.CalmeLia.Charts.Series p0, global::Com.CalmeLia.Charts.Axis p1, global::Com.CalmeLia.Charts.Axis p2);

		/// <summary>
		/// addXAxis and addYAxis share the descriptor (Lcom/calmelia/charts/Axis;)V, so only the
		/// Java method name tells the two calls apart.
		/// </summary>
		[Register ("addXAxis", "(Lcom/calmelia/charts/Axis;)V", "GetAddXAxis_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void AddXAxis (global::Com.CalmeLia.Charts.Axis p0);

		[Register ("addYAxis", "(Lcom/calmelia/charts/Axis;)V", "GetAddYAxis_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void AddYAxis (global::Com.CalmeLia.Charts.Axis p0);

		/// <summary>
		/// In (IZ)V the first parameter is a Java int and the second a Java boolean, matching p0
		/// and p1 in order. The suffix _IZ joins the two codes with no separator, because primitive
		/// codes need no escaping.
		/// </summary>
		[Register ("applyTheme", "(IZ)V", "GetApplyTheme_IZHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void ApplyTheme (int p0, bool p1);

		/// <summary>
		/// Takes an Axis and returns a Java list bound as IList&lt;Series&gt;. The two methods
		/// below have the opposite shape: they take a Series and return an Axis.
		/// </summary>
		[Register ("getSeriesForAxis", "(Lcom/calmelia/charts/Axis;)Ljava/util/List;", "GetGetSeriesForAxis_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Series> GetSeriesForAxis (global::Com.CalmeLia.Charts.Axis p0);

		[Register ("getXAxisForSeries", "(Lcom/calmelia/charts/Series;)Lcom/calmelia/charts/Axis;", "GetGetXAxisForSeries_Lcom_calmelia_charts_Series_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		global::Com.CalmeLia.Charts.Axis GetXAxisForSeries (global::Com.CalmeLia.Charts.Series p0);

		[Register ("getYAxisForSeries", "(Lcom/calmelia/charts/Series;)Lcom/calmelia/charts/Axis;", "GetGetYAxisForSeries_Lcom_calmelia_charts_Series_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		global::Com.CalmeLia.Charts.Axis GetYAxisForSeries (global::Com.CalmeLia.Charts.Series p0);

		/// <summary>
		/// Both this method and RequestSnapshot have the descriptor ()V, with no arguments and no
		/// result, so their handler names carry no parameter suffix.
		/// </summary>
		[Register ("redrawChart", "()V", "GetRedrawChartHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void RedrawChart ();

		/// <summary>
		/// removeSeries returns a Java boolean (Z), exposed here as a bool result, while
		/// removeXAxis and removeYAxis return void.
		/// </summary>
		[Register ("removeSeries", "(Lcom/calmelia/charts/Series;)Z", "GetRemoveSeries_Lcom_calmelia_charts_Series_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		bool RemoveSeries (global::Com.CalmeLia.Charts.Series p0);

		[Register ("removeXAxis", "(Lcom/calmelia/charts/Axis;)V", "GetRemoveXAxis_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void RemoveXAxis (global::Com.CalmeLia.Charts.Axis p0);

		[Register ("removeYAxis", "(Lcom/calmelia/charts/Axis;)V", "GetRemoveYAxis_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void RemoveYAxis (global::Com.CalmeLia.Charts.Axis p0);

		[Register ("requestSnapshot", "()V", "GetRequestSnapshotHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void RequestSnapshot ();

		/// <summary>
		/// Takes a java.util.List, bound as IList&lt;Series&gt;, followed by a boolean. In the
		/// handler name Ljava/util/List; becomes _Ljava_util_List_ and Z follows directly, giving
		/// GetSetHidden_Ljava_util_List_ZHandler.
		/// </summary>
		[Register ("setHidden", "(Ljava/util/List;Z)V", "GetSetHidden_Ljava_util_List_ZHandler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetHidden (global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Series> p0, bool p1);

		/// <summary>
		/// The descriptor (Ljava/lang/String;)V returns void, so this call gives back no success or
		/// failure value.
		/// </summary>
		[Register ("setLicenseKey", "(Ljava/lang/String;)V", "GetSetLicenseKey_Ljava_lang_String_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetLicenseKey (string p0);

		/// <summary>
		/// Listener parameters are nested Java interfaces, written with $ in the descriptor
		/// (PelroriaChart$OnAxisMotionStateChangeListener). In the handler name the $ becomes an
		/// underscore, just like the slashes.
		/// </summary>
		[Register ("setOnAxisMotionStateChangeListener", "(Lcom/calmelia/charts/PelroriaChart$OnAxisMotionStateChangeListener;)V", "GetSetOnAxisMotionStateChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisMotionStateChangeListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnAxisMotionStateChangeListener (global::Com.CalmeLia.Charts.IPelroriaChartOnAxisMotionStateChangeListener p0);

		[Register ("setOnAxisRangeChangeListener", "(Lcom/calmelia/charts/PelroriaChart$OnAxisRangeChangeListener;)V", "GetSetOnAxisRangeChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisRangeChangeListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnAxisRangeChangeListener (global::Com.CalmeLia.Charts.IPelroriaChartOnAxisRangeChangeListener p0);

		/// <summary>
		/// The managed parameter type joins the outer Java class name with the nested interface
		/// name into one flat name. Every listener type in this file is named this way.
		/// </summary>
		[Register ("setOnCrosshairActivationStateChangedListener", "(Lcom/calmelia/charts/PelroriaChart$OnCrosshairActivationStateChangedListener;)V", "GetSetOnCrosshairActivationStateChangedListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairActivationStateChangedListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnCrosshairActivationStateChangedListener (global::Com.CalmeLia.Charts.IPelroriaChartOnCrosshairActivationStateChangedListener p0);

		/// <summary>
		/// This setter's descriptor and handler name both include the full nested Java interface
		/// name PelroriaChart$OnCrosshairDrawListener, so the Java method is matched to that exact
		/// listener type.
		/// </summary>
		[Register ("setOnCrosshairDrawListener", "(Lcom/calmelia/charts/PelroriaChart$OnCrosshairDrawListener;)V", "GetSetOnCrosshairDrawListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairDrawListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnCrosshairDrawListener (global::Com.CalmeLia.Charts.IPelroriaChartOnCrosshairDrawListener p0);

		[Register ("setOnGestureListener", "(Lcom/calmelia/charts/PelroriaChart$OnGestureListener;)V", "GetSetOnGestureListener_Lcom_calmelia_charts_PelroriaChart_OnGestureListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnGestureListener (global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener p0);

		[Register ("setOnInternalLayoutListener", "(Lcom/calmelia/charts/PelroriaChart$OnInternalLayoutListener;)V", "GetSetOnInternalLayoutListener_Lcom_calmelia_charts_PelroriaChart_OnInternalLayoutListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnInternalLayoutListener (global::Com.CalmeLia.Charts.IPelroriaChartOnInternalLayoutListener p0);

		[Register ("setOnPieDonutSliceLabelDrawListener", "(Lcom/calmelia/charts/PelroriaChart$OnPieDonutSliceLabelDrawListener;)V", "GetSetOnPieDonutSliceLabelDrawListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceLabelDrawListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnPieDonutSliceLabelDrawListener (global::Com.CalmeLia.Charts.IPelroriaChartOnPieDonutSliceLabelDrawListener p0);

		[Register ("setOnPieDonutSliceUpdateListener", "(Lcom/calmelia/charts/PelroriaChart$OnPieDonutSliceUpdateListener;)V", "GetSetOnPieDonutSliceUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceUpdateListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnPieDonutSliceUpdateListener (global::Com.CalmeLia.Charts.IPelroriaChartOnPieDonutSliceUpdateListener p0);

		[Register ("setOnSeriesAnimationListener", "(Lcom/calmelia/charts/PelroriaChart$OnSeriesAnimationListener;)V", "GetSetOnSeriesAnimationListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesAnimationListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnSeriesAnimationListener (global::Com.CalmeLia.Charts.IPelroriaChartOnSeriesAnimationListener p0);

		[Register ("setOnSeriesSelectionListener", "(Lcom/calmelia/charts/PelroriaChart$OnSeriesSelectionListener;)V", "GetSetOnSeriesSelectionListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesSelectionListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnSeriesSelectionListener (global::Com.CalmeLia.Charts.IPelroriaChartOnSeriesSelectionListener p0);

		[Register ("setOnSnapshotDoneListener", "(Lcom/calmelia/charts/PelroriaChart$OnSnapshotDoneListener;)V", "GetSetOnSnapshotDoneListener_Lcom_calmelia_charts_PelroriaChart_OnSnapshotDoneListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnSnapshotDoneListener (global::Com.CalmeLia.Charts.IPelroriaChartOnSnapshotDoneListener p0);

		[Register ("setOnTickMarkDrawListener", "(Lcom/calmelia/charts/PelroriaChart$OnTickMarkDrawListener;)V", "GetSetOnTickMarkDrawListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkDrawListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnTickMarkDrawListener (global::Com.CalmeLia.Charts.IPelroriaChartOnTickMarkDrawListener p0);

		[Register ("setOnTickMarkUpdateListener", "(Lcom/calmelia/charts/PelroriaChart$OnTickMarkUpdateListener;)V", "GetSetOnTickMarkUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkUpdateListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnTickMarkUpdateListener (global::Com.CalmeLia.Charts.IPelroriaChartOnTickMarkUpdateListener p0);

		/// <summary>
		/// The two tracking-info setters differ only in the listener type they accept, one for the
		/// crosshair and one for the tooltip, and each has its own Java method and handler.
		/// </summary>
		[Register ("setOnTrackingInfoChangedForCrosshairListener", "(Lcom/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForCrosshairListener;)V", "GetSetOnTrackingInfoChangedForCrosshairListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForCrosshairListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnTrackingInfoChangedForCrosshairListener (global::Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForCrosshairListener p0);

		[Register ("setOnTrackingInfoChangedForTooltipListener", "(Lcom/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForTooltipListener;)V", "GetSetOnTrackingInfoChangedForTooltipListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForTooltipListener_Handler:Com.CalmeLia.Charts.IPelroriaChartInvoker, Com.CalmeLia.Charts")]
		void SetOnTrackingInfoChangedForTooltipListener (global::Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForTooltipListener p0);

	}

	/// <summary>
	/// Each listener interface names its own invoker type, separate from IPelroriaChartInvoker, and
	/// its method handlers resolve against that listener invoker.
	/// </summary>
	[Register ("com/calmelia/charts/PelroriaChart$OnAxisMotionStateChangeListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnAxisMotionStateChangeListenerInvoker")]
	public interface IPelroriaChartOnAxisMotionStateChangeListener : IJavaObject, IDisposable {

		/// <summary>
		/// The callback receives one bound Axis argument, and the void return in
		/// (Lcom/calmelia/charts/Axis;)V means Java expects no result from the handler.
		/// </summary>
		[Register ("onAxisMotionStateChange", "(Lcom/calmelia/charts/Axis;)V", "GetOnAxisMotionStateChange_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartOnAxisMotionStateChangeListenerInvoker, Com.CalmeLia.Charts")]
		void OnAxisMotionStateChange (global::Com.CalmeLia.Charts.Axis axis);

	}

	[Register ("com/calmelia/charts/PelroriaChart$OnAxisRangeChangeListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnAxisRangeChangeListenerInvoker")]
	public interface IPelroriaChartOnAxisRangeChangeListener : IJavaObject, IDisposable {

		/// <summary>
		/// Has the same shape as the motion-state callback, one Axis argument and a void return.
		/// Only the Java interface and method names differ, so a handler registered for one is
		/// never called for the other.
		/// </summary>
		[Register ("onAxisRangeChange", "(Lcom/calmelia/charts/Axis;)V", "GetOnAxisRangeChange_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartOnAxisRangeChangeListenerInvoker, Com.CalmeLia.Charts")]
		void OnAxisRangeChange (global::Com.CalmeLia.Charts.Axis axis);

	}

	/// <summary>
	/// The callback descriptor (Lcom/calmelia/charts/PelroriaChart;)V carries only the chart, with
	/// no separate state value.
	/// </summary>
	[Register ("com/calmelia/charts/PelroriaChart$OnCrosshairActivationStateChangedListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnCrosshairActivationStateChangedListenerInvoker")]
	public interface IPelroriaChartOnCrosshairActivationStateChangedListener : IJavaObject, IDisposable {

		/// <summary>
		/// The callback receives the chart as the interface type, so it is handed over as an
		/// IPelroriaChart.
		/// </summary>
		[Register ("onCrosshairActivationStateChanged", "(Lcom/calmelia/charts/PelroriaChart;)V", "GetOnCrosshairActivationStateChanged_Lcom_calmelia_charts_PelroriaChart_Handler:Com.CalmeLia.Charts.IPelroriaChartOnCrosshairActivationStateChangedListenerInvoker, Com.CalmeLia.Charts")]
		void OnCrosshairActivationStateChanged (global::Com.CalmeLia.Charts.IPelroriaChart chart);

	}

	[Register ("com/calmelia/charts/PelroriaChart$OnCrosshairDrawListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnCrosshairDrawListenerInvoker")]
	public interface IPelroriaChartOnCrosshairDrawListener : IJavaObject, IDisposable {

		/// <summary>
		/// The seven parameters follow the descriptor order: chart, canvas, rect, three Java floats
		/// bound to pixelXValue, pixelYValue and targetCircleRadius, then paint. Because the three
		/// floats share one type, reordering the C# parameters without changing the descriptor
		/// would silently misassign them.
		/// </summary>
		[Register ("onDrawCrosshair", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/Canvas;Landroid/graphics/Rect;FFFLandroid/graphics/Paint;)V", "GetOnDrawCrosshair_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_Canvas_Landroid_graphics_Rect_FFFLandroid_graphics_Paint_Handler:Com.CalmeLia.Charts.IPelroriaChartOnCrosshairDrawListenerInvoker, Com.CalmeLia.Charts")]
		void OnDrawCrosshair (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.Canvas canvas, global::Android.Graphics.Rect plotAreaRect, float pixelXValue, float pixelYValue, float targetCircleRadius, global::Android.Graphics.Paint paint);

	}

	/// <summary>
	/// One Java interface holds twelve gesture callbacks, so a C# class implementing it must
	/// provide every method, even ones it ignores.
	/// </summary>
	[Register ("com/calmelia/charts/PelroriaChart$OnGestureListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker")]
	public interface IPelroriaChartOnGestureListener : IJavaObject, IDisposable {

		/// <summary>
		/// Every gesture callback starts with the chart as IPelroriaChart, followed by one or more
		/// android.graphics.PointF values bound as Android.Graphics.PointF.
		/// </summary>
		[Register ("onDoubleTapDown", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V", "GetOnDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnDoubleTapDown (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position);

		[Register ("onDoubleTapUp", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V", "GetOnDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnDoubleTapUp (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position);

		[Register ("onLongTouchDown", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V", "GetOnLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnLongTouchDown (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position);

		[Register ("onLongTouchUp", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V", "GetOnLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnLongTouchUp (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position);

		/// <summary>
		/// scaleFactor is a PointF, so it carries separate X and Y components rather than a single
		/// number.
		/// </summary>
		[Register ("onPinch", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;)V", "GetOnPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnPinch (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF startFocus, global::Android.Graphics.PointF endFocus, global::Android.Graphics.PointF scaleFactor);

		/// <summary>
		/// onPinchEnd puts a boolean flinging between the two points
		/// (...PointF;ZLandroid/graphics/PointF;). The handler name therefore places Z directly
		/// before the second L, as in _PointF_ZLandroid_graphics_PointF_Handler.
		/// </summary>
		[Register ("onPinchEnd", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;ZLandroid/graphics/PointF;)V", "GetOnPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnPinchEnd (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF focus, bool flinging, global::Android.Graphics.PointF scaleFactor);

		/// <summary>
		/// position and position2 are passed in descriptor order. Both are PointF, so swapping them
		/// in C# would not be caught by the type checker.
		/// </summary>
		[Register ("onSecondTouchDown", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;Landroid/graphics/PointF;)V", "GetOnSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnSecondTouchDown (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position, global::Android.Graphics.PointF position2);

		[Register ("onSecondTouchUp", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;Landroid/graphics/PointF;)V", "GetOnSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnSecondTouchUp (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position, global::Android.Graphics.PointF position2);

		/// <summary>
		/// Single-touch callbacks carry one point, while the second-touch callbacks above carry
		/// two.
		/// </summary>
		[Register ("onSingleTouchDown", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V", "GetOnSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnSingleTouchDown (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position);

		[Register ("onSingleTouchUp", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V", "GetOnSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnSingleTouchUp (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position);

		/// <summary>
		/// onSwipe passes a start and an end position. onSwipeEnd below passes one position, a
		/// flinging flag and a velocity point instead.
		/// </summary>
		[Register ("onSwipe", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;Landroid/graphics/PointF;)V", "GetOnSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnSwipe (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF startPosition, global::Android.Graphics.PointF endPosition);

		/// <summary>
		/// The descriptor matches onPinchEnd apart from the method name: PointF, boolean, PointF.
		/// The C# parameter names differ, but JNI matches only order and type.
		/// </summary>
		[Register ("onSwipeEnd", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;ZLandroid/graphics/PointF;)V", "GetOnSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_Handler:Com.CalmeLia.Charts.IPelroriaChartOnGestureListenerInvoker, Com.CalmeLia.Charts")]
		void OnSwipeEnd (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position, bool flinging, global::Android.Graphics.PointF velocity);

	}
}
