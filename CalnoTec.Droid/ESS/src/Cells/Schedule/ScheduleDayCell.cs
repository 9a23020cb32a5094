/*
 * Shows one scheduled day with tappable areas for swaps, request off, swap shift and who else is
 * working. The two swap areas run CustomCommand1 with the event's ShiftSwapID. Request off runs
 * CustomCommand3, swap shift CustomCommand4 and who else is working CustomCommand5, each with the
 * event itself. The handlers are named methods attached on window attach and removed on detach, so
 * repeated attach and detach cycles do not stack them. Any area missing from the layout stays null
 * and is skipped.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Droid.ESS.Cells.Schedule
{
	public class ScheduleDayCell : CollectionItemView
	{
		private RelativeLayout m_myswaproot;
		private RelativeLayout m_otherswaproot;
		private RelativeLayout m_requestOffRoot;
		private RelativeLayout m_swapShiftRoot;
		private RelativeLayout m_whoElseIsWorkingRoot;

        public ScheduleDayCell(Context context, object dataContext) : base(context, dataContext)
        {

		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();
			this.m_myswaproot = ((RelativeLayout)(this.FindViewById(Resource.Id.scheduleventmyswaproot)));
			this.m_otherswaproot = ((RelativeLayout)(this.FindViewById(Resource.Id.scheduleventotherswaproot)));
			this.m_requestOffRoot = ((RelativeLayout)(this.FindViewById(Resource.Id.requestOffFrame)));
			this.m_swapShiftRoot = ((RelativeLayout)(this.FindViewById(Resource.Id.swapShiftFrame)));
			this.m_whoElseIsWorkingRoot = ((RelativeLayout)(this.FindViewById(Resource.Id.whoelseisworkingframe)));
		}

		protected override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
            if (this.m_myswaproot != null)
            {
				// Both swap areas share one handler and so lead to the same command.
				this.m_myswaproot.Click += OnShowSwap;
            }
			if (this.m_otherswaproot != null)
			{
				this.m_otherswaproot.Click += OnShowSwap;
			}
			if (this.m_requestOffRoot != null)
			{
				this.m_requestOffRoot.Click += OnRequestOff;
			}
			if (this.m_swapShiftRoot != null)
			{
				this.m_swapShiftRoot.Click += OnSwapShift;
			}
			if (this.m_whoElseIsWorkingRoot != null)
			{
				this.m_whoElseIsWorkingRoot.Click += OnWhoElseIsWorking;
			}
		}

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
			if (this.m_myswaproot != null)
			{
				this.m_myswaproot.Click -= OnShowSwap;
			}
			if (this.m_otherswaproot != null)
			{
				this.m_otherswaproot.Click -= OnShowSwap;
			}
			if (this.m_requestOffRoot != null)
			{
				this.m_requestOffRoot.Click -= OnRequestOff;
			}
			if (this.m_swapShiftRoot != null)
			{
				this.m_swapShiftRoot.Click -= OnSwapShift;
			}
			if (this.m_whoElseIsWorkingRoot != null)
			{
				this.m_whoElseIsWorkingRoot.Click -= OnWhoElseIsWorking;
			}
		}

		private void OnWhoElseIsWorking(object sender, EventArgs e)
		{
			var entry = BindContext as ScheduleEvent;
			// These handlers call Execute without first asking CanExecute. They need only a
			// command and a ScheduleEvent context.
			if (this.CustomCommand5 != null &&
				entry != null)
			{
				this.CustomCommand5.Execute(entry);
			}
		}

		private void OnShowSwap(object sender, EventArgs e)
		{
			var ev = BindContext as ScheduleEvent;
			if (this.CustomCommand1 != null &&
				ev != null)
			{
				// Only the swap ID goes to the command, not the event.
				this.CustomCommand1.Execute((ev).ShiftSwapID);
			}
		}

		private void OnRequestOff(object sender, System.EventArgs e)
		{
			var ev = BindContext as ScheduleEvent;
			if (this.CustomCommand3 != null &&
				ev != null)
			{
				this.CustomCommand3.Execute(ev);
			}
		}

		private void OnSwapShift(object sender, System.EventArgs e)
		{
			var ev = BindContext as ScheduleEvent;
			if (this.CustomCommand4 != null &&
				ev != null)
			{
				this.CustomCommand4.Execute(ev);
			}
		}
	}
}
