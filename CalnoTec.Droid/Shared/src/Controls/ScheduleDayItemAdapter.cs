/*
 * Supplies a list with one newly built cell per schedule event. RegisterView maps each event type
 * to a cell type and a layout. GetView builds that cell, gives it the five commands and its
 * selected state, and sizes it to an equal share of FullHeight. Setting ItemsSource or FullHeight,
 * or a change in an observable source, calls NotifyDataSetChanged so that the list asks for its
 * views again. Every cell built is kept in m_usedCells until Dispose clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Droid.Shared.Cells.Schedule;

namespace CalnoTec.Droid.Shared.Controls
{
	/// <summary>
	/// The schedule events of a day, each shown as the cell and layout registered for its event
	/// type; the cells share the grid's full height.
	/// </summary>
	public class ScheduleDayItemAdapter : BaseAdapter
	{
		private readonly Context m_context;
		/// <summary>
		/// Holds one registration per event type. A later RegisterView for the same type replaces
		/// the earlier one.
		/// </summary>
		private readonly Dictionary<ScheduleEventType, Tuple<Type, int>> m_views = new Dictionary<ScheduleEventType, Tuple<Type, int>>();
		/// <summary>
		/// Each GetView call adds its new cell here. The convertView argument is ignored, so
		/// entries build up until Dispose clears them.
		/// </summary>
		private readonly List<View> m_usedCells = new List<View>();
		private IList m_itemsSource;
		private int m_fullHeight;

		public ScheduleDayItemAdapter(Context context)
		{
			m_context = context;
		}

		public int TotalViewTypesToRegister { get; set; } = 1;

		public IList ItemsSource
		{
			get { return m_itemsSource; }
			set
			{
				// The old source is unhooked before the new one is taken, so a replaced list no
				// longer triggers refreshes.
				if (m_itemsSource is System.Collections.Specialized.INotifyCollectionChanged old)
					old.CollectionChanged -= OnItemsChanged;
				m_itemsSource = value;
				if (m_itemsSource is System.Collections.Specialized.INotifyCollectionChanged changing)
					changing.CollectionChanged += OnItemsChanged;
				NotifyDataSetChanged();
			}
		}

		private void OnItemsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			NotifyDataSetChanged();
		}

		public ICommand CustomCommand1 { get; set; }
		public ICommand CustomCommand2 { get; set; }
		public ICommand CustomCommand3 { get; set; }
		public ICommand CustomCommand4 { get; set; }
		public ICommand CustomCommand5 { get; set; }

		public int SelectedIndex { get; set; } = -1;

		public View[] UsedCells { get { return m_usedCells.ToArray(); } }

		/// <summary>The grid's height; a change lays the cells out again.</summary>
		public int FullHeight
		{
			get { return m_fullHeight; }
			set
			{
				if (m_fullHeight == value)
					return;
				m_fullHeight = value;
				NotifyDataSetChanged();
			}
		}

		public void RegisterView(int resourceid, ScheduleEventType eventType) => RegisterView<ScheduleEventCell>(resourceid, eventType);

		public void RegisterView<T>(int resourceid, ScheduleEventType eventType) where T : CollectionItemView
		{
			m_views[eventType] = Tuple.Create(typeof(T), resourceid);
		}

		public object GetRawItem(int position) => m_itemsSource != null && position >= 0 && position < m_itemsSource.Count ? m_itemsSource[position] : null;

		public override int Count { get { return m_itemsSource?.Count ?? 0; } }

		public override Java.Lang.Object GetItem(int position) => null;

		public override long GetItemId(int position) => position;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = GetRawItem(position);
			// An item that is not a ScheduleEvent, or whose event type has no registration, falls
			// through to a plain TextView showing its ToString text.
			var registration = (item as ScheduleEvent) != null && m_views.TryGetValue(((ScheduleEvent)item).EventType, out var registered) ? registered : null;
			if (registration == null)
				return new TextView(m_context) { Text = item?.ToString() };
			// The registered type needs a constructor taking (Context, object).
			// Activator.CreateInstance throws when there is none.
			var cell = (CollectionItemView)Activator.CreateInstance(registration.Item1, m_context, item);
			cell.Inflate(registration.Item2);
			cell.CustomCommand1 = CustomCommand1;
			cell.CustomCommand2 = CustomCommand2;
			cell.CustomCommand3 = CustomCommand3;
			cell.CustomCommand4 = CustomCommand4;
			cell.CustomCommand5 = CustomCommand5;
			cell.ItemSelected = position == SelectedIndex;
			// Each cell gets an integer share of the height. With FullHeight 700 and 3 events,
			// each cell is 233 pixels tall and 1 pixel is left over. While FullHeight is 0, the
			// layout's own height is kept.
			if (m_fullHeight > 0)
				cell.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, m_fullHeight / Count);
			m_usedCells.Add(cell);
			return cell;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_usedCells.Clear();
			base.Dispose(disposing);
		}
	}
}
