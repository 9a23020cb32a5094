/*
 * Wraps a Java chart title object and the two Java enums nested in it, Orientation and CentersOn.
 * None of the three binds any methods or constants: each only ties a managed type to its Java
 * class through class_ref, ThresholdClass and ThresholdType, and wraps existing Java references
 * through its constructor.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='Title']"
	[global::Android.Runtime.Register ("com/calmelia/charts/Title", DoNotGenerateAcw=true)]
	public partial class Title : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/Title", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Title); }
		}

		/// <summary>
		/// There is no public constructor, so a Title comes from a Java reference or a managed
		/// subclass.
		/// </summary>
		protected Title (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/calmelia/charts/Title$Orientation", DoNotGenerateAcw=true)]
		public sealed class Orientation : global::Java.Lang.Enum {

			/// <summary>
			/// Each nested enum caches its own class handle, separate from Title's, since the Java
			/// class names differ.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Title$Orientation", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Orientation); }
			}

			internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Same shape as Orientation, against Title$CentersOn.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/Title$CentersOn", DoNotGenerateAcw=true)]
		public sealed class CentersOn : global::Java.Lang.Enum {

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Title$CentersOn", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CentersOn); }
			}

			internal CentersOn (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
