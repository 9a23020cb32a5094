/*
 * Wraps a Java point style object so that point colours, radii and visibility can be read from C#.
 * Each getter resolves its Java method ID on first use, caches it in a static field, and calls the
 * method on this object's handle through JNI. Each getter returns the primitive result unchanged.
 * PointsShown sends reads to ArePointsShown and writes to SetPointsShown.
 */
using Android.Runtime;
using System;
namespace Com.CalmeLia.Charts {
  [Register("com/calmelia/charts/PointStyle", DoNotGenerateAcw=true)]
  public sealed partial class PointStyle : Java.Lang.Object {
    internal static new IntPtr java_class_handle;
    internal static new IntPtr class_ref {
      get {
        return JNIEnv.FindClass ("com/calmelia/charts/PointStyle", ref java_class_handle);
      }
    }
    /// <summary>
    /// ThresholdClass and ThresholdType give the Java.Lang.Object base the cached Java class and
    /// this .NET type, which relate the wrapper to its Java class.
    /// </summary>
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }
    protected override global::System.Type ThresholdType {
      get { return typeof (PointStyle); }
    }
    static IntPtr id_ctor_Lcom_calmelia_charts_PointStyle_;
    static IntPtr id_ctor;
    [Register (".ctor", "()V", "")]
    public PointStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A nonzero Handle means a Java peer is already attached, so the constructor stops instead
      // of creating a second Java object.
      if (Handle != IntPtr.Zero) {
        return;
      }
      try {
      if (GetType () != typeof (PointStyle)) {
        SetHandle (
            JNIEnv.StartCreateInstance (GetType (), "()V"),
            JniHandleOwnership.TransferLocalRef);
        JNIEnv.FinishCreateInstance (Handle, "()V");
        return;
      }
      // A zero ID marks the constructor as not yet resolved, so GetMethodID runs only on the first
      // construction.
      if (id_ctor == IntPtr.Zero)
        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
      // StartCreateInstance allocates the object and FinishCreateInstance runs the Java ()V
      // constructor. TransferLocalRef hands the returned local reference to this wrapper, which
      // then manages it.
      SetHandle (
          JNIEnv.StartCreateInstance (class_ref, id_ctor),
          JniHandleOwnership.TransferLocalRef);
      JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
      } finally {
      }
    }

    static IntPtr id_getColor;
    public unsafe int Color {
      [Register ("getColor", "()I", "GetGetColorHandler")]
      get {
        if (id_getColor == IntPtr.Zero)
          id_getColor = JNIEnv.GetMethodID (class_ref, "getColor", "()I");
        try {
          // The raw int from the Java getColor method is returned as is, with no conversion to a
          // .NET colour type.
          return JNIEnv.CallIntMethod  (Handle, id_getColor);
        } finally {
        }
      }
    }

    static IntPtr id_setColor_I;

    static IntPtr id_getColorBelowBaseline;
    public unsafe int ColorBelowBaseline {
      [Register ("getColorBelowBaseline", "()I", "GetGetColorBelowBaselineHandler")]
      get {
        if (id_getColorBelowBaseline == IntPtr.Zero)
          id_getColorBelowBaseline = JNIEnv.GetMethodID (class_ref, "getColorBelowBaseline", "()I");
        try {
          return JNIEnv.CallIntMethod  (Handle, id_getColorBelowBaseline);
        } finally {
        }
      }
    }

    static IntPtr id_setColorBelowBaseline_I;

    static IntPtr id_getInnerColor;
    public unsafe int InnerColor {
      [Register ("getInnerColor", "()I", "GetGetInnerColorHandler")]
      get {
        if (id_getInnerColor == IntPtr.Zero)
          id_getInnerColor = JNIEnv.GetMethodID (class_ref, "getInnerColor", "()I");
        try {
          return JNIEnv.CallIntMethod  (Handle, id_getInnerColor);
        } finally {
        }
      }
    }

    static IntPtr id_setInnerColor_I;

    static IntPtr id_getInnerColorBelowBaseline;
    public unsafe int InnerColorBelowBaseline {
      [Register ("getInnerColorBelowBaseline", "()I", "GetGetInnerColorBelowBaselineHandler")]
      get {
        if (id_getInnerColorBelowBaseline == IntPtr.Zero)
          id_getInnerColorBelowBaseline = JNIEnv.GetMethodID (class_ref, "getInnerColorBelowBaseline", "()I");
        try {
          return JNIEnv.CallIntMethod  (Handle, id_getInnerColorBelowBaseline);
        } finally {
        }
      }
    }

    static IntPtr id_setInnerColorBelowBaseline_I;

    static IntPtr id_getInnerRadius;
    public unsafe float InnerRadius {
      [Register ("getInnerRadius", "()F", "GetGetInnerRadiusHandler")]
      get {
        if (id_getInnerRadius == IntPtr.Zero)
          id_getInnerRadius = JNIEnv.GetMethodID (class_ref, "getInnerRadius", "()F");
        try {
          // The float from Java is passed through unchanged, and no unit conversion happens here.
          return JNIEnv.CallFloatMethod  (Handle, id_getInnerRadius);
        } finally {
        }
      }
    }

    static IntPtr id_setInnerRadius_F;

    static IntPtr id_getRadius;
    public unsafe float Radius {
      [Register ("getRadius", "()F", "GetGetRadiusHandler")]
      get {
        if (id_getRadius == IntPtr.Zero)
          id_getRadius = JNIEnv.GetMethodID (class_ref, "getRadius", "()F");
        try {
          return JNIEnv.CallFloatMethod  (Handle, id_getRadius);
        } finally {
        }
      }
    }

    static IntPtr id_setRadius_F;

    static IntPtr id_arePointsShown;
    [Register ("arePointsShown", "()Z", "")]
    internal unsafe bool ArePointsShown ()
    {
      if (id_arePointsShown == IntPtr.Zero)
        id_arePointsShown = JNIEnv.GetMethodID (class_ref, "arePointsShown", "()Z");
      try {
        return JNIEnv.CallBooleanMethod  (Handle, id_arePointsShown);
      } finally {
      }
    }

    static IntPtr id_setPointsShown_Z;

    /// <summary>
    /// Reads and writes go to two separate members: ArePointsShown for the getter and
    /// SetPointsShown for the setter.
    /// </summary>
    public bool PointsShown {
       get { return ArePointsShown (); }
       set { SetPointsShown (value); }
    }

    /// <summary>
    /// This constructor wraps an existing Java reference. The transfer value says whether the
    /// wrapper takes ownership of that reference.
    /// </summary>
    internal PointStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}
  }
}
