/*
 * Hosts the main screen. The activity builds a MainFragment, seeded with a MainState when the
 * launching intent carries one as JSON in its "state" extra, and keeps a reference to it. Back
 * presses go through that fragment.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using DRADETO.Domain.Model.Main;
using DRADETO.Droid.UI.Base;
using System;

namespace DRADETO.Droid.UI.Features.Main
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class MainActivity : DRADETOBasicActivity
    {
        private MainFragment mainFragment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.Window.SetNavigationBarColor(Color.Black);
        }

        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var state = Intent.GetStringExtra("state");
            mainFragment = String.IsNullOrEmpty(state) ? MainFragment.NewInstance() : MainFragment.NewInstance(Newtonsoft.Json.JsonConvert.DeserializeObject<MainState>(state));
            return mainFragment;
        }

        public override void OnBackPressed()
        {

            if(mainFragment != null)
            {
                // The default back action is passed to the fragment as a callback, so the activity
                // only closes when the fragment invokes it.
                mainFragment.OnBackPressed(() =>
                {
                    base.OnBackPressed();
                });
            }
        }

    }
}
