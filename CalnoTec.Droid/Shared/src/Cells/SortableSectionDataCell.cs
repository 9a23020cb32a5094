/*
 * A table row cell that lays out one weighted column per entry of Weights, fills the columns with
 * the Columns strings, and can show a coloured highlight strip at the start of the first column.
 * OnFinishInflate binds Highlight, Weights and Columns to the view model. The Weights setter
 * rebuilds the whole row, but only when the length or a value changes. The Columns setter updates
 * the text and calls a per-column hook that subclasses override. The Highlight setter sets the
 * strip's visibility and colour. Subclasses shape the row through the virtual view factories,
 * CleanUp and the negative-value hook.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using Java.Lang;
using System;
using System.Collections.Generic;
using TinyIoC;
using CalnoTec.Core.Common;

namespace CalnoTec.Droid.Shared.Cells
{
    public class SortableSectionDataCell : CollectionItemView
    {
        private readonly FontService m_fontService;

        private readonly Android.Graphics.Color m_separatorColour;

        protected LinearLayout m_root;

        /// <summary>
        /// Each entry is the view for column i of Weights. The list is null between CleanUp and the
        /// rebuild that follows it.
        /// </summary>
        protected List<View> m_titles;

        protected List<FrameLayout> m_separators;

        /// <summary>
        /// The highlight strip and its separator exist only inside the combined layout of column 0.
        /// </summary>
        protected FrameLayout m_highlightFrame;

        protected FrameLayout m_highlightSeparator;

        private int[] m_weights;

        private string[] m_columns;

        private string m_highlight;

        /// <summary>
        /// This horizontal container takes column 0's row weight and holds the strip, its separator
        /// and the column 0 view side by side.
        /// </summary>
        private LinearLayout SetupCombinedLayout(int i)
        {
            var combinedLayout = new LinearLayout(Context);
            combinedLayout.LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent)
            {
                Weight = m_weights[i]
            };
            combinedLayout.Orientation = Orientation.Horizontal;
            return combinedLayout;
        }

        /// <summary>
        /// Inside the combined layout, the strip has weight 1 against the text's weight 8, so it
        /// gets about a ninth of column 0's width after the separator.
        /// </summary>
        protected virtual FrameLayout CreateHighlightFrame(int i)
        {
            var converter = new ColorFromHexConverter();
            var colorHighlight = (Android.Graphics.Color)converter.ConvertValue(Highlight, null);
            var highlightFrame = new FrameLayout(Context);
            highlightFrame.LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent)
            {
                Weight = 1
            };
            highlightFrame.SetBackgroundColor(colorHighlight);
            return highlightFrame;
        }

        /// <summary>
        /// Every separator made here is also added to m_separators, so that list must exist first.
        /// The Weights setter creates it before building any columns.
        /// </summary>
        protected virtual FrameLayout CreateSeparator()
        {
            var separator = new FrameLayout(Context);
            var density = this.Resources.DisplayMetrics.Density;
            var pixels = (int)((1 * density) + 0.5f);
            separator.LayoutParameters = new LinearLayout.LayoutParams(pixels, ViewGroup.LayoutParams.MatchParent)
            {
                Weight = 0
            };
            separator.SetBackgroundColor(m_separatorColour);
            m_separators.Add(separator);
            return separator;
        }

        public int[] Weights
        {
            get 
            { 
                return m_weights; 
            }
            set
            {
                bool update = false;
                // Null-conditional lengths count null as differing from any array, and two nulls
                // as equal, so switching between null and an array always rebuilds.
                update |= (m_weights?.Length != value?.Length);

                if (!update)
                {
                    // With equal lengths, the values are compared one by one. For example, [4, 2]
                    // to [4, 3] rebuilds, while the same values again do nothing, which keeps
                    // views from being recreated on repeated bindings.
                    if (m_weights?.Length > 0 && value?.Length > 0)
                    {
                        for (var i = 0; i < m_weights.Length; i++)
                        {
                            update |= !(m_weights[i] == value[i]);
                        }
                    }
                }

                if (update)
                {
                    m_weights = value;
                    // Removes the old views from m_root before new ones are added. The lists are
                    // recreated because CleanUp sets them to null.
                    CleanUp();
                    m_titles = new List<View>();
                    m_separators = new List<FrameLayout>();

                    if (m_weights != null && m_weights.Length > 0)
                    {
                        for (var i = 0; i < m_weights.Length; i++)
                        {
                            var view = ConstructViewForColumn(i);

                            view.LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent)
                            {
                                Weight = m_weights[i]
                            };

                            m_titles.Add(view);
                            // Applies any Columns value that arrived before the Weights, so the
                            // text shows whichever binding comes first.
                            if (m_columns != null && m_columns.Length > i)
                            {
                                SetColumnText(i, m_columns[i]);
                            }

                            if (i == 0)
                            {
                                var combinedLayout = SetupCombinedLayout(i);
                                
                                m_highlightSeparator = CreateSeparator();
                               
                                m_highlightFrame = CreateHighlightFrame(i);
                              
                                // Column 0's own weight is replaced by 8 for its share inside the
                                // combined layout. The combined layout carries m_weights[0] in the
                                // row.
                                view.LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent)
                                {
                                    Weight = 8
                                };

                                combinedLayout.AddView(m_highlightFrame);
                                combinedLayout.AddView(m_highlightSeparator);
                                combinedLayout.AddView(view);
                              
                                m_root.AddView(combinedLayout);

                                // Applies the current Highlight to the newly created strip, since
                                // the Highlight setter may have run before this rebuild.
                                SetHighlightFrameVisibility();
                                SetHighlightFrameColours();
                               
                            }
                            else   
                            {
                                m_root.AddView(view);
                            }

                            // Adds a separator only between columns, not after the last one.
                            if (i < m_weights.Length - 1)
                            {
                                var separator = CreateSeparator();
                                m_root.AddView(separator);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Text is set for each index. SetColumnText ignores indices past the built views, but the
        /// negative-value hook is still called for every index. Text filled in during a Weights
        /// rebuild does not go through that hook.
        /// </summary>
        public string[] Columns
        {
            get { return m_columns; }
            set
            {
                m_columns = value;
                if (m_titles != null && m_columns != null)
                {
                    for (var i = 0; i < m_columns.Length; i++)
                    {
                        SetColumnText(i, m_columns[i]);
                        // Add negative highlighting.
                        this.HighlightCellWithNegativeValue(i, m_columns[i]);

                    }
                }
            }
        }

        public string Highlight
        {
            get { return m_highlight; }
            set
            {
                m_highlight = value;
                SetHighlightFrameVisibility();
                SetHighlightFrameColours();
            }
        }

        public SortableSectionDataCell(Context context, object dataContext) : base(context, dataContext)
        {
            m_fontService = TinyIoCContainer.Current.Resolve<FontService>();
            var configService = TinyIoCContainer.Current.Resolve<Consortium.App.Core.IConfigurationService>();
            var converter = new ColorFromHexConverter();

            m_separatorColour = (Android.Graphics.Color)converter.ConvertValue(configService.AppTheme.LightSeparatorColor, null);
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            m_root = FindViewById<LinearLayout>(Resource.Id.cellContainer);

            // Highlight is bound before Weights, so a value may arrive before the strip exists.
            // Both setters handle the strip being missing.
            this.CreateBindingSet<SortableSectionDataCell, SortableData>().Bind(this).For(v => v.Highlight).To(vm => vm.ColorHighlight).Bind(this).For(v => v.Weights).To(vm => vm.Weights).Bind(this).For(v => v.Columns).To(vm => vm.Columns).Apply();
        }

        /// <summary>
        /// The default column view is centred black text at 12 dip in the light app font.
        /// Subclasses may return another view type.
        /// </summary>
        protected virtual View ConstructViewForColumn(int columnIdx)
        {
            var tv = new TextControl(Context);
            tv.SetTextAppearance(Context, global::Android.Resource.Style.TextAppearanceMedium); 
            tv.SetTextSize(ComplexUnitType.Dip, 12.0f);
            tv.SetTextColor(Android.Graphics.Color.Black);
            tv.SetHighlightColor(Resources.GetColor(global::Android.Resource.Color.PrimaryTextDark));
            tv.Gravity = GravityFlags.Center;
            tv.Typeface = m_fontService.Get(Resource.String.app_font_light);
            return tv;
        }

        /// <summary>
        /// Null text is shown as empty. Only views whose exact type is TextControl are updated, so
        /// a view type returned by a subclass keeps its content.
        /// </summary>
        private void SetColumnText(int i, string text)
        {
            if (text == null)
            {
                text = string.Empty;
            }

            if (i < m_titles.Count && m_titles[i] != null && m_titles[i].GetType() == typeof(TextControl))
            {
                ((TextControl)m_titles[i]).Text = text;
            }
        }

        private void SetHighlightFrameVisibility()
        {
            if (m_highlightFrame != null)
            {
                // The strip is Gone when Highlight is null or empty.
                m_highlightFrame.Visibility = IsHighlightColourSet() ? ViewStates.Visible : ViewStates.Gone;
            }
            if (m_highlightSeparator != null)
            {
                // Its separator is Gone unless the colour has a non-zero alpha.
                m_highlightSeparator.Visibility = IsHighlightColourVisible() ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        private void SetHighlightFrameColours()
        {
            var bindingValue = Highlight;
            if (!string.IsNullOrEmpty(bindingValue))
            {
                var converter = new ColorFromHexConverter();
                var colorHighlight = (Android.Graphics.Color)converter.ConvertValue(bindingValue, null);
                if (m_highlightFrame != null)
                {
                    m_highlightFrame.SetBackgroundColor(colorHighlight);
                }
                // Runs after SetHighlightFrameVisibility in the Highlight setter. For a set but
                // fully transparent colour, the separator first becomes Gone and then Invisible
                // here, so it keeps its width. For an empty Highlight, this block is skipped and
                // the separator stays Gone.
                if (m_highlightSeparator != null)
                {
                    //Seperator should be visible unless the colour is set to Transparent
                    m_highlightSeparator.Visibility = IsHighlightColourVisible() ? ViewStates.Visible : ViewStates.Invisible;
                }
            }
        }

        private bool IsHighlightColourSet()
        {
            return !string.IsNullOrEmpty(Highlight);
        }
        private bool IsHighlightColourVisible()
        {
            if (IsHighlightColourSet())
            {
                var converter = new ColorFromHexConverter();
                var colorHighlight = (Android.Graphics.Color)converter.ConvertValue(Highlight, null);
                // Only the alpha channel is tested, so any colour with zero alpha counts as not
                // visible.
                return colorHighlight.A > 0;
            }
            return false; 
        }

        /// <summary>
        /// Clears the row and the list references. The strip reference is dropped here, and the
        /// next Weights rebuild replaces both the strip and its separator.
        /// </summary>
        protected virtual void CleanUp()
        {
            m_root?.RemoveAllViews();
            if (m_titles != null)
            {
                m_titles.Clear();
                m_titles = null;
            }

            if (m_separators != null)
            {
                m_separators.Clear();
                m_separators = null;
            }

            m_highlightFrame = null;
        }

        /// <summary>
        /// Does nothing by default. It is a hook called from the Columns setter for each column
        /// with its raw text.
        /// </summary>
        protected virtual void HighlightCellWithNegativeValue(int columnIndex, string text)
        {
           
        }
    }

}
