/*
 * The managed side of the chart library's annotations manager. Each method forwards its arguments
 * over JNI to the Java method of the same name, and each add method wraps the returned Java
 * reference as an Annotation. Every method follows one pattern. It looks up and caches the method
 * id on first use, packs the arguments into a stack array of JValue, then calls virtually when the
 * object is exactly the wrapper type and non-virtually on the Java class otherwise. The add
 * methods return the Annotation that RemoveAnnotation later takes, and RemoveAllAnnotations takes
 * an Axis.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	partial class AnnotationsManager {
		/// <summary>
		/// Sends two Range references and then two Axis references to the Java addBoxAnnotation
		/// method. The JValue slots below must keep that order, because JNI matches them to the
		/// signature by position, not by type.
		/// </summary>
		[Register ("addBoxAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;", "GetAddBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler")]
		public virtual unsafe global::Com.CalmeLia.Charts.Annotation AddBoxAnnotation (global::Com.CalmeLia.Charts.Range xRange, global::Com.CalmeLia.Charts.Range yRange, global::Com.CalmeLia.Charts.Axis xAxis, global::Com.CalmeLia.Charts.Axis yAxis)
		{
			// A zero id means the method has not been looked up yet. The first call fills the
			// cached field, and every later call skips the lookup.
			if (id_addBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addBoxAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;");
			try {
				// The argument block lives on this call's stack, so it needs no freeing and must
				// not be kept after the method returns.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (xRange);
				__args [1] = new JValue (yRange);
				__args [2] = new JValue (xAxis);
				__args [3] = new JValue (yAxis);

				// TransferLocalRef gives the local reference from the call to the wrapper, which
				// takes ownership and releases it, so this method deletes nothing itself. A Java
				// null comes back as a null Annotation.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallObjectMethod  (Handle, id_addBoxAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBoxAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Follows the same pattern with three arguments sent to addHorizontalBandAnnotation: one
		/// Range, then the two axes.
		/// </summary>
		[Register ("addHorizontalBandAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;", "GetAddHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler")]
		public virtual unsafe global::Com.CalmeLia.Charts.Annotation AddHorizontalBandAnnotation (global::Com.CalmeLia.Charts.Range yRange, global::Com.CalmeLia.Charts.Axis xAxis, global::Com.CalmeLia.Charts.Axis yAxis)
		{
			if (id_addHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addHorizontalBandAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (yRange);
				__args [1] = new JValue (xAxis);
				__args [2] = new JValue (yAxis);

				// The non-virtual branch serves managed subclasses. It looks the id up on
				// ThresholdClass on each call instead of using the cache, and it calls this
				// class's Java implementation directly. An override in a subclass that calls base
				// therefore ends in Java rather than in itself.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallObjectMethod  (Handle, id_addHorizontalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addHorizontalBandAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The value can be any Java object, and the thickness is a primitive float, matching F in
		/// the signature. The four slots go Object, float, Axis, Axis.
		/// </summary>
		[Register ("addHorizontalLineAnnotation", "(Ljava/lang/Object;FLcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;", "GetAddHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler")]
		public virtual unsafe global::Com.CalmeLia.Charts.Annotation AddHorizontalLineAnnotation (global::Java.Lang.Object yValue, float thickness, global::Com.CalmeLia.Charts.Axis xAxis, global::Com.CalmeLia.Charts.Axis yAxis)
		{
			if (id_addHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addHorizontalLineAnnotation", "(Ljava/lang/Object;FLcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;");
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (yValue);
				__args [1] = new JValue (thickness);
				__args [2] = new JValue (xAxis);
				__args [3] = new JValue (yAxis);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallObjectMethod  (Handle, id_addHorizontalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addHorizontalLineAnnotation", "(Ljava/lang/Object;FLcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The only method with a .NET string argument, so it has one more step than the rest. The
		/// text becomes a Java string before the call, and that reference is released when the call
		/// ends.
		/// </summary>
		[Register ("addTextAnnotation", "(Ljava/lang/String;Ljava/lang/Object;Ljava/lang/Object;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;", "GetAddTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler")]
		public virtual unsafe global::Com.CalmeLia.Charts.Annotation AddTextAnnotation (string text, global::Java.Lang.Object xValue, global::Java.Lang.Object yValue, global::Com.CalmeLia.Charts.Axis xAxis, global::Com.CalmeLia.Charts.Axis yAxis)
		{
			// Created before the try block so that the finally block can always delete it,
			// whichever way the call ends.
			IntPtr native_text = JNIEnv.NewString (text);
			if (id_addTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addTextAnnotation", "(Ljava/lang/String;Ljava/lang/Object;Ljava/lang/Object;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;");
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_text);
				__args [1] = new JValue (xValue);
				__args [2] = new JValue (yValue);
				__args [3] = new JValue (xAxis);
				__args [4] = new JValue (yAxis);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallObjectMethod  (Handle, id_addTextAnnotation_Ljava_lang_String_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addTextAnnotation", "(Ljava/lang/String;Ljava/lang/Object;Ljava/lang/Object;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released on return and on exception alike. Without this step, every call would
				// leave one JNI local reference behind, which can fill the local reference table
				// when the method runs many times in a row.
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		/// <summary>
		/// The x-axis counterpart of the horizontal band, taking one Range and then the two axes,
		/// in that order.
		/// </summary>
		[Register ("addVerticalBandAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;", "GetAddVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler")]
		public virtual unsafe global::Com.CalmeLia.Charts.Annotation AddVerticalBandAnnotation (global::Com.CalmeLia.Charts.Range xRange, global::Com.CalmeLia.Charts.Axis xAxis, global::Com.CalmeLia.Charts.Axis yAxis)
		{
			if (id_addVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addVerticalBandAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (xRange);
				__args [1] = new JValue (xAxis);
				__args [2] = new JValue (yAxis);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallObjectMethod  (Handle, id_addVerticalBandAnnotation_Lcom_calmelia_charts_Range_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addVerticalBandAnnotation", "(Lcom/calmelia/charts/Range;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Has the same shape as AddHorizontalLineAnnotation, (Object, float, Axis, Axis), with the
		/// value taken on the x side instead of the y side.
		/// </summary>
		[Register ("addVerticalLineAnnotation", "(Ljava/lang/Object;FLcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;", "GetAddVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler")]
		public virtual unsafe global::Com.CalmeLia.Charts.Annotation AddVerticalLineAnnotation (global::Java.Lang.Object xValue, float thickness, global::Com.CalmeLia.Charts.Axis xAxis, global::Com.CalmeLia.Charts.Axis yAxis)
		{
			if (id_addVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addVerticalLineAnnotation", "(Ljava/lang/Object;FLcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;");
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (xValue);
				__args [1] = new JValue (thickness);
				__args [2] = new JValue (xAxis);
				__args [3] = new JValue (yAxis);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallObjectMethod  (Handle, id_addVerticalLineAnnotation_Ljava_lang_Object_FLcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addVerticalLineAnnotation", "(Ljava/lang/Object;FLcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Passes an Android View, which is itself a Java object, along with x and y values and two
		/// axes. It uses five slots like AddTextAnnotation, but the view already has a Java
		/// reference, so nothing is created or released here.
		/// </summary>
		[Register ("addViewAnnotation", "(Landroid/view/View;Ljava/lang/Object;Ljava/lang/Object;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;", "GetAddViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_Handler")]
		public virtual unsafe global::Com.CalmeLia.Charts.Annotation AddViewAnnotation (global::Android.Views.View view, global::Java.Lang.Object xValue, global::Java.Lang.Object yValue, global::Com.CalmeLia.Charts.Axis xAxis, global::Com.CalmeLia.Charts.Axis yAxis)
		{
			if (id_addViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_addViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "addViewAnnotation", "(Landroid/view/View;Ljava/lang/Object;Ljava/lang/Object;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;");
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (view);
				__args [1] = new JValue (xValue);
				__args [2] = new JValue (yValue);
				__args [3] = new JValue (xAxis);
				__args [4] = new JValue (yAxis);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallObjectMethod  (Handle, id_addViewAnnotation_Landroid_view_View_Ljava_lang_Object_Ljava_lang_Object_Lcom_calmelia_charts_Axis_Lcom_calmelia_charts_Axis_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Annotation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addViewAnnotation", "(Landroid/view/View;Ljava/lang/Object;Ljava/lang/Object;Lcom/calmelia/charts/Axis;Lcom/calmelia/charts/Axis;)Lcom/calmelia/charts/Annotation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Returns void, so CallVoidMethod and CallNonvirtualVoidMethod replace the object calls
		/// and there is no result to wrap. The one argument is an Axis.
		/// </summary>
		[Register ("removeAllAnnotations", "(Lcom/calmelia/charts/Axis;)V", "GetRemoveAllAnnotations_Lcom_calmelia_charts_Axis_Handler")]
		public virtual unsafe void RemoveAllAnnotations (global::Com.CalmeLia.Charts.Axis p0)
		{
			if (id_removeAllAnnotations_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_removeAllAnnotations_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "removeAllAnnotations", "(Lcom/calmelia/charts/Axis;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeAllAnnotations_Lcom_calmelia_charts_Axis_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeAllAnnotations", "(Lcom/calmelia/charts/Axis;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Takes back an Annotation, for example one returned by the add methods, and hands its
		/// Java reference to removeAnnotation.
		/// </summary>
		[Register ("removeAnnotation", "(Lcom/calmelia/charts/Annotation;)V", "GetRemoveAnnotation_Lcom_calmelia_charts_Annotation_Handler")]
		public virtual unsafe void RemoveAnnotation (global::Com.CalmeLia.Charts.Annotation p0)
		{
			if (id_removeAnnotation_Lcom_calmelia_charts_Annotation_ == IntPtr.Zero)
				id_removeAnnotation_Lcom_calmelia_charts_Annotation_ = JNIEnv.GetMethodID (class_ref, "removeAnnotation", "(Lcom/calmelia/charts/Annotation;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Uses the same virtual or non-virtual split as the add methods, chosen by whether
				// the runtime type is exactly the wrapper type.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_removeAnnotation_Lcom_calmelia_charts_Annotation_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeAnnotation", "(Lcom/calmelia/charts/Annotation;)V"), __args);
			} finally {
			}
		}
	}
}
