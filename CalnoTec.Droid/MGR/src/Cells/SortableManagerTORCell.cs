/*
 * Shows one time-off request per row in four columns (employee, start date, end date, status),
 * bound to a HolidayData item. Bindings set in OnFinishInflate copy the request's employee name,
 * primary job, converted status string and request type into plain properties. OnShow then writes
 * those values into the labels. The employee and status columns are replaced by two-line custom
 * layouts when configuration flags ask for them. Otherwise the base class builds every column and
 * the label fields stay null, which OnShow checks before writing.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using TinyIoC;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Services;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR.Cells
{
    /// <summary>
    ///     Custom section cell which holds 4 separate columns for displaying employee, status
    /// </summary>
    public class SortableManagerTORCell : SortableSectionDataCell
    {
        /// <summary>
        /// Declared with new so these column indexes hide the base class constants of the same
        /// names; the switches below use these values.
        /// </summary>
        private new const int COLUMN_EMPLOYEE = 0;
        private const int COLUMN_START_DATE = 1;
        private const int COLUMN_END_DATE = 2;
        private new const int COLUMN_STATUS = 3;
        /// <summary>
        /// Both services are resolved from the TinyIoC container in the constructor and used while
        /// columns are built.
        /// </summary>
        private FontService m_fontService;
        private IESSConfigurationService m_essConfigurationService;

        /// <summary>
        /// Backing values set by the bindings, kept apart from the labels because the labels may
        /// not exist; OnShow copies them across.
        /// </summary>
        private string m_employeeName;
        private string m_primaryJob;
        private string m_status;
        private string m_torType;

        private TextControl m_employeeLabel;
        private TextControl m_jobLabel;
        private TextControl m_statusLabel;
        private TextControl m_typeLabel;


        // Custom Cells
        private LinearLayout m_employeeCell;
        private LinearLayout m_statusCell;

        public SortableManagerTORCell(Context context, object dataContext) : base(context, dataContext)
        {
            m_fontService = TinyIoCContainer.Current.Resolve<FontService>();
            m_essConfigurationService = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
        }

        public string EmployeeName
        {
            get { return m_employeeName; }
            set { m_employeeName = value; }
        }

        public string PrimaryJob
        {
            get { return m_primaryJob; }
            set { m_primaryJob = value; }
        }

        public string Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        public string TORType
        {
            get { return m_torType; }
            set { m_torType = value; }
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            var bindings = this.CreateBindingSet<SortableManagerTORCell, HolidayData>();
            bindings.Bind(this).For(v => v.EmployeeName).To(vm => vm.Request.EmployeeName);
            bindings.Bind(this).For(v => v.PrimaryJob).To(vm => vm.Request.EmployeePrimaryJob);
            // The whole Request goes through the HolidayRequestToStatusString converter instead of
            // a single field.
            bindings.Bind(this).For(v => v.Status).To(vm => vm.Request).WithConversion("HolidayRequestToStatusString");
            bindings.Bind(this).For(v => v.TORType).To(vm => vm.Request.RequestType);
            bindings.Apply();
        }

        protected override View ConstructViewForColumn(int columnIdx)
        {
            // Columns 1 and 2 always fall through to the base implementation, and so do columns 0
            // and 3 when their flag is off.
            if (ColumnHasCustomView(columnIdx))
                return GetCustomView(columnIdx);
            return base.ConstructViewForColumn(columnIdx);
        }

        private bool ColumnHasCustomView(int columnIndex)
        {
            switch (columnIndex)
            {
                case COLUMN_EMPLOYEE:
                    // The employee column gets the name-plus-job layout only when primary job
                    // display is on.
                    return m_essConfigurationService.ShowPrimaryJobInManagerTORView;
                case COLUMN_STATUS:
                    // Either flag turns on the status-plus-type layout.
                    return m_essConfigurationService.ShowTimeOffType || m_essConfigurationService.JalvaviaMexicoCustomServicesEnabled;
                default:
                    return false;
            }
        }

        private View GetCustomView(int columnIdx)
        {
            switch (columnIdx)
            {
                case COLUMN_EMPLOYEE:
                    return BuildEmployeeCustomCell();
                case COLUMN_STATUS:
                    return BuildStatusCustomCell();
            }

            // Reached only for indexes that ColumnHasCustomView rejects, and
            // ConstructViewForColumn never passes those here.
            return null;
        }

        private View BuildEmployeeCustomCell()
        {
            m_employeeCell = new LinearLayout(Context);
            m_employeeCell.Orientation = Orientation.Vertical;
            m_employeeCell.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            // Sizes of 12 and 10 sp give a larger top line and a smaller second line.
            m_employeeLabel = BuildTextControl(12);
            m_jobLabel = BuildTextControl(10);
            m_employeeCell.AddView(m_employeeLabel);
            m_employeeCell.AddView(m_jobLabel);

            return m_employeeCell;
        }

        private View BuildStatusCustomCell()
        {
            m_statusCell = new LinearLayout(Context);
            m_statusCell.Orientation = Orientation.Vertical;
            m_statusCell.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            m_statusLabel = BuildTextControl(12);
            m_typeLabel = BuildTextControl(10);
            m_statusCell.AddView(m_statusLabel);
            m_statusCell.AddView(m_typeLabel);

            return m_statusCell;
        }

        public override void OnShow()
        {
            base.OnShow();

            // Each label exists only if its custom column was built, so a column without its
            // layout leaves its value unused.
            if (m_employeeLabel != null)
                m_employeeLabel.Text = EmployeeName;
            if (m_jobLabel != null)
                m_jobLabel.Text = PrimaryJob;
            if (m_statusLabel != null)
                m_statusLabel.Text = Status;
            if (m_typeLabel != null)
                m_typeLabel.Text = TORType;
        }

        private TextControl BuildTextControl(int textSize)
        {
            var textControl = new TextControl(Context);
            // Zero height with weight 1 splits the vertical layout's height evenly between its two
            // labels.
            textControl.LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.MatchParent, 0) { Weight = 1f };
            FormatCell(ref textControl, textSize);
            return textControl;
        }

        /// <summary>
        /// Applies the medium text appearance first, then sets colour, size, gravity and typeface,
        /// so those later settings override the style.
        /// </summary>
        private void FormatCell(ref TextControl textControl, int textSize, bool useDefaultHighlightColour = true)
        {
            textControl.SetTextAppearance(Context, Android.Resource.Style.TextAppearanceMedium);
            textControl.SetTextColor(Android.Graphics.Color.Black);
            textControl.SetTextSize(Android.Util.ComplexUnitType.Sp, textSize);

            // Every caller here uses the default, so the highlight colour is always set.
            if (useDefaultHighlightColour)
                textControl.SetHighlightColor(Resources.GetColor(Android.Resource.Color.PrimaryTextDark));

            textControl.Gravity = GravityFlags.Center;
            textControl.Typeface = m_fontService.Get(Resource.String.app_font_light);
        }
    }
}
