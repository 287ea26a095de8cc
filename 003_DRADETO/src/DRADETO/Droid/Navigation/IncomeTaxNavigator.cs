/*
 * Navigation for the income tax screen: going back finishes the activity, and OpenBrowser views a
 * URL in an external app.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using System;

namespace DRADETO.Droid.Navigation
{
    public class IncomeTaxNavigator : BaseNavigator, IIncomeTaxNavigator
    {
        public void GoBack()
        {
            activity.Finish();
        }

        public void OpenBrowser(string url)
        {
            // Uri.Parse does not check the string, and a missing handler makes StartActivity
            // throw.
            Android.Content.Intent ıntent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(url));
            activity.StartActivity(ıntent);
        }
    }
}
