/*
 * Wraps a Java legend-style object so managed code can read and write its settings through JNI.
 * The constructor creates the Java object, or the Java type registered for a managed subclass, and
 * binds its handle. Every property then forwards to a Java getter or setter. Each accessor looks
 * up its JNI method ID on first use and keeps it in a static field shared by all instances, so
 * later calls skip the lookup. Values cross as JNI int and float, except SymbolAlignment, which is
 * a Java object wrapped in a managed peer.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='LegendStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/LegendStyle", DoNotGenerateAcw=true)]
	public partial class LegendStyle : global::Java.Lang.Object {
		/// <summary>
		/// Global reference to the Java class, zero until class_ref is first read. FindClass fills
		/// it through the ref argument and returns the stored value on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/LegendStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base wrapper which Java class and managed type
		/// this binding stands for. Code compares GetType() against them to spot a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LegendStyle); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// says whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected LegendStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, zero until the first direct construction of a LegendStyle looks
		/// it up.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='LegendStyle']/constructor[@name='LegendStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LegendStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// After the base call, a nonzero handle means this object is already bound to a Java
			// instance, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own registered Java type, so the instance is made
				// from GetType() and the signature instead of from class_ref. For example, a
				// subclass MyStyle gets a Java object of MyStyle's registered type, not a plain
				// LegendStyle, and id_ctor is not used on this path.
				if (GetType () != typeof (LegendStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The handle is set between allocation and the constructor call, so the Java
					// constructor runs on an object already tied to this managed peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Reached only for an instance of exactly LegendStyle. The ID is looked up once
				// and reused for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Each property below keeps its getter and setter method IDs in a pair of static fields.
		/// Zero means not looked up yet; once filled, the ID is reused by every instance.
		/// </summary>
		static IntPtr id_getBackgroundColor;
		static IntPtr id_setBackgroundColor_I;
		/// <summary>
		/// Passed through as a 32-bit Java int, with no conversion in either direction.
		/// </summary>
		public unsafe int BackgroundColor {
			[Register ("getBackgroundColor", "()I", "GetGetBackgroundColorHandler")]
			get {
				if (id_getBackgroundColor == IntPtr.Zero)
					id_getBackgroundColor = JNIEnv.GetMethodID (class_ref, "getBackgroundColor", "()I");
				try {
					// CallIntMethod dispatches virtually, so a Java subclass override of
					// getBackgroundColor is the one that runs.
					return JNIEnv.CallIntMethod  (Handle, id_getBackgroundColor);
				} finally {
				}
			}
			[Register ("setBackgroundColor", "(I)V", "GetSetBackgroundColor_IHandler")]
			set {
				if (id_setBackgroundColor_I == IntPtr.Zero)
					id_setBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(I)V");
				try {
					// The single argument lives in a stack buffer that is valid only for this
					// call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setBackgroundColor_I, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getBorderColor;
		static IntPtr id_setBorderColor_I;
		public unsafe int BorderColor {
			[Register ("getBorderColor", "()I", "GetGetBorderColorHandler")]
			get {
				if (id_getBorderColor == IntPtr.Zero)
					id_getBorderColor = JNIEnv.GetMethodID (class_ref, "getBorderColor", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getBorderColor);
				} finally {
				}
			}
			[Register ("setBorderColor", "(I)V", "GetSetBorderColor_IHandler")]
			set {
				if (id_setBorderColor_I == IntPtr.Zero)
					id_setBorderColor_I = JNIEnv.GetMethodID (class_ref, "setBorderColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setBorderColor_I, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getBorderWidth;
		static IntPtr id_setBorderWidth_F;
		/// <summary>
		/// Floats cross JNI as the F type unchanged. The other float properties below follow the
		/// same steps as this one: lazy ID lookup, virtual call, one-slot stack argument.
		/// </summary>
		public unsafe float BorderWidth {
			[Register ("getBorderWidth", "()F", "GetGetBorderWidthHandler")]
			get {
				if (id_getBorderWidth == IntPtr.Zero)
					id_getBorderWidth = JNIEnv.GetMethodID (class_ref, "getBorderWidth", "()F");
				try {
					return JNIEnv.CallFloatMethod  (Handle, id_getBorderWidth);
				} finally {
				}
			}
			[Register ("setBorderWidth", "(F)V", "GetSetBorderWidth_FHandler")]
			set {
				if (id_setBorderWidth_F == IntPtr.Zero)
					id_setBorderWidth_F = JNIEnv.GetMethodID (class_ref, "setBorderWidth", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setBorderWidth_F, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getTextSize;
		static IntPtr id_setTextSize_F;
		public unsafe float TextSize {
			[Register ("getTextSize", "()F", "GetGetTextSizeHandler")]
			get {
				if (id_getTextSize == IntPtr.Zero)
					id_getTextSize = JNIEnv.GetMethodID (class_ref, "getTextSize", "()F");
				try {
					return JNIEnv.CallFloatMethod  (Handle, id_getTextSize);
				} finally {
				}
			}
			[Register ("setTextSize", "(F)V", "GetSetTextSize_FHandler")]
			set {
				if (id_setTextSize_F == IntPtr.Zero)
					id_setTextSize_F = JNIEnv.GetMethodID (class_ref, "setTextSize", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setTextSize_F, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getPadding;
		static IntPtr id_setPadding_F;
		public unsafe float Padding {
			[Register ("getPadding", "()F", "GetGetPaddingHandler")]
			get {
				if (id_getPadding == IntPtr.Zero)
					id_getPadding = JNIEnv.GetMethodID (class_ref, "getPadding", "()F");
				try {
					return JNIEnv.CallFloatMethod  (Handle, id_getPadding);
				} finally {
				}
			}
			[Register ("setPadding", "(F)V", "GetSetPadding_FHandler")]
			set {
				if (id_setPadding_F == IntPtr.Zero)
					id_setPadding_F = JNIEnv.GetMethodID (class_ref, "setPadding", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setPadding_F, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getCornerRadius;
		static IntPtr id_setCornerRadius_F;
		public unsafe float CornerRadius {
			[Register ("getCornerRadius", "()F", "GetGetCornerRadiusHandler")]
			get {
				if (id_getCornerRadius == IntPtr.Zero)
					id_getCornerRadius = JNIEnv.GetMethodID (class_ref, "getCornerRadius", "()F");
				try {
					return JNIEnv.CallFloatMethod  (Handle, id_getCornerRadius);
				} finally {
				}
			}
			[Register ("setCornerRadius", "(F)V", "GetSetCornerRadius_FHandler")]
			set {
				if (id_setCornerRadius_F == IntPtr.Zero)
					id_setCornerRadius_F = JNIEnv.GetMethodID (class_ref, "setCornerRadius", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setCornerRadius_F, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getSymbolCornerRadius;
		static IntPtr id_setSymbolCornerRadius_F;
		public unsafe float SymbolCornerRadius {
			[Register ("getSymbolCornerRadius", "()F", "GetGetSymbolCornerRadiusHandler")]
			get {
				if (id_getSymbolCornerRadius == IntPtr.Zero)
					id_getSymbolCornerRadius = JNIEnv.GetMethodID (class_ref, "getSymbolCornerRadius", "()F");
				try {
					return JNIEnv.CallFloatMethod  (Handle, id_getSymbolCornerRadius);
				} finally {
				}
			}
			[Register ("setSymbolCornerRadius", "(F)V", "GetSetSymbolCornerRadius_FHandler")]
			set {
				if (id_setSymbolCornerRadius_F == IntPtr.Zero)
					id_setSymbolCornerRadius_F = JNIEnv.GetMethodID (class_ref, "setSymbolCornerRadius", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setSymbolCornerRadius_F, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getSymbolAlignment;
		static IntPtr id_setSymbolAlignment_Lcom_calmelia_charts_Legend_SymbolAlignment_;
		/// <summary>
		/// Unlike the other properties, this one carries a Java object of the alignment type nested
		/// in the legend class, so the getter returns a managed peer rather than a primitive.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Legend.SymbolAlignment SymbolAlignment {
			[Register ("getSymbolAlignment", "()Lcom/calmelia/charts/Legend$SymbolAlignment;", "GetGetSymbolAlignmentHandler")]
			get {
				if (id_getSymbolAlignment == IntPtr.Zero)
					id_getSymbolAlignment = JNIEnv.GetMethodID (class_ref, "getSymbolAlignment", "()Lcom/calmelia/charts/Legend$SymbolAlignment;");
				try {
					// TransferLocalRef hands the local reference returned by the call to
					// GetObject, which wraps it and releases the local reference, so nothing here
					// has to free it.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Legend.SymbolAlignment> (JNIEnv.CallObjectMethod  (Handle, id_getSymbolAlignment), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSymbolAlignment", "(Lcom/calmelia/charts/Legend$SymbolAlignment;)V", "GetSetSymbolAlignment_Lcom_calmelia_charts_Legend_SymbolAlignment_Handler")]
			set {
				if (id_setSymbolAlignment_Lcom_calmelia_charts_Legend_SymbolAlignment_ == IntPtr.Zero)
					id_setSymbolAlignment_Lcom_calmelia_charts_Legend_SymbolAlignment_ = JNIEnv.GetMethodID (class_ref, "setSymbolAlignment", "(Lcom/calmelia/charts/Legend$SymbolAlignment;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue stores the value's JNI handle, so the Java setter receives the same
					// Java object the managed peer wraps.
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setSymbolAlignment_Lcom_calmelia_charts_Legend_SymbolAlignment_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getSymbolLabelGap;
		static IntPtr id_setSymbolLabelGap_F;
		public unsafe float SymbolLabelGap {
			[Register ("getSymbolLabelGap", "()F", "GetGetSymbolLabelGapHandler")]
			get {
				if (id_getSymbolLabelGap == IntPtr.Zero)
					id_getSymbolLabelGap = JNIEnv.GetMethodID (class_ref, "getSymbolLabelGap", "()F");
				try {
					return JNIEnv.CallFloatMethod  (Handle, id_getSymbolLabelGap);
				} finally {
				}
			}
			[Register ("setSymbolLabelGap", "(F)V", "GetSetSymbolLabelGap_FHandler")]
			set {
				if (id_setSymbolLabelGap_F == IntPtr.Zero)
					id_setSymbolLabelGap_F = JNIEnv.GetMethodID (class_ref, "setSymbolLabelGap", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setSymbolLabelGap_F, __args);
				} finally {
				}
			}
		}
	}
}
