using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace Com.CalmeLia.Charts {
    /// <summary>
    /// Binds the Java interface com/calmelia/charts/Data; the Java type parameters Tx and Ty are
    /// erased, so X and Y arrive as Java.Lang.Object.
    /// </summary>
    [global::Android.Runtime.Register ("com/calmelia/charts/Data", "", "Com.CalmeLia.Charts.IDataInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"Tx","Ty"})]
    public interface IData : IJavaObject, global::System.IDisposable {

        // The JNI signature must match the Java method exactly, or the binding cannot resolve
        // getX.
        [global::Android.Runtime.Register ("getX", "()Ljava/lang/Object;", "GetGetXHandler:Com.CalmeLia.Charts.IDataInvoker, Com.CalmeLia.Charts")]
        Java.Lang.Object GetX ();

        [global::Android.Runtime.Register ("getY", "()Ljava/lang/Object;", "GetGetYHandler:Com.CalmeLia.Charts.IDataInvoker, Com.CalmeLia.Charts")]
        Java.Lang.Object GetY ();
    }
}
