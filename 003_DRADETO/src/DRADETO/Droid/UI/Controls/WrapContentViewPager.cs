/*
 * Sizes a pager to the height of its tallest page. It measures once normally, then measures each
 * child at the pager's inner width with no height limit, and finally measures again with an exact
 * height equal to the largest child height.
 */
using AndroidX.ViewPager.Widget;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using System;

namespace DRADETO.Droid.UI.Controls
{
    [Register("dradeto.views.WrapContentViewPager")]
    public class WrapContentViewPager : ViewPager
    {
        public WrapContentViewPager(Context context) : base(context)
        {
        }

        public WrapContentViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            var height = 0;
            // Math.Max keeps the width from going negative: a width of 20 with padding of 16 on
            // each side gives 0, not -12.
            var childWidthSpec = MeasureSpec.MakeMeasureSpec(Math.Max(0,
                MeasureSpec.GetSize(widthMeasureSpec) - PaddingLeft - PaddingRight),
                MeasureSpec.GetMode(widthMeasureSpec));
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                // A spec of 0 means unspecified mode with size 0, so the child reports its natural
                // height.
                child.Measure(childWidthSpec, 0);
                int h = child.MeasuredHeight;
                if (h > height) height = h;
            }

            // With no children, or only children of height 0, the incoming height spec is kept.
            if (height != 0)
            {
                heightMeasureSpec = MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
