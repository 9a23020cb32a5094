/*
 * Renders one punch row of a manager's edit-shift list: a punch type label, scheduled and actual
 * times, a match button, and hideable lists of major and minor exception names. OnFinishInflate
 * looks up the child views, wires the click handlers and binds cell properties to an
 * EditShiftPunchData view model. Each bound setter stores its value and at once refreshes the
 * views that depend on it. The exception setters rebuild their TextView rows through UpdateCells,
 * which owns the row lists between calls. Taps are forwarded to the base class's CustomCommand1,
 * CustomCommand2 and CustomCommand3.
 */
using Android.Content;
using System.Collections.Generic;
using Android.Widget;
using Consortium.Client.Core;
using System.Linq;
using PELDAVIK.WFM.API.TnA;
using Android.Graphics;
using CalnoTec.Core;
using CalnoTec.Core.MGR.Models.EditPunches;
using CalnoTec.Core.Converters;
using Consortium.Client.Droid;
using Java.Lang;
using Android.Util;

namespace CalnoTec.Droid.MGR.Cells
{ 
    public class ManagerEditPunchCell : Consortium.Controls.Droid.CollectionItemView
    {
        /// <summary>
        /// Exception row text size, passed to SetTextSize with the Dip unit.
        /// </summary>
        private const float c_ExceptionTextSize = 14f;
        /// <summary>
        /// Top and bottom padding of each exception row, given to UIUtility.ConvertDpToPixels
        /// before use because SetPadding takes pixels.
        /// </summary>
        private const float c_ExceptionPadding = 4f;

        private readonly Consortium.Client.Core.IStringService Localiser;
        private readonly ITimeFormatService TimeFormatService;

        private TextView m_punchType;
        private TextView m_scheduledTime;
        private TextView m_actualTime;
        private TextView m_matchButton;

        private RelativeLayout m_majorExceptionsView;
        private LinearLayout m_majorExceptionsTable;
        /// <summary>
        /// Rows that UpdateCells last added to m_majorExceptionsTable, kept so the next update can
        /// remove and dispose exactly those views; null until the first update.
        /// </summary>
        private List<TextView> m_majorCells;

        private RelativeLayout m_minorExceptionsView;
        private LinearLayout m_minorExceptionsTable;
        private List<TextView> m_minorCells;
        private Android.Views.View m_minorExceptionsButton;
        private ImageView m_minorExceptionsIcon;

        private List<EditPunchesExceptionItem> m_majorExceptions;
        public List<EditPunchesExceptionItem> MajorExceptions
        {
            get => m_majorExceptions;
            // Gone, rather than Invisible, takes the section out of layout when the list is null
            // or empty. Rows are rebuilt on every assignment, even when the same list is assigned
            // again, and Invalidate then requests a redraw.
            set
            {
                m_majorExceptions = value;
                if(m_majorExceptions == null || m_majorExceptions.Count <= 0)
                {
                    m_majorExceptionsView.Visibility = global::Android.Views.ViewStates.Gone;
                }
                else
                {
                    m_majorExceptionsView.Visibility = global::Android.Views.ViewStates.Visible;
                }
                m_majorCells = UpdateCells(m_majorExceptionsTable, m_majorExceptions, m_majorCells);
                this.Invalidate();
            }
        }

        private List<EditPunchesExceptionItem> m_minorExceptions;
        public List<EditPunchesExceptionItem> MinorExceptions
        {
            get => m_minorExceptions;
            // Mirrors MajorExceptions for the minor section; the same list is read again when the
            // minor-exceptions button is tapped.
            set
            {
                m_minorExceptions = value;
                if (m_minorExceptions == null || m_minorExceptions.Count <= 0)
                {
                    m_minorExceptionsView.Visibility = global::Android.Views.ViewStates.Gone;
                }
                else
                {
                    m_minorExceptionsView.Visibility = global::Android.Views.ViewStates.Visible;
                }
                m_minorCells = UpdateCells(m_minorExceptionsTable, m_minorExceptions, m_minorCells);
                this.Invalidate();
            }
        }

        private bool m_isStart;
        public bool IsStart
        {
            get => m_isStart;
            // IsStart and PunchCode both recompute the label, so the final text is right whichever
            // of the two bindings is applied last.
            set
            {
                m_isStart = value;
                SetPunchCodeText();
            }
        }

        private PELDAVIK.WFM.API.TnA.PunchCodes m_punchCode = PELDAVIK.WFM.API.TnA.PunchCodes.Other;
        public PELDAVIK.WFM.API.TnA.PunchCodes PunchCode
        {
            get => m_punchCode;
            set
            {
                m_punchCode = value;
                SetPunchCodeText();
            }
        }

        private System.DateTime? m_actual;
        public System.DateTime? Actual
        {
            get => m_actual;
            // Actual, ActualEdited and CanEdit each re-run UpdateActualText, since the displayed
            // text depends on all three.
            set
            {
                m_actual = value;
                UpdateActualText();
            }
        }

        private bool m_actualEdited;
        public bool ActualEdited
        {
            get => m_actualEdited;
            set
            {
                m_actualEdited = value;
                UpdateActualText();
            }
        }

        private bool m_canEdit;
        public bool CanEdit
        {
            get => m_canEdit;
            set
            {
                m_canEdit = value;
                UpdateActualText();
            }
        }

        public int MinorExceptionsIcon
        {
            get => 0;
            // Takes a drawable resource id that the EditShiftMinorExceptionIcon converter produces
            // from HasAcknowledgedAllMinorExceptions; the getter just returns 0, so the value only
            // flows into the view. A value set before inflation is dropped because the icon view
            // is still null.
            set
            {
                if (m_minorExceptionsIcon != null)
                {
                    m_minorExceptionsIcon.SetImageDrawable(Resources.GetDrawable(value));
                }
            }
        }

        public ManagerEditPunchCell(Context context, object dataContext): base(context, dataContext)
        {
            // Both services are resolved from the TinyIoC container once per cell, so they must be
            // resolvable before any cell is constructed.
            Localiser = TinyIoC.TinyIoCContainer.Current.Resolve<Consortium.Client.Core.IStringService>();
            TimeFormatService = TinyIoC.TinyIoCContainer.Current.Resolve<ITimeFormatService>();

        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            m_punchType = (TextView)FindViewById(Resource.Id.PunchType);
            m_scheduledTime = (TextView)FindViewById(Resource.Id.ScheduledTime);
            m_actualTime = (TextView)FindViewById(Resource.Id.ActualTime);
            m_matchButton = (TextView)FindViewById(Resource.Id.MatchButton);
            // The match button label comes from this localised string key, not from the layout.
            m_matchButton.Text = Localiser.Get("manager_editpunches_match");

            m_majorExceptionsView = FindViewById<RelativeLayout>(Resource.Id.majorexceptionscollection);
            m_minorExceptionsView = FindViewById<RelativeLayout>(Resource.Id.minorexceptionscollection);

            m_majorExceptionsTable = FindViewById<LinearLayout>(Resource.Id.CellMajorException);
            m_minorExceptionsTable = FindViewById<LinearLayout>(Resource.Id.CellMinorException);

            m_minorExceptionsButton = FindViewById<Android.Views.View>(Resource.Id.minorexceptionsbutton);
            m_minorExceptionsIcon = FindViewById<ImageView>(Resource.Id.minorwarningicon);

            m_actualTime.Click += OnActualPressed;
            m_matchButton.Click += OnMatchPressed;
            m_minorExceptionsButton.Click += OnMinorExceptionsPressed;

            // setup bindings
            var set = this.CreateBindingSet<ManagerEditPunchCell, EditShiftPunchData>();
            // The bound setters dereference the view fields found above, so the bindings are
            // created only after every FindViewById call and take effect through set.Apply at the
            // end.
            set.Bind<ManagerEditPunchCell>(this).For(c => (object)c.IsStart).To(vm => vm.IsStart);
            set.Bind<ManagerEditPunchCell>(this).For(c => (object)c.PunchCode).To(vm => vm.PunchCode);
            set.Bind<ManagerEditPunchCell>(this).For(c => (object)c.Actual).To(vm => vm.Actual);
            set.Bind<ManagerEditPunchCell>(this).For(c => (object)c.ActualEdited).To(vm => vm.ActualEdited);
            set.Bind<ManagerEditPunchCell>(this).For(c => (object)c.CanEdit).To(vm => vm.CanEdit);
            // Scheduled time bypasses the cell properties and goes straight into the TextView
            // through the converter, so no refresh code is needed for it.
            set.Bind<TextView>(m_scheduledTime).For(c => c.Text).To(m => m.Scheduled).WithConversion(new NullableDateTimeToCustomTimeStringConverter(), null);
            set.Bind<ManagerEditPunchCell>(this).For(c => c.MajorExceptions).To(vm => vm.MajorExceptions);
            set.Bind<ManagerEditPunchCell>(this).For(c => c.MinorExceptions).To(vm => vm.MinorExceptions);
            set.Bind<ManagerEditPunchCell>(this).For(c => c.MinorExceptionsIcon).To(vm => vm.HasAcknowledgedAllMinorExceptions).WithConversion("EditShiftMinorExceptionIcon", null);
            set.Apply();

        }

        /// <summary>
        /// Shows the actual time when the punch is editable or is a shift or job-change start; any
        /// other punch reads N/A. With a value, the text is the formatted time plus an asterisk if
        /// it was edited: if FormatTime gives 09:05 and ActualEdited is true, the cell shows
        /// 09:05*. With no value, it shows a dash.
        /// </summary>
        private void UpdateActualText()
        {
            if (CanEdit || PunchCode == PELDAVIK.WFM.API.TnA.PunchCodes.ShiftStart || PunchCode == PELDAVIK.WFM.API.TnA.PunchCodes.JobChangeStart)
            {
                string text = "-";
                if(Actual.HasValue)
                {
                    text = $@"{TimeFormatService.FormatTime(Actual.Value)}{(ActualEdited ? @"*" : string.Empty)}";
                }
                m_actualTime.Text = text;
            }
            else
            {
                m_actualTime.Text = "N/A";
            }
        }

        /// <summary>
        /// Maps the punch code to a localised label. Shift, break and meal codes pick a start or
        /// end key from m_isStart, so ShiftStart with m_isStart false reads shift_end_label. Job
        /// changes have a single label, and every other code, including the initial Other, clears
        /// the text.
        /// </summary>
        private void SetPunchCodeText()
        {
            switch (m_punchCode)
            {
                
                case PELDAVIK.WFM.API.TnA.PunchCodes.ShiftStart:
                    if (m_isStart)
                    {
                        m_punchType.Text = Localiser.Get("shift_start_label");
                    }
                    else
                    {
                        m_punchType.Text = Localiser.Get("shift_end_label");
                    }
                    break;
               
                case PELDAVIK.WFM.API.TnA.PunchCodes.JobChangeStart:
                    m_punchType.Text = Localiser.Get("job_change_label");
                    break;
                
                case PELDAVIK.WFM.API.TnA.PunchCodes.BreakStart:
                    if (m_isStart)
                    {
                        m_punchType.Text = Localiser.Get("break_start_label");
                    }
                    else
                    {
                        m_punchType.Text = Localiser.Get("break_end_label");
                    }
                    break;
                
                case PELDAVIK.WFM.API.TnA.PunchCodes.MealStart:
                    if (m_isStart)
                    {
                        m_punchType.Text = Localiser.Get("meal_start_label");
                    }
                    else
                    {
                        m_punchType.Text = Localiser.Get("meal_end_label");
                    }
                    break;
              
                default:
                    m_punchType.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Ignored unless CanEdit; otherwise CustomCommand1 runs with the bound punch, which is
        /// null if the bind context is not an EditShiftPunchData.
        /// </summary>
        public void OnActualPressed(object sender, System.EventArgs e)
        {
            if(!CanEdit)
            {
                return;
            }

            if (CustomCommand1 != null)
            {
                CustomCommand1.Execute(BindContext as EditShiftPunchData);
            }
        }

        /// <summary>
        /// Same gating as OnActualPressed, forwarding to CustomCommand2.
        /// </summary>
        public void OnMatchPressed(object sender, System.EventArgs e)
        {
            if(!CanEdit)
            {
                return;
            }
            if (CustomCommand2 != null)
            {
                CustomCommand2.Execute(BindContext as EditShiftPunchData);
            }
        }

        /// <summary>
        /// Replaces the rows in exceptionsTable and returns the new row list, which the caller must
        /// store so the next call can remove those rows. Old rows are removed from the table and
        /// disposed, then one styled TextView per exception is added in list order. A null or empty
        /// list adds no rows and returns an empty list.
        /// </summary>
        private List<TextView> UpdateCells(LinearLayout exceptionsTable, List<EditPunchesExceptionItem> exceptions, List<TextView> cells)
        {
            // Clear Cells
            if (cells != null)
            {
                foreach (var cell in cells)
                {
                    exceptionsTable.RemoveView(cell);
                    cell.Dispose();
                }
                cells.Clear();
            }

            
            List<TextView> textViews = new List<TextView>();

            if (exceptions == null)
            {
                return textViews;
            }

            foreach (var exception in exceptions)
            {
                TextView exceptionRow = new TextView(exceptionsTable.Context);

                // The text appearance is applied first because it carries its own colour and size;
                // the explicit colour and size set after it override those.
                exceptionRow.SetTextAppearance(exceptionsTable.Context, Android.Resource.Style.TextAppearanceMedium);
                exceptionRow.SetTextColor(Color.Black);
                exceptionRow.SetTextSize(ComplexUnitType.Dip, c_ExceptionTextSize);
                int padding = UIUtility.ConvertDpToPixels(exceptionRow, c_ExceptionPadding);
                exceptionRow.SetPadding(0, padding, 0, padding);
                exceptionRow.Text = exception.ExceptionName;

                exceptionsTable.AddView(exceptionRow);
                textViews.Add(exceptionRow);
            }
            return textViews;
        }

        /// <summary>
        /// Sends the current minor exception names, in list order, to CustomCommand3, but only when
        /// the command's CanExecute accepts that list.
        /// </summary>
        private void OnMinorExceptionsPressed(object sender, System.EventArgs e)
        {
            List<string> exceptionNames = MinorExceptions.Select(x => x.ExceptionName).ToList();
            if (CustomCommand3 != null && 
                CustomCommand3.CanExecute(exceptionNames))
            {
                CustomCommand3.Execute(exceptionNames);
            }
        }
    }
}
