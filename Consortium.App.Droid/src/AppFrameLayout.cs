/*
 * A RelativeLayout page container that can add two loading overlays, chosen by XML attributes: a
 * full-size coloured overlay with a centred spinner, and a transparent one with a small spinner in
 * the bottom-right corner. IsLoading and IsBackgroundLoading show and hide them, with a fade on
 * each change of state. Title and Subtitle are kept as view tags. The overlays are created in the
 * constructor, and OnFinishInflate moves them above the children added from XML.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Consortium.Client.Droid;

namespace Consortium.App.Droid
{
	public class AppFrameLayout : RelativeLayout, IConsortiumViewContainer
	{
		private RelativeLayout m_loadingSpinnerContainer;
		private RelativeLayout m_backgroundLoadingSpinnerContainer;
		private ProgressBar m_loadingSpinner;
		private ProgressBar m_backgroundLoadingSpinner;

		/// <summary>
		/// Pairs IsLoading with Loading and IsBackgroundLoading with BackgroundLoading.
		/// </summary>
		public string CustomBinding { get { return "IsLoading Loading; IsBackgroundLoading BackgroundLoading;"; } }

		private bool m_hasRefresh;
		public bool HasRefresh
		{
			get { return m_hasRefresh; }
			set { m_hasRefresh = value; }
		}

		public string Title
		{
			// Stored as a tag keyed by a resource id, so the value travels with the view and needs
			// no field.
			get { return (string)GetTag(Resource.Id.navbar_title); }
			set { SetTag(Resource.Id.navbar_title, value); }
		}

		public string Subtitle
		{
			get { return (string)GetTag(Resource.Id.navbar_subtitle); }
			set { SetTag(Resource.Id.navbar_subtitle, value); }
		}

		private bool m_isLoading;
		public bool IsLoading
		{
			get { return m_isLoading; }
			set
			{
				bool wasLoading = m_isLoading;
				// The flag is stored even without an overlay, so the getter works when hasLoading
				// is false.
				m_isLoading = value;
				if (m_loadingSpinnerContainer == null)
				{
					return;
				}

				// A fade runs only on a real change, true to false or false to true; setting the
				// same value again only reapplies visibility.
				if (wasLoading && !value)
				{
					AnimateView(m_loadingSpinnerContainer, 0.0f);
				}
				else if (!wasLoading && value)
				{
					AnimateView(m_loadingSpinnerContainer, 1.0f);
				}

				m_loadingSpinnerContainer.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
				// While loading, the clickable overlay takes the touches, so the content beneath
				// cannot be tapped.
				m_loadingSpinnerContainer.Clickable = value;
				m_loadingSpinnerContainer.LongClickable = value;
			}
		}

		private bool m_isBackgroundLoading;
		public bool IsBackgroundLoading
		{
			get { return m_isBackgroundLoading; }
			set
			{
				bool wasBackgroundLoading = m_isBackgroundLoading;
				m_isBackgroundLoading = value;
				if (m_backgroundLoadingSpinnerContainer == null)
				{
					return;
				}

				if (wasBackgroundLoading && !value)
				{
					AnimateView(m_backgroundLoadingSpinnerContainer, 0.0f);
				}
				else if (!wasBackgroundLoading && value)
				{
					AnimateView(m_backgroundLoadingSpinnerContainer, 1.0f);
				}

				m_backgroundLoadingSpinnerContainer.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public AppFrameLayout(Context context) : base(context)
		{
			InitView(null);
		}

		public AppFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			InitView(attrs);
		}

		public AppFrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			InitView(attrs);
		}

		private void InitView(IAttributeSet attributes)
		{
			// All four attributes default to false or -1 when the XML leaves them out or attrs is
			// null.
			var styledAttributes = Context.ObtainStyledAttributes(attributes, Resource.Styleable.AppFrameLayout);
			bool hasLoading = styledAttributes.GetBoolean(Resource.Styleable.AppFrameLayout_hasLoading, false);
			bool hasBackgroundLoading = styledAttributes.GetBoolean(Resource.Styleable.AppFrameLayout_hasBackgroundLoading, false);
			HasRefresh = styledAttributes.GetBoolean(Resource.Styleable.AppFrameLayout_hasRefresh, false);
			var color = styledAttributes.GetColor(Resource.Styleable.AppFrameLayout_loadingBackgroundColor, -1);

			if (hasLoading)
			{
				// The same XML attributes are passed on to the overlay and spinner constructors.
				m_loadingSpinnerContainer = new RelativeLayout(Context, attributes);
				m_loadingSpinnerContainer.Id = Resource.Id.appFrameLayoutFullLoadingProgress;
				m_loadingSpinnerContainer.LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
				m_loadingSpinnerContainer.SetBackgroundColor(color);

				m_loadingSpinner = new ProgressBar(Context, attributes);
				var spinnerParams = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
				spinnerParams.AddRule(LayoutRules.CenterInParent);
				m_loadingSpinner.LayoutParameters = spinnerParams;

				m_loadingSpinnerContainer.AddView(m_loadingSpinner);
				AddView(m_loadingSpinnerContainer);
			}
			if (hasBackgroundLoading)
			{
				m_backgroundLoadingSpinnerContainer = new RelativeLayout(Context, attributes);
				m_backgroundLoadingSpinnerContainer.Id = Resource.Id.appFrameLayoutBackgroundLoadingProgress;
				m_backgroundLoadingSpinnerContainer.LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
				m_backgroundLoadingSpinnerContainer.SetBackgroundColor(Color.Transparent);

				m_backgroundLoadingSpinner = new ProgressBar(Context, attributes);
				var spinnerParams = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
				// Bottom-right placement with 10-pixel margins keeps the small spinner out of the
				// way of the content.
				spinnerParams.AddRule(LayoutRules.AlignParentRight);
				spinnerParams.AddRule(LayoutRules.AlignParentBottom);
				spinnerParams.RightMargin = 10;
				spinnerParams.BottomMargin = 10;

				m_backgroundLoadingSpinner.LayoutParameters = spinnerParams;
				m_backgroundLoadingSpinner.SetBackgroundColor(Color.Transparent);
				m_backgroundLoadingSpinnerContainer.AddView(m_backgroundLoadingSpinner);
				AddView(m_backgroundLoadingSpinnerContainer);
				// Unlike the main overlay, this one never takes touches, so the page stays usable
				// during background loading.
				m_backgroundLoadingSpinnerContainer.Clickable = false;
				m_backgroundLoadingSpinnerContainer.LongClickable = false;
			}
		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();

			// Children inflated from XML are added after the constructor has added the overlays,
			// so both are brought back to the top here. The main overlay goes last so it sits
			// above the background spinner.
			if (m_backgroundLoadingSpinnerContainer != null)
			{
				m_backgroundLoadingSpinnerContainer.BringToFront();
			}

			if (m_loadingSpinnerContainer != null)
			{
				m_loadingSpinnerContainer.BringToFront();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_backgroundLoadingSpinner != null)
				{
					RemoveView(m_backgroundLoadingSpinner);
					m_backgroundLoadingSpinner.Dispose();
					m_backgroundLoadingSpinner = null;
				}

				if (m_loadingSpinner != null)
				{
					if (m_loadingSpinnerContainer != null)
					{
						m_loadingSpinnerContainer.RemoveView(m_loadingSpinner);
					}

					m_loadingSpinner.Dispose();
					m_loadingSpinner = null;
				}

				if (m_loadingSpinnerContainer != null)
				{
					RemoveView(m_loadingSpinnerContainer);
					m_loadingSpinnerContainer.Dispose();
					m_loadingSpinnerContainer = null;
				}
			}

			base.Dispose(disposing);
		}

		private void AnimateView(View view, float toAlpha)
		{
			if(view == null)
			{
				return;
			}

			// Clearing a running fade first stops two animations from competing when the state
			// flips quickly.
			if(view.Animation != null)
			{
				view.ClearAnimation();
			}

			view.Visibility = ViewStates.Visible;

			// The fade starts from the view's current alpha and lasts 250 ms; FillAfter keeps the
			// end alpha once it finishes.
			var fadeAnimation = new AlphaAnimation(view.Alpha, toAlpha) { FillAfter = true, Duration = 250 };
			var set = new AnimationSet(true) { FillAfter = true };
			set.AddAnimation(fadeAnimation);

			view.StartAnimation(set);
		}
	}
}
