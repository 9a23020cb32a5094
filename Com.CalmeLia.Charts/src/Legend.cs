/*
 * Wraps a Java chart legend view so C# code can read and set its position and placement and read
 * its style through JNI. Each property looks up its Java method ID on first use and keeps it in a
 * static field. It then calls the method on this instance's Handle, and Java.Lang.Object.GetObject
 * wraps the returned object and takes over its local reference. The nested Placement, Position and
 * SymbolAlignment classes wrap Java enum types, each exposing one constant read from a static Java
 * field of its own Java class.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='Legend']"
	[global::Android.Runtime.Register ("com/calmelia/charts/Legend", DoNotGenerateAcw=true)]
	public partial class Legend : global::Android.Views.View {
		/// <summary>
		/// Holds the Java class handle once FindClass has resolved it; zero means the class has not
		/// been looked up yet.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first read and reuses the stored handle afterwards; every
		/// method ID lookup in Legend searches this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/Legend", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, reports to the Java.Lang.Object base the Java class and
		/// managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Legend); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java Legend; transfer states whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected Legend (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getPosition;
		static IntPtr id_setPosition_Lcom_calmelia_charts_Legend_Position_;
		/// <summary>
		/// Named LegendPosition rather than Position because C# does not let a member share its
		/// name with the nested Position type.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.Legend.Position LegendPosition {
			[Register ("getPosition", "()Lcom/calmelia/charts/Legend$Position;", "GetGetPositionHandler")]
			get {
				// A method ID is the same for every Legend instance, so it is resolved once and
				// cached in a static field.
				if (id_getPosition == IntPtr.Zero)
					id_getPosition = JNIEnv.GetMethodID (class_ref, "getPosition", "()Lcom/calmelia/charts/Legend$Position;");
				try {
					// TransferLocalRef hands the local reference returned by the call to the
					// wrapper, which releases it, so repeated reads do not pile up local
					// references.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Legend.Position> (JNIEnv.CallObjectMethod  (Handle, id_getPosition), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPosition", "(Lcom/calmelia/charts/Legend$Position;)V", "GetSetPosition_Lcom_calmelia_charts_Legend_Position_Handler")]
			set {
				if (id_setPosition_Lcom_calmelia_charts_Legend_Position_ == IntPtr.Zero)
					id_setPosition_Lcom_calmelia_charts_Legend_Position_ = JNIEnv.GetMethodID (class_ref, "setPosition", "(Lcom/calmelia/charts/Legend$Position;)V");
				try {
					// One JValue slot on the stack carries the single enum argument; JValue takes
					// the Java handle of value.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// CallVoidMethod dispatches virtually on Handle, so a Java subclass override
					// of setPosition is the one that runs.
					JNIEnv.CallVoidMethod  (Handle, id_setPosition_Lcom_calmelia_charts_Legend_Position_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getPlacement;
		static IntPtr id_setPlacement_Lcom_calmelia_charts_Legend_Placement_;
		public unsafe global::Com.CalmeLia.Charts.Legend.Placement LegendPlacement {
			[Register ("getPlacement", "()Lcom/calmelia/charts/Legend$Placement;", "GetGetPlacementHandler")]
			get {
				// Follows the same lazy lookup as LegendPosition; the getter and setter each keep
				// their own cached ID, so either may be resolved first.
				if (id_getPlacement == IntPtr.Zero)
					id_getPlacement = JNIEnv.GetMethodID (class_ref, "getPlacement", "()Lcom/calmelia/charts/Legend$Placement;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Legend.Placement> (JNIEnv.CallObjectMethod  (Handle, id_getPlacement), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPlacement", "(Lcom/calmelia/charts/Legend$Placement;)V", "GetSetPlacement_Lcom_calmelia_charts_Legend_Placement_Handler")]
			set {
				if (id_setPlacement_Lcom_calmelia_charts_Legend_Placement_ == IntPtr.Zero)
					id_setPlacement_Lcom_calmelia_charts_Legend_Placement_ = JNIEnv.GetMethodID (class_ref, "setPlacement", "(Lcom/calmelia/charts/Legend$Placement;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setPlacement_Lcom_calmelia_charts_Legend_Placement_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getStyle;
		/// <summary>
		/// Read-only here, because only getStyle is bound.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.LegendStyle Style {
			[Register ("getStyle", "()Lcom/calmelia/charts/LegendStyle;", "GetGetStyleHandler")]
			get {
				if (id_getStyle == IntPtr.Zero)
					id_getStyle = JNIEnv.GetMethodID (class_ref, "getStyle", "()Lcom/calmelia/charts/LegendStyle;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.LegendStyle> (JNIEnv.CallObjectMethod  (Handle, id_getStyle), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("com/calmelia/charts/Legend$Placement", DoNotGenerateAcw=true)]
		public sealed class Placement : global::Java.Lang.Enum {
			static IntPtr OUTSIDE_PLOT_AREA_jfieldId;

			[global::Android.Runtime.Register ("OUTSIDE_PLOT_AREA")]
			public static Placement OutsidePlotArea {
				get {
					// Only the field ID is cached; the field value is fetched again on each access
					// and wrapped anew.
					if (OUTSIDE_PLOT_AREA_jfieldId == IntPtr.Zero)
						OUTSIDE_PLOT_AREA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OUTSIDE_PLOT_AREA", "Lcom/calmelia/charts/Legend$Placement;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OUTSIDE_PLOT_AREA_jfieldId);
					return global::Java.Lang.Object.GetObject<Placement> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Legend$Placement", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Placement); }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot construct values and must take them
			/// from the static constant properties.
			/// </summary>
			internal Placement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Wraps the enum type that LegendPosition gets and sets; its own class_ref makes
		/// BottomCenter read the BOTTOM_CENTER field of Legend$Position.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/Legend$Position", DoNotGenerateAcw=true)]
		public sealed class Position : global::Java.Lang.Enum {
			static IntPtr BOTTOM_CENTER_jfieldId;

			[global::Android.Runtime.Register ("BOTTOM_CENTER")]
			public static Position BottomCenter {
				get {
					if (BOTTOM_CENTER_jfieldId == IntPtr.Zero)
						BOTTOM_CENTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM_CENTER", "Lcom/calmelia/charts/Legend$Position;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BOTTOM_CENTER_jfieldId);
					return global::Java.Lang.Object.GetObject<Position> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Legend$Position", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Position); }
			}

			internal Position (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Follows the same pattern for Legend$SymbolAlignment, exposing the RIGHT constant through
		/// Right.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/Legend$SymbolAlignment", DoNotGenerateAcw=true)]
		public sealed class SymbolAlignment : global::Java.Lang.Enum {
			static IntPtr RIGHT_jfieldId;

			[global::Android.Runtime.Register ("RIGHT")]
			public static SymbolAlignment Right {
				get {
					if (RIGHT_jfieldId == IntPtr.Zero)
						RIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RIGHT", "Lcom/calmelia/charts/Legend$SymbolAlignment;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RIGHT_jfieldId);
					return global::Java.Lang.Object.GetObject<SymbolAlignment> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Legend$SymbolAlignment", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SymbolAlignment); }
			}

			internal SymbolAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
