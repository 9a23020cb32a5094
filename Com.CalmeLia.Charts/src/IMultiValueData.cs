/*
 * Binds the Java interface com/calmelia/charts/MultiValueData as four read-only properties for
 * open, high, low and close. Each getter is registered under its Java name, and erasure of T makes
 * each value a Java.Lang.Object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace Com.CalmeLia.Charts {
    /// <summary>
    /// Binds com/calmelia/charts/MultiValueData with its type parameter T erased, so each
    /// open/high/low/close value is a Java.Lang.Object.
    /// </summary>
    [global::Android.Runtime.Register ("com/calmelia/charts/MultiValueData", "", "Com.CalmeLia.Charts.IMultiValueDataInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public interface IMultiValueData : IJavaObject, global::System.IDisposable {

        // The attribute sits on the getter because Java exposes getClose(). Its signature takes no
        // arguments and returns java.lang.Object, so callers convert the result to a concrete type
        // themselves.
        Java.Lang.Object Close { [global::Android.Runtime.Register ("getClose", "()Ljava/lang/Object;", "GetGetCloseHandler:Com.CalmeLia.Charts.IMultiValueDataInvoker, Com.CalmeLia.Charts")] get; }
        Java.Lang.Object High { [global::Android.Runtime.Register ("getHigh", "()Ljava/lang/Object;", "GetGetHighHandler:Com.CalmeLia.Charts.IMultiValueDataInvoker, Com.CalmeLia.Charts")] get; }
        Java.Lang.Object Low { [global::Android.Runtime.Register ("getLow", "()Ljava/lang/Object;", "GetGetLowHandler:Com.CalmeLia.Charts.IMultiValueDataInvoker, Com.CalmeLia.Charts")] get; }
        // Open, High and Low above follow the same pattern, differing only in Java method name and
        // handler.
        Java.Lang.Object Open { [global::Android.Runtime.Register ("getOpen", "()Ljava/lang/Object;", "GetGetOpenHandler:Com.CalmeLia.Charts.IMultiValueDataInvoker, Com.CalmeLia.Charts")] get; }
    }
}
