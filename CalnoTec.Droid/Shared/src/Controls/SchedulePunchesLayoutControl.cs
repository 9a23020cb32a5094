/*
 * A vertical LinearLayout that rebuilds one cell per timecard punch whenever Punches or MinHeight
 * is set, once MinHeight is no longer -1 and Punches is non-null. The control sizes itself to the
 * larger of MinHeight and a per-punch height times the punch count. It then shares that height
 * evenly between the punch cells, each inflated from the punch layout and given the four custom
 * commands. Cells are built through a reflected (Context, object) constructor of
 * CollectionItemView. No click handler is attached, so SelectedCommand is not used here.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Core.Extensions;
using Consortium.Client.Droid.Extensions;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Models.TimeAndAttendance;
using CalnoTec.Droid.Shared.Cells.Schedule;

namespace CalnoTec.Droid.Shared.Controls
{
	public class SchedulePunchesLayoutControl : LinearLayout
	{
		private ConstructorInfo m_defaultConstructor;
		private EmployeeTimecardPunch[] m_punches;
		/// <summary>
		/// The value -1 means MinHeight is not yet set; Init returns early until another value is
		/// assigned.
		/// </summary>
		private int m_minHeight = -1;

		public EmployeeTimecardPunch[] Punches
		{
			get { return m_punches; }
			set
			{
				m_punches = value;
				Init();
			}
		}

		public int MinHeight
		{
			get { return m_minHeight; }
			set
			{
				m_minHeight = value;
				Init();
			}
		}

		public ICommand SelectedCommand { get; set; }
		public ICommand CustomCommand1 { get; set; }
		public ICommand CustomCommand2 { get; set; }
		public ICommand CustomCommand3 { get; set; }
		public ICommand CustomCommand4 { get; set; }
		
		public SchedulePunchesLayoutControl(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Initialize(context, attrs, 0);
		}

		public SchedulePunchesLayoutControl(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize(context, attrs, defStyle);
		}

		private void Initialize(Context context, IAttributeSet attrs, int defStyle)
		{
			Orientation = Orientation.Vertical;

			// The constructor is looked up on the base CollectionItemView type, not on
			// ScheduleEventCell.
			m_defaultConstructor = GetConstructor(typeof(CollectionItemView));
		}

		public void Init()
		{
			if (m_minHeight == -1 || Punches == null)
			{
				return;
			}

			if (ChildCount > 0)
			{
				RemoveViews(0, ChildCount);
			}

			var eventHeight = 0;

			if (Punches != null)
			{
				// Multiplies the per-punch dimension by the punch count in floating point, then
				// rounds the result.
				eventHeight = (int)Math.Round(Resources.GetDimensionPixelSize(Resource.Dimension.schedule_week_event_height) * (float)Punches.Length);
			}

			var layoutParams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
			// For example, with MinHeight 100 and a 40px event height, 3 punches give 120px, while
			// 2 punches give 80px and the control stays at 100.
			layoutParams.Height = Math.Max(m_minHeight, eventHeight);
			layoutParams.Weight = 1;
			LayoutParameters = layoutParams;

			if (Punches != null)
			{
				for (var i = 0; i < Punches.Length; i++)
				{
					var layoutID = -1;
					var cell = m_defaultConstructor.Invoke(new object[] { Context, Punches[i] }) as CollectionItemView;
					layoutID = Resource.Layout.CellScheduleWeekPunch;
					
					// Equal weights with zero height split the control's height evenly, so with a
					// height of 120 each of 3 punches gets 40.
					cell.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, 0)
					{
						Weight = 1
					};
					cell.Inflate(layoutID);
					cell.CustomCommand1 = CustomCommand1;
					cell.CustomCommand2 = CustomCommand2;
					cell.CustomCommand3 = CustomCommand3;
					cell.CustomCommand4 = CustomCommand4;
					AddView(cell);
				}
			}

			Invalidate();
		}

		/// <summary>
		/// Returns the first public, non-generic constructor taking exactly (Context, object), or
		/// null if there is none.
		/// </summary>
		private ConstructorInfo GetConstructor(Type t)
		{
			foreach (var info in t.GetConstructors())
			{
				var parms = info.GetParameters();
				if (!info.ContainsGenericParameters && parms.Length == 2 && parms[0].ParameterType == typeof(Context) && parms[1].ParameterType == typeof(object))
				{
					return info;
				}
			}

			return null;
		}
	}
}
