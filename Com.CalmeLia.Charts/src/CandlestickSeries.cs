/*
 * Wraps the Java class com/calmelia/charts/CandlestickSeries so C# code can call it and managed
 * subclasses can override its members. Calls from C# resolve a cached method ID and call into
 * Java: a virtual call for a plain CandlestickSeries and a non-virtual call through ThresholdClass
 * for a subclass. Calls from Java reach the static n_ methods through delegates. The handler
 * methods named in each Register attribute build those delegates. The n_ methods turn the raw JNI
 * handles into managed objects and forward to the virtual members, so a subclass override runs.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/CandlestickSeries", DoNotGenerateAcw = true)]
	public class CandlestickSeries : BarColumnSeries
	{
		/// <summary>
		/// Global class reference filled by FindClass on first access to class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		/// <summary>
		/// The cb_ fields cache the delegates that the handler methods build, so each one is
		/// created once.
		/// </summary>
		static Delegate cb_getSeriesStyleProvider;
		static Delegate cb_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_;
		static IntPtr id_getSeriesStyleProvider;
		static IntPtr id_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_;
		static Delegate cb_createDefaultSeriesStyleProvider;
		static IntPtr id_createDefaultSeriesStyleProvider;

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer tells whether this wrapper
		/// now owns the JNI reference.
		/// </summary>
		protected CandlestickSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public CandlestickSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set by the base constructor means a Java object is already attached, so
			// nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from that subclass's Java type so
			// its overrides can be called from Java.
			if (GetType () != typeof (CandlestickSeries)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		public CandlestickSeriesStyle Style {
			// The cast assumes the style stored by the base class is a CandlestickSeriesStyle.
			get { return (CandlestickSeriesStyle)base.Style; }
			set { base.Style = value; }
		}

		public CandlestickSeriesStyle SelectedStyle {
			get { return (CandlestickSeriesStyle)base.SelectedStyle; }
			set { base.SelectedStyle = value; }
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/calmelia/charts/CandlestickSeries", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (CandlestickSeries); }
		}

		/// <summary>
		/// Named as the connector in the getter's Register attribute; the delegate it returns is
		/// what Java's getSeriesStyleProvider is bound to.
		/// </summary>
		static Delegate GetGetSeriesStyleProviderHandler ()
		{
			if (cb_getSeriesStyleProvider == null)
				cb_getSeriesStyleProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSeriesStyleProvider);
			return cb_getSeriesStyleProvider;
		}

		/// <summary>
		/// Called from Java with a borrowed reference to this object, hence DoNotTransfer. The
		/// result goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetSeriesStyleProvider (IntPtr jnienv, IntPtr native__this)
		{
			var series = Java.Lang.Object.GetObject<CandlestickSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ((IJavaObject) series.SeriesStyleProvider);
		}

		static Delegate GetSetSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_Handler ()
		{
			if (cb_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_ == null)
				cb_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_);
			return cb_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_;
		}

		/// <summary>
		/// Both incoming references belong to the Java caller, so neither wrapper takes ownership.
		/// The assignment goes through the virtual setter so a subclass override sees it.
		/// </summary>
		static void n_SetSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var series = Java.Lang.Object.GetObject<CandlestickSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var provider = Java.Lang.Object.GetObject<ISeriesStyleProvider> (native_p0, JniHandleOwnership.DoNotTransfer);
			series.SeriesStyleProvider = provider;
		}

		/// <summary>
		/// Virtual so managed subclasses can override it; Java calls reach an override through
		/// n_GetSeriesStyleProvider.
		/// </summary>
		public virtual ISeriesStyleProvider SeriesStyleProvider {
			[Register ("getSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;", "GetGetSeriesStyleProviderHandler")]
			get {
				if (id_getSeriesStyleProvider == IntPtr.Zero)
					id_getSeriesStyleProvider = JNIEnv.GetMethodID (class_ref, "getSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;");

				// Example: for a plain CandlestickSeries both types match and a normal virtual
				// call is made. For a managed subclass that overrides this property, a virtual
				// call would reach the subclass's Java type, call back into the override and
				// recurse. The non-virtual call through ThresholdClass runs this class's Java code
				// instead.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<ISeriesStyleProvider> (JNIEnv.CallObjectMethod (Handle, id_getSeriesStyleProvider), JniHandleOwnership.TransferLocalRef);

				// On the subclass path the method ID is looked up on every call rather than
				// cached.
				var methodId = JNIEnv.GetMethodID (ThresholdClass, "getSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;");
				return Java.Lang.Object.GetObject<ISeriesStyleProvider> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, methodId), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSeriesStyleProvider", "(Lcom/calmelia/charts/SeriesStyleProvider;)V", "GetSetSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_Handler")]
			set {
				if (id_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_ == IntPtr.Zero)
					id_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_ = JNIEnv.GetMethodID (class_ref, "setSeriesStyleProvider", "(Lcom/calmelia/charts/SeriesStyleProvider;)V");
				// The setter uses the same split: virtual for the exact type, non-virtual through
				// ThresholdClass for a managed subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSeriesStyleProvider_Lcom_calmelia_charts_SeriesStyleProvider_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSeriesStyleProvider", "(Lcom/calmelia/charts/SeriesStyleProvider;)V"), new JValue (value));
			}
		}

		static Delegate GetCreateDefaultSeriesStyleProviderHandler ()
		{
			if (cb_createDefaultSeriesStyleProvider == null)
				cb_createDefaultSeriesStyleProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateDefaultSeriesStyleProvider);
			return cb_createDefaultSeriesStyleProvider;
		}

		/// <summary>
		/// Invoked from Java; it goes through the virtual managed method so a subclass override
		/// produces the provider that Java receives.
		/// </summary>
		static IntPtr n_CreateDefaultSeriesStyleProvider (IntPtr jnienv, IntPtr native__this)
		{
			var series = Java.Lang.Object.GetObject<CandlestickSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ((IJavaObject) series.CreateDefaultSeriesStyleProvider ());
		}

		[Register ("createDefaultSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;", "GetCreateDefaultSeriesStyleProviderHandler")]
		public override ISeriesStyleProvider CreateDefaultSeriesStyleProvider ()
		{
			// The ID is resolved once against class_ref; the subclass path below resolves its own
			// ID against ThresholdClass on each call.
			if (id_createDefaultSeriesStyleProvider == IntPtr.Zero)
				id_createDefaultSeriesStyleProvider = JNIEnv.GetMethodID (class_ref, "createDefaultSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;");

			// Exact type: virtual call. Managed subclass: non-virtual call, so an override calling
			// base reaches Java's implementation without looping back.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<ISeriesStyleProvider> (JNIEnv.CallObjectMethod (Handle, id_createDefaultSeriesStyleProvider), JniHandleOwnership.TransferLocalRef);

			var methodId = JNIEnv.GetMethodID (ThresholdClass, "createDefaultSeriesStyleProvider", "()Lcom/calmelia/charts/SeriesStyleProvider;");
			return Java.Lang.Object.GetObject<ISeriesStyleProvider> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, methodId), JniHandleOwnership.TransferLocalRef);
		}
	}
}
