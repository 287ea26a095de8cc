/*
 * Portrait activity opened by VIEW intents with the external scheme; it extracts the target URL
 * from the intent data and hosts an ExternalWebFragment for it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using System;
using DRADETO.Domain;

namespace DRADETO.Droid.UI.Features.ExternalWeb
{
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "external")]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan, Name = "com.torvaria.dradeto.ExternalWebActivity")]
    public class ExternalWebActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            // Stays empty when the activity starts without an Intent or without data.
            string url = "";

            var intent = Intent;
            if(intent != null)
            {
                if(intent.Data != null)
                {
                    // Takes the text after the first WEBVIEW_SCHEME_EXTERNAL_URL separator: for
                    // data A + separator + B the url is B, and a second separator would cut B at
                    // that point.
                    url = intent.Data.ToString().Split(DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL)[1];
                }
            }

            return ExternalWebFragment.NewInstance(url);
        }
    }
}
