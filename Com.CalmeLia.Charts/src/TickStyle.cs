/*
 * Wraps a Java tick-mark style object, exposing label color, orientation, shadow color, text size
 * and typeface, tick line color, length, width and gap, plus shown flags for labels, major ticks
 * and minor ticks. The class is sealed, so each getter makes a plain virtual JNI call with a
 * method ID cached in a static field on first use, with no nonvirtual path as in overridable
 * wrappers. Object-valued getters turn the returned Java reference into a managed wrapper through
 * GetObject. A few properties also accept writes, which go through Set... methods; the rest are
 * read-only here.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/TickStyle", DoNotGenerateAcw=true)]
	public sealed partial class TickStyle : global::Java.Lang.Object {

		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/TickStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TickStyle); }
		}

		/// <summary>
		/// Wraps an existing Java TickStyle reference; internal, so only this assembly can wrap one
		/// this way.
		/// </summary>
		internal TickStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/constructor[@name='TickStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TickStyle ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be set when the peer is being activated from the Java side; then
			// no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (TickStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The local reference from StartCreateInstance is handed to this wrapper;
				// FinishCreateInstance then runs the Java no-argument constructor on it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getLabelColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getLabelColor' and count(parameter)=0]"
		[Register ("getLabelColor", "()I", "GetGetLabelColorHandler")]
		public unsafe int LabelColor {
			get {
				// Looked up on first read and cached for all instances; the Java int comes back
				// unchanged.
				if (id_getLabelColor == IntPtr.Zero)
					id_getLabelColor = JNIEnv.GetMethodID (class_ref, "getLabelColor", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getLabelColor);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelOrientation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getLabelOrientation' and count(parameter)=0]"
		[Register ("getLabelOrientation", "()Lcom/calmelia/charts/TickMark$Orientation;", "GetGetLabelOrientationHandler")]
		public unsafe global::Com.CalmeLia.Charts.TickMark.Orientation LabelOrientation {
			get {
				if (id_getLabelOrientation == IntPtr.Zero)
					id_getLabelOrientation = JNIEnv.GetMethodID (class_ref, "getLabelOrientation", "()Lcom/calmelia/charts/TickMark$Orientation;");
				try {
					// GetObject maps the returned Java object to a managed TickMark.Orientation
					// wrapper; TransferLocalRef lets it take over the local reference from
					// CallObjectMethod.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickMark.Orientation> (JNIEnv.CallObjectMethod (Handle, id_getLabelOrientation), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelTextShadowColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getLabelTextShadowColor' and count(parameter)=0]"
		[Register ("getLabelTextShadowColor", "()I", "GetGetLabelTextShadowColorHandler")]
		public unsafe int LabelTextShadowColor {
			get {
				if (id_getLabelTextShadowColor == IntPtr.Zero)
					id_getLabelTextShadowColor = JNIEnv.GetMethodID (class_ref, "getLabelTextShadowColor", "()I");
				try {
					// Same pattern as LabelColor: a cached method ID and the Java int returned
					// unchanged.
					return JNIEnv.CallIntMethod (Handle, id_getLabelTextShadowColor);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelTextSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getLabelTextSize' and count(parameter)=0]"
		[Register ("getLabelTextSize", "()F", "GetGetLabelTextSizeHandler")]
		public unsafe float LabelTextSize {
			// Readable and writable; writes go through SetLabelTextSize, while reads call the Java
			// getter directly.
			get {
				if (id_getLabelTextSize == IntPtr.Zero)
					id_getLabelTextSize = JNIEnv.GetMethodID (class_ref, "getLabelTextSize", "()F");
				try {
					return JNIEnv.CallFloatMethod (Handle, id_getLabelTextSize);
				} finally {
				}
			}
			set { SetLabelTextSize (value); }
		}

		static IntPtr id_getLabelTypeface;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getLabelTypeface' and count(parameter)=0]"
		[Register ("getLabelTypeface", "()Landroid/graphics/Typeface;", "GetGetLabelTypefaceHandler")]
		public unsafe global::Android.Graphics.Typeface LabelTypeface {
			get {
				if (id_getLabelTypeface == IntPtr.Zero)
					id_getLabelTypeface = JNIEnv.GetMethodID (class_ref, "getLabelTypeface", "()Landroid/graphics/Typeface;");
				try {
					// As with LabelOrientation, the returned local reference is handed to
					// GetObject, which yields an Android.Graphics.Typeface wrapper.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallObjectMethod (Handle, id_getLabelTypeface), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getLineColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getLineColor' and count(parameter)=0]"
		[Register ("getLineColor", "()I", "GetGetLineColorHandler")]
		public unsafe int LineColor {
			get {
				if (id_getLineColor == IntPtr.Zero)
					id_getLineColor = JNIEnv.GetMethodID (class_ref, "getLineColor", "()I");
				try {
					// Tick line color as a plain int from Java; read-only here.
					return JNIEnv.CallIntMethod (Handle, id_getLineColor);
				} finally {
				}
			}
		}

		static IntPtr id_getLineLength;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getLineLength' and count(parameter)=0]"
		[Register ("getLineLength", "()F", "GetGetLineLengthHandler")]
		public unsafe float LineLength {
			// Readable and writable; writes go through SetLineLength.
			get {
				if (id_getLineLength == IntPtr.Zero)
					id_getLineLength = JNIEnv.GetMethodID (class_ref, "getLineLength", "()F");
				try {
					return JNIEnv.CallFloatMethod (Handle, id_getLineLength);
				} finally {
				}
			}
			set { SetLineLength (value); }
		}

		static IntPtr id_getLineWidth;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getLineWidth' and count(parameter)=0]"
		[Register ("getLineWidth", "()F", "GetGetLineWidthHandler")]
		public unsafe float LineWidth {
			get {
				if (id_getLineWidth == IntPtr.Zero)
					id_getLineWidth = JNIEnv.GetMethodID (class_ref, "getLineWidth", "()F");
				try {
					// Line width comes back as a float; this property has no setter.
					return JNIEnv.CallFloatMethod (Handle, id_getLineWidth);
				} finally {
				}
			}
		}

		static IntPtr id_getTickGap;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='getTickGap' and count(parameter)=0]"
		[Register ("getTickGap", "()F", "GetGetTickGapHandler")]
		public unsafe float TickGap {
			get {
				if (id_getTickGap == IntPtr.Zero)
					id_getTickGap = JNIEnv.GetMethodID (class_ref, "getTickGap", "()F");
				try {
					// Read-only here, like LineWidth.
					return JNIEnv.CallFloatMethod (Handle, id_getTickGap);
				} finally {
				}
			}
		}

		static IntPtr id_areLabelsShown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='areLabelsShown' and count(parameter)=0]"
		[Register ("areLabelsShown", "()Z", "")]
		internal unsafe bool AreLabelsShown ()
		{
			// Backs the LabelsShown property; the Java boolean comes back as a C# bool.
			if (id_areLabelsShown == IntPtr.Zero)
				id_areLabelsShown = JNIEnv.GetMethodID (class_ref, "areLabelsShown", "()Z");
			try {
				return JNIEnv.CallBooleanMethod (Handle, id_areLabelsShown);
			} finally {
			}
		}

		static IntPtr id_areMajorTicksShown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='areMajorTicksShown' and count(parameter)=0]"
		[Register ("areMajorTicksShown", "()Z", "")]
		internal unsafe bool AreMajorTicksShown ()
		{
			// Backs MajorTicksShown, with the same cached-ID pattern.
			if (id_areMajorTicksShown == IntPtr.Zero)
				id_areMajorTicksShown = JNIEnv.GetMethodID (class_ref, "areMajorTicksShown", "()Z");
			try {
				return JNIEnv.CallBooleanMethod (Handle, id_areMajorTicksShown);
			} finally {
			}
		}

		static IntPtr id_areMinorTicksShown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TickStyle']/method[@name='areMinorTicksShown' and count(parameter)=0]"
		[Register ("areMinorTicksShown", "()Z", "")]
		internal unsafe bool AreMinorTicksShown ()
		{
			// Backs MinorTicksShown, with the same cached-ID pattern.
			if (id_areMinorTicksShown == IntPtr.Zero)
				id_areMinorTicksShown = JNIEnv.GetMethodID (class_ref, "areMinorTicksShown", "()Z");
			try {
				return JNIEnv.CallBooleanMethod (Handle, id_areMinorTicksShown);
			} finally {
			}
		}

		static IntPtr id_setLabelsShown_Z;
		static IntPtr id_setMajorTicksShown_Z;
		static IntPtr id_setMinorTicksShown_Z;
		static IntPtr id_setLabelColor_I;
		static IntPtr id_setLabelOrientation_Lcom_calmelia_charts_TickMark_Orientation_;
		static IntPtr id_setLabelTextShadowColor_I;
		static IntPtr id_setLabelTextSize_F;
		static IntPtr id_setLabelTypeface_Landroid_graphics_Typeface_;
		static IntPtr id_setLineColor_I;
		static IntPtr id_setLineLength_F;
		static IntPtr id_setLineWidth_F;
		static IntPtr id_setTickGap_F;

		/// <summary>
		/// LabelsShown, MajorTicksShown and MinorTicksShown each pair an internal are-style getter
		/// with a setter method under one bool property.
		/// </summary>
		public bool LabelsShown {
			get { return AreLabelsShown (); }
			set { SetLabelsShown (value); }
		}

		public bool MajorTicksShown {
			get { return AreMajorTicksShown (); }
			set { SetMajorTicksShown (value); }
		}

		public bool MinorTicksShown {
			get { return AreMinorTicksShown (); }
			set { SetMinorTicksShown (value); }
		}
	}
}
