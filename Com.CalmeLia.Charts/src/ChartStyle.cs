/*
 * Wraps the Java class com/calmelia/charts/ChartStyle so managed code can create a style object
 * and read or write three int settings: BackgroundColor, PlotAreaBackgroundColor and
 * CanvasBackgroundColor. Each getter and setter looks up its Java method ID on first use and keeps
 * it in a static field shared by all instances. It then calls the Java accessor on this object's
 * Handle. Values cross unchanged as JNI ints; nothing here converts them or checks their range.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ChartStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/ChartStyle", DoNotGenerateAcw=true)]
	public partial class ChartStyle : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/ChartStyle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChartStyle); }
		}

		protected ChartStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stored ID of the Java no-argument constructor, filled the first time an exact ChartStyle
		/// is built.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ChartStyle']/constructor[@name='ChartStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ChartStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclass path: creating from GetType() makes the Java peer of the managed
				// subclass rather than a bare ChartStyle, so that subclass's overrides stay
				// reachable from Java.
				if (GetType () != typeof (ChartStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle runs before FinishCreateInstance, so this managed object is already
				// bound to the new Java object when its constructor runs. TransferLocalRef hands
				// the local reference returned by StartCreateInstance over to the runtime.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getBackgroundColor;
		static IntPtr id_setBackgroundColor_I;
		public unsafe int BackgroundColor {
			[Register ("getBackgroundColor", "()I", "GetGetBackgroundColorHandler")]
			get {
				if (id_getBackgroundColor == IntPtr.Zero)
					id_getBackgroundColor = JNIEnv.GetMethodID (class_ref, "getBackgroundColor", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getBackgroundColor);
				} finally {
				}
			}
			[Register ("setBackgroundColor", "(I)V", "GetSetBackgroundColor_IHandler")]
			set {
				if (id_setBackgroundColor_I == IntPtr.Zero)
					id_setBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(I)V");
				try {
					// stackalloc puts the one-element argument array on the stack, so nothing
					// needs freeing after the call; value goes across as a JNI int.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setBackgroundColor_I, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getPlotAreaBackgroundColor;
		static IntPtr id_setPlotAreaBackgroundColor_I;
		/// <summary>
		/// Same lookup-then-call steps as BackgroundColor, but against getPlotAreaBackgroundColor
		/// and setPlotAreaBackgroundColor, each with its own stored ID.
		/// </summary>
		public unsafe int PlotAreaBackgroundColor {
			[Register ("getPlotAreaBackgroundColor", "()I", "GetGetPlotAreaBackgroundColorHandler")]
			get {
				if (id_getPlotAreaBackgroundColor == IntPtr.Zero)
					id_getPlotAreaBackgroundColor = JNIEnv.GetMethodID (class_ref, "getPlotAreaBackgroundColor", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getPlotAreaBackgroundColor);
				} finally {
				}
			}
			[Register ("setPlotAreaBackgroundColor", "(I)V", "GetSetPlotAreaBackgroundColor_IHandler")]
			set {
				if (id_setPlotAreaBackgroundColor_I == IntPtr.Zero)
					id_setPlotAreaBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setPlotAreaBackgroundColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setPlotAreaBackgroundColor_I, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getCanvasBackgroundColor;
		static IntPtr id_setCanvasBackgroundColor_I;
		/// <summary>
		/// Each accessor keeps its own ID. A read before any write still calls Java, so it returns
		/// whatever the Java object currently holds.
		/// </summary>
		public unsafe int CanvasBackgroundColor {
			[Register ("getCanvasBackgroundColor", "()I", "GetGetCanvasBackgroundColorHandler")]
			get {
				if (id_getCanvasBackgroundColor == IntPtr.Zero)
					id_getCanvasBackgroundColor = JNIEnv.GetMethodID (class_ref, "getCanvasBackgroundColor", "()I");
				try {
					return JNIEnv.CallIntMethod  (Handle, id_getCanvasBackgroundColor);
				} finally {
				}
			}
			[Register ("setCanvasBackgroundColor", "(I)V", "GetSetCanvasBackgroundColor_IHandler")]
			set {
				if (id_setCanvasBackgroundColor_I == IntPtr.Zero)
					id_setCanvasBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setCanvasBackgroundColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setCanvasBackgroundColor_I, __args);
				} finally {
				}
			}
		}
	}
}
