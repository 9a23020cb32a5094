/*
 * Binds com/calmelia/charts/SelectableData, exposing its selection flag as a read-only property.
 */
using Android.Runtime;


namespace Com.CalmeLia.Charts {
    /// <summary>
    /// Binds com/calmelia/charts/SelectableData, which has no type parameters.
    /// </summary>
    [global::Android.Runtime.Register ("com/calmelia/charts/SelectableData", "", "Com.CalmeLia.Charts.ISelectableDataInvoker")]
    public interface ISelectableData : IJavaObject, global::System.IDisposable {

        /// <summary>
        /// The JNI return type Z is a Java boolean and maps directly to C# bool, so unlike the
        /// erased getters no conversion is needed.
        /// </summary>
        bool Selected { [global::Android.Runtime.Register ("getSelected", "()Z", "GetGetSelectedHandler:Com.CalmeLia.Charts.ISelectableDataInvoker, Com.CalmeLia.Charts")] get; }
    }
}
