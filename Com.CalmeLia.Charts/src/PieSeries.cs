/*
 * Binds a Java pie series class so C# code can create and configure a pie series that lives in the
 * Java runtime. The Java class handle is looked up by name and cached in a static field, and the
 * constructor uses it to create the Java object through JNI. Style, SelectedStyle and
 * DrawDirection hide the base members and re-expose them with pie-specific types.
 */
using Android.Runtime;
using System;
namespace Com.CalmeLia.Charts {
  [Register("com/calmelia/charts/PieSeries", DoNotGenerateAcw=true)]
  public class PieSeries : PieDonutSeries {
    internal static new IntPtr java_class_handle;
    internal static new IntPtr class_ref {
      get {
        // FindClass writes the resolved handle back through the ref argument, so later reads reuse
        // the cached handle instead of searching by name again.
        return JNIEnv.FindClass ("com/calmelia/charts/PieSeries", ref java_class_handle);
      }
    }
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }
    protected override global::System.Type ThresholdType {
      get { return typeof (PieSeries); }
    }
    static IntPtr id_ctor;
    [Register (".ctor", "()V", "")]
    public PieSeries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A nonzero Handle means a Java peer is already attached, so no second Java object is
      // created.
      if (Handle != IntPtr.Zero) {
        return;
      }
      try {
      // A C# subclass maps to its own Java class, so creation goes through the runtime type
      // instead of the cached PieSeries constructor ID.
      if (GetType () != typeof (PieSeries)) {
        SetHandle (
            JNIEnv.StartCreateInstance (GetType (), "()V"),
            JniHandleOwnership.TransferLocalRef);
        JNIEnv.FinishCreateInstance (Handle, "()V");
        return;
      }
      if (id_ctor == IntPtr.Zero)
        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
      SetHandle (
          JNIEnv.StartCreateInstance (class_ref, id_ctor),
          JniHandleOwnership.TransferLocalRef);
      JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
      } finally {
      }
    }

    protected PieSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    public new PieSeriesStyle Style {
      // The cast throws InvalidCastException if the base style is not a PieSeriesStyle.
      get {return (PieSeriesStyle) base.Style;} 
      set {base.Style=value;} 
    }

    public new PieSeriesStyle SelectedStyle {
      get {return (PieSeriesStyle) base.SelectedStyle;} 
      set {base.SelectedStyle=value;} 
    }

    public new PieDonutSeries.DrawDirection DrawDirection {
      get {return base.DrawDirectionInternal;} 
      set {base.DrawDirectionInternal=value;} 
    }
  }
}
