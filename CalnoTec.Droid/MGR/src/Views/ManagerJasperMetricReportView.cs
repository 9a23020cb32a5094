namespace CalnoTec.Droid.MGR.Views
{
    /// <summary>
    /// Manager Jasper Metric Report View.
    /// </summary>
    public class ManagerJasperMetricReportView : BaseManagerWeeklyReportView
    {
        /// <summary>
        /// Takes its layout, its report table and its Loading binding from the base weekly report
        /// view.
        /// </summary>
        public ManagerJasperMetricReportView() : base () { }
    }
}
