/*
 * Wraps the Java class com/calmelia/charts/BandSeries for C# through JNI. The constructors either
 * keep a Java object the base constructor already attached or create a new Java instance. The two
 * style properties hand values to the base class and cast them back to BandSeriesStyle.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/BandSeries", DoNotGenerateAcw = true)]
	public class BandSeries : CartesianSeries
	{
		/// <summary>
		/// JNI class reference that FindClass stores on the first read of class_ref and returns on
		/// later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Lcom_calmelia_charts_Series_Orientation_;
		static IntPtr id_ctor;

		protected BandSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public BandSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor attached an existing Java object, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets its Java instance built from its own registered Java type
			// rather than this class.
			if (GetType () != typeof (BandSeries)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// The no-argument constructor ID is looked up once and kept in id_ctor for later
			// constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		public BandSeriesStyle Style {
			// The cast assumes the style held by the base class is a BandSeriesStyle.
			get { return (BandSeriesStyle)base.Style; }
			set { base.Style = value; }
		}

		public BandSeriesStyle SelectedStyle {
			get { return (BandSeriesStyle)base.SelectedStyle; }
			set { base.SelectedStyle = value; }
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/calmelia/charts/BandSeries", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (BandSeries); }
		}
	}
}
