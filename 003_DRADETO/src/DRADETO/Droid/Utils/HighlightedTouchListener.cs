/*
 * Turns touches into a highlight on/off event: Down raises true, Up or Cancel raises false, and
 * other actions raise nothing. OnTouch returns controlTouch, so with the default false the event
 * still reaches the view's own click handling.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace DRADETO.Droid.Utils
{
    public class HighlightedTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        public event EventHandler<bool> HighlightedEvent;

        bool controlTouch;

        public HighlightedTouchListener(bool controlTouch = false)
        {
            this.controlTouch = controlTouch;
        }

        public bool OnTouch(View v, MotionEvent motionEvent)
        {
            switch (motionEvent.Action)
            {
                case MotionEventActions.Down:
                    HighlightedEvent?.Invoke(this, true);
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    HighlightedEvent?.Invoke(this, false);
                    break;
            }

            return controlTouch;
        }
    }
}
