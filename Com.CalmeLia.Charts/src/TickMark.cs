/*
 * Wraps a Java tick mark so managed code can read its state and drawing settings. Each getter
 * looks up its Java method ID once and caches it in a static field. The Java getter then runs on
 * every access, so each read shows the Java object's current state. The nested ClippingMode and
 * Orientation wrappers expose Java enum constants by reading each static field on access. TickMark
 * is sealed and has only an internal constructor, so managed code gets its instances from Java.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/TickMark", DoNotGenerateAcw = true)]
	public sealed class TickMark : global::Java.Lang.Object {

		/// <summary>
		/// All the TickMark getters share this cached handle for com/calmelia/charts/TickMark; each
		/// nested enum keeps its own.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/TickMark", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// TickMark is sealed, so GetType() always equals ThresholdType, and no getter needs the
		/// non-virtual branch that Range.Span has.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TickMark); }
		}

		/// <summary>
		/// Code outside this assembly cannot construct a TickMark; instances come from wrapping
		/// existing Java references.
		/// </summary>
		internal TickMark (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// IntPtr.Zero means the method ID has not been looked up yet; the getter below fills it
		/// in.
		/// </summary>
		static IntPtr id_isMajor;
		public bool IsMajor {
			[Register ("isMajor", "()Z", "GetIsMajorHandler")]
			get {
				// A JNI method ID stays valid while its class is loaded, so one lookup serves
				// every later call on any instance.
				if (id_isMajor == IntPtr.Zero)
					id_isMajor = JNIEnv.GetMethodID (class_ref, "isMajor", "()Z");
				try {
					// Each read is a fresh JNI call, so code that reads in a loop pays this cost
					// every time.
					return JNIEnv.CallBooleanMethod  (Handle, id_isMajor);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelCenter;
		public global::Android.Graphics.Point LabelCenter {
			[Register ("getLabelCenter", "()Landroid/graphics/Point;", "GetGetLabelCenterHandler")]
			get {
				if (id_getLabelCenter == IntPtr.Zero)
					id_getLabelCenter = JNIEnv.GetMethodID (class_ref, "getLabelCenter", "()Landroid/graphics/Point;");
				try {
					// Returns a managed peer for the Java Point, and the peer owns the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (JNIEnv.CallObjectMethod  (Handle, id_getLabelCenter), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getLabelPaint;
		public global::Android.Text.TextPaint LabelPaint {
			[Register ("getLabelPaint", "()Landroid/text/TextPaint;", "GetGetLabelPaintHandler")]
			get {
				if (id_getLabelPaint == IntPtr.Zero)
					id_getLabelPaint = JNIEnv.GetMethodID (class_ref, "getLabelPaint", "()Landroid/text/TextPaint;");
				try {
					// The label getter returns TextPaint, while LinePaint returns plain Paint;
					// each matches its Java return type.
					return global::Java.Lang.Object.GetObject<global::Android.Text.TextPaint> (JNIEnv.CallObjectMethod  (Handle, id_getLabelPaint), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isLabelShown;
		public bool LabelShown {
			[Register ("isLabelShown", "()Z", "GetIsLabelShownHandler")]
			get {
				if (id_isLabelShown == IntPtr.Zero)
					id_isLabelShown = JNIEnv.GetMethodID (class_ref, "isLabelShown", "()Z");
				try {
					// Reads isLabelShown on every access; LineShown below does the same with
					// isLineShown.
					return JNIEnv.CallBooleanMethod  (Handle, id_isLabelShown);
				} finally {
				}
			}
		}

		static IntPtr id_setLabelShown_Z;

		static IntPtr id_getLabelText;
		static IntPtr id_setLabelText_Ljava_lang_String_;
		public string LabelText {
			[Register ("getLabelText", "()Ljava/lang/String;", "GetGetLabelTextHandler")]
			get {
				if (id_getLabelText == IntPtr.Zero)
					id_getLabelText = JNIEnv.GetMethodID (class_ref, "getLabelText", "()Ljava/lang/String;");
				try {
					// GetString builds a managed string from the Java string and takes over its
					// local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLabelText), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getLinePaint;
		public global::Android.Graphics.Paint LinePaint {
			[Register ("getLinePaint", "()Landroid/graphics/Paint;", "GetGetLinePaintHandler")]
			get {
				if (id_getLinePaint == IntPtr.Zero)
					id_getLinePaint = JNIEnv.GetMethodID (class_ref, "getLinePaint", "()Landroid/graphics/Paint;");
				try {
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (JNIEnv.CallObjectMethod  (Handle, id_getLinePaint), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isLineShown;
		public bool LineShown {
			[Register ("isLineShown", "()Z", "GetIsLineShownHandler")]
			get {
				if (id_isLineShown == IntPtr.Zero)
					id_isLineShown = JNIEnv.GetMethodID (class_ref, "isLineShown", "()Z");
				try {
					return JNIEnv.CallBooleanMethod  (Handle, id_isLineShown);
				} finally {
				}
			}
		}

		static IntPtr id_setLineShown_Z;

		static IntPtr id_getValue;
		/// <summary>
		/// The type is Java.Lang.Object because the Java method returns java.lang.Object, so
		/// callers convert it to the concrete type they expect.
		/// </summary>
		public global::Java.Lang.Object Value {
			[Register ("getValue", "()Ljava/lang/Object;", "GetGetValueHandler")]
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()Ljava/lang/Object;");
				try {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Wraps the Java enum nested in TickMark, found by its $-separated JNI name; each of its
		/// three constants is read from a Java static field on access.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/TickMark$ClippingMode", DoNotGenerateAcw=true)]
		public sealed class ClippingMode : global::Java.Lang.Enum {

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/TickMark$ClippingMode", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ClippingMode); }
			}

			/// <summary>
			/// Outside this assembly, constants come only from the static properties or from
			/// Values.
			/// </summary>
			internal ClippingMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr NEITHER_PERSIST_jfieldId;
			[Register ("NEITHER_PERSIST")]
			public static global::Com.CalmeLia.Charts.TickMark.ClippingMode NeitherPersist {
				get {
					if (NEITHER_PERSIST_jfieldId == IntPtr.Zero)
						NEITHER_PERSIST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NEITHER_PERSIST", "Lcom/calmelia/charts/TickMark$ClippingMode;");
					// Each access reads the static field again and wraps the returned local
					// reference; only the field ID is cached.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NEITHER_PERSIST_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickMark.ClippingMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr TICKS_AND_LABELS_PERSIST_jfieldId;
			[Register ("TICKS_AND_LABELS_PERSIST")]
			public static global::Com.CalmeLia.Charts.TickMark.ClippingMode TicksAndLabelsPersist {
				get {
					if (TICKS_AND_LABELS_PERSIST_jfieldId == IntPtr.Zero)
						TICKS_AND_LABELS_PERSIST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TICKS_AND_LABELS_PERSIST", "Lcom/calmelia/charts/TickMark$ClippingMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TICKS_AND_LABELS_PERSIST_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickMark.ClippingMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			[Register ("values", "()[Lcom/calmelia/charts/TickMark$ClippingMode;", "")]
			public static global::Com.CalmeLia.Charts.TickMark.ClippingMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/calmelia/charts/TickMark$ClippingMode;");
				try {
					// One static JNI call returns every constant in declaration order, and
					// GetArray turns the Java array into a managed array, taking over its
					// reference.
					return (global::Com.CalmeLia.Charts.TickMark.ClippingMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.CalmeLia.Charts.TickMark.ClippingMode));
				} finally {
				}
			}

			static IntPtr TICKS_PERSIST_jfieldId;
			[Register ("TICKS_PERSIST")]
			public static global::Com.CalmeLia.Charts.TickMark.ClippingMode TicksPersist {
				get {
					if (TICKS_PERSIST_jfieldId == IntPtr.Zero)
						TICKS_PERSIST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TICKS_PERSIST", "Lcom/calmelia/charts/TickMark$ClippingMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TICKS_PERSIST_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickMark.ClippingMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

		/// <summary>
		/// Wraps the Java enum nested in TickMark with the constants DIAGONAL, HORIZONTAL and
		/// VERTICAL, each carrying an int that XmlValue reads.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/TickMark$Orientation", DoNotGenerateAcw=true)]
		public sealed class Orientation : global::Java.Lang.Enum {

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/TickMark$Orientation", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Orientation); }
			}

			internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr DIAGONAL_jfieldId;
			[Register ("DIAGONAL")]
			public static global::Com.CalmeLia.Charts.TickMark.Orientation Diagonal {
				get {
					if (DIAGONAL_jfieldId == IntPtr.Zero)
						DIAGONAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIAGONAL", "Lcom/calmelia/charts/TickMark$Orientation;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DIAGONAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickMark.Orientation> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr HORIZONTAL_jfieldId;
			[Register ("HORIZONTAL")]
			public static global::Com.CalmeLia.Charts.TickMark.Orientation Horizontal {
				get {
					if (HORIZONTAL_jfieldId == IntPtr.Zero)
						HORIZONTAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HORIZONTAL", "Lcom/calmelia/charts/TickMark$Orientation;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HORIZONTAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickMark.Orientation> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr VERTICAL_jfieldId;
			[Register ("VERTICAL")]
			public static global::Com.CalmeLia.Charts.TickMark.Orientation Vertical {
				get {
					if (VERTICAL_jfieldId == IntPtr.Zero)
						VERTICAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERTICAL", "Lcom/calmelia/charts/TickMark$Orientation;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VERTICAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.TickMark.Orientation> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getXmlValue;
			public int XmlValue {
				[Register ("getXmlValue", "()I", "GetGetXmlValueHandler")]
				get {
					if (id_getXmlValue == IntPtr.Zero)
						id_getXmlValue = JNIEnv.GetMethodID (class_ref, "getXmlValue", "()I");
					try {
						// Returns the int from this constant's Java getXmlValue unchanged, calling
						// Java on each read.
						return JNIEnv.CallIntMethod  (Handle, id_getXmlValue);
					} finally {
					}
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			[Register ("values", "()[Lcom/calmelia/charts/TickMark$Orientation;", "")]
			public static global::Com.CalmeLia.Charts.TickMark.Orientation[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/calmelia/charts/TickMark$Orientation;");
				try {
					// Works the same way as ClippingMode.Values: one static call, then the
					// returned array is converted.
					return (global::Com.CalmeLia.Charts.TickMark.Orientation[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.CalmeLia.Charts.TickMark.Orientation));
				} finally {
				}
			}

		}

	}
}
