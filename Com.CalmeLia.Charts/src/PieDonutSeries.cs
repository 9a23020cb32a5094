/*
 * Wraps a Java pie/donut series class for managed code over JNI. The Java class reference is
 * looked up once and cached, and the draw direction is read and written by calling the Java getter
 * and setter on the wrapped object. DrawDirection and RadialEffect wrap Java enums, and each of
 * their instances is built around an existing Java reference. The series type is abstract, so
 * instances only wrap a Java object that already exists, through the protected handle constructor.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieDonutSeries']"
	[global::Android.Runtime.Register ("com/calmelia/charts/PieDonutSeries", DoNotGenerateAcw=true)]
	public abstract partial class PieDonutSeries : global::Com.CalmeLia.Charts.Series {
		/// <summary>
		/// Zero until the first read of class_ref; FindClass then stores the class reference here
		/// and returns it on later calls without another lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/PieDonutSeries", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base Java object wrapper uses ThresholdClass and ThresholdType to know which Java
		/// class and managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieDonutSeries); }
		}

		/// <summary>
		/// Adopts an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected PieDonutSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getDrawDirection;
		static IntPtr id_setDrawDirection_Lcom_calmelia_charts_PieDonutSeries_DrawDirection_;
		/// <summary>
		/// This internal property always makes a plain virtual Java call and has no branch on the
		/// managed subclass, unlike the properties of PieDonutSeriesStyle.
		/// </summary>
		internal unsafe global::Com.CalmeLia.Charts.PieDonutSeries.DrawDirection DrawDirectionInternal {
			[Register ("getDrawDirection", "()Lcom/calmelia/charts/PieDonutSeries$DrawDirection;", "GetGetDrawDirectionHandler")]
			get {
				if (id_getDrawDirection == IntPtr.Zero)
					id_getDrawDirection = JNIEnv.GetMethodID (class_ref, "getDrawDirection", "()Lcom/calmelia/charts/PieDonutSeries$DrawDirection;");
				try {
					// TransferLocalRef makes the returned wrapper own the local reference that
					// Java hands back, so no separate delete is needed.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieDonutSeries.DrawDirection> (JNIEnv.CallObjectMethod  (Handle, id_getDrawDirection), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setDrawDirection", "(Lcom/calmelia/charts/PieDonutSeries$DrawDirection;)V", "GetSetDrawDirection_Lcom_calmelia_charts_PieDonutSeries_DrawDirection_Handler")]
			set {
				if (id_setDrawDirection_Lcom_calmelia_charts_PieDonutSeries_DrawDirection_ == IntPtr.Zero)
					id_setDrawDirection_Lcom_calmelia_charts_PieDonutSeries_DrawDirection_ = JNIEnv.GetMethodID (class_ref, "setDrawDirection", "(Lcom/calmelia/charts/PieDonutSeries$DrawDirection;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The enum wrapper travels as its Java reference in the single argument slot.
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setDrawDirection_Lcom_calmelia_charts_PieDonutSeries_DrawDirection_, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Each instance only adopts an existing Java enum reference through the internal
		/// constructor, so values come from the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/PieDonutSeries$DrawDirection", DoNotGenerateAcw=true)]
		public sealed class DrawDirection : global::Java.Lang.Enum {

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/PieDonutSeries$DrawDirection", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DrawDirection); }
			}

			internal DrawDirection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Same shape as DrawDirection; PieDonutSeriesStyle.RadialEffect takes and returns this
		/// type.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/PieDonutSeries$RadialEffect", DoNotGenerateAcw=true)]
		public sealed class RadialEffect : global::Java.Lang.Enum {

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/PieDonutSeries$RadialEffect", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RadialEffect); }
			}

			internal RadialEffect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
