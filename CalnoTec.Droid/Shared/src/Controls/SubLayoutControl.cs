/*
 * A FrameLayout that binding-inflates a sub-layout taken from the viewLayout XML attribute or from
 * LayoutID. The content is rebuilt whenever BindContext or LayoutID is set while BindContext is
 * non-null and the layout id is non-zero. Each rebuild clears the existing children before
 * inflating into this control.
 */
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid.Extensions;

namespace CalnoTec.Droid.Shared.Controls
{
	public class SubLayoutControl : FrameLayout, IBindTarget
	{
		private object m_bindingContext;
		private int m_layoutID;
		
		public object BindContext
		{
			get { return m_bindingContext; }
			set
			{
				m_bindingContext = value;
				if (value != null && m_layoutID != 0)
				{
					Init();
				}
			}
		}

		public int LayoutID
		{
			get { return m_layoutID; }
			set
			{
				m_layoutID = value;
				if (BindContext != null && m_layoutID != 0)
				{
					Init();
				}
			}
		}

		public SubLayoutControl(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Initialize(context, attrs, 0);
		}

		public SubLayoutControl(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize(context, attrs, defStyle);
		}

		private void Initialize(Context context, IAttributeSet attrs, int defStyle)
		{
			var attributes = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.SubLayoutControl, 0, 0);
			// Falls back to the current m_layoutID, which is 0 at construction, when the attribute
			// is missing. Assigning the field here does not trigger Init.
			m_layoutID = attributes.GetResourceId(Resource.Styleable.SubLayoutControl_viewLayout, m_layoutID);
		}

		public void Init()
		{
			if (ChildCount > 0)
			{
				RemoveViews(0, ChildCount);
			}

			this.BindInflate(m_layoutID, this);
		}
    }
}
