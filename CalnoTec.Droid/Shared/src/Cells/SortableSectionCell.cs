/*
 * A sortable table section header that builds one tappable column per SortableState, showing each
 * state's name and, on the last-sorted column, a direction arrow. OnFinishInflate finds the layout
 * views and binds Sorts to the view model. Each time Sorts is set, BuildHeaderIfNeeded creates the
 * column views on the first call or when the column count changes, and the setter then refreshes
 * text and arrow state by index. Taps on a column run CustomCommand1 with the section index and
 * the column index. OnShow reapplies the theme colours to the title, subtitle and separators.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using System;
using System.Collections.Generic;
using TinyIoC;
using CalnoTec.Core;
using CalnoTec.Core.Common;

namespace CalnoTec.Droid.Shared.Cells
{
	public class SortableSectionCell : CollectionItemView
	{
		/// <summary>
		/// Resolved in the constructor, which reads all theme colours from it once, so a later
		/// theme change is not picked up by an existing cell.
		/// </summary>
		protected readonly Consortium.App.Core.IConfigurationService m_configService;

		protected readonly FontService m_fontService;

		protected readonly Color m_primaryColour;

		protected readonly Color m_primaryTextColour;

		protected readonly Color m_separatorColour;

		protected readonly Color m_headerBackgroundColour;

		protected readonly Color m_headerTextColour;

		protected TextView m_title;

		protected TextView m_subtitle;

		protected LinearLayout m_root;

        protected View m_bottomSeparator;

		/// <summary>
		/// These lists run in parallel: index i in titles, arrows, buttons and header roots belongs
		/// to column i of Sorts. BuildHeaderIfNeeded replaces them all together.
		/// </summary>
		protected List<TextControl> m_titles;

		protected List<ImageView> m_arrows;

		protected List<FrameLayout> m_buttons;

		/// <summary>
		/// Holds one fewer entry than there are columns, because a separator goes only between
		/// neighbouring columns. It stays null until the header is first built.
		/// </summary>
		protected List<FrameLayout> m_separators;

        protected List<RelativeLayout> m_headerRoots;

		/// <summary>
		/// Read only while the header is built, as the top margin of each arrow, so a change takes
		/// effect only after the next rebuild.
		/// </summary>
		protected int m_sortArrowOffset = 0;

		private SortableState[] m_sorts;

		public SortableState[] Sorts
		{
			get
			{
				return m_sorts;
			}
			set
			{
				m_sorts = value;
				// A null value is stored but leaves the existing header views as they are.
				if (m_sorts != null)
				{
					// Must run before the loop, which indexes the lists by sort position. After a
					// build, the list counts equal m_sorts.Length.
					BuildHeaderIfNeeded();
					for (var i = 0; i < m_sorts.Length; i++)
					{
						m_titles[i].Text = m_sorts[i].Name;
						// Invisible rather than Gone, so a column that cannot be sorted keeps its
						// place in the layout.
						m_buttons[i].Visibility = (m_sorts[i].Sortable) ? ViewStates.Visible : ViewStates.Invisible;
						// Only a column that is both sortable and marked LastSort shows its arrow.
						m_arrows[i].Visibility = (m_sorts[i].Sortable && m_sorts[i].LastSort) ? ViewStates.Visible : ViewStates.Invisible;
						// An ascending sort turns the arrow 180 degrees. Descending, or not
						// sortable, leaves it at 0.
						m_arrows[i].Rotation = (m_sorts[i].Sortable && m_sorts[i].Ascending) ? 180.0f : 0.0f;
					}
				}
			}
		}

		public SortableSectionCell(Context context, object dataContext) : base(context, dataContext)
		{
            m_fontService = TinyIoCContainer.Current.Resolve<FontService>();
            m_configService = TinyIoCContainer.Current.Resolve<Consortium.App.Core.IConfigurationService>();

            m_primaryColour = ColorUtility.FromHexString(m_configService.AppTheme.PrimaryColor);
			m_primaryTextColour = ColorUtility.FromHexString(m_configService.AppTheme.PrimaryTextColor);

            m_separatorColour = ColorUtility.FromHexString(m_configService.AppTheme.LightSeparatorColor);

			m_headerBackgroundColour = ColorUtility.FromHexString(m_configService.AppTheme.TableHeaderBackgroundColor);
            m_headerTextColour = ColorUtility.FromHexString(m_configService.AppTheme.TableHeaderTextColor);
        }

		/// <summary>
		/// The title and subtitle are optional and checked for null. The header build uses m_root
		/// and m_bottomSeparator without checks, so the layout must contain both before Sorts is
		/// set to a non-null value.
		/// </summary>
		protected override void OnFinishInflate()
		{
            base.OnFinishInflate();

			m_title = FindViewById<TextView>(Resource.Id.sectionTitle);
            m_subtitle = FindViewById<TextView>(Resource.Id.sectionSubtitle);
			m_root = FindViewById<LinearLayout>(Resource.Id.sectionHeaderRoot);
            m_bottomSeparator = FindViewById<View>(Resource.Id.sectionHeaderBottomSeparator);

			if (m_title != null)
			{
				m_title.SetBackgroundColor(m_primaryColour);
				m_title.SetTextColor(m_primaryTextColour);
			}

			if (m_subtitle != null)
			{
				m_subtitle.SetBackgroundColor(m_primaryColour);
				m_subtitle.SetTextColor(m_primaryTextColour);
			}

			// Created after the view lookups, so a Sorts value pushed by the binding already finds
			// m_root in place.
			this.CreateBindingSet<SortableSectionCell, SortableSection>().Bind(this).For(v => v.Sorts).To(vm => vm.Sorts).Apply();
		}

		public override void OnShow()
		{
			base.OnShow();
            // Null until the header has been built once.
            if (m_separators != null)
            {
                foreach (var separator in m_separators)
                {
                    separator.SetBackgroundColor(m_separatorColour);
                }
            }

			if (m_title != null)
			{
				m_title.SetBackgroundColor(m_primaryColour);
				m_title.SetTextColor(m_primaryTextColour);
			}

			if (m_subtitle != null)
			{
				m_subtitle.SetBackgroundColor(m_primaryColour);
				m_subtitle.SetTextColor(m_primaryTextColour);
			}
		}

		protected virtual void BuildHeaderIfNeeded()
		{
			// When m_titles is null, the || skips IsHeaderRebuildRequired. When the counts match,
			// the existing views are reused and only the Sorts setter updates them.
			if (m_titles == null || IsHeaderRebuildRequired())
			{
				m_titles = new List<TextControl>();
				m_buttons = new List<FrameLayout>();
				m_arrows = new List<ImageView>();
				m_separators = new List<FrameLayout>();
				m_headerRoots = new List<RelativeLayout>();

				m_root.SetBackgroundColor(m_headerBackgroundColour);
                m_bottomSeparator.SetBackgroundColor(m_separatorColour);

				for (var i = 0; i < m_sorts.Length; i++)
				{
					var wrapper = new RelativeLayout(Context);
					// A width of zero with a weight makes columns share the row by weight. For
					// example, weights 2, 1 and 1 give about a half, a quarter and a quarter, less
					// the 1 dp separators.
					wrapper.LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent)
					{
						Weight = m_sorts[i].Weight
					};

					var button = new FrameLayout(Context);
					button.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
					// The column index is looked up by reference in the current m_buttons list
					// when the click happens, not captured from i.
					button.Click += (sender, e) =>
					{
						var idx = -1;
						for (var j = 0; j < m_buttons.Count; j++)
						{
							if (m_buttons[j] == sender)
							{
								idx = j;
							}
						}

						// The command runs only when the bind context is a SortableSection and
						// CanExecute accepts the arguments.
						var ctx = BindContext as SortableSection;
						if (ctx != null) 
						{
							var args = new SortableCommandParameter()
							{
								Section = ctx.SectionIndex,
								Index = idx
							};
							
							if (CustomCommand1.CanExecute (args)) 
							{
								CustomCommand1.Execute (args);
							}
						}
					};


					var title = new TextControl(Context);
					title.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
					title.SetTextAppearance(Context, global::Android.Resource.Style.TextAppearanceMedium);
					title.SetTextSize(Android.Util.ComplexUnitType.Dip, 12.0f);
					title.SetTextColor(m_headerTextColour);
					title.SetHighlightColor(m_headerTextColour);
					title.Gravity = GravityFlags.Center;
                    title.Typeface = m_fontService.Get(Resource.String.app_font_medium);

					var layout = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
					// Pins the arrow to the right edge of the column at full height, pushed down
					// by m_sortArrowOffset.
					layout.AddRule(LayoutRules.AlignParentRight);
					layout.TopMargin = m_sortArrowOffset;

					var sortArrow = new ImageView(Context);
					sortArrow.LayoutParameters = layout; 
					sortArrow.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.SortArrow));
                    sortArrow.SetColorFilter(m_headerTextColour);

					m_titles.Add(title);
					m_buttons.Add(button);
					m_arrows.Add(sortArrow);
					m_headerRoots.Add(wrapper);

					// Children are drawn in the order they are added, so the title and arrow sit
					// above the full-size button that catches taps.
					wrapper.AddView(button);
					wrapper.AddView(title);
					wrapper.AddView(sortArrow);
					m_root.AddView(wrapper);

					if (i < m_sorts.Length - 1)
					{
						var separator = new FrameLayout(Context);

                        //Convert from dp to pixel
                        float density = this.Resources.DisplayMetrics.Density;
                        // Converts 1 dp to pixels, rounded to the nearest pixel. For example, a
                        // density of 2.625 gives 3.125, which truncates to 3 px.
                        int pixels = (int)((1 * density) + 0.5f);

                        separator.LayoutParameters = new LinearLayout.LayoutParams(pixels, ViewGroup.LayoutParams.MatchParent);
						separator.SetBackgroundColor(m_separatorColour);

						m_separators.Add(separator);
						m_root.AddView(separator);
					}
				}
			}
		}

		/// <summary>
		/// A rebuild is needed when the column count changes. As a side effect, this clears every
		/// child of m_root, so old columns and separators are not left next to the new ones.
		/// </summary>
		private bool IsHeaderRebuildRequired()
		{
			var rebuild = !(m_titles.Count == m_sorts.Length);

			if (rebuild)
			{
				m_root.RemoveAllViews();
			}

			return rebuild;
		}
	}
}
