/*
 * Binds the Java class com/calmelia/charts/AnnotationsManager to a managed type, so .NET code can
 * list and remove chart annotations and Java can call back into managed overrides that list, add
 * or remove them. Managed-to-Java calls use cached JNI class and method IDs. They dispatch
 * virtually or non-virtually depending on whether the instance is a managed subclass.
 * Java-to-managed calls arrive at the static n_ methods, whose delegates are built lazily by the
 * handler methods named in each Register attribute. Each n_ method resolves the managed instance
 * for the Java handle, converts the arguments and invokes the matching virtual member.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Android.Text;
namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.Register ("com/calmelia/charts/AnnotationsManager", DoNotGenerateAcw=true)]
	public partial class AnnotationsManager : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class handle, zero until class_ref is first read; 'new' hides the base member
		/// of the same name so this class keeps its own cache.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first read and returns the cached value
				// afterwards, so every method ID lookup in this class shares one class reference.
				return JNIEnv.FindClass ("com/calmelia/charts/AnnotationsManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementation is called non-virtually when the instance is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() before each Java call; a managed subclass inherits this value
		/// unchanged, so its GetType() differs and the non-virtual path is taken.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AnnotationsManager); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer says whether this
		/// wrapper takes over the passed JNI reference or leaves it with the caller.
		/// </summary>
		protected AnnotationsManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for Java-to-managed calls of getAnnotations, created on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getAnnotations;
		static IntPtr id_getAnnotations;

		/// <summary>
		/// Looked up by name from the Register attribute on Annotations; returns the same delegate
		/// on every call after the first.
		/// </summary>
		static Delegate GetGetAnnotationsHandler ()
		{
			if (cb_getAnnotations == null)
				cb_getAnnotations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnnotations);
			return cb_getAnnotations;
		}

		/// <summary>
		/// Entry point when Java calls getAnnotations on an object backed by a managed subclass.
		/// DoNotTransfer leaves the JNI references with the Java caller. ToLocalJniHandle turns the
		/// managed list into a Java list and returns a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetAnnotations (IntPtr jnienv, IntPtr native__this)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<Annotation>.ToLocalJniHandle (__this.Annotations);
		}
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.CalmeLia.Charts.Annotation> Annotations {
			[global::Android.Runtime.Register ("getAnnotations", "()Ljava/util/List;", "GetGetAnnotationsHandler")]
			get {
				// The method ID is looked up once and cached for all later virtual calls.
				if (id_getAnnotations == IntPtr.Zero)
					id_getAnnotations = JNIEnv.GetMethodID (class_ref, "getAnnotations", "()Ljava/util/List;");
				try {

					// Example: if MyManager derives from AnnotationsManager and overrides
					// Annotations, GetType() is MyManager, not AnnotationsManager, so the
					// non-virtual call reaches the Java implementation. A virtual call there would
					// reach the Java-side override, come back through n_GetAnnotations into the
					// managed override, and recurse.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.CalmeLia.Charts.Annotation>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAnnotations), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.CalmeLia.Charts.Annotation>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAnnotations", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Delegate for Java-to-managed calls of addBoxAnnotation(Range, Range, Axis, Axis), built
		/// once by the handler below.
		/// </summary>
		static Delegate cb_addBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;

		/// <summary>
		/// Returns the cached delegate, creating it on the first call; the Func arity matches
		/// jnienv, this, four object arguments and an object result.
		/// </summary>
		static Delegate GetAddBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_addBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == null)
				cb_addBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_);
			return cb_addBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// Runs when Java calls addBoxAnnotation on a managed-backed instance: the two ranges and
		/// two axes are wrapped without taking ownership, AddBoxAnnotation is invoked, and its
		/// result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_AddBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xRange, IntPtr native_yRange, IntPtr native_xAxis, IntPtr native_yAxis)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java argument arrives as a zero handle and becomes null here, which is then
			// passed on unchanged to the managed method.
			global::Com.CalmeLia.Charts.Range xRange = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (native_xRange, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Range yRange = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (native_yRange, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis xAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis yAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			// The local reference created here is owned by the Java caller once this method
			// returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddBoxAnnotation (xRange, yRange, xAxis, yAxis));
			return __ret;
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of addHorizontalBandAnnotation(Range, Axis, Axis).
		/// </summary>
		static Delegate cb_addHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;

		/// <summary>
		/// Same lazy create-once pattern; the Func has five IntPtr inputs (jnienv, this, one range,
		/// two axes) and an IntPtr result.
		/// </summary>
		static Delegate GetAddHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_addHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == null)
				cb_addHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_);
			return cb_addHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// Only a y range is passed, alongside both axes; the result of AddHorizontalBandAnnotation
		/// is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_AddHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yRange, IntPtr native_xAxis, IntPtr native_yAxis)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Range yRange = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (native_yRange, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis xAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis yAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddHorizontalBandAnnotation (yRange, xAxis, yAxis));
			return __ret;
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of addHorizontalLineAnnotation(Object, float, Axis,
		/// Axis).
		/// </summary>
		static Delegate cb_addHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;

		/// <summary>
		/// The float in the Func matches the F in the JNI signature, so thickness crosses the
		/// boundary as a plain value.
		/// </summary>
		static Delegate GetAddHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_addHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == null)
				cb_addHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float, IntPtr, IntPtr, IntPtr>) n_AddHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_);
			return cb_addHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// yValue is wrapped as a generic Java.Lang.Object, so any Java object, such as a boxed
		/// number, can be passed; thickness needs no conversion.
		/// </summary>
		static IntPtr n_AddHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_yValue, float thickness, IntPtr native_xAxis, IntPtr native_yAxis)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object yValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_yValue, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis xAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis yAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddHorizontalLineAnnotation (yValue, thickness, xAxis, yAxis));
			return __ret;
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of addTextAnnotation(String, Object, Object, Axis,
		/// Axis).
		/// </summary>
		static Delegate cb_addTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;

		/// <summary>
		/// The Func takes jnienv, this and five argument handles, returning one handle.
		/// </summary>
		static Delegate GetAddTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_addTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == null)
				cb_addTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_);
			return cb_addTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// Runs when Java calls addTextAnnotation on a managed-backed instance; the text is copied
		/// into a .NET string while the x and y values stay generic Java objects.
		/// </summary>
		static IntPtr n_AddTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text, IntPtr native_xValue, IntPtr native_yValue, IntPtr native_xAxis, IntPtr native_yAxis)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString reads the Java string's characters into a managed string; DoNotTransfer
			// leaves the caller's reference untouched.
			string text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object xValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_xValue, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object yValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_yValue, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis xAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis yAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddTextAnnotation (text, xValue, yValue, xAxis, yAxis));
			return __ret;
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of addVerticalBandAnnotation(Range, Axis, Axis).
		/// </summary>
		static Delegate cb_addVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;

		/// <summary>
		/// Built on first use and cached; mirrors the horizontal band handler but binds the
		/// vertical band callback.
		/// </summary>
		static Delegate GetAddVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_addVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == null)
				cb_addVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_);
			return cb_addVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// Only an x range is passed, alongside both axes; the created annotation returns to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_AddVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xRange, IntPtr native_xAxis, IntPtr native_yAxis)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Range xRange = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (native_xRange, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis xAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis yAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddVerticalBandAnnotation (xRange, xAxis, yAxis));
			return __ret;
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of addVerticalLineAnnotation(Object, float, Axis,
		/// Axis).
		/// </summary>
		static Delegate cb_addVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;

		/// <summary>
		/// The float slot in the Func carries thickness directly, as in the horizontal line
		/// handler.
		/// </summary>
		static Delegate GetAddVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_addVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == null)
				cb_addVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float, IntPtr, IntPtr, IntPtr>) n_AddVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_);
			return cb_addVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// xValue is wrapped as a generic Java.Lang.Object; thickness is passed through as
		/// received.
		/// </summary>
		static IntPtr n_AddVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_xValue, float thickness, IntPtr native_xAxis, IntPtr native_yAxis)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object xValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_xValue, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis xAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis yAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddVerticalLineAnnotation (xValue, thickness, xAxis, yAxis));
			return __ret;
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of addViewAnnotation(View, Object, Object, Axis,
		/// Axis).
		/// </summary>
		static Delegate cb_addViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		static IntPtr id_addViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;

		/// <summary>
		/// Creates the delegate once; the Func takes jnienv, this and five argument handles.
		/// </summary>
		static Delegate GetAddViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_addViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == null)
				cb_addViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_);
			return cb_addViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// The Android View handle is wrapped as a managed View without taking ownership, then
		/// placed at the given x and y values through AddViewAnnotation.
		/// </summary>
		static IntPtr n_AddViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_xValue, IntPtr native_yValue, IntPtr native_xAxis, IntPtr native_yAxis)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object xValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_xValue, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object yValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_yValue, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis xAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_xAxis, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis yAxis = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_yAxis, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddViewAnnotation (view, xValue, yValue, xAxis, yAxis));
			return __ret;
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of removeAllAnnotations() with no arguments.
		/// </summary>
		static Delegate cb_removeAllAnnotations;
		static IntPtr id_removeAllAnnotations;

		/// <summary>
		/// Uses an Action because the Java method returns void, so nothing is sent back to Java.
		/// </summary>
		static Delegate GetRemoveAllAnnotationsHandler ()
		{
			if (cb_removeAllAnnotations == null)
				cb_removeAllAnnotations = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllAnnotations);
			return cb_removeAllAnnotations;
		}

		/// <summary>
		/// Resolves the managed instance and calls its RemoveAllAnnotations override, returning
		/// nothing.
		/// </summary>
		static void n_RemoveAllAnnotations (IntPtr jnienv, IntPtr native__this)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAllAnnotations ();
		}

		/// <summary>
		/// Calls Java removeAllAnnotations(). It caches the method ID and uses the same virtual or
		/// non-virtual choice as Annotations, so a managed override can call the Java
		/// implementation without recursing.
		/// </summary>
		[global::Android.Runtime.Register ("removeAllAnnotations", "()V", "GetRemoveAllAnnotationsHandler")]
		public virtual unsafe void RemoveAllAnnotations ()
		{
			if (id_removeAllAnnotations == IntPtr.Zero)
				id_removeAllAnnotations = JNIEnv.GetMethodID (class_ref, "removeAllAnnotations", "()V");
			try {

				// Virtual call when the instance is exactly AnnotationsManager; otherwise the Java
				// class's own implementation is called non-virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeAllAnnotations);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeAllAnnotations", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of removeAllAnnotations(Axis), the overload taking
		/// one axis.
		/// </summary>
		static Delegate cb_removeAllAnnotations_Lcom_calmelia_charts_Axis_;
		static IntPtr id_removeAllAnnotations_Lcom_calmelia_charts_Axis_;

		/// <summary>
		/// Created once and reused; Action because the Java method returns void.
		/// </summary>
		static Delegate GetRemoveAllAnnotations_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_removeAllAnnotations_Lcom_calmelia_charts_Axis_ == null)
				cb_removeAllAnnotations_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveAllAnnotations_Lcom_calmelia_charts_Axis_);
			return cb_removeAllAnnotations_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// Wraps the axis handle without taking ownership and passes it to the managed
		/// RemoveAllAnnotations(Axis) overload.
		/// </summary>
		static void n_RemoveAllAnnotations_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Axis p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Axis> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAllAnnotations (p0);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of removeAnnotation(Annotation).
		/// </summary>
		static Delegate cb_removeAnnotation_Lcom_calmelia_charts_Annotation_;
		static IntPtr id_removeAnnotation_Lcom_calmelia_charts_Annotation_;

		/// <summary>
		/// Built on the first request and cached for later requests; Action because nothing is
		/// returned.
		/// </summary>
		static Delegate GetRemoveAnnotation_Lcom_calmelia_charts_Annotation_Handler ()
		{
			if (cb_removeAnnotation_Lcom_calmelia_charts_Annotation_ == null)
				cb_removeAnnotation_Lcom_calmelia_charts_Annotation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveAnnotation_Lcom_calmelia_charts_Annotation_);
			return cb_removeAnnotation_Lcom_calmelia_charts_Annotation_;
		}

		/// <summary>
		/// Wraps the annotation handle as a managed Annotation without taking ownership and passes
		/// it to RemoveAnnotation.
		/// </summary>
		static void n_RemoveAnnotation_Lcom_calmelia_charts_Annotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AnnotationsManager __this = global::Java.Lang.Object.GetObject<AnnotationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Annotation p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAnnotation (p0);
		}

	}
}
