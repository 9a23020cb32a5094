/*
 * Exposes three Java chart classes to C# as managed wrappers that forward each member to the Java
 * object behind Handle through JNI. Most Java calls first look up a method or field ID, keep it in
 * a static field, then invoke it and wrap any returned Java reference in a managed object. Each
 * overridable member also has an n_ callback and a lazily built delegate, named in its Register
 * attribute, through which Java can call back into a managed override. Those members choose
 * between a virtual and a nonvirtual JNI call, depending on whether the runtime type is the bound
 * class itself or a managed subclass. DateFrequency nests its Java enum Denomination, whose
 * constants are read from static Java fields, and DateRange turns the Java dates it reads into
 * System.DateTime values through DateUtils.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java peer for this type, since
	/// com/calmelia/charts/DataPoint already exists on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/calmelia/charts/DataPoint", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"Tx",    "Ty"})]
	public partial class DataPoint : global::Java.Lang.Object, IData, ISelectableData {
		// Holds the JNI class reference for com/calmelia/charts/DataPoint once class_ref has
		// looked it up; it stays zero until the first read.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass receives the field by ref, so the first lookup is stored there and
				// later reads reuse it instead of searching again.
				return JNIEnv.FindClass ("com/calmelia/charts/DataPoint", ref java_class_handle);
			}
		}
		// ThresholdClass and ThresholdType let the member calls below tell the bound class apart
		// from a managed subclass. When GetType() differs from ThresholdType, calls go
		// nonvirtually to this Java class.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DataPoint); }
		}

		// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		// reference or leaves it with the caller.
		protected DataPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// X and Y read through the virtual GetX and GetY, so a subclass override of those methods
		// also changes what these properties return.
		public global::Java.Lang.Object X {
			get {
				return GetX ();
			}
		}

		public global::Java.Lang.Object Y {
			get {
				return GetY ();
			}
		}

		// Cached delegate for the getSelected callback, built on the first request and reused for
		// every later one.
		static Delegate cb_getSelected;
		// Named in the Register attribute on Selected, this supplies the delegate that Java
		// invokes when a managed subclass overrides getSelected.
		static Delegate GetGetSelectedHandler ()
		{
			if (cb_getSelected == null)
				cb_getSelected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetSelected);
			return cb_getSelected;
		}

		// Entry point for Java calls to getSelected. It finds the managed wrapper for native__this
		// and returns its Selected, so an override in a managed subclass answers the Java caller.
		static bool n_GetSelected (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the calling JNI frame and the
			// wrapper must not release it.
			global::Com.CalmeLia.Charts.DataPoint __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DataPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Selected;
		}

#pragma warning disable 0169
		static Delegate cb_getX;
		// Same lazy pattern as GetGetSelectedHandler, but for getX, which returns an object
		// reference rather than a boolean.
		static Delegate GetGetXHandler ()
		{
			if (cb_getX == null)
				cb_getX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetX);
			return cb_getX;
		}

		// Follows the same path as n_GetSelected, but the managed result is an object, so it is
		// handed back to Java as a handle.
		static IntPtr n_GetX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.DataPoint __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DataPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own local reference to the returned object, separate
			// from the one the managed wrapper holds.
			return JNIEnv.ToLocalJniHandle (__this.GetX ());
		}

		static Delegate cb_getY;
		static Delegate GetGetYHandler ()
		{
			if (cb_getY == null)
				cb_getY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetY);
			return cb_getY;
		}

		// Mirror of n_GetX for getY.
		static IntPtr n_GetY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.DataPoint __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DataPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetY ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DataPoint']"
		static IntPtr id_ctor_Ljava_lang_Object_Ljava_lang_Object_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DataPoint']/constructor[@name='DataPoint' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object']]"
		static IntPtr id_ctor_Ljava_lang_Object_Ljava_lang_Object_Z;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DataPoint']/constructor[@name='DataPoint' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='boolean']]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DataPoint']/method[@name='getSelected' and count(parameter)=0]"
		public virtual unsafe bool Selected {
			// The third Register argument names GetGetSelectedHandler, linking the Java method
			// getSelected to the managed callback above.
			[Register ("getSelected", "()Z", "GetGetSelectedHandler")]
			get {
				// The method ID is looked up once against class_ref and kept in id_getSelected for
				// all later calls.
				if (id_getSelected == IntPtr.Zero)
					id_getSelected = JNIEnv.GetMethodID (class_ref, "getSelected", "()Z");
				try {

					// For a plain DataPoint, a virtual call lets Java dispatch normally. A managed
					// subclass has a Java peer that forwards getSelected to the managed override.
					// A virtual call would come straight back here through n_GetSelected, so the
					// nonvirtual call on ThresholdClass runs the DataPoint implementation instead.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getSelected);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSelected", "()Z"));
				} finally {
				}
			}
		}

		static IntPtr id_getSelected;
		static IntPtr id_getX;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DataPoint']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()Ljava/lang/Object;", "GetGetXHandler")]
		public virtual unsafe global::Java.Lang.Object GetX ()
		{
			// Cached on first use, like id_getSelected; the signature says getX takes nothing and
			// returns a java.lang.Object.
			if (id_getX == IntPtr.Zero)
				id_getX = JNIEnv.GetMethodID (class_ref, "getX", "()Ljava/lang/Object;");
			try {

				// TransferLocalRef hands the local reference returned by getX to the new wrapper,
				// which from then on owns it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getX), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getX", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_getY;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DataPoint']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()Ljava/lang/Object;", "GetGetYHandler")]
		public virtual unsafe global::Java.Lang.Object GetY ()
		{
			// Cached like id_getX; the branch below makes the same virtual or nonvirtual choice as
			// GetX.
			if (id_getY == IntPtr.Zero)
				id_getY = JNIEnv.GetMethodID (class_ref, "getY", "()Ljava/lang/Object;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getY), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getY", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

	[global::Android.Runtime.Register ("com/calmelia/charts/DateFrequency", DoNotGenerateAcw=true)]
	public partial class DateFrequency : global::Java.Lang.Object {
		/// <summary>
		/// Class reference cache for com/calmelia/charts/DateFrequency, filled on the first
		/// class_ref read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/DateFrequency", ref java_class_handle);
			}
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DateFrequency); }
		}

		/// <summary>
		/// Used when an existing Java DateFrequency needs a managed wrapper; transfer decides who
		/// owns javaReference.
		/// </summary>
		protected DateFrequency (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateFrequency']/constructor[@name='DateFrequency' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DateFrequency ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero. If it is already set, this wrapper is already
			// bound to a Java object, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java peer class. Its instance is therefore
				// created from GetType() with the no-argument signature, rather than from
				// DateFrequency's constructor ID.
				if (GetType () != typeof (DateFrequency)) {
					// SetHandle sits between StartCreateInstance and FinishCreateInstance, so the
					// wrapper is already bound to the new Java object when its constructor runs.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// For DateFrequency itself, the <init> ID with signature ()V is cached in id_ctor
				// and used for both creation steps.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Reads and writes go through GetDenomination and SetDenomination, so each access crosses
		/// into Java instead of keeping a managed copy.
		/// </summary>
		public global::Com.CalmeLia.Charts.DateFrequency.Denomination DateDenomination {
			get {
				return GetDenomination ();
			}
			set {
				SetDenomination (value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateFrequency']/constructor[@name='DateFrequency' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.calmelia.charts.DateFrequency.Denomination']]"
		static IntPtr id_ctor_ILcom_calmelia_charts_DateFrequency_Denomination_;
		static IntPtr id_getQuantity;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateFrequency']/method[@name='getQuantity' and count(parameter)=0]"
		public unsafe int Quantity {
			// The getter always calls getQuantity virtually on Handle, without the subclass check
			// that the virtual members use.
			[Register ("getQuantity", "()I", "GetGetQuantityHandler")]
			get {
				if (id_getQuantity == IntPtr.Zero)
					id_getQuantity = JNIEnv.GetMethodID (class_ref, "getQuantity", "()I");
				try {
					// The int comes back directly from CallIntMethod, so there is no reference to
					// wrap or release.
					return JNIEnv.CallIntMethod (Handle, id_getQuantity);
				} finally {
				}
			}
		}

		static IntPtr id_setQuantity_I;
		/// <summary>
		/// Delegate for Java calls to clone, created lazily by GetCloneHandler and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_clone;
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
			return cb_clone;
		}

		/// <summary>
		/// Lets a Java call to clone reach a managed override of Clone. The resulting DateFrequency
		/// is returned to Java as a local handle.
		/// </summary>
		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.DateFrequency __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}

		static IntPtr id_clone;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateFrequency']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Lcom/calmelia/charts/DateFrequency;", "GetCloneHandler")]
		internal virtual unsafe global::Com.CalmeLia.Charts.DateFrequency Clone ()
		{
			if (id_clone == IntPtr.Zero)
				id_clone = JNIEnv.GetMethodID (class_ref, "clone", "()Lcom/calmelia/charts/DateFrequency;");
			try {

				// Makes the same virtual or nonvirtual choice as DataPoint.GetX, so a managed
				// subclass that calls base Clone gets the Java DateFrequency copy instead of
				// looping back through n_Clone.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency> (JNIEnv.CallObjectMethod  (Handle, id_clone), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clone", "()Lcom/calmelia/charts/DateFrequency;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_getDenomination;
		/// <summary>
		/// No handler is named, so getDenomination is called virtually on Handle in every case and
		/// cannot be overridden from managed code.
		/// </summary>
		[Register ("getDenomination", "()Lcom/calmelia/charts/DateFrequency$Denomination;", "")]
		internal unsafe global::Com.CalmeLia.Charts.DateFrequency.Denomination GetDenomination ()
		{
			if (id_getDenomination == IntPtr.Zero)
				id_getDenomination = JNIEnv.GetMethodID (class_ref, "getDenomination", "()Lcom/calmelia/charts/DateFrequency$Denomination;");
			try {
				// The returned enum constant is wrapped as Denomination, and ownership of its
				// local reference passes to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (JNIEnv.CallObjectMethod  (Handle, id_getDenomination), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_;
		static Delegate GetSetDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_Handler ()
		{
			if (cb_setDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_ == null)
				cb_setDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_);
			return cb_setDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_;
		}

		/// <summary>
		/// Callback for Java calls to setDenomination. Both the target and the argument are wrapped
		/// without taking ownership, since their references belong to the JNI caller, and the call
		/// is forwarded to SetDenomination.
		/// </summary>
		static void n_SetDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.DateFrequency __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.DateFrequency.Denomination p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDenomination (p0);
		}

		static IntPtr id_setDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_;

		/// <summary>
		/// Managed view of the Java enum DateFrequency$Denomination. Its constants are not stored
		/// as managed objects; each property reads the Java static field again on every access.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/DateFrequency$Denomination", DoNotGenerateAcw=true)]
		public sealed class Denomination : global::Java.Lang.Enum {
			/// <summary>
			/// Field IDs for the seven enum constants, each filled on the first read of its
			/// property and zero until then.
			/// </summary>
			static IntPtr DAYS_jfieldId;
			static IntPtr HOURS_jfieldId;
			static IntPtr MINUTES_jfieldId;
			static IntPtr MONTHS_jfieldId;
			static IntPtr SECONDS_jfieldId;
			static IntPtr WEEKS_jfieldId;
			static IntPtr YEARS_jfieldId;

			/// <summary>
			/// Caches the DAYS field ID, reads the static field from class_ref, and wraps the
			/// result, taking ownership of the local reference; the six properties below repeat
			/// these steps for their own fields.
			/// </summary>
			[global::Android.Runtime.Register ("DAYS")]
			public static global::Com.CalmeLia.Charts.DateFrequency.Denomination Days {
				get {
					if (DAYS_jfieldId == IntPtr.Zero)
						DAYS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DAYS", "Lcom/calmelia/charts/DateFrequency$Denomination;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DAYS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("HOURS")]
			public static global::Com.CalmeLia.Charts.DateFrequency.Denomination Hours {
				get {
					if (HOURS_jfieldId == IntPtr.Zero)
						HOURS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HOURS", "Lcom/calmelia/charts/DateFrequency$Denomination;");
					// Same steps as Days, using the HOURS field.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HOURS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("MINUTES")]
			public static global::Com.CalmeLia.Charts.DateFrequency.Denomination Minutes {
				get {
					if (MINUTES_jfieldId == IntPtr.Zero)
						MINUTES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MINUTES", "Lcom/calmelia/charts/DateFrequency$Denomination;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MINUTES_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("MONTHS")]
			public static global::Com.CalmeLia.Charts.DateFrequency.Denomination Months {
				get {
					if (MONTHS_jfieldId == IntPtr.Zero)
						MONTHS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MONTHS", "Lcom/calmelia/charts/DateFrequency$Denomination;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MONTHS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SECONDS")]
			public static global::Com.CalmeLia.Charts.DateFrequency.Denomination Seconds {
				get {
					if (SECONDS_jfieldId == IntPtr.Zero)
						SECONDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SECONDS", "Lcom/calmelia/charts/DateFrequency$Denomination;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SECONDS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("WEEKS")]
			public static global::Com.CalmeLia.Charts.DateFrequency.Denomination Weeks {
				get {
					if (WEEKS_jfieldId == IntPtr.Zero)
						WEEKS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEEKS", "Lcom/calmelia/charts/DateFrequency$Denomination;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WEEKS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("YEARS")]
			public static global::Com.CalmeLia.Charts.DateFrequency.Denomination Years {
				get {
					if (YEARS_jfieldId == IntPtr.Zero)
						YEARS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "YEARS", "Lcom/calmelia/charts/DateFrequency$Denomination;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, YEARS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency.Denomination> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class reference for the nested enum, looked up by its binary name, in which $
			/// separates the outer and inner class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/DateFrequency$Denomination", ref java_class_handle);
				}
			}
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Denomination); }
			}

			/// <summary>
			/// Internal, so code outside the assembly gets Denomination values from the constant
			/// properties or Values rather than by constructing them.
			/// </summary>
			internal Denomination (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateFrequency.Denomination']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/calmelia/charts/DateFrequency$Denomination;", "")]
			public static unsafe global::Com.CalmeLia.Charts.DateFrequency.Denomination[] Values ()
			{
				// values is looked up with GetStaticMethodID because it belongs to the enum class,
				// not to an instance, and is called through class_ref.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/calmelia/charts/DateFrequency$Denomination;");
				try {
					// GetArray takes the returned Java array reference with TransferLocalRef and
					// converts it into a managed Denomination array, cast from the object it
					// returns.
					return (global::Com.CalmeLia.Charts.DateFrequency.Denomination[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.CalmeLia.Charts.DateFrequency.Denomination));
				} finally {
				}
			}

			static IntPtr id_values;
		}

	}

	[global::Android.Runtime.Register ("com/calmelia/charts/DateRange", DoNotGenerateAcw=true)]
	public partial class DateRange : global::Com.CalmeLia.Charts.Range {
		/// <summary>
		/// DateRange keeps its own class reference, so that ThresholdClass below names DateRange
		/// rather than its base class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/DateRange", ref java_class_handle);
			}
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DateRange); }
		}

		protected DateRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getMaximum;
		/// <summary>
		/// This handler is named in the Register attribute of MaximumInternal. The Java method
		/// getMaximum is bound to the managed MaximumInternal, not to the public Maximum property.
		/// </summary>
		static Delegate GetMaximumInternalHandler ()
		{
			if (cb_getMaximum == null)
				cb_getMaximum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MaximumInternal);
			return cb_getMaximum;
		}

		/// <summary>
		/// Java calls to getMaximum arrive here and are answered by MaximumInternal, so a managed
		/// override of it supplies the Java Date.
		/// </summary>
		static IntPtr n_MaximumInternal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.DateRange __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateRange> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MaximumInternal ());
		}

		static Delegate cb_getMinimum;
		static Delegate GetMinimumInternalHandler ()
		{
			if (cb_getMinimum == null)
				cb_getMinimum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MinimumInternal);
			return cb_getMinimum;
		}

		/// <summary>
		/// Counterpart of n_MaximumInternal for getMinimum, answered by MinimumInternal.
		/// </summary>
		static IntPtr n_MinimumInternal (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.DateRange __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateRange> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MinimumInternal ());
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateRange']"
		static IntPtr id_ctor_Ljava_util_Date_Ljava_util_Date_;
		static IntPtr id_getMaximum;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateRange']/method[@name='getMaximum' and count(parameter)=0]"
		[Register ("getMaximum", "()Ljava/util/Date;", "GetMaximumInternalHandler")]
		internal virtual unsafe global::Java.Util.Date MaximumInternal ()
		{
			// The signature ()Ljava/util/Date; means the result stays a Java Date here; Maximum
			// does the conversion to DateTime.
			if (id_getMaximum == IntPtr.Zero)
				id_getMaximum = JNIEnv.GetMethodID (class_ref, "getMaximum", "()Ljava/util/Date;");
			try {

				// A plain DateRange calls getMaximum virtually. A managed subclass calls the
				// DateRange implementation nonvirtually, so n_MaximumInternal does not route the
				// call back into the override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod  (Handle, id_getMaximum), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaximum", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_getMinimum;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateRange']/method[@name='getMinimum' and count(parameter)=0]"
		[Register ("getMinimum", "()Ljava/util/Date;", "GetMinimumInternalHandler")]
		internal virtual unsafe global::Java.Util.Date MinimumInternal ()
		{
			// Cached once like id_getMaximum; the branch below follows the same threshold rule.
			if (id_getMinimum == IntPtr.Zero)
				id_getMinimum = JNIEnv.GetMethodID (class_ref, "getMinimum", "()Ljava/util/Date;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod  (Handle, id_getMinimum), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinimum", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Converts each DateTime to a Java Date through DateUtils before chaining to the
		/// Date-taking constructor, keeping the order minimum, then maximum.
		/// </summary>
		public DateRange (global::System.DateTime minimum, global::System.DateTime maximum) : this (DateUtils.ConvertToJavaDate (minimum), DateUtils.ConvertToJavaDate (maximum))
		{
		}

		/// <summary>
		/// Minimum and Maximum read the Java dates through the internal methods on every access and
		/// convert them with DateUtils.ConvertToDateTime. An override of MinimumInternal or
		/// MaximumInternal therefore changes these values too.
		/// </summary>
		public global::System.DateTime Minimum {
			get {
				return DateUtils.ConvertToDateTime (MinimumInternal ());
			}
		}

		public global::System.DateTime Maximum {
			get {
				return DateUtils.ConvertToDateTime (MaximumInternal ());
			}
		}

	}
}
