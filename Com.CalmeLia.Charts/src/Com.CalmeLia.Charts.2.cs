/*
 * Binds Java chart classes to managed peers through JNI. Each managed type finds its Java class by
 * name and caches method IDs in static fields on first use. Property reads and writes are
 * forwarded to the Java object behind Handle. Calls also run the other way: each Get…Handler
 * method creates and caches a delegate over a static n_ method, which lets Java reach the managed
 * peer and any managed override. ThresholdType and ThresholdClass choose between virtual dispatch
 * (the exact bound type) and nonvirtual dispatch (a managed subclass). BuildConfig exposes build
 * constants, and CartesianSeriesInvoker gives Java CartesianSeries objects a managed type to wrap
 * them.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BounceDelayAnimationCurve']"
	[global::Android.Runtime.Register ("com/calmelia/charts/BounceDelayAnimationCurve", DoNotGenerateAcw=true)]
	public partial class BounceDelayAnimationCurve : global::Com.CalmeLia.Charts.AnimationCurve {
		/// <summary>
		/// Holds the Java class reference that JNIEnv.FindClass fills in on first lookup and reuses
		/// afterwards. It is declared new because the base type declares a field with the same
		/// name, so each class caches its own class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Method ID of the Java no-argument constructor. It stays zero until the first managed
		/// construction of this exact type looks it up.
		/// </summary>
		static IntPtr id_ctor;
		
		static IntPtr id_valueAtTime_F;

		/// <summary>
		/// Wraps a Java object that already exists, for example one handed out by Java code.
		/// transfer says whether this peer takes ownership of the given reference; no Java
		/// constructor runs here.
		/// </summary>
		protected BounceDelayAnimationCurve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BounceDelayAnimationCurve']/constructor[@name='BounceDelayAnimationCurve' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BounceDelayAnimationCurve () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be set if the runtime bound this peer to an existing Java object
			// while the base constructor ran. Creating a second Java instance here would orphan
			// that binding.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must be instantiated through the Java type registered for
				// that subclass rather than the bound class. Otherwise Java calls to overridden
				// methods would never reach the subclass's managed overrides.
				if (GetType () != typeof (BounceDelayAnimationCurve)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The lookup is cached so that later constructions skip the JNI search. The check
				// is on zero because zero means the ID was not yet fetched.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
				// constructor, and SetHandle must come between the two. TransferLocalRef hands the
				// JNI local reference to this peer, so the caller must not release it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		
		/// <summary>
		/// Resolves the Java class by its slash-separated JNI name. Passing java_class_handle by
		/// ref lets FindClass store the result, so only the first access pays for the lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/BounceDelayAnimationCurve", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// The Java class that nonvirtual calls target when the runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() to decide dispatch: an equal type means no managed override can
		/// exist below this class, so plain virtual Java calls are used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BounceDelayAnimationCurve); }
		}
		
		/// <summary>
		/// Cached delegate for the Java-to-managed ValueAtTime callback. It is created once and
		/// then shared by every instance.
		/// </summary>
		static Delegate cb_valueAtTime_F;
		/// <summary>
		/// Returns the callback that Java's native valueAtTime method is bound to.
		/// JNINativeWrapper.CreateDelegate wraps n_ValueAtTime_F so the runtime can handle a
		/// managed exception thrown during the callback.
		/// </summary>
		static Delegate GetValueAtTime_FHandler ()
		{
			if (cb_valueAtTime_F == null)
				cb_valueAtTime_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ValueAtTime_F);
			return cb_valueAtTime_F;
		}
		
		/// <summary>
		/// Entry point Java calls with the JNI environment, the Java object and the time argument.
		/// The result is returned to Java unchanged.
		/// </summary>
		static float n_ValueAtTime_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			// GetObject finds or creates the managed peer for the Java object. DoNotTransfer
			// leaves ownership of native__this with the caller, because JNI owns arguments passed
			// into native methods.
			global::Com.CalmeLia.Charts.BounceDelayAnimationCurve __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BounceDelayAnimationCurve> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed subclass's ValueAtTime override supplies the
			// value Java receives.
			return __this.ValueAtTime (p0);
		}
		
	}
}
namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/calmelia/charts/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.calmelia.charts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "premium";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']/field[@name='INFO']"
		[Register ("INFO")]
		public const string Info = (string) "pelroriacharts - Version: 1.9.1-0, Edition: Premium, Build Date: 2017-02-28 12:48";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1009001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.9.1-0";
		/// <summary>
		/// Per-class cache for the BuildConfig Java class. The constants declared above are C#
		/// consts, so the compiler copies their values into calling code and they are never read
		/// from Java at run time. Callers keep old values until they are recompiled.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Constructor method ID, cached after the first managed construction, as in the other
		/// bound classes.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Internal, so only code in this assembly can wrap an existing Java BuildConfig object.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the runtime has already attached this peer to a Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The lookup runs once. After that every construction reuses the stored ID.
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
		/// Same caching lookup as the other class_ref properties, but with its own
		/// java_class_handle, so the classes never share a cached class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/BuildConfig", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// BuildConfig declares no forwarded Java methods, but the base type still reads these
		/// properties.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}
		
	}
}
namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/CandlestickSeriesStyle", DoNotGenerateAcw=true)]
	public partial class CandlestickSeriesStyle : global::Com.CalmeLia.Charts.SeriesStyle {
		/// <summary>
		/// Class cache for CandlestickSeriesStyle. The new modifier keeps it separate from the
		/// cache of the base style class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_ctor_Lcom_calmelia_charts_CandlestickSeriesStyle_;

		/// <summary>
		/// Used by the runtime when it wraps a Java style object that already exists. No Java
		/// constructor is invoked.
		/// </summary>
		protected CandlestickSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Method ID for getFallingColor, filled on the first read. The matching setter ID is
		/// stored separately.
		/// </summary>
		static IntPtr id_getFallingColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/method[@name='getFallingColor' and count(parameter)=0]"
		public virtual unsafe int FallingColor {
			// The Register attribute connects this getter to the Java method name, the JNI
			// signature returning int, and the handler that supplies the Java-to-managed callback.
			[Register ("getFallingColor", "()I", "GetGetFallingColorHandler")]
			get {
				// A lazy lookup means a misspelled name or signature fails on first access, not
				// when the class loads.
				if (id_getFallingColor == IntPtr.Zero)
					id_getFallingColor = JNIEnv.GetMethodID (class_ref, "getFallingColor", "()I");
				try {

					// When this object is exactly CandlestickSeriesStyle, the cached ID is called
					// with virtual dispatch. For a managed subclass, a nonvirtual call into the
					// bound class's own method keeps a subclass override that calls base from
					// recursing back into itself. The else branch looks up its method ID on every
					// call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getFallingColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFallingColor", "()I"));
				} finally {
				}
			}
			// Setter bound to setFallingColor with the signature (I)V. Its callback handler is
			// GetSetFallingColor_IHandler.
			[Register ("setFallingColor", "(I)V", "GetSetFallingColor_IHandler")]
			set {
				if (id_setFallingColor_I == IntPtr.Zero)
					id_setFallingColor_I = JNIEnv.GetMethodID (class_ref, "setFallingColor", "(I)V");
				try {
					// One stack-allocated JValue carries the single int argument. Its lifetime
					// ends with the setter, which is long enough for the synchronous JNI call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// Uses the same dispatch choice as the getter, so reads and writes agree on
					// which implementation runs for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFallingColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFallingColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Separate cache for the setter's method ID, because setter and getter have different
		/// names and signatures.
		/// </summary>
		static IntPtr id_setFallingColor_I;

		static IntPtr id_getFallingColorGradient;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/method[@name='getFallingColorGradient' and count(parameter)=0]"
		public virtual unsafe int FallingColorGradient {
			// The gradient getter follows the same pattern as FallingColor: the ID is looked up
			// lazily, then the call dispatches virtually or nonvirtually.
			[Register ("getFallingColorGradient", "()I", "GetGetFallingColorGradientHandler")]
			get {
				if (id_getFallingColorGradient == IntPtr.Zero)
					id_getFallingColorGradient = JNIEnv.GetMethodID (class_ref, "getFallingColorGradient", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getFallingColorGradient);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFallingColorGradient", "()I"));
				} finally {
				}
			}
			[Register ("setFallingColorGradient", "(I)V", "GetSetFallingColorGradient_IHandler")]
			set {
				if (id_setFallingColorGradient_I == IntPtr.Zero)
					id_setFallingColorGradient_I = JNIEnv.GetMethodID (class_ref, "setFallingColorGradient", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFallingColorGradient_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFallingColorGradient", "(I)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_setFallingColorGradient_I;

		/// <summary>
		/// Method ID cache for getOutlineColor. Like the other color properties, the value travels
		/// as a Java int.
		/// </summary>
		static IntPtr id_getOutlineColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/method[@name='getOutlineColor' and count(parameter)=0]"
		public virtual unsafe int OutlineColor {
			[Register ("getOutlineColor", "()I", "GetGetOutlineColorHandler")]
			get {
				if (id_getOutlineColor == IntPtr.Zero)
					id_getOutlineColor = JNIEnv.GetMethodID (class_ref, "getOutlineColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getOutlineColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOutlineColor", "()I"));
				} finally {
				}
			}
			[Register ("setOutlineColor", "(I)V", "GetSetOutlineColor_IHandler")]
			set {
				if (id_setOutlineColor_I == IntPtr.Zero)
					id_setOutlineColor_I = JNIEnv.GetMethodID (class_ref, "setOutlineColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOutlineColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOutlineColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_setOutlineColor_I;

		static IntPtr id_getOutlineWidth;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/method[@name='getOutlineWidth' and count(parameter)=0]"
		public virtual unsafe float OutlineWidth {
			// Float-valued getter. Its ()F signature requires CallFloatMethod; using the int
			// variants with a float method ID would misread the return value.
			[Register ("getOutlineWidth", "()F", "GetGetOutlineWidthHandler")]
			get {
				if (id_getOutlineWidth == IntPtr.Zero)
					id_getOutlineWidth = JNIEnv.GetMethodID (class_ref, "getOutlineWidth", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getOutlineWidth);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOutlineWidth", "()F"));
				} finally {
				}
			}
			[Register ("setOutlineWidth", "(F)V", "GetSetOutlineWidth_FHandler")]
			set {
				if (id_setOutlineWidth_F == IntPtr.Zero)
					id_setOutlineWidth_F = JNIEnv.GetMethodID (class_ref, "setOutlineWidth", "(F)V");
				try {
					// The JValue float constructor keeps the argument's float type, which matches
					// the (F)V signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOutlineWidth_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOutlineWidth", "(F)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_setOutlineWidth_F;

		/// <summary>
		/// Rising-color accessors mirror the falling-color ones, with their own cached IDs.
		/// </summary>
		static IntPtr id_getRisingColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/method[@name='getRisingColor' and count(parameter)=0]"
		public virtual unsafe int RisingColor {
			[Register ("getRisingColor", "()I", "GetGetRisingColorHandler")]
			get {
				if (id_getRisingColor == IntPtr.Zero)
					id_getRisingColor = JNIEnv.GetMethodID (class_ref, "getRisingColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRisingColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRisingColor", "()I"));
				} finally {
				}
			}
			[Register ("setRisingColor", "(I)V", "GetSetRisingColor_IHandler")]
			set {
				if (id_setRisingColor_I == IntPtr.Zero)
					id_setRisingColor_I = JNIEnv.GetMethodID (class_ref, "setRisingColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRisingColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRisingColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_setRisingColor_I;

		static IntPtr id_getRisingColorGradient;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/method[@name='getRisingColorGradient' and count(parameter)=0]"
		public virtual unsafe int RisingColorGradient {
			[Register ("getRisingColorGradient", "()I", "GetGetRisingColorGradientHandler")]
			get {
				if (id_getRisingColorGradient == IntPtr.Zero)
					id_getRisingColorGradient = JNIEnv.GetMethodID (class_ref, "getRisingColorGradient", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRisingColorGradient);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRisingColorGradient", "()I"));
				} finally {
				}
			}
			[Register ("setRisingColorGradient", "(I)V", "GetSetRisingColorGradient_IHandler")]
			set {
				if (id_setRisingColorGradient_I == IntPtr.Zero)
					id_setRisingColorGradient_I = JNIEnv.GetMethodID (class_ref, "setRisingColorGradient", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRisingColorGradient_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRisingColorGradient", "(I)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_setRisingColorGradient_I;

		/// <summary>
		/// Stick properties use the same forward-and-cache scheme, with an int color and a float
		/// width.
		/// </summary>
		static IntPtr id_getStickColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/method[@name='getStickColor' and count(parameter)=0]"
		public virtual unsafe int StickColor {
			[Register ("getStickColor", "()I", "GetGetStickColorHandler")]
			get {
				if (id_getStickColor == IntPtr.Zero)
					id_getStickColor = JNIEnv.GetMethodID (class_ref, "getStickColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStickColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStickColor", "()I"));
				} finally {
				}
			}
			[Register ("setStickColor", "(I)V", "GetSetStickColor_IHandler")]
			set {
				if (id_setStickColor_I == IntPtr.Zero)
					id_setStickColor_I = JNIEnv.GetMethodID (class_ref, "setStickColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStickColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStickColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_setStickColor_I;

		static IntPtr id_getStickWidth;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/method[@name='getStickWidth' and count(parameter)=0]"
		public virtual unsafe float StickWidth {
			[Register ("getStickWidth", "()F", "GetGetStickWidthHandler")]
			get {
				if (id_getStickWidth == IntPtr.Zero)
					id_getStickWidth = JNIEnv.GetMethodID (class_ref, "getStickWidth", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getStickWidth);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStickWidth", "()F"));
				} finally {
				}
			}
			[Register ("setStickWidth", "(F)V", "GetSetStickWidth_FHandler")]
			set {
				if (id_setStickWidth_F == IntPtr.Zero)
					id_setStickWidth_F = JNIEnv.GetMethodID (class_ref, "setStickWidth", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStickWidth_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStickWidth", "(F)V"), __args);
				} finally {
				}
			}
		}

		static IntPtr id_setStickWidth_F;
		/// <summary>
		/// Callback delegates, one for each accessor. Each stays null until its Get…Handler runs,
		/// and is then kept for the life of the process so the native binding keeps pointing at a
		/// live delegate.
		/// </summary>
		static Delegate cb_getFallingColor;
		static Delegate cb_setFallingColor_I;
		static Delegate cb_getFallingColorGradient;
		static Delegate cb_setFallingColorGradient_I;
		static Delegate cb_getOutlineColor;
		static Delegate cb_setOutlineColor_I;
		static Delegate cb_getOutlineWidth;
		static Delegate cb_setOutlineWidth_F;
		static Delegate cb_getRisingColor;
		static Delegate cb_setRisingColor_I;
		static Delegate cb_getRisingColorGradient;
		static Delegate cb_setRisingColorGradient_I;
		static Delegate cb_getStickColor;
		static Delegate cb_setStickColor_I;
		static Delegate cb_getStickWidth;
		static Delegate cb_setStickWidth_F;
		/// <summary>
		/// Named by the third argument of the getter's Register attribute. The runtime calls it
		/// when binding Java's getFallingColor to managed code.
		/// </summary>
		static Delegate GetGetFallingColorHandler ()
		{
			if (cb_getFallingColor == null)
				cb_getFallingColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFallingColor);
			return cb_getFallingColor;
		}
		
		/// <summary>
		/// Java-side entry that returns the managed FallingColor. A subclass override therefore
		/// answers Java's calls.
		/// </summary>
		static int n_GetFallingColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the JNI reference belongs to the calling Java frame, so the peer
			// lookup must not release it.
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FallingColor;
		}
		
		static Delegate GetSetFallingColor_IHandler ()
		{
			if (cb_setFallingColor_I == null)
				cb_setFallingColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFallingColor_I);
			return cb_setFallingColor_I;
		}
		
		/// <summary>
		/// Receives the int that Java passes to setFallingColor and routes it through the managed
		/// setter.
		/// </summary>
		static void n_SetFallingColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning the virtual property runs any managed override. The base setter then
			// forwards to Java through the nonvirtual path if the runtime type is a subclass.
			__this.FallingColor = p0;
		}
		
		static Delegate GetGetFallingColorGradientHandler ()
		{
			if (cb_getFallingColorGradient == null)
				cb_getFallingColorGradient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFallingColorGradient);
			return cb_getFallingColorGradient;
		}
		
		static int n_GetFallingColorGradient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FallingColorGradient;
		}
		
		static Delegate GetSetFallingColorGradient_IHandler ()
		{
			if (cb_setFallingColorGradient_I == null)
				cb_setFallingColorGradient_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFallingColorGradient_I);
			return cb_setFallingColorGradient_I;
		}
		
		static void n_SetFallingColorGradient_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FallingColorGradient = p0;
		}
		
		static Delegate GetGetOutlineColorHandler ()
		{
			if (cb_getOutlineColor == null)
				cb_getOutlineColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOutlineColor);
			return cb_getOutlineColor;
		}
		
		static int n_GetOutlineColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OutlineColor;
		}
		
		static Delegate GetSetOutlineColor_IHandler ()
		{
			if (cb_setOutlineColor_I == null)
				cb_setOutlineColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOutlineColor_I);
			return cb_setOutlineColor_I;
		}
		
		static void n_SetOutlineColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OutlineColor = p0;
		}
		
		static Delegate GetGetOutlineWidthHandler ()
		{
			if (cb_getOutlineWidth == null)
				cb_getOutlineWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOutlineWidth);
			return cb_getOutlineWidth;
		}
		
		/// <summary>
		/// Float-returning callback. Its delegate type Func&lt;IntPtr, IntPtr, float&gt; must match
		/// the JNI signature ()F.
		/// </summary>
		static float n_GetOutlineWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OutlineWidth;
		}
		
		static Delegate GetSetOutlineWidth_FHandler ()
		{
			if (cb_setOutlineWidth_F == null)
				cb_setOutlineWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetOutlineWidth_F);
			return cb_setOutlineWidth_F;
		}
		
		/// <summary>
		/// Float setter callback. Its Action type has a float third parameter to match (F)V.
		/// </summary>
		static void n_SetOutlineWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OutlineWidth = p0;
		}
		
		static Delegate GetGetRisingColorHandler ()
		{
			if (cb_getRisingColor == null)
				cb_getRisingColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRisingColor);
			return cb_getRisingColor;
		}
		
		static int n_GetRisingColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RisingColor;
		}
		
		static Delegate GetSetRisingColor_IHandler ()
		{
			if (cb_setRisingColor_I == null)
				cb_setRisingColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRisingColor_I);
			return cb_setRisingColor_I;
		}
		
		static void n_SetRisingColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RisingColor = p0;
		}
		
		static Delegate GetGetRisingColorGradientHandler ()
		{
			if (cb_getRisingColorGradient == null)
				cb_getRisingColorGradient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRisingColorGradient);
			return cb_getRisingColorGradient;
		}
		
		static int n_GetRisingColorGradient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RisingColorGradient;
		}
		
		static Delegate GetSetRisingColorGradient_IHandler ()
		{
			if (cb_setRisingColorGradient_I == null)
				cb_setRisingColorGradient_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRisingColorGradient_I);
			return cb_setRisingColorGradient_I;
		}
		
		static void n_SetRisingColorGradient_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RisingColorGradient = p0;
		}
		
		static Delegate GetGetStickColorHandler ()
		{
			if (cb_getStickColor == null)
				cb_getStickColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStickColor);
			return cb_getStickColor;
		}
		
		static int n_GetStickColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StickColor;
		}
		
		static Delegate GetSetStickColor_IHandler ()
		{
			if (cb_setStickColor_I == null)
				cb_setStickColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStickColor_I);
			return cb_setStickColor_I;
		}
		
		static void n_SetStickColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StickColor = p0;
		}
		
		static Delegate GetGetStickWidthHandler ()
		{
			if (cb_getStickWidth == null)
				cb_getStickWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetStickWidth);
			return cb_getStickWidth;
		}
		
		static float n_GetStickWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StickWidth;
		}
		
		static Delegate GetSetStickWidth_FHandler ()
		{
			if (cb_setStickWidth_F == null)
				cb_setStickWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetStickWidth_F);
			return cb_setStickWidth_F;
		}
		
		/// <summary>
		/// Last callback, which applies a Java-side stick width change to the managed property.
		/// </summary>
		static void n_SetStickWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.CandlestickSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CandlestickSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StickWidth = p0;
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CandlestickSeriesStyle']/constructor[@name='CandlestickSeriesStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CandlestickSeriesStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, for example when Java created
			// the object and the runtime built this peer for it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses get an instance of their own registered Java type, so Java calls to
				// the accessors reach managed overrides through the n_ callbacks.
				if (GetType () != typeof (CandlestickSeriesStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The local reference from StartCreateInstance passes to this peer before
				// FinishCreateInstance runs the Java constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		
		/// <summary>
		/// Looks up the style class on first access and stores it in this class's own
		/// java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/CandlestickSeriesStyle", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// The target of nonvirtual accessor calls when a managed subclass is in use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every accessor compares its runtime type against this value to pick virtual or
		/// nonvirtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CandlestickSeriesStyle); }
		}
		
	}
}
namespace Com.CalmeLia.Charts
{
	/// <summary>
	/// Registered under the same Java name as CartesianSeries, so the runtime can wrap a Java
	/// CartesianSeries object in a managed instance of this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/calmelia/charts/CartesianSeries", DoNotGenerateAcw=true)]
	internal class CartesianSeriesInvoker : CartesianSeries {
		/// <summary>
		/// Only wraps an existing handle, because this type never constructs a Java object.
		/// transfer states whether the wrapper takes ownership of the reference.
		/// </summary>
		public CartesianSeriesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		
		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType. Inherited
		/// accessors therefore use plain virtual Java calls, which is the Java object's own
		/// behavior.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CartesianSeriesInvoker); }
		}
	}
}
