/*
 * Exposes a Java repeated time period, made of a start date, a length and a repeat frequency, to
 * C#. The public constructor turns a .NET DateTime into a java.util.Date with DateUtils and chains
 * to another constructor. Start does the reverse conversion on the Date that StartInternal
 * returns. Frequency, Length and StartInternal are virtual, and each has a static handler through
 * which Java can call into a C# override. Each getter makes either a normal or a non-virtual JNI
 * call, depending on whether the instance is exactly this type.
 */
using Android.Runtime;
using System;
namespace Com.CalmeLia.Charts {
  [Register("com/calmelia/charts/RepeatedTimePeriod", DoNotGenerateAcw=true)]
  public partial class RepeatedTimePeriod : Java.Lang.Object {
		
    /// <summary>
    /// The start is converted before chaining because the target constructor takes a
    /// java.util.Date, while length and frequency pass through unchanged.
    /// </summary>
    public RepeatedTimePeriod (DateTime start, DateFrequency length, DateFrequency frequency) : this(DateUtils.ConvertToJavaDate(start), length, frequency) { 
    }

    public DateTime Start {
    	// Every read of Start fetches the Java Date through StartInternal and converts it again,
    	// since no DateTime is cached.
    	get { return DateUtils.ConvertToDateTime (StartInternal ()); }
    }

    protected RepeatedTimePeriod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    internal static new IntPtr java_class_handle;
    internal static new IntPtr class_ref {
      get {
        return JNIEnv.FindClass ("com/calmelia/charts/RepeatedTimePeriod", ref java_class_handle);
      }
    }

    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    protected override global::System.Type ThresholdType {
      get { return typeof (RepeatedTimePeriod); }
    }

    static IntPtr id_ctor_Ljava_util_Date_Lcom_calmelia_charts_DateFrequency_Lcom_calmelia_charts_DateFrequency_;

    static Delegate cb_getFrequency;
#pragma warning disable 0169
    /// <summary>
    /// The JNI callback delegate is built on the first request and stored in cb_getFrequency, so
    /// later requests return the same instance.
    /// </summary>
    static Delegate GetGetFrequencyHandler ()
    {
      if (cb_getFrequency == null)
        cb_getFrequency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFrequency);
      return cb_getFrequency;
    }

    /// <summary>
    /// Java calls this when it invokes getFrequency on an object with C# code behind it. It looks
    /// up the existing C# wrapper for native__this without taking ownership and reads the virtual
    /// Frequency property. It then returns a new local reference that Java can use.
    /// </summary>
    static IntPtr n_GetFrequency (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.CalmeLia.Charts.RepeatedTimePeriod __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.RepeatedTimePeriod> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.Frequency);
    }
#pragma warning restore 0169

    static IntPtr id_getFrequency;
    public virtual unsafe global::Com.CalmeLia.Charts.DateFrequency Frequency {
      [Register ("getFrequency", "()Lcom/calmelia/charts/DateFrequency;", "GetGetFrequencyHandler")]
      get {
        if (id_getFrequency == IntPtr.Zero)
          id_getFrequency = JNIEnv.GetMethodID (class_ref, "getFrequency", "()Lcom/calmelia/charts/DateFrequency;");
        try {

          // A virtual call is used when the object is exactly RepeatedTimePeriod. For a C#
          // subclass, the non-virtual call targets this Java class's own getFrequency, so a C#
          // override that calls base does not route back into itself.
          if (GetType () == ThresholdType)
            return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency> (JNIEnv.CallObjectMethod  (Handle, id_getFrequency), JniHandleOwnership.TransferLocalRef);
          else
            return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrequency", "()Lcom/calmelia/charts/DateFrequency;")), JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
    }

    static Delegate cb_getLength;
#pragma warning disable 0169
    static Delegate GetGetLengthHandler ()
    {
      if (cb_getLength == null)
        cb_getLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLength);
      return cb_getLength;
    }

    /// <summary>
    /// This follows the same callback path as n_GetFrequency, but reads Length for the Java
    /// getLength method.
    /// </summary>
    static IntPtr n_GetLength (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.CalmeLia.Charts.RepeatedTimePeriod __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.RepeatedTimePeriod> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.Length);
    }
#pragma warning restore 0169

    static IntPtr id_getLength;
    public virtual unsafe global::Com.CalmeLia.Charts.DateFrequency Length {
      [Register ("getLength", "()Lcom/calmelia/charts/DateFrequency;", "GetGetLengthHandler")]
      get {
        if (id_getLength == IntPtr.Zero)
          id_getLength = JNIEnv.GetMethodID (class_ref, "getLength", "()Lcom/calmelia/charts/DateFrequency;");
        try {

          // The exact-type test matches the one in Frequency. The non-virtual branch looks up the
          // method ID on every call instead of using the cached id_getLength.
          if (GetType () == ThresholdType)
            return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency> (JNIEnv.CallObjectMethod  (Handle, id_getLength), JniHandleOwnership.TransferLocalRef);
          else
            return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DateFrequency> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLength", "()Lcom/calmelia/charts/DateFrequency;")), JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
    }

    static Delegate cb_getStart;
#pragma warning disable 0169
    /// <summary>
    /// The handler name follows StartInternal rather than getStart, and the Register attribute on
    /// StartInternal ties the two together.
    /// </summary>
    static Delegate GetStartInternalHandler ()
    {
      if (cb_getStart == null)
        cb_getStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_StartInternal);
      return cb_getStart;
    }

    /// <summary>
    /// The Date handle goes back to Java directly, and the DateTime conversion in Start is not used
    /// on this path.
    /// </summary>
    static IntPtr n_StartInternal (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.CalmeLia.Charts.RepeatedTimePeriod __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.RepeatedTimePeriod> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.StartInternal ());
    }
#pragma warning restore 0169

    static IntPtr id_getStart;
    [Register ("getStart", "()Ljava/util/Date;", "GetStartInternalHandler")]
    internal virtual unsafe global::Java.Util.Date StartInternal ()
    {
      if (id_getStart == IntPtr.Zero)
        id_getStart = JNIEnv.GetMethodID (class_ref, "getStart", "()Ljava/util/Date;");
      try {

        // TransferLocalRef lets the Date wrapper take over the local reference returned by Java.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod  (Handle, id_getStart), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStart", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
      } finally {
      }
    }
  }
}
