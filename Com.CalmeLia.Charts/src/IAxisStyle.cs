/*
 * Wraps a Java chart-axis style object so managed code can read and change it through JNI calls.
 * The class reference is resolved once through class_ref and then shared. Each member looks up its
 * Java method ID on first use and keeps it in a static field, so later calls skip the lookup.
 * Getters for nested styles return managed wrappers around the Java objects they get back. Setters
 * pass their single argument to the matching Java method. A new instance is created on the Java
 * side by the no-argument constructor.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/AxisStyle", DoNotGenerateAcw=true)]
	public sealed class AxisStyle : global::Java.Lang.Object {
		/// <summary>
		/// Stays zero until class_ref is first read; FindClass then stores the resolved class
		/// reference here for reuse.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every read goes through FindClass with this field by ref, so only the first read looks
		/// up the class. All method-ID lookups below use this shared reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/AxisStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides tell the Java.Lang.Object base which Java class and which managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return AxisStyle.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AxisStyle); }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper. transfer
		/// decides whether the wrapper takes over the passed reference.
		/// </summary>
		internal AxisStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/constructor[@name='AxisStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AxisStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the base constructor already bound this wrapper to a Java
			// object, so creating a second Java instance here would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (AxisStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up by the JNI name "<init>" and the signature
				// "()V", on the first construction only.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The Java object is allocated and bound to this wrapper first, and its
				// constructor then runs in FinishCreateInstance, so Handle is already valid during
				// that step. TransferLocalRef hands the returned local reference to the wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is zero until the first instance is
		/// built, then reused.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='getGridStripeStyle' and count(parameter)=0]"
		public GridStripeStyle GridStripeStyle {
			// This property only has a getter; writing goes through SetGridStripeStyle. LineColor
			// and LineWidth instead have property setters.
			[Register ("getGridStripeStyle", "()Lcom/calmelia/charts/GridStripeStyle;", "GetGetGridStripeStyleHandler")]
			get {
				// Zero means not yet looked up. Every member below uses the same pattern. The name
				// and JNI signature must match the Java class exactly, or GetMethodID fails.
				if (id_getGridStripeStyle == IntPtr.Zero)
					id_getGridStripeStyle = JNIEnv.GetMethodID (class_ref, "getGridStripeStyle", "()Lcom/calmelia/charts/GridStripeStyle;");
				try {
					// CallObjectMethod returns a local reference. TransferLocalRef lets GetObject
					// take it over, so the caller receives a managed wrapper rather than a raw
					// handle that it would have to release.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.GridStripeStyle> (JNIEnv.CallObjectMethod (Handle, id_getGridStripeStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static IntPtr id_getGridStripeStyle;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='setGridStripeStyle' and count(parameter)=1 and parameter[1]['com.calmelia.charts.GridStripeStyle']]"
		[Register ("setGridStripeStyle", "(Lcom/calmelia/charts/GridStripeStyle;)V", "")]
		public unsafe void SetGridStripeStyle (Com.CalmeLia.Charts.GridStripeStyle p0)
		{
			if (id_setGridStripeStyle_Lcom_calmelia_charts_GridStripeStyle_ == IntPtr.Zero)
				id_setGridStripeStyle_Lcom_calmelia_charts_GridStripeStyle_ = JNIEnv.GetMethodID (class_ref, "setGridStripeStyle", "(Lcom/calmelia/charts/GridStripeStyle;)V");
			try {
				// A one-slot argument buffer on the stack is enough, because it only has to live
				// for the CallVoidMethod call just below. For an object argument, JValue carries
				// that object's Java handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setGridStripeStyle_Lcom_calmelia_charts_GridStripeStyle_, __args);
			} finally {
			}
		}
		static IntPtr id_setGridStripeStyle_Lcom_calmelia_charts_GridStripeStyle_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='getGridlineStyle' and count(parameter)=0]"
		public GridlineStyle GridlineStyle {
			[Register ("getGridlineStyle", "()Lcom/calmelia/charts/GridlineStyle;", "GetGetGridlineStyleHandler")]
			get {
				if (id_getGridlineStyle == IntPtr.Zero)
					id_getGridlineStyle = JNIEnv.GetMethodID (class_ref, "getGridlineStyle", "()Lcom/calmelia/charts/GridlineStyle;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.GridlineStyle> (JNIEnv.CallObjectMethod (Handle, id_getGridlineStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static IntPtr id_getGridlineStyle;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='setGridlineStyle' and count(parameter)=1 and parameter[1]['com.calmelia.charts.GridlineStyle']]"
		[Register ("setGridlineStyle", "(Lcom/calmelia/charts/GridlineStyle;)V", "")]
		public unsafe void SetGridlineStyle (Com.CalmeLia.Charts.GridlineStyle p0)
		{
			if (id_setGridlineStyle_Lcom_calmelia_charts_GridlineStyle_ == IntPtr.Zero)
				id_setGridlineStyle_Lcom_calmelia_charts_GridlineStyle_ = JNIEnv.GetMethodID (class_ref, "setGridlineStyle", "(Lcom/calmelia/charts/GridlineStyle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setGridlineStyle_Lcom_calmelia_charts_GridlineStyle_, __args);
			} finally {
			}
		}
		static IntPtr id_setGridlineStyle_Lcom_calmelia_charts_GridlineStyle_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='getInterSeriesPadding' and count(parameter)=0]"
		public float InterSeriesPadding {
			[Register ("getInterSeriesPadding", "()F", "GetGetInterSeriesPaddingHandler")]
			get {
				if (id_getInterSeriesPadding == IntPtr.Zero)
					id_getInterSeriesPadding = JNIEnv.GetMethodID (class_ref, "getInterSeriesPadding", "()F");
				try {
					// The float is returned exactly as Java gives it; no unit conversion or range
					// check happens on this side.
					return JNIEnv.CallFloatMethod (Handle, id_getInterSeriesPadding);
				} finally {
				}
			}
		}
		static IntPtr id_getInterSeriesPadding;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='setInterSeriesPadding' and count(parameter)=1 and parameter[1]['float']]"
		[Register ("setInterSeriesPadding", "(F)V", "")]
		public unsafe void SetInterSeriesPadding (float p0)
		{
			if (id_setInterSeriesPadding_F == IntPtr.Zero)
				id_setInterSeriesPadding_F = JNIEnv.GetMethodID (class_ref, "setInterSeriesPadding", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The float goes into the JValue slot as is, so any check on the value is left to
				// the Java setter.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setInterSeriesPadding_F, __args);
			} finally {
			}
		}
		static IntPtr id_setInterSeriesPadding_F;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='getInterSeriesSetPadding' and count(parameter)=0]"
		public float InterSeriesSetPadding {
			[Register ("getInterSeriesSetPadding", "()F", "GetGetInterSeriesSetPaddingHandler")]
			get {
				if (id_getInterSeriesSetPadding == IntPtr.Zero)
					id_getInterSeriesSetPadding = JNIEnv.GetMethodID (class_ref, "getInterSeriesSetPadding", "()F");
				try {
					// Same lookup-then-call path as InterSeriesPadding, but it goes through its
					// own cached method ID.
					return JNIEnv.CallFloatMethod (Handle, id_getInterSeriesSetPadding);
				} finally {
				}
			}
		}
		static IntPtr id_getInterSeriesSetPadding;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='setInterSeriesSetPadding' and count(parameter)=1 and parameter[1]['float']]"
		[Register ("setInterSeriesSetPadding", "(F)V", "")]
		public unsafe void SetInterSeriesSetPadding (float p0)
		{
			if (id_setInterSeriesSetPadding_F == IntPtr.Zero)
				id_setInterSeriesSetPadding_F = JNIEnv.GetMethodID (class_ref, "setInterSeriesSetPadding", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setInterSeriesSetPadding_F, __args);
			} finally {
			}
		}
		static IntPtr id_setInterSeriesSetPadding_F;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='getLineColor' and count(parameter)=0]"
		public int LineColor {
			// The int is passed through unchanged in both directions; nothing here interprets how
			// it encodes a color.
			[Register ("getLineColor", "()I", "GetGetLineColorHandler")]
			get {
				if (id_getLineColor == IntPtr.Zero)
					id_getLineColor = JNIEnv.GetMethodID (class_ref, "getLineColor", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getLineColor);
				} finally {
				}
			}
			// Forwards to SetLineColor, so the property and the method share one method ID and one
			// Java call.
			set { SetLineColor (value); }
		}
		static IntPtr id_getLineColor;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='setLineColor' and count(parameter)=1 and parameter[1]['int']]"
		[Register ("setLineColor", "(I)V", "")]
		public unsafe void SetLineColor (int p0)
		{
			if (id_setLineColor_I == IntPtr.Zero)
				id_setLineColor_I = JNIEnv.GetMethodID (class_ref, "setLineColor", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setLineColor_I, __args);
			} finally {
			}
		}
		static IntPtr id_setLineColor_I;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='getLineWidth' and count(parameter)=0]"
		public float LineWidth {
			[Register ("getLineWidth", "()F", "GetGetLineWidthHandler")]
			get {
				if (id_getLineWidth == IntPtr.Zero)
					id_getLineWidth = JNIEnv.GetMethodID (class_ref, "getLineWidth", "()F");
				try {
					return JNIEnv.CallFloatMethod (Handle, id_getLineWidth);
				} finally {
				}
			}
			// Forwards to SetLineWidth; for example, LineWidth = 2f ends in the Java call
			// setLineWidth(2.0).
			set { SetLineWidth (value); }
		}
		static IntPtr id_getLineWidth;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='setLineWidth' and count(parameter)=1 and parameter[1]['float']]"
		[Register ("setLineWidth", "(F)V", "")]
		public unsafe void SetLineWidth (float p0)
		{
			if (id_setLineWidth_F == IntPtr.Zero)
				id_setLineWidth_F = JNIEnv.GetMethodID (class_ref, "setLineWidth", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setLineWidth_F, __args);
			} finally {
			}
		}
		static IntPtr id_setLineWidth_F;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='getTickStyle' and count(parameter)=0]"
		public TickStyle TickStyle {
			[Register ("getTickStyle", "()Lcom/calmelia/charts/TickStyle;", "GetGetTickStyleHandler")]
			get {
				if (id_getTickStyle == IntPtr.Zero)
					id_getTickStyle = JNIEnv.GetMethodID (class_ref, "getTickStyle", "()Lcom/calmelia/charts/TickStyle;");
				try {
					// Wrapped the same way as GridStripeStyle: the local reference is handed over
					// to GetObject.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickStyle> (JNIEnv.CallObjectMethod (Handle, id_getTickStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static IntPtr id_getTickStyle;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='setTickStyle' and count(parameter)=1 and parameter[1]['com.calmelia.charts.TickStyle']]"
		[Register ("setTickStyle", "(Lcom/calmelia/charts/TickStyle;)V", "")]
		public unsafe void SetTickStyle (Com.CalmeLia.Charts.TickStyle p0)
		{
			if (id_setTickStyle_Lcom_calmelia_charts_TickStyle_ == IntPtr.Zero)
				id_setTickStyle_Lcom_calmelia_charts_TickStyle_ = JNIEnv.GetMethodID (class_ref, "setTickStyle", "(Lcom/calmelia/charts/TickStyle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setTickStyle_Lcom_calmelia_charts_TickStyle_, __args);
			} finally {
			}
		}
		static IntPtr id_setTickStyle_Lcom_calmelia_charts_TickStyle_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='getTitleStyle' and count(parameter)=0]"
		public AxisTitleStyle TitleStyle {
			// The return type is AxisTitleStyle, the subclass wrapped in the other file, so its
			// orientation can be read directly from this result.
			[Register ("getTitleStyle", "()Lcom/calmelia/charts/AxisTitleStyle;", "GetGetTitleStyleHandler")]
			get {
				if (id_getTitleStyle == IntPtr.Zero)
					id_getTitleStyle = JNIEnv.GetMethodID (class_ref, "getTitleStyle", "()Lcom/calmelia/charts/AxisTitleStyle;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.AxisTitleStyle> (JNIEnv.CallObjectMethod (Handle, id_getTitleStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static IntPtr id_getTitleStyle;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisStyle']/method[@name='setTitleStyle' and count(parameter)=1 and parameter[1]['com.calmelia.charts.AxisTitleStyle']]"
		[Register ("setTitleStyle", "(Lcom/calmelia/charts/AxisTitleStyle;)V", "")]
		public unsafe void SetTitleStyle (Com.CalmeLia.Charts.AxisTitleStyle p0)
		{
			if (id_setTitleStyle_Lcom_calmelia_charts_AxisTitleStyle_ == IntPtr.Zero)
				id_setTitleStyle_Lcom_calmelia_charts_AxisTitleStyle_ = JNIEnv.GetMethodID (class_ref, "setTitleStyle", "(Lcom/calmelia/charts/AxisTitleStyle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The title style's Java handle is passed, so the Java side receives the object
				// this wrapper is bound to.
				JNIEnv.CallVoidMethod (Handle, id_setTitleStyle_Lcom_calmelia_charts_AxisTitleStyle_, __args);
			} finally {
			}
		}
		static IntPtr id_setTitleStyle_Lcom_calmelia_charts_AxisTitleStyle_;
	}
}
