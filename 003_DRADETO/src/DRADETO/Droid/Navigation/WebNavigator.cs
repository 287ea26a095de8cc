/*
 * Serves the in-app web screen: it can close, hand a URL to the device browser, or show a base64
 * PDF in a dialog fragment.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using System;


namespace DRADETO.Droid.Navigation
{
    public class WebNavigator :
        BaseNavigator,
        IWebNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void OpenBrowser(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            Intent intent = new Intent(Intent.ActionView, uri);
            activity.StartActivity(intent);
        }

        public void ShowPDF(string base64String)
        {
            // The activity must be an AndroidX FragmentActivity, since its support fragment
            // manager hosts the dialog.
            PDFDialogFragment.NewInstance(base64String, false).Show(
                ((AndroidX.Fragment.App.FragmentActivity)this.activity).SupportFragmentManager, "pdf");
        }
    }
}
