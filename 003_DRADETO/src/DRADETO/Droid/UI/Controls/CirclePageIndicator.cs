/*
 * The dots under a pager: one per page, the current one selected; it follows the pager's page
 * changes, and a tap on a dot moves the pager to that page.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;

namespace DRADETO.UI.Controls
{
    [Register("dradeto.ui.controls.CirclePageIndicator")]
    public class CirclePageIndicator : LinearLayout
    {
        private ViewPager viewPager;

        public CirclePageIndicator(Context context) : base(context)
        {
        }

        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void setViewPager(ViewPager viewPager)
        {
            this.viewPager = viewPager;
            viewPager.PageSelected += (o, e) => UpdateDots();
            UpdateDots();
        }

        private void UpdateDots()
        {
            RemoveAllViews();
            var count = viewPager?.Adapter?.Count ?? 0;
            for (int i = 0; i < count; i++)
            {
                var page = i;
                var dot = new View(Context) { Selected = page == viewPager.CurrentItem };
                dot.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.circle_indicator);
                dot.Click += (o, e) => viewPager.CurrentItem = page;
                AddView(dot);
            }
        }
    }
}
