/*
 * Wraps a Java grid-stripe style object so C# code can create one and read its two stripe colors
 * and whether stripes are shown, all through JNI. The Java class handle and each method ID are
 * looked up on first use and kept in static fields shared by every instance, so later calls skip
 * the lookup. Each read goes through Handle, so the instance needs its Java peer attached, either
 * by the public constructor or by the wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridStripeStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/GridStripeStyle", DoNotGenerateAcw=true)]
	public sealed partial class GridStripeStyle : global::Java.Lang.Object {

		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/GridStripeStyle", ref java_class_handle);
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
			get { return typeof (GridStripeStyle); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		internal GridStripeStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridStripeStyle']/constructor[@name='GridStripeStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GridStripeStyle ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be set when the peer is being activated from the Java side; then
			// no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (GridStripeStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object and returns a local reference that
				// TransferLocalRef hands to this wrapper; FinishCreateInstance then runs the Java
				// no-argument constructor on it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getAlternateStripeColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridStripeStyle']/method[@name='getAlternateStripeColor' and count(parameter)=0]"
		[Register ("getAlternateStripeColor", "()I", "GetGetAlternateStripeColorHandler")]
		public unsafe int AlternateStripeColor {
			get {
				// The method ID is looked up once and cached; the int from Java is returned
				// unchanged, with no conversion.
				if (id_getAlternateStripeColor == IntPtr.Zero)
					id_getAlternateStripeColor = JNIEnv.GetMethodID (class_ref, "getAlternateStripeColor", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getAlternateStripeColor);
				} finally {
				}
			}
		}

		static IntPtr id_getStripeColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridStripeStyle']/method[@name='getStripeColor' and count(parameter)=0]"
		[Register ("getStripeColor", "()I", "GetGetStripeColorHandler")]
		public unsafe int StripeColor {
			get {
				if (id_getStripeColor == IntPtr.Zero)
					id_getStripeColor = JNIEnv.GetMethodID (class_ref, "getStripeColor", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getStripeColor);
				} finally {
				}
			}
		}

		static IntPtr id_areGridStripesShown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridStripeStyle']/method[@name='areGridStripesShown' and count(parameter)=0]"
		[Register ("areGridStripesShown", "()Z", "")]
		internal unsafe bool AreGridStripesShown ()
		{
			// Backs the GridStripesShown property; the Java boolean comes back as a C# bool.
			if (id_areGridStripesShown == IntPtr.Zero)
				id_areGridStripesShown = JNIEnv.GetMethodID (class_ref, "areGridStripesShown", "()Z");
			try {
				return JNIEnv.CallBooleanMethod (Handle, id_areGridStripesShown);
			} finally {
			}
		}

		static IntPtr id_setAlternateStripeColor_I;
		static IntPtr id_setGridStripesShown_Z;
		static IntPtr id_setStripeColor_I;

		/// <summary>
		/// Pairs the internal are-style getter with SetGridStripesShown under one bool property.
		/// </summary>
		public bool GridStripesShown {
			get { return AreGridStripesShown (); }
			set { SetGridStripesShown (value); }
		}
	}
}
