/*
 * Hosts the chatbot web fragment. It takes the URL from the intent's data URI when there is one
 * and otherwise from the URL extra. Unlike WebActivity, the whole data URI is used and nothing is
 * published or tracked. After base back handling, the fragment's loading indicator is hidden.
 */
using Android.App;
using Android.Content.PM;
using Android.Webkit;
using Android.Views;
using DRADETO.Droid.UI.Base;

using DRADETO.Presentation.UI.Features.WebXatbot;
using Presentation.UI.Base;
using Android.Content;

namespace DRADETO.Droid.UI.Features.WebXatbot
{
    /// <summary>
    /// AdjustResize shrinks the window above the soft keyboard so the chat input stays visible.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class WebXatbotActivity : DRADETOBasicActivity
    {
        public const string DATA_NAME = "URL";
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {

            var url = Intent.GetStringExtra(DATA_NAME);
            var data = Intent;
            if (data?.Data != null)
            {
                url = data.Data.ToString();
            }

            var fragment = WebXatbotFragment.NewInstance(url);
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            if(this.fragment != null)
            {
                ((WebXatbotFragment)this.fragment).HideLoading(0);
            }

        }
    }
}
