/*
 * Binds com/calmelia/charts/SeriesStyleProvider, whose provide method returns a style for a data
 * item, an integer and a series.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace Com.CalmeLia.Charts {
    /// <summary>
    /// T is bounded by com.calmelia.charts.SeriesStyle, but erasure leaves the result as
    /// Java.Lang.Object.
    /// </summary>
    [global::Android.Runtime.Register ("com/calmelia/charts/SeriesStyleProvider", "", "Com.CalmeLia.Charts.ISeriesStyleProviderInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.calmelia.charts.SeriesStyle"})]
    public interface ISeriesStyleProvider : IJavaObject, global::System.IDisposable {

        // The JNI signature is (Data, int, Series) returning SeriesStyle. The method's own
        // parameter S, bounded by Series<T>, is erased, so p2 is typed Java.Lang.Object here, yet
        // the Java side still expects a com/calmelia/charts/Series.
        [global::Android.Runtime.Register ("provide", "(Lcom/calmelia/charts/Data;ILcom/calmelia/charts/Series;)Lcom/calmelia/charts/SeriesStyle;", "GetProvide_Lcom_calmelia_charts_Data_ILcom_calmelia_charts_Series_Handler:Com.CalmeLia.Charts.ISeriesStyleProviderInvoker, Com.CalmeLia.Charts")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"S extends com.calmelia.charts.Series<T>"})]
        Java.Lang.Object Provide (IData p0, int p1, Java.Lang.Object p2);
    }
}
