/*
 * Wraps a Java chart series object so C# code can read and set its style, selected style,
 * animation switch, title and data adapter, read its entry and exit animations, and ask it for a
 * default style provider. Each member takes the same path: it looks up the Java method ID on first
 * use and keeps it in a static field, packs any argument into a one-slot JValue array, calls
 * through JNIEnv on Handle, and wraps any returned Java reference in a managed object. Every
 * lookup resolves against class_ref.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='Series']"
	[global::Android.Runtime.Register ("com/calmelia/charts/Series", DoNotGenerateAcw=true)]
	public abstract partial class Series : global::Java.Lang.Object {
		/// <summary>
		/// Zero until class_ref is first read; FindClass fills it through the ref argument, and
		/// later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/Series", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class for this managed level; CreateDefaultSeriesStyleProvider calls through it
		/// non-virtually when the object is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in CreateDefaultSeriesStyleProvider to tell a plain wrapper from
		/// a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Series); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference passed in. The class is abstract, so instances come from Java references or
		/// managed subclasses.
		/// </summary>
		protected Series (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method IDs stay zero until first use and then keep the looked-up ID; the getter and
		/// setter each cache their own.
		/// </summary>
		static IntPtr id_getStyle;
		static IntPtr id_setStyle_Lcom_calmelia_charts_SeriesStyle_;
		public unsafe global::Com.CalmeLia.Charts.SeriesStyle Style {
			[Register ("getStyle", "()Lcom/calmelia/charts/SeriesStyle;", "GetGetStyleHandler")]
			get {
				if (id_getStyle == IntPtr.Zero)
					id_getStyle = JNIEnv.GetMethodID (class_ref, "getStyle", "()Lcom/calmelia/charts/SeriesStyle;");
				try {
					// TransferLocalRef lets the wrapper take and release the local reference the
					// call returned; a null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle> (JNIEnv.CallObjectMethod  (Handle, id_getStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setStyle", "(Lcom/calmelia/charts/SeriesStyle;)V", "GetSetStyle_Lcom_calmelia_charts_SeriesStyle_Handler")]
			set {
				if (id_setStyle_Lcom_calmelia_charts_SeriesStyle_ == IntPtr.Zero)
					id_setStyle_Lcom_calmelia_charts_SeriesStyle_ = JNIEnv.GetMethodID (class_ref, "setStyle", "(Lcom/calmelia/charts/SeriesStyle;)V");
				try {
					// One JValue slot per Java parameter, allocated on the stack for just this
					// call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setStyle_Lcom_calmelia_charts_SeriesStyle_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getSelectedStyle;
		static IntPtr id_setSelectedStyle_Lcom_calmelia_charts_SeriesStyle_;
		/// <summary>
		/// Same get/set pattern as Style, against getSelectedStyle and setSelectedStyle.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.SeriesStyle SelectedStyle {
			[Register ("getSelectedStyle", "()Lcom/calmelia/charts/SeriesStyle;", "GetGetSelectedStyleHandler")]
			get {
				if (id_getSelectedStyle == IntPtr.Zero)
					id_getSelectedStyle = JNIEnv.GetMethodID (class_ref, "getSelectedStyle", "()Lcom/calmelia/charts/SeriesStyle;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle> (JNIEnv.CallObjectMethod  (Handle, id_getSelectedStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSelectedStyle", "(Lcom/calmelia/charts/SeriesStyle;)V", "GetSetSelectedStyle_Lcom_calmelia_charts_SeriesStyle_Handler")]
			set {
				if (id_setSelectedStyle_Lcom_calmelia_charts_SeriesStyle_ == IntPtr.Zero)
					id_setSelectedStyle_Lcom_calmelia_charts_SeriesStyle_ = JNIEnv.GetMethodID (class_ref, "setSelectedStyle", "(Lcom/calmelia/charts/SeriesStyle;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setSelectedStyle_Lcom_calmelia_charts_SeriesStyle_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_isAnimationEnabled;
		static IntPtr id_enableAnimation_Z;
		/// <summary>
		/// The Java names differ for this pair: reads go to isAnimationEnabled and writes to
		/// enableAnimation, so setting false calls enableAnimation(false).
		/// </summary>
		public unsafe bool AnimationEnabled {
			[Register ("isAnimationEnabled", "()Z", "GetIsAnimationEnabledHandler")]
			get {
				if (id_isAnimationEnabled == IntPtr.Zero)
					id_isAnimationEnabled = JNIEnv.GetMethodID (class_ref, "isAnimationEnabled", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_isAnimationEnabled);
				} finally {
				}
			}
			[Register ("enableAnimation", "(Z)V", "GetEnableAnimation_ZHandler")]
			set {
				if (id_enableAnimation_Z == IntPtr.Zero)
					id_enableAnimation_Z = JNIEnv.GetMethodID (class_ref, "enableAnimation", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_enableAnimation_Z, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getEntryAnimation;
		/// <summary>
		/// Read-only: only a Java getter is bound, so there is no setter ID for this property.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.SeriesAnimation EntryAnimation {
			[Register ("getEntryAnimation", "()Lcom/calmelia/charts/SeriesAnimation;", "GetGetEntryAnimationHandler")]
			get {
				if (id_getEntryAnimation == IntPtr.Zero)
					id_getEntryAnimation = JNIEnv.GetMethodID (class_ref, "getEntryAnimation", "()Lcom/calmelia/charts/SeriesAnimation;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesAnimation> (JNIEnv.CallObjectMethod  (Handle, id_getEntryAnimation), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getExitAnimation;
		/// <summary>
		/// Read-only like EntryAnimation; it wraps whatever object getExitAnimation returns.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.SeriesAnimation ExitAnimation {
			[Register ("getExitAnimation", "()Lcom/calmelia/charts/SeriesAnimation;", "GetGetExitAnimationHandler")]
			get {
				if (id_getExitAnimation == IntPtr.Zero)
					id_getExitAnimation = JNIEnv.GetMethodID (class_ref, "getExitAnimation", "()Lcom/calmelia/charts/SeriesAnimation;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesAnimation> (JNIEnv.CallObjectMethod  (Handle, id_getExitAnimation), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getTitle;
		static IntPtr id_setTitle_Ljava_lang_String_;
		/// <summary>
		/// Strings are converted rather than wrapped: the getter copies the Java string into a .NET
		/// string, and the setter builds a new Java string.
		/// </summary>
		public unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				try {
					// GetString copies the characters and, under TransferLocalRef, frees the
					// returned local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				// A new local reference owned by this setter; the finally block deletes it whether
				// or not setTitle throws.
				IntPtr native_value = JNIEnv.NewString (value);
				if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
					id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTitle", "(Ljava/lang/String;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod  (Handle, id_setTitle_Ljava_lang_String_, __args);
				} finally {
					// Without this, each assignment would leave a local reference until the thread
					// returns to Java, and many assignments in a loop could fill the local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_getDataAdapter;
		static IntPtr id_setDataAdapter_Lcom_calmelia_charts_DataAdapter_;
		/// <summary>
		/// Same wrapped-object get/set pattern as Style, for the DataAdapter.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.DataAdapter DataAdapter {
			[Register ("getDataAdapter", "()Lcom/calmelia/charts/DataAdapter;", "GetGetDataAdapterHandler")]
			get {
				if (id_getDataAdapter == IntPtr.Zero)
					id_getDataAdapter = JNIEnv.GetMethodID (class_ref, "getDataAdapter", "()Lcom/calmelia/charts/DataAdapter;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DataAdapter> (JNIEnv.CallObjectMethod  (Handle, id_getDataAdapter), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setDataAdapter", "(Lcom/calmelia/charts/DataAdapter;)V", "GetSetDataAdapter_Lcom_calmelia_charts_DataAdapter_Handler")]
			set {
				if (id_setDataAdapter_Lcom_calmelia_charts_DataAdapter_ == IntPtr.Zero)
					id_setDataAdapter_Lcom_calmelia_charts_DataAdapter_ = JNIEnv.GetMethodID (class_ref, "setDataAdapter", "(Lcom/calmelia/charts/DataAdapter;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setDataAdapter_Lcom_calmelia_charts_DataAdapter_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_createDefaultSeriesStyleProvider;
		[Register ("createDefaultSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;", "GetCreateDefaultSeriesStyleProviderHandler")]
		public virtual unsafe global::Com.CalmeLia.Charts.ISeriesStyleProvider CreateDefaultSeriesStyleProvider ()
		{
			if (id_createDefaultSeriesStyleProvider == IntPtr.Zero)
				id_createDefaultSeriesStyleProvider = JNIEnv.GetMethodID (class_ref, "createDefaultSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;");
			try {

				// A plain Series wrapper makes a normal virtual Java call. A managed subclass gets
				// a non-virtual call on ThresholdClass, so an override that calls base reaches the
				// Java implementation instead of dispatching back into itself. The method ID for
				// that path is looked up on every call, not cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.ISeriesStyleProvider> (JNIEnv.CallObjectMethod  (Handle, id_createDefaultSeriesStyleProvider), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.ISeriesStyleProvider> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createDefaultSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Wraps the Java enum nested in Series. No constants are bound here, so values only arrive
		/// as Java references wrapped through the internal constructor.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/Series$Orientation", DoNotGenerateAcw=true)]
		public sealed class Orientation : global::Java.Lang.Enum {

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Series$Orientation", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Orientation); }
			}

			/// <summary>
			/// Internal, so only this assembly creates these wrappers, each around an existing Java
			/// enum reference.
			/// </summary>
			internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
