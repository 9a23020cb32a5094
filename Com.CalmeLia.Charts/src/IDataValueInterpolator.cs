/*
 * Binds the Java interface com/calmelia/charts/DataValueInterpolator, whose single method takes a
 * java.util.List and returns another, so managed code can call or implement it.
 */
using Android.Runtime;
using System.Collections;


namespace Com.CalmeLia.Charts {
    [global::Android.Runtime.Register ("com/calmelia/charts/DataValueInterpolator", "", "Com.CalmeLia.Charts.IDataValueInterpolatorInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"Tx","Ty"})]
    public interface IDataValueInterpolator : IJavaObject, global::System.IDisposable {

        // The JNI signature is one List in and one List out; with Tx and Ty erased, both sides map
        // to the non-generic IList of Java objects.
        [global::Android.Runtime.Register ("getDataValuesForDisplay", "(Ljava/util/List;)Ljava/util/List;", "GetGetDataValuesForDisplay_Ljava_util_List_Handler:Com.CalmeLia.Charts.IDataValueInterpolatorInvoker, Com.CalmeLia.Charts")]
        IList GetDataValuesForDisplay (IList p0);
    }
}
