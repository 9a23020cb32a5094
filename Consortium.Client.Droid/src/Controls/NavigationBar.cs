/*
 * A navigation bar built as a horizontal LinearLayout with three children: a left button row, a
 * title that takes the spare width, and a right button row. The button lists are not stored; they
 * are read back from the two rows' child views on every get. Every add, insert or replace goes
 * through Insert, which takes the button out of any parent it has before adding it to a side.
 * Colours are applied to the views when set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Consortium.Client.Droid
{
	/// <summary>A button of the nav bar.</summary>
	public class BarButton : Button
	{
		public BarButton(Context context) : base(context) { }
		public BarButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public void SetTextColour(Color color) => SetTextColor(color);
	}

	/// <summary>
	/// The bar over a screen: buttons on the left, the title, buttons on the right, and the
	/// theme's colours.
	/// </summary>
	public class NavigationBar : LinearLayout
	{
		private readonly LinearLayout m_left;
		private readonly LinearLayout m_right;
		private Color m_backgroundColor;
		private Color m_textColor;
		private Color m_tintColor;

		public NavigationBar(Context context) : base(context)
		{
			Orientation = Orientation.Horizontal;
			m_left = new LinearLayout(context);
			TitleText = new TextView(context);
			m_right = new LinearLayout(context);
			AddView(m_left);
			// Width 0 with weight 1 makes the title fill whatever the two button rows leave
			// between them.
			AddView(TitleText, new LinearLayout.LayoutParams(0, LayoutParams.WrapContent, 1));
			AddView(m_right);
		}

		public TextView TitleText { get; private set; }

		public string Title
		{
			get { return TitleText.Text; }
			set { TitleText.Text = value; }
		}

		public Color BackgroundColor
		{
			get { return m_backgroundColor; }
			set
			{
				m_backgroundColor = value;
				SetBackgroundColor(value);
			}
		}

		public Color NavigationBarShadowColor { get; set; }

		public Color TextColor
		{
			get { return m_textColor; }
			set
			{
				m_textColor = value;
				TitleText.SetTextColor(value);
			}
		}

		/// <summary>The colour of the buttons' text.</summary>
		public Color TintColor
		{
			get { return m_tintColor; }
			set
			{
				m_tintColor = value;
				// Only the buttons present now are tinted; buttons added later keep their own text
				// colour.
				foreach (var button in LeftButtons.Concat(RightButtons))
					button.SetTextColor(value);
			}
		}

		public List<BarButton> LeftButtons
		{
			// A new list is built on each get, so adding to or removing from it does not change
			// the bar.
			get { return Buttons(m_left); }
			set { SetButtons(m_left, value); }
		}

		public List<BarButton> RightButtons
		{
			get { return Buttons(m_right); }
			set { SetButtons(m_right, value); }
		}

		/// <summary>The one left button (setting it replaces the others).</summary>
		public BarButton LeftButton
		{
			get { return LeftButtons.FirstOrDefault(); }
			// Setting null empties the left side.
			set { SetButtons(m_left, value == null ? null : new List<BarButton> { value }); }
		}

		/// <summary>The one right button (setting it replaces the others).</summary>
		public BarButton RightButton
		{
			get { return RightButtons.FirstOrDefault(); }
			set { SetButtons(m_right, value == null ? null : new List<BarButton> { value }); }
		}

		public void AppendLeftBarButton(BarButton button) => Insert(m_left, m_left.ChildCount, button);
		public void AppendRightBarButton(BarButton button) => Insert(m_right, m_right.ChildCount, button);
		public void PrependRightBarButton(BarButton button) => Insert(m_right, 0, button);
		/// <summary>
		/// An index past the end is clamped to ChildCount, so the button is appended: index 9 with
		/// 2 buttons inserts at 2.
		/// </summary>
		public void InsertRightBarButton(int index, BarButton button) => Insert(m_right, Math.Min(index, m_right.ChildCount), button);

		/// <summary>
		/// Takes the button out of whichever parent holds it, on either side or elsewhere; null or
		/// an unparented button does nothing.
		/// </summary>
		public void RemoveBarButton(BarButton button)
		{
			(button?.Parent as ViewGroup)?.RemoveView(button);
		}

		private void Insert(LinearLayout side, int index, BarButton button)
		{
			// A button already on this side is left where it is, so appending it again does not
			// move it to the end.
			if (button == null || button.Parent == side)
				return;
			// An Android view may have only one parent, so the button is detached from its old one
			// before AddView.
			RemoveBarButton(button);
			side.AddView(button, index);
		}

		/// <summary>
		/// Children that are not BarButtons are skipped.
		/// </summary>
		private static List<BarButton> Buttons(ViewGroup side) => Enumerable.Range(0, side.ChildCount).Select(side.GetChildAt).OfType<BarButton>().ToList();

		private void SetButtons(LinearLayout side, List<BarButton> buttons)
		{
			// A null list just clears the side.
			side.RemoveAllViews();
			foreach (var button in buttons ?? new List<BarButton>())
				Insert(side, side.ChildCount, button);
		}
	}

}
