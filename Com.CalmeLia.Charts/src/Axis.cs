/*
 * Wraps a Java chart axis object so that managed code can read and change it through JNI. Every
 * property and method follows one pattern. It looks up the Java method ID on first use and keeps
 * it in a static field, packs any arguments into a stack-allocated JValue array, calls the method
 * on this wrapper's Handle, and turns any returned object reference into a managed wrapper. All
 * members share the class reference resolved by class_ref, while each member keeps its own cached
 * method ID. The class is abstract, so instances come only through the protected handle
 * constructor or from subclasses.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='Axis']"
	[global::Android.Runtime.Register ("com/calmelia/charts/Axis", DoNotGenerateAcw=true)]
	public abstract partial class Axis : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it, and stays zero until
		/// class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup below goes through this property, so the Java class is found once
		/// and then reused by all members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/Axis", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class this wrapper binds to, for use by the base Java.Lang.Object
		/// machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by naming the managed type that corresponds to that Java
		/// class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Axis); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether to take over and
		/// release the incoming reference or to leave it with the caller.
		/// </summary>
		protected Axis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Zero means the getStyle method ID has not been looked up yet; after the first read of
		/// Style, it holds the ID for every later call.
		/// </summary>
		static IntPtr id_getStyle;
		public unsafe global::Com.CalmeLia.Charts.AxisStyle Style {
			// Only a getter is bound, so Style is read-only from managed code.
			[Register ("getStyle", "()Lcom/calmelia/charts/AxisStyle;", "GetGetStyleHandler")]
			get {
				if (id_getStyle == IntPtr.Zero)
					id_getStyle = JNIEnv.GetMethodID (class_ref, "getStyle", "()Lcom/calmelia/charts/AxisStyle;");
				try {
					// TransferLocalRef hands the local reference returned by the call to
					// GetObject, which wraps it and releases the local reference; a null Java
					// result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.AxisStyle> (JNIEnv.CallObjectMethod  (Handle, id_getStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getTickMarkClippingModeHigh;
		static IntPtr id_setTickMarkClippingModeHigh_Lcom_calmelia_charts_TickMark_ClippingMode_;
		/// <summary>
		/// The $ in the signatures marks ClippingMode as a type nested in TickMark; the getter and
		/// the setter each cache their own method ID in the two fields above.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.TickMark.ClippingMode TickMarkClippingModeHigh {
			[Register ("getTickMarkClippingModeHigh", "()Lcom/calmelia/charts/TickMark$ClippingMode;", "GetGetTickMarkClippingModeHighHandler")]
			get {
				if (id_getTickMarkClippingModeHigh == IntPtr.Zero)
					id_getTickMarkClippingModeHigh = JNIEnv.GetMethodID (class_ref, "getTickMarkClippingModeHigh", "()Lcom/calmelia/charts/TickMark$ClippingMode;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickMark.ClippingMode> (JNIEnv.CallObjectMethod  (Handle, id_getTickMarkClippingModeHigh), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTickMarkClippingModeHigh", "(Lcom/calmelia/charts/TickMark$ClippingMode;)V", "GetSetTickMarkClippingModeHigh_Lcom_calmelia_charts_TickMark_ClippingMode_Handler")]
			set {
				if (id_setTickMarkClippingModeHigh_Lcom_calmelia_charts_TickMark_ClippingMode_ == IntPtr.Zero)
					id_setTickMarkClippingModeHigh_Lcom_calmelia_charts_TickMark_ClippingMode_ = JNIEnv.GetMethodID (class_ref, "setTickMarkClippingModeHigh", "(Lcom/calmelia/charts/TickMark$ClippingMode;)V");
				try {
					// One stack slot is enough for the single argument; the slot order must always
					// match the parameter order in the JNI signature.
					JValue* __args = stackalloc JValue [1];
					// The slot receives the wrapper's Java reference, not the managed object; a
					// null value passes a null reference to Java.
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setTickMarkClippingModeHigh_Lcom_calmelia_charts_TickMark_ClippingMode_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getCurrentDisplayedRange;
		/// <summary>
		/// No setter is bound here, and every read makes a fresh JNI call, so the value is never
		/// cached on the managed side.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Range CurrentDisplayedRange {
			[Register ("getCurrentDisplayedRange", "()Lcom/calmelia/charts/Range;", "GetGetCurrentDisplayedRangeHandler")]
			get {
				if (id_getCurrentDisplayedRange == IntPtr.Zero)
					id_getCurrentDisplayedRange = JNIEnv.GetMethodID (class_ref, "getCurrentDisplayedRange", "()Lcom/calmelia/charts/Range;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentDisplayedRange), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getDataRange;
		/// <summary>
		/// Read-only in the same way as CurrentDisplayedRange, with its own cached getter ID.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Range DataRange {
			[Register ("getDataRange", "()Lcom/calmelia/charts/Range;", "GetGetDataRangeHandler")]
			get {
				if (id_getDataRange == IntPtr.Zero)
					id_getDataRange = JNIEnv.GetMethodID (class_ref, "getDataRange", "()Lcom/calmelia/charts/Range;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (JNIEnv.CallObjectMethod  (Handle, id_getDataRange), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getVisibleRange;
		/// <summary>
		/// The same read-only pattern, bound to getVisibleRange.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Range VisibleRange {
			[Register ("getVisibleRange", "()Lcom/calmelia/charts/Range;", "GetGetVisibleRangeHandler")]
			get {
				if (id_getVisibleRange == IntPtr.Zero)
					id_getVisibleRange = JNIEnv.GetMethodID (class_ref, "getVisibleRange", "()Lcom/calmelia/charts/Range;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (JNIEnv.CallObjectMethod  (Handle, id_getVisibleRange), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getDefaultRange;
		static IntPtr id_setDefaultRange_Lcom_calmelia_charts_Range_;
		/// <summary>
		/// Unlike the other ranges, this one also has a setter, which passes the Range wrapper's
		/// Java reference to setDefaultRange.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Range DefaultRange {
			[Register ("getDefaultRange", "()Lcom/calmelia/charts/Range;", "GetGetDefaultRangeHandler")]
			get {
				if (id_getDefaultRange == IntPtr.Zero)
					id_getDefaultRange = JNIEnv.GetMethodID (class_ref, "getDefaultRange", "()Lcom/calmelia/charts/Range;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultRange), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setDefaultRange", "(Lcom/calmelia/charts/Range;)V", "GetSetDefaultRange_Lcom_calmelia_charts_Range_Handler")]
			set {
				if (id_setDefaultRange_Lcom_calmelia_charts_Range_ == IntPtr.Zero)
					id_setDefaultRange_Lcom_calmelia_charts_Range_ = JNIEnv.GetMethodID (class_ref, "setDefaultRange", "(Lcom/calmelia/charts/Range;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setDefaultRange_Lcom_calmelia_charts_Range_, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Each overload caches its own ID, because JNI identifies a method by its name and
		/// signature together, and the two overloads differ in signature.
		/// </summary>
		static IntPtr id_requestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_;
		/// <summary>
		/// Both arguments are typed as java.lang.Object, so any wrapped Java value is accepted on
		/// the managed side; Java's boolean result is returned unchanged.
		/// </summary>
		[Register ("requestCurrentDisplayedRange", "(Ljava/lang/Object;Ljava/lang/Object;)Z", "GetRequestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_Handler")]
		public unsafe bool RequestCurrentDisplayedRange (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
		{
			if (id_requestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_requestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "requestCurrentDisplayedRange", "(Ljava/lang/Object;Ljava/lang/Object;)Z");
			try {
				// Two slots, filled p0 then p1, to match the two Object parameters of the
				// signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallBooleanMethod  (Handle, id_requestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_, __args);
			} finally {
			}
		}

		static IntPtr id_requestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_ZZ;
		[Register ("requestCurrentDisplayedRange", "(Ljava/lang/Object;Ljava/lang/Object;ZZ)Z", "GetRequestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_ZZHandler")]
		public unsafe bool RequestCurrentDisplayedRange (global::Java.Lang.Object p0, global::Java.Lang.Object p1, bool p2, bool p3)
		{
			if (id_requestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_ZZ == IntPtr.Zero)
				id_requestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_ZZ = JNIEnv.GetMethodID (class_ref, "requestCurrentDisplayedRange", "(Ljava/lang/Object;Ljava/lang/Object;ZZ)Z");
			try {
				// Four slots hold the two objects followed by the two booleans, in the order of
				// the ZZ signature; reordering them would send values to the wrong Java
				// parameters.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				return JNIEnv.CallBooleanMethod  (Handle, id_requestCurrentDisplayedRange_Ljava_lang_Object_Ljava_lang_Object_ZZ, __args);
			} finally {
			}
		}

		static IntPtr id_getMajorTickFrequency;
		static IntPtr id_setMajorTickFrequency_Ljava_lang_Object_;
		/// <summary>
		/// Typed as java.lang.Object because the Java signature is, so the getter hands back the
		/// raw wrapper and callers must cast it themselves.
		/// </summary>
		public unsafe global::Java.Lang.Object MajorTickFrequency {
			[Register ("getMajorTickFrequency", "()Ljava/lang/Object;", "GetGetMajorTickFrequencyHandler")]
			get {
				if (id_getMajorTickFrequency == IntPtr.Zero)
					id_getMajorTickFrequency = JNIEnv.GetMethodID (class_ref, "getMajorTickFrequency", "()Ljava/lang/Object;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getMajorTickFrequency), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMajorTickFrequency", "(Ljava/lang/Object;)V", "GetSetMajorTickFrequency_Ljava_lang_Object_Handler")]
			set {
				if (id_setMajorTickFrequency_Ljava_lang_Object_ == IntPtr.Zero)
					id_setMajorTickFrequency_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setMajorTickFrequency", "(Ljava/lang/Object;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setMajorTickFrequency_Ljava_lang_Object_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getMinorTickFrequency;
		static IntPtr id_setMinorTickFrequency_Ljava_lang_Object_;
		/// <summary>
		/// Follows the same get/set pattern as MajorTickFrequency, with its own pair of cached IDs.
		/// </summary>
		public unsafe global::Java.Lang.Object MinorTickFrequency {
			[Register ("getMinorTickFrequency", "()Ljava/lang/Object;", "GetGetMinorTickFrequencyHandler")]
			get {
				if (id_getMinorTickFrequency == IntPtr.Zero)
					id_getMinorTickFrequency = JNIEnv.GetMethodID (class_ref, "getMinorTickFrequency", "()Ljava/lang/Object;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getMinorTickFrequency), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMinorTickFrequency", "(Ljava/lang/Object;)V", "GetSetMinorTickFrequency_Ljava_lang_Object_Handler")]
			set {
				if (id_setMinorTickFrequency_Ljava_lang_Object_ == IntPtr.Zero)
					id_setMinorTickFrequency_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setMinorTickFrequency", "(Ljava/lang/Object;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setMinorTickFrequency_Ljava_lang_Object_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getCurrentMajorTickFrequency;
		/// <summary>
		/// A read-only counterpart of MajorTickFrequency, bound to a different Java getter, so it
		/// can differ from the value that was set.
		/// </summary>
		public unsafe global::Java.Lang.Object CurrentMajorTickFrequency {
			[Register ("getCurrentMajorTickFrequency", "()Ljava/lang/Object;", "GetGetCurrentMajorTickFrequencyHandler")]
			get {
				if (id_getCurrentMajorTickFrequency == IntPtr.Zero)
					id_getCurrentMajorTickFrequency = JNIEnv.GetMethodID (class_ref, "getCurrentMajorTickFrequency", "()Ljava/lang/Object;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentMajorTickFrequency), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getCurrentMinorTickFrequency;
		public unsafe global::Java.Lang.Object CurrentMinorTickFrequency {
			[Register ("getCurrentMinorTickFrequency", "()Ljava/lang/Object;", "GetGetCurrentMinorTickFrequencyHandler")]
			get {
				if (id_getCurrentMinorTickFrequency == IntPtr.Zero)
					id_getCurrentMinorTickFrequency = JNIEnv.GetMethodID (class_ref, "getCurrentMinorTickFrequency", "()Ljava/lang/Object;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentMinorTickFrequency), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getPixelValueForUserValue_D;
		/// <summary>
		/// Takes a double and returns a float, matching the (D)F signature; the result is a
		/// primitive, so no reference needs releasing.
		/// </summary>
		[Register ("getPixelValueForUserValue", "(D)F", "GetGetPixelValueForUserValue_DHandler")]
		public unsafe float GetPixelValueForUserValue (double p0)
		{
			if (id_getPixelValueForUserValue_D == IntPtr.Zero)
				id_getPixelValueForUserValue_D = JNIEnv.GetMethodID (class_ref, "getPixelValueForUserValue", "(D)F");
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue keeps p0 as a Java double, so the argument crosses without narrowing.
				__args [0] = new JValue (p0);
				return JNIEnv.CallFloatMethod  (Handle, id_getPixelValueForUserValue_D, __args);
			} finally {
			}
		}

		static IntPtr id_getUserValueForPixelValue_F;
		/// <summary>
		/// The reverse direction has different types: a float goes in and a java.lang.Object comes
		/// out, so a pixel-to-value round trip does not return a double directly.
		/// </summary>
		[Register ("getUserValueForPixelValue", "(F)Ljava/lang/Object;", "GetGetUserValueForPixelValue_FHandler")]
		public unsafe global::Java.Lang.Object GetUserValueForPixelValue (float p0)
		{
			if (id_getUserValueForPixelValue_F == IntPtr.Zero)
				id_getUserValueForPixelValue_F = JNIEnv.GetMethodID (class_ref, "getUserValueForPixelValue", "(F)Ljava/lang/Object;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getUserValueForPixelValue_F, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_specifyBarColumnSpacing_Ljava_lang_Object_;
		/// <summary>
		/// Returns nothing; the argument crosses as a plain java.lang.Object reference, and Java
		/// decides how to interpret it.
		/// </summary>
		[Register ("specifyBarColumnSpacing", "(Ljava/lang/Object;)V", "GetSpecifyBarColumnSpacing_Ljava_lang_Object_Handler")]
		public unsafe void SpecifyBarColumnSpacing (global::Java.Lang.Object p0)
		{
			if (id_specifyBarColumnSpacing_Ljava_lang_Object_ == IntPtr.Zero)
				id_specifyBarColumnSpacing_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "specifyBarColumnSpacing", "(Ljava/lang/Object;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_specifyBarColumnSpacing_Ljava_lang_Object_, __args);
			} finally {
			}
		}

		static IntPtr id_getRangePaddingHigh;
		static IntPtr id_setRangePaddingHigh_Ljava_lang_Object_;
		/// <summary>
		/// The two padding properties share one pattern, each with separate getter and setter IDs,
		/// so the low and high values are set by separate calls.
		/// </summary>
		public unsafe global::Java.Lang.Object RangePaddingHigh {
			[Register ("getRangePaddingHigh", "()Ljava/lang/Object;", "GetGetRangePaddingHighHandler")]
			get {
				if (id_getRangePaddingHigh == IntPtr.Zero)
					id_getRangePaddingHigh = JNIEnv.GetMethodID (class_ref, "getRangePaddingHigh", "()Ljava/lang/Object;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getRangePaddingHigh), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRangePaddingHigh", "(Ljava/lang/Object;)V", "GetSetRangePaddingHigh_Ljava_lang_Object_Handler")]
			set {
				if (id_setRangePaddingHigh_Ljava_lang_Object_ == IntPtr.Zero)
					id_setRangePaddingHigh_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setRangePaddingHigh", "(Ljava/lang/Object;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setRangePaddingHigh_Ljava_lang_Object_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getRangePaddingLow;
		static IntPtr id_setRangePaddingLow_Ljava_lang_Object_;
		public unsafe global::Java.Lang.Object RangePaddingLow {
			[Register ("getRangePaddingLow", "()Ljava/lang/Object;", "GetGetRangePaddingLowHandler")]
			get {
				if (id_getRangePaddingLow == IntPtr.Zero)
					id_getRangePaddingLow = JNIEnv.GetMethodID (class_ref, "getRangePaddingLow", "()Ljava/lang/Object;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getRangePaddingLow), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRangePaddingLow", "(Ljava/lang/Object;)V", "GetSetRangePaddingLow_Ljava_lang_Object_Handler")]
			set {
				if (id_setRangePaddingLow_Ljava_lang_Object_ == IntPtr.Zero)
					id_setRangePaddingLow_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setRangePaddingLow", "(Ljava/lang/Object;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setRangePaddingLow_Ljava_lang_Object_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_setMajorTickMarkValues_Ljava_util_List_;
		/// <summary>
		/// Takes a managed IList rather than a Java wrapper, so the list must be turned into a Java
		/// list before the call and released after it.
		/// </summary>
		[Register ("setMajorTickMarkValues", "(Ljava/util/List;)V", "")]
		public unsafe void SetMajorTickMarkValues (global::System.Collections.IList p0)
		{
			if (id_setMajorTickMarkValues_Ljava_util_List_ == IntPtr.Zero)
				id_setMajorTickMarkValues_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setMajorTickMarkValues", "(Ljava/util/List;)V");
			// ToLocalJniHandle creates a local reference to a java.util.List holding the elements
			// of p0; it is made before the try, so the finally only runs once that reference
			// exists.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_setMajorTickMarkValues_Ljava_util_List_, __args);
			} finally {
				// Deletes that local reference whether or not the Java call throws, so repeated
				// calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
