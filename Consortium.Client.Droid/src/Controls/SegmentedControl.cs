/*
 * A segmented selector that makes one Button per string when Segments is set and colours each by
 * whether its index equals SelectedIndex. A tap goes through Select, which changes the selection
 * and raises both events only when the index differs. Colours and HorizontalPadding are read only
 * while buttons are built or recoloured, so later changes show on the next Segments or
 * SelectedIndex set. Also declares a seven-column calendar grid and a picker fragment with its
 * layout.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Consortium.Client.Droid;

namespace Consortium.Controls.Droid
{
	/// <summary>A row of segments, one selected; a tap selects it and raises OnSelectionChanged.</summary>
	public class SegmentedControl : LinearLayout
	{
		private IList<string> m_segments = new List<string>();
		/// <summary>
		/// -1 means no segment is selected.
		/// </summary>
		private int m_selectedIndex = -1;

		public SegmentedControl(Context context) : base(context) { }
		public SegmentedControl(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public event Action<int> OnSelectionChanged;
		public event EventHandler SelectedIndexChanged;

		public Color SelectedColor { get; set; }
		public Color UnSelectedColor { get; set; }
		public Color SelectedTextColor { get; set; }
		public Color UnSelectedTextColor { get; set; }
		public int HorizontalPadding { get; set; }

		public IList<string> Segments
		{
			get { return m_segments; }
			set
			{
				m_segments = value ?? new List<string>();
				RemoveAllViews();
				for (int i = 0; i < m_segments.Count; i++)
				{
					// A per-iteration copy, so each click handler selects its own segment rather
					// than the loop's final value.
					var index = i;
					var button = new Button(Context) { Text = m_segments[i] };
					button.SetPadding(HorizontalPadding, 0, HorizontalPadding, 0);
					button.Click += (s, e) => Select(index);
					AddView(button);
				}
				// The previous selection is clamped into range: -1 with 3 segments becomes 0, 5
				// with 3 segments becomes 2, and an empty list gives -1.
				SelectedIndex = m_segments.Count == 0 ? -1 : Math.Max(0, Math.Min(m_selectedIndex, m_segments.Count - 1));
			}
		}

		public int SelectedIndex
		{
			get { return m_selectedIndex; }
			set
			{
				// Setting this directly raises no event; a value matching no button leaves every
				// segment unselected.
				m_selectedIndex = value;
				for (int i = 0; i < ChildCount; i++)
				{
					// Every child must be a Button, as the Segments setter adds them.
					var button = (Button)GetChildAt(i);
					button.SetBackgroundColor(i == value ? SelectedColor : UnSelectedColor);
					button.SetTextColor(i == value ? SelectedTextColor : UnSelectedTextColor);
				}
			}
		}

		private void Select(int index)
		{
			// Tapping the segment already selected does nothing and raises no event.
			if (index == m_selectedIndex)
				return;
			SelectedIndex = index;
			// OnSelectionChanged is raised before SelectedIndexChanged.
			OnSelectionChanged?.Invoke(index);
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>A month of days, seven to a row, each shown by the registered cell.</summary>
	public class CalendarGrid : CollectionControl
	{
		public CalendarGrid(Context context) : this(context, null) { }

		public CalendarGrid(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// Seven columns put one week on each row.
			NumColumns = 7;
		}
	}

	/// <summary>A screen that offers a list to pick from; its layout is the app's "PickerView".</summary>
	public class PickerView : ConsortiumFragment
	{
		/// <summary>
		/// The layout id is found through ConsortiumResources for this type and handed to the base
		/// fragment.
		/// </summary>
		public PickerView() : base(ConsortiumResources.LayoutFor(typeof(PickerView))) { }
	}
}
