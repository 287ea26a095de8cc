/*
 * Lets a .NET delegate serve as an Android view click listener, running the stored action on each
 * click.
 */
using System;
using Android.Views;

namespace DRADETO.Droid.Utils
{
    public class ActionClickListener :Java.Lang.Object, View.IOnClickListener
    {
        private readonly Action action;

        public ActionClickListener(Action action)
        {
            this.action = action;
        }

        public void OnClick(View v)
        {
            // A null action makes clicks do nothing.
            action?.Invoke();
        }
    }
}
