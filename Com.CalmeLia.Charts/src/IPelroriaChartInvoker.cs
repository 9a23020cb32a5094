/*
 * Lets managed code call a Java PelroriaChart object through the IPelroriaChart interface. The
 * constructor first checks that the handle is a PelroriaChart. It then keeps a global reference to
 * the object's runtime class in class_ref, which every member uses to look up its Java method ID
 * on first call. The IDs live in static fields shared by all instances, and the calls go to the
 * wrapped Handle. Dispose releases the class reference before disposing the base object.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	/// <summary>
	/// Wraps a Java PelroriaChart (such as the one ChartView.PelroriaChart returns) as the managed
	/// IPelroriaChart; every member calls the Java method its interface registers.
	/// </summary>
	[global::Android.Runtime.Register ("com/calmelia/charts/PelroriaChart", DoNotGenerateAcw=true)]
	internal partial class IPelroriaChartInvoker : global::Java.Lang.Object, IPelroriaChart {

		/// <summary>
		/// Global reference to the PelroriaChart class, found once when the type is initialised;
		/// Validate tests handles against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/calmelia/charts/PelroriaChart");

		/// <summary>
		/// Per-instance global reference to the Java runtime class of the wrapped object; it is
		/// zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Delegates to Java.Lang.Object.GetObject&lt;IPelroriaChart&gt;, so the runtime decides
		/// which managed object represents the handle and how transfer is applied.
		/// </summary>
		public static IPelroriaChart GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPelroriaChart> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, before the base takes the handle. An
		/// object that is not a PelroriaChart fails with InvalidCastException naming its actual
		/// Java class, and the base constructor never runs.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.calmelia.charts.PelroriaChart"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting the global reference and then zeroing the field makes a second Dispose skip
			// the delete. base.Dispose runs last, after the class reference is released.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPelroriaChartInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference. Promoting it to a global one lets class_ref
			// outlive this JNI call, and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// ThresholdClass is the wrapped object's runtime class held in class_ref, not the fixed
		/// PelroriaChart class, so lookups against it search the implementing class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPelroriaChartInvoker); }
		}

		/// <summary>
		/// Method IDs, one per Java method or overload. Each is filled by the first call of its
		/// member, looked up against that caller's class_ref, and reused by every later call on any
		/// instance.
		/// </summary>
		static IntPtr id_getAllXAxes;
		static IntPtr id_getAllYAxes;
		static IntPtr id_getAnnotationsManager;
		static IntPtr id_getCanvasRect;
		static IntPtr id_getCrosshair;
		static IntPtr id_getInfo;
		static IntPtr id_getLegend;
		static IntPtr id_getLongTouchTimeout;
		static IntPtr id_setLongTouchTimeout_I;
		static IntPtr id_getPlotAreaRect;
		static IntPtr id_getSeries;
		static IntPtr id_isSeriesSelectionSingle;
		static IntPtr id_setSeriesSelectionSingle_Z;
		static IntPtr id_getStyle;
		static IntPtr id_setStyle_Lcom_calmelia_charts_ChartStyle_;
		static IntPtr id_getTitle;
		static IntPtr id_setTitle_Ljava_lang_String_;
		static IntPtr id_getTitleStyle;
		static IntPtr id_setTitleStyle_Lcom_calmelia_charts_MainTitleStyle_;
		static IntPtr id_getXAxis;
		static IntPtr id_setXAxis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_getYAxis;
		static IntPtr id_setYAxis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addSeries_Lcom_calmelia_charts_Series_;
		static IntPtr id_addSeries_Lcom_calmelia_charts_Series_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addXAxis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addYAxis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_applyTheme_IZ;
		static IntPtr id_getSeriesForAxis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_getXAxisForSeries_Lcom_calmelia_charts_Series_;
		static IntPtr id_getYAxisForSeries_Lcom_calmelia_charts_Series_;
		static IntPtr id_redrawChart;
		static IntPtr id_removeSeries_Lcom_calmelia_charts_Series_;
		static IntPtr id_removeXAxis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_removeYAxis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_requestSnapshot;
		static IntPtr id_setHidden_Ljava_util_List_Z;
		static IntPtr id_setLicenseKey_Ljava_lang_String_;
		static IntPtr id_setOnAxisMotionStateChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisMotionStateChangeListener_;
		static IntPtr id_setOnAxisRangeChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisRangeChangeListener_;
		static IntPtr id_setOnCrosshairActivationStateChangedListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairActivationStateChangedListener_;
		static IntPtr id_setOnCrosshairDrawListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairDrawListener_;
		static IntPtr id_setOnGestureListener_Lcom_calmelia_charts_PelroriaChart_OnGestureListener_;
		static IntPtr id_setOnInternalLayoutListener_Lcom_calmelia_charts_PelroriaChart_OnInternalLayoutListener_;
		static IntPtr id_setOnPieDonutSliceLabelDrawListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceLabelDrawListener_;
		static IntPtr id_setOnPieDonutSliceUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceUpdateListener_;
		static IntPtr id_setOnSeriesAnimationListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesAnimationListener_;
		static IntPtr id_setOnSeriesSelectionListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesSelectionListener_;
		static IntPtr id_setOnSnapshotDoneListener_Lcom_calmelia_charts_PelroriaChart_OnSnapshotDoneListener_;
		static IntPtr id_setOnTickMarkDrawListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkDrawListener_;
		static IntPtr id_setOnTickMarkUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkUpdateListener_;
		static IntPtr id_setOnTrackingInfoChangedForCrosshairListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForCrosshairListener_;
		static IntPtr id_setOnTrackingInfoChangedForTooltipListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForTooltipListener_;

		/// <summary>
		/// getAllXAxes returns a java.util.List. JavaList&lt;Axis&gt;.FromJniHandle wraps that
		/// handle as IList&lt;Axis&gt; and takes over the local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Axis> AllXAxes {
			get {
				if (id_getAllXAxes == IntPtr.Zero)
					id_getAllXAxes = JNIEnv.GetMethodID (class_ref, "getAllXAxes", "()Ljava/util/List;");
				return global::Android.Runtime.JavaList<global::Com.CalmeLia.Charts.Axis>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAllXAxes), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same as AllXAxes for the Y axes, with its own stored ID.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Axis> AllYAxes {
			get {
				if (id_getAllYAxes == IntPtr.Zero)
					id_getAllYAxes = JNIEnv.GetMethodID (class_ref, "getAllYAxes", "()Ljava/util/List;");
				return global::Android.Runtime.JavaList<global::Com.CalmeLia.Charts.Axis>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAllYAxes), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Object results are wrapped by GetObject with TransferLocalRef, so the local reference
		/// from CallObjectMethod is handed to the wrapper rather than left open.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.AnnotationsManager AnnotationsManager {
			get {
				if (id_getAnnotationsManager == IntPtr.Zero)
					id_getAnnotationsManager = JNIEnv.GetMethodID (class_ref, "getAnnotationsManager", "()Lcom/calmelia/charts/AnnotationsManager;");
				return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.AnnotationsManager> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAnnotationsManager), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the canvas rectangle as the Android.Graphics.Rect wrapper of the Java object the
		/// chart gives back.
		/// </summary>
		public unsafe global::Android.Graphics.Rect CanvasRect {
			get {
				if (id_getCanvasRect == IntPtr.Zero)
					id_getCanvasRect = JNIEnv.GetMethodID (class_ref, "getCanvasRect", "()Landroid/graphics/Rect;");
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCanvasRect), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the chart's Crosshair, whose internal setters such as SetMode and EnableTooltip
		/// call that Java object directly.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Crosshair Crosshair {
			get {
				if (id_getCrosshair == IntPtr.Zero)
					id_getCrosshair = JNIEnv.GetMethodID (class_ref, "getCrosshair", "()Lcom/calmelia/charts/Crosshair;");
				return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCrosshair), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNIEnv.GetString turns the returned java.lang.String into a managed string and takes the
		/// local reference with it.
		/// </summary>
		public unsafe string Info {
			get {
				if (id_getInfo == IntPtr.Zero)
					id_getInfo = JNIEnv.GetMethodID (class_ref, "getInfo", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Legend is wrapped the same way as the other single-object results.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Legend Legend {
			get {
				if (id_getLegend == IntPtr.Zero)
					id_getLegend = JNIEnv.GetMethodID (class_ref, "getLegend", "()Lcom/calmelia/charts/Legend;");
				return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Legend> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLegend), JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int LongTouchTimeout {
			get {
				if (id_getLongTouchTimeout == IntPtr.Zero)
					id_getLongTouchTimeout = JNIEnv.GetMethodID (class_ref, "getLongTouchTimeout", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getLongTouchTimeout);
			}
			set {
				if (id_setLongTouchTimeout_I == IntPtr.Zero)
					id_setLongTouchTimeout_I = JNIEnv.GetMethodID (class_ref, "setLongTouchTimeout", "(I)V");
				// The setter has no try/finally because an int argument owns no JNI reference that
				// would need freeing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLongTouchTimeout_I, __args);
			}
		}

		/// <summary>
		/// Plot-area rectangle, wrapped like CanvasRect but through its own method ID.
		/// </summary>
		public unsafe global::Android.Graphics.Rect PlotAreaRect {
			get {
				if (id_getPlotAreaRect == IntPtr.Zero)
					id_getPlotAreaRect = JNIEnv.GetMethodID (class_ref, "getPlotAreaRect", "()Landroid/graphics/Rect;");
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPlotAreaRect), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The series come back as a wrapped java.util.List of Series, in the same way as the axis
		/// lists.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Series> Series {
			get {
				if (id_getSeries == IntPtr.Zero)
					id_getSeries = JNIEnv.GetMethodID (class_ref, "getSeries", "()Ljava/util/List;");
				return global::Android.Runtime.JavaList<global::Com.CalmeLia.Charts.Series>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSeries), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java getter follows the is-prefix convention for booleans, so the getter calls
		/// isSeriesSelectionSingle while the setter calls setSeriesSelectionSingle with (Z)V.
		/// </summary>
		public unsafe bool SeriesSelectionSingle {
			get {
				if (id_isSeriesSelectionSingle == IntPtr.Zero)
					id_isSeriesSelectionSingle = JNIEnv.GetMethodID (class_ref, "isSeriesSelectionSingle", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isSeriesSelectionSingle);
			}
			set {
				if (id_setSeriesSelectionSingle_Z == IntPtr.Zero)
					id_setSeriesSelectionSingle_Z = JNIEnv.GetMethodID (class_ref, "setSeriesSelectionSingle", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSeriesSelectionSingle_Z, __args);
			}
		}

		/// <summary>
		/// The getter wraps the chart's ChartStyle object, whose own properties call straight into
		/// that Java object. The setter passes a ChartStyle as an object reference.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.ChartStyle Style {
			get {
				if (id_getStyle == IntPtr.Zero)
					id_getStyle = JNIEnv.GetMethodID (class_ref, "getStyle", "()Lcom/calmelia/charts/ChartStyle;");
				return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.ChartStyle> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getStyle), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setStyle_Lcom_calmelia_charts_ChartStyle_ == IntPtr.Zero)
					id_setStyle_Lcom_calmelia_charts_ChartStyle_ = JNIEnv.GetMethodID (class_ref, "setStyle", "(Lcom/calmelia/charts/ChartStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setStyle_Lcom_calmelia_charts_ChartStyle_, __args);
			}
		}

		/// <summary>
		/// Title reads the Java string back through GetString, like Info.
		/// </summary>
		public unsafe string Title {
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
					id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTitle", "(Ljava/lang/String;)V");
				// The managed string becomes a new Java string. Its local reference is deleted in
				// finally, whether or not setTitle throws.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTitle_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// TitleStyle uses the MainTitleStyle type in both its getter and setter signatures.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.MainTitleStyle TitleStyle {
			get {
				if (id_getTitleStyle == IntPtr.Zero)
					id_getTitleStyle = JNIEnv.GetMethodID (class_ref, "getTitleStyle", "()Lcom/calmelia/charts/MainTitleStyle;");
				return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.MainTitleStyle> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTitleStyle), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setTitleStyle_Lcom_calmelia_charts_MainTitleStyle_ == IntPtr.Zero)
					id_setTitleStyle_Lcom_calmelia_charts_MainTitleStyle_ = JNIEnv.GetMethodID (class_ref, "setTitleStyle", "(Lcom/calmelia/charts/MainTitleStyle;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTitleStyle_Lcom_calmelia_charts_MainTitleStyle_, __args);
			}
		}

		/// <summary>
		/// XAxis and YAxis get and set a single Axis, while AllXAxes and AllYAxes return full
		/// lists.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Axis XAxis {
			get {
				if (id_getXAxis == IntPtr.Zero)
					id_getXAxis = JNIEnv.GetMethodID (class_ref, "getXAxis", "()Lcom/calmelia/charts/Axis;");
				return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getXAxis), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setXAxis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
					id_setXAxis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "setXAxis", "(Lcom/calmelia/charts/Axis;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setXAxis_Lcom_calmelia_charts_Axis_, __args);
			}
		}

		public unsafe global::Com.CalmeLia.Charts.Axis YAxis {
			get {
				if (id_getYAxis == IntPtr.Zero)
					id_getYAxis = JNIEnv.GetMethodID (class_ref, "getYAxis", "()Lcom/calmelia/charts/Axis;");
				return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getYAxis), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setYAxis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
					id_setYAxis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "setYAxis", "(Lcom/calmelia/charts/Axis;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setYAxis_Lcom_calmelia_charts_Axis_, __args);
			}
		}

		/// <summary>
		/// The one-argument addSeries and the three-argument overload below are different Java
		/// methods with different signatures, so each stores its own ID.
		/// </summary>
		public unsafe void AddSeries (global::Com.CalmeLia.Charts.Series p0)
		{
			if (id_addSeries_Lcom_calmelia_charts_Series_ == IntPtr.Zero)
				id_addSeries_Lcom_calmelia_charts_Series_ = JNIEnv.GetMethodID (class_ref, "addSeries", "(Lcom/calmelia/charts/Series;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addSeries_Lcom_calmelia_charts_Series_, __args);
		}

		/// <summary>
		/// Arguments go in the order the JNI signature fixes: the Series, then p1, then p2, both
		/// Axis objects.
		/// </summary>
		public unsafe void AddSeries (global::Com.CalmeLia.Charts.Series p0, global::Com.CalmeLia.Charts.Axis p1, global::Com.CalmeLia.Charts.Axis p2)
		{
			if (id_addSeries_Lcom_calmelia_charts_Series_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addSeries_Lcom_calmelia_charts_Series_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addSeries", "(Lcom/calmelia/charts/Series;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addSeries_Lcom_calmelia_charts_Series_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_, __args);
		}

		/// <summary>
		/// AddXAxis and AddYAxis each pass one Axis object to the matching Java method.
		/// </summary>
		public unsafe void AddXAxis (global::Com.CalmeLia.Charts.Axis p0)
		{
			if (id_addXAxis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addXAxis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addXAxis", "(Lcom/calmelia/charts/Axis;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addXAxis_Lcom_calmelia_charts_Axis_, __args);
		}

		public unsafe void AddYAxis (global::Com.CalmeLia.Charts.Axis p0)
		{
			if (id_addYAxis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addYAxis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addYAxis", "(Lcom/calmelia/charts/Axis;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addYAxis_Lcom_calmelia_charts_Axis_, __args);
		}

		/// <summary>
		/// With (IZ)V, p0 goes as an int and p1 as a boolean, in that order. The meaning of the int
		/// is decided on the Java side.
		/// </summary>
		public unsafe void ApplyTheme (int p0, bool p1)
		{
			if (id_applyTheme_IZ == IntPtr.Zero)
				id_applyTheme_IZ = JNIEnv.GetMethodID (class_ref, "applyTheme", "(IZ)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_applyTheme_IZ, __args);
		}

		/// <summary>
		/// Returns the Series tied to the given axis as a wrapped java.util.List; the one-element
		/// argument array holds the Axis reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Series> GetSeriesForAxis (global::Com.CalmeLia.Charts.Axis p0)
		{
			if (id_getSeriesForAxis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_getSeriesForAxis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "getSeriesForAxis", "(Lcom/calmelia/charts/Axis;)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Android.Runtime.JavaList<global::Com.CalmeLia.Charts.Series>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSeriesForAxis_Lcom_calmelia_charts_Axis_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// GetXAxisForSeries and GetYAxisForSeries each take a Series and return the Axis the Java
		/// side pairs with it, wrapped through GetObject.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Axis GetXAxisForSeries (global::Com.CalmeLia.Charts.Series p0)
		{
			if (id_getXAxisForSeries_Lcom_calmelia_charts_Series_ == IntPtr.Zero)
				id_getXAxisForSeries_Lcom_calmelia_charts_Series_ = JNIEnv.GetMethodID (class_ref, "getXAxisForSeries", "(Lcom/calmelia/charts/Series;)Lcom/calmelia/charts/Axis;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getXAxisForSeries_Lcom_calmelia_charts_Series_, __args), JniHandleOwnership.TransferLocalRef);
		}

		public unsafe global::Com.CalmeLia.Charts.Axis GetYAxisForSeries (global::Com.CalmeLia.Charts.Series p0)
		{
			if (id_getYAxisForSeries_Lcom_calmelia_charts_Series_ == IntPtr.Zero)
				id_getYAxisForSeries_Lcom_calmelia_charts_Series_ = JNIEnv.GetMethodID (class_ref, "getYAxisForSeries", "(Lcom/calmelia/charts/Series;)Lcom/calmelia/charts/Axis;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getYAxisForSeries_Lcom_calmelia_charts_Series_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes no arguments and returns nothing; only the stored ID and Handle are used.
		/// </summary>
		public unsafe void RedrawChart ()
		{
			if (id_redrawChart == IntPtr.Zero)
				id_redrawChart = JNIEnv.GetMethodID (class_ref, "redrawChart", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_redrawChart);
		}

		/// <summary>
		/// Returns the boolean Java reports for the removal, unlike RemoveXAxis and RemoveYAxis,
		/// which return nothing.
		/// </summary>
		public unsafe bool RemoveSeries (global::Com.CalmeLia.Charts.Series p0)
		{
			if (id_removeSeries_Lcom_calmelia_charts_Series_ == IntPtr.Zero)
				id_removeSeries_Lcom_calmelia_charts_Series_ = JNIEnv.GetMethodID (class_ref, "removeSeries", "(Lcom/calmelia/charts/Series;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_removeSeries_Lcom_calmelia_charts_Series_, __args);
		}

		public unsafe void RemoveXAxis (global::Com.CalmeLia.Charts.Axis p0)
		{
			if (id_removeXAxis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_removeXAxis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "removeXAxis", "(Lcom/calmelia/charts/Axis;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeXAxis_Lcom_calmelia_charts_Axis_, __args);
		}

		public unsafe void RemoveYAxis (global::Com.CalmeLia.Charts.Axis p0)
		{
			if (id_removeYAxis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_removeYAxis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "removeYAxis", "(Lcom/calmelia/charts/Axis;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeYAxis_Lcom_calmelia_charts_Axis_, __args);
		}

		public unsafe void RequestSnapshot ()
		{
			if (id_requestSnapshot == IntPtr.Zero)
				id_requestSnapshot = JNIEnv.GetMethodID (class_ref, "requestSnapshot", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_requestSnapshot);
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed list into a local reference to a Java list, which is
		/// deleted in finally after the call. p1 goes as a JNI boolean.
		/// </summary>
		public unsafe void SetHidden (global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Series> p0, bool p1)
		{
			if (id_setHidden_Ljava_util_List_Z == IntPtr.Zero)
				id_setHidden_Ljava_util_List_Z = JNIEnv.GetMethodID (class_ref, "setHidden", "(Ljava/util/List;Z)V");
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.CalmeLia.Charts.Series>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			try {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setHidden_Ljava_util_List_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// p0 becomes a new Java string for the call, and its local reference is freed in finally.
		/// </summary>
		public unsafe void SetLicenseKey (string p0)
		{
			if (id_setLicenseKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setLicenseKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLicenseKey", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			try {
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLicenseKey_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Each listener setter passes p0 as one object reference to a method whose parameter type
		/// is a nested PelroriaChart$ interface; here it is
		/// PelroriaChart$OnAxisMotionStateChangeListener. No local reference is created, so none
		/// needs freeing.
		/// </summary>
		public unsafe void SetOnAxisMotionStateChangeListener (global::Com.CalmeLia.Charts.IPelroriaChartOnAxisMotionStateChangeListener p0)
		{
			if (id_setOnAxisMotionStateChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisMotionStateChangeListener_ == IntPtr.Zero)
				id_setOnAxisMotionStateChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisMotionStateChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnAxisMotionStateChangeListener", "(Lcom/calmelia/charts/PelroriaChart$OnAxisMotionStateChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnAxisMotionStateChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisMotionStateChangeListener_, __args);
		}

		/// <summary>
		/// Registers the axis-range listener; the signature type is
		/// PelroriaChart$OnAxisRangeChangeListener, and p0 crosses by its Java handle.
		/// </summary>
		public unsafe void SetOnAxisRangeChangeListener (global::Com.CalmeLia.Charts.IPelroriaChartOnAxisRangeChangeListener p0)
		{
			if (id_setOnAxisRangeChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisRangeChangeListener_ == IntPtr.Zero)
				id_setOnAxisRangeChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisRangeChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnAxisRangeChangeListener", "(Lcom/calmelia/charts/PelroriaChart$OnAxisRangeChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnAxisRangeChangeListener_Lcom_calmelia_charts_PelroriaChart_OnAxisRangeChangeListener_, __args);
		}

		/// <summary>
		/// Registers the listener for crosshair activation changes, with its own stored ID and the
		/// PelroriaChart$OnCrosshairActivationStateChangedListener type.
		/// </summary>
		public unsafe void SetOnCrosshairActivationStateChangedListener (global::Com.CalmeLia.Charts.IPelroriaChartOnCrosshairActivationStateChangedListener p0)
		{
			if (id_setOnCrosshairActivationStateChangedListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairActivationStateChangedListener_ == IntPtr.Zero)
				id_setOnCrosshairActivationStateChangedListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairActivationStateChangedListener_ = JNIEnv.GetMethodID (class_ref, "setOnCrosshairActivationStateChangedListener", "(Lcom/calmelia/charts/PelroriaChart$OnCrosshairActivationStateChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnCrosshairActivationStateChangedListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairActivationStateChangedListener_, __args);
		}

		/// <summary>
		/// Crosshair drawing listener; this is a separate Java method from the activation listener
		/// above, so it has its own ID.
		/// </summary>
		public unsafe void SetOnCrosshairDrawListener (global::Com.CalmeLia.Charts.IPelroriaChartOnCrosshairDrawListener p0)
		{
			if (id_setOnCrosshairDrawListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairDrawListener_ == IntPtr.Zero)
				id_setOnCrosshairDrawListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairDrawListener_ = JNIEnv.GetMethodID (class_ref, "setOnCrosshairDrawListener", "(Lcom/calmelia/charts/PelroriaChart$OnCrosshairDrawListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnCrosshairDrawListener_Lcom_calmelia_charts_PelroriaChart_OnCrosshairDrawListener_, __args);
		}

		/// <summary>
		/// Gesture listener, passed as a PelroriaChart$OnGestureListener reference in a one-element
		/// argument array.
		/// </summary>
		public unsafe void SetOnGestureListener (global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener p0)
		{
			if (id_setOnGestureListener_Lcom_calmelia_charts_PelroriaChart_OnGestureListener_ == IntPtr.Zero)
				id_setOnGestureListener_Lcom_calmelia_charts_PelroriaChart_OnGestureListener_ = JNIEnv.GetMethodID (class_ref, "setOnGestureListener", "(Lcom/calmelia/charts/PelroriaChart$OnGestureListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnGestureListener_Lcom_calmelia_charts_PelroriaChart_OnGestureListener_, __args);
		}

		/// <summary>
		/// Internal layout listener, with the same single-reference call and its own stored ID.
		/// </summary>
		public unsafe void SetOnInternalLayoutListener (global::Com.CalmeLia.Charts.IPelroriaChartOnInternalLayoutListener p0)
		{
			if (id_setOnInternalLayoutListener_Lcom_calmelia_charts_PelroriaChart_OnInternalLayoutListener_ == IntPtr.Zero)
				id_setOnInternalLayoutListener_Lcom_calmelia_charts_PelroriaChart_OnInternalLayoutListener_ = JNIEnv.GetMethodID (class_ref, "setOnInternalLayoutListener", "(Lcom/calmelia/charts/PelroriaChart$OnInternalLayoutListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnInternalLayoutListener_Lcom_calmelia_charts_PelroriaChart_OnInternalLayoutListener_, __args);
		}

		/// <summary>
		/// Pie and donut slice label drawing listener; its signature names
		/// PelroriaChart$OnPieDonutSliceLabelDrawListener.
		/// </summary>
		public unsafe void SetOnPieDonutSliceLabelDrawListener (global::Com.CalmeLia.Charts.IPelroriaChartOnPieDonutSliceLabelDrawListener p0)
		{
			if (id_setOnPieDonutSliceLabelDrawListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceLabelDrawListener_ == IntPtr.Zero)
				id_setOnPieDonutSliceLabelDrawListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceLabelDrawListener_ = JNIEnv.GetMethodID (class_ref, "setOnPieDonutSliceLabelDrawListener", "(Lcom/calmelia/charts/PelroriaChart$OnPieDonutSliceLabelDrawListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnPieDonutSliceLabelDrawListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceLabelDrawListener_, __args);
		}

		/// <summary>
		/// Slice update listener, which is a different Java method and type from the label drawing
		/// listener above.
		/// </summary>
		public unsafe void SetOnPieDonutSliceUpdateListener (global::Com.CalmeLia.Charts.IPelroriaChartOnPieDonutSliceUpdateListener p0)
		{
			if (id_setOnPieDonutSliceUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceUpdateListener_ == IntPtr.Zero)
				id_setOnPieDonutSliceUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setOnPieDonutSliceUpdateListener", "(Lcom/calmelia/charts/PelroriaChart$OnPieDonutSliceUpdateListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnPieDonutSliceUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnPieDonutSliceUpdateListener_, __args);
		}

		/// <summary>
		/// Series animation listener, passed by reference with no return value.
		/// </summary>
		public unsafe void SetOnSeriesAnimationListener (global::Com.CalmeLia.Charts.IPelroriaChartOnSeriesAnimationListener p0)
		{
			if (id_setOnSeriesAnimationListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesAnimationListener_ == IntPtr.Zero)
				id_setOnSeriesAnimationListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesAnimationListener_ = JNIEnv.GetMethodID (class_ref, "setOnSeriesAnimationListener", "(Lcom/calmelia/charts/PelroriaChart$OnSeriesAnimationListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnSeriesAnimationListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesAnimationListener_, __args);
		}

		/// <summary>
		/// Series selection listener, with the same single-reference call and its own stored ID.
		/// </summary>
		public unsafe void SetOnSeriesSelectionListener (global::Com.CalmeLia.Charts.IPelroriaChartOnSeriesSelectionListener p0)
		{
			if (id_setOnSeriesSelectionListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesSelectionListener_ == IntPtr.Zero)
				id_setOnSeriesSelectionListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesSelectionListener_ = JNIEnv.GetMethodID (class_ref, "setOnSeriesSelectionListener", "(Lcom/calmelia/charts/PelroriaChart$OnSeriesSelectionListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnSeriesSelectionListener_Lcom_calmelia_charts_PelroriaChart_OnSeriesSelectionListener_, __args);
		}

		/// <summary>
		/// Snapshot-done listener, set through setOnSnapshotDoneListener, which is a separate Java
		/// method from requestSnapshot.
		/// </summary>
		public unsafe void SetOnSnapshotDoneListener (global::Com.CalmeLia.Charts.IPelroriaChartOnSnapshotDoneListener p0)
		{
			if (id_setOnSnapshotDoneListener_Lcom_calmelia_charts_PelroriaChart_OnSnapshotDoneListener_ == IntPtr.Zero)
				id_setOnSnapshotDoneListener_Lcom_calmelia_charts_PelroriaChart_OnSnapshotDoneListener_ = JNIEnv.GetMethodID (class_ref, "setOnSnapshotDoneListener", "(Lcom/calmelia/charts/PelroriaChart$OnSnapshotDoneListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnSnapshotDoneListener_Lcom_calmelia_charts_PelroriaChart_OnSnapshotDoneListener_, __args);
		}

		/// <summary>
		/// Tick mark drawing listener, typed PelroriaChart$OnTickMarkDrawListener in the signature.
		/// </summary>
		public unsafe void SetOnTickMarkDrawListener (global::Com.CalmeLia.Charts.IPelroriaChartOnTickMarkDrawListener p0)
		{
			if (id_setOnTickMarkDrawListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkDrawListener_ == IntPtr.Zero)
				id_setOnTickMarkDrawListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkDrawListener_ = JNIEnv.GetMethodID (class_ref, "setOnTickMarkDrawListener", "(Lcom/calmelia/charts/PelroriaChart$OnTickMarkDrawListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnTickMarkDrawListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkDrawListener_, __args);
		}

		/// <summary>
		/// Tick mark update listener, which is a different Java method and type from the drawing
		/// listener above.
		/// </summary>
		public unsafe void SetOnTickMarkUpdateListener (global::Com.CalmeLia.Charts.IPelroriaChartOnTickMarkUpdateListener p0)
		{
			if (id_setOnTickMarkUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkUpdateListener_ == IntPtr.Zero)
				id_setOnTickMarkUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setOnTickMarkUpdateListener", "(Lcom/calmelia/charts/PelroriaChart$OnTickMarkUpdateListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnTickMarkUpdateListener_Lcom_calmelia_charts_PelroriaChart_OnTickMarkUpdateListener_, __args);
		}

		/// <summary>
		/// Tracking-info listener for the crosshair, with its own stored ID and the
		/// PelroriaChart$OnTrackingInfoChangedForCrosshairListener type.
		/// </summary>
		public unsafe void SetOnTrackingInfoChangedForCrosshairListener (global::Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForCrosshairListener p0)
		{
			if (id_setOnTrackingInfoChangedForCrosshairListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForCrosshairListener_ == IntPtr.Zero)
				id_setOnTrackingInfoChangedForCrosshairListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForCrosshairListener_ = JNIEnv.GetMethodID (class_ref, "setOnTrackingInfoChangedForCrosshairListener", "(Lcom/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForCrosshairListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnTrackingInfoChangedForCrosshairListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForCrosshairListener_, __args);
		}

		/// <summary>
		/// Tracking-info listener for the tooltip, which is a separate method from the crosshair
		/// variant above, with its own nested listener type.
		/// </summary>
		public unsafe void SetOnTrackingInfoChangedForTooltipListener (global::Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForTooltipListener p0)
		{
			if (id_setOnTrackingInfoChangedForTooltipListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForTooltipListener_ == IntPtr.Zero)
				id_setOnTrackingInfoChangedForTooltipListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForTooltipListener_ = JNIEnv.GetMethodID (class_ref, "setOnTrackingInfoChangedForTooltipListener", "(Lcom/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForTooltipListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnTrackingInfoChangedForTooltipListener_Lcom_calmelia_charts_PelroriaChart_OnTrackingInfoChangedForTooltipListener_, __args);
		}
	}
}
