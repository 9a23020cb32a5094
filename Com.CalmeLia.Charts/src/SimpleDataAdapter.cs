/*
 * Wraps a Java data adapter class that has a public no-argument constructor, so managed code can
 * create the Java object directly or subclass it. The constructor creates the Java instance
 * through JNI unless a handle already exists. It chooses between the Java class itself and the
 * Java type of a managed subclass.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/SimpleDataAdapter", DoNotGenerateAcw = true)]
	[global::Java.Interop.JavaTypeParameters (new string [] { "Tx" ,"Ty" })]
	public class SimpleDataAdapter : global::Com.CalmeLia.Charts.DataAdapter {

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/SimpleDataAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleDataAdapter); }
		}

		protected SimpleDataAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public SimpleDataAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base receives IntPtr.Zero, so a nonzero Handle means the Java object already
			// exists and only the managed side is being bound; a second Java object must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type so that its
				// overrides are reachable from Java. StartCreateInstance with GetType() builds
				// that object, and FinishCreateInstance runs its ()V constructor.
				if (GetType () != typeof (SimpleDataAdapter)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact type reaches this point; it caches the <init> ID and constructs
				// com/calmelia/charts/SimpleDataAdapter directly.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
