/*
 * Splits the control's height evenly among its items by setting the adapter's minimum child
 * height, so the rows together fill the control. The split is set when a list is assigned, from
 * the last measured height, and again on each measure pass, from the offered height.
 */
using Android.Content;
using Android.Util;
using Consortium.Controls.Droid;
using System.Collections;
using Android.Views;

namespace CalnoTec.Droid.Shared.Controls
{
    public class FittedCollectionControl : CollectionControl
    {
        public override IList Items
        {
            get
            {
                return base.Items;
            }
            set
            {
                if (value != null)
                {
                    if (value.Count > 0)
                    {
                        // Integer division drops the remainder, e.g. 600 px over 7 items gives 85
                        // px each. Before the first layout, MeasuredHeight is zero.
                        int desiredHeight = MeasuredHeight / value.Count;
                        ItemAdapter.MinChildHeight = desiredHeight;
                    }
                    else
                    {
                        // With an empty list, the minimum is the whole measured height.
                        ItemAdapter.MinChildHeight = MeasuredHeight;
                    }
                }
                
                base.Items = value;
            }
        }

        public FittedCollectionControl(Context context) : base(context)
        {
        }
       
        public FittedCollectionControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FittedCollectionControl(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public override void Initialize(IAttributeSet attrs, int defStyle)
        {
            base.Initialize(attrs, defStyle);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (Items != null && Items.Count > 0 && ItemAdapter != null)
            {
                int count = Items.Count;
                // The minimum is set before base.OnMeasure so that the children are measured with
                // the new value.
                int desiredHeight = MeasureSpec.GetSize(heightMeasureSpec) / count;
                ItemAdapter.MinChildHeight = desiredHeight;
            }
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
