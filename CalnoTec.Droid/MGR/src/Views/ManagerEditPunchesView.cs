/*
 * Android fragment where a manager edits a shift's punches. It gets its data from a
 * ManagerEditPunchesViewModel taken from BindContext. OnViewCreated finds the layout views and
 * builds the nav-bar buttons. It then wires the click handlers, declares the bindings and applies
 * them. Bound values arrive through the fragment's own property setters, which show or hide the
 * exception panels, swap the warning icon and pick which nav buttons appear. Those setters write
 * to views that OnViewCreated looks up, so they depend on it having run first. Clicks are
 * forwarded to view-model methods, and closing is allowed only when the view model permits it.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using TinyIoC;
using CalnoTec.Core.MGR;
using CalnoTec.Core.MGR.Models.Punches;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.MGR.Models.EditPunches;
using Android.Text;
using CalnoTec.Droid.MGR.Cells;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerEditPunchesView : ConsortiumFragment
    {
        //Collections of exceptions
        private RelativeLayout m_majorExceptionsView;
        private RelativeLayout m_minorExceptionsView;

        private ImageView m_minorWarningOutline;

        private View m_minorExceptionsButton;

        //nav buttons
        public BarButton m_editShiftButton;
        public BarButton m_addShiftButton;
        public BarButton m_backButton;
        public BarButton m_emptyButton;

        //Exceptions collections
        private List<EditPunchesExceptionItem> m_majorExceptions;
        /// <summary>
        /// Bound to the view model's major exceptions, and the setter drives the panel's
        /// visibility. The panel shows only for a non-null, non-empty list. A null or empty list
        /// sets it to Gone, so it takes no layout space.
        /// </summary>
        public List<EditPunchesExceptionItem> MajorExceptions
        {
            get
            {
                return m_majorExceptions;
            }
            set
            {
                m_majorExceptions = value;

                if (m_majorExceptions != null && m_majorExceptions.Count > 0)
                {
                    m_majorExceptionsView.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_majorExceptionsView.Visibility = ViewStates.Gone;
                }
            }
        }

        private List<EditPunchesExceptionItem> m_minorExceptions;
        /// <summary>
        /// Works the same way as MajorExceptions, but toggles the minor-exceptions panel.
        /// </summary>
        public List<EditPunchesExceptionItem> MinorExceptions
        {
            get
            {
                return m_minorExceptions;
            }
            set
            {
                m_minorExceptions = value;

                if (m_minorExceptions != null && m_minorExceptions.Count > 0)
                {
                    m_minorExceptionsView.Visibility = ViewStates.Visible;
                }
                else
                {
                    m_minorExceptionsView.Visibility = ViewStates.Gone;
                }
            }
        }
        private int m_minorExceptionsIcon;
        /// <summary>
        /// Receives a drawable resource id, which the "EditShiftMinorExceptionIcon" conversion
        /// produces from HasAcknowledgedAllMinorExceptions. A value of zero leaves the current
        /// image unchanged. The image is also not set once the image view or the fragment is
        /// disposed.
        /// </summary>
        public int MinorExceptionsIcon
        {
            get
            {
                return m_minorExceptionsIcon;
            }
            set
            {
                m_minorExceptionsIcon = value;
                if (!m_minorWarningOutline.IsDisposedOrNull() && !IsDisposed && m_minorExceptionsIcon != 0)
                {
                    m_minorWarningOutline.SetImageDrawable(Resources.GetDrawable(m_minorExceptionsIcon));
                }
            }
        }

        private bool m_isNewShift;
        /// <summary>
        /// Picks the nav-bar layout. For a new shift, the add button goes on the right, and the
        /// left holds the back button plus a blank BarButton with no text or handler. Otherwise the
        /// right shows the edit button and the left holds only the back button.
        /// </summary>
        public bool IsNewShift
        {
            get
            {
                return m_isNewShift;
            }
            set
            {
                m_isNewShift = value;
                if (m_isNewShift)
                {
                    NavBar.RightButton = m_addShiftButton;
                    NavBar.LeftButtons = new List<BarButton> { m_backButton, m_emptyButton };
                }
                else
                {
                    NavBar.RightButton = m_editShiftButton;
                    NavBar.LeftButtons = new List<BarButton> { m_backButton };
                }
            }
        }

        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        private TextView m_shiftDurationLabel;
        public TextView ShiftDurationLabel
        {
            get
            {
                // The view is looked up on first access and cached. OnDestroyView clears the cache
                // so that a recreated view is searched again.
                return m_shiftDurationLabel ?? (m_shiftDurationLabel = View.FindViewById<TextView>(Resource.Id.shiftDurationLabel));
            }
        }


        private TextView m_shiftDurationContent;
        public TextView ShiftDurationContent
        {
            get
            {
                return m_shiftDurationContent ?? (m_shiftDurationContent = View.FindViewById<TextView>(Resource.Id.shiftDurationContent));
            }
        }

        /// <summary>
        /// This is null when BindContext is unset or holds another type. The click handlers call it
        /// without checking.
        /// </summary>
        private ManagerEditPunchesViewModel VM
        {
            get
            {
                return BindContext as ManagerEditPunchesViewModel;
            }
        }

        public ManagerEditPunchesView() : base(Resource.Layout.ManagerEditPunchesView)
        {
            Title = Localiser.Get("manager_edit_punches");
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            var punchTable = view.FindViewById<CollectionControl>(Resource.Id.PunchTable);

            // Captures the nav bar's existing left button before IsNewShift replaces LeftButtons,
            // so both layouts can reuse it.
            m_backButton = NavBar.LeftButton;
            m_emptyButton = new BarButton(view.Context);

            punchTable.RegisterView<ManagerEditPunchCell>();

            m_majorExceptionsView = view.FindViewById<RelativeLayout>(Resource.Id.majorexceptionscollection);
            m_minorExceptionsView = view.FindViewById<RelativeLayout>(Resource.Id.minorexceptionscollection);

            m_minorWarningOutline = view.FindViewById<ImageView>(Resource.Id.minorwarningicon);
            m_minorExceptionsButton = view.FindViewById<View>(Resource.Id.minorexceptionsbutton);
            // This subscription is removed again in OnDestroyView.
            m_minorExceptionsButton.Click += MinorExceptionsClicked;

            m_editShiftButton = new BarButton(view.Context);
            m_editShiftButton.Text = Localiser.Get("manager_edit_punches_edit_shift_text");

            m_addShiftButton = new BarButton(view.Context);
            m_addShiftButton.Text = Localiser.Get("manager_editpunches_add_shift");


            // Both buttons are created fresh on each OnViewCreated, so these handlers go onto new
            // instances every time.
            m_editShiftButton.Click += EditShiftButton_Click;
            m_addShiftButton.Click += AddShiftButton_Click;

            ShiftDurationLabel.Text = Localiser.Get("manager_editpunches_duration");

            ConsortiumBindingSet<ManagerEditPunchesView, ManagerEditPunchesViewModel> set = this.CreateBindingSet<ManagerEditPunchesView, ManagerEditPunchesViewModel>();

            set.Bind(this).For( v => v.MajorExceptions)
                          .To(vm => vm.MajorExceptions);

            set.Bind(this).For(v => v.MinorExceptions)
                          .To(vm => vm.MinorExceptions);

            set.Bind(m_editShiftButton)
                        .For(v => v.Text)
                        .To(vm => vm.EditButtonText);

            // Hides the edit button while Loading is true. The "invisible" parameter keeps its
            // space in the bar rather than collapsing it.
            set.Bind(m_editShiftButton).For(v => v.Visibility)
                        .To(vm => vm.Loading).WithConversion(new InvertedVisibilityConverter(), "invisible");

            set.Bind(this).For(v => v.MinorExceptionsIcon)
                        .To(vm => vm.HasAcknowledgedAllMinorExceptions)
                        .WithConversion("EditShiftMinorExceptionIcon");

            // Shows the add button only while CanEditShift is true, otherwise leaving it
            // invisible.
            set.Bind(m_addShiftButton).For(v => v.Visibility)
                        .To(vm => vm.CanEditShift).WithConversion(new VisibilityConverter(), "invisible");


            set.Bind(this).For(v => v.IsNewShift)
                        .To(vm => vm.IsNewShift);

            // The parameter is a .NET numeric format with two decimals, so a duration of 7.5
            // formats as "7.50".
            set.Bind(ShiftDurationContent).For(x => x.Text)
                        .To(vm => vm.ShiftDuration).WithConversion("StringFromFormat", "{0:0.00}");

            // None of the bindings above take effect until Apply runs.
            set.Apply();
        }

        public override bool CanClose()
        {
            // A missing view model does not block closing.
            return VM == null || VM.CanClose();
        }


        public override void Close()
        {
            // When the view model refuses, base.Close is skipped and the fragment stays open.
            if (VM == null || VM.CanClose())
            {
                base.Close();
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            
            m_minorExceptionsButton.Click -= MinorExceptionsClicked;
            // Clearing these caches makes the lazy properties look the views up again in the next
            // view.
            m_shiftDurationLabel = null;
            m_shiftDurationContent = null;
        }



        private void EditShiftButton_Click(object sender, EventArgs e)
        {
            VM.OnEditShift();
        }

        private void AddShiftButton_Click(object sender, EventArgs e)
        {
            VM.OnAddShift();
        }

        private void MinorExceptionsClicked(object sender, EventArgs e)
        {
            VM.OnShiftExceptionsClicked();
        }
    }
}
