/*
 * Exposes a Java series-style class and its nested FillStyle enum to managed code. Each FillStyle
 * constant is read from its Java static field on every access. Only the field ID is cached after
 * the first lookup, and the result is wrapped as a managed peer. Values asks Java for the whole
 * constant array. SeriesStyleInvoker supplies a concrete type for wrapping Java SeriesStyle
 * objects.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/SeriesStyle", DoNotGenerateAcw = true)]
	public abstract class SeriesStyle : global::Java.Lang.Object {

		/// <summary>
		/// This is the only constructor the class declares, so every instance wraps a Java object
		/// that already exists; transfer decides whether the wrapper takes over the reference.
		/// </summary>
		protected SeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("com/calmelia/charts/SeriesStyle$FillStyle", DoNotGenerateAcw=true)]
		public sealed class FillStyle : global::Java.Lang.Enum {

			/// <summary>
			/// FillStyle caches its own class handle under its $-separated JNI name, apart from the
			/// outer class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/SeriesStyle$FillStyle", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FillStyle); }
			}

			internal FillStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr FLAT_jfieldId;
			[Register ("FLAT")]
			public static global::Com.CalmeLia.Charts.SeriesStyle.FillStyle Flat {
				get {
					// Only the field ID is cached; the static field itself is read again on every
					// access.
					if (FLAT_jfieldId == IntPtr.Zero)
						FLAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLAT", "Lcom/calmelia/charts/SeriesStyle$FillStyle;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FLAT_jfieldId);
					// TransferLocalRef hands the local reference from GetStaticObjectField to the
					// wrapper, which then owns and releases it.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr GRADIENT_jfieldId;
			[Register ("GRADIENT")]
			public static global::Com.CalmeLia.Charts.SeriesStyle.FillStyle Gradient {
				get {
					if (GRADIENT_jfieldId == IntPtr.Zero)
						GRADIENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GRADIENT", "Lcom/calmelia/charts/SeriesStyle$FillStyle;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GRADIENT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			[Register ("values", "()[Lcom/calmelia/charts/SeriesStyle$FillStyle;", "")]
			public static global::Com.CalmeLia.Charts.SeriesStyle.FillStyle[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/calmelia/charts/SeriesStyle$FillStyle;");
				try {
					// GetArray turns the returned Java array into a managed FillStyle array and
					// takes over its local reference; a Java enum's values() lists the constants
					// in declaration order.
					return (global::Com.CalmeLia.Charts.SeriesStyle.FillStyle[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.CalmeLia.Charts.SeriesStyle.FillStyle));
				} finally {
				}
			}

			static IntPtr NONE_jfieldId;
			[Register ("NONE")]
			public static global::Com.CalmeLia.Charts.SeriesStyle.FillStyle None {
				get {
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/calmelia/charts/SeriesStyle$FillStyle;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

	}

	[global::Android.Runtime.Register ("com/calmelia/charts/SeriesStyle", DoNotGenerateAcw=true)]
	internal class SeriesStyleInvoker : SeriesStyle {

		public SeriesStyleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// Returning the invoker type keeps GetType() equal to ThresholdType for invoker instances.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesStyleInvoker); }
		}

	}
}
