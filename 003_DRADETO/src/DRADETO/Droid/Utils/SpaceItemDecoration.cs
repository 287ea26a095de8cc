/*
 * Spaces items in a two-column RecyclerView grid. Even positions get a full left and half right
 * margin and odd positions the reverse, with every side reduced by previous. Only the first two
 * items get a top margin.
 */
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace DRADETO.Droid.Utils
{
	public class SpaceItemDecoration : RecyclerView.ItemDecoration
	{
		private int space;
		private int previous;

		public SpaceItemDecoration(int space, int previous)
		{
			this.space = space;
			this.previous = previous;
		}

		public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
		{
			int position = parent.GetChildLayoutPosition(view);
			// Example with space 20 and previous 4: item 0 gets left 16, right 6, bottom 16 and
			// top 16; item 3 gets left 6, right 16, bottom 16 and top 0.
			if (position % 2 == 0)
			{
				outRect.Top = 0;
				outRect.Left = space - previous;
				outRect.Right = space / 2 - previous;
				outRect.Bottom = space - previous;
			}
			else
			{
				outRect.Top = 0;
				outRect.Left = space / 2 - previous;
				outRect.Right = space - previous;
				outRect.Bottom = space - previous;
			}
			if (position < 2)
			{
				outRect.Top = space - previous;
			}
		}
	}
}
