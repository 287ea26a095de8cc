/*
 * Consumes every touch on the view it is set on, so the views under a full-screen overlay (the
 * loading indicator) get none.
 */
using Android.Views;

namespace Droid.Utils
{
    public class BlockTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        public bool OnTouch(View v, MotionEvent e)
        {
            return true;
        }
    }
}
