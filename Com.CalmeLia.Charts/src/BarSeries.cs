/*
 * Wraps the Java class com/calmelia/charts/BarSeries for C#. Each member resolves a JNI method ID
 * on first use, caches it in a static field and calls the Java method on this object's handle.
 * Because the class is sealed, its members call Java directly and skip the check that routes
 * managed-subclass calls through ThresholdClass. The Style properties cast the base class's values
 * to BarSeriesStyle.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/BarSeries", DoNotGenerateAcw = true)]
	public sealed class BarSeries : BarColumnSeries
	{
		/// <summary>
		/// Global class reference cached by FindClass inside class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_getSeriesStyleProvider;
		static IntPtr id_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_;
		static IntPtr id_createDefaultSeriesStyleProvider;

		/// <summary>
		/// Used when the runtime wraps a Java object it already holds, with transfer saying who
		/// owns the reference.
		/// </summary>
		internal BarSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public BarSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base constructor means the Java object exists, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (BarSeries)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// The constructor ID is cached after the first lookup so later constructions reuse it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}
		
		public BarSeriesStyle Style {
			// The cast assumes the base class holds a BarSeriesStyle.
			get { return (BarSeriesStyle)base.Style; }
			set { base.Style = value; }
		}

		public BarSeriesStyle SelectedStyle {
			get { return (BarSeriesStyle)base.SelectedStyle; }
			set { base.SelectedStyle = value; }
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/calmelia/charts/BarSeries", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (BarSeries); }
		}

		/// <summary>
		/// Only a getter is exposed here; the value comes from the Java getSeriesStyleProvider
		/// method.
		/// </summary>
		public ISeriesStyleProvider SeriesStyleProvider {
			[Register ("getSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;", "GetGetSeriesStyleProviderHandler")]
			get {
				if (id_getSeriesStyleProvider == IntPtr.Zero)
					id_getSeriesStyleProvider = JNIEnv.GetMethodID (class_ref, "getSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;");
				// The local reference returned by Java is passed with TransferLocalRef, so the
				// wrapper takes ownership of it and the caller does not release it.
				return Java.Lang.Object.GetObject<ISeriesStyleProvider> (JNIEnv.CallObjectMethod (Handle, id_getSeriesStyleProvider), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Overrides the base member by calling the Java createDefaultSeriesStyleProvider method on
		/// this handle.
		/// </summary>
		[Register ("createDefaultSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;", "")]
		public override ISeriesStyleProvider CreateDefaultSeriesStyleProvider ()
		{
			// The method ID is resolved once against class_ref and reused on later calls.
			if (id_createDefaultSeriesStyleProvider == IntPtr.Zero)
				id_createDefaultSeriesStyleProvider = JNIEnv.GetMethodID (class_ref, "createDefaultSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;");
			return Java.Lang.Object.GetObject<ISeriesStyleProvider> (JNIEnv.CallObjectMethod (Handle, id_createDefaultSeriesStyleProvider), JniHandleOwnership.TransferLocalRef);
		}
	}
}
