/*
 * Shows the saved-documents screen in portrait and gives its fragment the previous screen's title
 * key from the starting intent.
 */
using Android.Content.PM;
using Android.Views;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.Documents
{
    [Android.App.Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class DocumentsActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = DocumentsFragment.NewInstance();
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }
}
