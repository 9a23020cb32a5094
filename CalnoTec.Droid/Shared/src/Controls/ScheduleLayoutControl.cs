/*
 * A vertical LinearLayout that rebuilds one ScheduleEventCell per schedule event whenever Events
 * or MinHeight is set. Each cell is created through a reflected (Context, object) constructor
 * found once at initialisation. Its layout is chosen by event type, its height is a weighted share
 * based on the event's TotalLayers, and it receives the four custom commands. Tapping a cell runs
 * SelectedCommand with the cell's bind context. Nothing is built until MinHeight has been changed
 * from -1 and Events is non-null.
 */
using System;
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
using CalnoTec.Droid.Shared.Cells.Schedule;

namespace CalnoTec.Droid.Shared.Controls
{
	public class ScheduleLayoutControl : LinearLayout
	{
		private ConstructorInfo m_defaultConstructor;
		private ScheduleEvent[] m_events;
		/// <summary>
		/// The value -1 marks MinHeight as not yet set, and Init does nothing while it holds.
		/// </summary>
		private int m_minHeight = -1;

		public ScheduleEvent[] Events
		{
			get { return m_events; }
			set
			{
				m_events = value;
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
		
		public ScheduleLayoutControl(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Initialize(context, attrs, 0);
		}

		public ScheduleLayoutControl(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize(context, attrs, defStyle);
		}

		private void Initialize(Context context, IAttributeSet attrs, int defStyle)
		{
			Orientation = Orientation.Vertical;

			// Looked up once here and reused for every cell Init builds.
			m_defaultConstructor = GetConstructor(typeof(ScheduleEventCell));
		}

		public void Init()
		{
			if (m_minHeight == -1 || Events == null)
			{
				return;
			}

			// Existing cells are removed first so that each call replaces the children rather than
			// appending to them.
			if (ChildCount > 0)
			{
				RemoveViews(0, ChildCount);
			}

			if (Events != null)
			{
				for (var i = 0; i < Events.Length; i++)
				{
					var layoutID = -1;
					var cell = m_defaultConstructor.Invoke(new object[] { Context, Events[i] }) as CollectionItemView;
					switch (Events[i].EventType)
					{
						case ScheduleEventType.NonAttendance:
							layoutID = Resource.Layout.CellScheduleWeekTimeOff;
							break;

						case ScheduleEventType.Unscheduled:
							layoutID = Resource.Layout.CellScheduleUnscheduled;
							break;

						default:
							layoutID = Resource.Layout.CellScheduleWeekShift;
							break;
					}
					// Zero height with a weight lets the vertical layout split its height by
					// TotalLayers; for example, events with 1 and 2 layers get one third and two
					// thirds.
					cell.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, 0)
					{
						Weight = Events[i].TotalLayers
					};
					cell.Inflate(layoutID);
					// The commands are copied into each cell at build time, so later changes reach
					// only the cells built by the next Init.
					cell.CustomCommand1 = CustomCommand1;
					cell.CustomCommand2 = CustomCommand2;
					cell.CustomCommand3 = CustomCommand3;
					cell.CustomCommand4 = CustomCommand4;
					// SelectedCommand is read when the click happens, so the handler always uses
					// the current command, unlike the copied custom commands.
					cell.Click += (sender, e) =>
					{
						if (SelectedCommand != null && SelectedCommand.CanExecute(cell.BindContext))
						{
							SelectedCommand.Execute(cell.BindContext);
						}
					};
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
