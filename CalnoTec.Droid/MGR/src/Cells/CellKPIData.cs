/*
 * Presents one KPI card as a list cell that shows seven localised label and value rows under a
 * title. The labels and the theme colour are resolved in OnFinishInflate, and only then are
 * IsHeader and IsLoaded bound to the KPIData view model. Each change to IsHeader repaints the card
 * background, title and every collected text view. Each change to IsLoaded fades the loading
 * overlay out or shows it again. Both setters use views that exist only after inflation.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using System;
using System.Collections.Generic;
using TinyIoC;
using CalnoTec.Core.MGR.Models;
using CalnoTec.Droid.Shared.Extensions;

namespace CalnoTec.Droid.MGR.Cells
{
    public class CellKPIData : CollectionItemView
    {
        /// <summary>
        /// Resolved once in the constructor and used only to fill the label texts during inflation.
        /// </summary>
        private readonly IStringService m_localiser;
        private LinearLayout m_kpibackground;
        private FrameLayout m_loadingRoot;
        private TextView m_title;
        /// <summary>
        /// Title plus each label and value view, 15 entries in all, so one loop can recolour the
        /// whole card.
        /// </summary>
        private List<TextView> m_text;
        /// <summary>
        /// Theme primary colour after HeaderTransparency, used as the header background for the
        /// card and title.
        /// </summary>
        private Color m_primaryColour;
        private Color m_primaryTextColour;
        private bool m_isHeader;
        private bool m_isLoaded;

        /// <summary>
        /// Setting this restyles the card at once, so it must only be set after OnFinishInflate has
        /// found the views, which the binding at the end of inflation ensures.
        /// </summary>
        public bool IsHeader
        {
            get
            {
                return m_isHeader;
            }set
            {
                m_isHeader = value;

                UpdateBackgroundAndTextColour();
            }
        }

        /// <summary>
        /// Setting this updates the loading overlay at once, which needs m_loadingRoot to have been
        /// found first.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return m_isLoaded;
            }set
            {
                m_isLoaded = value;

                UpdateLoadingState();
            }
        }

        public CellKPIData(Context context, object dataContext) : base(context, dataContext)
        {
            m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            m_kpibackground = FindViewById<LinearLayout>(Resource.Id.kpibackground);
            m_loadingRoot = FindViewById<FrameLayout>(Resource.Id.loadingRoot);

            // The list is rebuilt on each inflation, so it holds only the views of the current
            // layout.
            m_text = new List<TextView>();

            m_title = FindViewById<TextView>(Resource.Id.kpititle);
            m_text.Add(m_title);

            /* Overviews */
            TextView schedulelabel = FindViewById<TextView>(Resource.Id.scheduleedits);
            m_text.Add(schedulelabel);
            TextView schedulevalue = FindViewById<TextView>(Resource.Id.scheduleeditsvalue);
            m_text.Add(schedulevalue);

            TextView scheduleAccurracylabel = FindViewById<TextView>(Resource.Id.scheduleaccuracy);
            m_text.Add(scheduleAccurracylabel);
            TextView scheduleAccurracyvalue = FindViewById<TextView>(Resource.Id.scheduleaccuracyvalue);
            m_text.Add(scheduleAccurracyvalue);

            TextView punchExceptionslabel = FindViewById<TextView>(Resource.Id.punchexceptions);
            m_text.Add(punchExceptionslabel);
            TextView punchExceptionsvalue = FindViewById<TextView>(Resource.Id.punchexceptionsvalue);
            m_text.Add(punchExceptionsvalue);

            TextView punchadjustmentslabel = FindViewById<TextView>(Resource.Id.punchadjustments);
            m_text.Add(punchadjustmentslabel);
            TextView punchadjustmentsvalue = FindViewById<TextView>(Resource.Id.punchadjustmentsvalue);
            m_text.Add(punchadjustmentsvalue);

            TextView payadjustmentslabel = FindViewById<TextView>(Resource.Id.payadjustments);
            m_text.Add(payadjustmentslabel);
            TextView payadjustmentsvalue = FindViewById<TextView>(Resource.Id.payadjustmentsvalue);
            m_text.Add(payadjustmentsvalue);

            TextView payadjustmentsamountlabel = FindViewById<TextView>(Resource.Id.payadjustmentamount);
            m_text.Add(payadjustmentsamountlabel);
            TextView payadjustmentsamountvalue = FindViewById<TextView>(Resource.Id.payadjustmentamountvalue);
            m_text.Add(payadjustmentsamountvalue);

            TextView unpairedpunchesLabel = FindViewById<TextView>(Resource.Id.unpairedpuncheslabel);
            m_text.Add(unpairedpunchesLabel);
            TextView unpairedpunchesvalue = FindViewById<TextView>(Resource.Id.unpairedpunchesvalue);
            m_text.Add(unpairedpunchesvalue);

            /* Store */
            schedulelabel.Text = m_localiser.Get("kpistoreoverview_schedule_edits");
            // Only the label views get localised text here; the value views are left as the layout
            // or other code sets them.
            scheduleAccurracylabel.Text = m_localiser.Get("kpistoreoverview_schedule_accuracy");
            punchExceptionslabel.Text = m_localiser.Get("kpistoreoverview_punch_exceptions");
            punchadjustmentslabel.Text = m_localiser.Get("kpistoreoverview_punch_adjustments");
            payadjustmentslabel.Text = m_localiser.Get("kpistoreoverview_pay_adjustments");
            payadjustmentsamountlabel.Text = m_localiser.Get("kpistoreoverview_pay_adjustment_amount");
            unpairedpunchesLabel.Text = m_localiser.Get("kpistoreoverview_unpaired_punches");

            var appThemeString = TinyIoCContainer.Current.Resolve<IConfigurationService>().AppTheme.PrimaryColor;

            // The theme stores its colour as a hex string, so it is parsed before
            // HeaderTransparency is applied.
            m_primaryColour = ColorUtility.FromHexString(appThemeString).HeaderTransparency();
            m_primaryTextColour = Color.Black;

            // Applied last so that the first values pushed into the setters find the views and
            // colours already in place.
            this.CreateBindingSet<CellKPIData, KPIData>()
                .Bind(this).For(v => v.IsHeader).To(vm => vm.IsOverview)
                .Bind(this).For(v => v.IsLoaded).To(vm => vm.IsLoaded)
                .Apply();
        }

        /// <summary>
        /// The header state switches the background between the tinted primary colour and white,
        /// then recolours the texts.
        /// </summary>
        private void UpdateBackgroundAndTextColour()
        {
            if (IsHeader == true)
            {
                m_kpibackground.SetBackgroundColor(m_primaryColour);
                m_title.SetBackgroundColor(m_primaryColour);
            }
            else
            {
                m_kpibackground.SetBackgroundColor(Color.White);
                m_title.SetBackgroundColor(Color.White);
            }

            foreach (var t in m_text)
            {
                // m_primaryTextColour is Black, so with the present values the text is black in
                // both states and only the background differs.
                if (IsHeader == true)
                {
                    t.SetTextColor(m_primaryTextColour);
                }
                else
                {
                    t.SetTextColor(Color.Black);
                }
            }
        }

        /// <summary>
        /// Fades the overlay out when data has loaded and shows it again immediately when loading
        /// restarts.
        /// </summary>
        private void UpdateLoadingState()
        {
            var oldTargetAlpha = m_loadingRoot.Alpha;
            // The target is 0 (hidden) once loaded and 1 (fully visible) while loading.
            var newTargetAlpha = IsLoaded == true ? 0 : 1;

            long duration = 250;

            // The 250 ms duration is scaled by the distance left to fade, so an overlay at alpha
            // 0.4 going to 0 takes 0.4 × 250 = 100 ms, and one already at 0 takes 0 ms.
            long animationDuration = (long)(Math.Abs(oldTargetAlpha - newTargetAlpha) * duration);

            if (IsLoaded == true)
            {
                // Only the fade-out is animated; the computed duration is unused in the other
                // branch.
                m_loadingRoot.Animate().Alpha(newTargetAlpha).SetDuration(animationDuration);
            }
            else
            {
                m_loadingRoot.Alpha = newTargetAlpha;
            }
        }
    }
}
